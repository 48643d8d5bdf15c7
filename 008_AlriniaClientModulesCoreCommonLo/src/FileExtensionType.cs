namespace Alrinia.Client.Modules.Core.Common.Logic.Base.Files
{
    /// <summary>
    /// File types known to FileExtensions. None: no known type; All: every file ("*").
    /// </summary>
    public enum FileExtensionType
    {
        None,
        All,
        Xml,
        Bin,
        Txt,
        Log,
        Csv,
        Jpg,
        Png,
        Bmp,
        Xls,
        Xlsx,
        Ltr,
        Ltrc,
        Pdml,
        Pdmc,
        Cdf,
        Cdb,
        Csf,
        Cst,
        Cdp,
        Zip,
        Alv,
        Doc,
        Docx,
        Pdf,
        Sac,
        Ac1,
        Fup,
        Resx,
        CDTlic,
        Cln,
        IM2,
        SP2,
        EN2,
        Cfg,
        PCA,
        S2DD,
        S2ND,
    }
}
