using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.Models;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Requests;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Responses;
using Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.Interpreter;
using Alrinia.Client.Modules.Utils.Common.Logic.Communication;
using Alrinia.Common.Service.Renlanix.Ftp.Headers;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.DataLinkLayer.Utils;
using Alrinia.Common.Service.Renlanix.Protocol.Protobuf;
using Google.Protobuf;
using Xunit;

namespace Alrinia.Tests.Obex
{
    public class RenlanixFrameTests
    {
        /// <summary>Device side: CRC-16 (poly 0xA001 reflected, init 0xFFFF), low byte first.</summary>
        private static ushort DeviceCrc(IEnumerable<byte> bytes)
        {
            ushort crc = 0xFFFF;
            foreach (var b in bytes)
            {
                crc ^= b;
                for (int i = 0; i < 8; i++) crc = (crc & 1) != 0 ? (ushort)((crc >> 1) ^ 0xA001) : (ushort)(crc >> 1);
            }
            return crc;
        }

        /// <summary>Device side frame: 0xFE, stored length (payload - 2, little-endian), payload, CRC.</summary>
        private static byte[] DeviceFrame(byte[] payload)
        {
            var f = new List<byte> { 0xFE, (byte)(payload.Length - 2), (byte)((payload.Length - 2) >> 8) };
            f.AddRange(payload);
            var crc = DeviceCrc(f);
            f.Add((byte)crc);
            f.Add((byte)(crc >> 8));
            return f.ToArray();
        }

        [Fact]
        public void Crc_MatchesStandardCheckValue()
        {
            Assert.Equal(0x4B37, CrcCalc.Calculate(Encoding.ASCII.GetBytes("123456789")));
        }

        [Fact]
        public void Pack_BuildsTheDeviceFrame_AndUnpackReassemblesSplitChunks()
        {
            var payload = new byte[] { 7, 0x11, 0x08, 0x01, 0xAA, 0xBB };
            var fm = new RenlanixFrameManager();

            Assert.Equal(DeviceFrame(payload), fm.Pack(payload));

            var frame = DeviceFrame(payload);
            Assert.Empty(fm.Unpack(frame.Take(4).ToArray()));
            var frames = fm.Unpack(frame.Skip(4).ToArray());
            Assert.Equal(payload, Assert.Single(frames));
        }

        [Fact]
        public void Unpack_BadCrc_DropsFrameAndReportsCrcError()
        {
            var fm = new RenlanixFrameManager();
            var errors = new List<CrcError>();
            fm.CrcError.Subscribe(errors.Add);
            var frame = DeviceFrame(new byte[] { 7, 0x11, 0x08, 0x01 });
            frame[frame.Length - 1] ^= 0xFF;

            Assert.Empty(fm.Unpack(frame));
            Assert.Single(errors);
        }

        [Fact]
        public void Unpack_NoiseWithOversizedLength_KeepsTheValidFrameAfterIt()
        {
            var payload = new byte[] { 7, 0x11, 0x08, 0x01 };
            var fm = new RenlanixFrameManager();

            var frames = fm.Unpack(new byte[] { 0xFE, 0xFF, 0xFF }.Concat(DeviceFrame(payload)).ToArray());

            Assert.Equal(payload, Assert.Single(frames));
        }

        private static byte[] V2Reply(byte handle, byte fcl, byte fco, PB_Message msg)
            => new byte[] { handle, 0x22, fcl, fco }.Concat(msg.ToByteArray()).ToArray();

        [Fact]
        public void V2_ReadDataObject_RequestAndReply()
        {
            var interpreter = new ServiceInterfaceV2Interpreter();
            var request = new RequestReadDataObject(DataObjectInfo.CreateIdentifier(DataObjectIdType.Parameter, 42));

            var tel = interpreter.Encode(request);

            Assert.Equal(new byte[] { (byte)request.CommandId, 0x11, 0x08, 0x01 }, tel.Take(4).ToArray());
            var sent = PB_Message.Parser.ParseFrom(tel.Skip(4).ToArray());
            Assert.Equal(42u, sent.DoMsg.Id);

            var reply = V2Reply(5, 0x08, 0x01, new PB_Message
            {
                Result = E_REQ_RESULT.ReqAccepted,
                DoMsg = new DO_Message { Id = 42, Value = ByteString.CopyFrom(1, 2), Status = new DO_Status { DoStatVal = E_DO_STATUS_VALUE.DoSvGood } }
            });
            var response = Assert.IsType<ResponseReadDataObject>(interpreter.Decode(reply));

            Assert.False(response.HasError);
            Assert.Equal(5u, response.ResponseId);
            Assert.Equal(new byte[] { 1, 2 }, response.Value);
        }

        [Theory]
        [InlineData(E_REQ_RESULT.ReqLocked, CommunicationError.RequestLocked)]
        [InlineData(E_REQ_RESULT.ReqWrongLevel, CommunicationError.InvalidAccessRights)]
        [InlineData(E_REQ_RESULT.ReqNotSupported, CommunicationError.ResultError)]
        public void V2_ErrorResult_MapsToCommunicationError(E_REQ_RESULT result, CommunicationError expected)
        {
            var reply = V2Reply(1, 0x08, 0x01, new PB_Message { Result = result, DoMsg = new DO_Message { Id = 3 } });

            var response = new ServiceInterfaceV2Interpreter().Decode(reply);

            Assert.True(response.HasError);
            Assert.Equal(expected, response.ErrorId);
        }

        [Fact]
        public void V2_ShortTelegram_IsRejected()
        {
            Assert.Throws<NotImplementedException>(() => new ServiceInterfaceV2Interpreter().Decode(new byte[] { 1, 0x22, 0x08, 0x01 }));
        }

        [Fact]
        public void V1_ProtocolVersionReply_IsDecoded()
        {
            var response = new ServiceInterfaceV1Interpreter().Decode(new byte[] { 1, 0x11, 0xFE, 0x01, 0x31, 0x30 });

            Assert.False(response.HasError);
        }

        [Fact]
        public void EmptyNameHeader_ForTheRootFolder_HasLengthThreeAndParsesBack()
        {
            var raw = new ObexHeader_Name { Data = "" }.Raw;

            Assert.Equal(new byte[] { 0x01, 0x00, 0x03 }, raw);
            Assert.Single(ObexHeader.ParseToList(raw));
        }
    }
}
