/*
 * Pairs a configuration parameter's id string with its description; both stay settable after
 * construction.
 */
namespace Alrinia.Client.Modules.ERP.Common.Logic.Model
{
    public class ERPConfigParamDefinition
    {
        public string Description { get; set; }
        public string Id { get; set; }


        public ERPConfigParamDefinition(string description, string id)
        {
            this.Description = description;
            this.Id = id;
        }
    }
}
