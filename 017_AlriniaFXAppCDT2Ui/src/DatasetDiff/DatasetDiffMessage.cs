/*
 * Message object carrying a single text string in Message.
 */
namespace Alrinia.FX.App.CDT2.Ui.DatasetDiff
{
    internal class DatasetDiffMessage
    {
        public string Message { get; set; }
    }
}
