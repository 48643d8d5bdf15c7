/*
 * Flashes application firmware onto a base plate through the legacy communication manager and
 * reports progress as an observable. If the first ping shows a display plate, that plate is put
 * into its bootloader and dialled through so that later commands reach the base plate. The base
 * plate's target id is checked against the firmware file before the base plate's own bootloader is
 * started, its flash is erased and the hex file is sent. Most failure paths first return a display
 * plate to its application and binary mode, then throw.
 */
namespace Alrinia.Client.Modules.Actuators.Common.Logic.Imatic.FirmwareUpdate.Legacy
{
	using System;
	using System.Collections.Generic;
	using System.Reactive.Linq;
	using System.Threading;
	using System.Threading.Tasks;
	using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy;
	using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Models;
	using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Responses;

	public class BasePlateApplicationUpdater : TargetUpdaterBase
	{
		private readonly ImaticLegacyCommunicationManager _communicationManager;

		public BasePlateApplicationUpdater(ImaticLegacyCommunicationManager communicationManager)
		{
			_communicationManager = communicationManager ?? throw new ArgumentNullException(nameof(communicationManager));
		}

		public override List<ImaticDeviceType> DeviceTypes => ImaticFirmwareUpdateInfo.UpdateableBasePlates;

		public override List<FirmwareType> FirmwareTypes { get; } = new List<FirmwareType>
		{
			FirmwareType.Application,
			FirmwareType.Basic, FirmwareType.GenericMA, FirmwareType.GenericNcRc, FirmwareType.GenericSaVM,
			FirmwareType.GenericSaVm2, FirmwareType.GenericMATOP, FirmwareType.GenericRedundance, FirmwareType.EJA,
			FirmwareType.AvSRefer, FirmwareType.AvMRefer, FirmwareType.ByPassS, FirmwareType.ByPassM, FirmwareType.AsSOpenClose,
			FirmwareType.AsSOpenCloseRemote, FirmwareType.AsMOpenClose, FirmwareType.AsMOpenCloseRemote, FirmwareType.PLIgOC,
			FirmwareType.PLIgRF
		};

		public override bool UsesCommunicationManager => true;

