/*
 * Extracts a native library from an embedded zip resource into a temp file, loads it at run time,
 * calls one of two licence exports, then unloads it and deletes the file. Each public call runs
 * the whole cycle itself. InitLibrary writes a fresh, randomly named .dat copy, and LoadLibrary
 * and GetProcAddress resolve the export. Strings pass through a StringBuilder buffer. FreeLibrary
 * runs before EraseLibrary so the file is no longer held by the loaded module. Nothing is cached
 * between calls.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Core.Common.Logic.Base;

namespace Alrinia.Client.Apps.Desktop.ImaticExplorer3.Center.Parameterisation
{
    internal static class NativeFunctionProvider
    {
        /// <summary>
        /// Buffer capacity in characters for the native string argument; both callers size their
        /// StringBuilder to it and pass that capacity along.
        /// </summary>
        private const int MaxCharsInLicenceString = 256;

        /// <summary>
        /// Imports for loading a library at run time; SetLastError keeps the Win32 error code
        /// available after a failed call.
        /// </summary>
        [DllImport("kernel32", SetLastError = true, CharSet = CharSet.Unicode)]
        static extern IntPtr LoadLibrary(string lpFileName);
        [DllImport("kernel32", SetLastError = true)]
        static extern IntPtr GetProcAddress(IntPtr hModule, string procName);
        [DllImport("kernel32", SetLastError = true)]
        static extern bool FreeLibrary(IntPtr hModule);

        [UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        delegate byte GetLicenceStringDelegate(StringBuilder input, int size, int serial, int minTorque, int maxTorque, int controlTorque, int options, int extras);

        /// <summary>
        /// The decorated name _GetLicenceInfo@12 means three 4-byte stack slots: the buffer
        /// pointer, the LICINFO pointer and the ushort widened to 4 bytes.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        delegate byte GetLicenceInfoDelegate(StringBuilder input, ref LICINFO output, ushort usOptSet);

        //struct LICINFO *infos 
        //=> output received
        internal struct LICINFO
        {
            /// <summary>
            /// Inline fixed array so the struct marshals with an 18-byte block in place;
            /// CallGetLicenceInfo preallocates exactly 18 bytes to match.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 18)]
            public byte[] serialnumber;
            public float fMinTorque;
            public float fMaxTorque;
            public float fCtrTorque;
            public ushort usOptions;
            public ushort usExtras;
        };

        /// <summary>
        /// Returns false when extraction failed and throws when the module or export cannot be
        /// resolved. On success deviceKey holds the text the native call wrote into the buffer, and
        /// the native byte result is not used.
        /// </summary>
        internal static bool CallGetLicenceString(out string deviceKey, int serial, int min, int max, int contr, int opt, int extras)
        {
            string pathToContentDll = InitLibrary();
            // Assigned before the path check so the out parameter is set on the false return as
            // well.
            deviceKey = null;
            if (!string.IsNullOrWhiteSpace(pathToContentDll) && File.Exists(pathToContentDll))
            {
                IntPtr pDll = LoadLibrary(pathToContentDll);
                if (pDll == IntPtr.Zero)
                {
                    FreeLibrary(pDll);
                    throw new Exception("Could not load content");
                }
                IntPtr pAddressOfFunctionToCall = GetProcAddress(pDll, "_GetLicenseString@32");
                if (pAddressOfFunctionToCall == IntPtr.Zero)
                {
                    FreeLibrary(pDll);
                    throw new Exception("Item not found in content");
                }
                var getLicenceString = (GetLicenceStringDelegate)Marshal.GetDelegateForFunctionPointer(pAddressOfFunctionToCall, typeof(GetLicenceStringDelegate));

                var sb = new StringBuilder("", MaxCharsInLicenceString);
                sb.EnsureCapacity(MaxCharsInLicenceString);

                // The capacity of 256 goes in as the size argument, which tells the native side
                // how much room the buffer has.
                getLicenceString(sb, sb.Capacity, serial, min, max, contr, opt, extras);
                FreeLibrary(pDll);

                // Comes after FreeLibrary because Windows keeps a loaded module's file locked, so
                // deleting first would fail.
                EraseLibrary(pathToContentDll);

                deviceKey = sb.ToString();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Sends input into the native function and reads back whatever the function left in the
        /// buffer, so input may be rewritten. Returns the native byte result, or 0xFF when
        /// extraction failed, in which case input and info keep their values.
        /// </summary>
        internal static byte CallGetLicenceInfo(ref string input, ref LICINFO info, ushort optSet = 0)
        {
            string pathToContentDll = InitLibrary();
            if (!string.IsNullOrWhiteSpace(pathToContentDll) && File.Exists(pathToContentDll))
            {
                IntPtr pDll = LoadLibrary(pathToContentDll);
                if (pDll == IntPtr.Zero)
                {
                    FreeLibrary(pDll);
                    throw new Exception("Could not load content");
                }
                IntPtr pAddressOfFunctionToCall = GetProcAddress(pDll, "_GetLicenceInfo@12");
                if (pAddressOfFunctionToCall == IntPtr.Zero)
                {
                    FreeLibrary(pDll);
                    throw new Exception("Item not found in content");
                }
                var getLicenceInfo = (GetLicenceInfoDelegate)Marshal.GetDelegateForFunctionPointer(pAddressOfFunctionToCall, typeof(GetLicenceInfoDelegate));

                const int size = 18;
                // serialnumber is preallocated to the 18 bytes that the ByValArray layout
                // declares.
                LICINFO result = new LICINFO { serialnumber = new byte[size] };
                var sb = new StringBuilder(input, MaxCharsInLicenceString);
                sb.EnsureCapacity(MaxCharsInLicenceString);

                byte returnValue = getLicenceInfo(sb, ref result, 0xFFFF);
                FreeLibrary(pDll);

                EraseLibrary(pathToContentDll);

                input = sb.ToString();
                info = result;
                return returnValue;
            }
            return 0xFF;
        }

        /// <summary>
        /// Returns the temp file path, or null if any step throws. That includes a missing resource
        /// ending in Content.zip, no entry whose name contains Content.dll, more than one such
        /// entry (Single throws) and a write failure.
        /// </summary>
        private static string InitLibrary()
        {
            string pathToTempContentFile = "";
            try
            {
                // A null name here makes GetManifestResourceStream throw, and the catch below
                // turns that into a null path.
                string archiveFilename = Assembly.GetExecutingAssembly().GetManifestResourceNames().FirstOrDefault(x => x.EndsWith("Content.zip"));
                using (Stream input = Assembly.GetExecutingAssembly().GetManifestResourceStream(archiveFilename))
                {
                    if (input == null) 
                    {
                        throw new ArgumentException(archiveFilename);
                    }
                    using (var archive = new ZipArchive(input))
                    {
                        if (!archive.Entries.Any(x => x.Name.Contains("Content.dll")))
                        {
                            throw new ArgumentException("Content file not in archive");
                        }

                        Stream contentDll = archive.Entries.Single(x => x.Name.Contains("Content.dll")).Open();

                        // Buffers the entry in memory and then writes it to the file in one block.
                        var ms = new MemoryStream();
                        contentDll.CopyTo(ms);
                        contentDll.Flush();
                        contentDll.Dispose();
                        ms.Position = 0;

                        // A new GUID per call keeps repeated or leftover copies from colliding.
                        pathToTempContentFile = Path.Combine(SpecialFolders.TempPath, Guid.NewGuid() + ".dat");
                        using (var fs = new FileStream(pathToTempContentFile, FileMode.Create, FileAccess.Write))
                        {
                            var bytes = new byte[ms.Length];
                            ms.Read(bytes, 0, (int)ms.Length);
                            fs.Write(bytes, 0, bytes.Length);
                            ms.Close();
                            fs.Flush();
                        }
                    }
                }
            }
            catch
            {
                pathToTempContentFile = null;
            }
            return pathToTempContentFile;
        }

        /// <summary>
        /// Makes up to three delete attempts and waits one second after each failure, for example
        /// while the loader still holds the file. Errors are swallowed, so a file that stays locked
        /// is left behind without notice.
        /// </summary>
        private static void EraseLibrary(string tempFileName)
        {
            int retries = 3;
            while (retries-- > 0)
            {
                try
                {
                    File.Delete(tempFileName);
                    break;
                }
                catch
                {
                    // ignored
                }
                Task.Delay(1000).Wait();
            }
        }
    }
}
