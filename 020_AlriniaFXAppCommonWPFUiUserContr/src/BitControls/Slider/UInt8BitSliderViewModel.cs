/*
 * Byte counterpart of SliderViewModel built on UInt8BitViewModel. ByteValue is an editable copy of
 * Value, refreshed whenever ValueChanged fires. SetCommand widens ByteValue and writes it to
 * Value, with null staying null. CancelCommand recomputes ByteValue from Value to drop the edit.
 * Both commands are enabled whenever the model is not read-only.
 */
using System;
using Alrinia.FX.App.Common.WPF.Ui.UserControls.BitControls.UInt8;
using GalaSoft.MvvmLight.CommandWpf;

namespace Alrinia.FX.App.Common.WPF.Ui.UserControls.BitControls.Slider
{
	public class UInt8BitSliderViewModel : UInt8BitViewModel
	{
		private byte? _byteValue;
		private bool _showSlider;
		private string _title;
		private string _titleId;
		private string _unit;
		private string _cancelButtonText;
		private string _okButtonText;
		private bool _allowSpin;
		private bool _showButtonSpinner;

		public UInt8BitSliderViewModel()
		{
			SetCommand = new RelayCommand(Set, () => !IsReadOnly);
			CancelCommand = new RelayCommand(Cancel, () => !IsReadOnly);
			ValueChanged += OnValueChanged;
		}

		private void OnValueChanged(object sender, EventArgs eventArgs)
		{
			UpdateByteValue();
		}

		/// <summary>
		/// Protected and virtual so derived classes can change how Value maps to ByteValue; a null
		/// Value clears ByteValue.
		/// </summary>
		protected virtual void UpdateByteValue()
		{
			if (!Value.HasValue)
			{
				ByteValue = null;
				return;
			}
			ByteValue = GetByteValue(Value.Value);
		}

		private void Cancel()
		{
			UpdateByteValue();
		}

		public byte GetByteValue(ulong value)
		{
			// In an unchecked context the cast keeps only the low 8 bits, so 300 becomes 44.
			return (byte) value;
		}

		private ulong GetULongValue(byte  byteValue)
		{
			// Widening from byte cannot fail.
			return Convert.ToUInt64(byteValue);
		}

		private void Set()
		{
			if (!ByteValue.HasValue)
			{
				Value = null;
				return;
			}
			var value = GetULongValue(ByteValue.Value);
			Value = value;
		}

		public RelayCommand SetCommand { get; private set; }

		public RelayCommand CancelCommand { get; private set; }

		public byte? ByteValue
		{
			get { return _byteValue; }
			set
			{
				// Unlike DecimalValue in SliderViewModel, a change here raises only
				// PropertyChanged, with no separate event.
				if (value == _byteValue)
				{
					return;
				}
				_byteValue = value;
				RaisePropertyChanged("ByteValue");
			}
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
	}
}
