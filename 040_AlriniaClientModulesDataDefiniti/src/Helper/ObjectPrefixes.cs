/*
 * Holds the identifier prefix constants and their underscore-suffixed forms, which are used to
 * build names such as "TXT_5" or "LAY_2".
 */
namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper
{
    public class ObjectPrefixes
    {
        /// <summary>
        /// These static readonly fields read const members declared below; consts are compile-time
        /// values, so the order of declarations cannot leave these fields null.
        /// </summary>
        public static readonly string ProcDataPrefixWithUnderscore = ProcData + "_";
        public static readonly string ParameterPrefixWithUnderscore = Parameter + "_";
        public static readonly string ChannelPrefixWithUnderscore = Channel + "_";
        public static readonly string MenuItemPrefixWithUnderscore = MenuItem + "_";
        public static readonly string ToolSuiteTextPrefixWithUnderscore = ToolSuiteText + "_";
        public static readonly string DisplayTextPrefixWithUnderscore = DisplayText + "_";
        public static readonly string ValueListPrefixWithUnderscore = ValueList + "_";
        public static readonly string RulePrefixWithUnderscore = Rule + "_";
        public static readonly string LayoutPrefixWithUnderscore = Layout + "_";

        public const string Rule = "RULE";
        public const string MenuItem = "DIS";
        /// <summary>
        /// PRM, PZD and CHN are three letters long, which Parse and GetDataObjectType rely on when
        /// they read the first three characters.
        /// </summary>
        public const string Parameter = "PRM";
        public const string ProcData = "PZD";
        public const string Channel = "CHN";
        public const string ValueList = "TYP";
        public const string Menu = "MENU";
        public const string MenuStructureItem = "MENU_STRUCT";
        public const string DisplayText = "TXT";
        public const string ToolSuiteText = "TST";
        public const string Layout = "LAY";
    }
}
