/*
 * Decodes the reply to an erase-flash request. IsCompleted and Parse both skip leading bytes until
 * one of the four bytes in _possibleResponses appears. 'Z' means confirmation is required and is
 * followed by a 16-bit target value. Any other recognised byte is cast directly to
 * EraseFlashResponseCode. For a confirmation, CalculateCrcResponse XORs the target value with
 * 0xAA55.
 */
using System.Collections.Generic;
using Alrinia.Client.Modules.Communication.Common.Logic.Base;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Linq;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Responses
{
    public class ResponseEraseFlash : Response
    {
        #region Constants
        private const ushort CrcMagicNumber = 0xAA55;
        private const byte ConfirmRequiredMagicNumber = (byte)'Z';
        #endregion

        #region Properties

        public bool ConfirmRequired { get; }

        public EraseFlashResponseCode EraseFlashResponseCode { get; }

        public ushort TargetMagicNumber { get; }
        #endregion

        #region Ctors
        public ResponseEraseFlash(bool confirmRequired, EraseFlashResponseCode eraseFlashResponseCode, ushort targetMagicNumber) : base(RequestType.EraseFlash)
        {
            ConfirmRequired = confirmRequired;
            EraseFlashResponseCode = eraseFlashResponseCode;
            TargetMagicNumber = targetMagicNumber;
        }
        #endregion

        #region Methods
        public ushort CalculateCrcResponse()
        {
            // For example, a target of 0x1234 gives 0x1234 ^ 0xAA55 = 0xB861.
            return (ushort)(TargetMagicNumber ^ CrcMagicNumber);
        }
        #endregion

        #region Statics

        public static bool IsCompleted(byte[] data)
        {
            if (data == null || data.Length == 0)
                return false;

            var i = 0;
            for (; i < data.Length; i++)
            {
                if (_possibleResponses.Contains(data[i]))
                    break;
            }

            if(i >= data.Length || !_possibleResponses.Contains(data[i]))
                return false;

            // 'Z' must be followed by two bytes for the target value, so 'Z' at index i needs
            // Length - i of at least 3.
            if (data[i] == ConfirmRequiredMagicNumber)
                if (data.Length - i < 3)
                    return false;

            return true;
        }

        public static ResponseEraseFlash Parse(byte[] data)
        {
            var i = 0;
            for (; i < data.Length; i++)
            {
                if (_possibleResponses.Contains(data[i]))
                    break;
            }

            // This relies on IsCompleted having returned true, because with no recognised byte i
            // equals Length and the indexing throws.
            var confirmRequired = data[i] == ConfirmRequiredMagicNumber;
            var responseCode = EraseFlashResponseCode.Undefined;
            var targetAddress = (ushort) 0;
            if (confirmRequired)
            {
                // BitConverter reads in host byte order; on a little-endian machine, the bytes
                // 0x34, 0x12 give 0x1234.
                targetAddress = BitConverter.ToUInt16(data, i + 1);
            }
            else
            {
                responseCode = (EraseFlashResponseCode) data[i];
            }

            return new ResponseEraseFlash(confirmRequired, responseCode, targetAddress);
        }
        #endregion

        private static List<byte> _possibleResponses = new List<byte> {ConfirmRequiredMagicNumber, 0x47, 0x8F, 0x6F};
    }
}
