/*
 * Edits a status byte held in Value. Bit 0x80 (128) marks good status, and the remaining bits
 * select an entry of StatusInfoList. Writing Value refreshes the hex text and the selected entry.
 * Writing the hex text or choosing an entry writes Value back, and these round trips settle
 * because each rebuilds the same number. Numbers without a matching entry select the shared ERROR
 * entry, which takes that number as its own Value.
 */
using System;
using System.Linq;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;

namespace Alrinia.FX.App.Common.WPF.Ui.UserControls.Status
{
  public class StatusViewModel : BaseViewModel
  {
    #region Private Member

    private readonly StatusInfoItem _errorItem;
    private uint? _value;
    private string _hexString;

    private readonly StatusInfoList _statusInfoItems;
    private StatusInfoItem _selectedStatusInfoItem;

    #endregion

    #region Properties

    public RelayCommand SetStatusGoodCommand { get; private set; }
    public RelayCommand SetStatusBadCommand { get; private set; }

    #endregion

    #region Constructor

    public StatusViewModel()
    {
      _statusInfoItems = new StatusInfoList();
      // Single throws here if the list has no entry, or more than one, with Text "ERROR".
      _errorItem = StatusInfoItems.Single(s => s.Text == "ERROR");

      SetStatusGoodCommand = new RelayCommand(SetStatusGood);
      SetStatusBadCommand  = new RelayCommand(SetStatusBad);

      // With Value still null, this leaves HexString and the selection null.
      UpdateValueRepresentations();
    }

    #endregion

    #region Overrides

    // This is not supported for Status types.
    public override int Digits { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }

    #endregion
    #region ICommand related Functions

    private void SetStatusBad()
    {
      // An undefined status becomes 0, with the good bit clear.
      if (!Value.HasValue)
      {
        Value = 0;
        return;
      }

      // Clears the good bit, e.g. 0x83 (131) becomes 0x03 (3).
      if (Value >= 128)
      {
        Value -= 128;
      }
    }

    public void SetStatusGood()
    {
      if (!Value.HasValue)
      {
        Value = 128;
        return;
      }

      // Sets the good bit, e.g. 3 becomes 131 (0x83); an undefined value becomes 128.
      if (Value < 128)
      {
        Value += 128;
      }
    }

    #endregion
    #region Member Functions

    public uint? Value
    {
      get => _value;
      set
      {
        if (value == _value)
          return;

        var oldValue = _value;
        _value = value;
        RaisePropertyChanged();

        UpdateValueRepresentations();

        // Invoke ValueChanged
        InvokeValueChanged(new ValueChangedEventArgs(oldValue.ToString(), _value.ToString()));
      }
    }

    public sealed override string DefaultValue { get; set; }

    internal override string ValueToRawValueString()
    {
      return Value.ToString();
    }

    public override void ParseFromRawValue(string value)
    {
      // Reads decimal text; uint.Parse throws on null, non-numeric or out-of-range input.
      Value = uint.Parse(value);
    }

    public override bool TryParseFromRawValue(string value)
    {
      return TryParseFromRawValue(value, out _);
    }

    public bool TryParseFromRawValue(string value, out uint result)
    {
      return uint.TryParse(value, out result);
    }

    private void UpdateValueRepresentations()
    {
      if (!Value.HasValue)
      {
        HexString = null;
        SelectedStatusInfoItem = null;
      }
      else
      {
        // X2 pads to at least two digits, e.g. 5 gives "0x05". The HexString setter converts this
        // back to the same number, so the nested Value write returns at once.
        HexString = "0x" + Value.Value.ToString("X2");
      }

      UpdateStatusInfo();
    }

    public override void UpdateFormattedValue()
    {
      if (!Value.HasValue)
      {
        FormattedValue = "INV";
        return;
      }

      FormattedValue = "0x" + Value.Value.ToString("X2");
    }

    private void UpdateStatusInfo()
    {
      if (!Value.HasValue)
      {
        SelectedStatusInfoItem = null;
        return;
      }

      // Combine the value to check by removing bit 0x80
      uint? infoValue = Value;
      // Strips the good bit so only the info part is matched, e.g. 0x85 (133) looks up 5.
      if (infoValue >= 128)
      {
        infoValue -= 128;
      }

      // Find status info
      var infoItem = StatusInfoItems.FirstOrDefault(s => s.Value == infoValue);
      if (infoItem == null)
      {
        // The ERROR entry takes the unmatched number so that UpdateValue, run when the entry is
        // selected, rebuilds the same Value: 128 + 5 = 133.
        _errorItem.Value = infoValue.Value;
        SelectedStatusInfoItem = _errorItem;
      }
      else
      {
        _errorItem.Value = 0;
        SelectedStatusInfoItem = infoItem;
      }
    }

    private void SetValueFromHexString(string hexString)
    {
      if (string.IsNullOrEmpty(hexString))
      {
        Value = null;
        SelectedStatusInfoItem = null;
        return;
      }

      if (hexString.StartsWith("0x"))
      {
        // Convert.ToUInt16 with base 16 then throws on non-hex digits or numbers above 0xFFFF.
        hexString = hexString.Substring(2);
      }

      Value = Convert.ToUInt16(hexString, 16);
    }


    #endregion
    #region Properties

    public string HexString
    {
      get => _hexString;
      set
      {
        if (value == _hexString)
          return;

        // Force the value to be formatted correctly
        if (value != null)
        {
          // Upper it
          value = value.ToUpper();
          // Replace 'X' by 'x'
          value = value.Replace('X','x');
          // Add 0x to the front
          if (!value.StartsWith("0x"))
          {
            value = "0x" + value;
          }
        }

        // By here both "83" and "0X83" have become "0x83". PropertyChanged is raised only after
        // Value has been updated from the text.
        _hexString = value;
        SetValueFromHexString(_hexString);
        RaisePropertyChanged();
      }
    }

    // Possible status items
    public StatusInfoList StatusInfoItems => _statusInfoItems;

    // Selected status item
    public StatusInfoItem SelectedStatusInfoItem
    {
      get => _selectedStatusInfoItem;
      set
      {
        if (value == _selectedStatusInfoItem)
          return;

        _selectedStatusInfoItem = value;
        RaisePropertyChanged();

        // Writes Value back from the entry and keeps the good bit. With Value 131, choosing an
        // entry of value 5 gives 133; with Value null it gives 5.
        UpdateValue();
      }
    }

    private void UpdateValue()
    {
      if (SelectedStatusInfoItem == null)
      {
        return;
      }

      var newValue = Value >= 128 
                        ? (uint)128
                        : 0;

      newValue += SelectedStatusInfoItem.Value;

      Value = newValue;
    }

    public override void ResetToUndefined()
    {
      Value = null;
    }

    /// <summary>
    /// Any defined number counts as valid, including numbers that select the ERROR entry.
    /// </summary>
    public override bool HasValidValue => Value.HasValue;

    public string ToFormattedValue(byte? rawValue)
    {
      if (!rawValue.HasValue)
        return "INVALID";

      return $"0x{rawValue.Value:X2}";
    }

    public override string ToFormattedValue(string rawValue)
    {
      if (TryParseFromRawValue(rawValue, out var result))
      {
        // Parses decimal text and shows it as hex, e.g. "131" gives "0x83". Unparsable text gives
        // "INVALID" rather than the "INV" used by UpdateFormattedValue.
        return $"0x{result:X2}";
      }
      else
      {
        return "INVALID";
      }
    }

    #endregion
  }
}
