/*
 * Defines small OBEX header wrappers for time, old-style time, type and who values, and a finite
 * state machine, FsmObex, that runs one OBEX session. Commands enter through HandleCommand and
 * reach the active state's HandleGuiCommand. Device telegrams enter through AddSerToFsmObxTelegram
 * and reach HandleAc2ObxTelegram, and outgoing telegrams leave through the AcWriter delegate. Each
 * state moves the machine on by calling SetState, which creates the next state, runs its Enter and
 * rewires progress reporting; Init, Connected and WaitAbortRsp report reached states through
 * HandleStateReached. Every public entry point takes the same lock, and the state handlers run
 * inside that lock.
 */
using FtpCmdCode = Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Commands.FtpCmdCode;
using ObxResponseCode = Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Responses.ObxResponseCode;
#pragma warning disable 436

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;

namespace Alrinia.Common.Service.Renlanix.Ftp.Headers
{
    /// <summary>
    /// The parameterless constructor marks the header as Time, and Data hands the stored byte
    /// sequence through without any conversion.
    /// </summary>
    internal class ObexHeader_Time : ObexHeader
    {
        #region Constructors and Destructors

        public ObexHeader_Time()
        {
            m_HeaderId = ObexHeaderIdEnum.Time;
        }

        /// <summary>
        /// Parses from offset 0, so raw must start at this header's first byte; this constructor
        /// does not set m_HeaderId, so the identifier is whatever Parse reads.
        /// </summary>
        public ObexHeader_Time(byte[] raw)
        {
            Parse(raw, 0);
        }

        #endregion

        #region Properties

        public byte[] Data
        {
            get
            {
                return ValueAsByteSeq;
            }
            set
            {
                ValueAsByteSeq = value;
            }
        }

        #endregion
    }

    /// <summary>
    /// Same pattern as ObexHeader_Time, but the value is read and written as a 32-bit unsigned
    /// integer instead of raw bytes.
    /// </summary>
    internal class ObexHeader_TimeOld : ObexHeader
    {
        #region Constructors and Destructors

        public ObexHeader_TimeOld()
        {
            m_HeaderId = ObexHeaderIdEnum.TimeOld;
        }

        public ObexHeader_TimeOld(byte[] raw)
        {
            Parse(raw, 0);
        }

        #endregion

        #region Properties

        public uint Data
        {
            get
            {
                return ValueAsUInt32;
            }
            set
            {
                ValueAsUInt32 = value;
            }
        }

        #endregion
    }

    /// <summary>
    /// Holds its value as ASCII text with a NUL terminator on the wire.
    /// </summary>
    internal class ObexHeader_Type : ObexHeader
    {
        #region Constructors and Destructors

        public ObexHeader_Type()
        {
            m_HeaderId = ObexHeaderIdEnum.Type;
        }

        public ObexHeader_Type(byte[] raw)
        {
            Parse(raw, 0);
        }

        #endregion

        #region Properties
        public string Data
        {
            get
            {
                // Every stored byte is decoded, without the trailing NUL terminator.
                return System.Text.Encoding.ASCII.GetString(ValueAsByteSeq).TrimEnd('\0');
            }
            set
            {
                // One NUL is appended before encoding, so "text/x" is stored as 7 bytes;
                // Encoding.ASCII turns any non-ASCII character into '?'.
                ValueAsByteSeq = System.Text.Encoding.ASCII.GetBytes(value + "\0");
            }
        }

        #endregion
    }

    /// <summary>
    /// Carries an uninterpreted byte sequence, like ObexHeader_Time.
    /// </summary>
    internal class ObexHeader_Who : ObexHeader
    {
        #region Constructors and Destructors

        public ObexHeader_Who()
        {
            m_HeaderId = ObexHeaderIdEnum.Who;
        }

        public ObexHeader_Who(byte[] raw)
        {
            Parse(raw, 0);
        }

        #endregion

        #region Properties

        public byte[] Data
        {
            get
            {
                return ValueAsByteSeq;
            }
            set
            {
                ValueAsByteSeq = value;
            }
        }

        #endregion
    }

}

