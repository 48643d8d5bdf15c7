/*
 * Converts between float scale factors, which are powers of ten from 0.001 to 1000, and the 16-bit
 * codes 0 to 6 defined by ScalFactor, and renders a code as text. GetNumber and GetValue are
 * inverses for the seven listed factors.
 */
using System;

namespace Alrinia.Client.Modules.Utils.Common.Logic.Helper
{
    public class ScalFactorHelper
    {
        /// <summary>
        /// Code 0 is the factor 1. Odd codes are the factors 0.1, 0.01 and 0.001, and even codes 2,
        /// 4 and 6 are the factors 10, 100 and 1000.
        /// </summary>
        public enum ScalFactor: ushort
        {
            Item1 = 0,
            Item01 = 1,
            Item10 = 2,
            Item001 = 3,
            Item100 = 4,
            Item0001 = 5,
            Item1000 = 6,
        }

        private const float Item1 = 1;
        private const float Item01 = 0.1f;
        private const float Item10 = 10;
        private const float Item001 = 0.01f;
        private const float Item100 = 100;
        private const float Item0001 = 0.001f;
        private const float Item1000 = 1000;

        public static UInt16 GetNumber(float scalFactor)
        {
            // Matching uses exact float equality, so only values equal to the stored constants are
            // accepted. For example, 10f gives 2, while 5f or NaN reaches the exception at the
            // end.
            if (scalFactor.Equals(Item1))
            {
                return (UInt16)ScalFactor.Item1;
            }

            if (scalFactor.Equals(Item01))
            {
                return (UInt16)ScalFactor.Item01;
            }

            if (scalFactor.Equals(Item10))
            {
                return (UInt16)ScalFactor.Item10;
            }

            if (scalFactor.Equals(Item001))
            {
                return (UInt16)ScalFactor.Item001;
            }

            if (scalFactor.Equals(Item100))
            {
                return (UInt16)ScalFactor.Item100;
            }

            if (scalFactor.Equals(Item0001))
            {
                return (UInt16)ScalFactor.Item0001;
            }

            if (scalFactor.Equals(Item1000))
            {
                return (UInt16)ScalFactor.Item1000;
            }

            throw new ArgumentOutOfRangeException(nameof(scalFactor));
        }

        public static float GetValue(UInt16 scalFactor)
        {
            // Unknown codes such as 7 fall through the switch and return 1, whereas GetNumber
            // throws for input it does not recognise.
            var result = Item1;

            switch (scalFactor)
            {
                case (UInt16)ScalFactor.Item1:
                { 
                    break;
                }

                case (UInt16)ScalFactor.Item01:
                    result = Item01;
                    break;

                case (UInt16)ScalFactor.Item10:
                    result = Item10;
                    break;

                case (UInt16)ScalFactor.Item001:
                    result = Item001;
                    break;

                case (UInt16)ScalFactor.Item100:
                    result = Item100;
                    break;

                case (UInt16)ScalFactor.Item0001:
                    result = Item0001;
                    break;

                case (UInt16)ScalFactor.Item1000:
                    result = Item1000;
                    break;
            }

            return result;
        }

        public static string GetText(UInt16 scalFactor)
        {
            // Formatting follows the current culture, so code 1 may print as "0.1" or as "0,1".
            return GetValue(scalFactor).ToString();
        }
    }
}
