/*
 * Reinterprets raw confirmation bytes as a marshalled struct, optionally starting part-way into
 * the buffer, and reports the struct's size.
 */
using System;
using System.Runtime.InteropServices;

namespace Alrinia.Client.Modules.Fieldbus.FX.Logic.Profibus.Api.Softing.Structs
{
    internal static class Base
    {

        #region Type Casts - public Members

        public static T BytesToStruct<T>(byte[] buffer, out int dataOffset)
        {
            return BytesToStruct<T>(buffer, 0, out dataOffset);
        }

        /// <summary>
        /// A nonzero bufOffset copies the tail into a new array before pinning. dataOffset is the
        /// struct size, not bufOffset plus size: offset 4 with an 8-byte struct yields 8. The
        /// buffer is unpinned even if PtrToStructure throws.
        /// </summary>
        public static T BytesToStruct<T>(byte[] buffer, int bufOffset, out int dataOffset)
        {
            try
            {

                T rtStruct;
                byte[] buf;
                if (bufOffset == 0)
                    buf = buffer;
                else
                {
                    buf = new byte[buffer.Length - bufOffset];
                    Array.Copy(buffer, bufOffset, buf, 0, buf.Length);
                }
                // Pin the managed memory while, copy it out the data, then unpin it
                GCHandle a = GCHandle.Alloc(buf, GCHandleType.Pinned);
                try
                {
                    rtStruct = (T)Marshal.PtrToStructure(a.AddrOfPinnedObject(), typeof(T));
                }
                finally
                {
                    a.Free();
                }
                //return size
                dataOffset = Marshal.SizeOf(typeof(T));
                return rtStruct;
            }
            catch
            {
                throw;
            }

        }

        #endregion Type Casts - public Members

    }
}
