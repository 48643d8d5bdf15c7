/*
 * Shows a device's rotational speed from four data objects resolved by identifier in the
 * constructor. DataObjectsWithAction routes each raw response string to a handler that parses it
 * and sets observable properties. The nominal speed also yields derived revolution limits, the two
 * range parameters are shown as received, and the process value yields a percentage, an absolute
 * speed and star lengths for a bar. The absolute speed uses whatever NominalSpeed holds when the
 * speed value arrives, so it is only right once the nominal speed has been received. Every
 * property setter raises a change notification only when the value actually differs.
 */
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.Utils.Common.Logic.Helper;
using Alrinia.FX.App.CDT2.Ui.Device.ViewModels;
using Alrinia.FX.App.CDT2.Ui.RemoteControl.Enums;
using Alrinia.FX.App.CDT2.Ui.RemoteControl.Helper;
using ReactiveUI;
using System;
using System.Collections.Generic;
using System.Windows;

namespace Alrinia.FX.App.CDT2.Ui.RemoteControl.RotationalSpeed
{
    public class RotationalSpeedViewModel : RemoteControlBaseViewModel
    {
        public RotationalSpeedViewModel(PhysicalDeviceViewModel physicalDeviceViewModel)
            : base(physicalDeviceViewModel)
        {
            // The identifier strings used here are the same keys as in DataObjectsWithAction, so
            // each fetched data object lines up with its handler.
            PrmSarvNominalSpeedDataObject = physicalDeviceViewModel.RenlanixService.DataDefinitionServiceRenlanix.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(PrmSarvNominalSpeed);
            PrmSarvNumberOfRevolutionsRangeMinDataObject = physicalDeviceViewModel.RenlanixService.DataDefinitionServiceRenlanix.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueScaled>(PrmSarvNumberOfRevolutionsRangeMin);
            PrmSarvNumberOfRevolutionsRangeMaxDataObject = physicalDeviceViewModel.RenlanixService.DataDefinitionServiceRenlanix.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueScaled>(PrmSarvNumberOfRevolutionsRangeMax);
            PzdSarvNumberOfRevolutionsDataObject = physicalDeviceViewModel.RenlanixService.DataDefinitionServiceRenlanix.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueScaled>(PzdSarvNumberOfRevolutions);
        }

        public DataObjectRenlanix<DataObjectValueEnum> PrmSarvNominalSpeedDataObject { get; }

        public DataObjectRenlanix<DataObjectValueScaled> PrmSarvNumberOfRevolutionsRangeMinDataObject { get; }

        public DataObjectRenlanix<DataObjectValueScaled> PrmSarvNumberOfRevolutionsRangeMaxDataObject { get; }

        public DataObjectRenlanix<DataObjectValueScaled> PzdSarvNumberOfRevolutionsDataObject { get; }

        /// <summary>
        /// Built on first read and then cached, so the identifier properties are evaluated only
        /// once. Each key maps to the handler that parses that data object's raw string.
        /// </summary>
        protected override Dictionary<string, Action<string>> DataObjectsWithAction => _dataObjectsWithAction ?? (_dataObjectsWithAction = new Dictionary<string, Action<string>>
        {
            { PrmSarvNominalSpeed, UpdateNominalSpeed },
            { PrmSarvNumberOfRevolutionsRangeMin, UpdateRangeMinValue },
            { PrmSarvNumberOfRevolutionsRangeMax, UpdateRangeMaxValue },
            { PzdSarvNumberOfRevolutions, UpdateRotationalSpeed }
        });

        private string PzdSarvNumberOfRevolutions => DataObjectHelper.GetIdentifier(ProcDataId.PzdSarvNumberOfRevolutions);

        private string PrmSarvNominalSpeed => DataObjectHelper.GetIdentifier(ParameterId.PRM_5114_NominalSpeed);

        private string PrmSarvNumberOfRevolutionsRangeMin => DataObjectHelper.GetIdentifier(ParameterId.PRM_5111_SarvNumberOfRevolutionsMin);

        private string PrmSarvNumberOfRevolutionsRangeMax => DataObjectHelper.GetIdentifier(ParameterId.PRM_5112_SarvNumberOfRevolutionsMax);

