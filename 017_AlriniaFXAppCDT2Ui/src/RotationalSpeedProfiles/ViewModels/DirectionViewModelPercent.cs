/*
 * Speed profile view model whose rotational values are already percentages, so they are plotted
 * unchanged.
 */
using System.Windows;
using Alrinia.FX.App.CDT2.Ui.RotationalSpeedProfiles.Services;

namespace Alrinia.FX.App.CDT2.Ui.RotationalSpeedProfiles.ViewModels
{
    public class DirectionViewModelPercent : DirectionViewModelSpeed
    {
        public DirectionViewModelPercent(RotationalSpeedProfilesService rotationalSpeedProfilesServiceService, Window view) : base(rotationalSpeedProfilesServiceService, view)
        {
        }

        /// <summary>
        /// Only converts decimal to double, with no scaling.
        /// </summary>
        protected override double? ConvertRotationalValueToUnit(decimal percentageValue)
        {
            return (double)percentageValue;
        }
    }
}
