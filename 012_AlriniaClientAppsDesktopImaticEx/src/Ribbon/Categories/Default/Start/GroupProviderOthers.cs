/*
 * Start page ribbon group with one button for creating an example parameterisation. When pressed,
 * it loads the data definition GUID list and drops deprecated and version-incompatible entries. It
 * sorts the remaining version strings into an iMC group and an iM group by their numeric value and
 * shows them in a modal selection window. If the user confirms, it creates a parameterisation for
 * the chosen version.
 */
using Alrinia.Client.Modules.DataDefinition.FX.View.DataDefinition;
using System;
using System.Linq;
using System.Threading.Tasks;
using Alrinia.Client.Apps.Desktop.ImaticExplorer3.Center.Parameterisation;
using Alrinia.Client.Modules.ActuatorsResources.Common.Logic.Imatic.GUID;
using Alrinia.Client.Modules.Actuators.Common.Logic.Imatic.FirmwareUpdate;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Helper;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Main.Ribbon;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Resources;
using Alrinia.Client.Modules.Utils.Common.Logic.Values;
using MaterialDesignThemes.Wpf;
using ReactiveUI;
using SoftwareTexts = Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts.SoftwareTexts;

namespace Alrinia.Client.Apps.Desktop.ImaticExplorer3.Ribbon.Categories.Default.Start
{
    public class GroupProviderOthers : GroupProvider
    {
        protected override string GetNameTextId()
        {
            return nameof(SoftwareTexts.T_Ribbon_Miscellaneous);
        }

        /// <summary>
        /// Returns a single button whose command wraps the local CreateParameterisation function.
        /// </summary>
        protected override System.Collections.Generic.List<ItemBase> CreateItems()
        {
            return new System.Collections.Generic.List<ItemBase>
            {
                new ItemButton(command: ReactiveUI.ReactiveCommand.Create(CreateParameterisation),
                               displayTextId: nameof(SoftwareTexts.T_ExampleParameterization), smallImage: Drawings.PackIcon(PackIconKind.VariableBox))
            };

            // Local async function that builds the version choices, asks the user to pick one, and
            // only then calls ParameterisationManager.
            async Task CreateParameterisation()
            {
                var dataDefinitionGuidSelectImcList = new System.Collections.Generic.List<ValueDisplayItem>();
                var dataDefinitionGuidSelectImList = new System.Collections.Generic.List<ValueDisplayItem>();
                // Entries that are Deprecated or flagged IgnoreVersionCompatibility never reach
                // either list.
                foreach (var dataDefinitionGuidItem in (await GuidManager.Instance.GetGuidListAsync()).GuidListItem.Where(x =>
                                                                                                                              !x.Deprecated &&
                                                                                                                              !x.IgnoreVersionCompatibility))
                {
                    // Converts the version string to an integer for the range checks below. The
                    // string itself is still what is stored and shown.
                    var version = FirmwareUpdateRequisites.GetVersionIntFromString(dataDefinitionGuidItem.Version);
                    // Versions whose converted value is zero or negative are skipped and appear in
                    // neither group.
                    if (version > 0)
                    {
                        // Values of 2000000 or more go to the iMC list and lower positive values
                        // go to the iM list. For example, 1999999 lands in iM. In both lists the
                        // value and the display text are the raw version string.
                        if (version >= 2000000)
                        {
                            dataDefinitionGuidSelectImcList.Add(new ValueDisplayItem<string>(dataDefinitionGuidItem.Version,
                                                                                             dataDefinitionGuidItem.Version));
                        }
                        else
                        {
                            dataDefinitionGuidSelectImList.Add(new ValueDisplayItem<string>(dataDefinitionGuidItem.Version,
                                                                                            dataDefinitionGuidItem.Version));
                        }
                    }
                }

                // Maps each group header to its list of versions. Both groups are added even when
                // one of their lists is empty.
                var guidSelectValueDisplaySource = new System.Collections.Generic.Dictionary<ValueDisplayItem, System.Collections.Generic.IEnumerable<ValueDisplayItem>>();
                guidSelectValueDisplaySource.Add(new ValueDisplayItem<string>("iMC", "iMC"), dataDefinitionGuidSelectImcList);
                guidSelectValueDisplaySource.Add(new ValueDisplayItem<string>("iM", "iM"), dataDefinitionGuidSelectImList);
                var w = new SelectDataDefinitionWindow();
                var vm = new SelectDataDefinitionViewModel(guidSelectValueDisplaySource);
                // If the modal window returns false, the function ends and nothing is created.
                if (!WindowHelper.ShowWindowModal(System.Windows.Application.Current.MainWindow, w, vm, ""))
                    return;

                // Assumes a version is selected once the window returns true. The selected item is
                // cast to ValueDisplayItem<string>, and its Value, the version string, is passed
                // on with null as the first argument.
                await ParameterisationManager.Create(null, ((ValueDisplayItem<string>) vm.VersionList.SelectedItem).Value);
            }
        }
    }
}
