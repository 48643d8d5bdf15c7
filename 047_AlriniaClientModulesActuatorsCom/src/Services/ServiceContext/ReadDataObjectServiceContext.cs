/*
 * Progress context for reading data objects that also carries three lists: all objects in the
 * read, those read successfully and those that failed. The full constructor stores the list
 * references as given; the short constructor leaves all three null.
 */
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.Utils.Common.Logic.Communication;

using System.Collections.Generic;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Base.Services.ServiceContext
{
    public class ReadDataObjectServiceContext : ProgressServiceContext
    {
        #region Properties

        public IReadOnlyList<DataObject> DataObjectsAll { get; }

        public IReadOnlyList<DataObject> DataObjectsSuccess { get; }

        public IReadOnlyList<DataObject> DataObjectsFailed { get; }
        #endregion

        /// <summary>
        /// The lists are stored without checks, so any of them may be null, and nothing ties the
        /// successful and failed lists to the full one.
        /// </summary>
        public ReadDataObjectServiceContext(bool error, bool cancelled,
            CommunicationError errorId, byte result, double progress, IReadOnlyList<DataObject> dataObjectsAll, IReadOnlyList<DataObject> dataObjectsSuccess, IReadOnlyList<DataObject> dataObjectsFailed)
            : base(error, cancelled, errorId, result, progress)
        {
            DataObjectsAll = dataObjectsAll;
            DataObjectsSuccess = dataObjectsSuccess;
            DataObjectsFailed = dataObjectsFailed;

        }

        /// <summary>
        /// Progress only, for reads that do not report the data object lists (they stay null).
        /// </summary>
        public ReadDataObjectServiceContext(bool error, bool cancelled, CommunicationError errorId, byte result, double progress)
            : this(error, cancelled, errorId, result, progress, null, null, null)
        {
        }
    }
}
