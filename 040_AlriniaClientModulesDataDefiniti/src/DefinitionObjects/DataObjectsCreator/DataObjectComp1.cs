/*
 * Describes one component definition as twelve byte values, four uint values and a HasValueList
 * flag, with value equality over all seventeen properties. DataObjectFileWriter writes every
 * property except HasValueList as a 28-byte record. Equals and GetHashCode do include
 * HasValueList, so two objects that produce identical bytes can still compare unequal.
 */
using System;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.DataObjectsCreator
{
    public class DataObjectComp1
    {
        /// <summary>
        /// Each byte property is written as one byte, in declaration order from Type through
        /// U8Dummy, forming the first 12 bytes of a record.
        /// </summary>
        public byte Type { get; set; }
        public byte DataType { get; set; }
        public byte Unit { get; set; }
        public byte ScalFactor { get; set; }
        public byte ReadAccess { get; set; }
        public byte WriteAccess { get; set; }
        public byte PrimaryMemory { get; set; }
        public byte BackupMemory { get; set; }
        public byte OptionFlags { get; set; }
        public byte UpdateRate { get; set; }
        public byte Hysteresis { get; set; }
        public byte U8Dummy { get; set; }
        /// <summary>
        /// The four uint properties follow at 4 bytes each, completing the 28-byte record.
        /// </summary>
        public uint ValueListRef { get; set; }
        public uint MinValue { get; set; }
        public uint MaxValue { get; set; }
        public uint DefaultValue { get; set; }
        public bool HasValueList { get; set; }

        /// <summary>
        /// U8Dummy already defaults to 0; the assignment fixes the value written as the twelfth
        /// record byte.
        /// </summary>
        public DataObjectComp1()
        {
            U8Dummy = 0;
        }

        #region IEquatable Implementation

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // The is check also accepts subclasses such as DataObject, whose own Id, TextId and
            // address then take no part in the comparison.
            if (!(obj is DataObjectComp1))
            {
                return false;
            }

            return Equals((DataObjectComp1) obj);
        }

        public bool Equals(DataObjectComp1 other)
        {
            if (other == null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // Every property, including HasValueList, must match; the order of the checks only
            // decides how soon a mismatch stops evaluation.
            return other.Type == Type && other.DataType == DataType && other.Unit == Unit &&
                   other.ScalFactor == ScalFactor && other.ReadAccess == ReadAccess &&
                   other.WriteAccess == WriteAccess && other.PrimaryMemory == PrimaryMemory &&
                   other.BackupMemory == BackupMemory && other.OptionFlags == OptionFlags &&
                   other.UpdateRate == UpdateRate && other.Hysteresis == Hysteresis && other.U8Dummy == U8Dummy &&
                   other.ValueListRef == ValueListRef &&
                   other.MinValue == MinValue && other.MaxValue == MaxValue && other.DefaultValue == DefaultValue &&
                   other.HasValueList == HasValueList;
        }

        public override int GetHashCode()
        {
            // unchecked lets the multiply-by-397 steps wrap on overflow instead of throwing in a
            // checked build.
            unchecked
            {
                // Example: Type 1 and DataType 2 give 1, then (1*397)^2 = 399, and each later
                // property folds in the same way; equal objects hash equally because the same
                // seventeen properties are used.
                int result = Type.GetHashCode();
                result = (result*397) ^ DataType.GetHashCode();
                result = (result * 397) ^ Unit.GetHashCode();
                result = (result * 397) ^ ScalFactor.GetHashCode();
                result = (result*397) ^ ReadAccess.GetHashCode();
                result = (result * 397) ^ WriteAccess.GetHashCode();
                result = (result * 397) ^ PrimaryMemory.GetHashCode();
                result = (result * 397) ^ BackupMemory.GetHashCode();
                result = (result * 397) ^ OptionFlags.GetHashCode();
                result = (result * 397) ^ UpdateRate.GetHashCode();
                result = (result * 397) ^ Hysteresis.GetHashCode();
                result = (result * 397) ^ U8Dummy.GetHashCode();
                result = (result * 397) ^ ValueListRef.GetHashCode();
                result = (result * 397) ^ MinValue.GetHashCode();
                result = (result * 397) ^ MaxValue.GetHashCode();
                result = (result * 397) ^ DefaultValue.GetHashCode();
                result = (result * 397) ^ HasValueList.GetHashCode();
                return result;
            }
        }
        #endregion
    }
}
