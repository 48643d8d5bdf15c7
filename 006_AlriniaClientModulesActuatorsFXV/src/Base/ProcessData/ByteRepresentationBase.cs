using Alrinia.Client.Modules.Core.Common.Logic.Excel.Excel;
using ReactiveUI;

namespace Alrinia.Client.Modules.Actuators.FX.View.Devices.Base.ProcessData
{
    /// <summary>
    /// Common part of a byte row: its caption is looked up by text id in the given text service.
    /// </summary>
    public abstract class ByteRepresentationBase : ReactiveObject, IByteRepresentation
    {
        private bool _isReadOnly;

        protected ByteRepresentationBase(string textId, LocalizationServiceExcel localizationService)
        {
            TextId = textId;
            LocalizationService = localizationService;
        }

        protected LocalizationServiceExcel LocalizationService { get; }

        public string TextId { get; }

        public string Text => LocalizationService?.GetText(TextId) ?? TextId;

        public bool IsReadOnly
        {
            get => _isReadOnly;
            set => this.RaiseAndSetIfChanged(ref _isReadOnly, value);
        }
    }
}
