/*
 * Holds one comparison operand as a nullable decimal plus a validity flag, and republishes both
 * through observables so rules can react to changes. Subclasses supply the value from a constant,
 * a data object, the user level or a value list item, and override the display text.
 */
using System.Reactive.Subjects;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Rules
{
    public class Operand : DisposableNotifyObject
    {
        #region Properties

        private decimal? _value;
        private bool _isValid;

        public decimal? Value
        {
            get => _value;
            set
            {
                // Emits only when RaiseAndSetIfChanged reports a change, so assigning the same
                // value again produces no new item.
                if (RaiseAndSetIfChanged(ref _value, value))
                    ValueObs.GetSubject().OnNext(value);
            }
        }

        public bool IsValid
        {
            get => _isValid;
            set
            {
                if (RaiseAndSetIfChanged(ref _isValid, value))
                    IsValidObs.GetSubject().OnNext(value);
            }
        }

        public string Id { get; }

        public BehaviorSubjectEx<decimal?> ValueObs { get; } =
            new BehaviorSubjectEx<decimal?>(default(decimal?));

        public BehaviorSubjectEx<bool> IsValidObs { get; } =
            new BehaviorSubjectEx<bool>(default(bool));

        #endregion Properties

        #region Construction

        /// <summary>
        /// Assigns through the setters, so a non-null value or a true flag is emitted after the
        /// subject's default. For example, value 5 leaves ValueObs with null and then 5, while a
        /// null value adds nothing.
        /// </summary>
        public Operand(string id, decimal? value, bool isValid)
        {
            Id = id;

            Value = value;
            IsValid = isValid;
        }

        #endregion Construction

        /// <summary>
        /// A null value displays as an empty string.
        /// </summary>
        public virtual string GetDisplayValue() => Value.ToString();

        public virtual string GetDisplayName() => string.Empty;
    }
}
