/*
 * Holds a data object's type and 16-bit number and rebuilds its text form, e.g. ProcData and 12
 * give "PZD_12", which DataObjectHelper.Parse reads back.
 */
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base;
using ProtoBuf;
using System;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper
{
    public class IdentifierSplit
    {
        public DataObjectType DataObjectType { get; set; }
        public UInt16 DataObjectId { get; set; }

        public String Identifier
        {
            get
            {
                // Only ProcData, Parameter and Channel are formatted; any other type throws,
                // including when ToString is called.
                switch (DataObjectType)
                {
                    case DataObjectType.ProcData:
                        return string.Format("{0}_{1}", ObjectPrefixes.ProcData, DataObjectId);
                    case DataObjectType.Parameter:
                        return string.Format("{0}_{1}", ObjectPrefixes.Parameter, DataObjectId);
                    case DataObjectType.Channel:
                        return string.Format("{0}_{1}", ObjectPrefixes.Channel, DataObjectId);
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
        }

        public IdentifierSplit()
        {
        }

        public IdentifierSplit(DataObjectType dataObjectType, UInt16 dataObjectId)
        {
            DataObjectType = dataObjectType;
            DataObjectId = dataObjectId;
        }

        public IdentifierSplit(String identifier)
        {
            // Parse returns null for short or non-numeric text, so that input throws
            // NullReferenceException here, while an unknown prefix throws
            // InvalidOperationException from Parse.
            var split = DataObjectHelper.Parse(identifier);
            DataObjectType = split.DataObjectType;
            DataObjectId = split.DataObjectId;
        }

        public override string ToString()
        {
            return Identifier;
        }
    }
}
