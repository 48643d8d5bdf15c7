/*
 * A view model holding a panel's width and height as grid lengths, plus an observable list of
 * content panels. Both sizes start as one star each, so the panel takes an equal share of the
 * remaining space.
 */
using System.Collections.ObjectModel;
using System.Windows;
using DevExpress.Mvvm;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.Main.Center
{
    public class LayoutCollection : ViewModelBase
    {
        public GridLength PanelWidth
        {
            get { return GetValue<GridLength>(); }
            set
            {
                // GridLength equality compares value and unit, so 1* and 1 pixel count as
                // different and still notify.
                if (PanelWidth == value) return;
                SetValue(value);
                RaisePropertyChanged();
            }
        }

        public GridLength PanelHeight
        {
            get { return GetValue<GridLength>(); }
            set
            {
                if (PanelHeight == value) return;
                SetValue(value);
                RaisePropertyChanged();
            }
        }

        public ObservableCollection<LayoutContentPanel> LayoutContentPanels { get; } = new ObservableCollection<LayoutContentPanel>();

        public LayoutCollection() {
            // Star sizing with value 1: two such panels split the free space half and half.
            PanelWidth = new GridLength(1, GridUnitType.Star);
            PanelHeight = new GridLength(1, GridUnitType.Star);
        }
    }
}
