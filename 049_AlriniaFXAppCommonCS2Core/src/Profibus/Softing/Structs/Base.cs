using System.Runtime.InteropServices;

#pragma warning disable SA1600 // Elements should be documented

namespace Alrinia.FX.App.Common.CS2.Core.Profibus.Softing.Structs
{
    /// <summary>
    /// Helper class.
    /// </summary>
    internal static class Base
    {
        /// <summary>
        /// Read bytes to struct.
        /// </summary>
        /// <typeparam name="T">Type of data struct.</typeparam>
        /// <param name="buffer">Buffer array with data.</param>
        /// <param name="dataOffset">Offset in struct.</param>
        /// <returns>Struct.</returns>
        public static T BytesToStruct<T>(byte[] buffer, out int dataOffset)
        {
            return BytesToStruct<T>(buffer, 0, out dataOffset);
        }

        /// <summary>
        /// Copy bytes to struct.
        /// </summary>
        /// <typeparam name="T">Type of data struct.</typeparam>
        /// <param name="buffer">Buffer array with data.</param>
        /// <param name="bufOffset">Offset in buffer.</param>
        /// <param name="dataOffset">Offset in struct.</param>
        /// <returns>Struct.</returns>
        public static T BytesToStruct<T>(byte[] buffer, int bufOffset, out int dataOffset)
        {
            // Reinterprets the raw bytes of buffer as a T using the marshaller's layout of T, so
            // field order and packing in the struct decide which bytes land in which field.
            T retVal;
            byte[] bufPtr;

            if (bufOffset == 0)
            {
                bufPtr = buffer;
            }
            else
            {
                // The copy keeps only the bytes after bufOffset, so the struct is read from the
                // start of that tail; a bufOffset past the end gives a negative length and throws.
                int restLen = buffer.Length - bufOffset;
                bufPtr = new byte[restLen];
                System.Array.Copy(buffer, bufOffset, bufPtr, 0, restLen);
            }

            // The array is pinned so its address stays fixed while PtrToStructure reads it; Free
            // in finally releases the pin even if marshalling throws.
            GCHandle handle = GCHandle.Alloc(bufPtr, GCHandleType.Pinned);
            try
            {
                retVal = (T)Marshal.PtrToStructure(handle.AddrOfPinnedObject(), typeof(T));
            }
            finally
            {
                handle.Free();
            }

            // dataOffset is the marshalled size of T, the index in buffer where data after the
            // header begins; with the default packing a struct of a ushort and four bytes gives 6.
            dataOffset = Marshal.SizeOf(typeof(T));
            return retVal;
        }
    }
}
