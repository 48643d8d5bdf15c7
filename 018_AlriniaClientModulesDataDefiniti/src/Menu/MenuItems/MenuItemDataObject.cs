namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Menu.MenuItems
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Reactive.Disposables;
    using System.Reactive.Disposables.Fluent;
    using System.Reactive.Linq;

    using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
    using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
    using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Rules;
    using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
    using Alrinia.Client.Modules.Utils.Common.Logic.Rx;

    using ReactiveUI;
    using ReactiveUI.Fody.Helpers;

    /// <summary>
    /// Menu item which represent a data object
    /// </summary>
    public class MenuItemDataObject : MenuItem
    {
        /// <summary>
        /// Gets a reference to the data object
        /// </summary>
        public DataObject DataObject { get; private set; }

        /// <summary>
        /// <see cref="MenuItem.DisplayValue"/>
        /// </summary>
        public override string DisplayValue
        {
            get
            {
                return this.DataObject?.ValueAbstract?.DisplayValue;
            }
        }

        /// <summary>
        /// Ctor
        /// </summary>
        /// <param name="dataObject">Reference to the data object</param>
        /// <param name="id">Unique id of the menu item</param>
        /// <param name="rule">Rule, that explains if a menu item is visible or not</param>
        /// <param name="productType">Product type enum</param>
        public MenuItemDataObject(DataObject dataObject, string id, Rule rule, ProductType productType)
            : base(id, dataObject.ID, rule, productType)
        {
            this.DataObject = dataObject;
        }

        /// <summary>
        /// <see cref="MenuItem.GetDisplayValue"/>
        /// </summary>
        public override string GetDisplayValue(CultureInfo cultureInfo)
        {
            return this.DataObject.GetDisplayValue(cultureInfo);
        }

        /// <summary>
        /// <see cref="Object.ToString"/>
        /// </summary>
        public override string ToString()
        {
            return $"{base.ToString()} | IsChanged = {this.DataObject.ValueAbstract.IsChanged}";
        }

        /// <summary>
        /// Activates the automatic update of the object
        /// </summary>
        protected override void ActivateAutomaticUpdateImpl()
        {
            // Skip(1) drops the first value from the subject so the parent is only asked to
            // recheck its children when validity actually changes after activation, not for the
            // current state on subscribe.
            this.DataObject.ValueAbstract.IsValidObs
                .GetSubject(nameof(this.ActivateAutomaticUpdateImpl))
                .Skip(1)
                .ObserveOn(MainThreadHelper.MainThreadScheduler)
                .Subscribe(_ =>
                {
                    // Parent is dereferenced without a check, so this item must already be
                    // attached to a parent menu before automatic update is activated.
                    this.Parent.CheckChildrenHasInvalidValue();
                })
                .DisposeWith(_automaticUpdateComposible);

            // The value stream is not skipped: the first emission refreshes the display text right
            // away, so a bound view shows the current value as soon as updates start.
            this.DataObject.ValueAbstract.ValueObs
                .GetSubject(nameof(this.ActivateAutomaticUpdateImpl))
                .ObserveOn(MainThreadHelper.MainThreadScheduler)
                .Subscribe(_ =>
                {
                    // DisplayValue reads through to the data object and has no backing field, so a
                    // change notification has to be raised by hand here.
                    this.RaisePropertyChanged(nameof(MenuItem.DisplayValue));
                })
                .DisposeWith(_automaticUpdateComposible);
        }

        /// <summary>
        /// Gets a list of display texts of a given value list
        /// </summary>
        protected override List<string> GetValueListsTexts()
        {
            if (this.DataObject.ValueAbstract is DataObjectValueList dataObjectValueList)
            {
                // Each entry in the value list gives one display text, so the returned list
                // follows the order of the selectable items.
                return dataObjectValueList.SelectableValueList.ValueList.Items.Select(x => x.DisplayNameWithValue).ToList();
            }

            // Null, not an empty list, means the value is not a value list.
            return null;
        }

        /// <summary>
        /// <see cref="MenuItem.DisposeImpl"/>
        /// </summary>
        protected override void DisposeImpl()
        {
            // Once disposed, DataObject is null; DisplayValue then returns null, while ToString
            // and GetDisplayValue would throw.
            this.DataObject = null;
        }
    }
}
