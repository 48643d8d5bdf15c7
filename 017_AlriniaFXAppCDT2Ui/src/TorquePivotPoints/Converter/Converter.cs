/*
 * Lets XAML bindings give a TPPModel-bound element one of two looks. The base converter chooses
 * between a "selected" and an "unselected" object, and each subclass supplies that pair as font
 * weights or brushes set from XAML. A model counts as selected only when it has a source value and
 * ValuesEqual reports false.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;
using System.Windows.Media;
using Alrinia.FX.App.CDT2.Ui.TorquePivotPoints.Models;

namespace Alrinia.FX.App.CDT2.Ui.TorquePivotPoints.Converter
{
    /// <summary>
    /// ProvideValue returns the instance itself, so a subclass can be written inline as a markup
    /// extension in a binding's Converter, with its two properties set in the same place.
    /// </summary>
    public abstract class ValueConverterBase : MarkupExtension, IValueConverter
    {
        #region Properties

        protected abstract object GetSelectedObject();

        protected abstract object GetUnselectedObject();

        #endregion

        #region Methoden

        /// <summary>
        /// Any value that is not a TPPModel, including null, gets the unselected object. So does a
        /// model without a source value, or one whose values are equal.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var model = value as TPPModel;
            if (model != null && model.HasSourceValue() && !model.ValuesEqual())
            {
                return GetSelectedObject();
            }

            return GetUnselectedObject();
        }

        /// <summary>
        /// Bindings that use these converters must be one-way, because any write-back throws.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return this;
        }

        #endregion
    }

    class ValueConverterFontWeight : ValueConverterBase
    {
        #region Properties

        public FontWeight SelectedFontWeight { get; set; }

        public FontWeight UnselectedFontWeight { get; set; }

        #endregion

        #region Methoden

        protected override object GetSelectedObject()
        {
            return SelectedFontWeight;
        }

        protected override object GetUnselectedObject()
        {
            return UnselectedFontWeight;
        }

        #endregion
    }

    class ValueConverterBrush : ValueConverterBase
    {
        #region Properties

        public Brush SelectedBrush { get; set; }

        public Brush UnselectedBrush { get; set; }

        #endregion

        #region Methoden

        protected override object GetSelectedObject()
        {
            return SelectedBrush;
        }

        protected override object GetUnselectedObject()
        {
            return UnselectedBrush;
        }

        #endregion
    }
}
