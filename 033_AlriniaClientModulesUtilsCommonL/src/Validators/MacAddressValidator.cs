namespace Alrinia.Client.Modules.Utils.Common.Logic.Validators;

using System.Text.RegularExpressions;

public class MacAddressValidator
{
    public static bool IsValidMacAddress(string macAddress)
    {
        // Regulärer Ausdruck für MAC-Adresse (kann mit Doppelpunkten oder Bindestrichen getrennt sein)
        string pattern = @"^([0-9A-Fa-f]{2}[-:]){5}[0-9A-Fa-f]{2}$";
        // Each separator is matched on its own, so mixed ':' and '-' pass, and $ also allows one
        // trailing newline. Null input throws ArgumentNullException.
        return Regex.IsMatch(macAddress, pattern);
    }
}
