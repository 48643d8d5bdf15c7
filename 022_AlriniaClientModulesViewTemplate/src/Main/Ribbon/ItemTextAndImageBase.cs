/*
 * Adds a translated display text to ItemImageBase. Constructors pass the optional images to the
 * base and wrap the text id as a long-text translatable string.
 */
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using System.Windows.Media;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.Main.Ribbon
{
    public abstract class ItemTextAndImageBase : ItemImageBase
    {
        private TranslatableString _displayText;

        public TranslatableString DisplayText
        {
            get => _displayText;
            set
            {
                if (Equals(_displayText, value)) return;
                Set(ref _displayText, value);
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// This path passes null images and leaves DisplayText null; Dispose uses ?. for that case.
        /// </summary>
        protected ItemTextAndImageBase() : base(null, null)
        {
        }

        protected ItemTextAndImageBase(string displayTextId, ImageSource smallImage = null, ImageSource largeImage = null) : base(smallImage, largeImage)
        {
            // The text id becomes a long-text translatable string, which this item disposes.
            DisplayText = new TranslatableString(displayTextId, Alrinia.Client.Modules.Utils.Common.Logic.Text.TextType.LongText);
        }

        public override void Dispose()
        {
            DisplayText?.Dispose();
        }
    }
}
