/*
 * Backs a dialog that shows a database file's name and its datasets so one can be chosen through
 * CheckedDataset.
 */
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Files.Definitions;
using Alrinia.Client.Modules.Utils.Common.Logic.Collection;
using Alrinia.FX.App.Common.Ui.Window.Base;
using System.Linq;

namespace Alrinia.FX.App.CDT2.Ui.Device.ViewModels;

public class SelectDatabaseFileViewModel : BaseWindowViewModel
{
    private string _databaseFileName;
    
    public string DatabaseFileName
    {
        get => _databaseFileName;
        set => Set(nameof(DatabaseFileName), ref _databaseFileName, value);
    }

    /// <summary>
    /// Has no default and is not set here, so it stays null until assigned from outside.
    /// </summary>
    public FileDatasetRenlanix CheckedDataset { get; set; }
    public ObservableCollectionEx<FileDatasetRenlanix> AllDatasets { get; }
    
    public SelectDatabaseFileViewModel(FileDatabaseRenlanix dataBaseFile, string fileName)
    {
        DatabaseFileName = fileName;
        // AllDatasets is created only when the file has datasets; for an empty file it stays null.
        if (dataBaseFile.Datasets.Any())
        {
            AllDatasets = new ObservableCollectionEx<FileDatasetRenlanix>(dataBaseFile.Datasets);
        }
    }
}
