/*
 * Pairs a DataObjectRenlanix, fixed at construction, with a clone file's UI string, its raw string
 * and a nullable comparison flag. Each setter goes through Set, which notifies bound views only
 * when the value actually changes.
 */
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using GalaSoft.MvvmLight;

namespace Alrinia.FX.App.CDT2.Ui.Device.ViewModels
{
    public class CloneDataObjectWrapper : ViewModelBase
    {
        private string _cloneFileUiValue;
        private string _cloneFileRawValue;
        /// <summary>
        /// A three-state flag that stays null until a caller assigns true or false.
        /// </summary>
        private bool? _isEqual;

        public CloneDataObjectWrapper(DataObjectRenlanix dataObject)
        {
            DataObject = dataObject;
        }

        public DataObjectRenlanix DataObject { get; }

        public string CloneFileUiValue
        {
            get
            {
                return _cloneFileUiValue;
            }
            set
            {
                Set(nameof(CloneFileUiValue), ref _cloneFileUiValue, value);
            }
        }

        public string CloneFileRawValue
        {
            get
            {
                return _cloneFileRawValue;
            }
            set
            {
                Set(nameof(CloneFileRawValue), ref _cloneFileRawValue, value);
            }
        }

        public bool? IsEqual
        {
            get
            {
                return _isEqual;
            }
            set
            {
                Set(nameof(IsEqual), ref _isEqual, value);
            }
        }
    }
}
