/*
 * Holds a packet as an opcode byte, a two-byte big-endian total length and a payload buffer. The
 * RawData setter splits received bytes into opcode and payload after checking the announced
 * length, and the getter rebuilds the bytes from the opcode, the current payload size and the
 * payload. Subclasses read and write payload fields by offset through the Get and Set helpers,
 * which grow the buffer as needed, each under a per-instance lock.
 */
using System;


namespace Alrinia.Common.Service.Renlanix.Ftp.Telegram
{
    // Opex-Datenpakete
    // Definition siehe ProfilHandbuch
    public abstract class ObxTelegram
    {
        /// <summary>
        /// Each helper holds it for one call only, so several calls in a row are not atomic
        /// together.
        /// </summary>
        protected readonly object _locker;

        protected ObxTelegram()
        {
            _locker = new object();

            _opcode = 0;
            // MinLength is virtual and is read here before a subclass constructor body runs, so an
            // override must not depend on that subclass's fields; with the base MinLength of 3 the
            // payload starts empty.
            _obxData = new byte[MinLength - HeaderLength];
        }

        protected ObxTelegram(byte[] rawdata)
        {
            _locker = new object();

            RawData = rawdata;
        }

        /// <summary>
        /// Gibt die Anzahl an Bytes zurück, die der Header dieses Telegramms umfasst.
        /// </summary>
        protected static int HeaderLength => 3;

        /// <summary>
        /// Length mit dem festen Header dieser Klasse; jede abgeleitete Klasse muss diese Funktion so wie sie ist in ihren Header integrieren!
        /// </summary>
        internal virtual int MinLength => HeaderLength;









        // Der Datenpuffer, der den hier abgelegten Telegrammen als Inhalt dient
        protected byte[] _obxData;

        // Antwortinformation (positiv oder negativ)
        protected byte _opcode;

        private string errorTelegram = "FTP-Telegram not valid, maybe bad connection";

        public byte[] RawData
        {
            // Example: opcode 0xA0 with payload 12 34 gives A0 00 05 12 34, the length counting
            // the three header bytes.
            get
            {
                // Länge des Telegramms aus aktuellem Puffer ermitteln
                ushort nDataLen = PacketLength;

                // neuen Puffer erstellen und übergeben
                byte[] bRawData = new byte[nDataLen];

                lock (_locker)
                {
                    // Ist die Klasse bereit, ein solches Datenpacket ordentlich aus den gegebenen Daten bereitzustellen...?
                    if (HeaderLength != 3) // Prüfung ist nur so lange nötig bis die Vererbung dieser Klasse abgeschlossen ist...
                    {
                        throw new InvalidOperationException(errorTelegram + string.Format(" (headerlength = {0}, ObexData = {1})", HeaderLength, BitConverter.ToString(_obxData)));
                    }

                    bRawData[0] = _opcode;

                    bRawData[1] = (byte) (nDataLen >> 8);
                    bRawData[2] = (byte) nDataLen;

                    // Werte kopieren
                    Array.Copy(_obxData, 0, bRawData, HeaderLength, _obxData.Length);
                }
                return bRawData;
            }
            protected set
            {
                // Input shorter than MinLength skips the length check: the payload is emptied and
                // only the opcode, if any byte is present, is kept.
                if (value.Length >= MinLength)
                {
                    _opcode = value[0];

                    // Big-endian, counting the whole packet including the header.
                    ushort len = (ushort) (value[2] + ((ushort) (value[1] << 8)));

                    // is Length of telegram equal to announced length?
                    if (len != value.Length)
                    {
                        // The opcode has already been overwritten at this point, while the old
                        // payload stays.
                        throw new InvalidOperationException(errorTelegram + string.Format(" (length = {0}, telegram = {1})",
                                                                               len, BitConverter.ToString(value)));
                    }

                    // neuen Puffer anlegen...
                    _obxData = new byte[value.Length - HeaderLength];

                    // ...und mit Werten füllen
                    Array.Copy(value, 3, _obxData, 0, _obxData.Length);
                }
                else
                {
                    _obxData = new byte[0];
                    if (value.Length != 0)
                    {
                        _opcode = value[0];
                    }
                }
            }
        }

