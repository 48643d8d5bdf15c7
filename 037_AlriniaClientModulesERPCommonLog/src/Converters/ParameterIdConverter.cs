using System;
using System.Text.RegularExpressions;
using System.Linq;


namespace Alrinia.Client.Modules.ERP.Common.Logic.Converters
{
    public class ParameterIdConverter
    {
        /// <summary>
        /// Extracts the parameter identifier from the given ErpId.
        /// </summary>
        /// <param name="erpId">The erp identifier.</param>
        /// <returns>The Id as NullableUint,  null if not valid format</returns>
        /// <exception cref="System.Exception">NumberString " + numberString + @" is not a number!"</exception>
        public uint? ExtractParameterId(string erpId)
        {
            Regex regex = new Regex(@"^[a,A](\d{1,})$");

            string[] erpIdParts = erpId.Split('-');
            Match lastPartMatch = regex.Match(erpIdParts.Last());

            if (!lastPartMatch.Success)
            {
                return null;
            }

            string numberString = lastPartMatch.Groups[1].Value;

            uint id;

            if (!uint.TryParse(numberString, out id))
            {
                throw new Exception("NumberString " + numberString + @" is not a number!");
            }

            return id;
        }

        /// <summary>
        /// Reports false with 0 for ids it does not recognise; the overflow exception still
        /// propagates.
        /// </summary>
        public bool TryExtractParameterId(string erpId, out uint numberId)
        {
            uint? nullableResult = this.ExtractParameterId(erpId);

            if (nullableResult == null)
            {
                numberId = 0;
                return false;
            }

            numberId = nullableResult.Value;
            return true;
        }

        /// <summary>
        /// Converts only logic ERP ids to real ERP ids.
        /// </summary>
        /// <param name="idNumber">The id number.</param>
        /// <returns></returns>
        /// <exception cref="System.Exception">_erpIdPrefix is Null!</exception>
        public string ConvertToERPId(uint idNumber)
        {
            string erpIdPrefix = this._erpIdPrefix;

            if (erpIdPrefix == null)
            {
                throw new Exception("_erpIdPrefix is Null!");
            }

            return idNumber > 99999 ? null : $"{erpIdPrefix}{idNumber:d5}";
        }

        public bool TryConvertToERPId(uint idNumber, out string id)
        {
            id = this.ConvertToERPId(idNumber);
            return !string.IsNullOrWhiteSpace(id);
        }

        /// <summary>
        /// Leaves the prefix null, so only extraction works on this instance.
        /// </summary>
        public ParameterIdConverter()
        {

        }

        #region Constructor

        protected ParameterIdConverter(string erpIdPrefix)
        {
            this._erpIdPrefix = erpIdPrefix;
        }

        #endregion

        private readonly string _erpIdPrefix;
    }
}
