/*
 * Gathers what DataObjectFileWriter serializes: header values, data object records, component
 * definitions, value list and raw default bytes.
 */
using System.Collections.Generic;
using System;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.DataObjectsCreator
{
	public class DataObjectsFile
	{
		public ushort Version { get; set; }
		/// <summary>
		/// Derived rather than stored: 0 when DataObjects is null, otherwise its count narrowed to
		/// ushort.
		/// </summary>
		public ushort NumberOfElements
		{
			get
			{
				if (DataObjects == null)
				{
					return 0;
				}
				return (ushort)DataObjects.Count;
			}
		}
		public ushort FileLength
		{
			get
			{
				return DataObjectsFileHelper.GetFileLength(this);
			}
		}
		public uint TargetOffset { get; set; }

		public DataObjects DataObjects { get; set; }
		public IList<DataObjectComp1> DataObjectComp1Defs { get; set; }
		public ValueListElements ValueList { get; set; }
		public byte[] DefaultValues { get; set; }
	}
}
