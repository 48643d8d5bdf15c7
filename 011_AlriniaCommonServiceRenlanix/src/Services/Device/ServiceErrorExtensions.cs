/*
 * Translates a ServiceError into a CommunicationError in a single switch. Most members map to the
 * CommunicationError of the same name, a few are folded into broader ones, and a value without a
 * case throws.
 */
using Alrinia.Client.Modules.Utils.Common.Logic.Communication;

namespace Alrinia.Common.Service.Renlanix.Services.Device
{
    public static class ServiceErrorExtensions
    {
        /// <summary>
        /// Each case assigns exactly once, and the single return hands the value back. Any value
        /// not listed reaches the default branch, including a newly added ServiceError member or a
        /// cast integer with no member.
        /// </summary>
        public static CommunicationError MapToCommunicationError( this ServiceError serviceError)
        {
            CommunicationError communicationErrorType;
            switch (serviceError)
            {
                case ServiceError.NoError:
                    communicationErrorType = CommunicationError.None;
                    break;

                // UnknownError is reported as CommunicationTimeout, the same target
                // ConnectionError uses, so the two cannot be told apart after mapping.
                case ServiceError.UnknownError:
                    communicationErrorType = CommunicationError.CommunicationTimeout;
                    break;

                case ServiceError.OperationNotAllowed:
                    communicationErrorType = CommunicationError.OperationNotAllowed;
                    break;

                case ServiceError.Cancelation:
                    communicationErrorType = CommunicationError.OperationCancelled;
                    break;

                case ServiceError.TimeoutOccured:
                    communicationErrorType = CommunicationError.OperationTimeout;
                    break;

                case ServiceError.ServiceInterfaceNotSupported:
                    communicationErrorType = CommunicationError.ServiceInterfaceNotSupported;
                    break;

                case ServiceError.FtpError:
                    communicationErrorType = CommunicationError.FtpError;
                    break;

                case ServiceError.ReadError:
                    communicationErrorType = CommunicationError.ReadError;
                    break;

                case ServiceError.WriteError:
                    communicationErrorType = CommunicationError.WriteError;
                    break;

                case ServiceError.InvalidDataObject:
                    communicationErrorType = CommunicationError.InvalidDataObject;
                    break;

                case ServiceError.WrongChecksum:
                    communicationErrorType = CommunicationError.WrongChecksum;
                    break;

                case ServiceError.WrongResult:
                    communicationErrorType = CommunicationError.WrongResult;
                    break;

                case ServiceError.CommandParameterError:
                    communicationErrorType = CommunicationError.CommandParameterError;
                    break;

                case ServiceError.WrongProtobufData:
                    communicationErrorType = CommunicationError.WrongProtobufData;
                    break;

                case ServiceError.UnknownResponseData:
                    communicationErrorType = CommunicationError.UnknownResponseData;
                    break;

                case ServiceError.InvalidFunctionClass:
                    communicationErrorType = CommunicationError.InvalidFunctionClass;
                    break;

                case ServiceError.InvalidFunctionCode:
                    communicationErrorType = CommunicationError.InvalidFunctionCode;
                    break;

                case ServiceError.WrongResponseLength:
                    communicationErrorType = CommunicationError.WrongResponseLength;
                    break;

                case ServiceError.WrongHeader:
                    communicationErrorType = CommunicationError.WrongHeader;
                    break;

                // Warning maps to None, the same result as NoError, so a warning-only outcome
                // looks like success once mapped.
                case ServiceError.Warning:
                    communicationErrorType = CommunicationError.None;
                    break;

                case ServiceError.DataDefinitionsDifferent:
                    communicationErrorType = CommunicationError.DataDefinitionsDifferent;
                    break;

                case ServiceError.NoAcknowledge:
                    communicationErrorType = CommunicationError.NoAcknowledge;
                    break;

                case ServiceError.WrongSelectorSwitchPosition:
                    communicationErrorType = CommunicationError.WrongSelectorSwitchPosition;
                    break;

                case ServiceError.WrongStatus:
                    communicationErrorType = CommunicationError.WrongStatus;
                    break;

                case ServiceError.SameFilenameInFolder:
                    communicationErrorType = CommunicationError.SameFilenameInFolder;
                    break;

                // ConnectionError also becomes CommunicationTimeout.
                case ServiceError.ConnectionError:
                    communicationErrorType = CommunicationError.CommunicationTimeout;
                    break;

                // WrongConfiguration has no same-named counterpart here and becomes
                // ErrorNotSpecified.
                case ServiceError.WrongConfiguration:
                    communicationErrorType = CommunicationError.ErrorNotSpecified;
                    break;

                // WrongPassword is expressed as missing access rights, InvalidAccessRights.
                case ServiceError.WrongPassword:
                    communicationErrorType = CommunicationError.InvalidAccessRights;
                    break;

                // Both input-related members fall through to one shared assignment. A member added
                // to this group gets InvalidInput as well.
                case ServiceError.InvalidNetworkIPAddress:
                case ServiceError.MOTIION_DATA_INVALID:
                    communicationErrorType = CommunicationError.InvalidInput;
                    break;

                // Every new ServiceError member needs its own case; otherwise mapping throws
                // ArgumentOutOfRangeException carrying the parameter name and value.
                default:
                    throw new System.ArgumentOutOfRangeException(nameof(serviceError), serviceError, null);
            }

            return communicationErrorType;
        }

    }
}
