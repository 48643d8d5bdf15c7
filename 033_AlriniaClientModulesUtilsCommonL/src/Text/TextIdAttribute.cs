/*
 * Attribute that attaches one text id to an enum, field or property, stored in TxtId.
 */
namespace Alrinia.Client.Modules.Utils.Common.Logic.Text
{
    [System.AttributeUsage(System.AttributeTargets.Enum | System.AttributeTargets.Field | System.AttributeTargets.Property)]
    public class TextIdAttribute : System.Attribute
    {
        public string TxtId { get; set; }

        public TextIdAttribute(string txtId)
        {
            TxtId = txtId;
        }
    }
}
