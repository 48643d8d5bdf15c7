/*
 * Groups four read-write strings: a name, a text id, a text and a text shadow.
 */
namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.DeviceDescription
{
	public interface ITextIdent
	{
		string Name { get; set; }
		string TextId { get; set; }
		string Text { get; set; }
		string TextShadow { get; set; }

	}
}
