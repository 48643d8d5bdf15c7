/*
 * Base for actuator services: holds the cancellation token fixed at construction and requires
 * derived classes to expose their run as an observable of their context type.
 */
using System;
using System.Threading;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Services.ServiceContext;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Service.Base
{
    /// <summary>
    /// Basis-Klasse für alle Service vom Aktor
    /// </summary>
    public abstract class ServiceBase<TContext> where TContext : ServiceContext
    {
        /// <summary>
        /// The protected setter lets derived classes assign the stream.
        /// </summary>
        public abstract IObservable<TContext> Execute { get; protected set; }

        public CancellationToken Token { get; }

        protected ServiceBase(CancellationToken token = default)
        {
            Token = token;
        }
    }
}
