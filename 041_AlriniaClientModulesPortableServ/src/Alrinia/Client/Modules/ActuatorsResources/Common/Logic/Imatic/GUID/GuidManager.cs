/*
 * Maps version strings to GUIDs and back using a GUIDList deserialized from XML, which each
 * instance loads once and then keeps for all later lookups. Every lookup comes as a sync and async
 * pair with the same matching rules, and both halves reach the list through GetGuidList or
 * GetGuidListAsync. Those two get a rewound, seekable stream from one of three sources. With no
 * path configured, the list comes from a zip embedded in the assembly via ZippedFileReader.
 * Otherwise GuidList.zip in the given directory is preferred, with GuidList.xml there as the
 * fallback. A shared instance is available through Instance, or one can be injected once with
 * InitSingleton.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Serialization;

using Alrinia.Client.Modules.DataDefinition.Imatic.GUID;

namespace Alrinia.Client.Modules.ActuatorsResources.Common.Logic.Imatic.GUID
{
    public class GuidManager
    {
        /// <summary>
        /// Archive entries are matched by containing this text, and ZippedFileReader also uses it
        /// to find a resource ending in "GuidList.zip".
        /// </summary>
        private const string GuidFileName = @"GuidList";
        /// <summary>
        /// Directory holding GuidList.zip or GuidList.xml; null or whitespace selects the embedded
        /// resource instead.
        /// </summary>
        private readonly string _guidListPath;

        /// <summary>
        /// Longer versions are cut to their first 10 characters before comparing, e.g.
        /// "1.2.3.4567-beta" is compared as "1.2.3.4567".
        /// </summary>
        private const int VersionMaxLength = 10;

        /// <summary>
        /// Null until the first load, then reused without rereading, so changes to the source after
        /// that are not seen by this instance.
        /// </summary>
        private GUIDList _guidList;
        private static GuidManager _instance;

        public GuidManager() : this(null)
        {
        }

        /// <summary>
        /// The path is not checked here; a missing directory only surfaces on the first load.
        /// </summary>
        public GuidManager(string guidListPath)
        {
            _guidListPath = guidListPath;
        }

        /// <summary>
        /// The first access creates a default instance that reads the embedded resource, which also
        /// makes SingletonInitialized true and blocks any later InitSingleton.
        /// </summary>
        public static GuidManager Instance { get { return _instance ?? (_instance = new GuidManager()); } }
        public static bool SingletonInitialized => _instance != null;

        /// <summary>
        /// Must run before anything reads Instance, because that getter fills _instance itself; a
        /// second call throws.
        /// </summary>
        public static void InitSingleton(GuidManager guidManager)
        {
            if (SingletonInitialized)
            {
                throw new Exception("GuidManager singleton already initialized!");
            }

            _instance = guidManager;
        }

        /// <summary>
        /// Returns null when no entry's version matches.
        /// </summary>
        public async Task<string> GetGuidAsync(string version)
        {
            if (version == null)
            {
                throw new ArgumentNullException(nameof(version));
            }

            GuidListItem guidListItem = await GetGuidListItemByVersionAsync(version);

            return guidListItem?.GUID;
        }

        public string GetGuid(string version)
        {
            if (version == null)
            {
                throw new ArgumentNullException(nameof(version));
            }

            GuidListItem guidListItem = GetGuidListItemByVersion(version);

            return guidListItem?.GUID;
        }

        /// <summary>
        /// Returns null when no entry matches; matching follows GetGuidListItemAsync.
        /// </summary>
        public async Task<string> GetVersionAsync(string guid)
        {
            GuidListItem guidListEntry = await GetGuidListItemAsync(guid);

            return guidListEntry?.Version;
        }

        public string GetVersion(string guid)
        {
            GuidListItem guidListEntry = GetGuidListItem(guid);

            return guidListEntry?.Version;
        }

        public async Task<GuidListItem> GetGuidListItemAsync(string guid)
        {
            GUIDList guidList = await GetGuidListAsync();

            // Stripping braces lets "{AB12-...}" and "AB12-..." find the same entry.
            guid = guid.TrimStart('{').TrimEnd('}');

            // Case-insensitive substring match in list order, so a partial GUID such as "ab12"
            // returns the first item whose GUID contains "AB12", or null if none does.
            return guidList.GuidListItem.FirstOrDefault(x => x.GUID.ToUpper().Contains(guid.ToUpper()));
        }

        public GuidListItem GetGuidListItem(string guid)
        {
            GUIDList guidList = GetGuidList();

            guid = guid.TrimStart('{').TrimEnd('}');

            return guidList.GuidListItem.FirstOrDefault(x => x.GUID.ToUpper().Contains(guid.ToUpper()));
        }

        public async Task<GuidListItem> GetGuidListItemByVersionAsync(string version)
        {
            GUIDList guidList = await GetGuidListAsync();

            // Truncation keeps lookups consistent with the 10-character limit described above.
            if (version.Length > VersionMaxLength)
            {
                version = version.Substring(0, VersionMaxLength);
            }

            // Case-insensitive exact match on the possibly truncated version; the first match in
            // list order wins, and null means none.
            return guidList.GuidListItem.FirstOrDefault(x => x.Version.ToUpper().Equals(version.ToUpper()));
        }
        public GuidListItem GetGuidListItemByVersion(string version)
        {
            GUIDList guidList = GetGuidList();

            if (version.Length > VersionMaxLength)
            {
                version = version.Substring(0, VersionMaxLength);
            }

            return guidList.GuidListItem.FirstOrDefault(x => x.Version.ToUpper().Equals(version.ToUpper()));
        }

        public async Task<GUIDList> GetGuidListAsync()
        {
            if (_guidList != null)
            {
                return _guidList;
            }

            // The stream is disposed as soon as the list is deserialized, since the data now lives
            // in _guidList.
            using (Stream stream = await GetGuidListFileStreamAsync())
            {
                XmlSerializer deserializer = new XmlSerializer(typeof(GUIDList));

                _guidList = (GUIDList)deserializer.Deserialize(stream);
            }

            return _guidList;
        }

        public GUIDList GetGuidList()
        {
            if (_guidList != null)
            {
                return _guidList;
            }

            using (Stream stream = GetGuidListFileStream())
            {
                XmlSerializer deserializer = new XmlSerializer(typeof(GUIDList));

                _guidList = (GUIDList)deserializer.Deserialize(stream);
            }

            return _guidList;
        }

        public async Task<string> GetLatestVersionAsync()
        {
            // Treats the last item in document order as the latest; an empty list makes Last throw
            // InvalidOperationException.
            return (await GetGuidListAsync()).GuidListItem.Last().Version;
        }

        private async Task<Stream> GetGuidListFileStreamAsync()
        {
            if (string.IsNullOrWhiteSpace(_guidListPath))
            {
                return await ZippedFileReader.GetZippedFileStreamAsync(GuidFileName);
            }

            // A configured path that does not exist is an error rather than a fallback to the
            // embedded copy.
            if (!Directory.Exists(_guidListPath))
            {
                throw new DirectoryNotFoundException(@"Datadefinition repository not found: " + _guidListPath);
            }

            string guidListFilePath = Path.Combine(_guidListPath, @"GuidList.zip");

            // When both files exist, the zip is used and GuidList.xml is ignored.
            if (File.Exists(guidListFilePath))
            {
                using (FileStream fs = new FileStream(guidListFilePath, FileMode.Open, FileAccess.Read))
                using (ZipArchive zipFile = new ZipArchive(fs))
                {
                    // Any entry whose name contains "GuidList" qualifies; if several do, Single
                    // throws InvalidOperationException.
                    if (!zipFile.Entries.Any(x => x.Name.Contains(GuidFileName)))
                    {
                        throw new ArgumentException(@"GuidList not in archive");
                    }

                    Stream zipEntry = zipFile.Entries.Single(x => x.Name.Contains(GuidFileName)).Open();

                    // The entry is copied into memory because the entry, archive and file are all
                    // closed when the using blocks end; rewinding lets the deserializer read from
                    // the start.
                    MemoryStream msZip = new MemoryStream();
                    await zipEntry.CopyToAsync(msZip);
                    await msZip.FlushAsync();
                    zipEntry.Dispose();

                    msZip.Position = 0;

                    return msZip;
                }
            }

            guidListFilePath = Path.Combine(_guidListPath, @"GuidList.xml");

            if (!File.Exists(guidListFilePath))
            {
                throw new FileNotFoundException(@"GuidListFile not found in " + _guidListPath);
            }

            // Copying into memory releases the file handle before the stream is returned.
            MemoryStream ms = new MemoryStream();

            using (FileStream fs = new FileStream(guidListFilePath, FileMode.Open, FileAccess.Read))
            {
                await fs.CopyToAsync(ms);
            }

            ms.Position = 0;

            return ms;
        }

        /// <summary>
        /// Same source order, exceptions and in-memory result as GetGuidListFileStreamAsync, using
        /// blocking copies.
        /// </summary>
        private Stream GetGuidListFileStream()
        {
            if (string.IsNullOrWhiteSpace(_guidListPath))
            {
                return ZippedFileReader.GetZippedFileStream(GuidFileName);
            }

            if (!Directory.Exists(_guidListPath))
            {
                throw new DirectoryNotFoundException(@"Datadefinition repository not found: " + _guidListPath);
            }

            string guidListFilePath = Path.Combine(_guidListPath, @"GuidList.zip");

            if (File.Exists(guidListFilePath))
            {
                using (FileStream fs = new FileStream(guidListFilePath, FileMode.Open, FileAccess.Read))
                using (ZipArchive zipFile = new ZipArchive(fs))
                {
                    if (!zipFile.Entries.Any(x => x.Name.Contains(GuidFileName)))
                    {
                        throw new ArgumentException(@"GuidList not in archive");
                    }

                    Stream zipEntry = zipFile.Entries.Single(x => x.Name.Contains(GuidFileName)).Open();

                    MemoryStream msZip = new MemoryStream();
                    zipEntry.CopyTo(msZip);
                    msZip.Flush();
                    zipEntry.Dispose();

                    msZip.Position = 0;

                    return msZip;
                }
            }

            guidListFilePath = Path.Combine(_guidListPath, @"GuidList.xml");

            if (!File.Exists(guidListFilePath))
            {
                throw new FileNotFoundException(@"GuidListFile not found in " + _guidListPath);
            }

            MemoryStream ms = new MemoryStream();

            using (FileStream fs = new FileStream(guidListFilePath, FileMode.Open, FileAccess.Read))
            {
                fs.CopyTo(ms);
            }

            ms.Position = 0;

            return ms;
        }
    }
}
