/*
 * Turns a rule execution state into a solid brush for one-way XAML bindings. Because it is its own
 * markup extension, it can be written inline in a binding without being declared as a resource.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Markup;
using System.Windows.Media;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Rules;

namespace Alrinia.FX.App.CDT2.Ui.ConsistencyCheck.Converter
{
    public class RuleExecutionStateToBrushConverter : MarkupExtension, IValueConverter
    {
        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return this;
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The value is unboxed directly, so a value that is not a RuleExecutionState, or null,
            // throws instead of falling back to a default colour.
            var s = (RuleExecutionState)value;

            SolidColorBrush color;
            switch (s)
            {
                case RuleExecutionState.Failed:
                    color = new SolidColorBrush(Colors.Red);
                    break;
                case RuleExecutionState.Satisfied:
                    color = new SolidColorBrush(Colors.LimeGreen);
                    break;
                case RuleExecutionState.Warning:
                    color = new SolidColorBrush(Colors.Goldenrod);
                    break;
                case RuleExecutionState.Disabled:
                    color = new SolidColorBrush(Colors.Gray);
                    break;
                case RuleExecutionState.Untouched:
                    color = new SolidColorBrush(Colors.DarkGray);
                    break;
                default:
                    // A state with no case here ends the conversion with this exception, for
                    // instance an integer cast to the enum.
                    throw new ArgumentOutOfRangeException(nameof(value), value, null);
            }

            return color;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only display is supported, so a two-way binding that tries to write a brush back
            // fails here.
            throw new NotSupportedException();
        }
    }
}
