/*
 * Turns a drive-command view model, passed as the first binding value, into a multi-line German
 * tooltip text. It shows three nullable flags, the direction, the temporary activation flag, the
 * set-point with its unit, and the speed. It returns null for a non-view-model input and a fixed
 * message when Value is null. An unsupported unit returns DependencyProperty.UnsetValue.
 * Converting back is not supported.
 */
#region Using Directives
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Text;
using System.Windows;
using System.Windows.Data;

using Alrinia.Client.Modules.Utils.Common.Logic.Helper;

using Alrinia.FX.App.Common.WPF.Ui.UserControls.DrvCmd;

#endregion

namespace Alrinia.FX.App.Common.WPF.Ui.Converter
{
    public class DrvCmdToToolTipConverter : IMultiValueConverter
    {
        #region IMultiValueConverter Members

        [SuppressMessage("ReSharper", "DuplicatedStructuralPatterns")]
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // Only values[0] is read, so the binding must supply at least one value, and any other
            // type there yields null.
            if (values[0] is not DrvCmdViewModel drvCmdVm)
                return null;

            if (drvCmdVm.Value == null)
                return "Value undefined.";

            var builder = new StringBuilder();
            builder.Append("AUF: ");
            // Each nullable flag renders as "?" when null, "X" when true and "-" when false, so
            // Open true gives "AUF: X".
            if (drvCmdVm.Open == null)
                builder.AppendLine("?");
            else
                builder.AppendLine(drvCmdVm.Open.Value ? "X" : "-");

            builder.Append("ZU: ");
            if (drvCmdVm.Close == null)
                builder.AppendLine("?");
            else
                builder.AppendLine(drvCmdVm.Close.Value ? "X" : "-");

            builder.Append("SOLL: ");
            if (drvCmdVm.SetPoint == null)
                builder.AppendLine("?");
            else
                builder.AppendLine(drvCmdVm.SetPoint.Value ? "X" : "-");

            builder.AppendLine("----------------");

            builder.Append("Richtung: ");
            // The direction line shows the Description attribute text of the selected enum member.
            builder.AppendLine(drvCmdVm.SelectedDrvCmdDirection.GetAttributeOfType<DescriptionAttribute>().Description);

            builder.AppendLine("----------------");

            builder.Append("Temporäre Stellungsregleraktivierung: ");
            builder.AppendLine(drvCmdVm.TempSetPointActivation ? "X" : "-");

            builder.AppendLine("----------------");

            builder.Append("Soll-Position: ");
            // F1 rounds to one decimal, so 42.37 becomes "42.4", using the current thread culture
            // rather than the culture argument.
            builder.Append(drvCmdVm.SetPointValue.ToString("F1"));
            switch (drvCmdVm.SelectedSetPointType)
            {
                case SetPointType.Percent:
                    builder.AppendLine(" %");
                    break;
                case SetPointType.Degreee:
                    builder.AppendLine(" °");
                    break;
                default:
                    // An Undefined set-point unit returns UnsetValue here, so the binding fails rather than
                    // showing a value without a unit.
                    return DependencyProperty.UnsetValue;
            }

            builder.Append("Drehzahl: ");
            // Speed is always labelled as percent, and this last line has no trailing newline.
            builder.Append(drvCmdVm.SpeedValue.ToString("F1"));
            builder.Append(" %");

            return builder.ToString();
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            // Throws, so the converter suits only one-way bindings.
            throw new NotImplementedException();
        }

        #endregion
    }
}
