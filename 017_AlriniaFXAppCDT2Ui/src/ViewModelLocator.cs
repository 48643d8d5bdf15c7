/*
 * Holds the application's single set of top-level services and view models, created on first
 * access through Instance. Init must run before the view models are read. It stores the settings,
 * loads recent files and window layouts, builds the user, main and ribbon view models, and
 * advances the splash-screen progress. Assigning MainView hooks that window's Closing and Closed
 * events. Closing runs UnInit, which disposes the main view model once, and Closed marks the view
 * closed and unhooks both handlers.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Menu;
using Alrinia.Client.Modules.Cloud.Common.Logic.User;
using Alrinia.Client.Modules.Cloud.Common.Logic.User.Configuration;
using Alrinia.Client.Modules.Core.Common.Logic.Base.InternetConnection;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.FX.App.CDT2.Ui.Account.ViewModels;
using Alrinia.FX.App.CDT2.Ui.Common.RecentFiles;
using Alrinia.FX.App.CDT2.Ui.Common.Services;
using Alrinia.FX.App.CDT2.Ui.Common.Settings.Models;
using Alrinia.FX.App.CDT2.Ui.Ribbon.ViewModels;
using Alrinia.FX.App.Common.Ui.Window.Layout;
using Alrinia.Client.Modules.Logger.Common.Logic;

namespace Alrinia.FX.App.CDT2.Ui
{
    public class ViewModelLocator
    {
        public CDT2Settings Settings { get; private set; }

        public bool InitCompleted { get; private set; }

        public List<string> StartupArguments { get; private set; }

        private Window _mainView;

        private static ViewModelLocator _instance;

        public MainViewModel MainViewModel { get; private set; }

        public UserViewModel UserViewModel { get; private set; }

        public RibbonViewModel RibbonViewModel { get; private set; }

        public RecentFilesService RecentFilesService { get; private set; }

        public LegalTextsService LegalTextsService { get; private set; }

        public WindowLayoutManager WindowLayoutManager { get; private set; }

        /// <summary>
        /// Returns the observer's own singleton on every read instead of keeping a reference of its
        /// own.
        /// </summary>
        public InternetConnectionObserver InternetConnectionObserver => InternetConnectionObserver.Instance;

        public bool IsViewClosed { get; private set; }

        public Window MainView
        {
            get => _mainView;
            // Handlers come off the old window before the new one is hooked. Assigning the same
            // window twice therefore leaves one subscription of each event, not two. Setting null
            // only unhooks and leaves IsViewClosed unchanged.
            set
            {
                if (_mainView != null)
                {
                    _mainView.Closing -= MainViewOnClosing;
                    _mainView.Closed -= MainViewOnClosed;
                }
                
                _mainView = value;
                
                if (_mainView != null)
                {
                    _mainView.Closing += MainViewOnClosing;
                    _mainView.Closed += MainViewOnClosed;
                    IsViewClosed = false;
                }
            }
        }
        
        private static readonly object LockObject = new object();

        /// <summary>
        /// The outer null test skips the lock once the instance exists. The inner test stops two
        /// threads that both saw null from creating two instances.
        /// </summary>
        public static ViewModelLocator Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (LockObject)
                    {
                        if (_instance == null)
                        {
                            _instance = new ViewModelLocator();
                        }
                    }
                }
                return _instance;
            }
        }

        /// <summary>
        /// The constructor is private, so Instance is the only way to get a locator.
        /// </summary>
        private ViewModelLocator()
        {
        }

        private void MainViewOnClosing(object sender, CancelEventArgs cancelEventArgs)
        {
            UnInit();
        }

        private void MainViewOnClosed(object sender, System.EventArgs eventArgs)
        {
            IsViewClosed = true;
            // Once the window has closed, both subscriptions are dropped, so a later MainView
            // assignment finds nothing left to remove on this window.
            _mainView.Closing -= MainViewOnClosing;
            _mainView.Closed -= MainViewOnClosed;
        }

        #region Init

        public void Init(CDT2Settings settings, params string[] args)
        {
            // Because args is a params array, calling Init with no arguments gives an empty
            // StartupArguments list, not null.
            StartupArguments = new List<string>(args);
            
            // This static command list is assigned first in Init, so it is already set when the
            // view models below are constructed.
            MenuItemFactory.CommandsToCreate = new List<CommandId>
            {
                CommandId.Connect,
                CommandId.Disconnect,
                CommandId.EnableLiveData,
                CommandId.DisableLiveData
            };

            // Settings is stored before the services, because its RecentFiles and WindowLayouts
            // are read right after.
            Settings = settings;
            Alrinia.FX.App.Common.Ui.UserControls.SplashScreen.SplashScreenControllerSingleton.Instance.ViewModel.SetProgress(30);
            LegalTextsService = new LegalTextsService(settings);
            RecentFilesService = new RecentFilesService();
            RecentFilesService.Load(Settings.RecentFiles);
            WindowLayoutManager = new WindowLayoutManager();
            WindowLayoutManager.Init(Settings.WindowLayouts);
            Alrinia.FX.App.Common.Ui.UserControls.SplashScreen.SplashScreenControllerSingleton.Instance.ViewModel.SetProgress(40);
            Alrinia.FX.App.Common.Ui.UserControls.SplashScreen.SplashScreenControllerSingleton.Instance.ViewModel.SetProgress(60);
            Alrinia.FX.App.Common.Ui.UserControls.SplashScreen.SplashScreenControllerSingleton.Instance.ViewModel.SetProgress(80);
            AzureB2CConfigCloud b2CCConfig = new AzureB2CConfigCloud("<client-id>", "openid offline_access https://identity.example/api/access");
            UserViewModel = new UserViewModel(new UserService(b2CCConfig, null), Settings);
            // MainViewModel is built before RibbonViewModel, which takes it as its constructor
            // argument.
            MainViewModel = new MainViewModel(Settings, RecentFilesService, LegalTextsService);
            RibbonViewModel = new RibbonViewModel(MainViewModel);
            Alrinia.FX.App.Common.Ui.UserControls.SplashScreen.SplashScreenControllerSingleton.Instance.ViewModel.SetProgress(90);
            // This is set only after every member above is assigned. UnInit checks it, so a window
            // closed before Init finishes skips disposal.
            InitCompleted = true;
            
            Log.Info("Initialization finished");
        }

        #endregion //init

        #region uninit

        private void UnInit()
        {
            // InitCompleted is cleared before disposing, so a second Closing does nothing and
            // MainViewModel is disposed at most once.
            if (!InitCompleted)
            {
                return;
            }

            InitCompleted = false;
            
            try
            {
                // Only a FileLoadException is caught and shown as a warning. Any other exception
                // from Dispose propagates out of the Closing handler.
                MainViewModel.Dispose();
            }
            catch (System.IO.FileLoadException e)
            {
                MessageBoxEx.ShowWarning(e.Message);
            }
        }

        #endregion //uninit
    }
}
