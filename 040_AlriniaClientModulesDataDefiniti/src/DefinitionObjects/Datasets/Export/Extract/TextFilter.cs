/*
 * Gives DatasetStreamFilter.Filter the stylesheet it applies to a dataset snapshot.
 */
namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.Datasets.Export.Extract
{
	public class TextFilter : DatasetStreamFilter
	{
		protected override string FilterStylesheet
		{
			get
			{
				return "TextFilterXslt.xsl";
			}
		}
	}
}
