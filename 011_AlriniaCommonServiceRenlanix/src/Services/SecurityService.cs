using System;
using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;
using Google.Protobuf;
using Alrinia.Common.Service.Renlanix.Protocol;
using Alrinia.Common.Service.Renlanix.Protocol.Protobuf;
using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;

namespace Alrinia.Common.Service.Renlanix.Services
{
    /// <summary>
    /// Schnittstelle zum Service 'User level' eines RENLANIX: reading and changing the access level
    /// of the connection. The old protocol sends the level and the password as plain bytes, the
    /// new one (version 200 and up) as a misc message.
    /// </summary>
    internal static class SecurityService
    {
        /// <summary>
        /// Reads the current user level. IsProtobufDetected of the protocol tells whether the
        /// device answered with a message (new protocol).
        /// </summary>
        internal static async Task<AppResponseUserLevel> ReadUserLevelAsync(RenlanixService service, RenlanixProtocol protocol = null)
        {
            service.UpdateProtocol<AppResponseUserLevel, RenlanixProtocol>(ref protocol, out AppResponseUserLevel response);
            byte[] requestData = protocol.IsOldProtocol ? null : RenlanixProtocol.CreateMessageForMisc().ToByteArray();
            await service.ServiceExecute(protocol, RenlanixProtocol.ServiceIdent.ReadUserLevel, null, requestData);
            if (!protocol.HasError)
            {
                response.UserLevel = GetUserLevel(protocol);
                service.UserLevel = response.UserLevel;
            }

            response.UpdateProtocol();
            return response;
        }

        /// <summary>
        /// Changes the user level with the password of that level. On success the service's level
        /// follows the level the device reports.
        /// </summary>
        internal static async Task<AppResponseUserLevel> WriteUserLevelAsync(RenlanixService service, byte userLevel, string password, RenlanixProtocol protocol = null)
        {
            service.UpdateProtocol<AppResponseUserLevel, RenlanixProtocol>(ref protocol, out AppResponseUserLevel response);
            byte[] requestData;
            if (protocol.IsOldProtocol)
            {
                var data = new List<byte> { userLevel };
                data.AddRange(Encoding.ASCII.GetBytes(password ?? string.Empty));
                requestData = data.ToArray();
            }
            else
            {
                var message = RenlanixProtocol.CreateMessageForMisc();
                message.MiscMsg.UserLevel = (E_USER_LEVEL)userLevel;
                message.MiscMsg.Password = password ?? string.Empty;
                requestData = message.ToByteArray();
            }

            await service.ServiceExecute(protocol, RenlanixProtocol.ServiceIdent.WriteUserLevel, null, requestData);
            if (!protocol.HasError)
            {
                response.UserLevel = GetUserLevel(protocol, userLevel);
                service.UserLevel = response.UserLevel;
            }

            response.UpdateProtocol();
            return response;
        }

        /// <summary>
        /// Returns the connection to the lowest user level.
        /// </summary>
        internal static async Task<AppResponseUserLevel> ResetUserLevelAsync(RenlanixService service, RenlanixProtocol protocol = null)
        {
            service.UpdateProtocol<AppResponseUserLevel, RenlanixProtocol>(ref protocol, out AppResponseUserLevel response);
            byte[] requestData = protocol.IsOldProtocol ? null : RenlanixProtocol.CreateMessageForMisc().ToByteArray();
            await service.ServiceExecute(protocol, RenlanixProtocol.ServiceIdent.ResetUserLevel, null, requestData);
            if (!protocol.HasError)
            {
                response.UserLevel = GetUserLevel(protocol, 1);
                service.UserLevel = response.UserLevel;
            }

            response.UpdateProtocol();
            return response;
        }

