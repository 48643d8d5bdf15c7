/*
 * Assembles the parameterisation ribbon page's groups in display order: File, Parameter, View,
 * then Extras. Parameter and Extras are added only when the view model has an ActuatorViewModel,
 * so without one the page shows File and View alone.
 */
using Alrinia.Client.Apps.Desktop.ImaticExplorer3.Center.Parameterisation;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Main.Ribbon;
using System.Collections.Generic;

namespace Alrinia.Client.Apps.Desktop.ImaticExplorer3.Ribbon.Categories.Context.Parameterisation
{
    public class PageProviderParameterisation : PageProvider
    {
        private readonly ParameterisationViewModel _parameterisationViewModel;

        public PageProviderParameterisation(ParameterisationViewModel parameterisationViewModel)
        {
            _parameterisationViewModel = parameterisationViewModel;
        }

        protected override string GetNameTextId()
        {
            return "T_Ribbon_Parameterization";
        }

        protected override List<GroupProvider> CreateGroupProviders()
        {
            var result = new List<GroupProvider> { new GroupProviderFile(_parameterisationViewModel) };
            if (_parameterisationViewModel.ActuatorViewModel != null)
            {
                result.Add(new GroupProviderParameter(_parameterisationViewModel));
            }

            // View sits between Parameter and Extras, so merging the two actuator checks would
            // change the group order.
            result.Add(new GroupProviderView(_parameterisationViewModel));
            
            if (_parameterisationViewModel.ActuatorViewModel != null)
            {
                result.Add(new GroupProviderExtras(_parameterisationViewModel));
            }

            return result;
        }
    }
}
