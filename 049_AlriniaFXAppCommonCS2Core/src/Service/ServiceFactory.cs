namespace Alrinia.FX.App.Common.CS2.Core.Service
{
	using System;
	using System.Threading;
	using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.User;
	using Alrinia.Client.Modules.Utils.Common.Logic.Timer;
	using Alrinia.Common.Service.Renlanix;
	using Alrinia.Common.Service.Renlanix.IO;
	using Alrinia.Common.Service.Renlanix.Services.Device;
	using Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection;

	/// <summary>
	///  Factory for create all interface, modules and services
	/// </summary>
	public static class ServiceFactory
	{
		/// <summary>
		/// Registers the specified connection type.
		/// </summary>
		/// <param name="connectionType">Type of the connection.</param>
		public static void Register(ConnectionType connectionType)
		{
			// Registers at most one base instance per connection type; later calls for the same
			// type change nothing.
			if (!IoService.BaseIoInterfaces.ContainsKey(connectionType))
			{
				var instance = (IoInterface)IoInterfaceFactory.Create(connectionType);
				// Marks it as the shared base instance, as opposed to the ones built for each
				// service by Create.
				instance.IsBaseInstance = true;
				IoService.BaseIoInterfaces.Add(connectionType, instance);
			}
		}

		/// <summary>
		/// Creates the specified type of the servicetype.
		/// </summary>
		/// <param name="servicetype">The type of the servicetype.</param>
		/// <param name="connectionType">The type of the connection.</param>
		/// <param name="userInfoManager">The user information manager.</param>
		/// <returns>The created service</returns>
		public static IIoService Create(ServiceType servicetype, ConnectionType connectionType, IUserInfoManager userInfoManager = null, IDeviceTimerFactory deviceTimerFactory = null)
		{
			// Every call builds a new interface, so services made this way never share one.
			var ioInterface = IoInterfaceFactory.Create(connectionType);
			return Create(servicetype, ioInterface, userInfoManager, deviceTimerFactory);
		}

		/// <summary>
		/// Creates the specified type of the servicetype.
		/// </summary>
		/// <param name="servicetype">The type of the servicetype.</param>
		/// <param name="ioInterface">The io interface instance.</param>
		/// <param name="userInfoManager">The user information manager.</param>
		/// <returns>The created service</returns>
		public static IIoService Create(ServiceType servicetype, IIoInterface ioInterface, IUserInfoManager userInfoManager = null, IDeviceTimerFactory deviceTimerFactory = null)
		{
			return Init(servicetype, ioInterface, userInfoManager, deviceTimerFactory);
		}

		/// <summary>
		/// Creates the io service with a generic type.
		/// </summary>
		/// <typeparam name="T">io service type</typeparam>
		/// <param name="ioInterface">The io interface instance.</param>
		/// <param name="userInfoManager">The user information manager.</param>
		/// <returns>The created service</returns>
		/// <exception cref="ArgumentOutOfRangeException">T - Es wurde kein passendes 'Service Interface' ausgesucht.</exception>
		public static T Create<T>(IIoInterface ioInterface, IUserInfoManager userInfoManager = null, IDeviceTimerFactory deviceTimerFactory = null)
		{
			ServiceType servicetype;
			// Only RenlanixService is mapped; any other T fails before a service is built.
			if (typeof(T) == typeof(RenlanixService))
			{
				servicetype = ServiceType.Renlanix;
			}
			else
			{
				throw new ArgumentOutOfRangeException(nameof(T), "Es wurde kein passendes 'Service Interface' ausgesucht.");
			}

			// The double cast goes through object because the compiler cannot convert IoService to
			// an open T.
			return (T)(object)Init(servicetype, ioInterface, userInfoManager, deviceTimerFactory);
		}

		/// <summary>
		/// Creates the renlanix io service with a generic type.
		/// </summary>
		/// <param name="connectionType">The type of the connection.</param>
		/// <param name="userInfoManager">The user information manager.</param>
		/// <returns>The created Renlanix service</returns>
		/// <exception cref="ArgumentOutOfRangeException">T - Es wurde kein passendes 'Service Interface' ausgesucht.</exception>
		public static RenlanixService CreateRenlanix(ConnectionType connectionType, IUserInfoManager userInfoManager = null, IDeviceTimerFactory deviceTimerFactory = null)
		{
			return CreateRenlanix(IoInterfaceFactory.Create(connectionType), userInfoManager, deviceTimerFactory);
		}

		/// <summary>
		/// Creates the renlanix io service with a generic type.
		/// </summary>
		/// <param name="ioInterface">The io interface.</param>
		/// <param name="userInfoManager">The user information manager.</param>
		/// <returns>The created Renlanix service</returns>
		/// <exception cref="ArgumentOutOfRangeException">T - Es wurde kein passendes 'Service Interface' ausgesucht.</exception>
		public static RenlanixService CreateRenlanix(IIoInterface ioInterface, IUserInfoManager userInfoManager = null, IDeviceTimerFactory deviceTimerFactory = null)
		{
			// This cast holds because Init returns an RenlanixService for ServiceType.Renlanix.
			return (RenlanixService)Init(ServiceType.Renlanix, ioInterface, userInfoManager, deviceTimerFactory);
		}

		/// <summary>
		/// Initializes the specified servicetype.
		/// </summary>
		/// <param name="servicetype">The servicetype.</param>
		/// <param name="ioInterface">The io interface instance.</param>
		/// <param name="userInfoManager">The user information manager.</param>
		/// <returns>Generic IoService</returns>
		/// <exception cref="ArgumentOutOfRangeException">servicetype - Es wurde kein passendes 'Service Interface' ausgesucht.</exception>
		private static IoService Init(ServiceType servicetype, IIoInterface ioInterface, IUserInfoManager userInfoManager, IDeviceTimerFactory deviceTimerFactory)
		{
			DEBUG.WriteLine("ServiceFactory", $"New Instance for {servicetype}, {ioInterface}. Thread-ID = {Thread.CurrentThread.ManagedThreadId}, IsMainThread = {!Thread.CurrentThread.IsBackground}", DEBUG.Level.Data);

			IoService service;
			if (servicetype == ServiceType.Renlanix)
			{
				service = new RenlanixService(ioInterface, userInfoManager, deviceTimerFactory);
			}
			else
			{
				// Renlanix is the only service type this factory builds.
				throw new ArgumentOutOfRangeException(nameof(servicetype), "Es wurde kein passendes 'Service Interface' ausgesucht.");
			}

			return service;
		}

		/// <summary>
		/// Disposes all instances of IO services and IO interfaces.
		/// </summary>
		public static void DisposeAll()
		{
			// Teardown belongs to IoService, which holds the created services and interfaces.
			IoService.DisposeAll();
		}
	}
}
