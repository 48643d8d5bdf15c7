/*
 * Static catalogue of user level numbers, plus a list that pairs each level with a translatable
 * software text.
 */
using System.Collections.Generic;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Utils.Common.Logic.Text;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.User
{
    public static class UserLevels
    {
        /// <summary>
        /// The same text identifiers that UserInfoManager uses for the matching levels, so both
        /// show the same names.
        /// </summary>
        private const string TextIdObserver = "TXT_36";
        private const string TextIdOperator = "TXT_37";
        private const string TextIdMaintenance = "TXT_38";
        private const string TextIdSpecialist = "TXT_39";
        private const string TextIdService = "TXT_40";
        private const string TextIdAlrinia = "TXT_41";

        /// <summary>
        /// Undefined (0) lies below every listed level and has no entry in AvailableUserLevels.
        /// Observer to Alrinia run from 1 to 6 in steps of one, matching UserLevelMin plus 0 to 5
        /// in UserInfoManager. Being const, these values are compiled into callers, so changing
        /// them requires rebuilding those callers.
        /// </summary>
        public const byte Undefined = 0;
        public const byte Observer = 1;
        public const byte Operator = 2;
        public const byte Maintenance = 3;
        public const byte Specialist = 4;
        public const byte Service = 5;
        public const byte Alrinia = 6;

        /// <summary>
        /// One entry per level from Observer to Alrinia in ascending order; each is shown by its
        /// translated software text.
        /// </summary>
        public static readonly IList<TranslatableValueDisplayItem> AvailableUserLevels =
            new List<TranslatableValueDisplayItem>(6)
            {
                new TranslatableValueDisplayItem<byte>(Observer,
                    new TranslatableString(TextIdObserver, TextType.SoftwareText)),
                new TranslatableValueDisplayItem<byte>(Operator,
                    new TranslatableString(TextIdOperator, TextType.SoftwareText)),
                new TranslatableValueDisplayItem<byte>(Maintenance,
                    new TranslatableString(TextIdMaintenance, TextType.SoftwareText)),
                new TranslatableValueDisplayItem<byte>(Specialist,
                    new TranslatableString(TextIdSpecialist, TextType.SoftwareText)),
                new TranslatableValueDisplayItem<byte>(Service,
                    new TranslatableString(TextIdService, TextType.SoftwareText)),
                new TranslatableValueDisplayItem<byte>(Alrinia,
                    new TranslatableString(TextIdAlrinia, TextType.SoftwareText))
            };
    }
}
