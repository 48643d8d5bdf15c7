/*
 * Limits Newtonsoft.Json type names to a given list: a type is written by its short name with no
 * assembly, and read back by matching that name against KnownTypes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Serialization;

namespace Alrinia.Client.Modules.Utils.Common.Logic.Helper
{
    public class KnownTypesBinder : ISerializationBinder
    {
        public IList<Type> KnownTypes { get; set; }

        public KnownTypesBinder(IList<Type> knownTypes)
        {
            KnownTypes = knownTypes;
        }

        public Type BindToType(string assemblyName, string typeName)
        {
            // An unknown name gives null; two known types sharing one short name make
            // SingleOrDefault throw.
            return KnownTypes.SingleOrDefault(t => t.Name == typeName);
        }

        public void BindToName(Type serializedType, out string assemblyName, out string typeName)
        {
            assemblyName = null;
            typeName = serializedType.Name;
        }
    }
}
