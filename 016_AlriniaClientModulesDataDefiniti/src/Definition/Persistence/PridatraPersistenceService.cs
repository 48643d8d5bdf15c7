/*
 * Reads and writes a line-based parameter file made of a GUID line, an optional FEATFILT line
 * holding a numeric filter, and one line per parameter in the form
 * S<slot>I<index>SI<structIndex>="value"\t#description. PersistenceFileSerializer converts between
 * that text and a PersistenceFile. On saving, PridatraPersistenceService builds a PersistenceFile
 * from data objects and the data definition service. On loading, it checks the file's GUID against
 * the GuidManager list, then writes each parameter's value into every data object at its address
 * and reports progress through an optional callback.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.ActuatorsResources.Common.Logic.Imatic.GUID;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Models;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.Definition.Persistence.Exceptions;
using Alrinia.Client.Modules.DataDefinition.Imatic.GUID;

#pragma warning disable IDE1006 // Naming Styles

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.Definition.Persistence
{

    public static class PersistenceFileSerializer
    {
        /// <summary>
        /// Braces are literal here, so a match is a braced GUID in 8-4-4-4-12 hex groups, and the
        /// whole match, braces included, becomes the file's GUID.
        /// </summary>
        const string GuidRegexPattern = "{[0-9a-fA-F]{8,8}-[0-9a-fA-F]{4,4}-[0-9a-fA-F]{4,4}-[0-9a-fA-F]{4,4}-[0-9a-fA-F]{12,12}}";

        public static string Serialize(PersistenceFile persistenceFile)
        {
            using var writer = new StringWriter();

            // The GUID is wrapped in square brackets, but Deserialize only searches the first line
            // for the GUID pattern, so the brackets are not required when reading.
            writer.WriteLine('[' + persistenceFile.Guid + ']');
            writer.WriteLine($"FEATFILT={persistenceFile.Filter}");
            foreach (var param in persistenceFile.Parameters)
            {
                // Example: slot 1, index 148, struct index 0, value 5 and description Foo give
                // S1I148SI0="5"\t#Foo, which ParseValueLine splits back into the same fields.
                writer.WriteLineAsync(
                   $"S{param.Slot}I{param.Index}SI{param.StructIndex}=\"{param.Value}\"\t#{param.Description}");
            }

            return writer.ToString();
        }

        public static PersistenceFile Deserialize(Stream source)
        {
            // Both the reader and the passed stream are disposed when parsing ends, so callers
            // cannot reuse the stream.
            using (source)
            using (var reader = new StreamReader(source))
                return PersistenceFileSerializer.Deserialize(reader);
        }

        public static PersistenceFile Deserialize(string path)
        {
            if (path == null)
                throw new ArgumentNullException(nameof(path));
            if (!File.Exists(path))
                throw new FileNotFoundException(path);

            return PersistenceFileSerializer.Deserialize(File.OpenRead(path));
        }

        public static PersistenceFile Deserialize(TextReader reader)
        {
            // Line order matters: the first line must carry the GUID, the second is tried as
            // FEATFILT, and every line after that is a parameter.
            string guidRow = reader.ReadLine();
            if (guidRow == null)
                throw new ImaticPersistenceInvalidFormatException("guid not present");

            var guidMatch = Regex.Match(guidRow, GuidRegexPattern);
            if (!guidMatch.Success)
                throw new ImaticPersistenceInvalidFormatException($"invalid GUID {guidRow}");

            var guid = guidMatch.Groups[0].Value;

            var parameters = new List<PersistenceParameter>();

            void ParseValueLine(string line)
            {
                string slotStr = Regex.Match(line, @"(?<=S)(\d*?)(?=I)").Groups[1].Value;
                string indexStr = Regex.Match(line, @"(?<=I)(\d*?)(?=SI)").Groups[1].Value;
                string structIndexStr = Regex.Match(line, @"(?<=SI)(\d*?)(?==)").Groups[1].Value;
                // A missing field or a number above 255 fails TryParse and leaves the byte at 0
                // without raising an error.
                byte.TryParse(slotStr, out byte slot);
                byte.TryParse(indexStr, out byte index);
                byte.TryParse(structIndexStr, out byte structIndex);
                // The value is the text between the first pair of double quotes, trimmed. The
                // description is the untrimmed text between the first '#' and any second '#'.
                string value = Regex.Match(line, "\"(.*?)\"").Groups[1].Value;
                var split = line.Split('#');
                string desc = split.Length > 1 ? split[1] : "";
                parameters.Add(new PersistenceParameter(slot, index, structIndex, value.Trim(), desc));
            }

            string filtResRead = reader.ReadLine();
            if (filtResRead == null)
                throw new ImaticPersistenceInvalidFormatException("FEATFILT not present");

            // The lookbehind matches only right after FEATFILT=, so a line without that prefix is
            // parsed as a parameter. FEATFILT= followed by no digits matches an empty string,
            // which TryParse rejects, so the method throws.
            var filtResMatch = Regex.Match(filtResRead, "(?<=FEATFILT=)[0-9]*");
            // A file without a FEATFILT line loads with a filter of 0.
            uint filterRes = 0;
            if (filtResMatch.Success)
            {
                if (!uint.TryParse(filtResMatch.Groups[0].Value, out filterRes))
                {
                    throw new ImaticPersistenceInvalidFormatException("FEATFILT value can't be parsed! " + filtResRead);
                }
            }
            else
            {
                //file without filter
                ParseValueLine(filtResRead);
            }

            string line;
            // Every remaining line, including blank ones, goes to ParseValueLine and yields one
            // parameter.
            while ((line = reader.ReadLine()) != null)
            {
                ParseValueLine(line);
            }

            return new PersistenceFile(filterRes, guid, parameters);
        }
    }


    /// <summary>
    /// Holds one parameter line: its slot/index/struct-index address, raw string value and
    /// description, all set only through the constructor.
    /// </summary>
    public class PersistenceParameter
    {
        public byte Slot { get; private set; }
        public byte Index { get; private set; }
        public byte StructIndex { get; private set; }
        public string Value { get; private set; }
        public string Description { get; private set; }

        public PersistenceParameter(byte slot, byte index, byte structIndex, string value, string description)
        {
            Slot = slot;
            Index = index;
            StructIndex = structIndex;
            Value = value;
            Description = description;
        }
    }


    /// <summary>
    /// Saves and loads data objects through persistence files, taking the filter from the object at
    /// slot 1, index 148, struct index 0.
    /// </summary>
    public static class PridatraPersistenceService
    {
        public static async Task<bool> SaveAsync(string path, IEnumerable<DataObject> list, ImaticDataDefinitionService dataDefinitionService)
        {
            // An existing file is truncated first, so that FileMode.OpenOrCreate does not leave
            // old bytes after shorter new content.
            if (File.Exists(path))
                File.WriteAllText(path, "");

            using (var stream = File.Open(path, FileMode.OpenOrCreate))
            {
                var writer = new StreamWriter(stream);
                var filter = dataDefinitionService.Get(1, 148, 0);
                // The GUID for the loaded definition version becomes the file's header.
                string guid = await new GuidManager().GetGuidAsync(dataDefinitionService.LoadedVersion);
                var parameters = new List<PersistenceParameter>();
                foreach (var dataObject in list)
                {
                    // Every listed object must be a DataObjectImatic, because its Slot, Index and
                    // StructIndex form the line address and its Name becomes the description.
                    var imaticObject = (DataObjectImatic)dataObject;
                    parameters.Add(new PersistenceParameter(imaticObject.Slot, imaticObject.Index, imaticObject.StructIndex,
                        dataObject.ValueAbstract.GetValueAsString(), imaticObject.Name));
                }

                var persistenceFile = new PersistenceFile(
                    (uint)(filter?.ValueAbstract.GetValueAsDecimal()).GetValueOrDefault(uint.MaxValue), guid, parameters);
                await writer.WriteAsync(PersistenceFileSerializer.Serialize(persistenceFile));
                // A flush is needed here because only the stream is closed when the using block
                // ends; the writer itself is never disposed.
                await writer.FlushAsync();
            }

            // The method returns true whenever no exception escapes.
            return true;
        }

        public static bool Load(string path, ImaticDataDefinitionService dataDefinitionService, bool isInitialFile,
            Action<ProgressState> status = null, CancellationToken ct = default)
        {
            // A null or missing path throws, while a badly formatted file or an unknown or
            // deprecated GUID makes the method return false.
            if (path == null)
                throw new ArgumentNullException(nameof(path));
            if (!File.Exists(path))
                throw new ArgumentException(nameof(path));

            try
            {
                var persistenceFile = Load(path);
                return persistenceFile != null && Load(persistenceFile, dataDefinitionService, isInitialFile, status, ct);
            }
            catch (ImaticPersistenceInvalidFormatException)
            {
                return false;
            }
        }

        public static bool Load(PersistenceFile persistenceFile, ImaticDataDefinitionService dataDefinitionService, bool isInitialFile,
            Action<ProgressState> status = null, CancellationToken ct = default)
        {
            try
            {
                // The file's GUID is matched case-insensitively as a substring of a GuidManager
                // list entry, and the first hit is used.
                var guidItem = new GuidManager().GetGuidList().GuidListItem
                    .FirstOrDefault(x => x.GUID.ToUpper().Contains(persistenceFile.Guid.ToUpper()));
                // An unknown or deprecated GUID rejects the whole file before any value is
                // written.
                if (guidItem == null || guidItem.Deprecated)
                    return false;

                SetParametersValues(dataDefinitionService, persistenceFile, isInitialFile, status, ct);
                return true;
            }
            catch (ImaticPersistenceInvalidFormatException)
            {
                return false;
            }
        }

        /// <summary>
        /// Returns null instead of throwing when the file's format is invalid; a null or missing
        /// path still throws.
        /// </summary>
        public static PersistenceFile Load(string path)
        {
            if (path == null)
                throw new ArgumentNullException(nameof(path));
            if (!File.Exists(path))
                throw new ArgumentException(nameof(path));

            try
            {
                return PersistenceFileSerializer.Deserialize(path);
            }
            catch (ImaticPersistenceInvalidFormatException)
            {
                return null;
            }
        }

        private static void SetParametersValues(ImaticDataDefinitionService dataDefinitionService, PersistenceFile persistenceFile,
            bool isInitialFile, Action<ProgressState> status = null, CancellationToken ct = default)
        {
            int processed = 0;
            // The filter object is looked up at the same address SaveAsync uses, and the file's
            // filter (0 if the file had none) is written to its UiValue before any parameter is
            // applied.
            var filter = (DataObjectImatic<DataObjectValueDecimal>)dataDefinitionService.Get(1, 148, 0);
            var failed = new List<DataObject>();
            if (filter != null)
                filter.Value.UiValue = persistenceFile.Filter;

            int total = persistenceFile.Parameters.Count;
            foreach (var param in persistenceFile.Parameters)
            {
                if (ct.IsCancellationRequested)
                    break;

                // One address can match several data objects, and each of them receives the value.
                // An address with no objects is skipped and not counted as processed.
                var dataObjects = dataDefinitionService.GetAll(param.Slot, param.Index, param.StructIndex);
                if (dataObjects == null)
                    continue;

                foreach (var dataObject in dataObjects)
                {
                    // An initial file sets the base value through SetValueBase, while other files
                    // go through SetValue. Both tag the origin as File, and a false result adds
                    // the object to failed.
                    bool success = isInitialFile
                        ? dataObject.ValueAbstract.SetValueBase(param.Value, OriginOfValue.File)
                        : dataObject.ValueAbstract.SetValue(param.Value, OriginOfValue.File);
                    if (!success)
                        failed.Add(dataObject);
                }

                processed++;
                // The percentage is processed parameters over all parameters, so 3 of 4 gives 75.
                // The same failed list is passed each time and grows across reports.
                status?.Invoke(new ProgressState((double)processed / total * 100d, failed, total, false));
            }

            // This report is sent after the loop ends or is cancelled, with true as the last
            // argument where per-parameter reports pass false. Skipped addresses keep the
            // percentage below 100.
            status?.Invoke(new ProgressState((double)processed / total * 100d, failed, total, true));
        }
    }
}
