/*
 * Base for ERP model objects that load their data through an ERPProvider. It raises
 * property-change notifications and filters configuration parameters by ERP id.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Alrinia.Client.Modules.ERP.Common.Logic.Providers;
using System.Text.RegularExpressions;

namespace Alrinia.Client.Modules.ERP.Common.Logic.Model
{
    // ReSharper disable once InconsistentNaming
    public abstract class ERPBase : INotifyPropertyChanged
    {
        #region Events

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region Props

        /// <summary>
        /// Set once in the constructor; subclasses call their provider reads through it.
        /// </summary>
        protected ERPProvider ERPProvider { get; }

        #endregion

        #region Constructor

        protected ERPBase(ERPProvider erpProvider)
        {
            this.ERPProvider = erpProvider;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Raises the property changed.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        protected virtual void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            // CallerMemberName fills in the calling property's name. The null-conditional call
            // skips raising when there are no subscribers.
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Keeps values whose ERPId ends in "a" or "A" followed by five or more digits, so
        /// "P-A00042" passes and "P-A123" does not. A null list gives an empty list.
        /// </summary>
        protected List<ERPConfigParamValue> FilterParameters(IReadOnlyList<ERPConfigParamValue> list)
        {
            if (list == null)
            {
                return new List<ERPConfigParamValue>();
            }

            return list.Where(x => Regex.IsMatch(x.ERPId, @"[aA]\d{5,}$")).ToList();

        }


        #endregion
    }
}
