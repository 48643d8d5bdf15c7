/*
 * Opens a parameter file as a document tab. It creates the data-definition service for the file,
 * wraps it in a data-definition view model, a parameterisation view model and a ribbon context
 * category, and hands the resulting panel to the main view model. The service must exist before
 * anything else is built. A null service or any exception stops the chain, and exceptions are
 * shown in a copyable message box instead of being propagated.
 */
using Alrinia.Client.Modules.DataDefinition.FX.View.DataDefinition;
using System;
using System.Threading.Tasks;
using System.Windows;
using Alrinia.Client.Apps.Desktop.ImaticExplorer3.Ribbon.Categories.Context.Parameterisation;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.Definition;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Dialogs.CopyableMessageBox;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Main.Center;

namespace Alrinia.Client.Apps.Desktop.ImaticExplorer3.Center.Parameterisation
{
    internal static  class ParameterisationManager
    {
        //Drag and drop element key values in ExplorerViewModel
        public const string FilePathKey = "ParameterFile";
        public const string FilePathKeySave = "ParameterFileSave";
        public const string FilePathKeyLoad = "ParameterFileLoad";
        public const string FilePathKeyCompare = "ParameterFileCompare";

        /// <summary>
        /// Returns true only after the panel has been opened, and false when no service was created
        /// or any step threw.
        /// </summary>
        internal static async Task<bool> Create(string fileName, string version = null, string dataDefinitionPath = null)
        {
            try
            {
                ImaticDataDefinitionService dataDefService = await CreateDataDefinitionService(fileName, version, dataDefinitionPath);
                if (dataDefService == null)
                {
                    return false;
                }

                var dataDefViewModel = new DataDefinitionViewModel(dataDefService);
                dataDefViewModel.CreateMenu();

                var parameterViewModel = new ParameterisationViewModel(dataDefViewModel, fileName);
                var contextCategoryParameterisationProvider = new ContextCategoryProviderParameterisation(parameterViewModel);
                // Init runs before ContextCategory is read in the OpenDocumentPanel call below.
                contextCategoryParameterisationProvider.Init();
                // The product type of the loaded definition is passed to the panel as text.
                var result = new DocumentContentPanel(parameterViewModel, "T_Ribbon_Parameterization", dataDefService.ProductType.ToString());
                MainViewModel.Instance.OpenDocumentPanel("DefaultCenterLayoutKey", "T_StatusStrip_Offline_206", result,
                    contextCategoryParameterisationProvider.ContextCategory);
                return true;
            }
            catch (Exception ex)
            {
                CopyableMessageBox.Show(Application.Current.MainWindow, ex);
                return false;
            }
        }

        /// <summary>
        /// Thin awaitable wrapper over ImaticDataDefinitionService.Create; Create above treats a
        /// null result as failure.
        /// </summary>
        internal static async Task<ImaticDataDefinitionService> CreateDataDefinitionService(string fileName, string version = null, string dataDefinitionPath = null)
        {
            return await ImaticDataDefinitionService.Create(fileName, version, dataDefinitionPath);
        }
    }
}
