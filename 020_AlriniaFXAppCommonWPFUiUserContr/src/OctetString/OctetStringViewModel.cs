/*
 * Holds a fixed-length octet string as hex digits without separators; the subclasses set the octet
 * count. Every Value write passes through TryParseFromRawValue. That method strips colons,
 * requires hex digits and caps the length at two digits per octet. FormattedValue is the
 * colon-separated, upper-case, zero-padded view. Writing FormattedValue parses it back into Value,
 * so UpdateFormattedValue also normalizes Value. The literal "INVALID" marks an unusable value in
 * both directions.
 */
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using GalaSoft.MvvmLight;

namespace Alrinia.FX.App.Common.WPF.Ui.UserControls.OctetString
{
  // OctetString4, OctetString8, OctetString16, OctetString32
  public abstract class OctetStringViewModel : BaseViewModel
  {
    #region Member

    /// <summary>
    /// Number of octets; each octet takes two hex digits.
    /// </summary>
    private readonly uint _length;
    private string _value;
    private string _hexMask;

    #endregion

    #region Overrides

    // This is not supported for OctetString types.
    public override int Digits { get => throw new System.NotSupportedException(); set => throw new System.NotSupportedException(); }

    #endregion

    #region Properties

    /// <summary>
    /// Index of the last octet, e.g. 3 when the length is 4.
    /// </summary>
    public uint MaxPositionIndicator => _length - 1;

    #endregion

    protected OctetStringViewModel(uint length)
    {
      _length = length;

      var patternBuilder = new StringBuilder();
      // For length 4 this yields four [A-Fa-f0-9]{2} groups joined by three [:]{1} groups.
      for (var i = 0; i < _length; i++)
      {
        if (i > 0)
        {
          patternBuilder.Append("[:]{1}");
        }
        patternBuilder.Append("[A-Fa-f0-9]{2}");
      }
      HexMask = patternBuilder.ToString();

      DefaultValue = GetDefaultValue();
    }

    protected string GetDefaultValue()
    {
      // Two zeros per octet and no colons, e.g. "00000000" for length 4.
      return string.Empty.PadRight(System.Convert.ToInt32(_length * 2), '0');
    }

    public sealed override string DefaultValue { get; set; }

    public string Value
    {
      get => _value;
      set
      {
        if (value == _value)
          return;

        var oldValue = _value;
        if (value == null)
        {
          _value = null;
        }
        else
        {
          // The value is stored without colons and in the case given. A parse failure throws
          // InvalidOperationException instead of keeping the old value.
          if (!TryParseFromRawValue(value, out var parsedValue))
            throw new System.InvalidOperationException("Could not parse " + value + ".");

          _value = parsedValue;
        }
        RaisePropertyChanged();

        // Invoke ValueChanged
        InvokeValueChanged(new ValueChangedEventArgs(oldValue, _value));
      }
    }

    public string HexMask
    {
      get => _hexMask;
      private set
      {
        if (value == _hexMask)
          return;

        _hexMask = value;

        RaisePropertyChanged();
      }
    }

    #region Member Functions

    public override void ParseFromRawValue(string value)
    {
      // The invalid marker and empty text both clear Value instead of failing to parse.
      if (value == "INVALID")
      {
        Value = null;
        return;
      }

      if (string.IsNullOrEmpty(value))
      {
        Value = null;
        return;
      }

      if (!TryParseFromRawValue(value, out var result))
        throw new System.InvalidOperationException("Could not parse " + value + ".");

      Value = result;
    }


    private bool IsHexString(string hexString)
    {
      // Needs at least one hex digit and nothing else, so a string left empty after stripping
      // colons fails.
      return Regex.IsMatch(hexString, @"\A\b[0-9a-fA-F]+\b\Z");
    }

    public override bool TryParseFromRawValue(string value)
    {
      return TryParseFromRawValue(value, out _);
    }

    public bool TryParseFromRawValue(string value, out string result)
    {
      result = null;

      if (value == null || value == "INVALID")
        return false;

      value = value.Replace(":", string.Empty);

      if (!IsHexString(value))
        return false;

      // Shorter input is accepted, e.g. "ABC" for 4 octets. Longer input is rejected, e.g. 10
      // digits against a limit of 8.
      if (value.Length > _length * 2)
        return false;

      result = value;
      return true;
    }

    internal override string ValueToRawValueString()
    {
      return Value;
    }

    public override void ResetToUndefined()
    {
      Value = null;
    }

    public override bool HasValidValue
    {
      get
      {
        // Validity is judged on the formatted text, not on Value; null or empty text counts as
        // invalid.
        if (string.IsNullOrEmpty(FormattedValue))
          return false;

        return TryParseFromRawValue(FormattedValue, out _);
      }
    }

    public override string FormattedValue
    {
      get => base.FormattedValue;

      set
      {
        if (value == base.FormattedValue)
          return;

        base.FormattedValue = value;
        // Writing the formatted text also sets Value from it, so non-empty text that is neither
        // hex nor "INVALID" throws here.
        ParseFromRawValue(base.FormattedValue);

        RaisePropertyChanged();
      }
    }

    public override void UpdateFormattedValue()
    {
      // The FormattedValue setter parses the result back, so Value ends as this text in upper case
      // without colons. A null Value formats as "INVALID", which leaves Value null.
      FormattedValue = ToFormattedValue(Value);
    }

    public override string ToFormattedValue(string rawValue)
    {
      //convert
      if (TryParseFromRawValue(rawValue, out var result))
      {
        // An odd digit count gets a leading zero, e.g. "abc" becomes "0abc".
        if (result.Length % 2 != 0)
          result = "0" + result;

        var octetList = result.SplitInParts(2).ToList();
        // Missing leading octets are filled with "00" up to the configured length.
        while (octetList.Count < _length)
        {
          octetList.Insert(0, "00");
        }

        var sbResult = new StringBuilder();
        for (var i = 0; i < octetList.Count; i++)
        {
          if (i > 0)
          {
            sbResult.Append(":");
          }
          sbResult.Append(octetList[i]);
        }

        result = sbResult.ToString().ToUpper();
      }
      else
      {
        return "INVALID";
      }

      return result;
    }
    #endregion
  }
}
