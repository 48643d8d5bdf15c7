/*
 * Builds the settings editor at runtime from the view model's groups and settings: one tab per
 * group, and in it one grid row per setting with a name label, an editing control and a unit
 * label. Each control is bound two-way to the ShadowValue of that setting, addressed by its index
 * in SettingCollection. On Loaded the view subscribes to adapter changes, has the view model
 * rebuild settings that Unloaded disposed, and builds the tabs. On Unloaded it unsubscribes and
 * disposes the settings, and each adapter change rebuilds the tabs. Init links view and view model
 * both ways.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Markup;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus;
using ComboBox = System.Windows.Controls.ComboBox;
namespace Alrinia.Client.Modules.Fieldbus.FX.View.Settings {
    /// <summary>
    /// View of set and get settings of a fieldbus.
    /// </summary>
    public partial class SettingsView {
        /// <summary>
        /// ViewModel.
        /// </summary>
        public SettingsViewModel ViewModel {get; set; }

        /// <summary>
        /// Returns the used fieldbus.
        /// </summary>
        public IFieldbus Fieldbus {
            get {
                var m = ViewModel;
                // Returns null when either the view model or its FbusSettings is missing.
                if(m?.FbusSettings == null)
                    return null;
                else
                    return m.FbusSettings.Fieldbus;
            }
        }

        /// <summary>
        /// True if last operation fails, else false
        /// </summary>
        public bool HasError {
            get {
                var m = ViewModel;
                // A missing view model counts as an error, as the view model's own HasError does
                // for missing FbusSettings.
                if(m == null)
                    return true;
                else
                    return m.HasError;
            }
        }

        /// <summary>
        /// Filled in CreateSettings with one entry per combo box made for a setting with a
        /// ValueList.
        /// </summary>
        private readonly Dictionary<ComboBox, Setting> _listings = new Dictionary<ComboBox, Setting>();

        /// <summary> 
        /// Constructor
        /// </summary>
        /// <param name="viewModel">A instance of SettingsViewModel</param>
        public SettingsView(SettingsViewModel viewModel) {
            Init(viewModel);
        }

        public SettingsView(IFieldbus fieldbus, string settingFolder, SavedSettings optionalSavedSettings = null) {
            // With a null fieldbus the view model makes no FbusSettings, and CreateSettings on
            // Loaded would then fail reading its collections.
            Init(new SettingsViewModel(fieldbus, settingFolder, optionalSavedSettings));
        }

        public SettingsView(FieldbusType fieldbusType, string settingFolder, SavedSettings optionalSavedSettings = null) {
            // An Undefined fieldbusType likewise leaves FbusSettings null.
            Init(new SettingsViewModel(fieldbusType, settingFolder, optionalSavedSettings));
        }

        private void Init(SettingsViewModel viewModel) {
            // XAML parts must exist before the view model is attached. Setting View lets the view
            // model reach this view, and DataContext makes the XAML bindings resolve against it.
            InitializeComponent();
            ViewModel = viewModel;
            ViewModel.View = this;
            DataContext = ViewModel;
        }

        /// <summary>
        /// Creates all settings.
        /// </summary>
        public void CreateSettings() {
            // Both collections come from FbusSettings, so it must be non-null here.
            ICollection<SettingGroup> groups = ViewModel.GroupCollection;
            ICollection<Setting> settings = ViewModel.SettingCollection;
            TabItem tabItem;
            var row = 0;
            // Counts every setting, including skipped ones, so settingCount - 1 stays equal to the
            // setting's index in SettingCollection.
            var settingCount = 0;
            var dictGroupTab = new Dictionary<string, TabItem>();
            const string settingCollection = "SettingCollection";

            // Clearing first lets this method run again on each Loaded and adapter change without
            // duplicating tabs.
            TabSettings.Items.Clear();

            foreach(var group in groups) {
                tabItem = new TabItem();
                tabItem.Header = group.Text;
                var grid = new Grid();
                grid.HorizontalAlignment = HorizontalAlignment.Left;
                tabItem.Content = grid;
                TabSettings.Items.Add(tabItem);
                // Dictionary.Add throws if two groups share a TextId.
                dictGroupTab.Add(group.TextId, tabItem);
            }

            foreach(var setting in settings) {
                // Counted before the skip checks, so skipped settings still advance the index.
                settingCount++;
                // Settings with no group, with a group that has no tab, or whose tab content is
                // not a Grid get no row.
                if(setting.Group == null)
                    continue;
                if(!dictGroupTab.ContainsKey(setting.Group.TextId))
                    continue;
                if(!(dictGroupTab[setting.Group.TextId].Content is Grid))
                    continue;
                Grid grd = (Grid)dictGroupTab[setting.Group.TextId].Content;
                // Column 0 takes the label, 1 the control, 2 the unit. The three columns are added
                // for every setting of the group, while children only use columns 0 to 2.
                grd.ColumnDefinitions.Add(new ColumnDefinition {
                    Width = new GridLength(1, GridUnitType.Auto)
                });
                grd.ColumnDefinitions.Add(new ColumnDefinition {
                    Width = new GridLength(1, GridUnitType.Auto)
                });
                grd.ColumnDefinitions.Add(new ColumnDefinition {
                    Width = new GridLength(1, GridUnitType.Auto)
                });
                grd.RowDefinitions.Add(new RowDefinition {
                    Height = new GridLength(1, GridUnitType.Auto)
                });
                // The row just added; for the third shown setting of a group this is 2.
                row = grd.RowDefinitions.Count - 1;

                var lbl = new Label {
                    Content = setting.Text + ":",
                    VerticalAlignment = VerticalAlignment.Center
                };

                var lblUnit = new Label {
                    Content = setting.Unit,
                    VerticalAlignment = VerticalAlignment.Center,
                    Margin = new Thickness(10, 0, 0, 0)
                };

                Control ctrl = null;

                // With settingCount 5 the path is "SettingCollection[4].ShadowValue".
                // UpdateSourceTrigger.PropertyChanged writes each edit into ShadowValue at once,
                // not on focus loss.
                var bind = new Binding(string.Format("{0}[{1}].ShadowValue", settingCollection, settingCount - 1)) {
                    Source = ViewModel,
                    Mode = BindingMode.TwoWay,
                    UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
                };

                // The combo lists the ValueList keys in enumeration order and binds SelectedIndex,
                // so ShadowValue receives the position, not the key.
                if(setting.ValueList != null) {
                    var cbx = new ComboBox {
                        VerticalAlignment = VerticalAlignment.Center,
                        Margin = new Thickness(10, 0, 0, 0)
                    };

                    foreach(var kv in setting.ValueList)
                        cbx.Items.Add(kv.Key);

                    cbx.SetBinding(ComboBox.SelectedIndexProperty, bind);

                    _listings.Add(cbx, setting);

                    ctrl = cbx;
                } else {
                    // The runtime type of DefaultValue picks the control: int gives a
                    // right-aligned text box, bool a check box, anything else, null included, a
                    // plain text box.
                    if(setting.DefaultValue is int) {
                        var txt = new TextBox {
                            VerticalAlignment = VerticalAlignment.Center,
                            HorizontalContentAlignment = HorizontalAlignment.Right,
                            Margin = new Thickness(10, 0, 0, 0)
                        };
                        txt.SetBinding(TextBox.TextProperty, bind);
                        ctrl = txt;
                    } else if(setting.DefaultValue is bool) {
                        var chk = new CheckBox {
                            VerticalAlignment = VerticalAlignment.Center,
                            Margin = new Thickness(10, 0, 0, 0)
                        };
                        chk.SetBinding(System.Windows.Controls.Primitives.ToggleButton.IsCheckedProperty, bind);
                        ctrl = chk;
                    } else {
                        var txt = new TextBox {
                            VerticalAlignment = VerticalAlignment.Center,
                            Margin = new Thickness(10, 0, 0, 0)
                        };
                        txt.SetBinding(TextBox.TextProperty, bind);
                        ctrl = txt;
                    }
                }

                ctrl.MinWidth = 70;
                Grid.SetRow(lbl, row);
                Grid.SetColumn(lbl, 0);
                Grid.SetRow(lblUnit, row);
                Grid.SetColumn(lblUnit, 2);
                Grid.SetRow(ctrl, row);
                Grid.SetColumn(ctrl, 1);

                grd.Children.Add(lbl);
                grd.Children.Add(lblUnit);
                grd.Children.Add(ctrl);
            }
        }

        /// <summary>
        /// The handler is attached on Loaded and removed on Unloaded, so a view that is loaded
        /// again makes the settings disposed at Unloaded again, rebuilds and subscribes again.
        /// </summary>
        private void SettingsView_OnLoaded(object sender, RoutedEventArgs e) {
            ViewModel.AdapterChangedEvent += OnAdapterChanged;
            // Must precede CreateSettings, because an earlier Unloaded may have disposed
            // FbusSettings and set it to null, and this call makes it again.
            ViewModel.InitAgainAfterUnload();
            CreateSettings();
        }

        private void SettingsView_OnUnloaded(object sender, RoutedEventArgs e) {
            ViewModel.AdapterChangedEvent -= OnAdapterChanged;
            // Disposes the view model's settings each time the view unloads, unless
            // EnableDisposeByUnload is false; the next Loaded makes them again.
            ViewModel.Dispose(true);
        }

        private void OnAdapterChanged(object sender, EventArgs e) {
            // Raised by the view model's SetAdapter after a non-null adapter is set and the
            // settings are valid; rebuilding clears the old tabs.
            CreateSettings();
        }
    }
}
