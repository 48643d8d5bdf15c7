/*
 * Writes changed read-write data objects to an actuator and updates their local state from the
 * device's reply. DoWork reads the current user level and takes either the supplied objects or
 * every changed read-write object from the repository. Objects whose write level exceeds that user
 * level are recorded as invalid, and the rest are packed as identifier and byte-array requests.
 * DoWorkSub sends these in one write call, then marks each object OK or Error by matching reply
 * entries on identifier. The static Run overloads build, start and await the service and return
 * it, so callers can read InvalidDataObjectIds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Services;
using Alrinia.Client.Modules.Communication.Common.Logic.Renlanix;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.Models;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Requests;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Responses;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Enums;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Service
{
    public class WriteDataObjectsService : ActuatorServiceContext
    {
        /// <summary>
        /// When null, DoWork falls back to the repository's changed read-write objects; DoWork then
        /// replaces it with the subset the user level may write.
        /// </summary>
        public List<DataObject> DataObjects { get; set; }
        /// <summary>
        /// Holds both objects rejected for their write level and objects whose write failed; DoWork
        /// creates it anew on each run.
        /// </summary>
        public List<string> InvalidDataObjectIds { get; set; }

        /// <summary>
        /// The cast holds because both constructors only accept an AlriniaActuatorBase.
        /// </summary>
        public new AlriniaActuatorBase Actuator => (AlriniaActuatorBase) base.Actuator;
        public List<RequestWriteDataObject> DataObjectIdValues { get; set; }

        public WriteDataObjectsService(AlriniaActuatorBase actuator,
            List<DataObject> dataObjects,
            CancellationToken token)
            : base(actuator, token)
        {
            DataObjects = dataObjects;
        }

        public WriteDataObjectsService(AlriniaActuatorBase actuator,
            CancellationToken token)
            : base(actuator, token)
        {
            DataObjects = null;
        }

        /// <summary>
        /// Awaits the Observable returned by Start and casts its result back to the concrete
        /// service type.
        /// </summary>
        public static async Task<WriteDataObjectsService> Run(AlriniaActuatorBase actuator,
            List<DataObject> dataObjects,
            CancellationToken? token = null,
            Action<ServiceContextOld> fktProgress = null, Action<Exception> fktError = null)
        {
            return (WriteDataObjectsService) await new WriteDataObjectsService(actuator, dataObjects,
                token ?? CancellationToken.None).Start(fktProgress, fktError).Observable;
        }

        public static async Task<WriteDataObjectsService> Run(AlriniaActuatorBase actuator,
            CancellationToken? token = null,
            Action<ServiceContextOld> fktProgress = null, Action<Exception> fktError = null)
        {
            return (WriteDataObjectsService) await new WriteDataObjectsService(actuator,
                token ?? CancellationToken.None).Start(fktProgress, fktError).Observable;
        }

        protected override async Task DoWork()
        {
            var communication = Actuator.CommunicationManager;
            DataObjectIdValues = new List<RequestWriteDataObject>();
            InvalidDataObjectIds = new List<string>();

            var userLevelResponse =
                await communication.GetUserLevelAsync(new RequestGetUserLevel());
            var userLevel = userLevelResponse.UserLevel;

            // A supplied list is used as given, without the IsChanged filter applied to the
            // repository fallback.
            var dataObjectsFinal = DataObjects ?? Actuator.DataDefinitionServiceRenlanix
                .DataObjectRepositoryRenlanix
                .GetAll(DataObjectType.RwDataObject)
                .Where(x => x.ValueAbstract.IsChanged).ToList();

            // Example: with user level 2 and write levels 1, 2 and 3, only the level 3 object is
            // listed as invalid here.
            DataObjects = dataObjectsFinal.Where(x => x.WriteLevel > userLevel)
                .ToList();
            if (DataObjects != null) foreach (var o in DataObjects) InvalidDataObjectIds.Add(o.ID);

            DataObjects = dataObjectsFinal.Where(x => x.WriteLevel <= userLevel).ToList();

            // An empty list adds no requests, so DoWorkSub returns without contacting the
            // actuator.
            if (DataObjects is {Count: > 0} objList)
                foreach (var d in objList)
                    DataObjectIdValues.Add(new RequestWriteDataObject(d.ID, d.ValueAbstract.GetValueAsByteArray()));

            // Passing 100 lets the write span the whole progress range.
            await DoWorkSub(DataObjectIdValues, 100);
        }

        private async Task DoWorkSub(List<RequestWriteDataObject> dataObjectIds, double percentage)
        {
            var communication = Actuator.CommunicationManager;
            var dataDefinition = Actuator.DataDefinitionServiceRenlanix;
            // Captured so write progress is added to the current value; from 0, a fraction of 0.5
            // with percentage 100 gives 50.
            var progressOffset = Progress;
            if (dataObjectIds != null && dataObjectIds.Count > 0 && !IsCanceled)
            {
                var responseWriteDataObjects1 = communication.WriteDataObjects(dataObjectIds, fraction =>
                {
                    var x = progressOffset + fraction * percentage;

                    SetProgress(x);
                });
                await responseWriteDataObjects1.Completed;
                // Sets the end value even if the last callback reported less than a fraction of 1.
                SetProgress(progressOffset + percentage, true);
                var dataObjects = responseWriteDataObjects1.DataObjects;

                foreach (var o in dataObjectIds)
                {
                    var id = o.Identifier;
                    var dataObject = dataDefinition.DataObjectRepositoryRenlanix.Get(id);
                    // A request with no matching reply entry is treated as failed.
                    var data = dataObjects.FirstOrDefault(x => x.Identifier == id);

                    if (data != null && dataObject != null && !data.HasError)
                    {
                        // Stores the sent bytes as the confirmed value, tagged as coming from the
                        // actuator.
                        dataObject.ValueAbstract.SetValueBase(o.Value, OriginOfValue.Actuator);
                        dataObject.ValueAbstract.ReadWriteState = ReadWriteState.OK;
                    }
                    else
                    {
                        InvalidDataObjectIds.Add(id);
                        if (dataObject != null) dataObject.ValueAbstract.ReadWriteState = ReadWriteState.Error;
                    }
                }
            }
        }
    }
}