namespace Alrinia.Common.Service.Renlanix.Ftp.Fsm
{
    using System;
    using System.Collections.Generic;
    using Alrinia.Common.Service.Renlanix.Ftp.Telegram;

    #region FTP-Engine ObexFSM

    /// <summary>
    /// Pairs the state that was reached with an optional payload; HandleStateReached picks the
    /// event by the state's type and forwards the payload.
    /// </summary>
    internal struct ObexResponse
    {
        internal readonly object State;
        internal readonly object ObexObject;

        internal ObexResponse(object state, object obxObj)
        {
            State = state;
            ObexObject = obxObj;
        }
    }

    //*******************************************

    public sealed class FsmObex
    {
        /// <summary>
        /// EvtInitStateReached and EvtAbortedStateReached are events, while
        /// EvtConnectedStateReached and EvtObexDataProgress are public delegate fields that outside
        /// code can assign or invoke directly; ResetFSM clears all four.
        /// </summary>
        public event EventHandler EvtInitStateReached;
        public EventHandler<ObjectEventArgs> EvtConnectedStateReached;
        public event EventHandler EvtAbortedStateReached;
        public EventHandler<ProgressChangedEventArgs> EvtObexDataProgress;

        /// <summary>
        /// Connected, PerformPut, WaitCmdResponse and WaitAbortRsp count as connected; Init,
        /// WaitRspConnect and WaitRspDisconnect do not. The read is locked so it never sees a
        /// half-finished transition.
        /// </summary>
        public bool IsConnected
        {
            get
            {
                lock (_locker)
                {
                    return _mActiveState is StateObexConnected ||
                           _mActiveState is StateObexPerformPut ||
                           _mActiveState is StateObexWaitCmdResponse ||
                           _mActiveState is StateObexWaitAbortRsp;
                }
            }
        }

        /// <summary>
        /// Upper packet size set by the application; only code in this assembly can read it back.
        /// </summary>
        public ushort ApplicatioMaxPacketLength { internal get; set; }

        /// <summary>
        /// 0 until a connect response carries a ConnectionId header. It is set back to 0 by
        /// ResetFSM and by OnRenlanixIsActiveChanged.
        /// </summary>
        internal uint ConnectionId { get; set; }

        /// <summary>
        /// Set only on a successful connect to the smaller of the application limit and the
        /// device's offer, e.g. 4096 and 1024 give 1024.
        /// </summary>
        internal ushort ActiveConnectionMaxPacketLength { get; set; }

        /// <summary>
        /// Path segments below the root; CommandManager joins them with backslashes, so ["a","b"]
        /// reads as "\a\b\". Both resets replace it with a new empty list.
        /// </summary>
        internal List<string> CurrentWorkingDirectory { get; private set; }

        /// <summary>
        /// Invoked directly by SendToRenlanix for every outgoing telegram, so it must be assigned
        /// before any state sends.
        /// </summary>
        public AcWriteRequestDel AcWriter;

        /// <summary>
        /// Replaced only under _locker, by SetState, ResetFSM or OnRenlanixIsActiveChanged.
        /// </summary>
        private StateObex _mActiveState;

        private readonly object _locker;

        public event EventHandler<IsActiveEventArgs> RenlanixIsActiveChanged;

        /// <summary>
        /// Called from Init.Enter, Connected.Enter and WaitAbortRsp after its transition.
        /// Subscribers run while _locker is held, and the abort event always carries a null payload
        /// because WaitAbortRsp passes none.
        /// </summary>
        internal void HandleStateReached(ObexResponse obxResp)
        {
            lock (_locker)
            {
                if (obxResp.State is StateObexInit && EvtInitStateReached != null)
                {
                    EvtInitStateReached(obxResp.State, EventArgs.Empty);
                }
                else if (obxResp.State is StateObexConnected && EvtConnectedStateReached != null)
                {
                    EvtConnectedStateReached(obxResp.State, new ObjectEventArgs(obxResp.ObexObject));
                }
                else if (obxResp.State is StateObexWaitAbortRsp && EvtAbortedStateReached != null)
                {
                    EvtAbortedStateReached(obxResp.State, new ObjectEventArgs(obxResp.ObexObject));
                }
            }
        }

