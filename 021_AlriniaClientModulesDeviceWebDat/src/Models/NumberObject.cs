/*
 * Pairs a number string with a NumberType and turns the type into the lowercase word invalid,
 * device or order; any other NumberType value makes GetNumberTypeString throw
 * ArgumentOutOfRangeException.
 */
using System;

namespace Alrinia.Client.Modules.DeviceWebData.Common.Logic.Service.Models
{
    public class NumberObject
    {
        public string Number { get; set; }
        public NumberType NumberType { get; set; }

        public string GetNumberTypeString()
        {
            switch (NumberType)
            {
                case NumberType.Invalid:
                    return "invalid";
                case NumberType.Device:
                    return "device";
                case NumberType.Order:
                    return "order";
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }
    }
}
