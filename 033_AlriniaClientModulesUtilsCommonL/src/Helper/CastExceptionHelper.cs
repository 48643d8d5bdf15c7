/*
 * Builds, but does not throw, an InvalidOperationException whose message names the expected type
 * and the runtime type of the given object.
 */
using System;

namespace Alrinia.Client.Modules.Utils.Common.Logic.Helper
{
    public static class CastExceptionHelper
    {
        public static System.InvalidOperationException CreateFormattedInvalidOperationException(object originalObject, Type expectedType)
        {
            // A null originalObject throws NullReferenceException at GetType.
            return new System.InvalidOperationException(string.Format("Invalid Cast Exception: Expected type is '{0}', given type is {1}.", expectedType, originalObject.GetType()));
        }
    }
}
