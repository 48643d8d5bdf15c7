/*
 * Drives a dialog that picks a Perforce server, user and workspace and opens a connection with
 * them. The constructor builds a service for the given server address and stores the start values.
 * Initialize then connects, lists users and workspaces, and preselects the entries that match the
 * start values. After Initialize, the view model listens to its own PropertyChanged: choosing
 * another user reconnects and reloads that user's workspaces, and changing Server builds a new
 * service and runs Initialize again. A failed query opens a password dialog and logs in, and
 * Accept or Cancel ends the dialog through QuitApplicationEvent, with IsConnectionSet telling
 * which way it ended.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Threading;
using Alrinia.Client.Modules.Utils.FX.Logic.Perforce;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Perforce.PerforceUtils;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Perforce.Views;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using Perforce.P4;
using P4Client = Perforce.P4.Client;
using User = Perforce.P4.User;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.Perforce.ViewModels
{
    /// <summary>
    /// The string properties User, Client and ClientRoot hold the start values passed in, while
    /// SelectedUser and SelectedClient hold the choices made in the dialog.
    /// </summary>
    public class OpenConnectionWindowViewModel : ViewModelBase
    {
        #region Property

        private UiPerforceClient _selectedClient;
        private UiPerforceUser _selectedUser;
        private string _server;

        /// <summary>
        /// The workspace parameter.
        /// </summary>
        public UiPerforceClient SelectedClient
        {
            get { return this._selectedClient; }
            set
            {
                // Compares with ==, so notification is skipped only when == treats the new value
                // as equal to the stored one.
                if (value == this._selectedClient)
                {
                    return;
                }


                this._selectedClient = value;
                this.RaisePropertyChanged(nameof(this.SelectedClient));
            }
        }

        /// <summary>
        /// The SelectedUser parameter.
        /// </summary>
        public UiPerforceUser SelectedUser
        {
            get { return this._selectedUser; }
            set
            {
                if (value == this._selectedUser)
                {
                    return;
                }


                this._selectedUser = value;
                // Once Initialize has attached UiPerforceUserOnPropertyChanged, raising this
                // change with a non-null user triggers a reconnect as that user and a reload of
                // the workspace list.
                this.RaisePropertyChanged(nameof(this.SelectedUser));
            }
        }

        /// <summary>
        /// The last user for which a reconnect and workspace query succeeded; a failed switch of
        /// SelectedUser falls back to this user.
        /// </summary>
        private UiPerforceUser currentUser;

        /// <summary>
        /// The CurrentUser parameter.
        /// </summary>
        public UiPerforceUser CurrentUser
        {
            get
            {
                return this.currentUser;
            }

            set
            {
                if (object.Equals(this.currentUser, value))
                {
                    return;
                }

                this.currentUser = value;
                this.RaisePropertyChanged(nameof(this.CurrentUser));
            }
        }


        /// <summary>
        /// The Server parameter.
        /// </summary>
        public string Server
        {
            get { return this._server; }
            set
            {
                if (value == this._server)
                {
                    return;
                }


                this._server = value;
                // After Initialize, a real change here makes the handler replace PerforceService
                // with one for the new address and run Initialize again; setting the same string
                // raises nothing and reconnects nothing.
                this.RaisePropertyChanged(nameof(this.Server));
            }
        }

        /// <summary>
        /// Becomes true only when Accept connects successfully, and Cancel sets it false; listeners
        /// of QuitApplicationEvent read it to learn how the dialog ended.
        /// </summary>
        private bool isConnectionSet;

        /// <summary>
        /// The IsConnectionSet parameter.
        /// </summary>
        public bool IsConnectionSet
        {
            get
            {
                return this.isConnectionSet;
            }

            set
            {
                if (this.isConnectionSet == value)
                {
                    return;
                }

                this.isConnectionSet = value;
                this.RaisePropertyChanged(nameof(this.IsConnectionSet));
            }
        }

        /// <summary>
        /// Start user name from the constructor; Initialize connects with it and preselects the
        /// matching entry in UiUsers.
        /// </summary>
        private string user;

        /// <summary>
        /// The User parameter.
        /// </summary>
        public string User
        {
            get
            {
                return this.user;
            }

            set
            {
                if (string.Equals(this.user, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.user = value;
                this.RaisePropertyChanged(nameof(this.User));
            }
        }

        /// <summary>
        /// Start workspace name; every reconnect before Accept uses it, and Initialize preselects
        /// SelectedClient by it.
        /// </summary>
        private string client;

        public string Client
        {
            get
            {
                return this.client;
            }

            set
            {
                if (string.Equals(this.client, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.client = value;
                this.RaisePropertyChanged(nameof(this.Client));
            }
        }

        private string clientRoot;

        /// <summary>
        /// The ClientRoot parameter.
        /// </summary>
        public string ClientRoot
        {
            get
            {
                return this.clientRoot;
            }

            set
            {
                if (string.Equals(this.clientRoot, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.clientRoot = value;
                this.RaisePropertyChanged(nameof(this.ClientRoot));
            }
        }

        private PerforceServiceNet perforceService;

        public PerforceServiceNet PerforceService
        {
            get
            {
                return this.perforceService;
            }

            set
            {
                if (object.Equals(this.perforceService, value))
                {
                    return;
                }

                this.perforceService = value;
                this.RaisePropertyChanged(nameof(this.PerforceService));
            }
        }

        /// <summary>
        /// Raw workspaces returned by the service; UiClients is rebuilt from this list, copying
        /// only name and root.
        /// </summary>
        private List<P4Client> allClients;

        public List<P4Client> AllClients
        {
            get
            {
                return this.allClients;
            }

            set
            {
                if (object.Equals(this.allClients, value))
                {
                    return;
                }

                this.allClients = value;
                this.RaisePropertyChanged(nameof(this.AllClients));
            }
        }

        private List<User> allUsers;

        public List<User> AllUsers
        {
            get
            {
                return this.allUsers;
            }

            set
            {
                if (object.Equals(this.allUsers, value))
                {
                    return;
                }

                this.allUsers = value;
                this.RaisePropertyChanged(nameof(this.AllUsers));
            }
        }

        /// <summary>
        /// Dispatcher of the thread that ran the constructor; it is used to post the fallback to
        /// CurrentUser after a failed user switch.
        /// </summary>
        private readonly Dispatcher _dispatcher;

        private ObservableCollection<UiPerforceClient> uiClients;

        public ObservableCollection<UiPerforceClient> UiClients
        {
            get
            {
                return this.uiClients;
            }

            set
            {
                if (object.Equals(this.uiClients, value))
                {
                    return;
                }

                this.uiClients = value;
                this.RaisePropertyChanged(nameof(this.UiClients));
            }
        }

        private ObservableCollection<UiPerforceUser> uiUsers;

        public ObservableCollection<UiPerforceUser> UiUsers
        {
            get
            {
                return this.uiUsers;
            }

            set
            {
                if (object.Equals(this.uiUsers, value))
                {
                    return;
                }

                this.uiUsers = value;
                this.RaisePropertyChanged(nameof(this.UiUsers));
            }
        }

        #endregion

        #region Commands

        /// <summary>
        /// The CancelCommand parameter.
        /// </summary>
        public RelayCommand CancelCommand { get; }

        /// <summary>
        /// The AcceptCommand parameter.
        /// </summary>
        public RelayCommand AcceptCommand { get; }

        #endregion

        #region Events

        public event EventHandler QuitApplicationEvent;

        #endregion

        public OpenConnectionWindowViewModel(string serverUri, string user, string client, string clientRoot)
        {
            this.PerforceService = new PerforceServiceNet
            {
                Repository = new Repository(
                    new Server(new ServerAddress(serverUri)))
            };
            this.AllClients = new List<P4Client>();
            this.AllUsers = new List<User>();
            this.UiClients = new ObservableCollection<UiPerforceClient>();
            this.UiUsers = new ObservableCollection<UiPerforceUser>();
            this.CancelCommand = new RelayCommand(this.Cancel);
            // Accept can only execute once both a user and a workspace are selected and Server
            // holds non-whitespace text, which guards the Id, Name and Root reads in Accept.
            this.AcceptCommand = new RelayCommand(this.Accept, () =>
                                                                   this.SelectedUser != null && this.SelectedClient != null
                                                                                             && !string.IsNullOrWhiteSpace(this.Server));

            // These sets raise PropertyChanged, but the self-handler is not attached until
            // Initialize, so no reconnect happens here.
            this.User = user;
            this.Client = client;
            this.ClientRoot = clientRoot;
            this.Server = serverUri;

            this._dispatcher = Dispatcher.CurrentDispatcher;
        }

        /// <summary>
        /// Call after construction. It connects with the start values, fills UiUsers and UiClients,
        /// and attaches the self-handler. The handler is removed first and added back at the end of
        /// each branch, so a normal return leaves it attached exactly once.
        /// </summary>
        public void Initialize()
        {
            // Verhindere das Eventhandling
            this.PropertyChanged -= this.UiPerforceUserOnPropertyChanged;
            bool isAbleToGetClients;
            try
            {
                this.PerforceService.SetConnectionParameter(this.Server, this.User,
                                                            this.Client, this.ClientRoot);
                this.PerforceService.Connect();
                isAbleToGetClients = true;
            }
            catch (Exception exception)
            {
                // After a failed connect, the lists keep their previous content and the handler is
                // reattached, so correcting Server in the dialog retries through Initialize.
                _ = System.Windows.MessageBox.Show("Problem: " + exception.Message + "Server adress might be wrong!", "Problem with Connection", MessageBoxButton.OK,
                                    MessageBoxImage.Information);
                isAbleToGetClients = false;
                this.PropertyChanged += this.UiPerforceUserOnPropertyChanged;
            }

            // Erst bei erfolgreichem Connect Clients und Users abfragen
            if (isAbleToGetClients)
            {
                try
                {
                    this.AllUsers = this.PerforceService.GetAllUsers();
                    this.AllClients = this.PerforceService.GetAllWorkspacesFromUser();
                }
                catch (Exception exception) // wahrscheinlich falsches Passwort
                {
                    // A failed query is treated as a login need. If the password prompt is
                    // cancelled or login fails, the lists stay as before and the handler is
                    // reattached, so later edits to Server or user still take effect.
                    isAbleToGetClients = this.GetPassword(false);
                    if (isAbleToGetClients)
                    {
                        this.AllUsers = this.PerforceService.GetAllUsers();
                        this.AllClients = this.PerforceService.GetAllWorkspacesFromUser();
                    }
                    else
                    {
                        this.PropertyChanged += this.UiPerforceUserOnPropertyChanged;
                    }
                }

                if (isAbleToGetClients)
                {
                    // After a password login, AllUsers and AllClients have been queried again, so
                    // the lists are rebuilt from the current query results.
                    this.UiClients.Clear();
                    foreach (var allClient in this.AllClients)
                    {
                        this.UiClients.Add(new UiPerforceClient { Name = allClient.Name, Root = allClient.Root });
                    }

                    this.UiUsers.Clear();
                    foreach (var user2 in this.AllUsers)
                    {
                        this.UiUsers.Add(new UiPerforceUser { Id = user2.Id });
                    }

                    if (this.User != null)
                    {
                        // SingleOrDefault gives null when no entry matches, leaving Accept
                        // disabled, and throws if two entries share the Id. Because the handler is
                        // detached at this point, this selection does not start a second
                        // reconnect.
                        this.SelectedUser = this.UiUsers.SingleOrDefault(item => item.Id == this.User);
                        this.CurrentUser = this.UiUsers.SingleOrDefault(item => item.Id == this.User);
                    }

                    if (this.Client != null)
                    {
                        // Matched by workspace name; with no match, SelectedClient stays null
                        // until the user picks one.
                        this.SelectedClient = this.UiClients.SingleOrDefault(item => item.Name == this.Client);
                    }

                    this.PropertyChanged += this.UiPerforceUserOnPropertyChanged;
                }
            }
        }

        /// <summary>
        /// Attached by Initialize to this view model's own PropertyChanged. It acts only on a
        /// non-null SelectedUser and on Server; changes to any other property pass through
        /// unhandled.
        /// </summary>
        private void UiPerforceUserOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(this.SelectedUser) && this.SelectedUser != null)
            {
                bool isAbleToReadClients = false;

                try
                {
                    // Reconnects as the newly chosen user but keeps the start workspace name and
                    // root. The workspace query result is discarded and only checks that this user
                    // can read data.
                    this.PerforceService.SetConnectionParameter(this.Server, this.SelectedUser.Id,
                                                                this.Client,
                                                                this.ClientRoot);
                    this.PerforceService.Connect();
                    var workspaces = this.PerforceService.GetAllWorkspacesFromUser();
                    isAbleToReadClients = true;
                }
                catch (Exception exception)
                {
                    // A failure in either the connect or the query leads to the password dialog;
                    // the flag is still false here, so GetPassword returns false unless a login
                    // succeeds.
                    isAbleToReadClients = this.GetPassword(isAbleToReadClients);
                }

                if (isAbleToReadClients)
                {
                    // The old list is cleared and UiClients is rebuilt, so the workspace choice
                    // offers only the new user's workspaces; this code does not reset
                    // SelectedClient.
                    this.AllClients.Clear();
                    this.UiClients.Clear();
                    this.AllClients = this.PerforceService.GetAllWorkspacesFromUser();
                    foreach (var allClient in this.AllClients)
                    {
                        this.UiClients.Add(new UiPerforceClient { Name = allClient.Name, Root = allClient.Root });
                    }

                    // Records the switch as successful, so a later failed switch falls back to
                    // this user.
                    this.CurrentUser = this.UiUsers.SingleOrDefault(item => item.Id == this.SelectedUser.Id);
                }
                else
                {
                    // switch back to CurrentUser
                    this._dispatcher.BeginInvoke(
                                            new Action(() =>
                                                       {
                                                           // Posted at ContextIdle instead of set directly, so
                                                           // the revert runs after the current change
                                                           // notification has finished. The revert raises
                                                           // SelectedUser again, and that reconnects as
                                                           // CurrentUser.
                                                           this.SelectedUser = this.UiUsers.SingleOrDefault(item => item.Id == this.CurrentUser?.Id);
                                                       }),
                                            DispatcherPriority.ContextIdle);
                }
            }
            else if (e.PropertyName == nameof(this.Server))
            {
                // The server address is given only when the Repository is created, so a new
                // service is built for the new Server text. Initialize then reconnects with the
                // stored User, Client and ClientRoot, not with the current selection.
                this.PerforceService = new PerforceServiceNet
                {
                    Repository = new Repository(
                        new Server(new ServerAddress(this.Server)))
                };

                this.Initialize();
            }
        }

        #region Helpers

        /// <summary>
        /// Shows the password dialog modally over the main window and, if a password was entered,
        /// logs in on the current connection. It returns true after a successful login; otherwise
        /// it returns the passed-in value unchanged, which both callers give as false.
        /// </summary>
        private bool GetPassword(bool isAbleToGetClients)
        {
            var passwordViewModel = new PerforcePasswordWindowViewModel();
            var perforcePasswordWindow = new PerforcePasswordWindow
            {
                DataContext = passwordViewModel,
                Owner = Application.Current.MainWindow
            };

            perforcePasswordWindow.ShowDialog();

            if (passwordViewModel.PasswordSet)
            {
                bool isPasswortDone = true;
                try
                {
                    // The returned credential is not kept; success is judged only by Login not
                    // throwing.
                    var credential = this.PerforceService.Connection.Login(passwordViewModel.Password);
                }
                catch (Exception exception)
                {
                    isPasswortDone = false;
                    _ = System.Windows.MessageBox.Show("Problem: " + exception.Message, "Problem with Password", MessageBoxButton.OK, MessageBoxImage.Information);
                }

                if (isPasswortDone)
                {
                    isAbleToGetClients = true;
                }
            }

            return isAbleToGetClients;
        }

        /// <summary>
        /// Reconnects with the selected workspace's name and root. A Connect exception is reported,
        /// the dialog stays open, and IsConnectionSet then stays false.
        /// </summary>
        private void Accept()
        {
            try
            {
                this.PerforceService.SetConnectionParameter(this.Server, this.SelectedUser.Id,
                                                            this.SelectedClient.Name, this.SelectedClient.Root);

                this.PerforceService.Connect();
            }
            catch (Exception exception)
            {
                _ = System.Windows.MessageBox.Show("Problem: " + exception.Message, "Problem with Connection", MessageBoxButton.OK,
                                    MessageBoxImage.Information);
                return;
            }

            // Set before the event is raised, so QuitApplicationEvent listeners already see the
            // success flag.
            this.IsConnectionSet = true;

            this.QuitApplicationEvent?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Unlike Accept, this always disconnects and raises QuitApplicationEvent, with
        /// IsConnectionSet false so listeners can tell the dialog was cancelled.
        /// </summary>
        private void Cancel()
        {
            this.PerforceService.Disconnect();
            this.IsConnectionSet = false;
            this.QuitApplicationEvent?.Invoke(this, EventArgs.Empty);
        }

        #endregion
    }
}
