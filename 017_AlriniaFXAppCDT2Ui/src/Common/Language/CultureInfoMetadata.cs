/*
 * Supplies the language choices for a UI culture picker, where each entry pairs a CultureInfo with
 * its flag image and uses the culture's native name as display text. UiCulturesFactory.Create
 * builds the 30 fixed cultures through GetItem and sorts them by that name. Outside release builds
 * it also puts a Developer entry with the fallback flag first. GetItem falls back to the Unknown
 * flag whenever a flag image cannot be loaded.
 */
using System.Globalization;
using Alrinia.Client.Modules.Utils.Common.Logic.Values;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Media;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Utils.Common.Logic.Info;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Helper;

namespace Alrinia.FX.App.CDT2.Ui.Common.Language
{
    public class CultureInfoMetadata
    {
        public CultureInfo CultureInfo { get; set; }
        public ImageSource ImageSource { get; set; }

        public CultureInfoMetadata(CultureInfo cultureInfo, ImageSource imagePath)
        {
            CultureInfo = cultureInfo;
            ImageSource = imagePath;
        }
    }

    public class UiCulturesFactory
    {
        [Localizable(false)]
        public static IEnumerable<ValueDisplayItem<CultureInfoMetadata>> Create()
        {
            var ret = new List<ValueDisplayItem<CultureInfoMetadata>>
            {
                GetItem("de"),
                GetItem("en"),
                GetItem("fr"),
                GetItem("es"),
                GetItem("ar"),
                GetItem("bg"),
                GetItem("cs"),
                GetItem("da"),
                GetItem("el"),
                GetItem("et"),
                GetItem("fi"),
                GetItem("hr"),
                GetItem("hu"),
                GetItem("it"),
                GetItem("ja"),
                GetItem("ko"),
                GetItem("lt"),
                GetItem("lv"),
                GetItem("nl"),
                GetItem("no"),
                GetItem("pl"),
                GetItem("pt"),
                GetItem("ro"),
                GetItem("ru"),
                GetItem("sk"),
                GetItem("sl"),
                GetItem("sr"),
                GetItem("sv"),
                GetItem("tr"),
                GetItem("zh")
            };
            // Sorting happens before the Developer entry is inserted, so that entry stays at index
            // 0 instead of being sorted in by name.
            ret = ret.OrderBy(x => x.DisplayName).ToList();

            if (!ApplicationInfo.IsReleaseVersion)
            {
                var developer = GetItem("");
                ret.Insert(0, developer);
            }

            return ret;
        }

        private static ValueDisplayItem<CultureInfoMetadata> GetItem(string cultureString)
        {
            var culture = LocalizationService.GetCulture(cultureString);
            // Pack URI into this assembly's resources; the assembly name is read at run time, so
            // the path follows the assembly the code is compiled into.
            var fallback = "pack://application:,,,/" + Assembly.GetExecutingAssembly().GetName().Name +
                           ";component/Common/Resources/Images/flags/Unknown.png";
            // An empty culture string marks the Developer entry, which always gets the fallback
            // flag and the fixed, unlocalized name "Developer".
            if (string.IsNullOrEmpty(cultureString))
            {
                return new ValueDisplayItem<CultureInfoMetadata>(new CultureInfoMetadata(culture,
                    BitmapHelper.LoadBitmap(fallback)), "Developer");
            }

            ImageSource image;
            // Any exception while loading this culture's flag is caught and the Unknown image is
            // used instead, so one failing flag does not stop the list from being built.
            try
            {
                image = BitmapHelper.LoadBitmap("pack://application:,,,/" +
                                                Assembly.GetExecutingAssembly().GetName().Name +
                                                ";component/Common/Resources/Images/flags/" + cultureString + ".png");
            }
            catch
            {
                image = BitmapHelper.LoadBitmap(fallback);
            }

            // The display name is the culture's native name, which is also the key the list was
            // sorted by.
            return new ValueDisplayItem<CultureInfoMetadata>(new CultureInfoMetadata(culture, image), culture.NativeName);
        }
    }
}
