using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;

namespace Alrinia.Client.Modules.Utils.FX.Logic.Email
{
    /// <summary>
    /// Drafts a message as an unsent .eml file (header "X-Unsent: 1") and opens it with the
    /// program registered for .eml files, which shows it as a new message ready to send.
    /// </summary>
    public static class EmailOverEml
    {
        /// <summary>
        /// Writes the draft into the given folder and opens it. The body is HTML when isHtml is
        /// set, plain text otherwise; existing attachment files are attached, missing ones skipped.
        /// </summary>
        public static void OpenDefaultMailApp(string folder, bool isHtml, string subject, string body, string recipient, params string[] attachments)
        {
            Directory.CreateDirectory(folder);
            string fileName = Path.Combine(folder, "Mail_" + DateTime.Now.ToString("yyyyMMdd_HHmmss_fff") + ".eml");
            File.WriteAllText(fileName, CreateEml(isHtml, subject, body, recipient, attachments), Encoding.ASCII);
            Process.Start(new ProcessStartInfo(fileName) { UseShellExecute = true });
        }

        private static string CreateEml(bool isHtml, string subject, string body, string recipient, IEnumerable<string> attachments)
        {
            string boundary = "----=_Part_" + Guid.NewGuid().ToString("N");
            var sb = new StringBuilder();
            sb.Append("X-Unsent: 1\r\n");
            if (!string.IsNullOrEmpty(recipient))
            {
                sb.Append("To: ").Append(recipient).Append("\r\n");
            }

            sb.Append("Subject: ").Append(EncodeWord(subject ?? string.Empty)).Append("\r\n");
            sb.Append("MIME-Version: 1.0\r\n");
            sb.Append("Content-Type: multipart/mixed; boundary=\"").Append(boundary).Append("\"\r\n\r\n");

            sb.Append("--").Append(boundary).Append("\r\n");
            sb.Append("Content-Type: ").Append(isHtml ? "text/html" : "text/plain").Append("; charset=utf-8\r\n");
            sb.Append("Content-Transfer-Encoding: base64\r\n\r\n");
            sb.Append(Base64Lines(Encoding.UTF8.GetBytes(body ?? string.Empty)));

            foreach (string attachment in (attachments ?? Enumerable.Empty<string>()).Where(File.Exists))
            {
                string name = Path.GetFileName(attachment);
                sb.Append("--").Append(boundary).Append("\r\n");
                sb.Append("Content-Type: application/octet-stream; name=\"").Append(EncodeWord(name)).Append("\"\r\n");
                sb.Append("Content-Transfer-Encoding: base64\r\n");
                sb.Append("Content-Disposition: attachment; filename=\"").Append(EncodeWord(name)).Append("\"\r\n\r\n");
                sb.Append(Base64Lines(File.ReadAllBytes(attachment)));
            }

            sb.Append("--").Append(boundary).Append("--\r\n");
            return sb.ToString();
        }

        /// <summary>
        /// RFC 2047 encoded word for header text that is not plain ASCII.
        /// </summary>
        private static string EncodeWord(string text)
        {
            return text.All(c => c >= 32 && c < 127 && c != '"')
                ? text
                : "=?utf-8?B?" + Convert.ToBase64String(Encoding.UTF8.GetBytes(text)) + "?=";
        }

        private static string Base64Lines(byte[] data)
        {
            string base64 = Convert.ToBase64String(data);
            var sb = new StringBuilder();
            for (int i = 0; i < base64.Length; i += 76)
            {
                sb.Append(base64, i, Math.Min(76, base64.Length - i)).Append("\r\n");
            }

            return sb.ToString();
        }
    }
}
