using System;
using System.Reactive.Linq;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Rules;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.User;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.XmlSerializer.Attributes;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.Rules
{
    /// <summary>
    /// Visibility rule of one menu item of the Imatic data definition: fulfilled when the current
    /// user level may read the item and the device's feature filter has one of the bits of the
    /// item's FILTER mask (a mask of 0 always passes).
    /// </summary>
    public abstract class PridatraRuleBase : Rule
    {
        /// <summary>
        /// Shared by every rule; set by the factory before the rules are created.
        /// </summary>
        public static IUserInfoManager UserInfoManager { get; set; }

        /// <summary>
        /// The feature filter (1/0x94/0) shared by every rule.
        /// </summary>
        public static DataObjectValueDecimal FeatFilterDataObject { get; set; }

        protected PridatraRuleBase(string id) : base(id)
        {
        }

        protected abstract uint FilterMask { get; }

        /// <summary>
        /// The lowest device level (1 = no login) with read access, or null when no level may
        /// read.
        /// </summary>
        protected abstract byte? ReadLevel { get; }

        /// <summary>
        /// The least privileged level whose right reaches <paramref name="right"/>, counted from 1
        /// (no login) to 5 (manufacturer); null when none does.
        /// </summary>
        protected static byte? GetLowestLevel(AccessRights right, params AccessRights[] rightsByLevel)
        {
            for (var i = 0; i < rightsByLevel.Length; i++)
            {
                if (rightsByLevel[i] >= right)
                {
                    return (byte)(i + 1);
                }
            }

            return null;
        }

        protected override RuleExecutionState ExecuteImpl()
        {
            var level = UserInfoManager?.UserLevel?.Level;
            var readLevel = ReadLevel;
            if (level == null || readLevel == null || level < readLevel)
            {
                return RuleExecutionState.NotSatisfied;
            }

            var mask = FilterMask;
            var featFilter = FeatFilterDataObject?.Value;
            // Without a read feature filter every feature counts as present.
            if (mask != 0 && featFilter != null && ((uint)featFilter.Value & mask) == 0)
            {
                return RuleExecutionState.NotSatisfied;
            }

            return RuleExecutionState.Fulfilled;
        }

        protected override void ActivateObservablesImpl()
        {
            if (UserInfoManager != null)
            {
                CompositeDisposable.Add(UserInfoManager.UserLevelSubject.GetSubject().Subscribe(_ => Execute()));
            }

            if (FeatFilterDataObject != null)
            {
                CompositeDisposable.Add(FeatFilterDataObject.ValueObs.GetSubject().Subscribe(_ => Execute()));
            }
        }
    }
}
