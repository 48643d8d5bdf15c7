/*
 * Holds a check's pass flag and its full log text.
 */
namespace Alrinia.FX.App.CDT2.Ui.FileSystemCheck
{
    public class FileSystemCheckResult
    {
        public bool Success { get; set; }
        public string CheckDetails { get; set; }
    }
}