        /// <summary>
        /// Change State to await the passed Telegram.
        /// Beispiel: SetState(typeof(StateObexWaitRspConnect))
        /// </summary>
        /// <param name="state"></param>
        public void SetState(Type state)
        {
            // Passes no completion args, so entering Connected this way raises the connected event
            // with a null payload.
            SetState(state, null);
        }

        /// <summary>
        /// Order matters: the old state's progress handler is removed first, then the new state is
        /// created and entered, and only then subscribed, so progress raised inside Enter does not
        /// reach EvtObexDataProgress. The lock is reentrant, so a state calling SetState from its
        /// own handler does not block.
        /// </summary>
        internal void SetState(Type newState, AsyncCompletedEventArgs completionArgs)
        {
            lock (_locker)
            {
                DEBUG.WriteLine(newState.Name);
                if (_mActiveState != null)
                {
                    _mActiveState._evtTransferProgress -= OnObexStateProgressEvent;
                }
                // Activator needs a public constructor taking a FsmObex on every state type passed
                // here.
                _mActiveState = (StateObex)Activator.CreateInstance(newState, this);
                _mActiveState.Enter(completionArgs);
                _mActiveState._evtTransferProgress += OnObexStateProgressEvent;
            }
        }

        /// <summary>
        /// Übergibt das empfangene AC-Telegram an die FSM.
        /// Muss von der Schnittstelle für jedes HMI-Telegram aufgerufen werden.
        /// </summary>
        /// <param name="tel"></param>
        public void AddSerToFsmObxTelegram(ObxTelegram tel)
        {
            lock (_locker)
            {
                // The active state may replace itself during this call; the telegram is handled
                // only by the state active on entry.
                _mActiveState.HandleAc2ObxTelegram(tel);
            }
        }

        internal void SendToRenlanix(ObxTelegram tel)
        {
            // Writing under the lock keeps each send in order with the state changes around it.
            lock (_locker)
            {
                AcWriter(tel);
            }
        }

        internal void HandleCommand(ObexCommand obexCmd)
        {
            lock (_locker)
            {
                // Also reentered by Connected for Put, which hands the same command to the newly
                // created PerformPut.
                _mActiveState.HandleGuiCommand(obexCmd);
            }
        }

        public FsmObex()
        {
            // The lock object must exist before ResetFSM and any locked member runs.
            _locker = new object();

            ResetFSM();
        }

        public void ResetFSM()
        {
            // Built directly rather than through SetState, so no Enter runs, no init event is
            // raised and no progress handler is attached to this state.
            _mActiveState = new StateObexInit(this);
            ConnectionId = 0;
            CurrentWorkingDirectory = new List<string>();
            EvtObexDataProgress = null;
            EvtInitStateReached = null;
            EvtConnectedStateReached = null;
            EvtAbortedStateReached = null;
        }

        /// <summary>
        /// Relays a state's progress with that state as sender; nothing is raised when no one
        /// subscribed.
        /// </summary>
        private void OnObexStateProgressEvent(object sender, ProgressChangedEventArgs args)
        {
            lock (_locker)
            {
                if (EvtObexDataProgress != null)
                {
                    EvtObexDataProgress(sender, args);
                }
            }
        }

        /// <summary>
        /// Subscribers are notified first, then the FSM drops back to Init under _locker. Unlike
        /// ResetFSM, event subscribers stay attached, and Enter and the init event do not run.
        /// </summary>
        public void OnRenlanixIsActiveChanged(object sender, IsActiveEventArgs args)
        {
            // Copying the delegate first means a subscriber removed between the null check and the
            // call cannot leave a null to invoke.
            var eh = RenlanixIsActiveChanged;
            if(eh != null)
            {
                eh(sender, args);
            }

            lock (_locker)
            {
                _mActiveState = new StateObexInit(this);
                ConnectionId = 0;
                CurrentWorkingDirectory = new List<string>();
            }
        }
    }

    //*******************************************
    #endregion
}

namespace Alrinia.Common.Service.Renlanix.Ftp.Fsm
{
    using System.ComponentModel;
    using Headers;
    using Telegram;

    #region OBEX FSM - StateObex

