/*
 * Simulates a Seven actuator device on a pair of streams, so that client code can talk to it as if
 * it were real hardware. SevenActuatorSimulationCommunicationManager reads frames from the input
 * stream, and Interpreter decodes each one into a protobuf Request. The decoded Request arrives
 * through ResponseReceived, and HandleRequest builds a Response with the same Id. Send wraps that
 * Response in a SevenSimulationResponse and writes it back as encoded bytes. Parameter reads and
 * writes work against a data-definition service that InitializeAsync creates and loads, so that
 * call must finish before any parameter request arrives. The logged-in user is kept in mutable
 * state that login requests replace.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reactive.Linq;
using System.Reactive.Concurrency;
using System.Threading.Tasks;
using Google.Protobuf;
using Alrinia.Client.Modules.Actuators.Common.Logic.Seven.Authorization;
using Alrinia.Client.Modules.Actuators.Common.Logic.Seven.Resources;
using Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.DeviceConnection.Common.Logic.Base.Connection;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.ReactiveUi;
using LoginMethod = Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.UserLoginMethod;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Seven
{
    
    /// <summary>
    /// Acts as the device side of the protocol: it receives requests and answers them, keeping the
    /// simulated user session and parameter values in memory for the lifetime of the instance.
    /// </summary>
    public class VirtualSevenActuatorCommunicationManager
    {
        #region Members

        /// <summary>
        /// Its generic arguments are reversed from a client's view: outgoing messages are responses
        /// and incoming messages are requests.
        /// </summary>
        private readonly SevenActuatorSimulationCommunicationManager _communicationManager;

        /// <summary>
        /// Stays null until InitializeAsync runs, so a read or write request handled before then
        /// fails on the repository access.
        /// </summary>
        private DataDefinition.Common.Logic.Renlanix.DataDefinitionServiceRenlanix _dataDefinitionService;

        /// <summary>
        /// Returned by the ReadCurrentUser request and replaced only by a successful login.
        /// </summary>
        private User _currentUser;

        /// <summary>
        /// Picks which table a login is looked up in: with User, the login is matched by user Id
        /// against _users; otherwise it is matched by Level against _roles.
        /// </summary>
        private readonly LoginMethod _loginMethod = LoginMethod.User;

        /// <summary>
        /// Each entry pairs a protocol User with a password that is kept outside the User message.
        /// This means the List response, which sends only the User part, never carries passwords.
        /// </summary>
        private readonly List<UserWrapper> _users = new()
        {
            new UserWrapper(new User
            {
                Id = 10,
                Level = UserLevel.Guest,
                Name = "Max Mustermann",
            }, "0000"),
            new UserWrapper(new User
            {
                Id = 11,
                Level = UserLevel.Maintenance,
                Name = "John Doe",
            }, "0000"),
            new UserWrapper(new User
            {
                Id = 12,
                Level = UserLevel.Operator,
                Name = "Erika Mustermann",
            }, "0000"),
            new UserWrapper(new User
            {
                Id = 13,
                Level = UserLevel.Engineer,
                Name = "Kalle Svensson",
            }, "0000"),
            new UserWrapper(new User
            {
                Id = 14,
                Level = UserLevel.Service,
                Name = "Ivanov",
            }, "0000"),
            new UserWrapper(new User
            {
                Id = 15,
                Level = UserLevel.Administrator,
                Name = "Jan Kowalski",
            }, "0000"),
        };

        /// <summary>
        /// Role entries have empty names and Ids 0 to 5, one per UserLevel. They are matched by
        /// Level, not Id, and are only used when the login method is not User.
        /// </summary>
        private readonly List<UserWrapper> _roles = new()
        {
            new UserWrapper(new User
            {
                Id = 0,
                Level = UserLevel.Guest,
                Name = "",
            }, "0000"),
            new UserWrapper(new User
            {
                Id = 1,
                Level = UserLevel.Maintenance,
                Name = "",
            }, "0000"),
            new UserWrapper(new User
            {
                Id = 2,
                Level = UserLevel.Operator,
                Name = "",
            }, "0000"),
            new UserWrapper(new User
            {
                Id = 3,
                Level = UserLevel.Engineer,
                Name = "",
            }, "0000"),
            new UserWrapper(new User
            {
                Id = 4,
                Level = UserLevel.Service,
                Name = "",
            }, "0000"),
            new UserWrapper(new User
            {
                Id = 5,
                Level = UserLevel.Administrator,
                Name = "",
            }, "0000"),
        };

        #endregion

        /// <summary>
        /// Both streams are handed to the communication manager: requests are read from input and
        /// responses are written to output.
        /// </summary>
        public VirtualSevenActuatorCommunicationManager(Stream input, Stream output)
        {
            _communicationManager = new SevenActuatorSimulationCommunicationManager(input, output);

            // ObserveOn moves request handling off the reading side onto the task pool. Rx still
            // delivers notifications one at a time, so requests are handled in arrival order.
            _communicationManager.ResponseReceived
                .ObserveOn(TaskPoolScheduler.Default)
                .Subscribe(HandleRequest);

            //Set default values
            if (_loginMethod == LoginMethod.User)
                _currentUser = _users.First().User;
            else
                _currentUser = _roles.First().User;
        }

        /// <summary>
        /// Builds the parameter model that read and write requests use. It loads the embedded data
        /// definitions for the fixed product type and then resets every data object's value to its
        /// default.
        /// </summary>
        public async Task InitializeAsync()
        {
            var userInfoManager = new UserInfoManager();
            // The service is created here, not in the constructor, because loading it needs to be
            // awaited.
            _dataDefinitionService = new DataDefinitionServiceRenlanix(ProductType.Act_Gen_Sp_Na, userInfoManager);
            var stream = new SevenDataDefinitionsStreamEmbeddedProvider(_dataDefinitionService.ProductType);

            // Fetches the embedded zipped XML definitions for the service's product type, which
            // the next line parses into repositories.
            var xmlZipStream = await stream.GetStreamAsync("1.0");

            await _dataDefinitionService.LoadFromXmlZipStreamAsync(xmlZipStream);

            //DataObjectValues are handled differently by the spec data and the virtual device
            //to avoid conflicts the current value is set to default to ensure actual value editing
            foreach (var dataObjectMenu in _dataDefinitionService.MenuRepository.RootFolder.AllChildrenDataObject)
            {
                // AllChildrenDataObject covers every data object reachable from the menu root, so
                // objects outside the menu tree keep their loaded values.
                dataObjectMenu.DataObject.ValueAbstract.SetValueDefaultToValueBase();
            }
        }

        /// <summary>
        /// Callable from outside as well, so callers can push an unsolicited Response onto the
        /// output stream.
        /// </summary>
        public void Send(Response response) => _communicationManager.WriteMessage(new SevenSimulationResponse(response));

        #region Processing

        /// <summary>
        /// Dispatches on the request's payload kind and fills in the matching response field.
        /// Exactly one response with the request's Id is sent at the end, even when the payload
        /// needs no data, as with Ping.
        /// </summary>
        private void HandleRequest(Request request)
        {
            var response = new Response()
            {
                Id = request.Id
            };

            switch (request.PayloadCase)
            {
                case Request.PayloadOneofCase.ReadParameter:
                    ProcessReadRequest(request, response);
                    break;

                case Request.PayloadOneofCase.WriteParameter:
                    ProcessWriteRequest(request, response);
                    break;

                case Request.PayloadOneofCase.Ping:
                    break;

                // Each inner request is handled recursively and sends its own response. After
                // that, the outer response is sent carrying only the batch's Id.
                case Request.PayloadOneofCase.Batch:
                    foreach (var innerRequest in request.Batch.Requests)
                        HandleRequest(innerRequest);
                    break;

                case Request.PayloadOneofCase.Info:
                    ProcessInfoRequest(response);
                    break;

                // The AuthResponse is created before dispatch because every auth branch writes
                // into response.Auth.
                case Request.PayloadOneofCase.Auth:
                    var authRequest = request.Auth;
                    response.Auth = new AuthResponse();
                    HandleAuthRequest(authRequest, response);
                    break;

                case Request.PayloadOneofCase.None:
                default:
                    // A request with no payload, or an unknown payload kind, throws before
                    // anything is sent, so no response goes out for it.
                    throw new ArgumentOutOfRangeException();
            }

            Send(response);
        }

        /// <summary>
        /// Fills in the sub-field of response.Auth that matches the auth payload kind. It expects
        /// the caller to have already set response.Auth.
        /// </summary>
        private void HandleAuthRequest(AuthRequest authRequest, Response response)
        {
            switch (authRequest.PayloadCase)
            {
                case AuthRequest.PayloadOneofCase.Login:
                    ProcessLogin(response, authRequest);
                    break;

                case AuthRequest.PayloadOneofCase.List:
                    var auth = response.Auth;
                    var list = new ListUsersResponse();
                    // Only the User messages are projected, so passwords stay in the wrappers.
                    list.Users.Add(_users.Select(x => x.User));
                    auth.List = list;
                    break;

                case AuthRequest.PayloadOneofCase.ReadCurrentUser:
                    response.Auth.ReadCurrentUser = new ReadCurrentUserResponse()
                    {
                        User = _currentUser
                    };
                    break;

                case AuthRequest.PayloadOneofCase.Methode:
                    response.Auth.Methode = new LoginMethodResponse()
                    {
                        Method = _loginMethod
                    };
                    break;

                // Add, Delete and Edit are accepted but change nothing. The reply carries an empty
                // AuthResponse.
                case AuthRequest.PayloadOneofCase.Add:
                case AuthRequest.PayloadOneofCase.Del:
                case AuthRequest.PayloadOneofCase.Edit:
                    break;

                case AuthRequest.PayloadOneofCase.None:
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Resolves the login target, checks the password and, only on success, replaces
        /// _currentUser. The two failure codes are distinct: an unknown user or role is reported
        /// before the password is checked. For example, UserId 99 gives UserOrRoleNotExist, while
        /// UserId 12 with a wrong password gives ErrorPassword.
        /// </summary>
        private void ProcessLogin(Response response, AuthRequest authRequest)
        {
            response.Auth.Login = new UserLoginResponse();
            UserWrapper user;

            if (_loginMethod == LoginMethod.User)
            {
                // FirstOrDefault returns null for an unknown Id, and the null check below turns
                // that into an error code instead of throwing.
                user = _users.FirstOrDefault(x => x.User.Id == authRequest.Login.UserId);
            }
            else
            {
                user = _roles.FirstOrDefault(x => x.User.Level == authRequest.Login.Level);
            }

            if (user == null)
            {
                response.Auth.Login.Code = UserLoginResponseCode.UserOrRoleNotExist;
                return;
            }

            // The comparison is an ordinal string equality, so case and whitespace must match
            // exactly.
            if (user.Password != authRequest.Login.Password)
            {
                response.Auth.Login.Code = UserLoginResponseCode.ErrorPassword;
                return;
            }

            _currentUser = user.User;
            response.Auth.Login.Code = UserLoginResponseCode.Success;
        }

        /// <summary>
        /// Looks up the parameter by Id in the loaded repository. It replies ParameterNotExist for
        /// unknown Ids and otherwise returns the value converted by GetParameterValue.
        /// </summary>
        private void ProcessReadRequest(Request request, Response response)
        {
            var readParameter = request.ReadParameter;

            var dO = _dataDefinitionService.DataObjectRepositoryRenlanix.Get(readParameter.ParameterId);

            if (dO is null)
            {
                response.ReadParameter = new ReadParameterResponse()
                {
                    Code = ReadParameterResponseCode.ParameterNotExist
                };
                return;
            }

            response.ReadParameter = new ReadParameterResponse()
            {
                Code = ReadParameterResponseCode.Ok,
                Value = GetParameterValue(dO)
            };
        }

        /// <summary>
        /// Writes the incoming value into the data object, marked as a local origin. The response
        /// is Ok whenever the parameter exists and the value kind is set.
        /// </summary>
        private void ProcessWriteRequest(Request request, Response response)
        {
            var writeParameter = request.WriteParameter;

            var dO = _dataDefinitionService.DataObjectRepositoryRenlanix.Get(writeParameter.ParameterId);

            if (dO is null)
            {
                response.WriteParameter = new WriteParameterResponse()
                {
                    Code = WriteParameterResponseCode.ParameterNotExist
                };
                return;
            }

            // Each branch casts the data object to the matching value type. If the object holds a
            // different type, the cast yields null, the value is left unchanged, and the reply is
            // still Ok.
            switch (writeParameter.Value.ValueCase)
            {
                case ParameterValue.ValueOneofCase.IntValue:
                    (dO as DataObjectRenlanix<DataObjectValueInt>)?.Value.SetValue(writeParameter.Value.IntValue, DataDefinition.Common.Logic.Base.Enums.OriginOfValue.Local);
                    break;

                case ParameterValue.ValueOneofCase.FloatValue:
                    (dO as DataObjectRenlanix<DataObjectValueFloat>)?.Value.SetValue(writeParameter.Value.FloatValue, DataDefinition.Common.Logic.Base.Enums.OriginOfValue.Local);
                    break;

                case ParameterValue.ValueOneofCase.StringValue:
                    (dO as DataObjectRenlanix<DataObjectValueString>)?.Value.SetValue(writeParameter.Value.StringValue, DataDefinition.Common.Logic.Base.Enums.OriginOfValue.Local);
                    break;

                // The scaled case passes the ScaledValue field.
                case ParameterValue.ValueOneofCase.ScaledValue:
                    (dO as DataObjectRenlanix<DataObjectValueScaled>)?.Value.SetValue(writeParameter.Value.ScaledValue, DataDefinition.Common.Logic.Base.Enums.OriginOfValue.Local);
                    break;

                case ParameterValue.ValueOneofCase.None:
                default:
                    throw new ArgumentOutOfRangeException();
            }

            response.WriteParameter = new WriteParameterResponse()
            {
                Code = WriteParameterResponseCode.Ok
            };
        }

        /// <summary>
        /// Converts a data object's current value into the protocol's ParameterValue. Booleans and
        /// longs go into IntValue, floats into FloatValue and strings into StringValue; any other
        /// value type throws.
        /// </summary>
        private ParameterValue GetParameterValue(DataObject dO)
        {
            var parameterValue = new ParameterValue();

            switch (dO.ValueAbstract)
            {
                case DataObjectValueBool dataObjectValueBool:
                    // Booleans have no field of their own in the protocol, so true becomes 1 and
                    // false or null becomes 0.
                    parameterValue.IntValue = (dataObjectValueBool.Value ?? false) ? 1 : 0;
                    break;

                case DataObjectValueString dataObjectValueString:
                    parameterValue.StringValue = dataObjectValueString.Value;
                    break;

                case DataObjectValue<long?> dataObjectValueNullableLong:
                    // A missing nullable value is sent as 0, so a client cannot tell null from
                    // zero.
                    parameterValue.IntValue = dataObjectValueNullableLong.Value ?? 0L;
                    break;

                case DataObjectValue<long> dataObjectValueLong:
                    parameterValue.IntValue = dataObjectValueLong.Value;
                    break;

                case DataObjectValue<float?> dataObjectValueNullableFloat:
                    parameterValue.FloatValue = dataObjectValueNullableFloat.Value ?? 0.0f;
                    break;

                case DataObjectValue<float> dataObjectValueFloat:
                    parameterValue.FloatValue = dataObjectValueFloat.Value;
                    break;

                default:
                    throw new ArgumentOutOfRangeException();
            }

            return parameterValue;
        }

        /// <summary>
        /// Returns fixed device information regardless of the loaded definitions. It advertises a
        /// maximum frame size of 1024 and no batch support.
        /// </summary>
        private static void ProcessInfoRequest(Response response) => response.Info = new InfoResponse()
        {
            BatchSupported = false,
            FirmwareVersion = "V1.0.0",
            MaxFrameSize = 1024
        };
        #endregion
    }

    /// <summary>
    /// Reuses the serial communication stack for the simulated device. It uses the generic frame
    /// manager for framing, Interpreter for protobuf encoding, and a log tag identifying the
    /// simulation.
    /// </summary>
    class SevenActuatorSimulationCommunicationManager : Communication.Common.Logic.Base.SerialCommunicationManager<SevenSimulationResponse, Request>
    {
        public SevenActuatorSimulationCommunicationManager(Stream inputStream, Stream outputStream)
            : base(inputStream,
                   outputStream,
                   new Communication.Common.Logic.Base.FrameManager.GenericFrameManager(),
                   new Interpreter(),
                   false,
                   true,
                   "SEVEN SIMULATION")
        {
        }

        /// <summary>
        /// The simulator only answers requests through WriteMessage; it never issues a request and
        /// awaits a reply, so this path throws.
        /// </summary>
        public override Task<Request> SendAsync(SevenSimulationResponse request, System.Threading.CancellationToken ct = default) => throw new NotSupportedException();
    }

    /// <summary>
    /// Wraps a Response so that it fits the communication stack's outgoing message contract.
    /// </summary>
    class SevenSimulationResponse : Communication.Common.Logic.Base.ICommunicationRequest
    {
        public SevenSimulationResponse(Response response)
        {
            Response = response;
        }

        public Response Response { get; }

        /// <summary>
        /// Excluded from JSON so that ToString serializes only the wrapped Response.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public System.Threading.ManualResetEventSlim CompletedEvent { get; } = new();

        public override string ToString() => Newtonsoft.Json.JsonConvert.SerializeObject(this);
    }

    class Interpreter : Communication.Common.Logic.Base.IProtocolInterpreter<SevenSimulationResponse, Request>
    {
        /// <summary>
        /// Encodes the Response as protobuf bytes; framing around these bytes is left to the frame
        /// manager.
        /// </summary>
        public byte[] Encode(SevenSimulationResponse request) => request.Response.ToByteArray();

        /// <summary>
        /// Parses one received frame payload as a Request. Malformed bytes make the protobuf parser
        /// throw.
        /// </summary>
        public Request Decode(byte[] data) => Request.Parser.ParseFrom(data);
    }

    /// <summary>
    /// A stream that uses a <see cref="ConcurrentBuffer"/> buffer.
    /// </summary>
    public class ConcurrentStream : Stream
    {
        /// <summary>
        /// Holds the written bytes until they are read; reads and writes both go through this one
        /// buffer.
        /// </summary>
        readonly ConcurrentBuffer _buffer = new ConcurrentBuffer();
        readonly string _debugTag;

        public ConcurrentStream(string debugTag = "")
        {
            _debugTag = debugTag;
        }

        public override bool CanRead { get; } = true;

        /// <summary>
        /// Left at false, matching Seek and SetLength, which throw.
        /// </summary>
        public override bool CanSeek { get; }

        public override bool CanWrite { get; } = true;

        /// <summary>
        /// Always reports 0, because the length is never tied to the buffer's contents.
        /// </summary>
        public override long Length { get; }

        /// <summary>
        /// A plain auto property that is not connected to the buffer, so setting it has no effect
        /// on reads or writes.
        /// </summary>
        public override long Position { get; set; }

        /// <summary>
        /// Empty because Write puts bytes straight into the buffer, so there is nothing pending to
        /// flush.
        /// </summary>
        public override void Flush()
        {
            
        }

        /// <summary>
        /// Passes straight through to the buffer; how many bytes come back, and whether the call
        /// waits, depends on ConcurrentBuffer.
        /// </summary>
        public override int Read(byte[] buffer, int offset, int count)
        {
            return _buffer.Read(buffer, offset, count);
        }

        public override long Seek(long offset, SeekOrigin origin)
        {
            throw new NotSupportedException();
        }

        public override void SetLength(long value)
        {
            throw new NotSupportedException();
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            _buffer.Write(buffer, offset, count);
        }
    }
    
    /// <summary>
    /// Pairs a User with its password, keeping the password out of the protocol message that is
    /// sent to clients.
    /// </summary>
    public class UserWrapper
    {
        public UserWrapper(User user, string password)
        {
            User = user;
            Password = password;
        }

        public User User { get; }

        public string Password { get; }
    }
}
