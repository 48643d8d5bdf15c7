/*
 * Detects which protocol a device speaks by writing fixed request telegrams to one stream and
 * reading framed replies from another. GetProtocolVersionAsync drives the sequence, pairing
 * WriteRequestAsync with GetResponseAsync for each request, and classifies the device by reply
 * length. GetResponseAsync looks for a five-byte header that mirrors the request's addresses and
 * handle, then reads the data and two trailing bytes that the header's length byte announces. A
 * 21-byte reply is decoded by SetProtocolVersionId into the public ProtocolVersionId. A call
 * should finish before another starts, because each call reads the shared input stream byte by
 * byte.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Communication.Common.Logic.Base;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.ActuatorInfoService;
using Alrinia.Client.Modules.Logger.Common.Logic;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.Services.ProtocolInfo
{
    public class ProtocolInfoService
    {
        /// <summary>
        /// GetResponseAsync reads the address bytes and the handle of these requests to recognise
        /// the matching reply.
        /// </summary>
        private static readonly byte[] _requestUlGet = {0x01, 0x00, 0x02, 0x01, 0x11, 0x05, 0x01, 0x11, 0xF0};
        private static readonly byte[] _requestVersionProt = {0x01, 0x00, 0x02, 0x02, 0x11, 0xFE, 0x01, 0x42, 0x5E};
        private readonly Stream _inputStream;
        private readonly Stream _outputStream;
        /// <summary>
        /// Holds -1 until detection decides, 100 after the fallback path, and otherwise the number
        /// decoded from a 21-byte reply.
        /// </summary>
        public int ProtocolVersionId;
        private const int SERVICE_IDENTIFIER_RESPONSE = 0x22;
        private const int TELEGRAM_BYTECOUNT_HEADER = 5;
        private const int TELEGRAM_BYTECOUNT_CRC = 2;

        /// <summary>
        /// These are byte positions inside a telegram header; the reply swaps source and
        /// destination relative to the request.
        /// </summary>
        private const int TELEGAM_INDEX_DESTADR = 0;
        private const int TELEGAM_INDEX_SRCADR = 1;
        private const int TELEGAM_INDEX_LEN = 2;
        private const int TELEGAM_INDEX_HANDLE = 3;

        private const int TELEGRAM_MIN_BYTECOUNT_DATA = 4;

        private const int READ_TIMEOUT_DEFAULT = 2000;

        private const int PROTOCOL_VERSION_ID_UNDEFINED = -1;
        private const int PROTOCOL_VERSION_ID_V1 = 100;

        /// <summary>
        /// These are full telegram lengths: 5 header bytes plus 4 data bytes plus 2 trailing bytes
        /// give 11, and 14 data bytes give 21.
        /// </summary>
        private const int RESPONSE_LENGTH_V1 = 11;
        private const int RESPONSE_LENGTH_V2 = 21;

        private const string NAMEOF_CLASS = "ProtocolInfoService";

        public ProtocolInfoService(Stream inputStream, Stream outputStream)
        {
            _inputStream = inputStream ?? throw new ArgumentNullException(nameof(inputStream));
            _outputStream = outputStream ?? throw new ArgumentNullException(nameof(outputStream));
        }
  
        /// <summary>
        /// Sends UL_GET, then VERSION_PROT, and classifies the device by the lengths of the
        /// replies: a 21-byte VERSION_PROT reply means Renlanix, an 11-byte reply to a second
        /// UL_GET means Atab.
        /// </summary>
        public async Task<ProtocolVersion> GetProtocolVersionAsync()
        {
            // Reset first, so a failed detection never keeps the value from an earlier run.
            ProtocolVersionId = PROTOCOL_VERSION_ID_UNDEFINED;

            await WriteRequestAsync(_requestUlGet, "Write initial request UL_GET");

            var responseUlGet = await GetResponseAsync(_requestUlGet);

            if (responseUlGet == null || responseUlGet.Length == 0)
            {
                return ProtocolVersion.None;
            }

            await WriteRequestAsync(_requestVersionProt, "Write request VERSION_PROT");

            var responseVersionProt = await GetResponseAsync(_requestVersionProt);

            if (responseVersionProt != null && responseVersionProt.Length == RESPONSE_LENGTH_V2)
            {
                SetProtocolVersionId(responseVersionProt);
              
                return ProtocolVersion.V2;
            }
        
            // A reply longer than 11 bytes but not 21 is an unknown format and ends detection; a
            // null or shorter reply falls through to the second UL_GET.
            if (responseVersionProt != null && responseVersionProt.Length > RESPONSE_LENGTH_V1) return ProtocolVersion.None;
            
            // There is no intermediate response so try another time UL_GET
            ProtocolVersionId = PROTOCOL_VERSION_ID_V1;
          
            await WriteRequestAsync(_requestUlGet, "Write consecutive request UL_GET");

            var responseUlGetConsecutive = await GetResponseAsync(_requestUlGet);

            if (responseUlGetConsecutive != null && responseUlGetConsecutive.Length == RESPONSE_LENGTH_V1)
            {
                return ProtocolVersion.V1;
            }
            return ProtocolVersion.None;
        }

        private async Task WriteRequestAsync(byte[] request, string debugMessage)
        {
            await Task.Run(() =>
            {
                 // Writes the whole request synchronously on a thread-pool thread.
                 _outputStream.Write(request, 0, request.Length);
                
            });
        }
  
        private Task<byte[]> GetResponseAsync(byte[] request, int timeout = READ_TIMEOUT_DEFAULT)
        {
            if (request == null)
            {
                throw new ArgumentNullException(nameof(request));
            }

            if (request.Length == 0)
            {
                throw new ArgumentOutOfRangeException(nameof(request));
            }

            return Task.Run(() =>
            {
                // One deadline, measured with Environment.TickCount from the start of the task,
                // covers both the header search and the content read. ReadTimeout also bounds each
                // single ReadByte, so the stream must support setting it.
                var timeStampRequest = Environment.TickCount;
                int readByteTmp;
                var response = new List<byte>();
                _inputStream.ReadTimeout = timeout;
                bool readTimeout;
                int preDataLength;

                #region Search telegram start in buffer
                do
                {
                    readByteTmp = _inputStream.ReadByte();
                    readTimeout = Environment.TickCount - timeStampRequest >= timeout || readByteTmp < 0;

                    if (readTimeout)
                        break;

                    var headerByteCorrect = false;

                    // Each header position has its own rule: byte 0 must equal the request's
                    // source address, byte 1 its destination, byte 2 (the data length) must be at
                    // least 4, byte 3 must equal the request's handle, and byte 4 must be 0x22.
                    switch (response.Count)
                    {
                        case 0:
                            headerByteCorrect = readByteTmp == request[TELEGAM_INDEX_SRCADR];
                            break;
                        case 1:
                            headerByteCorrect = readByteTmp == request[TELEGAM_INDEX_DESTADR];
                            break;

                        case 2:
                            headerByteCorrect = readByteTmp >= TELEGRAM_MIN_BYTECOUNT_DATA;
                            break;

                        case 3:
                            headerByteCorrect = readByteTmp == request[TELEGAM_INDEX_HANDLE];
                            break;

                        case 4:
                            headerByteCorrect = readByteTmp == SERVICE_IDENTIFIER_RESPONSE;
                            break;
                    }

                    if (!headerByteCorrect)
                    {
                        // A wrong byte discards every header byte collected so far and is not
                        // retried as a new first byte, so matching restarts with the next byte
                        // read.
                        response.Clear();
                    }
                    else
                    {
                        response.Add((byte)readByteTmp);
                    }
                } while (response.Count < TELEGRAM_BYTECOUNT_HEADER && !readTimeout);

                if (readTimeout)
                {
                    // A timeout or end of stream before a full header yields null.
                    return null;
                }
                #endregion

                // Example: a length byte of 14 gives 5 + 14 + 2 = 21 bytes in total, and a length
                // byte of 4 gives 11.
                preDataLength = TELEGRAM_BYTECOUNT_HEADER + response[TELEGAM_INDEX_LEN] + TELEGRAM_BYTECOUNT_CRC;

                #region Read telegram content
                do
                {
                    readByteTmp = _inputStream.ReadByte();
                    readTimeout = Environment.TickCount - timeStampRequest >= timeout || readByteTmp < 0;

                    // A timeout here returns the bytes read so far rather than null, so the caller
                    // rejects such a reply by its length.
                    if (readTimeout)
                        break;

                    response.Add((byte)readByteTmp);
                } while (response.Count < preDataLength && !readTimeout);
                #endregion

                return response.ToArray();
            });
        }
      
        private void SetProtocolVersionId(byte[] responseVersionProt)
        {
            // Bytes 14, 15, 17 and 18 are read as ASCII digits weighted 1000, 100, 10 and 1, and
            // byte 16 is skipped. The characters '1', '2', '0', '5' there give 1205.
            ProtocolVersionId = ((responseVersionProt[14] - '0') * 1000);
            ProtocolVersionId += ((responseVersionProt[15] - '0') * PROTOCOL_VERSION_ID_V1);
            ProtocolVersionId += ((responseVersionProt[17] - '0') * 10);
            ProtocolVersionId += (responseVersionProt[18] - '0');
        }
    }
}
