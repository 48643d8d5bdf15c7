/*
 * Keeps a per-fieldbus log made of in-memory info and error lists plus an optional text file, with
 * static entry points that route each message to the right bus. The target bus is resolved from
 * the passed object through FbusInfo.GetIds. WriteInfo and WriteError store entries in the lists
 * and broadcast to every bus when none is resolved. WriteInfo and WriteData also append a line to
 * the resolved bus's file. The constructor derives the file name from the bus type and start time,
 * sets the path, creates the lists and prunes old date folders.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.Helper;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus
{
    /// <summary>
    /// Per-fieldbus log with in-memory info and error lists, plus an optional file at
    /// &lt;base&gt;\Alrinia\Fieldbus\Log\&lt;yyyy-MM-dd&gt;\&lt;bus&gt;_&lt;HH-mm-ss&gt;.log.
    /// </summary>
    public class Logger
    {
        /// <summary>
        /// Checked when a path is set. When it is false, the log folder is never created and file
        /// output stays off even if EnableLogInFile is true.
        /// </summary>
        public static bool EnableGeneralLogInFile { get; set; } = false;
        public static string StaticFolder { get; set; }

        private string _folderPath, _filePath, _fileName, _currentSubfolder;
        private DateTime _startTime;
        private bool _isFilePathChanged, _isFilePathValid;

        public IFieldbus Fieldbus { get; set; }
        /// <summary>
        /// The setter rebuilds the file path from the new base folder, the fixed Alrinia sub-path,
        /// the date subfolder and the file name. It therefore needs the last two set first, which
        /// InitLogging does.
        /// </summary>
        public string FolderPath
        {
            get => _folderPath;
            set
            {
                _folderPath = value;
                _filePath = Path.Combine(value, DefaultFolderAlriniaPath, _currentSubfolder, _fileName);
            }
        }
        public string FilePath
        {
            get => _filePath;
            set => SetFilePath(value);
        }
        public bool EnableLogInFile { get; set; }
        public bool EnableLogFullData { get; set; }
        public Logging LogInfo { get; private set; }
        public Logging LogError { get; private set; }

        internal const int InfoCapacityDefault = 100;
        internal const int ErrorCapacityDefault = 100;

        private const Environment.SpecialFolder DefaultFolderBasePath = Environment.SpecialFolder.MyDocuments;
        private const string DefaultFolderAlriniaPath = @"Alrinia\Fieldbus\Log";
        private const string SubFolderFormat = "yyyy-MM-dd";
        private const string FilenameFormat = "HH-mm-ss";
        private const string FilenameExtension = ".log";

        public Logger( IFieldbus fieldbus )
        {
            Fieldbus = fieldbus;
            InitLogging();
        }

        private void InitLogging()
        {
            _startTime = DateTime.Now;
            // Example: a ModbusTcp bus started at 14:05:09 logs to ModbusTcp_14-05-09.log inside
            // that day's yyyy-MM-dd subfolder.
            _fileName = $"{Fieldbus.FieldbusType}_{_startTime.ToString(FilenameFormat)}{FilenameExtension}";
            _currentSubfolder = _startTime.ToString(SubFolderFormat);

            // Null selects the default folder: StaticFolder if it is set, otherwise the user's
            // Documents folder.
            SetFilePath(null);

            LogInfo = new Logging(this, InfoCapacityDefault);
            LogError = new Logging(this, ErrorCapacityDefault);

            DeleteOldLogfiles();
        }

        public void Clear()
        {
            LogInfo.Clear(InfoCapacityDefault);
            LogError.Clear(ErrorCapacityDefault);
        }

        public static LoggerEventArgs WriteInfo(object baseOb, string message, [CallerFilePath] string callerPath = "", [CallerMemberName] string callerMethod = "")
        {
            WriteAsync(LoggerLevel.Info, baseOb, message, callerPath, callerMethod);
            // The file write is started but not awaited, so its line may reach the file after this
            // method returns; the in-memory entry is written before returning.
            return Write(baseOb, ErrorId.NoError, message, callerPath, callerMethod);
        }
        /// <summary>
        /// Data messages go only to the file, never to the in-memory lists.
        /// </summary>
        public static void WriteData(object baseOb, string message, [CallerFilePath] string callerPath = "", [CallerMemberName] string callerMethod = "")
            => WriteAsync(LoggerLevel.Data, baseOb, message, callerPath, callerMethod);
        public static LoggerEventArgs WriteError(object baseOb, ErrorId errId, string message, [CallerFilePath] string callerPath = "", [CallerMemberName] string callerMethod = "")
            => Write(baseOb, errId, message, callerPath, callerMethod);


        private static LoggerEventArgs Write( object baseOb, ErrorId errId, string message, [CallerFilePath] string callerPath = "", [CallerMemberName] string callerMethod = "")
        {
            var fieldbus = FbusInfo.GetIds(baseOb, out int fbId, out int devId);
            LoggerEventArgs retVal = null;

            if (fieldbus != null)
            {
                // ErrorId.NoError selects the info list; any other id selects the error list.
                retVal = (errId == ErrorId.NoError ? fieldbus.Logger.LogInfo : fieldbus.Logger.LogError).Write(baseOb, errId, message, callerPath, callerMethod);
                return retVal;
            }

            // With no bus resolved, the message goes to every registered bus and the last write's
            // result is returned; with no buses, the result is null.
            foreach (var fb in global::Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.Fieldbus.GetFieldbuses())
                retVal = (errId == ErrorId.NoError ? fb.Logger.LogInfo : fb.Logger.LogError).Write(baseOb, errId, message, callerPath, callerMethod);

            return retVal;
        }

        private static async Task WriteAsync(LoggerLevel level, object baseOb, string message, [CallerFilePath] string callerPath = "", [CallerMemberName] string callerMethod = "")
        {
            var fieldbus = FbusInfo.GetIds(baseOb, out int fbId, out int devId);

            // Unlike Write there is no broadcast, so file output needs a resolved bus.
            if (fieldbus == null)
                return;
            var arg = new LoggerEventArgs(fbId, devId, ErrorId.NoError, message, callerPath, callerMethod);
            if (fieldbus.Logger._isFilePathValid && fieldbus.Logger.EnableLogInFile)
                using (StreamWriter w = File.AppendText(fieldbus.Logger.FilePath))
                    await w.WriteLineAsync($"{arg.Timestamp:yyyy-MM-dd HH:mm:ss.fff}|:{level}|{arg.FieldbusId}|{arg.DeviceId}|{arg.CallerFilename}|{arg.CallerMethod}|{arg.Message}");
        }

        private void SetFilePath( string value )
        {
            _isFilePathValid = false;

            // An explicit path is used as given and leaves FolderPath unchanged.
            _isFilePathChanged = !string.IsNullOrEmpty(value);
            if (_isFilePathChanged)
                _filePath = value;
            else if (string.IsNullOrEmpty(StaticFolder))
                FolderPath = Environment.GetFolderPath(DefaultFolderBasePath);
            else
                FolderPath = StaticFolder;

            if (!EnableGeneralLogInFile)
                return;

            // Any failure while creating the folder is swallowed and leaves _isFilePathValid
            // false, which turns file output off.
            try
            {
                var folder = Path.GetDirectoryName(FilePath);
                if (!Directory.Exists(folder))
                    Directory.CreateDirectory(folder);
                _isFilePathValid = true;
            }
            catch
            {
            }
        }

        private void DeleteOldLogfiles()
        {
            if (!EnableAutoClearOldLogs || string.IsNullOrEmpty(FolderPath))
                return;

            var folderBase = Path.Combine(FolderPath, DefaultFolderAlriniaPath);
            var fileFolder = Path.Combine(folderBase, _currentSubfolder);

            if (!Directory.Exists(folderBase))
                return;

            try
            {
                // Keeps sibling folders whose full path is as long as today's, which means names
                // of yyyy-MM-dd length, excludes today's folder, and sorts by name, oldest first
                // for this format.
                string[] fileFolders = Directory.GetDirectories(folderBase)
                    .Where(x => x.Length == fileFolder.Length && !x.Equals(fileFolder))
                    .OrderBy(x => x)
                    .ToArray();

                // Deletes all but the newest RemainingOldLogs folders. Example: with three earlier
                // day folders and RemainingOldLogs 1, i runs 0 and 1, which removes the two oldest
                // and keeps the latest earlier day next to today's.
                for (int i = 0; i < fileFolders.Length - RemainingOldLogs; i++)
                    Directory.Delete(fileFolders[ i ], true);
            }
            catch (Exception)
            { }
        }

        public static bool EnableAutoClearOldLogs { get; set; } = true;
        public static int RemainingOldLogs { get; set; } = 1;
    }

    public class LoggerEventArgs : EventArgs
    {
        public int FieldbusId { get; set; }
        public int DeviceId { get; set; }
        public DateTime Timestamp { get; set; }
        public string CallerFilename { get; set; }
        public string CallerMethod { get; set; }
        public ErrorId ErrorIdentifier { get; set; }
        public string Message { get; set; }
        public string ShortMessage => GetShortMessage();

        public bool IsError => ErrorIdentifier != 0;
        public bool IsHandled { get; set; }

        public LoggerEventArgs( int fieldbusId, int deviceId, ErrorId errId, string msg, string filepath, string method )
        {
            FieldbusId = fieldbusId;
            DeviceId = deviceId;
            Timestamp = DateTime.Now;
            ErrorIdentifier = errId;
            Message = msg;
            CallerFilename = Path.GetFileNameWithoutExtension(filepath);
            CallerMethod = method;
        }

        public override string ToString()
        {
            var msg = ErrorIdentifier == ErrorId.NoError
                ? Message
                : $"[ERR:{ErrorIdentifier}] {Message}";

            // Ids are padded to two digits, so bus 3 with device 7 prints as [03/07].
            return $"[{Timestamp:HH:mm:ss.fff}] [{FieldbusId:D2}/{DeviceId:D2}] ({CallerFilename}.{CallerMethod}): {msg}";
        }

        string GetShortMessage()
        {
            if (string.IsNullOrEmpty(Message))
                return string.Empty;
            // Returns the whole message when there is no newline or it starts with one. Otherwise
            // it cuts one character before the first newline, so 'abc\r\ndef' gives 'abc'.
            int pos = Message.IndexOfAny(new[] { '\n' });
            if (pos < 1)
                return Message;
            return Message.Substring(0, pos - 1);
        }
    }
}
