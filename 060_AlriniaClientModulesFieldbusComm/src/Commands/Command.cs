/*
 * Wraps each numbered command in a lazily created per-type singleton and runs it against the
 * driver through one shared HartApi instance. A caller gets Command<T>.Instance and awaits
 * ExecuteAsync. That call waits on the HartApi ready event, then checks the connection and resets
 * the shared CommandInfo. It then runs BeforeExecute, the native driver call (Execute) and
 * AfterExecute on a pool thread. The final result is always written to CommandInfo and reported
 * through OnCommandCompleted. Subclasses supply the request bytes and decode the response, using
 * the string and byte helpers at the end.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Hart.Driver;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.Hart.Commands
{
    /// <summary>
    /// The self-referencing constraint gives each concrete command its own static _lock and
    /// _instance, so Command001 and Command002 hold separate singletons.
    /// </summary>
    public class Command<T> : ICommand
        where T : Command<T>
    {
        /// <summary>
        /// Guards only the first creation of _instance for this T.
        /// </summary>
        private static readonly object _lock = new object();
        private static T _instance = null;
        protected HartApi HartApi;
        protected CommandInfo CommandInfo;
        /// <summary>
        /// One 255-byte request buffer is created once and reused for every execution;
        /// BeforeExecute overrides fill it from index 0.
        /// </summary>
        protected byte[] RequestBytes;
        /// <summary>
        /// Number of valid bytes in RequestBytes. BaseExecuteAsync sets it to 0 before each run, so
        /// a command without a BeforeExecute override sends an empty request.
        /// </summary>
        protected byte RequestBytesCount;
        protected object CommandParameter;

        /// <summary>
        /// On first access this creates and initialises the instance. Every later access calls
        /// Refresh first and then returns the same object.
        /// </summary>
        public static T Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (_lock)
                    {
                        if (_instance == null)
                        {
                            // The object is created without running a constructor or field
                            // initialisers, so Init is the only place its fields and lists get set
                            // up.
                            var instance = (T)FormatterServices.GetUninitializedObject(typeof(T));
                            if (instance != null)
                            {
                                // _instance is assigned before Init runs, because Init reads
                                // Command<T>.Instance; the null check above then sees non-null,
                                // so no recursion occurs.
                                _instance = instance;
                                _instance.Init();
                            }
                        }
                    }
                }
                else
                {
                    _instance.Refresh();
                }
                return _instance;
            }
        }

        /// <summary>
        /// Binds to the shared HartApi and its CommandInfo and allocates the request buffer. It
        /// then gives the instance fresh, empty value lists, which subclass Init overrides fill
        /// after calling base.Init.
        /// </summary>
        protected virtual void Init()
        {
            if (HartApi == null)
            {
                HartApi = HartApi.Instance;
                CommandInfo = HartApi.CommandInfo;
            }

            if (RequestBytes == null)
            {
                RequestBytes = new byte[255];
            }
            // Reading Instance here finds _instance already set, so it takes the Refresh branch;
            // Refresh therefore already runs once during the first creation.
            Command<T>.Instance.CommandValuesIn = new List<CommandValue>();
            Command<T>.Instance.CommandValuesOut = new List<CommandValue>();
        }

        protected virtual void Refresh()
        {
        }
        
        public byte CommandId { get; protected set; }
        public string Description { get; protected set; }
        
        public List<CommandValue> CommandValuesIn { get; protected set; }
        public List<CommandValue> CommandValuesOut { get; protected set; }

        /// <summary>
        /// When true, the check that every input has a non-empty Value is skipped.
        /// </summary>
        public bool IgnoreEmptyInputs { get; set; }
        /// <summary>
        /// When true, a CommandWithoutInput result is turned into Ok and the output copying into
        /// CommandInfo is skipped.
        /// </summary>
        public bool IfEmptyInputsDoNothing { get; set; }

        /// <summary>
        /// Returns CommandIsStillExecuting if the ready event is not signalled within one second;
        /// otherwise it stores the parameter on the singleton and runs the shared pipeline.
        /// </summary>
        public async Task<Result> ExecuteAsync(object commandParameter = null)
        {
            if (WaitForCommandIsReadyToExecute() != Result.Ok)
            {
                return Result.CommandIsStillExecuting;
            }

            Command<T>.Instance.CommandParameter = commandParameter;

            return await BaseExecuteAsync();
        }

        /// <summary>
        /// Blocks the calling thread for up to 1000 ms on the shared HartApi event, so one event
        /// gates every command type, not just this one.
        /// </summary>
        public static Result WaitForCommandIsReadyToExecute()
        {
            if (!HartApi.Instance.CommandIsReadyToExecuteAutoEvent.WaitOne(1000))
            {
                return Result.CommandIsStillExecuting;
            }
            return Result.Ok;
        }

        protected async Task<Result> BaseExecuteAsync()
        {
            // This path returns before ExecuteAsyncTask, so OnCommandCompleted is not called. The
            // event is set here so the next WaitForCommandIsReadyToExecute can succeed.
            if (HartApi.ConnectionInfo.Status != ConnectionStatus.IsConnected)
            {
                CommandInfo.Result = Result.CommandWithoutConnection;
                HartApi.Instance.CommandIsReadyToExecuteAutoEvent.Set();
                return CommandInfo.Result;
            }

            // init
            CommandInfo.CommandId = CommandId;
            CommandInfo.Description = Description;
            CommandInfo.ResponseBytes = null;
            CommandInfo.CommandValuesIn.Clear();
            CommandInfo.CommandValuesOut.Clear();

            // Must be reset before BeforeExecute, which sets the real length for commands that
            // send data.
            RequestBytesCount = 0;

            CommandInfo.Status = CommandStatus.IsExecuting;

            return await ExecuteAsyncTask();
        }

        /// <summary>
        /// Runs the steps in a fixed order, where each step runs only if the previous result is Ok:
        /// BeforeExecute, then the empty-input check, then Execute, then AfterExecute. Because res
        /// is captured by the lambda, the value set on the pool thread is what the finally block
        /// records.
        /// </summary>
        private async Task<Result> ExecuteAsyncTask()
        {
            Result res = Result.Unknown;

            try
            {
            await Task.Run(() =>
            {
                WriteLog($"Kommando: {CommandId} ({Description})");

                res = BeforeExecute();

                if (res == Result.Ok)
                {
                    var strRequest = Converter.StrFromBytes(RequestBytes, RequestBytesCount);
                    WriteLog("Request : " + strRequest);

                    // A single input with a null or empty Value stops the run before the driver is
                    // called.
                    if (CommandValuesIn != null && !IgnoreEmptyInputs)
                    {
                        foreach (var value in CommandValuesIn)
                        {
                            if (string.IsNullOrEmpty(value.Value))
                            {
                                res = Result.CommandWithoutInput;
                                break;
                            }
                        }
                    }
                }
                if (res == Result.Ok)
                {
                    res = Execute();
                }

                // ResponseBytes is still null here when Execute did not run or received no data.
                WriteLog("Response: " + Converter.StrFromBytes(CommandInfo.ResponseBytes, -1));

                if (res == Result.Ok)
                {
                    res = AfterExecute();
                }

                // The early return leaves CommandInfo's value lists empty, since they were cleared
                // in BaseExecuteAsync.
                if (res == Result.CommandWithoutInput && IfEmptyInputsDoNothing)
                {
                    res = Result.Ok;
                    return;
                }

                if (Command<T>.Instance.CommandValuesIn != null)
                {
                    CommandInfo.CommandValuesIn.AddRange(Command<T>.Instance.CommandValuesIn);
                }
                CommandInfo.CommandValuesOut.AddRange(Command<T>.Instance.CommandValuesOut);
            });
            }
            catch (Exception)
            {
                // A command that threw is not reported as Ok to the completion listeners.
                res = Result.Unknown;
                throw;
            }
            finally
            {
                // Runs on success, on every failure result and on exceptions, so listeners always
                // get exactly one completion call per run that reached this method.
                CommandInfo.Result = res;
                HartApi.OnCommandCompleted(res);
            }

            return res;
        }

        private Result Execute()
        {
            HartApi.Instance.InvokeDataLogItemEvent(
                new DataLogItem(CommandInfo.CommandId, "Request", Result.Ok.ToString(), RequestBytes, RequestBytesCount, 0)
            );

            // execute
            HartApi.HandleOfService = HartDLL.BHDrv_DoCommand(
                HartApi.HandleOfChannel, CommandInfo.CommandId, 1, ref RequestBytes[0], RequestBytesCount, 0, ref HartApi.HartConnection.BytesOfUniqueID[0]);

            // A service handle of -1 means the driver did not accept the request; no confirmation
            // is fetched, and ResponseBytes stays null.
            if (HartApi.HandleOfService == -1)
            {
                return Result.ServiceRejected; //(from BHDrv_DoCommand)
            }
            // The confirmation is written into the shared HartApi.HartConfirmation, and its status
            // fields are copied into CommandInfo right after.
            HartDLL.BHDrv_FetchConfirmation(HartApi.HandleOfService, ref HartApi.HartConfirmation);
            var responseLength = HartApi.HartConfirmation.DataLen;

            CommandInfo.DeviceStatus = HartApi.HartConfirmation.DeviceStatus;
            CommandInfo.CmdSpecRspCode = HartApi.HartConfirmation.CmdSpecRspCode;
            CommandInfo.SrvResultCode = HartApi.HartConfirmation.SrvResultCode;
            CommandInfo.SrvDuration = HartApi.HartConfirmation.SrvDuration;

            // Response data is copied only for service result code 5 with a non-zero length; any
            // other case leaves ResponseBytes null for AfterExecute.
            if (HartApi.HartConfirmation.SrvResultCode == 5 && responseLength > 0)
            {
                CommandInfo.ResponseBytes = new byte[responseLength];
                Array.Copy(HartApi.HartConfirmation.BytesOfData, CommandInfo.ResponseBytes, responseLength);
            }

            var flags = CommandInfo.DeviceStatus;
            // Spreads DeviceStatus into Command999 outputs 0–7, least significant bit first. For
            // example, 0x05 gives "1","0","1","0","0","0","0","0".
            for (int i = 0; i < 8; i++)
            {
                Command999.Instance.CommandValuesOut[i].Value = $"{(flags & 0x01)}";
                flags >>= 1;
            }

            Result res = HartApi.ConvertResultFromService(HartApi.HartConfirmation.SrvResultCode);
            // Any non-zero command-specific response code overrides the converted service result,
            // so AfterExecute is then skipped.
            if (CommandInfo.CmdSpecRspCode != 0)
            {
                res = Result.ResponseError;
            }

            HartApi.Instance.InvokeDataLogItemEvent(
                new DataLogItem(CommandInfo.CommandId, "Response", res.ToString(), CommandInfo.ResponseBytes)
            );

            return res;
        }

        protected virtual Result BeforeExecute()
        {
            return Result.Ok;
        }

        protected virtual Result AfterExecute()
        {
            return Result.Ok;
        }

        /// <summary>
        /// Decodes strLength packed-ASCII characters starting at the referenced byte. ToString(0,
        /// strLength) needs the driver to have filled at least that many characters.
        /// </summary>
        protected string StrAsciiFromBytes(ref byte bytes, byte strLength)
        {
            var buf = new StringBuilder(strLength);
            HartDLL.BHDrv_PickPackedASCII(buf, strLength, 0, ref bytes);
            return buf.ToString(0, strLength);
        }

        protected string StrStringFromBytes(ref byte bytes, byte strLength)
        {
            var buf = new StringBuilder(strLength);
            HartDLL.BHDrv_PickString(buf, strLength, 0, ref bytes);
            return buf.ToString();
        }

        /// <summary>
        /// Reads a 24-bit value with the day in the top byte, the month in the middle byte and
        /// years since 1900 in the low byte. For example, 0x0F0364 gives "15-3-2000".
        /// </summary>
        protected string StrDateFromBytes(ref byte bytes)
        {
            uint intDate = HartDLL.BHDrv_PickInt24(0, ref bytes, 0);

            uint dd = (intDate >> (2 * 8)) & 0xFF;
            uint mm = (intDate >> (1 * 8)) & 0xFF;
            uint yy = (intDate >> (0 * 8)) & 0xFF;
            yy += 1900;
            return $"{dd}-{mm}-{yy}";
        }

        protected string StrInt16FromBytes(ref byte bytes)
        {
            return $"{ HartDLL.BHDrv_PickInt16(0, ref bytes, 0)}";
        }

        protected string StrInt32FromBytes(ref byte bytes)
        {
            return $"{ HartDLL.BHDrv_PickInt32(0, ref bytes, 0)}";
        }

        /// <summary>
        /// "F" formatting follows the current culture's default decimal digits and decimal
        /// separator.
        /// </summary>
        protected string StrFloatFromBytes(ref byte bytes)
        {
            return $"{ HartDLL.BHDrv_PickFloat(0, ref bytes, 0):F}";
        }

        /// <summary>
        /// The text is padded with spaces or cut to exactly strLength characters, and upper-cased
        /// when not empty. For example, "abc" with length 6 becomes "ABC   ". Empty text becomes
        /// spaces.
        /// </summary>
        protected void StrAsciiToBytes(string text, byte strLength, ref byte bytes)
        {
            var buf = new StringBuilder();
            if (string.IsNullOrEmpty(text))
            {
                buf.Append(" ".PadRight(strLength));
            }
            else if (text.Length > strLength)
            {
                buf.Append(text.Substring(0, strLength).ToUpper());
            }
            else
            {
                buf.Append(text.PadRight(strLength).ToUpper());
            }
            HartDLL.BHDrv_PutPackedASCII(buf, strLength, 0, ref bytes); 
        }

        /// <summary>
        /// Pads or cuts the text like StrAsciiToBytes but keeps its case. It then zeroes bytes
        /// offset+len up to offset+strLength-1, so everything past the text ends as 0. For example,
        /// "AB" with length 5 ends in three zero bytes; empty text zeroes all five.
        /// </summary>
        public void StrStringToBytes(string text, byte strLength, byte[] bytes, int offset)
        {
            var buf = new StringBuilder();
            int len = string.IsNullOrEmpty(text) ? 0 : text.Length;
            if (string.IsNullOrEmpty(text))
            {
                buf.Append(" ".PadRight(strLength));
            }
            else if (text.Length > strLength)
            {
                buf.Append(text.Substring(0, strLength));
            }
            else
            {
                buf.Append(text.PadRight(strLength));
            }
            HartDLL.BHDrv_PutString(buf, strLength, 0, ref bytes[offset]);
            //padding rest with ZERO!
            for (int i = len; i < strLength; i++)
            {
                bytes[offset + i] = 0;
            }
        }

        /// <summary>
        /// Accepts "d-m-y" or "d.m.y". Fewer than three parts writes nothing. Unparsable parts
        /// count as 0. "15.03.2000" writes 15, 3, 100. Empty input becomes "0-0-0", so the year
        /// byte is (-1900 &amp; 0xFF) = 148.
        /// </summary>
        protected void StrDateToBytes(string date, byte[] bytes, int offset)
        {
            if (string.IsNullOrEmpty(date))
            {
                date = "0-0-0";
            }
            date = date.Replace(".", "-");
            var strs = date.Split('-');
            if (strs.Length >= 3)
            {
                int.TryParse(strs[0], out int n);
                bytes[offset] = (byte)(n & 0xff);
                int.TryParse(strs[1], out n);
                bytes[offset + 1] = (byte)(n & 0xff);
                int.TryParse(strs[2], out n);
                n -= 1900;
                bytes[offset + 2] = (byte)(n & 0xff);
            }
        }

        /// <summary>
        /// The prefix is removed only when strValue is longer than it and starts with it. "ID42"
        /// with prefix "ID" gives 42, while "ID" alone fails to parse and gives 0.
        /// </summary>
        protected int StrIdToInt(string strValue, string prefix = null)
        {
            int id = 0;
            string number = strValue;
            if (!string.IsNullOrEmpty(prefix) && strValue.Length > prefix.Length && strValue.StartsWith(prefix))
            {
                number = strValue.Substring(prefix.Length);
            }
            int.TryParse(number, out id);
            return id;
        }

        /// <summary>
        /// Non-numeric or out-of-range text such as "300" yields 0.
        /// </summary>
        protected byte StrToByte(string value)
        {
            byte b;
            byte.TryParse(value, out b);
            return b;
        }

        protected int StrToInt(string value)
        {
            int n;
            int.TryParse(value, out n);
            return n;
        }

        /// <summary>
        /// Produces the bits most significant first, so 0x05 becomes "00000101".
        /// </summary>
        protected string StrFromBits(byte value)
        {
            StringBuilder buf = new StringBuilder();
            for (int i = 0; i < 8; i++)
            {
                buf.Append((value & 0x80) > 0 ? "1" : "0");
                value <<= 1;
            }
            return buf.ToString();
        }

        private void WriteLog(string text)
        {
        }
    }
}
