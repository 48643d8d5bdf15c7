using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Runtime.InteropServices;

namespace Alrinia.Client.Modules.Utils.FX.Logic.Email
{
    /// <summary>
    /// Opens a new message in the user's default mail program through Simple MAPI (MAPISendMail of
    /// mapi32.dll), with recipients, subject, body and attached files filled in; the user edits and
    /// sends it there.
    /// </summary>
    public class EmailOverMapi
    {
        private const int MAPI_LOGON_UI = 0x00000001;
        private const int MAPI_DIALOG = 0x00000008;
        private const int MAPI_TO = 1;
        private const int SUCCESS_SUCCESS = 0;
        private const int MAPI_USER_ABORT = 1;

        /// <summary>
        /// True when the text is one plain e-mail address such as "name@example.org" (no display
        /// name, no list).
        /// </summary>
        public static bool IsValidEmail(string email)
        {
            if (string.IsNullOrWhiteSpace(email))
            {
                return false;
            }

            return MailAddress.TryCreate(email, out MailAddress address) && address.Address == email && address.Host.Contains('.');
        }

        /// <summary>
        /// Shows the mail program's compose window. Throws when the mail program reports an error;
        /// the user closing the window without sending is no error.
        /// </summary>
        public void ComposeMail(IEnumerable<string> recipients, string subject, string body, IEnumerable<string> attachments)
        {
            List<string> recipientList = recipients?.Where(x => !string.IsNullOrWhiteSpace(x)).ToList() ?? new List<string>();
            List<string> fileList = attachments?.Where(x => !string.IsNullOrEmpty(x)).ToList() ?? new List<string>();

            int recipSize = Marshal.SizeOf<MapiRecipDesc>();
            int fileSize = Marshal.SizeOf<MapiFileDesc>();
            IntPtr recipPtr = IntPtr.Zero;
            IntPtr filePtr = IntPtr.Zero;
            try
            {
                if (recipientList.Count > 0)
                {
                    recipPtr = Marshal.AllocHGlobal(recipSize * recipientList.Count);
                    for (int i = 0; i < recipientList.Count; i++)
                    {
                        var recip = new MapiRecipDesc
                                    {
                                        recipClass = MAPI_TO,
                                        name = recipientList[i],
                                        address = "SMTP:" + recipientList[i]
                                    };
                        Marshal.StructureToPtr(recip, recipPtr + i * recipSize, false);
                    }
                }

                if (fileList.Count > 0)
                {
                    filePtr = Marshal.AllocHGlobal(fileSize * fileList.Count);
                    for (int i = 0; i < fileList.Count; i++)
                    {
                        var file = new MapiFileDesc
                                   {
                                       position = -1,
                                       path = Path.GetFullPath(fileList[i]),
                                       name = Path.GetFileName(fileList[i])
                                   };
                        Marshal.StructureToPtr(file, filePtr + i * fileSize, false);
                    }
                }

                var message = new MapiMessage
                              {
                                  subject = subject,
                                  noteText = body,
                                  recipCount = recipientList.Count,
                                  recips = recipPtr,
                                  fileCount = fileList.Count,
                                  files = filePtr
                              };

                int error = MAPISendMail(IntPtr.Zero, IntPtr.Zero, message, MAPI_LOGON_UI | MAPI_DIALOG, 0);
                if (error != SUCCESS_SUCCESS && error != MAPI_USER_ABORT)
                {
                    throw new InvalidOperationException("The mail program could not open the message (MAPI error " + error + ").");
                }
            }
            finally
            {
                if (recipPtr != IntPtr.Zero)
                {
                    for (int i = 0; i < recipientList.Count; i++)
                    {
                        Marshal.DestroyStructure<MapiRecipDesc>(recipPtr + i * recipSize);
                    }

                    Marshal.FreeHGlobal(recipPtr);
                }

                if (filePtr != IntPtr.Zero)
                {
                    for (int i = 0; i < fileList.Count; i++)
                    {
                        Marshal.DestroyStructure<MapiFileDesc>(filePtr + i * fileSize);
                    }

                    Marshal.FreeHGlobal(filePtr);
                }
            }
        }

        [DllImport("MAPI32.DLL", CharSet = CharSet.Ansi)]
        private static extern int MAPISendMail(IntPtr session, IntPtr hwnd, MapiMessage message, int flags, int reserved);

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private class MapiMessage
        {
            public int reserved;
            public string subject;
            public string noteText;
            public string messageType;
            public string dateReceived;
            public string conversationID;
            public int flags;
            public IntPtr originator;
            public int recipCount;
            public IntPtr recips;
            public int fileCount;
            public IntPtr files;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private struct MapiRecipDesc
        {
            public int reserved;
            public int recipClass;
            public string name;
            public string address;
            public int eIDSize;
            public IntPtr entryID;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private struct MapiFileDesc
        {
            public int reserved;
            public int flags;
            public int position;
            public string path;
            public string name;
            public IntPtr type;
        }
    }
}
