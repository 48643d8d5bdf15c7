/*
 * Chooses a status icon for a value from up to three bound inputs: its read/write state, whether
 * it was modified, and whether the emulator is on. The checks run in a fixed order, so read-only
 * wins over emulator, emulator over modified, and the alert icon is the fallback. Grayscale turns
 * every icon black. ProvideValue returns the instance itself, which lets XAML create the converter
 * inline.
 */
using System.Windows.Media;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Enums;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Resources;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Theme;
using MaterialDesignThemes.Wpf;
using System;
using System.Globalization;
using System.Windows.Markup;
using System.Windows.Data;

namespace Alrinia.FX.App.CDT2.Ui.DeviceConfig.Converter;

public class ValueStateToImageConverter : MarkupExtension, IMultiValueConverter
{
    public bool Grayscale { get; set; }

    public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
    {
        // Missing or wrongly typed entries become null or false, so a two-element array treats the
        // emulator as off.
        var readWrite = values.Length > 0 ? values[0] as ReadWriteState? : null;
        var modified = (values.Length > 1 ? values[1] as bool? : null) ?? false;
        var isEmulatorEnabled = (values.Length > 2 ? values[2] as bool? : null) ?? false;

        if (readWrite == ReadWriteState.ReadOnly)
        {
            return Drawings.PackIcon(PackIconKind.PadlockOutline, Grayscale ? Brushes.Black : Brushes.Red);
        }

        if (isEmulatorEnabled)
        {
            return Drawings.PackIcon(PackIconKind.DebugStepInto,
                Grayscale ? Brushes.Black : ThemeColors.Instance.CompanyBrush);
        }

        if (modified)
        {
            return Drawings.PackIcon(PackIconKind.CheckCircleOutline, Grayscale ? Brushes.Black : Brushes.LimeGreen);
        }

        return Drawings.PackIcon(PackIconKind.AlertCircleOutline, Grayscale ? Brushes.Black : ThemeColors.Instance.CompanyBrush);
    }

    public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
    {
        throw new NotImplementedException();
    }

    public override object ProvideValue(IServiceProvider serviceProvider)
    {
        return this;
    }
}
