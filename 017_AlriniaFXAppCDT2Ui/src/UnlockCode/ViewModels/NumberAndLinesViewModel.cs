/*
 * Extends the lines state with a number entered as text and a header for that number.
 */
using Alrinia.Client.Modules.Localization.Common.Logic.Service;

namespace Alrinia.FX.App.CDT2.Ui.UnlockCode.ViewModels
{
    public class NumberAndLinesViewModel : LinesViewModel
    {
        private TranslatableString _numberHeader;
        private string _numberString;

        /// <summary>
        /// Set only from NumberString and never notified on change: "42" gives 42, while "", "-1",
        /// "abc" or "4294967296" give null.
        /// </summary>
        public uint? Number { get; set; }

        public TranslatableString NumberHeader
        {
            get => _numberHeader;
            set => Set(ref _numberHeader, value);
        }

        public string NumberString
        {
            get => _numberString;
            set
            {
                Set(ref _numberString, value);

                if (uint.TryParse(_numberString, out uint u))
                {
                    Number = u;
                }
                else
                {
                    Number = null;
                }
            }
        }
    }
}
