using FtpCmdCode = Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Commands.FtpCmdCode;
using System;
using Alrinia.Common.Service.Renlanix.Ftp.Fsm;
using Alrinia.Common.Service.Renlanix.Ftp.Telegram;

namespace Alrinia.Common.Service.Renlanix.Ftp.Commands
{
	/// <summary>
	///     Kommando zum Verbindung aufbauen.
	/// </summary>
	internal class FtpCmdConnect : FtpCommand
	{
		/// <summary>
		///     Initialisiert eine neue Instanz von <see cref="FtpCmdConnect" />.
		/// </summary>
		/// <param name="obexfsm">Verbindung zum ObexController</param>
		public FtpCmdConnect(FsmObex obexfsm)
			: base(obexfsm)
		{
			Command = new ObexCommand(FtpCmdCode.Connect, ObexTelegramBuilder());
		}

		/// <summary>
		///     Builds the obex telegram.
		/// </summary>
		private ObxReqTelegram ObexTelegramBuilder()
		{
			// This runs from the constructor after the base constructor has stored ObexFsm.
			// ApplicatioMaxPacketLength is the length offered to the device in the connect
			// request.
			return new ObxReqFtpConnect(ObexFsm.ApplicatioMaxPacketLength);
		}

		/// <summary>
		///     Registers the events.
		/// </summary>
		protected override void RegisterEvents()
		{
			ObexFsm.EvtConnectedStateReached += ObexConnectedStateReached;
			ObexFsm.EvtInitStateReached += ObexInitStateReached;
		}

		/// <summary>
		///     Unregisters the events.
		/// </summary>
		protected override void UnregisterEvents()
		{
			ObexFsm.EvtInitStateReached -= ObexInitStateReached;
			ObexFsm.EvtConnectedStateReached -= ObexConnectedStateReached;
		}

		/// <summary>
		///     Handles the <see cref="FsmObex.EvtInitStateReached" /> event.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
		private void ObexInitStateReached(Object sender, EventArgs e)
		{
			// Falling back to the init state during a connect is reported as a failure.
			DEBUG.WriteLine("FtpCommandConnect: Init - StateReached");
			OnExecuteCompleted(new ObjectEventArgs(new Exception("Obex Connect aborted!"), false, null));
		}

		/// <summary>
		///     Handles the <see cref="FsmObex.EvtConnectedStateReached" /> event.
		/// </summary>
		/// <param name="source">The source of the event.</param>
		/// <param name="args">The <see cref="ObjectEventArgs" /> instance containing the event data.</param>
		private void ObexConnectedStateReached(Object source, ObjectEventArgs args)
		{
			DEBUG.WriteLine("FtpCommandConnect: Connect - StateReached");
			// Each successful connect restarts the tracked path as an empty list, so later CD
			// commands build on a fresh path.
			ObexFsm.CurrentWorkingDirectory.Clear();
			OnExecuteCompleted(args);
		}
	}
}