    /// <summary>
    /// By default Enter and telegram handling do nothing, so a telegram arriving in a state without
    /// an override, such as Init or Connected, is dropped; unhandled commands are only logged.
    /// </summary>
    internal abstract class StateObex
    {
        public FsmObex FsmObex { get; private set; }

        public StateObex(FsmObex fsmObex)
        {
            FsmObex = fsmObex;
        }

        internal virtual void Enter(AsyncCompletedEventArgs enterArgs)
        {
        }

        internal virtual void HandleAc2ObxTelegram(ObxTelegram tel)
        {
        }

        internal virtual void HandleGuiCommand(ObexCommand obexCmd)
        {
            DEBUG.WriteLine("# HandleGuiCommand ignored");
        }

        /// <summary>
        /// FsmObex attaches its own relay here in SetState and detaches it when the state is
        /// replaced.
        /// </summary>
        internal EventHandler<ProgressChangedEventArgs> _evtTransferProgress;

        internal virtual void OnProgressChanged(object sender, ProgressChangedEventArgs args)
        {
            if (_evtTransferProgress != null)
            {
                _evtTransferProgress(sender, args);
            }
        }
    }

    #endregion

    #region Concrete OBEX FSM states

    #region Fsm - StateObexWaitRspConnect

    /// <summary>
    /// Active between sending the connect request and receiving its response.
    /// </summary>
    internal class StateObexWaitRspConnect : StateObex
    {
        public StateObexWaitRspConnect(FsmObex fsmObex)
            : base(fsmObex)
        {
        }

        internal override void HandleAc2ObxTelegram(ObxTelegram tel)
        {
            // Compares exact types, so a subclass of ObxRspTelegram is also rejected with an
            // exception.
            if (tel.GetType() != typeof(ObxRspTelegram))
            {
                throw new InvalidOperationException("Telegram has invalid type.");
            }

            // The raw bytes are parsed again as a connect response to read the code, packet length
            // and headers.
            var rspTel = new ObxRspFtpConnect(tel.RawData);

            //Datendurchsatz bereits hier in FSM minimieren
            if (rspTel.ResponseCode == ObxResponseCode.Success)
            {
                FsmObex.ActiveConnectionMaxPacketLength = Math.Min(
                    FsmObex.ApplicatioMaxPacketLength, rspTel.MaxObexPacketLength);

                foreach (var hype in rspTel.OptionalHeaders)
                {
                    // Store the ID-Header, of which we need his value as long as our connection exists.
                    if (hype.HeaderId == ObexHeader.ObexHeaderIdEnum.ConnectionId)
                    {
                        // If several ConnectionId headers arrive, the last one wins.
                        FsmObex.ConnectionId = ((ObexHeader_ConnectionId)hype).Data;
                    }
                }

                // Entered without args, so subscribers get the connected event with a null
                // payload.
                FsmObex.SetState(typeof(StateObexConnected));

            }
            else
            {
                // On any other code the machine returns to Init, whose Enter raises the init event
                // before the log line is written.
                FsmObex.SetState(typeof(StateObexInit));
                var sb = new StringBuilder("StateObexWaitRspConnect Obex-Response: ");
                sb.Append(rspTel.ResponseCode.ToString());
                sb.Append(" --> back to INIT state");
                DEBUG.WriteLine(sb.ToString());
            }
        }
    }

    #endregion

    #region Fsm - StateObexInit

    /// <summary>
    /// Accepts only Connect; Cancel is silently ignored and every other command throws.
    /// </summary>
    internal class StateObexInit : StateObex
    {
        public StateObexInit(FsmObex fsmObex)
            : base(fsmObex)
        {
        }

        internal override void Enter(AsyncCompletedEventArgs enterArgs)
        {
            // Runs on every SetState into Init, so each failed connect or finished disconnect
            // notifies the init subscribers.
            FsmObex.HandleStateReached(new ObexResponse(this, null));
        }

