/*
 * Prepares data-object reads along two paths chosen by the actuator's
 * IsOptimzedReadDataObjectsSupported flag. Without the flag, IDs are collected from the file read
 * or the readable-object lookup. With it, the communication manager reads the whole group by its
 * id type, the returned objects go straight to UpdateDataObjects, and its progress is mapped onto
 * the service's own progress. The constructors only forward to the base class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using MoreLinq;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using DataObjectType = Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjectType;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Services.ServiceContext;
using Alrinia.Client.Modules.Communication.Common.Logic.Renlanix;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Service.Base
{
    public class ReadDataObjectsServiceV2 : ReadDataObjectsService
    {
        public ReadDataObjectsServiceV2(AlriniaActuatorBase actuator,
            List<DataObject> dataObjects,
            DataObjectType dataObjectType = DataObjectType.None, CancellationToken token = new CancellationToken())
            : base(actuator, dataObjects, dataObjectType, token)
        {
        }

        public ReadDataObjectsServiceV2(AlriniaActuatorBase actuator, bool allPrms, bool allPzds, bool allChns,
            CancellationToken token = default)
            : base(actuator, allPrms, allPzds, allChns, token)
        {
        }


        protected override async Task PrepareDataObjectsToReadAsync(IObserver<ReadDataObjectServiceContext> observer,
            DataObjectType dataObjectType)
        {
            // The flag is read once, so every branch and the final SumFactor reset agree on the
            // path.
            bool doOptimize = Actuator.IsOptimzedReadDataObjectsSupported;
            if (Token.IsCancellationRequested)
            {
                return;
            }

            switch (dataObjectType)
            {
                case DataObjectType.Parameter:
                    if (!doOptimize)
                    {
                        // Assignment replaces any IDs already collected; the file read gets 20% of
                        // SumFactor and 80% remains, so 1.0 gives 0.2 and leaves 0.8.
                        PrmIds = await DoReadParametersFromFile(SumFactor * 0.2);
                        SumFactor *= 0.8;
                    }
                    else
                    {
                        // Optimized reads get the full SumFactor as their progress share.
                        await DoWorkSubV2("PRM", SumFactor);
                    }

                    break;
                case DataObjectType.Pzd:
                    if (!doOptimize)
                    {
                        PzdIds = GetAllReadableDataObjects(DataObjectType.Pzd, CurrentUserLevel).Select(x => x.ID)
                            .ToList();
                    }
                    else
                    {
                        await DoWorkSubV2("PZD", SumFactor);
                    }

                    break;
                case DataObjectType.Channel:
                    if (!doOptimize)
                    {
                        ChnIds = GetAllReadableDataObjects(DataObjectType.Channel, CurrentUserLevel).Select(x => x.ID)
                            .ToList();
                    }
                    else
                    {
                        await DoWorkSubV2("CHN", SumFactor);
                    }

                    break;
            }

            // After an optimized read no share is left for later steps, so SumFactor drops to 0;
            // this also happens for a type outside the three cases when the flag is set.
            if (doOptimize)
            {
                SumFactor = 0;
            }
        }

        private async Task DoWorkSubV2(string strIdType, double percentage)
        {
            // Capping at 1.0 keeps this read from claiming more than the whole progress range.
            if (percentage > 1.0)
            {
                percentage = 1.0;
            }

            var actuator = Actuator;
            // Progress is captured before the read starts, so each update is offset + x *
            // percentage: offset 0.1, percentage 0.5 and x 0.4 give 0.3.
            var progressOffset = Progress;

            var responseReadDataObjects =
                actuator.CommunicationManager.ReadDataObjects(strIdType,
                    Token);
            responseReadDataObjects.Progress.Subscribe(x =>
            {
                double progress = progressOffset + x * percentage;
                SetProgress(progress, responseReadDataObjects.ErrorId, responseReadDataObjects.Result);
            });
            // UpdateDataObjects runs only once Completed has finished; if awaiting Completed
            // throws, the objects are not applied.
            await responseReadDataObjects.Completed;
            UpdateDataObjects(responseReadDataObjects.DataObjects);
        }
    }
}
