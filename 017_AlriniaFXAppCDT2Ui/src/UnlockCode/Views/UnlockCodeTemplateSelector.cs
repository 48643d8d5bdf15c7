/*
 * Chooses the XAML template for an unlock code view model by its runtime type. The three templates
 * are set from outside, usually in XAML.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Alrinia.FX.App.CDT2.Ui.UnlockCode.ViewModels;

namespace Alrinia.FX.App.CDT2.Ui.UnlockCode.Views
{
    public class UnlockCodeTemplateSelector : DataTemplateSelector
    {
        public DataTemplate LinesTemplate { get; set; }

        public DataTemplate NumberAndLinesTemplate { get; set; }

        public DataTemplate ListAndLinesTemplate { get; set; }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // With no item there is no template to choose.
            if (item == null)
            {
                return null;
            }

            // Cases are tested from top to bottom, and a type pattern also matches derived types,
            // so LinesViewModel is tested last. Any type not listed throws rather than falling
            // back to a default.
            switch (item)
            {
                case NumberAndLinesViewModel _:
                    return NumberAndLinesTemplate;
                case ListAndLinesViewModel _:
                    return ListAndLinesTemplate;
                case LinesViewModel _:
                    return LinesTemplate;
                default:
                    throw new NotImplementedException($"{item.GetType()} is not implemented.");
            }
        }
    }
}
