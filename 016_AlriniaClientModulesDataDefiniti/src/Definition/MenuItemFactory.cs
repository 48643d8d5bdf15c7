/*
 * Turns the parsed folder tree of the XML data definition into menu items. Each folder becomes a
 * MenuItemFolder whose children are first its subfolders, built recursively, and then its
 * parameters. Each parameter becomes a MenuItemDataObject bound to the repository's data object
 * with the same key. Rules are looked up by that same key for every item, so the rule processor
 * must already exist.
 */
using System.Collections.Generic;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Menu.MenuItems;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.Rules;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.XmlSerializer;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using Folder = Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.XmlSerializer.Folder;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.Definition
{
    static class MenuItemFactory
    {
        public static MenuItem Create(Folder folder, ParameterRepository parameterRepository, RuleProcessor ruleProcessor, ProductType productType)
        {
            var children = new List<MenuItem>();

            foreach (var childFolder in folder.Folders)
            {
                children.Add(Create(childFolder, parameterRepository, ruleProcessor, productType));
            }

            foreach (var childParameter in folder.Params)
            {
                children.Add(Create(childParameter, parameterRepository, ruleProcessor, productType));
            }

            // The folder key serves both as the item's id and as its text argument.
            return new MenuItemFolder(children, folder.Key, folder.Key, ruleProcessor.Find(folder.Key), productType, true);
        }

        private static MenuItem Create(Parameter parameter, ParameterRepository parameterRepository, RuleProcessor ruleProcessor, ProductType productType)
        {
            return new MenuItemDataObject(parameterRepository.Get(parameter.Key), parameter.Key, ruleProcessor.Find(parameter.Key), productType);
        }
    }
}
