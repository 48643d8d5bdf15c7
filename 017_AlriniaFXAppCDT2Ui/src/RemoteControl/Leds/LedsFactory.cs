/*
 * Builds the ordered list of LED view models that the remote control UI shows for one product
 * family. For the P56 and P173 families, a hardware-configuration response string is turned into a
 * variant enum by DataObjectRawValueParser, with Default kept when the string is null or empty,
 * and a switch on that variant chooses the LED colors. Any enum value not matched by a case throws
 * ArgumentOutOfRangeException. Every path adds exactly five LEDs, and the position in the list is
 * the LED's position. The P173 method also hands the variant back through an out parameter and
 * gives each LED a PathGeometry looked up in application resources, so it needs
 * Application.Current with those keys loaded. The P70/P215 method takes no input and always
 * returns the same single-color LEDs, three of them with tooltip text set explicitly.
 */
namespace Alrinia.FX.App.CDT2.Ui.RemoteControl.Leds
{
    using System;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Media;
    using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper;
    using Alrinia.Client.Modules.Localization.Common.Logic.Service;
    using Alrinia.Client.Modules.Utils.Common.Logic.Text;
    using CDT2.Ui.RemoteControl.Helper;

    /// <summary>
    /// Class to handle use-case specific instantiation of <see cref="ILedViewModel"/>s
    /// </summary>
    public class LedsFactory
    {
        /// <summary>
        /// Gets the Product specific LED implementation.
        /// </summary>
        /// <returns>the list of <see cref="ILedViewModel"/>s</returns>
        public static List<ILedViewModel> GetP56ProductSpecificLedIplementation(string ledHardwareConfigurationResponseString)
        {
            // Start from Default so that a null or empty response still yields the standard
            // five-LED layout without calling the parser.
            P56HardwareVariantDependentLedConfiguration hardwareConfig = P56HardwareVariantDependentLedConfiguration.Default;

            if (!string.IsNullOrEmpty(ledHardwareConfigurationResponseString))
            {
                // Only a non-empty string reaches the parser, and its result fully replaces the
                // Default value.
                hardwareConfig = DataObjectRawValueParser<P56HardwareVariantDependentLedConfiguration>.ConvertIntStringToEnum(ledHardwareConfigurationResponseString);
            }

            List<ILedViewModel> leds = new List<ILedViewModel>();

            // The order of the Add calls in each case sets the on-screen order, so changing it
            // moves LEDs without changing their colors.
            switch (hardwareConfig)
            {
                case P56HardwareVariantDependentLedConfiguration.Default:
                    leds.Add(new SingleColorLedViewModel(Colors.Gold));
                    leds.Add(new SingleColorLedViewModel(Colors.Red));
                    leds.Add(new SingleColorLedViewModel(Colors.Red));
                    leds.Add(new SingleColorLedViewModel(Colors.Red));
                    leds.Add(new SingleColorLedViewModel(Colors.LimeGreen));
                    break;
                case P56HardwareVariantDependentLedConfiguration.Usa:
                    leds.Add(new SingleColorLedViewModel(Colors.LimeGreen));
                    leds.Add(new SingleColorLedViewModel(Colors.DodgerBlue));
                    leds.Add(new SingleColorLedViewModel(Colors.Gold));
                    leds.Add(new SingleColorLedViewModel(Colors.White));
                    leds.Add(new SingleColorLedViewModel(Colors.Red));
                    break;
                // In this variant each LED gets a table of value and color pairs instead of one
                // fixed color, so the color it shows is picked by a numeric value.
                case P56HardwareVariantDependentLedConfiguration.Configurable:

                    var onColorList = new List<ColorValuePair>
                    {
                        new ColorValuePair(0, Colors.Gold),
                        new ColorValuePair(1, Colors.LimeGreen),
                        new ColorValuePair(2, Colors.YellowGreen)
                    };
                    var errorColorList = new List<ColorValuePair>
                    {
                        new ColorValuePair(0, Colors.Red),
                        new ColorValuePair(1, Colors.Blue),
                        new ColorValuePair(2, Colors.BlueViolet),
                    };
                    var travelColorList = new List<ColorValuePair>
                    {
                        new ColorValuePair(0, Colors.Red),
                        new ColorValuePair(1, Colors.Gold),
                        new ColorValuePair(2, Colors.Orange)
                    };
                    var closeColorList = new List<ColorValuePair>
                    {
                        new ColorValuePair(0, Colors.LimeGreen),
                        new ColorValuePair(1, Colors.Red),
                        new ColorValuePair(2, Colors.Orange)
                    };

                    // The five LEDs are built from four tables: error, travel and close each have
                    // their own, and the error table is used twice.
                    leds.Add(new ConfigurableLedViewModel(onColorList));
                    leds.Add(new ConfigurableLedViewModel(errorColorList));
                    leds.Add(new ConfigurableLedViewModel(travelColorList));
                    // The same errorColorList instance is passed here and to the second LED.
                    leds.Add(new ConfigurableLedViewModel(errorColorList));
                    leds.Add(new ConfigurableLedViewModel(closeColorList));
                    break;
                default:
                    // Reached for any enum value that has no case above.
                    throw new ArgumentOutOfRangeException();
            }
            
            return leds;
        }

