/*
 * Pairs a boolean outcome with optional text, which is null when only the result is given.
 */
namespace Alrinia.Client.Modules.Utils.Common.Logic.Text
{
    public class TextResult
    {
        public bool Result { get; set; }

        public string? Text { get; set; }

        public TextResult(bool result, string? text = null)
        {
            Result = result;
            Text   = text;
        }
    }
}
