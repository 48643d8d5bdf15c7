/*
 * Parses one hex-encoded event log record into typed fields and builds display text for it. The
 * constructor slices the string at fixed character offsets, puts each little-endian field into
 * normal hex order with ReverseHexByteString, parses it, and then calls TranslateEvent.
 * TranslateEvent finds the event's definition in the optional Events array and picks labels in the
 * language that GetCurrentLanguage maps from the localization service. It then fills EventText and
 * the three DataNText strings. When no definition is found, including when textRes is null, plain
 * number text is used instead.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.Definition;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.XmlSerializer;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.XmlSerializer.TreeItemLabels;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Language = Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.XmlSerializer.Language;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.Models
{
    // This class is used for each record read from the data logger event log area;
    // create an instance of this class and pass tags data record
    public class EventLogEntry
    {
        public string EventSlotId { get; }

        public uint OperationTime { get; }

        public string OperationTimeAsString { get; }

        public ushort EventId { get; }

        public string EventText { get; set; }

        public byte State { get; }

        public byte Data8 { get; }

        public string Data8Text { get; set; }

        public ushort Data16 { get; }

        public string Data16Text { get; set; }

        public uint Data32 { get; }

        public string Data32Text { get; set; }

        /// <summary>
        /// The record needs at least 28 hex characters, with multi-byte fields stored low byte
        /// first: 0–7 operation time, 8–11 event ID, 12–13 state, 14–15 Data8, 16–23 Data32 and
        /// 24–27 Data16. A shorter string makes Substring throw ArgumentOutOfRangeException.
        /// </summary>
        public EventLogEntry(int eventSlotId, string rawRecord, Events[] textRes = null)
        {
            if (string.IsNullOrEmpty(rawRecord))
            {
                throw new ArgumentException("Event data record is empty.");
            }

            EventSlotId = $"{eventSlotId}";
            uint opTime = 0;

            // A failed parse, such as non-hex characters, throws here rather than leaving
            // OperationTime at zero. The later fields use Parse, which throws FormatException on
            // bad input.
            if (!uint.TryParse(ReverseHexByteString(rawRecord.Substring(0, 0x08)), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out opTime))
            {
                throw new InvalidEnumArgumentException("EventLogEntry - ReverseHexByteString invalid input length!");
            }

            OperationTime = opTime;
            OperationTimeAsString = OperationTimeToStringConverter.GetOpTimeString(opTime);
            EventId = ushort.Parse(ReverseHexByteString(rawRecord.Substring(0x08, 0x04)), NumberStyles.HexNumber);
            // State and Data8 are single bytes, so they need no reversal.
            State = byte.Parse(rawRecord.Substring(0x0C, 0x02), NumberStyles.HexNumber);
            Data8 = byte.Parse(rawRecord.Substring(0x0E, 0x02), NumberStyles.HexNumber);
            // Data16 lies after Data32 in the record, even though it is parsed first.
            Data16 = ushort.Parse(ReverseHexByteString(rawRecord.Substring(0x18, 0x04)), NumberStyles.HexNumber);
            Data32 = uint.Parse(ReverseHexByteString(rawRecord.Substring(0x10, 0x08)), NumberStyles.HexNumber);

            TranslateEvent(textRes);
        }

        /// <summary>
        /// Reverses the byte order of a hex string two characters at a time and keeps each pair
        /// intact. For example, "12345678" is read from the end as pairs 78, 56, 34, 12 and becomes
        /// "78563412", so little-endian bytes parse as the intended number.
        /// </summary>
        private string ReverseHexByteString(string input)
        {
            var result = "";
            // Odd lengths are rejected because the last loop step would read index -1; for
            // example, length 3 reads pairs at 1–2 and then -1–0.
            if (input.Length % 2 != 0)
            {
                throw new InvalidEnumArgumentException("EventLogEntry - ReverseHexByteString invalid input length!");
            }

            for (var i = input.Length - 1; i >= 0; i -= 2)
            {
                result += input.Substring(i - 1, 1);
                result += input.Substring(i, 1);
            }

            return result;
        }

        /// <summary>
        /// Maps the application's current language onto the serializer's Language enum used by the
        /// labels. Any language not listed, English included, falls to the default English.
        /// </summary>
        private Language GetCurrentLanguage()
        {
            switch (LocalizationService.Instance.CurrentLanguage)
            {
                case Utils.Common.Logic.Language.LanguageType.Arabic:
                    return Language.Arabic;
                case Utils.Common.Logic.Language.LanguageType.Chinese:
                    return Language.Chinese;
                case Utils.Common.Logic.Language.LanguageType.Danish:
                    return Language.Danish;
                case Utils.Common.Logic.Language.LanguageType.German:
                    return Language.German;
                case Utils.Common.Logic.Language.LanguageType.Spanish:
                    return Language.Spanish;
                case Utils.Common.Logic.Language.LanguageType.French:
                    return Language.French;
                case Utils.Common.Logic.Language.LanguageType.Hungarian:
                    return Language.Hungarian;
                case Utils.Common.Logic.Language.LanguageType.Italian:
                    return Language.Italian;
                case Utils.Common.Logic.Language.LanguageType.Japanese:
                    return Language.Japanese;
                case Utils.Common.Logic.Language.LanguageType.Dutch:
                    return Language.Dutch;
                case Utils.Common.Logic.Language.LanguageType.Norwegian:
                    return Language.Norwegian;
                case Utils.Common.Logic.Language.LanguageType.Polish:
                    return Language.Polish;
                case Utils.Common.Logic.Language.LanguageType.Portuguese:
                    return Language.Portuguese;
                case Utils.Common.Logic.Language.LanguageType.Romanian:
                    return Language.Romanian;
                case Utils.Common.Logic.Language.LanguageType.Russian:
                    return Language.Russian;
                case Utils.Common.Logic.Language.LanguageType.Swedish:
                    return Language.Swedish;
                case Utils.Common.Logic.Language.LanguageType.Turkish:
                    return Language.Turkish;
                default:
                    return Language.English;
            }
        }

        private void TranslateEvent(Events[] textRes = null)
        {
            // Keys are "EID_" plus the ID as four uppercase hex digits, so EventId 1040 looks up
            // "EID_0410"; the first match wins.
            var eventText = textRes?.FirstOrDefault(x => x.Key.Equals($"EID_{EventId:X4}"));

            if (eventText != null)
            {
                // The language is read once, at construction, so a later language change does not
                // alter the stored texts.
                var currentLng = GetCurrentLanguage();

                var eventTextForCurrentLng = eventText.ItemTreeItemLabels.FirstOrDefault(x => x.Language == currentLng)?.Text;
                // A missing or empty label for the current language gives a placeholder naming the
                // event key; there is no fallback to another language.
                if (!string.IsNullOrEmpty(eventTextForCurrentLng))
                {
                    EventText = eventTextForCurrentLng;
                }
                else
                {
                    EventText = $"Event Text not available: EID_{EventId:X4}";
                }

                // Only the first EventParameter32 is used, and it is formatted with label and unit
                // only when Interpret is exactly "1". Otherwise the value is shown bracketed in
                // decimal and hex, for example "[255 / 0x000000FF]".
                EventParameter eventParameter = eventText.EventParameters.FirstOrDefault(x => x is EventParameter32);
                if (eventParameter != null && eventParameter.Interpret.Equals("1"))
                {
                    var eventParameterTextForCurrentLng = eventParameter.ItemTreeItemLabels.FirstOrDefault(x => x.Language == currentLng)?.Text;
                    if (string.IsNullOrEmpty(eventParameterTextForCurrentLng))
                    {
                        eventParameterTextForCurrentLng = $"U32 Text not available: EID_{EventId:X4}";
                    }

                    // IDs 1280–1286 (0x0500–0x0506) show the value divided by 655.35 to one
                    // decimal, so 65535 gives 100.0 and 32768 gives 50.0. Other IDs show decimal
                    // and eight-digit hex.
                    if (EventId >= 1280 && EventId <= 1286)
                        Data32Text = $"{eventParameterTextForCurrentLng} {(float)Data32 / 655.35:F1} {eventParameter.Unit}";
                    else
                        Data32Text = $"{eventParameterTextForCurrentLng} {Data32}/0x{Data32:X8} {eventParameter.Unit}";
                }
                else
                {
                    Data32Text = $"[{Data32} / 0x{Data32:X8}]";
                }

                // Uses the same lookup, fallback and 1280–1286 scaling as Data32, with four-digit
                // hex.
                eventParameter = eventText.EventParameters.FirstOrDefault(x => x is EventParameter16);
                if (eventParameter != null && eventParameter.Interpret.Equals("1"))
                {
                    var eventParameterTextForCurrentLng = eventParameter.ItemTreeItemLabels.FirstOrDefault(x => x.Language == currentLng)?.Text;
                    if (string.IsNullOrEmpty(eventParameterTextForCurrentLng))
                    {
                        eventParameterTextForCurrentLng = $"U16 Text not available: EID_{EventId:X4}";
                    }

                    if (EventId >= 1280 && EventId <= 1286)
                        Data16Text = $"{eventParameterTextForCurrentLng} {Data16 / 655.35:F1} {eventParameter.Unit}";
                    else
                        Data16Text = $"{eventParameterTextForCurrentLng} {Data16}/0x{Data16:X4} {eventParameter.Unit}";
                }
                else
                {
                    Data16Text = $"[{Data16} / 0x{Data16:X4}]";
                }

                // Data8 has no scaling case and prints two-digit hex.
                eventParameter = eventText.EventParameters.FirstOrDefault(x => x is EventParameter8);
                if (eventParameter != null && eventParameter.Interpret.Equals("1"))
                {
                    var eventParameterTextForCurrentLng = eventParameter.ItemTreeItemLabels.FirstOrDefault(x => x.Language == currentLng)?.Text;
                    if (string.IsNullOrEmpty(eventParameterTextForCurrentLng))
                    {
                        eventParameterTextForCurrentLng = $"U8 Text not available: EID_{EventId:X4}";
                    }

                    Data8Text = $"{eventParameterTextForCurrentLng} {Data8}/0x{Data8:X2} {eventParameter.Unit}";

                    //Translation for EventId=1040
                    if (EventId == 1040)
                    {
                        // For event 1040, Data8 values 1–4 append a mode name straight after the
                        // unit text with no added separator; any other value appends nothing.
                        if (Data8 == 1)
                            Data8Text = Data8Text + "LOCAL (01)";
                        if (Data8 == 2)
                            Data8Text = Data8Text + "OFF (02)";
                        if (Data8 == 3)
                            Data8Text = Data8Text + "REMOTE (03)";
                        if (Data8 == 4)
                            Data8Text = Data8Text + "LEARN (04)";
                    }
                }
                else
                {
                    Data8Text = $"[{Data8} / 0x{Data8:X2}]";
                }
            }
            else
            {
                //No EventText available for Code
                EventText = $"EventText not available: EID_{EventId:X4}";
                // X2 sets a minimum of two hex digits rather than the field width, so 4660 prints
                // as "4660/0x1234".
                Data32Text = $"{Data32}/0x{Data32:X2}";
                Data16Text = $"{Data16}/0x{Data16:X2}";
                Data8Text = $"{Data8}/0x{Data8:X2}";
            }
        }
    }
}
