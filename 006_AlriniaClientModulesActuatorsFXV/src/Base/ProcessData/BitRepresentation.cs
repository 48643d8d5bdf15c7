using Alrinia.Client.Modules.Core.Common.Logic.Excel.Excel;

namespace Alrinia.Client.Modules.Actuators.FX.View.Devices.Base.ProcessData
{
    /// <summary>
    /// A captioned bit; the caption is looked up by text id.
    /// </summary>
    public class BitRepresentation : BitRepresentationBase
    {
        private readonly LocalizationServiceExcel _localizationService;

        public BitRepresentation(string textId, LocalizationServiceExcel localizationService)
        {
            TextId = textId;
            _localizationService = localizationService;
        }

        public string TextId { get; }

        public override string Text => _localizationService?.GetText(TextId) ?? TextId;

        public override bool IsVisible => true;
    }
}
