/*
 * Builds the file group of the parameterisation ribbon. Its buttons bind existing
 * ParameterisationViewModel commands for saving and loading a parameter file, print preview, PDF
 * export, printing with printer selection and an IO PDF. A toggle runs the configuration compare.
 */
using System.Reactive.Disposables.Fluent;
using System;
using System.Collections.Generic;
using System.Reactive.Disposables;
using Alrinia.Client.Apps.Desktop.ImaticExplorer3.Center.Parameterisation;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Main.Ribbon;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Resources;
using MaterialDesignThemes.Wpf;
using ReactiveUI;

namespace Alrinia.Client.Apps.Desktop.ImaticExplorer3.Ribbon.Categories.Context.Parameterisation
{
    public class GroupProviderFile : GroupProviderParameterisationBase
    {
        public GroupProviderFile(ParameterisationViewModel parameterisationViewModel) : base(parameterisationViewModel)
        {
        }

        protected override string GetNameTextId()
        {
            return "T_File";
        }

        protected override List<ItemBase> CreateItems()
        {
            // The toggle is given no command, so its behaviour comes only from the
            // IsCheckedChanged handler below.
            ItemToggleButton fileCompareButton = new ItemToggleButton("T_Ribbon_CompareKonfiguration",
                null,
                Drawings.PackIcon(PackIconKind.FileCompare));

            // Every change of the checked state, whether checking or unchecking, executes
            // CompareCmd once with a null parameter. The new state itself is not read.
            fileCompareButton.IsCheckedChanged += (_, _) =>
            {
                ParameterisationViewModel.CompareCmd.Execute(null);
            };

            // The toggle is enabled only while the view model is not busy. The subscription is
            // added to the base CompositeDisposable and is disposed with it.
            ParameterisationViewModel.IsBusyObs.Subscribe(isBusy =>
            {
                fileCompareButton.IsEnabled = !isBusy;
            }).DisposeWith(CompositeDisposable);

            // Only the toggle is wired to IsBusyObs here. The other buttons receive the view
            // model's commands directly, in the listed order, and the toggle comes last.
            return new List<ItemBase>
            {
                new ItemButton("T_SaveAsParameterization",
                    ParameterisationViewModel.SaveParameterFileCmd,
                    Drawings.PackIcon(PackIconKind.ContentSave)),

                new ItemButton("T_LoadParameterization", ParameterisationViewModel.LoadParameterFileCmd,
                    Drawings.PackIcon(PackIconKind.FileDownload)),

                new ItemButton("T_LogViewer_PageView_142",
                    ParameterisationViewModel.ShowPrintPreviewCmd
                    , Drawings.PackIcon(PackIconKind.Printer)),

                new ItemButton("T_GeneratePdf",
                    ParameterisationViewModel.PrintMenuAsPdfCommand,
                    Drawings.PackIcon(PackIconKind.FilePdfBox)),

                new ItemButton("T_EventLogViewerNeu_Print_4321",
                    ParameterisationViewModel.PrintPdfFileWithPrinterSelectionCommand,
                    Drawings.PackIcon(PackIconKind.PrinterSettings)),
                new ItemButton("T_GenerateIOPdf",
                    ParameterisationViewModel.PrintIOPdfCommand,
                    Drawings.PackIcon(PackIconKind.PrinterSettings)),

                fileCompareButton
            };
        }
    }
}
