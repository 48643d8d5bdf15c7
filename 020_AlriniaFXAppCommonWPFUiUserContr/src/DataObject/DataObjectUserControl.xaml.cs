/*
 * Hosts an editor picked by DataType and keeps the string Value in sync with that editor's view
 * model. Setting DataType asks DataObjectUserControlFactory for a view model and its view, copies
 * IsReadOnly, SimpleReadOnly, Digits, ItemsSource items and Value into it, and then assigns
 * ViewModel. Assigning ViewModel subscribes to its ValueChanged event, so edits flow back into
 * Value, which binds two-way by default. Later changes to Value, IsReadOnly, SimpleReadOnly and
 * ItemsSource are pushed into the current view model and are only stored while none exists.
 */
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;
using Alrinia.Common.DataDefinition.Renlanix.Enums.DataObject;
using Alrinia.FX.App.Common.WPF.Ui.UserControls.Interfaces;

namespace Alrinia.FX.App.Common.WPF.Ui.UserControls.DataObject
{
    /// <summary>
    /// Interaction logic for DataObjectUserControl.xaml
    /// </summary>
    public partial class DataObjectUserControl
    {
        /// <summary>
        /// Read only when DataType changes to OctetString. It has no change callback, so a later
        /// change does not reach an existing view model.
        /// </summary>
        public static readonly DependencyProperty DigitsProperty = DependencyProperty.Register(nameof(Digits), typeof(int), typeof(DataObjectUserControl), new PropertyMetadata(0));
        /// <summary>
        /// Data Type
        /// </summary>
        public static readonly DependencyProperty DataTypeProperty = DependencyProperty.Register(nameof(DataType), typeof(DataType), typeof(DataObjectUserControl), new FrameworkPropertyMetadata(default(DataType), DataTypePropertyChanged));

        /// <summary>
        /// ItemsSource
        /// </summary>
        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register(nameof(ItemsSource), typeof(IEnumerable), typeof(DataObjectUserControl), new PropertyMetadata(OnItemsSourcePropertyChanged));

        /// <summary>
        /// Value
        /// </summary>
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(nameof(Value), typeof(string), typeof(DataObjectUserControl), new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, ValuePropertyChanged) { DefaultUpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.PropertyChanged });

