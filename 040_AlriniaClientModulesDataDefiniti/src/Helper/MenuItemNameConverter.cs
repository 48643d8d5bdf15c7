/*
 * Converts between numeric ids and menu item names prefixed "DIS_", e.g. 7 and "DIS_7", using the
 * base regex.
 */
namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper
{
    public class MenuItemNameConverter : DoorsIdConverter
    {
        private const string IdPrefix = "DIS_";

        public override string ElementPrefix
        {
            get
            {
                return ObjectPrefixes.MenuItemPrefixWithUnderscore;
            }
        }
    }
}
