/*
 * Code-behind of the search window. It focuses the search box once the window has loaded, starts a
 * search when Return is pressed in that box, and navigates to a result's menu item when its row is
 * double-clicked. Both actions go through commands on the SearchViewModel held by the
 * SearchWindowViewModel data context, and each runs only when its command reports that it can
 * execute.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Menu.MenuItems;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Menu.Search;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Base;

namespace Alrinia.Client.Modules.DataDefinition.FX.View.Menu.Search
{
    public partial class SearchWindow : BaseWindowCard
    {
        public SearchWindow()
        {
            InitializeComponent();

            Loaded += OnLoaded;
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            SearchTextBox.Focus();
        }

        private void SearchTextBox_OnKeyDown(object sender, KeyEventArgs e)
        {
            // Other keys are left to the text box's normal handling.
            if (e.Key != Key.Return)
            {
                return;
            }

            if (DataContext is not SearchWindowViewModel viewModel)
            {
                return;
            }

            if (viewModel.SearchViewModel.StartSearchCommand.GetCanExecute())
            {
                // The returned observable is subscribed to and the subscription is disposed at
                // once, since no result is observed here.
                viewModel.SearchViewModel.StartSearchCommand.Execute().Subscribe().Dispose();
            }
        }

        private void SearchResultRowDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // The row is the event sender. Rows whose item is not a SearchResultItem are ignored.
            if ((sender as DataGridRow)?.DataContext is not SearchResultItem searchResultItem)
            {
                return;
            }

            var param = searchResultItem.MenuItem;

            if (DataContext is SearchWindowViewModel viewModel)
            {
                if (viewModel.SearchViewModel.NavigateToSearchResultCommand.GetCanExecute())
                {
                    viewModel.SearchViewModel.NavigateToSearchResultCommand.Execute(param)
                        .Subscribe()
                        .Dispose();
                }
            }
        }
    }
}
