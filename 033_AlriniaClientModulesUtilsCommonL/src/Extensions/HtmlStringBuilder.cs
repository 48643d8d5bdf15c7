using System.Net;
using System.Text;

namespace Alrinia.Client.Modules.Utils.Common.Logic.Extensions
{
    /// <summary>
    /// Builds an HTML text (for example a mail body) the way a StringBuilder builds plain text:
    /// appended text is HTML-encoded, a line end becomes a &lt;br&gt; (plus a line break of the source), and bold parts are
    /// enclosed by BoldStart/BoldEnd. Every method returns the builder for chaining.
    /// </summary>
    public class HtmlStringBuilder
    {
        private readonly StringBuilder _builder = new StringBuilder();

        public HtmlStringBuilder()
        {
        }

        /// <summary>Starts the text with the given line.</summary>
        public HtmlStringBuilder(string firstLine)
        {
            AppendLine(firstLine);
        }

        public HtmlStringBuilder Append(string text)
        {
            _builder.Append(WebUtility.HtmlEncode(text ?? string.Empty));
            return this;
        }

        public HtmlStringBuilder AppendLine()
        {
            // The line break of the text follows the <br>, so the source stays readable in lines.
            _builder.Append("<br>").AppendLine();
            return this;
        }

        public HtmlStringBuilder AppendLine(string text)
        {
            return Append(text).AppendLine();
        }

        public HtmlStringBuilder BoldStart()
        {
            _builder.Append("<b>");
            return this;
        }

        public HtmlStringBuilder BoldEnd()
        {
            _builder.Append("</b>");
            return this;
        }

        public override string ToString()
        {
            return _builder.ToString();
        }
    }
}
