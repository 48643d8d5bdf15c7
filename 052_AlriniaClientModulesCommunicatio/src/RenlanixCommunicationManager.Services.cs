using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.Models;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Requests;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Responses;
using Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.Services;
using Alrinia.Client.Modules.Utils.Common.Logic.Communication;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Renlanix
{
    /// <summary>
    /// Actuator commands and the reading of many data objects at once.
    /// </summary>
    public abstract partial class RenlanixCommunicationManager : IRenlanixActuatorService
    {
        public Task<Response> OpenCommandAsync() => SendAsync(new RequestMoveCommand(RequestMoveCode.MoveOpen));

        public Task<Response> CloseCommandAsync() => SendAsync(new RequestMoveCommand(RequestMoveCode.MoveClose));

        public Task<Response> StopCommandAsync() => SendAsync(new RequestMoveCommand(RequestMoveCode.MoveStop));

        public Task<Response> ResetCommandAsync() => SendAsync(new RequestMoveCommand(RequestMoveCode.MoveReset));

        public Task<Response> RequestCommandAsync() => SendAsync(new RequestMoveCommand(RequestMoveCode.MoveRequest));

        public Task<Response> ReleaseCommandAsync() => SendAsync(new RequestMoveCommand(RequestMoveCode.MoveRelease));

        public Task<Response> SwitchConnectionMonitoringAsync(RequestConnectionMonitoring request) => SendAsync(request);

        /// <summary>
        /// Reads every data object of one kind ("PRM", "PZD" or "CHN") with one block request; the
        /// device answers in several packets, the last one marked as completed.
        /// </summary>
        public ReadDataObjectsOperation ReadDataObjects(string idType, CancellationToken token)
        {
            var operation = new ReadDataObjectsOperation();
            _ = RunAsync(operation, async () =>
            {
                await ReadBlockAsync(new RequestReadDataObjects(idType, new List<string>()), operation, 0.0, 1.0, token)
                    .ConfigureAwait(false);
            });
            return operation;
        }

        /// <summary>
        /// Reads the given data objects. With block reading (optimized) one block request goes out per
        /// kind of data object, otherwise one read request per object. Reading stops at the first
        /// error; the objects read until then are kept.
        /// </summary>
        public ReadDataObjectsOperation ReadDataObjects(List<string> dataObjectIds, bool optimized, CancellationToken token)
        {
            var operation = new ReadDataObjectsOperation();
            var ids = dataObjectIds ?? new List<string>();
            _ = RunAsync(operation, async () =>
            {
                if (optimized)
                {
                    var groups = ids.GroupBy(DataObjectInfo.CreateIdTypeString).ToList();
                    for (int i = 0; i < groups.Count; i++)
                    {
                        double share = 1.0 / groups.Count;
                        var request = new RequestReadDataObjects(groups[i].Key, groups[i].ToList());
                        if (!await ReadBlockAsync(request, operation, i * share, share, token).ConfigureAwait(false))
                        {
                            return;
                        }
                    }

                    return;
                }

                for (int i = 0; i < ids.Count; i++)
                {
                    if (token.IsCancellationRequested)
                    {
                        operation.ErrorId = CommunicationError.Canceled;
                        return;
                    }

                    var response = await SendAsync(new RequestReadDataObject(ids[i]), token).ConfigureAwait(false);
                    if (response == null)
                    {
                        operation.ErrorId = token.IsCancellationRequested ? CommunicationError.Canceled : CommunicationError.Timeout;
                        return;
                    }

                    if (response is ResponseReadDataObject readResponse)
                    {
                        readResponse.Identifier ??= ids[i];
                        operation.DataObjects.Add(readResponse);
                    }

                    if (response.HasError && !(response is ResponseReadDataObject))
                    {
                        operation.ErrorId = response.ErrorId;
                        operation.Result = response.Result;
                        return;
                    }

                    operation.ReportProgress((i + 1) / (double)ids.Count);
                }
            });
            return operation;
        }

        /// <summary>
        /// Writes the given data objects one request after the other, reporting the share done
        /// (0 to 1) after each. Every request gets an answer in DataObjects: the device's, or one
        /// with Timeout when none came; a failed write does not stop the others.
        /// </summary>
        public WriteDataObjectsOperation WriteDataObjects(List<RequestWriteDataObject> requests, Action<double> progress = null)
        {
            var operation = new WriteDataObjectsOperation();
            var list = requests ?? new List<RequestWriteDataObject>();
            _ = Task.Run(async () =>
            {
                try
                {
                    for (int i = 0; i < list.Count; i++)
                    {
                        var response = await WriteDataObjectAsync(list[i]).ConfigureAwait(false)
                                       ?? new ResponseWriteDataObject { ErrorId = CommunicationError.Timeout };
                        // The answer belongs to this request; a refusal names only the kind ("PRM").
                        response.Identifier = list[i].Identifier;
                        lock (operation.DataObjects)
                        {
                            operation.DataObjects.Add(response);
                        }

                        progress?.Invoke((i + 1) / (double)list.Count);
                    }
                }
                finally
                {
                    operation.Complete();
                }
            });
            return operation;
        }

        private static async Task RunAsync(ReadDataObjectsOperation operation, Func<Task> work)
        {
            try
            {
                await Task.Yield();
                await work().ConfigureAwait(false);
            }
            catch (Exception)
            {
                if (operation.ErrorId == CommunicationError.Success)
                {
                    operation.ErrorId = CommunicationError.UnexpectedError;
                }
            }
            finally
            {
                operation.Complete();
            }
        }

        /// <summary>
        /// Sends one block read and collects its packets (all answers with the request's handle)
        /// until the packet marked as completed. Progress runs from offset to offset + share, by
        /// the number of objects received against the count the device announces.
        /// </summary>
        private async Task<bool> ReadBlockAsync(RequestReadDataObjects request, ReadDataObjectsOperation operation,
            double offset, double share, CancellationToken token)
        {
            var timeout = request.PreferredResponseTimeout > 0
                ? TimeSpan.FromMilliseconds(request.PreferredResponseTimeout)
                : TimeSpan.FromSeconds(ResponseTimeout);
            var packets = new ConcurrentQueue<Response>();
            var arrived = new SemaphoreSlim(0);
            bool written = false;
            int received = 0;

            using var writeSub = WriteInfo.Where(x => ReferenceEquals(x.Request, request)).Subscribe(_ => written = true);
            using var sub = ResponseReceived
                .Where(r => written && r.ResponseId == (request.CommandId & 0xFF))
                .Subscribe(r =>
                {
                    packets.Enqueue(r);
                    arrived.Release();
                });

            Send(request);

            try
            {
                while (true)
                {
                    using var linked = CancellationTokenSource.CreateLinkedTokenSource(token, request.CancellationToken);
                    if (!await arrived.WaitAsync(timeout, linked.Token).ConfigureAwait(false))
                    {
                        operation.ErrorId = CommunicationError.Timeout;
                        return false;
                    }

                    packets.TryDequeue(out var response);
                    if (response == null || response is ResponsePending || response is ResponseNewPending || response.IsPending)
                    {
                        continue;
                    }

                    if (!(response is ResponseReadDataObjects block))
                    {
                        operation.ErrorId = response.HasError ? response.ErrorId : CommunicationError.UnknownResponseData;
                        operation.Result = response.Result;
                        return false;
                    }

                    if (block.DataObjects != null)
                    {
                        operation.DataObjects.AddRange(block.DataObjects);
                        received += block.DataObjects.Count;
                    }

                    if (block.HasError)
                    {
                        operation.ErrorId = block.ErrorId;
                        operation.Result = block.Result;
                        return false;
                    }

                    var max = block.InfoBlock?.MaxDataObjectsCount ?? 0;
                    if (max > 0)
                    {
                        operation.ReportProgress(offset + share * Math.Min(1.0, received / (double)max));
                    }

                    if (block.InfoBlock == null || block.InfoBlock.IsCompleted || block.IsCompleted)
                    {
                        operation.ReportProgress(offset + share);
                        return true;
                    }
                }
            }
            catch (OperationCanceledException)
            {
                operation.ErrorId = CommunicationError.Canceled;
                return false;
            }
            finally
            {
                request.CompletedEvent.Set();
            }
        }
    }

    /// <summary>
    /// A running read of many data objects: its progress (0 to 1), the answers collected so far,
    /// and, once Completed has finished, the first error (Success when there was none) with the
    /// device's result byte.
    /// </summary>
    public class ReadDataObjectsOperation
    {
        private readonly ReplaySubject<double> _progress = new ReplaySubject<double>();
        private readonly TaskCompletionSource<bool> _completed =
            new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);

        public IObservable<double> Progress => _progress.AsObservable();

        public Task Completed => _completed.Task;

        public List<ResponseReadDataObject> DataObjects { get; } = new List<ResponseReadDataObject>();

        public CommunicationError ErrorId { get; internal set; } = CommunicationError.Success;

        public byte Result { get; internal set; }

        public bool HasError => ErrorId != CommunicationError.Success;

        internal void ReportProgress(double progress) => _progress.OnNext(progress);

        internal void Complete()
        {
            _progress.OnCompleted();
            _completed.TrySetResult(!HasError);
        }
    }

    /// <summary>
    /// A running write of many data objects: the answers collected so far; Completed finishes when
    /// every request has been answered.
    /// </summary>
    public class WriteDataObjectsOperation
    {
        private readonly TaskCompletionSource<bool> _completed =
            new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);

        public Task Completed => _completed.Task;

        public List<ResponseWriteDataObject> DataObjects { get; } = new List<ResponseWriteDataObject>();

        internal void Complete() => _completed.TrySetResult(true);
    }
}
