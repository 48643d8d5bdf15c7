/*
 * Wraps a UserLevelType with a translatable display text and exposes its numeric value, and
 * defines event arguments that carry the current DeviceUserLevel.
 */
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.User;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Facade.Enums;
using System;

namespace Alrinia.FX.App.CDT2.Ui.Device.Models
{
    public class DeviceUserLevel
    {
        public DeviceUserLevel(UserLevelType level)
        {
            UserLevel = level;
        }

        public TranslatableString DisplayString { get; set; }
        public UserLevelType UserLevel { get; }
        /// <summary>
        /// The enum's numeric value, narrowed to a byte by a cast.
        /// </summary>
        public byte Value => (byte)UserLevel;
    }

    public class DeviceUserLevelEventArgs : EventArgs
    {
        public DeviceUserLevelEventArgs(DeviceUserLevel userLevel)
        {
            CurrentDeviceUserLevel = userLevel;
        }

        public DeviceUserLevel CurrentDeviceUserLevel { get; }
    }


}