        /// <summary>
        /// Gets the p173 product specific led iplementation.
        /// </summary>
        /// <param name="ledHardwareConfigurationResponseString">The led hardware configuration response string.</param>
        /// <param name="hardwareConfig">The hardware configuration.</param>
        /// <returns>The leds.</returns>
        public static List<ILedViewModel> GetP173ProductSpecificLedIplementation(string ledHardwareConfigurationResponseString, out P173HardwareVariantDependentLedConfiguration hardwareConfig)
        {
            // The out parameter is set before parsing, so a caller passing a null or empty string
            // gets Default back along with the Default layout.
            hardwareConfig = P173HardwareVariantDependentLedConfiguration.Default;

            if (!string.IsNullOrEmpty(ledHardwareConfigurationResponseString))
            {
                // When a string is given, the parsed value is both reported to the caller and used
                // by the switch below.
                hardwareConfig = DataObjectRawValueParser<P173HardwareVariantDependentLedConfiguration>.ConvertIntStringToEnum(ledHardwareConfigurationResponseString);
            }

            List<ILedViewModel> leds = new List<ILedViewModel>();

            // This seven-entry table, with values 0 through 6, is shared by both variants: three
            // LEDs use it in the Default layout and one in the DortaNix layout.
            var openColorList = new List<ColorValuePair>
                    {
                        new ColorValuePair(0, Colors.Blue),
                        new ColorValuePair(1, Colors.LimeGreen),
                        new ColorValuePair(2, Colors.Cyan),
                        new ColorValuePair(3, Colors.Red),
                        new ColorValuePair(4, Colors.Magenta),
                        new ColorValuePair(5, Colors.Gold),
                        new ColorValuePair(6, Colors.White)
                    };

            // Both cases add LEDs in the same geometry order (Open, TOpen, Error, TClose, Close)
            // and differ only in the color table given to each position.
            switch (hardwareConfig)
            {
                case P173HardwareVariantDependentLedConfiguration.Default:

                    // Maps values 0, 1 and 2 to red, gold and orange for the third LED, which uses
                    // the error geometry.
                    var errorColorListDefault = new List<ColorValuePair>
                    {
                        new ColorValuePair(0, Colors.Red),
                        new ColorValuePair(1, Colors.Gold),
                        new ColorValuePair(2, Colors.Orange)
                    };

                    var closeColorListDefault = new List<ColorValuePair>
                    {
                        new ColorValuePair(0, Colors.Gold),
                        new ColorValuePair(1, Colors.LimeGreen),
                        new ColorValuePair(2, Colors.YellowGreen)
                    };
                    // FindResource throws if the key is not found. The as cast leaves Geometry
                    // null if the resource exists but is not a PathGeometry.
                    leds.Add(new ConfigurableLedViewModel(openColorList) { Geometry = Application.Current.FindResource("LedOpenGeometry") as PathGeometry });
                    leds.Add(new ConfigurableLedViewModel(openColorList) { Geometry = Application.Current.FindResource("LedTOpenGeometry") as PathGeometry });
                    leds.Add(new ConfigurableLedViewModel(errorColorListDefault) { Geometry = Application.Current.FindResource("LedErrorGeometry") as PathGeometry });
                    leds.Add(new ConfigurableLedViewModel(openColorList) { Geometry = Application.Current.FindResource("LedTCloseGeometry") as PathGeometry });
                    leds.Add(new ConfigurableLedViewModel(closeColorListDefault) { Geometry = Application.Current.FindResource("LedCloseGeometry") as PathGeometry });
                    break;
                case P173HardwareVariantDependentLedConfiguration.DortaNix:

                    // Maps values 0, 1 and 3; this table has no entry for value 2.
                    var errorColorListSa = new List<ColorValuePair>
                    {
                        new ColorValuePair(0, Colors.Blue),
                        new ColorValuePair(1, Colors.Gold),
                        new ColorValuePair(3, Colors.Red)
                    };

                    // Used by the third and fifth LEDs, so the Error and Close geometries show the
                    // same color for a given value.
                    var closeColorListSa = new List<ColorValuePair>
                    {
                        new ColorValuePair(0, Colors.Red),
                        new ColorValuePair(1, Colors.Blue),
                        new ColorValuePair(2, Colors.Magenta)
                    };

                    // Only the first LED keeps the shared seven-color table. The TOpen and TClose
                    // positions use errorColorListSa, which differs from the Default layout where
                    // they use openColorList.
                    leds.Add(new ConfigurableLedViewModel(openColorList) { Geometry = Application.Current.FindResource("LedOpenGeometry") as PathGeometry });
                    leds.Add(new ConfigurableLedViewModel(errorColorListSa) { Geometry = Application.Current.FindResource("LedTOpenGeometry") as PathGeometry });
                    leds.Add(new ConfigurableLedViewModel(closeColorListSa) { Geometry = Application.Current.FindResource("LedErrorGeometry") as PathGeometry });
                    leds.Add(new ConfigurableLedViewModel(errorColorListSa) { Geometry = Application.Current.FindResource("LedTCloseGeometry") as PathGeometry });
                    leds.Add(new ConfigurableLedViewModel(closeColorListSa) { Geometry = Application.Current.FindResource("LedCloseGeometry") as PathGeometry });
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            return leds;
        }

        /// <summary>
        /// Gets the p70 product specific led iplementation.
        /// </summary>
        public static List<ILedViewModel> GetP70P215ProductSpecificLedIplementation()
        {
            // Takes no input, so the result does not depend on any hardware response.
            List<ILedViewModel> leds = new List<ILedViewModel>();

            leds.Add(new SingleColorLedViewModel(Colors.GreenYellow));
            // Setting OverrideToolTip to true together with ToolTip gives this LED localized short
            // text for a data object, whose identifier GetPZDIdentifier builds from a fixed
            // number.
            leds.Add(new SingleColorLedViewModel(Colors.Gold)
            {
                OverrideToolTip = true,
                ToolTip = LocalizationService.Instance.GetDataObjectText(DataObjectHelper.GetPZDIdentifier(78), TextType.Short, AlternativeTextType.Base)
            });
            // Built the same way as the gold LED above, but for a different data object
            // identifier.
            leds.Add(new SingleColorLedViewModel(Colors.Red)
            {
                OverrideToolTip = true,
                ToolTip = LocalizationService.Instance.GetDataObjectText(DataObjectHelper.GetPZDIdentifier(79), TextType.Short, AlternativeTextType.Base)
            });
            // This tooltip comes from a static software text instead of a data-object lookup, so
            // it does not go through LocalizationService.
            leds.Add(new SingleColorLedViewModel(Colors.CornflowerBlue)
            {
                OverrideToolTip = true,
                ToolTip = Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts.SoftwareTexts.T_RemoteControl_BlueLedDescriptionSGxSVx
            });
            // The fifth LED is gold again, like the second, but it leaves the tooltip settings
            // unchanged, as does the first LED.
            leds.Add(new SingleColorLedViewModel(Colors.Gold));

            return leds;
        }
    }
}
