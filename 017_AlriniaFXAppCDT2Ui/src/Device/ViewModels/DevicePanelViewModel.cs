/*
 * Base for device panels: it holds the panel's journal items and shares them with the journal of
 * whatever device layout the panel is placed in, moving them when the parent changes and
 * withdrawing them when the panel closes. The display name follows a localized text chosen by
 * resource key, and that subscription is disposed with the panel.
 */
using System;
using ReactiveUI;
using System.Reactive.Disposables;
using System.Reactive.Disposables.Fluent;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Utils.Common.Logic.Text;
using Alrinia.FX.App.CDT2.Ui.Common.DockLayout;
using Alrinia.FX.App.CDT2.Ui.Journal;

namespace Alrinia.FX.App.CDT2.Ui.Device.ViewModels
{
  public abstract class DevicePanelViewModel : PanelViewModel
  {
    /// <summary>
    /// Collects subscriptions and objects that live as long as the panel; OnDispose releases them.
    /// </summary>
    protected readonly CompositeDisposable CompositeDisposable = new CompositeDisposable();
    private JournalViewModel _journalViewModel;
    private TranslatableString _displayNameTransStr;
    private string _displayNameTextId;

    #region Properties

    public JournalItems JournalItems
    {
      get { return GetProperty(() => JournalItems); }
      private set { SetProperty(() => JournalItems, value); }
    }

    public string DisplayNameTextId
    {
      get => _displayNameTextId;
      set
      {
        _displayNameTextId = value;

        // The translatable string and its subscription are created only on the first assignment;
        // later assignments only change its resource key, so one subscription keeps DisplayName in
        // step with the text, including after a language change.
        if (_displayNameTransStr == null)
        {
          _displayNameTransStr = new TranslatableString(value, TextType.Device);

          _displayNameTransStr.WhenAnyValue(x => x.Text)
            .Subscribe(x =>
            {
              DisplayName = x;
            })
            .DisposeWith(CompositeDisposable);

          _displayNameTransStr.DisposeWith(CompositeDisposable);
        }

        _displayNameTransStr.UpdateResourceKey(value);
      }
    }

    #endregion

    #region CTor

    protected DevicePanelViewModel()
    {
      JournalItems = new JournalItems();
    }

    #endregion

    protected override void OnDispose()
    {
      CompositeDisposable.Dispose();
      base.OnDispose();
    }

    public override PanelViewModelCollection Parent
    {
      get { return base.Parent; }
      set
      {
        base.Parent = value;

        // A non-null parent must be a DeviceLayoutViewModel, or the cast throws
        // InvalidCastException; a null parent detaches the panel from any journal.
        var journalViewModel = ((DeviceLayoutViewModel)value)?.JournalViewModel;
        // The old journal is released before the new one is stored, so the items are registered
        // with at most one journal and the handler is never attached twice.
        if (_journalViewModel != null)
        {
          _journalViewModel.UnregisterJournalItems(JournalItems);
          _journalViewModel.ItemDoubleClicked -= OnItemDoubleClicked;
        }
        _journalViewModel = journalViewModel;


        if (journalViewModel != null)
        {
          _journalViewModel.RegisterJournalItems(JournalItems);
          _journalViewModel.ItemDoubleClicked += OnItemDoubleClicked;
        }
      }
    }

    protected override void OnIsClosedChanged()
    {
      base.OnIsClosedChanged();

      // After closing, the items stay out of the journal until Parent is assigned again; reopening
      // alone does not register them.
      if (IsClosed && _journalViewModel != null)
      {
        _journalViewModel.UnregisterJournalItems(JournalItems);
        _journalViewModel.ItemDoubleClicked -= OnItemDoubleClicked;
        _journalViewModel = null;
      }



    }

    /// <summary>
    /// Empty hook; subclasses override it to react when one of the journal's items is
    /// double-clicked.
    /// </summary>
    protected virtual void OnItemDoubleClicked(object sender, JournalItem journalItemDoubleClickedEventArgs)
    {
    }

  }
}
