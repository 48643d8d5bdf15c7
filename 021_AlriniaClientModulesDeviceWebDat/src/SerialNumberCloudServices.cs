/*
 * Validates a SerialNumber in steps and records the outcome in its State. An empty number, a
 * number the local format check rejects and a user who is not authorized are settled without a
 * network call; only the remaining case asks the server through
 * DeviceWebDataService.CheckNumberAsync. IsValidating is true while a validation runs, and
 * SerialNumberValidationFinished receives the final state afterwards. The class also forwards
 * order number and serial info lookups, and for the serial info lookup it logs exceptions and
 * turns them into null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.DeviceWebData.Common.Logic.Service.Interfaces;
using Alrinia.Client.Modules.DeviceWebData.Common.Logic.Service.Models;
using Alrinia.Client.Modules.Logger.Common.Logic;
using Alrinia.Common.DeviceWebData.Provider.Results;

namespace Alrinia.Client.Modules.DeviceWebData.Common.Logic.Service
{
    public class SerialNumberCloudServices : ISerialNumberCloudServices, INotifyPropertyChanged
    {
        private readonly DeviceWebDataService _deviceWebDataCloudService;

        public SerialNumberCloudServices(DeviceWebDataService deviceWebDataCloudService)
        {
            _deviceWebDataCloudService = deviceWebDataCloudService;
        }

        /// <summary>
        /// This is called once per validation with the final state; it is not called when
        /// ValidateSerialNumber receives null.
        /// </summary>
        public Action<SerialNumberStates> SerialNumberValidationFinished { get; set; }

        public Task<DeviceWebDataResultOrderNumber>
            GetOrderNumberAsync(string serialNumber, CancellationToken ct = default) =>
            _deviceWebDataCloudService.GetOrderNumberAsync(serialNumber, ct, 60000);
        
        private bool _isValidating;

        /// <summary>
        /// The setter raises PropertyChanged on every assignment, even when the value is unchanged.
        /// </summary>
        public bool IsValidating
        {
            get => _isValidating;
            private set {
                _isValidating = value;
                OnPropertyChanged();
            }
        }

        public async Task<SerialNumber> ValidateSerialNumber(SerialNumber serialNumber)
        {
            // Null input returns a new object in the Empty state; IsValidating and the callback
            // are left untouched.
            if (serialNumber == null) return new SerialNumber {State = SerialNumberStates.Empty};

            // Resetting to Undefined first lets listeners see the previous result cleared before
            // the checks run.
            serialNumber.State = SerialNumberStates.Undefined;
            IsValidating = true;
            if (string.IsNullOrEmpty(serialNumber.Number))
            {
                serialNumber.State = SerialNumberStates.Empty;
            }
            else if (!Alrinia.Common.General.Actuator.NumberValidator.IsValidSerialNumber(serialNumber.Number))
            {
                serialNumber.State = SerialNumberStates.Invalid;
            }
            else if (!_deviceWebDataCloudService.CloudUser.IsAuthorized)
            {
                serialNumber.State = SerialNumberStates.NoLogIn;
            }
            else
            {
                try
                {
                    // No cancellation token is passed and the ten-minute default timeout applies;
                    // an offline client comes back as ClientIsOffline.
                    var result = await _deviceWebDataCloudService.CheckNumberAsync(serialNumber.Number);
                    switch (result)
                    {
                        case DeviceWebDataResultType.OK: // Valid
                            serialNumber.State = SerialNumberStates.Valid;
                            break;
                        case DeviceWebDataResultType.NotFound: // Invalid SN
                            serialNumber.State = SerialNumberStates.Invalid;
                            break;
                        case DeviceWebDataResultType
                            .Unauthorized: // sn invalid or account does not have rights for number
                            serialNumber.State = SerialNumberStates.Unauthorized;
                            break;
                        // Not-logged-in and offline both leave the number Undefined, so it is
                        // neither accepted nor rejected.
                        case DeviceWebDataResultType.NotLogedIn: //sn invalid or user not logged in
                            serialNumber.State = SerialNumberStates.Undefined;
                            break;
                        case DeviceWebDataResultType.ClientIsOffline:
                            serialNumber.State = SerialNumberStates.Undefined;
                            break;
                        // Any other result type ends as Error.
                        default:
                            serialNumber.State = SerialNumberStates.Error;
                            break;
                    }
                }
                catch (Exception)
                {
                    // The exception is not logged; the caller sees only the Error state.
                    serialNumber.State = SerialNumberStates.Error;
                }
            }

            // This is also reached after the catch, so a failed server call still clears
            // IsValidating and fires the callback.
            IsValidating = false;
            SerialNumberValidationFinished?.Invoke(serialNumber.State);

            return serialNumber;
        }

        public async Task<DeviceWebDataResultSerialinfo> GetSerialNrInfo(string serialNumber, CancellationToken cancellationToken)
        {
            try
            {
                return await _deviceWebDataCloudService.GetSerialInfo(serialNumber, cancellationToken);
            }
            catch(Exception e)
            {
                Logger.Common.Logic.Log.Error(e);
            }

            // This is reached only after a logged exception, so callers must handle null as well
            // as a result object.
            return null;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        protected bool SetField<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            // This uses the type's default equality; for equal values it raises nothing and
            // returns false.
            if (EqualityComparer<T>.Default.Equals(field, value)) return false;
            field = value;
            OnPropertyChanged(propertyName);
            return true;
        }
    }
}
