using System;
using System.Collections.Generic;
using System.Linq;
using Alrinia.Client.Modules.Cloud.Common.Logic.User.Enums;

namespace Alrinia.FX.App.CDT2.Ui.Account.Models
{
    /// <summary>
    /// The stored form of a user's permissions for offline mode (XML, saved encrypted by the
    /// offline permission service). A file is created not yet activated: it must be activated on a
    /// machine within <see cref="DaysToActivate"/> days of <see cref="TimeStamp"/>, is then bound to
    /// that machine and stays valid for <see cref="ValidDaysAfterActivation"/> days from the
    /// activation, which resets the time stamp.
    /// </summary>
    public class PermissionsSerializable
    {
        public List<EUserRight> UserRights { get; set; } = new List<EUserRight>();

        public List<EUserRestriction> UserRestrictions { get; set; } = new List<EUserRestriction>();

        public List<EUserRight> DefaultRights { get; set; } = new List<EUserRight>();

        /// <summary>
        /// UTC time of creation, and after activation the UTC time of activation.
        /// </summary>
        public DateTime TimeStamp { get; set; }

        public int DaysToActivate { get; set; }

        public int ValidDaysAfterActivation { get; set; }

        public bool Activated { get; set; }

        /// <summary>
        /// Id of the machine the file was activated on; empty until activated.
        /// </summary>
        public string MachineId { get; set; }

        /// <summary>
        /// Takes the rights and restrictions of the permissions and the default rights, stamped
        /// with the current UTC time and not yet activated.
        /// </summary>
        public static PermissionsSerializable Create(Permissions permissions, List<EUserRight> defaultRights,
                                                     int validDaysAfterActivation, int daysToActivate)
        {
            return new PermissionsSerializable
                   {
                       UserRights = permissions.UserRights.ToList(),
                       UserRestrictions = permissions.UserRestrictions.ToList(),
                       DefaultRights = defaultRights?.ToList() ?? new List<EUserRight>(),
                       TimeStamp = DateTime.UtcNow,
                       DaysToActivate = daysToActivate,
                       ValidDaysAfterActivation = validDaysAfterActivation,
                       Activated = false,
                       MachineId = string.Empty
                   };
        }

        public Permissions GetPermissions()
        {
            return new Permissions(UserRights.ToArray(), UserRestrictions.ToArray()) { TimeStamp = TimeStamp };
        }

        public List<EUserRight> GetDefaultRights()
        {
            return new List<EUserRight>(DefaultRights);
        }
    }
}
