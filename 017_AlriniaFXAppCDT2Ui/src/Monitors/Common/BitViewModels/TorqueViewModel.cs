/*
 * Presents a torque register, stored as a percentage with one decimal place, as a signed value
 * from -127 to 127 and splits it into separate opening and closing magnitudes. It reuses the
 * slider editing of SliderViewModel and replaces only the two conversions.
 */
using System;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.Utils.Common.Logic.Text;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.DeviceDescription;

namespace Alrinia.FX.App.CDT2.Ui.Monitors.Common.BitViewModels
{
    public class TorqueViewModel : SliderViewModel
    {
        #region field members

        private decimal? _absoluteDecimalValue;
        private double _torqueValueClose;
        private double _torqueValueOpen;

        #endregion

        #region public properties

        public decimal? AbsoluteDecimalValue
        {
            get => _absoluteDecimalValue;
            set => Set(ref _absoluteDecimalValue, value);
        }

        public double TorqueValueClose
        {
            get => _torqueValueClose;
            set => Set(ref _torqueValueClose, value);
        }

        public double TorqueValueOpen
        {
            get => _torqueValueOpen;
            set => Set(ref _torqueValueOpen, value);
        }

        #endregion

        public TorqueViewModel(DataItem register, DataDefinitionServiceRenlanix dataDefinitionServiceRenlanix) : base(register, dataDefinitionServiceRenlanix)
        {
            Init();
        }

        private void Init()
        {
            // Makes raw values tenths of a percent, so raw 1000 is 100.0; the range puts the
            // slider midpoint for a null value at 0.
            Digits = 1;
            Unit = "%";
            DecimalMinimum = -127;
            DecimalMaximum = 127;
        }

        protected override void UpdateDecimalValue()
        {
            if (!Value.HasValue)
            {
                DecimalValue = null;
                AbsoluteDecimalValue = null;
                TorqueValueClose = 0;
                TorqueValueOpen = 0;
                return;
            }

            DecimalValue = GetTorqueValue(Value.Value);
            AbsoluteDecimalValue = Math.Abs(DecimalValue.Value);
            // Positive torque feeds only TorqueValueOpen and negative torque only TorqueValueClose
            // as a magnitude, so -64 gives Close 64 and Open 0.
            if (DecimalValue > 0)
            {
                TorqueValueClose = 0;
                TorqueValueOpen = Convert.ToDouble(DecimalValue.Value);
            }
            else if (DecimalValue < 0)
            {
                TorqueValueOpen = 0;
                TorqueValueClose = Math.Abs(Convert.ToDouble(DecimalValue.Value));
            }
            else
            {
                TorqueValueClose = 0;
                TorqueValueOpen = 0;
            }

        }

        /// <summary>
        /// Inverse of GetTorqueValue, so Set stores the raw value: -127 to 127 goes back to 0.0
        /// to 100.0 before the base scaling, for example 64 gives 75.2 and raw 752.
        /// </summary>
        protected override ulong GetULongValue(decimal decimalValue)
        {
            // The ends map exactly: -127 gives raw 0 and 127 gives raw 1000.
            return base.GetULongValue(decimalValue / 127 * 50 + 50);
        }

        #region private methods

        private decimal GetTorqueValue(ulong value)
        {
            // Centres the percentage on 50 and scales it to 127 either way, rounded away from
            // zero: raw 752 is 75.2, so 25.2 / 50 * 127 = 64.008 gives 64; raw 0 gives -127.
            return Math.Round((GetDecimalValue(value) - 50) / 50 * 127, MidpointRounding.AwayFromZero);
        }
        #endregion
    }
}
