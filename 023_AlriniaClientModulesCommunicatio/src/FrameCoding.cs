
/*
 * XORs part of a frame in place with the 12-byte FrameKey, choosing key bytes through a fixed
 * permutation, so running it twice restores the data.
 */
namespace Alrinia.Client.Modules.Communication.Common.Logic.Seven
{
    public class FrameCoding
    {
        public byte[] FrameKey { get; private set; } = new byte[12];
        
        private readonly byte[] _keySorting = {4, 0, 7, 11, 9, 1, 3, 6, 8, 2, 5, 10};

        public void DeEnCodeFrame(ref byte[] frameCoded, int start, int length)
        {
            // length is an inclusive end index, so length - start must stay below 12 to index the
            // permutation.
            for (var i = start; i <= length; i++)
            {
                frameCoded[i] ^= FrameKey[_keySorting[i - start]];
            }
        }
    }
}
