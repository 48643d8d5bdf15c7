/*
 * User control whose only content is a read-only, non-wrapping TextBox with both scrollbars;
 * RegisterTraceSource connects trace sources to it.
 */
using System.Diagnostics;
using System.Windows.Controls;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.ApplicationError;

public class TraceViewer : UserControl
    {
        readonly TextBox _traceTextBox;

        public TraceViewer()
        {
            _traceTextBox = new TextBox() { TextWrapping=System.Windows.TextWrapping.NoWrap, HorizontalScrollBarVisibility = System.Windows.Controls.ScrollBarVisibility.Visible,VerticalScrollBarVisibility = System.Windows.Controls.ScrollBarVisibility.Visible, IsReadOnly = true, Background = this.Background };
            this.Content = _traceTextBox;
        }

        public void RegisterTraceSource(TraceSource source)
        {
            // Each call adds a new listener, so registering one source twice doubles its output.
            // Call this on the UI thread, because the listener captures the current context.
            var traceListener = new TextBoxTraceListener();
            traceListener.TextBox = _traceTextBox;
            source.Listeners.Add(traceListener);
        }
    }
