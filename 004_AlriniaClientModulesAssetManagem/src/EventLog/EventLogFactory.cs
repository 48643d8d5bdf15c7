/*
 * Turns one or more event log files from the same device into a single EventLog whose entries are
 * typed event objects. The path-based Create checks the file and wraps it as a one-element array.
 * The array overload then rejects mixed serial numbers, drops files with equal write times, and
 * hands the rest to CreateEventList. CreateEventList loads a data definition, reads every region
 * of every file, and picks an event type from the class id; command and analog command events are
 * then split further by code id and by their first parameter. The static TextHelper is set up once
 * per list, before any event is built.
 */
#region Usings

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Alrinia.Client.Modules.ActuatorsResources.Common.Logic.Renlanix.Provider;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Ac2EvtLogFile;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Enums;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Events;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Events.DrvCmd;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Helper;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.User;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.User;
using Alrinia.Client.Modules.Utils.Common.Logic.DataDefinition;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;
using JetBrains.Annotations;
using MoreLinq;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;

#endregion Usings

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog
{
	//------------------------------------------------------------------------------------------
	/// <summary>
	/// Factory providing EventLog instances for RENLANIX.
	/// </summary>
	public static class EventLogFactory
	{
		//------------------------------------------------------------------------------------------
		//------------------------------------------------------------------------------------------
		public static async Task<EventLog> Create(
			[NotNull] string eventLogfileName, ProductType productType, int? variant, EGeneration generation, string dataDefVersion = null)
		{
			// The null and existence checks run before the file is parsed, so a bad path fails
			// with these exceptions.
			if (eventLogfileName == null) { throw new ArgumentNullException(nameof(eventLogfileName)); }

			if (!File.Exists(eventLogfileName)) { throw new FileNotFoundException("File '" + eventLogfileName + "' does not exist!"); }

			// Wraps the single parsed file in an array and reuses the multi-file overload, so both
			// entry points follow the same rules.
			return await Create(productType, variant, generation, dataDefVersion, new EventLogFile[] { EventLogFileFactory.Create(eventLogfileName) });
			
		}

		/// <summary>
		/// Returns null when no files are given; throws when the array itself is null.
		/// </summary>
		[ItemCanBeNull]
		public static async Task<EventLog> Create(
			ProductType productType, int? variant, EGeneration generation, string dataDefVersion = null, params EventLogFile[] eventLogfiles)
		{
			if (eventLogfiles == null) { throw new ArgumentNullException(nameof(eventLogfiles)); }

			//EventLogFiles lists not initialized
			if (!eventLogfiles.Any()) { return null; }

			//get header of first log file otherwise log file creation not possible
			var firstLogFile = eventLogfiles.First();


			//Check that all EventLogfile have the same serial number
			if (eventLogfiles.Any(x => x.EventLogFileHeader.SerialNumber != firstLogFile.EventLogFileHeader.SerialNumber))
			{
				// Every file must carry the serial number of the first file, so all events come
				// from one device.
				throw new ArgumentException("Serial number of Event Log Files are different!", nameof(eventLogfiles));
			}


			//Remove same logfiles
			var eventLogfilesPurged = eventLogfiles.DistinctBy(x => x.LastTimeWriteUTC).ToList();

			//generate list of events
			var nullableEventLogList = await CreateEventList(eventLogfilesPurged, productType, variant, generation, eventLogfiles.First().EventLogFileHeader.DatadefinitionCrc, dataDefVersion);

			// The purged list is never empty here, so CreateEventList returns a list, not null.
			return new EventLog(productType, nullableEventLogList, eventLogfilesPurged);
		}

		//------------------------------------------------------------------------------------------
		/// <summary>
		/// Generates a list of events out of a given procData configurations and a list of event logFiles
		/// </summary>
		/// <param name="eventLogFileList"></param>
		/// <param name="productType"></param>
		/// <param name="variant"></param>
		/// <param name="generation"></param>
		/// <param name="dataDefCrc"></param>
		/// <returns></returns>
		private static async Task<List<EventBase>> CreateEventList(
			IReadOnlyList<EventLogFile> eventLogFileList, ProductType productType, int? variant, EGeneration generation, uint? dataDefCrc, string dataDefVersion)
		{
			//Are lists null? stop working and return nothing!

			if (eventLogFileList == null || !eventLogFileList.Any())
			{
				return null;
			}

			var eventLogList = new List<EventBase>();

			// Sets the shared static text helper for this product before any event is built,
			// because the event classes read their header texts from it.
			Events.TextHelper.Init(productType.GetAlternativeTextType());
			var eventClassNameHelper = new EvtClassNameResolver();
			// One data definition is loaded per call and shared by every event built below; event
			// constructors read from it while it is still loaded.
			var dataDef =
				await DataDefinitionServiceRenlanix.CreateAndLoad(productType, variant, dataDefVersion, dataDefCrc, new UserInfoManager(6), new ResourceStreamProviderDataDefinition(productType, variant, generation), true);

			//create list of matching events
			for (int fileNumber = 0; fileNumber < eventLogFileList.Count; fileNumber++)
			{
				// Files are read in order, so events from the first file are always kept and later
				// files only add what is new.
				foreach (var fileRegion in eventLogFileList[fileNumber].FileRegions)
				{
					foreach (var logEvent in fileRegion.Events)
					{
						// From the second file on, an event equal to one already parsed is
						// skipped. Duplicates inside the first file are kept. Each check scans the
						// whole list built so far.
						if (fileNumber > 0 && eventLogList.Any(x => logEvent.Equals(x.EventLogEvent)))
						{
							continue;
						}

						EventBase parsedLogEvent = null;

						EventClasses evtToEvalObj;

						try
						{
							// Any exception while converting the class id skips this event without
							// stopping the loop.
							evtToEvalObj = (EventClasses)logEvent.EvtClassId;
						}
						catch
						{
							continue;
						}

						switch (evtToEvalObj)
						{
							case EventClasses.Parameter:
								parsedLogEvent = new ParameterEvent(logEvent, dataDef, eventClassNameHelper);
								break;
							case EventClasses.System:
								parsedLogEvent = SystemMessageFactory.Create(logEvent, eventClassNameHelper, dataDef.ProductVariant.ProductType);
								break;
							case EventClasses.Unlocks:
								parsedLogEvent = new UnlocksEvent(logEvent, eventClassNameHelper, dataDef.ProductVariant.ProductType);
								break;
							case EventClasses.Commands:
								
								// Command events are split further by code id in CreateCommand.
								parsedLogEvent = CreateCommand(logEvent, eventClassNameHelper, dataDef);
								break;
							case EventClasses.Simulation:
								parsedLogEvent = new ProcDataSimEvent(logEvent, eventClassNameHelper, dataDef.ProductVariant.ProductType);
								break;
							case EventClasses.AnalogCommand:
								// Analog command events are split by bits of the first parameter
								// in CreateAnalogCommand.
								parsedLogEvent = CreateAnalogCommand(logEvent, eventClassNameHelper, dataDef);
								break;
							case EventClasses.SpecialEvent:
							case EventClasses.AlriniaWarning:
							case EventClasses.AlriniaError:
							case EventClasses.NotReadyRemote:
							case EventClasses.AlriniaOK:
							case EventClasses.ConfigWarning:
							case EventClasses.NamurOutOfSpec:
							case EventClasses.NamurFuncCheck:
							case EventClasses.NamurMaintananceReq:
							case EventClasses.NamurFailure:
							case EventClasses.ConfigError:
							case EventClasses.HydraulicsFault:
							case EventClasses.WrongOpCmd:
							case EventClasses.InternalError:
							case EventClasses.InternalWarning:
							case EventClasses.FieldbusStatus:
							case EventClasses.HydraulicWarning:
							case EventClasses.FailureConfigurable:
							case EventClasses.FaultConfigurable:
							case EventClasses.WarningConfigurable:
							case EventClasses.NotReadyRemoteConfigurable:
							case EventClasses.RemoteFailureConfig:
							case EventClasses.CustomerStatusEPAC:
							case EventClasses.SILStatus:
							case EventClasses.FQMCollectiveFault:
							case EventClasses.AlriniaWarning2:
							case EventClasses.ConfigWarning2:
							case EventClasses.Reserve:
							case EventClasses.LWLStatus:
							case EventClasses.Service1:
							case EventClasses.Service2:
							case EventClasses.Service3:

								// All of the grouped classes above share one event type, built
								// with the full data definition.
								parsedLogEvent = new GroupEvent(logEvent, eventClassNameHelper, dataDef);
								break;
							case EventClasses.Undefined:
								parsedLogEvent = new UndefinedEvent(logEvent, eventClassNameHelper, dataDef.ProductVariant.ProductType);
								break;
							// LastEvent leaves parsedLogEvent null, so no entry is added for it.
							case EventClasses.LastEvent:
								break;
							default:
								// Class ids not named above still appear in the list, as
								// UndefinedEvent.
								parsedLogEvent = new UndefinedEvent(logEvent, eventClassNameHelper, dataDef.ProductVariant.ProductType);
								break;
						}

						if (parsedLogEvent != null)
						{
							eventLogList.Add(parsedLogEvent);
						}

					}
				}
			}

			 // Disposed only after the loop, once every event has been built from it.
			 dataDef.Dispose();
			return eventLogList;
		}


		private static EventBase CreateCommand(
			EventLogEvent message,
			EvtClassNameResolver classNameHelper,  DataDefinitionServiceRenlanix procDataRepository)
		{
			if (message == null) { throw new ArgumentNullException(nameof(message)); }

			if (classNameHelper == null) { throw new ArgumentNullException(nameof(classNameHelper)); }

			if (procDataRepository == null) { throw new ArgumentNullException(nameof(procDataRepository)); }


			switch (message.EvtCodeId)
			{
				// Code id 144 goes to CreateMoveCommand; every other command code becomes a
				// CommandValueEvent.
				case 144:
					return CreateMoveCommand(message, classNameHelper, procDataRepository);

				default:
					return new CommandValueEvent(message, classNameHelper, procDataRepository);
			}
		}

		private static EventBase CreateAnalogCommand(
			EventLogEvent message,
			EvtClassNameResolver classNameHelper, DataDefinitionServiceRenlanix procDataRepository)
		{
			if (message == null) { throw new ArgumentNullException(nameof(message)); }

			if (classNameHelper == null) { throw new ArgumentNullException(nameof(classNameHelper)); }

			if (procDataRepository == null) { throw new ArgumentNullException(nameof(procDataRepository)); }

			//Setpoint AnalogCommand
			if (((message.Parameter[0] >> 5)) == 1)
			{
				return new SetpointDrvAnalogCommandEvent(message, classNameHelper, procDataRepository);
			}

			//Move AnalogCommand
			return new MoveDrvAnalogCommandEvent(message, classNameHelper, procDataRepository);
		}

		private static EventBase CreateMoveCommand(
			EventLogEvent message,
			EvtClassNameResolver classNameHelper, DataDefinitionServiceRenlanix procDataRepository)
		{
			// Gets no null checks of its own and depends on CreateCommand having checked its
			// arguments. A first parameter of exactly 1 selects a setpoint command; any other
			// value selects a move command.
			if (message.Parameter[0] == 1)
			{
				return CreateSetpointCommand(message, classNameHelper, procDataRepository);
			}
		
			return new MoveDrvCommandEvent(message, classNameHelper, procDataRepository);
		}

		private static EventBase CreateSetpointCommand(
			EventLogEvent message,
			EvtClassNameResolver classNameHelper, DataDefinitionServiceRenlanix procDataRepository)
		{
			return new SetpointDrvCommandEvent(message, classNameHelper, procDataRepository);
		}
	}


}
