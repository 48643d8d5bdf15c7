/*
 * Composite actuator factory that holds other factories and delegates to the first one, in the
 * order they were added, that reports an ActuatorInfo as supported. Factories must be registered
 * with AddFactory before IsSupported or CreateAsync can succeed; an empty container supports
 * nothing, and CreateAsync then throws NotSupportedException.
 */
using Alrinia.Client.Modules.Communication.Common.Logic.Base.ActuatorInfoService;
using Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Base.Factory
{
    public class ActuatorFactoryContainer : IActuatorFactory
    {
        #region Fields

        private readonly List<IActuatorFactory> _factories = new List<IActuatorFactory>();

        /// <summary>
        /// Starts as Unknown; nothing in this class pushes further states.
        /// </summary>
        public IObservable<ConnectionStateEvent> ConnectionState { get; } = new BehaviorSubjectEx<ConnectionStateEvent>(ConnectionStateEvent.Unknown).GetSubject();
        #endregion

        #region Methods

        public void AddFactory(IActuatorFactory factory)
        {
            // Contains relies on the factories' equality, so registering the same instance twice
            // throws.
            if (_factories.Contains(factory))
            {
                throw new System.InvalidOperationException("already in list");
            }
            _factories.Add(factory);
        }

        public bool IsSupported(ActuatorInfo info)
        {
            return _factories.Any(x => x.IsSupported(info));
        }

        public Task<Actuator> CreateAsync(ActuatorInfo info, IDeviceConnection connection, IConnectionEventSink connectionEventSink, IDownloadEventSink downloadEventSink)
        {
            // Registration order decides which factory wins when several support the same info.
            var actuatorFactory = _factories.FirstOrDefault(x => x.IsSupported(info));
            if (actuatorFactory == null)
            {
                throw new System.NotSupportedException();
            }
            return actuatorFactory.CreateAsync(info, connection, connectionEventSink, downloadEventSink);
        }
        #endregion
    }
}
