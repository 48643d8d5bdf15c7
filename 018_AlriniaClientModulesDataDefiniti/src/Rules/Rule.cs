/*
 * Base for rules whose fulfillment decides whether a tab page, parameter or menu item is shown.
 * Subclasses supply ExecuteImpl and the text builders. Execute stores the result through the
 * RuleExecutionState setter, which derives IsFulfilled and pushes changes to the subjects, then
 * rebuilds the expression and description texts and signals Executed. DeactivateRule pins the
 * state to Ignored, because the setter rejects every other state while inactive, and ActivateRule
 * lifts that and reruns the rule. ActivateObservables hooks up subclass triggers only once.
 */
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using System.Collections.Generic;
using System.Reactive;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Rules
{
    /// <summary>
    /// A tab page rule that must be fulfilled to display a tab page,
    ///  a parameter or a menu item.
    /// </summary>
    public abstract class Rule : DisposableNotifyObject
    {
        private bool _isFulfilled;
        private RuleExecutionState _ruleExecutionState;

        private string _ruleExpression;
        private string _expressionDetailed;
        private string _description;
        private RuleExecutionState _displayState;

        private bool _isActivated = true;
        private bool _observablesActivated;

        #region public members

        public string ID { get; protected set; }

        public BehaviorSubjectEx<bool> IsFulfilledObs { get; } = new BehaviorSubjectEx<bool>(false);

        public BehaviorSubjectEx<RuleExecutionState> RuleExecutionStateObs { get; } = new BehaviorSubjectEx<RuleExecutionState>(RuleExecutionState.Undefined);

        public BehaviorSubjectEx<Unit> Executed { get; } = new BehaviorSubjectEx<Unit>(default(Unit));

        public RuleExecutionState RuleExecutionState
        {
            protected set
            {
                // While inactive only Ignored is accepted, so Execute keeps returning Ignored
                // until ActivateRule is called.
                if (!_isActivated && value != RuleExecutionState.Ignored)
                {
                    return;
                }

                // IsFulfilled is set before the equality check, so it stays in step even when the
                // state is unchanged. Both UpdateRequired states count as fulfilled, just like
                // Fulfilled.
                IsFulfilled = value == RuleExecutionState.Fulfilled || value == RuleExecutionState.PositiveParameterUpdateRequired
                              || value == RuleExecutionState.NegativeParameterUpdateRequired;
                if (_ruleExecutionState == value)
                {
                    return;
                }

                _ruleExecutionState = value;
                // The subject and PropertyChanged fire only on a real state change.
                RuleExecutionStateObs.GetSubject("RuleExecutionState").OnNext(value);
                RaisePropertyChanged();
            }

            get => _ruleExecutionState;
        }

        public bool IsFulfilled
        {
            get => _isFulfilled;
            set
            {
                // The subject is fed only when the value actually changed.
                if (RaiseAndSetIfChanged(ref _isFulfilled, value))
                {
                    IsFulfilledObs.GetSubject("IsFulfilled").OnNext(value);
                }
            }
        }

        public string Expression
        {
            // Built lazily on first read. When the builder returns null, as the base one does,
            // nothing is cached and the builder runs again on each read.
            get => _ruleExpression ?? (_ruleExpression = CreateRuleExpression(false));
            protected set => RaiseAndSetIfChanged(ref _ruleExpression, value);
        }

        public string ExpressionDetailed
        {
            get => _expressionDetailed ?? (_expressionDetailed = CreateRuleExpression(true));
            protected set => RaiseAndSetIfChanged(ref _expressionDetailed, value);
        }

        public string Description
        {
            get => _description ?? (_description = CreateDescription());
            protected set => RaiseAndSetIfChanged(ref _description, value);
        }

        public RuleExecutionState DisplayState
        {
            get => _displayState; 
            set => RaiseAndSetIfChanged(ref _displayState, value);
        }

        #endregion

        /// <summary>
        /// Creation of a <see cref="Rule"/>
        /// </summary>
        /// <param name="id">Identifier of this rule.</param>
        protected Rule(string id)
        {
            ID = id;
        }
        
        /// <summary>
        /// Executes the rule and checks if it is fulfilled. 
        /// </summary>
        public RuleExecutionState Execute()
        {
            RuleExecutionState = ExecuteImpl();
            // The texts are rebuilt after every run, so they reflect the latest result; the
            // setters raise PropertyChanged only when a text differs.
            Expression = CreateRuleExpression(false);
            ExpressionDetailed = CreateRuleExpression(true);
            Description = CreateDescription();
            // Executed fires on every run, even when the state did not change.
            Executed.GetSubject("Execute").OnNext(Unit.Default);
            return RuleExecutionState;
        }

        public void ActivateRule()
        {
            _isActivated = true;
            Execute();
        }

        public void DeactivateRule()
        {
            _isActivated = false;
            // Ignored is the only state the setter accepts once _isActivated is cleared, and it
            // sets IsFulfilled to false.
            RuleExecutionState = RuleExecutionState.Ignored;
        }

        public virtual void UpdateDisplayState()
        {
            // DisplayState is copied only here, so it lags RuleExecutionState until this method is
            // called.
            DisplayState = _ruleExecutionState;
        }

        public override string ToString()
        {
            return $"{ID} State = {RuleExecutionState}";
        }

        public virtual string CreateRuleExpression(bool detailed, bool negate = false)
        {
            return null;
        }

        public virtual string CreateDescription(bool negate = false)
        {
            return null;
        }

        public virtual IList<DataObject> GetAllDataObjects()
        {
            return new List<DataObject>();
        }

        /// <summary>
        /// Activate the observables that trigger a rule execution
        /// </summary>
        public void ActivateObservables()
        {
            // Repeated calls do nothing. The flag is set after ActivateObservablesImpl, so if that
            // method throws, a later call tries again.
            if (_observablesActivated)
            {
                return;
            }

            ActivateObservablesImpl();
            _observablesActivated = true;
        }

        protected virtual void ActivateObservablesImpl()
        {
        }

        /// <summary>
        /// Executes the rule and checks if it is fulfilled. 
        /// </summary>
        /// <returns>Rule execution result.</returns>
        protected virtual RuleExecutionState ExecuteImpl()
        {
            // The base returns the current state, so a rule without an override keeps its state;
            // at first that is Undefined.
            return _ruleExecutionState;
        }
    }
}