        internal override void HandleGuiCommand(ObexCommand obexCmd)
        {
            if (obexCmd.Command == FtpCmdCode.Cancel)
            {
                //Do nothing.
                return;
            }
            if (obexCmd.Command != FtpCmdCode.Connect)
            {
                throw new InvalidOperationException(string.Format("{0} not allowed in Obex-State INIT!", obexCmd.Command));
            }

            // The connect command must carry the request telegram in DataObj; anything else throws
            // before any state change.
            var obexRequestTel = obexCmd.DataObj as ObxReqTelegram;
            if (obexRequestTel == null)
            {
                throw new ArgumentOutOfRangeException("obexCmd", "Invalid Obex-Telegram-Type!");
            }

            // The state switches before the send so the connect response, whenever it is handled,
            // finds WaitRspConnect active.
            FsmObex.SetState(typeof(StateObexWaitRspConnect));
            FsmObex.SendToRenlanix(obexRequestTel);
        }
    }

    #endregion

    #region Fsm - StateObexConnected

    internal class StateObexConnected : StateObex
    {
        public StateObexConnected(FsmObex fsmObex)
            : base(fsmObex)
        {
        }

        internal override void Enter(AsyncCompletedEventArgs enterArgs)
        {
            // Forwards UserState as the payload: the collected bytes after a command, the sent
            // byte count after a put. A Type in UserState, set only by WaitAbortRsp, suppresses
            // the event; Error and Cancelled are never forwarded.
            var userArg = enterArgs != null ? enterArgs.UserState : null;
            if(userArg == null || !(userArg is Type))
            {
                FsmObex.HandleStateReached(new ObexResponse(this, userArg));
            }
        }

        internal override void HandleGuiCommand(ObexCommand obexCmd)
        {
            // These five commands need a ready-made request telegram in DataObj.
            if (obexCmd.Command == FtpCmdCode.Dir ||
                obexCmd.Command == FtpCmdCode.CD ||
                obexCmd.Command == FtpCmdCode.Disconnect ||
                obexCmd.Command == FtpCmdCode.Get ||
                obexCmd.Command == FtpCmdCode.Del)
            {
                var obexRequestTel = obexCmd.DataObj as ObxReqTelegram;
                if (obexRequestTel == null)
                {
                    // Without a telegram the command is dropped and the state stays Connected.
                    return;
                }

                // Disconnect waits in its own state; Dir, CD, Get and Del share WaitCmdResponse.
                if (obexCmd.Command != FtpCmdCode.Disconnect)
                {
                    FsmObex.SetState(typeof(StateObexWaitCmdResponse));
                }
                else
                {
                    FsmObex.SetState(typeof(StateObexWaitRspDisconnect));
                }
                FsmObex.SendToRenlanix(obexRequestTel);
            }
            else if (obexCmd.Command == FtpCmdCode.Put)
            {
                // Put is not sent from here: after the switch, the same command is dispatched
                // again so PerformPut builds and sends the first packet.
                FsmObex.SetState(typeof(StateObexPerformPut));
                FsmObex.HandleCommand(obexCmd);
            }
            else if (obexCmd.Command == FtpCmdCode.Cancel)
            {
                //Do nothing
                return;
            }
            else
            {
                // Any other command, Connect included, throws while connected.
                var sb = new StringBuilder("Obex-Command not supported in state CONNECTED.");
                throw new Exception(sb.ToString());
            }
        }
    }

    #endregion

    #region Fsm - StateObexWaitCmdResponse

    /// <summary>
    /// Waits for the response to Dir, CD, Get or Del and collects body data across Continue
    /// responses.
    /// </summary>
    internal class StateObexWaitCmdResponse : StateObex
    {
        /// <summary>
        /// A new state instance is created per command, so collection always starts empty.
        /// </summary>
        private readonly List<byte> _arrBody;
        private bool _userCancelled;

        public StateObexWaitCmdResponse(FsmObex fsmObex)
            : base(fsmObex)
        {
            _arrBody = new List<byte>();
            _userCancelled = false;
        }

        internal override void HandleGuiCommand(ObexCommand obexCmd)
        {
            if (obexCmd == null)
                throw new ArgumentNullException("obexCmd");

            if (obexCmd.Command == FtpCmdCode.Cancel)
            {
                // Cancel only sets a flag; the abort is sent at the next Continue response.
                _userCancelled = true;
            }
        }

