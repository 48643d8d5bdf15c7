using Alrinia.FX.App.Common.WPF.Ui.UserControls.Interfaces;
using GalaSoft.MvvmLight;

namespace Alrinia.FX.App.Common.WPF.Ui.UserControls
{
    /// <summary>
    /// A list entry with display text and the identifier its text is looked up by.
    /// </summary>
    public class TextIdItem : ObservableObject, ITextIdItem
    {
        private string _text;
        private string _textId;

        public string Text
        {
            get => _text;
            set => Set(ref _text, value);
        }

        public string TextId
        {
            get => _textId;
            set => Set(ref _textId, value);
        }
    }
}
