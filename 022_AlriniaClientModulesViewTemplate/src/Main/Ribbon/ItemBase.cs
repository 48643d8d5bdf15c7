/*
 * An abstract base for ribbon items, offering a Hidden flag with change notification and an
 * overridable Dispose that does nothing here.
 */
using System;
using GalaSoft.MvvmLight;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.Main.Ribbon
{
    public abstract class ItemBase : ViewModelBase, IDisposable
    {
        private bool _hidden;

        public bool Hidden
        {
            get => _hidden;
            set
            {
                // An unchanged value returns early without a notification.
                if (_hidden == value) return;
                Set(ref _hidden, value);
                RaisePropertyChanged();
            }
        }

        public virtual void Dispose()
        {
        }
    }
}
