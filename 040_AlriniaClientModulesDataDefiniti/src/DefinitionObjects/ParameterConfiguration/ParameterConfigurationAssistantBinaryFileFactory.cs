/*
 * Serializes parameter configurations into a checksummed binary image and saves it to a file.
 * Write builds everything in a memory stream: a version header, the configuration count and
 * reserved bytes, then one block per configuration from WriteConfiguration, each followed by its
 * slave sets from WriteConfigSet, and finally a CRC16 over all preceding bytes. The helpers write
 * through the _binaryWriter field, which is set only while Write runs, so they must only be called
 * from within Write. Each slave value takes four bytes, encoded according to the data type the
 * injected data definition reports for the slave object id.
 */
using System;
using System.IO;
using System.Linq;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;
using Alrinia.Client.Modules.Utils.Common.Logic.CRC;
using Alrinia.Client.Modules.Utils.Common.Logic.Helper;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.ParameterConfiguration
{
    /// <summary>
    ///     Factory zum schreiben der Binärdatei für den Parameterkonfigurationsassistenten.
    /// </summary>
    public class ParameterConfigurationAssistantBinaryFileFactory
    {
        /// <summary>
        /// Looked up in WriteConfigSet to get the data type of each slave object id, which decides
        /// how its values are encoded.
        /// </summary>
        private readonly IParameterDataDefinition _dataDefinition;
        /// <summary>
        /// Shared by Write and its helpers; non-null only during a Write call and reset to null in
        /// the finally block.
        /// </summary>
        private BinaryWriter _binaryWriter;

        /// <summary>
        ///     Ctor.
        /// </summary>
        /// <param name="dataDefinition">Dataset.</param>
        public ParameterConfigurationAssistantBinaryFileFactory(IParameterDataDefinition dataDefinition)
        {
            if (dataDefinition == null)
            {
                throw new ArgumentNullException(nameof(dataDefinition));
            }

            _dataDefinition = dataDefinition;
        }


        /// <summary>
        ///     Erstellt die Binärdatei (MacAdr.bin der Parameterkonfigurationsassistenten.
        /// </summary>
        /// <param name="parameterConfigurations">Konfiguration</param>
        /// <param name="fileName">Dateiname</param>
        /// <param name="version">Version als "Major.Minor".</param>
        public void Write(ParameterConfigurations parameterConfigurations, string fileName, string version)
        {
            if (parameterConfigurations == null)
            {
                throw new ArgumentNullException(nameof(parameterConfigurations));
            }

            using (var file = File.Create(fileName))
            {
                using (var memoryStream = new MemoryStream())
                {
                    // A non-null writer means another Write is still running on this instance,
                    // which would interleave output through the shared field.
                    if (_binaryWriter != null)
                    {
                        throw new InvalidOperationException("BinaryWriter must be Null");
                    }

                    try
                    {
                    // The local and the field refer to the same writer, so WriteConfiguration and
                    // WriteConfigSet append to the same memory stream.
                    using (var binaryWriter = _binaryWriter = new BinaryWriter(memoryStream))
                    {
                        var head = VersionHelper.ParseVersion(version);
                        _binaryWriter.Write(head);
                        // Convert.ToUInt16 throws OverflowException for more than 65535
                        // configurations, so the count always fits its two bytes.
                        var configurationCount = Convert.ToUInt16(parameterConfigurations.Configurations.Count);
                        _binaryWriter.Write(configurationCount);
                        // Twelve zero bytes reserved in the header.
                        _binaryWriter.Write(new byte[12]);
                        foreach (var configuration in parameterConfigurations.Configurations)
                        {
                            WriteConfiguration(configuration);
                        }

                        // Berechnung des Checksummen-CRC.
                        var checksumValue = CRC16.ComputeChecksum(memoryStream.ToArray());
                        // Schreiben des Checksummen-CRC.
                        _binaryWriter.Write(checksumValue);
                        // ToArray is called again after the checksum was appended, so the file
                        // gets the data followed by its CRC.
                        file.Write(memoryStream.ToArray(), 0, (int) memoryStream.Length);
                    }
                    }
                    finally
                    {
                        // Runs even when serialization throws, so a failed call does not block
                        // later calls.
                        _binaryWriter = null;
                    }
                }
            }
        }

        /// <summary>
        ///     für Unit-Tests
        /// </summary>
        public static byte[] GetParameterValue(ushort dataType, MasterSlaveParameterValue masterSlaveParameterValue)
        {
            byte[] value;

            // Every supported type is written as exactly four bytes; for example an I16 value of
            // -1 becomes Int32 -1, i.e. four 0xFF bytes in the machine byte order used by
            // BitConverter.
            switch ((DataTypeRenlanix) dataType)
            {
                case DataTypeRenlanix.I16:
                case DataTypeRenlanix.I32:
                    value = BitConverter.GetBytes(Convert.ToInt32(masterSlaveParameterValue.SlaveParameterValue));
                    break;
                // Unsigned, boolean, bit-set and Mmss01 values share the UInt32 encoding; Convert
                // throws if the value is negative or too large.
                case DataTypeRenlanix.U16:
                case DataTypeRenlanix.U32:
                case DataTypeRenlanix.Bool:
                case DataTypeRenlanix.Bs16:
                case DataTypeRenlanix.Bs32:
                case DataTypeRenlanix.Mmss01:
                    value = BitConverter.GetBytes(Convert.ToUInt32(masterSlaveParameterValue.SlaveParameterValue));
                    break;
                // Float values are stored as a four-byte single-precision number.
                case DataTypeRenlanix.Float:
                    value = BitConverter.GetBytes(Convert.ToSingle(masterSlaveParameterValue.SlaveParameterValue));
                    break;
                // These types are rejected because they are wider than four bytes or not numeric;
                // the message states that only numeric and list types up to four bytes are
                // allowed.
                case DataTypeRenlanix.U8:
                case DataTypeRenlanix.S10:
                case DataTypeRenlanix.S20:
                case DataTypeRenlanix.S30:
                case DataTypeRenlanix.S40:
                case DataTypeRenlanix.DrvCmd:
                case DataTypeRenlanix.Os4:
                case DataTypeRenlanix.Os8:
                case DataTypeRenlanix.Os16:
                case DataTypeRenlanix.Os24:
                case DataTypeRenlanix.Os32:
                case DataTypeRenlanix.Os48:
                case DataTypeRenlanix.Os64:
                case DataTypeRenlanix.Bs64:
                case DataTypeRenlanix.Ewc:
                case DataTypeRenlanix.IPv4:
                case DataTypeRenlanix.Os128:
                    throw new NotImplementedException(
                        $"Der Datentyp '{(DataTypeRenlanix) dataType}' ist für den Parameterkonfigurationsassistent nicht zulässig. Es sind nur numerische sowie Listen-Datentypen kleiner/gleich 4 Byte zulässig.");
                default:
                    // Any value outside the enum cases handled above ends up here.
                    throw new ArgumentOutOfRangeException();
            }

            return value;
        }

        /// <summary>
        ///     Schreibt die Konfiguration.
        /// </summary>
        /// <param name="parameterConfiguration">Konfiguration.</param>
        private void WriteConfiguration(ParameterConfiguration parameterConfiguration)
        {
            var masterParameterObjectId = parameterConfiguration.MasterParameterObjectId;
            _binaryWriter.Write(masterParameterObjectId);
            // Count is an int, so the number of slave sets is written as four bytes.
            var setCount = parameterConfiguration.SlaveParameterConfigurations.Count;
            _binaryWriter.Write(setCount);

            // Grouping by the number of master/slave values per slave set checks that all sets
            // have the same length, since the header stores a single count for them.
            var groups = parameterConfiguration.SlaveParameterConfigurations.GroupBy(s => s.MasterSlaveParameterValues
                .Count).ToList();

            // Zero groups (no slave sets) and several groups (differing lengths) both fail, which
            // aborts Write before anything reaches the file.
            if (groups.Count != 1)
            {
                throw new InvalidOperationException("Invalid MasterSlaveValueCount");
            }

            // With exactly one group its key is the shared value count, e.g. three sets with two
            // values each give 2.
            var mastersSlaveValueCount = groups.First().Key;
            _binaryWriter.Write(mastersSlaveValueCount);
            // Four zero bytes reserved after the configuration header.
            _binaryWriter.Write(new byte[4]);
            foreach (var slaveParameterConfiguration in parameterConfiguration.SlaveParameterConfigurations)
            {
                WriteConfigSet(slaveParameterConfiguration);
            }
        }

        /// <summary>
        ///     Schriebt die Parameterwerte die einer Konfiguration entsprechen.
        /// </summary>
        /// <param name="slaveParameterConfiguration">Wertepaarliste.</param>
        private void WriteConfigSet(SlaveParameterConfiguration slaveParameterConfiguration)
        {
            var slaveParameterObjectId = slaveParameterConfiguration.SlaveParameterObjectId;
            _binaryWriter.Write(slaveParameterObjectId);

            // The type is looked up once per slave object and used for all of its values.
            var dataType = _dataDefinition.Find(slaveParameterObjectId);
            foreach (var masterSlaveParameterValue in slaveParameterConfiguration.MasterSlaveParameterValues)
            {
                byte[] value;
                if (masterSlaveParameterValue.DontCare)
                {
                    // A don't-care entry is written as four 0xFF bytes without any type
                    // conversion, keeping the four-byte slot size.
                    value = BitConverter.GetBytes(uint.MaxValue);
                }
                else
                {
                    value = GetParameterValue(dataType, masterSlaveParameterValue);
                }

                _binaryWriter.Write(value);
            }
        }
    }
}
