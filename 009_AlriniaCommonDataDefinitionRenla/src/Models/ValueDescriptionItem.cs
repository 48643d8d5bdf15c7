/*
 * Plain pair of an untyped value and its description text; the parameterless constructor leaves
 * both null until they are set.
 */
namespace Alrinia.Common.DataDefinition.Renlanix.Models
{
    public class ValueDescriptionItem
    {
        public ValueDescriptionItem()
        {
        }

        public ValueDescriptionItem(object value, string description)
        {
            Value = value;
            Description = description;
        }

        public object Value { get; set; }

        public string Description { get; set; }
    }
}
