namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.Datasets.Export.Xsd
{
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
	[System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
	public class DependencyDescriptions
	{

		private DependencyDescription[] dependencyDescriptionField;

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("DependencyDescription")]
		public DependencyDescription[] DependencyDescription
		{
			get
			{
				return dependencyDescriptionField;
			}
			set
			{
				dependencyDescriptionField = value;
			}
		}
	}
}
