/*
 * Turns an ERPError into display text: the localized resource string named by the value's
 * TextIdAttribute, or the enum member name when the value has no such attribute.
 */
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Utils.Common.Logic.Helper;
using Alrinia.Client.Modules.Utils.Common.Logic.Text;

namespace Alrinia.Client.Modules.ERP.Common.Logic.Results
{
    public static class ERPErrorExtensions
    {
        public static string GetText(this ERPError type)
        {
            var textIdAttribute = EnumHelper<ERPError>.GetAttribute(type, typeof(TextIdAttribute)) as TextIdAttribute;
            if (textIdAttribute != null)
            {
                // Returns null when the resources hold no entry for that id.
                return SoftwareTexts.ResourceManager.GetString(textIdAttribute.TxtId);
            }
            else
            {
                return type.ToString();
            }
        }
    }
}