        private void UpdateNominalSpeed(string responseValue)
        {
            // Parsing as NominalSpeed? turns an unparseable string into null, while an integer
            // with no matching member throws InvalidOperationException out of this handler.
            var nominalSpeed = DataObjectRawValueParser<NominalSpeed?>.ConvertIntStringToEnum(responseValue);

            if (nominalSpeed != null)
            {
                // The speed in rotations comes from the NominalSpeedAttribute on the parsed enum
                // member.
                var nominalSpeedAttribute = EnumHelper<NominalSpeed>.GetAttribute(nominalSpeed.Value, typeof(NominalSpeedAttribute)) as NominalSpeedAttribute;
                NominalSpeed = (ushort)nominalSpeedAttribute.Rotations;
                // Max is four thirds of the nominal speed and min is a tenth of max. Nominal 1500
                // gives 2000 and 200, and nominal 1000 gives 1333.33 and 133.33, stored as 1333
                // and 133.
                var numberOfRevolutionsMax = 4.0 * NominalSpeed.Value / 3.0;
                var numberOfRevolutionsMin = numberOfRevolutionsMax / 10.0;
                NumberOfRevolutionsMin = (ushort)Math.Round(numberOfRevolutionsMin, 0, MidpointRounding.AwayFromZero);
                NumberOfRevolutionsMax = (ushort)Math.Round(numberOfRevolutionsMax, 0, MidpointRounding.AwayFromZero);
            }
            else
            {
                // All three are cleared together, so no limit derived from an earlier nominal
                // speed stays visible.
                NominalSpeed = null;
                NumberOfRevolutionsMin = null;
                NumberOfRevolutionsMax = null;
            }
        }

        private void UpdateRangeMaxValue(string responseValue)
        {
            NumberOfRevolutionsRangeMax = DataObjectRawValueParser.ConvertUshortStringToNullableUshort(responseValue);
        }

        private void UpdateRangeMinValue(string responseValue)
        {
            NumberOfRevolutionsRangeMin = DataObjectRawValueParser.ConvertUshortStringToNullableUshort(responseValue);
        }

        private void UpdateRotationalSpeed(string responseValue)
        {
            // Null here covers empty, non-numeric or out-of-range input.
            var numberOfRevolutions = DataObjectRawValueParser.ConvertUshortStringToNullableUshort(responseValue);

            if (numberOfRevolutions != null)
            {
                // The raw value is divided by ten to get the percent, so 735 becomes 73.5.
                NumberOfRevolutionsPercent = numberOfRevolutions.Value / 10.0;
                // The two star lengths split one bar scaled to 140 percent: at 73.5 the filled
                // part weighs 73.5 and the rest 66.5.
                PercentageGridLength = new GridLength(NumberOfRevolutionsPercent.Value, GridUnitType.Star);
                InversePercentageGridLength = new GridLength(140 - NumberOfRevolutionsPercent.Value, GridUnitType.Star);

                // Reads NominalSpeed as last set. A later nominal speed update does not recompute
                // this value until the next speed message arrives.
                if (NominalSpeed != null)
                {
                    // Math.Round here uses banker's rounding, so nominal 1500 at 73.5 percent
                    // gives 1102.5, stored as 1102.
                    NumberOfRevolutionsAbsolute = (ushort)Math.Round((NominalSpeed.Value * NumberOfRevolutionsPercent.Value / 100), 0);
                }
                else
                {
                    NumberOfRevolutionsAbsolute = null;
                }
            }
            else
            {
                NumberOfRevolutionsPercent = null;
                // With no value, both columns get zero star weight.
                PercentageGridLength = new GridLength(0, GridUnitType.Star);
                InversePercentageGridLength = new GridLength(0, GridUnitType.Star);
                NumberOfRevolutionsAbsolute = null;
            }
        }