        internal override void HandleAc2ObxTelegram(ObxTelegram tel)
        {
            if (!(tel is ObxRspTelegram))
            {
                throw new InvalidOperationException("tel has invalid type.");
            }

            switch (new ObxRspTelegram(tel.RawData).ResponseCode)
            {
                case ObxResponseCode.Continue:
                    //Niedrigere Komplexität für besser Testen aufgeteilt.
                    {
                        // The chunk is collected before the cancel check, so it counts toward the
                        // running total either way.
                        byte[] arrActBodyData = WaitCmdResponse_Continue(tel);

                        if (_userCancelled)
                        {
                            // Entering WaitAbortRsp sends the abort request, and no further data
                            // is requested.
                            FsmObex.SetState(typeof(StateObexWaitAbortRsp));
                        }
                        else
                        {
                            // Otherwise the next part is requested, and progress reports the
                            // running total with this chunk, e.g. chunks of 500 and 300 report
                            // 500, then 800.
                            var nextTel = new ObxReqFtpGetFinal();
                            FsmObex.SendToRenlanix(nextTel);

                            OnProgressChanged(this,
                                new ProgressChangedEventArgs(_arrBody.Count, arrActBodyData));
                        }
                    }
                    break;

                case ObxResponseCode.Success:
                    // Final part: EndOfBody data is appended, and after any body exists progress
                    // is raised once per remaining header, carrying data only for EndOfBody
                    // headers.
                    var optionalHeaders = new ObxRspTelegram(tel.RawData).OptionalHeaders;
                    byte[] getData = null;
                    if (optionalHeaders != null)
                    {
                        foreach (var header in optionalHeaders)
                        {
                            ObexHeader_EndOfBody endOfBody = null;
                            if (header.HeaderId == ObexHeader.ObexHeaderIdEnum.EndOfBody)
                            {
                                endOfBody = (ObexHeader_EndOfBody)header;
                                _arrBody.AddRange(endOfBody.Data);
                            }

                            if (_arrBody.Count > 0)
                            {
                                getData = _arrBody.ToArray();
                                OnProgressChanged(this,
                                    new ProgressChangedEventArgs(
                                        _arrBody.Count, endOfBody != null? endOfBody.Data : null));
                            }
                        }
                    }

                    {
                        // getData stays null when no body byte arrived, e.g. after CD; it becomes
                        // the connected event's payload.
                        var successArgs = new AsyncCompletedEventArgs(null, false, getData);
                        FsmObex.SetState(typeof(StateObexConnected), successArgs);
                    }

                    break;

                default:
                    // Any other code is logged, then reported as an ObexInvalidResponseException
                    // in the completion args, while the machine returns to Connected.
                    DEBUG.WriteLine(string.Format("WaitCmdResponse_default: response={0}",
                                                    new ObxRspTelegram(tel.RawData).ResponseCode),
                                    System.Diagnostics.TraceLevel.Info);
                    //In this case: response != OBEX_SUCCESS || != OBEX_CONTINUE
                    var evtArgs = new AsyncCompletedEventArgs(new ObexInvalidResponseException(new ObxRspTelegram(tel.RawData).ResponseCode), false, null);
                    FsmObex.SetState(typeof(StateObexConnected), evtArgs); // DIR, CD, ...
                    break;
            }
        }

        /// <summary>
        /// Appends Body and EndOfBody data both to the running total and to a per-call buffer, and
        /// returns only this telegram's part; other headers are ignored.
        /// </summary>
        private byte[] WaitCmdResponse_Continue(ObxTelegram tel)
        {
            List<ObexHeader> optionalHeaders = new ObxRspTelegram(tel.RawData).OptionalHeaders;
            var lstBuffer = new List<byte>();
            foreach (var header in optionalHeaders)
            {
                if (header.HeaderId == ObexHeader.ObexHeaderIdEnum.Body)
                {
                    _arrBody.AddRange(((ObexHeader_Body)header).Data);
                    lstBuffer.AddRange(((ObexHeader_Body)header).Data);
                }
                else if (header.HeaderId == ObexHeader.ObexHeaderIdEnum.EndOfBody)
                {
                    _arrBody.AddRange(((ObexHeader_EndOfBody)header).Data);
                    lstBuffer.AddRange(((ObexHeader_EndOfBody)header).Data);
                }
            }

            return lstBuffer.ToArray();
        }
    }

