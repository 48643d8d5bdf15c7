namespace Alrinia.FX.App.Common.Ui
{
    /// <summary>
    /// A view model together with the view created for it, so either can be found from the other
    /// (e.g. to remove the view of a closed chart).
    /// </summary>
    public class ViewModelViewPair<TViewModel, TView>
    {
        public ViewModelViewPair(TViewModel viewModel, TView view)
        {
            ViewModel = viewModel;
            View = view;
        }

        public TViewModel ViewModel { get; }

        public TView View { get; }
    }
}
