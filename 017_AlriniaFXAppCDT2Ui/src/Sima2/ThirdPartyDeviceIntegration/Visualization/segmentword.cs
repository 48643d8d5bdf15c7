/*
 * A 16-bit segment part in which bits 0 to 7 form the low byte and bits 8 to 15 the high byte. Its
 * views split, reorder or reverse those bits. The plain lists are rebuilt on every read, while the
 * reversed lists are built once and then cached.
 */
using System.Collections.Generic;
using System.Linq;

namespace Alrinia.FX.App.CDT2.Ui.Sima2.ThirdPartyDeviceIntegration.Visualization
{
	public class SegmentWord : SegmentBase
	{
		private IReadOnlyCollection<SegmentBit> _highByteBitsReverse;
		private IReadOnlyCollection<SegmentBit> _lowByteBitsReverse;
		private uint _highAddress;

		public SegmentWord( Segment parent ) : base( parent )
		{
			Bits = new List<SegmentBit>
			{
				new SegmentBit( this ),
				new SegmentBit( this ),
				new SegmentBit( this ),
				new SegmentBit( this ),
				new SegmentBit( this ),
				new SegmentBit( this ),
				new SegmentBit( this ),
				new SegmentBit( this ),
				new SegmentBit( this ),
				new SegmentBit( this ),
				new SegmentBit( this ),
				new SegmentBit( this ),
				new SegmentBit( this ),
				new SegmentBit( this ),
				new SegmentBit( this ),
				new SegmentBit( this ),
			};
		}

		/// <summary>
		/// Returns bits 8 to 15 followed by bits 0 to 7: high byte first, with each byte still in
		/// ascending order.
		/// </summary>
		public IReadOnlyCollection<SegmentBit> HighByteFirstBits
		{
			get
			{
				var bits = HighByteBits.ToList();
				bits.AddRange( LowByteBits );
				return bits;
			}
		}

		public IReadOnlyCollection<SegmentBit> HighByteBits
		{
			get { return Bits.Skip( 8 ).ToList(); }
		}

		public IReadOnlyCollection<SegmentBit> HighByteBitsReverse
		{
			get
			{
				// Built and cached on first read, then reused; the result runs from bit 15 down to
				// bit 8.
				if ( _highByteBitsReverse != null )
				{
					return _highByteBitsReverse;
				}

				var highByteBits = Bits.Skip( 8 ).ToList();
				highByteBits.Reverse();
				_highByteBitsReverse = highByteBits;
				return _highByteBitsReverse;
			}
		}

		public IReadOnlyCollection<SegmentBit> LowByteBits
		{
			get { return Bits.Take( 8 ).ToList(); }
		}

		public IReadOnlyCollection<SegmentBit> LowByteBitsReverse
		{
			get
			{
				// Built and cached on first read, then reused; the result runs from bit 7 down to
				// bit 0.
				if ( _lowByteBitsReverse != null )
				{
					return _lowByteBitsReverse;
				}

				var lowByteBits = Bits.Take( 8 ).ToList();
				lowByteBits.Reverse();
				_lowByteBitsReverse = lowByteBits;
				return _lowByteBitsReverse;
			}
		}

		public uint HighAddress
		{
			get { return _highAddress; }
			set
			{
				if ( value == _highAddress )
				{
					return;
				}

				_highAddress = value;
				RaisePropertyChanged( nameof(HighAddress) );
			}
		}
	}
}
