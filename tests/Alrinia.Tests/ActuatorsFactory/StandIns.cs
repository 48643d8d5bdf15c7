using System;
using System.IO;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.ActuatorMetaData;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Factory;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Services.ServiceContext;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.UserManagement;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.ActuatorInfoService;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Facade;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Menu;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Menu.MenuItems;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.User;
using Alrinia.Client.Modules.DeviceConnection.Common.Logic.Base.Connection;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;
using Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection;

namespace Alrinia.Tests.ActuatorsFactory
{
    /// <summary>
    /// The line to a device of the tests' own: the device's answer bytes are queued up front and read
    /// in order; once they are used up the line is silent (reads give end of stream). Writes are kept.
    /// Supports read timeouts, as a serial line does.
    /// </summary>
    internal sealed class DeviceLine : Stream
    {
        private readonly MemoryStream _answer;
        public readonly MemoryStream Sent = new MemoryStream();
        public bool Closed;

        public DeviceLine(params byte[] answer) => _answer = new MemoryStream(answer);

        public override int Read(byte[] buffer, int offset, int count) => _answer.Read(buffer, offset, count);
        public override void Write(byte[] buffer, int offset, int count) => Sent.Write(buffer, offset, count);
        public override bool CanTimeout => true;
        public override int ReadTimeout { get; set; }
        public override bool CanRead => true;
        public override bool CanWrite => true;
        public override bool CanSeek => false;
        public override long Length => throw new NotSupportedException();
        public override long Position { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public override void Flush() { }
        public override long Seek(long o, SeekOrigin s) => throw new NotSupportedException();
        public override void SetLength(long v) => throw new NotSupportedException();
        protected override void Dispose(bool disposing) { Closed = true; base.Dispose(disposing); }
    }

    /// <summary>A connection over one device line (the same stream both ways).</summary>
    internal sealed class LineConnection : DeviceConnection
    {
        public readonly DeviceLine Line;
        private readonly ConnectionType _type;
        private readonly string _address;

        public LineConnection(DeviceLine line, ConnectionType type = ConnectionType.Serial, string address = "COM1")
            : base(line, line, 64)
        {
            Line = line;
            _type = type;
            _address = address;
        }

        protected override DeviceConnectionInfo CreateDeviceConnectionInfo() => new DeviceConnectionInfo(_type, _address);
    }

    /// <summary>Opens a connection to the device with the asked address; other addresses find no device (null).</summary>
    internal sealed class Agent : IConnectionAgent
    {
        private readonly string _address;
        private readonly Func<LineConnection> _open;
        public bool Disposed;

        public Agent(string address, Func<LineConnection> open)
        {
            _address = address;
            _open = open;
        }

        public Task<IDeviceConnection> ConnectAsync(string address) =>
            Task.FromResult<IDeviceConnection>(address == _address ? _open() : null);

        public void Dispose() => Disposed = true;
    }

    /// <summary>
    /// Identifies a device by the tests' own one-byte protocol: asks with '?', the device answers
    /// its DeviceIdentType number; no answer means no device (null).
    /// </summary>
    internal sealed class IdentByteInfoService : IActuatorInfoService
    {
        public Task<ActuatorInfo> GetActuatorInfoAsync(Stream inStream, Stream outStream)
        {
            outStream.Write(new[] { (byte)'?' }, 0, 1);
            var answer = inStream.ReadByte();
            return Task.FromResult(answer < 0
                ? null
                : new ActuatorInfo("1.0.0", "1", ProtocolVersion.V2, 205, (DeviceIdentType)answer));
        }
    }

    /// <summary>A family of the tests' own for AC2 devices: builds a plain actuator on the connection.</summary>
    internal sealed class Ac2Family : IActuatorFactory
    {
        public IConnectionEventSink ConnectionEventSink;
        public IDownloadEventSink DownloadEventSink;

        public bool IsSupported(ActuatorInfo info) => info.DeviceIdentType.MapToProductType() == ProductType.AC2;

        public Task<Actuator> CreateAsync(ActuatorInfo info, IDeviceConnection connection, IConnectionEventSink connectionEventSink = null, IDownloadEventSink downloadEventSink = null)
        {
            ConnectionEventSink = connectionEventSink;
            DownloadEventSink = downloadEventSink;
            return Task.FromResult<Actuator>(new PlainActuator(info, connection));
        }
    }

    internal sealed class Sink : IConnectionEventSink, IDownloadEventSink
    {
        public void ReportState(ConnectionStateEvent state) { }
        public void ReportProgress(double progress) { }
    }

    internal sealed class PlainActuator : Actuator
    {
        private sealed class Repository : DataObjectRepository
        {
            public Repository() : base(ProductType.AC2) { }
        }

        private sealed class Definition : IDataDefinitionService
        {
            public DataObjectRepository DataObjectRepository { get; } = new Repository();
            public MenuRepository MenuRepository => null;
            public DataDefinitionFacade DataDefinitionFacade => null;
            public string LoadedVersion => "1";
            public string DataOrigin { get; set; }
            public void Dispose() { }
        }

        private sealed class Session : IActuatorAuthorization
        {
            public UserLevel CurrentUserLevel => new UserLevel(1);
            public IObservable<UserLevel> CurrentUserLevelObs => new BehaviorSubject<UserLevel>(new UserLevel(1));
        }

        public PlainActuator(ActuatorInfo info, IDeviceConnection connection)
            : base(ProductType.AC2, info, new Session(), new Definition())
        {
            Connection = connection;
        }

        public IDeviceConnection Connection { get; }
        public override string SerialNumber => "1";
        public override IObservable<IActuatorMetadata> ActuatorMetadata => Observable.Empty<IActuatorMetadata>();
        public override IObservable<bool> IsConnected => Observable.Return(true);
        public override MenuItemFolder SpecialFunctions => null;
        public override MenuItemFolder DeviceIdFolder => null;
        public override Task DisconnectAsync() => Task.CompletedTask;
        public override IObservable<ReadDataObjectServiceContext> ReadAllDataObjects(CancellationToken ct) => Observable.Empty<ReadDataObjectServiceContext>();
    }
}
