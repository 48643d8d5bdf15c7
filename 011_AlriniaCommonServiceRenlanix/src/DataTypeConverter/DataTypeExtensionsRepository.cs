using System.Collections.Generic;
using Alrinia.Common.DataDefinition.Renlanix.Enums.DataObject;

namespace Alrinia.Common.Service.Renlanix.DataTypeConverter
{
    /// <summary>
    ///     Provides extension methods to get the concrete extension for a data type.
    /// </summary>
    public static class DataTypeExtensionsRepository
    {
        /// <summary>
        ///     Creates, stores and returns concrete <seealso cref="DataTypeExtension" /> classes.
        /// </summary>
        private static readonly Dictionary<DataType, DataTypeExtension> DataTypeExtensionses = new Dictionary<DataType, DataTypeExtension>();

        /// <summary>
        ///     Lock for the extension repository.
        /// </summary>
        private static object _repositoryLock = new object();

        /// <summary>
        ///     Returns the concrete <seealso cref="DataTypeExtension" /> for the specified <seealso cref="DataType" />.
        /// </summary>
        /// <param name="dataType">The data type to get the extension for.</param>
        /// <returns>The extension class for the specified data type.</returns>
        public static DataTypeExtension GetExtension(this DataType dataType)
        {
            // Lookup and creation share one lock, so two threads cannot both miss the cache and
            // call Dictionary.Add for the same key, which would throw. Dictionary also does not
            // allow reading during a concurrent write.
            lock (_repositoryLock)
            {
                var result = GetFromCache(dataType);
                if (result != null)
                {
                    return result;
                }

                // Each converter is created once per DataType and then shared by every caller, so
                // converters must hold no per-call state.
                result = CreateNew(dataType);
                return result;
            }
        }

        /// <summary>
        ///     Creates a new <seealso cref="DataTypeExtension" /> for the specified data type and stores it in the internal
        ///     dictionary.
        /// </summary>
        /// <param name="dataType">the data type for which an extension shall be provided</param>
        /// <returns>the concrete data type extension</returns>
        private static DataTypeExtension CreateNew(DataType dataType)
        {
            DataTypeExtension newItem;
            // Maps the DataType enum onto converter classes, and each converter reports its own
            // DataTypeRenlanix. A DataType with no case here makes GetExtension return null.
            switch (dataType)
            {
                case DataType.I16:
                    newItem = new I16DataTypeExtension();
                    break;
                case DataType.U16:
                    newItem = new U16DataTypeExtension();
                    break;
                case DataType.I32:
                    newItem = new I32DataTypeExtension();
                    break;
                case DataType.U32:
                    newItem = new U32DataTypeExtension();
                    break;
                case DataType.S10:
                    newItem = new S10DataTypeExtension();
                    break;
                case DataType.S20:
                    newItem = new S20DataTypeExtension();
                    break;
                case DataType.S30:
                    newItem = new S30DataTypeExtension();
                    break;
                case DataType.S40:
                case DataType.String:
                    newItem = new S40DataTypeExtension();
                    break;
                case DataType.Bool:
                    newItem = new BoolDataTypeExtension();
                    break;
                case DataType.Enum:
                    newItem = new EnumDataTypeExtension();
                    break;
                case DataType.DrvCmd:
                    newItem = new DrvCmdDataTypeExtension();
                    break;
                case DataType.Os4:
                    newItem = new Os4DataTypeExtension();
                    break;
                case DataType.Os8:
                    newItem = new Os8DataTypeExtension();
                    break;
                case DataType.Os16:
                    newItem = new Os16DataTypeExtension();
                    break;
                case DataType.Os24:
                    newItem = new Os24DataTypeExtension();
                    break;
                case DataType.Os32:
                    newItem = new Os32DataTypeExtension();
                    break;
                case DataType.Os48:
                    newItem = new Os48DataTypeExtension();
                    break;
                case DataType.Os64:
                    newItem = new Os64DataTypeExtension();
                    break;
                case DataType.Os128:
                    newItem = new Os128DataTypeExtension();
                    break;
                case DataType.Float:
                    newItem = new FloatDataTypeExtension();
                    break;
                case DataType.Decimal:
                    newItem = new DecimalDataTypeExtension();
                    break;
                case DataType.Bs16:
                    newItem = new Bs16DataTypeExtension();
                    break;
                case DataType.Bs32:
                    newItem = new Bs32DataTypeExtension();
                    break;
                case DataType.Bs64:
                    newItem = new Bs64DataTypeExtension();
                    break;
                case DataType.Mmss01:
                    newItem = new Mmss01DataTypeExtension();
                    break;
                case DataType.Ewc:
                    newItem = new EwcDataTypeExtension();
                    break;
                case DataType.IPv4:
                    newItem = new Ipv4DataTypeExtension();
                    break;
                case DataType.U8:
                case DataType.Int8:
                    newItem = new U8DataTypeExtension();
                    break;
                case DataType.Hhmm:
                    newItem = new HhmmDataTypeExtension();
                    break;
                // NotSet and any unlisted value return null and are never cached, so each such
                // call runs the switch again. Callers must handle null.
                case DataType.Invalid:
                default:
                    return null; //No data type.
            }

            // Reached only from GetExtension, under the lock and after a cache miss, so Add never
            // meets an existing key.
            DataTypeExtensionses.Add(dataType, newItem);
            return newItem;
        }

        /// <summary>
        ///     Returns the <seealso cref="DataTypeExtension" /> for the specified <seealso cref="DataType" /> if it is available in
        ///     the internal dictionary.
        /// </summary>
        /// <param name="dataType">the data type to querry the dictionary</param>
        /// <returns>the extension found in the dictionary else <c>null</c></returns>
        private static DataTypeExtension GetFromCache(DataType dataType)
        {
            DataTypeExtension dataTypeExtension;
            // On a miss TryGetValue leaves the out value null, which GetExtension treats as not
            // cached.
            DataTypeExtensionses.TryGetValue(dataType, out dataTypeExtension);
            return dataTypeExtension;
        }
    }
}
