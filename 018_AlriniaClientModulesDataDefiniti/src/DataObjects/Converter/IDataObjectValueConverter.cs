/*
 * Contract for converting a typed data object value to and from raw bytes and display text.
 */
using System;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Converter
{
    public interface IDataObjectValueConverter<T>
    {
        byte[] ToByteArray(T value);

        T ToValue(byte[] bytes);

        string ToString(T value);

        T ToValue(string valueString);
    }
}
