/*
 * Backs a printer-picking dialog. When the window loads, it fills a bindable list with the
 * installed printers, optionally keeping only network printers or ones on USB or LPT ports. The
 * chosen printer is held in a behavior subject, whose stream enables the OK action only once a
 * printer is set. A row double click selects that printer and runs the OK command.
 */
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using Alrinia.Client.Modules.Utils.FX.Logic.Printing;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Base;
using Alrinia.Common.General;
using DevExpress.Mvvm.Xpf;
using ReactiveUI;
using RxVoid = ReactiveUI.Primitives.RxVoid;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reactive;
using System.Reactive.Concurrency;
using System.Reactive.Disposables;
using System.Reactive.Disposables.Fluent;
using System.Reactive.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;
using Application = System.Windows.Application;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.Printing.PrinterSelection
{
    public class PrinterSelectionDialogViewModel : BaseWindowViewModel
    {
        public ObservableCollection<PrinterInfo> InstalledPrinters {get;}
        public ReactiveCommand<RxVoid, RxVoid> RefreshInstalledPrintersListCommand { get; }
        public ReactiveCommand<RowClickArgs, Unit> RowDoubleClickCommand {get;}

        /// <summary>
        /// Starts out null, so OK stays disabled until a printer is chosen.
        /// </summary>
        private readonly BehaviorSubjectEx<PrinterInfo> _selectedPrinterSubject = new BehaviorSubjectEx<PrinterInfo>(null);

        private readonly bool _showOnlyPhysicalOrNetworkPrinters;

        private readonly Dispatcher _dispatcher;

        public PrinterSelectionDialogViewModel(bool showOnlyPhysicalOrNetworkPrinters = false)
        {
            _showOnlyPhysicalOrNetworkPrinters = showOnlyPhysicalOrNetworkPrinters;

            // Captured at construction so the background loop can post list additions back to the
            // thread that created this view model.
            _dispatcher = Dispatcher.CurrentDispatcher;
            InstalledPrinters = new ObservableCollection<PrinterInfo>();
            // Refreshing is allowed only while IsBusy is false.
            RefreshInstalledPrintersListCommand = ReactiveCommand.Create(RefreshInstalledPrintersList, IsBusyObs.GetSubject().Select(x => x==false));
            
            RowDoubleClickCommand = ReactiveCommand.Create<RowClickArgs, Unit>(RowDoubleClick);

            SelectedPrinterObs.Do(x =>
            {
                CanExecuteCloseOk = x != null;
            }).Subscribe().DisposeWith(CompositeDisposable);
        }

        public PrinterInfo SelectedPrinter
        {
            get => _selectedPrinterSubject.GetSubject().Value;
            set
            {
                // Null and equal values are ignored, so once a printer is chosen it cannot be
                // cleared through this property.
                if (object.Equals(SelectedPrinter, value)) return;

                if (!ReferenceEquals(_selectedPrinterSubject.GetSubject().Value, value) && !ReferenceEquals(value, null))
                {
                    _selectedPrinterSubject.GetSubject().OnNext(value);
                    this.RaisePropertyChanged(nameof(SelectedPrinter));
                }
            }
        }

        public IObservable<PrinterInfo> SelectedPrinterObs => _selectedPrinterSubject.GetSubject();

        private Unit RowDoubleClick(RowClickArgs e)
        {
            // An item that is not a PrinterInfo becomes null, which the setter ignores.
            SelectedPrinter = e.Item as PrinterInfo;
            if (SelectedPrinter != null)
            {
                CloseOkCmd.Execute(null);
            }
            return Unit.Default;
        }

        protected override void OnLoaded()
        {
            RefreshInstalledPrintersList();
        }

        /// <summary>
        /// Runs both on load and from the refresh command, and keeps IsBusy set while the printers
        /// are filtered.
        /// </summary>
        private async void RefreshInstalledPrintersList()
        {
            IsBusy = true;

            // Clearing first makes a refresh replace the list rather than append to it.
            if (InstalledPrinters.Any()) InstalledPrinters.Clear();

            // Printers are enumerated on the calling thread; only the filtering runs in Task.Run.
            var tmpInstalledPrinters = PrintHelper.GetInstalledPrinters(); 

            await Task.Run(() =>
            {
                foreach (var installedPrinter in tmpInstalledPrinters)
                {
                    //Filter NETWORK PRINTERS
                    if (_showOnlyPhysicalOrNetworkPrinters == false || (installedPrinter.IsNetworkPrinter && installedPrinter.IsLocalPrinter==false) || installedPrinter.PortName.StartsWith("USB") || installedPrinter.PortName.StartsWith("LPT"))
                    {
                        // Each add is queued without waiting, so the list can still be filling
                        // after IsBusy is reset.
                        _dispatcher.BeginInvoke(new Action(() => 
                            {
                                InstalledPrinters.Add(installedPrinter);
                            }));
                    }
                }   
            });

            IsBusy = false;
        }
        
    }
}
