using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Enums;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;

using System;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Base.Services.DataObjects.Read
{
    /// <summary>
    /// Notes: read in itself waits for data to be read 
    /// </summary>
    public abstract class DataObjectReadObservableCore<T> : IObservable<bool>
    {
        #region Fields

        protected readonly DataObject DataObject;
        private IObservable<bool> _observable;
        #endregion

        #region Properties

        /// <summary>
        /// Created once and shared, so overlapping subscribers get the same single read result.
        /// </summary>
        private IObservable<bool> ReadObservable => _observable ?? (_observable = _createObservable(DataObject));
        #endregion

        #region Constructors

        public DataObjectReadObservableCore(DataObject dataObjectBase)
        {
            DataObject = dataObjectBase ?? throw new ArgumentNullException(nameof(dataObjectBase));
        }
        #endregion

        #region Methods

        public IDisposable Subscribe(IObserver<bool> observer)
        {
            return ReadObservable.Subscribe(observer);
        }

        /// <summary>
        /// The result must be usable by OnNext. T is not constrained, so a null result is passed
        /// through as it is.
        /// </summary>
        protected abstract Task<T> ReadAsync();

        /// <summary>
        /// Return false to flag the read as failed. The data object is then marked Error and false
        /// is emitted.
        /// </summary>
        protected abstract bool OnNext(T response);

        private IObservable<bool> _createObservable(DataObject dataObjectBase)
        {
            return Observable.FromAsync(async (CancellationToken ct) =>
            {
                // If monitoring is active then it's expected that the actuator knows all OD states so we don't
                // have to update other OD states such as the identification value. We can discard the event.
                if (dataObjectBase.MonitoringActive)
                {
                    // Reports success without reading and leaves ReadWriteState untouched.
                    return true;
                }

                var response = await ReadAsync();

                var result = OnNext(response);
                if (!result)
                {
                    DataObject.ValueAbstract.ReadWriteState = ReadWriteState.Error;
                }
                return result;
            }).ReusablePublish().RefCount();
        }
        
        /// <summary>
        /// It is not called from the shared pipeline. Subclasses must call it themselves.
        /// </summary>
        protected virtual void OnError(Exception exception, DataObject dataObjectBase, IObserver<bool> observer)
        {
            observer.OnNext(false);
            observer.OnCompleted();
        }
        #endregion
    }
}
