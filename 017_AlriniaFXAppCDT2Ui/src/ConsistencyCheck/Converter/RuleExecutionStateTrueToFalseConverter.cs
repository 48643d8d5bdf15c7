using System;
using System.Globalization;
using System.Windows.Data;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Rules;

namespace Alrinia.FX.App.CDT2.Ui.ConsistencyCheck.Converter
{
    /// <summary>
    /// Maps a rule execution state to a switch position: True (fulfilled) gives true, every other state, and no state,
    /// gives false.
    /// </summary>
    public class RuleExecutionStateTrueToFalseConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is RuleExecutionState state && state == RuleExecutionState.True;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
