/*
 * One grid row of the dataset diff: a data object's metadata plus a list of value pairs that the
 * window reads by the index in a dataset column's field name. The four flag properties raise
 * change notifications through MvvmLight's Set, so bound cells update when the window's row filter
 * rewrites HasDifferentEntries.
 */
using System.Collections.Generic;
using System.Linq;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Common.DataDefinition.Renlanix.Enums.DataObject;
using DataType = Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums.DataType;
using GalaSoft.MvvmLight;

namespace Alrinia.FX.App.CDT2.Ui.DatasetDiff
{
	public class DatasetRow : ViewModelBase
	{
		private bool _hasDifferentEntries;
		private bool _isMasterRow;
		private bool _isDeviceSpecific;
		private bool _invalidMasterValue;

		public DatasetRow()
		{
			Values = new List<DataObjectValuePair>();
		}

		public string DataObjectId { get; set; }
		public string Name { get; set; }
		public string Description { get; set; }
		public string Unit { get; set; }
		public string DefaultValue { get; set; }
		public string MinValue { get; set; }
		public string MaxValue { get; set; }
		public bool IsOrderSpecific { get; set; }
		public decimal ScaleFactor { get; set; }
		public DataType DataType { get; set; }
		public DataObjectRenlanix DataObject { get; set; }

		/// <summary>
		/// Get-only and created in the constructor, so it is never null; entries change only
		/// through the list itself, AddValue or RemoveValueAt.
		/// </summary>
		public List<DataObjectValuePair> Values { get; }

		public bool HasDifferentEntries
		{
			get { return _hasDifferentEntries; }
			set { Set(() => HasDifferentEntries, ref _hasDifferentEntries, value); }
		}

		public bool IsMasterRow
		{
			get => _isMasterRow;
			set => Set(() => IsMasterRow, ref _isMasterRow, value);
		}

		public bool IsDeviceSpecific
		{
			get => _isDeviceSpecific;
			set => Set(() => IsDeviceSpecific, ref _isDeviceSpecific, value);
		}

		public bool InvalidMasterValue
		{
			get => _invalidMasterValue;
			set => Set(() => InvalidMasterValue, ref _invalidMasterValue, value);
		}
		
		/// <summary>
		/// Nulls become empty strings, so the row filter's grouping and Contains checks never see a
		/// null Value.
		/// </summary>
		public void AddValue(string value, string rawValue)
		{
			if (value == null)
				value = string.Empty;
			if (rawValue == null)
				rawValue = string.Empty;
			
			Values.Add(new DataObjectValuePair
			{
				Value = value,
				RawValue = rawValue
			});
		}

		/// <summary>
		/// An index that is negative or past the end makes ElementAtOrDefault return null, so the
		/// call is ignored instead of throwing.
		/// </summary>
		public void RemoveValueAt(int index)
		{
			if (Values.ElementAtOrDefault(index) != null)
				Values.RemoveAt(index);
		}
	}
}
