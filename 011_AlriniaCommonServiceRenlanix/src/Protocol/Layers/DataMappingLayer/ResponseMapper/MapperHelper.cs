/*
 * Static helpers for response mapping: three pass a byte array and a telegram fragment size to
 * ByteOperations to drop a field, and two read a data object id starting at a given offset. Every
 * helper throws ArgumentNullException when data is null.
 */
using System;
using System.Collections.Generic;
using Alrinia.Client.Modules.Utils.Common.Logic.Attributes;
using Alrinia.Common.Service.Renlanix.Protocol.Commands;

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.DataMappingLayer.ResponseMapper
{
	internal class MapperHelper
	{
		public static byte[] RemoveDataObjectId(byte[] data)
		{
			if (data == null) throw new ArgumentNullException(nameof(data));
			byte[] setDataWithoutDataObjectId = ByteOperations.RemoveBytes(data, SizeOfTelegramFragments.DataObjectIdSize);
			return setDataWithoutDataObjectId;
		}

    public static byte[] RemoveResult([NotNull] byte[] data)
    {
			if (data == null) throw new ArgumentNullException(nameof(data));
      return ByteOperations.RemoveFirstByte(data);
    }
    public static byte[] RemoveDataTypeBytes([NotNull] byte[] data) 
		{
			if (data == null) throw new ArgumentNullException(nameof(data));
      return ByteOperations.RemoveBytes(data, SizeOfTelegramFragments.DataTypeSize);
		}

		public static string GetDataObjectId([NotNull]byte[] data, int startIndex = 0)
		{
			if (data == null) throw new ArgumentNullException(nameof(data));
			// The check reports a short telegram before GetRange copies the slice; data must hold
			// at least startIndex plus DataObjectIdSize bytes.
			if (data.Length < startIndex + SizeOfTelegramFragments.DataObjectIdSize) throw new ArgumentException("telegramm too short");
			var list = new List <byte>(data);
			// BitConverter reads the copied id bytes as an unsigned 32-bit integer in the
			// machine's byte order, and the id is returned as its decimal string.
			uint result = BitConverter.ToUInt32 (list.GetRange (startIndex, SizeOfTelegramFragments.DataObjectIdSize).ToArray (), 0);
			return result.ToString ();
		}

    public static uint GetDataObjectIdAsNumber([NotNull]byte[] data, int startIndex = 0 ) 
		{
			if (data == null) throw new ArgumentNullException(nameof(data));
			if (data.Length < startIndex + SizeOfTelegramFragments.DataObjectIdSize) throw new ArgumentException("telegramm too short");
			var list = new List <byte>(data);
			// This is the same read as GetDataObjectId, but it returns the number without
			// converting it to a string.
			return BitConverter.ToUInt32 (list.GetRange (startIndex, SizeOfTelegramFragments.DataObjectIdSize).ToArray (), 0);
		}
	}
}
