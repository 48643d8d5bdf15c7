/*
 * Keeps the rules in a dictionary keyed by rule ID. Rules can be added, removed, looked up and
 * listed. DeregisterHandler disposes every stored rule and then empties the dictionary.
 */
using System.Collections.Generic;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Rules;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.Rules
{
    public class RuleProcessor
    {
        private readonly Dictionary<string, Rule> _rules = new Dictionary<string, Rule>();

        /// <summary>
        /// This is contains all DataObjects which are referenced by the rule processing
        /// </summary>
        public HashSet<DataObject> ReferencedDataObjects { get; } = new HashSet<DataObject>();

        /// <summary>
        /// Disposes before clearing, so no rule is left undisposed; afterwards the processor is
        /// empty and can be filled again.
        /// </summary>
        public void DeregisterHandler()
        {
            foreach (var item in _rules)
            {
                item.Value.Dispose();
            }

            _rules.Clear();
        }

        public void AddRule(Rule rule)
        {
            // A rule whose ID is already present is ignored, so the first one added wins and the
            // later instance is not disposed here.
            if (!_rules.ContainsKey(rule.ID))
            {
                _rules.Add(rule.ID, rule);
            }
        }

        public void RemoveRule(Rule rule)
        {
            // Removes whatever rule has this ID, even a different instance, and does not dispose
            // it.
            _rules.Remove(rule.ID);
        }

        public Rule Find(string id)
        {
            // Returns null when no rule has the ID.
            _rules.TryGetValue(id, out var result);
            return result;
        }

        /// <summary>
        /// Returns all rules in rule dictionary
        /// </summary>
        public IEnumerable<Rule> GetAll()
        {
            return _rules.Values;
        }
    }
}
