/*
 * Trace listener that appends written text to a WPF TextBox by posting updates to the
 * synchronization context captured at construction, then moves the caret and scrolls to the end.
 * After each post it pumps the dispatcher so the text shows while the caller holds the UI thread.
 * Writes are dropped while no TextBox is set.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.ApplicationError;

public class TextBoxTraceListener : TraceListener
    {
        readonly SynchronizationContext _syncContext;

        public TextBoxTraceListener()
        {
            // Create this on the UI thread, because Current is read here and used for every later
            // post.
            _syncContext = SynchronizationContext.Current;
        }

        public TextBoxTraceListener(TextBox box) : this()
        {
            TextBox = box;
        }

        public TextBox TextBox { get; set; }

        public override void Write(string value)
        {
            if (TextBox == null) return;

            _syncContext.Post((state) =>
            {
                TextBox.Text += value;
                TextBox.SelectionStart = TextBox.Text.Length - 1;
                TextBox.SelectionLength = 0;
                TextBox.ScrollToEnd();
            }, null);

            DoEvents();
        }

        public override void WriteLine(string value)
        {
            if (TextBox == null) return;

            _syncContext.Post((state) =>
            {
                TextBox.Text += value + Environment.NewLine;
                TextBox.SelectionStart = TextBox.Text.Length - 1;
                TextBox.SelectionLength = 0;
                TextBox.ScrollToEnd();
            }, null);

            DoEvents();
        }

        void DoEvents()
        {
            if (Application.Current != null)
            {
                // A synchronous Invoke of an empty delegate at Background priority returns only
                // after higher-priority dispatcher work, including the posted text updates, has
                // run.
                Application.Current.Dispatcher.Invoke(DispatcherPriority.Background,
                new ThreadStart(delegate { }));
            }
        }
    }
