/*
 * One selectable operation mode: a text id, its localized text and an optional numeric value.
 */
using Alrinia.Client.Modules.Localization.Common.Logic.Service;


namespace Alrinia.Client.Modules.Actuators.Common.Logic.Base.Faceplate.OperationMode
{
    public class OperationModeItem
    {
        #region Properties

        public string TextId { get; }

        /// <summary>
        /// Looked up through the localization service on each access rather than stored in the
        /// constructor.
        /// </summary>
        public string Text => LocalizationService.Instance.GetText(TextId);

        public uint? Value { get; }
        #endregion

        #region Constructors

        public OperationModeItem(string textId, uint? value)
        {
            TextId = textId;
            Value = value;
        }
        #endregion
    }
}
