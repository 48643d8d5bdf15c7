/*
 * Display text regions, each carrying its default maximum text length and font alias in a Display
 * attribute.
 */
using Alrinia.Common.DataDefinition.Renlanix.Enums.DataObject.Attributes;

namespace Alrinia.Common.DataDefinition.Renlanix.Enums.DataObject
{
    public enum DisplayTextRegions
    {
        /// <summary>
        /// None yields a maximum length of 0 and an empty font alias.
        /// </summary>
        [Display(0, "")]
        None = 0,
        [Display(85, "ArialUnicodeMS_16")]
        Header = 1,
        [Display(48, "ArialUnicodeMS_16")]
        Footer = 2,
        [Display(196, "ArialUnicodeMS_22_Bold")]
        ContentArea = 3,
        [Display(186, "ArialUnicodeMS_22_Bold")]
        ContentAreaMenu = 4,
    }
}
