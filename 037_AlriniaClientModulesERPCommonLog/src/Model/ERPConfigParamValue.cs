/*
 * Carries one configuration parameter value, identified by its ERP id string and by an optional
 * numeric ParameterID.
 */
namespace Alrinia.Client.Modules.ERP.Common.Logic.Model
{
    public class ERPConfigParamValue
    {
        public string ERPId { get; set; }
        public uint? ParameterID { get; set; }
        public string Name { get; set; }
        public string Value { get; set; }
        public string ValueDescription { get; set; }
        public string ErrorText { get; set; }

        /// <summary>
        /// ParameterID may be null. Name, value description and error text default to null when
        /// they are left out.
        /// </summary>
        public ERPConfigParamValue(uint? parameterId, string erpId, string value, string name = null, string valueDescription = null, string errorText = null)
        {
            this.ERPId = erpId;
            this.ParameterID = parameterId;
            this.Name = name;
            this.Value = value;
            this.ValueDescription = valueDescription;
            this.ErrorText = errorText;
        }
    }
}
