/*
 * Base view model for one entry in a bit display. It holds a three-state check, a name and flags,
 * and it reports every actual change of IsChecked through CheckedChanged, passing the old and new
 * states and the entry's Value.
 */
using System;
using GalaSoft.MvvmLight;

namespace Alrinia.FX.App.Common.WPF.Ui.UserControls.BitControls.BitViewModels
{
	public class BitViewModel : ViewModelBase
	{
		private bool _isReadOnly;
		private bool _notUsed;

		private string _name;

		private bool? _isChecked;

		public event EventHandler<BitEventArgs> CheckedChanged;

		public bool IsReadOnly
		{
			get { return _isReadOnly; }
			set { Set(ref _isReadOnly, value); }
		}

		public bool NotUsed
		{
			get { return _notUsed; }
			set { Set(ref _notUsed, value); }
		}

		public string Name
		{
			get { return _name; }
			set { Set(ref _name, value); }
		}
		
		public bool? IsChecked
		{
			get { return _isChecked; }
			set
			{
				if (value == _isChecked)
				{
					return;
				}
				var oldValue = _isChecked;
				_isChecked = value;
				RaisePropertyChanged("IsChecked");
				// BoolValue is derived from IsChecked, so its change is announced here; it gives
				// "?" for null, "0" for false and "1" for true.
				RaisePropertyChanged("BoolValue");
				InvokeCheckedChanged(new BitEventArgs {BitViewModel = this, OldValue = oldValue, NewValue = _isChecked, BitValue = Value });
			}
		}

		public string BoolValue
		{
			get
			{
				if (!IsChecked.HasValue)
				{
					return "?";
				}
				return !IsChecked.Value ? "0" : "1";
			}
		}

		public virtual ulong Value { get; set; }

		public string TextId { get; set; }

		public object Tag { get; set; }

		protected virtual void InvokeCheckedChanged(BitEventArgs e)
		{
			var handler = CheckedChanged;
			handler?.Invoke(this, e);
		}
	}
}
