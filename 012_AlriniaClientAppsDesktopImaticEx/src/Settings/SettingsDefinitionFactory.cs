/*
 * Builds the setting definitions that an application options view uses to render and validate each
 * option, from a caller-supplied list of setting types. Create walks the requested types in their
 * given order and, for each one it recognizes, appends one definition object with text keys, an
 * icon name, a default value and, where relevant, the allowed choices or numeric range. The result
 * follows the input order, and types without a matching branch add nothing. The expert-mode toggle
 * is added only for service or manufacture builds. Nothing is cached, so every call builds fresh
 * definition objects.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media.Imaging;
using Alrinia.Client.Apps.Desktop.ImaticExplorer3.Common;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.Definition;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection;
using Alrinia.Client.Modules.Utils.Common.Logic.Helper;
using Alrinia.Client.Modules.Utils.Common.Logic.Language;
using Alrinia.Client.Modules.ViewTemplates.Common.Logic.Settings.Base;
using Alrinia.Client.Modules.ViewTemplates.Common.Logic.Settings.Definitions;
using Environment = System.Environment;
using Alrinia.Client.Modules.Utils.Common.Logic;

namespace Alrinia.Client.Apps.Desktop.ImaticExplorer3.Settings
{
    /// <summary>
    /// Holds no fields or instance state; its only member is the static Create method.
    /// </summary>
    public class SettingsDefinitionFactory
    {
        /// <summary>
        /// Returns one definition per recognized entry in settingTypes, so the result can be
        /// shorter than the input. An empty list gives an empty result. A null list throws when the
        /// foreach starts enumerating it.
        /// </summary>
        public static List<IApplicationSettingDefinition> Create(List<SettingType> settingTypes)
        {
            var settingDefinitions = new List<IApplicationSettingDefinition>();

            // The if/else-if chain sends each entry to at most one branch. If a type appears twice
            // in the input, two separate definitions for it are added.
            foreach (var settingType in settingTypes)
            {
                // Language
                if (settingType == SettingType.LanguageSelection)
                {
                    // The order of enumValues sets both the display order and the default, because
                    // DefaultValue below is possibleValues.First(), which is German with this
                    // list.
                    var possibleValues = new List<IEnumSelectionValue>();
                    var enumValues = new List<LanguageType>()
                    {
                        LanguageType.German, 
                        LanguageType.English, 
                        LanguageType.Chinese, 
                        LanguageType.French, 
                        LanguageType.Italian, 
                        LanguageType.Portuguese, 
                        LanguageType.Romanian, 
                        LanguageType.Spanish, 
                        LanguageType.ChineseHongKong, 
                        LanguageType.ChineseTaiwan
                    };
                    foreach (var enumValue in enumValues)
                    {
                        // The as-cast yields null when the attribute is missing or of another
                        // type, and such a language is silently left out of the choices instead of
                        // raising an error.
                        var cultureNameAttribute = EnumHelper<LanguageType>.GetAttribute(enumValue, typeof(CultureNameAttribute)) as CultureNameAttribute;
                        if (cultureNameAttribute != null)
                        {
                            // The label is the culture's NativeName, so each language is shown in
                            // its own language. This is why LocalizeItems is false for this list.
                            var cultureInfo = LocalizationService.GetCulture(cultureNameAttribute.TwoLetterName);
                            // The stored Value is the enum's integer value, so a saved selection
                            // maps back to a LanguageType with a plain cast.
                            var selectionValue = new EnumSelectionValue(cultureInfo.NativeName, null) { Value = (int)enumValue };
                            // The converter's result is hard-cast to BitmapFrame, and the
                            // null-conditional only covers a null result. When no image comes
                            // back, the decoder is null and the value keeps no Icon, while still
                            // appearing in the list.
                            var bitmapDecoder = (((BitmapFrame)LanguageTypeToImageSourceConverter.Convert(enumValue))?.Decoder);
                            if (bitmapDecoder != null)
                            {
                                selectionValue.Icon = bitmapDecoder.ToString();
                            }
                            possibleValues.Add(selectionValue);
                        }      
                    }
                    // First() throws InvalidOperationException if every language was skipped for
                    // lacking a CultureNameAttribute, because possibleValues would then be empty.
                    settingDefinitions.Add(new EnumApplicationSettingDefinition(settingType)
                    {
                        NameKey = "T_ApplicationOptionsWindow_Language",
                        DescriptionKey = "T_ApplicationOptionsWindow_Language",
                        Values = possibleValues,
                        Icon = "Web",
                        DefaultValue = possibleValues.First(),
                        ShowEnumIcons = true,
                        MinWidth = 100,
                        LocalizeItems = false,
                    });
                }

                // Logging activate logging
                else if (settingType == SettingType.Logging)
                {
                    // Application logging starts enabled by default.
                    settingDefinitions.Add(new BooleanApplicationSettingDefinition(settingType)
                    {
                        NameKey = "T_ApplicationOptionsWindow_Logging",
                        DescriptionKey = "T_ActivateApplicationLogging",
                        Icon = "FileDocument",
                        DefaultValue = true
                    });
                }

                // Log level: debug when on, info when off
                else if (settingType == SettingType.LogLevel)
                {
                    // This is a boolean that defaults to off, so a fresh configuration logs at the
                    // lower-detail level.
                    settingDefinitions.Add(new BooleanApplicationSettingDefinition(settingType)
                    {
                        NameKey = "T_ApplicationOptionsWindow_LogLevel",
                        DescriptionKey = "T_ApplicationOptionsWindow_LogLevel",
                        Icon = "FileDocument",
                        DefaultValue = false
                    });
                }

                // Check for application updates at start
                else if (settingType == SettingType.UpdateCheckEnabled)
                {
                    // This uses the same keys, icon and default as the CheckForUpdates branch
                    // further down. If a caller requests both types, two identically labelled
                    // switches appear.
                    settingDefinitions.Add(new BooleanApplicationSettingDefinition(settingType)
                    {
                        NameKey = "T_CheckForUpdates",
                        DescriptionKey = "T_CheckForUpdatesDescription",
                        Icon = "Autorenew",
                        DefaultValue = true
                    });
                }

                // Communication logging
                else if (settingType == SettingType.LogCommunication)
                {
                    // Communication logging is off unless the user turns it on.
                    settingDefinitions.Add(new BooleanApplicationSettingDefinition(settingType)
                    {
                        NameKey = "T_Log_Communication",
                        DescriptionKey = "T_Log_Communication",
                        Icon = "FileDocument",
                        DefaultValue = false
                    });
                }

                // Default working directory
                else if (settingType == SettingType.DataDir)
                {
                    // The default path is the current user's desktop, resolved at the moment
                    // Create runs rather than stored as a constant. EditWithAdditionalButton makes
                    // the extra folder button the way the value is edited.
                    settingDefinitions.Add(new TextApplicationSettingDefinition(settingType)
                    {
                        NameKey = "T_ApplicationOptionsWindow_DefaultWorkingDirectory",
                        DescriptionKey = "T_ApplicationOptionsWindow_DefaultWorkingDirectory",
                        Icon = "Folder",
                        DefaultValue = Environment.GetFolderPath(Environment.SpecialFolder.Desktop),
                        ShowAdditionalButton = true,
                        AdditionalButtonIcon = "FolderOpenOutline",
                        AdditionalButtonToolTipKey = "T_ApplicationOptionsWindow_SelectDirectory",
                        EditWithAdditionalButton = true
                    });
                }

                // Remember last opened directory
                else if (settingType == SettingType.RememberLastDirectory)
                {
                    // Remembering the last directory is on by default.
                    settingDefinitions.Add(new BooleanApplicationSettingDefinition(settingType)
                    {
                        NameKey = "T_RememberLastDirectory",
                        DescriptionKey = "T_RememberLastDirectoryDescription",
                        Icon = "FolderSyncOutline",
                        DefaultValue = true,
                    });
                }

                // Print only network printer
                else if (settingType == SettingType.ShowOnlyNetworkPrinter)
                {
                    // Only network printers are shown by default.
                    settingDefinitions.Add(new BooleanApplicationSettingDefinition(settingType)
                    {
                        NameKey = "T_ShowOnlyNetworkPrinter",
                        DescriptionKey = "T_ShowOnlyNetworkPrinterDescription",
                        Icon = "PrinterPosNetworkOutline",
                        DefaultValue = true,
                    });
                }

                // Zoom
                else if (settingType == SettingType.ViewSize)
                {
                    // The choices are 50, then 75 to 170 in steps of 5 (the loop stops before
                    // 175), then 200. That gives 1 + 20 + 1 = 22 entries, each with a label equal
                    // to its number.
                    var zoomValues = new List<IEnumSelectionValue> {
                        new EnumSelectionValue("50", null) { Value = 50 }
                    };
                    for (int i = 75; i < 175; i += 5)
                    {
                        zoomValues.Add(new EnumSelectionValue($"{i}", null) { Value = i });
                    }
                    zoomValues.Add(new EnumSelectionValue("200", null) { Value = 200 });

                    // The default is the entry whose Value is 100, which the loop produces at its
                    // sixth step (75 + 5*5). If the loop bounds were changed so 100 is no longer
                    // produced, SingleOrDefault would give a null default. A duplicate 100 would
                    // make it throw. Unit "%" is appended to the numbers when they are shown.
                    settingDefinitions.Add(new EnumApplicationSettingDefinition(settingType)
                    {
                        NameKey = "T_ApplicationOptionsWindow_Zoom",
                        DescriptionKey = "T_ApplicationOptionsWindow_Zoom",
                        Values = zoomValues,
                        Icon = "Magnify",
                        DefaultValue = zoomValues.SingleOrDefault(x => x.Value == 100),
                        Unit = "%",
                        HorizontalAlignment = SettingHorizontalAlignment.Right,
                        LocalizeItems = false,
                    });
                }

                // Connection
                else if (settingType == SettingType.Connection)
                {
                    // Value holds the integer that is saved, and Tag carries the matching
                    // ConnectionType so consumers can read the typed value. Labels come from
                    // SoftwareTexts, and LocalizeItems is true for this list.
                    var possibleValues = new List<IEnumSelectionValue>
                    {
                        new EnumSelectionValue(SoftwareTexts.Bluetooth, "Bluetooth") { Value = 0, Tag = ConnectionType.Bluetooth },
                        new EnumSelectionValue(SoftwareTexts.T_Serial_COM_Interface, "T_Serial_COM_Interface") { Value = 1, Tag = ConnectionType.Serial },
                    };
                    // ElementAtOrDefault(0) makes Bluetooth the default. Unlike First(), it would
                    // return null rather than throw if the list were empty.
                    settingDefinitions.Add(new EnumApplicationSettingDefinition(settingType)
                    {
                        NameKey = "Connection",
                        DescriptionKey = "T_ApplicationOptionsWindow_PreferredConnectionType",
                        Values = possibleValues,
                        Icon = "Connection",
                        DefaultValue = possibleValues.ElementAtOrDefault(0),
                        LocalizeItems = true
                    });
                }

                // Baud Rate
                else if (settingType == SettingType.BaudRateSelection)
                {
                    // There are seven rates in ascending order. Each entry's Value equals the rate
                    // itself, so the stored integer can be used directly as a baud rate.
                    var possibleValues = new List<IEnumSelectionValue>
                    {
                        new EnumSelectionValue("9600", null) { Value = 9600 },
                        new EnumSelectionValue("19200", null) { Value = 19200 },
                        new EnumSelectionValue("28800", null) { Value = 28800 },
                        new EnumSelectionValue("38400", null) { Value = 38400 },
                        new EnumSelectionValue("57600", null) { Value = 57600 },
                        new EnumSelectionValue("76800", null) { Value = 76800 },
                        new EnumSelectionValue("115200", null) { Value = 115200 },
                    };
                    // Index 6 is the last entry, 115200. Inserting or removing rates shifts which
                    // rate this index picks, and any index past the end would give a null default.
                    settingDefinitions.Add(new EnumApplicationSettingDefinition(settingType)
                    {
                        NameKey = "T_ConnectDialog_BaudRate_445",
                        DescriptionKey = "T_ApplicationOptionsWindow_DefaultBaudRate",
                        Values = possibleValues,
                        Icon = "SerialPort",
                        DefaultValue = possibleValues.ElementAtOrDefault(6),
                        HorizontalAlignment = SettingHorizontalAlignment.Right,
                        LocalizeItems = false
                    });
                }

                // Tab title
                else if (settingType == SettingType.DeviceTabTitle)
                {
                    // Value 0 or 1 is saved, while Tag carries the DeviceTabTitleValues member the
                    // caller can switch on.
                    var possibleValues = new List<IEnumSelectionValue>
                    {
                        new EnumSelectionValue(SoftwareTexts.T_DeviceCollectionControl_SerialNumber, "T_DeviceCollectionControl_SerialNumber") { Value = 0, Tag = DeviceTabTitleValues.SerialNumber },
                        new EnumSelectionValue(SoftwareTexts.EditSerialNumberListTagKks, "EditSerialNumberListTagKks") { Value = 1, Tag = DeviceTabTitleValues.TagKKS },
                    };
                    // The default is index 0, the serial number title.
                    settingDefinitions.Add(new EnumApplicationSettingDefinition(settingType)
                    {
                        NameKey = "T_DeviceTabTitle",
                        DescriptionKey = "T_DeviceTabTitleDescription",
                        Values = possibleValues,
                        Icon = "Tab",
                        DefaultValue = possibleValues.ElementAtOrDefault(0),
                        LocalizeItems = true
                    });
                }

                // Number of recently opened connections
                else if (settingType == SettingType.RecentConnections)
                {
                    // The count defaults to 5 and is bounded to the range 0 to 20 inclusive. The
                    // extra button's tooltip key refers to clearing the recent connections list.
                    // Any clearing logic is not part of this definition.
                    settingDefinitions.Add(new IntegerApplicationSettingDefinition(settingType)
                    {
                        NameKey = "T_NumberOfRecentConnection" ,
                        DescriptionKey = "T_NumberOfRecentConnectionsDescription",
                        Icon = "History",
                        DefaultValue = 5,
                        MinValue = 0,
                        MaxValue = 20,
                        ShowAdditionalButton = true,
                        AdditionalButtonIcon = "Trash",
                        AdditionalButtonToolTipKey = "T_ClearRecentConnectionsList"
                    });
                }

                // Check for software update automatically
                else if (settingType == SettingType.CheckForUpdates)
                {
                    // This is the same switch as the UpdateCheckEnabled branch above, with
                    // identical keys, icon and default.
                    settingDefinitions.Add(new BooleanApplicationSettingDefinition(settingType)
                    {
                        NameKey = "T_CheckForUpdates",
                        DescriptionKey = "T_CheckForUpdatesDescription",
                        Icon = "Autorenew",
                        DefaultValue = true,
                    });
                }

                // Toggle Service/Expert Mode
                else if (settingType == SettingType.IsExpertModeSetting && (ImaticAppConfiguration.Instance.IsServiceVersion || ImaticAppConfiguration.Instance.IsManufactureVersion))
                {
                    // The build check is part of the else-if condition. On a build that is neither
                    // service nor manufacture, IsExpertModeSetting fails this branch and matches
                    // none of the later ones, so no definition is added.
                    // ImaticAppConfiguration.Instance is only read when the setting type already
                    // matches, because && short-circuits.
                    settingDefinitions.Add(new BooleanApplicationSettingDefinition(settingType)
                    {
                        NameKey = "T_ApplicationOptionsWindow_ExpertMode",
                        DescriptionKey = "T_ApplicationOptionsWindow_ExpertModeDescriptionPridatra",
                        Icon = "Badge",
                        DefaultValue = false
                    });
                }
            
                // Parameter filename
                else if (settingType == SettingType.IsExpertModeSettingParameterFilenameScheme)
                {
                    // There are four schemes with stored Values 0 to 3. Tag holds the
                    // ParameterFilenameScheme member, and each label is paired with its
                    // SoftwareTexts key.
                    var possibleValues = new List<IEnumSelectionValue>()
                    {
                        new EnumSelectionValue(SoftwareTexts.T_ParameterFilenameScheme_Disabled, "T_ParameterFilenameScheme_Disabled") { Value = 0, Tag = ParameterFilenameScheme.Disabled },
                        new EnumSelectionValue(SoftwareTexts.T_ParameterFilenameScheme_Standard, "T_ParameterFilenameScheme_Standard") { Value = 1, Tag = ParameterFilenameScheme.Standard },
                        new EnumSelectionValue(SoftwareTexts.T_ParameterFilenameScheme_Own, "T_ParameterFilenameScheme_Own") { Value = 2, Tag = ParameterFilenameScheme.OwnSchemeFile },
                        new EnumSelectionValue(SoftwareTexts.T_ParameterFilenameScheme_Service, "T_ParameterFilenameScheme_Service") { Value = 3, Tag = ParameterFilenameScheme.Service },
                    };
                    // Index 1 selects the Standard scheme as the default, not Disabled at index 0.
                    settingDefinitions.Add(new EnumApplicationSettingDefinition(settingType)
                    {
                        NameKey = "T_ParameterFilenameScheme",
                        DescriptionKey = "T_ParameterFilenameScheme_Description",
                        Values = possibleValues,
                        Icon = "ContentSaveSettingsOutline",
                        DefaultValue = possibleValues.ElementAtOrDefault(1),
                        LocalizeItems = true
                    });
                }

                // Parameter filename template
                else if (settingType == SettingType.ParameterFilenameTemplat)
                {
                    // The default is a fixed pattern of bracketed tokens joined by underscores and
                    // hyphens. The definition stores free text and sets no format check on it.
                    settingDefinitions.Add(new TextApplicationSettingDefinition(settingType)
                    {
                        NameKey = "T_ParameterFilename_Template",
                        DescriptionKey = "T_ParameterFilename_Template_Description",
                        Icon = "DotsHorizontal",
                        DefaultValue = "[TAGKKS]_[SERIAL]_[COMM]_[yyyy]-[MM]-[dd]_[HH]-[mm]"
                    });
                }

                // Parameter filename commission
                else if (settingType == SettingType.CustomParameterFilenameCommission)
                {
                    // The range 0 to 99999999 allows at most eight decimal digits. The default,
                    // 86001234, is itself eight digits and lies inside that range.
                    settingDefinitions.Add(new IntegerApplicationSettingDefinition(settingType)
                    {
                        NameKey = "T_ParameterFilename_Commission",
                        DescriptionKey = "T_ParameterFilename_Commission_Description",
                        Icon = "Asterisk",
                        DefaultValue = 86001234,
                        MinValue = 0,
                        MaxValue = 99999999
                    });
                }

                // Mapping for ColumnSize for the parameter view
                else if (settingType == SettingType.GridSizeProperties)
                {
                    // The default maps six column keys to widths: 120 for name, value, default
                    // value and description, and 43 for the narrower source and state columns. The
                    // extra button's tooltip key refers to resetting the user's widths to these
                    // defaults.
                    settingDefinitions.Add(new KeyDoubleValueListApplicationSettingDefinition(settingType)
                    {
                        NameKey = "T_ColumnSizesParameterView",
                        DescriptionKey = "T_UserSpecificColumnSizesInParameterView",
                        Icon = "TableColumnWidth",
                        DefaultValue = new KeyDoubleValueSettingList()
                        {
                            new KeyDoubleValueSetting("DoName", 120),
                            new KeyDoubleValueSetting("DoValue", 120),
                            new KeyDoubleValueSetting("DoSource", 43),
                            new KeyDoubleValueSetting("DoState", 43),
                            new KeyDoubleValueSetting("DoDefaultValue", 120),
                            new KeyDoubleValueSetting("DoDescription", 120)
                        },
                        ShowAdditionalButton = true,
                        AdditionalButtonIcon = "Delete",
                        AdditionalButtonToolTipKey = "T_ResetUserSpecificColumnSizesToDefaultValues"
                    });
                }
                
                // Enable CircularDisplayMode in Remote Control
                else if (settingType == SettingType.CircularDisplayMode)
                {
                    // Circular display mode is off by default.
                    settingDefinitions.Add(new BooleanApplicationSettingDefinition(settingType)
                    {
                        NameKey = "T_RemoteControlCircularDisplayMode",
                        DescriptionKey = "T_RemoteControl_CircularDisplayModeDescription",
                        Icon = "Gauge",
                        DefaultValue = false
                    });
                }
            }

            // The list follows the order of settingTypes. Types without a branch, and the
            // expert-mode toggle on non-service, non-manufacture builds, leave no entry.
            return settingDefinitions;
        }
    }
}
