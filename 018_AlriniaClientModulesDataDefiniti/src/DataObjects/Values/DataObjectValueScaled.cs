/*
 * A decimal value that also carries a scale factor. A missing min or max becomes decimal.MinValue
 * or decimal.MaxValue, so an omitted bound does not limit anything. The scale factor is passed to
 * the decimal base and also stored here, with null becoming 1 and zero rejected by an exception.
 * One constructor takes a unit enum and the other a free-text unit string, and the clone picks the
 * one that matches how the object was built.
 */
using System;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Converter;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Enums;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values
{
    public class DataObjectValueScaled : DataObjectValueDecimal
    {
        public decimal ScaleFactor { get; private set; }
        /// <summary>
        /// A factor of 0.01 gives true; 1 or 10 give false. Any negative factor also gives true.
        /// </summary>
        public bool IsFloat => ScaleFactor < decimal.One;

        /// <summary>
        /// A null unit becomes UnitTypeBase.Invalid, which means no unit label.
        /// </summary>
        public DataObjectValueScaled(string id, IDataObjectValueConverter<decimal?> dataObjectValueConverter, decimal? scaleFactor, decimal? valueDefault = null, decimal? valueMin = null, decimal? valueMax = null, UnitTypeBase? unit = null)
          : base(id, dataObjectValueConverter, valueDefault, valueMin ?? decimal.MinValue, valueMax ?? decimal.MaxValue, scaleFactor, unit ?? UnitTypeBase.Invalid)
        {
            SetScaleFactor(scaleFactor);
        }

        public DataObjectValueScaled(string id, IDataObjectValueConverter<decimal?> dataObjectValueConverter, decimal? scaleFactor, decimal? valueDefault, decimal? valueMin, decimal? valueMax, string unitString)
            : base(id, dataObjectValueConverter, valueDefault, valueMin ?? decimal.MinValue, valueMax ?? decimal.MaxValue, scaleFactor, unitString)
        {
            SetScaleFactor(scaleFactor);
        }

        /// <summary>
        /// Parses the raw text through the converter only; no bounds are applied here.
        /// </summary>
        public override decimal? GetValueAsDecimal(string valueRaw)
        {
            return DataObjectValueConverter.ToValue(valueRaw);
        }

        /// <summary>
        /// The clone gets the id, converter, scale factor, default and bounds, but not the current
        /// value.
        /// </summary>
        protected override DataObjectValue<decimal?> CloneWithInitialPropertiesImpl()
        {
            // The free-text unit variant (UnitTypeBase.Invalid) is cloned with its unit string.
            return Unit == UnitTypeBase.Invalid
                ? new DataObjectValueScaled(ID, DataObjectValueConverter, ScaleFactor, ValueDefault, ValueMin, ValueMax, _unitString)
                : new DataObjectValueScaled(ID, DataObjectValueConverter, ScaleFactor, ValueDefault, ValueMin, ValueMax, Unit);
        }

        private void SetScaleFactor(decimal? scaleFactor)
        {
            // The check runs after the base constructor has already received the factor, so a zero
            // factor throws ArgumentOutOfRangeException only once the base setup has finished.
            ScaleFactor = scaleFactor ?? decimal.One;
            if (ScaleFactor == decimal.Zero)
            {
                throw new ArgumentOutOfRangeException(nameof(scaleFactor), $"{nameof(scaleFactor)} in {nameof(DataObjectValueScaled)} is 0");
            }
        }
    }
}
