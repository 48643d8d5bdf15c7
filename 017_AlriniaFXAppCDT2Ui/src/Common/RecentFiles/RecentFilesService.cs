using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;

namespace Alrinia.FX.App.CDT2.Ui.Common.RecentFiles
{
    /// <summary>
    /// Most recently used files, newest first. Every change after Load (Add, Clear on the list) raises
    /// RecentFilesChanged once, so the owner can store the list in the settings.
    /// </summary>
    public class RecentFilesService
    {
        /// <summary>
        /// Number of files kept in the list.
        /// </summary>
        public const int MaxRecentFiles = 10;

        private bool _suppressChanged;

        public RecentFilesService()
        {
            RecentFiles = new ObservableCollection<RecentFile>();
            RecentFiles.CollectionChanged += (sender, args) =>
            {
                if (!_suppressChanged)
                {
                    RecentFilesChanged?.Invoke(this, EventArgs.Empty);
                }
            };
        }

        public ObservableCollection<RecentFile> RecentFiles { get; }

        public event EventHandler RecentFilesChanged;

        /// <summary>
        /// Fills the list from the stored paths (newest first); raises no change.
        /// </summary>
        public void Load(StringCollection filePaths)
        {
            _suppressChanged = true;
            try
            {
                RecentFiles.Clear();
                if (filePaths == null)
                {
                    return;
                }

                foreach (var filePath in filePaths.Cast<string>().Where(x => !string.IsNullOrWhiteSpace(x)))
                {
                    if (RecentFiles.Count >= MaxRecentFiles)
                    {
                        break;
                    }

                    if (!Contains(filePath))
                    {
                        RecentFiles.Add(new RecentFile(filePath));
                    }
                }
            }
            finally
            {
                _suppressChanged = false;
            }
        }

        /// <summary>
        /// Puts the file at the top of the list (moving it there when already listed) and drops the
        /// oldest beyond MaxRecentFiles.
        /// </summary>
        public void Add(string filePath)
        {
            if (string.IsNullOrWhiteSpace(filePath))
            {
                return;
            }

            _suppressChanged = true;
            try
            {
                foreach (var existing in RecentFiles.Where(x => string.Equals(x.FilePath, filePath, StringComparison.OrdinalIgnoreCase)).ToList())
                {
                    RecentFiles.Remove(existing);
                }

                RecentFiles.Insert(0, new RecentFile(filePath));

                while (RecentFiles.Count > MaxRecentFiles)
                {
                    RecentFiles.RemoveAt(RecentFiles.Count - 1);
                }
            }
            finally
            {
                _suppressChanged = false;
            }

            RecentFilesChanged?.Invoke(this, EventArgs.Empty);
        }

        private bool Contains(string filePath)
        {
            return RecentFiles.Any(x => string.Equals(x.FilePath, filePath, StringComparison.OrdinalIgnoreCase));
        }
    }
}
