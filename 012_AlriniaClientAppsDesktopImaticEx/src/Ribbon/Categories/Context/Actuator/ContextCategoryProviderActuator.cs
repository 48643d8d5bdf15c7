/*
 * Defines a context ribbon category that contains a single page. The page is built from the center
 * panel actuator that was handed to the constructor, so every tool on the page works against that
 * same panel.
 */
using System.Collections.Generic;
using Alrinia.Client.Apps.Desktop.ImaticExplorer3.Center;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Main.Ribbon;

namespace Alrinia.Client.Apps.Desktop.ImaticExplorer3.Ribbon.Categories.Context.Actuator
{
    public class ContextCategoryProviderActuator : ContextCategoryProvider
    {
        /// <summary>
        /// Kept only so that CreatePageProviders can pass it on to the page provider it builds.
        /// </summary>
        private readonly CenterPanelActuator _centerPanelActuator;

        public ContextCategoryProviderActuator(CenterPanelActuator centerPanelActuator) : base(false)
        {
            _centerPanelActuator = centerPanelActuator;
        }

        protected override string GetNameTextId()
        {
            return "Antrieb-Tools";
        }

        /// <summary>
        /// Builds a new one-element list on every call, and the panel goes to the actuator page
        /// unchanged.
        /// </summary>
        protected override System.Collections.Generic.List<PageProvider> CreatePageProviders()
        {
            return new System.Collections.Generic.List<PageProvider>
            {
                new PageProviderActuator(_centerPanelActuator)
            };
        }
    }
}
