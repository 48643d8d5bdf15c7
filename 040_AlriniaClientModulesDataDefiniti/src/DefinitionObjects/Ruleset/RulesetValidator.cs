/*
 * Checks that rule links point to existing rules and that no combined rule reaches itself through
 * its links. CheckIfValid starts from each rule that has a link list and calls HasInvalidId, which
 * follows links recursively. The _inProgress list tracks the ids on the current path. The id of
 * the first starting rule whose link tree is invalid is returned; otherwise the result is 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.Ruleset
{
    public class RulesetValidator : IRulesetValidator
    {
        private readonly RulesetFile _rf;

        /// <summary>
        /// Ids on the current recursion path. Each id added is removed again on the way out, even
        /// after a failure is found, so the list is empty between top-level checks.
        /// </summary>
        private readonly IList<uint> _inProgress = new List<uint>();

        public RulesetValidator(RulesetFile rf)
        {
            this._rf = rf;
        }

        public uint CheckIfValid()
        {
            if (this._rf == null)
            {
                throw new ArgumentNullException();
            }

            if (this._rf.Rules == null)
            {
                return 0;
            }

            foreach (Rule rule in this._rf.Rules)
            {
                if (rule.RuleLinks == null)
                {
                    continue;
                }

                if (this.HasInvalidId(rule.Id))
                {
                    return rule.Id;
                }
            }

            return 0;
        }

        private Rule Find(uint id)
        {
            // SingleOrDefault throws InvalidOperationException if two rules share an id, and gives
            // null when none has it.
            return this._rf.Rules.SingleOrDefault(x => x.Id == id);
        }

        private bool IsInProgress(uint id)
        {
            return this._inProgress.Contains(id);
        }

        private void SetInProgress(uint id)
        {
            this._inProgress.Add(id);
        }

        private void SetComplete(uint id)
        {
            this._inProgress.Remove(id);
        }

        private bool HasInvalidId(uint id)
        {
            bool hasinvalid = false;

            Rule rule = this.Find(id);

            // No rule found -> invalid id
            if (rule == null)
            {
                return true;
            }

            // Atomic node -> no need to check links
            if (rule.NodeType == 0)
            {
                return false;
            }

            // We are running in an endless recursion -> something is invalid
            if (this.IsInProgress(id))
            {
                return true;
            }

            // For example, if rule 5 links to 6 and 6 links back to 5, then checking 5 marks it
            // and 6 is marked next. The link back then finds 5 in progress and returns true.
            this.SetInProgress(id);

            if (rule.RuleLinks != null && rule.RuleLinks.Count > 0)
            {
                foreach (uint ruleID in rule.RuleLinks.Select((a) => a.RuleId))
                {
                    // The loop stops at the first invalid link, so later links of this rule are
                    // not visited.
                    hasinvalid = this.HasInvalidId(ruleID);

                    if (hasinvalid)
                    {
                        break;
                    }
                }
            }

            this.SetComplete(id);
            return hasinvalid;
        }
    }
}
