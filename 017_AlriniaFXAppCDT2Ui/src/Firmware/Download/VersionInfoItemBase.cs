/*
 * Describes one locally stored firmware version as XML attributes and elements: its version names
 * and the files it consists of. It also reports whether every file is present and can put those
 * files into a fixed order.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Xml.Serialization;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Firmware;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;
using DynamicData;
using DynamicData.Binding;

namespace Alrinia.FX.App.CDT2.Ui.Firmware.Download
{
    public class VersionInfoItemBase
    {
        private EmbeddedVersion _embeddedVersion;
        /// <summary>
        /// Built on first access from the two names and then kept, so later changes to the names
        /// are not reflected.
        /// </summary>
        [XmlIgnore]
        public EmbeddedVersion EmbeddedVersion => _embeddedVersion ?? (_embeddedVersion = new EmbeddedVersion(FirmwareVersionName, DataDefVersionName));

        [XmlAttribute]
        public string FirmwareVersionName { get; set; }

        [XmlAttribute]
        public string DataDefVersionName { get; set; }

        [XmlElement]
        public ObservableCollection<FirmwareFilesFileInfo> FirmwareFilesFileInfos { get; set; }

        [XmlIgnore]
        public bool AllFilesExist => FirmwareFilesFileInfos?.All(x => x.FileExists) == true;

        public string ToolTipText
        {
            get
            {
                // Shows the invalid-version text only when some file is missing, and an empty tip
                // otherwise.
                if (!AllFilesExist)
                {
                    return SoftwareTexts.T_FirmwareManagerWindow_TheFirmwareVersionIsNotValid;
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// Re-adds the files sorted by numeric file type descending, then by relative path. This
        /// keeps the same collection instance, so anything holding it sees the new order.
        /// </summary>
        public void OrderFirmwareFiles()
        {
            if (FirmwareFilesFileInfos == null)
            {
                return;
            }

            // The copy is taken before Clear, since the sort reads from it while the original is
            // being refilled.
            var unorderedFiles = new ObservableCollection<FirmwareFilesFileInfo>(FirmwareFilesFileInfos);

            FirmwareFilesFileInfos.Clear();

            FirmwareFilesFileInfos.AddRange(unorderedFiles.OrderByDescending(x => (int)x.FirmwareFileType).ThenBy(x => x.FileNameRelativePath));
        }
    }
}
