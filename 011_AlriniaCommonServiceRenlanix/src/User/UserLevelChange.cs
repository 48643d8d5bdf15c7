using System;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.Services;
using Alrinia.Common.Service.Renlanix.Protocol;
using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;
using Alrinia.Common.Service.Renlanix.Services;

namespace Alrinia.Common.Service.Renlanix.User
{
    /// <summary>
    /// Helper Class that can be used to increase the User Level. Write access is possible only if
    /// User Level 6. Most of the services use clear access without defining a User Level. For these Services
    /// it is important to increase the User level before and reduce it afterwards. Increase only, but dont reduce
    /// if the older User level is 6.
    /// </summary>
    public class UserLevelChange
    {
        private RenlanixService _service;

        /// <summary>
        /// The user level the device had when the change
        /// was initiated by calling CreateAsync or SetAsync.
        /// </summary>
        public byte OldUserLevel { get; set; }

        /// <summary>
        /// The new User Level that is expected after the connection was established. It is 6 by default.
        /// </summary>
        public byte NewUserLevel { get; set; } = 6;

        /// <summary>
        /// A reference to the original response where this class was used, that will be updated
        /// from the user level response.
        /// </summary>
        public AppResponse Response { get; set; }

        /// <summary>
        /// The response received when writing the user level.
        /// </summary>
        public AppResponseUserLevel ResponseUserLevel { get; private set; }

        /// <summary>
        /// Use CreateAsync to create an instance of this class with the user level already changed.
        /// </summary>
        public UserLevelChange(RenlanixService service, AppResponse response)
        {
            _service = service;
            Response = response;
        }

        /// <summary>
        /// Returns a Task that initializes the UserLevelChange. Once completed, the user level was
        /// changed according to the specification in this class: NewUserLevel.
        /// </summary>
        /// <param name="service">communication</param>
        /// <param name="response">response</param>
        /// <returns></returns>
        public static async Task<UserLevelChange> CreateAsync(RenlanixService service, AppResponse response)
        {
            var ulc = new UserLevelChange(service, response);
            await ulc.SetAsync();
            return ulc;
        }

        /// <summary>
        /// Returns a Task that retrieves the current device user level and checks if a user level change is necessary.
        /// Use this method only, if you need to increase the User level later, then use the constructor instead, since
        /// the level was not knwon so far.
        /// Once completed, the user level was changed according to the specification in this class: NewUserLevel.
        /// </summary>
        /// <returns>Task</returns>
        public async Task SetAsync()
        {
            // A new instance has OldUserLevel 0, so this early return applies only when
            // OldUserLevel was set beforehand or by an earlier call.
            if (OldUserLevel >= NewUserLevel)
            {
                _service.DebugWriteLine($@"1. OldUserLevel {OldUserLevel} >= NewUserLevel {NewUserLevel}");
                return;
            }
            
            // 1. Get User Level first
            OldUserLevel = _service.UserLevel;

            // 2. check again...
            if (OldUserLevel >= NewUserLevel)
            {
                _service.DebugWriteLine($@"2. OldUserLevel {OldUserLevel} >= NewUserLevel {NewUserLevel}");
                return;
            }
            
            // 3. we can not use user level ...
            _service.LogInfo($@"Change Userlevel from {OldUserLevel} to {NewUserLevel} (no Event fired)", "SetAsync");
            // The flag is set before the write and cleared after the response is copied, so this
            // level change does not raise the service's event.
            _service.IgnoreUserLevelChangedEvent = true;
            try
            {
                ResponseUserLevel = await SecurityService.WriteUserLevelAsync(_service, NewUserLevel,
                    new DeviceDrowasspService().AlriniaV1(), _service.CreateProtocol(new AppResponseUserLevel()));
                // Response may be null, in which case only ResponseUserLevel holds the result.
                Response?.UpdateFrom(ResponseUserLevel);
            }
            finally
            {
                _service.IgnoreUserLevelChangedEvent = false;
            }
        }
        
        /// <summary>
        /// Returns a Task that resets the user level to the old user level value.
        /// </summary>
        /// <returns>Task</returns>
        public async Task ResetAsync()
        {
            // Uses the same condition as SetAsync's skip, so a level found high enough is not
            // written back. Example: old 3, new 6 writes 3 back; old 6 writes nothing.
            if (OldUserLevel >= NewUserLevel)
            {
                return;
            }
            
            // Call after SetAsync. Otherwise OldUserLevel is still 0, and 0 is the level written.
            _service.LogInfo($@"Change Userlevel from {_service.UserLevel} to {OldUserLevel} (no Event fired)", "ResetAsync");
            _service.IgnoreUserLevelChangedEvent = true;
            try
            {
                ResponseUserLevel = await SecurityService.WriteUserLevelAsync(_service, OldUserLevel,
                    "0000", _service.CreateProtocol(new AppResponseUserLevel()));
                Response?.UpdateFrom(ResponseUserLevel);
            }
            finally
            {
                _service.IgnoreUserLevelChangedEvent = false;
            }
        }
    }
}
