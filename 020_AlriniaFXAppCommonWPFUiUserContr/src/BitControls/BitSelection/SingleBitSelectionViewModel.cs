/*
 * Lets the user pick one entry from a fixed list of named values and commit it as the control's
 * value. Each ValueBit becomes a ValueBitViewModel in Bits. SelectedBit holds the pending choice,
 * while Value and CurrentValue hold the committed one. SetCommand copies SelectedBit into Value,
 * and CancelCommand rebuilds SelectedBit from Value. Whenever the base ValueChanged event fires,
 * both SelectedBit and CurrentValue are looked up again from Value.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using GalaSoft.MvvmLight.CommandWpf;
using Alrinia.FX.App.Common.WPF.Ui.UserControls.BitControls.BitViewModels;

namespace Alrinia.FX.App.Common.WPF.Ui.UserControls.BitControls.BitSelection
{
 public class SingleBitSelectionViewModel : UIntXViewModel
 {
  private ulong? _value;
  private BitViewModel _currentValue;
  private BitViewModel _selectedBit;
  private string _title;
  private string _cancelButtonText;
  private string _okButtonText;
  private string _selectItemText;

  public RelayCommand SetCommand { get; private set; }

  public RelayCommand CancelCommand { get; private set; }

  public SingleBitSelectionViewModel(int size, IList<ValueBit> valueBits)
   : base(size)
  {
   if (valueBits == null)
   {
    throw new ArgumentNullException("valueBits");
   }
   for (uint i = 0; i < valueBits.Count; i++)
   {
    // The index passed to the constructor is replaced at once by the initializer's Value, so each
    // entry's Value comes from valueBits, not from its position in the list.
    var bit = new ValueBitViewModel(i)
    {
      TextId = valueBits[(int)i].TextId,
      Name = valueBits[(int)i].Text,
      Value = valueBits[(int)i].Value
    };
    Bits.Add(bit);
   }
   // Both commands share one condition: the model is writable, something is selected, and the
   // selection differs from the committed Value. A null Value counts as different, so any pick
   // enables them.
   SetCommand = new RelayCommand(Set, () => (!IsReadOnly && SelectedBit != null) && (SelectedBit.Value != Value));
   CancelCommand = new RelayCommand(Cancel, () => (!IsReadOnly && SelectedBit != null) && (SelectedBit.Value != Value));
   CancelButtonText = "Abbrechen";
   OkButtonText = "OK";
   SelectItemText = "- Wert ändern -";
   ValueChanged += OnValueChanged;
  }

  private void Cancel()
  {
   SelectedBit = UpdateSelectionFromValue();
  }

  private void Set()
  {
   UpdateValue();
  }

  public override ulong? Value
  {
   get { return _value; }
   set
   {
    // The equality check runs on the raw input before CheckValue, and an unchanged value raises no
    // notifications.
    if (value == _value)
    {
     return;
    }
    value = CheckValue(value);
    _value = value;
    RaisePropertyChanged("Value");
    UpdateHexString();
    InvokeValueChanged();
   }
  }

  public override void UpdateHexString()
  {
   if (!Value.HasValue)
   {
    // With HexStringLength 4, a null value shows as "0x????" and 10 shows as "0x000A".
    HexString = "0x" + string.Empty.PadLeft(HexStringLength, '?');
   }
   else
   {
    HexString = "0x" + Value.Value.ToString("X" + HexStringLength.ToString(CultureInfo.InvariantCulture));
   }
  }

  private void OnValueChanged(object sender, EventArgs eventArgs)
  {
   SelectedBit = UpdateSelectionFromValue();
   CurrentValue = SelectedBit;
  }

  private BitViewModel UpdateSelectionFromValue()
  {
   if (!Value.HasValue)
   {
    return null;
   }
   // Single throws if no entry or more than one entry carries Value, so the committed value must
   // match exactly one item of the list.
   var bit = Bits.Single(s => s.Value == Value);
   return bit;
  }

  public BitViewModel CurrentValue
  {
   get { return _currentValue; }
   set { Set(ref _currentValue, value); }
  }

  public BitViewModel SelectedBit
  {
   get
   {
    return _selectedBit;
   }
   set
   {
    if (value == _selectedBit)
    {
     return;
    }
    _selectedBit = value;
    RaisePropertyChanged("SelectedBit");
   }
  }

  protected override void UpdateValue()
  {
   if (SelectedBit == null)
   {
    Value = null;
    return;
   }
   Value = SelectedBit.Value;
  }

  public string Title
  {
   get { return _title; }
   set { Set(ref _title, value); }
  }

  public string CancelButtonText
  {
   get { return _cancelButtonText; }
   set { Set(ref _cancelButtonText, value); }
  }

  public string OkButtonText
  {
   get { return _okButtonText; }
   set { Set(ref _okButtonText, value); }
  }

  public string SelectItemText
  {
   get { return _selectItemText; }
   set { Set(ref _selectItemText, value); }
  }
 }
}
