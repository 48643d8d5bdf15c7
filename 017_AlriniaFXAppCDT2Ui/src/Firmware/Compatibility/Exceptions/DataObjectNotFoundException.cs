/*
 * Exception for a data object ID that cannot be found. Message is rebuilt from the stored ID each
 * time it is read, e.g. "P1" gives "DataObject P1 not found!".
 */
namespace Alrinia.FX.App.CDT2.Ui.Firmware.Compatibility.Exceptions
{
    public class DataObjectNotFoundException : System.Exception
    {
        public override string Message => "DataObject " + _objectId + " not found!";

        private readonly string _objectId;

        public DataObjectNotFoundException(string objectId)
        {
            _objectId = objectId;
        }
    }
}
