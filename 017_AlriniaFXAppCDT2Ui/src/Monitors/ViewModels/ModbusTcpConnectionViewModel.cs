/*
 * Backs a Modbus TCP connection dialog. UpdatePropertiesBySetting copies port, address, response
 * timeout and tunnel delay from the saved adapter settings into bindable properties, and CloseOK
 * writes them back before the base close. The test command parses the address and starts
 * TcpConnectionTest on a worker thread. While it waits, a " ." is appended to the result text
 * every 500 ms on the dispatcher, and the outcome then replaces the dots with an OK or error text.
 * Changing the port or address resets the result to Undefined, which clears the text.
 */
using System;
using System.Net;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Windows.Threading;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.ModbusTcp;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using GalaSoft.MvvmLight.CommandWpf;

namespace Alrinia.FX.App.CDT2.Ui.Monitors.ViewModels
{
    public class ModbusTcpConnectionViewModel : FieldbusConnectionViewModel
    {
        private TcpConnectionTestResult _lastLastTcpConnectionTestResult;
        private uint _selectedTcpIpPort;
        private string _selectedIpAddress;
        private int _selectedTcpIpResponseTimeout;
        private int _selectedTcpIpTunnelDelay;
        private string _tcpConnectionResultText;

        private ModbusTcpAdapterSettings _adapterSettings;

        public TcpConnectionTestResult LastTcpConnectionTestResult
        {
            get => _lastLastTcpConnectionTestResult;
            set
            {
                Set(ref _lastLastTcpConnectionTestResult, value);
                // UpdateResultText runs on every assignment, even when Set sees an unchanged
                // value. Assigning Undefined therefore always empties the text.
                UpdateResultText();
            }
        }

        public uint SelectedTcpIpPort
        {
            get => _selectedTcpIpPort;
            set
            {
                // The comparison has to happen before Set, because afterwards both values are
                // equal. Only the port and address invalidate the result, since those are the only
                // values the test uses.
                if (value != SelectedTcpIpPort)
                {
                    LastTcpConnectionTestResult = TcpConnectionTestResult.Undefined;
                }

                Set(ref _selectedTcpIpPort, value);
            }
        }

        public string SelectedIpAddress
        {
            get => _selectedIpAddress;
            set
            {
                if (value != SelectedIpAddress)
                {
                    LastTcpConnectionTestResult = TcpConnectionTestResult.Undefined;
                }

                Set(ref _selectedIpAddress, value);
            }
        }

        public int SelectedTcpIpResponseTimeout
        {
            get => _selectedTcpIpResponseTimeout;
            set => Set(ref _selectedTcpIpResponseTimeout, value);
        }

        public int SelectedTcpIpTunnelDelay
        {
            get => _selectedTcpIpTunnelDelay;
            set => Set(ref _selectedTcpIpTunnelDelay, value);
        }

        public RelayCommand ModbusTcpIpTestCommand
        {
            get;
            private set;
        }

        public string TcpConnectionResultText
        {
            get => _tcpConnectionResultText;
            set => Set(ref _tcpConnectionResultText, value);
        }

        public ModbusTcpConnectionViewModel(FbusSettings fbusSettings, string title, string folder = null, string baseName = null) : base(fbusSettings, title, folder, baseName)
        {
            Init();
        }

        public ModbusTcpConnectionViewModel(FieldbusType fbusType, string title, string folder = null, string baseName = null) : base(fbusType, title, folder, baseName)
        {
            Init();
        }

        private void Init()
        {
            // The command is enabled only when the port is non-zero and the address is non-empty.
            // Whether the address is a valid IP is checked later, when the test runs.
            ModbusTcpIpTestCommand = new RelayCommand(TestIpAddressAndPort, () => SelectedTcpIpPort != 0 && !string.IsNullOrEmpty(SelectedIpAddress));
        }

        protected override void UpdatePropertiesBySetting()
        {
            if (FbusSettings.AdapterSavedSettings != null)
            {
                // If the saved settings are some other type, `as` yields null. The properties then
                // keep their values, and CloseOK writes nothing back.
                _adapterSettings = FbusSettings.AdapterSavedSettings.Settings as ModbusTcpAdapterSettings;

                if (_adapterSettings != null)
                {
                    // Going through the properties means a changed port or address also resets the
                    // test result.
                    SelectedTcpIpPort = _adapterSettings.TcpIpPort.ShadowValue;
                    SelectedIpAddress = _adapterSettings.TcpIpAddress.ShadowValue;
                    SelectedTcpIpResponseTimeout = _adapterSettings.TcpIpResponseTimeout.ShadowValue;
                    SelectedTcpIpTunnelDelay = _adapterSettings.TcpIpTunnelDelay.ShadowValue;
                }
            }
        }

        protected override void CloseOK()
        {
            if (_adapterSettings != null)
            {
                _adapterSettings.TcpIpPort.ShadowValue = SelectedTcpIpPort;
                _adapterSettings.TcpIpAddress.ShadowValue = SelectedIpAddress;
                _adapterSettings.TcpIpResponseTimeout.ShadowValue = SelectedTcpIpResponseTimeout;
                _adapterSettings.TcpIpTunnelDelay.ShadowValue = SelectedTcpIpTunnelDelay;
            }

            base.CloseOK();
        }

