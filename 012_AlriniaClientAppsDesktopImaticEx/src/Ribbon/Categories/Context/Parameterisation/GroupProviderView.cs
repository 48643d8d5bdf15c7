/*
 * Builds the ribbon's "View" group for the parameterisation context with search, expand-all,
 * collapse-all, line-wrap and feature-filter buttons. Expand, collapse and wrap act on the data
 * definition's MenuViewModel, which can be replaced, so their commands and the wrap setting are
 * reapplied whenever that property changes. The wrap toggle's state is pushed into the current
 * menu's TextWrapping both on toggle and on each menu change.
 */
using System;
using Alrinia.Client.Apps.Desktop.ImaticExplorer3.Center.Parameterisation;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Main.Ribbon;
using System.Collections.Generic;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Resources;
using MaterialDesignThemes.Wpf;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Helper;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Main;
using ReactiveUI;

namespace Alrinia.Client.Apps.Desktop.ImaticExplorer3.Ribbon.Categories.Context.Parameterisation
{
    public class GroupProviderView : GroupProviderParameterisationBase
    {
        /// <summary>
        /// Expand and collapse buttons are held in fields because their commands are assigned
        /// later, in the MenuViewModel subscription.
        /// </summary>
        private ItemButton _expandBtn;
        private ItemButton _collapseBtn;
        private ItemToggleButton _wrapBtn;

        public GroupProviderView(ParameterisationViewModel parameterisationViewModel) : base(parameterisationViewModel)
        {
        }

        protected override string GetNameTextId()
        {
            return "T_View";
        }

        protected override List<ItemBase> CreateItems()
        {
            var items = new List<ItemBase>();

            items.Add(new ItemButton(
                "T_Ribbon_Parameter_SearchMenu",
                ParameterisationViewModel.StartSearchCommand,
                "Ctrl+F",
                Drawings.PackIcon(PackIconKind.Magnify),
                null
            ));

            // Created without a command; the subscription below sets Command.
            items.Add(_expandBtn = new ItemButton(
                "T_Parameterisation_ExpandMenuBranch",
                null,
                Drawings.PackIcon(PackIconKind.ArrowExpandAll),
                null
            ));


            items.Add(_collapseBtn = new ItemButton(
                "T_Parameterisation_CollapseMenuBranch",
                null,
                Drawings.PackIcon(PackIconKind.ArrowCollapseAll),
                null
            ));

            items.Add(_wrapBtn = CreateWrapButton());

            items.Add(new ItemButton(
                "T_FeatureFilter_Title",
                ReactiveUI.ReactiveCommand.Create(() =>
                {
                    // The cast throws InvalidCastException at click time if the facade is any
                    // other type.
                    var facade = (Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.Facade.ImaticDataDefinitionFacade) ParameterisationViewModel.DataDefinitionViewModel.Facade;

                    var viewModel = new FeatureFilterViewModel(facade.FeatureFilter.Value, ParameterisationViewModel.ActuatorViewModel != null);
                    // When the modal dialog returns false, the method returns and the filter stays
                    // unchanged.
                    if (!WindowHelper.ShowWindowModal(MainViewModelBase.MainView, new FeatureFilterWindow(), viewModel))
                    {
                        return;
                    }

                    var featureValue = viewModel.GetSelectedFeatureValue();
                    // The selected value is stored with origin UserInput.
                    facade.FeatureFilter.Value.SetValue(featureValue, Client.Modules.DataDefinition.Common.Logic.Base.Enums.OriginOfValue.UserInput);
                }),
                Drawings.PackIcon(PackIconKind.Filter),
                null
            ));

            // WhenAnyValue fires for the current MenuViewModel and again on every change. The
            // commands read MenuViewModel when run, so they do nothing while it is null. Calling
            // SetWrap again carries the toggle's state over to a newly assigned menu.
            ParameterisationViewModel.DataDefinitionViewModel.WhenAnyValue(x => x.MenuViewModel).Subscribe(x =>
            {
                _expandBtn.Command = ReactiveUI.ReactiveCommand.Create(() =>
                {
                    ParameterisationViewModel?.DataDefinitionViewModel?.MenuViewModel?.ExpandAll();
                });
                _collapseBtn.Command = ReactiveUI.ReactiveCommand.Create(() =>
                {
                    ParameterisationViewModel?.DataDefinitionViewModel?.MenuViewModel?.CollapseAll();
                });
                SetWrap(null, _wrapBtn.IsChecked);
            });

            return items;
        }

        private ItemToggleButton CreateWrapButton()
        {
            var result = new ItemToggleButton(
                "T_Ribbon_DeviceConfigurationLinebreak",
                null,
                Drawings.PackIcon(PackIconKind.Wrap),
                null
            );

            // The handler keeps TextWrapping in step with the toggle, and the immediate call
            // applies the initial state if a menu already exists.
            result.IsCheckedChanged += SetWrap;
            SetWrap(null, result.IsChecked);

            return result;
        }

        private void SetWrap(object sender, bool b)
        {
            // With no menu yet, the value is dropped; the MenuViewModel subscription reapplies it
            // once a menu is set.
            if (ParameterisationViewModel?.DataDefinitionViewModel?.MenuViewModel != null)
            {
                ParameterisationViewModel.DataDefinitionViewModel.MenuViewModel.TextWrapping = b;
            }
        }
    }
}
