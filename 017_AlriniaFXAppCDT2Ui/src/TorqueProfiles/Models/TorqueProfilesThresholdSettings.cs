/*
 * Groups the area limits and two warn-level lists of device settings so that they can be read from
 * the device, written to it or reset as one unit. The lists start empty and are filled by the
 * owner. ReadSettings and WriteSettings walk the lists in the same order and then raise
 * LimitsChanged so that listeners can refresh.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Settings;
using GalaSoft.MvvmLight;

namespace Alrinia.FX.App.CDT2.Ui.TorqueProfiles.Models
{
    public class TorqueProfilesThresholdSettings : ViewModelBase
    {
        #region Public Properties

        /// <summary>
        /// Get-only, so the list instance never changes; callers add the settings to it.
        /// </summary>
        public List<DataObjectSettingScaled> AreaLimits { get; } = new List<DataObjectSettingScaled>();

        public List<TorqueProfilesThresholdSetting> WarnLevels1 { get; } = new List<TorqueProfilesThresholdSetting>();

        public List<TorqueProfilesThresholdSetting> WarnLevels2 { get; } = new List<TorqueProfilesThresholdSetting>();

        #endregion

        #region Event Handler

        public event EventHandler LimitsChanged;

        #endregion

        #region Public Methods

        /// <summary>
        /// Reads one setting at a time and awaits each before the next; an exception stops the
        /// remaining reads, and LimitsChanged is then not raised.
        /// </summary>
        public async Task ReadSettings()
        {
            foreach (DataObjectSettingScaled dataObject in AreaLimits)
                await dataObject.Read();

            foreach (TorqueProfilesThresholdSetting dataObject in WarnLevels1)
                await dataObject.Read();

            foreach (TorqueProfilesThresholdSetting dataObject in WarnLevels2)
                await dataObject.Read();

            RaiseLimitsChangedEvent();
        }

        public async Task WriteSettings()
        {
            foreach (DataObjectSettingScaled dataObject in AreaLimits)
                await dataObject.Write();

            foreach (TorqueProfilesThresholdSetting dataObject in WarnLevels1)
                await dataObject.Write();

            foreach (TorqueProfilesThresholdSetting dataObject in WarnLevels2)
                await dataObject.Write();

            RaiseLimitsChangedEvent();
        }

        /// <summary>
        /// Reverts the local values without any device access and raises no LimitsChanged event.
        /// </summary>
        public void Reset()
        {
            foreach (DataObjectSettingScaled dataObject in AreaLimits)
                dataObject.ResetValue();

            foreach (TorqueProfilesThresholdSetting dataObject in WarnLevels1)
                dataObject.Reset();

            foreach (TorqueProfilesThresholdSetting dataObject in WarnLevels2)
                dataObject.Reset();
        }

        #endregion

        #region Private Methods

        private void RaiseLimitsChangedEvent()
        {
            LimitsChanged?.Invoke(this, EventArgs.Empty);
        }

        #endregion
    }
}