        /// <summary>
        /// Changes the password of a user level; the current password of the active level
        /// authorises the change.
        /// </summary>
        internal static async Task<AppResponseUserLevel> WriteUserLevelPasswordAsync(RenlanixService service, byte userLevel, string currentActivePassword, string newPassword, RenlanixProtocol protocol = null)
        {
            service.UpdateProtocol<AppResponseUserLevel, RenlanixProtocol>(ref protocol, out AppResponseUserLevel response);
            byte[] requestData;
            if (protocol.IsOldProtocol)
            {
                var data = new List<byte> { userLevel };
                data.AddRange(Encoding.ASCII.GetBytes(currentActivePassword ?? string.Empty));
                data.Add(0);
                data.AddRange(Encoding.ASCII.GetBytes(newPassword ?? string.Empty));
                requestData = data.ToArray();
            }
            else
            {
                var message = RenlanixProtocol.CreateMessageForMisc();
                message.MiscMsg.UserLevel = (E_USER_LEVEL)userLevel;
                message.MiscMsg.Password = currentActivePassword ?? string.Empty;
                message.MiscMsg.NewPassword = newPassword ?? string.Empty;
                requestData = message.ToByteArray();
            }

            await service.ServiceExecute(protocol, RenlanixProtocol.ServiceIdent.ChangeUserLevelPw, null, requestData);
            response.UserLevel = userLevel;
            response.UpdateProtocol();
            return response;
        }

        /// <summary>
        /// Sends an unlock code that enables a user level.
        /// </summary>
        internal static Task<AppResponse> WriteUserLevelValidationAsync(RenlanixService service, uint validationCode, byte userLevel, RenlanixProtocol protocol = null)
        {
            var message = RenlanixProtocol.CreateMessageForMisc();
            message.MiscMsg.ValCode = validationCode;
            message.MiscMsg.UserLevel = (E_USER_LEVEL)userLevel;
            return WriteValidationAsync(service, RenlanixProtocol.ServiceIdent.ValidateUserLevel, message, protocol);
        }

        /// <summary>
        /// Sends an unlock code for a parameter, with the value to write as bytes of its type (none
        /// when null), or for a function (isFunction) with its number.
        /// </summary>
        internal static Task<AppResponse> WriteParameterValidationAsync(RenlanixService service, uint validationCode, uint id, byte[] valueBytes, bool isFunction, RenlanixProtocol protocol = null)
        {
            var message = RenlanixProtocol.CreateMessageForMisc();
            message.MiscMsg.ValCode = validationCode;
            message.MiscMsg.ValPrmId = id;
            message.MiscMsg.ValPrmVal = valueBytes == null ? ByteString.Empty : ByteString.CopyFrom(valueBytes);
            message.MiscMsg.ValIsFunction = isFunction ? 1u : 0u;
            return WriteValidationAsync(service, RenlanixProtocol.ServiceIdent.ValidateParameter, message, protocol);
        }

        /// <summary>
        /// Only the new protocol carries the code (misc message); the old one sends the bare
        /// request.
        /// </summary>
        private static async Task<AppResponse> WriteValidationAsync(RenlanixService service, RenlanixProtocol.ServiceIdent serviceId, PB_Message message, RenlanixProtocol protocol)
        {
            service.UpdateProtocol<AppResponse, RenlanixProtocol>(ref protocol, out AppResponse response);
            await service.ServiceExecute(protocol, serviceId, null, protocol.IsOldProtocol ? null : message.ToByteArray());
            response.UpdateProtocol();
            return response;
        }

        /// <summary>
        /// The level of a reply: from its misc message (new protocol), else from the response value
        /// (old protocol); a reply without one gives the fallback.
        /// </summary>
        private static byte GetUserLevel(RenlanixProtocol protocol, byte fallback = 0)
        {
            var misc = protocol.GetProtobufMiscMessage();
            protocol.IsProtobufDetected = misc != null;
            if (misc != null)
            {
                return misc.UserLevel != E_USER_LEVEL.UlNone ? (byte)misc.UserLevel : fallback;
            }

            return byte.TryParse(protocol.ResponseValue, out var level) ? level : fallback;
        }
    }
}