        public ushort PacketLength
        {
            get
            {
                ushort returnValue;
                lock (_locker)
                {
                    returnValue = (ushort) (_obxData.Length + HeaderLength);
                }
                return returnValue;
            }
        }

        /// <summary>
        /// Reading past the end grows the buffer with zero bytes and returns 0, so a read can
        /// lengthen the packet that RawData later produces.
        /// </summary>
        protected byte GetObxDataByteAt(int index)
        {
            lock(_locker)
            {
                if (_obxData.Length < index + 1)
                {
                    Array.Resize(ref _obxData, index + 1);
                }

                return _obxData[index];
            }
        }

        protected ushort GetObxDataUInt16At(int index)
        {
            lock(_locker)
            {
                if (_obxData.Length < (index + 2))
                {
                    Array.Resize(ref _obxData, index + 2);
                }

                // Big-endian: bytes 01 2C give 300.
                return (ushort) (_obxData[index + 1] | _obxData[index] << 8);
            }
        }

        protected uint GetObxDataUInt32At(int index)
        {
            lock(_locker)
            {
                if (_obxData.Length < (index + 4))
                {
                    Array.Resize(ref _obxData, index + 4);
                }

                // Big-endian, most significant byte at index.
                return (uint) (_obxData[index + 3] | _obxData[index + 2] << 8 | (_obxData[index + 1] << 16) | (_obxData[index] << 24));
            }
        }

        protected byte[] GetObxDataByteArrayAt(int index)
        {
            lock(_locker)
            {
                // An index equal to the length also yields an empty array, since the copy length
                // is 0; otherwise all bytes from index to the end are copied.
                if (index > _obxData.Length)
                {
                    return new byte[0];
                }

                // neues Byte-Array erstellen...
                byte[] bData = new byte[_obxData.Length - index];

                // ...mit Daten befüllen...
                Array.Copy(_obxData, index, bData, 0, bData.Length);

                return bData;
            }
        }

        protected void SetObxDataAt(int index, byte value)
        {
            lock(_locker)
            {
                // Setters grow the buffer to fit and leave any gap zero-filled, so writing at
                // index 10 of a 4-byte payload makes it 11 bytes.
                if (_obxData.Length < index + 1)
                {
                    Array.Resize(ref _obxData, index + 1);
                }

                // ...und einsetzen
                _obxData[index] = value;
            }
        }

        protected void SetObxDataAt(int index, ushort value)
        {
            lock(_locker)
            {
                if (_obxData.Length < (index + 2))
                {
                    Array.Resize(ref _obxData, index + 2);
                }

                // ...und einsetzen
                _obxData[index + 1] = (byte) value;
                // Big-endian, matching GetObxDataUInt16At.
                _obxData[index] = (byte) (value >> 8);
            }
        }

        protected void SetObxDataAt(int index, uint value)
        {
            lock(_locker)
            {
                if (_obxData.Length < (index + 4))
                {
                    Array.Resize(ref _obxData, index + 4);
                }

                // ...und einsetzen
                _obxData[index + 3] = (byte) value;
                _obxData[index + 2] = (byte) (value >> 8);
                _obxData[index + 1] = (byte) (value >> 16);
                // Big-endian, matching GetObxDataUInt32At.
                _obxData[index] = (byte) (value >> 24);
            }
        }

        protected void SetObxDataAt(int index, byte[] value)
        {
            lock(_locker)
            {
                // Sicherstellen, dass genug Platz bereit steht
                if (_obxData.Length < (index + value.Length))
                {
                    // The buffer only grows; writing a shorter array leaves later bytes in place.
                    Array.Resize(ref _obxData, (index + value.Length));
                }

                // Mit Daten befüllen
                Array.Copy(value, 0, _obxData, index, value.Length);
            }
        }
    }
}
