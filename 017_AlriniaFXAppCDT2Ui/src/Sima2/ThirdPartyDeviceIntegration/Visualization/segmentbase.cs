/*
 * Base for the byte and word parts of a segment. It keeps the part's address, source address,
 * owning Segment and bits, and builds a reversed bit list each time Bits is assigned. Subclasses
 * fill Bits in their constructors.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using GalaSoft.MvvmLight;

namespace Alrinia.FX.App.CDT2.Ui.Sima2.ThirdPartyDeviceIntegration.Visualization
{
	public abstract class SegmentBase : ViewModelBase
	{
		private uint _address;
		private IReadOnlyCollection<SegmentBit> _bits;
		private uint _sourceAddress;

		public Segment Parent { get; }

		protected SegmentBase(Segment parent)
		{
			Parent = parent;
		}

		public IReadOnlyCollection<SegmentBit> Bits
		{
			get { return _bits; }
			set
			{
				_bits = value;

				if ( _bits != null )
				{
					// ReverseBits is a reversed copy taken at assignment. For example, bits b0..b7
					// give ReverseBits b7..b0, so the most significant bit comes first.
					var reverseBits = _bits.ToList();
					reverseBits.Reverse();
					ReverseBits = new List<SegmentBit>( reverseBits );
				}
				else
				{
					// A null Bits also leaves ReverseBits null, so readers must handle null.
					ReverseBits = null;
				}
			}
		}

		public IReadOnlyCollection<SegmentBit> ReverseBits { get; private set; }

		public uint Address
		{
			get { return _address; }
			set
			{
				if ( value == _address )
				{
					return;
				}

				_address = value;
				RaisePropertyChanged( nameof(Address) );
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
	}
}
