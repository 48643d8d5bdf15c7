/*
 * Tells a view, as a boolean for one-way bindings, whether a negatable rule is the last entry
 * among its parent's children.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using System.Windows.Markup;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Rules;

namespace Alrinia.FX.App.CDT2.Ui.ConsistencyCheck.Converter
{
    public class RuleToIsLastItemConverter : MarkupExtension, IValueConverter
    {
        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return this;
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var rule = (RuleNegatable) value;

            // An empty child list makes LastOrDefault return null, so the result is false. The
            // rule's Parent must be non-null.
            return rule.Parent.Children.LastOrDefault() == rule;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
