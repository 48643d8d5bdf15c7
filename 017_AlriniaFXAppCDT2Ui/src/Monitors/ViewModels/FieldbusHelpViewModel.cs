/*
 * Supplies HTML help text for the fieldbus monitor and runs simple automation-ID scripts against
 * it. The help text is either an embedded resource chosen by UI language, falling back to English
 * and then German, or a page built from lines of automation IDs. OnTestExecute splits a script
 * into lines and, on a background task, sends each command line to the parent monitor's
 * TestAutomationId; lines for delays and comments are handled locally. A single
 * CancellationTokenSource is shared by the running script, OnTestStop, CloseOK and OnViewClosing.
 * IsBusy stops a second script from starting while one is running.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.FX.App.Common.Ui.Window.Base;

namespace Alrinia.FX.App.CDT2.Ui.Monitors.ViewModels
{
  public class FieldbusHelpViewModel : BaseWindowViewModel
  {
    private string _basePath = "Help";
    private string _title;
    private string _helpText;
    private bool _isBusy = false;
    private FieldbusMonitorViewModel _parentView;
    private CancellationTokenSource _cancellationTokenSource;
    public string Title
    {
      get => _title;
      set => Set(ref _title, value);
    }

    public string HelpText
    {
      get => _helpText;
      set => Set(ref _helpText, value);
    }

    public bool IsBusy
    {
      get => _isBusy;
      set => Set(ref _isBusy, value);
    }

    public string Filename { get; set; }

    public bool IsAutomationIdHelp { get; set; }

    public FieldbusHelpViewModel(FieldbusMonitorViewModel parentView, string title, string filename = "Intro.html")
    {
      // Any exception ends loading, and the properties already set stay as they are.
      try
      {
        _parentView = parentView;
        Title = title;

        // This is the two-letter code of the current culture, for example "fr" for fr-FR.
        string language = LocalizationService.Instance.CurrentCulture.TwoLetterISOLanguageName;

        // get embedded html file resource
        Assembly assembly = Assembly.GetExecutingAssembly();
        string[] resources = assembly.GetManifestResourceNames();
        // The first resource name with a matching ending is used.
        string fileResource = resources.FirstOrDefault(item => item.EndsWith(_basePath + "." + language + "." + filename));
        if (string.IsNullOrEmpty(fileResource))
        {
          fileResource = resources.FirstOrDefault(item => item.EndsWith(_basePath + ".en." + filename));
          if (string.IsNullOrEmpty(fileResource))
          {
            fileResource = resources.FirstOrDefault(item => item.EndsWith(_basePath + ".de." + filename));
            // When no language variant exists, HelpText stays null.
            if (string.IsNullOrEmpty(fileResource))
              return;
          }
        }

        StreamReader reader = new StreamReader(assembly.GetManifestResourceStream(fileResource));
        HelpText = reader.ReadToEnd();
      }
      catch (Exception e)
      {
      }
    }

    public FieldbusHelpViewModel(FieldbusMonitorViewModel parentView, string title, List<string> textLines)
    {
      try
      {
        _parentView = parentView;
        // This flags the dialog as an automation-ID list. Title is only set after the HTML has
        // been built.
        IsAutomationIdHelp = true;

        StringBuilder htmlBuilder = new StringBuilder();
        htmlBuilder.AppendLine("<html>");
        htmlBuilder.AppendLine("  <head>");
        htmlBuilder.AppendLine("   <style>");
        htmlBuilder.AppendLine("     body { font-family: Consolas, Arial, Verdana; color: darkblue }");
        htmlBuilder.AppendLine("   </style>");
        htmlBuilder.AppendLine("  </head>");
        htmlBuilder.AppendLine("  <body>");
        htmlBuilder.AppendLine("    <h2>Automation-ID's</h2>");
        htmlBuilder.AppendLine("    <p>");
        // Spaces become &nbsp; so column alignment in each line survives HTML whitespace
        // collapsing.
        foreach (string line in textLines)
          htmlBuilder.AppendLine("    " + line.Replace(" ", "&nbsp;") + "<br>");
        htmlBuilder.AppendLine("    </p>");


        htmlBuilder.AppendLine("  </body>");
        htmlBuilder.AppendLine("</html>");

        Title = title;
        HelpText = htmlBuilder.ToString();

      }
      catch (Exception e)
      {
      }
    }

    protected override void CloseOK()
    {
      // Cancelling stops a running script when the dialog is confirmed.
      _cancellationTokenSource?.Cancel();
      base.CloseOK();
    }

    protected override Task<bool> OnViewClosing()
    {
      // Cancelling stops a running script when the view closes by any other route.
      _cancellationTokenSource?.Cancel();
      return base.OnViewClosing();
    }

    public void OnTestBit1()
    {
    }

    /// <summary>
    /// This cancels the delay in progress and stops the next command from being sent.
    /// </summary>
    public void OnTestStop()
    {
      _cancellationTokenSource?.Cancel();
    }

    public void OnTestExecute(string commandLines)
    {
      // Only one script runs at a time, and a second call returns without doing anything.
      if (IsBusy)
        return;

      IsBusy = true;
      // A new token source is created for each run, so OnTestStop only affects the current run.
      _cancellationTokenSource = new CancellationTokenSource();

      // CRLF, CR and LF all count as line breaks, and empty lines are dropped.
      string[] lines = commandLines.Split(new string[] { "\r\n", "\r", "\n" }, StringSplitOptions.RemoveEmptyEntries);
      Task.Run(async () =>
      {
        try
        {
          foreach (string line in lines)
          {
            bool done = false;
            string cmd = line.Trim();
            if (cmd.Length == 0)
              continue;
            // Commands are dispatched on their first character, compared in lower case.
            switch (cmd.Substring(0, 1).ToLower())
            {
              case "d":
                // A line starting with "delay" in any case waits. For example, "delay = 250" waits
                // 250 ms, while "delay" or "delay=x" waits 1000 ms. Other lines starting with d
                // fall through to TestAutomationId.
                if (cmd.ToLower().StartsWith("delay"))
                {
                  int delay = 1000;
                  int index = cmd.IndexOf('=');
                  if (index >= 0 && int.TryParse(cmd.Substring(index + 1).Trim(), out int resultDelay))
                    delay = resultDelay;
                  // Cancellation ends this wait with an exception, which is caught below and ends
                  // the whole run.
                  await Task.Delay(delay, _cancellationTokenSource.Token);
                  done = true;
                }
                break;

              // A line starting with ";" is a comment and is skipped.
              case ";":
                done = true;
                break;
            }

            if (!done)
            {
              // A stop request is checked before each command is sent.
              if (_cancellationTokenSource.IsCancellationRequested)
                break;
              // This runs on the thread-pool task, not on the UI thread.
              _parentView.TestAutomationId(cmd);
            }
          }
        }
        catch (Exception ex)
        {
          // IsBusy is reset on both the error path and the normal path, so another run can start
          // afterwards.
          IsBusy = false;
        }

        IsBusy = false;
      });
    }
  }
}
