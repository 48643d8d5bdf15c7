/*
 * Chooses the data template for a rule node in the consistency check view. Combined rules get
 * CombinedTemplate and atomic rules get AtomicTemplate. A negatable wrapper is looked through to
 * the rule it wraps.
 */
using System.Windows;
using System.Windows.Controls;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Rules;


namespace Alrinia.FX.App.CDT2.Ui.ConsistencyCheck.Views
{
    public class RuleTemplateSelector : DataTemplateSelector
    {
        public DataTemplate CombinedTemplate { get; set; }
        public DataTemplate AtomicTemplate { get; set; }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            if (item is RuleCombined)
            {
                return this.CombinedTemplate;
            }

            if (item is RuleAtomic)
            {
                return this.AtomicTemplate;
            }

            // The wrapper is checked only after the direct rule types, and its inner rule is
            // matched against the same two templates.
            if (item is RuleNegatable negatableRule)
            {
                if (negatableRule.Rule is RuleCombined)
                {
                    return this.CombinedTemplate;
                }

                if (negatableRule.Rule is RuleAtomic)
                {
                    return this.AtomicTemplate;
                }
            }

            // Any other item, or a wrapper around another rule type, gets null.
            return null;
        }
    }
}
