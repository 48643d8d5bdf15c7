/*
 * Pairs a product type with an optional variant number and gives the pair value equality. Two
 * instances with the same type and variant compare equal and hash alike, through Equals,
 * GetHashCode, == and !=.
 */
using System;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

namespace Alrinia.Common.General.Actuator
{
    public class ProductVariant : IEquatable<ProductVariant>
    {
        public ProductType ProductType { get; set; }

        public int? Variant { get; set; }

        public ProductVariant(ProductType productType, int? variant)
        {
            ProductType = productType;
            Variant = variant;
        }

        public bool Equals(ProductVariant other)
        {
            if (other is null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            return ProductType == other.ProductType && Variant == other.Variant;
        }

        public override bool Equals(object obj)
        {
            if (obj is null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // An exact runtime type check, so an instance of a derived class never equals a plain
            // ProductVariant even when both hold the same values.
            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((ProductVariant)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // The type is multiplied by 397 before the XOR so that it lands apart from the
                // variant's hash. A null variant hashes to 0, so a TIGRON without a variant hashes
                // to (int)TIGRON * 397.
                return ((int)ProductType * 397) ^ Variant.GetHashCode();
            }
        }

        public static bool operator ==(ProductVariant left, ProductVariant right)
        {
            // The static object.Equals returns true for two nulls and false when only one side is
            // null. Otherwise it calls the overridden Equals(object), so == never throws on null
            // operands.
            return Equals(left, right);
        }

        public static bool operator !=(ProductVariant left, ProductVariant right)
        {
            return !Equals(left, right);
        }
    }
}
