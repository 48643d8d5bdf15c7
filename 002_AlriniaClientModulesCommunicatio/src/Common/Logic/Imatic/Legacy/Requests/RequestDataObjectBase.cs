/*
 * Abstract base holding the slot, index and struct index that address a data object; subclasses
 * pass their own RequestType through to Request and supply Encode.
 */
using System;
using Alrinia.Client.Modules.Communication.Common.Logic.Base;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Requests
{
    public abstract class RequestDataObjectBase : Request
    {
        public byte Slot { get; }

        public byte Index { get; }

        public byte StructIndex { get; }

        public RequestDataObjectBase(byte slot, byte index, byte structIndex, RequestType type) : base(type)
        {
            Slot = slot;
            Index = index;
            StructIndex = structIndex;
        }
    }
}
