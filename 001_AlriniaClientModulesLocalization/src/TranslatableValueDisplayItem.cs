/*
 * Pairs a value with a translatable caption and an optional tooltip for display. The base class
 * keeps the value and tag untyped, and the generic subclasses expose them typed by casting them
 * back. ToString shows the current translated caption, and Dispose passes disposal on to the
 * caption.
 */
using System;
using Alrinia.Client.Modules.Utils.Common.Logic.Values;

namespace Alrinia.Client.Modules.Localization.Common.Logic.Service
{
    /// <summary>
    /// Darstellung für ResourceKeyBasierten Text und dazugehörigem Wert.
    /// </summary>
    public class TranslatableValueDisplayItem : ValueDisplayItemBase, IDisposable
    {
        public TranslatableString TranslatableString { get; set; }

        public TranslatableString ToolTip { get; set; }

        public override string ToString()
        {
            // Falls back to the base representation when no caption is set.
            return TranslatableString == null ? base.ToString() : TranslatableString.ToString();
        }

        public void Dispose()
        {
            // Only the caption is passed on to Dispose, and a null caption is skipped.
            TranslatableString?.Dispose();
        }
    }

    /// <summary>
    /// Repräsentiert eine Anzeige-Einheit, die einen bestimmten Value darstellt.
    /// </summary>
    public class TranslatableValueDisplayItem<T> : TranslatableValueDisplayItem
    {
        public T Value
        {
            // The unboxing cast throws if ValueObject holds another type, and also throws for a
            // non-nullable value type T when ValueObject is null.
            get { return (T)ValueObject; }
            private set { ValueObject = value; }
        }

        private TranslatableValueDisplayItem()
        {
            // Enabled by default; the public constructor then overwrites this with its isEnabled
            // argument.
            IsEnabled = true;
        }

        public TranslatableValueDisplayItem(T value, TranslatableString translatableString, object tag = null, TranslatableString toolTip = null, bool isSelected = false, bool isEnabled = true)
            : this()
        {
            Value = value;
            TranslatableString = translatableString;
            ToolTip = toolTip;

            // The tag is stored untyped, and the two-parameter subclass reads it back as TU.
            TagObject = tag;
            IsEnabled = isEnabled;
            IsSelected = isSelected;
        }
    }

    /// <summary>
    /// Repräsentiert eine Anzeige-Einheit, die einen Wert mit einem Tag verknüpft, welches einen besonderen Typ besitzt.
    /// </summary>
    public class TranslatableValueDisplayItem<T, TU> : TranslatableValueDisplayItem<T>
    {
        public TU Tag
        {
            // Casts the untyped tag back; the constructor stores a TU, so the cast holds unless
            // TagObject is replaced with another type.
            get { return (TU)TagObject; }
        }

        public TranslatableValueDisplayItem(T value, TranslatableString translatableString, TU tag, TranslatableString toolTip = null, bool isSelected = false, bool isEnabled = true)
            : base(value, translatableString, tag, toolTip, isSelected, isEnabled)
        {
        }
    }
}
