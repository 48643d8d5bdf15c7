using System.Collections.Generic;
using System.Linq;
using Perforce.P4;

namespace Alrinia.Client.Modules.Utils.FX.Logic.Perforce
{
    /// <summary>
    /// Perforce access through the p4 API: holds the repository of one server and connects to it
    /// with the user and workspace set by SetConnectionParameter.
    /// </summary>
    public class PerforceServiceNet
    {
        public Repository Repository { get; set; }

        public Connection Connection => Repository?.Connection;

        public string ClientRoot { get; private set; }

        /// <summary>
        /// Sets user, workspace and workspace root of the connection; the server comes from the
        /// repository.
        /// </summary>
        public void SetConnectionParameter(string server, string user, string client, string clientRoot)
        {
            Connection.UserName = user;
            Connection.ClientName = client;
            Connection.ClientRoot = clientRoot;
            ClientRoot = clientRoot;
        }

        public bool Connect() => Connection.Connect();

        public bool Disconnect() => Connection?.Disconnect() ?? false;

        public List<User> GetAllUsers() => Repository.GetUsers().ToList();

        /// <summary>
        /// Workspaces owned by the connection's user.
        /// </summary>
        public List<global::Perforce.P4.Client> GetAllWorkspacesFromUser() => Repository.GetClients(Connection.UserName).ToList();
    }
}
