/*
 * Pairs a rule with the data object whose description it shows, and keeps the rule's display state
 * current. Each time the rule's execution state observable emits, the rule refreshes its display
 * state. When the rule is a combined rule, each of its direct children refreshes too.
 */
using System;
using System.Reactive.Disposables;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Rules;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Rules
{
    public class ConsistencyRule : DisposableNotifyObject
    {
        #region Properties

        public DataObject ProcData { get; }
        public Rule Rule { get; }

        /// <summary>
        /// Takes the description from the data object, not from the rule, so the text follows that
        /// data object.
        /// </summary>
        public string DisplayDescription => ProcData.DisplayDescription;

        #endregion Properties

        #region Construction

        public ConsistencyRule(Rule rule, DataObject procData)
        {
            Rule = rule;
            ProcData = procData;
            Rule.RuleExecutionStateObs.GetSubject().Subscribe(x =>
            {
                Rule.UpdateDisplayState();
                (Rule as RuleCombined)?.Children.ForEach(y => y.UpdateDisplayState());
            });
        }

        #endregion Construction
    }
}
