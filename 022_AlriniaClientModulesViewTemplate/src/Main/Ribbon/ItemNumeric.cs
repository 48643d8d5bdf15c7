namespace Alrinia.Client.Modules.ViewTemplates.FX.View.Main.Ribbon
{
	/// <summary>
	/// Implements a Ribbon numeric item.
	/// </summary>
	/// <seealso cref="Alrinia.Client.Modules.ViewTemplates.FX.View.Main.Ribbon.ItemTextAndImageBase" />
	public class ItemNumeric : ItemTextAndImageBase
	{
		/// <summary>
		/// The backing field for Value.
		/// </summary>
		private int _value;
		/// <summary>
		/// The backing field for Increment.
		/// </summary>
		private int _increment;
		/// <summary>
		/// The backing field for MinValue.
		/// </summary>
		private int _minValue;
		/// <summary>
		/// The backing field for MaxValue.
		/// </summary>
		private int _maxValue;

		/// <summary>
		/// Gets or sets a value containing the item's current value.
		/// </summary>
		public int Value
		{
			get => _value;
			set
			{
				if (_value == value)
				{
					return;
				}

				// Value is not clamped to MinValue and MaxValue here, so these bounds only hold
				// where the callers enforce them.
				Set(ref _value, value);
				RaisePropertyChanged();
			}
		}

		/// <summary>
		/// Gets or sets a value containing the increment to be used in increments/decrements.
		/// </summary>
		public int Increment
		{
			get => _increment;
			set
			{
				if (_increment == value)
				{
					return;
				}

				Set(ref _increment, value);
				RaisePropertyChanged();
			}
		}

		/// <summary>
		/// Gets or sets a value indicating the minimum allowed value.
		/// </summary>
		public int MinValue
		{
			get => _minValue;
			set
			{
				if (_minValue == value)
				{
					return;
				}

				Set(ref _minValue, value);
				RaisePropertyChanged();
			}
		}

		/// <summary>
		/// Gets or sets a value indicating the maximum allowed value.
		/// </summary>
		public int MaxValue
		{
			get => _maxValue;
			set
			{
				if (_maxValue == value)
				{
					return;
				}

				Set(ref _maxValue, value);
				RaisePropertyChanged();
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ItemNumeric"/> class.
		/// </summary>
		public ItemNumeric()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ItemNumeric"/> class.
		/// </summary>
		/// <param name="displayTextId">The text id to be used to be used for the text shown with this item.</param>
		/// <param name="initialValue">The initial (inital default) value of this item (the current value calue will be set
		/// to the same value)</param>
		/// <param name="increment">The increment (and decrements) for this item.</param>
		/// <param name="minvalue">The minimum allowed value for this item.</param>
		/// <param name="maxValue">The maximum allowed value for this item.</param>
		public ItemNumeric(string displayTextId, int initialValue, int increment, int minvalue, int maxValue) : base(displayTextId)
		{
			// Value is set before the bounds, so no range check can apply to the initial value at
			// this point.
			Value = initialValue;
			Increment = increment;
			MinValue = minvalue;
			MaxValue = maxValue;
		}
	}
}