        /// <summary>
        /// IsReadOnly
        /// </summary>
        public static readonly DependencyProperty IsReadOnlyProperty = DependencyProperty.Register(nameof(IsReadOnly), typeof(bool), typeof(DataObjectUserControl), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, IsReadOnlyPropertyChanged));

        /// <summary>
        /// SimpleReadOnly
        /// </summary>
        public static readonly DependencyProperty SimpleReadOnlyProperty = DependencyProperty.Register(nameof(SimpleReadOnly), typeof(bool), typeof(DataObjectUserControl), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, IsSimpleReadOnlyPropertyChanged));

        /// <summary>
        /// ViewModel
        /// </summary>
        public static readonly DependencyProperty ViewModelProperty = DependencyProperty.Register(nameof(ViewModel), typeof(BaseViewModel), typeof(DataObjectUserControl), new FrameworkPropertyMetadata(ViewModelPropertyChanged));

        public DataObjectUserControl()
        {
            // Creates the named ContentControl whose Content the change callbacks replace.
            InitializeComponent();
        }

        /// <inheritdoc />
        public int Digits
        {
            get => (int)GetValue(DigitsProperty);
            set => SetValue(DigitsProperty, value);
        }

        /// <inheritdoc />
        public DataType DataType
        {
            get => (DataType)GetValue(DataTypeProperty);
            set => SetValue(DataTypeProperty, value);
        }

        /// <inheritdoc />
        public IEnumerable ItemsSource
        {
            get => (IEnumerable)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        /// <inheritdoc />
        public string Value
        {
            get => (string)GetValue(ValueProperty);
            set => SetValue(ValueProperty, value);
        }

        /// <inheritdoc />
        public bool IsReadOnly
        {
            get => (bool)GetValue(IsReadOnlyProperty);
            set => SetValue(IsReadOnlyProperty, value);
        }

        /// <inheritdoc />
        public bool SimpleReadOnly
        {
            get => (bool)GetValue(SimpleReadOnlyProperty);
            set => SetValue(SimpleReadOnlyProperty, value);
        }

        /// <inheritdoc />
        public override BaseViewModel ViewModel
        {
            get => (BaseViewModel)GetValue(ViewModelProperty);
            set => SetValue(ViewModelProperty, value);
        }

        /// <summary>
        /// The handler currently attached to the bound ObservableCollection, kept so it can be
        /// detached when ItemsSource changes. Starting at null lets the += below yield just the new
        /// lambda.
        /// </summary>
        private NotifyCollectionChangedEventHandler CollectionChangedHandler { get; set; } = null!;

        /// <summary>
        /// The handler attached to the current view model's ValueChanged, kept so it can be
        /// detached when ViewModel is replaced.
        /// </summary>
        private EventHandler<ValueChangedEventArgs> Handler { get; set; } = null!;

        private static void OnItemsSourcePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var userControl = d as DataObjectUserControl;

            if (userControl is null)
            {
                throw new InvalidOperationException("No DataObjectUserControl");
            }

            // This captures the view model at the time of the change. The handler below reads it
            // again, because a later DataType change can replace the view model.
            var viewModel = userControl.ViewModel as IItemsViewModel;

            // Only an ObservableCollection<TextIdItem> was ever subscribed, so other sources need
            // no detaching.
            if (e.OldValue is ObservableCollection<TextIdItem> oldCollection)
            {
                oldCollection.CollectionChanged -= userControl.CollectionChangedHandler;
                userControl.CollectionChangedHandler = null!;
            }

            // Each change of ItemsSource builds a fresh handler that forwards Add and Reset
            // notifications of the bound collection to the view model. Any other change (Remove,
            // Replace, Move) rebuilds the view model's items from the whole collection.
            userControl.CollectionChangedHandler += (sender, args) =>
            {
                viewModel = userControl.ViewModel as IItemsViewModel;
                if (viewModel is null)
                {
                    return;
                }

                switch (args.Action)
                {
                    case NotifyCollectionChangedAction.Add:
                        // Only the first new item is forwarded. A single Add on an
                        // ObservableCollection reports exactly one item.
                        if (args.NewItems is not null && args.NewItems.Count > 0)
                        {
                            viewModel.AddItem(args.NewItems[0] as TextIdItem);
                        }

                        break;
                    // ObservableCollection.Clear raises Reset on an already empty collection, so
                    // clearing is enough here.
                    case NotifyCollectionChangedAction.Reset:
                        viewModel.ClearItems();
                        break;
                    // Remove, Replace and Move rebuild the list from the sender. For example,
                    // removing one of three items leaves the view model with the remaining two, in
                    // order. Any item that is not a TextIdItem makes the foreach cast throw.
                    default:
                        viewModel.ClearItems();
                        if (sender is IEnumerable items)
                        {
                            foreach (TextIdItem item in items)
                            {
                                viewModel.AddItem(item);
                            }
                        }

                        break;
                }
            };

            // Other IEnumerable sources are copied once below and are not watched for later
            // changes.
            if (e.NewValue is ObservableCollection<TextIdItem> newCollection)
            {
                newCollection.CollectionChanged += userControl.CollectionChangedHandler;
            }

            // ItemsSource can arrive before DataType has created a view model. In that case the
            // handler is still attached and the existing items are copied when DataType creates it.
            if (userControl.ViewModel is null)
            {
                // Before the initializing of the ItemSource
                return;
            }

            // The current editor keeps no item list, so there is nothing to copy.
            if (viewModel is null)
            {
                return;
            }

            // Replaces the whole list. A null ItemsSource leaves the view model with no items.
            viewModel.ClearItems();
            if (e.NewValue is not null)
            {
                foreach (TextIdItem newItem in (IEnumerable)e.NewValue)
                {
                    viewModel.AddItem(newItem);
                }
            }
        }

        /// <summary>
        /// Without a view model the flag stays on the control, and DataTypePropertyChanged copies
        /// it when it creates one.
        /// </summary>
        private static void IsReadOnlyPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var userControl = d as DataObjectUserControl;

            if (userControl is null)
            {
                throw new InvalidOperationException("No DataObjectUserControl");
            }

            if (userControl.ViewModel is null)
            {
                return;
            }

            userControl.ViewModel.IsReadOnly = (bool)e.NewValue;
        }

        /// <summary>
        /// Same pattern as IsReadOnly. The flag is copied into the view model later if none exists
        /// yet.
        /// </summary>
        private static void IsSimpleReadOnlyPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var userControl = d as DataObjectUserControl;

            if (userControl is null)
            {
                throw new InvalidOperationException("No DataObjectUserControl");
            }

            if (userControl.ViewModel is null)
            {
                return;
            }

            userControl.ViewModel.SimpleReadOnly = (bool)e.NewValue;
        }

        private static void ViewModelPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var userControl = d as DataObjectUserControl;

            if (userControl is null)
            {
                throw new InvalidOperationException("No DataObjectUserControl");
            }

            // Detach from the previous view model first, so a replaced editor can no longer write
            // into Value.
            if (e.OldValue is not null)
            {
                ((BaseViewModel)e.OldValue).ValueChanged -= userControl.Handler;
                userControl.Handler = null!;
            }

            BaseViewModel? newViewModel = e.NewValue as BaseViewModel;

            if (newViewModel is null)
            {
                return;
            }

            // Builds a view for the new view model. When this runs from DataTypePropertyChanged,
            // that method overwrites Content again right after the assignment returns.
            userControl.ContentControl.Content = DataObjectUserControlFactory.Create(newViewModel);
            // Editor to Value: setting Value re-enters ValuePropertyChanged, which writes the same
            // string back to RawValue.
            userControl.Handler += (sender, args) => { userControl.Value = args.NewValue; };
            newViewModel.ValueChanged += userControl.Handler;
        }

        private static void DataTypePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // A value that is not a DataType falls back to the default. DataType.Invalid is
            // rejected with an exception.
            DataType dataType = e.NewValue is DataType type ? type : default;
            if (dataType == DataType.Invalid)
            {
                throw new InvalidOperationException("DataType undefined");
            }

            var userControl = d as DataObjectUserControl;

            if (userControl is null)
            {
                throw new InvalidOperationException("No DataObjectUserControl");
            }

            var contentControl = userControl.ContentControl;
            // Returns both the view model and the user control that displays it.
            var userControlViewModel = DataObjectUserControlFactory.Create(dataType);
            userControlViewModel.ViewModel.SimpleReadOnly = userControl.SimpleReadOnly;
            userControlViewModel.ViewModel.IsReadOnly = userControl.IsReadOnly;

            // Only OctetString editors receive Digits.
            if (dataType == DataType.OctetString)
            {
                userControlViewModel.ViewModel.Digits = userControl.Digits;
            }

            // Copies items here because ItemsSource may have been set while no view model existed,
            // in which case OnItemsSourcePropertyChanged returned early.
            if (userControl.ItemsSource is not null && userControlViewModel.ViewModel is IItemsViewModel itemsViewModel)
            {
                itemsViewModel.ClearItems();
                foreach (TextIdItem item in userControl.ItemsSource)
                {
                    itemsViewModel.AddItem(item);
                }
            }

            // Keeps the current Value only if the new editor can parse it. Otherwise the editor
            // starts undefined. The ValueChanged handler is not attached until the assignment
            // below, so this reset does not flow back into Value.
            if (userControl.Value is not null && userControlViewModel.ViewModel.TryParseFromRawValue(userControl.Value))
            {
                userControlViewModel.ViewModel.RawValue = userControl.Value;
            }
            else
            {
                userControlViewModel.ViewModel.ResetToUndefined();
            }

            // Triggers ViewModelPropertyChanged, which detaches the old view model and subscribes
            // to this one.
            userControl.ViewModel = userControlViewModel.ViewModel;
            // Shows the view the factory built together with this view model.
            contentControl.Content = userControlViewModel.UserControl;
        }

        private static void ValuePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var userControl = d as DataObjectUserControl;

            if (userControl is null)
            {
                throw new InvalidOperationException("No DataObjectUserControl");
            }

            // With no view model yet, the string stays on the control and DataTypePropertyChanged
            // tries to parse it when the editor is created.
            if (userControl.ViewModel is null)
            {
                return;
            }

            // A null or empty string marks the editor undefined instead of setting RawValue.
            if (e.NewValue is null || e.NewValue.ToString() == string.Empty)
            {
                userControl.ViewModel.ResetToUndefined();
                return;
            }

            // Unlike the DataType path, the string is assigned without TryParseFromRawValue. How
            // invalid text is handled is left to the view model.
            userControl.ViewModel.RawValue = e.NewValue.ToString()!;
        }
    }
}
