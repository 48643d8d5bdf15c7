using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;

namespace Alrinia.Client.Modules.Utils.FX.Logic.Email
{
    /// <summary>
    /// Drafts a mail as an unsent .eml file and opens it in the default mail program, which shows
    /// it as a new message ready to send.
    /// </summary>
    public static class EmailOverEml
    {
        public static void OpenDefaultMailApp(string folder, bool isBodyHtml, string subject, string body, string to, params string[] attachments)
        {
            OpenDefaultMailApp(folder, isBodyHtml, subject, body, to, (IEnumerable<string>)attachments);
        }

        /// <summary>
        /// Writes the draft into the folder (created when missing) and opens it; returns the path
        /// of the .eml file. Attachments that do not exist are left out.
        /// </summary>
        public static string OpenDefaultMailApp(string folder, bool isBodyHtml, string subject, string body, string to, IEnumerable<string> attachments)
        {
            Directory.CreateDirectory(folder);
            var emlFile = Path.Combine(folder, Path.GetRandomFileName() + ".eml");
            File.WriteAllText(emlFile, CreateEml(isBodyHtml, subject, body, to, attachments), Encoding.ASCII);

            Process.Start(new ProcessStartInfo(emlFile) { UseShellExecute = true });
            return emlFile;
        }

        /// <summary>
        /// Builds a MIME message marked X-Unsent, with the body and each attachment base64-encoded.
        /// </summary>
        public static string CreateEml(bool isBodyHtml, string subject, string body, string to, IEnumerable<string> attachments)
        {
            var boundary = "----=_Part_" + Guid.NewGuid().ToString("N");
            var sb = new StringBuilder();
            sb.Append("X-Unsent: 1\r\n");
            sb.Append("To: ").Append(to ?? string.Empty).Append("\r\n");
            sb.Append("Subject: ").Append(EncodeHeader(subject ?? string.Empty)).Append("\r\n");
            sb.Append("MIME-Version: 1.0\r\n");
            sb.Append("Content-Type: multipart/mixed; boundary=\"").Append(boundary).Append("\"\r\n\r\n");

            sb.Append("--").Append(boundary).Append("\r\n");
            sb.Append("Content-Type: ").Append(isBodyHtml ? "text/html" : "text/plain").Append("; charset=utf-8\r\n");
            sb.Append("Content-Transfer-Encoding: base64\r\n\r\n");
            sb.Append(ToBase64Lines(Encoding.UTF8.GetBytes(body ?? string.Empty)));

            foreach (var attachment in (attachments ?? Enumerable.Empty<string>()).Where(File.Exists))
            {
                sb.Append("--").Append(boundary).Append("\r\n");
                sb.Append("Content-Type: application/octet-stream; name=\"").Append(EncodeHeader(Path.GetFileName(attachment))).Append("\"\r\n");
                sb.Append("Content-Transfer-Encoding: base64\r\n");
                sb.Append("Content-Disposition: attachment; filename=\"").Append(EncodeHeader(Path.GetFileName(attachment))).Append("\"\r\n\r\n");
                sb.Append(ToBase64Lines(File.ReadAllBytes(attachment)));
            }

            sb.Append("--").Append(boundary).Append("--\r\n");
            return sb.ToString();
        }

        /// <summary>
        /// Plain ASCII stays as it is; any other text becomes an RFC 2047 UTF-8 encoded word.
        /// </summary>
        private static string EncodeHeader(string text)
        {
            return text.All(c => c >= 32 && c < 127)
                ? text
                : "=?utf-8?B?" + Convert.ToBase64String(Encoding.UTF8.GetBytes(text)) + "?=";
        }

        private static string ToBase64Lines(byte[] data)
        {
            var base64 = Convert.ToBase64String(data);
            var sb = new StringBuilder();
            for (var i = 0; i < base64.Length; i += 76)
            {
                sb.Append(base64, i, Math.Min(76, base64.Length - i)).Append("\r\n");
            }

            return sb.ToString();
        }
    }
}
