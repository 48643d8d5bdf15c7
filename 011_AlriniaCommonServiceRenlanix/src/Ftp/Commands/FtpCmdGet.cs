using FtpCmdCode = Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Commands.FtpCmdCode;
using System;
using System.Collections.Generic;
using Alrinia.Common.Service.Renlanix.Ftp.Fsm;
using Alrinia.Common.Service.Renlanix.Ftp.Headers;
using Alrinia.Common.Service.Renlanix.Ftp.Telegram;

namespace Alrinia.Common.Service.Renlanix.Ftp.Commands
{
	/// <summary>
	///     Kommando zum Übertragen eines einzelnen Files.
	/// </summary>
	internal class FtpCmdGet : FtpCommand
	{
		private readonly String _filename;

		/// <summary>
		///     Initialisiert eine neue Instanz von <see cref="FtpCmdGet" />.
		/// </summary>
		/// <param name="obexfsm">Verbindung zum ObexController</param>
		/// <param name="filename"></param>
        internal FtpCmdGet(FsmObex obexfsm, String filename)
            : base(obexfsm)
        {
            // _filename must be set before the builder runs because it goes into the Name header.
            // ConnectionId is also read now, so construct the command only after connecting.
            _filename = filename;
			Command = new ObexCommand(FtpCmdCode.Get, ObexTelegramBuilder());
		}

		/// <summary>
		///     Builds the obex telegram.
		/// </summary>
		private ObxReqTelegram ObexTelegramBuilder()
		{
			var optionalHeaders = new List<ObexHeader>();

            var connectionId = new ObexHeader_ConnectionId {Data = ObexFsm.ConnectionId};
            var typeName = new ObexHeader_Type {Data = "x-obex/file"};
            
            var targetFile = new ObexHeader_Name {Data = _filename};

            optionalHeaders.Add(connectionId);
            optionalHeaders.Add(typeName);
            optionalHeaders.Add(targetFile);
            
			var tel = new ObxReqFtpGetFinal {OptionalHeaders = optionalHeaders};

			return tel;
		}

		/// <summary>
		///     Registers the events.
		/// </summary>
		protected override void RegisterEvents()
		{
			ObexFsm.EvtConnectedStateReached += ObexConnectedStateReached;
			ObexFsm.EvtAbortedStateReached += ObexAbortedStateReached;
			// Progress is forwarded to ProgressChanged. The base class separately uses the same
			// event to reset the response timeout.
			ObexFsm.EvtObexDataProgress += OnObexProgressChanged;
		}

		/// <summary>
		///     Unregisters the events.
		/// </summary>
		protected override void UnregisterEvents()
		{
            DEBUG.WriteLine("#> Unregister");
			ObexFsm.EvtAbortedStateReached -= ObexAbortedStateReached;
			ObexFsm.EvtConnectedStateReached -= ObexConnectedStateReached;
            ObexFsm.EvtObexDataProgress -= OnObexProgressChanged;
        }

		/// <summary>
		///     Handles the Obex Event <see cref="FsmObex.EvtConnectedStateReached" />.
		/// </summary>
		/// <param name="source">Source of the event.</param>
		/// <param name="args">Eventarguments.</param>
		private void ObexConnectedStateReached(Object source, ObjectEventArgs args)
		{
			DEBUG.WriteLine("Get - ConnectedStateReached");

			// OnExecuteCompleted unregisters again. Removing a handler that is no longer attached
			// has no effect.
			UnregisterEvents();

            GetEventArgs ea = null;
            // With no data the completion arguments are null, so WaitForCompleted returns null
            // rather than a GetEventArgs.
            if (args.Data!=null) {
                ea = new GetEventArgs((Byte[]) args.Data);
            }
			OnExecuteCompleted(ea);
		}

		/// <summary>
		///     Wird aufgerufen wenn ein Abbruch noch während der Übertragung ausgeführt wird.
		/// </summary>
		/// <param name="sender">Sender.</param>
		/// <param name="e">Eventargumente.</param>
		private void ObexAbortedStateReached(Object sender, EventArgs e)
		{
			DEBUG.WriteLine("Get - ObexAbortedStateReached");

			UnregisterEvents();

			// EvtExecuteCancelled fires synchronously on the thread that raised the abort, not
			// through the AsyncOperation. The completion that follows carries no error, only empty
			// data.
			if (EvtExecuteCancelled != null) {
                EvtExecuteCancelled(this, EventArgs.Empty);
            }
            OnExecuteCompleted(new GetEventArgs(null));
        }

		/// <summary>
		///     Ein Abbruch muss ausgeführt werden!
		/// </summary>
		public event EventHandler EvtExecuteCancelled;

		
	}
}
