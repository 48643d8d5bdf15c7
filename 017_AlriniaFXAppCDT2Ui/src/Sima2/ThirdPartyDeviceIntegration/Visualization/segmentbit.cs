/*
 * One bit of a byte or word part. It carries flags for inversion, function, consumption and set
 * state, and a text label built from its position in the parent's Bits. Position values are not
 * stored; each read searches the parent's list again.
 */
using System;

using DynamicData;

using GalaSoft.MvvmLight;

namespace Alrinia.FX.App.CDT2.Ui.Sima2.ThirdPartyDeviceIntegration.Visualization
{
	public class SegmentBit : ViewModelBase
	{
		private bool _inverted;
		private bool _noFunction;
		private bool _consumed;
		private bool _bitIsSet;
		private bool _multipleConsumption;
		private string _function;

		public SegmentBase Parent { get; }

		public SegmentBit(SegmentBase parent)
		{
			Parent = parent;
		}

		/// <summary>
		/// True for bits 0 and 8, which are the first bit of each byte in a word.
		/// </summary>
		public bool IsFirstBit => Parent.Bits.IndexOf( this ) % 8 == 0;

		public int SegmentBitIndex => Parent.Bits.IndexOf( this );

		/// <summary>
		/// Bit number within its own byte, from 0 to 7; for example, index 13 in a word gives 5.
		/// </summary>
		public int ByteBitIndex => Parent.Bits.IndexOf( this ) % 8;

		/// <summary>
		/// The label is built from the position. In a word, index 10 gives "High Byte {Address + 1}
		/// / Bit 2" and index 3 gives "Low Byte {Address} / Bit 3". " / Inverted" is appended when
		/// Inverted is set.
		/// </summary>
		public string Address
		{
			get
			{
				var inverted = string.Empty;

				if ( Inverted )
				{
					inverted = " / Inverted";
				}

				if ( Parent is SegmentByte )
				{
					return $"Byte {Parent.Address} / Bit {Parent.Bits.IndexOf( this )}{inverted}";
				}
				
				if ( Parent is SegmentWord )
				{
					if ( Parent.Bits.IndexOf( this ) <= 7 )
					{
						return $"Low Byte {Parent.Address} / Bit {Parent.Bits.IndexOf( this )}{inverted}";
					}

					return $"High Byte {Parent.Address + 1} / Bit {Parent.Bits.IndexOf( this ) - 8}{inverted}";
				}

				// Only SegmentByte and SegmentWord parents get a label; for any other SegmentBase
				// subclass, reading Address throws.
				throw new InvalidOperationException( $"Invalid type: {Parent.GetType()}" );
			}
		}

		public bool Inverted
		{
			get { return _inverted; }
			set
			{
				if ( value == _inverted )
				{
					return;
				}

				_inverted = value;
				RaisePropertyChanged( nameof(Inverted) );
			}
		}

		public bool NoFunction
		{
			get { return _noFunction; }
			set
			{
				if ( value == _noFunction )
				{
					return;
				}

				_noFunction = value;
				RaisePropertyChanged( nameof(NoFunction) );
			}
		}

		public bool Consumed
		{
			get { return _consumed; }
			set
			{
				if ( value == _consumed )
				{
					return;
				}

				_consumed = value;
				RaisePropertyChanged( nameof(Consumed) );
			}
		}

		public bool BitIsSet
		{
			get { return _bitIsSet; }
			set
			{
				if ( value == _bitIsSet )
				{
					return;
				}

				_bitIsSet = value;
				RaisePropertyChanged( nameof(BitIsSet) );
			}
		}

		public bool MultipleConsumption
		{
			get { return _multipleConsumption; }
			set
			{
				if ( value == _multipleConsumption )
				{
					return;
				}

				_multipleConsumption = value;
				RaisePropertyChanged( nameof(MultipleConsumption) );
			}
		}

		public string Function
		{
			get { return _function; }
			set
			{
				if ( value == _function )
				{
					return;
				}

				_function = value;
				RaisePropertyChanged( nameof(Function) );
			}
		}
	}
}
