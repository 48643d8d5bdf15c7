/*
 * Turns a numeric ServiceResult into its member name, or into "Unknown (n)" when no member has
 * that value, for example "Unknown (999)".
 */
using System;

namespace Alrinia.Common.Service.Renlanix.Services.Device
{
    public static class ServiceResultHelper
    {
        public static string Msg(int value)
        {
            if (!Enum.IsDefined(typeof(ServiceResult), value))
            {
                return "Unknown (" + value + ")";
            }
            return Enum.GetName(typeof(ServiceResult), value);
        }
    }
}
