/*
 * Defines the parameterisation context category. Its single page is a PageProviderParameterisation
 * built on the ParameterisationViewModel passed to the constructor.
 */
using System.Collections.Generic;
using Alrinia.Client.Apps.Desktop.ImaticExplorer3.Center.Parameterisation;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Main.Ribbon;

namespace Alrinia.Client.Apps.Desktop.ImaticExplorer3.Ribbon.Categories.Context.Parameterisation
{
    public class ContextCategoryProviderParameterisation : ContextCategoryProvider
    {
        private readonly ParameterisationViewModel _parameterisation;

        public ContextCategoryProviderParameterisation(ParameterisationViewModel parameterisation) : base(true)
        {
            _parameterisation = parameterisation;
        }

        protected override string GetNameTextId()
        {
            return "Parametrierungs-Tools";
        }

        protected override List<PageProvider> CreatePageProviders()
        {
            // Each call creates a new page provider, and every one of them is tied to the same
            // stored view model.
            return new List<PageProvider> { new PageProviderParameterisation(_parameterisation) };
        }
    }
}
