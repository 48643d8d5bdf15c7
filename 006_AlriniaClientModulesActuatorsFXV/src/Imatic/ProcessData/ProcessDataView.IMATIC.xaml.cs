/*
 * Shows an Imatic actuator's polled input and output process-data bytes in per-byte display
 * objects. StartSubscription speeds up polling of the ITFIN and ITFOUT data objects and subscribes
 * through Observable.Switch, so each new actuator from ActuatorObs replaces the previous byte
 * source. UpdateBytes decodes every received array into InputBytes or OutputBytes.
 * StopSubscription reverses both steps and expects StartSubscription to have run first, and a
 * DisplayBitsReversed change is copied onto every eight-bit display.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reactive.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Controls;
using System.Windows.Threading;
using Alrinia.Client.Modules.Utils.Common.Logic.Attributes;
using Alrinia.Client.Modules.Actuators.FX.View.Devices.Base;
using Alrinia.Client.Modules.Actuators.FX.View.Devices.Base.ProcessData;
using Alrinia.Client.Modules.Utils.Common.Logic.Extensions;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base;
using Alrinia.Client.Modules.Actuators.Common.Logic.Imatic;
using Alrinia.Client.Modules.Actuators.Common.Logic.Imatic.Faceplate;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.DataObjects;

namespace Alrinia.Client.Modules.Actuators.FX.View.Devices.Imatic.ProcessData
{
    public partial class ProcessDataViewModelImatic : INotifyPropertyChanged
    {
        /// <summary>
        /// Relays DisplayBitsReversed to each EightBitsRepresentation in both lists; other property
        /// names are ignored.
        /// </summary>
        private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(DisplayBitsReversed))
            {
                foreach (var eightBitsRepresentation in InputBytes.Where(x => x is EightBitsRepresentation).Cast<EightBitsRepresentation>())
                {
                    // Queued on the current thread's dispatcher at ContextIdle priority; the
                    // lambda reads DisplayBitsReversed when it runs, not when it is queued.
                    Dispatcher.CurrentDispatcher.BeginInvoke((Action)(() => eightBitsRepresentation.DisplayBitsReversed = DisplayBitsReversed), DispatcherPriority.ContextIdle, Array.Empty<object>());
                }

                foreach (var eightBitsRepresentation in OutputBytes.Where(x => x is EightBitsRepresentation).Cast<EightBitsRepresentation>())
                {
                    Dispatcher.CurrentDispatcher.BeginInvoke((Action)(() => eightBitsRepresentation.DisplayBitsReversed = DisplayBitsReversed), DispatcherPriority.ContextIdle, Array.Empty<object>());
                }
            }
        }

        /// <summary>
        /// Decodes a byte array into the representations in list order and stops when the data runs
        /// out, so later items keep their old values; a null array changes nothing.
        /// </summary>
        private void UpdateBytes(byte[] osDataObject, List<IByteRepresentation> direction)
        {
            var data = osDataObject;
            if (data == null)
            {
                return;
            }

            // Counts the extra bytes consumed so far, because each high/low item takes two bytes.
            // Example: for data 0x12 0x34 0x56 and items [high/low, single], the first item gets
            // 0x1234, differ becomes 1, and the single item reads index 2, getting 0x56.
            var differ = 0;

            for (var i = 0; i < direction.Count; i++)
            {
                var byteRepresentation = direction[i];
                if (!data.TryGetElement(i + differ, out var myByte))
                {
                    break;
                }

                if (byteRepresentation is HighLowByteRepresentation uShortRepresentation)
                {
                    differ++;

                    if (!data.TryGetElement(i + differ, out var nextByte))
                    {
                        break;
                    }

                    // Big-endian: the first byte is the high byte.
                    var value = (ushort) ((myByte << 8) | nextByte);
                    uShortRepresentation.SetValue(value);
                }
                else if (byteRepresentation is ISingleByteRepresentation iByteRepresentation)
                {
                    iByteRepresentation.SetValue(myByte);
                }
                else
                {
                    // A representation that is neither high/low nor single-byte throws.
                    throw new NotImplementedException();
                }
            }
        }

        public void StartSubscription()
        {
            // ITFIN is optional; when it is missing, no input subscription is created and its
            // polling interval is left unchanged.
            if (((ImaticFaceplate)_actuatorViewModel.Actuator.Faceplate).DataDefinitionFacade.ITFIN != null)
            {
                ((ImaticFaceplate)_actuatorViewModel.Actuator.Faceplate).DataDefinitionFacade.ITFIN.PollingInterval = ImaticActuator.FastPollingInterval;
                // Switch keeps only the subject of the latest actuator and drops the subscription
                // to the previous one.
                _inputByteSubscription = Observable.Switch(_actuatorViewModel.ActuatorObs
                    .Select(GetInputBytesSubject))
                    .Do(x => UpdateBytes(x, InputBytes))
                    .Subscribe();
            }

            ((ImaticFaceplate)_actuatorViewModel.Actuator.Faceplate).DataDefinitionFacade.ITFOUT.PollingInterval = ImaticActuator.FastPollingInterval;
            // ITFOUT is always polled and subscribed, unlike the optional ITFIN.
            _outputByteSubscription = Observable.Switch(_actuatorViewModel.ActuatorObs
                .Select(GetOutputBytesSubject))
                .Do(x => UpdateBytes(x, OutputBytes))
                .Subscribe();

            SubscriptionActive = true;
        }

        /// <summary>
        /// Undoes StartSubscription: it ends monitoring by this instance, restores the default
        /// polling interval and disposes the subscriptions, so it relies on StartSubscription
        /// having set them.
        /// </summary>
        public void StopSubscription()
        {
            if (((ImaticFaceplate)_actuatorViewModel.Actuator.Faceplate).DataDefinitionFacade.ITFIN != null)
            {
                var itfin = ((ImaticFaceplate)_actuatorViewModel.Actuator.Faceplate).DataDefinitionFacade.ITFIN;
                itfin.StopMonitoringAsync(this);
                itfin.PollingInterval = ImaticActuator.DefaultPollingInterval;
                _inputByteSubscription.Dispose();
            }

            var itfout = ((ImaticFaceplate)_actuatorViewModel.Actuator.Faceplate).DataDefinitionFacade.ITFOUT;
            itfout.StopMonitoringAsync(this);
            itfout.PollingInterval = ImaticActuator.DefaultPollingInterval;
            _outputByteSubscription.Dispose();

            SubscriptionActive = false;
        }

        #region INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged with the calling member's name when none is passed.
        /// </summary>
        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion


        /// <summary>
        /// For a non-Imatic actuator or one without ITFIN, this returns a subject holding null,
        /// which UpdateBytes ignores. Otherwise it starts monitoring under this instance and
        /// returns the value's subject.
        /// </summary>
        private System.Reactive.Subjects.BehaviorSubject<byte[]> GetInputBytesSubject(IActuator x)
        {
            var dataObject = (x as ImaticActuator)?.DataDefinitionFacade.ITFIN;
            if (dataObject == null)
            {
                return new System.Reactive.Subjects.BehaviorSubject<byte[]>(null);
            }
            dataObject.StartMonitoringAsync(this);
            return dataObject.Value.ValueObs.GetSubject("StartSubscription");
        }

        private System.Reactive.Subjects.BehaviorSubject<byte[]> GetOutputBytesSubject(IActuator x)
        {
            // Unlike the input variant there is no fallback subject, so x must be an
            // ImaticActuator with an ITFOUT.
            var dataObject = (x as ImaticActuator)?.DataDefinitionFacade.ITFOUT;
            dataObject.StartMonitoringAsync(this);
            return dataObject.Value.ValueObs.GetSubject("StartSubscription");
        }
    }
}
