/*
 * Gives each document tab automation IDs that come from the AutomationId of the tab header's
 * StackPanel. When that panel loads, the code walks up a fixed chain of DevExpress template parts
 * to the tab caption grid. From there it tags both the owning DocumentPaneItem and the tab's close
 * button. If any step of the chain has a different type, nothing is set.
 */
using System.Linq;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using Alrinia.FX.App.CDT2.Ui.Common.Ui;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Core.Native;
using DevExpress.Xpf.Docking;

namespace Alrinia.FX.App.CDT2.Ui.Device.Views
{
    public partial class DeviceLayoutControl : DockDocumentControlBase
    {
        public DeviceLayoutControl()
        {
            this.InitializeComponent();
        }

        private void TabHeaderStackPanelOnLoaded(object sender, RoutedEventArgs e)
        {
            if (sender is StackPanel stackPanel)
            {
                // The panel's AutomationId is the base for both derived IDs. If it is null,
                // interpolation inserts an empty string, which gives "DocumentPaneItem_" and
                // "_CloseButton".
                object automationIdObj = stackPanel.GetValue(AutomationProperties.AutomationIdProperty);

                if (stackPanel.TemplatedParent is ContentPresenter contentPresenter)
                {
                    if (contentPresenter.Parent is SplitLayoutPanel splitLayoutPanel)
                    {
                        if (splitLayoutPanel.TemplatedParent is TemplatedTabCaptionControl tabCaptionControl)
                        {
                            if (tabCaptionControl.Parent is Grid grid)
                            {
                                UIElementCollection gridChildren = grid.Children;

                                // At least two children are required because the close-button
                                // control is expected at index 1. This check also guards the
                                // DocumentPaneItem assignment nested inside it.
                                if (gridChildren is {Count: >= 2})
                                {
                                    if (grid.Parent is TabHeaderTransformPanel tabHeaderTransformPanel)
                                    {
                                        // Set the AutomationId property for DocumentPaneItem that contains the TabHeaderLayoutPanel
                                        if (tabHeaderTransformPanel.Parent is Grid tabHeaderLayoutPanel)
                                        {
                                            if (tabHeaderLayoutPanel.TemplatedParent is DocumentPaneItem documentPaneItem)
                                            {
                                                // For example, a header panel with AutomationId
                                                // "Device1" gives the pane item
                                                // "DocumentPaneItem_Device1" and its close button
                                                // "Device1_CloseButton".
                                                documentPaneItem.SetValue(AutomationProperties.AutomationIdProperty,
                                                    $"DocumentPaneItem_{automationIdObj}");
                                            }
                                        }
                                    }

                                    // Set the AutomationId property for the close button that is in DocumentTabHeaderControlBoxControl
                                    if (gridChildren[1] is DocumentTabHeaderControlBoxControl
                                        documentTabHeaderControlBoxControl)
                                    {
                                        // Only the first ControlBoxButton among the control box's
                                        // visual children is tagged. If there is none, the
                                        // null-conditional call below does nothing.
                                        DependencyObject item = documentTabHeaderControlBoxControl.VisualChildren(false).FirstOrDefault(y => y is ControlBoxButton);

                                        item?.SetValue(AutomationProperties.AutomationIdProperty,
                                            $"{automationIdObj}_CloseButton");
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
