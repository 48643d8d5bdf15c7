/*
 * Holds a company's numeric id, name and optional short name. ToString gives "7: Example" for id 7
 * and name "Example", leaving ShortName out.
 */
namespace Alrinia.Client.Modules.ERP.Common.Logic.Model
{
    public class ERPCompanyInfo
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string ShortName { get; set; }

        public ERPCompanyInfo()
        {

        }

        public ERPCompanyInfo(int id, string name, string shortName = null)
        {
            this.Id = id;
            this.Name = name;
            this.ShortName = shortName;
        }

        public override string ToString()
        {
            return $"{this.Id}: {this.Name}";
        }
    }
}
