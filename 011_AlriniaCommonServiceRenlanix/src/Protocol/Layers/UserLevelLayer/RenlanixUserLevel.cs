using System;


namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.UserLevelLayer
{
    /// <summary>
    /// Analysis of the users levels:
    /// - The log level values are only little endian. They are privately stored in the Device User Data Object as little endian and get returned (requested) as little endian
    /// - When requesting 0x601, the return value depends on the message type by previously login-requests (C0 = big endian; 40 = little endian)
    /// - When requesting 0x602, the return value depends on the message type by previously login-requests (C0 = big endian; 40 = little endian)
    /// - When requesting 0x602 after requesting 0x601, the return value of 602 is displayed in little endian. This is because 0x601 has updated the privately stored user data message type
    /// - When requesting 0x601 after requesting 0x602, the return value of 601 is displayed in little endian as for 0x602. This is because 0x601 has updated the privately stored user data message type
    /// - Attention! So for an iOS Application it is strictly necessary to requesting the user level with the login user and the want-to-read user first to ensure the correct functioning of the application!
    /// --> So the LSB has to be accessed in order to read the incoming value correctly
    /// </summary>
    enum RenlanixUserLevel
    {
        /// <summary>
        /// Levels ascend from Observer 1 to Alrinia 6, the same numbers as E_DO_ACCESS_RIGHTS,
        /// where 4 is DoArPlanner. Following the summary, reduce a received value to its least
        /// significant byte before casting.
        /// </summary>
        Observer = 1,
        Operator = 2,
        Maintenance = 3,
        Specialist = 4,
        Service = 5,
        Alrinia = 6
    }
}
