/*
 * Hosts the monitor window for one fieldbus protocol: it restores the window layout on
 * construction, saves it on closing, and sends an opened or closed usage event for the protocol.
 * It also gives test automation access to the process-image controls by their automation IDs.
 * GetElements walks the visual tree to find the input or output container, then collects every
 * descendant whose automation ID starts with "XData". The TestAutomationId overloads build an ID
 * such as "XDataValue_O3_2" and then read, set, toggle or execute the matching control on the
 * window's Dispatcher thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Helper;
using Alrinia.Common.Statistics.Enums;
using Alrinia.Common.Statistics.Events;
using Alrinia.FX.App.CDT2.Ui.Monitors.ViewModels;
using Alrinia.FX.App.Common.Ui.Window.Base;
using Alrinia.FX.App.Common.Ui.Window.Layout;
using Xceed.Wpf.Toolkit;
using DragEventArgs = System.Windows.DragEventArgs;
using DataFormats = System.Windows.DataFormats;
using WindowLayoutManager = Alrinia.FX.App.Common.Ui.Window.Layout.WindowLayoutManager;
using Alrinia.Client.Modules.Statistics.Common.Logic;
using Alrinia.Client.Modules.Statistics.Common.Logic.Enums;
using Alrinia.Client.Modules.Statistics.Common.Logic.Models;
using Alrinia.Client.Modules.ViewTemplates.Common.Logic;

namespace Alrinia.FX.App.CDT2.Ui.Monitors.Views
{
    /// <summary>
    /// Interaction logic for FieldbusMonitorView.xaml
    /// </summary>
    public partial class FieldbusMonitorView
    {
        /// <summary>
        /// Name of nested control hosting images (output).
        /// </summary>
        private readonly string _imageOutName = "ItemsControl_OUT";

        /// <summary>
        /// Name of nested control hosting images (input).
        /// </summary>
        private readonly string _imageInName = "ItemsControl_IN";

        /// <summary>
        /// Prefix of ID's of specific controls to be addressed.
        /// </summary>
        private readonly string _idNamePrefix = "XData";

        /// <summary>
        /// Container for protocol
        /// </summary>
        private readonly FieldbusType _fieldbusType;

        /// <summary>
        /// Initializes a new instance of the <see cref="FieldbusMonitorView"/> class.
        /// </summary>
        public FieldbusMonitorView(FieldbusType fbusType)
        {
            // The protocol is stored first because the Loaded and Closing handlers use it to
            // choose which usage event to send.
            _fieldbusType = fbusType;

            InitializeComponent();

            Loaded += OnLoaded;
            Closing += OnClosing;

            // The window name becomes the enum's text, for example "ModbusTcp", and is assigned
            // before the saved layout is loaded.
            Name = fbusType.ToString();
            
            ViewModelLocator.Instance.WindowLayoutManager.Load(this, true);
            
        }
        
        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            UpdateUsageStatistics(true);
        }

		/// <summary>
        /// WINDOW CLOSING HANDLER:
        /// Saves the window layout to the settings and reports the view as closed.
        /// </summary>
		private void OnClosing(object sender, CancelEventArgs e)
        {
			// Detaching here means any later Closing event on this instance will not save the
			// layout or send a second closed event.
			Closing -= OnClosing;
			var windowLayoutManager = ViewModelLocator.Instance.WindowLayoutManager;
            windowLayoutManager.Save(this);
			// This runs after Save so the layouts written back to the settings include this
			// window's current layout.
			ViewModelLocator.Instance.Settings.WindowLayouts = windowLayoutManager.GetLayouts();
			UpdateUsageStatistics(false);
		}

        private void UpdateUsageStatistics(bool opened)
        {
            // ModbusTcp and ModbusRtu report the same view. Any other protocol throws
            // ArgumentOutOfRangeException, which escapes from the Loaded or Closing handler that
            // called this method.
            switch (_fieldbusType)
            {
				case FieldbusType.ModbusTcp:
                case FieldbusType.ModbusRtu:
					AlriniaStatisticsLogger.SendEvent(new ViewUsageEvent(AlriniaView.CdtBusControlModbus, Guid.ToString(), opened));
					break;
				case FieldbusType.Profibus:
					AlriniaStatisticsLogger.SendEvent(new ViewUsageEvent(AlriniaView.CdtBusControlProfibus, Guid.ToString(), opened));
					break;
				case FieldbusType.Profinet:
					AlriniaStatisticsLogger.SendEvent(new ViewUsageEvent(AlriniaView.CdtBusControlProfinet, Guid.ToString(), opened));
					break;
				case FieldbusType.EthernetIp:
					AlriniaStatisticsLogger.SendEvent(new ViewUsageEvent(AlriniaView.CdtBusControlEthernetIp, Guid.ToString(), opened));
					break;
				case FieldbusType.Hart:
					AlriniaStatisticsLogger.SendEvent(new ViewUsageEvent(AlriniaView.CdtBusControlHart, Guid.ToString(), opened));
					break;
				case FieldbusType.Script:
					AlriniaStatisticsLogger.SendEvent(new ViewUsageEvent(AlriniaView.CdtBusControlScript, Guid.ToString(), opened));
					break;
				default:
					throw new ArgumentOutOfRangeException();
            }
        }

        private void OnDeviceItemMouseDown(object sender, MouseButtonEventArgs e)
        {
            // Clicking an Expander inside a list entry selects the ListBoxItem that contains it;
            // when no such ancestor is found, the selection is left unchanged.
            var listBoxItem = VisualTreeHelpers.FindAncestor(sender as Expander, typeof(ListBoxItem)) as ListBoxItem;
            if (listBoxItem != null)
            {
                listBoxItem.IsSelected = true;
            }
        }

        private void SaveOnClick(object sender, RoutedEventArgs e)
        {
            // Writes the dock layout to a fixed "layout.xml" on the user's desktop, which is the
            // same file LoadOnClick reads back.
            DockLayoutManager1.SaveLayoutToXml(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), "layout.xml"));
        }

        private void LoadOnClick(object sender, RoutedEventArgs e)
        {
            DockLayoutManager1.RestoreLayoutFromXml(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), "layout.xml"));
        }

        private void MoveTest_OnDrop(object sender, DragEventArgs e)
        {
            // The drop is ignored when the sender is not a ContentControl or its DataContext is
            // not a FieldbusMonitorViewModel.
            if (!GetViewModel(sender, out var viewModel))
            {
                return;
            }

            // For a drop that carries no file list, GetData returns null and that null is passed
            // on to the view model.
            viewModel.MoveTestOnDragOver((string[])e.Data.GetData(DataFormats.FileDrop));
        }

        private bool GetViewModel(object sender, out FieldbusMonitorViewModel viewModel)
        {
            var control = sender as ContentControl;
            viewModel = control?.DataContext as FieldbusMonitorViewModel;
            return viewModel != null;
        }

        /// <summary>
        /// Returns list of all Automation ID's of all relevant images.
        /// </summary>
        public List<string> GetAutomationIdInfo()
        {
            var retList = new List<string>();

            // Appends a header and a blank line, then one line per element in the form "ID padded
            // to 20 characters, runtime type", for example "XDataValue_O3        ,
            // System.Windows.Controls.TextBlock", and ends with a blank line.
            void AddSection(string inOut, string name)
            {
                retList.Add("Automation ID's in " + inOut + " process image ('" + name + "'):");
                retList.Add("");
                retList.AddRange(GetElements(name, _idNamePrefix).Select(d => $"{d.Key,-20}, {d.Value.GetType()}"));
                retList.Add("");
            }

            retList.Add("XData..._O...    = ID's in output process image");
            retList.Add("XData..._I...    = ID's in input process image");
            retList.Add("");
            retList.Add("Definition for example for output process image:");
            retList.Add("");
            retList.Add("XDataGrid..._Ox  = Highest 'Grid' control in data block [x]");
            retList.Add("XDataButton_Ox_y = ToggleButton of Bit y in data block [x]");
            retList.Add("XDataValue_Ox_y  = 1-bit value (0 or 1) of bit y in data block [x]");
            retList.Add("XDataValue_Ox    = 8- or 16-bit value of data block [x]");
            retList.Add("XDataButton_Ox   = Button 'OK' of data block [x]");
            retList.Add("XDataCancel_Ox   = Button 'Cancel' of data block [x]");
            retList.Add("");

            AddSection("OUTPUT", _imageOutName);
            AddSection("INPUT", _imageInName);

            return retList;
        }

        /// <summary>
        /// Returns value of one specific image element.
        /// cmd can contain also value (appended after '=').
        /// The syntax of the command is (no case sensitivity):
        /// B_XA_Y     = Button of block (A) in the input (X = I) or output process image (X = O) of bit Y
        /// V_XA_Y     = Value of block (A) in the input (X = I) or output process image (X = O) of bit Y
        /// V_XA       = Value of block (A) in the input (X = I) or output process image (X = O)
        /// C_XA       = Cancel button of block (A)
        /// </summary>
        public string TestAutomationId(string cmd)
        {
            // A null or empty command returns null without touching the Dispatcher.
            if (string.IsNullOrEmpty(cmd))
            {
                return null;
            }

            return Dispatcher.Invoke(() => 
            {
                string value = null;

                // Example: "v_o3_2 = 1" splits into the ID "v_o3_2" and the value "1", and the ID
                // parts become ["v", "o3", "2"]. Without an "=" the value stays null, so the
                // element is only read.
                var parts = cmd.Split('=');
                var idName = parts[0].Trim();
                if (parts.Length > 1)
                {
                    value = parts[1].Trim();
                }
                var smallParts = idName.Split('_');
                var blockType = smallParts[0].ToUpper();
                // The input image is chosen only when the second part starts with an uppercase
                // "I"; "o3" or a lowercase "i3" both select the output image.
                var input = smallParts[1].StartsWith("I");
                // The digits after the first character give the block number, so "o3" gives 3.
                // Non-numeric text makes int.Parse throw FormatException, and an ID with no "_"
                // throws IndexOutOfRangeException.
                var blockNumber = int.Parse(smallParts[1].Substring(1));
                // Without a third part the bit index is -1, which the other overload treats as a
                // whole-block element.
                var bitIndex = (smallParts.Length > 2) ? int.Parse(smallParts[2]) : -1;

                // Only the first letter of the type part matters, so "V", "Value" and "v" all mean
                // value. Any other letter reaches the default case and throws ArgumentException.
                if (blockType.StartsWith("V"))
                {
                    blockType = "XDATAVALUE";
                }
                else if (blockType.StartsWith("B"))
                {
                    blockType = "XDATABUTTON";
                }
                else if (blockType.StartsWith("C"))
                {
                    blockType = "XDATACANCEL";
                }

                string elementType;
                switch (blockType)
                {
                    case "XDATAVALUE": elementType = "v"; break;
                    case "XDATABUTTON": elementType = "b"; break;
                    case "XDATACANCEL": elementType = "c"; break;
                    default:
                        throw new ArgumentException("Invalid command: " + cmd);
                }

                // This call already runs on the Dispatcher thread, so the nested Dispatcher.Invoke
                // in the overload runs immediately.
                return TestAutomationId(input, blockNumber, bitIndex, elementType, value);
            } );
        }

       /// <summary>
        /// Returns value of one specific image element. Optional parameter value is used to set the value of the element.
        /// </summary>
        public string TestAutomationId(bool isInput, int blockNumber,
            int bitIndex = -1, string elementType = "v", string value = null)
        {
            return Dispatcher.Invoke(() => 
            {
                // Lowercasing lets callers pass "V", "B" or "C" as well.
                elementType = elementType.ToLower();
                var isBit = (bitIndex >= 0);
                var isButtonElement = (elementType == "b" || elementType == "c");
                var isStringElement = (elementType == "v");
                var isSetValue = (value != null);
                string idName;

                switch (elementType)
                {
                    case "b": idName = "XDataButton_"; break;
                    case "c": idName = "XDataCancel_"; break;
                    case "v": idName = "XDataValue_"; break;
                    default:
                        throw new ArgumentException("Invalid element type");
                }

                // Example: output image, block 3, bit 2, type "v" gives "XDataValue_O3_2"; with
                // bitIndex -1 it gives "XDataValue_O3".
                idName = idName + (isInput ? "I" : "O") + blockNumber + (isBit ? "_" + bitIndex : "");

                var ioControlName = isInput ? _imageInName : _imageOutName;

                // The dictionary is rebuilt from the visual tree on every call, so it matches the
                // controls that exist at that moment.
                var dict = GetElements(ioControlName, _idNamePrefix);

                // A bit button is a ToggleButton whose IsChecked is inverted (a null state stays
                // null), and the passed value is returned unchanged. A bit value is read from a
                // TextBlock, and any value passed for it is replaced by the displayed text.
                if (isBit)
                {
                    if (isButtonElement)
                    {
                        if (GetElement(dict, idName, out ToggleButton btn))
                        {
                            btn.IsChecked = !btn.IsChecked;
                        }
                    }
                    else if (isStringElement && GetElement(dict, idName, out TextBlock textBlock))
                    {
                        value = textBlock.Text;
                    }
                }
                else if (isButtonElement)
                {
                    if (GetElement(dict, idName, out Button btn))
                    {
                        // The whole-block OK or Cancel button is triggered by executing its
                        // Command with its CommandParameter rather than by raising Click.
                        btn.Dispatcher.Invoke(() => btn.Command.Execute(btn.CommandParameter));
                    }
                }
                else if (GetElement(dict, idName, out DependencyObject dependencyObject))
                {
                    // TextBlock, IntegerUpDown and ComboBox are the only types handled; for any
                    // other type the value is returned as passed.
                    if (dependencyObject as TextBlock is { } textBlock)
                    {
                        if (isSetValue)
                        {
                            textBlock.Text = value;
                        }
                        else
                        {
                            value = textBlock.Text;
                        }
                    }
                    else if (dependencyObject as IntegerUpDown is { } integerUpDown)
                    {
                        if (isSetValue)
                        {
                            // Text that fails to parse leaves newValue at 0, so "abc" sets the
                            // control to 0.
                            int.TryParse(value, out int newValue);
                            integerUpDown.Value = newValue;
                        }
                        else
                        {
                            // An empty IntegerUpDown has a null Value, which is returned as an
                            // empty string.
                            value = integerUpDown.Value.ToString();
                        }
                    }
                    else if (dependencyObject as ComboBox is { } comboBox)
                    {
                        if (isSetValue)
                        {
                            int.TryParse(value, out int newValue);
                            // The parsed number is used as the selection index; -1 clears the
                            // selection, and unparsable text selects index 0.
                            comboBox.SelectedIndex = newValue;
                        }
                        else
                        {
                            value = comboBox.SelectedIndex.ToString();
                        }
                    }
                }

                // Returns the text that was read, or the value passed in when the element was set
                // or toggled. Returns null when nothing was read and no value was given, including
                // when no control matched.
                return value;
            } );
        }

        private Dictionary<string, DependencyObject> GetElements(string baseControlName, string idNamePrefix)
        {
            // When the named container is not in the visual tree, the returned dictionary is empty
            // and every lookup fails.
            var baseControl = FindElementByAutomationId(this, baseControlName);
            var dict = new Dictionary<string, DependencyObject>();
            if (baseControl != null)
            {
                var elements = FindElementsByAutomationId(baseControl, idNamePrefix);
                foreach (var element in elements)
                {
                    var automationId = AutomationProperties.GetAutomationId(element);
                    // Assigning through the indexer means that for duplicate automation IDs, the
                    // element found later in the traversal replaces the earlier one.
                    dict[automationId] = element;
                }
            }

            return dict;
        }

        /// <summary>
        /// Succeeds only when the ID is present and the stored object is of type T; otherwise
        /// element is null and false is returned.
        /// </summary>
        private bool GetElement<T>(Dictionary<string, DependencyObject> dict, string id, out T element) where T : DependencyObject
        {
            element = null;

            if (dict.TryGetValue(id, out var dependencyObject))
            {
                if (dependencyObject as T is { } ele)
                {
                    element = ele;
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Depth-first, pre-order search: a child's whole subtree is searched before its next
        /// sibling, and the first match is returned. Returns null when nothing matches.
        /// </summary>
        private static DependencyObject FindElementByAutomationId(DependencyObject parent, string automationId)
        {
            // Schleife über die Kinder des aktuellen Objekts
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(parent); i++)
            {
                var child = VisualTreeHelper.GetChild(parent, i);

                // Prüfen, ob AutomationID übereinstimmt
                if (AutomationProperties.GetAutomationId(child) == automationId)
                {
                    return child;
                }

                // Rekursives Durchsuchen der Unterelemente
                child = FindElementByAutomationId(child, automationId);
                if (child != null)
                {
                    return child;
                }
            }
            return null;
        }

        /// <summary>
        /// Collects every descendant whose automation ID begins with the prefix, including matches
        /// nested beneath another match, in depth-first pre-order.
        /// </summary>
        private static List<DependencyObject> FindElementsByAutomationId(DependencyObject parent, string automationId)
        {
            var resList = new List<DependencyObject>();
            // Schleife über die Kinder des aktuellen Objekts
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(parent); i++)
            {
                var child = VisualTreeHelper.GetChild(parent, i);

                // Prüfen, ob AutomationID übereinstimmt
                if (AutomationProperties.GetAutomationId(child).StartsWith(automationId))
                {
                    resList.Add(child);
                }

                // Rekursives Durchsuchen der Unterelemente
                var resList2 = FindElementsByAutomationId(child, automationId);

                if (resList2 != null)
                {
                    resList.AddRange(resList2);
                }
            }
            return resList;
        }
    }
}
