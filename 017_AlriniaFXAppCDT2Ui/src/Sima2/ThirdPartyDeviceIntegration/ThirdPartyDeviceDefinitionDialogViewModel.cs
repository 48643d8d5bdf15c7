/*
 * Backs a dialog that edits one third-party fieldbus device definition and stores it as a protobuf
 * file. The selected FieldDeviceProxyViewModel is converted to a FielddeviceProxy message both for
 * writing and for hashing. CurrentHash follows every Changed notification, while LastSavedHash
 * records the state last opened or saved; their difference drives the save command and the
 * unsaved-changes prompt. New and Open first offer to save pending changes, then swap the proxy
 * and move the PropertyChanged subscription onto the new one. Saving runs consistency checks that
 * write tagged errors into the journal, and double-clicking such an entry selects the item and
 * raises JournalDoubleClicked for each tab to show.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Alrinia.Automation.Sima2.Fieldbus;
using Alrinia.Client.Modules.Core.Common.Logic.Base.Files;
using Alrinia.Client.Modules.Utils.Common.Logic;
using Alrinia.Client.Modules.Utils.Common.Logic.Helper;
using Alrinia.Client.Modules.Utils.Common.Logic.Values;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Dialogs.File;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.FX.App.CDT2.Ui.Common.Settings.Models;
using Alrinia.FX.App.CDT2.Ui.Journal;
using Alrinia.FX.App.CDT2.Ui.Sima2.ThirdPartyDeviceIntegration.ViewModels;
using Alrinia.FX.App.CDT2.Ui.Sima2.ThirdPartyDeviceIntegration.ViewModels.Commands;
using Alrinia.FX.App.CDT2.Ui.Sima2.ThirdPartyDeviceIntegration.ViewModels.Indications;
using Alrinia.FX.App.Common.Ui.Window.Base;
using GalaSoft.MvvmLight.CommandWpf;
using Google.Protobuf;
using System.Windows;

namespace Alrinia.FX.App.CDT2.Ui.Sima2.ThirdPartyDeviceIntegration
{
	public class ThirdPartyDeviceDefinitionDialogViewModel : BaseWindowViewModel, IThirdPartyDeviceIntegrationTabIndexViewModel
    {
		public RelayCommand NewDeviceFileCommand { get; }
		public RelayCommand SaveDeviceFileCommand { get; }
		public RelayCommand SaveDeviceFileAsCommand { get; }
		public RelayCommand OpenDeviceFileCommand { get; }

		/// <summary>
		/// Keeps FieldbusDeviceType.Undefined plus every value that FieldDeviceViewModel reports as
		/// a third-party device, pairing each with its display name so the list can feed a selector
		/// where Undefined means no choice made yet.
		/// </summary>
		static List<ValueDisplayItem<FieldbusDeviceType>> GetThirdPartyDevicesTypesList()
		{
			return EnumHelper
				.GetValues<FieldbusDeviceType>()
				.Where(x => x == FieldbusDeviceType.Undefined || FieldDeviceViewModel.GetIsThirdPartyDevice(x))
				.Select(thirdPartyFieldbusDeviceType => new ValueDisplayItem<FieldbusDeviceType>(thirdPartyFieldbusDeviceType, FieldDeviceProxyViewModel.GetDisplayName(thirdPartyFieldbusDeviceType)))
				.ToList();
		}

		/// <summary>
		/// Static and filled once when the type is first used, so every dialog instance shares the
		/// same list.
		/// </summary>
		public static List<ValueDisplayItem<FieldbusDeviceType>> ThirdPartyFieldbusDeviceTypes = GetThirdPartyDevicesTypesList();

		public CDT2Settings Cdt2Settings { get; }
		public JournalViewModel JournalViewModel { get; }

		public event EventHandler<JournalDoubleClickInfo> JournalDoubleClicked;

		/// <summary>
		/// Each dialog owns its own journal, and the double-click subscription is made here so
		/// error entries can navigate to their item. No proxy exists yet, so SelectedProxy stays
		/// null until New or Open runs.
		/// </summary>
		public ThirdPartyDeviceDefinitionDialogViewModel(CDT2Settings cdt2Settings)
		{
			Cdt2Settings = cdt2Settings;
			JournalViewModel = new JournalViewModel();
			JournalViewModel.ItemDoubleClicked += JournalViewModelOnItemDoubleClicked;

			NewDeviceFileCommand = new RelayCommand(NewDeviceFile);
			// Because && binds tighter than ||, this is enabled when a proxy exists and nothing
			// has been saved or opened yet, or whenever the two hashes differ. For example, after
			// opening a file both hashes are equal and non-null, so it stays disabled until an
			// edit changes CurrentHash.
			SaveDeviceFileCommand = new RelayCommand(SaveDeviceFileCmdImpl, () => SelectedProxy != null && LastSavedHash == null || LastSavedHash != CurrentHash);
			SaveDeviceFileAsCommand = new RelayCommand(SaveDeviceFileAs, () => SelectedProxy != null);
			OpenDeviceFileCommand = new RelayCommand(OpenDeviceFile);
		}

		/// <summary>
		/// Order matters: pending changes are handled before the old proxy is replaced, so a save
		/// triggered by the prompt still writes the old content.
		/// </summary>
		private void NewDeviceFile()
		{
			// check changes
			if (!CheckForUnsavedChanges())
				return;

			// remove from event
			if (SelectedProxy != null)
				SelectedProxy.PropertyChanged -= ProxyViewModelOnPropertyChanged;

			// The name starts as an empty string, so saving this proxy unedited fails the 'Name'
			// check in ProxyConsistencyCheck.
			SelectedProxy = new FieldDeviceProxyViewModel
			{
				Name = string.Empty
			};

			SelectedProxy.PropertyChanged += ProxyViewModelOnPropertyChanged;
			SelectedProxy.SetUnchanged();
			// Both hashes null is the state CheckForUnsavedChanges treats as unchanged, so a fresh
			// file does not prompt. After the first edit CurrentHash becomes non-null while
			// LastSavedHash stays null, which counts as unsaved.
			LastSavedHash = null;
			CurrentHash = null;
			// A null FileName makes the next plain save go through the Save As dialog.
			FileName = null;

			JournalViewModel.Items.AddMessage("New file created.");
		}

		/// <summary>
		/// RelayCommand takes an Action, so this wrapper drops the bool result that
		/// CheckForUnsavedChanges needs from SaveDeviceFile.
		/// </summary>
		private void SaveDeviceFileCmdImpl()
		{
            SaveDeviceFile();
		}

		/// <summary>
		/// Returns true only when the file was written. If no file name is known or the file has
		/// vanished from disk, it falls back to Save As, which runs its own consistency check and
		/// dialog.
		/// </summary>
		private bool SaveDeviceFile()
		{
			if (string.IsNullOrEmpty(FileName) || !File.Exists(FileName))
				return SaveDeviceFileAsImpl();

			if (!ConsistencyCheck())
				return false;

			return SaveDeviceFileImpl(FileName);
		}

		/// <summary>
		/// The journal is cleared first so it shows only the problems of this run. The flag starts
		/// true and the checks can only set it to false, so the result is true exactly when no
		/// error was logged.
		/// </summary>
		private bool ConsistencyCheck()
		{
			var result = true;
			JournalViewModel.ClearJournal();

			return ProxyConsistencyCheck(SelectedProxy, JournalViewModel, ref result);
		}

		private void SaveDeviceFileAs()
		{
			SaveDeviceFileAsImpl();
		}

		/// <summary>
		/// Returns false when the definition is inconsistent or the user cancels the dialog, which
		/// lets CheckForUnsavedChanges abort the pending New or Open.
		/// </summary>
		private bool SaveDeviceFileAsImpl()
		{
			if (!ConsistencyCheck())
				return false;

			// Suggested default name; it is passed by ref and replaced with the path the user
			// picks.
			var file = "Sima2ThirdPartyDeviceDefinition.s2dd";

			var workingPath = Cdt2Settings.UserSettings.DefaultWorkingPath;

			if (!SaveFileDialogEx.ShowDialog(ref file, new FileDialogSettings(workingPath, null, FileExtensionType.S2DD, "Save SIMA² third-party device definition", true)))
				return false;

			// The chosen folder is remembered and persisted before the write, so it is kept even
			// if writing then fails.
			Cdt2Settings.UserSettings.DefaultWorkingPath = Path.GetDirectoryName(file);
			Cdt2Settings.Save();

			return SaveDeviceFileImpl(file);
		}

		/// <summary>
		/// Any exception from serialising, writing or moving is shown to the user and turned into
		/// false, so callers never see it thrown.
		/// </summary>
		private bool SaveDeviceFileImpl(string filename)
		{
			var fd = ConvertToProtobufModel(SelectedProxy);

			try
			{
				// The bytes are written to a temporary file that then replaces any existing one,
				// so a failing write leaves the old content in place.
				var tempFilename = filename + ".tmp";
				using (var output = File.Create(tempFilename))
				{
					fd.WriteTo(output);
				}

				// The true argument lets the move overwrite an existing target file.
				File.Move(tempFilename, filename, true);

				FileName = filename;

				// LastSavedHash is taken from the same message that was written, so it matches the
				// bytes on disk. CurrentHash is left as the edits last set it.
				SelectedProxy.SetUnchanged();

				var protoHas = CalcHash(fd);
				LastSavedHash = protoHas;

				JournalViewModel.Items.AddMessage("'" + FileName + "' saved.");
				return true;
			}
			catch (Exception ex)
			{
				MessageBoxEx.ShowError(View, ex);
				return false;
			}
		}

		/// <summary>
		/// Pending changes are handled before the file dialog, so cancelling the prompt or a failed
		/// save leaves the current definition open.
		/// </summary>
		private void OpenDeviceFile()
		{
			// check changes
			if (!CheckForUnsavedChanges())
				return;

			string file = null;

			var workingPath = Cdt2Settings.UserSettings.DefaultWorkingPath;
			if (!OpenFileDialogEx.ShowDialog(ref file, new FileDialogSettings(workingPath, null, FileExtensionType.S2DD, "Open SIMA² third-party device definition", true)))
				return;

			// As in Save As, the folder is remembered even if reading the chosen file fails.
			Cdt2Settings.UserSettings.DefaultWorkingPath = Path.GetDirectoryName(file);
			Cdt2Settings.Save();

			try
			{
				using (var input = File.OpenRead(file))
				{
					// Parsing happens before the current proxy is touched, so a file that cannot
					// be parsed leaves the previous definition selected.
					var dd = FielddeviceProxy.Parser.ParseFrom(input);

					// remove from event
					if (SelectedProxy != null)
						SelectedProxy.PropertyChanged -= ProxyViewModelOnPropertyChanged;

					SelectedProxy = FieldDeviceProxyViewModel.ConvertFromProtobuf(dd);

					SelectedProxy.PropertyChanged += ProxyViewModelOnPropertyChanged;

					FileName = file;
					SelectedProxy.SetUnchanged();

					JournalViewModel.Items.AddMessage("'" + file + "' opened.");

					// Both hashes come from the message as read, so a freshly opened file counts
					// as unchanged and the save command is disabled.
					var protoHas = CalcHash(dd);
					LastSavedHash = protoHas;
					CurrentHash = protoHas;
					
					// add default bit length for all commands imported from old version of 3rd party device ini files
					foreach (var cmdConfig in SelectedProxy.CommandViewModels.DriveCommands.Where(x => x.BitLen == 0))
						cmdConfig.BitLen = 1;
				}
			}
			catch (Exception ex)
			{
				MessageBoxEx.ShowError(View, ex);
			}
		}

		/// <summary>
		/// Only the proxy's Changed notification triggers a rehash; other property changes are
		/// ignored.
		/// </summary>
		private void ProxyViewModelOnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			if (e.PropertyName == nameof(FieldDeviceProxyViewModel.Changed))
			{
				UpdateCurrentHash();
			}
		}
		/// <summary>
		/// Rebuilds the whole protobuf message for each change, so two states with equal content
		/// give the same hash as the saved file and editing back to it clears the unsaved state.
		/// </summary>
		private void UpdateCurrentHash()
		{
			CurrentHash = CalcHash(ConvertToProtobufModel(SelectedProxy));
		}
		private static string CalcHash(FielddeviceProxy fielddeviceProxy)
		{
			return ThirdPartyDeviceIntegrationDialogViewModel.GetObjectHash(fielddeviceProxy);
		}

		/// <summary>
		/// Public and static so the same mapping serves saving and hashing. The view model must not
		/// be null. Read and write entries map with identical fields, and only the lists, name and
		/// device type are carried over.
		/// </summary>
		public static FielddeviceProxy ConvertToProtobufModel(FieldDeviceProxyViewModel vm)
		{
			var commands = vm.CommandViewModels.DriveCommands.Select(cvm => new CmdDefinition
			{
				Bit = cvm.Bit,
				DefinitionType = cvm.CmdDefinitionType,
				Byteoffset = cvm.ByteOffset,
				Inverted = cvm.Inverted,
				Numericcmd = cvm.NumericCommand,
				Numericcmdvalue = cvm.NumericCommandValue,
				Bitlen = cvm.BitLen,
			}).ToList();

			var numericCommands = vm.CommandViewModels.NumericCommands.Select(nvm => new CmdNumericDefinition
			{
				Byteoffset = nvm.ByteOffset,
				Bit = nvm.Bit,
				Bitlen = nvm.BitLen,
				NumericDefinitionType = nvm.CmdNumericDefinitionType,
				RawMax = nvm.RawMax,
				RawMin = nvm.RawMin,
				Endianswap = nvm.EndianSwap
			}).ToList();

			var bitIndications = vm.IndicationViewModels.BitIndications.Select(cvm => new IndBitDefinition
			{
				Bit = cvm.Bit,
				BitDefinitionType = cvm.IndBitDefinitionType,
				Byteoffset = cvm.ByteOffset,
				Inverted = cvm.Inverted,
			}).ToList();

			var numericIndications = vm.IndicationViewModels.NumericIndications.Select(nvm => new IndNumericDefinition
			{
				Byteoffset = nvm.ByteOffset,
				Bit = nvm.Bit,
				Bitlen = nvm.BitLen,
				NumericDefinitionType = nvm.IndNumericDefinitionType,
				RawMax = nvm.RawMax,
				RawMin = nvm.RawMin,
				Endianswap = nvm.EndianSwap
			}).ToList();

			var readComm = vm.ReadCommEntries.Select(rce => new FielddeviceCommEntry
			{
				Address = rce.Address,
				Length = rce.Length,
				Description = rce.Description,
				Fc = rce.FunctionCode
			}).ToList();

			var writeComm = vm.WriteCommEntries.Select(rce => new FielddeviceCommEntry
			{
				Address = rce.Address,
				Length = rce.Length,
				Description = rce.Description,
				Fc = rce.FunctionCode
			}).ToList();

			var dd = new FielddeviceProxy
			{
				Name = vm.Name,
				DeviceType = vm.FieldbusDeviceType
			};

			// Repeated protobuf fields expose no setter, so the lists are appended with AddRange
			// instead of assigned.
			dd.Commands.AddRange(commands);
			dd.NumericCommands.AddRange(numericCommands);

			dd.BitIndications.AddRange(bitIndications);
			dd.NumericIndications.AddRange(numericIndications);

			dd.Read.AddRange(readComm);
			dd.Write.AddRange(writeComm);

			return dd;
		}

		/// <summary>
		/// Returns true when the caller may go on and discard the current content. Equal hashes,
		/// including both null, skip the prompt.
		/// </summary>
		private bool CheckForUnsavedChanges()
		{
			if (LastSavedHash == null && CurrentHash == null || LastSavedHash == CurrentHash)
				return true;

			var result = MessageBoxEx.ShowQuestion(View, "File has changed. Do you want to save the changes now?", "Save changes", MessageBoxResult.No, MessageBoxImage.Question, messageBoxButton: MessageBoxButton.YesNo);

			// Cancel aborts; Yes saves first and aborts if that save fails or is cancelled; any
			// other answer, such as No, continues without saving.
			if (result == MessageBoxResult.Cancel)
				return false;

			if (result == MessageBoxResult.Yes && !SaveDeviceFile())
				return false;

			return true;
		}

		/// <summary>
		/// The current definition; private setter so only New and Open replace it, each also moving
		/// the PropertyChanged subscription.
		/// </summary>
		private FieldDeviceProxyViewModel _selectedProxy;

		public FieldDeviceProxyViewModel SelectedProxy
		{
			get => _selectedProxy; private set
			{
				if (value == _selectedProxy) return;
				_selectedProxy = value;
				RaisePropertyChanged();
			}
		}

		private string _fileName;

		public string FileName
		{
			get => _fileName; private set
			{
				if (value == _fileName) return;
				_fileName = value;
				RaisePropertyChanged();
			}
		}

		/// <summary>
		/// Hash of the content last written or opened; null means nothing has been saved or opened
		/// since the last New.
		/// </summary>
		private string _lastSavedHash;

		public string LastSavedHash
		{
			get => _lastSavedHash; private set
			{
				if (value == _lastSavedHash) return;
				_lastSavedHash = value;
				RaisePropertyChanged(nameof(LastSavedHash));
			}
		}

		/// <summary>
		/// Hash of the content as currently edited; recomputed on each Changed notification of the
		/// selected proxy.
		/// </summary>
		private string _currentHash;

		public string CurrentHash
		{
			get => _currentHash; private set
			{
				if (value == _currentHash) return;
				_currentHash = value;
				RaisePropertyChanged(nameof(CurrentHash));
			}
		}

		/// <summary>
		/// Runs every check even after a failure so the journal lists all problems at once. The
		/// caller passes result as true, and it is only ever set to false here. Each error is
		/// tagged with the offending item so a double-click can jump to it.
		/// </summary>
		public static bool ProxyConsistencyCheck(FieldDeviceProxyViewModel fdvm, JournalViewModel journalViewModel, ref bool result)
		{
			if (fdvm.FieldbusDeviceType == FieldbusDeviceType.Undefined)
			{
				journalViewModel.Items.AddError("No 3rd party device type (Identifier) selected for 3rd party device '" + fdvm.Name + "'.", fdvm);
				result = false;
			}

			if (string.IsNullOrEmpty(fdvm.Name))
			{
				journalViewModel.Items.AddError("'Name' property not set for 3rd party device '" + fdvm.Name + "'.", fdvm);
				result = false;
			}

			foreach (var commEntry in fdvm.ReadCommEntries)
				ReadCommEntryConsistencyCheck(fdvm, journalViewModel, commEntry, ref result);

			foreach (var commEntry in fdvm.WriteCommEntries)
				WriteCommEntryConsistencyCheck(fdvm, journalViewModel, commEntry, ref result);

			foreach (var vm in fdvm.IndicationViewModels.BitIndications)
				BitIndicationConsistencyCheck(fdvm, journalViewModel, vm, ref result);

			foreach (var vm in fdvm.IndicationViewModels.NumericIndications)
				NumericIndicationConsistencyCheck(fdvm, journalViewModel, vm, ref result);

			foreach (var vm in fdvm.CommandViewModels.DriveCommands)
				BitCommandConsistencyCheck(fdvm, journalViewModel, vm, ref result);

			foreach (var vm in fdvm.CommandViewModels.NumericCommands)
				NumericCommandConsistencyCheck(fdvm, journalViewModel, vm, ref result);

			// Groups entries by definition type and reports each type used more than once, tagging
			// the last entry of the group. For example, drive commands of types A, A and B give
			// one error for A, tagged with the second A. Entries still of the undefined type are
			// grouped too, so two of them also report a duplicate.
			var aliasGroupedBitIndications = fdvm.IndicationViewModels.BitIndications.GroupBy(x => x.IndBitDefinitionType).ToList().Where(x => x.Count() > 1).ToList();

			foreach (var group in aliasGroupedBitIndications)
			{
				journalViewModel.Items.AddError($"Bit indication of type '{group.Key}' is used more than once for bit indication definition of 3rd party device '{fdvm.Name}'.", group.Last());
				result = false;
			}
			var aliasGroupedNumericIndications = fdvm.IndicationViewModels.NumericIndications.GroupBy(x => x.IndNumericDefinitionType).ToList().Where(x => x.Count() > 1).ToList();

			foreach (var group in aliasGroupedNumericIndications)
			{
				journalViewModel.Items.AddError($"Numeric indication of type '{group.Key}' is used more than once for numeric indication definition of 3rd party device '{fdvm.Name}'.", group.Last());
				result = false;
			}
			var aliasGroupedBitCommands = fdvm.CommandViewModels.DriveCommands.GroupBy(x => x.CmdDefinitionType).ToList().Where(x => x.Count() > 1).ToList();

			foreach (var group in aliasGroupedBitCommands)
			{
				journalViewModel.Items.AddError($"Bit command of type '{group.Key}' is used more than once for bit command definition of 3rd party device '{fdvm.Name}'.", group.Last());
				result = false;
			}
			var aliasGroupedNumericCommands = fdvm.CommandViewModels.NumericCommands.GroupBy(x => x.CmdNumericDefinitionType).ToList().Where(x => x.Count() > 1).ToList();

			foreach (var group in aliasGroupedNumericCommands)
			{
				journalViewModel.Items.AddError($"Numeric command of type '{group.Key}' is used more than once for numeric command definition of 3rd party device '{fdvm.Name}'.", group.Last());
				result = false;
			}
			return result;
		}
		/// <summary>
		/// Flags an undefined type, an address the item marks as out of range, and the item's own
		/// BitWithnoFunctionConsumed state; range and bit usage are computed by the item, not here.
		/// </summary>
		private static void NumericCommandConsistencyCheck(FieldDeviceProxyViewModel fdvm, JournalViewModel journalViewModel, NumericCommandDefinitionViewModel vm, ref bool result)
		{
			if (vm.CmdNumericDefinitionType == CmdNumericDefinitionType.CmdNumericDefinitionUndefined)
			{
				journalViewModel.Items.AddError("Command type undefined for Numeric Command of 3rd party device '" + fdvm.Name + "'.", vm);
				result = false;
			}

			if (vm.OutOfRange)
			{
				journalViewModel.Items.AddError("Address is out of range for Numeric Command of 3rd party device '" + fdvm.Name + "'.", vm);
				result = false;
			}

			if (vm.BitWithnoFunctionConsumed)
			{
				journalViewModel.Items.AddError("Bit with no function consumed for Numeric Command of 3rd party device '" + fdvm.Name + "'.", vm);
				result = false;
			}
		}

		/// <summary>
		/// Same checks as the other definitions plus a bit length of zero, which is why Open raises
		/// zero lengths read from older files to one.
		/// </summary>
		private static void BitCommandConsistencyCheck(FieldDeviceProxyViewModel fdvm, JournalViewModel journalViewModel, DriveCommandDefinitionViewModel vm, ref bool result)
		{
			if (vm.CmdDefinitionType == CmdDefinitionType.CmdDefinitionUndefined)
			{
				journalViewModel.Items.AddError("Command type undefined for Bit Command of 3rd party device '" + fdvm.Name + "'.", vm);
				result = false;
			}

			if (vm.OutOfRange)
			{
				journalViewModel.Items.AddError("Address is out of range for Bit Command of 3rd party device '" + fdvm.Name + "'.", vm);
				result = false;
			}

			if (vm.BitLen == 0)
			{
				journalViewModel.Items.AddError("Invalid Bit Length of '0' for Bit Command of 3rd party device '" + fdvm.Name + "'.", vm);
				result = false;
			}

			if (vm.BitWithnoFunctionConsumed)
			{
				journalViewModel.Items.AddError("Bit with no function consumed for Bit Command of 3rd party device '" + fdvm.Name + "'.", vm);
				result = false;
			}
		}

		private static void NumericIndicationConsistencyCheck(FieldDeviceProxyViewModel fdvm, JournalViewModel journalViewModel, NumericIndicationDefinitionViewModel vm, ref bool result)
		{
			if (vm.IndNumericDefinitionType == IndNumericDefinitionType.IndNumericDefinitionUndefined)
			{
				journalViewModel.Items.AddError("Indication type undefined for Numeric Indication of 3rd party device '" + fdvm.Name + "'.", vm);
				result = false;
			}

			if (vm.OutOfRange)
			{
				journalViewModel.Items.AddError("Address is out of range for Numeric Indication of 3rd party device '" + fdvm.Name + "'.", vm);
				result = false;
			}

			if (vm.BitWithnoFunctionConsumed)
			{
				journalViewModel.Items.AddError("Bit with no function consumed for Numeric Indication of 3rd party device '" + fdvm.Name + "'.", vm);
				result = false;
			}
		}

		private static void BitIndicationConsistencyCheck(FieldDeviceProxyViewModel fdvm, JournalViewModel journalViewModel, BitIndicationDefinitionViewModel vm, ref bool result)
		{
			if (vm.IndBitDefinitionType == IndBitDefinitionType.IndBitDefinitionUndefined)
			{
				journalViewModel.Items.AddError("Indication type undefined for Bit Indication of 3rd party device '" + fdvm.Name + "'.", vm);
				result = false;
			}

			if (vm.OutOfRange)
			{
				journalViewModel.Items.AddError("Address is out of range for Bit Indication of 3rd party device '" + fdvm.Name + "'.", vm);
				result = false;
			}

			if (vm.BitWithnoFunctionConsumed)
			{
				journalViewModel.Items.AddError("Bit with no function consumed for Bit Indication of 3rd party device '" + fdvm.Name + "'.", vm);
				result = false;
			}
		}

		/// <summary>
		/// Write and read entries are checked only for an undefined function code; address and
		/// length are not validated here.
		/// </summary>
		private static void WriteCommEntryConsistencyCheck(FieldDeviceProxyViewModel fdvm, JournalViewModel journalViewModel, FieldDeviceCommEntryViewModel commEntry, ref bool result)
		{
			if (commEntry.FunctionCode == FunctionCode.UndefinedFc)
			{
				journalViewModel.Items.AddError("Undefined function code selected in write segment of 3rd party device '" + fdvm.Name + "'.", commEntry);
				result = false;
			}
		}

		private static void ReadCommEntryConsistencyCheck(FieldDeviceProxyViewModel fdvm, JournalViewModel journalViewModel, FieldDeviceCommEntryViewModel commEntry, ref bool result)
		{
			if (commEntry.FunctionCode == FunctionCode.UndefinedFc)
			{
				journalViewModel.Items.AddError("Undefined function code selected in read segment of 3rd party device '" + fdvm.Name + "'.", commEntry);
				result = false;
			}
		}

		/// <summary>
		/// The tag is the item that AddError received in the consistency checks. Each match selects
		/// that item on SelectedProxy and raises JournalDoubleClicked once per listed tab, in that
		/// order, so a listener can switch each tab in turn. A tag matching none of these types
		/// leaves selection and tabs unchanged.
		/// </summary>
		private void JournalViewModelOnItemDoubleClicked(object sender, JournalItem e)
		{
			if (e.Tag is FieldDeviceReadCommEntryViewModel frvm)
			{
				SelectedProxy.SelectedReadCommEntryViewModel = frvm;
				InvokeSelectTabChanged(new JournalDoubleClickInfo { JournalItem = e, TabItemType = TabItemType.Read2Ind });
				InvokeSelectTabChanged(new JournalDoubleClickInfo { JournalItem = e, TabItemType = TabItemType.Read });
				return;
			}

			if (e.Tag is FieldDeviceWriteCommEntryViewModel fwvm)
			{
				SelectedProxy.SelectedWriteCommEntryViewModel = fwvm;
				InvokeSelectTabChanged(new JournalDoubleClickInfo { JournalItem = e, TabItemType = TabItemType.Write2Cmd });
				InvokeSelectTabChanged(new JournalDoubleClickInfo { JournalItem = e, TabItemType = TabItemType.Write });
				return;
			}
			
			if (e.Tag is BitIndicationDefinitionViewModel bivm)
			{
				SelectedProxy.IndicationViewModels.SelectedSingleBitIndication = bivm;
				InvokeSelectTabChanged(new JournalDoubleClickInfo { JournalItem = e, TabItemType = TabItemType.Read2Ind });
				InvokeSelectTabChanged(new JournalDoubleClickInfo { JournalItem = e, TabItemType = TabItemType.Indications });
				InvokeSelectTabChanged(new JournalDoubleClickInfo { JournalItem = e, TabItemType = TabItemType.SingleBitIndications });
				return;
			}

			if (e.Tag is NumericIndicationDefinitionViewModel iivm)
			{
				SelectedProxy.IndicationViewModels.SelectedNumericIndication = iivm;
				InvokeSelectTabChanged(new JournalDoubleClickInfo { JournalItem = e, TabItemType = TabItemType.Read2Ind });
				InvokeSelectTabChanged(new JournalDoubleClickInfo { JournalItem = e, TabItemType = TabItemType.Indications });
				InvokeSelectTabChanged(new JournalDoubleClickInfo { JournalItem = e, TabItemType = TabItemType.NumericIndications });

				return;
			}
			
			if (e.Tag is DriveCommandDefinitionViewModel dcdvm)
			{
				SelectedProxy.CommandViewModels.SelectedDriveCommand = dcdvm;
				InvokeSelectTabChanged(new JournalDoubleClickInfo { JournalItem = e, TabItemType = TabItemType.Write2Cmd });
				InvokeSelectTabChanged(new JournalDoubleClickInfo { JournalItem = e, TabItemType = TabItemType.Commands });
				InvokeSelectTabChanged(new JournalDoubleClickInfo { JournalItem = e, TabItemType = TabItemType.SingleBitCommands });
				return;
			}

			if (e.Tag is NumericCommandDefinitionViewModel ncdvm)
			{
				SelectedProxy.CommandViewModels.SelectedNumericCommand = ncdvm;
				InvokeSelectTabChanged(new JournalDoubleClickInfo { JournalItem = e, TabItemType = TabItemType.Write2Cmd });
				InvokeSelectTabChanged(new JournalDoubleClickInfo { JournalItem = e, TabItemType = TabItemType.Commands });
				InvokeSelectTabChanged(new JournalDoubleClickInfo { JournalItem = e, TabItemType = TabItemType.NumericCommands });
			}
		}

		/// <summary>
		/// Protected and virtual so a derived class can change how the navigation request is
		/// raised.
		/// </summary>
		protected virtual void InvokeSelectTabChanged(JournalDoubleClickInfo e)
		{
			JournalDoubleClicked?.Invoke(this, e);
		}

		#region Implementation of IThirdPartyDeviceIntegrationTabIndexViewModel

		/// <summary>
		/// Tab indices the view binds to; the public setters let the view and listeners switch
		/// tabs, and the equality guard avoids redundant change notifications.
		/// </summary>
		private int _selectedWriteCommandsTabIndex;
		public int SelectedWriteCommandsTabIndex
        {
            get => _selectedWriteCommandsTabIndex;
            set
            {
                if (value == _selectedWriteCommandsTabIndex) return;
                _selectedWriteCommandsTabIndex = value;
                RaisePropertyChanged();
            }
        }

		private int _selectedReadIndicationsTabIndex;
		public int SelectedReadIndicationsTabIndex
        {
            get => _selectedReadIndicationsTabIndex;
            set
            {
                if (value == _selectedReadIndicationsTabIndex) return;
                _selectedReadIndicationsTabIndex = value;
                RaisePropertyChanged();
            }
        }

		private int _selectedProxyTabIndex;
		public int SelectedProxyTabIndex
        {
            get => _selectedProxyTabIndex;
            set
            {
                if (value == _selectedProxyTabIndex) return;
                _selectedProxyTabIndex = value;
				RaisePropertyChanged();
			}
		}

		#endregion
	}
}
