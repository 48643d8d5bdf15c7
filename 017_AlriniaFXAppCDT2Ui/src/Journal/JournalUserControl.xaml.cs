/*
 * Code-behind for the journal grid. It connects to a JournalViewModel when the DataContext is set
 * and disconnects when the DataContext becomes null or the view model raises DisposeView. It
 * rebuilds the grid's message-type filter when a Show flag or the language changes. It scrolls the
 * grid to the selected message whenever the item list changes. It forwards double-clicked rows to
 * the view model.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DevExpress.Data.Filtering;
using DevExpress.Xpf.Grid;
using SciChart.Core.Extensions;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using DevExpress.Xpf.Core;

namespace Alrinia.FX.App.CDT2.Ui.Journal {

    public partial class JournalUserControl {
        
        /// <summary>
        /// This is the view model whose events are currently attached, or null after the
        /// DataContext is cleared.
        /// </summary>
        private JournalViewModel _vm;

        public JournalUserControl()
        {
            InitializeComponent();
            DataContextChanged += OnDataContextChanged;
        }

        /// <summary>
        /// A null DataContext detaches every subscription before the field is cleared. Any type
        /// other than JournalViewModel throws.
        /// </summary>
        private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e) {
            if (DataContext == null) {
                VmOnDisposeView(this, EventArgs.Empty);
                _vm = null;
                return;
            }

            if (!(DataContext is JournalViewModel viewModel)) {
                throw new Exception("Wrong ViewModel Type in JournalUserControl");
            }
            _vm = viewModel;
            _vm.Items.CollectionChanged += MessagesOnCollectionChanged;
            _vm.PropertyChanged += VmOnPropertyChanged;
            _vm.DisposeView += VmOnDisposeView;
            LocalizationService.Instance.LanguageChanged += InstanceOnLanguageChanged;
        }

        private void InstanceOnLanguageChanged(object sender, EventArgs e) {
            foreach (var message in _vm.Items) {
                // Raising this change makes the grid read the type text again in the new language
                // before the filter is rebuilt with the same new strings.
                message.RaisePropertyChanged(() => message.MessageTypeString);
            }
            UpdateFilter();
        }

        private void VmOnDisposeView(object sender, EventArgs e) {
            _vm.DisposeView -= VmOnDisposeView;
            _vm.Items.CollectionChanged -= MessagesOnCollectionChanged;
            _vm.PropertyChanged -= VmOnPropertyChanged;
            LocalizationService.Instance.LanguageChanged -= InstanceOnLanguageChanged;
        }

        private void VmOnPropertyChanged(object sender, PropertyChangedEventArgs e) {
            switch (e.PropertyName)
            {
                case "ShowErrors":
                case "ShowWarnings":
                case "ShowInfos":
                    UpdateFilter();
                    break;
            }
        }

        /// <summary>
        /// The filter ORs one equality test for each visible message type. For example, with
        /// ShowInfos and ShowErrors on it becomes "MessageTypeString = info text OR
        /// MessageTypeString = error text". It compares against localized text, so it must be
        /// rebuilt whenever the language changes.
        /// </summary>
        private void UpdateFilter() {
            GridControl1.ClearColumnFilter("MessageTypeString");
            var groupOperator = new GroupOperator { OperatorType = GroupOperatorType.Or };
            if (_vm.ShowInfos) {
                groupOperator.Operands.Add(new BinaryOperator("MessageTypeString", SoftwareTexts.T_Info_Information_364));
            }
            if (_vm.ShowWarnings) {
                groupOperator.Operands.Add(new BinaryOperator("MessageTypeString", SoftwareTexts.T_Warning));
            }
            if (_vm.ShowErrors) {
                groupOperator.Operands.Add(new BinaryOperator("MessageTypeString", SoftwareTexts.T_Error));
            }
            // When all three types are hidden, one comparison with an empty string replaces the
            // empty OR group.
            if (groupOperator.Operands.Count == 0) {
                groupOperator.Operands.Add(new BinaryOperator("MessageTypeString", string.Empty));
            }
            GridControl1.FilterCriteria = groupOperator;
        }

        /// <summary>
        /// The view model subscribed to Items in its own constructor, so its handler runs before
        /// this one and has already moved SelectedMessage to the newest entry.
        /// </summary>
        private void MessagesOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (_vm.SelectedMessage is not null) {
                TableView1.ScrollIntoView(_vm.SelectedMessage);
            }
        }

        private async void GridControl1_OnMouseDoubleClick(object sender, MouseButtonEventArgs e) {
            var i = TableView1.GetRowHandleByMouseEventArgs(e);
            // int.MinValue is the grid's invalid row handle, meaning the click did not land on a
            // row.
            if (i == int.MinValue) {
                return;
            }
            var item = await GridControl1.GetRowAsync(i);
            // A row that is not a JournalItem is passed on as null.
            _vm.InvokeDoubleClick(item as JournalItem);
        }
    }
}
