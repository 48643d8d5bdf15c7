/*
 * Wraps a DataObjectRenlanix for display, exposing its name, data type text, unit and identifier
 * along with an Added flag that raises PropertyChanged. Name is copied from the object's
 * DisplayName at construction and again whenever LocalizationService reports a language change.
 * Until Dispose detaches that handler, the LocalizationService singleton keeps a reference to
 * every instance.
 */
using System;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Common.DataDefinition.Renlanix.Enums.DataObject;
using DataType = Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums.DataType;
using Alrinia.Common.DataDefinition.Base.Enums.DataObjects;
using DataObjectType = Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjectType;
using Alrinia.Client.Modules.Utils.Common.Logic.Text;
using GalaSoft.MvvmLight;

namespace Alrinia.FX.App.CDT2.Ui.LongTermRecording.Configuration;

public class UiDataObject: ViewModelBase
{
    private string _name;

    private bool _added;

    public UiDataObject(DataObjectRenlanix dataObject, AlternativeTextType alternativeTextType)
    {
        this.DataObject = dataObject;
        this.AlternativeTextType = alternativeTextType;
        LocalizationService.Instance.LanguageChanged += TextProviderOnLangIdChanged;
        // Sets Name once at construction so it holds a value before any language change.
        UpdateSoftwareText();
    }

    public void Dispose()
    {
        LocalizationService.Instance.LanguageChanged -= TextProviderOnLangIdChanged;
    }

    private void TextProviderOnLangIdChanged(object sender, EventArgs eventArgs)
    {
        UpdateSoftwareText();
    }

    private void UpdateSoftwareText()
    {
        this.Name = (DataObject).DisplayName;
    }

    public DataObjectType DataObjectType => (DataObject).DataObjectType;

    /// <summary>
    /// Derived from the string ID through DataObjectHelper rather than stored.
    /// </summary>
    public int DataObjectId => DataObjectHelper.GetDataObjectId((DataObject).ID);

    public DataObjectRenlanix DataObject { get; }

    public AlternativeTextType AlternativeTextType { get; }

    /// <summary>
    /// Objects whose value is a DataObjectValueEnum report "Enum"; all others report the name of
    /// their DataType member through the "g" format.
    /// </summary>
    public string DataType
    {
        get
        {
            DataType dataType = this.DataObject.DataType;

            if ((DataObject).ValueAbstract is DataObjectValueEnum)
            {
                return "Enum";
            }

            return dataType.ToString("g");
        }
    }

    public string Name
    {
        get
        {
            return _name;
        }

        set
        {
            // Equal values return early, so a language change that leaves DisplayName unchanged
            // raises no notification.
            if (value == _name)
            {
                return;
            }

            _name = value;
            RaisePropertyChanged(nameof(Name));
        }
    }

    /// <summary>
    /// Only scaled values carry a unit; a unit string of V becomes "[V]", while a missing or empty
    /// unit gives null.
    /// </summary>
    public string Unit
    {
        get
        {
            string unitString = ((DataObject).ValueAbstract as DataObjectValueScaled)?.UnitString;

            if (string.IsNullOrEmpty(unitString))
            {
                return null;
            }

            return $"[{unitString}]";
        }
    }

    public string Identifier => (DataObject).ID;

    public bool Added
    {
        get
        {
            return _added;
        }

        set
        {
            // Setting the same value again raises no PropertyChanged.
            if (value == _added)
            {
                return;
            }

            _added = value;
            RaisePropertyChanged(nameof(Added));
        }
    }
}
