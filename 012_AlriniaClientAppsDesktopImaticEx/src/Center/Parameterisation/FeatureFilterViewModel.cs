using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Base;
using ReactiveUI;

namespace Alrinia.Client.Apps.Desktop.ImaticExplorer3.Center.Parameterisation
{
    /// <summary>
    /// Edits the feature filter, the number whose bits tell which features the parameter set shows.
    /// It starts at the filter's current value; the value chosen is read back with
    /// GetSelectedFeatureValue after OK.
    /// </summary>
    public class FeatureFilterViewModel : BaseWindowViewModel
    {
        private decimal? _featureValue;

        /// <param name="featureFilter">The feature filter value of the parameter set.</param>
        /// <param name="hasActuator">True when the parameter set belongs to a connected actuator.</param>
        public FeatureFilterViewModel(DataObjectValueDecimal featureFilter, bool hasActuator)
        {
            FeatureValue = featureFilter.Value;
            HasActuator = hasActuator;
        }

        /// <summary>
        /// True when the parameter set belongs to a connected actuator rather than to a file.
        /// </summary>
        public bool HasActuator { get; }

        public decimal? FeatureValue
        {
            get => _featureValue;
            set => this.RaiseAndSetIfChanged(ref _featureValue, value);
        }

        public decimal? GetSelectedFeatureValue()
        {
            return FeatureValue;
        }
    }
}
