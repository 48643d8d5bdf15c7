/*
 * Tree node for one document. It adds the document's metadata, its order link and the languages it
 * is available in to the subtitle node. Only IsDownloaded and MarkForDownload notify on change,
 * and they skip the notice when the new value equals the old. The other properties raise nothing,
 * so bindings do not see later changes to them.
 */
using System;

using Alrinia.Client.Modules.Utils.Common.Logic.Collection;
using Alrinia.Common.DeviceWebData.Provider.Models;

using GalaSoft.MvvmLight;

namespace Alrinia.FX.App.CDT2.Ui.DeviceInfoClient.Models
{
    public class DocumentTreeViewItem : SubTitleTreeViewItem
    {
        #region Fields

        private Boolean _isDownloaded;
        private Boolean _markForDownload;

        #endregion


        #region Constructor

        public DocumentTreeViewItem()
        {
            // Created once here and get-only, so it is never null; callers add languages to this
            // instance rather than replacing it.
            AvailableLanguages = new ObservableCollectionEx<DeviceWebDataLanguageEnum>();
        }

        #endregion


        #region Properties

        public ObservableCollectionEx<DeviceWebDataLanguageEnum> AvailableLanguages { get; }

        public Boolean FileSizeSpecified { get; set; }

        public String MimeType { get; set; }

        public String Additional { get; set; }

        public DeviceWebDataCompanyEnum? Company { get; set; }

        public DeviceWebDataDocumentTypeDocType? DocType { get; set; }

        public Int32? FileSize { get; set; }

        public DeviceWebDataDocumentType Document { get; set; }

        /// <summary>
        /// A null DocType compares unequal to _3DPDF, so this is false until a document type is
        /// set.
        /// </summary>
        public Boolean Is3DPdf => DocType == DeviceWebDataDocumentTypeDocType._3DPDF;


        // Order
        public Boolean OrderRelated { get; set; }
        public String OrderNumber { get; set; }
        public String Position { get; set; }
        

        #region ViewProperties

        public Boolean IsDownloaded
        {
            get => _isDownloaded;

            set
            {
                if (value == _isDownloaded) return;
                _isDownloaded = value;
                OnPropertyChanged(nameof(IsDownloaded));
            }
        }

        public Boolean MarkForDownload
        {
            get => _markForDownload;
            set
            {
                if (value == _markForDownload) return;
                _markForDownload = value;
                OnPropertyChanged(nameof(MarkForDownload));
            }
        }

        #endregion

        #endregion
    }
}
