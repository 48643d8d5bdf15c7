namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.Datasets.Export.Xsd
{
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlRootAttribute("Channel", Namespace = "", IsNullable = false)]
	public class ChannelType
	{

		private string idField;

		private string nameField;

		private string tagField;

		private string refTypeField;

		private ushort typeField;

		private string valueMinField;

		private string valueMaxField;

		private ushort unitField;

		private ushort scalFactorField;

		private ushort readAccessField;

		private ushort writeAccessField;

		private byte viewTctField;

		private bool viewTctFieldSpecified;

		private ChannelTypeDirection directionField;

		private bool directionFieldSpecified;

		private byte primaryMemoryField;

		private bool primaryMemoryFieldSpecified;

		private byte backupMemoryField;

		private bool backupMemoryFieldSpecified;

		private byte optionFlagsField;

		private bool optionFlagsFieldSpecified;

		private byte hysteresisField;

		private bool hysteresisFieldSpecified;

		private byte updateRateField;

		private bool updateRateFieldSpecified;

		private string defaultValueField;


		public string Id
		{
			get
			{
				return idField;
			}
			set
			{
				idField = value;
			}
		}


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


		public string Tag
		{
			get
			{
				return tagField;
			}
			set
			{
				tagField = value;
			}
		}


		public string RefType
		{
			get
			{
				return refTypeField;
			}
			set
			{
				refTypeField = value;
			}
		}


		public ushort Type
		{
			get
			{
				return typeField;
			}
			set
			{
				typeField = value;
			}
		}


		public string ValueMin
		{
			get
			{
				return valueMinField;
			}
			set
			{
				valueMinField = value;
			}
		}


		public string ValueMax
		{
			get
			{
				return valueMaxField;
			}
			set
			{
				valueMaxField = value;
			}
		}


		public ushort Unit
		{
			get
			{
				return unitField;
			}
			set
			{
				unitField = value;
			}
		}


		public ushort ScalFactor
		{
			get
			{
				return scalFactorField;
			}
			set
			{
				scalFactorField = value;
			}
		}


		public ushort ReadAccess
		{
			get
			{
				return readAccessField;
			}
			set
			{
				readAccessField = value;
			}
		}


		public ushort WriteAccess
		{
			get
			{
				return writeAccessField;
			}
			set
			{
				writeAccessField = value;
			}
		}


		public byte ViewTct
		{
			get
			{
				return viewTctField;
			}
			set
			{
				viewTctField = value;
			}
		}


		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool ViewTctSpecified
		{
			get
			{
				return viewTctFieldSpecified;
			}
			set
			{
				viewTctFieldSpecified = value;
			}
		}


		public ChannelTypeDirection Direction
		{
			get
			{
				return directionField;
			}
			set
			{
				directionField = value;
			}
		}


		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool DirectionSpecified
		{
			get
			{
				return directionFieldSpecified;
			}
			set
			{
				directionFieldSpecified = value;
			}
		}


		public byte PrimaryMemory
		{
			get
			{
				return primaryMemoryField;
			}
			set
			{
				primaryMemoryField = value;
			}
		}


		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool PrimaryMemorySpecified
		{
			get
			{
				return primaryMemoryFieldSpecified;
			}
			set
			{
				primaryMemoryFieldSpecified = value;
			}
		}


		public byte BackupMemory
		{
			get
			{
				return backupMemoryField;
			}
			set
			{
				backupMemoryField = value;
			}
		}


		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool BackupMemorySpecified
		{
			get
			{
				return backupMemoryFieldSpecified;
			}
			set
			{
				backupMemoryFieldSpecified = value;
			}
		}


		public byte OptionFlags
		{
			get
			{
				return optionFlagsField;
			}
			set
			{
				optionFlagsField = value;
			}
		}


		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool OptionFlagsSpecified
		{
			get
			{
				return optionFlagsFieldSpecified;
			}
			set
			{
				optionFlagsFieldSpecified = value;
			}
		}


		public byte Hysteresis
		{
			get
			{
				return hysteresisField;
			}
			set
			{
				hysteresisField = value;
			}
		}


		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool HysteresisSpecified
		{
			get
			{
				return hysteresisFieldSpecified;
			}
			set
			{
				hysteresisFieldSpecified = value;
			}
		}


		public byte UpdateRate
		{
			get
			{
				return updateRateField;
			}
			set
			{
				updateRateField = value;
			}
		}


		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool UpdateRateSpecified
		{
			get
			{
				return updateRateFieldSpecified;
			}
			set
			{
				updateRateFieldSpecified = value;
			}
		}


		public string DefaultValue
		{
			get
			{
				return defaultValueField;
			}
			set
			{
				defaultValueField = value;
			}
		}
	}
}
