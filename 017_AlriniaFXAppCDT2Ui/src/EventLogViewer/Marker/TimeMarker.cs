/*
 * Observable model of one time marker: a position X on the time axis, a display number and a
 * selection flag. Each property raises PropertyChanged only when its value actually changes. A
 * change of X also raises PositionChanged after the property notification, so listeners of either
 * event already see the new value.
 */
namespace Alrinia.FX.App.CDT2.Ui.EventLogViewer.Marker
{
	using Alrinia.Client.Modules.Utils.Common.Logic.Helper;
	using GalaSoft.MvvmLight;
	using System;
	using System.Linq.Expressions;

	public class TimeMarker : ViewModelBase
	{
		private DateTime _x;
		private int _counter;
		private bool _isSelected;

		public event EventHandler PositionChanged;

		public DateTime X
		{
			get
			{
				return this._x;
			}

			set
			{
				if (value == this._x)
				{
					return;
				}

				this._x = value;
				this.RaisePropertyChanged(nameof(this.X));
				this.InvokePositionChanged();
			}
		}

		public int Counter
		{
			get
			{
				return this._counter;
			}

			set
			{
				if (value == this._counter)
				{
					return;
				}

				this._counter = value;
				this.RaisePropertyChanged(nameof(this.Counter));
			}
		}

		public bool IsSelected
		{
			get
			{
				return this._isSelected;
			}

			set
			{
				if (value == this._isSelected)
				{
					return;
				}

				this._isSelected = value;
				this.RaisePropertyChanged(nameof(this.IsSelected));
			}
		}

		/// <summary>
		/// Called from the X setter after PropertyChanged. Does nothing when there are no
		/// subscribers, and passes empty event args.
		/// </summary>
		protected virtual void InvokePositionChanged()
		{
			this.PositionChanged?.Invoke(this, EventArgs.Empty);
		}
	}
}