		/// <summary>
		/// The file is handed to the validator and to SendHexFile. bSimulate skips the flash erase
		/// and is passed on to SendHexFile.
		/// </summary>
		public override IObservable<UpdateProgress> Update(string file, CancellationToken cancellationToken = default(CancellationToken),
			bool bSimulate = false)
		{
			// Exceptions thrown inside the async body reach subscribers as OnError.
			// Publish().RefCount() lets all subscribers share one run of the update, which starts
			// with the first subscription.
			return Observable.Create<UpdateProgress>(async (observer) =>
				{
					observer.OnNext(new UpdateProgress(0.0));

					this.LogToUserInterface("Switching to communication entry point...");

					if (!await this._communicationManager.NavigateToEntryPointAsync())
					{
						throw new InvalidOperationException("Switching to communication entry point failed!");
					}

					var response = await this._communicationManager.SendPingAsync();

					// The device type comes from the first ping. A display plate must be switched
					// to its bootloader and dialled through before the base plate can be
					// addressed.
					if (response.DeviceType.IsDisplayPlate())
					{
						this.LogToUserInterface("Starting bootloader...");
						if (!await this._communicationManager.LeaveBinaryModeAsync())
						{
							throw new InvalidOperationException("Leaving binary mode failed!");
						}

						// Binary mode was already left, so it is re-entered before throwing to
						// return the display plate to its prior state.
						if (!await this._communicationManager.EnterBootloaderModeAsync())
						{
							await this._communicationManager.EnterBinaryModeAsync();
							throw new InvalidOperationException("Starting the bootloader failed!");
						}

						this.LogToUserInterface("Switching to target hardware...");

						// The display plate is already in its bootloader here, so its application
						// is restarted before binary mode is restored.
						if (!await this._communicationManager.DialThroughBasePlateAsync())
						{
							await this._communicationManager.StartApplicationAsync();

							await this._communicationManager.EnterBinaryModeAsync();
							throw new InvalidOperationException("Switching to target hardware failed!");
						}
					}

					// This reads from the base plate, either reached directly or through the
					// dial-through set up above.
					var basePlateModelNumber = await this._communicationManager.ReadBasePlateTargetId();

					if (!BasePlateFirmwareFileValidator.IsValid(file, basePlateModelNumber))
					{
						const string cIncompatibleMessage = "This firmware version is not compatible with this base plate!";

						this.LogToUserInterface(cIncompatibleMessage, Utils.Common.Logic.Handler.MessageType.Error);

						await this.RestoreEntryPointAsync(response);

						throw new InvalidOperationException(cIncompatibleMessage);
					}

					// The base plate repeats the display plate's sequence: it leaves binary mode,
					// starts the bootloader and then re-enters binary mode inside the bootloader.
					if (await this._communicationManager.LeaveBinaryModeAsync())
					{
						this.LogToUserInterface("Starting bootloader...");

						if (await this._communicationManager.EnterBootloaderModeAsync())
						{
							if (await this._communicationManager.EnterBinaryModeAsync())
							{
								if (!bSimulate)
								{
									this.LogToUserInterface("Erase Flash…");

									await this._communicationManager.EraseApplicationFlashAsync();

									this.LogToUserInterface("Flash erased sucessfully!");
								}

								this.LogToUserInterface("Starting Firmware file transfer...");

								var target = this._communicationManager.SendHexFile(file, cancellationToken, bSimulate);

								// A transfer failure is held here so that the application restart
								// below always runs before the error is reported.
								Exception error = null;

								// The empty error handler keeps this subscription, which only
								// forwards progress, from faulting. The failure itself is caught
								// from the await below.
								using (target.Subscribe(observer.OnNext, _ => { }))
								{
									try
									{
										await target;

										observer.OnNext(new UpdateProgress(1.0));
									}
									catch (Exception ex)
									{
										error = ex;
									}
								}

								this.LogToUserInterface("Restaring application...");

								await this._communicationManager.StartApplicationAsync();

								await this._communicationManager.NavigateToEntryPointAsync();

								await this._communicationManager.SendPingAsync();

								// This checks the manager's DeviceType after the fresh ping, not
								// the first response. A display plate found here is returned to
								// its application and binary mode.
								if (this._communicationManager.DeviceType.IsDisplayPlate())
								{
									await this._communicationManager.StartApplicationAsync();

									await this._communicationManager.EnterBinaryModeAsync();
								}

								if (error != null)
								{
									observer.OnError(error);
								}
								else
								{
									observer.OnCompleted();
								}
							}
							else
							{
								// The bootloader did start, so the application is restarted before
								// a display plate is restored.
								await this._communicationManager.StartApplicationAsync();

								await this.RestoreEntryPointAsync(response);

								throw new InvalidOperationException("Entering binary mode in the bootloader failed!");
							}
						}
						else
						{
							// Only binary mode was left, so it is re-entered before a display
							// plate is restored.
							await this._communicationManager.EnterBinaryModeAsync();

							await this.RestoreEntryPointAsync(response);

							throw new InvalidOperationException("Starting the bootloader failed!");
						}
					}
					else
					{
						await this.RestoreEntryPointAsync(response);

						throw new InvalidOperationException("Leaving binary mode failed!");
					}
				})
				.Publish()
				.RefCount();
		}

		/// <summary>
		/// A display plate that was dialled through to the base plate sits in its bootloader: the
		/// dial-through is left, since the base plate still answers a ping, and the display plate
		/// is returned to its application and to binary mode.
		/// </summary>
		private async Task RestoreEntryPointAsync(PingResponse response)
		{
			if (response.DeviceType.IsDisplayPlate())
			{
				await this._communicationManager.LeaveDialThroughModeAsync();

				await this._communicationManager.StartApplicationAsync();

				await this._communicationManager.EnterBinaryModeAsync();
			}
		}
	}
}
