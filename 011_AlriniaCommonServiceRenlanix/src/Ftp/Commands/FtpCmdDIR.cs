using FtpCmdCode = Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Commands.FtpCmdCode;
using System;
using System.Collections.Generic;
using Alrinia.Common.Service.Renlanix.Ftp.Fsm;
using Alrinia.Common.Service.Renlanix.Ftp.Headers;
using Alrinia.Common.Service.Renlanix.Ftp.Telegram;

namespace Alrinia.Common.Service.Renlanix.Ftp.Commands
{
	/// <summary>
	///     Kommando zum Auslesen des Dirlistings.
	/// </summary>
	internal class FtpCmdDIR : FtpCommand
	{
		/// <summary>
		///     Initialisiert eine neue Instanz von <see cref="FtpCmdDIR" />.
		/// </summary>
		/// <param name="obexfsm">Verbindung zum ObexController</param>
		internal FtpCmdDIR(FsmObex obexfsm)
			: base(obexfsm)
		{
			Command = new ObexCommand(FtpCmdCode.Dir, ObexTelegramBuilder());
		}

		/// <summary>
		///     Builds the obex telegram.
		/// </summary>
		private ObxReqTelegram ObexTelegramBuilder()
		{
			// The type header asks for the listing of the current remote folder. The reply is
			// passed on unchanged in the completion arguments.
			var optionalHeaders = new List<ObexHeader>();

			var connectionId = new ObexHeader_ConnectionId();
			// ConnectionId is captured when the command is constructed, so create the command only
			// after connecting.
			connectionId.Data = ObexFsm.ConnectionId;

			var typeName = new ObexHeader_Type();
			typeName.Data = "x-obex/folder-listing";

			optionalHeaders.Add(connectionId);
			optionalHeaders.Add(typeName);

			return new ObxReqFtpGetFinal {OptionalHeaders = optionalHeaders};
		}

		/// <summary>
		///     Registers the events.
		/// </summary>
		protected override void RegisterEvents()
		{
			ObexFsm.EvtConnectedStateReached += ObexConnectedStateReached;
			ObexFsm.EvtAbortedStateReached += ObexAbortedStateReached;
		}

		/// <summary>
		///     Unregisters the events.
		/// </summary>
		protected override void UnregisterEvents()
		{
			ObexFsm.EvtAbortedStateReached -= ObexAbortedStateReached;
			ObexFsm.EvtConnectedStateReached -= ObexConnectedStateReached;
		}

		/// <summary>
		///     Handles the Obex Event <see cref="FsmObex.EvtConnectedStateReached" />.
		/// </summary>
		/// <param name="source">Source of the event.</param>
		/// <param name="args">Eventarguments.</param>
		protected void ObexConnectedStateReached(Object source, ObjectEventArgs args)
		{
			// Unlike CD, Del and Put, this completes on any connected event, whatever its source.
			DEBUG.WriteLine("DIR - StateReached");
			OnExecuteCompleted(args);
		}

		private void ObexAbortedStateReached(object sender, EventArgs e)
		{
			OnExecuteCompleted(new ObjectEventArgs(new Exception("Obex Get Dirlisting aborted!"), false, null));
		}
	}
}
