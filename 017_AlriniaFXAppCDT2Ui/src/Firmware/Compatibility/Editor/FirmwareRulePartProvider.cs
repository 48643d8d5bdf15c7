/*
 * An abstract view model for the ordered list of parts that make up one side of a firmware rule:
 * version comparisons, data-object expressions, links to other rules, and logical operators. Parts
 * are added through the Add commands and removed through DeletePartCmd. Every change to the
 * collection passes through one handler. That handler keeps exactly one part selected, then
 * recomputes IsValid with CheckValidity and rebuilds the readable ExpressionString. Changes
 * reported by a part itself, such as its validity or its own text, also trigger a recompute.
 * Owners listen to IsValidChanged and ExpressionStringChanged. GetParsableString gives the storage
 * form by joining the parts' own strings.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Text;
using System.Windows;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using MoreLinq;

namespace Alrinia.FX.App.CDT2.Ui.Firmware.Compatibility.Editor
{
    /// <summary>
    /// Subclasses supply DisplayName, their own validity check in CheckValidityImpl, and, if
    /// needed, highlighting when the selection changes.
    /// </summary>
    public abstract class FirmwareRulePartProvider : ViewModelBase
    {
        private RelayCommand _addVersionCmd;
        private RelayCommand _addExpressionCmd;
        private RelayCommand _addLinkedRuleCmd;
        private RelayCommand<LogicalOperator> _addLogicaloperatorCmd;
        private RelayCommand<FirmwareRulePart> _deletePartCmd;
        private string _expressionString;
        private readonly Window _view;
        private readonly DataDefinitionServiceRenlanix _dataDefinitionService;
        private FirmwareRulePart _selectedRulePart;
        private bool _isValid;
        /// <summary>
        /// Passed to every new linked-rule part so it can offer other rules as targets.
        /// </summary>
        private readonly ObservableCollection<FirmwareRule> _rules;
        private bool _isSelected;
        public abstract string DisplayName { get; }

        /// <summary>
        /// The order of the collection is the order of the rule; validation and both string forms
        /// read it from first to last.
        /// </summary>
        public ObservableCollection<FirmwareRulePart> FirmwareRulePartCollection { get; } = new();
        public FirmwareRule ParentRule { get; }

        public event EventHandler<string> ExpressionStringChanged;
        public event EventHandler<bool> IsValidChanged;

        public bool IsValid
        {
            get => _isValid;
            // IsValidChanged is raised on every assignment, including when the value does not
            // change.
            set
            {
                Set(() => IsValid, ref _isValid, value);
                IsValidChanged?.Invoke(this, value);
            }
        }

        public bool IsSelected
        {
            get => _isSelected;
            set => Set(() => IsSelected, ref _isSelected, value);
        }

        public FirmwareRulePart SelectedRulePart
        {
            get => _selectedRulePart;
            
            // Set only by the selection handler; a real change calls the highlighting hook after
            // PropertyChanged is raised.
            private set
            {
                if (value == _selectedRulePart)
                    return;

                _selectedRulePart = value;
                RaisePropertyChanged();

                CheckAndSetHighlightedParts();
            }
        }

        public string ExpressionString
        {
            get => _expressionString;
            
            // Listeners are told only when the text really changes.
            private set
            {
                if (value == _expressionString)
                    return;
                _expressionString = value;
                RaisePropertyChanged();
                ExpressionStringChanged?.Invoke(this, value);
            }
        }

        /// <summary>
        /// The part is added before its events are subscribed, so the collection-changed pass
        /// during Add checks it before these handlers are attached; the same order holds for the
        /// other Add commands.
        /// </summary>
        public RelayCommand AddVersionCmd => _addVersionCmd ??= _addVersionCmd = new RelayCommand(() =>
        {
            var part = new FirmwareRulePartVersion();
            FirmwareRulePartCollection.Add(part);
            part.ExpressionStringChanged += OnFirmwareRulePartExpressionOnExpressionStringChanged;
            part.IsValidChanged += OnFirmwareRulePartExpressionOnIsValidChanged;
        });

        public RelayCommand AddExpressionCmd => _addExpressionCmd ??= _addExpressionCmd = new RelayCommand(() =>
        {
            var part = new FirmwareRulePartExpression(_dataDefinitionService);
            FirmwareRulePartCollection.Add(part);
            part.ExpressionStringChanged += OnFirmwareRulePartExpressionOnExpressionStringChanged;
            part.IsValidChanged += OnFirmwareRulePartExpressionOnIsValidChanged;
        });

        public RelayCommand AddLinkedRuleCmd => _addLinkedRuleCmd ??= _addLinkedRuleCmd = new RelayCommand(() =>
        {
            var part = new FirmwareRulePartLinkedRule(_view, _rules, ParentRule);
            FirmwareRulePartCollection.Add(part);
            part.ExpressionStringChanged += OnFirmwareRulePartExpressionOnExpressionStringChanged;
            part.IsValidChanged += OnFirmwareRulePartExpressionOnIsValidChanged;
        });

        /// <summary>
        /// Operator parts are added without subscribing to their validity or text events; the
        /// collection-changed pass alone checks them.
        /// </summary>
        public RelayCommand<LogicalOperator> AddLogicalOperatorCmd => _addLogicaloperatorCmd ??=
            _addLogicaloperatorCmd = new RelayCommand<LogicalOperator>(logicalOperator =>
                FirmwareRulePartCollection.Add(new FirmwareRulePartOperand(logicalOperator)));

        /// <summary>
        /// Remove raises CollectionChanged first, which detaches selection handling and
        /// revalidates; afterwards the part's own handlers are removed, and removing one that was
        /// never attached has no effect.
        /// </summary>
        public RelayCommand<FirmwareRulePart> DeletePartCmd => _deletePartCmd ??=
            _deletePartCmd = new RelayCommand<FirmwareRulePart>(firmwareRulePart =>
            {
                FirmwareRulePartCollection.Remove(firmwareRulePart);
                firmwareRulePart.IsValidChanged -= OnFirmwareRulePartExpressionOnIsValidChanged;

                if (firmwareRulePart is IExpressionString iExpressionString)
                    iExpressionString.ExpressionStringChanged -= OnFirmwareRulePartExpressionOnExpressionStringChanged;
            });

        protected abstract bool CheckValidityImpl();

        public FirmwareRulePartProvider(
            Window view, 
            DataDefinitionServiceRenlanix dataDefinitionService, 
            ObservableCollection<FirmwareRule> rules, 
            FirmwareRule parentRule)
        {
            _view = view;
            _dataDefinitionService = dataDefinitionService;
            _rules = rules;
            ParentRule = parentRule;

            // Subscribed before any part exists, so every later add and remove passes through the
            // handler.
            FirmwareRulePartCollection.CollectionChanged += OnRulePartsOnCollectionChanged;
        }

        /// <summary>
        /// Joins each part's parsable string with no separator, in collection order.
        /// </summary>
        public string GetParsableString()
        {
            var stringBuilder = new StringBuilder();

            foreach (var part in FirmwareRulePartCollection)
                stringBuilder.Append(part.GetParsableString());

            return stringBuilder.ToString();
        }

        /// <summary>
        /// Checks the order of parts from left to right; e.g. NOT ( A AND B ) passes: NOT is first,
        /// ( follows NOT, A follows (, AND follows A, B follows AND, and ) follows B and ends the
        /// list, with one ( and one ).
        /// </summary>
        internal bool CheckValidity()
        {
            if (CheckValidityImpl() == false)
                return false;

            // we count how often there were logical "("/")" and at the end compare that they match
            // if not, then the rule was checked as not valid
            var parenthesesCounter = 0;
            var closingParenthesesCounter = 0;

            FirmwareRulePart lastRule = null;

            foreach (var part in FirmwareRulePartCollection)
            {
                // A rule part fails if it is invalid itself, if it links to an invalid rule, or if
                // the part before it is another rule part or a ).
                var isPartRule = part is FirmwareRulePartExpression or FirmwareRulePartLinkedRule or FirmwareRulePartVersion;
                // two rules in a row
                if (isPartRule)
                {
                    // the "owner" of the part is not valid - this rule is also not valid
                    if (!part.IsValid)
                        return false;

                    // the "owned" thing of the part is not valid  - presumable case: a linked rule is inherited
                    // from a rule which is not valid
                    if (part is FirmwareRulePartLinkedRule { SelectedRule: { IsValid: false } })
                        return false;

                    // rule after rule is not valid - before the rule there has to be nothing or an operator other than ")"
                    if (lastRule is FirmwareRulePartExpression
                        or FirmwareRulePartLinkedRule
                        or FirmwareRulePartVersion or FirmwareRulePartOperand
                            {
                                // The property pattern applies only to the operand branch, so the
                                // check fails after any rule part and after a ); e.g. A B and ) A
                                // both fail.
                                LogicalOperator: not (LogicalOperator.AND or LogicalOperator.OR or LogicalOperator.NOT or LogicalOperator.LeftParanthesis)
                            })
                        return false;
                }

                // a paranthesis was added
                // if there were less opening paranthesis than closing ones -> break out already - cheap calculations
                if (part is FirmwareRulePartOperand firmwareRulePartOperand)
                {
                    // Both counters only go up; their difference is the current nesting depth.
                    switch (firmwareRulePartOperand.LogicalOperator)
                    {
                        // count paranthesis
                        case LogicalOperator.LeftParanthesis:
                            parenthesesCounter++;
                            break;
                        case LogicalOperator.RightParanthesis:
                            closingParenthesesCounter++;
                            break;
                    }

                    // there are more closing paranthesis than open ones - obviously not valid
                    if (parenthesesCounter - closingParenthesesCounter < 0)
                    {
                        part.IsValid = false;

                        return false;
                    }

                    // if it is an operator and not parenthesis then it should have no operator as last part
                    if (firmwareRulePartOperand.LogicalOperator is 
                        LogicalOperator.AND or LogicalOperator.OR)
                    {
                        // AND and OR may follow an operand or ")" but no other operator, and may
                        // not stand first.
                        if (lastRule == null || lastRule is FirmwareRulePartOperand { LogicalOperator: not LogicalOperator.RightParanthesis })
                        {
                            part.IsValid = false;

                            return false;
                        }
                    }

                    // a not operator only should have these as last part
                    if (firmwareRulePartOperand.LogicalOperator == LogicalOperator.NOT && lastRule != null 
                        && lastRule is not FirmwareRulePartOperand
                        {
                            LogicalOperator: LogicalOperator.AND or LogicalOperator.OR or LogicalOperator.LeftParanthesis
                        })
                    {
                        // Reached when NOT follows a rule part or ); NOT must be first or follow
                        // AND, OR or (.
                        part.IsValid = false;

                        return false;
                    }

                    // not operator after another not operator
                    if (firmwareRulePartOperand.LogicalOperator == LogicalOperator.NOT)
                    {
                        // NOT NOT fails here.
                        if (lastRule is FirmwareRulePartOperand
                            {
                                LogicalOperator: LogicalOperator.NOT
                            })
                        {
                            part.IsValid = false;

                            return false;
                        }
                    }

                    // "(" may not follow an operand or ")"
                    if (firmwareRulePartOperand.LogicalOperator == LogicalOperator.LeftParanthesis
                        && lastRule is FirmwareRulePartExpression or FirmwareRulePartLinkedRule or FirmwareRulePartVersion
                            or FirmwareRulePartOperand { LogicalOperator: LogicalOperator.RightParanthesis })
                    {
                        // ( may not follow a rule part or a ); e.g. A ( fails.
                        part.IsValid = false;

                        return false;
                    }

                    // specific for parenthes
                    if (firmwareRulePartOperand.LogicalOperator == LogicalOperator.RightParanthesis)
                    {
                        // ) may follow a rule part or another ), but not AND, OR, NOT or (; so an
                        // empty ( ) fails.
                        if (lastRule is FirmwareRulePartOperand 
                            {
                                LogicalOperator: not LogicalOperator.RightParanthesis
                            })
                        {
                            part.IsValid = false;

                            return false;
                        }
                    }

                    // Only the last part is checked here; the list may end with a ) or with a rule
                    // part.
                    if (part == FirmwareRulePartCollection.Last())
                    {
                        // firmware rule part collections mustn't end with operator at all
                        if (part is FirmwareRulePartOperand
                            {
                                LogicalOperator: not LogicalOperator.RightParanthesis
                            })
                        {
                            part.IsValid = false;

                            return false;
                        }
                    }

                    // An operator that passes every check is marked valid; the IsValid of rule
                    // parts is not changed here.
                    part.IsValid = true;
                }

                lastRule = part;
            }

            // missing parenthes
            if (parenthesesCounter - closingParenthesesCounter != 0)
                return false;

            // Reached only when every ( is closed; e.g. ( A ends with depth 1 and returns false
            // without marking any part.
            return true;
        }

        private void OnFirmwareRulePartExpressionOnIsValidChanged(object o, bool b)
        {
            // A part's validity change rechecks the whole list, because validity depends on
            // neighbouring parts.
            IsValid = CheckValidity();
        }

        private void OnFirmwareRulePartExpressionOnExpressionStringChanged(object o, string s)
        {
            // A change to one part's text rebuilds the whole expression string.
            ExpressionString = GetExpression();
        }

        /// <summary>
        /// Only one rule part can be selected at the same time.
        /// This property is used by the ui to show only relevant information.
        /// </summary>
        /// <param name="args"></param>
        [SuppressMessage("ReSharper", "ExplicitCallerInfoArgument")]
        private void OnRulePartsOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs args)
        {
            // Keeps one selected part: selecting a part deselects the others, and the previous
            // selection, when it is deselected, clears SelectedRulePart just before the new part
            // takes its place.
            void OnIsSelectedChanged(object partSender, bool f)
            {
                var firmwareRulePart = (FirmwareRulePart)partSender;
                if (f == false && firmwareRulePart == SelectedRulePart)
                {
                    SelectedRulePart = null;
                    return;
                }

                if (f)
                {
                    FirmwareRulePartCollection.ForEach(x =>
                    {
                        if (x != partSender)
                            x.IsSelected = false;
                    });
                    SelectedRulePart = firmwareRulePart;
                }
            }

            // Each new part is hooked up and selected at once, so the part added last becomes the
            // selection.
            if (args.NewItems is { })
            {
                foreach (FirmwareRulePart newItem in args.NewItems)
                {
                    newItem.IsSelectedChanged += OnIsSelectedChanged;
                    newItem.IsSelected = true;
                }
            }

            // Removed parts are unhooked from selection handling.
            if (args.OldItems != null)
            {
                foreach (var oldItem in args.OldItems)
                    ((FirmwareRulePart)oldItem).IsSelectedChanged -= OnIsSelectedChanged;
            }

            // Validity and the readable string are recomputed after every add and remove.
            IsValid = CheckValidity();
            ExpressionString = GetExpression();
        }

        private string GetExpression()
        {
            var sb = new StringBuilder();

            FirmwareRulePartCollection.ForEach(x =>
            {
                switch (x)
                {
                    // A linked rule shows the full expression of the rule it points to, built from
                    // that rule's own provider; a link with no target falls to the default branch.
                    case FirmwareRulePartLinkedRule partLinkedRule when partLinkedRule.SelectedRule != null:
                        sb.Append(partLinkedRule.SelectedRule.RulePartProvider.GetExpression());
                        break;
                    case IExpressionString expressionString:
                        // Operator parts and any others without their own text show
                        // DisplayNameMain instead.
                        sb.Append(expressionString.ExpressionString);
                        break;
                    default:
                        sb.Append(x.DisplayNameMain);
                        break;
                }

                // Each part is followed by one space, so the result ends with a space.
                sb.Append(" ");
            });

            return sb.ToString();
        }

        /// <summary>
        /// Called after each change of SelectedRulePart; the default does nothing.
        /// </summary>
        protected virtual void CheckAndSetHighlightedParts()
        {
        }
    }
}
