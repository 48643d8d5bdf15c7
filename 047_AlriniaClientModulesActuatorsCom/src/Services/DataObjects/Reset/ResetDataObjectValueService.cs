using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.User;

using System;
using System.Linq;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Base.Services.DataObjects.Reset
{
    /// <summary>
    /// Clears values the current user may not read. It runs whenever the user level changes and
    /// stays subscribed until disposed.
    /// </summary>
    public class ResetDataObjectValueService : IDisposable
    {
        private readonly IDataDefinitionService _dataDefinitionService;
        private readonly IDisposable _sub;

        public ResetDataObjectValueService(IDataDefinitionService dataDefinitionService, UserManagement.IActuatorAuthorization authorization)
        {
            _dataDefinitionService = dataDefinitionService;
            // A subscription that replays the current level on subscribe runs the clear
            // immediately at construction.
            _sub = authorization.CurrentUserLevelObs.Subscribe(OnUserLevelChanged);
        }

        private void OnUserLevelChanged(UserLevel userLevel)
        {
            // A null level lifts to a null comparison that is false, so a null level clears
            // nothing.
            foreach (var dataObject in _dataDefinitionService.DataObjectRepository
                .GetAll()
                .Where(x => x.ReadLevel > userLevel?.Level)
                .ToList())
            {
                // Values already cleared (empty and marked as Communication) are left as they are.
                // Anything else, a value read from the device included, is reset to null and
                // marked as Communication so it reads as not yet loaded.
                if (dataObject.ValueAbstract.OriginOfValue != OriginOfValue.Communication || dataObject.ValueAbstract.Initialized)
                {
                    dataObject.ValueAbstract.SetValueBase((byte[])null, OriginOfValue.Communication);
                    dataObject.ValueAbstract.ReadWriteState = ReadWriteState.Ready;
                }
            }
        }

        public void Dispose()
        {
            _sub?.Dispose();
        }
    }
}
