/*
 * A user control that keeps an observable list of ribbon categories and takes its look from a
 * control template loaded from a resource dictionary. Binding or setting the single Category
 * property feeds that list: the change callback removes the old category and adds the new one. The
 * constructor creates the list before it assigns the template.
 */
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Main.Ribbon;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.Main.Center
{
    public class DockPanelRibbonBase : UserControl
    {
        public static readonly DependencyProperty CategoryProperty =
            DependencyProperty.Register(
                name: "Category", 
                propertyType: typeof(Category), 
                ownerType: typeof(DockPanelRibbonBase), 
                typeMetadata: new PropertyMetadata(null, (o, args) =>
                { 
                    // A change from category A to B removes A and adds B; setting null only
                    // removes, and a first value only adds.
                    if (args.OldValue != null) ((DockPanelRibbonBase) o).Categories.Remove((Category)args.OldValue);
                    if (args.NewValue != null) ((DockPanelRibbonBase) o).Categories.Add((Category)args.NewValue);
                }));
        public Category Category
        {
            get => (Category)GetValue(CategoryProperty);
            set => SetValue(CategoryProperty, value);
        }

        public static readonly DependencyProperty CategoriesProperty =
            DependencyProperty.Register("Categories", typeof(ObservableCollection<Category>), typeof(DockPanelRibbonBase), new PropertyMetadata(null));
        public ObservableCollection<Category> Categories
        {
            get => (ObservableCollection<Category>)GetValue(CategoriesProperty);
            private set => SetValue(CategoriesProperty, value);
        }

        public DockPanelRibbonBase()
        {
            // Each instance gets its own list, since the metadata default is null; the Category
            // callback needs it to exist.
            Categories = new ObservableCollection<Category>();
            // The as cast in GetTemplate gives null here when the keyed entry is not a
            // ControlTemplate.
            Template = new DockPanelRibbonBaseResDict().GetTemplate();
        }
    }
}
