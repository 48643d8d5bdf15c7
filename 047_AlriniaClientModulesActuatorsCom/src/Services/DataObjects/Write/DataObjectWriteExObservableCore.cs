/*
 * Runs a single write of a DataObject as an observable that emits the response instead of a bool.
 * The pipeline is built on first Subscribe and then cached, and it is shared through
 * ReusablePublish and RefCount. When it runs, it checks the user's write level first and then the
 * value's validity. Only then does it call the derived class's WriteValueAsync, and ReadWriteState
 * is set to Write while that call is in progress.
 */
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.UserManagement;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Responses;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Enums;
using Alrinia.Client.Modules.Utils.Common.Logic.Communication;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;

using System;
using System.Reactive;
using System.Reactive.Linq;
using System.Threading.Tasks;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Base.Services.DataObjects.Write
{
    /// <summary>
    /// Write of one data object that emits the full response instead of a bool.
    /// </summary>
    public abstract class DataObjectWriteExObservableCore : IObservable<IResponse>
    {
        #region Fields

        protected readonly DataObject DataObject;
        protected readonly IActuatorAuthorization Authorization;
        private IObservable<IResponse> _writeObservable;
        #endregion

        #region Properties

        /// <summary>
        /// The pipeline is built on first access and then reused, so all subscribers of one
        /// instance share it instead of each building its own.
        /// </summary>
        private IObservable<IResponse> WriteObservable => _writeObservable ?? (_writeObservable = _createObservable(DataObject, Authorization));
        #endregion

        #region Constructors

        public DataObjectWriteExObservableCore(DataObject dataObjectBase, IActuatorAuthorization authorization)
        {
            DataObject = dataObjectBase ?? throw new ArgumentNullException(nameof(dataObjectBase));
            Authorization = authorization ?? throw new ArgumentNullException(nameof(authorization));
        }
        #endregion

        #region Methods

        public IDisposable Subscribe(IObserver<IResponse> observer)
        {
            return WriteObservable.Subscribe(observer);
        }

        /// <summary>
        /// Performs the actual write in a derived class; it must return a response, because its
        /// HasError is read right after the call.
        /// </summary>
        protected abstract Task<IResponse> WriteValueAsync();

        private IObservable<IResponse> _createObservable(DataObject dataObjectBase, IActuatorAuthorization authorization)
        {
            // Observable.FromAsync defers the body until subscription, so constructing this object
            // writes nothing.
            return Observable.FromAsync(async ct =>
            {
                // If the user's level is below the object's write level, nothing is written and
                // the result is an InvalidAccessRights error response.
                if (dataObjectBase.WriteLevel > authorization.CurrentUserLevel.Level)
                {
                    return new Response { ErrorId = CommunicationError.InvalidAccessRights };
                }

                // The state before the attempt is captured so that the invalid-value branch can
                // put it back.
                var state = dataObjectBase.ValueAbstract.ReadWriteState;
                IResponse states = null;
                if (dataObjectBase.ValueAbstract.IsValid)
                {
                    // Marks the value as being written before awaiting the device; on success this
                    // code leaves the state at Write, and only an error response moves it to
                    // Error.
                    dataObjectBase.ValueAbstract.ReadWriteState = ReadWriteState.Write;
                    states = await WriteValueAsync();

                    if (states.HasError)
                    {
                        dataObjectBase.ValueAbstract.ReadWriteState = ReadWriteState.Error;
                    }
                }
                else
                {
                    states = new Response { ErrorId = CommunicationError.InvalidValue };
                    dataObjectBase.ValueAbstract.ReadWriteState = state;
                }
                return states;
            }).ReusablePublish().RefCount();
        }
        #endregion
    }
}
