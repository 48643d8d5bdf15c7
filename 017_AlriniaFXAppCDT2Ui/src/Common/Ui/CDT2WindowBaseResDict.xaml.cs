using System.Windows;
using System.Windows.Controls;

namespace Alrinia.FX.App.CDT2.Ui.Common.Ui
{
    /// <summary>
    /// Template and style of <see cref="CDT2WindowBase"/>; each window takes them from its own instance.
    /// </summary>
    public partial class CDT2WindowBaseResDict : ResourceDictionary
    {
        public CDT2WindowBaseResDict()
        {
            InitializeComponent();
        }

        public ControlTemplate GetTemplate()
        {
            return (ControlTemplate)this["CDT2WindowBaseTemplate"];
        }

        public Style GetStyle()
        {
            return (Style)this["CDT2WindowBaseStyle"];
        }
    }
}
