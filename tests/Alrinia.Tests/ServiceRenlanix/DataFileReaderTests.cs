using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Alrinia.Common.Service.Renlanix.FileParser;
using Xunit;

namespace Alrinia.Tests.ServiceRenlanix
{
    public class DataFileReaderTests
    {
        // Layout: 4 UInt16 header (3rd = count), count x (UInt32 id, UInt32 file offset),
        // 8 skipped bytes, the values back to back, 2 checksum bytes.
        private static byte[] File(params (uint id, byte[] value)[] entries)
        {
            var ms = new MemoryStream();
            var w = new BinaryWriter(ms);
            w.Write((ushort)1); w.Write((ushort)0); w.Write((ushort)entries.Length); w.Write((ushort)0);
            var offset = (uint)(8 + 8 * entries.Length + 8);
            foreach (var (id, value) in entries)
            {
                w.Write(id); w.Write(offset);
                offset += (uint)value.Length;
            }
            w.Write(0UL);
            foreach (var (_, value) in entries) w.Write(value);
            w.Write((ushort)0xBEEF);
            return ms.ToArray();
        }

        [Fact]
        public async Task ExtractsEachEntryWithItsSizeAndValue()
        {
            var data = File((1759, new byte[] { 1, 2 }), (1762, new byte[] { 0x41, 0x42, 0x43, 0 }));

            var entries = await DataFileReader.ExtractDataFromFileAsync(data);

            Assert.Equal(new uint[] { 1759, 1762 }, entries.ConvertAll(e => e.Id));
            Assert.Equal(new uint[] { 2, 4 }, entries.ConvertAll(e => e.Size));
            Assert.Equal(new byte[] { 0x41, 0x42, 0x43, 0 }, entries[1].Value);
        }

        [Fact]
        public async Task TruncatedTable_IsRejected()
        {
            var data = File((1, new byte[] { 1, 2 }), (2, new byte[] { 3, 4 }));

            await Assert.ThrowsAsync<EndOfStreamException>(() => DataFileReader.ExtractDataFromFileAsync(data[..14]));
        }
    }
}
