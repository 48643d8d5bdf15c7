using System.Threading.Tasks;



namespace Alrinia.FX.App.CDT2.Ui.ProcessDataMonitor.Logger
{
    /// <summary>
    /// Interface for service manager.
    /// </summary>
    public interface IServiceManager
    {
        /// <summary>
        /// Read the access level from the device.
        /// </summary>
        /// <returns>
        /// The current access level. -1 indicates an error occured, do not use this value
        /// for any subsequent service command.
        /// </returns>
        Task<int> GetAccessLevelAsync();

        /// <summary>
        /// Set the access level.
        /// </summary>
        /// <param name="accessLevel"> The access level (1=Login/2=Service/3=Superservice/4=MWG). </param>
        /// <param name="password"> The password, or null for login. </param>
        /// <returns> True on success, otherwise false. </returns>
        Task<bool> SetAccessLevelAsync(int accessLevel, string password = null);
    }
}
