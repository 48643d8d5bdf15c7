/*
 * Sends protocol requests over a pair of streams and pairs each one with its response by a numeric
 * request id, built on reactive streams. SetRequestId draws ids from one shared atomic counter.
 * SendObservable subscribes to a response pipeline before handing the request to the base send
 * queue. That pipeline waits for the request's write notification, then for a response with the
 * same id, bounded by a timeout. After the first Info response, ProcessWrite packs queued requests
 * into Batch requests, and incoming Batch responses are split back into single responses. The
 * typed helpers mostly return null or a default value when no response arrives.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Reactive.Threading.Tasks;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Communication.Common.Logic.Base;
using Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.User;
using SevenProtoProtocolModels = Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models;
using UserLevel = Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.User.UserLevel;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol
{
    /// <summary>
    /// Responses are matched to requests only by Request.Id, so every outgoing request must pass
    /// through SetRequestId first.
    /// </summary>
    public class SevenProtoCommunicationManager : SerialCommunicationManager<SevenProtoRequestWrapper, Response>
    {
        /// <summary>
        /// Holds the last id handed out; the first request gets 1.
        /// </summary>
        private int _requestId;

        /// <summary>
        /// Stays null until an Info response arrives, and while it is null ProcessWrite uses the
        /// base write path unchanged.
        /// </summary>
        private ConcurrentBatchQueue<SevenProtoRequestWrapper> _batchQueue;

        /// <summary>
        /// Wires in a GenericFrameManager and the encrypted interpreter, then subscribes to Info
        /// and Batch responses no matter which caller asked for them.
        /// </summary>
        public SevenProtoCommunicationManager(Stream inputStream,
            Stream outputStream,
            bool isSequential = true,
            bool running = true,
            string debugTag = ""
        ) : base(inputStream, outputStream, new Base.FrameManager.GenericFrameManager(), new SevenProtoEncryptedProtocolInterpreter(), isSequential, running, debugTag)
        {
            //subscribe batches
            ResponseReceived.Where(x => x.PayloadCase == Response.PayloadOneofCase.Info).Subscribe(x =>
            {
                // Each Info response re-sizes the batch queue, including one obtained through
                // GetInfoAsync.
                UpdateBatchQueue(x.Info);
            });
            
            ResponseReceived.Where(x => x.PayloadCase == Response.PayloadOneofCase.Batch)
                .Subscribe(HandleBatch);
        }

        /// <summary>
        /// Has an effect only while ProtocolInterpreter is a
        /// SevenProtoEncryptedProtocolInterpreter; otherwise the call is silently ignored.
        /// </summary>
        public void SetEncryptionInfo(ConnectionEncryptionInfo connectionEncryptionInfo)
        {
            if (ProtocolInterpreter is SevenProtoEncryptedProtocolInterpreter sevenProtoEncryptedProtocolInterpreter)
            {
                sevenProtoEncryptedProtocolInterpreter.SetEncryptionValues(connectionEncryptionInfo.SharedKey, connectionEncryptionInfo.InitVector);
            }
        }
        
        public void ResetEncryptionInfo()
        {
            if (ProtocolInterpreter is SevenProtoEncryptedProtocolInterpreter sevenProtoEncryptedProtocolInterpreter)
            {
                sevenProtoEncryptedProtocolInterpreter.SetEncryptionValues(null, null);
            }
        }

        /// <summary>
        /// When the manager is disposed, this returns a null Task itself, not a task whose result
        /// is null.
        /// </summary>
        public override Task<Response> SendAsync(SevenProtoRequestWrapper request, CancellationToken ct = new CancellationToken())
        {
            if (IsDisposed)
            {
                return null;
            }
            
            // Overwrites any id already in the request, because CreateObservable filters responses
            // on this id.
            SetRequestId(request);

            var observable = SendObservable(request);

            try
            {
                // ToTask subscribes, which runs the Observable.Create body and so queues the
                // request; the task ends with the last value emitted.
                var task = observable.ToTask(ct);

                return task;
            }
            catch (ObjectDisposedException e)
            {
                return null;
            }

        }

        /// <summary>
        /// Uses ResponseTimeout, read as seconds, as the timeout.
        /// </summary>
        public async Task<Response> SendAsync(Request request, CancellationToken token = default(CancellationToken))
        {
            return await SendAsync(request, TimeSpan.FromSeconds(ResponseTimeout), token);
        }
        
        public async Task<Response> SendAsync(Request request, TimeSpan timeOut, CancellationToken token = default(CancellationToken))
        {
            if (IsDisposed)
            {
                return null;
            }
            
            SevenProtoRequestWrapper sevenProtoRequestWrapper = new SevenProtoRequestWrapper(request);
            
            SetRequestId(sevenProtoRequestWrapper);
            
            // CreateObservable uses PreferredTimeout in place of ResponseTimeout.
            sevenProtoRequestWrapper.PreferredTimeout = timeOut;

            var observable = SendObservable(sevenProtoRequestWrapper);
            
            try
            {
                // A timeout arrives here as a null result, not as an exception; cancellation
                // through the token still throws, because only ObjectDisposedException is caught.
                var response = await observable.ToTask(token);

                return response;
            }
            catch (ObjectDisposedException e)
            {
                return null;
            }
        }

        /// <summary>
        /// Takes no token and uses the default timeout; as a side effect, the constructor's
        /// subscription updates the batch queue from this answer.
        /// </summary>
        public async Task<InfoResponse> GetInfoAsync()
        {
            var response = await SendAsync(new Request
            {
                Info = new InfoRequest()
            });
	
            return response?.Info;
        }

        public async Task<ReadParameterResponse> ReadParameterAsync(ReadParameterRequest request, CancellationToken ct = new CancellationToken())
        {
            var response = await SendAsync(new Request
            {
                ReadParameter = request
            }, ct);

            return response?.ReadParameter;
        }

        public async Task<WriteParameterResponse> WriteParameterAsync(WriteParameterRequest request, CancellationToken ct = new CancellationToken())
        {
            var response = await SendAsync(new Request
            {
                WriteParameter = request
            }, ct);
            
            return response?.WriteParameter;
        }
        
        /// <summary>
        /// Sends a setpoint of 0.
        /// </summary>
        public async Task<RemoteControlResponseCode> SendRemoteControlCommand(RemoteControlCommand command, CancellationToken token = default(CancellationToken))
        {
            return await SendRemoteControlCommand(command, 0, token);
        }

        public async Task<RemoteControlResponseCode> SendRemoteControlCommand(RemoteControlCommand command, uint setpoint, CancellationToken token = default(CancellationToken))
        {
            var request = new Request
            {
                RemoteControl = new RemoteControlRequest()
                {
                    Command = command,
                    Setpoint = setpoint
                }
            };

            Response response = await SendAsync(request, token);

            // A null response, for example after a timeout, yields NotReady, never Ok.
            return response?.RemoteControl?.Code ?? RemoteControlResponseCode.NotReady;
        }

        /// <summary>
        /// Leaves 20 bytes of the reported frame size as headroom. For example, a MaxFrameSize of
        /// 512 gives a batch limit of 492. Size is measured per inner Request with CalculateSize.
        /// </summary>
        private void UpdateBatchQueue(InfoResponse info)
        {
            if (_batchQueue == null)
            {
                _batchQueue = new ConcurrentBatchQueue<SevenProtoRequestWrapper>(info.MaxFrameSize - 20, (request) => request.Request.CalculateSize());
            }
            else
            {
                _batchQueue.MaxFrameSize = info.MaxFrameSize - 20;
            }
        }


        /// <summary>
        /// The observable is cold, so each subscription sends the request again. With
        /// withoutResponse set, it emits null once the write is reported instead of waiting for a
        /// reply.
        /// </summary>
        public IObservable<Response> SendObservable(SevenProtoRequestWrapper request, bool withoutResponse = false)
        {
            return Observable.Create<Response>(observer =>
            {
                if (IsDisposed)
                {
                    // When an awaited call hits this error, the catch in the async SendAsync turns
                    // it into a null result.
                    observer.OnError(new ObjectDisposedException(nameof(SevenProtoCommunicationManager)));
                    
                    return System.Reactive.Disposables.Disposable.Empty;
                }
                
                // Subscribing before Send ensures that a write notification or response arriving
                // quickly cannot be missed.
                var shared = CreateObservable(request, withoutResponse).Subscribe(observer);

                Send(request);

                return shared;
            });
        }

        /// <summary>
        /// Works in two stages. First it waits for the WriteInfo entry matching this wrapper. Then
        /// Switch moves to responses carrying its id. The timeout therefore starts when the write
        /// is reported, not when the request is queued.
        /// </summary>
        private IObservable<Response> CreateObservable(SevenProtoRequestWrapper request, bool withoutResponse = false)
        {
            // Captured once, so a later change to ResponseTimeout does not affect a request
            // already in flight.
            var respTimeout = ResponseTimeout;

            var req = WriteInfo
                .Where(x => x.Request.Equals(request))
                .Take(1)
                .Select(x =>
                {
                    if (withoutResponse)
                    {
                        return Observable.Return<Response>(null);
                    }

                    // Timeout limits the wait before the first matching response and between later
                    // ones, so a batch answered in several parts gets a full timeout per part.
                    var obs = ResponseReceived
                        .Where(response => response.Id == request.Request.Id)
                        .Timeout(request.PreferredTimeout ?? TimeSpan.FromSeconds(respTimeout))
                        .Catch<Response, TimeoutException>(e =>
                        {
                            // Replaces the timeout with a single null, which
                            // CheckResponseIsCompleted treats as final, ending the stream.
                            return Observable.Return<Response>(null);
                        }).TakeUntil(CheckResponseIsCompleted);
                    
                    return obs;
                })
                .Switch()
                .Finally(() =>
                {
                    // Runs on completion, on error and on unsubscribe alike, so CompletedEvent is
                    // set on every path.
                    request.CompletedEvent.Set();
                });

            return req;
        }

        /// <summary>
        /// Returns true for null and for any non-Batch response, which ends the wait after one
        /// item. A Batch with IsCompleted false keeps the stream open for further parts.
        /// </summary>
        private static bool CheckResponseIsCompleted(Response response)
        {
            if (response == null)
            {
                return true;
            }

            return response.PayloadCase != Response.PayloadOneofCase.Batch ||
                   (response.PayloadCase == Response.PayloadOneofCase.Batch && response.Batch.IsCompleted);
        }

        /// <summary>
        /// Passes each inner response to MessageReceivedController on its own, as if it had arrived
        /// singly, so waiters filtering by the inner ids can see it.
        /// </summary>
        private void HandleBatch(Response x)
        {
            foreach (var response in x.Batch.Responses)
            {
                MessageReceivedController.OnNext(response);
            }
        }

        public void SetRequestId(SevenProtoRequestWrapper request)
        {
            // Interlocked gives concurrent callers distinct ids. After int.MaxValue the counter
            // wraps to int.MinValue, which the unchecked cast turns into 2147483648.
            var requestId = Interlocked.Increment(ref _requestId);
            request.Request.Id = (uint) requestId;
        }

        /// <summary>
        /// Handles at most one item from SendQueue per call. It flushes the batch queue either when
        /// a request does not fit or when SendQueue has run empty.
        /// </summary>
        protected override void ProcessWrite()
        {
            //no batchqueue -> can send directly (only used OpScope)
            if (_batchQueue == null)
            {
                // This path is taken before any Info response has arrived.
                base.ProcessWrite();
                return;
            }
            
            //get first message to send out of send queue
            if (!SendQueue.TryDequeue(out var sevenProtoRequestWrapper))
            {
                return;
            }

            //always send batch even if the only one is batch
            if (sevenProtoRequestWrapper.Request.PayloadCase == Request.PayloadOneofCase.Batch)
            {
                // A request that is already a Batch bypasses the batch queue, so it is never
                // nested inside another batch.
                SendMessage(sevenProtoRequestWrapper);
                
                return;
            }

            //enqueue in batchqueue if something changed or the message is to large, do nothing
            if (!_batchQueue.Enqueue(sevenProtoRequestWrapper))
            {
                // Flushes what is queued so the new request can start a fresh batch. If even the
                // empty queue refuses it, the request alone is too large, and the exception leaves
                // this request undelivered.
                var dequeue = _batchQueue.Dequeue();

                if (!_batchQueue.Enqueue(sevenProtoRequestWrapper))
                {
                    //throw error if value is bigger than max frame size
                    throw new InvalidOperationException($"cannot enqueue message {sevenProtoRequestWrapper}");
                }

                // Always sends a Batch wrapper here, even if the flushed list holds a single
                // request.
                SendBatchRequest(dequeue);
            }

            //if send queue is empty send batch request
            if (SendQueue.IsEmpty)
            {
                // Flushing only once SendQueue is empty lets requests that are waiting together
                // share one frame.
                var dequeue = _batchQueue.Dequeue();

                if (dequeue.Count == 0)
                {
                    //noting to do
                    return;
                }

                if (dequeue.Count == 1)
                {
                    // A lone request goes out as itself, saving the Batch wrapper.
                    SendMessage(dequeue.First());
                    return;
                }

                SendBatchRequest(dequeue);
            }
        }

        /// <summary>
        /// Gives the Batch its own id and waits for the Batch response, while each inner request
        /// keeps its own id and its own waiting caller.
        /// </summary>
        private void SendBatchRequest(List<SevenProtoRequestWrapper> requests)
        {
            var wrapper = new SevenProtoRequestWrapper(new Request()
            {
                Batch = new BatchRequest()
                {
                    Requests =
                    {
                        requests.Select(x => x.Request)
                    }
                }
            });
            
            SetRequestId(wrapper);

            // Subscribed through ToTask before WriteMessage, so nothing reported for the batch can
            // be missed.
            var observable = CreateObservable(wrapper);
            
            foreach (var request in requests)
            {
                // Emits the WriteInfo each inner request's CreateObservable is waiting for, which
                // starts their response timeouts now.
                WriteController.OnNext(new ProtocolWriteInfo<SevenProtoRequestWrapper>(request));
            }

            var task = observable.ToTask();
            
            WriteMessage(wrapper);

            try
            {
                // Blocks the write path until the batch completes or times out, so no further
                // request is written meanwhile. Exceptions from the wait are swallowed.
                task.Wait();
            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// Casts the level and id into protocol types. When no response arrives, it returns the
        /// enum's default value.
        /// </summary>
        public async Task<UserLoginResponseCode> LoginAsync(UserLevel user, string password, CancellationToken ct = default(CancellationToken))
        {
            var result = await SendAsync(new Request
            {
                Auth = new AuthRequest()
                {
                    Login = new UserLoginRequest()
                    {
                        Level = (SevenProtoProtocolModels.UserLevel)user.Level,
                        UserId = (uint)user.UserId,
                        Password = password
                    }
                }
            }, ct);

            return result?.Auth?.Login?.Code ?? default;
        }

        public async Task<List<UserLevel>> ListUsersAsync(CancellationToken ct = default(CancellationToken))
        {
            var ret = await SendAsync(new Request
            {
                Auth = new AuthRequest()
                {
                    List = new ListUsersRequest()
                }
            }, ct);
            
            // Returns null when no response arrives. Otherwise each protocol user is mapped, with
            // Level narrowed to byte and Id to int.
            var result = ret?.Auth?.List?.Users?.Select(x => new UserLevel((byte)x.Level, x.Name)
            {
                UserId = (int)x.Id,
                Name = x.Name
            }).ToList();

            return result;
        }

        /// <summary>
        /// Takes no token and uses the default timeout, giving the enum's default value when no
        /// response arrives.
        /// </summary>
        public async Task<UserLoginMethod> ReadLoginMethodAsync()
        {
            var result = await SendAsync(new Request
            {
                Auth = new AuthRequest()
                {
                    Methode = new LoginMethodRequest()
                }
            });

            return result?.Auth?.Methode?.Method ?? default;
        }
        
        public async Task<User> ReadCurrentUserAsync(CancellationToken ct = default(CancellationToken))
        {
            var result = await SendAsync(new Request
            {
                Auth = new AuthRequest()
                {
                    ReadCurrentUser = new ReadCurrentUserRequest()
                }
            }, ct);

            return result?.Auth?.ReadCurrentUser?.User;
        }

        public async Task<bool> ChangePasswordAsync(byte userIdToBeChanged, string currentPassword, string newPassword, CancellationToken ct = default(CancellationToken))
        {
            var result = await SendAsync(new Request
            {
                Auth = new AuthRequest()
                {
                    ChangePassword = new ChangeUserPasswordRequest()
                    {
                        UserId = userIdToBeChanged,
                        CurrentPassword = currentPassword,
                        NewPassword = newPassword
                    }
                }
            }, ct);

            // Returns true only for Success; a missing response compares as null and gives false.
            return result?.Auth?.ChangePassword.Code == ChangeUserPasswordResponseCode.Success;
        }

        public async Task<CreateUserResponse> AddUserAsync(string name, byte level, string password, CancellationToken ct = default(CancellationToken))
        {
            var result = await SendAsync(new Request
            {
                Auth = new AuthRequest()
                {
                    CreateUser = new CreateUserRequest()
                    {
                        Level = (SevenProtoProtocolModels.UserLevel)level,
                        Name = name,
                        Password = password,
                    }
                }
            }, ct);
            
            // Returns null when no response arrives.
            return result?.Auth?.CreateUser;
        }

        public async Task<DeleteUserResponseCode> DeleteUserAsync(byte userid, CancellationToken ct = default(CancellationToken))
        {
            var result = await SendAsync(new Request
            {
                Auth = new AuthRequest()
                {
                    Delete = new DeleteUserRequest()
                    {
                        UserId = userid
                    }
                }
            }, ct);

            // When no response arrives, the enum's default value is returned.
            return result?.Auth?.Delete?.Code ?? default;
        }

        /// <summary>
        /// Uses a fixed 20-second timeout instead of ResponseTimeout and returns the whole
        /// Response, which is null when no response arrives.
        /// </summary>
        public async Task<Response> SendFtpRequest(FTP_Message request, CancellationToken ct = default(CancellationToken))
        {
            var result = await SendAsync(new Request
            {
                Ftp = request
            }, TimeSpan.FromSeconds(20), ct);

            return result;
        }
    }
}
