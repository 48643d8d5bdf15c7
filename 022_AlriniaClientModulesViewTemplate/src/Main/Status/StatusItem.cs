using System;
using DevExpress.Xpf.Bars;
using GalaSoft.MvvmLight;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Utils.Common.Logic.Text;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.Main.Status
{
	/// <summary>
	/// Base class for status bar items.
	/// </summary>
	/// <seealso cref="GalaSoft.MvvmLight.ViewModelBase" />
	public abstract class StatusItemBase : ViewModelBase
	{
		/// <summary>
		/// The backing field for Alignment.
		/// </summary>
		private BarItemAlignment _alignment;

		/// <summary>
		/// Gets or sets the bar item alignment (the handling actually differ between use cases).
		/// </summary>
		public BarItemAlignment Alignment
		{
			get => _alignment;
			set
			{
				if (Equals(_alignment, value))
				{
					return;
				}

				_alignment = value;
				RaisePropertyChanged();
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="StatusItemBase"/> class.
		/// </summary>
		/// <param name="alignment">The bar item alignment.</param>
		protected StatusItemBase(BarItemAlignment alignment)
		{
			// Assigned through the property so the equality check and notification run during
			// construction too.
			Alignment = alignment;
		}
	}

	/// <summary>
	/// Status item, for text only.
	/// </summary>
	/// <seealso cref="Alrinia.Client.Modules.ViewTemplates.FX.View.Main.Status.StatusItemBase" />
	public class StatusItemText : StatusItemBase
	{
		/// <summary>
		/// The backing field for DisplayText.
		/// </summary>
		private string _displayText;

		/// <summary>
		/// Gets or sets the status text.
		/// </summary>
		public string DisplayText
		{
			get => _displayText;
			set
			{
				// Ordinal comparison: texts that differ only by case or culture still count as a
				// change.
				if (string.Equals(_displayText, value, StringComparison.Ordinal))
				{
					return;
				}

				// Set already raises PropertyChanged for DisplayText, and the next line raises it
				// again, so listeners receive two notifications.
				Set(ref _displayText, value);
				RaisePropertyChanged();
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="StatusItemText"/> class.
		/// </summary>
		/// <param name="displayText">The text to display.</param>
		/// <param name="alignment">The item alignment.</param>
		public StatusItemText(string displayText, BarItemAlignment alignment) : base(alignment)
		{
			DisplayText = displayText;
		}
	}

	/// <summary>
	/// Status item, which may contain a translatable text.
	/// </summary>
	/// <seealso cref="Alrinia.Client.Modules.ViewTemplates.FX.View.Main.Status.StatusItemBase" />
	public class StatusItemTranslatableText : StatusItemBase
	{
		/// <summary>
		/// The backing field for DisplayText.
		/// </summary>
		private TranslatableString _displayText;

		/// <summary>
		/// Gets or sets the status text.
		/// </summary>
		public TranslatableString DisplayText
		{
			get => _displayText;
			set
			{
				if (Equals(_displayText, value))
				{
					return;
				}

				Set(ref _displayText, value);
				RaisePropertyChanged();
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="StatusItemTranslatableText"/> class.
		/// </summary>
		/// <param name="textId">The text identifier.</param>
		/// <param name="alignment">The item alignment.</param>
		public StatusItemTranslatableText(string textId, BarItemAlignment alignment) : base(alignment)
		{
			// The item always starts with a new TranslatableString built from the text id.
			DisplayText = new TranslatableString(textId);
		}
	}
}
