/*
 * Base for a write of one data object that yields true or false. On first subscription it builds
 * one asynchronous run shared through ReusablePublish().RefCount(). The run returns false without
 * writing when the object's write level exceeds the current user level. Otherwise a valid value
 * sets the state to Write and returns the result of the data object's own WriteValueAsync, while
 * an invalid value leaves the state unchanged and returns false.
 */
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.UserManagement;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Enums;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;

using System;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading;
using System.Threading.Tasks;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Base.Services.DataObjects.Write
{
    public abstract class DataObjectWriteObservableCore : IObservable<bool>
    {
        #region Fields

        protected readonly DataObject DataObject;
        protected readonly IActuatorAuthorization Authorization;
        private IObservable<bool> _writeObservable;
        #endregion

        #region Properties

        private IObservable<bool> WriteObservable => _writeObservable ?? (_writeObservable = _createObservable(DataObject, Authorization));
        #endregion

        #region Constructors

        public DataObjectWriteObservableCore(DataObject dataObjectBase, IActuatorAuthorization authorization)
        {
            DataObject = dataObjectBase ?? throw new ArgumentNullException(nameof(dataObjectBase));
            Authorization = authorization ?? throw new ArgumentNullException(nameof(authorization));
        }
        #endregion

        #region Methods

        public IDisposable Subscribe(IObserver<bool> observer)
        {
            return WriteObservable.Subscribe(observer);
        }

        protected abstract Task<bool> WriteValueAsync();

        private IObservable<bool> _createObservable(DataObject dataObjectBase, IActuatorAuthorization authorization)
        {
            return Observable.FromAsync(async (CancellationToken ct) =>
            {
                // Example: write level 3 with user level 2 returns false before the state is
                // touched.
                if (dataObjectBase.WriteLevel > authorization.CurrentUserLevel.Level)
                {
                    return false;
                }

                var state = dataObjectBase.ValueAbstract.ReadWriteState;
                if (dataObjectBase.ValueAbstract.IsValid)
                {
                    dataObjectBase.ValueAbstract.ReadWriteState = ReadWriteState.Write;
                    // Calls the data object's write with a default token, so ct is not passed on.
                    return await dataObjectBase.WriteValueAsync(default(CancellationToken));
                }

                dataObjectBase.ValueAbstract.ReadWriteState = state;
                // Reached only for an invalid value, so this returns false.
                return dataObjectBase.ValueAbstract.IsValid;
            }).ReusablePublish().RefCount();
        }
        #endregion
    }
}
