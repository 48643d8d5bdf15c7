using System;
using System.Collections.Generic;
using System.Reactive.Subjects;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.UserManagement;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Converter;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Facade;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Menu;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.User;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Communication;
using Alrinia.Client.Modules.Utils.Common.Logic.DataDefinition.DataObjects;

namespace Alrinia.Tests.ActuatorBase
{
    internal sealed class Parameter : DataObject
    {
        public Parameter(string id, int? readLevel = 0, int? writeLevel = 0)
            : base(new DataObjectValueDecimal(id, DataObjectValueConverterDecimal.Instance(DataTypeInt.U16), 0m, 0m, 1000m),
                "Torque", DataObjectType.Parameter, ProductType.AC2, readLevel, writeLevel)
        {
        }
    }

    /// <summary>A device that keeps one value per id and answers reads and writes from it.</summary>
    internal sealed class Device : IDataObjectReadWriteService
    {
        public readonly Dictionary<string, byte[]> Memory = new Dictionary<string, byte[]>();
        public CommunicationError NextError = CommunicationError.Ok;
        public int Writes;

        public Task<ReadValueResult> ReadValueAsync(string id, CancellationToken cancellationToken = default) =>
            Task.FromResult<ReadValueResult>(NextError != CommunicationError.Ok
                ? new ReadValueResult(NextError)
                : new ReadValueResultByteArray(Memory[id], CommunicationError.Ok, statusByte: 1));

        public Task<CommunicationError> WriteValueAsync(string id, string valueString, byte[] valueBytes, CancellationToken cancellationToken = default)
        {
            Writes++;
            if (NextError == CommunicationError.Ok)
                Memory[id] = valueBytes;
            return Task.FromResult(NextError);
        }
    }

    internal sealed class Repository : DataObjectRepository
    {
        public Repository(params DataObject[] dataObjects) : base(ProductType.AC2)
        {
            foreach (var dataObject in dataObjects)
                DataObjects[dataObject.ID] = dataObject;
        }
    }

    internal sealed class DefinitionService : IDataDefinitionService
    {
        public DefinitionService(DataObjectRepository repository) => DataObjectRepository = repository;
        public DataObjectRepository DataObjectRepository { get; }
        public MenuRepository MenuRepository => null;
        public DataDefinitionFacade DataDefinitionFacade => null;
        public string LoadedVersion => "1";
        public string DataOrigin { get; set; }
        public void Dispose() { }
    }

    /// <summary>A session whose level the test sets; the stream replays the current level.</summary>
    internal sealed class Session : IActuatorAuthorization, IDisposable
    {
        private readonly BehaviorSubject<UserLevel> _level;
        public Session(byte level) => _level = new BehaviorSubject<UserLevel>(new UserLevel(level));
        public UserLevel CurrentUserLevel => _level.Value;
        public IObservable<UserLevel> CurrentUserLevelObs => _level;
        public bool Disposed;
        public void Login(byte level) => _level.OnNext(new UserLevel(level));
        public void Dispose() => Disposed = true;
    }
}
