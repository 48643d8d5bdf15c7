/*
 * Loads the user's cloud device groups when the view opens and shows them as a tree in Groups,
 * while FlatGroups holds the same wrappers without nesting so they can be found by id. The user
 * can create a top-level group, or a subgroup of the current selection, through a text input
 * dialog. The new group is saved through the shared service, read back, added to both collections
 * and then selected. OK and the subgroup command are enabled only while a group is selected.
 */
using Alrinia.Client.Modules.Utils.Common.Logic.TreeView;
using GalaSoft.MvvmLight.CommandWpf;
using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Linq;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Dialogs.TextInput;
using Alrinia.Common.Cloud.Provider.Models;
using Alrinia.Common.Cloud.Provider.Enums;
using Alrinia.FX.App.CDT2.Ui.Account.ViewModels;
using Alrinia.FX.App.Common.Ui.Window.Base;
using Alrinia.Client.Modules.Cloud.Common.Logic.Coralink;

namespace Alrinia.FX.App.CDT2.Ui.SnapshotCollector.GroupSelection
{
    public class GroupSelectionDialogViewModel : BaseWindowViewModel
    {
        private readonly UserViewModel _userViewModel;
        private readonly CoralinkService _coralinkService;
        public ObservableCollection<TreeViewItemBase> Groups { get; }
        /// <summary>
        /// Holds every wrapper from the Groups tree at any depth. RefreshGroupsAsync and
        /// CreateNewGroupAsync keep it in step with the tree.
        /// </summary>
        public List<GroupWrapperViewModel> FlatGroups { get; }
        public RelayCommand CreateNewGroupCommand { get; }
        public RelayCommand CreateNewSubGroupCommand { get; }
        public RelayCommand<string> OpenGroupInAlriniaCloudCommand { get; }

        public GroupSelectionDialogViewModel(UserViewModel userViewModel)
        {
            _userViewModel = userViewModel;
            // This single service instance serves every load and create in this dialog.
            _coralinkService = new CoralinkService(userViewModel.CloudUser, false);
            this.Groups = new ObservableCollection<TreeViewItemBase>();
            this.FlatGroups = new List<GroupWrapperViewModel>();
            this.CreateNewGroupCommand = new RelayCommand(this.CreateNewGroup);
            // A subgroup needs a parent, so this command is disabled until a group is selected.
            this.CreateNewSubGroupCommand = new RelayCommand(this.CreateNewSubGroup, () => SelectedItem != null);
            this.OpenGroupInAlriniaCloudCommand = new RelayCommand<string>(this.OpenGroupInAlriniaCloud);
        }

        private void OpenGroupInAlriniaCloud(string groupId)
        {
            try
            {
                // UseShellExecute must be true so the shell opens the address with its default
                // handler. Any failure is shown in an error box instead of being thrown.
                Process.Start(new ProcessStartInfo($"https://cloud.example/devices?groupId={groupId}") { UseShellExecute = true });
            }
            catch (Exception e)
            {
                MessageBoxEx.ShowError(this.View, e);
            }
        }

        private async void CreateNewSubGroup()
        {
            // The parent is the selection at the moment the command runs.
            await this.CreateNewGroupAsync(this.SelectedItem);
        }

        private async void CreateNewGroup()
        {
            await this.CreateNewGroupAsync();
        }

        private async Task CreateNewGroupAsync(GroupWrapperViewModel parentGroup = null)
        {
            // Names are limited to 3 to 64 characters. Cancelling returns before the busy state is
            // touched.
            var messageBox = TextInputMessageBox.Show(this.View, SoftwareTexts.T_InsertGroupName, SoftwareTexts.T_WhatNameForDeviceGroup, SoftwareTexts.T_NewGroup, minCharacters: 3, maxCharacters: 64);
            if (messageBox.DialogResult != true) { return; }
            this.IsBusy = true;
            this.BusyMessage = SoftwareTexts.T_NewGroupIsBeingCreatedPleaseWait;
            // With no parent, ParentGroupId is null and the group is created at the top level.
            var result = await _coralinkService.AddOrUpdateDeviceGroupAsync(new CloudGroup { Name = messageBox.Input, ParentGroupId = parentGroup?.Group.Id });
            if (!result.HasError)
            {
                // The group is read back by its returned id before being shown. If either call
                // reports an error, nothing is added and only the busy flag is cleared.
                var groupResult = await _coralinkService.GetDeviceGroupAsync(result.Id);
                if (!groupResult.HasError)
                {
                    var groupWrapper = new GroupWrapperViewModel(groupResult.Group);
                    if (parentGroup != null)
                    {
                        parentGroup.Children.Add(groupWrapper);
                    }
                    else
                    {
                        this.Groups.Add(groupWrapper);
                    }

                    // The wrapper must be in FlatGroups before SelectGroupById runs, or the lookup
                    // would not find it.
                    this.FlatGroups.Add(groupWrapper);
                    this.SelectGroupById(result.Id);
                }
            }

            this.IsBusy = false;
        }

        private void SelectGroupById(string groupId)
        {
            // SingleOrDefault throws if two wrappers share the same id.
            var group = this.FlatGroups.SingleOrDefault(x => x.Group.Id == groupId);
            if (group != null)
            {
                // Ancestors are expanded first so the selected node is visible.
                group.ExpandBranchUntilRoot();
                group.Select();
            }
        }

        protected override bool CloseOKCanExecute()
        {
            return this.SelectedItem != null;
        }

        protected override async void OnViewLoaded()
        {
            await RefreshGroupsAsync();
        }

        private async Task RefreshGroupsAsync()
        {
            this.IsBusy = true;
            this.BusyMessage = SoftwareTexts.T_GroupsAreBeingLoadedPleaseWait;
            // Clearing the selection disables OK and the subgroup command while reloading.
            this.SelectedItem = null;
            this.Groups.Clear();
            this.FlatGroups.Clear();
            var result = await _coralinkService.GetDeviceGroupsAsync(null);
            if (!result.HasError)
            {
                const string guidEmpty = "00000000-0000-0000-0000-000000000000";
                // The roots are the groups whose parent id equals this constant. Their descendants
                // are found recursively.
                BuildTreeRecursive(guidEmpty, this.Groups, this.FlatGroups, result.Groups);
            }
            else
            {
                MessageBoxEx.ShowError(this.View, result.Result.GetText());
            }

            this.IsBusy = false;
        }

        private static void BuildTreeRecursive(string parentId, ICollection<TreeViewItemBase> parentCollection, List<GroupWrapperViewModel> flatList, List<CloudGroup> allGroups)
        {
            // Each call scans the whole list. For A (a root), B (parent A) and C (parent B),
            // flatList gets C, B, A in that order, because each node is added after its subtree.
            var children = allGroups.Where(x => x.ParentGroupId == parentId).ToList();
            foreach (var child in children)
            {
                var childGroupViewModel = new GroupWrapperViewModel(child);
                BuildTreeRecursive(childGroupViewModel.Group.Id, childGroupViewModel.Children, flatList, allGroups);
                parentCollection.Add(childGroupViewModel);
                flatList.Add(childGroupViewModel);
            }
        }

        private GroupWrapperViewModel _selectedItem;
        public GroupWrapperViewModel SelectedItem
        {
            get => _selectedItem;
            set
            {
                // Skips the change event when the same item is assigned again.
                if (value == _selectedItem)
                {
                    return;
                }
                _selectedItem = value;
                RaisePropertyChanged(nameof(this.SelectedItem));
            }
        }
    }
}
