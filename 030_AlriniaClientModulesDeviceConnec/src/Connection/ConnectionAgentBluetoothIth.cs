/*
 * Opens a classic Bluetooth serial-port connection to a device, given its address, through the
 * InTheHand library's Win32 stack. Every public ConnectAsync overload funnels into one private
 * method. That method resolves an RFCOMM channel, registers a PIN responder, connects, and wraps
 * the connected client in a DeviceConnectionBluetoothIthClassic. When a connect fails,
 * ConnectErrorHandler and RetryConnectAsync drop the pairing, wait and call the private method
 * again with a higher retry count, until NumberOfRetriesOnSocketException is reached. Most
 * failures and cancellation give null rather than an exception.
 */
namespace Alrinia.Client.Modules.DeviceConnection.FX.Logic.Bluetooth.Ith.Connection
{
    using System;
    using System.Net.Sockets;
    using System.Reflection;
    using System.Text;
    using System.Threading;
    using System.Threading.Tasks;

    using Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection;
    using Alrinia.Client.Modules.DeviceConnection.Common.Logic.Base.Connection;

    using InTheHand.Net;
    using InTheHand.Net.Bluetooth;
    using InTheHand.Net.Sockets;

    public class ConnectionAgentBluetoothIth : IConnectionAgent, IDisposable
    {
        /// <summary>
        /// Milliseconds to wait before a retry, so with 7000 a failed first attempt is tried again
        /// about seven seconds later.
        /// </summary>
        private const int RETRY_DELAY_DEFAULT = 7000;

        private bool _isLegacyAuthenticationMethod;

        /// <summary>
        /// Retry budget, compared against each attempt's retry count. With the default of 1 a
        /// failing connect is tried once more, for at most two attempts, and 0 turns retries off.
        /// </summary>
        public int NumberOfRetriesOnSocketException { get; set; } = 1;
        public int RetryDelay { get; }


        /// <summary>
        /// PIN offered only when the device asks for legacy pairing. The constructor replaces it
        /// only when given a non-empty value, so null and empty keep this default.
        /// </summary>
        private readonly string _bluetoothPin = "<bluetooth-pin>";

        public ConnectionAgentBluetoothIth(string bluetoothPin = null)
        {
            if (!string.IsNullOrEmpty(bluetoothPin))
            {
                _bluetoothPin = bluetoothPin;
            }

            RetryDelay = RETRY_DELAY_DEFAULT;
        }

        /// <summary>
        /// The public overloads all start the private ConnectAsync with a retry count of zero, and
        /// the info-based ones use only the Address.
        /// </summary>
        public async Task<IDeviceConnection> ConnectAsync(string address, CancellationToken cancellationToken)
        {
            return await ConnectAsync(address, cancellationToken, 0);
        }

        public async Task<IDeviceConnection> ConnectAsync(string address)
        {
            return await ConnectAsync(address, CancellationToken.None);
        }

        public async Task<IDeviceConnection> ConnectAsync(DeviceConnectionInfo deviceConnectionInfo, CancellationToken cancellationToken)
        {
            return await ConnectAsync(deviceConnectionInfo.Address, cancellationToken);
        }

        public async Task<IDeviceConnection> ConnectAsync(DeviceConnectionInfo deviceConnectionInfo)
        {
            return await ConnectAsync(deviceConnectionInfo, CancellationToken.None);
        }

        public void Dispose()
        {
        }
        /// <summary>
        /// Runs the attempt numbered by retries, and RetryConnectAsync calls it again, so the null
        /// and cancellation checks run on every attempt. It returns null when cancellation was
        /// requested before starting.
        /// </summary>
        private async Task<IDeviceConnection> ConnectAsync(string address, CancellationToken cancellationToken, int retries)
        {
            if (address == null)
            {
                throw new ArgumentNullException("address");
            }

            if (cancellationToken.IsCancellationRequested)
            {
                return null;
            }

            return await Task.Run<IDeviceConnection>(async () =>
            {
                // Reset on each attempt, and SetPinHandler sets it again if the device asks for
                // authentication.
                _isLegacyAuthenticationMethod = false;

                // Parsing and the port lookup sit outside the try below, so exceptions they throw,
                // including cancellation during the lookup's wait, leave ConnectAsync as
                // exceptions instead of null.
                var btAddress = BluetoothAddress.Parse(address);
                var serviceClass = BluetoothService.SerialPort;
                int portNumber = await GetPortNumberAsync(btAddress, serviceClass, cancellationToken);

                if (cancellationToken.IsCancellationRequested)
                {
                    return null;
                }

                var endPoint = new BluetoothEndPoint(btAddress, serviceClass) { Port = portNumber };
                // Registers SetPinHandler for pairing requests from this address only. It is
                // created before connecting so that pairing during the connect is answered, and
                // the finally block disposes it.
                BluetoothWin32Authentication authentication = new BluetoothWin32Authentication(SetPinHandler, btAddress);
                BluetoothClient btClient = null;

                try
                {
                    btClient = new BluetoothClient();

                    try
                    {
                        if (!await btClient.ConnectAsync(endPoint, cancellationToken))
                        {
                            var connection = await ConnectErrorHandler(btClient, cancellationToken, retries, authentication, address, btAddress);
                            // The handler has already disposed this client, and clearing it keeps
                            // the finally block from removing the pairing that a successful retry
                            // now relies on.
                            if (connection != null) btClient = null;
                            return connection;
                        }
                    }
                    catch (OperationCanceledException)
                    {
                        // Cancellation during the connect drops the pairing and falls through. The
                        // client is then not connected, so null is returned and the finally block
                        // disposes it.
                        BluetoothSecurity.RemoveDevice(btAddress);
                    }
                    catch (SocketException)
                    {
                        var connection = await ConnectErrorHandler(btClient, cancellationToken, retries, authentication, address, btAddress);
                        if (connection != null) btClient = null;
                        return connection;
                    }
                    catch (AggregateException)
                    {
                        var connection = await ConnectErrorHandler(btClient, cancellationToken, retries, authentication, address, btAddress);
                        if (connection != null) btClient = null;
                        return connection;
                    }

                    if (!btClient.Connected)
                    {
                        return null;
                    }

                    // One-second pause before handing the client over. If cancelled here the delay
                    // throws, the catch below returns null, and the finally block tears the link
                    // down because cancellation is requested.
                    await Task.Delay(1000, cancellationToken);

                    return new DeviceConnectionBluetoothIthClassic(btClient, address);
                }
                catch (Exception)
                {
                    return null;
                }
                finally
                {
                    // Only a client that failed or was cancelled is disposed and unpaired, because
                    // a connected one now belongs to the returned
                    // DeviceConnectionBluetoothIthClassic.
                    if (btClient != null)
                    {
                        if (!btClient.Connected || cancellationToken.IsCancellationRequested)
                        {
                            BluetoothSecurity.RemoveDevice(btAddress);
                            btClient.Dispose();
                        }
                    }

                    authentication.Dispose();
                }
            });
        }

