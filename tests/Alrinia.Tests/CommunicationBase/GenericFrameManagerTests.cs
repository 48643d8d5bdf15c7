using System.Linq;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.FrameManager;
using Xunit;

namespace Alrinia.Tests.CommunicationBase
{
    public class GenericFrameManagerTests
    {
        [Fact]
        public void PackedFramesSplitAcrossReadsComeBackWhole()
        {
            var fm = new GenericFrameManager();
            var a = fm.Pack(new byte[] { 1, 2, 3 });
            var b = fm.Pack(new byte[] { 0xA5, 9 });
            var stream = new byte[] { 0x00, 0x11 }.Concat(a).Concat(b).ToArray();

            var first = fm.Unpack(stream.Take(6).ToArray());
            var rest = fm.Unpack(stream.Skip(6).ToArray());

            Assert.Empty(first);
            Assert.Equal(2, rest.Count);
            Assert.Equal(new byte[] { 1, 2, 3 }, rest[0]);
            Assert.Equal(new byte[] { 0xA5, 9 }, rest[1]);
        }

        [Fact]
        public void FrameWithBadCrcIsDroppedAndNextFrameStillFound()
        {
            var fm = new GenericFrameManager();
            var bad = fm.Pack(new byte[] { 7, 7 });
            bad[bad.Length - 1] ^= 0xFF;
            var good = fm.Pack(new byte[] { 8 });

            var frames = fm.Unpack(bad.Concat(good).ToArray());

            Assert.Single(frames);
            Assert.Equal(new byte[] { 8 }, frames[0]);
        }

        [Fact]
        public void ShortFrameIsKeptUntilTheRestArrives()
        {
            var fm = new GenericFrameManager();
            var frame = fm.Pack(new byte[] { 4, 5, 6, 7 });

            Assert.Empty(fm.Unpack(frame.Take(frame.Length - 1).ToArray()));
            Assert.Equal(new byte[] { 4, 5, 6, 7 }, Assert.Single(fm.Unpack(frame.Skip(frame.Length - 1).ToArray())));
        }
    }
}
