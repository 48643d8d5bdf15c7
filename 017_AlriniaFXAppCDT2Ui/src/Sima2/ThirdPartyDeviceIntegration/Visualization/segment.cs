/*
 * Holds one mapped segment for the visualization: its mapping address, source address, fieldbus
 * function code and the byte and word parts whose bits are shown. Each setter returns early when
 * the value is unchanged, so PropertyChanged fires only on a real change.
 */
using System.Collections.Generic;

using Alrinia.Automation.Sima2.Fieldbus;

using GalaSoft.MvvmLight;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.Fieldbus.Modbus;
using FunctionCode = Alrinia.Automation.Sima2.Fieldbus.FunctionCode;

namespace Alrinia.FX.App.CDT2.Ui.Sima2.ThirdPartyDeviceIntegration.Visualization
{
	public class Segment : ViewModelBase
	{
		private uint _mappingAddress;
		private uint _sourceAddress;
		private FunctionCode _functionCode;

		/// <summary>
		/// The parts are assigned from outside; nothing in this class fills or reads the list.
		/// </summary>
		public List<SegmentBase> SegmentParts { get; set; }

		public uint MappingAddress
		{
			get { return _mappingAddress; }
			set
			{
				if ( value == _mappingAddress )
				{
					return;
				}

				_mappingAddress = value;
				RaisePropertyChanged( nameof(MappingAddress) );
			}
		}

		public uint SourceAddress
		{
			get { return _sourceAddress; }
			set
			{
				if ( value == _sourceAddress )
				{
					return;
				}

				_sourceAddress = value;
				RaisePropertyChanged( nameof(SourceAddress) );
			}
		}

		public FunctionCode FunctionCode
		{
			get { return _functionCode; }
			set
			{
				if ( value == _functionCode )
				{
					return;
				}

				_functionCode = value;
				RaisePropertyChanged( nameof(FunctionCode) );
			}
		}
	}
}
