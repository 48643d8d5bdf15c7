using System;
using System.Runtime.InteropServices;
using Alrinia.Client.Modules.Fieldbus.Common.Logic;

namespace Alrinia.Client.Modules.Fieldbus.FX.Logic.Profibus.Api
{
    /// <summary>
    /// Description of ProfibusApi.
    /// 
    /// Direkt laufende Funktionen
    /// - profi_get_versions    
    /// - profi_snd_req_res
    /// - profi_rcv_con_ind
    /// - profi_set_data
    /// - profi_get_data
    /// </summary>
    public class ProfibusApi
    {
        /// <summary>
        /// Capacity handed to the driver for each version string buffer.
        /// </summary>
        private const int VersionStringLength = 200;

        [DllImport("papi.dll")]
        static extern Int16 profi_get_serial_device_number(
        ref UInt32 pSerialDeviceNumber);

        public static int ProfiGetSerialDeviceNumber(out UInt32 serialDeviceNumber)
        {
            serialDeviceNumber = 0;
            return profi_get_serial_device_number(ref serialDeviceNumber);
        }

        [DllImport("papi.dll")]
        static extern Int16 profi_get_versions(
            System.Text.StringBuilder pPapiVersion, System.Text.StringBuilder pFirmwareVersion);

        public static int ProfiGetVersions(out string papiVersion, out string firmwareVersion)
        {
            System.Text.StringBuilder strVers = new System.Text.StringBuilder(VersionStringLength);
            System.Text.StringBuilder strFirmware = new System.Text.StringBuilder(VersionStringLength);

            Int16 ok = profi_get_versions(strVers, strFirmware);
            if (ok == 0)
            {
                papiVersion = strVers.ToString();
                firmwareVersion = strFirmware.ToString();
                return ok;
            }
            papiVersion = String.Empty;
            firmwareVersion = String.Empty;
            return ok;
        }

        [DllImport("papi.dll")]
        static extern Int16 profi_init(byte board, UInt32 readTimeout, UInt32 writeTimeout);

        public static Int16 ProfiInit(byte board, UInt32 readTimeout, UInt32 writeTimeout)
        {
            DebugWriteLine(String.Format("### Profi-INI: Board / readTimeout / writeTimeout = {0} / {1} / {2}", board, readTimeout, writeTimeout));
            return profi_init(board, readTimeout, writeTimeout );
        }

        //----------------------------------------------------------------------- 
        // profi_end

        [DllImport("papi.dll")]
        static extern Int16 profi_end();

        public static Int16 ProfiEnd()
        {
            DebugWriteLine("### Profi-END");
            return profi_end();
        }


        // profi_get_last_error
        //----------------------
        [DllImport("papi.dll")]
        static extern Int16 profi_get_last_error();

        public static Int16 ProfiGetLastError()
        {
            Int16 error = profi_get_last_error();
            DebugWriteLine("### Profi-Error: " + error.ToString());

            return error;
        }


        //-----------------------------------------------------------------------
        // profi_snd_req_res
        [DllImport("papi.dll")]
        static extern Int16 profi_snd_req_res(ref TProfiServiceDescr pSdb, IntPtr pData, int dummy);

        /// <summary>
        /// Packs the request struct and any trailing data into one unmanaged block, struct first,
        /// then data directly after it.
        /// </summary>
        public static Int16 ProfiSndReqRes(TProfiServiceDescr sdb, object reqObj, Byte[] reqData, out ReceiveBlock descriptionBlock)
        {
            int dummy = 1;
            IntPtr ptrReq = IntPtr.Zero;

            if (reqObj != null)
            {
                int structSize = Marshal.SizeOf(reqObj);
                int dataSize = reqData != null ? (reqData.Length) : 0;
                ptrReq = Marshal.AllocHGlobal(structSize + dataSize);

                PrintObj(reqObj, reqData);
                Marshal.StructureToPtr(reqObj, ptrReq, false);

                if (reqData != null)
                    Marshal.Copy(reqData, 0, new IntPtr((ptrReq.ToInt64()) + structSize), reqData.Length);
            }

            // The reply is not returned here; it must be fetched later through profi_rcv_con_ind.
            Int16 retVal = profi_snd_req_res(ref sdb, ptrReq, dummy);

            // Safe with IntPtr.Zero when no request object was given.
            Marshal.FreeHGlobal(ptrReq);

            descriptionBlock = new ReceiveBlock(retVal, sdb, null) { Success = (retVal == 0) };

            return retVal;
        }


        //-----------------------------------------------------------------------
        // profi_rcv_con_ind
        [DllImport("papi.dll")]
        static extern Int16 profi_rcv_con_ind(ref TProfiServiceDescr pSdb, IntPtr pData, ref UInt16 pDataLength);

