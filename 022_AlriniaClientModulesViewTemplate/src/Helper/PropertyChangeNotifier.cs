using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Data;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.Helper
{
    /// <summary>
    /// Monitors a <b>DependencyProperty</b> of <b>DependencyObject</b> for changes.
    /// </summary>
    public sealed class PropertyChangeNotifier : DependencyObject, IDisposable
    {
        #region Fields

        /// <summary>
        /// PropertySource reads the watched object only through this weak reference and yields null
        /// once the target is gone.
        /// </summary>
        private readonly WeakReference _propertySource;

        #endregion // Fields

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="PropertyChangeNotifier"/> class.
        /// </summary>
        /// <param name="propertySource">The dependency property source.</param>
        /// <param name="path">The path.</param>
        /// <exception cref="System.ArgumentNullException">propertySource</exception>
        public PropertyChangeNotifier(DependencyObject propertySource, string path)
            : this(propertySource, new PropertyPath(path))
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="PropertyChangeNotifier"/> class.
        /// </summary>
        /// <param name="propertySource">The dependency property source.</param>
        /// <param name="property">The dependency property.</param>
        /// <exception cref="System.ArgumentNullException">propertySource</exception>
        public PropertyChangeNotifier(DependencyObject propertySource, DependencyProperty property)
            : this(propertySource, new PropertyPath(property))
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="PropertyChangeNotifier"/> class.
        /// </summary>
        /// <param name="propertySource">The dependency property source.</param>
        /// <param name="property">The property.</param>
        /// <exception cref="System.ArgumentNullException">
        /// propertySource
        /// or
        /// property
        /// </exception>
        public PropertyChangeNotifier(DependencyObject propertySource, PropertyPath property)
        {
            if (propertySource == null)
            {
                throw new ArgumentNullException("propertySource");
            }

            if (property == null)
            {
                throw new ArgumentNullException("property");
            }

            _propertySource = new WeakReference(propertySource);

            // OneWay: the notifier only reads the watched property, and writing Value never
            // updates the source.
            var binding = new Binding
            {
                Path = property,
                Mode = BindingMode.OneWay,
                Source = propertySource
            };

            // From here on, each change of the watched value sets Value and raises ValueChanged.
            // Setting the binding can already change Value from null, but at that point no handler
            // can be attached yet.
            BindingOperations.SetBinding(this, ValueProperty, binding);
        }

        #endregion // Constructors

        #region Properties

        /// <summary>
        /// Gets the property source object.
        /// </summary>
        public DependencyObject PropertySource
        {
            get
            {
                try
                {
                    // The target can be collected between IsAlive and Target, and the "as" cast
                    // then yields null as well. Any exception also gives null.
                    return _propertySource.IsAlive
                        ? _propertySource.Target as DependencyObject
                        : null;
                }
                catch
                {
                    return null;
                }
            }
        }

        #endregion // Properties

        #region Events

        /// <summary>
        /// Occurs when the specified dependency property value has changed.
        /// </summary>
        public event EventHandler ValueChanged;

        #endregion // Events

        #region Private Methods

        /// <summary>
        /// Handles the <see cref="DependencyPropertyChangedEventArgs" /> event for the dependency property.
        /// </summary>
        /// <param name="d">The sender.</param>
        /// <param name="e">The <see cref="DependencyPropertyChangedEventArgs" /> instance containing the property change data.</param>
        private static void OnPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // The cast holds because this callback is registered only for PropertyChangeNotifier's
            // ValueProperty.
            var notifier = (PropertyChangeNotifier)d;

            // Raise the ValueChanged event.
            if (notifier.ValueChanged != null)
            {
                // The event carries neither the old nor the new value, so handlers read Value for
                // the current one.
                notifier.ValueChanged(notifier, EventArgs.Empty);
            }
        }

        #endregion // Private Methods

        #region Public Properties

        /// <summary>
        /// Gets or sets the value of the dependency property.
        /// </summary>
        /// <value>The value.</value>
        [Description("Returns/sets the value of the property")]
        [Category("Behavior")]
        [Bindable(true)]
        public object Value
        {
            get => GetValue(ValueProperty);
            // Setting Value directly replaces the OneWay binding with a local value, and the
            // watched property is no longer tracked.
            set => SetValue(ValueProperty, value);
        }

        #endregion // Public Properties

        #region Static

        // Using a DependencyProperty as the backing store for Value.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty ValueProperty =
            DependencyProperty.Register("Value", typeof(object), typeof(PropertyChangeNotifier), new FrameworkPropertyMetadata(null, new PropertyChangedCallback(OnPropertyChanged)));

        #endregion // Static

        #region IDisposable Members

        /// <summary>
        /// Clears the binding to the property source.
        /// </summary>
        public void Dispose()
        {
            // Clearing the binding drops Value back to null. If it held a value, this raises
            // ValueChanged once more, and attached handlers stay subscribed.
            BindingOperations.ClearBinding(this, ValueProperty);
        }

        #endregion // IDisposable Members
    }
}
