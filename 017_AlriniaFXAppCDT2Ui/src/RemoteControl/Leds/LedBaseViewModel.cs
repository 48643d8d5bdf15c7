/*
 * Base view model for a remote-control LED: it holds the LED's indicator data object, tooltip
 * text, tooltip override flag, shape and color, and raises ReactiveUI change notifications so
 * bound views update. The color can be set only by derived types, which decide it from device
 * data.
 */
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System.Windows.Media;

namespace Alrinia.FX.App.CDT2.Ui.RemoteControl.Leds
{
    public abstract class LedBaseViewModel : DisposableReactiveObject, ILedViewModel
    {
        private DataObjectRenlanix<DataObjectValueBool> _indicator;
        private bool _overrideToolTip;
        private string _toolTip;
        private PathGeometry _geometry;
        private Color? _color;

        /// <summary>
        /// The setter is protected, so only derived types such as ConfigurableLedViewModel change
        /// the color; they set null when no color applies.
        /// </summary>
        public Color? Color
        {
            get => _color;
            protected set
            {
                // Every setter here returns early on an equal value, so assigning the current
                // value raises no PropertyChanged.
                if (value == _color)
                {
                    return;
                }

                _color = value;
                this.RaisePropertyChanged();
            }
        }

        public DataObjectRenlanix<DataObjectValueBool> Indicator
        {
            get => _indicator;
            set
            {
                if (value == _indicator)
                {
                    return;
                }

                _indicator = value;
                this.RaisePropertyChanged();
            }
        }

        public bool OverrideToolTip
        {
            get => _overrideToolTip;
            set
            {
                if (value == _overrideToolTip)
                {
                    return;
                }
                
                _overrideToolTip = value;
                this.RaisePropertyChanged();
            }
        }

        public string ToolTip
        {
            get => _toolTip;
            set
            {
                // String == compares content, so assigning equal text held in a different instance
                // still raises nothing.
                if (value == _toolTip)
                {
                    return;
                }
                
                _toolTip = value;
                this.RaisePropertyChanged();
            }
        }

        public PathGeometry Geometry
        {
            get => _geometry;
            set
            {
                // PathGeometry has no == overload, so this compares references: an equal but
                // distinct geometry still replaces the field and notifies.
                if (value == _geometry)
                {
                    return;
                }
                
                _geometry = value;
                this.RaisePropertyChanged();
            }
        }
    }
}
