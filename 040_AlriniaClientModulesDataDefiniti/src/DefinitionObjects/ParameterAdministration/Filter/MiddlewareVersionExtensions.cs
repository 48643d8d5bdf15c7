/*
 * Converts between middleware version strings and MiddlewareVersion values.
 */
using System;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.ParameterAdministration.Filter
{
    public static class MiddlewareVersionExtensions
    {
        /// <summary>
        /// Only "NewMiddleware" gives New; any other text, including null, gives Old.
        /// </summary>
        public static MiddlewareVersion ConvertToMiddlewareVersion(this string middlewareVersion)
        {
            switch(middlewareVersion)
            {
                case "OldMiddleware":
                    return MiddlewareVersion.Old;
                case "NewMiddleware":
                    return MiddlewareVersion.New;
                default:
                    return MiddlewareVersion.Old;
            }
        }

        /// <summary>
        /// Returns the enum member name, or null for a value the enum does not define.
        /// </summary>
        public static string ConvertToString(this MiddlewareVersion value)
        {
            return Enum.GetName(typeof(MiddlewareVersion), value);
        }
    }
}
