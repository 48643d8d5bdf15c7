/*
 * Builds a multi-line tooltip from a BitStringViewModel passed as the first binding value, with
 * one "Text: state" line per item from GetItems. A state is "X" for checked, "-" for unchecked,
 * and "?" when either the item's IsChecked or the model's Value is null. The conversion works one
 * way only.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Data;

using Alrinia.FX.App.Common.WPF.Ui.UserControls.BitString;

#endregion

namespace Alrinia.FX.App.Common.WPF.Ui.Converter
{
    public class BitStringToToolTipConverter : IMultiValueConverter
    {
        #region IMultiValueConverter Members

        [SuppressMessage("ReSharper", "DuplicatedStructuralPatterns")]
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // Any other first value, including null, gives a null tooltip, and an empty values
            // array throws.
            if (values[0] is not BitStringViewModel drvCmdVm)
                return null;

            var builder = new StringBuilder();
            List<BitStringItem> itemList = drvCmdVm.GetItems();
            for (int i = 0; i < itemList.Count; i++)
            {
                BitStringItem item = itemList[i];
                builder.Append(item.Text);
                builder.Append(": ");
                if (drvCmdVm.Value == null)
                    builder.AppendLine("?");
                else
                {
                    // The last item with a known state is appended without a line break. For
                    // example, item A checked and item B unchecked give "A: X", a new line, then
                    // "B: -".
                    if (i < itemList.Count - 1)
                    {
                        if (item.IsChecked != null)
                            builder.AppendLine(item.IsChecked.Value ? "X" : "-");
                        else
                            builder.AppendLine("?");
                    }
                    else
                    {
                        if (item.IsChecked != null)
                            builder.Append(item.IsChecked.Value ? "X" : "-");
                        else
                            builder.AppendLine("?");
                    }
                }
            }

            return builder.ToString();
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
