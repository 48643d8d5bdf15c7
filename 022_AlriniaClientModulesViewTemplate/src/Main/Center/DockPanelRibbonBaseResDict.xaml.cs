/*
 * Loads the XAML resource dictionary and returns the control template stored under one fixed key.
 */
using System.Windows;
using System.Windows.Controls;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.Main.Center
{
    /// <summary>
    /// Interaction logic for DockPanelRibbonBaseResDict.xaml
    /// </summary>
    public partial class DockPanelRibbonBaseResDict : ResourceDictionary
    {
        public static string ControlTemplateKey => "DockPanelRibbonBaseTemplateKey";

        public DockPanelRibbonBaseResDict()
        {
            InitializeComponent();
        }

        public ControlTemplate GetTemplate()
        {
            // The as cast returns null instead of throwing when the entry is not a
            // ControlTemplate.
            return this[ControlTemplateKey] as ControlTemplate;
        }
    }
}
