/*
 * Center panel for one actuator. Its caption follows the actuator's display name, Init adds the
 * status view on the left and the journal at the bottom, and GetActuatorDocumentViewModel finds an
 * open document by its content type.
 */
using System;
using System.Linq;
using System.Reactive.Disposables;
using System.Reactive.Disposables.Fluent;
using System.Windows;
using Alrinia.Client.Modules.Actuators.FX.View.Devices.Base;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Main.Center;

namespace Alrinia.Client.Apps.Desktop.ImaticExplorer3.Center
{
    public class CenterPanelActuator : CenterPanel
    {
        public ActuatorViewModel ActuatorViewModel { get; }

        /// <summary>
        /// The base constructor receives only the display name at creation time. Later renames
        /// arrive through DisplayNameObs, and that subscription is disposed together with the
        /// panel.
        /// </summary>
        public CenterPanelActuator(ActuatorViewModel actuatorViewModel) : base(null, actuatorViewModel.DisplayName)
        {
            ActuatorViewModel = actuatorViewModel;

            actuatorViewModel.DisplayNameObs
                .Subscribe(x => Caption.UpdateResourceKey(x))
                .DisposeWith(CompositeDisposable);

            LayoutCollectionLeft.PanelWidth = new GridLength(200);
        }

        public void Init()
        {
            AddLayout(ActuatorViewModel.ActuatorStatusViewModel, "T_DeviceStatusViewModel_Gerätestatus", ELayoutPosition.Left, null, null);
            AddLayout(ActuatorViewModel.JournalViewModel, "T_Journal_Journal_59", ELayoutPosition.Bottom, null, null);
        }

        public DocumentContentPanel GetActuatorDocumentViewModel(Type type)
        {
            // GetType is compared exactly, so a subclass of the requested type never matches.
            // SingleOrDefault returns null when nothing matches and throws if two matching
            // documents both have an actuator.
            return DocumentViews.SingleOrDefault(x =>
            {
                if (x.Content.GetType() == type)
                {
                    return x.Content is ActuatorDocumentViewModelBase documentViewModel && documentViewModel.HasActuator;
                }
                return false;
            });
        }
    }
}
