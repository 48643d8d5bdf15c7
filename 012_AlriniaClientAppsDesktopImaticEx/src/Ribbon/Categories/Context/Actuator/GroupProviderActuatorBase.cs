/*
 * Abstract base for ribbon groups in the actuator context. It stores the center panel actuator and
 * gives subclasses a shortcut to that panel's view model, so derived groups can bind their items
 * without repeating the lookup.
 */
using System.Reactive.Disposables;
using System.Reactive.Linq;
using Alrinia.Client.Apps.Desktop.ImaticExplorer3.Center;
using Alrinia.Client.Apps.Desktop.ImaticExplorer3.Common;
using Alrinia.Client.Modules.Actuators.FX.View.Devices.Base;
using Alrinia.Client.Modules.Utils.Common.Logic;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Logger.Common.Logic;
using Alrinia.Client.Modules.ViewTemplates.Common.Logic.Settings;
using Alrinia.Client.Modules.ViewTemplates.Common.Logic.Settings.ViewModels;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Base;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Helper;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Main.Ribbon;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Resources;
using MaterialDesignThemes.Wpf;
using ReactiveUI;

namespace Alrinia.Client.Apps.Desktop.ImaticExplorer3.Ribbon.Categories.Context.Actuator
{
    public abstract class GroupProviderActuatorBase : GroupProvider
    {
        /// <summary>
        /// Shared by all subclasses. The constructor does not check it for null, so a null panel
        /// only shows up when ActuatorViewModel is first read.
        /// </summary>
        protected readonly CenterPanelActuator CenterPanelActuator;

        /// <summary>
        /// Reads through the panel on every access rather than caching. If the panel swaps its view
        /// model, subclasses see the current instance and not the one present at construction.
        /// </summary>
        protected ActuatorViewModel ActuatorViewModel
        {
            get { return CenterPanelActuator.ActuatorViewModel; }
        }

        protected GroupProviderActuatorBase(CenterPanelActuator centerPanelActuator)
        {
            CenterPanelActuator = centerPanelActuator;
        }
    }
}
