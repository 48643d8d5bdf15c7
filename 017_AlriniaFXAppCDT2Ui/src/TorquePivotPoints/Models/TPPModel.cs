using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Enums;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using Alrinia.Common.DataDefinition.Base;
using Alrinia.Client.Modules.Utils.Common.Logic.Text;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System;
using System.Reactive;
using System.Reactive.Disposables.Fluent;
using System.Reactive.Linq;

namespace Alrinia.FX.App.CDT2.Ui.TorquePivotPoints.Models
{
    /// <summary>
    /// Model for Values which can be set from a physical device connection or from CSV file
    /// </summary>
    public class TPPModel : DisposableReactiveObject
    {
        /// <summary>
        /// Pairs a device value with its reference value; the device value is forced read-only so
        /// the user edits only by copying the reference over.
        /// </summary>
        public TPPModel(DataObjectRenlanix sourceValue, DataObjectRenlanix targetValue, AlternativeTextType alternativeTextType, bool isValid = true)
        {
            Name = new TranslatableString(sourceValue.ID, TextType.DataObject, alternativeTextType);
            SourceValue = sourceValue;
            SourceValue.ValueAbstract.IsReadOnly = true;
            TargetValue = targetValue;
            IsValid = isValid;

            // Any value or initialization change on either side recomputes AreValuesDifferent; the
            // subscriptions are released with CompositeDisposable.
            Observable.Merge(SourceValue.ValueAbstract.ValueObs.GetSubject(), TargetValue.ValueAbstract.ValueObs.GetSubject())
                .Subscribe(_ => OnValueOrInitializationChanged()).DisposeWith(CompositeDisposable);
            Observable.Merge(SourceValue.ValueAbstract.InitializedObs.GetSubject(), TargetValue.ValueAbstract.InitializedObs.GetSubject())
                .Subscribe(_ => OnValueOrInitializationChanged()).DisposeWith(CompositeDisposable);
        }

        [Reactive]
        public bool IsValid { get; set; }

        public TranslatableString Name { get; }

        /// <summary>
        /// Value from Physical Device
        /// </summary>
        public DataObjectRenlanix SourceValue { get; }

        /// <summary>
        /// Value from CSV
        /// </summary>
        public DataObjectRenlanix TargetValue { get; }

        [Reactive]
        public bool AreValuesDifferent { get; set; }

        /// <summary>
        /// Determines whether [has source value].
        /// </summary>
        /// <returns>Returns if SourceValue is not null and initialized</returns>
        public bool HasSourceValue()
        {
            return SourceValue != null && SourceValue.ValueAbstract.Initialized;
        }

        /// <summary>
        /// Checks whether [they are equal]
        /// </summary>
        /// <returns>Returns true if not initialized or if values are equal</returns>
        public bool ValuesEqual()
        {
            // Counts as equal while either side is uninitialized, so no difference is flagged
            // before both values have loaded.
            if (!SourceValue.ValueAbstract.Initialized || !TargetValue.ValueAbstract.Initialized)
            {
                return true;
            }

            // Compares string forms, so values that differ only in formatting count as different.
            return SourceValue.ValueAbstract.GetValueAsString() == TargetValue.ValueAbstract.GetValueAsString();
        }

        /// <summary>
        /// Copies the value from target to source.
        /// </summary>
        public void CopyFromTargetToSource()
        {
            // Writes the reference value into the device value marked as a load, through the
            // string form.
            SourceValue.ValueAbstract.SetValueBase(TargetValue.ValueAbstract.GetValueAsString(), OriginOfValue.Load);
        }

        public override string ToString()
        {
            return $@"Source: {SourceValue} - Target: {TargetValue}";
        }

        protected override void DisposeImpl()
        {
            // Disposes both data objects, so they must not be shared with another owner.
            SourceValue?.Dispose();
            TargetValue?.Dispose();
        }

        private void OnValueOrInitializationChanged()
        {
            AreValuesDifferent = !ValuesEqual();
        }
    }
}
