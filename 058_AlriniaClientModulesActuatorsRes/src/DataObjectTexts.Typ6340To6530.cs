namespace Alrinia.Client.Modules.ActuatorsResources.Common.Logic.Base.Texts {
    
    
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    public partial class DataObjectTexts {
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler der Endanwenderfunktion ist.
        /// </summary>
        public static string TYP_6340_2 {
            // Nothing is cached in this class. Every read does a fresh lookup with whatever
            // culture resourceCulture holds at that moment, so a language switch shows up on the
            // next read. A caller that stores the returned string keeps the old language until it
            // reads the property again.
            get {
                // The key is a string literal and is not taken from the property name. Renaming
                // this property still reads "TYP_6340_2", and editing only the literal changes
                // which entry is read. Both must match the entry name in the resource files of
                // every language. For 6340 only the "_2" key is read here; no TYP_6340_1 property
                // stands beside it.
                return ResourceManager.GetString("TYP_6340_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ausgang Endlagenfehler (AS OUT) ist.
        /// </summary>
        public static string TYP_6341_1 {
            get {
                // GetString returns null when no entry named "TYP_6341_1" exists in the chosen
                // culture or any culture it falls back to. Code that formats, concatenates or
                // measures the text must therefore handle null.
                return ResourceManager.GetString("TYP_6341_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Eingang Endlagenfehler (AS IN) ist.
        /// </summary>
        public static string TYP_6342_1 {
            get {
                // When resourceCulture is null, GetString uses the CurrentUICulture of the calling
                // thread. Two threads with different UI cultures can then get different languages
                // from the same property at the same time.
                return ResourceManager.GetString("TYP_6342_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Stellungsgeber Drehmomentmeldung (POS) ist.
        /// </summary>
        public static string TYP_6343_1 {
            get {
                // If the chosen culture has no "TYP_6343_1" entry, the lookup moves to the parent
                // culture and then to the neutral resources. A text missing from one translation
                // therefore shows up in the neutral language rather than as an error. For example,
                // de-AT falls back to de, then to neutral.
                return ResourceManager.GetString("TYP_6343_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Drehmomentmeldung Ausgang (OUT) ist.
        /// </summary>
        public static string TYP_6344_1 {
            get {
                // GetString throws MissingManifestResourceException when no usable resource set
                // can be found, not even the neutral one. Any property here can raise it on first
                // use, so it is not limited to this key.
                return ResourceManager.GetString("TYP_6344_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Drehmomentmeldung Eingang (IN) ist.
        /// </summary>
        public static string TYP_6345_1 {
            get {
                // The entry must be stored as a string. If the resource named "TYP_6345_1" holds
                // another type, GetString throws InvalidOperationException instead of returning a
                // value.
                return ResourceManager.GetString("TYP_6345_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Drehmoment-Endschalter Ausgang ist.
        /// </summary>
        public static string TYP_6346_1 {
            get {
                // Key matching is case-sensitive unless the manager's IgnoreCase is turned on.
                // "typ_6346_1" would not find this entry, so a key changed in one place must be
                // changed with the same casing everywhere.
                return ResourceManager.GetString("TYP_6346_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Drehmoment-Endschalter Eingang ist.
        /// </summary>
        public static string TYP_6347_1 {
            get {
                // This property is static and reads the static resourceCulture. Setting that
                // culture changes the language for every caller of this class in the process, not
                // just for one screen or one object.
                return ResourceManager.GetString("TYP_6347_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Drehmomentfehler Ausgang (OUT) ist.
        /// </summary>
        public static string TYP_6348_1 {
            get {
                // TYP_6348_1 and TYP_6349_1 are separate entries, each looked up on its own.
                // Changing the translation of one leaves the other untouched, so paired wordings
                // must be kept in step by hand in each language.
                return ResourceManager.GetString("TYP_6348_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Drehmomentfehler Eingang (IN) ist.
        /// </summary>
        public static string TYP_6349_1 {
            get {
                return ResourceManager.GetString("TYP_6349_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Messwert Ausgang (AS OUT) ist.
        /// </summary>
        public static string TYP_635_1 {
            get {
                // TYP_635_1 has a three-digit number and is a different entry from TYP_6350_1. In
                // this listing the underscore sorts before digits, so TYP_635_1 sits after
                // TYP_6349_1 and before TYP_6350_1. Use the same rule when looking for or placing
                // short keys.
                return ResourceManager.GetString("TYP_635_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Thermofehlermeldung ist.
        /// </summary>
        public static string TYP_6350_1 {
            get {
                // TYP_6350_1 is the four-digit key. It is easy to confuse with TYP_635_1 just
                // above, which reads another entry entirely; a wrong digit count in the literal
                // silently selects the other text or finds none.
                return ResourceManager.GetString("TYP_6350_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Blinkermeldung ist.
        /// </summary>
        public static string TYP_6351_1 {
            get {
                return ResourceManager.GetString("TYP_6351_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wartung empfohlen ist.
        /// </summary>
        public static string TYP_6352_1 {
            get {
                return ResourceManager.GetString("TYP_6352_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wartung zwingend ist.
        /// </summary>
        public static string TYP_6353_1 {
            get {
                return ResourceManager.GetString("TYP_6353_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Drehmoment-Endschalter CLOSE ist.
        /// </summary>
        public static string TYP_6354_1 {
            get {
                return ResourceManager.GetString("TYP_6354_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Drehmoment-Endschalter OPEN ist.
        /// </summary>
        public static string TYP_6355_1 {
            get {
                return ResourceManager.GetString("TYP_6355_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Phasenausfall (PL) ist.
        /// </summary>
        public static string TYP_6356_1 {
            get {
                return ResourceManager.GetString("TYP_6356_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Stellungswegbegrenzung CLOSE ist.
        /// </summary>
        public static string TYP_6357_1 {
            get {
                return ResourceManager.GetString("TYP_6357_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Stellungswegbegrenzung OPEN ist.
        /// </summary>
        public static string TYP_6358_1 {
            get {
                return ResourceManager.GetString("TYP_6358_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Drehmoment CLOSE ist.
        /// </summary>
        public static string TYP_6359_1 {
            get {
                return ResourceManager.GetString("TYP_6359_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Messwert Eingang (AS IN) ist.
        /// </summary>
        public static string TYP_636_1 {
            get {
                // TYP_636_1 is another three-digit key. Under the same ordering it falls between
                // TYP_6359_1 and TYP_6360_1.
                return ResourceManager.GetString("TYP_636_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Drehmoment OPEN ist.
        /// </summary>
        public static string TYP_6360_1 {
            get {
                return ResourceManager.GetString("TYP_6360_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Summe Stellungsgeberfehler (POS SUM ) ist.
        /// </summary>
        public static string TYP_6361_1 {
            get {
                return ResourceManager.GetString("TYP_6361_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Relais ist.
        /// </summary>
        public static string TYP_6362_1 {
            get {
                return ResourceManager.GetString("TYP_6362_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Runback ist.
        /// </summary>
        public static string TYP_6363_1 {
            get {
                return ResourceManager.GetString("TYP_6363_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sensorherd - Übertemperatur (TM) ist.
        /// </summary>
        public static string TYP_6364_1 {
            get {
                return ResourceManager.GetString("TYP_6364_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Stellung schließend ist.
        /// </summary>
        public static string TYP_6365_1 {
            get {
                return ResourceManager.GetString("TYP_6365_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Drehmoment schließend ist.
        /// </summary>
        public static string TYP_6366_1 {
            get {
                return ResourceManager.GetString("TYP_6366_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Temperatur unter Grenzwert ist.
        /// </summary>
        public static string TYP_6367_1 {
            get {
                return ResourceManager.GetString("TYP_6367_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Drehmoments ist.
        /// </summary>
        public static string TYP_6368_1 {
            get {
                return ResourceManager.GetString("TYP_6368_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Stellung öffnend ist.
        /// </summary>
        public static string TYP_6369_1 {
            get {
                return ResourceManager.GetString("TYP_6369_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Total signal loss (TSigLoss) ist.
        /// </summary>
        public static string TYP_637_1 {
            get {
                // TYP_637_1 sits between TYP_6369_1 and TYP_6370_1 by the same ordering. Its key
                // has one digit fewer than its neighbours and reads its own entry.
                return ResourceManager.GetString("TYP_637_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Drehmoment öffnend ist.
        /// </summary>
        public static string TYP_6370_1 {
            get {
                return ResourceManager.GetString("TYP_6370_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6371_1 {
            get {
                // No key TYP_6372_1 is read in this class; the next key after this one is
                // TYP_6373_1. A text for that number needs its own property with the literal
                // "TYP_6372_1" and a matching entry in the resource files.
                return ResourceManager.GetString("TYP_6371_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6373_1 {
            get {
                // The "_1" and "_2" suffixes are part of the key. TYP_6373_1 and TYP_6373_2 are
                // two independent entries, and each language needs both or the missing one comes
                // back through fallback or as null.
                return ResourceManager.GetString("TYP_6373_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6373_2 {
            get {
                // TYP_6373_2 is read with its own key and does not depend on TYP_6373_1 having
                // been read first. The two can be used in any order or alone.
                return ResourceManager.GetString("TYP_6373_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6374_1 {
            get {
                return ResourceManager.GetString("TYP_6374_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6375_1 {
            get {
                return ResourceManager.GetString("TYP_6375_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6376_1 {
            get {
                return ResourceManager.GetString("TYP_6376_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6377_1 {
            get {
                return ResourceManager.GetString("TYP_6377_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6378_1 {
            get {
                return ResourceManager.GetString("TYP_6378_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6379_1 {
            get {
                return ResourceManager.GetString("TYP_6379_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Messwertalarm Ausgang (AS OUT) ist.
        /// </summary>
        public static string TYP_638_1 {
            get {
                // TYP_638_1 follows TYP_6379_1 and comes before TYP_6380_1, because the underscore
                // after "638" ranks ahead of the digit "0".
                return ResourceManager.GetString("TYP_638_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6380_1 {
            get {
                return ResourceManager.GetString("TYP_6380_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6381_1 {
            get {
                return ResourceManager.GetString("TYP_6381_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6382_1 {
            get {
                return ResourceManager.GetString("TYP_6382_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6383_1 {
            get {
                return ResourceManager.GetString("TYP_6383_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6384_1 {
            get {
                return ResourceManager.GetString("TYP_6384_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6385_1 {
            get {
                return ResourceManager.GetString("TYP_6385_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6386_1 {
            get {
                return ResourceManager.GetString("TYP_6386_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6387_1 {
            get {
                return ResourceManager.GetString("TYP_6387_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6388_1 {
            get {
                return ResourceManager.GetString("TYP_6388_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6389_1 {
            get {
                return ResourceManager.GetString("TYP_6389_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Messwertalarm Eingang (AS IN) ist.
        /// </summary>
        public static string TYP_639_1 {
            get {
                // TYP_639_1 follows TYP_6389_1 and precedes TYP_6390_1. Like the other three-digit
                // keys, it is not part of the 639x run of four-digit keys.
                return ResourceManager.GetString("TYP_639_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6390_1 {
            get {
                return ResourceManager.GetString("TYP_6390_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6391_1 {
            get {
                return ResourceManager.GetString("TYP_6391_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6392_1 {
            get {
                return ResourceManager.GetString("TYP_6392_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6393_1 {
            get {
                return ResourceManager.GetString("TYP_6393_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6394_1 {
            get {
                return ResourceManager.GetString("TYP_6394_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6395_1 {
            get {
                return ResourceManager.GetString("TYP_6395_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6396_1 {
            get {
                return ResourceManager.GetString("TYP_6396_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6397_1 {
            get {
                return ResourceManager.GetString("TYP_6397_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6398_1 {
            get {
                return ResourceManager.GetString("TYP_6398_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6399_1 {
            get {
                return ResourceManager.GetString("TYP_6399_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Umgebungstemperatur unter Grenzwert ist.
        /// </summary>
        public static string TYP_64_1 {
            get {
                // TYP_64_1 has only a two-digit number. Since the underscore ranks first, it sits
                // after TYP_6399_1 and ahead of both TYP_640_1 and TYP_6400_1.
                return ResourceManager.GetString("TYP_64_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_640_1 {
            get {
                // TYP_640_1 and TYP_6400_1 differ only by one digit. They read two unrelated
                // entries, so a typo in either literal switches the text shown without any compile
                // error.
                return ResourceManager.GetString("TYP_640_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6400_1 {
            get {
                return ResourceManager.GetString("TYP_6400_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6401_1 {
            get {
                return ResourceManager.GetString("TYP_6401_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6402_1 {
            get {
                return ResourceManager.GetString("TYP_6402_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6403_1 {
            get {
                return ResourceManager.GetString("TYP_6403_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6404_1 {
            get {
                return ResourceManager.GetString("TYP_6404_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6405_1 {
            get {
                return ResourceManager.GetString("TYP_6405_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6406_1 {
            get {
                return ResourceManager.GetString("TYP_6406_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6407_1 {
            get {
                return ResourceManager.GetString("TYP_6407_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6408_1 {
            get {
                return ResourceManager.GetString("TYP_6408_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6409_1 {
            get {
                return ResourceManager.GetString("TYP_6409_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zündeinheit Fehlfunktion ist.
        /// </summary>
        public static string TYP_641_1 {
            get {
                // TYP_641_1 sits after TYP_6409_1 and before TYP_6410_1. This is the same
                // underscore-first ordering used throughout the class.
                return ResourceManager.GetString("TYP_641_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6410_1 {
            get {
                // After TYP_6410_1 the next key is TYP_6412_1, so no TYP_6411_1 entry is read
                // here. Adding one means a new property placed between these two.
                return ResourceManager.GetString("TYP_6410_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6412_1 {
            get {
                // TYP_6412_1 opens a pair with TYP_6412_2 below. The two keys differ only in the
                // last digit, so a copied property must have its literal updated as well as its
                // name.
                return ResourceManager.GetString("TYP_6412_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6412_2 {
            get {
                // TYP_6412_2 is a separate entry. Copying this getter to add a key without editing
                // the literal would make two properties return the same text.
                return ResourceManager.GetString("TYP_6412_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6413_1 {
            get {
                return ResourceManager.GetString("TYP_6413_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6414_1 {
            get {
                return ResourceManager.GetString("TYP_6414_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6415_1 {
            get {
                return ResourceManager.GetString("TYP_6415_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6416_1 {
            get {
                return ResourceManager.GetString("TYP_6416_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6417_1 {
            get {
                return ResourceManager.GetString("TYP_6417_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6418_1 {
            get {
                return ResourceManager.GetString("TYP_6418_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6419_1 {
            get {
                return ResourceManager.GetString("TYP_6419_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Motorversorgung Phasenausfall ist.
        /// </summary>
        public static string TYP_642_1 {
            get {
                // TYP_642_1 follows TYP_6419_1 and precedes TYP_6420_1 for the same reason.
                return ResourceManager.GetString("TYP_642_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6420_1 {
            get {
                return ResourceManager.GetString("TYP_6420_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6421_1 {
            get {
                return ResourceManager.GetString("TYP_6421_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6422_1 {
            get {
                return ResourceManager.GetString("TYP_6422_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6423_1 {
            get {
                return ResourceManager.GetString("TYP_6423_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6424_1 {
            get {
                return ResourceManager.GetString("TYP_6424_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6425_1 {
            get {
                return ResourceManager.GetString("TYP_6425_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6426_1 {
            get {
                return ResourceManager.GetString("TYP_6426_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6427_1 {
            get {
                return ResourceManager.GetString("TYP_6427_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6428_1 {
            get {
                return ResourceManager.GetString("TYP_6428_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6429_1 {
            get {
                return ResourceManager.GetString("TYP_6429_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Drehmoment-Endschalter Relais /Meldung ist.
        /// </summary>
        public static string TYP_643_1 {
            get {
                // TYP_643_1 sits between TYP_6429_1 and TYP_6430_1.
                return ResourceManager.GetString("TYP_643_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6430_1 {
            get {
                return ResourceManager.GetString("TYP_6430_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6431_1 {
            get {
                return ResourceManager.GetString("TYP_6431_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6432_1 {
            get {
                return ResourceManager.GetString("TYP_6432_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6433_1 {
            get {
                return ResourceManager.GetString("TYP_6433_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6435_1 {
            get {
                // The key after TYP_6433_1 is TYP_6435_1, so no TYP_6434_1 entry is read.
                // TYP_6435_1 also has a "_2" partner directly below it.
                return ResourceManager.GetString("TYP_6435_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6435_2 {
            get {
                // TYP_6435_2 reads its own entry, independent of TYP_6435_1.
                return ResourceManager.GetString("TYP_6435_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6436_1 {
            get {
                return ResourceManager.GetString("TYP_6436_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6437_1 {
            get {
                return ResourceManager.GetString("TYP_6437_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6438_1 {
            get {
                return ResourceManager.GetString("TYP_6438_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6439_1 {
            get {
                return ResourceManager.GetString("TYP_6439_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Stellung open sw. settle. limited Meldung ist.
        /// </summary>
        public static string TYP_644_1 {
            get {
                // TYP_644_1 sits between TYP_6439_1 and TYP_6440_1. The key text is all that ties
                // this property to its entry.
                return ResourceManager.GetString("TYP_644_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6440_1 {
            get {
                return ResourceManager.GetString("TYP_6440_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6441_1 {
            get {
                return ResourceManager.GetString("TYP_6441_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6443_1 {
            get {
                // After TYP_6441_1 the next key is TYP_6443_1, so no TYP_6442_1 is read. 6443
                // comes as a pair of "_1" and "_2" keys.
                return ResourceManager.GetString("TYP_6443_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6443_2 {
            get {
                return ResourceManager.GetString("TYP_6443_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6444_1 {
            get {
                return ResourceManager.GetString("TYP_6444_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6445_1 {
            get {
                return ResourceManager.GetString("TYP_6445_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6446_1 {
            get {
                return ResourceManager.GetString("TYP_6446_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6447_1 {
            get {
                return ResourceManager.GetString("TYP_6447_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6449_1 {
            get {
                // TYP_6449_1 and TYP_6449_2 follow TYP_6447_1, so no TYP_6448_1 is read here.
                return ResourceManager.GetString("TYP_6449_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6449_2 {
            get {
                return ResourceManager.GetString("TYP_6449_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Stellung open sw. no torq. settle. Meldung ist.
        /// </summary>
        public static string TYP_645_1 {
            get {
                // TYP_645_1 follows TYP_6449_2. Both suffixes of 6449 come before it because
                // "6449" and "645_" differ at the fourth digit.
                return ResourceManager.GetString("TYP_645_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6450_1 {
            get {
                return ResourceManager.GetString("TYP_6450_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6451_1 {
            get {
                return ResourceManager.GetString("TYP_6451_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6452_1 {
            get {
                return ResourceManager.GetString("TYP_6452_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6454_1 {
            get {
                // After TYP_6452_1 the next key is TYP_6454_1, so no TYP_6453_1 is read; 6454 has
                // both suffixes.
                return ResourceManager.GetString("TYP_6454_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6454_2 {
            get {
                return ResourceManager.GetString("TYP_6454_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6455_1 {
            get {
                return ResourceManager.GetString("TYP_6455_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6456_1 {
            get {
                return ResourceManager.GetString("TYP_6456_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6457_1 {
            get {
                return ResourceManager.GetString("TYP_6457_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6459_1 {
            get {
                // TYP_6459_1 follows TYP_6457_1, so no TYP_6458_1 is read. This number again comes
                // as a "_1" and "_2" pair.
                return ResourceManager.GetString("TYP_6459_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6459_2 {
            get {
                return ResourceManager.GetString("TYP_6459_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6460_1 {
            get {
                return ResourceManager.GetString("TYP_6460_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6461_1 {
            get {
                return ResourceManager.GetString("TYP_6461_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6462_1 {
            get {
                return ResourceManager.GetString("TYP_6462_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6463_1 {
            get {
                return ResourceManager.GetString("TYP_6463_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6464_1 {
            get {
                return ResourceManager.GetString("TYP_6464_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6466_1 {
            get {
                // After TYP_6464_1 the next key is TYP_6466_1, so no TYP_6465_1 is read.
                return ResourceManager.GetString("TYP_6466_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6466_2 {
            get {
                return ResourceManager.GetString("TYP_6466_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6467_1 {
            get {
                return ResourceManager.GetString("TYP_6467_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6468_1 {
            get {
                return ResourceManager.GetString("TYP_6468_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6469_1 {
            get {
                return ResourceManager.GetString("TYP_6469_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Stellung open tq. Meldung ist.
        /// </summary>
        public static string TYP_647_1 {
            get {
                // TYP_647_1 is the first three-digit key with a "_2" partner. Its own entry is
                // read here, and TYP_647_2 just below reads another.
                return ResourceManager.GetString("TYP_647_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_647_2 {
            get {
                // TYP_647_2 is looked up on its own and never falls back to TYP_647_1. If a
                // language lacks this key, culture fallback or null applies, not the "_1" text.
                return ResourceManager.GetString("TYP_647_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6470_1 {
            get {
                return ResourceManager.GetString("TYP_6470_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6471_1 {
            get {
                return ResourceManager.GetString("TYP_6471_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6472_1 {
            get {
                return ResourceManager.GetString("TYP_6472_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6474_1 {
            get {
                // After TYP_6472_1 the next key is TYP_6474_1, so no TYP_6473_1 is read; 6474 has
                // both suffixes.
                return ResourceManager.GetString("TYP_6474_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6474_2 {
            get {
                return ResourceManager.GetString("TYP_6474_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6475_1 {
            get {
                return ResourceManager.GetString("TYP_6475_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6476_1 {
            get {
                return ResourceManager.GetString("TYP_6476_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6477_1 {
            get {
                return ResourceManager.GetString("TYP_6477_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6478_1 {
            get {
                return ResourceManager.GetString("TYP_6478_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6479_1 {
            get {
                return ResourceManager.GetString("TYP_6479_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Stellung closed sw. no torq. settle. Meldung ist.
        /// </summary>
        public static string TYP_648_1 {
            get {
                // TYP_648_1 and TYP_648_2 form another three-digit pair. No three-digit key 646 or
                // 649 is read in this class, so after 648 the next three-digit key is TYP_650_1.
                return ResourceManager.GetString("TYP_648_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_648_2 {
            get {
                // TYP_648_2 reads its own key. Both suffixes of 648 come before TYP_6481_1 because
                // the underscore ranks ahead of the digit "1".
                return ResourceManager.GetString("TYP_648_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6481_1 {
            get {
                // After TYP_648_2 the next key is TYP_6481_1, so no TYP_6480_1 is read. From here
                // on, most numbers come as a "_1" and "_2" pair.
                return ResourceManager.GetString("TYP_6481_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6481_2 {
            get {
                return ResourceManager.GetString("TYP_6481_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6482_1 {
            get {
                return ResourceManager.GetString("TYP_6482_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6483_1 {
            get {
                return ResourceManager.GetString("TYP_6483_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6485_1 {
            get {
                // After TYP_6483_1 the next key is TYP_6485_1, so no TYP_6484_1 is read.
                return ResourceManager.GetString("TYP_6485_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6485_2 {
            get {
                return ResourceManager.GetString("TYP_6485_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6486_1 {
            get {
                return ResourceManager.GetString("TYP_6486_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6486_2 {
            get {
                return ResourceManager.GetString("TYP_6486_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6488_1 {
            get {
                // After TYP_6486_2 the next key is TYP_6488_1, so no TYP_6487_1 is read.
                return ResourceManager.GetString("TYP_6488_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6488_2 {
            get {
                return ResourceManager.GetString("TYP_6488_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6489_1 {
            get {
                return ResourceManager.GetString("TYP_6489_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6489_2 {
            get {
                return ResourceManager.GetString("TYP_6489_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6491_1 {
            get {
                // After TYP_6489_2 the next key is TYP_6491_1, so no TYP_6490_1 is read.
                return ResourceManager.GetString("TYP_6491_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6491_2 {
            get {
                return ResourceManager.GetString("TYP_6491_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6492_1 {
            get {
                return ResourceManager.GetString("TYP_6492_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6492_2 {
            get {
                return ResourceManager.GetString("TYP_6492_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6493_1 {
            get {
                return ResourceManager.GetString("TYP_6493_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6493_2 {
            get {
                return ResourceManager.GetString("TYP_6493_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6495_1 {
            get {
                // After TYP_6493_2 the next key is TYP_6495_1, so no TYP_6494_1 is read.
                return ResourceManager.GetString("TYP_6495_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6495_2 {
            get {
                return ResourceManager.GetString("TYP_6495_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6496_1 {
            get {
                return ResourceManager.GetString("TYP_6496_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6496_2 {
            get {
                return ResourceManager.GetString("TYP_6496_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6497_1 {
            get {
                return ResourceManager.GetString("TYP_6497_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6497_2 {
            get {
                return ResourceManager.GetString("TYP_6497_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6499_1 {
            get {
                // After TYP_6497_2 the next key is TYP_6499_1, so no TYP_6498_1 is read.
                return ResourceManager.GetString("TYP_6499_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6499_2 {
            get {
                return ResourceManager.GetString("TYP_6499_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Überlauf Stellungsgeberfehler (POS OF ) ist.
        /// </summary>
        public static string TYP_650_1 {
            get {
                // TYP_650_1 comes after TYP_6499_2 and before TYP_6500_1. Its key has a
                // three-digit number even though its neighbours have four.
                return ResourceManager.GetString("TYP_650_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6500_1 {
            get {
                return ResourceManager.GetString("TYP_6500_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6500_2 {
            get {
                return ResourceManager.GetString("TYP_6500_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6502_1 {
            get {
                // After TYP_6500_2 the next key is TYP_6502_1, so no TYP_6501_1 is read.
                return ResourceManager.GetString("TYP_6502_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6502_2 {
            get {
                return ResourceManager.GetString("TYP_6502_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6503_1 {
            get {
                return ResourceManager.GetString("TYP_6503_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6503_2 {
            get {
                return ResourceManager.GetString("TYP_6503_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6504_1 {
            get {
                return ResourceManager.GetString("TYP_6504_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6504_2 {
            get {
                return ResourceManager.GetString("TYP_6504_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6505_1 {
            get {
                return ResourceManager.GetString("TYP_6505_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6505_2 {
            get {
                return ResourceManager.GetString("TYP_6505_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6507_1 {
            get {
                // After TYP_6505_2 the next key is TYP_6507_1, so no TYP_6506_1 is read.
                return ResourceManager.GetString("TYP_6507_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6507_2 {
            get {
                return ResourceManager.GetString("TYP_6507_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6508_1 {
            get {
                return ResourceManager.GetString("TYP_6508_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6508_2 {
            get {
                return ResourceManager.GetString("TYP_6508_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Stellung closing settled Meldung ist.
        /// </summary>
        public static string TYP_651_1 {
            get {
                // TYP_651_1 sits between TYP_6508_2 and TYP_6510_1. No entry between them is read
                // here.
                return ResourceManager.GetString("TYP_651_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6510_1 {
            get {
                // After TYP_651_1 the next key is TYP_6510_1, so no TYP_6509_1 is read.
                return ResourceManager.GetString("TYP_6510_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6510_2 {
            get {
                return ResourceManager.GetString("TYP_6510_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6511_1 {
            get {
                return ResourceManager.GetString("TYP_6511_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6511_2 {
            get {
                return ResourceManager.GetString("TYP_6511_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6513_1 {
            get {
                // After TYP_6511_2 the next key is TYP_6513_1, so no TYP_6512_1 is read.
                return ResourceManager.GetString("TYP_6513_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6513_2 {
            get {
                return ResourceManager.GetString("TYP_6513_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6514_1 {
            get {
                return ResourceManager.GetString("TYP_6514_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6514_2 {
            get {
                return ResourceManager.GetString("TYP_6514_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6515_1 {
            get {
                return ResourceManager.GetString("TYP_6515_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6515_2 {
            get {
                return ResourceManager.GetString("TYP_6515_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6516_1 {
            get {
                return ResourceManager.GetString("TYP_6516_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6516_2 {
            get {
                return ResourceManager.GetString("TYP_6516_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6517_1 {
            get {
                return ResourceManager.GetString("TYP_6517_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6517_2 {
            get {
                return ResourceManager.GetString("TYP_6517_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6518_1 {
            get {
                return ResourceManager.GetString("TYP_6518_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6518_2 {
            get {
                return ResourceManager.GetString("TYP_6518_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6519_1 {
            get {
                return ResourceManager.GetString("TYP_6519_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6519_2 {
            get {
                return ResourceManager.GetString("TYP_6519_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Stellung stopped closed Meldung ist.
        /// </summary>
        public static string TYP_652_1 {
            get {
                // TYP_652_1 sits between TYP_6519_2 and TYP_6520_1.
                return ResourceManager.GetString("TYP_652_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6520_1 {
            get {
                return ResourceManager.GetString("TYP_6520_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6520_2 {
            get {
                return ResourceManager.GetString("TYP_6520_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6521_1 {
            get {
                return ResourceManager.GetString("TYP_6521_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6521_2 {
            get {
                return ResourceManager.GetString("TYP_6521_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6522_1 {
            get {
                return ResourceManager.GetString("TYP_6522_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6522_2 {
            get {
                return ResourceManager.GetString("TYP_6522_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6523_1 {
            get {
                return ResourceManager.GetString("TYP_6523_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6523_2 {
            get {
                return ResourceManager.GetString("TYP_6523_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6524_1 {
            get {
                return ResourceManager.GetString("TYP_6524_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6524_2 {
            get {
                return ResourceManager.GetString("TYP_6524_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6525_1 {
            get {
                return ResourceManager.GetString("TYP_6525_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6525_2 {
            get {
                return ResourceManager.GetString("TYP_6525_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6526_1 {
            get {
                return ResourceManager.GetString("TYP_6526_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6526_2 {
            get {
                return ResourceManager.GetString("TYP_6526_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6527_1 {
            get {
                return ResourceManager.GetString("TYP_6527_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6527_2 {
            get {
                return ResourceManager.GetString("TYP_6527_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6528_1 {
            get {
                return ResourceManager.GetString("TYP_6528_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6528_2 {
            get {
                return ResourceManager.GetString("TYP_6528_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6529_1 {
            get {
                return ResourceManager.GetString("TYP_6529_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6529_2 {
            get {
                return ResourceManager.GetString("TYP_6529_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6530_1 {
            get {
                // TYP_6530_1 and TYP_6530_2 are the highest keys read in this class. Under the
                // underscore-first ordering, a later key such as TYP_6531_1 or TYP_653_1 would
                // come after them.
                return ResourceManager.GetString("TYP_6530_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string TYP_6530_2 {
            get {
                // TYP_6530_2 is the last property and reads its own entry, not the one for
                // TYP_6530_1.
                return ResourceManager.GetString("TYP_6530_2", resourceCulture);
            }
        }
    }
}
