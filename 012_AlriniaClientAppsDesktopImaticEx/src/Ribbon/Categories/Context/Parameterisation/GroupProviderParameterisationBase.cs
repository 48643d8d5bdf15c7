/*
 * Abstract base for parameterisation ribbon groups. It stores the ParameterisationViewModel passed
 * in by each subclass, so derived providers build their items and bindings from that one shared
 * view model.
 */
using Alrinia.Client.Apps.Desktop.ImaticExplorer3.Center.Parameterisation;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Main;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Main.Ribbon;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Resources;
using MaterialDesignThemes.Wpf;
using ReactiveUI;

namespace Alrinia.Client.Apps.Desktop.ImaticExplorer3.Ribbon.Categories.Context.Parameterisation
{
    public abstract class GroupProviderParameterisationBase:GroupProvider
    {
        /// <summary>
        /// Set once in the constructor. GroupProviderFile and GroupProviderExtras read it when
        /// creating their items.
        /// </summary>
        protected readonly ParameterisationViewModel ParameterisationViewModel;

        protected GroupProviderParameterisationBase(ParameterisationViewModel parameterisationViewModel)
        {
            ParameterisationViewModel = parameterisationViewModel;
        }
    }
}
