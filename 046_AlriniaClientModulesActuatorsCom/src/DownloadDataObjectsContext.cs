/*
 * Bundles one snapshot of a data-object download: its state, a progress value, the failed data
 * objects, the persistence parameters that were not found, and the data objects themselves, all
 * set once through the constructor.
 */
using System;
using System.Collections.Generic;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.Definition.Persistence;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Imatic
{
	public class DownloadDataObjectsContext
	{
		public DownloadDataObjectState State { get; }
		public double Progress { get; }
		public List<DataObject>             Failed      { get; }
		public List<PersistenceParameter>   NotFound    { get; }
		public List<DataObject>             DataObjects { get; }

		/// <summary>
		/// Arguments are stored as given, with no null or range checks and no copying, so the lists
		/// stay shared with the caller.
		/// </summary>
		public DownloadDataObjectsContext( DownloadDataObjectState state, double progress, List<DataObject> failed, List<PersistenceParameter> notFound, List<DataObject> dataObjects )
		{
			State  = state;
			Progress  = progress;
			Failed     = failed;
			NotFound   = notFound;
			DataObjects= dataObjects;
		}
	}
}
