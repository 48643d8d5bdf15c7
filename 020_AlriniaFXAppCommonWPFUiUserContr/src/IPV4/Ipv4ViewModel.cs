/*
 * Keeps a dotted IPv4 string and four nullable octets in step for a WPF input control. Setting
 * Value parses it into Byte0 to Byte3. Setting any byte rebuilds Value from all four bytes, or
 * sets it to null when one is missing. The shared _bytesUpdating flag keeps the byte setters from
 * writing back to Value while UpdateBytes fills them in. The raw-value and formatting overrides
 * parse strings with IPAddress and fall back to a fixed placeholder when parsing fails.
 */
using System;
using System.Net;
using GalaSoft.MvvmLight;

namespace Alrinia.FX.App.Common.WPF.Ui.UserControls.IPV4
{
  public class Ipv4ViewModel : BaseViewModel
  {
    #region Member

    /// <summary>
    /// Placeholder that the formatting methods return when a string does not parse.
    /// </summary>
    private readonly string _invalidIpAddress;
    private string _value;
    /// <summary>
    /// True only while UpdateBytes assigns the four bytes; UpdateBytes and UpdateValue both return
    /// at once while it is set.
    /// </summary>
    private bool _bytesUpdating;
    private byte? _byte0;
    private byte? _byte1;
    private byte? _byte2;
    private byte? _byte3;

    #endregion

    #region Constructor

    public Ipv4ViewModel()
    {
      DefaultValue = "0.0.0.0";
      _invalidIpAddress = $"{"INV"}.{"INV"}.{"INV"}.{"INV"}";
    }

    #endregion

    #region Properties

    public sealed override string DefaultValue { get; set; }

    public string Value
    {
      get => _value;
      set
      {
        if (value == _value)
          return;

        var oldValue = _value;

        _value = value;
        RaisePropertyChanged();

        UpdateBytes();

        InvokeValueChanged(new ValueChangedEventArgs(oldValue, _value));
      }
    }

    #endregion

    #region Overrides

    // This is not supported for IPV4 types.
    public override int Digits { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }

    #endregion

    #region Member Functions

    private void UpdateBytes()
    {
      // Ignore update of the actual IP addresses
      if (_bytesUpdating)
        return;

      // Each byte setter calls UpdateValue. The flag stops that write-back to Value while the
      // bytes are being filled in.
      _bytesUpdating = true;

      if (string.IsNullOrEmpty(Value))
      {
        Byte0 = null;
        Byte1 = null;
        Byte2 = null;
        Byte3 = null;
      }
      else
      {
        if (IPAddress.TryParse(Value, out var ipAddress))
        {
          var bytes = ipAddress.GetAddressBytes();
          Byte0 = bytes[0];
          Byte1 = bytes[1];
          Byte2 = bytes[2];
          Byte3 = bytes[3];
        }
        else
        {
          Byte0 = null;
          Byte1 = null;
          Byte2 = null;
          Byte3 = null;

          // Unparsable text is cleared. The nested setter's UpdateBytes returns at once because
          // the flag is still set.
          Value = null;
        }
      }
      
      _bytesUpdating = false;

      // The address is written back once, in its normal form ("10.1" becomes "10.0.0.1").
      UpdateValue();
    }


    private void UpdateValue()
    {
      if (_bytesUpdating)
        return;

      // Clearing a single byte therefore sets Value to null, and UpdateBytes then clears the other
      // three bytes.
      if (!Byte0.HasValue || !Byte1.HasValue || !Byte2.HasValue || !Byte3.HasValue)
      {
        Value = null;
        return;
      }

      var ipAddress = new IPAddress(new[] { Byte0.Value, Byte1.Value, Byte2.Value, Byte3.Value });
      Value = ipAddress.ToString();
    }

    public override bool HasValidValue
    {
      // Returns false when Value is null, because TryParse fails on null.
      get => IPAddress.TryParse(Value, out _);
    }

    public override void ResetToUndefined()
    {
      Value = null;
    }

    internal override string ValueToRawValueString()
    {
      return Value;
    }

    public override void ParseFromRawValue(string value)
    {
      // Throws on text that IPAddress cannot parse; Value is stored in the normalized form.
      var ipAddress = IPAddress.Parse(value);
      Value = ipAddress.ToString();
    }

    public override bool TryParseFromRawValue(string value)
    {
      return TryParseFromRawValue(value, out _);
    }

    public bool TryParseFromRawValue(string value, out string result)
    {
      // Assigned first, so every failed parse hands back the placeholder; this method never
      // changes Value.
      result = _invalidIpAddress;

      if (!IPAddress.TryParse(value, out var ipAddress))
        return false;

      result = ipAddress.ToString();
      return true;
    }

    public override void UpdateFormattedValue()
    {
      FormattedValue = HasValidValue
                        ? Value
                        : _invalidIpAddress;
    }

    public override string ToFormattedValue(string rawValue)
    {
      TryParseFromRawValue(rawValue, out var result);
        
      return result;
    }

    #endregion

    #region Properties

    /// <summary>
    /// Each byte setter rebuilds Value through UpdateValue, except while UpdateBytes is running.
    /// </summary>
    public byte? Byte0
    {
      get => _byte0;
      set
      {
        if (value == _byte0)
          return;

        _byte0 = value;
        RaisePropertyChanged();

        UpdateValue();
      }
    }

    public byte? Byte1
    {
      get => _byte1;
      set
      {
        if (value == _byte1)
          return;

        _byte1 = value;
        RaisePropertyChanged();

        UpdateValue();
      }
    }

    public byte? Byte2
    {
      get => _byte2;
      set
      {
        if (value == _byte2)
          return;

        _byte2 = value;
        RaisePropertyChanged();

        UpdateValue();
      }
    }

    public byte? Byte3
    {
      get => _byte3;
      set
      {
        if (value == _byte3)
          return;

        _byte3 = value;
        RaisePropertyChanged();

        UpdateValue();
      }
    }

    #endregion
  }
}