        /// <summary>
        /// Shared by the three failure paths: it disposes the failed client, then retries while the
        /// count is below the budget. With the default budget of 1, the first failure has retries 0
        /// and 1 &gt; 0, so a retry runs with 1; a second failure finds 1 &gt; 1 false and returns
        /// null.
        /// </summary>
        private async Task<IDeviceConnection> ConnectErrorHandler(BluetoothClient btClient, CancellationToken cancellationToken, int retries, BluetoothWin32Authentication authentication, string address, BluetoothAddress btAddress)
        {
            btClient.Dispose();

            if (cancellationToken.IsCancellationRequested)
            {
                return null;
            }

            if (NumberOfRetriesOnSocketException > retries)
            {
                return await RetryConnectAsync(cancellationToken, authentication, address, btAddress, ++retries);
            }

            return null;
        }

        private async Task<IDeviceConnection> RetryConnectAsync(CancellationToken cancellationToken, BluetoothWin32Authentication authentication, string address, BluetoothAddress btAddress, int retries)
        {
            // The responder and the pairing are dropped before waiting, so the next attempt starts
            // with a fresh BluetoothWin32Authentication and a new pairing.
            authentication.Dispose();
            BluetoothSecurity.RemoveDevice(btAddress);

            // Cancellation during this wait throws instead of returning null.
            await Task.Delay(RetryDelay, cancellationToken);

            return await ConnectAsync(address, cancellationToken, retries);
        }

        /// <summary>
        /// Finds the device's serial-port RFCOMM channel by service discovery, trying at most twice
        /// with 500 ms between tries. A result of 0 means nothing was found yet.
        /// </summary>
        private async Task<int> GetPortNumberAsync(BluetoothAddress btAddress, Guid serviceClass, CancellationToken cancellationToken)
        {
            int portNumber = 0;
            int getPortNumberAttempt = 0;

            while (portNumber == 0 && getPortNumberAttempt < 2 && !cancellationToken.IsCancellationRequested)
            {
                if (getPortNumberAttempt > 0)
                {
                    await Task.Delay(500, cancellationToken);
                }

                getPortNumberAttempt++;

                try
                {
                    // Exception for invalid host is thrown here, so put in try-catch.
                    var bdi = new BluetoothDeviceInfo(btAddress);

                    // If several records match, the channel from the last one is kept.
                    foreach (var sr in bdi.GetServiceRecords(serviceClass))
                    {
                        portNumber = ServiceRecordHelper.GetRfcommChannelNumber(sr);
                    }
                }
                catch (SocketException)
                {
                }
            }

            if (portNumber == 0)
            {
                // If there was no port number set to the default.
                portNumber = 1;
            }

            return portNumber;
        }

        /// <summary>
        /// Confirms every pairing request for the registered address. The PIN is supplied only for
        /// the legacy method, and other methods are simply confirmed.
        /// </summary>
        private void SetPinHandler(object sender, BluetoothWin32AuthenticationEventArgs e)
        {
            _isLegacyAuthenticationMethod = e.AuthenticationMethod == BluetoothAuthenticationMethod.Legacy;

            if (_isLegacyAuthenticationMethod)
            {
                e.Pin = _bluetoothPin;
            }

            e.Confirm = true;
        }

        private static void WritePropertiesToOutput(object obj)
        {
            if (obj == null)
            {
                return;
            }

            PropertyInfo[] properties = obj.GetType().GetProperties();
            StringBuilder outputBuilder = new StringBuilder();

            foreach (PropertyInfo property in properties)
            {
                object value = property.GetValue(obj, null);

                if (value != null)
                {
                    outputBuilder.Append(property.Name).Append(" | ").AppendLine(value.ToString());
                }
            }
        }
    }
}
