/*
 * Mirrors a data object as an operand. The value and validity start from the object's current
 * decimal value and validity flag, then follow its observables until the composite disposable is
 * disposed. The display value and name also come from the data object.
 */
using System.Reactive.Disposables.Fluent;
using System;
using System.Reactive.Disposables;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Rules
{
    public class OperandDataObject : Operand
    {
        #region Properties

        public DataObject DataObject { get; }

        #endregion Properties

        #region Construction

        public OperandDataObject(DataObject dataObject) : base(dataObject.ID,
            dataObject.ValueAbstract.GetValueAsDecimal(), dataObject.ValueAbstract.IsValid)
        {
            DataObject = dataObject;

            // Ignores the emitted item and re-reads the value through GetValueAsDecimal, so every
            // conversion to decimal goes through that single method.
            DataObject.ValueAbstract.ValueObs.GetSubject().Subscribe(_ =>
                Value = DataObject.ValueAbstract.GetValueAsDecimal()).DisposeWith(CompositeDisposable);
            DataObject.ValueAbstract.IsValidObs.GetSubject().Subscribe(x => IsValid = x)
                .DisposeWith(CompositeDisposable);
        }

        #endregion Construction

        public override string GetDisplayValue() => DataObject.ValueAbstract.DisplayValue;

        public override string GetDisplayName() => DataObject.DisplayName;
    }
}
