/*
 * Window-level view model for the firmware compatibility editor. It creates the inner editor view
 * model and mirrors that model's busy flag and busy message onto the window on the main thread. On
 * close it asks whether to save unsaved changes, and on dispose it releases its subscriptions and
 * cleans up the editor.
 */
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.Common.General.Actuator;
using Alrinia.FX.App.CDT2.Ui.Firmware.Compatibility.Files;
using Alrinia.FX.App.Common.Ui.Window.Base;
using ReactiveUI;
using System;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Disposables.Fluent;
using System.Reactive.Linq;
using System.Windows;

namespace Alrinia.FX.App.CDT2.Ui.Firmware.Compatibility.Editor;

public class FirmwareCompatibilityEditorWindowViewModel : BaseWindowViewModel, IDisposable
{
    public FirmwareCompatibilityEditorViewModel FirmwareCompatibilityEditorViewModel { get; }

    #region Private Fields

    private readonly CompositeDisposable _compositeDisposable = new();

    #endregion Private Fields

    #region Constructor

    public FirmwareCompatibilityEditorWindowViewModel(ProductVariant viewModel, FirmwareCompatibilityFileService compatibilityFileService)
    {
        FirmwareCompatibilityEditorViewModel = new(viewModel, compatibilityFileService);
        // IsBusy and BusyMessage are marshalled to the main-thread scheduler before being copied,
        // so UI-bound properties are never written from a background thread; each subscription
        // goes into _compositeDisposable.
        ReactiveUI.Primitives.LinqExtensions.ObserveOn(FirmwareCompatibilityEditorViewModel.IsBusy.GetSubject(), RxSchedulers.MainThreadScheduler)
                                                   .Subscribe(x => IsBusy = x)
                                                   .DisposeWith(_compositeDisposable);
        ReactiveUI.Primitives.LinqExtensions.ObserveOn(FirmwareCompatibilityEditorViewModel.BusyMessage.GetSubject(), RxSchedulers.MainThreadScheduler)
                                                   .Subscribe(x => BusyMessage = x)
                                                   .DisposeWith(_compositeDisposable);
    }

    #endregion Constructor

    #region Public Methods

    /// <summary>
    /// Disposing the subscriptions first stops busy updates from arriving while the inner editor is
    /// being cleaned up.
    /// </summary>
    public void Dispose()
    {
        _compositeDisposable?.Dispose();
        FirmwareCompatibilityEditorViewModel.Cleanup();
    }

    #endregion Public Methods

    #region Protected Methods

    protected override void CloseCancel()
    {
        // Unchanged configurations close without any prompt.
        if (FirmwareCompatibilityEditorViewModel.HasConfigChanged)
        {
            var result = MessageBoxEx.ShowQuestion(View, SoftwareTexts.T_FirmwareCompatibilityEditorWindowViewModel_DoYouWantToSaveCurrentConfig, SoftwareTexts.T_Save, MessageBoxResult.Yes, MessageBoxImage.Question, MessageBoxButton.YesNoCancel);

            // Cancel keeps the window open, Yes saves and closes only if SaveConfig returns true,
            // and No closes without saving.
            if (result == MessageBoxResult.Cancel)
                return;
            else if (result == MessageBoxResult.Yes)
            {
                if (!FirmwareCompatibilityEditorViewModel.SaveConfig())
                    return;
            }
        }

        base.CloseCancel();
    }

    #endregion Protected Methods
}
