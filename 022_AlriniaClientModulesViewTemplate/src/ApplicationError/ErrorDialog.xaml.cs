using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows;
using System.Windows.Media;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.ViewTemplates.FX.View.ApplicationError.Schema;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.ApplicationError
{
    /// <summary>
    /// Tells the user about an application error: shows the exception text, copies it, opens a mail to
    /// the given address (the attachments are named in the mail, the user adds them) and opens the log folder.
    /// </summary>
    public partial class ErrorDialog : Window
    {
        private readonly Exception _exception;
        private readonly string _mailAddress;
        private readonly string _logPath;
        private readonly string[] _attachments;

        public ErrorDialog(Exception exception, string mailAddress, ImageSource logo, string logPath, string attachment)
            : this(exception, mailAddress, logo, logPath, string.IsNullOrEmpty(attachment) ? Array.Empty<string>() : new[] { attachment })
        {
        }

        public ErrorDialog(Exception exception, string mailAddress, ImageSource logo, string logPath, string[] attachments)
        {
            InitializeComponent();

            _exception = exception;
            _mailAddress = mailAddress;
            _logPath = logPath;
            _attachments = (attachments ?? Array.Empty<string>()).Where(x => !string.IsNullOrEmpty(x)).ToArray();

            Title = SoftwareTexts.T_ErrorDialog_ApplicationError;
            HeaderTextBlock.Text = SoftwareTexts.T_ErrorDialog_AnApplicationErrorHasOccuredSeeDetails;
            MailButton.Content = SoftwareTexts.T_ErrorDialog_MailToALRINIA;
            OpenReportButton.Content = SoftwareTexts.T_ErrorDialog_OpenReport;
            LogoImage.Source = logo;
            DetailsTextBox.Text = DetailsText;

            MailButton.IsEnabled = !string.IsNullOrEmpty(_mailAddress);
            OpenReportButton.IsEnabled = !string.IsNullOrEmpty(_logPath);
        }

        /// <summary>
        /// The exception with product, version and system, as shown and copied.
        /// </summary>
        public string DetailsText
        {
            get
            {
                var sb = new StringBuilder();
                sb.AppendLine(SoftwareTexts.T_ErrorDialog_Application + ": " + SafeGet(() => AssemblyInformation.Product) + " " + SafeGet(() => AssemblyInformation.Version));
                sb.AppendLine(SoftwareTexts.T_ErrorDialog_OperatingSystem + ": " + Environment.OSVersion);
                sb.AppendLine(SoftwareTexts.T_ErrorDialog_DotNetFramework + ": " + RuntimeInformation.FrameworkDescription);
                sb.AppendLine();
                sb.AppendLine(SoftwareTexts.T_ErrorDialog_Exception + ":");
                sb.AppendLine(_exception?.ToString());
                return sb.ToString();
            }
        }

        /// <summary>
        /// Builds the error report of the exception; withDetails adds where in the code it was thrown.
        /// </summary>
        public static ApplicationErrorReport CreateApplicationReport(ExceptionInformation exceptionInformation, bool withDetails)
        {
            if (exceptionInformation == null)
            {
                return null;
            }

            return new ApplicationErrorReport
            {
                DateTime = exceptionInformation.DateTime,
                ProductName = SafeGet(() => AssemblyInformation.Product),
                ProductVersion = SafeGet(() => AssemblyInformation.Version),
                OperatingSystem = Environment.OSVersion.ToString(),
                Platform = RuntimeInformation.OSArchitecture.ToString(),
                Is64BitOs = Environment.Is64BitOperatingSystem,
                Is64BitProcess = Environment.Is64BitProcess,
                CPUCoreCount = Environment.ProcessorCount.ToString(),
                FrameworkVersion = RuntimeInformation.FrameworkDescription,
                AppDomain = exceptionInformation.AppDomainName,
                Assembly = Assembly.GetEntryAssembly()?.FullName,
                StartupLocation = exceptionInformation.StartupLocation,
                ThreadId = exceptionInformation.ThreadId,
                ProcessRamUsage = exceptionInformation.ProcessRamUsage,
                CurrentCulture = exceptionInformation.CurrentCulture,
                Exception = exceptionInformation.ToExceptionType(withDetails)
            };
        }

        private static string SafeGet(Func<string> get)
        {
            try
            {
                return get() ?? string.Empty;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        private void CopyButton_OnClick(object sender, RoutedEventArgs e)
        {
            Clipboard.SetText(DetailsText);
        }

        private void MailButton_OnClick(object sender, RoutedEventArgs e)
        {
            var body = new StringBuilder();
            body.AppendLine(DetailsText);
            foreach (var attachment in _attachments)
            {
                body.AppendLine(attachment);
            }

            var subject = SoftwareTexts.T_ErrorDialog_ApplicationError + " " + SafeGet(() => AssemblyInformation.Product);
            var mailTo = "mailto:" + _mailAddress + "?subject=" + Uri.EscapeDataString(subject) + "&body=" + Uri.EscapeDataString(body.ToString());
            Process.Start(new ProcessStartInfo(mailTo) { UseShellExecute = true });

            // The mail link cannot carry files: the folder of the first attachment is opened so the user can add them.
            var firstAttachment = _attachments.FirstOrDefault(File.Exists);
            if (firstAttachment != null)
            {
                Process.Start(new ProcessStartInfo("explorer.exe", "/select,\"" + firstAttachment + "\"") { UseShellExecute = true });
            }
        }

        private void OpenReportButton_OnClick(object sender, RoutedEventArgs e)
        {
            Process.Start(new ProcessStartInfo(_logPath) { UseShellExecute = true });
        }

        private void CloseButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
