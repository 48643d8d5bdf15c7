using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Alrinia.FX.App.CDT2.Ui.Firmware.Compatibility.Editor
{
    public partial class FirmwareRulePartFactory
    {
        public static List<string> SplitRuleToList(string parsableRuleString)
        {
            // The capture group keeps each backslash-delimited escape sequence as its own element,
            // so tokens alternate between escape sequences and the values that follow them.
            const string pattern = @"(\\[a-z!§$%&=?*+~#<>|)(]+\\)";

            // Regex.Split yields empty strings where two escape sequences touch or the string
            // starts with one; those are dropped so indices line up with real tokens.
            return Regex.Split(parsableRuleString, pattern)
                .Where(x => x != string.Empty)
                .ToList();
        }
    }
}
