/*
 * A segment part for one byte: the constructor fills Bits with eight bits owned by this part, and
 * that assignment also builds ReverseBits.
 */
using System.Collections.Generic;

namespace Alrinia.FX.App.CDT2.Ui.Sima2.ThirdPartyDeviceIntegration.Visualization
{
	public class SegmentByte : SegmentBase
	{
		public SegmentByte( Segment parent ) : base(parent)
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
			};
		}
	}
}
