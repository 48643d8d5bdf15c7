using System;
using Alrinia.Client.Modules.Utils.Common.Logic.Attributes;

namespace Alrinia.Common.Service.Renlanix.Protocol.Commands
{
  /// <summary>
  /// Both helpers return a new array and leave the input array untouched.
  /// </summary>
  internal static class ByteOperations
  {
    /// <summary>Removes the first byte.</summary>
    /// <param name="data">The data.</param>
    /// <returns>.</returns>
    /// <exception cref="ArgumentNullException">
    /// </exception>
    /// <exception cref="ArgumentOutOfRangeException">
    /// </exception>
    public static byte[] RemoveFirstByte([NotNull] byte[] data)
    {
      if (data == null)
        throw new ArgumentNullException(nameof(data));

      // An empty array throws. A one-byte array yields an empty array.
      if (data.Length < 1)
        throw new ArgumentOutOfRangeException(nameof(data), "Invalid Telegramm => telegramm too short");

      const int valueOfFirstByte = 1;
      var newData = new byte[data.Length - valueOfFirstByte];
      Array.Copy(data, valueOfFirstByte, newData, 0, newData.Length);

      return newData;
    }

    /// <summary>Removes the bytes.</summary>
    /// <param name="data">The data.</param>
    /// <param name="numberOfBytesToRemove">The number of bytes to remove.</param>
    /// <returns>.</returns>
    /// <exception cref="ArgumentNullException"></exception>
    /// <exception cref="ArgumentOutOfRangeException">Invalid Telegramm => telegramm too short</exception>
    public static byte[] RemoveBytes([NotNull] this byte[] data, int numberOfBytesToRemove)
    {
      if (data == null)
        throw new ArgumentNullException(nameof(data));

      // Removing exactly Length bytes gives an empty array. For example, with 5 bytes and a count
      // of 2, indexes 2 to 4 are copied into a new 3-byte array.
      if (data.Length < numberOfBytesToRemove)
        throw new ArgumentOutOfRangeException(nameof(data), "Invalid Telegramm => telegramm too short");

      var newData = new byte[data.Length - numberOfBytesToRemove];
      Array.Copy(data, numberOfBytesToRemove, newData, 0, newData.Length);

      return newData;
    }
  }
}
