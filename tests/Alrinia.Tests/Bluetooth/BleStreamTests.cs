using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.DeviceConnection.Common.Logic.Base.Connection;
using Alrinia.Client.Modules.DeviceConnection.Common.Logic.Bluetooth.Connection.LowEnergy.IO;
using Xunit;

namespace Alrinia.Tests.Bluetooth
{
    /// <summary>
    /// A characteristic of the test's own device: records what is written and can notify bytes.
    /// </summary>
    internal sealed class FakeCharacteristic : IDataCharacteristic
    {
        public readonly List<byte[]> Plain = new List<byte[]>();
        public readonly List<byte[]> WithAck = new List<byte[]>();
        public bool Notifying;

        public event EventHandler<byte[]> OnData;

        public void Notify(params byte[] data) => OnData?.Invoke(this, data);

        public Task SetNotifyAsync() { Notifying = true; return Task.CompletedTask; }

        public Task StopNotifyAsync() { Notifying = false; return Task.CompletedTask; }

        public Task WriteAsync(byte[] buffer) { Plain.Add(buffer); return Task.CompletedTask; }

        public Task WriteWithAckAsync(byte[] buffer) { WithAck.Add(buffer); return Task.CompletedTask; }

        public void Dispose() { }
    }

    public class BleStreamTests
    {
        [Fact]
        public void OutputStream_SplitsWriteIntoMtuChunksInOrder()
        {
            var write = new FakeCharacteristic();
            var stream = OutputStreamBluetoothLe.CreateBleOutputStream(write, new FakeCharacteristic(), 4);

            stream.Write(new byte[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10 }, 1, 9);

            Assert.Equal(new[] { new byte[] { 2, 3, 4, 5 }, new byte[] { 6, 7, 8, 9 }, new byte[] { 10 } }, write.Plain);
        }

        [Theory]
        [InlineData(true, DeviceWriterMode.WriteWithoutResponse, false)]
        [InlineData(true, DeviceWriterMode.WriteWithResponse, true)]
        [InlineData(false, DeviceWriterMode.WriteWithoutResponse, true)]
        public void OutputStream_ModeAndMissingPlainCharacteristicChooseAckPath(bool hasPlain, DeviceWriterMode mode, bool expectAck)
        {
            var plain = new FakeCharacteristic();
            var ack = new FakeCharacteristic();
            var stream = (OutputStreamBluetoothLe)OutputStreamBluetoothLe.CreateBleOutputStream(hasPlain ? plain : null, ack, 20);
            stream.DataWriter.SetMode(mode);

            stream.Write(new byte[] { 7 }, 0, 1);

            Assert.Equal(expectAck ? 1 : 0, ack.WithAck.Count);
            Assert.Equal(expectAck ? 0 : 1, plain.Plain.Count);
        }

        [Fact]
        public void InputStream_SwitchesNotifyOnAndReadsNotifiedBytesInOrder()
        {
            var read = new FakeCharacteristic();
            var stream = InputStreamBluetoothLe.CreateBleInputStream(read);
            Assert.True(read.Notifying);

            read.Notify(1, 2, 3);
            read.Notify(4);
            var buffer = new byte[3];

            Assert.Equal(2, stream.Read(buffer, 0, 2));
            Assert.Equal(new byte[] { 1, 2, 0 }, buffer);
            Assert.Equal(2, stream.Read(buffer, 0, 3));
            Assert.Equal(new byte[] { 3, 4, 0 }, buffer);
        }

        [Fact]
        public void InputStream_ReadWithoutDataTimesOut()
        {
            var stream = InputStreamBluetoothLe.CreateBleInputStream(new FakeCharacteristic());
            stream.ReadTimeout = 30;

            Assert.Throws<TimeoutException>(() => stream.Read(new byte[1], 0, 1));
        }

        private sealed class PendingStream : MemoryStream
        {
            public readonly TaskCompletionSource<byte[]> Data = new TaskCompletionSource<byte[]>();

            public override async Task<int> ReadAsync(byte[] buffer, int offset, int count, CancellationToken cancellationToken)
            {
                var data = await Data.Task;
                Array.Copy(data, 0, buffer, offset, data.Length);
                return data.Length;
            }
        }

        [Fact]
        public void TimeoutStream_KeepsDataOfTimedOutReadForNextRead()
        {
            var inner = new PendingStream();
            var stream = new TimeoutStream(inner, 16) { ReadTimeout = 30 };
            var buffer = new byte[4];

            Assert.Throws<TimeoutException>(() => stream.Read(buffer, 0, 4));
            inner.Data.SetResult(new byte[] { 9, 8 });

            Assert.Equal(2, stream.Read(buffer, 0, 4));
            Assert.Equal(new byte[] { 9, 8, 0, 0 }, buffer);
        }
    }
}
