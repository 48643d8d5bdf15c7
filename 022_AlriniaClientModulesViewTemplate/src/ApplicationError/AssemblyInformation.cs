/*
 * Exposes descriptive metadata of the process's entry assembly as static strings. The assembly is
 * captured once in a static field. Each attribute-backed property asks that assembly for one
 * assembly-level attribute type, including inherited ones, and returns the text of the first
 * match. If the attribute is not declared, the property returns an empty string rather than null.
 * Version is the exception: it is not read from an attribute but delegated to the
 * ApplicationMetaData singleton.
 */
using System;
using System.Reflection;
using Alrinia.Client.Modules.ViewTemplates.FX.View.About;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.ApplicationError{

    /// <summary>
    ///     Information about entry assembly.
    /// </summary>
    public static class AssemblyInformation
    {
        /// <summary>
        /// Resolved once, when the type is first used, and shared by every getter below. Each
        /// getter dereferences it, so it must not be null. GetEntryAssembly returns null when the
        /// process has no managed entry assembly.
        /// </summary>
        private static readonly Assembly Assembly = Assembly.GetEntryAssembly();

        #region Base information

        public static string Title
        {
            get
            {
                // These assembly attributes allow only one instance per assembly, so index 0 is
                // the only possible match. An empty array means the attribute was never declared.
                var attribute = Assembly.GetCustomAttributes(typeof(AssemblyTitleAttribute), true);

                if (attribute.Length > 0){
                    var assemblyTitleAttribute = (AssemblyTitleAttribute) attribute[0];

                    return assemblyTitleAttribute.Title;
                }

                // Empty rather than null, so callers can concatenate or display the result without
                // a null check. The same fallback is used by every property below.
                return string.Empty;
            }
        }

        public static string Description
        {
            get
            {
                object[] attribute = Assembly.GetCustomAttributes(typeof(AssemblyDescriptionAttribute), true);

                if (attribute.Length > 0){
                    var assemblyDescriptionAttribute = (AssemblyDescriptionAttribute) attribute[0];

                    return assemblyDescriptionAttribute.Description;
                }

                return string.Empty;
            }
        }

        public static string Configuration
        {
            get
            {
                object[] attribute = Assembly.GetCustomAttributes(typeof(AssemblyConfigurationAttribute), true);

                if (attribute.Length > 0){
                    var assemblyConfigurationAttribute = (AssemblyConfigurationAttribute) attribute[0];

                    return assemblyConfigurationAttribute.Configuration;
                }


                return string.Empty;
            }
        }

        public static string Company
        {
            get
            {
                object[] attribute = Assembly.GetCustomAttributes(typeof(AssemblyCompanyAttribute), true);

                if (attribute.Length > 0){
                    var assemblyCompanyAttribute = (AssemblyCompanyAttribute) attribute[0];

                    return assemblyCompanyAttribute.Company;
                }

                return string.Empty;
            }
        }

        public static string Product
        {
            get
            {
                object[] attribute = Assembly.GetCustomAttributes(typeof(AssemblyProductAttribute), true);

                if (attribute.Length > 0){
                    var assemblyProductAttribute = (AssemblyProductAttribute) attribute[0];

                    return assemblyProductAttribute.Product;
                }

                return string.Empty;
            }
        }

        public static string Copyright
        {
            get
            {
                object[] attribute = Assembly.GetCustomAttributes(typeof(AssemblyCopyrightAttribute), true);

                if (attribute.Length > 0){
                    var assemblyCopyrightAttribute = (AssemblyCopyrightAttribute) attribute[0];

                    return assemblyCopyrightAttribute.Copyright;
                }

                return string.Empty;
            }
        }

        public static string Trademark
        {
            get
            {
                object[] attribute = Assembly.GetCustomAttributes(typeof(AssemblyTrademarkAttribute), true);

                if (attribute.Length > 0){
                    var assemblyTrademarkAttribute = (AssemblyTrademarkAttribute) attribute[0];

                    return assemblyTrademarkAttribute.Trademark;
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// Unlike the properties above, this is evaluated on every read through the
        /// ApplicationMetaData singleton. It never touches the entry assembly's attributes.
        /// </summary>
        public static string Version => ApplicationMetaData.Instance.ApplicationInfoVersion;

        #endregion
    }
}
