/*
 * Name prefixes for object kinds, given both as constants and as strings ending in an underscore.
 * Most of them match the Description texts of ObjectType, but TST and LAY have no ObjectType
 * member.
 */
namespace Alrinia.Common.DataDefinition.Renlanix
{
    /// <summary>
    /// enthält verschiedene Prefixes für die verschiedenen Objekte
    /// </summary>
    public class ObjectPrefixes
    {
        /// <summary>
        /// Constants are compiled into the assemblies that use them, so a changed value takes
        /// effect there only after those assemblies are rebuilt.
        /// </summary>
        public const string Rule = "RULE";
        public const string MenuItem = "DIS";
        public const string Parameter = "PRM";
        public const string ProcData = "PZD";
        public const string Channel = "CHN";
        public const string ValueList = "TYP";
        public const string Menu = "MENU";
        public const string MenuStructureItem = "MENU_STRUCT";
        public const string DisplayText = "TXT";
        public const string ToolSuiteText = "TST";
        public const string Layout = "LAY";

        /// <summary>
        /// These strings are built once when the class is first used, so this one is "PZD_". Menu
        /// and MenuStructureItem have no underscore form here.
        /// </summary>
        public static readonly string ProcDataPrefixWithUnderscore = $"{ProcData}_";
        public static readonly string ParameterPrefixWithUnderscore = $"{Parameter}_";
        public static readonly string ChannelPrefixWithUnderscore = $"{Channel}_";
        public static readonly string MenuItemPrefixWithUnderscore = $"{MenuItem}_";
        public static readonly string ToolSuiteTextPrefixWithUnderscore = $"{ToolSuiteText}_";
        public static readonly string DisplayTextPrefixWithUnderscore = $"{DisplayText}_";
        public static readonly string ValueListPrefixWithUnderscore = $"{ValueList}_";
        public static readonly string RulePrefixWithUnderscore = $"{Rule}_";
        public static readonly string LayoutPrefixWithUnderscore = $"{Layout}_";
    }
}
