using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Ac2EvtLogFile;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Events;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Events.DrvCmd
{
    /// <summary>
    /// Class to determine the text which should be displayed in the command textbox for the current DrvCmd event.
    /// </summary>
    internal static class DrvCmdTextResolver
    {
        /// <summary>
        /// Returns the text which should be displayed in the command textbox for the current DrvCmd event.
        /// </summary>
        /// <param name="type">The type of the current command.</param>
        /// <returns>The text of the current command.</returns>
        public static string GetText(DrvCmdType type)
        {
            // Unlisted command types leave the text empty, so an unknown command shows no name
            // instead of failing.
            var text = string.Empty;

            switch (type)
            {
                case DrvCmdType.Stop:
                    text = TextHelper.DrvStop;
                    break;
                case DrvCmdType.Setpoint:
                    text = TextHelper.DrvSetpoint;
                    break;
                case DrvCmdType.Close:
                    text = TextHelper.DrvClose;
                    break;
                case DrvCmdType.Open:
                    text = TextHelper.DrvOpen;
                    break;
            }

            return text;
        }
    }
}
