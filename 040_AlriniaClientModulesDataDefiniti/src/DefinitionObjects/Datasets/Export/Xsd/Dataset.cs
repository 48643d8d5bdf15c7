namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.Datasets.Export.Xsd
{
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
	public class Dataset
	{

		private string schemaVersionField;

		private DatasetMode modeField;

		private bool modeFieldSpecified;

		private string nameField;

		private string timestampField;

		private string authorField;

		private string versionField;

		private string descriptionField;

		private string deviceIdField;

		private string deviceNameField;

		private string requestedFirmwareVersionField;

		private ParameterDefinition parameterDefinitionField;

		private ProcDataDefinition procDataDefinitionField;

		private MenuDefinitionMenu[] menuDefinitionField;

		private NamurDefinition namurDefinitionField;

		private TextDefinition textDefinitionField;

		private LayoutDefinitions layoutDefinitionsField;

		private LanguageConfigs languageConfigsField;

		private RulesetDefinition rulesetDefinitionField;

		private CharacteristicCurvesDefinition characteristicCurvesDefinitionField;

		private ChannelDefinitionType channelDefinitionField;

		private DependencyDescription[] dependencyDescriptionsField;

		/// <remarks/>
		public string SchemaVersion
		{
			get
			{
				return schemaVersionField;
			}
			set
			{
				schemaVersionField = value;
			}
		}

		/// <remarks/>
		public DatasetMode Mode
		{
			get
			{
				return modeField;
			}
			set
			{
				modeField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool ModeSpecified
		{
			get
			{
				return modeFieldSpecified;
			}
			set
			{
				modeFieldSpecified = value;
			}
		}

		/// <remarks/>
		public string Name
		{
			get
			{
				return nameField;
			}
			set
			{
				nameField = value;
			}
		}

		/// <remarks/>
		public string Timestamp
		{
			get
			{
				return timestampField;
			}
			set
			{
				timestampField = value;
			}
		}

		/// <remarks/>
		public string Author
		{
			get
			{
				return authorField;
			}
			set
			{
				authorField = value;
			}
		}

		/// <remarks/>
		public string Version
		{
			get
			{
				return versionField;
			}
			set
			{
				versionField = value;
			}
		}

		/// <remarks/>
		public string Description
		{
			get
			{
				return descriptionField;
			}
			set
			{
				descriptionField = value;
			}
		}

		/// <remarks/>
		public string DeviceId
		{
			get
			{
				return deviceIdField;
			}
			set
			{
				deviceIdField = value;
			}
		}

		/// <remarks/>
		public string DeviceName
		{
			get
			{
				return deviceNameField;
			}
			set
			{
				deviceNameField = value;
			}
		}

		/// <remarks/>
		public string RequestedFirmwareVersion
		{
			get
			{
				return requestedFirmwareVersionField;
			}
			set
			{
				requestedFirmwareVersionField = value;
			}
		}

		/// <remarks/>
		public ParameterDefinition ParameterDefinition
		{
			get
			{
				return parameterDefinitionField;
			}
			set
			{
				parameterDefinitionField = value;
			}
		}

		/// <remarks/>
		public ProcDataDefinition ProcDataDefinition
		{
			get
			{
				return procDataDefinitionField;
			}
			set
			{
				procDataDefinitionField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlArrayItemAttribute("Menu", IsNullable = false)]
		public MenuDefinitionMenu[] MenuDefinition
		{
			get
			{
				return menuDefinitionField;
			}
			set
			{
				menuDefinitionField = value;
			}
		}

		/// <remarks/>
		public NamurDefinition NamurDefinition
		{
			get
			{
				return namurDefinitionField;
			}
			set
			{
				namurDefinitionField = value;
			}
		}

		/// <remarks/>
		public TextDefinition TextDefinition
		{
			get
			{
				return textDefinitionField;
			}
			set
			{
				textDefinitionField = value;
			}
		}

		/// <remarks/>
		public LayoutDefinitions LayoutDefinitions
		{
			get
			{
				return layoutDefinitionsField;
			}
			set
			{
				layoutDefinitionsField = value;
			}
		}

		/// <remarks/>
		public LanguageConfigs LanguageConfigs
		{
			get
			{
				return languageConfigsField;
			}
			set
			{
				languageConfigsField = value;
			}
		}

		/// <remarks/>
		public RulesetDefinition RulesetDefinition
		{
			get
			{
				return rulesetDefinitionField;
			}
			set
			{
				rulesetDefinitionField = value;
			}
		}

		/// <remarks/>
		public CharacteristicCurvesDefinition CharacteristicCurvesDefinition
		{
			get
			{
				return characteristicCurvesDefinitionField;
			}
			set
			{
				characteristicCurvesDefinitionField = value;
			}
		}

		/// <remarks/>
		public ChannelDefinitionType ChannelDefinition
		{
			get
			{
				return channelDefinitionField;
			}
			set
			{
				channelDefinitionField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlArrayItemAttribute(IsNullable = false)]
		public DependencyDescription[] DependencyDescriptions
		{
			get
			{
				return dependencyDescriptionsField;
			}
			set
			{
				dependencyDescriptionsField = value;
			}
		}
	}
}
