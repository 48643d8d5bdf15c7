/*
 * Wraps a raw menu node payload and reads its version from byte 1. Versions 50 and 51 give a text
 * index offset of 28 and version 52 gives 32. Any other version throws NotImplementedException
 * from the constructor, and a payload shorter than two bytes throws on indexing.
 */
using System;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.Models
{
    public class MenuNode
    {
        public byte[] Payload { get; }

        public int NodeType { get; }

        public int TextIndexOffset { get; }

        public MenuNode(byte[] payload)
        {
            Payload = payload;
            NodeType = GetNodeVersion();
            TextIndexOffset = GetTextIndexOffset();
        }

        private int GetTextIndexOffset()
        {
            switch (GetNodeVersion())
            {
                case 50:
                    return 28;
                case 51:
                    return 28;
                case 52:
                    return 32;
                default:
                    throw new NotImplementedException();
            }
        }

        private int GetNodeVersion()
        {
            return Payload[1];
        }
    }
}
