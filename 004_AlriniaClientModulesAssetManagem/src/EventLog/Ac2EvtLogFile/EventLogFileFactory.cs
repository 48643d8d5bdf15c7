/*
 * Reads an event log file from disk by probing the 32-bit version value at offset 8 and handing
 * the open stream to the old or the new format parser. Create and GetSerialAndOrderNumber are the
 * static entry points: each opens the file, picks the subclass, calls one abstract member and
 * disposes the stream when that call returns. A subclass must therefore finish all reading inside
 * CreateFile or its own GetSerialAndOrderNumber. ReadReverse is the shared helper that copies
 * fixed-size records backwards out of a region.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Ac2EvtLogFile
{
  /// <summary>
  /// Reads Ac2Evt.log event log files in the old or the new file format.
  /// </summary>
  public abstract class EventLogFileFactory
  {
    /// <summary>
    /// The stream belongs to the static entry point that opened it and is disposed right after the
    /// abstract call returns, so a subclass must not keep it.
    /// </summary>
    protected Stream FileStream { get; }

    #region Fields

    /// <summary>
    /// Size in bytes of one event record; the record buffers that ReadReverse copies are this long.
    /// </summary>
    protected const int SizeOfMsg = 28;
    public const int SizeOfParameter = 16;
    protected const int WorksNumberSize = 20;
    protected const int CommissionNoSize = 20;
    protected const int FileHeaderSize = 52;
    private const long VersionPositionFromBegin = 8;
    /// <summary>
    /// A value of 513 at offset 8 selects the old parser; any other value goes to the new one.
    /// </summary>
    private const long OldVersion = 513;

    #endregion

    #region ctor

    protected EventLogFileFactory(Stream fileStream)
    {
      FileStream = fileStream;
    }

    #endregion

    #region Access Methods

    public static DateTime GetLastWriteTime(string fileName)
    {
      return File.GetLastWriteTimeUtc(fileName);
    }

    /// <summary>
    /// Returns null when the file does not exist; otherwise the UTC last write time is taken before
    /// the file is opened, and both it and the name are set on the parsed result.
    /// </summary>
    public static EventLogFile Create(string fileName)
    {
      EventLogFile eventLogFile = null;
      if (!File.Exists(fileName))
        return null;

      var lastTimeWrite = GetLastWriteTime(fileName);

      // Opened for reading only and shared with writers, so a read-only or open file can still be
      // read here.
      using (var fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
      {
        EventLogFileFactory eventLogFileFactory;
        if (IsOldFormat(fileStream))
          eventLogFileFactory = new OldEventLogFileFactory(fileStream);
        else
          eventLogFileFactory = new NewEventLogFileFactory(fileStream);
        eventLogFile = eventLogFileFactory.CreateFile();
        eventLogFile.FileName = fileName;
        eventLogFile.LastTimeWriteUTC = lastTimeWrite;
      }
      return eventLogFile;
    }

    public static void GetSerialAndOrderNumber(string fileName, out string serialNumber, out string orderNumber)
    {
      serialNumber = null;
      orderNumber = null;

      if (!File.Exists(fileName))
        return;

      using (var fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
      {
        EventLogFileFactory eventLogFileFactory;
        if (IsOldFormat(fileStream))
          eventLogFileFactory = new OldEventLogFileFactory(fileStream);
        else
          eventLogFileFactory = new NewEventLogFileFactory(fileStream);
        eventLogFileFactory.GetSerialAndOrderNumber(out serialNumber, out orderNumber);
      }
    }

    #endregion

    #region Abstract Methods

    protected abstract void GetSerialAndOrderNumber(out string serialNumber, out string orderNumber);

    protected abstract EventLogFile CreateFile();

    #endregion

    #region Common Utils Methods

    /// <summary>
    /// Walks backwards from input's current position, one buffer at a time: it seeks back, reads,
    /// seeks back again so the position stays at the record start, and appends to output, which
    /// then holds the records newest-first. currentPos must equal input.Position and drops by the
    /// buffer length on each pass; with 112, endPos 56 and a 28-byte buffer it copies 84..112 and
    /// then 56..84.
    /// </summary>
    protected static void ReadReverse(Stream input, Stream output, byte[] msgBuffer, int currentPos, uint endPos)
    {
      if (msgBuffer == null)
        throw new ArgumentNullException(nameof(msgBuffer));

      var bytesToRead = msgBuffer.Length;
      while (currentPos > endPos)
      {
        input.Seek(-1 * bytesToRead, SeekOrigin.Current);
        input.Read(msgBuffer, 0, bytesToRead);
        input.Seek(-1 * bytesToRead, SeekOrigin.Current);
        output.Write(msgBuffer, 0, bytesToRead);

        currentPos -= bytesToRead;
      }
    }

    private static bool IsOldFormat(Stream fileStream)
    {
      if (fileStream == null)
        throw new ArgumentNullException(nameof(fileStream));

      fileStream.Seek(VersionPositionFromBegin, SeekOrigin.Begin);

      // BinaryReader reads little-endian and is not disposed here, which would close the stream
      // the parser still needs.
      var readUInt32 = new BinaryReader(fileStream).ReadUInt32();

      return (OldVersion == readUInt32);
    }
    #endregion
  }
}
