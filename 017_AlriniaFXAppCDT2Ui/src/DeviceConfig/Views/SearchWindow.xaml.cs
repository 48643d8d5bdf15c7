/*
 * Handles input for the search window. The search box gets focus on load, Enter runs
 * StartSearchCommand, and double-clicking a result row runs NavigateToSearchResultCommand with
 * that row's menu item. Both commands are checked with CanExecute first, and nothing happens if
 * the DataContext is not a SearchWindowViewModel.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Menu.Search;
using Alrinia.FX.App.CDT2.Ui.Common.Ui;
using Alrinia.FX.App.CDT2.Ui.DeviceConfig.ViewModels;

namespace Alrinia.FX.App.CDT2.Ui.DeviceConfig.Views
{
    public partial class SearchWindow : CDT2WindowBase
    {
        public SearchWindow()
        {
            this.InitializeComponent();
            this.Loaded += this.OnLoaded;
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
           this.SearchTextBox.Focus();
        }
        
        private void SearchTextBox_OnKeyDown(object sender, KeyEventArgs e)
        {
            // Only Return starts a search; other keys return at once.
            if (e.Key != Key.Return)
            {
                return;
            }

            var searchWindowViewModel = this.DataContext as SearchWindowViewModel;

            // The comparison with true treats a missing view model (null) as "cannot execute".
            if (searchWindowViewModel?.StartSearchCommand.CanExecute(null) == true)
            {
                searchWindowViewModel.StartSearchCommand.Execute(null);
            }
        }

        private void SearchResultRowDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Senders that are not rows, or rows whose item is not a SearchResultItem, are
            // ignored.
            var row = sender as DataGridRow;
            var searchResultItem = row?.DataContext as SearchResultItem;
            if (searchResultItem != null)
            {
                var menuItem = searchResultItem.MenuItem;
                var searchWindowViewModel = this.DataContext as SearchWindowViewModel;
                if (searchWindowViewModel?.NavigateToSearchResultCommand.CanExecute(menuItem) == true)
                {
                    searchWindowViewModel.NavigateToSearchResultCommand.Execute(menuItem);
                }
            }
        }
    }
}
