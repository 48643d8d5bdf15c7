namespace Alrinia.Client.Modules.ActuatorsResources.Common.Logic.Base.Texts
{
    using System;
    
    
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um einen Member hinzuzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei und führen Sie dann ResGen
    // mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    public partial class DataObjectTexts {

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Temperatur{NL} ähnelt.
        /// </summary>
        public static string TYP_3762_1 {
            // Every read performs a fresh lookup, and this class keeps no copy of the result. A
            // change of culture therefore shows on the next access. When resourceCulture is null,
            // GetString uses the current thread's UI culture.
            get {
                // The key literal must match the entry name in the resource table character for
                // character, and by default the match is case-sensitive. The property name is only
                // the C# handle. Renaming the property alone leaves the lookup unchanged, and
                // changing only the literal breaks it without a compile error.
                return ResourceManager.GetString("TYP_3762_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anzahl der Öffnungs- und Schließzyklen{NL} ähnelt.
        /// </summary>
        public static string TYP_3764_1 {
            get {
                // The lookup walks from the requested culture to its parent and then to the
                // neutral table. For example, a request for de-AT with no de-AT entry tries de
                // next, then the neutral table. The first culture holding the key wins, and the
                // result is null only if none does.
                return ResourceManager.GetString("TYP_3764_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Betriebsstunden{NL} ähnelt.
        /// </summary>
        public static string TYP_3765_1 {
            get {
                // GetString throws MissingManifestResourceException when no resource set can be
                // found at all, even for the neutral culture. It throws InvalidOperationException
                // when the entry under this key is not a string. It does not throw merely because
                // one culture lacks the key.
                return ResourceManager.GetString("TYP_3765_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Handräder{NL} ähnelt.
        /// </summary>
        public static string TYP_3767_1 {
            get {
                // The suffix _1 or _2 only forms part of the key string. The two keys sharing a
                // number are unrelated as far as the lookup goes, and either can exist in a
                // culture's table without the other.
                return ResourceManager.GetString("TYP_3767_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Handräder{NL}Anzahl ähnelt.
        /// </summary>
        public static string TYP_3767_2 {
            get {
                // The {NL} token separates the two parts of the text and is returned unchanged.
                // TYP_3767_1 holds the first part alone under its own key, so the two labels can
                // be translated independently of each other.
                return ResourceManager.GetString("TYP_3767_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gewinde{NL}Elektrischer Anschluss ähnelt.
        /// </summary>
        public static string TYP_3768_1 {
            get {
                return ResourceManager.GetString("TYP_3768_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {NL}{NL}{NL}mm ähnelt.
        /// </summary>
        public static string TYP_3768_2 {
            // The value is three {NL} tokens followed by a unit, and it comes back as one string.
            // Nothing in this class splits, trims or counts the tokens. A translation that changes
            // how many tokens precede the unit changes what every caller receives.
            get {
                return ResourceManager.GetString("TYP_3768_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Temperatur{NL}ähnelt.
        /// </summary>
        public static string TYP_377_1 {
            // Members are ordered by key text, not by numeric value, which is why TYP_377_1 sits
            // between TYP_3768_2 and TYP_3770_1. Find a label by its full key rather than by where
            // it appears in the file.
            get {
                return ResourceManager.GetString("TYP_377_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zeitlimit-Abschaltung Bewegungsrichtung Auf{NL} ähnelt.
        /// </summary>
        public static string TYP_3770_1 {
            get {
                return ResourceManager.GetString("TYP_3770_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Temperatur{NL} ähnelt.
        /// </summary>
        public static string TYP_3771_1 {
            get {
                // Several keys hold this same default text, among them TYP_3762_1, TYP_377_1,
                // TYP_3779_2 and TYP_386_1. Each is its own entry, and other cultures may store
                // different wordings under them. Merging keys because their neutral text matches
                // would discard those differences.
                return ResourceManager.GetString("TYP_3771_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Quelle{NL} ähnelt.
        /// </summary>
        public static string TYP_3772_1 {
            get {
                return ResourceManager.GetString("TYP_3772_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Status{NL} ähnelt.
        /// </summary>
        public static string TYP_3772_2 {
            get {
                // This key shares its number with TYP_3772_1 but holds unrelated text. Keeping
                // both entries in every culture's table avoids one label falling back to the
                // neutral language while its partner is translated.
                return ResourceManager.GetString("TYP_3772_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zeitlimit-Abschaltung Bewegungsrichtung Zu{NL} ähnelt.
        /// </summary>
        public static string TYP_3774_1 {
            get {
                return ResourceManager.GetString("TYP_3774_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Motorschutz Bewegungsrichtung Zu{NL}Bewegungsrichtung ähnelt.
        /// </summary>
        public static string TYP_3774_2 {
            get {
                // The text after the {NL} token repeats a word from the first part. Both parts
                // come back together in one string, and any layout of the two parts is left to the
                // caller.
                return ResourceManager.GetString("TYP_3774_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zeitlimit-Abschaltung Bewegungsrichtung Auf{NL} ähnelt.
        /// </summary>
        public static string TYP_3775_1 {
            get {
                // This key has the same default text as TYP_3770_1. Editing one entry in the
                // resource table changes only the label read through that key; the other keeps its
                // value.
                return ResourceManager.GetString("TYP_3775_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Motorschutz Bewegungsrichtung Auf{NL}Bewegungsrichtung ähnelt.
        /// </summary>
        public static string TYP_3775_2 {
            get {
                return ResourceManager.GetString("TYP_3775_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zeitlimit-Stoerung{NL}ähnelt.
        /// </summary>
        public static string TYP_3776_1 {
            get {
                return ResourceManager.GetString("TYP_3776_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Motorschutz{NL}Anprechen ähnelt.
        /// </summary>
        public static string TYP_3776_2 {
            get {
                return ResourceManager.GetString("TYP_3776_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Historien Verlauf{NL}ähnelt.
        /// </summary>
        public static string TYP_3777_1 {
            get {
                return ResourceManager.GetString("TYP_3777_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Erstmalige Fehler{NL} ähnelt.
        /// </summary>
        public static string TYP_3777_2 {
            get {
                return ResourceManager.GetString("TYP_3777_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Temperaturspeicher{NL}Temperatur ähnelt.
        /// </summary>
        public static string TYP_3778_1 {
            get {
                return ResourceManager.GetString("TYP_3778_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Unterspannung{NL} ähnelt.
        /// </summary>
        public static string TYP_3778_2 {
            get {
                // The same default text also sits under TYP_378_2 and TYP_3838_2. The three
                // entries are translated and maintained separately, so a change to one table entry
                // does not reach the others.
                return ResourceManager.GetString("TYP_3778_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Antriebstemperatur{NL} ähnelt.
        /// </summary>
        public static string TYP_3779_1 {
            get {
                return ResourceManager.GetString("TYP_3779_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Temperatur{NL} ähnelt.
        /// </summary>
        public static string TYP_3779_2 {
            get {
                return ResourceManager.GetString("TYP_3779_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Netzfrequenz{NL}ähnelt.
        /// </summary>
        public static string TYP_378_1 {
            get {
                return ResourceManager.GetString("TYP_378_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Unterspannung{NL} ähnelt.
        /// </summary>
        public static string TYP_378_2 {
            get {
                return ResourceManager.GetString("TYP_378_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Antriebstemperatur{NL} ähnelt.
        /// </summary>
        public static string TYP_3780_1 {
            get {
                return ResourceManager.GetString("TYP_3780_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Überspannung{NL} ähnelt.
        /// </summary>
        public static string TYP_3780_2 {
            get {
                // TYP_3837_2 carries the same neutral text under a different key. Which of the two
                // appears depends only on which property the caller reads.
                return ResourceManager.GetString("TYP_3780_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Allgemeine Störung{NL}ähnelt.
        /// </summary>
        public static string TYP_3781_1 {
            get {
                return ResourceManager.GetString("TYP_3781_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zeitlimit-Störung{NL}Anzahl ähnelt.
        /// </summary>
        public static string TYP_3781_2 {
            get {
                return ResourceManager.GetString("TYP_3781_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Störungshistorie{NL}ähnelt.
        /// </summary>
        public static string TYP_3783_1 {
            get {
                return ResourceManager.GetString("TYP_3783_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Temperaturspeicher{NL}Mindest ähnelt.
        /// </summary>
        public static string TYP_3783_2 {
            get {
                return ResourceManager.GetString("TYP_3783_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Netzausfallfehler{NL}ähnelt.
        /// </summary>
        public static string TYP_3784_1 {
            get {
                return ResourceManager.GetString("TYP_3784_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Phase{NL} ähnelt.
        /// </summary>
        public static string TYP_3784_2 {
            get {
                return ResourceManager.GetString("TYP_3784_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Temperaturspeicher{NL}Maximale ähnelt.
        /// </summary>
        public static string TYP_3785_1 {
            get {
                return ResourceManager.GetString("TYP_3785_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Power Control Module ausgefallen{NL} ähnelt.
        /// </summary>
        public static string TYP_3785_2 {
            get {
                return ResourceManager.GetString("TYP_3785_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Temperatur{NL} ähnelt.
        /// </summary>
        public static string TYP_3786_1 {
            get {
                return ResourceManager.GetString("TYP_3786_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Phase{NL}Modul ähnelt.
        /// </summary>
        public static string TYP_3786_2 {
            get {
                return ResourceManager.GetString("TYP_3786_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Erdschluss{NL}ähnelt.
        /// </summary>
        public static string TYP_3787_1 {
            get {
                return ResourceManager.GetString("TYP_3787_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Phase{NL}Fehler ähnelt.
        /// </summary>
        public static string TYP_3787_2 {
            get {
                return ResourceManager.GetString("TYP_3787_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Temperatur{NL} ähnelt.
        /// </summary>
        public static string TYP_3788_1 {
            get {
                return ResourceManager.GetString("TYP_3788_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Netzfrequenz{NL} ähnelt.
        /// </summary>
        public static string TYP_3788_2 {
            get {
                // TYP_378_1 holds the same neutral text. The getters do not share values, so a
                // culture can give the two keys different wordings.
                return ResourceManager.GetString("TYP_3788_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Magnetschalter{NL}ähnelt.
        /// </summary>
        public static string TYP_3789_1 {
            get {
                // The first read for a given culture loads that culture's resource set. Later
                // reads for the same culture use the loaded set, so only the first label fetched
                // after a culture switch pays the loading cost.
                return ResourceManager.GetString("TYP_3789_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Phasenfolgefehler -L1-L2-{NL} ähnelt.
        /// </summary>
        public static string TYP_3789_2 {
            get {
                return ResourceManager.GetString("TYP_3789_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Stoerspeicher 1{NL}ähnelt.
        /// </summary>
        public static string TYP_379_1 {
            get {
                return ResourceManager.GetString("TYP_379_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hysterese am Drehmomentschalter{NL} ähnelt.
        /// </summary>
        public static string TYP_3790_1 {
            get {
                return ResourceManager.GetString("TYP_3790_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Drehmomentschalter Auf (Schliessen){NL} ähnelt.
        /// </summary>
        public static string TYP_3790_2 {
            get {
                return ResourceManager.GetString("TYP_3790_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vibrationssensor{NL}ähnelt.
        /// </summary>
        public static string TYP_3792_1 {
            get {
                // Cultures other than the neutral one come from satellite assemblies. If a
                // satellite is not deployed, the lookup falls back without any error, and this
                // label silently appears in the neutral language.
                return ResourceManager.GetString("TYP_3792_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler{NL} ähnelt.
        /// </summary>
        public static string TYP_3792_2 {
            get {
                return ResourceManager.GetString("TYP_3792_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die I/O-Schnittst. Temperatur{NL} ähnelt.
        /// </summary>
        public static string TYP_3793_1 {
            get {
                return ResourceManager.GetString("TYP_3793_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Motortemperatur{NL} ähnelt.
        /// </summary>
        public static string TYP_3793_2 {
            get {
                // Each access repeats the table lookup. A caller that builds many rows in one pass
                // can read the value once and reuse it, as long as the culture does not change in
                // between.
                return ResourceManager.GetString("TYP_3793_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zeitlimit-Abschaltungen{NL}ähnelt.
        /// </summary>
        public static string TYP_3794_1 {
            get {
                return ResourceManager.GetString("TYP_3794_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die I/O-Schnittst. Motortemperatur{NL} ähnelt.
        /// </summary>
        public static string TYP_3794_2 {
            get {
                return ResourceManager.GetString("TYP_3794_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Motorschutzabschaltungen{NL}ähnelt.
        /// </summary>
        public static string TYP_3795_1 {
            get {
                return ResourceManager.GetString("TYP_3795_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die I/O-Schnittst. Kundenspezifisch{NL} ähnelt.
        /// </summary>
        public static string TYP_3795_2 {
            get {
                return ResourceManager.GetString("TYP_3795_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kundenspezifische Abschaltungen{NL} ähnelt.
        /// </summary>
        public static string TYP_3796_1 {
            get {
                return ResourceManager.GetString("TYP_3796_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hall-Fail{NL} ähnelt.
        /// </summary>
        public static string TYP_3796_2 {
            get {
                return ResourceManager.GetString("TYP_3796_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hall-/Resolver-Signal{NL} ähnelt.
        /// </summary>
        public static string TYP_3797_1 {
            get {
                return ResourceManager.GetString("TYP_3797_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Resolver-Fail{NL} ähnelt.
        /// </summary>
        public static string TYP_3797_2 {
            get {
                return ResourceManager.GetString("TYP_3797_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SIL-Umgebungstemperatur{NL} ähnelt.
        /// </summary>
        public static string TYP_3798_1 {
            get {
                return ResourceManager.GetString("TYP_3798_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hall-Fail{NL} ähnelt.
        /// </summary>
        public static string TYP_3798_2 {
            get {
                // TYP_3796_2 has identical default text. Removing either entry from a culture's
                // table makes only that key fall back, while the other stays translated.
                return ResourceManager.GetString("TYP_3798_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehlermeldeschalter NC.{NL} ähnelt.
        /// </summary>
        public static string TYP_3799_1 {
            get {
                return ResourceManager.GetString("TYP_3799_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hallsensoren{NL} ähnelt.
        /// </summary>
        public static string TYP_3799_2 {
            get {
                return ResourceManager.GetString("TYP_3799_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Drehmomentschalter Auf (Öffnen){NL} ähnelt.
        /// </summary>
        public static string TYP_3801_1 {
            get {
                return ResourceManager.GetString("TYP_3801_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SIL-Zeit{NL} ähnelt.
        /// </summary>
        public static string TYP_3801_2 {
            get {
                return ResourceManager.GetString("TYP_3801_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Externe Störung{NL}ähnelt.
        /// </summary>
        public static string TYP_3802_1 {
            get {
                return ResourceManager.GetString("TYP_3802_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SIL-Zeit{NL} ähnelt.
        /// </summary>
        public static string TYP_3802_2 {
            get {
                // This matches TYP_3801_2 in the neutral table but is looked up under its own key.
                // The two can diverge in any culture.
                return ResourceManager.GetString("TYP_3802_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SIL-Temperatur{NL}ähnelt.
        /// </summary>
        public static string TYP_3803_1 {
            get {
                return ResourceManager.GetString("TYP_3803_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die CPU{NL} ähnelt.
        /// </summary>
        public static string TYP_3803_2 {
            get {
                return ResourceManager.GetString("TYP_3803_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SIL-Spannung{NL}ähnelt.
        /// </summary>
        public static string TYP_3804_1 {
            get {
                return ResourceManager.GetString("TYP_3804_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kommunikation{NL} ähnelt.
        /// </summary>
        public static string TYP_3804_2 {
            get {
                return ResourceManager.GetString("TYP_3804_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Batteriealter{NL}ähnelt.
        /// </summary>
        public static string TYP_3805_1 {
            get {
                return ResourceManager.GetString("TYP_3805_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Programmspeicher{NL} ähnelt.
        /// </summary>
        public static string TYP_3805_2 {
            get {
                return ResourceManager.GetString("TYP_3805_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Aktuelle Temperatur{NL}ähnelt.
        /// </summary>
        public static string TYP_3806_1 {
            get {
                return ResourceManager.GetString("TYP_3806_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Board-Hardware-Fehler{NL} ähnelt.
        /// </summary>
        public static string TYP_3806_2 {
            get {
                return ResourceManager.GetString("TYP_3806_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Minimalwert{NL} ähnelt.
        /// </summary>
        public static string TYP_3807_1 {
            get {
                return ResourceManager.GetString("TYP_3807_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Datenspeicher{NL} ähnelt.
        /// </summary>
        public static string TYP_3807_2 {
            get {
                return ResourceManager.GetString("TYP_3807_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Maximalwert{NL} ähnelt.
        /// </summary>
        public static string TYP_3808_1 {
            get {
                return ResourceManager.GetString("TYP_3808_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Interne Störung{NL}ähnelt.
        /// </summary>
        public static string TYP_3811_1 {
            get {
                return ResourceManager.GetString("TYP_3811_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die HW-Signal -L1{NL} ähnelt.
        /// </summary>
        public static string TYP_3811_2 {
            get {
                // The phase suffix is part of the stored value, not a parameter. Callers choose
                // among TYP_3811_2, TYP_3812_2 and TYP_3813_2 to get the label for each phase.
                return ResourceManager.GetString("TYP_3811_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Freigabe-Störung{NL}ähnelt.
        /// </summary>
        public static string TYP_3812_1 {
            get {
                return ResourceManager.GetString("TYP_3812_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die HW-Signal -L2{NL} ähnelt.
        /// </summary>
        public static string TYP_3812_2 {
            get {
                return ResourceManager.GetString("TYP_3812_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Optokoppler 1{NL}ähnelt.
        /// </summary>
        public static string TYP_3813_1 {
            get {
                return ResourceManager.GetString("TYP_3813_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die HW-Signal -L3{NL} ähnelt.
        /// </summary>
        public static string TYP_3813_2 {
            get {
                return ResourceManager.GetString("TYP_3813_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Optokoppler 2{NL}ähnelt.
        /// </summary>
        public static string TYP_3814_1 {
            get {
                // The numbering is fixed text inside the value. Each of the three coupler labels
                // is a separate key, and no getter here builds the number from an index.
                return ResourceManager.GetString("TYP_3814_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehlerspeicher{NL} ähnelt.
        /// </summary>
        public static string TYP_3814_2 {
            get {
                return ResourceManager.GetString("TYP_3814_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Optokoppler 3{NL}ähnelt.
        /// </summary>
        public static string TYP_3815_1 {
            get {
                return ResourceManager.GetString("TYP_3815_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Relais{NL} ähnelt.
        /// </summary>
        public static string TYP_3815_2 {
            get {
                return ResourceManager.GetString("TYP_3815_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anzahl-Speicher{NL}ähnelt.
        /// </summary>
        public static string TYP_3816_1 {
            get {
                return ResourceManager.GetString("TYP_3816_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Node-Guarding Fehler{NL} ähnelt.
        /// </summary>
        public static string TYP_3816_2 {
            get {
                return ResourceManager.GetString("TYP_3816_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Betriebsstundenzähler{NL}ähnelt.
        /// </summary>
        public static string TYP_3817_1 {
            get {
                return ResourceManager.GetString("TYP_3817_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Node-Guarding Fehler{NL}Adresse ähnelt.
        /// </summary>
        public static string TYP_3817_2 {
            get {
                return ResourceManager.GetString("TYP_3817_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Maximal{NL}ähnelt.
        /// </summary>
        public static string TYP_3818_1 {
            get {
                return ResourceManager.GetString("TYP_3818_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die VRP-Temperatur{NL}ähnelt.
        /// </summary>
        public static string TYP_3818_2 {
            get {
                return ResourceManager.GetString("TYP_3818_2", resourceCulture);
            }
        }
        
        /// <summary>
        /// The wording for this key is held only in the resource table, so check it there before
        /// reusing the label for another reading. The lookup works like every other member here. It
        /// uses the shared culture, and the result is null when no table holds the key.
        /// </summary>
        public static string TYP_3821_1 {
            get {
                return ResourceManager.GetString("TYP_3821_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key is tied to TYP_3821_1 only by the shared number in its name. Each one is a
        /// separate entry in the resource table. Deleting or renaming one entry leaves the other
        /// getter working while this one starts returning null.
        /// </summary>
        public static string TYP_3821_2 {
            get {
                return ResourceManager.GetString("TYP_3821_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die VRP-Spannung{NL}ähnelt.
        /// </summary>
        public static string TYP_3822_1 {
            get {
                return ResourceManager.GetString("TYP_3822_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Motor{NL}ähnelt.
        /// </summary>
        public static string TYP_3822_2 {
            get {
                return ResourceManager.GetString("TYP_3822_2", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is looked up like the members around it. Its text comes only from the resource
        /// table, so the label shown depends entirely on the entry stored under this exact key for
        /// the active culture or its fallbacks.
        /// </summary>
        public static string TYP_3823_1 {
            get {
                return ResourceManager.GetString("TYP_3823_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is an independent key despite sharing its number with TYP_3823_1. Translating or
        /// changing one entry never alters the other.
        /// </summary>
        public static string TYP_3823_2 {
            get {
                return ResourceManager.GetString("TYP_3823_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Meldung{NL}Status ähnelt.
        /// </summary>
        public static string TYP_3824_1 {
            get {
                return ResourceManager.GetString("TYP_3824_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die EnDat-Temperatur{NL}ähnelt.
        /// </summary>
        public static string TYP_3824_2 {
            get {
                return ResourceManager.GetString("TYP_3824_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die EnDat-Meldung{NL} ähnelt.
        /// </summary>
        public static string TYP_3825_1 {
            get {
                return ResourceManager.GetString("TYP_3825_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fahrspannung 1{NL} ähnelt.
        /// </summary>
        public static string TYP_3825_2 {
            get {
                return ResourceManager.GetString("TYP_3825_2", resourceCulture);
            }
        }
        
        /// <summary>
        /// The text is resolved only from the resource table. A culture whose table lacks this key
        /// falls back to its parent culture and then to the neutral table, never to a neighbouring
        /// key.
        /// </summary>
        public static string TYP_3826_1 {
            get {
                return ResourceManager.GetString("TYP_3826_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key pairs with TYP_3826_1 by name only. The two values can differ per culture, and
        /// the getter returns whichever entry matches this key.
        /// </summary>
        public static string TYP_3826_2 {
            get {
                return ResourceManager.GetString("TYP_3826_2", resourceCulture);
            }
        }
        
        /// <summary>
        /// Its wording lives only in the resource table. Because the key is a plain string literal,
        /// a spelling change on either side compiles cleanly and only shows up as a null label at
        /// run time.
        /// </summary>
        public static string TYP_3827_1 {
            get {
                return ResourceManager.GetString("TYP_3827_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vibration{NL} ähnelt.
        /// </summary>
        public static string TYP_3827_2 {
            get {
                return ResourceManager.GetString("TYP_3827_2", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is resolved like the other labels. It reads the shared culture at the moment of
        /// access, so a culture switch made earlier on any thread decides the language returned
        /// here.
        /// </summary>
        public static string TYP_3828_1 {
            get {
                return ResourceManager.GetString("TYP_3828_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is a separate entry from TYP_3828_1. The numeric suffix carries no meaning for the
        /// lookup, which matches the whole key string.
        /// </summary>
        public static string TYP_3828_2 {
            get {
                return ResourceManager.GetString("TYP_3828_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die PCM-Typ{NL} ähnelt.
        /// </summary>
        public static string TYP_3830_1 {
            get {
                return ResourceManager.GetString("TYP_3830_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die EnDat-Meldung Status{NL} ähnelt.
        /// </summary>
        public static string TYP_3830_2 {
            get {
                return ResourceManager.GetString("TYP_3830_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die PCM-Spannung{NL} ähnelt.
        /// </summary>
        public static string TYP_3831_1 {
            get {
                return ResourceManager.GetString("TYP_3831_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Merker{NL} ähnelt.
        /// </summary>
        public static string TYP_3831_2 {
            get {
                // resourceCulture is read inside static getters, so it is a single value shared
                // across all threads. Setting it while another thread is reading labels can leave
                // that thread with some labels in one language and some in another.
                return ResourceManager.GetString("TYP_3831_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Resolver-Temperatur{NL} ähnelt.
        /// </summary>
        public static string TYP_3832_1 {
            get {
                return ResourceManager.GetString("TYP_3832_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Asymmetrie-abwärts{NL} ähnelt.
        /// </summary>
        public static string TYP_3832_2 {
            get {
                return ResourceManager.GetString("TYP_3832_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Resolver-Meldung{NL} ähnelt.
        /// </summary>
        public static string TYP_3833_1 {
            get {
                return ResourceManager.GetString("TYP_3833_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Asymmetrie-aufwärts{NL} ähnelt.
        /// </summary>
        public static string TYP_3833_2 {
            get {
                return ResourceManager.GetString("TYP_3833_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Resolver-Meldung Status{NL} ähnelt.
        /// </summary>
        public static string TYP_3834_1 {
            get {
                return ResourceManager.GetString("TYP_3834_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fahrspannung 2{NL} ähnelt.
        /// </summary>
        public static string TYP_3834_2 {
            get {
                return ResourceManager.GetString("TYP_3834_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Winkelcode-Temperatur{NL} ähnelt.
        /// </summary>
        public static string TYP_3835_1 {
            get {
                return ResourceManager.GetString("TYP_3835_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Übertemperatur{NL} ähnelt.
        /// </summary>
        public static string TYP_3835_2 {
            get {
                return ResourceManager.GetString("TYP_3835_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Winkelcode-Meldung{NL} ähnelt.
        /// </summary>
        public static string TYP_3836_1 {
            get {
                return ResourceManager.GetString("TYP_3836_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Untertemperatur{NL} ähnelt.
        /// </summary>
        public static string TYP_3836_2 {
            get {
                return ResourceManager.GetString("TYP_3836_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Winkelcode-Meldung Status{NL} ähnelt.
        /// </summary>
        public static string TYP_3837_1 {
            get {
                return ResourceManager.GetString("TYP_3837_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Überspannung{NL} ähnelt.
        /// </summary>
        public static string TYP_3837_2 {
            get {
                return ResourceManager.GetString("TYP_3837_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hysterese{NL} ähnelt.
        /// </summary>
        public static string TYP_3838_1 {
            get {
                return ResourceManager.GetString("TYP_3838_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Unterspannung{NL} ähnelt.
        /// </summary>
        public static string TYP_3838_2 {
            get {
                return ResourceManager.GetString("TYP_3838_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zwischenkreis{NL} ähnelt.
        /// </summary>
        public static string TYP_3839_1 {
            get {
                return ResourceManager.GetString("TYP_3839_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ↵Asymmetrie{NL} ähnelt.
        /// </summary>
        public static string TYP_3839_2 {
            // The stored text starts with a symbol character before the word. GetString returns it
            // exactly as stored. A caller that compares, sorts or trims labels therefore sees that
            // leading character as part of the value.
            get {
                return ResourceManager.GetString("TYP_3839_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Motorstrom{NL}ähnelt.
        /// </summary>
        public static string TYP_3840_1 {
            get {
                return ResourceManager.GetString("TYP_3840_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Überspannung Meldung{NL} ähnelt.
        /// </summary>
        public static string TYP_3840_2 {
            get {
                return ResourceManager.GetString("TYP_3840_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Stromfühler{NL}Erdschluss ähnelt.
        /// </summary>
        public static string TYP_3841_1 {
            get {
                return ResourceManager.GetString("TYP_3841_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Unterspannung Meldung{NL} ähnelt.
        /// </summary>
        public static string TYP_3841_2 {
            get {
                return ResourceManager.GetString("TYP_3841_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Winkelcode Stillstand{NL} ähnelt.
        /// </summary>
        public static string TYP_3842_1 {
            get {
                return ResourceManager.GetString("TYP_3842_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Statusspeicher{NL} ähnelt.
        /// </summary>
        public static string TYP_3842_2 {
            get {
                return ResourceManager.GetString("TYP_3842_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Strom-Offset{NL} ähnelt.
        /// </summary>
        public static string TYP_3843_1 {
            get {
                return ResourceManager.GetString("TYP_3843_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Temperaturspeicher{NL}Temperatur ähnelt.
        /// </summary>
        public static string TYP_3843_2 {
            get {
                // The same neutral text is stored under TYP_3778_1. Both keys return the text with
                // its {NL} token unchanged, and each can be re-worded in its own entry.
                return ResourceManager.GetString("TYP_3843_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Winkelcode Kalibrierung{NL} ähnelt.
        /// </summary>
        public static string TYP_3844_1 {
            get {
                return ResourceManager.GetString("TYP_3844_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anzahlspeicher{NL}ähnelt.
        /// </summary>
        public static string TYP_3844_2 {
            get {
                return ResourceManager.GetString("TYP_3844_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zwischenkreis{NL} ähnelt.
        /// </summary>
        public static string TYP_3845_1 {
            get {
                return ResourceManager.GetString("TYP_3845_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zwischenkreisspannung Meldung{NL} ähnelt.
        /// </summary>
        public static string TYP_3845_2 {
            get {
                return ResourceManager.GetString("TYP_3845_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zwischenkreisspannung{NL} ähnelt.
        /// </summary>
        public static string TYP_3847_1 {
            get {
                return ResourceManager.GetString("TYP_3847_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zwischenkreis{NL} ähnelt.
        /// </summary>
        public static string TYP_3848_1 {
            get {
                // Three keys carry this default text: TYP_3839_1, TYP_3845_1 and this one. A
                // culture table must hold all three for all three to appear translated.
                return ResourceManager.GetString("TYP_3848_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Stromfühler{NL}Erdschluss ähnelt.
        /// </summary>
        public static string TYP_3849_1 {
            get {
                // TYP_3841_1 stores the same two-part text. Each key resolves on its own through
                // the fallback chain.
                return ResourceManager.GetString("TYP_3849_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Motorstrom{NL}ähnelt.
        /// </summary>
        public static string TYP_3851_1 {
            get {
                // TYP_3840_1 has the same default text. Callers get separate values depending on
                // which key they read, even though the neutral wording is the same.
                return ResourceManager.GetString("TYP_3851_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Statusfehler{NL} ähnelt.
        /// </summary>
        public static string TYP_3852_1 {
            get {
                return ResourceManager.GetString("TYP_3852_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Positioniermodus{NL} ähnelt.
        /// </summary>
        public static string TYP_3853_1 {
            get {
                return ResourceManager.GetString("TYP_3853_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Motor{NL} ähnelt.
        /// </summary>
        public static string TYP_3855_1 {
            get {
                return ResourceManager.GetString("TYP_3855_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sollwert{NL} ähnelt.
        /// </summary>
        public static string TYP_3856_1 {
            get {
                return ResourceManager.GetString("TYP_3856_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Positionsdifferenz{NL} ähnelt.
        /// </summary>
        public static string TYP_3857_1 {
            get {
                return ResourceManager.GetString("TYP_3857_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Istwert{NL} ähnelt.
        /// </summary>
        public static string TYP_3858_1 {
            get {
                return ResourceManager.GetString("TYP_3858_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Temperatur{NL} ähnelt.
        /// </summary>
        public static string TYP_3859_1 {
            get {
                return ResourceManager.GetString("TYP_3859_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Temperatur{NL} ähnelt.
        /// </summary>
        public static string TYP_386_1 {
            get {
                return ResourceManager.GetString("TYP_386_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Datenkonsistenz{NL} ähnelt.
        /// </summary>
        public static string TYP_3860_1 {
            get {
                return ResourceManager.GetString("TYP_3860_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Überschreitung Drehrichtung{NL} ähnelt.
        /// </summary>
        public static string TYP_3861_1 {
            get {
                return ResourceManager.GetString("TYP_3861_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Spannung{NL} ähnelt.
        /// </summary>
        public static string TYP_3862_1 {
            get {
                return ResourceManager.GetString("TYP_3862_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Antriebsrichtung{NL} ähnelt.
        /// </summary>
        public static string TYP_3863_1 {
            get {
                return ResourceManager.GetString("TYP_3863_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Negative digitale Position{NL} ähnelt.
        /// </summary>
        public static string TYP_3864_1 {
            get {
                return ResourceManager.GetString("TYP_3864_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Antriebsmodus{NL} ähnelt.
        /// </summary>
        public static string TYP_3865_1 {
            get {
                return ResourceManager.GetString("TYP_3865_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Positive digitale Position{NL} ähnelt.
        /// </summary>
        public static string TYP_3866_1 {
            get {
                return ResourceManager.GetString("TYP_3866_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Absolute Position{NL} ähnelt.
        /// </summary>
        public static string TYP_3867_1 {
            get {
                return ResourceManager.GetString("TYP_3867_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auszeit EnDat-Absolutwertgeber{NL} ähnelt.
        /// </summary>
        public static string TYP_3868_1 {
            get {
                return ResourceManager.GetString("TYP_3868_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Magnetpositionsgeber{NL} ähnelt.
        /// </summary>
        public static string TYP_3869_1 {
            get {
                return ResourceManager.GetString("TYP_3869_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Aktueller Drehmomentkennlinien-Index{NL} ähnelt.
        /// </summary>
        public static string TYP_3870_1 {
            get {
                return ResourceManager.GetString("TYP_3870_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auszeit EnDat-Meldung{NL} ähnelt.
        /// </summary>
        public static string TYP_3871_1 {
            get {
                return ResourceManager.GetString("TYP_3871_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Korrekturwert{NL} ähnelt.
        /// </summary>
        public static string TYP_3872_1 {
            get {
                return ResourceManager.GetString("TYP_3872_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Magnet Messwert{NL} ähnelt.
        /// </summary>
        public static string TYP_3873_1 {
            get {
                return ResourceManager.GetString("TYP_3873_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Drehgeschwindigkeit{NL} ähnelt.
        /// </summary>
        public static string TYP_3874_1 {
            get {
                return ResourceManager.GetString("TYP_3874_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Stellungsmesswert{NL} ähnelt.
        /// </summary>
        public static string TYP_3875_1 {
            get {
                return ResourceManager.GetString("TYP_3875_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Drehzahlsollwert{NL} ähnelt.
        /// </summary>
        public static string TYP_3876_1 {
            get {
                return ResourceManager.GetString("TYP_3876_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Magnetfelddetektor{NL} ähnelt.
        /// </summary>
        public static string TYP_3877_1 {
            get {
                return ResourceManager.GetString("TYP_3877_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Geberfehler{NL} ähnelt.
        /// </summary>
        public static string TYP_3878_1 {
            get {
                return ResourceManager.GetString("TYP_3878_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Externe Position{NL} ähnelt.
        /// </summary>
        public static string TYP_388_1 {
            get {
                return ResourceManager.GetString("TYP_388_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehlerkode{NL}ähnelt.
        /// </summary>
        public static string TYP_3881_1 {
            get {
                return ResourceManager.GetString("TYP_3881_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zwischenkreisfehler{NL} ähnelt.
        /// </summary>
        public static string TYP_3881_2 {
            get {
                return ResourceManager.GetString("TYP_3881_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zeit bei Error{NL}ähnelt.
        /// </summary>
        public static string TYP_3882_1 {
            get {
                return ResourceManager.GetString("TYP_3882_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Störung 1{NL} ähnelt.
        /// </summary>
        public static string TYP_3882_2 {
            get {
                // The counter in the text is fixed in the value. TYP_3883_2 holds the second
                // entry, and no shared formatting links the two.
                return ResourceManager.GetString("TYP_3882_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Temperatur bei Error{NL}ähnelt.
        /// </summary>
        public static string TYP_3883_1 {
            get {
                return ResourceManager.GetString("TYP_3883_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Störung 2{NL} ähnelt.
        /// </summary>
        public static string TYP_3883_2 {
            get {
                return ResourceManager.GetString("TYP_3883_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehlerspeicher{NL}ähnelt.
        /// </summary>
        public static string TYP_3884_1 {
            get {
                return ResourceManager.GetString("TYP_3884_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Modul-Status{NL} ähnelt.
        /// </summary>
        public static string TYP_3884_2 {
            get {
                return ResourceManager.GetString("TYP_3884_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Erster Fehler{NL}ähnelt.
        /// </summary>
        public static string TYP_3885_1 {
            get {
                return ResourceManager.GetString("TYP_3885_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Status Module fuer logische Battery{NL} ähnelt.
        /// </summary>
        public static string TYP_3885_2 {
            get {
                return ResourceManager.GetString("TYP_3885_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Position bei Fehler{NL} ähnelt.
        /// </summary>
        public static string TYP_3886_1 {
            get {
                return ResourceManager.GetString("TYP_3886_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die PWM-Module 1{NL} ähnelt.
        /// </summary>
        public static string TYP_3886_2 {
            get {
                // This key and TYP_3887_2 differ only by the number inside the stored text. Both
                // numbers live in the resource table, not in code.
                return ResourceManager.GetString("TYP_3886_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fahrtrichtung bei Fehler{NL} ähnelt.
        /// </summary>
        public static string TYP_3887_1 {
            get {
                return ResourceManager.GetString("TYP_3887_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die PWM-Module 2{NL} ähnelt.
        /// </summary>
        public static string TYP_3887_2 {
            get {
                return ResourceManager.GetString("TYP_3887_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wiederanlauf{NL} ähnelt.
        /// </summary>
        public static string TYP_3888_1 {
            get {
                return ResourceManager.GetString("TYP_3888_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Status Hallsensor{NL} ähnelt.
        /// </summary>
        public static string TYP_3888_2 {
            get {
                return ResourceManager.GetString("TYP_3888_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Interne Kommunikation{NL} ähnelt.
        /// </summary>
        public static string TYP_389_1 {
            get {
                return ResourceManager.GetString("TYP_389_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wiederhol Drehmomentschalter Auf (Schliessen){NL} ähnelt.
        /// </summary>
        public static string TYP_3890_1 {
            get {
                return ResourceManager.GetString("TYP_3890_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Speicher Hallsensorstatus{NL} ähnelt.
        /// </summary>
        public static string TYP_3890_2 {
            get {
                return ResourceManager.GetString("TYP_3890_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verlust SIL-Signal{NL} ähnelt.
        /// </summary>
        public static string TYP_3891_1 {
            get {
                return ResourceManager.GetString("TYP_3891_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Speicher Motorschutzabschaltung{NL} ähnelt.
        /// </summary>
        public static string TYP_3891_2 {
            get {
                return ResourceManager.GetString("TYP_3891_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Externe Störung{NL}ähnelt.
        /// </summary>
        public static string TYP_3892_1 {
            get {
                // TYP_3802_1 carries identical neutral text. Changing the wording of one entry
                // leaves the other label as it was.
                return ResourceManager.GetString("TYP_3892_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kommunikationsfehler{NL} ähnelt.
        /// </summary>
        public static string TYP_3892_2 {
            get {
                return ResourceManager.GetString("TYP_3892_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verlust Eingangsstrom{NL} ähnelt.
        /// </summary>
        public static string TYP_3893_1 {
            get {
                return ResourceManager.GetString("TYP_3893_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Drehrichtung Überschreitung{NL} ähnelt.
        /// </summary>
        public static string TYP_3893_2 {
            get {
                return ResourceManager.GetString("TYP_3893_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verlust Betriebsspannung{NL} ähnelt.
        /// </summary>
        public static string TYP_3894_1 {
            get {
                return ResourceManager.GetString("TYP_3894_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zeitlimit-Störung{NL} ähnelt.
        /// </summary>
        public static string TYP_3894_2 {
            get {
                return ResourceManager.GetString("TYP_3894_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Phasenfehler 1{NL} ähnelt.
        /// </summary>
        public static string TYP_3895_1 {
            get {
                return ResourceManager.GetString("TYP_3895_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Erdschluss{NL} ähnelt.
        /// </summary>
        public static string TYP_3895_2 {
            get {
                return ResourceManager.GetString("TYP_3895_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Phasenfehler 2{NL} ähnelt.
        /// </summary>
        public static string TYP_3896_1 {
            get {
                // This is one of three phase labels, TYP_3895_1 to TYP_3897_1. The phase number is
                // part of each stored value, so all three entries must exist for a culture to show
                // every phase translated.
                return ResourceManager.GetString("TYP_3896_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Phasenfolgefehler (ungültige Drehfolge bei Inbetriebnahme erkannt){NL} ähnelt.
        /// </summary>
        public static string TYP_3896_2 {
            get {
                // Values range from a bare unit to a full phrase like this one. Nothing here
                // limits or shortens the returned text, so any fitting to the available space
                // happens in the caller.
                return ResourceManager.GetString("TYP_3896_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Phasenfehler 3{NL} ähnelt.
        /// </summary>
        public static string TYP_3897_1 {
            get {
                return ResourceManager.GetString("TYP_3897_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wiederholfehler{NL} ähnelt.
        /// </summary>
        public static string TYP_3897_2 {
            get {
                return ResourceManager.GetString("TYP_3897_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Redundante Steuerung{NL} ähnelt.
        /// </summary>
        public static string TYP_3898_1 {
            get {
                return ResourceManager.GetString("TYP_3898_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Abschaltung{NL} Bewegungsrichtung ähnelt.
        /// </summary>
        public static string TYP_3898_2 {
            get {
                return ResourceManager.GetString("TYP_3898_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zeitlimit-Störung{NL} ähnelt.
        /// </summary>
        public static string TYP_3899_1 {
            get {
                // TYP_3894_2 has the same default text. Each key is a separate entry, so the two
                // labels can be worded differently in any culture.
                return ResourceManager.GetString("TYP_3899_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Reset-Meldung für Kommunikationsfehler{NL} ähnelt.
        /// </summary>
        public static string TYP_3899_2 {
            get {
                return ResourceManager.GetString("TYP_3899_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anfahren in die Endlage{NL} ähnelt.
        /// </summary>
        public static string TYP_390_1 {
            get {
                return ResourceManager.GetString("TYP_390_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anzahl Speicher{NL}ähnelt.
        /// </summary>
        public static string TYP_3900_1 {
            get {
                return ResourceManager.GetString("TYP_3900_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Störungsmeldungen{NL} ähnelt.
        /// </summary>
        public static string TYP_3900_2 {
            get {
                return ResourceManager.GetString("TYP_3900_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zeit Speicher{NL}ähnelt.
        /// </summary>
        public static string TYP_3901_1 {
            get {
                return ResourceManager.GetString("TYP_3901_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Restart. redundanter Steuerung{NL} ähnelt.
        /// </summary>
        public static string TYP_3901_2 {
            get {
                return ResourceManager.GetString("TYP_3901_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Erster Fehler Wegfehler{NL} ähnelt.
        /// </summary>
        public static string TYP_3902_1 {
            get {
                return ResourceManager.GetString("TYP_3902_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler PWM-Module 1 default{NL} ähnelt.
        /// </summary>
        public static string TYP_3902_2 {
            get {
                return ResourceManager.GetString("TYP_3902_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wiederholfehler Wegfehler{NL} ähnelt.
        /// </summary>
        public static string TYP_3903_1 {
            get {
                return ResourceManager.GetString("TYP_3903_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler PWM-Module 2 deafult{NL} ähnelt.
        /// </summary>
        public static string TYP_3903_2 {
            get {
                return ResourceManager.GetString("TYP_3903_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Erster Fehler Position{NL} ähnelt.
        /// </summary>
        public static string TYP_3904_1 {
            get {
                return ResourceManager.GetString("TYP_3904_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Abschaltung wegen Fehlers{NL} ähnelt.
        /// </summary>
        public static string TYP_3904_2 {
            get {
                return ResourceManager.GetString("TYP_3904_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wiederholfehler Position{NL} ähnelt.
        /// </summary>
        public static string TYP_3905_1 {
            get {
                return ResourceManager.GetString("TYP_3905_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key is read only from the resource table. If the neutral table has no entry for it,
        /// every culture yields null here, because the fallback chain ends at the neutral table.
        /// </summary>
        public static string TYP_3905_2 {
            get {
                return ResourceManager.GetString("TYP_3905_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Erster Fehler Relativ{NL} ähnelt.
        /// </summary>
        public static string TYP_3906_1 {
            get {
                return ResourceManager.GetString("TYP_3906_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wiederanlauf nach Motorstromüberschreitung (1. Fehler){NL} ähnelt.
        /// </summary>
        public static string TYP_3906_2 {
            get {
                return ResourceManager.GetString("TYP_3906_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wiederholfehler Relativ{NL} ähnelt.
        /// </summary>
        public static string TYP_3907_1 {
            get {
                return ResourceManager.GetString("TYP_3907_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wiederanlauf nach Motorstromüberschreitung (Wiederholung){NL} ähnelt.
        /// </summary>
        public static string TYP_3907_2 {
            get {
                return ResourceManager.GetString("TYP_3907_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zyklus{NL} ähnelt.
        /// </summary>
        public static string TYP_3908_1 {
            get {
                return ResourceManager.GetString("TYP_3908_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Statusmeldung für erkannte Kommunikationsfehler{NL} ähnelt.
        /// </summary>
        public static string TYP_3908_2 {
            get {
                return ResourceManager.GetString("TYP_3908_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kommunikationsabriss{NL} ähnelt.
        /// </summary>
        public static string TYP_3909_1 {
            get {
                return ResourceManager.GetString("TYP_3909_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Temperatur Aussenluft{NL} ähnelt.
        /// </summary>
        public static string TYP_3909_2 {
            get {
                return ResourceManager.GetString("TYP_3909_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Probelaufsperre{NL} ähnelt.
        /// </summary>
        public static string TYP_391_1 {
            get {
                return ResourceManager.GetString("TYP_391_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Statusmeldung für Power Redundant{NL} ähnelt.
        /// </summary>
        public static string TYP_3910_1 {
            get {
                return ResourceManager.GetString("TYP_3910_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wiederholfehler redundanter Steuerung{NL} ähnelt.
        /// </summary>
        public static string TYP_3910_2 {
            get {
                return ResourceManager.GetString("TYP_3910_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Analoge Eingänge{NL} ähnelt.
        /// </summary>
        public static string TYP_3911_1 {
            get {
                return ResourceManager.GetString("TYP_3911_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wiederholfehler Position{NL} ähnelt.
        /// </summary>
        public static string TYP_3911_2 {
            get {
                // TYP_3905_1 holds the same neutral text. The getters do not depend on each other,
                // and either entry may be translated without the other.
                return ResourceManager.GetString("TYP_3911_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {NL}{NL}{NL}V[*] ähnelt.
        /// </summary>
        public static string TYP_3912_1 {
            // This value has the same shape as TYP_3768_2: three {NL} tokens, then a unit with a
            // bracketed part. The brackets and their content belong to the value and are returned
            // without any change.
            get {
                return ResourceManager.GetString("TYP_3912_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wiederholfehler Relativ{NL} ähnelt.
        /// </summary>
        public static string TYP_3912_2 {
            // A key added to this class compiles even when the resource table has no entry under
            // it; the getter then returns null at run time. The entry must exist at least in the
            // neutral table for every culture to get text.
            get {
                // TYP_3907_1 stores the same default text under its own key. Deleting that entry
                // leaves this label unaffected.
                return ResourceManager.GetString("TYP_3912_2", resourceCulture);
            }
        }
    }
}
