/*
 * Pairs an ERP article with a flag that chooses whether its display name is the localized current
 * or delivery caption.
 */
using Alrinia.Client.Modules.ERP.Common.Logic.Model;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;

namespace Alrinia.FX.App.CDT2.Ui.ERP.Download;

public class ERPCharacteristicArticle
{
    public ERPArticle Article { get; set; }

    public bool Current { get; set; }

    /// <summary>
    /// Recomputed on every read and raises no change notification.
    /// </summary>
    public string Name => Current ? SoftwareTexts.T_ERPCharacteristicsWindow_Current : SoftwareTexts.T_ERPCharacteristicsWindow_Delivery;

    public ERPCharacteristicArticle(ERPArticle article, bool current)
    {
        Article = article;
        Current = current;
    }
}
