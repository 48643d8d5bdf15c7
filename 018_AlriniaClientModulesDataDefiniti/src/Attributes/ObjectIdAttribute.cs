/*
 * Attribute tagging a member with a SoftBus object id string, which is fixed at construction and
 * read-only.
 */
using System;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Attributes
{
    /// <summary>
    /// SoftBus-ObjectId
    /// </summary>
    public class ObjectIdAttribute : Attribute
    {
        public string ObjectId { get; }
        public ObjectIdAttribute(string objectId)
        {
            ObjectId = objectId;
        }
    }
}
