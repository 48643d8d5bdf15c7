using System;
using System.Reactive.Linq;
using Alrinia.Client.Modules.Utils.Common.Logic.Language;
using Alrinia.Client.Modules.Utils.Common.Logic.Text;
using JetBrains.Annotations;

namespace Alrinia.Client.Modules.Localization.Common.Logic.Service {
    /// <summary>
    ///     Extension-Methoden für Localization
    /// </summary>
    public static class ObservableExtensions {
        /// <summary>
        ///     Erzeugt ein Observable, dass bei jeder Sprachänderung den aktuellen Text liefert.
        /// </summary>
        /// <param name="service"><see cref="LocalizationService"/></param>
        /// <param name="id">Id des Textes für den Kontext eines Translatables</param>
        /// <param name="alternativeTextType">Welche Texttype soll bei der Übersetzung verwendet werden?</param>
        /// <param name="type">Für welchen Texttype soll die Übersetzung verwendet werden</param>
        [PublicAPI]
        public static IObservable<string> ToObservableText(this LocalizationService service, string id,
            AlternativeTextType alternativeTextType = AlternativeTextType.Normal, TextType type = TextType.Normal) =>
            Observable
                .FromEventPattern(
                    (handler) => service.LanguageChanged += handler,
                    handler => service.LanguageChanged -= handler)
                .Select(x => service.GetText(id ?? "", type, alternativeTextType))
                .StartWith(service.GetText(id ?? "", type, alternativeTextType)); //Erzeugt initialen Wert

        /// <summary>
        ///     Erweitert die IObservables die ein Current und einen Alternativ prop enthalten, das der Vorgänger enthalten ist
        /// </summary>
        [PublicAPI]
        public static IObservable<SortedPair<TSource>> CombineWithPrevious<TSource>(
            this IObservable<TSource> source,
            TSource initialValue = default) {
            // The first emitted pair has the initial value as its predecessor, so subscribers
            // never see a missing Previous.
            var initialState = SortedPair.Create(initialValue, initialValue);
            // Scan shifts the last Current into Previous; with initial value 0 and input 1, 2 this
            // emits (1, 0) then (2, 1).
            return source.Scan(initialState, (acc, current) => SortedPair.Create(current, acc.Current));
        }

        /// <summary>
        /// Same pairing as above, projected through the selector for each emitted pair.
        /// </summary>
        [PublicAPI]
        public static IObservable<TResult> CombineWithPrevious<TSource, TResult>(
            this IObservable<TSource> source,
            Func<SortedPair<TSource>, TResult> resultSelector,
            TSource initialValue = default)
            => source.CombineWithPrevious(initialValue)
                .Select(p => resultSelector(p));
        
        /// <summary>
        /// Emits the current language at once on subscription and again after every change; each
        /// subscriber attaches its own handler and detaches it on unsubscribe.
        /// </summary>
        [PublicAPI]
        public static IObservable<LanguageType> WhenLanguageChanged(this LocalizationService service) =>
            Observable
                .FromEventPattern(
                    (handler) => service.LanguageChanged += handler,
                    handler => service.LanguageChanged -= handler)
                .Select(x => service.CurrentLanguage)
                .StartWith(service.CurrentLanguage); //Erzeugt initialen Wert
    }
}
