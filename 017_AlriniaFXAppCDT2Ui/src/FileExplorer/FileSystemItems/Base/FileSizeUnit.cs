/*
 * Units for showing file sizes, with Auto alongside fixed units from Byte to Terabyte.
 */
namespace Alrinia.FX.App.CDT2.Ui.FileExplorer.FileSystemItems.Base
{
    public enum FileSizeUnit
    {
        Undefined,
        Auto,
        Byte,
        Kilobyte,
        Megabyte,
        Gigabyte,
        Terabyte
    }
}
