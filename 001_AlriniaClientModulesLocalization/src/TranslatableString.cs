/*
 * Keeps a UI text in step with the localization service. A keyed instance looks up its text when
 * it is built and again on each LanguageChanged event. Changing the key or the alternative text
 * type also triggers a fresh lookup. Proxy instances instead keep a fixed text and skip lookups.
 * Text raises a change notification only when the value actually differs.
 */
using System;
using System.Runtime.Serialization;
using Alrinia.Client.Modules.Utils.Common.Logic.Handler;
using Alrinia.Client.Modules.Utils.Common.Logic.Text;
using JetBrains.Annotations;
using ReactiveUI;

namespace Alrinia.Client.Modules.Localization.Common.Logic.Service
{
    /// <summary>
    /// Klasse zum Darstellen von übersetzbarem Text für die UI
    /// </summary>
    [DataContract]
    public class TranslatableString : ReactiveObject, IDisposable
    {
        private readonly TextType _textType;
        private AlternativeTextType _alternativeTextType;
        private readonly string _defaultText;
        /// <summary>
        /// When true, UpdateText leaves Text alone, so changes to the language, the key or the
        /// alternative type no longer alter it.
        /// </summary>
        private bool _useOnlyAsProxy;
        
        /// <summary>
        /// Serialized together with ResourceKey; the text type, alternative type, default text and
        /// proxy flag are not marked for serialization.
        /// </summary>
        [DataMember]
        private string _text;
        public string Text
        {
            get { return _text; }
            set { this.RaiseAndSetIfChanged(ref _text, value); }
        }

        [DataMember]
        public string ResourceKey { get; private set; }
        
        /// <summary>
        /// Leaves ResourceKey and Text null and registers no language handler, so Text changes only
        /// through Text, SetText or an update method.
        /// </summary>
        public TranslatableString()
        {
        }

        public TranslatableString(string resourceKey, TextType textType = TextType.Normal, AlternativeTextType alternativeTextType = AlternativeTextType.Normal, string defaultText = null)
        {
            ResourceKey = resourceKey;
            _textType = textType;
            _alternativeTextType = alternativeTextType;
            _defaultText = defaultText;
            UpdateText();
            // Registers only after the first lookup, so each later language switch repeats it
            // through the overload that takes sender and event args.
            LocalizationService.Instance.LanguageChanged += new EventHandler(new WeakEventHandler<EventArgs>(UpdateText).Handler);
        }
        
        [PublicAPI]
        public void UpdateAlternativeTextType(AlternativeTextType alternativeTextType)
        {
            _alternativeTextType = alternativeTextType;
            UpdateText();
        }

        [PublicAPI]
        public void UpdateResourceKey(string resourceKey)
        {
            ResourceKey = resourceKey;
            UpdateText();
        }

        /// <summary>
        /// Inititalisiert die Proxyklasse, ohne zugriff auf die Lokalisierung
        /// </summary>
        [PublicAPI]
        public TranslatableString(string text, bool useOnlyAsProxy)
        {
            // Sets no ResourceKey and registers no language handler. With useOnlyAsProxy false, a
            // later update call would replace this text with an empty string, because the key is
            // null.
            Text = text;
            _useOnlyAsProxy = useOnlyAsProxy;

            _textType = TextType.Normal;
            _alternativeTextType = AlternativeTextType.Normal;
            _defaultText = text;
        }

        /// <summary>
        /// Passing false lets the next UpdateText overwrite this text: SetText("A", false) followed
        /// by UpdateResourceKey("K") replaces "A" with the lookup for "K".
        /// </summary>
        public void SetText(string text, bool useOnlyAsProxy)
        {
            Text = text;
            _useOnlyAsProxy = useOnlyAsProxy;
        }

        private void UpdateText(object sender, EventArgs eventArgs)
        {
            UpdateText();
        }

        /// <summary>
        /// Virtual so subclasses can fetch text elsewhere. It is also reached from the keyed
        /// constructor, before any subclass constructor body has run.
        /// </summary>
        protected virtual void UpdateText()
        {
            if (_useOnlyAsProxy) return;

            // The default text is passed on to the service, and a null key gives an empty string
            // without a lookup.
            Text = ResourceKey != null ? LocalizationService.Instance.GetText(ResourceKey, _textType, _alternativeTextType, _defaultText) : string.Empty;
        }

        public override string ToString()
        {
            return Text;
        }

        public void Dispose()
        {
            LocalizationService.Instance.LanguageChanged -= new EventHandler(new WeakEventHandler<EventArgs>(UpdateText).Handler);
        }
    }
}
