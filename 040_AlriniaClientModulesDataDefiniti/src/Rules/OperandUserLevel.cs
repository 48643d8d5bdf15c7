/*
 * Exposes the current user level as an always-valid operand with a null Id, and updates the value
 * whenever the user level subject emits.
 */
using System.Reactive.Disposables.Fluent;
using System;
using System.Reactive.Disposables;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.User;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Rules
{
    public class OperandUserLevel : Operand
    {
        public IUserInfoManager UserInfoManager { get; }

        public OperandUserLevel(IUserInfoManager userInfoManager) :
            base(null, userInfoManager.UserLevelSubject.GetSubject().Value.Level, true)
        {
            UserInfoManager = userInfoManager;

            UserInfoManager.UserLevelSubject.GetSubject().Subscribe(x => Value = x.Level).DisposeWith(CompositeDisposable);
        }

        /// <summary>
        /// Looks up the subject's current level on every call, so the localized text always matches
        /// the present level. The display name is a fixed software text.
        /// </summary>
        public override string GetDisplayValue() => LocalizationService.Instance.GetText(UserInfoManager.UserLevelSubject.GetSubject().Value.TextId);

        public override string GetDisplayName() => SoftwareTexts.T_Ribbon_DeviceLevel;
    }
}