    #endregion

    #region Fsm - StateObexWaitAbortRsp

    /// <summary>
    /// Entered from WaitCmdResponse or PerformPut after a cancel, and waits for the device's answer
    /// to the abort.
    /// </summary>
    internal class StateObexWaitAbortRsp : StateObex
    {
        private bool _cancelledByUser;

        public StateObexWaitAbortRsp(FsmObex fsmObex)
            : base(fsmObex)
        {
        }

        internal override void Enter(AsyncCompletedEventArgs enterArgs)
        {
            // The abort request goes out as soon as the state is entered.
            var reqTel = new ObxReqFtpAbort();
            FsmObex.SendToRenlanix(reqTel);
            _cancelledByUser = true;
        }

        internal override void HandleAc2ObxTelegram(ObxTelegram tel)
        {
            Exception ex = null;
            // A wrong telegram type does not throw here; it is recorded as the Error of the
            // completion args.
            if (tel is ObxRspTelegram == false)
                ex = new InvalidOperationException("tel has invalid type.");

            var rspTel = new ObxRspTelegram(tel.RawData);

            // Cancelled is true and UserState is this type, so Connected.Enter stays silent; the
            // aborted event that follows fires with the machine already Connected.
            var completionEvtArgs = new AsyncCompletedEventArgs(ex, _cancelledByUser, typeof (StateObexWaitAbortRsp));
            FsmObex.SetState(typeof(StateObexConnected), completionEvtArgs);
            _cancelledByUser = false;
            FsmObex.HandleStateReached(new ObexResponse(this, null));

            // A failing abort response is only logged; the machine stays Connected.
            if (rspTel.ResponseCode != ObxResponseCode.Success)
            {
                var sb = new StringBuilder("StateObexWaitAbortRsp Obex-Response: ");
                sb.Append(rspTel.ResponseCode.ToString());
                sb.Append(" --> back to CONNECTED state");
                DEBUG.WriteLine(sb.ToString());
            }
        }
    }

    #endregion

    #region Fsm - StateObexWaitRspDisconnect

    /// <summary>
    /// Any response telegram, whatever its code, returns the machine to Init and raises the init
    /// event; ConnectionId and the working directory are left unchanged here.
    /// </summary>
    internal class StateObexWaitRspDisconnect : StateObex
    {
        public StateObexWaitRspDisconnect(FsmObex fsmObex)
            : base(fsmObex)
        {
        }

        internal override void HandleAc2ObxTelegram(ObxTelegram tel)
        {
            if (tel.GetType() != typeof(ObxRspTelegram))
            {
                throw new InvalidOperationException("tel has invalid type.");
            }

            FsmObex.SetState(typeof(StateObexInit));
        }
    }

    #endregion

    #region Fsm - StateObexPerformPut

    /// <summary>
    /// Sends a file in packets built by the put command, one per Continue response, until Success
    /// or cancel.
    /// </summary>
    internal class StateObexPerformPut : StateObex
    {
        // One data-byte-Array containing all received data.
        private byte[] _arrBody;
        /// <summary>
        /// Set by the Put command; every outgoing packet is built by it.
        /// </summary>
        private Commands.FtpCmdPut _putCmd;
        
        /// <summary>
        /// Sum of the data lengths of the Body headers sent, reported as progress and on success as
        /// UserState.
        /// </summary>
        private int _transferredBodyData;
        private bool _userCancelled;
        
        public StateObexPerformPut(FsmObex fsmObex)
            : base(fsmObex)
        {
            _arrBody = new byte[0];
            _putCmd = null;
            _transferredBodyData = 0;
            _userCancelled = false;
        }