        public static Int16 ProfiRcvConInd(out ReceiveBlock receiveBlock)
        {
            // In: buffer size; out: bytes actually written by the driver, which sizes the copied
            // array.
            UInt16 rcvDataLen = 256;

            IntPtr ptrData = Marshal.AllocHGlobal(rcvDataLen);

            TProfiServiceDescr sdb = new TProfiServiceDescr();

            Int16 retVal = profi_rcv_con_ind(ref sdb, ptrData, ref rcvDataLen);

            Byte[] data = new Byte[rcvDataLen];

            Marshal.Copy(ptrData, data, 0, data.Length);
            Marshal.FreeHGlobal(ptrData);

            // Return code 1 means a block was received; Success then reflects the result field of
            // the service descriptor.
            if (retVal == 1)
            {
                receiveBlock = new ReceiveBlock(retVal, sdb, data);
                receiveBlock.Success = receiveBlock.Sdb.result == 0;
            }
            else
            {
                receiveBlock = new ReceiveBlock(retVal, sdb, null) { Success = false };
            }

            DebugInfo(receiveBlock);
            return retVal;
        }

        //-----------------------------------------------------------------------
        // profi_set_data
        [DllImport("papi.dll")]
        static extern Int16 profi_set_data(byte dataId, UInt16 offset, UInt16 dataLength,
        IntPtr pData);

        public static Int16 ProfiSetData(byte[] outData, UInt16 offset)
        {
            UInt16 sendDataLen = (UInt16)outData.Length;
            // Length is cast to 16 bits, so arrays longer than 65535 bytes wrap.
            IntPtr ptrData = Marshal.AllocHGlobal(sendDataLen);

            Marshal.Copy(outData, 0, ptrData, sendDataLen);
            Int16 retVal;
            try
            {
                retVal = profi_set_data(128, offset, sendDataLen, ptrData);
            }
            finally
            {
                Marshal.FreeHGlobal(ptrData);
            }

            CheckDpResult(retVal);

            return retVal;
        }


        //#######################################################################
        // profi_get_data
        [DllImport("papi.dll")]
        static extern Int16 profi_get_data(byte dataId, UInt16 offset, ref UInt16 pDataLength, IntPtr pData);

        public bool ProfiGetIoData(out byte[] inData, UInt16 offset, int maxDataLen = 256)
        {
            return (ProfiGetData(128, out inData, offset, maxDataLen) == 0);
        }

        static byte[] _saveData = new byte[256];

        private static bool CompData(byte[] d1, byte[] d2, int len)
        {
            for (int i = 0; i < len; i++)
            {
                if (d1[i] != d2[i])
                    return false;
            }
            return true;
        }

        private static bool _isIgnored;
        public static Int16 ProfiGetData(byte dataId, out byte[] inData, int offset, int maxDataLen = 256)
        {
            bool rcvIgnoreEnabled = true;

            // The unmanaged buffer is fixed at 256 bytes, so maxDataLen must not exceed 256.
            IntPtr ptrData = Marshal.AllocHGlobal(256);

            Int16 retVal;
            try
            {
                UInt16 len = (UInt16)maxDataLen;

                retVal = profi_get_data(dataId, (UInt16)offset, ref len, ptrData);

                inData = new Byte[len];
                Marshal.Copy(ptrData, inData, 0, len);

                if (rcvIgnoreEnabled)
                {
                    _isIgnored = false;
                    inData.CopyTo(_saveData, 0);
                }
                else
                {
                    _isIgnored = true;
                }
            }
            finally
            {
                Marshal.FreeHGlobal(ptrData);
            }

            CheckDpResult(retVal);
            return retVal;
        }


        /// <summary>
        /// Return codes 0 and 1 are treated as normal; only larger ones are logged as errors.
        /// </summary>
        static void CheckDpResult(Int16 retVal)
        {
            if (retVal > 1)
                DebugWriteLine("FEHLER beim API-Aufruf!");
        }

        #region Debug
        public static void DebugInfo(ReceiveBlock descriptionBlock)
        {
            if (descriptionBlock.Result > 1)
                DebugWriteLine($"profi_rcv_con_ind: Bad result {descriptionBlock.Result}");
        }

        private static void PrintObj(object obj, Byte[] reqData)
        {
        }

        private static void DebugWriteLine(string msg)
        {
            Info.WriteLine($"[{DateTime.Now:hh:mm:ss.fff}] ProfibusApi: " + msg);
        }
        private static void DebugWriteBorderLine()
        {
            DebugWriteLine("-----------------------------");
        }
        #endregion
    }

    /// <summary>
    /// One service exchange: driver return code, service descriptor, received payload (null when
    /// nothing was received) and a success flag.
    /// </summary>
    public class ReceiveBlock
    {
        public ReceiveBlock(Int16 result, TProfiServiceDescr sdb, Byte[] data)
        {
            Result = result;
            Sdb = sdb;
            Data = data;
        }
        public ReceiveBlock()
        {
        }

        public TProfiServiceDescr Sdb { get; set; }
        public Byte[] Data { get; set; }
        public Int16 Result { get; set; }
        public bool Success { get; set; }
    }
}
