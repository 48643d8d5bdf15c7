/*
 * Base class for document view models that are each tied to one actuator. It holds the actuator
 * view model it was built with and exposes selection and open state as two subjects, both starting
 * false. The On* hooks push new values into these subjects. Subclasses such as the process data
 * monitor react to IsSelected, and CenterPanelActuator uses HasActuator when it looks up
 * documents.
 */
using Alrinia.Client.Modules.Actuators.FX.View.Devices.Base;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Main.Center;

namespace Alrinia.Client.Apps.Desktop.ImaticExplorer3.Center
{
    public abstract class ActuatorDocumentViewModelBase : DisposableReactiveObject, ISelectable
    {
        public ActuatorViewModel ActuatorViewModel { get; }

        /// <summary>
        /// Null is allowed here, because the constructor stores whatever it is given without
        /// checking.
        /// </summary>
        public bool HasActuator => ActuatorViewModel != null;

        public BehaviorSubjectEx<bool> IsSelected { get; } = new BehaviorSubjectEx<bool>(false);

        public BehaviorSubjectEx<bool> IsOpen { get; } = new BehaviorSubjectEx<bool>(false);

        protected ActuatorDocumentViewModelBase(ActuatorViewModel actuatorViewModel)
        {
            ActuatorViewModel = actuatorViewModel;
        }

        public virtual void OnSelected()
        {
            IsSelected.OnNext(true);
        }

        public virtual void OnUnselected()
        {
            IsSelected.OnNext(false);
        }

        public virtual void OnOpened()
        {
            IsOpen.OnNext(true);
        }

        public virtual void OnClosed()
        {
            IsOpen.OnNext(false);
        }

        /// <summary>
        /// Returns true here, so a document can only refuse to close by overriding this method.
        /// </summary>
        public virtual bool CanClose()
        {
            return true;
        }
    }
}
