/*
 * Maps a native HART modem driver into C#: byte and handle constants, structs laid out like the
 * native ones, and P/Invoke entry points, plus a string helper and the Windows millisecond timer.
 * BHDrv_OpenChannel yields an Int32 channel handle, which the configuration, connect, command,
 * callback and cyclic functions take. FetchConnection, IsServiceCompleted and FetchConfirmation
 * instead take an Int32 service handle. The Put and Pick functions write and read typed values at
 * byte offsets inside buffers passed by ref to their first byte.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.Hart.Driver
{
    // ***************************************************
    // * Constants of the HartDLL as found in HartDLL.h *
    // ***************************************************
    static class HartDLL
    {
        /// <summary>
        /// -1 marks an invalid handle of either kind. Both kinds are Int32, matching what
        /// BHDrv_OpenChannel and the connect and Do functions return.
        /// </summary>
        public const Int32 INVALIDchannelHandle = -1;
        public const Int32 INVALIDserviceHandle = -1;
        /// <summary>
        /// Native flags travel as single bytes, so true and false are the byte values 1 and 0. A C#
        /// bool would not marshal as one byte by default.
        /// </summary>
        public const byte BABOOLtrue = 1;
        public const byte BABOOLfalse = 0;
        public const byte BABITset = 1;
        public const byte BABITclear = 0;
        public const byte SLVprim = 0;
        public const byte SLVscnd = 1;
        /// <summary>
        /// These constants are UInt32 while T_strConfiguration.Baudrate is Int32, so assigning one
        /// needs an explicit cast. Every listed rate fits in Int32.
        /// </summary>
        public const UInt32 BAUDrate1200 = 1200;
        public const UInt32 BAUDrate2400 = 2400;
        public const UInt32 BAUDrate4800 = 4800;
        public const UInt32 BAUDrate9600 = 9600;
        public const UInt32 BAUDrate19200 = 19200;
        public const UInt32 BAUDrate38400 = 38400;
        public const byte SRVempty = 0;
        public const byte SRVnoDevResp = 1;
        public const byte SRVcommErr = 2;
        public const byte SRVinvalidHandle = 3;
        public const byte SRVinProgress = 4;
        public const byte SRVsuccessful = 5;
        public const byte CHANNELnoWaitForSrv = 0;
        public const byte CHANNELwaitForSrv = 1;
        /// <summary>
        /// These are the values for the endian argument of the 16-bit and wider Put and Pick
        /// functions. HART itself transmits multi-byte values most significant byte first.
        /// </summary>
        public const byte MSBfirst = 0;
        public const byte LSBfirst = 1;
        public const byte SLAVEdisabled = 0;
        public const byte SLAVEenabled = 1;
        /// <summary>
        /// 64 is the HART response code for a command the device does not implement, as it would
        /// appear in a CmdSpecRspCode field.
        /// </summary>
        public const byte HRTrspCodeCmdNotImpl = 64;
        public const byte CYCDATok = 0;
        public const byte CYCDATnoData = 1;
        /// <summary>
        /// This equals the literal SizeConst of T_strCyclicData.BytesOfData, so the two must change
        /// together.
        /// </summary>
        public const byte CYCLIC_DATA_SIZE = 200;

        // ******************************************************
        // * wrappers for dll functions as specified in HartDLL.h*
        // =====================================================
        // * 1. general Channel functions
        // =====================================================
        [DllImport("BaHartDrv75.dll", CharSet = CharSet.Ansi, EntryPoint = "BHDrv_OpenChannel")]
        public static extern Int32 BHDrv_OpenChannel(UInt16 comPort);

        [DllImport("BaHartDrv75.dll", CharSet = CharSet.Ansi, EntryPoint = "BHDrv_CloseChannel")]
        public static extern void BHDrv_CloseChannel(Int32 channel);

        // the configuration structure of a channel
        public struct T_strConfiguration
        {
            /// <summary>
            /// No StructLayout attribute is given, so the struct marshals sequentially with natural
            /// alignment, and field order and types must match the native header. Baudrate takes
            /// offsets 0-3, the other fields follow with no gaps up to RecJabberOctets at 21, and
            /// the size is padded to 24 bytes.
            /// </summary>
            public Int32 Baudrate;
            public byte NumPreambles;
            public byte NumRetries;
            public byte RetryIfBusy;
            public byte InitialMaster;
            public byte AddressingMode;
            public byte DoNotUseRtsDtr;
            public UInt16 AddTimeOut;
            public UInt16 AddGapTime;
            public UInt16 AddRtsOffDelay;
            public byte SendJabberOctet;
            public byte JabberOctet;
            public byte GenParityError;
            public byte ParityErrorPos;
            public byte HartEnabled;
            public byte RecJabberOctets;
        }

        /// <summary>
        /// The struct is passed by ref so the native side can fill it in place. SetConfiguration
        /// takes the same struct, so reading it first and changing single fields leaves the other
        /// fields at their current values.
        /// </summary>
        [DllImport("BaHartDrv75.dll", CharSet = CharSet.Ansi, EntryPoint = "BHDrv_GetConfiguration")]
        public static extern void BHDrv_GetConfiguration(Int32 channel, ref T_strConfiguration pstrConfig);
        // structured argument

        [DllImport("BaHartDrv75.dll", CharSet = CharSet.Ansi, EntryPoint = "BHDrv_SetConfiguration")]
        public static extern void BHDrv_SetConfiguration(Int32 channel, ref T_strConfiguration pstrConfig);
        // structured argument

        // the following structure is used with BHDrv_GetRunTimeInfo only
        public struct T_strRunTimeInfo
        {
            public byte ActualMaster;
            public byte FifoDetected;
            public byte BlockSize;
            public byte Reserved;
        }

        [DllImport("BaHartDrv75.dll", CharSet = CharSet.Ansi, EntryPoint = "BHDrv_GetRunTimeInfo")]
        public static extern void BHDrv_GetRunTimeInfo(Int32 channel, ref T_strRunTimeInfo pstrRunTimeInfo);
        // structured argument

        // following defines the callback event processing
        public delegate void DelHandleServiceEvent(Int32 channel, UInt16 usEvent, Int32 serviceHandle, UInt32 data);

        /// <summary>
        /// Native code calls this delegate, so the caller must keep a managed reference to it until
        /// BHDrv_ClearEventCallback. If the garbage collector frees it first, the native side calls
        /// into a released thunk.
        /// </summary>
        [DllImport("BaHartDrv75.dll", CharSet = CharSet.Ansi, EntryPoint = "BHDrv_RegisterEventCallback")]
        public static extern byte BHDrv_RegisterEventCallback(Int32 channel, DelHandleServiceEvent callback);

        [DllImport("BaHartDrv75.dll", CharSet = CharSet.Ansi, EntryPoint = "BHDrv_ClearEventCallback")]
        public static extern void BHDrv_ClearEventCallback(Int32 channel);


        // ===============================================================
        // * 2. utility functions for parameter transfer to/from strings *
        // ===============================================================

        public static class BaHelpers
        {
            /// <summary>
            /// Replaces every comma with a point: "3,14" becomes "3.14" and "1,234,5" becomes
            /// "1.234.5". An empty string comes back empty, and a null input throws
            /// NullReferenceException.
            /// </summary>
            public static string CommaToPoint(string sIn)
            {
                return sIn.Replace(",", ".");
            }
        }

        // ===================================================
        // * 3. functions for establishing a HART connection *
        // ===================================================
        public static class CAddressingMode
        {
            public const byte LONGAddress = 0;
            public const byte SHORTAddress = 2;
        }

        /// <summary>
        /// This function takes the address as one byte. The three connect functions below instead
        /// take a ref to the first byte of a caller-owned array, which is pinned only for the
        /// duration of the call.
        /// </summary>
        [DllImport("BaHartDrv75.dll", CharSet = CharSet.Ansi, EntryPoint = "BHDrv_ConnectByAddr")]
        public static extern Int32 BHDrv_ConnectByAddr(Int32 channel, byte address, byte qos, byte numRetries);

        [DllImport("BaHartDrv75.dll", CharSet = CharSet.Ansi, EntryPoint = "BHDrv_ConnectByShortTag")]
        public static extern Int32 BHDrv_ConnectByShortTag(Int32 channel, ref byte dataRef, byte qos, byte numRetries);

        [DllImport("BaHartDrv75.dll", CharSet = CharSet.Ansi, EntryPoint = "BHDrv_ConnectByLongTag")]
        public static extern Int32 BHDrv_ConnectByLongTag(Int32 channel, ref byte dataRef, byte qos, byte numRetries);

        [DllImport("BaHartDrv75.dll", CharSet = CharSet.Ansi, EntryPoint = "BHDrv_ConnectByUniqueID")]
        public static extern Int32 BHDrv_ConnectByUniqueID(Int32 channel, ref byte dataRef, byte qos, byte numRetries);

        // the structure for fetching information of an established connection
        public struct T_strConnection
        {
            /// <summary>
            /// With natural alignment the layout is: eight device bytes at 0-7, result bytes at
            /// 8-13, CfgChCount at 14, ExtManuID at 18, ExtLabDistID at 20, and BytesOfUniqueID at
            /// 24-28, padded to 30 bytes.
            /// </summary>
            public byte ManuId;
            public byte DevId;
            public byte NumPreambles;
            public byte CmdRevNum;
            public byte SpecRevCode;
            public byte SwRev;
            public byte HwRev;
            public byte HartFlags;

            public byte SrvResultCode;
            public byte CmdSpecRspCode;
            public byte DevStatus;
            public byte UsedRetries;
            public byte DeviceInBurstMode;
            public byte ExtDevStatus;
            public UInt16 CfgChCount;
            public byte MinNumPreambs;
            public byte MaxNumDVs;
            public UInt16 ExtManuID;
            public UInt16 ExtLabDistID;
            public byte EDevProfile;
            public byte Reserved;
            /// <summary>
            /// ByValArray embeds exactly five bytes, the length of a HART unique ID. An array of
            /// another length set here makes marshalling throw.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
            public byte[] BytesOfUniqueID;
        }

        [DllImport("BaHartDrv75.dll", CharSet = CharSet.Ansi, EntryPoint = "BHDrv_FetchConnection")]
        public static extern void BHDrv_FetchConnection(Int32 serviceHandle, ref T_strConnection pstrConnData);
        // structured argument

        // ================================================================
        // * 4. functions for executing commands and fetching associated  *
        // *    confirmations                                               *
        // ================================================================
        // - the confirmation structure T_strConfirmation
        public struct T_strConfirmation
        {
            /// <summary>
            /// With natural alignment: six bytes at 0-5, SrvDuration at 6, AppKey at 8, ExtCommand
            /// at 12, Reserved at 14, DataLen at 15, and BytesOfData at 16-270, padded to 272
            /// bytes. Retyping or reordering a field shifts every later offset.
            /// </summary>
            public byte Cmd;
            public byte CmdSpecRspCode;
            public byte DeviceStatus;
            public byte SrvResultCode;
            public byte UsedRetries;
            public byte DeviceBursting;
            public Int16 SrvDuration;
            public Int32 AppKey;
            public UInt16 ExtCommand;
            public byte Reserved;
            public byte DataLen;
            /// <summary>
            /// A BytesOfData array passed in must have exactly 255 elements, or marshalling throws.
            /// A byte-sized DataLen can count every one of them.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 255)]
            public byte[] BytesOfData;
        }

        /// <summary>
        /// command is a byte, so only command numbers 0-255 fit here; DoExtCmd takes a UInt16.
        /// appKey is UInt32 here but T_strConfirmation.AppKey is Int32. The bits are the same, so a
        /// key above 2147483647, such as 0xFFFFFFFF, reads as negative (-1) there.
        /// </summary>
        [DllImport("BaHartDrv75.dll", CharSet = CharSet.Ansi, EntryPoint = "BHDrv_DoCommand")]
        public static extern Int32 BHDrv_DoCommand(Int32 channel, byte command, byte qos, ref byte dataRef, byte dataLen,
            UInt32 appKey, ref byte bytesUniqueID);

        [DllImport("BaHartDrv75.dll", CharSet = CharSet.Ansi, EntryPoint = "BHDrv_DoExtCmd")]
        public static extern Int32 BHDrv_DoExtCmd(Int32 channel, UInt16 extCmd, byte qos, ref byte dataRef, byte dataLen,
            UInt32 appKey, ref byte bytesUniqueID);

        [DllImport("BaHartDrv75.dll", CharSet = CharSet.Ansi, EntryPoint = "BHDrv_DoBurstCommand")]
        public static extern Int32 BHDrv_DoBurstCommand(Int32 channel, byte command, ref byte dataRef, byte dataLen,
            UInt32 appKey, ref byte bytesUniqueID, byte invertMaster);

        [DllImport("BaHartDrv75.dll", CharSet = CharSet.Ansi, EntryPoint = "BHDrv_IsServiceCompleted")]
        public static extern byte BHDrv_IsServiceCompleted(Int32 serviceHandle);

        [DllImport("BaHartDrv75.dll", CharSet = CharSet.Ansi, EntryPoint = "BHDrv_FetchConfirmation")]
        public static extern void BHDrv_FetchConfirmation(Int32 serviceHandle, ref T_strConfirmation pstrConfData);
        // structured argument

        // - generic data buffer structure T_strDataBuffer for data transfer
        public struct T_strDataBuffer
        {
            /// <summary>
            /// DataLen sits at offset 0 and the 255 data bytes at 1-255, making 256 bytes in all.
            /// </summary>
            public byte DataLen;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 255)]
            public byte[] BytesOfData;
        }

        /// <summary>
        /// offset is a byte, so a value can start at 0-255, and the buffer behind dataRef must
        /// reach offset plus the value's width. In a 255-byte BytesOfData, the last 4-byte value
        /// fits at offset 251 (bytes 251-254).
        /// </summary>
        [DllImport("BaHartDrv75.dll", CharSet = CharSet.Ansi, EntryPoint = "BHDrv_PutInt8")]
        public static extern void BHDrv_PutInt8(byte data, byte offset, ref byte dataRef);

        [DllImport("BaHartDrv75.dll", CharSet = CharSet.Ansi, EntryPoint = "BHDrv_PutInt16")]
        public static extern void BHDrv_PutInt16(UInt16 data, byte offset, ref byte dataRef, byte endian);

        [DllImport("BaHartDrv75.dll", CharSet = CharSet.Ansi, EntryPoint = "BHDrv_PutInt24")]
        public static extern void BHDrv_PutInt24(UInt32 data, byte offset, ref byte dataRef, byte endian);

        [DllImport("BaHartDrv75.dll", CharSet = CharSet.Ansi, EntryPoint = "BHDrv_PutInt32")]
        public static extern void BHDrv_PutInt32(UInt32 data, byte offset, ref byte dataRef, byte endian);

        [DllImport("BaHartDrv75.dll", CharSet = CharSet.Ansi, EntryPoint = "BHDrv_PutFloat")]
        public static extern void BHDrv_PutFloat(float data, byte offset, ref byte dataRef, byte endian);

        [DllImport("BaHartDrv75.dll", CharSet = CharSet.Ansi, EntryPoint = "BHDrv_PutDouble")]
        public static extern void BHDrv_PutDouble(double data, byte offset, ref byte dataRef, byte endian);

        /// <summary>
        /// HART packed ASCII stores four 6-bit characters in three bytes, so an 8-character tag
        /// takes 6 bytes.
        /// </summary>
        [DllImport("BaHartDrv75.dll", CharSet = CharSet.Ansi, EntryPoint = "BHDrv_PutPackedASCII")]
        public static extern void BHDrv_PutPackedASCII(StringBuilder sb, byte dataLen, byte offset, ref byte dataRef);

        [DllImport("BaHartDrv75.dll", CharSet = CharSet.Ansi, EntryPoint = "BHDrv_PutOctets")]
        public static extern void BHDrv_PutOctets(ref byte dataSource, byte dataLen, byte offset, ref byte dataDestination);

        [DllImport("BaHartDrv75.dll", CharSet = CharSet.Ansi, EntryPoint = "BHDrv_PutString")]
        public static extern void BHDrv_PutString(StringBuilder sb, byte dataLen, byte offset, ref byte dataDestination);

        [DllImport("BaHartDrv75.dll", CharSet = CharSet.Ansi, EntryPoint = "BHDrv_PickInt8")]
        public static extern byte BHDrv_PickInt8(byte offset, ref byte dataRef);

        [DllImport("BaHartDrv75.dll", CharSet = CharSet.Ansi, EntryPoint = "BHDrv_PickInt16")]
        public static extern UInt16 BHDrv_PickInt16(byte offset, ref byte dataRef, byte endian);

        [DllImport("BaHartDrv75.dll", CharSet = CharSet.Ansi, EntryPoint = "BHDrv_PickInt24")]
        public static extern UInt32 BHDrv_PickInt24(byte offset, ref byte dataRef, byte endian);

        [DllImport("BaHartDrv75.dll", CharSet = CharSet.Ansi, EntryPoint = "BHDrv_PickInt32")]
        public static extern UInt32 BHDrv_PickInt32(byte offset, ref byte dataRef, byte endian);

        [DllImport("BaHartDrv75.dll", CharSet = CharSet.Ansi, EntryPoint = "BHDrv_PickFloat")]
        public static extern float BHDrv_PickFloat(byte offset, ref byte dataRef, byte endian);

        [DllImport("BaHartDrv75.dll", CharSet = CharSet.Ansi, EntryPoint = "BHDrv_PickDouble")]
        public static extern double BHDrv_PickDouble(byte offset, ref byte dataRef, byte endian);

        /// <summary>
        /// With CharSet.Ansi, a StringBuilder is marshalled as a native buffer sized by its
        /// Capacity and copied back after the call. Its Capacity must therefore be at least
        /// stringLen before calling.
        /// </summary>
        [DllImport("BaHartDrv75.dll", CharSet = CharSet.Ansi, EntryPoint = "BHDrv_PickPackedASCII")]
        public static extern void BHDrv_PickPackedASCII(StringBuilder sb, byte stringLen, byte offset,
            ref byte dataRef);

        [DllImport("BaHartDrv75.dll", CharSet = CharSet.Ansi, EntryPoint = "BHDrv_PickString")]
        public static extern void BHDrv_PickString(StringBuilder sb, byte stringLen, byte offset, ref byte dataRef);

        /// <summary>
        /// The destination comes first here, unlike BHDrv_PutOctets, where the source is the first
        /// argument.
        /// </summary>
        [DllImport("BaHartDrv75.dll", CharSet = CharSet.Ansi, EntryPoint = "BHDrv_PickOctets")]
        public static extern void BHDrv_PickOctets(ref byte dataDestination, byte numOctets, byte offset, ref byte dataSource);


        // ==========================================
        // * 5. Package for slave op mode functions *
        // ==========================================
        public static class CFrameDetail
        {
            /// <summary>
            /// Each constant is a separate bit, so they can be combined with | and tested with
            /// &amp;. 0x03 means both bits are set.
            /// </summary>
            public const byte GAPtimeOutBit = 0x01;
            public const byte CLIENTtxBit = 0x02;
        }

        [DllImport("BaHartDrv75.dll", CharSet = CharSet.Ansi, EntryPoint = "BHDrv_SendAnyData")]
        public static extern Int32 BHDrv_SendAnyData(Int32 channel, ref byte dataRef, byte dataLen);

        [DllImport("BaHartDrv75.dll", CharSet = CharSet.Ansi, EntryPoint = "BHDrv_IsSendClear")]
        public static extern byte BHDrv_IsSendClear(Int32 channel);


        // ========================
        // * 6. Package for usage *
        // ========================
        [DllImport("BaHartDrv75.dll", CharSet = CharSet.Ansi, EntryPoint = "BHDrv_ValidateLicense")]
        public static extern void BHDrv_ValidateLicense(StringBuilder userName, StringBuilder license);

        // ===================================================================
        // * 7. functions of the integrated cyclical telegram retrieval mux  *
        // * and processing service                                           *
        // ===================================================================
        [DllImport("BaHartDrv75.dll", CharSet = CharSet.Ansi, EntryPoint = "BHDrv_CycSrvStart")]
        public static extern void BHDrv_CycSrvStart(Int32 channel);

        [DllImport("BaHartDrv75.dll", CharSet = CharSet.Ansi, EntryPoint = "BHDrv_CycSrvStop")]
        public static extern void BHDrv_CycSrvStop(Int32 channel);

        // the cyclic data structure
        public struct T_strCyclicData
        {
            /// <summary>
            /// The sequential layout puts TimeStamp at 0-3, four bytes at 4-7 and BytesOfData at
            /// 8-207, 208 bytes in all. The array must have exactly 200 elements when passed in.
            /// </summary>
            public Int32 TimeStamp;
            public byte Cmd;
            public byte CmdSpecRspCode;
            public byte DeviceStatus;
            public byte DataLen;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 200)]
            public byte[] BytesOfData;
        }

        [DllImport("BaHartDrv75.dll", CharSet = CharSet.Ansi, EntryPoint = "BHDrv_CycSrvGetData")]
        public static extern byte BHDrv_CycSrvGetData(Int32 channel, ref T_strCyclicData pstrCyclicData);
        // structured argument

        public delegate void DelSubscribeCyclicData(ref T_strCyclicData rstrCyclicData);


        /// <summary>
        /// The same rule applies as for BHDrv_RegisterEventCallback: the delegate must stay
        /// referenced from managed code until BHDrv_CycSrvUnregister.
        /// </summary>
        [DllImport("BaHartDrv75.dll", CharSet = CharSet.Ansi, EntryPoint = "BHDrv_CycSrvRegisterCB")]
        public static extern byte BHDrv_CycSrvRegisterCB(Int32 channel, DelSubscribeCyclicData callback);

        [DllImport("BaHartDrv75.dll", CharSet = CharSet.Ansi, EntryPoint = "BHDrv_CycSrvUnregister")]
        public static extern byte BHDrv_CycSrvUnregister(Int32 channel);


        // ================================
        // * 8. Setting Slave parameters  *
        // ================================
        public static class CSlaveParamID
        {
            public const UInt16 PORTERR = 1000;   // UInt16 reading
            public const UInt16 CONFIG = 50000;  // T_strConfiguration structure
            public const UInt16 DYNAMIC = 50001;  // T_strRunTimeInfo structure
            public const UInt16 MESSAGE = 51000;  // string with max 32 characters
            public const UInt16 STAG = 51001;  // string with max 8 character
        }

        // ============================================
        // *9. utilities function for using time stamps *
        // ============================================
        public static class CWinAPI
        {
            /// <summary>
            /// The value is in milliseconds and wraps to 0 after 2^32 ms, about 49.7 days.
            /// Unchecked UInt32 subtraction still gives the elapsed time across the wrap; for
            /// example, 5 - 4294967291 = 10.
            /// </summary>
            [DllImport("winmm.dll", CharSet = CharSet.Ansi, EntryPoint = "timeGetTime")]
            public static extern UInt32 timeGetTime();    // time ticks since startup in windows
        }
    }
}