        internal override void HandleGuiCommand(ObexCommand obexCmd)
        {
            if (obexCmd == null)
                throw new ArgumentNullException("obexCmd");

            // The Put command must carry the FtpCmdPut in DataObj, which then builds each packet.
            if (obexCmd.Command == FtpCmdCode.Put)
            {
                //File-Transfer:
                _putCmd = obexCmd.DataObj as Commands.FtpCmdPut;
                SendPutTelegram();
            }
            else if (obexCmd.Command == FtpCmdCode.Cancel)
            {
                // Like WaitCmdResponse, cancel takes effect at the next Continue response, by
                // moving to WaitAbortRsp.
                _userCancelled = true;
            }
            else
            {
                throw new InvalidOperationException(
                     string.Format("{0} not allowed in Obex-State PERFORM_PUT!", obexCmd.Command));
            }
        }

        internal override void HandleAc2ObxTelegram(ObxTelegram tel)
        {
            // Telegrams of any other type are ignored silently here, where other states throw.
            if(tel.GetType() == typeof(ObxRspTelegram))
            {
                var rspTel = new ObxRspTelegram(tel.RawData);

                switch (rspTel.ResponseCode)
                {
                    case ObxResponseCode.Success:
                        // The sent byte count becomes the connected event's payload.
                        var compltdEvtArgs = new AsyncCompletedEventArgs(null, false, _transferredBodyData);
                        FsmObex.SetState(typeof(StateObexConnected), compltdEvtArgs);
                    break;

                    case ObxResponseCode.Continue:
                        var optionalHeaders = rspTel.OptionalHeaders;
                        if (optionalHeaders != null)
                        {
                            foreach (var header in optionalHeaders)
                            {
                                if (header.HeaderId == ObexHeader.ObexHeaderIdEnum.Body)
                                {
                                    var dataArrayLength = _arrBody.Length;
                                    var value = (ObexHeader_Body)header;
                                    // Body data from the device grows the array in place, e.g. 10
                                    // held bytes plus 4 give 14, with the new bytes at index 10.
                                    Array.Resize(ref _arrBody, dataArrayLength + value.Data.Length);
                                    Array.Copy(value.Data, 0, _arrBody, dataArrayLength, value.Data.Length);
                                }
                                else
                                {
                                    if (header.HeaderId == ObexHeader.ObexHeaderIdEnum.EndOfBody)
                                    {
                                        DEBUG.WriteLine("PutTelegram Continue:EndOfBody");
                                    }
                                }
                            }
                        }

                        // Each Continue answer triggers the next packet unless a cancel arrived
                        // meanwhile.
                        if (_userCancelled == false)
                        {
                            SendPutTelegram();
                        }
                        else
                        {
                            FsmObex.SetState(typeof(StateObexWaitAbortRsp));
                        }

                        break;

                    default:
                        // Other codes return to Connected without completion args, so the
                        // connected event fires with a null payload and no error; the code is only
                        // logged.
                        FsmObex.SetState(typeof(StateObexConnected));
                        var sb = new StringBuilder("StateObexPerformPut Obex-Response: ");
                        sb.Append(rspTel.ResponseCode.ToString());
                        sb.Append(" --> back to CONNECTED state");
                        DEBUG.WriteLine(sb.ToString());
                        break;
                }
            }
        }

        /// <summary>
        /// Builds the next packet and counts only the first Body header in it, so packets of 512,
        /// 512 and 200 report 512, 1024 and 1224. Progress is raised before the packet is sent.
        /// </summary>
        private void SendPutTelegram()
        {
            var tel = _putCmd.ObexTelegramBuilder();

            foreach (var header in tel.OptionalHeaders)
            {
                if (header is ObexHeader_Body)
                {
                    _transferredBodyData += ((ObexHeader_Body)header).Data.Length;
                    break;
                }
            }

            OnProgressChanged(this, new ProgressChangedEventArgs(_transferredBodyData, null));
            FsmObex.SendToRenlanix(tel);
        }
    }

    #endregion

    #endregion
}

namespace Alrinia.Common.Service.Renlanix.Ftp.EventLog
{
    /// <summary>
    /// This class will implement an interface for reading data from event-log file located on Renlanix
    /// Fieldbus enironment.
    /// </summary>
    public class EventLogReader
    {
        #region Constructors and Destructors

        /// <summary>
        /// The class has only this empty constructor and no other members.
        /// </summary>
        public EventLogReader()
        {
        }

        #endregion
    }
}
