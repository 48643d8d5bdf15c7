/*
 * Exception raised when two product types differ. Message is built on each read from both names,
 * in constructor order, joined by "and".
 */
namespace Alrinia.FX.App.CDT2.Ui.Firmware.Compatibility.Exceptions
{
    public class DifferentProductTypeException : System.Exception
    {
        public override string Message => _productType1 + " and " + _productType2 + " are dirfferent!";

        private readonly string _productType1;
        private readonly string _productType2;

        public DifferentProductTypeException(string productType1, string productType2)
        {
            _productType1 = productType1;
            _productType2 = productType2;
        }
    }
}