        private void TestIpAddressAndPort()
        {
            TestIpAddressAndPortInt(SelectedIpAddress, SelectedTcpIpPort);
        }

        private void TestIpAddressAndPortInt(string ipAddress, uint port)
        {
            if (string.IsNullOrEmpty(ipAddress))
            {
                return;
            }

            // Text that is not a literal IP address, such as a host name, makes the method return
            // silently, leaving the result and text untouched.
            if (!IPAddress.TryParse(ipAddress, out var ownAddress))
            {
                return;
            }

            // This clears the result text, so the dots start from an empty string.
            LastTcpConnectionTestResult = TcpConnectionTestResult.Undefined;

            // This captures the dispatcher of the calling thread, normally the UI thread when the
            // command runs. Both subscriptions marshal their callbacks back to it.
            Dispatcher mainDispatcher = Dispatcher.CurrentDispatcher;

            // The timer fires at once and then every 500 ms. A test that waits the full 2000 ms
            // therefore shows about four or five dots.
            var periodicTimer = Observable.Timer(TimeSpan.Zero, TimeSpan.FromMilliseconds(500));
            // Publish().RefCount() shares the single connection attempt between TakeUntil and the
            // result subscription.
            var connectionTest = TcpConnectionTest.IsAvailableAsync(ownAddress, port).ToObservable().Publish().RefCount();
            var connectionTestTimer = periodicTimer.TakeUntil(connectionTest).ObserveOn(mainDispatcher);
            var subscription = connectionTestTimer.Subscribe(x =>
            {
                TcpConnectionResultText += " .";
            });

            IDisposable subscrition2 = null;

            // The variable is declared first so the callback can dispose its own subscription. The
            // null check covers a callback that runs before the assignment.
            subscrition2 = connectionTest.ObserveOn(mainDispatcher)
                .Take(1)
                .Do(x =>
                {
                    // Setting the result rewrites the text through UpdateResultText, replacing the
                    // dots with " " plus the OK or error text.
                    LastTcpConnectionTestResult = x;
                    // This stops the dot stream, in case a tick is still pending after the result
                    // arrived.
                    subscription.Dispose();
                    subscrition2?.Dispose();
                })
                .Subscribe();
        }

        private void UpdateResultText()
        {
            switch (LastTcpConnectionTestResult)
            {
                case TcpConnectionTestResult.Undefined:
                    TcpConnectionResultText = "";
                    break;
                case TcpConnectionTestResult.Ok:
                    TcpConnectionResultText = " " + SoftwareTexts.T_Ok;
                    break;
                case TcpConnectionTestResult.Nok:
                    TcpConnectionResultText = " " + SoftwareTexts.T_Error;
                    break;
                default:
                    // Any result value other than the three handled ones throws.
                    throw new ArgumentOutOfRangeException();
            }
        }
    }

    public class TcpConnectionTest
    {
        /// <summary>
        /// Runs a blocking connect on the thread pool. It returns Ok only if the connect completes
        /// within 2000 ms and EndConnect does not throw; every other outcome, including any
        /// exception, gives Nok.
        /// </summary>
        public static async System.Threading.Tasks.Task<TcpConnectionTestResult> IsAvailableAsync(IPAddress ipAddress, uint port)
        {
            return await System.Threading.Tasks.Task.Run(() =>
            {
                TcpConnectionTestResult result = TcpConnectionTestResult.Nok;
                System.Net.Sockets.Socket client = null;

                try
                {
                    // Using the address's own family lets IPv4 and IPv6 addresses both work.
                    client = new System.Net.Sockets.Socket(ipAddress.AddressFamily, System.Net.Sockets.SocketType.Stream, System.Net.Sockets.ProtocolType.Tcp);
                    // A port above 65535, or one that casts to a negative int, makes IPEndPoint
                    // throw. The exception is caught, so the result is Nok.
                    var connectResult = client.BeginConnect(new IPEndPoint(ipAddress, (int)port), null, null);
                    // On timeout the result stays Nok, and the pending socket is disposed in
                    // finally.
                    if (connectResult.AsyncWaitHandle.WaitOne(new TimeSpan(0, 0, 0, 0, 2000)))
                    {
                        // EndConnect throws if the connection was refused, which is caught and
                        // leaves Nok.
                        client.EndConnect(connectResult);
                        result = TcpConnectionTestResult.Ok;
                    }
                }
                catch (System.IO.IOException)
                {
                }
                catch (Exception)
                {
                }
                finally
                {
                    if (client != null)
                    {
                        // Shutdown runs only on a connected socket, and Dispose below releases the
                        // socket in every case.
                        if (client.Connected)
                        {
                            client.Shutdown(System.Net.Sockets.SocketShutdown.Both);
                            client.Close();
                        }
                    }

                    client?.Dispose();
                }

                return result;
            });
        }
    }
}
