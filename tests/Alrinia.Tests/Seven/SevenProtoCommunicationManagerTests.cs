using System;
using System.IO;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol;
using Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models;
using Google.Protobuf;
using Xunit;

namespace Alrinia.Tests.Seven
{
    public class SevenProtoCommunicationManagerTests
    {
        private static readonly uint Varint = WireFormat.MakeTag(1, WireFormat.WireType.Varint);

        /// <summary>
        /// Device side of ReadParameter by the Seven schema: Request{1: id, 2: ReadParameterRequest{1: parameterId}}
        /// is answered by Response{1: id, 2: ReadParameterResponse{1: ParameterValue{1: stringValue}, 2: code}}.
        /// </summary>
        private static byte[] AnswerReadParameter(byte[] request, Func<int, string> parameters)
        {
            uint id = 0;
            var parameterId = -1;
            var input = new CodedInputStream(request);
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                if (tag == Varint) id = input.ReadUInt32();
                else if (tag == WireFormat.MakeTag(2, WireFormat.WireType.LengthDelimited))
                {
                    var inner = new CodedInputStream(input.ReadBytes().ToByteArray());
                    Assert.Equal(Varint, inner.ReadTag());
                    parameterId = inner.ReadInt32();
                }
                else input.SkipLastField();
            }

            var text = parameters(parameterId);
            var answer = Message(r =>
            {
                if (text != null) Field(r, 1, Message(v => { v.WriteTag(1, WireFormat.WireType.LengthDelimited); v.WriteString(text); }));
                else { r.WriteTag(2, WireFormat.WireType.Varint); r.WriteEnum(1); } // ParamNotFound
            });
            return Message(o => { o.WriteTag(1, WireFormat.WireType.Varint); o.WriteUInt32(id); Field(o, 2, answer); });
        }

        private static void Field(CodedOutputStream o, int number, byte[] message)
        {
            o.WriteTag(number, WireFormat.WireType.LengthDelimited);
            o.WriteBytes(ByteString.CopyFrom(message));
        }

        private static byte[] Message(Action<CodedOutputStream> write)
        {
            var stream = new MemoryStream();
            var output = new CodedOutputStream(stream);
            write(output);
            output.Flush();
            return stream.ToArray();
        }

        [Fact]
        public async Task ReadParameterGoesOutFramedAndTheAnswerIsReadBack()
        {
            var link = new SevenLink();
            var manager = new SevenProtoCommunicationManager(link.Client, link.Client);
            try
            {
                var device = Task.Run(() =>
                {
                    for (var i = 0; i < 2; i++)
                    {
                        link.WriteFrame(AnswerReadParameter(link.ReadFrame(), id => id == 5807 ? "V1.23" : null));
                    }
                });

                var found = await manager.ReadParameterAsync(new ReadParameterRequest { ParameterId = 5807 });
                var missing = await manager.ReadParameterAsync(new ReadParameterRequest { ParameterId = 4711 });
                await device;

                Assert.Equal("V1.23", found.Value.StringValue);
                Assert.Equal(ReadParameterResponseCode.Ok, found.Code);
                Assert.Null(missing.Value);
                Assert.Equal(ReadParameterResponseCode.ParamNotFound, missing.Code);
            }
            finally
            {
                link.Dispose();
                manager.Dispose();
            }
        }

        [Fact]
        public async Task RemoteControlCommandWithoutAnswerIsNotReportedOk()
        {
            var link = new SevenLink();
            var manager = new SevenProtoCommunicationManager(link.Client, link.Client) { ResponseTimeout = 1 };
            try
            {
                var device = Task.Run(() => link.ReadFrame()); // the device never answers

                var code = await manager.SendRemoteControlCommand(RemoteControlCommand.Open);
                await device;

                Assert.NotEqual(RemoteControlResponseCode.Ok, code);
            }
            finally
            {
                link.Dispose();
                manager.Dispose();
            }
        }

        [Theory]
        [InlineData(true, 0)]
        [InlineData(false, 2)]
        public async Task AnswerWithWrongCrcOrCutShortIsNotTakenAndTheRequestTimesOut(bool wrongCrc, int cutBytes)
        {
            var link = new SevenLink();
            var manager = new SevenProtoCommunicationManager(link.Client, link.Client) { ResponseTimeout = 1 };
            try
            {
                var device = Task.Run(() => link.WriteFrame(AnswerReadParameter(link.ReadFrame(), _ => "V1.23"), wrongCrc, cutBytes));

                var response = await manager.ReadParameterAsync(new ReadParameterRequest { ParameterId = 5807 });
                await device;

                Assert.Null(response);
            }
            finally
            {
                link.Dispose();
                manager.Dispose();
            }
        }
    }
}
