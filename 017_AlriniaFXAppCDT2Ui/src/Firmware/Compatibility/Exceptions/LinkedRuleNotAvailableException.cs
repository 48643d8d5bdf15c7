/*
 * Exception for a linked rule missing from its parent rule. The constructor takes the linked ID
 * first, so "L" and "P" give "L in P not available!".
 */
namespace Alrinia.FX.App.CDT2.Ui.Firmware.Compatibility.Exceptions
{
    public class LinkedRuleNotAvailableException : System.Exception
    {
        public override string Message => _linkedRuleId + " in " + _parentRuleId + " not available!";

        private readonly string _parentRuleId;
        private readonly string _linkedRuleId;

        public LinkedRuleNotAvailableException(string linkedRuleId, string parentRuleId)
        {
            _parentRuleId = parentRuleId;
            _linkedRuleId = linkedRuleId;
        }
    }
}
