/*
 * Builds a RuleProcessor from the XML menu tree. It first makes sure the feature-filter value is
 * set and stores it, with the user info manager, in static properties on PridatraRuleBase. It then
 * walks each top-level folder recursively, creating a rule for every folder and parameter. Finally
 * it adds the rules in walk order.
 */
using System.Collections.Generic;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Rules;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.User;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.XmlSerializer;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.Rules
{
    internal static class RuleProcessorFactory
    {
        // creates a RuleProcessor with all Imatic rules
        public static RuleProcessor Create(XmlRoot xmlRoot, IUserInfoManager userInfoManager, DataObjectImatic featFilterDataObject)
        {
            // uint.MaxValue has all 32 bits set and is used only when the filter has no value yet.
            uint featFilterDefaultValue = uint.MaxValue;

            var rp = new RuleProcessor();
            var rules = new List<Rule>();

            // we need some static fields for the rules
            var featFilter = (DataObjectValueDecimal)featFilterDataObject.ValueAbstract;

            // An existing value is kept, and only a null value gets the default.
            if (featFilter.Value == null)
            {
                featFilter.UiValue = featFilterDefaultValue;
            }

            // These are static, so every rule shares them, and a later Create call replaces them
            // for all rules. They are set before any rule is constructed.
            PridatraRuleBase.UserInfoManager = userInfoManager;
            PridatraRuleBase.FeatFilterDataObject = featFilter;

            //read all rules from the folders
            foreach (var xmlRootMenuTreeFolder in xmlRoot.MenuTree.Folders)
            {
                rules.AddRange(GetRules(xmlRootMenuTreeFolder));
            }

            //add all rules to the processor
            foreach (var rule in rules)
            {
                // Rules whose ID is already present are dropped by AddRule, so the earlier one in
                // walk order wins.
                rp.AddRule(rule);
            }

            return rp;
        }

        //Recursive function which reads rules from all subfolders of a folder
        private static IEnumerable<Rule> GetRules(Folder folder)
        {
            var result = new List<Rule>();

            // The walk is depth-first: the folder's own rule comes first, then all rules from its
            // subfolders, then its parameter rules.
            var folderRule = new PridatraFolderRule(folder, folder.Key);
            result.Add(folderRule);

            foreach (var childFolder in folder.Folders)
            {
                result.AddRange(GetRules(childFolder));
            }

            foreach (var subParameter in folder.Params)
            {
                var parameterRule = new PridatraParameterRule(subParameter, subParameter.Key);
                result.Add(parameterRule);
            }

            return result;
        }
    }
}
