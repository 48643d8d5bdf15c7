/*
 * A ribbon category: an observable list of pages, filled once from the constructor arguments, and
 * an overridable Dispose that does nothing here.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using GalaSoft.MvvmLight;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.Main.Ribbon
{
    public class Category : ViewModelBase, IDisposable
    {
        public ObservableCollection<Page> Pages { get; }

        public Category(params Page[] pages)
        {
            Pages = new ObservableCollection<Page>(pages);
        }

        public void SelectFirstPage()
        {
            // First throws InvalidOperationException when the category has no pages.
            Pages.First().IsSelected = true;
        }
        public virtual void Dispose()
        {
        }
    }
}
