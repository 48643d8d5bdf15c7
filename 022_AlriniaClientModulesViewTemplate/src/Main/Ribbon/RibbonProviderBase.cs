/*
 * The root ribbon provider. Init asks a subclass for three child providers, for categories, the
 * app menu and the help menu, in that order. Each is stored, raising a change notification, and
 * then initialized. Any of them may be null, and the ?. calls skip initialization for a missing
 * one.
 */
using ReactiveUI;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Main.Common;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.Main.Ribbon
{
    public abstract class RibbonProviderBase : Provider
    {
        /// <summary>
        /// Must return a CategoriesProvider.
        /// </summary>
        /// <returns></returns>
        protected abstract CategoriesProviderBase CreateCategoriesProvider();
        /// <summary>
        /// Must return a AppMenuProviderBase. Return null if you don't want use app menu.
        /// </summary>
        /// <returns></returns>
        protected abstract AppMenuProviderBase CreateAppMenuProvider();
        /// <summary>
        /// Must return a HelpMenuProviderBase. Return null if you don't want use help menu.
        /// </summary>
        /// <returns></returns>
        protected abstract HelpMenuProviderBase CreateHelpMenuProvider();

        /// <summary>
        /// The categories provider built by Init; the setter is private.
        /// </summary>
        public CategoriesProviderBase CategoriesProvider
        {
            get => _categoriesProvider;
            private set
            {
                // An equal provider returns early without a notification.
                if (Equals(_categoriesProvider, value)) return;
                _categoriesProvider = value;
                this.RaisePropertyChanged();
            }
        }
        public AppMenuProviderBase AppMenuProvider
        {
            get => _appMenuProvider;
            private set
            {
                if (Equals(_appMenuProvider, value)) return;
                _appMenuProvider = value;
                this.RaisePropertyChanged();
            }
        }
        public HelpMenuProviderBase HelpMenuProvider
        {
            get => _helpMenuProvider;
            private set
            {
                if (Equals(_helpMenuProvider, value)) return;
                _helpMenuProvider = value;
                this.RaisePropertyChanged();
            }
        }

        /// <summary>
        /// The backing fields; Init fills all three.
        /// </summary>
        private CategoriesProviderBase _categoriesProvider;
        private AppMenuProviderBase _appMenuProvider;
        private HelpMenuProviderBase _helpMenuProvider;

        public override void Init()
        {
            // It is stored before Init runs, so listeners see the provider while its content is
            // not yet built.
            CategoriesProvider = CreateCategoriesProvider();
            // ?. skips initialization when CreateCategoriesProvider returns null.
            CategoriesProvider?.Init();

            AppMenuProvider = CreateAppMenuProvider();
            // A null app menu provider is skipped here, as its documentation allows.
            AppMenuProvider?.Init();

            HelpMenuProvider = CreateHelpMenuProvider();
            // A null help menu provider is skipped; HelpMenuProvider then stays null.
            HelpMenuProvider?.Init();
        }
    }
}
