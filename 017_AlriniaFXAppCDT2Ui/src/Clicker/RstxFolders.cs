/*
 * Names the folder layout used for snapshot transfer and lists the device ident type ids treated
 * as supported; everything is static and is set up once, when the class is first used.
 */
using System.Collections.Generic;
using System.IO;

namespace Alrinia.FX.App.CDT2.Ui.Clicker
{
    public class RstxFolders
    {
        public const string TRANSFER_DIRECTORY = "TRANSFER";
        public const string DOWN_DIRECTORY = "DOWN";
        public const string UP_DIRECTORY = "UP";
        public const string CONFIG_DIRECTORY = "CONFIG";
        public const string FIRMWARE_DIRECTORY = "FIRMWARE";
        public const string SNAPSHOTS_DIRECTORY = "SNAPSHOTS";
        public const string TEMP_FILES_DIRECTORY = "REMOTE";
        public const string LOG_FILES_DIRECTORY = "LOGFILES";
        public const string SETTINGS_DIRECTORY = "SETTINGS";

        /// <summary>
        /// These are relative paths joined with the platform separator, so on Windows the snapshot
        /// folder becomes TRANSFER\DOWN\SNAPSHOTS, while the temp folder is just REMOTE, outside
        /// TRANSFER.
        /// </summary>
        public static readonly string UpFullPathDirectory = Path.Combine(TRANSFER_DIRECTORY, UP_DIRECTORY);
        public static readonly string DownFullPathDirectory = Path.Combine(TRANSFER_DIRECTORY, DOWN_DIRECTORY);
        public static readonly string SnapshotsFullPathDirectory = Path.Combine(DownFullPathDirectory, SNAPSHOTS_DIRECTORY);
        public static readonly string TempFilesFullPathDirectory = TEMP_FILES_DIRECTORY;

        /// <summary>
        /// readonly fixes only the reference; the list contents can still be changed by code
        /// holding it, and the ids are not kept in sorted order.
        /// </summary>
        public static readonly List<int> SupportedDeviceIdentTypeIds = new List<int>
        {
            1,
            14,
            15,
            13,
            23,
            24,
            25,
        };
    }
}
