/*
 * Persists the docking layout of a DevExpress DockLayoutManager as XML files in a settings folder.
 * Init must run before anything else. It checks and stores the manager and the folder and file
 * names, then at once saves the current layout to the default file; that file is the snapshot
 * ResetLayout later reloads. RestoreLayout loads the user file when it exists and records this in
 * LayoutRestored. SaveLayout writes the user file, and the overloads that take a path do the same
 * for any file.
 */
using System;
using System.IO;
using DevExpress.Xpf.Docking;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.Layout
{
    public class LayoutManager
    {
        /// <summary>
        /// True only after a restore has actually loaded a file, either the user file or the
        /// default file through ResetLayout; Init sets it back to false.
        /// </summary>
        public bool LayoutRestored { get; private set; }

        public void Init(LayoutManagerDto layoutManagerDto)
        {
            // Every value the later methods use is checked here, so a half-filled DTO fails before
            // any field is assigned.
            if (layoutManagerDto == null)
                throw new ArgumentNullException(nameof(layoutManagerDto));
            if (layoutManagerDto.DockLayoutManager == null)
                throw new ArgumentNullException(nameof(layoutManagerDto.DockLayoutManager));
            if (layoutManagerDto.SettingsDirectoryPath == null)
                throw new ArgumentNullException(nameof(layoutManagerDto.SettingsDirectoryPath));
            if (layoutManagerDto.GuiSettingsFileName == null)
                throw new ArgumentNullException(nameof(layoutManagerDto.GuiSettingsFileName));
            if (layoutManagerDto.DefaultGuiSettingsFileName == null)
                throw new ArgumentNullException(nameof(layoutManagerDto.DefaultGuiSettingsFileName));

            _dockLayoutManager = layoutManagerDto.DockLayoutManager;
            _settingsDirectoryPath = layoutManagerDto.SettingsDirectoryPath;
            _settingsFileName = layoutManagerDto.GuiSettingsFileName;
            _defaultSettingsFileName = layoutManagerDto.DefaultGuiSettingsFileName;
            LayoutRestored = false;

            // Saving the default before any restore captures the layout as the window defines it
            // now; calling Init again after RestoreLayout would overwrite this snapshot with the
            // restored user layout.
            var filePath = Path.Combine(_settingsDirectoryPath, _defaultSettingsFileName);
            _dockLayoutManager.SaveLayoutToXml(filePath);
        }

        public void RestoreLayout()
        {
            // Only the parameterless overloads check that Init has run.
            if (_dockLayoutManager == null) throw new InvalidOperationException("DockLayoutManager not set");

            var filePath = Path.Combine(_settingsDirectoryPath, _settingsFileName);
            RestoreLayout(filePath);
        }
        
        public void RestoreLayout(string filePath)
        {
            // A missing file, as on a first start, is skipped without an error and LayoutRestored
            // keeps its previous value.
            if (!File.Exists(filePath))
                return;

            _dockLayoutManager.RestoreLayoutFromXml(filePath);
            LayoutRestored = true;
        }

        public void SaveLayout()
        {
            if (_dockLayoutManager == null) throw new InvalidOperationException("DockLayoutManager not set");

            var filePath = Path.Combine(_settingsDirectoryPath, _settingsFileName);
            SaveLayout(filePath);
        }

        public void SaveLayout(string filePath)
        {
            // The path overloads accept any location, not only files in the settings folder.
            _dockLayoutManager.SaveLayoutToXml(filePath);
        }

        public void ResetLayout()
        {
            // Reloads the snapshot Init wrote, through the same existence check, so a successful
            // reset also sets LayoutRestored to true.
            var filePath = Path.Combine(_settingsDirectoryPath, _defaultSettingsFileName);
            RestoreLayout(filePath);
        }
        #region Private Members
        /// <summary>
        /// All four fields stay null until Init assigns them.
        /// </summary>
        private DockLayoutManager _dockLayoutManager;
        private string _settingsDirectoryPath;
        private string _settingsFileName;
        private string _defaultSettingsFileName;
        #endregion
    }
}
