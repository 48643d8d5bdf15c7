/*
 * Turns a menu entry and the origin of its value into an icon for a WPF multi-binding. The binding
 * must supply exactly two values: the menu item, then an OriginOfValue. Only data-object menu
 * items get an icon. For values read from the device, the icon also depends on the item's product
 * type, and every other origin maps to one fixed material icon. Icons are drawn with the Brush
 * property when it is set, otherwise with the theme's company brush.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Markup;
using System.Windows.Media;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Menu.MenuItems;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Resources;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Theme;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using Alrinia.Common.General.Actuator;
using MaterialDesignThemes.Wpf;

namespace Alrinia.Client.Modules.DataDefinition.FX.View.Menu.Converter
{
    public class OriginToImageConverter : MarkupExtension, IMultiValueConverter
    {
        /// <summary>
        /// Possibility to overwrite the standard brush
        /// </summary>
        public Brush Brush { get; set; }

        public object Convert(
            object[] values,
            Type targetType,
            object parameter,
            CultureInfo culture)
        {
            // A null array or any other count yields no icon instead of an exception.
            if (values == null || values.Length != 2)
            {
                return null;
            }

            var menuItemDataObject = values[0] as MenuItem;

            // The pattern test also rejects null, so a missing or non-data-object item returns
            // null before ProductType is read.
            if (menuItemDataObject is not MenuItemDataObject)
            {
                return null;
            }

            // A missing or non-OriginOfValue second value, such as an unset binding, is treated as
            // NotInitialized and so produces no icon.
            var origin = values[1] as OriginOfValue? ?? OriginOfValue.NotInitialized;
            var productType = menuItemDataObject.ProductType;

            var brush = Brush ?? ThemeColors.Instance.CompanyBrush;

            switch (origin)
            {
                case OriginOfValue.NotInitialized:
                    return null;
                // Device values pick a product-specific geometry. The hardware product types share
                // the memory-download icon, and unlisted product types fall back to the AC2
                // geometry.
                case OriginOfValue.Device:
                    switch (productType)
                    {
                        case ProductType.ActuatorHardware: // Hw
                            return Drawings.PackIcon(PackIconKind.MemoryArrowDown, brush);
                        case ProductType.AC2:
                            return Drawings.FromKey(Drawings.AC2SimpleGeometryKey, brush);
                        case ProductType.SGx:
                            return Drawings.FromKey(Drawings.SGxGeometryKey, brush);

                        case ProductType.SGxiMaticHardware:
                        case ProductType.IQrangHardware:
                            return Drawings.PackIcon(PackIconKind.MemoryArrowDown, brush);

                        case ProductType.iMatic:
                            return Drawings.FromKey(Drawings.IMaticGeometryKey, brush);

                        case ProductType.PROFOX:
                            return Drawings.FromKey(Drawings.ProfoxGeometryKey, brush);

                        case ProductType.TIGRON:
                            return Drawings.FromKey(Drawings.TigronGeometryKey, brush);

                        case ProductType.MEC3:
                            return Drawings.FromKey(Drawings.MEC3GeometryKey, brush);
                        
                        default:
                            return Drawings.FromKey(Drawings.AC2SimpleGeometryKey, brush);
                    }

                case OriginOfValue.UserInput:
                    return Drawings.PackIcon(PackIconKind.Worker, brush);
                case OriginOfValue.FileLoaded:
                    return Drawings.PackIcon(PackIconKind.File, brush);
                case OriginOfValue.ErpOrPasSystem:
                    return Drawings.PackIcon(PackIconKind.Warehouse, brush);
                case OriginOfValue.StandardValue:
                    return Drawings.PackIcon(PackIconKind.FactoryOutline, brush);
                // Only an OriginOfValue outside the listed members gets here, and it raises an
                // exception instead of returning null.
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        public object[] ConvertBack(
            object value,
            Type[] targetTypes,
            object parameter,
            CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Returning the instance itself lets XAML use the converter inline as a markup extension,
        /// with no separate resource declaration.
        /// </summary>
        public override object ProvideValue(IServiceProvider serviceProvider) => this;
    }
}
