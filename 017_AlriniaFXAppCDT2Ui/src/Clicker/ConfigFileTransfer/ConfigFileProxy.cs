/*
 * Wraps one configuration file shown in a transfer list. It holds the file path, the raw bytes,
 * the parsed ConfigFileInfo and bindable display data such as name, size, variant, timestamp,
 * status and progress. Each setter raises PropertyChanged only when the value actually changes.
 * Status values come from one static list of translatable items, built once from the
 * FileTransferStatus values that carry a TextId attribute. SetConfigFileStatus picks the matching
 * item from that list by its enum value.
 */
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Utils.Common.Logic.Helper;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using Alrinia.Client.Modules.Utils.Common.Logic.Text;
using Alrinia.Common.General.Actuator;
using Alrinia.FX.App.CDT2.Ui.FileExplorer.FileSystemItems.Base;
using ReactiveUI;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Alrinia.FX.App.CDT2.Ui.Clicker.ConfigFileTransfer
{
    public class ConfigFileProxy : DisposableReactiveObject
    {
        #region Fields

        /// <summary>
        /// The static initializer runs Create once, so every proxy shares the same item instances
        /// and status changes compare by reference.
        /// </summary>
        private static readonly List<TranslatableValueDisplayItem<FileTransferStatus>> ConfigFileStatusItems = Create();

        private ConfigFileInfo _configFileInfo;

        private string _name;
        private long? _sizeInBytes;
        private ProductVariant _productVariant;
        private DateTime _timestamp;
        private TranslatableValueDisplayItem<FileTransferStatus> _configFileStatus;
        private double _progress;

        #endregion

        public string FullFilePath { get; }

        /// <summary>
        /// The list instance cannot be replaced, so callers fill it in place. It starts empty.
        /// </summary>
        public List<byte> RawContent { get; }

        public ConfigFileInfo ConfigFileInfo
        {
            get => _configFileInfo;
            set
            {
                if (value == _configFileInfo)
                    return;

                _configFileInfo = value;
                this.RaisePropertyChanged();
            }
        }

        public ConfigFileProxy(string fullFilePath)
        {
            FullFilePath = fullFilePath;
            RawContent = new List<byte>();
        }

        public string Name
        {
            get => _name;
            set
            {
                if (value == _name)
                    return;

                _name = value;
                this.RaisePropertyChanged();
            }
        }

        public long? SizeInBytes
        {
            get => _sizeInBytes;
            set
            {
                if (value == _sizeInBytes)
                    return;

                _sizeInBytes = value;
                this.RaisePropertyChanged();
                // SizeInKb is derived from SizeInBytes and has no setter of its own, so it is
                // notified here as well.
                this.RaisePropertyChanged(nameof(SizeInKb));
            }
        }

        public ProductVariant ProductVariant
        {
            get => _productVariant;
            set
            {
                if (value == _productVariant)
                    return;

                _productVariant = value;
                this.RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Shows an empty string while the size is unknown.
        /// </summary>
        public string SizeInKb => SizeInBytes.HasValue ? FileSizeCalculator.GetDetailedFileSizeString(SizeInBytes.Value, FileSizeUnit.Kilobyte) : string.Empty;

        public DateTime Timestamp
        {
            get => _timestamp;
            set
            {
                if (value == _timestamp)
                    return;

                _timestamp = value;
                this.RaisePropertyChanged();
            }
        }

        public TranslatableValueDisplayItem<FileTransferStatus> ConfigFileStatus
        {
            get => _configFileStatus;
            private set
            {
                if (value == _configFileStatus)
                    return;

                _configFileStatus = value;
                this.RaisePropertyChanged();
            }
        }

        public double Progress
        {
            get => _progress;
            set
            {
                // Any nonzero difference between two doubles is at least double.Epsilon, so this
                // skips only a value equal to the current one.
                if (Math.Abs(value - _progress) < double.Epsilon)
                    return;

                _progress = value;
                this.RaisePropertyChanged();
            }
        }

        private static List<TranslatableValueDisplayItem<FileTransferStatus>> Create()
        {
            var configFileStatusTypes = EnumHelper.GetValues<FileTransferStatus>();
            var retVal = new List<TranslatableValueDisplayItem<FileTransferStatus>>();

            foreach (var status in configFileStatusTypes)
            {
                var textId = EnumHelper<FileTransferStatus>.GetAttribute(status, typeof(TextIdAttribute)) as TextIdAttribute;

                // Enum values without a TextId attribute are left out of the list. Passing such a
                // value to SetConfigFileStatus makes Single throw InvalidOperationException.
                if (textId == null)
                    continue;

                // create a translatable Item
                retVal.Add(new TranslatableValueDisplayItem<FileTransferStatus>(value: status,
                                                                              translatableString: new TranslatableString(resourceKey: textId.TxtId,
                                                                                                                         textType: Alrinia.Client.Modules.Utils.Common.Logic.Text.TextType.Software,
                                                                                                                         alternativeTextType: Alrinia.Client.Modules.Utils.Common.Logic.Text.AlternativeTextType.None)));
            }

            return retVal;
        }

        public void SetConfigFileStatus(FileTransferStatus fileTransferStatus)
        {
            // Single throws if no item, or more than one item, has this value.
            ConfigFileStatus = ConfigFileStatusItems.Single(x => x.Value == fileTransferStatus);
        }
    }
}
