/*
 * Drives the start/stop button of the process-controller assistant and owns its chart view model.
 * The single StartStopCmd toggles on the local TestStarted flag, which is set only after the
 * service's start or stop call has completed, and each change of that flag relabels the button.
 * Init forwards to the service, and Dispose releases the chart's event subscriptions.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.FX.App.CDT2.Ui.Assistants.ProcessController.Services;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;

namespace Alrinia.FX.App.CDT2.Ui.Assistants.ProcessController.ViewModels {
    public class ProcessControllerViewModel : ViewModelBase, IDisposable {
        private bool _testStarted;
        private RelayCommand _startStopCmd;
        private string _startStopButtonText;
        
        public ProcessControllerControlChartViewModel ChartViewModel { get; }

        public ProcessControllerService Service { get; }
        
        /// <summary>
        /// The service's own event does not change this flag; only StartTest, StopTest and the
        /// constructor set it.
        /// </summary>
        public bool TestStarted {
            get => _testStarted;
            private set {
                _testStarted = value;
                StartStopButtonText = value ? SoftwareTexts.T_Toolbar_Stop_806 : SoftwareTexts.T_Toolbar_Start_797;
            }
        }
        
        public string StartStopButtonText {
            get => _startStopButtonText;
            set => Set(ref _startStopButtonText, value);
        }

        public RelayCommand StartStopCmd => _startStopCmd ?? (_startStopCmd = new RelayCommand(() => {
            if (TestStarted) {
                StopTest();
            }
            else {
                StartTest();
            }
        }));

        public ProcessControllerViewModel(ProcessControllerService service, Window view) {
            Service = service;

            ChartViewModel = new ProcessControllerControlChartViewModel(service, view);

            // Sets the initial button text to the start label.
            TestStarted = false;
        }

        public void Dispose() {
            ChartViewModel?.Dispose();
        }
        
        public async Task Init() {
            await Service.Init();
        }
        
        /// <summary>
        /// If the service call throws, TestStarted keeps its old value and the button keeps its
        /// label.
        /// </summary>
        private async void StartTest() {
            await Service.StartTest();
            TestStarted = true;
        }
        
        private async void StopTest() {
            await Service.StopTest();
            TestStarted = false;
        }
    }
}
