namespace Alrinia.Common.DeviceWebData.Provider.Models
{
    /// <summary>
    /// Company that owns an order or document.
    /// </summary>
    public enum DeviceWebDataCompanyEnum
    {
        WM,
        SCB,
        SCM,
        AUMAFRANCE,
        ALRINIA,
        PRISANIA,
        PRIDATRA,
        WOF,
        SCK,
        SOLMELOR,
        HASELHOFER,
        GFC,
        ALRINIA1,
        PRIDATRA1,
        PRISANIA1
    }
}
