/*
 * Turns a ServiceError into display text. A connection error shows the caller's message unchanged.
 * For any other error, the enum value's TextIdAttribute id is looked up in the SoftwareTexts
 * resources, and the id itself is returned if no resource is found. A value without the attribute
 * falls back to the enum name.
 */
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Utils.Common.Logic.Helper;
using Alrinia.Client.Modules.Utils.Common.Logic.Text;
using Alrinia.Common.Service.Renlanix.Services.Device;

namespace Alrinia.FX.App.CDT2.Ui.Device.Models
{
    public static class Extensions
    {
        public static string GetDisplayText(this ServiceError serviceError, string message)
        {
            if (serviceError == ServiceError.ConnectionError)
            {
                return message;
            }

            if (!(EnumHelper<ServiceError>.GetAttribute(serviceError, typeof(TextIdAttribute)) is TextIdAttribute attribute))
            {
                return serviceError.ToString();
            }

            return SoftwareTexts.ResourceManager.GetString(attribute.TxtId) ?? attribute.TxtId;
        }
    }
}
