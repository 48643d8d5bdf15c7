/*
 * Defines the exceptions raised while reading persistence files: a general persistence exception
 * and a more specific invalid-format exception derived from it.
 */
using System;
using System.Runtime.Serialization;

#pragma warning disable IDE1006 // Naming Styles

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.Definition.Persistence.Exceptions
{

    /// <summary>
    /// Thrown by PersistenceFileSerializer when the GUID or FEATFILT line is missing or malformed.
    /// The Load methods catch it and return false or null instead of letting it propagate.
    /// </summary>
    [Serializable]
    public class ImaticPersistenceInvalidFormatException : ImaticPersistenceException
    {
        public ImaticPersistenceInvalidFormatException() { }
        public ImaticPersistenceInvalidFormatException(string message) : base(message) { }
        public ImaticPersistenceInvalidFormatException(string message, Exception inner) : base(message, inner) { }
        protected ImaticPersistenceInvalidFormatException(
           SerializationInfo info,
           StreamingContext context) : base(info, context)
        { }
    }

    /// <summary>
    /// Because the invalid-format exception derives from this class, catching this type also
    /// catches format errors.
    /// </summary>
    [Serializable]
    public class ImaticPersistenceException : Exception
    {
        public ImaticPersistenceException() { }
        public ImaticPersistenceException(string message) : base(message) { }
        public ImaticPersistenceException(string message, Exception inner) : base(message, inner) { }
        protected ImaticPersistenceException(
           SerializationInfo info,
           StreamingContext context) : base(info, context)
        { }
    }
}
