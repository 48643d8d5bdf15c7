using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Alrinia.Client.Modules.Utils.Common.Logic.Values;
using Alrinia.Client.Modules.ViewTemplates.Common.Logic.Lists;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Base;
using ReactiveUI;

namespace Alrinia.Client.Modules.DataDefinition.FX.View.DataDefinition
{
    /// <summary>
    /// Choice of a data definition version: the user picks a device family, then one of that
    /// family's versions. OK is possible once a version is selected.
    /// </summary>
    public class SelectDataDefinitionViewModel : BaseWindowViewModel
    {
        private readonly Dictionary<ValueDisplayItem, IEnumerable<ValueDisplayItem>> _versionsByFamily;
        private SelectableListBase<ValueDisplayItem> _versionList;

        /// <param name="versionsByFamily">Each device family with its versions, in display order.</param>
        public SelectDataDefinitionViewModel(Dictionary<ValueDisplayItem, IEnumerable<ValueDisplayItem>> versionsByFamily)
        {
            _versionsByFamily = versionsByFamily;

            FamilyList = new SelectableListBase<ValueDisplayItem>();
            foreach (var family in versionsByFamily.Keys)
            {
                FamilyList.Add(family);
            }

            ((INotifyPropertyChanged)FamilyList).PropertyChanged += (sender, args) =>
            {
                if (args.PropertyName == nameof(FamilyList.SelectedItem))
                {
                    UpdateVersionList();
                }
            };

            FamilyList.SelectedItem = FamilyList.FirstOrDefault();
            UpdateVersionList();
        }

        /// <summary>
        /// The device families; the selected one decides the versions offered.
        /// </summary>
        public SelectableListBase<ValueDisplayItem> FamilyList { get; }

        /// <summary>
        /// The versions of the selected family; the first is preselected.
        /// </summary>
        public SelectableListBase<ValueDisplayItem> VersionList
        {
            get => _versionList;
            private set => this.RaiseAndSetIfChanged(ref _versionList, value);
        }

        private void UpdateVersionList()
        {
            var versionList = new SelectableListBase<ValueDisplayItem>();
            if (FamilyList.SelectedItem != null && _versionsByFamily.TryGetValue(FamilyList.SelectedItem, out var versions))
            {
                foreach (var version in versions)
                {
                    versionList.Add(version);
                }
            }

            versionList.SelectedItem = versionList.FirstOrDefault();
            ((INotifyPropertyChanged)versionList).PropertyChanged += (sender, args) =>
            {
                if (args.PropertyName == nameof(versionList.SelectedItem))
                {
                    CanExecuteCloseOk = versionList.SelectedItem != null;
                }
            };

            VersionList = versionList;
            CanExecuteCloseOk = versionList.SelectedItem != null;
        }
    }
}
