/*
 * Builds a firmware card image in a target directory from a source firmware tree and fills its
 * parameter data. The instance holds the target path, serial and order numbers and the mode flags
 * from the constructor. Callers either pass a version string, from which a version directory and a
 * data definition are found, or pass a loaded definition themselves. After the caller's overrides
 * are applied, the steps run in a fixed order: copy files, write the BAT files, write the PRMFACT
 * binary, rewrite VERSINFO.TXT, then append FACTPRM.LOG. The copy wipes the target first, so every
 * later step must follow it, and a failure or cancellation deletes the target again.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects.Results;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Files.Bins;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Helper;
using Alrinia.Client.Modules.ERP.Common.Logic.Converters;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Logger.Common.Logic;
using Alrinia.Client.Modules.Utils.Common.Logic.Comparers;
using Alrinia.Client.Modules.Utils.Common.Logic.Helper;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using Alrinia.Common.General.Firmware;
using Alrinia.FX.App.Common.DataService.Firmware.Exceptions;
using Alrinia.FX.App.Common.DataService.Firmware.Models;

namespace Alrinia.FX.App.Common.DataService.Firmware
{
    /// <summary>
    /// One instance serves one target directory and one set of card settings, since all of them are
    /// fixed at construction.
    /// </summary>
    public class RenlanixFirmwareSaveService
    {
        /// <summary>
        /// Holds the path as DirectoryHelper.GetAbsolutePath left it; every CreateContent run
        /// deletes and rebuilds this directory.
        /// </summary>
        private readonly string _targetPath;
        private readonly string _serialNumber;
        private readonly string _orderNumber;
        /// <summary>
        /// Selects the BAT file content: true writes "BOOTUP", false writes "UPDFIRMWARE".
        /// </summary>
        private readonly bool _overwriteSettings;
        /// <summary>
        /// Decides which of BOOT.BAT and UPDATE.BAT gets the content for product types with
        /// control; the other file is written empty.
        /// </summary>
        private readonly bool _reUseCard;
        private readonly ProductType _productType;
        /// <summary>
        /// In clone mode, an override is skipped for any parameter whose current value already
        /// differs from its default.
        /// </summary>
        private readonly bool _clone;

        /// <summary>
        /// Matched as an exact file name, case-insensitive on Windows, anywhere below the version
        /// directory.
        /// </summary>
        private const string _dataDefPrzFileFilter = "DATADEF.PRZ";
        private const string _doorsExportFileFilter = "DoorsExportfile*.xml";

        /// <summary>
        /// The path is passed by ref, so the stored value is whatever GetAbsolutePath leaves in it;
        /// a false result stops construction with DirectoryNotFoundException.
        /// </summary>
        public RenlanixFirmwareSaveService(string targetPath, string serialNumber, string orderNumber = null, bool overwriteSettings = false, bool reUseCard = false, ProductType productType = ProductType.ActuatorWithoutControl, bool clone = false)
        {
            if (!DirectoryHelper.GetAbsolutePath(ref targetPath)) throw new DirectoryNotFoundException($"TargetPath '{targetPath}' is not valid!");

            _targetPath = targetPath;
            _serialNumber = serialNumber;
            _orderNumber = orderNumber;
            _overwriteSettings = overwriteSettings;
            _reUseCard = reUseCard;
            _productType = productType;
            _clone = clone;
        }

        /// <summary>
        /// Creates and disposes its own definition service. It passes the found version directory,
        /// not sourcePath, on as the copy source, and passes null for the file selection, so every
        /// file is copied.
        /// </summary>
        public async Task<List<ParameterErrorResult>> CreateContent(string sourcePath, string variantVersionString, IDictionary<string, string> parameterListWithIfaxKeys = null)
        {
            DataDefinitionServiceRenlanix definitionService = null;

            try
            {
                CheckDirectoryExists(sourcePath);
                // A null parameter list becomes empty, so the key conversion below just yields an
                // empty dictionary.
                parameterListWithIfaxKeys ??= new Dictionary<string, string>();

                var versionPath = GetVersionPath(sourcePath, variantVersionString);
                definitionService = await CreateDefinitionService(versionPath);
                // Defaults are set before any override, so the values applied in the next overload
                // are not reset by this call.
                definitionService.SetDefaultValues();

                var doorsKeyParameterListWithDoorsKeys = ConvertFromIfaxToDoorsKey(parameterListWithIfaxKeys);
                return await CreateContent(versionPath, definitionService, null, doorsKeyParameterListWithDoorsKeys);
            }
            finally
            {
                // The service is null here if GetVersionPath or CreateDefinitionService threw,
                // hence the null-conditional call.
                definitionService?.Dispose();
            }
        }

        /// <summary>
        /// The caller owns definitionService and must dispose it. On cancellation each step check
        /// returns an empty list, and on any exception the target directory is deleted and the
        /// exception rethrown.
        /// </summary>
        public async Task<List<ParameterErrorResult>> CreateContent(string sourcePath, DataDefinitionServiceRenlanix definitionService, List<string> selectedFilenames, IDictionary<string, string> parameterListWithDoorsKeys = null, CancellationToken cancelToken = default(CancellationToken))
        {
            try
            {
                CheckDirectoryExists(sourcePath);
                // Overrides go in before anything is written, because both the PRMFACT file and
                // the log read the parameter values from the service.
                var overriddenParameters = OverrideParameter(definitionService, parameterListWithDoorsKeys);
                if (cancelToken.IsCancellationRequested) return new List<ParameterErrorResult>();

                // Cancellation is only checked between steps, so a copy that has started runs to
                // completion.
                await CopyFirmwareAsync(sourcePath, selectedFilenames, cancelToken);
                if (cancelToken.IsCancellationRequested) return new List<ParameterErrorResult>();

                CreateBatFiles();
                if (cancelToken.IsCancellationRequested) return new List<ParameterErrorResult>();

                var writtenParameters = await CreatePRMFACTFileAsync(definitionService);
                if (cancelToken.IsCancellationRequested) return new List<ParameterErrorResult>();

                // Runs after the BAT and PARFACT files exist, so they appear in the file listing,
                // but before FACTPRM.LOG is appended.
                CheckAndCreateNewVersinfoTxt();
                return await CreateFactPrmLogFileAsync(definitionService, definitionService.LoadedVersion, overriddenParameters, writtenParameters);
            }
            catch (Exception)
            {
                // Removes a partly built card, including files copied before the failure.
                DeleteTargetPath(_targetPath);
                throw;
            }
            finally
            {
                // Also catches a cancellation that arrives after the last check, so the target is
                // deleted even when a result list is returned.
                if (cancelToken.IsCancellationRequested) DeleteTargetPath(_targetPath);
            }
        }

        private static void CheckDirectoryExists(string path)
        {
            if (!Directory.Exists(path))
                throw new DirectoryNotFoundException($"SourcePath '{path}' does not exist!");
        }

        /// <summary>
        /// Keys whose parameter id cannot be extracted are silently dropped, and values pass
        /// through unchanged. Two input keys that map to the same converted name make
        /// Dictionary.Add throw ArgumentException.
        /// </summary>
        public static IDictionary<string, string> ConvertFromIfaxToDoorsKey(IDictionary<string, string> parameterListWithIfaxKeys)
        {
            var dictionary = new Dictionary<string, string>();

            foreach (var pk in parameterListWithIfaxKeys)
            {
                var paramIdConverter = new ParameterIdConverter();
                var doorsIdConverter = new ParameterNameConverter();

                uint paramId;
                if (!paramIdConverter.TryExtractParameterId(pk.Key, out paramId))
                    continue;

                dictionary.Add(doorsIdConverter.ConvertFromAc2Name(paramId), pk.Value);
            }

            return dictionary;
        }

        /// <summary>
        /// Appends rather than overwrites, so repeated runs on a surviving PARFACT folder add
        /// further START/ENDE blocks. The returned error list holds the same parameters as the
        /// error section of the log.
        /// </summary>
        private Task<List<ParameterErrorResult>> CreateFactPrmLogFileAsync(DataDefinitionServiceRenlanix dataDefinitionServiceRenlanix, string dataDefVersion, List<ParameterOverrideResult> overriddenParameters, List<ParameterWriteResult> writtenParameters)
        {
            return Task.Run(() =>
            {
                using (var logFile = new StreamWriter(Path.Combine(CreateParfactPath(_targetPath), "FACTPRM.LOG"), true))
                {
                    var sb = new StringBuilder();
                    var comparer = new DataObjectIdComparer();
                    var parameterErrorList = new List<ParameterErrorResult>();

                    // Header write
                    logFile.WriteLine("****************************** START ******************************");
                    logFile.WriteLine();
                    logFile.WriteLine("WERKSEINSTELLUNGEN");
                    logFile.WriteLine();
                    logFile.WriteLine("Defs.Vers.: " + dataDefVersion);
                    logFile.WriteLine();
                    logFile.WriteLine("Datum: " + DateTime.Now.ToString(CultureInfo.InvariantCulture));
                    logFile.WriteLine("Seriennummer: " + _serialNumber);
                    logFile.WriteLine("Auftragsnummer: " + _orderNumber);
                    logFile.WriteLine();
                    logFile.WriteLine();

                    // ERROR parameters
                    logFile.WriteLine("Fehlerhafte Werte:");
                    logFile.WriteLine("=============================");
                    logFile.WriteLine();
                    // Builds a fresh generator and asks it for the relevant parameters. It keeps
                    // only those whose value is invalid and whose invalid state is not marked as
                    // ignored.
                    var errorParameters = new PRMFACTBinFileGenerator(dataDefinitionServiceRenlanix).GetRelevantParametersToWrite(false).Where(x => !x.InvalidIgnored && !x.DataObjectRenlanix.ValueAbstract.IsValid).Select(x => x.DataObjectRenlanix).ToList();
                    if (errorParameters.Any())
                    {
                        foreach (var dataObject in errorParameters.OrderBy(x => x.ID, comparer))
                        {
                            var overriddenParameter = overriddenParameters.FirstOrDefault(x => x.DataObjectId == dataObject.ID);
                            // An overridden parameter reports the raw string the caller supplied,
                            // because the stored value may not reflect input that failed
                            // validation. For example, an override of "abc" on a numeric parameter
                            // is logged as "abc".
                            var rawValue = overriddenParameter == null ? dataObject.ValueAbstract.GetValueAsString() : overriddenParameter.RawValue;
                            parameterErrorList.Add(new ParameterErrorResult(dataObject.DisplayName, dataObject.ID, rawValue, dataObject.ValueAbstract.DisplayValue, dataObject.ValueAbstract.GetLastValidationErrorText()));

                            // Fixed-width, left-aligned columns of 10, 50 and 30 characters pad
                            // shorter values; longer values are not truncated and push the next
                            // column right.
                            sb.AppendFormat("{0, -10}", dataObject.ID)
                            .AppendFormat("{0, -50}", dataObject.DisplayName)
                            .Append("# Raw Value: ")
                            .AppendFormat("{0, -30}", rawValue)
                            .Append("# Error: " + LocalizationService.Instance.GetDataObjectText(dataObject.ID, Alrinia.Client.Modules.Utils.Common.Logic.Text.TextType.Software, TextHelper.GetAlternativeTextType(_productType)) + " ");

                            // When no value could be stored, the display value is meaningless, so
                            // a fixed explanation replaces it.
                            if (dataObject.ValueAbstract.LastValidationError == ValidationError.ValueIsNullOrEmpty)
                                sb.Append("- Value could not be set because it is out of data type range or has invalid format.");
                            else
                                sb.Append("= " + dataObject.ValueAbstract.DisplayValue + " - " + dataObject.ValueAbstract.GetLastValidationErrorText());

                            logFile.WriteLine(sb.ToString());
                            sb.Clear();
                        }
                    }
                    else
                    {
                        logFile.WriteLine("Keine fehlerhaften Werte vorhanden!");
                    }

                    logFile.WriteLine();
                    logFile.WriteLine();

                    // OVERRIDE parameters
                    logFile.WriteLine("Überschriebene Werte:");
                    logFile.WriteLine("=============================");
                    logFile.WriteLine();
                    // Only overrides that reached an existing parameter are listed here; ids
                    // missing from the definition get their own section below.
                    foreach (var param in overriddenParameters.Where(x => x.ValueSetState == ValueSetState.Set).OrderBy(x => x.DataObjectId, comparer))
                    {
                        sb.AppendFormat("{0, -10}", param.DataObjectId)
                        .AppendFormat("{0, -50}", param.Name)
                        .Append("# Raw Value: ")
                        .AppendFormat("{0, -30}", param.RawValue);

                        logFile.WriteLine(sb.ToString());
                        sb.Clear();
                    }

                    logFile.WriteLine();
                    logFile.WriteLine();

                    // Parameter not exists in data definition
                    logFile.WriteLine("Parameter nicht in Datendefinition:");
                    logFile.WriteLine("=============================");
                    logFile.WriteLine();
                    // These are the override ids for which no parameter existed in the definition,
                    // so no name is available and only id and raw value are logged.
                    foreach (var param in overriddenParameters.Where(x => x.ValueSetState == ValueSetState.NotSet).OrderBy(x => x.DataObjectId, comparer))
                    {
                        sb.AppendFormat("{0, -10}", param.DataObjectId)
                        .Append("# Raw Value: ")
                        .AppendFormat("{0, -30}", param.RawValue);

                        logFile.WriteLine(sb.ToString());
                        sb.Clear();
                    }

                    logFile.WriteLine();
                    logFile.WriteLine();

                    // ALL parameters
                    logFile.WriteLine("Alle geschriebenen Werte:");
                    logFile.WriteLine("=============================");
                    logFile.WriteLine();
                    // Bytes are rendered as lowercase two-digit hex separated by spaces, e.g.
                    // {0x0A, 0xFF} gives "0a ff (Length: 2)".
                    foreach (var param in writtenParameters.OrderBy(x => x.DataObjectId, comparer))
                    {
                        sb.AppendFormat("{0, -10}", param.DataObjectId)
                        .AppendFormat("{0, -50}", param.Name)
                        .Append("# Display Value:")
                        .AppendFormat("{0, -50}", param.DisplayValue)
                        .Append("# Data Type:")
                        .AppendFormat("{0, -10}", param.DataType)
                        .Append("# Offset:")
                        .AppendFormat("{0, -10}", param.OffsetInFile)
                        .Append("# Bytes:")
                        .Append(string.Format("{0} (Length: {1})", string.Join(" ", param.Bytes.Select(x => x.ToString("x2"))), param.Bytes.Length));

                        logFile.WriteLine(sb.ToString());
                        sb.Clear();
                    }

                    logFile.WriteLine();
                    logFile.WriteLine("****************************** ENDE ******************************");
                    logFile.WriteLine();
                    return parameterErrorList;
                }
            });
        }

        /// <summary>
        /// Writes the binary into PARFACT, creating the folder if needed, and returns the written
        /// parameters with offsets and bytes for the log.
        /// </summary>
        private Task<List<ParameterWriteResult>> CreatePRMFACTFileAsync(DataDefinitionServiceRenlanix definitionService)
        {
            return Task.Run(() => new PRMFACTBinFileGenerator(definitionService).CreateAndSaveFile(CreateParfactPath(_targetPath)));
        }

        /// <summary>
        /// Rewrites VERSINFO.TXT only when the copy brought one along. It passes the complete
        /// current file list of the target, including the BAT and PARFACT files.
        /// </summary>
        private void CheckAndCreateNewVersinfoTxt()
        {
            var rootDir = GetSDCardDir(_targetPath);
            var versinfoPath = Path.Combine(_targetPath, "VERSINFO.TXT");
            // The target was filled from the SD-Card folder's contents, so it usually has no
            // SD-Card subfolder and rootDir is the target itself. Replace then strips that prefix
            // from each path, e.g. "T:\card\BOOT.BAT" becomes "\BOOT.BAT".
            var allPaths = Directory.GetFiles(_targetPath, "*.*", SearchOption.AllDirectories).Select(x => x.Replace(rootDir, "")).ToList();

            if (!string.IsNullOrEmpty(versinfoPath) && File.Exists(versinfoPath))
            {
                var versInfo = FirmwareFilesVersInfoParser.Parse(versinfoPath);
                versInfo.CreateNewFile(versinfoPath, allPaths.ToList());
            }
        }

        /// <summary>
        /// Called by both the PRMFACT writer and the log writer, so whichever runs first creates
        /// the folder.
        /// </summary>
        private static string CreateParfactPath(string targetPath)
        {
            var parfactPath = Path.Combine(targetPath, "PARFACT");
            if (!Directory.Exists(parfactPath)) Directory.CreateDirectory(parfactPath);

            return parfactPath;
        }

        /// <summary>
        /// Only .bat files directly in the target root are removed before the new ones are written.
        /// </summary>
        private void CreateBatFiles()
        {
            var bats = Directory.GetFiles(_targetPath, "*.bat").ToList();
            bats.ForEach(x => { if (File.Exists(x)) File.Delete(x); });

            // Example: with overwriteSettings true and reUseCard false, BOOT.BAT contains "BOOTUP"
            // and UPDATE.BAT is empty. With reUseCard true, the contents swap.
            if (_productType == ProductType.ActuatorWithControl || _productType == ProductType.ActuatorWithControlIncludingPositioner || _productType == ProductType.ActuatorWithControlIncludingFieldbus)
            {
                var installationType = _overwriteSettings ? "BOOTUP" : "UPDFIRMWARE";

                File.WriteAllText(Path.Combine(_targetPath, "BOOT.BAT"), _reUseCard ? string.Empty : installationType, Encoding.ASCII);
                File.WriteAllText(Path.Combine(_targetPath, "UPDATE.BAT"), _reUseCard ? installationType : string.Empty, Encoding.ASCII);
            }
            else
            {
                // Other product types get only UPDATE.BAT, always carrying the installation type.
                File.WriteAllText(Path.Combine(_targetPath, "UPDATE.BAT"), _overwriteSettings ? "BOOTUP" : "UPDFIRMWARE", Encoding.ASCII);
            }
        }

        /// <summary>
        /// The token passed to Task.Run only prevents the task from starting; once running, the
        /// loops do not check it.
        /// </summary>
        private Task CopyFirmwareAsync(string sourcePath, IList<string> selectedFileNames = null, CancellationToken cancelToken = default(CancellationToken))
        {
            return Task.Run(() =>
            {
                DeleteTargetPath(_targetPath);
                CreateTargetPath(_targetPath);

                var rootDir = GetSDCardDir(sourcePath);

                // Directories are mirrored first so that every File.Copy below has an existing
                // parent directory.
                foreach (var dirPath in Directory.GetDirectories(rootDir, "*", SearchOption.AllDirectories))
                    Directory.CreateDirectory(dirPath.Replace(rootDir, _targetPath));

                foreach (var filePath in Directory.GetFiles(rootDir, "*.*", SearchOption.AllDirectories))
                {
                    var targetFileName = filePath.Replace(rootDir, _targetPath);

                    // Compares lowercased, right-trimmed names: the path relative to the target
                    // must be a suffix of a selected name. For example, "\FW\APP.BIN" matches a
                    // selection "C:\cards\fw\app.bin", but a bare "app.bin" does not.
                    if (selectedFileNames != null && !selectedFileNames.Any(x => x.ToLower().TrimEnd().EndsWith(targetFileName.Replace(_targetPath, string.Empty).ToLower().TrimEnd())))
                        continue;

                    Log.Info($"Copying file '{filePath}' to '{targetFileName}'");
                    File.Copy(filePath, targetFileName, true);
                }
            }, cancelToken);
        }

        /// <summary>
        /// The search is recursive, and with several SD-Card folders the first one returned by
        /// Directory.GetDirectories wins. Without any, the given path itself is used.
        /// </summary>
        public static string GetSDCardDir(string path)
        {
            var sdcardPath = Directory.GetDirectories(path, "SD-Card", SearchOption.AllDirectories).FirstOrDefault();
            return !string.IsNullOrEmpty(sdcardPath) ? sdcardPath : path;
        }

        /// <summary>
        /// A path without a parent is a drive root, so only its contents are removed. A missing
        /// non-root directory is left alone without error.
        /// </summary>
        private static void DeleteTargetPath(string targetPath)
        {
            // We don't want to delete a drive, only directories
            if (Directory.GetParent(targetPath) == null)
            {
                Directory.GetFiles(targetPath, "*.*", SearchOption.AllDirectories).ToList().ForEach(File.Delete);
                Directory.GetDirectories(targetPath, "*.*", SearchOption.AllDirectories).ToList().ForEach(x => { if (Directory.Exists(x)) Directory.Delete(x, true); });
                return;
            }

            if (Directory.Exists(targetPath))
                Directory.Delete(targetPath, true);
        }

        /// <summary>
        /// A drive root already exists and cannot be created, so only paths with a parent are
        /// passed to CreateDirectory.
        /// </summary>
        private static void CreateTargetPath(string targetPath)
        {
            // We don't want to create a drive, only directories
            if (Directory.GetParent(targetPath) != null)
                Directory.CreateDirectory(targetPath);
        }

        /// <summary>
        /// Later writes to the same id replace earlier values, but each write adds its own result
        /// entry. Clone-mode skips add no entry at all.
        /// </summary>
        public List<ParameterOverrideResult> OverrideParameter(DataDefinitionServiceRenlanix definitionService, IDictionary<string, string> overrides)
        {
            // Takes the string's bytes in the platform default encoding, reverses them, and writes
            // them as uppercase hex padded left with '0' to 64 characters. For example, "AB" gives
            // bytes 41 42, reversed 42 41, so "4241" with 60 leading zeros. Input over 32 bytes
            // gives a longer string, since PadLeft does not truncate.
            string GetOctetString(string inputString)
            {
                return BitConverter.ToString(Encoding.Default.GetBytes(inputString).Reverse().ToArray()).Replace("-", "").PadLeft(64, '0');
            }

            var overriddenList = new List<ParameterOverrideResult>();
            var allParameters = definitionService.DataObjectRepositoryRenlanix.GetAllRenlanix(Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjectType.Parameter);

            void SetValueToParameterList(string paramId, string value)
            {
                var dataObj = allParameters.FirstOrDefault(x => x.ID == paramId);
                // In clone mode a parameter already changed from its default keeps its value. An
                // unknown id still falls through and is recorded as NotSet.
                if (_clone && dataObj != null && !dataObj.ValueAbstract.IsValueEqualsToDefault) return;

                var valueSetState = ValueSetState.Set;

                if (dataObj != null) dataObj.ValueAbstract.SetValueBase(value);
                else valueSetState = ValueSetState.NotSet;

                overriddenList.Add(new ParameterOverrideResult(dataObj?.Name ?? (paramId), paramId, value, valueSetState));
            }

            // A null serial number, or one containing "SERIENNR" in any letter case, skips every
            // serial-derived write. The order number is only written together with a serial
            // number.
            if (_serialNumber != null && !_serialNumber.ToUpper().Contains("SERIENNR"))
            {
                if (_orderNumber != null)
                {
                    SetValueToParameterList(DataObjectHelper.GetIdentifier(ParameterId.LastExpeditionFactoryOrderNumber), _orderNumber);
                }

                SetValueToParameterList(DataObjectHelper.GetIdentifier(ParameterId.LastExpeditionSerialNumber), _serialNumber);
                SetValueToParameterList(DataObjectHelper.GetIdentifier(ParameterId.ExtendedSerialNumber), _serialNumber);
                SetValueToParameterList(DataObjectHelper.GetIdentifier(ParameterId.IfxAutomationTypeSerialNumber), _serialNumber);
                SetValueToParameterList(DataObjectHelper.GetIdentifier(ParameterId.SerialNumber), _serialNumber);
                // This parameter receives the hex octet form of the serial rather than its text.
                SetValueToParameterList(DataObjectHelper.GetIdentifier(ParameterId.AdditionalSerialNumber), GetOctetString(_serialNumber));
            }

            // Caller overrides come after the serial values, so an override of the same id wins.
            if (overrides != null)
            {
                foreach (var pair in overrides)
                    SetValueToParameterList(pair.Key, pair.Value);
            }

            return overriddenList;
        }

        /// <summary>
        /// Exactly one DATADEF.PRZ is preferred. Otherwise exactly one Doors export XML is
        /// required, and anything else throws with both counts. For example, two PRZ files and one
        /// XML load the XML.
        /// </summary>
        private static async Task<DataDefinitionServiceRenlanix> CreateDefinitionService(string sourceVersionPath)
        {
            var definitionService = new DataDefinitionServiceRenlanix(null);
            var dataDefFiles = Directory.GetFiles(sourceVersionPath, _dataDefPrzFileFilter, SearchOption.AllDirectories);

            if (dataDefFiles.Length == 1)
            {
                await definitionService.LoadFromProtobufZipFile(dataDefFiles.First());
                return definitionService;
            }

            var doorsExportFiles = Directory.GetFiles(sourceVersionPath, _doorsExportFileFilter, SearchOption.AllDirectories);

            if (doorsExportFiles.Length == 1)
            {
                await definitionService.LoadFromXmlFileAsync(doorsExportFiles.First());
                return definitionService;
            }

            throw new Exception($"Error loading data definitions! DATADEF.PRZ = {dataDefFiles.Length}; Doors-Export-File = {doorsExportFiles.Length}");
        }

        /// <summary>
        /// The version string is wrapped in wildcards and searched recursively, and exactly one
        /// directory must match. For example, "1.2" matches both "V1.2.0" and "V11.2", which throws
        /// MultipleDirectoryException.
        /// </summary>
        private string GetVersionPath(string sourcePath, string variantVersionString)
        {
            var searchString = "*" + variantVersionString + "*";
            var versionPathArray = Directory.GetDirectories(sourcePath, searchString, SearchOption.AllDirectories);

            if (versionPathArray.Length == 0)
                throw new DirectoryNotFoundException("The directory with the specified version '" + variantVersionString + "'could not be found!");

            if (versionPathArray.Length > 1)
                throw new MultipleDirectoryException("More than one directory with version '" + variantVersionString + "' found!");

            return versionPathArray.First();
        }
    }
}
