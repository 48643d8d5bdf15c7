using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.FileSystem;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Responses;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.FileServices.Characteristics
{
    /// <summary>
    /// Reads the characteristic files of the device: lists the characteristics folder and reads
    /// every file in it.
    /// </summary>
    public class CharacteristicsService
    {
        public const string CharacteristicsFolder = "Characteristics";

        private readonly IFileManager _fileManager;

        public CharacteristicsService(IFileManager fileManager)
        {
            _fileManager = fileManager ?? throw new ArgumentNullException(nameof(fileManager));
        }

        /// <summary>
        /// Progress of the current read (0 to 1) and the files read so far; a new read starts per
        /// subscription.
        /// </summary>
        public IObservable<CharacteristicsReadContext> ReadCharacteristics =>
            Observable.Create<CharacteristicsReadContext>((observer, token) => ReadAsync(observer, token));

        /// <summary>
        /// Reads all characteristic files; cancellation throws OperationCanceledException.
        /// </summary>
        public async Task<IReadOnlyList<CharacteristicFile>> ReadCharacteristicsAsync(CancellationToken token)
        {
            var observer = new CollectingObserver();
            await ReadAsync(observer, token);
            return observer.Last?.Files ?? new List<CharacteristicFile>();
        }

        private async Task ReadAsync(IObserver<CharacteristicsReadContext> observer, CancellationToken token)
        {
            var files = new List<CharacteristicFile>();
            observer.OnNext(new CharacteristicsReadContext(0.0, files));

            var listing = await _fileManager.ListDirectory(CharacteristicsFolder).LastOrDefaultAsync().ToTask(token);
            var items = listing?.Items?.Where(x => !x.IsDirectory).ToList() ?? new List<DirectoryItemInfo>();

            for (int i = 0; i < items.Count; i++)
            {
                token.ThrowIfCancellationRequested();
                var item = items[i];
                var path = string.IsNullOrEmpty(item.Path) ? CharacteristicsFolder + "/" + item.Name : item.Path;
                var file = new CharacteristicFile { FileName = item.Name, Path = path, ExpectedSize = item.Size };
                int index = i;

                await _fileManager.ReadFile(path, token)
                    .Do(chunk =>
                    {
                        file.AddData(chunk.DataChunk);
                        observer.OnNext(new CharacteristicsReadContext((index + chunk.Progress) / items.Count, files));
                    })
                    .LastOrDefaultAsync()
                    .ToTask(token);

                files.Add(file);
            }

            observer.OnNext(new CharacteristicsReadContext(1.0, files));
            observer.OnCompleted();
        }

        private sealed class CollectingObserver : IObserver<CharacteristicsReadContext>
        {
            public CharacteristicsReadContext Last { get; private set; }

            public void OnNext(CharacteristicsReadContext value) => Last = value;

            public void OnError(Exception error)
            {
            }

            public void OnCompleted()
            {
            }
        }
    }

    /// <summary>
    /// State of a characteristics read.
    /// </summary>
    public class CharacteristicsReadContext
    {
        public CharacteristicsReadContext(double progress, IReadOnlyList<CharacteristicFile> files)
        {
            Progress = progress;
            Files = files;
        }

        public double Progress { get; }

        public IReadOnlyList<CharacteristicFile> Files { get; }
    }
}
