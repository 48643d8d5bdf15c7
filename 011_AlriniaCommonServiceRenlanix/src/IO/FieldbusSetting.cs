/*
 * A fieldbus setting: an identifier paired with an untyped value.
 */
namespace Alrinia.Common.Service.Renlanix.IO
{
    public class FieldbusSetting
    {
        public string Id { get; set; }
        public object Value { get; set; }
    }
}
