/*
 * Adds enum-specific access to a setting. It casts the original value and the copy to
 * DataObjectValueEnum and exposes the copy as a bool through UiValue. The generic variant turns
 * the selected list item's numeric Value into an enum T with a converter that is compiled once for
 * each enum type.
 */
using System;
using System.Linq.Expressions;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Settings;

public class DataObjectSettingEnum : DataObjectSetting
{
    /// <summary>
    /// These casts throw InvalidCastException when the data object's value is not a
    /// DataObjectValueEnum.
    /// </summary>
    public DataObjectValueEnum ValueOriginalEnum => (DataObjectValueEnum)DataObjectOriginal.ValueAbstract;
    public DataObjectValueEnum ValueSettingEnum => (DataObjectValueEnum)ValueSetting;

    public bool ValueSettingBool
    {
        get => ValueSettingEnum.ValueBool;
        // Writing true stores 1 and false stores 0 in the copy's UiValue; reading goes through
        // ValueBool.
        set => ValueSettingEnum.UiValue = value ? 1u : 0u;
    }

    public DataObjectSettingEnum(DataObject dataObject, string alternativeName = "") : base(dataObject, alternativeName)
    {
    }
}

public class DataObjectSettingEnum<T> : DataObjectSettingEnum where T : struct, Enum
{
    /// <summary>
    /// With no selected item the result is default(T). Otherwise the item's ushort Value is widened
    /// to long and converted, for example 3 becomes (T)3.
    /// </summary>
    public T SelectedTypeOriginal => ValueOriginalEnum.SelectedValue is null ? default : EnumConverter<T>.Convert(ValueOriginalEnum.SelectedValue.ValueListItem.Value);
    public T SelectedTypeTemp => ValueSettingEnum.SelectedValue is null ? default : EnumConverter<T>.Convert(ValueSettingEnum.SelectedValue.ValueListItem.Value);

    public DataObjectSettingEnum(DataObject dataObject, string alternativeName = "") : base(dataObject, alternativeName)
    {
    }
}

/// <summary>
/// Builds a compiled long-to-TEnum conversion; the static readonly field makes this happen once for
/// each closed enum type.
/// </summary>
internal static class EnumConverter<TEnum> where TEnum : struct, IConvertible
{
    private static Func<long, TEnum> GenerateConverter()
    {
        var parameter = Expression.Parameter(typeof(long));
        // Expression.Convert is an unchecked conversion, so a value too large for the enum's
        // underlying type is truncated instead of throwing, for example 256 becomes 0 for a
        // byte-backed enum.
        var dynamicMethod = Expression.Lambda<Func<long, TEnum>>(
            Expression.Convert(parameter, typeof(TEnum)),
            parameter);
        return dynamicMethod.Compile();
    }

    public static readonly Func<long, TEnum> Convert = GenerateConverter();
}
