using System.Windows;
using System.Windows.Controls;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.Main.Status
{
	/// <summary>
	/// Implements a data template selector for the various status bar items.
	/// </summary>
	/// <seealso cref="System.Windows.Controls.DataTemplateSelector" />
	public class StatusItemTemplateSelector : DataTemplateSelector
	{
		/// <summary>
		/// Gets or sets the text template.
		/// </summary>
		/// <value>
		/// The text template.
		/// </value>
		public DataTemplate TextTemplate { get; set; }

		/// <summary>
		/// Gets or sets the translatable text template.
		/// </summary>
		/// <value>
		/// The translatable text template.
		/// </value>
		public DataTemplate TranslatableTextTemplate { get; set; }

		/// <summary>
		/// Gets or sets the content template.
		/// </summary>
		/// <value>
		/// The content template.
		/// </value>
		public DataTemplate ContentTemplate { get; set; }

		/// <summary>
		/// When overridden in a derived class, returns a <see cref="T:System.Windows.DataTemplate" /> based on custom logic.
		/// </summary>
		/// <param name="item">The data object for which to select the template.</param>
		/// <param name="container">The data-bound object.</param>
		/// <returns>
		/// Returns a <see cref="T:System.Windows.DataTemplate" /> or null. The default value is null.
		/// </returns>
		public override DataTemplate SelectTemplate(object item, DependencyObject container)
		{
			// Picks the template by the item's runtime type; types not listed fall back to the
			// base selector, which returns null.
			return item switch
			{
				// Return right templates set earlier
				StatusItemText _ => TextTemplate,
				StatusItemTranslatableText _ => TranslatableTextTemplate,
				StatusItemContent _ => ContentTemplate,
				_ => base.SelectTemplate(item, container)
			};
		}
	}
}
