/*
 * Editor view model for the position dialog. It holds the chosen time and the earliest and latest
 * allowed times, each as a property that raises PropertyChanged only on a real change. This class
 * does not clamp SelectedDateTime to the two limits.
 */
namespace Alrinia.FX.App.CDT2.Ui.EventLogViewer.Marker
{
	using Alrinia.FX.App.Common.Ui.Window.Base;
	using System;

	public class TimeMarkerPositionDialogViewModel : BaseEditorWindowViewModel
	{
		private DateTime _startDateLimit;
		private DateTime _endDateLimit;
		private DateTime _selectedDateTime;

		public DateTime StartDateLimit
		{
			get
			{
				return this._startDateLimit;
			}

			set
			{
				if (value == this._startDateLimit)
				{
					return;
				}

				this._startDateLimit = value;
				this.RaisePropertyChanged(nameof(this.StartDateLimit));
			}
		}

		public DateTime EndDateLimit
		{
			get
			{
				return this._endDateLimit;
			}

			set
			{
				if (value == this._endDateLimit)
				{
					return;
				}

				this._endDateLimit = value;
				this.RaisePropertyChanged(nameof(this.EndDateLimit));
			}
		}

		public DateTime SelectedDateTime
		{
			get
			{
				return this._selectedDateTime;
			}

			set
			{
				if (value == this._selectedDateTime)
				{
					return;
				}

				this._selectedDateTime = value;
				this.RaisePropertyChanged(nameof(this.SelectedDateTime));
			}
		}

		/// <summary>
		/// The current time comes first, then the lower and upper limits, unlike the overview's
		/// constructor. Each property raises PropertyChanged here only if its argument differs from
		/// default(DateTime).
		/// </summary>
		public TimeMarkerPositionDialogViewModel(DateTime dateTime, DateTime minDate, DateTime maxDate)
		{
			this.StartDateLimit = minDate;
			this.EndDateLimit = maxDate;
			this.SelectedDateTime = dateTime;
		}
	}
}
