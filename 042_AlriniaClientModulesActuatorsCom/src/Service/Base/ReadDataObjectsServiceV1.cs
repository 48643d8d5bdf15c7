/*
 * Prepares the ID lists for reading one kind of data object on an actuator: parameter IDs come
 * from DoReadParametersFromFile, while process-data and channel IDs are all readable objects of
 * that kind for the current user level. Both constructors only forward to ReadDataObjectsService,
 * which calls PrepareDataObjectsToReadAsync with the type to prepare and owns the ID lists,
 * SumFactor and Token.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MoreLinq;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Services.ServiceContext;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Service.Base
{
    public class ReadDataObjectsServiceV1 : ReadDataObjectsService
    {
        public ReadDataObjectsServiceV1(AlriniaActuatorBase actuator,
            List<DataObject> dataObjects,
            DataDefinition.Common.Logic.Base.DataObjectType dataObjectType =
                DataDefinition.Common.Logic.Base.DataObjectType.None,
            CancellationToken token = default)
            : base(actuator, dataObjects, dataObjectType, token)
        {
        }

        public ReadDataObjectsServiceV1(AlriniaActuatorBase actuator, bool allPrms, bool allPzds, bool allChns,
            CancellationToken token = default)
            : base(actuator, allPrms, allPzds, allChns, token)
        {
        }

        protected override async Task PrepareDataObjectsToReadAsync(
            IObserver<ReadDataObjectServiceContext> observer,
            DataDefinition.Common.Logic.Base.DataObjectType dataObjectType)
        {
            // A cancelled token leaves the ID lists and SumFactor unchanged.
            if (Token.IsCancellationRequested)
            {
                return;
            }

            switch (dataObjectType)
            {
                case DataDefinition.Common.Logic.Base.DataObjectType.Parameter:
                    // The file read is given 30% of SumFactor, and SumFactor is then cut to the
                    // remaining 70%; with SumFactor 1.0 it receives 0.30 and SumFactor becomes
                    // 0.7.
                    PrmIds.AddRange(await DoReadParametersFromFile(SumFactor * 0.30));
                    SumFactor *= 0.7;
                    break;
                case DataDefinition.Common.Logic.Base.DataObjectType.Pzd:
                    // IDs are appended to any already in the list; a type outside the three cases,
                    // such as None, adds nothing.
                    PzdIds.AddRange(GetAllReadableDataObjects(DataDefinition.Common.Logic.Base.DataObjectType.Pzd, CurrentUserLevel).Select(x => x.ID)
                        .ToList());
                    break;
                case DataDefinition.Common.Logic.Base.DataObjectType.Channel:
                    ChnIds.AddRange(GetAllReadableDataObjects(DataDefinition.Common.Logic.Base.DataObjectType.Channel, CurrentUserLevel).Select(x => x.ID)
                        .ToList());
                    break;
            }
        }
    }
}
