/*
 * Names the stylesheet that DatasetStreamFilter.Filter loads and applies to a rewound dataset
 * snapshot.
 */
namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.Datasets.Export.Extract
{
	public class CharacteristicCurvesFilter : DatasetStreamFilter
	{
		protected override string FilterStylesheet
		{
			get
			{
				return "CharacteristicCurvesFilterXslt.xsl";
			}
		}
	}
}
