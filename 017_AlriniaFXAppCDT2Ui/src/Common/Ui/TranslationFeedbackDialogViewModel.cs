/*
 * Backs the translation feedback dialog: it holds a window screenshot together with the resolved
 * text, its key and the current language, and it collects the user's suggestion and comment. On OK
 * it passes everything to the default mail program. The screenshot is kept in two forms: the
 * System.Drawing bitmap, which is saved as the attachment, and a frozen WPF BitmapImage, converted
 * once in the constructor for display.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows;
using System.Windows.Media.Imaging;
using Alrinia.Client.Modules.Core.Common.Logic.Base;
using Alrinia.Client.Modules.Utils.Common.Logic.Language;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.FX.App.Common.Ui.Window.Base;
using Alrinia.Client.Modules.Utils.FX.Logic.Email;

namespace Alrinia.FX.App.CDT2.Ui.Common.Ui
{
    public class TranslationFeedbackDialogViewModel : BaseWindowViewModel
    {
        #region Fields

        private string _suggestion;
        private string _comment;
        private BitmapImage _bitmapImage;

        #endregion

        #region Constructor

        public TranslationFeedbackDialogViewModel(Bitmap bitmap)
        {
            Bitmap = bitmap;
            BitmapImage = BitmapToBitmapImage(bitmap);

        }

        #endregion

        #region Command Methods

        [Localizable(false)]
        protected override void CloseOK()
        {
            try
            {
                // The screenshot is written under a fixed name in the user's temp folder. Any
                // existing file with that name is deleted first, so Save always writes a new file.
                var _path = Path.Combine(Path.GetTempPath(), "Screenshot_CDT2020.png");

                if (File.Exists(_path))
                {
                    File.Delete(_path);
                }

                Bitmap.Save(_path, ImageFormat.Png);

                // Subject and body are plain text, with each body field on its own line. A null
                // field shows up as empty text, because string concatenation treats null as empty.
                var subject = "Translation Feedback - " + CurrentLanguageString;
                var body = "Current Text: " + Text +
                "\nSuggested Improvement: " + Suggestion +
                "\nText-Key / Binding: " + TextKey +
                "\nLanguage: " + CurrentLanguageString +
                "\nComment: " + Comment;
                        
                var attachments = new List<string> { _path };

                // The mail is prepared with the saved screenshot path as its only attachment.
                EmailOverEml.OpenDefaultMailApp(SpecialFolders.TempPath, false, subject, body, "translation-feedback@vendor.example", attachments.ToArray());

                // The temp screenshot is deleted again once the mail program has been called.
                if (File.Exists(_path))
                {
                    File.Delete(_path);
                }

                // The dialog closes only if every step above succeeded. Any exception is shown as
                // an error and leaves the dialog open with the user's input intact.
                base.CloseOK();
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowError(View, ex);
            }

        }

        #endregion

        #region Properties

        /// <summary>
        /// Used for the attachment; BitmapImage is the copy that the view displays.
        /// </summary>
        public Bitmap Bitmap { get; }


        public string Text { get; set; }

        public string TextKey { get; set; }

        public LanguageType CurrentLanguage { get; set; }

        /// <summary>
        /// The enum name of CurrentLanguage, used in both the subject and the body.
        /// </summary>
        public string CurrentLanguageString => CurrentLanguage.ToString();

        public string Suggestion
        {
            get => _suggestion;
            set
            {
                // PropertyChanged is raised only on a real change; Comment and BitmapImage follow
                // the same pattern.
                if (value == _suggestion)
                    return;
                _suggestion = value;
                RaisePropertyChanged();
            }
        }

        public string Comment
        {
            get => _comment;
            set
            {
                if (value == _comment)
                    return;
                _comment = value;
                RaisePropertyChanged();
            }
        }

        public BitmapImage BitmapImage
        {
            get => _bitmapImage;
            private set
            {
                if (value == _bitmapImage)
                    return;
                _bitmapImage = value;
                RaisePropertyChanged();
            }
        }

        #endregion

        #region Private methods

        private static BitmapImage BitmapToBitmapImage(Bitmap bitmap)
        {
            using (var memoryStream = new MemoryStream())
            {
                // Bitmap-Daten in den MemoryStream schreiben
                bitmap.Save(memoryStream, ImageFormat.Png); // Hier kannst du auch ein anderes Format verwenden, falls nötig
                // Without rewinding, the decoder would start reading at the end of the data just
                // written and find nothing.
                memoryStream.Position = 0; // Zurück zum Anfang des Streams

                var bitmapImage = new BitmapImage();
                bitmapImage.BeginInit();
                bitmapImage.StreamSource = memoryStream;
                bitmapImage.CacheOption = BitmapCacheOption.OnLoad; // Sofortiges Laden, um den Stream später nicht zu blockieren
                bitmapImage.EndInit();
                bitmapImage.Freeze(); // Optional: Einfrieren, um weitere Änderungen zu verhindern

                // Because the image is fully loaded and frozen, it no longer needs the stream that
                // the using block disposes on return, and it can be used from other threads.
                return bitmapImage;
            }
        }

        #endregion

    }
}
