/*
 * Holds a user-entered serial number with its validation state and raises ReactiveUI change
 * notifications for bound views. The number is normalised on every assignment. ErrorMessage is
 * computed from State and Number and falls back to a stored message.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Alrinia.Client.Modules.DeviceWebData.Common.Logic.Service.Interfaces;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using ReactiveUI;

namespace Alrinia.Client.Modules.DeviceWebData.Common.Logic.Service.Models
{
    public class SerialNumber : DisposableReactiveObject, ISerialNumber
    {
        private string _number;
        private SerialNumberStates _state;
        private string _errorMessage;

        public SerialNumber(string serialNumber) : this()
        {
            Number = serialNumber;
        }

        [SuppressMessage("ReSharper", "VirtualMemberCallInConstructor")]
        public SerialNumber()
        {
            // Default property values.
            Number = string.Empty;
            ErrorMessage = string.Empty;
        }

        public string Number
        {
            get => _number;
            // Null or empty becomes string.Empty and any other value is trimmed before the
            // comparison, so assigning " 12345 " stores "12345", and assigning "12345" again
            // raises nothing.
            set => this.RaiseAndSetIfChanged(ref _number, string.IsNullOrEmpty(value)?string.Empty:value.Trim());
        }

        public SerialNumberStates State
        {
            get => _state;
            set
            {
                this.RaiseAndSetIfChanged(ref _state, value);
                // ErrorMessage depends on State, so it is announced on every set.
                this.RaisePropertyChanged(nameof(ErrorMessage));
            }
        }

        public string ErrorMessage
        {
            get
            {
                // Invalid and NotFound give the invalid serial number text while Number is not
                // empty, and otherwise the stored message; Unauthorized and NoLogIn always give
                // the sign-in text; every other state, Valid included, gives the stored message.
                switch (State)
                {
                    case SerialNumberStates.Invalid:
                        if (!string.IsNullOrEmpty(Number)) return SoftwareTexts.T_InvalidAlriniaSerialNumberText;
                        break;
                    case SerialNumberStates.NotFound:
                        break;
                    case SerialNumberStates.Empty:
                        return _errorMessage;
                    case SerialNumberStates.Unauthorized:
                    case SerialNumberStates.NoLogIn:
                        return SoftwareTexts.AppSignInFirst;
                    case SerialNumberStates.Undefined:
                    case SerialNumberStates.ServerError:
                    default:
                        return _errorMessage;
                }
                if (!string.IsNullOrEmpty(Number)) return SoftwareTexts.T_InvalidAlriniaSerialNumberText;

                return _errorMessage;
            }
            // The getter returns the stored text only for states without a fixed text.
            set => this.RaiseAndSetIfChanged(ref _errorMessage, value);
        }

        public override string ToString() => Number;
    }
}
