// Stand-in for p4api.net: server, repository, connection, user and workspace types, running the p4 command-line client.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace Perforce.P4
{
    /// <summary>Address of a Perforce server (P4PORT, e.g. "ssl:host:1666").</summary>
    public class ServerAddress
    {
        public ServerAddress(string uri)
        {
            Uri = uri;
        }

        public string Uri { get; }

        public override string ToString() => Uri;
    }

    public class Server
    {
        public Server(ServerAddress address)
        {
            Address = address;
        }

        public ServerAddress Address { get; }
    }

    /// <summary>A Perforce user.</summary>
    public class User
    {
        public string Id { get; set; }
        public string FullName { get; set; }
        public string EmailAddress { get; set; }
    }

    /// <summary>A workspace (client spec).</summary>
    public class Client
    {
        public string Name { get; set; }
        public string Root { get; set; }
        public string OwnerName { get; set; }
    }

    /// <summary>Login ticket returned by Connection.Login.</summary>
    public class Credential
    {
        public Credential(string userName, string ticket)
        {
            UserName = userName;
            Ticket = ticket;
        }

        public string UserName { get; }
        public string Ticket { get; }
    }

    /// <summary>Error reported by the p4 client.</summary>
    public class P4Exception : Exception
    {
        public P4Exception(string message) : base(message)
        {
        }
    }

    /// <summary>
    /// Connection parameters (server, user, workspace); each command runs p4 with them.
    /// </summary>
    public class Connection
    {
        internal Connection(Server server)
        {
            Server = server;
        }

        public Server Server { get; }
        public string UserName { get; set; }
        public string ClientName { get; set; }
        public string ClientRoot { get; set; }
        public bool IsConnected { get; private set; }

        /// <summary>Checks that the server answers ("p4 info").</summary>
        public bool Connect()
        {
            Run(null, "info");
            IsConnected = true;
            return true;
        }

        public bool Disconnect()
        {
            IsConnected = false;
            return true;
        }

        /// <summary>Logs the user in with the password and returns the ticket ("p4 login -p").</summary>
        public Credential Login(string password)
        {
            var output = Run(password + "\n", "login", "-p");
            var ticket = output.Split('\n').Select(x => x.Trim()).LastOrDefault(x => x.Length > 0);
            return new Credential(UserName, ticket);
        }

        /// <summary>
        /// Runs p4 in tagged mode and returns its standard output; a non-zero exit or error output
        /// throws P4Exception with the client's message.
        /// </summary>
        internal string Run(string input, params string[] arguments)
        {
            var startInfo = new ProcessStartInfo("p4")
            {
                UseShellExecute = false,
                RedirectStandardInput = input != null,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                CreateNoWindow = true
            };
            AddOption(startInfo, "-p", Server?.Address?.Uri);
            AddOption(startInfo, "-u", UserName);
            AddOption(startInfo, "-c", ClientName);
            foreach (var argument in arguments)
            {
                startInfo.ArgumentList.Add(argument);
            }

            using var process = Process.Start(startInfo) ?? throw new P4Exception("p4 could not be started");
            if (input != null)
            {
                process.StandardInput.Write(input);
                process.StandardInput.Close();
            }

            var errorTask = process.StandardError.ReadToEndAsync();
            var output = process.StandardOutput.ReadToEnd();
            process.WaitForExit();
            var error = errorTask.Result;
            if (process.ExitCode != 0 || !string.IsNullOrWhiteSpace(error))
            {
                throw new P4Exception(string.IsNullOrWhiteSpace(error) ? output.Trim() : error.Trim());
            }

            return output;
        }

        /// <summary>Parses "-ztag" output: records of "... field value" lines, separated by blank lines.</summary>
        internal static List<Dictionary<string, string>> ParseTagged(string output)
        {
            var records = new List<Dictionary<string, string>>();
            Dictionary<string, string> current = null;
            foreach (var rawLine in output.Split('\n'))
            {
                var line = rawLine.TrimEnd('\r');
                if (!line.StartsWith("... ", StringComparison.Ordinal))
                {
                    current = null;
                    continue;
                }

                var rest = line.Substring(4);
                int space = rest.IndexOf(' ');
                var field = space < 0 ? rest : rest.Substring(0, space);
                var value = space < 0 ? string.Empty : rest.Substring(space + 1);
                if (current == null || current.ContainsKey(field))
                {
                    current = new Dictionary<string, string>();
                    records.Add(current);
                }

                current[field] = value;
            }

            return records;
        }

        private static void AddOption(ProcessStartInfo startInfo, string option, string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                startInfo.ArgumentList.Add(option);
                startInfo.ArgumentList.Add(value);
            }
        }
    }

    /// <summary>A server with its connection; lists users and workspaces.</summary>
    public class Repository
    {
        public Repository(Server server)
        {
            Server = server;
            Connection = new Connection(server);
        }

        public Server Server { get; }

        public Connection Connection { get; }

        /// <summary>All users of the server ("p4 -ztag users").</summary>
        public IList<User> GetUsers() =>
            Connection.ParseTagged(Connection.Run(null, "-ztag", "users"))
                .Where(x => x.ContainsKey("User"))
                .Select(x => new User
                {
                    Id = x["User"],
                    FullName = x.TryGetValue("FullName", out var name) ? name : null,
                    EmailAddress = x.TryGetValue("Email", out var mail) ? mail : null
                })
                .ToList();

        /// <summary>Workspaces owned by the user ("p4 -ztag clients -u user"); all workspaces for a null user.</summary>
        public IList<Client> GetClients(string ownerName) =>
            Connection.ParseTagged(string.IsNullOrEmpty(ownerName)
                    ? Connection.Run(null, "-ztag", "clients")
                    : Connection.Run(null, "-ztag", "clients", "-u", ownerName))
                .Where(x => x.ContainsKey("client"))
                .Select(x => new Client
                {
                    Name = x["client"],
                    Root = x.TryGetValue("Root", out var root) ? root : null,
                    OwnerName = x.TryGetValue("Owner", out var owner) ? owner : null
                })
                .ToList();
    }
}
