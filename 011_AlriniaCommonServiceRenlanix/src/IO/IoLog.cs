/*
 * Represents one entry of the communication log: either a data frame with its bytes and direction,
 * or an event line with only text. It renders itself as a pipe-separated text line.
 */
using System;

namespace Alrinia.Common.Service.Renlanix.IO
{
    public class IoLog
    {
        public DateTime Timestamp { get; set; }
        public bool Received { get; set; }
        public int Id { get; set; }
        public int ConnectionType { get; set; }
        public string Info { get; set; }
        public byte[] Data { get; set; }
        public bool HasData => Data != null;

        private string _dataString
        {
            get
            {
                if (Data == null) return "--";
                return BitConverter.ToString(Data);
            }
        }

        private string _infoString
        {
            get
            {
                if (string.IsNullOrEmpty(Info)) return string.Empty;
                return " // " + Info;
            }
        }

        public IoLog(int connectionType, int id, bool received, byte[] data, DateTime? timestamp = null, string info = null)
        {
            Id = id;
            ConnectionType = connectionType;
            Received = received;
            Data = data;
            // Without a timestamp, the entry is stamped with the local time at construction.
            Timestamp = timestamp ?? DateTime.Now;
            Info = info;
        }

        /// <summary>
        /// The copy keeps every field but Data, so it starts as an event entry until Data is
        /// assigned.
        /// </summary>
        public IoLog CreateCopy()
        {
            return new IoLog(ConnectionType, Id, Received, null, Timestamp, Info);
        }

        public override string ToString()
        {
            // Example: connection 1, ID 7, received bytes 01 AB and no info give a line ending in
            // |D|1|7|||R< 01-AB.
            if (HasData)
            {
                // FORMAT       Timestamp | Frame-Type | Con | ID | RECV | Data HEX          | Info
                return $"{Timestamp:HH:mm:ss.fff}|D|{ConnectionType}|{Id}|||{(Received ? "R<" : "W>")} {_dataString}{_infoString}";
            }
            // FORMAT   Timestamp | Frame-Type (Event) | Con | ID|  Info
            return $"{Timestamp:HH:mm:ss.fff}|I|{ConnectionType}|{Id}|||{Info}";
        }
    }
}
