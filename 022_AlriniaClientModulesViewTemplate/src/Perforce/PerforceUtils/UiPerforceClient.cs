/*
 * Holds one workspace's name and root for display. Each setter raises a change notification only
 * when the new value differs, and the connection dialog fills these from Perforce client records.
 */
using System.Runtime.CompilerServices;
using GalaSoft.MvvmLight;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.Perforce.PerforceUtils
{
    public class UiPerforceClient : ViewModelBase
    {
        /// <summary>
        /// Property name passed to RaisePropertyChanged by the Name setter. It must stay equal to
        /// the property's name, or bindings to Name will not refresh.
        /// </summary>
        public const string NAME_OF_NAME = "Name";
        #region Property

        private string _name;

        /// <summary>
        /// The Name parameter.
        /// </summary>
        public string Name
        {
            get { return this._name; }
            set
            {
                if (value == this._name)
                {
                    return;
                }


                this._name = value;
                this.RaisePropertyChanged(NAME_OF_NAME);
            }
        }

        private string root;

        /// <summary>
        /// The Root parameter.
        /// </summary>
        public string Root
        {
            get { return this.root; }
            set
            {
                if (value == this.root)
                {
                    return;
                }


                this.root = value;
                this.RaisePropertyChanged(nameof(this.Root));
            }
        }

        #endregion
    }
}
