/*
 * Exception for an operator used with an expression that cannot take it. Message names the
 * operator first and then the expression, both stored as strings.
 */
namespace Alrinia.FX.App.CDT2.Ui.Firmware.Compatibility.Exceptions
{
    public class WrongComparisonOperatorException : System.Exception
    {
        public override string Message => "Operator " + _compOperator + " not valid for " + _expression;

        private readonly string _compOperator;
        private readonly string _expression;

        public WrongComparisonOperatorException(string compOperator, string expression)
        {
            _compOperator = compOperator;
            _expression = expression;
        }
    }
}
