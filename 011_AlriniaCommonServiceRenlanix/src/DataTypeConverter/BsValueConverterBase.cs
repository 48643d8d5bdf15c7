namespace Alrinia.Common.Service.Renlanix.DataTypeConverter
{
    /// <summary>
    ///     Base class for all data types that are represented as a simple unsigned integer value.
    /// </summary>
    public abstract class BsValueConverterBase : DataTypeExtension
    {
    }
}
