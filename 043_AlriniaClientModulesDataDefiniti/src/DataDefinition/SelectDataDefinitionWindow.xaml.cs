using Alrinia.Client.Modules.ViewTemplates.FX.View.Base;

namespace Alrinia.Client.Modules.DataDefinition.FX.View.DataDefinition
{
    /// <summary>
    /// Interaction logic for SelectDataDefinitionWindow.xaml: family and version lists of a
    /// SelectDataDefinitionViewModel.
    /// </summary>
    public partial class SelectDataDefinitionWindow : BaseWindowCard
    {
        public SelectDataDefinitionWindow()
        {
            InitializeComponent();
        }
    }
}
