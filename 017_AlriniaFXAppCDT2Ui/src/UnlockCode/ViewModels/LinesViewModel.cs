/*
 * Bindable state for an editable block of text lines, with a translatable header and a flag for
 * whether separators are allowed; each setter raises change notification through Set.
 * ListAndLinesViewModel and NumberAndLinesViewModel add a list or a number on top of it.
 */
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using GalaSoft.MvvmLight;

namespace Alrinia.FX.App.CDT2.Ui.UnlockCode.ViewModels
{
    public class LinesViewModel : ViewModelBase
    {
        private string _lines;
        private TranslatableString _linesHeader;
        private bool _allowSeparators;

        public string Lines
        {
            get => _lines;
            set => Set(ref _lines, value);
        }

        public TranslatableString LinesHeader
        {
            get => _linesHeader;
            set => Set(ref _linesHeader, value);
        }

        public bool AllowSeparators
        {
            get => _allowSeparators;
            set => Set(ref _allowSeparators, value);
        }
    }
}
