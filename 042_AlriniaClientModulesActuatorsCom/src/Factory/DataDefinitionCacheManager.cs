using System;
using System.IO;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Communication.Common.Logic.Base;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.FileSystem;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Factory
{
    /// <summary>
    /// Keeps the data definition files of connected actuators in a local folder, one file per
    /// checksum of the device's data definition file. A file already cached is used as it is;
    /// otherwise it is downloaded first (IsFileDownloadInProgress, DownloadFileProgress).
    /// </summary>
    public class DataDefinitionCacheManager
    {
        private readonly FileManager _fileManager;
        private readonly string _cachePath;
        private readonly BehaviorSubject<bool> _isFileDownloadInProgress = new BehaviorSubject<bool>(false);
        private readonly Subject<double> _downloadFileProgress = new Subject<double>();

        public DataDefinitionCacheManager(IActuatorService actuatorService, string cachePath)
        {
            _fileManager = new FileManager(actuatorService);
            _cachePath = cachePath;
        }

        public IObservable<bool> IsFileDownloadInProgress => _isFileDownloadInProgress.AsObservable();

        /// <summary>
        /// Share of the download done, 0 to 1.
        /// </summary>
        public IObservable<double> DownloadFileProgress => _downloadFileProgress.AsObservable();

        /// <summary>
        /// Path of the cached copy of the device's data definition file, downloaded when no copy
        /// with the device file's checksum exists. A failed download leaves no file behind.
        /// </summary>
        public async Task<string> GetCachedDataDefinitionFilePathAsync()
        {
            var checksum = await _fileManager.ReadDataDefinitionFileCrc();
            var cachedFilePath = Path.Combine(_cachePath, $"DATADEF_{checksum:X8}.PRZ");
            if (File.Exists(cachedFilePath))
            {
                return cachedFilePath;
            }

            var partFilePath = cachedFilePath + ".part";
            _isFileDownloadInProgress.OnNext(true);
            try
            {
                using (var stream = File.Create(partFilePath))
                {
                    await _fileManager.ReadDataDefinitionFile()
                        .Do(context =>
                        {
                            if (context.DataChunk != null)
                            {
                                stream.Write(context.DataChunk, 0, context.DataChunk.Length);
                            }

                            _downloadFileProgress.OnNext(context.Progress);
                        })
                        .LastOrDefaultAsync();
                }

                File.Move(partFilePath, cachedFilePath, true);
                return cachedFilePath;
            }
            catch (Exception)
            {
                if (File.Exists(partFilePath))
                {
                    File.Delete(partFilePath);
                }

                throw;
            }
            finally
            {
                _isFileDownloadInProgress.OnNext(false);
            }
        }
    }
}
