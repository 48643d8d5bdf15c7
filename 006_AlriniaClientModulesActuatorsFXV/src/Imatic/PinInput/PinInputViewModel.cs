/*
 * Keeps the entered PIN in a subject that starts as an empty string. A subscription made in the
 * constructor updates CanExecuteCloseOk from the PIN length whenever the value changes.
 */
using System.Reactive.Disposables.Fluent;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Base;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using ReactiveUI;
using System;
using System.Reactive.Subjects;
using System.Runtime.CompilerServices;

namespace Alrinia.Client.Modules.Actuators.FX.View.Devices.Imatic.PinInput
{
  public class PinInputViewModel : BaseWindowViewModel
  {
    private readonly BehaviorSubjectEx<string> _pinEnteredSubject = new(string.Empty);

    public PinInputViewModel()
    {
      // Closing with OK is allowed only for an empty PIN or one of exactly four characters. For
      // example, "12" gives false, while "1234" and "" give true.
      PinEnteredObs.Select(x => x)
               .Do(x => { CanExecuteCloseOk = (x.Length == 0 || x.Length is 4); })
               .Subscribe()
                   .DisposeWith(CompositeDisposable);
    }

    public string PinEntered
    {
      get { return _pinEnteredSubject.GetSubject(nameof(PinEntered)).Value; }
      set
      {
        // The ordinal comparison skips unchanged values, so a repeated value fires neither the
        // subject nor PropertyChanged.
        if (string.Equals(PinEntered, value, StringComparison.Ordinal))
        {
          return;
        }

        _pinEnteredSubject.GetSubject(nameof(PinEntered)).OnNext(value);
        this.RaisePropertyChanged(nameof(PinEntered));
      }
    }

    public IObservable<string> PinEnteredObs => _pinEnteredSubject.GetSubject(nameof(PinEnteredObs));
  }
}
