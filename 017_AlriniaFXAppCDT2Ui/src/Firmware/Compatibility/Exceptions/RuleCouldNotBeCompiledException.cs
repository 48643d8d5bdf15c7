/*
 * Exception carrying the rule text that failed to compile. Message appends the fixed suffix to
 * that text each time it is read.
 */
namespace Alrinia.FX.App.CDT2.Ui.Firmware.Compatibility.Exceptions
{
    public class RuleCouldNotBeCompiledException : System.Exception
    {
        public override string Message => _ruleString + " could not be compiled!";

        private readonly string _ruleString;

        public RuleCouldNotBeCompiledException(string ruleString)
        {
            _ruleString = ruleString;
        }
    }
}
