/*
 * Supplies the stylesheet name that DatasetStreamFilter.Filter applies to a dataset snapshot.
 */
namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.Datasets.Export.Extract
{
	public class ProcDataFilter : DatasetStreamFilter
	{
		protected override string FilterStylesheet
		{
			get
			{
				return "ProcDataListXslt.xsl";
			}
		}
	}
}
