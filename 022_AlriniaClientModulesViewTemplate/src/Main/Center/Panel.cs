/*
 * Base view model for center-area panels. It holds the caption, the tooltip, the glyph and the
 * owning CenterPanel. It turns the IsSelected and IsOpen flags into events plus overridable hooks:
 * each real change raises Selected/Unselected or Opened/Closed, then calls the matching *Impl
 * method. Close sets IsClosed, which forces IsOpen to false and so runs the close path. Dispose
 * releases only the CompositeDisposable.
 */
using System;
using System.Linq.Expressions;
using System.Reactive.Disposables;
using System.Windows.Media;
using DevExpress.Mvvm;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.Main.Center
{
    public abstract class Panel : ViewModelBase, IDisposable
    {
        /// <summary>
        /// Owning CenterPanel, which CenterPanel's add methods set. It stays null until the panel
        /// is added.
        /// </summary>
        private CenterPanel _parent;
        private TranslatableString _caption;
        private TranslatableString _toolTip;

        public event EventHandler Selected;
        public event EventHandler Unselected;
        public event EventHandler Opened;
        public event EventHandler Closed;

        public CenterPanel Parent
        {
            get => _parent;
            set
            {
                if (Equals(_parent, value))
                {
                    return;
                }

                _parent = value;
                RaisePropertyChanged(nameof(Parent));
            }
        }

        /// <summary>
        /// Caption.
        /// </summary>
        public TranslatableString Caption
        {
            get => _caption;
            protected set
            {
                if (Equals(_caption, value))
                {
                    return;
                }

                _caption = value;
                RaisePropertyChanged(nameof(Caption));
            }
        }

        /// <summary>
        /// Tip.
        /// </summary>
        public TranslatableString ToolTip
        {
            get => _toolTip;
            set
            {
                if (Equals(_toolTip, value))
                {
                    return;
                }

                _toolTip = value;
                RaisePropertyChanged(nameof(ToolTip));
            }
        }

        public ImageSource Glyph
        {
            get => GetValue<ImageSource>();
            // Only the constructor assigns the glyph, so it is fixed after creation. Null means
            // the panel has no glyph.
            private set
            {
                if (Equals(Glyph, value))
                {
                    return;
                }

                SetValue(value);
                RaisePropertyChanged(nameof(Glyph));
            }
        }

        public bool AllowClose
        {
            // GetProperty stores values by the property name taken from the expression. An unset
            // bool reads false, which is why both constructors set AllowClose to true explicitly.
            get => GetProperty(() => AllowClose);
            set
            {
                if (AllowClose == value)
                {
                    return;
                }

                SetProperty(() => AllowClose, value);
                RaisePropertyChanged(nameof(AllowClose));
            }
        }

        public bool IsSelected
        {
            get => GetProperty(() => IsSelected);
            set
            {
                if (IsSelected == value)
                {
                    return;
                }

                // SetProperty returns true only when the stored value changed, so each real
                // transition fires one event and one hook. Event handlers run before the subclass
                // hook.
                if (SetProperty(() => IsSelected, value))
                {
                    if (value)
                    {
                        Selected?.Invoke(this, EventArgs.Empty);
                        SelectedImpl();
                    }
                    else
                    {
                        Unselected?.Invoke(this, EventArgs.Empty);
                        UnselectedImpl();
                    }
                }

                RaisePropertyChanged(nameof(IsSelected));
            }
        }

        public bool IsClosed
        {
            get => GetProperty(() => IsClosed);
            set
            {
                if (IsClosed == value)
                {
                    return;
                }

                SetProperty(() => IsClosed, value);

                if (value)
                {
                    // Closing forces IsOpen to false, which raises Closed and runs ClosedImpl.
                    // Setting IsClosed back to false does not reopen the panel. IsOpen becomes
                    // true only through a direct assignment, such as the one CenterControl makes
                    // on load.
                    IsOpen = false;
                }

                RaisePropertyChanged(nameof(IsClosed));
            }
        }

        public bool IsOpen
        {
            get => GetProperty(() => IsOpen);
            set
            {
                if (IsOpen == value)
                {
                    return;
                }

                if (SetProperty(() => IsOpen, value))
                {
                    if (value)
                    {
                        Opened?.Invoke(this, EventArgs.Empty);
                        OpenedImpl();
                    }
                    else
                    {
                        Closed?.Invoke(this, EventArgs.Empty);
                        ClosedImpl();
                    }
                }

                RaisePropertyChanged(nameof(IsOpen));
            }
        }

        /// <summary>
        /// Subclasses add disposables here, and Dispose releases all of them together.
        /// </summary>
        protected readonly CompositeDisposable CompositeDisposable = new CompositeDisposable();

        protected Panel()
        {
            AllowClose = true;
        }

        protected Panel(string captionTextId, string toolTipTextId, ImageSource glyph)
        {
            AllowClose = true;

            Caption = new TranslatableString(captionTextId);
            Glyph = glyph;

            // A blank tooltip id leaves ToolTip null instead of creating a TranslatableString.
            if (!string.IsNullOrWhiteSpace(toolTipTextId))
            {
                ToolTip = new TranslatableString(toolTipTextId);
            }
        }

        public virtual void Dispose()
        {
            // Disposing neither closes the panel nor disposes Content, because that happens only
            // when IsOpen becomes false.
            CompositeDisposable.Dispose();
        }

        /// <summary>
        /// Selects the panel.
        /// </summary>
        public void Select()
        {
            IsSelected = true;
        }

        /// <summary>
        /// Unselects the panel.
        /// </summary>
        public void Unselect()
        {
            IsSelected = false;
        }

        /// <summary>
        /// Closes the panel.
        /// </summary>
        public void Close()
        {
            IsClosed = true;
        }

        protected virtual void SelectedImpl()
        {

        }

        protected virtual void UnselectedImpl()
        {

        }

        protected virtual void ClosedImpl()
        {
            
        }

        protected virtual void OpenedImpl()
        {
        }

        /// <summary>
        /// Allows closing by default. DocumentContentPanel overrides this method to ask its content
        /// instead.
        /// </summary>
        public virtual bool CanClose()
        {
            return true;
        }
    }
}