        /// <summary>
        /// Builds the path of a right triangle inside a 140 by 14 box whose height grows with p, so
        /// p = 70 gives "M 0,14L 70,14L 70,7L 0,14". Null clears the path.
        /// </summary>
        private void UpdateGeometryData(double? p)
        {
            if (p == null)
            {
                PathString = string.Empty;
                return;
            }

            // Invariant culture keeps a dot as the decimal separator, which the path syntax needs
            // because commas separate coordinates.
            var prozentStringInvariant = p.Value.ToString(System.Globalization.CultureInfo.InvariantCulture);
            var langText = (14 - (p.Value / 140) * 14).ToString(System.Globalization.CultureInfo.InvariantCulture);
            PathString = "M 0,14L " + prozentStringInvariant + ",14L " + prozentStringInvariant + "," + langText + "L 0,14";
        }

        private Dictionary<string, Action<string>> _dataObjectsWithAction;
        private string _pathString;
        private GridLength _percentageGridLength;
        private GridLength _inversePercentageGridLength;
        private double? _numberOfRevolutionsPercent;
        private ushort? _numberOfRevolutionsAbsolute;
        private ushort? _nominalSpeed;
        private ushort? _numberOfRevolutionsMin;
        private ushort? _numberOfRevolutionsMax;
        private ushort? _numberOfRevolutionsRangeMin;
        private ushort? _numberOfRevolutionsRangeMax;

        /// <summary>
        /// Like every property below, the setter returns early on an unchanged value, so
        /// RaisePropertyChanged fires only on real changes.
        /// </summary>
        public string PathString
        {
            get => _pathString;
            set
            {
                if (value == _pathString) return;
                _pathString = value;
                this.RaisePropertyChanged();
            }
        }

        public GridLength PercentageGridLength
        {
            get => _percentageGridLength;
            set
            {
                if (value == _percentageGridLength) return;
                _percentageGridLength = value;
                this.RaisePropertyChanged();
            }
        }

        public GridLength InversePercentageGridLength
        {
            get => _inversePercentageGridLength;
            set
            {
                if (value == _inversePercentageGridLength) return;
                _inversePercentageGridLength = value;
                this.RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Holds the percent that is also used as the bar's filled star weight. It is null when the
        /// last speed string did not parse.
        /// </summary>
        public double? NumberOfRevolutionsPercent
        {
            get => _numberOfRevolutionsPercent;
            set
            {
                if (Equals(value, _numberOfRevolutionsPercent)) return;
                _numberOfRevolutionsPercent = value;
                this.RaisePropertyChanged();
            }
        }

        public ushort? NumberOfRevolutionsAbsolute
        {
            get => _numberOfRevolutionsAbsolute;
            set
            {
                if (value == _numberOfRevolutionsAbsolute) return;
                _numberOfRevolutionsAbsolute = value;
                this.RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Set only by UpdateNominalSpeed and read by UpdateRotationalSpeed to turn the percent
        /// into an absolute speed.
        /// </summary>
        public ushort? NominalSpeed
        {
            get => _nominalSpeed;
            set
            {
                if (value == _nominalSpeed) return;
                _nominalSpeed = value;
                this.RaisePropertyChanged();
            }
        }

        public ushort? NumberOfRevolutionsMin
        {
            get => _numberOfRevolutionsMin;
            set
            {
                if (value == _numberOfRevolutionsMin) return;
                _numberOfRevolutionsMin = value;
                this.RaisePropertyChanged();
            }
        }

        public ushort? NumberOfRevolutionsMax
        {
            get => _numberOfRevolutionsMax;
            set
            {
                if (value == _numberOfRevolutionsMax) return;
                _numberOfRevolutionsMax = value;
                this.RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Holds the minimum range parameter as received from the device, independent of the
        /// NumberOfRevolutionsMin computed from the nominal speed.
        /// </summary>
        public ushort? NumberOfRevolutionsRangeMin
        {
            get => _numberOfRevolutionsRangeMin;
            set
            {
                if (value == _numberOfRevolutionsRangeMin) return;
                _numberOfRevolutionsRangeMin = value;
                this.RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Null whenever the last response for the maximum range parameter was not a valid ushort.
        /// </summary>
        public ushort? NumberOfRevolutionsRangeMax
        {
            get => _numberOfRevolutionsRangeMax;
            set
            {
                if (value == _numberOfRevolutionsRangeMax) return;
                _numberOfRevolutionsRangeMax = value;
                this.RaisePropertyChanged();
            }
        }
    }
}
