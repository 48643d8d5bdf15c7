using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects.Results;

namespace Alrinia.Common.Service.Renlanix
{
    
    /// <summary>
    /// Outcome of setting one data object's value.
    /// </summary>
    public class DataObjectValueResult
    {
        public DataObjectValueResult(
            string objectId,
            string scaledValue,
            string inputValue,
            ValueSetState valueSetState,
            string errorMessage)
        {
            ObjectId = objectId;
            // The scaledValue argument is stored as UiValue.
            UiValue = scaledValue;
            InputValue = inputValue;
            ValueSetState = valueSetState;
            ErrorMessage = errorMessage;
        }

        /// <summary>
        /// Id des Data Objects.
        /// </summary>
        public string ObjectId { get; set; }

        /// <summary>
        /// Für die UI skalierung, DataObject.GetUiValue.
        /// z.B. 33333333 bei der Drehzahl wird sie z.B. mit dem Faktor 0.001 multipliziert => 33333.333.
        /// Zahlen und Kommastellen werden ebenfalls anhand der von der Actuator Resources Datei gelesenen Parameter
        /// berechnet.
        /// </summary>
        public string UiValue { get; set; }

        /// <summary>
        /// Enthält den Status des Set-Vorgangs.
        /// </summary>
        public ValueSetState ValueSetState { get; set; }

        /// <summary>
        /// Enthält einen Fehler, ValueSetState = Error. Aussnahme bei NoReadWrite, dort steht 'NoReadWriteError)'.
        /// </summary>
        public string ErrorMessage { get; }

        /// <summary>
        /// ErrorMessage and InputValue have only getters, so they stay as they were passed to the
        /// constructor.
        /// </summary>
        public string InputValue { get; }

        public override string ToString()
        {
            // InputValue and ErrorMessage are left out of this text.
            return $"{ObjectId} {UiValue} {ValueSetState}";
        }
    }
}
