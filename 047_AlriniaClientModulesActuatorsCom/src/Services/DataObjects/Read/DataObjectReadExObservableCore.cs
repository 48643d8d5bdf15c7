using Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Responses;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Enums;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;

using System;
using System.Reactive.Linq;
using System.Threading.Tasks;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Base.Services.DataObjects.Read
{
    /// <summary>
    /// Notes: read in itself waits for data to be read 
    /// </summary>
    public abstract class DataObjectReadExObservableCore<T> : IObservable<Utils.Common.Logic.Communication.IResponse>
    {
        #region Fields

        /// <summary>
        /// Protected so subclasses can read or mark the object that is being read.
        /// </summary>
        protected readonly DataObject DataObject;
        private IObservable<Utils.Common.Logic.Communication.IResponse> _observable;
        #endregion

        #region Properties

        private IObservable<Utils.Common.Logic.Communication.IResponse> ReadObservable => _observable ?? (_observable = _createObservable(DataObject));
        #endregion

        #region Constructors

        public DataObjectReadExObservableCore(DataObject dataObjectBase)
        {
            DataObject = dataObjectBase ?? throw new ArgumentNullException(nameof(dataObjectBase));
        }
        #endregion

        #region Methods

        public IDisposable Subscribe(IObserver<Utils.Common.Logic.Communication.IResponse> observer)
        {
            return ReadObservable.Subscribe(observer);
        }

        /// <summary>
        /// The result must not be null, because OnNext receives it directly.
        /// </summary>
        protected abstract Task<ResponseReadDataObject> ReadAsync();

        /// <summary>
        /// Return false to mark the data object's state as Error. The response is still emitted
        /// either way.
        /// </summary>
        protected abstract bool OnNext(ResponseReadDataObject response);

        /// <summary>
        /// Emits exactly one response per shared execution. Concurrent subscribers share that
        /// single read.
        /// </summary>
        private IObservable<Utils.Common.Logic.Communication.IResponse> _createObservable(DataObject dataObjectBase)
        {
            return Observable.FromAsync<Utils.Common.Logic.Communication.IResponse>(async (ct) =>
            {
                // If monitoring is active then it's expected that the actuator knows all OD states so we don't
                // have to update other OD states such as the identification value. We can discard the event.
                if (dataObjectBase.MonitoringActive)
                {
                    // Since the service could be canceled, we can't just return false but must return an
                    // empty response.
                    return new Communication.Common.Logic.Base.Models.Responses.Response();
                }

                // The cancellation token is not passed to ReadAsync, so a cancelled subscription
                // does not stop a read that is already running.
                var response = await ReadAsync();

                if (!OnNext(response))
                {
                    DataObject.ValueAbstract.ReadWriteState = ReadWriteState.Error;
                }
                return response;
            }).ReusablePublish().RefCount();
        }

        /// <summary>
        /// It is not called from the pipeline above. Overrides apply only where subclasses call it
        /// themselves.
        /// </summary>
        protected virtual void OnError(Exception exception, DataObject dataObjectBase, IObserver<bool> observer)
        {
            observer.OnNext(false);
            observer.OnCompleted();
        }
        #endregion
    }
}
