/*
 * Wraps one Perforce user's Id for display and notifies bindings only when the Id changes. The
 * connection dialog matches these Ids against user names to preselect and track the current user.
 */
using System.Runtime.CompilerServices;
using GalaSoft.MvvmLight;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.Perforce.PerforceUtils
{
    public class UiPerforceUser : ViewModelBase
    {
        public const string NAME_OF_ID = "Id";
        #region Property

        private string _id;

        /// <summary>
        /// The Id parameter.
        /// </summary>
        public string Id
        {
            get { return this._id; }
            set
            {
                if (value == this._id)
                {
                    return;
                }


                this._id = value;
                this.RaisePropertyChanged(NAME_OF_ID);
            }
        }

        #endregion
    }
}
