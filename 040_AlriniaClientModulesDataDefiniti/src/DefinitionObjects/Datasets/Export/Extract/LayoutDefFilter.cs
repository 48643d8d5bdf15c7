/*
 * Supplies the stylesheet name that DatasetStreamFilter.Filter applies to a dataset snapshot.
 */
namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.Datasets.Export.Extract
{
	public class LayoutDefFilter : DatasetStreamFilter
	{
		protected override string FilterStylesheet
		{
			get
			{
				return "LayoutDefinitionXslt.xsl";
			}
		}
	}
}
