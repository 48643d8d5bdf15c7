namespace Alrinia.Common.Service.Renlanix
{
    using Services.Device;

    /// <summary>
    /// Enthält alle nützlichen Informationen für die Verarbeitung der Ergebnisse lesender Befehle.
    /// In einheitlicher Form (readResult.AllOK).
    /// </summary>
    public class ReadResponseResult
    {
        /// <summary>
        /// TRUE wenn die Message Request Queue leer peiben soll. Lesebefehle werden unterdrückt
        /// und ACHTUNG - NICHT zurückgestellt!
        /// </summary>
        public bool Cancelled { get; set; }

        /// <summary>
        /// Parameter ist Teil den gerade ausgewälten Actuator Definition.
        /// </summary>
        public bool DataObjectDefined { get; set; }

        /// <summary>
        /// TRUE, wenn zwar keine Exception geschmissen wurde, aber die Antwort an sich fehlerhaft war.
        /// Beispiel: Ein Gerät ist in falschen User Level angemeldet oder der Body enthält Fehler.
        /// Übergib dann ReadErrorId, falls Du Dich nicht on demand an der Protokoll bedienen willst.
        /// </summary>
        public bool HasReadError { get; set; }

        /// <summary>
        /// Einer der punktuellen Fehlerindikatoren, die sich im gelesenen Wert verstecken.
        /// bzw. aus-parsed werden, falls gewünscht.
        /// </summary>
        public ServiceError ReadErrorID { get; set; }

        /// <summary>
        /// Sammelt die Elemente, bei denen das Lesen des Werts aussortiert wurde.
        /// </summary>
        public bool CancelledOrDataObjNotSpecified => Cancelled || !DataObjectDefined;

        /// <summary>
        /// Sammelt die Elemente, bei denen auf die Bearbeitung verzichtet werden soll.
        /// </summary>
        public bool CancelledOrError => Cancelled || HasReadError;

        /// <summary>
        /// Needs all three conditions. The one-argument constructor leaves DataObjectDefined false,
        /// so AllOK is false even when the read was not cancelled.
        /// </summary>
        public bool AllOK => !Cancelled && DataObjectDefined && !HasReadError;

        /// <summary>
        /// DataObjectDefined and HasReadError stay false unless set later.
        /// </summary>
        public ReadResponseResult(bool cancelled)
        {
            Cancelled = cancelled;
        }
        
        public ReadResponseResult(bool cancelled, bool dataObjectDefined)
            : this(cancelled)
        {
            DataObjectDefined = dataObjectDefined;
        }
        
        public ReadResponseResult(
            bool cancelled,
            bool dataObjectDefined,
            ServiceError readErrorId)
            : this(cancelled, dataObjectDefined)
        {
            // Only this constructor sets HasReadError, and it is true for any value other than
            // ServiceError.OK.
            HasReadError = readErrorId != ServiceError.OK;
            ReadErrorID = readErrorId;
        }
    }
}
