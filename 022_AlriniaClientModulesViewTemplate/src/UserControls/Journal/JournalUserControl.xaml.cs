/*
 * Journal grid view for a JournalViewModel. When the data context changes, it moves its handlers
 * from the old view model to the new one. It rebuilds the grid's filter criteria whenever one of
 * the three Show flags changes. After each change to Items, it scrolls the table to the selected
 * item if ScrollIntoView is set.
 */
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Data.Filtering;
using GalaSoft.MvvmLight;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.UserControls.Journal
{
    /// <summary>
    /// Logik für JournalUserControl.xaml
    /// </summary>
    public partial class JournalUserControl : UserControl
    {
        private JournalViewModel _vm;

        public JournalUserControl()
        {
            InitializeComponent();
            DataContextChanged += OnDataContextChanged;
        }

        /// <summary>
        /// Unsubscribing from the previous view model first stops a replaced context from still
        /// driving this control.
        /// </summary>
        private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (_vm != null)
            {
                _vm.Items.CollectionChanged -= MessagesOnCollectionChanged;
                _vm.PropertyChanged -= VmOnPropertyChanged;
            }

            // Any context that is not a journal leaves _vm null with no handler attached, which
            // matters because the handlers read _vm without a null check.
            if (DataContext == null || !(DataContext is JournalViewModel))
            {
                _vm = null;
                return;
            }

            _vm = (JournalViewModel)DataContext;
            _vm.Items.CollectionChanged += MessagesOnCollectionChanged;
            _vm.PropertyChanged += VmOnPropertyChanged;
        }


        private void VmOnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(JournalViewModel.ShowErrors):
                case nameof(JournalViewModel.ShowWarnings):
                case nameof(JournalViewModel.ShowInfos):
                    UpdateFilter();
                    break;
            }
        }

        /// <summary>
        /// Builds an Or with one equality test per enabled type; for example, ShowInfos and
        /// ShowErrors on gives Info or Error, which hides warnings.
        /// </summary>
        private void UpdateFilter()
        {
            var groupFilter = new GroupOperator { OperatorType = GroupOperatorType.Or };


            if (_vm.ShowInfos)
                groupFilter.Operands.Add(new BinaryOperator(nameof(JournalItem.JournalItemTypeString), nameof(JournalItemType.Info)));

            if (_vm.ShowWarnings)
                groupFilter.Operands.Add(new BinaryOperator(nameof(JournalItem.JournalItemTypeString), nameof(JournalItemType.Warning)));

            if (_vm.ShowErrors)
                groupFilter.Operands.Add(new BinaryOperator(nameof(JournalItem.JournalItemTypeString), nameof(JournalItemType.Error)));

            // An enum's text is never empty, so this test matches nothing, and turning off every
            // flag hides every row.
            if (groupFilter.Operands.Count == 0)
                groupFilter.Operands.Add(new BinaryOperator(nameof(JournalItem.JournalItemTypeString), string.Empty));

            GridControl1.FilterCriteria = groupFilter;
        }

        /// <summary>
        /// Scrolls to the current selection, not to the entry that was just added, and only when
        /// both conditions hold.
        /// </summary>
        private void MessagesOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (_vm.SelectedItem != null && _vm.ScrollIntoView)
            {
                TableView1.ScrollIntoView(_vm.SelectedItem);
            }
        }
    }
}
