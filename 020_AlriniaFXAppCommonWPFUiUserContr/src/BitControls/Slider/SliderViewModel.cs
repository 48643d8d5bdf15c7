/*
 * Presents an unsigned bit-backed integer as a scaled decimal for a slider dialog: the base Value
 * is divided by 10 to the power of Digits into DecimalValue, which the view edits. Each
 * ValueChanged goes through OnValueChanged into UpdateDecimalValue to re-derive DecimalValue.
 * SetCommand writes the edited decimal back into Value, and CancelCommand discards edits by
 * re-deriving it. Both commands are disabled while IsReadOnly is true.
 */
using System;
using System.Collections.Generic;
using GalaSoft.MvvmLight.CommandWpf;
using Alrinia.FX.App.Common.WPF.Ui.UserControls.BitControls.BitViewModels;

namespace Alrinia.FX.App.Common.WPF.Ui.UserControls.BitControls.Slider
{
	public class SliderViewModel : UIntXViewModel
	{
		private decimal? _decimalValue;
		private decimal _decimalMinimum;
		private decimal _decimalMaximum;
		private int _digits;
		private string _formatString;
		private bool _showSlider;
		private string _title;
		private string _titleId;
		private string _unit;
		private string _cancelButtonText;
		private string _okButtonText;
		private bool _allowSpin;
		private bool _showButtonSpinner;

		public event EventHandler DecimalValueChanged;

		public SliderViewModel(int size)
			: base(size)
		{
			SetCommand = new RelayCommand(Set, () => !IsReadOnly);
			CancelCommand = new RelayCommand(Cancel, () => !IsReadOnly);
			// Without this subscription DecimalValue would go stale after Value is written from
			// outside the dialog.
			ValueChanged += OnValueChanged;
		}

		public SliderViewModel(IList<BitViewModel> bits)
			: base(bits)
		{
			SetCommand = new RelayCommand(Set, () => !IsReadOnly);
			CancelCommand = new RelayCommand(Cancel, () => !IsReadOnly);
			ValueChanged += OnValueChanged;
		}

		private void OnValueChanged(object sender, EventArgs eventArgs)
		{
			UpdateDecimalValue();
		}

		/// <summary>
		/// Virtual so a subclass can replace the linear scaling; a null Value clears DecimalValue
		/// rather than mapping it to zero.
		/// </summary>
		protected virtual void UpdateDecimalValue()
		{
			if (!Value.HasValue)
			{
				DecimalValue = null;
				return;
			}
			DecimalValue = GetDecimalValue(Value.Value);
		}

		/// <summary>
		/// Value is left untouched; only an edited DecimalValue is overwritten with the one derived
		/// from the current Value.
		/// </summary>
		private void Cancel()
		{
			UpdateDecimalValue();
		}

		/// <summary>
		/// Scales down by 10^Digits, for example Digits 1 and raw 752 give 75.2; with Digits 0 the
		/// value is returned unchanged and Math.Pow is skipped.
		/// </summary>
		public decimal GetDecimalValue(ulong value)
		{
			var outValue = Convert.ToDecimal(value);
			if (Digits == 0)
			{
				return outValue;
			}
			outValue = outValue/(decimal)Math.Pow(10, Digits);
			return outValue;
		}

		protected virtual ulong GetULongValue(decimal decimalValue)
		{
			if (Digits == 0)
			{
				return Convert.ToUInt64(decimalValue);
			}
			// Convert.ToUInt64 rounds the scaled decimal to the nearest integer, ties to even, and
			// throws OverflowException outside the ulong range, which includes negatives below
			// -0.5.
			return Convert.ToUInt64(decimalValue * (decimal)Math.Pow(10, Digits));
		}

		private void Set()
		{
			// A cleared decimal clears Value as well.
			if (!DecimalValue.HasValue)
			{
				Value = null;
				return;
			}
			var value = GetULongValue(DecimalValue.Value);
			Value = value;
		}

		public RelayCommand SetCommand { get; private set; }

		public RelayCommand CancelCommand { get; private set; }

		public decimal? DecimalValue
		{
			get { return _decimalValue; }
			set
			{
				// The equality check stops repeat notifications when UpdateDecimalValue recomputes
				// the same number.
				if (value == _decimalValue)
				{
					return;
				}
				_decimalValue = value;
				RaisePropertyChanged("DecimalValue");
				// Raised after PropertyChanged, for view edits as well as for values derived from
				// Value.
				InvokeDecimalValueChanged();
			}
		}

		public decimal DecimalMinimum
		{
			get { return _decimalMinimum; }
			set { Set(ref _decimalMinimum, value); }
		}

		public decimal DecimalMaximum
		{
			get { return _decimalMaximum; }
			set { Set(ref _decimalMaximum, value); }
		}

		public int Digits
		{
			get { return _digits; }
			set
			{
				if (value == _digits)
				{
					return;
				}
				_digits = value;
				RaisePropertyChanged("Digits");
				// Keeps the display format in step with the scale, so Digits 2 gives "F2".
				FormatString = string.Format("F{0}", _digits);
			}
		}

		public string FormatString
		{
			get { return _formatString; }
			set { Set(ref _formatString, value); }
		}

		public bool ShowSlider
		{
			get { return _showSlider; }
			set { Set(ref _showSlider, value); }
		}

		public string Title
		{
			get { return _title; }
			set { Set(ref _title, value); }
		}

		public string TitleId
		{
			get { return _titleId; }
			set { Set(ref _titleId, value); }
		}

		public string Unit
		{
			get { return _unit; }
			set { Set(ref _unit, value); }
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

		public bool AllowSpin
		{
			get { return _allowSpin; }
			set { Set(ref _allowSpin, value); }
		}

		public bool ShowButtonSpinner
		{
			get { return _showButtonSpinner; }
			set { Set(ref _showButtonSpinner, value); }
		}

		protected virtual void InvokeDecimalValueChanged()
		{
			var handler = DecimalValueChanged;
			handler?.Invoke(this, EventArgs.Empty);
		}
	}
}
