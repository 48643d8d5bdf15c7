namespace Alrinia.Client.Modules.ActuatorsResources.Common.Logic.Base.Texts {
    using System;
    
    
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    public partial class DataObjectTexts {
        
        /// <summary>
        ///   Ruft den Namen Data Set zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_1872_1 {
            get {
                return ResourceManager.GetString("TYP_1872_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft die mit Benutzer definiert (88) bezeichnete Zeichenfolge ab, die der Übersetzung des Text-ID-Schlüssels: TYP_1872_2.
        /// </summary>
        public static string TYP_1872_2 {
            get {
                return ResourceManager.GetString("TYP_1872_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft den Namen Voreingestellter Eingabewert (Analog) zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_1873_1 {
            get {
                return ResourceManager.GetString("TYP_1873_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft die mit Voreingestellter Eingabewert (Analog) (ID 9998) bezeichnete Zeichenfolge ab, die der Übersetzung des Text-ID-Schlüssels: TYP_1873_2.
        /// </summary>
        public static string TYP_1873_2 {
            get {
                return ResourceManager.GetString("TYP_1873_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft den Namen Voreingestellter Ausgabewert zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_1874_1 {
            get {
                return ResourceManager.GetString("TYP_1874_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft den Namen Element X zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_1875_1 {
            get {
                return ResourceManager.GetString("TYP_1875_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft die mit Element X Tastenstatus [LSB] (31765) bezeichnete Zeichenfolge ab, die der Übersetzung des Text-ID-Schlüssels: TYP_1875_2.
        /// </summary>
        public static string TYP_1875_2 {
            get {
                return ResourceManager.GetString("TYP_1875_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft den Namen Busweiterleitung zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_1876_1 {
            get {
                return ResourceManager.GetString("TYP_1876_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft die mit Ziel für IB Weiterleitung FB (31768) bezeichnete Zeichenfolge ab, die der Übersetzung des Text-ID-Schlüssels: TYP_1876_2.
        /// </summary>
        public static string TYP_1876_2 {
            get {
                return ResourceManager.GetString("TYP_1876_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft den Namen RO Busaktivierung zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_1877_1 {
            get {
                return ResourceManager.GetString("TYP_1877_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft die mit Ziel für RO Buswunsch FB (31768) bezeichnete Zeichenfolge ab, die der Übersetzung des Text-ID-Schlüssels: TYP_1877_2.
        /// </summary>
        public static string TYP_1877_2 {
            get {
                return ResourceManager.GetString("TYP_1877_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft den Namen Ventilklappe-Postionsregler zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_1878_1 {
            get {
                return ResourceManager.GetString("TYP_1878_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft die mit Ziel für Ventilklappe-Postionsregler FB (31768) bezeichnete Zeichenfolge ab, die der Übersetzung des Text-ID-Schlüssels: TYP_1878_2.
        /// </summary>
        public static string TYP_1878_2 {
            get {
                return ResourceManager.GetString("TYP_1878_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft den Namen Antriebsdreh-Regler zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_1879_1 {
            get {
                return ResourceManager.GetString("TYP_1879_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft die mit Ziel für Antriebsdreh-Regler FB (31768) bezeichnete Zeichenfolge ab, die der Übersetzung des Text-ID-Schlüssels: TYP_1879_2.
        /// </summary>
        public static string TYP_1879_2 {
            get {
                return ResourceManager.GetString("TYP_1879_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft den Namen Antriebsver-Regler zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_1880_1 {
            get {
                return ResourceManager.GetString("TYP_1880_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft die lokalisierte Zeichenfolge zum Text-ID-Schlüssel TYP_1880_2 ab.
        /// </summary>
        public static string TYP_1880_2 {
            get {
                return ResourceManager.GetString("TYP_1880_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft den Namen Prozess-Regler zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_1881_1 {
            get {
                return ResourceManager.GetString("TYP_1881_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft die lokalisierte Zeichenfolge zum Text-ID-Schlüssel TYP_1881_2 ab.
        /// </summary>
        public static string TYP_1881_2 {
            get {
                return ResourceManager.GetString("TYP_1881_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft den Namen SETPOINT-SELEKTOR zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_1882_1 {
            get {
                return ResourceManager.GetString("TYP_1882_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft die mit Ziel für Ventilklappe-Setpoint. (31768) bezeichnete Zeichenfolge ab, die der Übersetzung des Text-ID-Schlüssels: TYP_1882_2.
        /// </summary>
        public static string TYP_1882_2 {
            get {
                return ResourceManager.GetString("TYP_1882_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft den Namen MANV-SPNT zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_1883_1 {
            get {
                return ResourceManager.GetString("TYP_1883_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft die mit Ziel für MANV Setpoint FB (31768) bezeichnete Zeichenfolge ab, die der Übersetzung des Text-ID-Schlüssels: TYP_1883_2.
        /// </summary>
        public static string TYP_1883_2 {
            get {
                return ResourceManager.GetString("TYP_1883_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft den Namen AUV-SPNT zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_1884_1 {
            get {
                return ResourceManager.GetString("TYP_1884_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft die mit Ziel für AUV Setpoint FB (31768) bezeichnete Zeichenfolge ab, die der Übersetzung des Text-ID-Schlüssels: TYP_1884_2.
        /// </summary>
        public static string TYP_1884_2 {
            get {
                return ResourceManager.GetString("TYP_1884_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft den Namen EXTV-SPNT zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_1885_1 {
            get {
                return ResourceManager.GetString("TYP_1885_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft die mit Ziel für EXT Setpoint FB (31768) bezeichnete Zeichenfolge ab, die der Übersetzung des Text-ID-Schlüssels: TYP_1885_2.
        /// </summary>
        public static string TYP_1885_2 {
            get {
                return ResourceManager.GetString("TYP_1885_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft den Namen FDBV-SPNT zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_1886_1 {
            get {
                return ResourceManager.GetString("TYP_1886_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft die mit Ziel für FDBV Setpoint FB (31768) bezeichnete Zeichenfolge ab, die der Übersetzung des Text-ID-Schlüssels: TYP_1886_2.
        /// </summary>
        public static string TYP_1886_2 {
            get {
                return ResourceManager.GetString("TYP_1886_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft den Namen BUSV-SPNT zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_1887_1 {
            get {
                return ResourceManager.GetString("TYP_1887_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft die mit Ziel für BUSV Setpoint FB (31768) bezeichnete Zeichenfolge ab, die der Übersetzung des Text-ID-Schlüssels: TYP_1887_2.
        /// </summary>
        public static string TYP_1887_2 {
            get {
                return ResourceManager.GetString("TYP_1887_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft den Namen HMIV-SPNT zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_1888_1 {
            get {
                return ResourceManager.GetString("TYP_1888_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft die mit Ziel für HMIV Setpoint FB (31768) bezeichnete Zeichenfolge ab, die der Übersetzung des Text-ID-Schlüssels: TYP_1888_2.
        /// </summary>
        public static string TYP_1888_2 {
            get {
                return ResourceManager.GetString("TYP_1888_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft den Namen ESGV-SPNT zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_1889_1 {
            get {
                return ResourceManager.GetString("TYP_1889_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft die mit Ziel für ESGV Setpoint FB (31768) bezeichnete Zeichenfolge ab, die der Übersetzung des Text-ID-Schlüssels: TYP_1889_2.
        /// </summary>
        public static string TYP_1889_2 {
            get {
                return ResourceManager.GetString("TYP_1889_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft den Namen OSPD-SPNT zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_1890_1 {
            get {
                return ResourceManager.GetString("TYP_1890_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft die mit Ziel für OSPD Setpoint FB (31768) bezeichnete Zeichenfolge ab, die der Übersetzung des Text-ID-Schlüssels: TYP_1890_2.
        /// </summary>
        public static string TYP_1890_2 {
            get {
                return ResourceManager.GetString("TYP_1890_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft den Namen GPV-SPNT zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_1891_1 {
            get {
                return ResourceManager.GetString("TYP_1891_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft die mit Ziel für GPV Setpoint FB (31768) bezeichnete Zeichenfolge ab, die der Übersetzung des Text-ID-Schlüssels: TYP_1891_2.
        /// </summary>
        public static string TYP_1891_2 {
            get {
                return ResourceManager.GetString("TYP_1891_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft den Namen Doppelblätter-Positionsregler zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_1892_1 {
            get {
                return ResourceManager.GetString("TYP_1892_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft die mit Ziel für Doppelblätter-Postionsregler FB (31768) bezeichnete Zeichenfolge ab, die der Übersetzung des Text-ID-Schlüssels: TYP_1892_2.
        /// </summary>
        public static string TYP_1892_2 {
            get {
                return ResourceManager.GetString("TYP_1892_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft den Namen Mehrere-Umdrehungen zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_1893_1 {
            get {
                return ResourceManager.GetString("TYP_1893_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft den Namen Teilweise-Umdrehungen zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_1894_1 {
            get {
                return ResourceManager.GetString("TYP_1894_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft den Namen EnergoLink-Prozess zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_1895_1 {
            get {
                return ResourceManager.GetString("TYP_1895_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft die mit Aktuelle EnergoLink Daten wenn äußere Versorgung verloren (GUT / NE_107_GUT) bezeichnete Zeichenfolge ab, die der Übersetzung des Text-ID-Schlüssels: TYP_1895_2.
        /// </summary>
        public static string TYP_1895_2 {
            get {
                return ResourceManager.GetString("TYP_1895_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft den Namen Zuletzt verfügbaren Daten verwenden zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_1896_1 {
            get {
                return ResourceManager.GetString("TYP_1896_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft die mit Benutze zuletzt verfügbare EnergoLink Daten wenn bei äußere Versorgung verloren (NE_107_GUT) bezeichnete Zeichenfolge ab, die der Übersetzung des Text-ID-Schlüssels: TYP_1896_2.
        /// </summary>
        public static string TYP_1896_2 {
            get {
                return ResourceManager.GetString("TYP_1896_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft den Namen Nur ext. Notbedienung zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_1897_1 {
            get {
                return ResourceManager.GetString("TYP_1897_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft die mit Im EnergoLink Prozess werden externe Setpoints nur für Notverstellung verwendet. (GUT / NE_107_GUT) bezeichnete Zeichenfolge ab, die der Übersetzung des Text-ID-Schlüssels: TYP_1897_2.
        /// </summary>
        public static string TYP_1897_2 {
            get {
                return ResourceManager.GetString("TYP_1897_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft den Namen Nur externe Notbedienung verwenden zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_1898_1 {
            get {
                return ResourceManager.GetString("TYP_1898_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft die mit Im EnergoLink Prozess werden externe Setpoints nur für Notverstellung verwendet. (NE_107_GUT) bezeichnete Zeichenfolge ab, die der Übersetzung des Text-ID-Schlüssels: TYP_1898_2.
        /// </summary>
        public static string TYP_1898_2 {
            get {
                return ResourceManager.GetString("TYP_1898_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft den Namen Verzögerungszeit zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_1899_1 {
            get {
                return ResourceManager.GetString("TYP_1899_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft die mit Im EnergoLink Prozess werden die Daten bei äußere Versorgung verloren erst nach dieser Zeit ausgewertet. (GUT / NE_107_GUT) bezeichnete Zeichenfolge ab, die der Übersetzung des Text-ID-Schlüssels: TYP_1899_2.
        /// </summary>
        public static string TYP_1899_2 {
            get {
                return ResourceManager.GetString("TYP_1899_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft den Namen Manueller Eingriff erforderlich zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_1900_1 {
            get {
                return ResourceManager.GetString("TYP_1900_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft die mit Benutzer muss entscheiden, was bei äußere Versorgung verloren getan wird. (NE_107_GUT) bezeichnete Zeichenfolge ab, die der Übersetzung des Text-ID-Schlüssels: TYP_1900_2.
        /// </summary>
        public static string TYP_1900_2 {
            get {
                return ResourceManager.GetString("TYP_1900_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft den Namen Setzen der legacy Diagnose zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_1901_1 {
            get {
                return ResourceManager.GetString("TYP_1901_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft die mit Im  EnergoLink Prozess wird abhängig von daten bei äußere Versorgung verloren der Diagnosezustand "KEINE NE" gesetzt. (GUT / NE_107_GUT) bezeichnete Zeichenfolge ab, die der Übersetzung des Text-ID-Schlüssels: TYP_1901_2.
        /// </summary>
        public static string TYP_1901_2 {
            get {
                return ResourceManager.GetString("TYP_1901_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft den Namen Setzen eines Flags für IStA zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_1902_1 {
            get {
                return ResourceManager.GetString("TYP_1902_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft die mit Bei äußere Versorgung verloren wird (für diesen Prozedur) das Bit EL_OUTSIDE_POWER_LOST_FOR_IstA gesetzt. (GUT / NE_107_GUT) bezeichnete Zeichenfolge ab, die der Übersetzung des Text-ID-Schlüssels: TYP_1902_2.
        /// </summary>
        public static string TYP_1902_2 {
            get {
                return ResourceManager.GetString("TYP_1902_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft den Namen Kein zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_1903_1 {
            get {
                return ResourceManager.GetString("TYP_1903_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft den Namen Ja zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_1904_1 {
            get {
                return ResourceManager.GetString("TYP_1904_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft den Namen Prozess-Regler Sollwert zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_1905_1 {
            get {
                return ResourceManager.GetString("TYP_1905_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft den Namen Initialisierungsverfahren bezeichnet die "Last gesetztem Positionswert beibehalten" oder "Eine Notstellung ausführen" zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_1906_1 {
            get {
                return ResourceManager.GetString("TYP_1906_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft den Namen Elektromagnet Index gespeicherten Elektromagnet zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_1907_1 {
            get {
                return ResourceManager.GetString("TYP_1907_1", resourceCulture);
              }
        }
        
        /// <summary>
        ///   Ruft den Namen 2-Positions Endposition für Drehrichtung RECHTS zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_1908_1 {
            get {
                return ResourceManager.GetString("TYP_1908_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft die mit Ziel für 2-Positions Endposition für Drehrichtung RECHTS bezeichnete Zeichenfolge ab, die der Übersetzung des Text-ID-Schlüssels: TYP_1908_2.
        /// </summary>
        public static string TYP_1908_2 {
            get {
                return ResourceManager.GetString("TYP_1908_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft den Namen 2-Positions Endposition für Drehrichtung LINKS zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_1909_1 {
            get {
                return ResourceManager.GetString("TYP_1909_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft die mit Ziel für 2-Positions Endposition für Drehrichtung LINKS bezeichnete Zeichenfolge ab, die der Übersetzung des Text-ID-Schlüssels: TYP_1909_2.
        /// </summary>
        public static string TYP_1909_2 {
            get {
                return ResourceManager.GetString("TYP_1909_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft den Namen 2-Positions Endposition für Drehrichtung RECHTS zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_1910_1 {
            get {
                return ResourceManager.GetString("TYP_1910_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft die mit Ziel für 2-Positions Endposition für Drehrichtung RECHTS bezeichnete Zeichenfolge ab, die der Übersetzung des Text-ID-Schlüssels: TYP_1910_2.
        /// </summary>
        public static string TYP_1910_2 {
            get {
                return ResourceManager.GetString("TYP_1910_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft den Namen 2-Positions Endposition für Drehrichtung LINKS zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_1911_1 {
            get {
                return ResourceManager.GetString("TYP_1911_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft die mit Ziel für 2-Positions Endposition für Drehrichtung LINKS bezeichnete Zeichenfolge ab, die der Übersetzung des Text-ID-Schlüssels: TYP_1911_2.
        /// </summary>
        public static string TYP_1911_2 {
            get {
                return ResourceManager.GetString("TYP_1911_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft den Namen Postionsregler Anzeigewert zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_1912_1 {
            get {
                return ResourceManager.GetString("TYP_1912_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft die mit Ziel für Postionsregler Anzeigewert bezeichnete Zeichenfolge ab, die der Übersetzung des Text-ID-Schlüssels: TYP_1912_2.
        /// </summary>
        public static string TYP_1912_2 {
            get {
                return ResourceManager.GetString("TYP_1912_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft den Namen Index für el.-mech. Drehrichtung zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_1913_1 {
            get {
                return ResourceManager.GetString("TYP_1913_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft die mit Ziel für Index für el.-mech. Drehrichtung bezeichnete Zeichenfolge ab, die der Übersetzung des Text-ID-Schlüssels: TYP_1913_2.
        /// </summary>
        public static string TYP_1913_2 {
            get {
                return ResourceManager.GetString("TYP_1913_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft den Namen Index für Steller-Diagnose zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_1914_1 {
            get {
                return ResourceManager.GetString("TYP_1914_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft die mit Ziel für Index für Steller-Diagnose bezeichnete Zeichenfolge ab, die der Übersetzung des Text-ID-Schlüssels: TYP_1914_2.
        /// </summary>
        public static string TYP_1914_2 {
            get {
                return ResourceManager.GetString("TYP_1914_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft den Namen Prozess-Regler Aktiv zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_1915_1 {
            get {
                return ResourceManager.GetString("TYP_1915_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft die mit Ziel für Prozess-Regler Aktiv bezeichnete Zeichenfolge ab, die der Übersetzung des Text-ID-Schlüssels: TYP_1915_2.
        /// </summary>
        public static string TYP_1915_2 {
            get {
                return ResourceManager.GetString("TYP_1915_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft den Namen Antriebsdreh-Regler Aktiv zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_1916_1 {
            get {
                return ResourceManager.GetString("TYP_1916_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft die mit Ziel für Antriebsdreh-Regler Aktiv bezeichnete Zeichenfolge ab, die der Übersetzung des Text-ID-Schlüssels: TYP_1916_2.
        /// </summary>
        public static string TYP_1916_2 {
            get {
                return ResourceManager.GetString("TYP_1916_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft den Namen Positionsregler Aktiv zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_1917_1 {
            get {
                return ResourceManager.GetString("TYP_1917_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft die mit Ziel für Positionsregler Aktiv bezeichnete Zeichenfolge ab, die der Übersetzung des Text-ID-Schlüssels: TYP_1917_2.
        /// </summary>
        public static string TYP_1917_2 {
            get {
                return ResourceManager.GetString("TYP_1917_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft den Namen Auswahl Zielkonfig LE zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_1918_1 {
            get {
                return ResourceManager.GetString("TYP_1918_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft die mit Ziel für Auswahl Zielkonfig LE bezeichnete Zeichenfolge ab, die der Übersetzung des Text-ID-Schlüssels: TYP_1918_2.
        /// </summary>
        public static string TYP_1918_2 {
            get {
                return ResourceManager.GetString("TYP_1918_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft den Namen Konfiguration Zieldaten LE zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_1919_1 {
            get {
                return ResourceManager.GetString("TYP_1919_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft den Namen Konfiguration Notstellung LE zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_1920_1 {
            get {
                return ResourceManager.GetString("TYP_1920_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft den Namen Schließen zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_1921_1 {
            get {
                return ResourceManager.GetString("TYP_1921_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft den Namen Öffnen zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_1922_1 {
            get {
                return ResourceManager.GetString("TYP_1922_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft den Namen Globaler Warnungscode zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_1923_1 {
            get {
                return ResourceManager.GetString("TYP_1923_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft den Namen Vorgegebener Positionswert beibehalten zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_1924_1 {
            get {
                return ResourceManager.GetString("TYP_1924_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft den Namen Diagnosewert ist &gt;=5 und =&lt;7 zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_1925_1 {
            get {
                return ResourceManager.GetString("TYP_1925_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft die lokalisierte Zeichenfolge zum Text-ID-Schlüssel TYP_1926_1 ab.
        /// </summary>
        public static string TYP_1926_1 {
            get {
                return ResourceManager.GetString("TYP_1926_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft die mit Output für Drehmomentbildungsautomatik auf: true, wenn der Endlagen-Wert gut ist anhand des verwendeten Geber. (Supply) bezeichnete Zeichenfolge ab, die der Übersetzung des Text-ID-Schlüssels: TYP_1926_2.
        /// </summary>
        public static string TYP_1926_2 {
            get {
                return ResourceManager.GetString("TYP_1926_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft den Namen Keine Torque Control zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_1927_1 {
            get {
                return ResourceManager.GetString("TYP_1927_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft den Namen Eingaben Drehmomentbildungsautomatik aktiv zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_1928_1 {
            get {
                return ResourceManager.GetString("TYP_1928_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft den Namen Eingaben Drehmomentbildungsautomatik-Event zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_1929_1 {
            get {
                return ResourceManager.GetString("TYP_1929_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft den Namen Runden inkrementieren Steps zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_1930_1 {
            get {
                return ResourceManager.GetString("TYP_1930_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft den Namen Anzahl von Steps zum inkrementieren zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_1931_1 {
            get {
                return ResourceManager.GetString("TYP_1931_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft den Namen Anzahl von Steps zum dekrementieren zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_1932_1 {
            get {
                return ResourceManager.GetString("TYP_1932_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft den Namen Öffnen Erkennung zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_1933_1 {
            get {
                return ResourceManager.GetString("TYP_1933_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft den Namen Wirkung einer vollständigen Ventilklappenposition auf die Ventilklappenbetätigung zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_1934_1 {
            get {
                return ResourceManager.GetString("TYP_1934_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft die lokalisierte Zeichenfolge zum Text-ID-Schlüssel TYP_1935_1 ab.
        /// </summary>
        public static string TYP_1935_1 {
            get {
                return ResourceManager.GetString("TYP_1935_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft die mit Ziel für Wirkung einer vollständigen Ventilklappenposition auf die Ventilklappenbetätigung bezeichnete Zeichenfolge ab, die der Übersetzung des Text-ID-Schlüssels: TYP_1935_2.
        /// </summary>
        public static string TYP_1935_2 {
            get {
                return ResourceManager.GetString("TYP_1935_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft den Namen Speichern erforderlich zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_1936_1 {
            get {
                return ResourceManager.GetString("TYP_1936_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft die mit Ziel für Speichern erforderlich bezeichnete Zeichenfolge ab, die der Übersetzung des Text-ID-Schlüssels: TYP_1936_2.
        /// </summary>
        public static string TYP_1936_2 {
            get {
                return ResourceManager.GetString("TYP_1936_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft den Namen Zielkonfiguration für Endposition RECHTS zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_1937_1 {
            get {
                return ResourceManager.GetString("TYP_1937_1", resourceCulture);
              }
        }
        
        /// <summary>
        ///   Ruft die mit Ziel für 2-Positions Endposition für Drehrichtung RECHTS bezeichnete Zeichenfolge ab, die der Übersetzung des Text-ID-Schlüssels: TYP_1937_2.
        /// </summary>
        public static string TYP_1937_2 {
            get {
                return ResourceManager.GetString("TYP_1937_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft den Namen Zielkonfiguration für Endposition LINKS zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_1938_1 {
            get {
                return ResourceManager.GetString("TYP_1938_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft die mit Ziel für 2-Positions Endposition für Drehrichtung LINKS bezeichnete Zeichenfolge ab, die der Übersetzung des Text-ID-Schlüssels: TYP_1938_2.
        /// </summary>
        public static string TYP_1938_2 {
            get {
                return ResourceManager.GetString("TYP_1938_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft den Namen Speichern eines Zielkonfig zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_1939_1 {
            get {
                return ResourceManager.GetString("TYP_1939_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft den Namen Bildschirm-Typ zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_1940_1 {
            get {
                return ResourceManager.GetString("TYP_1940_1", resourceCulture);
              }
        }
        
        /// <summary>
        ///   Ruft den Namen Setpoint-Wert bildet unipolaren Bereich  0% bis 100% zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_1941_1 {
            get {
                return ResourceManager.GetString("TYP_1941_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft die mit Ziel für Setpoint-Wert bildet unipolaren Bereich  0% bis 100% bezeichnete Zeichenfolge ab, die der Übersetzung des Text-ID-Schlüssels: TYP_1941_2.
        /// </summary>
        public static string TYP_1941_2 {
            get {
                return ResourceManager.GetString("TYP_1941_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft den Namen Setpoint-Wert bildet Setpoint Limit1 bis Setpoint Limit 2 zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_1942_1 {
            get {
                return ResourceManager.GetString("TYP_1942_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft die mit Ziel für Setpoint-Wert bildet Setpoint Limit1 bis Setpoint Limit 2 bezeichnete Zeichenfolge ab, die der Übersetzung des Text-ID-Schlüssels: TYP_1942_2.
        /// </summary>
        public static string TYP_1942_2 {
            get {
                return ResourceManager.GetString("TYP_1942_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft den Namen Nenn-Drehmoment RECHTS zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_1943_1 {
            get {
                return ResourceManager.GetString("TYP_1943_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft die mit Ziel für Nenn-Drehmoment RECHTS bezeichnete Zeichenfolge ab, die der Übersetzung des Text-ID-Schlüssels: TYP_1943_2.
        /// </summary>
        public static string TYP_1943_2 {
            get {
                return ResourceManager.GetString("TYP_1943_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft den Namen Nenn-Drehmoment LINKS zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_1944_1 {
            get {
                return ResourceManager.GetString("TYP_1944_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft die mit Ziel für Nenn-Drehmoment LINKS bezeichnete Zeichenfolge ab, die der Übersetzung des Text-ID-Schlüssels: TYP_1944_2.
        /// </summary>
        public static string TYP_1944_2 {
            get {
                return ResourceManager.GetString("TYP_1944_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft den Namen Speicher-Drehmoment Z-Phase zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_1945_1 {
            get {
                return ResourceManager.GetString("TYP_1945_1", resourceCulture);
              }
        }
        
        /// <summary>
        ///   Ruft die mit Ziel für Nennmoment Z-Phase (low-speed) bezeichnete Zeichenfolge ab, die der Übersetzung des Text-ID-Schlüssels: TYP_1945_2.
        /// </summary>
        public static string TYP_1945_2 {
            get {
                return ResourceManager.GetString("TYP_1945_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft den Namen Endlage-Position für RECHTS zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_1946_1 {
            get {
                return ResourceManager.GetString("TYP_1946_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft die mit Ziel für Endlage-Position für RECHTS bezeichnete Zeichenfolge ab, die der Übersetzung des Text-ID-Schlüssels: TYP_1946_2.
        /// </summary>
        public static string TYP_1946_2 {
            get {
                return ResourceManager.GetString("TYP_1946_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft den Namen Endlage-Position für LINKS zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_1947_1 {
            get {
                return ResourceManager.GetString("TYP_1947_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft die mit Ziel für Endlage-Position für LINKS bezeichnete Zeichenfolge ab, die der Übersetzung des Text-ID-Schlüssels: TYP_1947_2.
        /// </summary>
        public static string TYP_1947_2 {
            get {
                return ResourceManager.GetString("TYP_1947_2", resourceCulture);
              }
        }
        
        /// <summary>
        ///   Ruft den Namen Setpoint-Wert bildet den kompletten Weg zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_1948_1 {
            get {
                return ResourceManager.GetString("TYP_1948_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft die mit Ziel für  Setpoint-Wert bildet den kompletten Weg bezeichnete Zeichenfolge ab, die der Übersetzung des Text-ID-Schlüssels: TYP_1948_2.
        /// </summary>
        public static string TYP_1948_2 {
            get {
                return ResourceManager.GetString("TYP_1948_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft den Namen PowerPackage RECHTS zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_1949_1 {
            get {
                return ResourceManager.GetString("TYP_1949_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft die mit Ziel für PowerPackage RECHTS bezeichnete Zeichenfolge ab, die der Übersetzung des Text-ID-Schlüssels: TYP_1949_2.
        /// </summary>
        public static string TYP_1949_2 {
            get {
                return ResourceManager.GetString("TYP_1949_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft den Namen PowerPackage LINKS zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_1950_1 {
            get {
                return ResourceManager.GetString("TYP_1950_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft die mit Ziel für PowerPackage LINKS bezeichnete Zeichenfolge ab, die der Übersetzung des Text-ID-Schlüssels: TYP_1950_2.
        /// </summary>
        public static string TYP_1950_2 {
            get {
                return ResourceManager.GetString("TYP_1950_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft den Namen Index für Diagnose zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_1951_1 {
            get {
                return ResourceManager.GetString("TYP_1951_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft den Namen Index für Positionsregler Diagnose zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_1952_1 {
            get {
                return ResourceManager.GetString("TYP_1952_1", resourceCulture);
              }
        }
        
        /// <summary>
        ///   Ruft den Namen Filterkonstante für el.-mech. Drehrichtung zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_1953_1 {
            get {
                return ResourceManager.GetString("TYP_1953_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft die mit Ziel für Filter unterhalb davon Drehzahl wird Drehrichtung nicht erkannt bezeichnete Zeichenfolge ab, die der Übersetzung des Text-ID-Schlüssels: TYP_1953_2.
        /// </summary>
        public static string TYP_1953_2 {
            get {
                return ResourceManager.GetString("TYP_1953_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft den Namen  min. Grundrauschen R-Handle zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_1954_1 {
            get {
                return ResourceManager.GetString("TYP_1954_1", resourceCulture);
              }
        }
        
        /// <summary>
        ///   Ruft den Namen Respone time für Drehrichtungserkennung zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_1955_1 {
            get {
                return ResourceManager.GetString("TYP_1955_1", resourceCulture);
              }
        }
        
        /// <summary>
        ///   Ruft den Namen Respone time für Drehrichtungserkennung_L zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_1956_1 {
            get {
                return ResourceManager.GetString("TYP_1956_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft die mit Ziel für Respone time für Drehrichtungserkennung_L bezeichnete Zeichenfolge ab, die der Übersetzung des Text-ID-Schlüssels: TYP_1956_2.
        /// </summary>
        public static string TYP_1956_2 {
            get {
                return ResourceManager.GetString("TYP_1956_2", resourceCulture);
              }
        }
        
        /// <summary>
        ///   Ruft den Namen Respone time für Drehrichtungserkennung_LZ zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_1957_1 {
            get {
                return ResourceManager.GetString("TYP_1957_1", resourceCulture);
              }
        }
        
        /// <summary>
        ///   Ruft die mit Ziel für Respone time für Drehrichtungserkennung_LZ bezeichnete Zeichenfolge ab, die der Übersetzung des Text-ID-Schlüssels: TYP_1957_2.
        /// </summary>
        public static string TYP_1957_2 {
            get {
                return ResourceManager.GetString("TYP_1957_2", resourceCulture);
              }
        }
        
        /// <summary>
        ///   Ruft den Namen Drehmoment vor zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_1958_1 {
            get {
                return ResourceManager.GetString("TYP_1958_1", resourceCulture);
              }
        }
        
        /// <summary>
        ///   Ruft die mit Ziel für  Eingefrorene Drehmomentwert bezeichnete Zeichenfolge ab, die der Übersetzung des Text-ID-Schlüssels: TYP_1958_2.
        /// </summary>
        public static string TYP_1958_2 {
            get {
                return ResourceManager.GetString("TYP_1958_2", resourceCulture);
              }
        }
        
        /// <summary>
        ///   Ruft den Namen Schutzfunktion aktivieren zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_1959_1 {
            get {
                return ResourceManager.GetString("TYP_1959_1", resourceCulture);
              }
        }
        
        /// <summary>
        ///   Ruft den Namen Reverst-Zeit der Betätigung zwischen den aktiven Übertragungsstufen zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_1960_1 {
            get {
                return ResourceManager.GetString("TYP_1960_1", resourceCulture);
              }
        }
        
        /// <summary>
        ///   Ruft den Namen Reverst-Zeit der Betätigung bei Rückkehr zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_1961_1 {
            get {
                return ResourceManager.GetString("TYP_1961_1", resourceCulture);
              }
        }
        
        /// <summary>
        ///   Ruft den Namen Reverst-Zeit der Betätigung Übertragung zwischen mittlerer und hoher Drehzahl zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_1962_1 {
            get {
                return ResourceManager.GetString("TYP_1962_1", resourceCulture);
              }
        }
        
        /// <summary>
        ///   Ruft den Namen Reverst-Zeit der Betätigung Übertragung zwischen niedriger und mittlerer Drehzahl zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_1963_1 {
            get {
                return ResourceManager.GetString("TYP_1963_1", resourceCulture);
              }
        }
        
        /// <summary>
        ///   Ruft den Namen Pfad der externen Konfigurationsdatei zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_1964_1 {
            get {
                return ResourceManager.GetString("TYP_1964_1", resourceCulture);
              }
        }
        
        /// <summary>
        ///   Ruft den Namen Eingaben der Drehmomentbildungsautomatik Prozessvariable zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_1965_1 {
            get {
                return ResourceManager.GetString("TYP_1965_1", resourceCulture);
              }
        }
        
        /// <summary>
        ///   Ruft den Namen Zielkonfigurationsprozess zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_1966_1 {
            get {
                return ResourceManager.GetString("TYP_1966_1", resourceCulture);
              }
        }
        
        /// <summary>
        ///   Ruft die mit Ziel für Zielkonfigurationsverfahren (inkl. XS Input und XS Output) bezeichnete Zeichenfolge ab, die der Übersetzung des Text-ID-Schlüssels: TYP_1966_2.
        /// </summary>
        public static string TYP_1966_2 {
            get {
                return ResourceManager.GetString("TYP_1966_2", resourceCulture);
              }
        }
        
        /// <summary>
        ///   Ruft den Namen Ventilklappe-Positionsregler zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_1967_1 {
            get {
                return ResourceManager.GetString("TYP_1967_1", resourceCulture);
              }
        }
        
        /// <summary>
        ///   Ruft den Namen Antriebsdreh-Regler zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_1968_1 {
            get {
                return ResourceManager.GetString("TYP_1968_1", resourceCulture);
              }
        }
        
        /// <summary>
        ///   Ruft den Namen Prozess-Regler zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_1969_1 {
            get {
                return ResourceManager.GetString("TYP_1969_1", resourceCulture);
              }
        }
        
        /// <summary>
        ///   Ruft den Namen Doppelblätter-Positionsregler zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_1970_1 {
            get {
                return ResourceManager.GetString("TYP_1970_1", resourceCulture);
              }
        }
        
        /// <summary>
        ///   Ruft den Namen Positionsregler Aktiv zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_1971_1 {
            get {
                return ResourceManager.GetString("TYP_1971_1", resourceCulture);
              }
        }
        
        /// <summary>
        ///   Ruft den Namen Antriebsdreh-Regler Aktiv zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_1972_1 {
            get {
                return ResourceManager.GetString("TYP_1972_1", resourceCulture);
              }
        }
        
        /// <summary>
        ///   Ruft den Namen Prozess-Regler Aktiv zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_1973_1 {
            get {
                return ResourceManager.GetString("TYP_1973_1", resourceCulture);
              }
        }
        
        /// <summary>
        ///   Ruft den Namen Betrieb erforderlich zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_1974_1 {
            get {
                return ResourceManager.GetString("TYP_1974_1", resourceCulture);
              }
        }
        
        /// <summary>
        ///   Ruft den Namen STATISCH zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_1975_1 {
            get {
                return ResourceManager.GetString("TYP_1975_1", resourceCulture);
              }
        }
        
        /// <summary>
        ///   Ruft den Namen DYNAMISCH zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_1976_1 {
            get {
                return ResourceManager.GetString("TYP_1976_1", resourceCulture);
              }
        }
        
        /// <summary>
        ///   Ruft den Namen Voreingestellter Ausgabewert zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_1977_1 {
            get {
                return ResourceManager.GetString("TYP_1977_1", resourceCulture);
              }
        }
        
        /// <summary>
        ///   Ruft die mit Busweiterleitung zeigt auf den Aktuatorbus im Standardgerät bezeichnete Zeichenfolge ab, die der Übersetzung des Text-ID-Schlüssels: TYP_1978_1.
        /// </summary>
        public static string TYP_1978_1 {
            get {
                return ResourceManager.GetString("TYP_1978_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft die mit Bus-Weiterleitung zeigt auf den Aktuatorbus im VR Gerätebasismodell (Voreinstellung) bezeichnete Zeichenfolge ab, die der Übersetzung des Text-ID-Schlüssels: TYP_1979_1.
        /// </summary>
        public static string TYP_1979_1 {
            get {
                return ResourceManager.GetString("TYP_1979_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft die mit Ventilklappe-Postionsregler wirkt in VR-Gerätemodell 2 (SAV_{0}) bezeichnete Zeichenfolge ab, die der Übersetzung des Text-ID-Schlüssels: TYP_1980_1.
        /// </summary>
        public static string TYP_1980_1 {
            get {
                return ResourceManager.GetString("TYP_1980_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft die mit Antriebsdreh-Regler wirkt im VR-Gerätemodell 2 (SAV_{0}) bezeichnete Zeichenfolge ab, die der Übersetzung des Text-ID-Schlüssels: TYP_1981_1.
        /// </summary>
        public static string TYP_1981_1 {
            get {
                return ResourceManager.GetString("TYP_1981_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft den Namen SETPOINT-SELEKTOR zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_1982_1 {
            get {
                return ResourceManager.GetString("TYP_1982_1", resourceCulture);
              }
        }
        
        /// <summary>
        ///   Ruft die mit Ziel für Ventilklappe-Setpoint. (31768) bezeichnete Zeichenfolge ab, die der Übersetzung des Text-ID-Schlüssels: TYP_1982_2.
        /// </summary>
        public static string TYP_1982_2 {
            get {
                return ResourceManager.GetString("TYP_1982_2", resourceCulture);
              }
        }
        
        /// <summary>
        ///   Ruft die mit Drehzahl-Regler wirkt im VR-Gerätemodell 2 (SAV_{0}) bezeichnete Zeichenfolge ab, die der Übersetzung des Text-ID-Schlüssels: TYP_1983_1.
        /// </summary>
        public static string TYP_1983_1 {
            get {
                return ResourceManager.GetString("TYP_1983_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft die mit Drehmoment-Regler wirkt im VR-Gerätemodell 2 (SAV_{0}) bezeichnete Zeichenfolge ab, die der Übersetzung des Text-ID-Schlüssels: TYP_1984_1.
        /// </summary>
        public static string TYP_1984_1 {
            get {
                return ResourceManager.GetString("TYP_1984_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft die mit Winkel-Regler wirkt im VR-Gerätemodell 2 (SAV_{0}) bezeichnete Zeichenfolge ab, die der Übersetzung des Text-ID-Schlüssels: TYP_1985_1.
        /// </summary>
        public static string TYP_1985_1 {
            get {
                return ResourceManager.GetString("TYP_1985_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft die mit Ventilklappe-Postionsregler wirkt in VR-Gerätemodell 2 (SAV_{0}) bezeichnete Zeichenfolge ab, die der Übersetzung des Text-ID-Schlüssels: TYP_1986_1.
        /// </summary>
        public static string TYP_1986_1 {
            get {
                return ResourceManager.GetString("TYP_1986_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft die mit Antriebsdreh-Regler wirkt im VR-Gerätemodell 2 (SAV_{0}) bezeichnete Zeichenfolge ab, die der Übersetzung des Text-ID-Schlüssels: TYP_1987_1.
        /// </summary>
        public static string TYP_1987_1 {
            get {
                return ResourceManager.GetString("TYP_1987_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft den Namen SETPOINT-SELEKTOR zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_1988_1 {
            get {
                return ResourceManager.GetString("TYP_1988_1", resourceCulture);
              }
        }
        
        /// <summary>
        ///   Ruft die mit Prozess-Regler wirkt im VR-Gerätemodell 2 (SAV_{0}) bezeichnete Zeichenfolge ab, die der Übersetzung des Text-ID-Schlüssels: TYP_1989_1.
        /// </summary>
        public static string TYP_1989_1 {
            get {
                return ResourceManager.GetString("TYP_1989_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft den Namen SETPOINT-SELEKTOR zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_1990_1 {
            get {
                return ResourceManager.GetString("TYP_1990_1", resourceCulture);
              }
        }
        
        /// <summary>
        ///   Ruft die mit Doppelblätter-Positionsregler wirkt in VR-Gerätemodell 2 (SAV_{0}) bezeichnete Zeichenfolge ab, die der Übersetzung des Text-ID-Schlüssels: TYP_1991_1.
        /// </summary>
        public static string TYP_1991_1 {
            get {
                return ResourceManager.GetString("TYP_1991_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft den Namen SETPOINT-SELEKTOR zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_1992_1 {
            get {
                return ResourceManager.GetString("TYP_1992_1", resourceCulture);
              }
        }
        
        /// <summary>
        ///   Ruft die mit Positionsregler wirkt im VR-Gerätemodell 2 (SAV_{0}) bezeichnete Zeichenfolge ab, die der Übersetzung des Text-ID-Schlüssels: TYP_1993_1.
        /// </summary>
        public static string TYP_1993_1 {
            get {
                return ResourceManager.GetString("TYP_1993_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft den Namen SETPOINT-SELEKTOR zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_1994_1 {
            get {
                return ResourceManager.GetString("TYP_1994_1", resourceCulture);
              }
        }
        
        /// <summary>
        ///   Ruft die mit Drehzahl-Regler wirkt im VR-Gerätemodell 2 (SAV_{0}) bezeichnete Zeichenfolge ab, die der Übersetzung des Text-ID-Schlüssels: TYP_1995_1.
        /// </summary>
        public static string TYP_1995_1 {
            get {
                return ResourceManager.GetString("TYP_1995_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft die mit Drehmoment-Regler wirkt im VR-Gerätemodell 2 (SAV_{0}) bezeichnete Zeichenfolge ab, die der Übersetzung des Text-ID-Schlüssels: TYP_1996_1.
        /// </summary>
        public static string TYP_1996_1 {
            get {
                return ResourceManager.GetString("TYP_1996_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft die mit Winkel-Regler wirkt im VR-Gerätemodell 2 (SAV_{0}) bezeichnete Zeichenfolge ab, die der Übersetzung des Text-ID-Schlüssels: TYP_1997_1.
        /// </summary>
        public static string TYP_1997_1 {
            get {
                return ResourceManager.GetString("TYP_1997_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft die mit Drehzahl-Regler wirkt im VR-Gerätemodell 2 (SAV_{0}) bezeichnete Zeichenfolge ab, die der Übersetzung des Text-ID-Schlüssels: TYP_1998_1.
        /// </summary>
        public static string TYP_1998_1 {
            get {
                return ResourceManager.GetString("TYP_1998_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft die mit Blockade erkannt wirkt im VR-Gerätemodell 2 (SAV_{0}) bezeichnete Zeichenfolge ab, die der Übersetzung des Text-ID-Schlüssels: TYP_1999_1.
        /// </summary>
        public static string TYP_1999_1 {
            get {
                return ResourceManager.GetString("TYP_1999_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft die mit Drehmoment-Regler wirkt im VR-Gerätemodell 2 (SAV_{0}) bezeichnete Zeichenfolge ab, die der Übersetzung des Text-ID-Schlüssels: TYP_2000_1.
        /// </summary>
        public static string TYP_2000_1 {
            get {
                return ResourceManager.GetString("TYP_2000_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft die mit Prozess-Regler Versorgung wirkt im VR-Gerätemodell 2 (SAV_{0}) bezeichnete Zeichenfolge ab, die der Übersetzung des Text-ID-Schlüssels: TYP_2001_1.
        /// </summary>
        public static string TYP_2001_1 {
            get {
                return ResourceManager.GetString("TYP_2001_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft die mit Betriebsart -Regler Versorgung wirkt im VR-Gerätemodell 2 (SAV_{0}) bezeichnete Zeichenfolge ab, die der Übersetzung des Text-ID-Schlüssels: TYP_2002_1.
        /// </summary>
        public static string TYP_2002_1 {
            get {
                return ResourceManager.GetString("TYP_2002_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft den Namen MANV-SPNT zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_2003_1 {
            get {
                return ResourceManager.GetString("TYP_2003_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft den Namen AUV-SPNT zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_2004_1 {
            get {
                return ResourceManager.GetString("TYP_2004_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft den Namen EXTV-SPNT zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_2005_1 {
            get {
                return ResourceManager.GetString("TYP_2005_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft den Namen FDBV-SPNT zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_2006_1 {
            get {
                return ResourceManager.GetString("TYP_2006_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft den Namen BUSV-SPNT zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_2007_1 {
            get {
                return ResourceManager.GetString("TYP_2007_1", resourceCulture);
              }
        }
        
        /// <summary>
        ///   Ruft die mit Ziel für BUSV Setpoint FB (31768) bezeichnete Zeichenfolge ab, die der Übersetzung des Text-ID-Schlüssels: TYP_2007_2.
        /// </summary>
        public static string TYP_2007_2 {
            get {
                return ResourceManager.GetString("TYP_2007_2", resourceCulture);
              }
        }
        
        /// <summary>
        ///   Ruft den Namen HMIV-SPNT zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_2008_1 {
            get {
                return ResourceManager.GetString("TYP_2008_1", resourceCulture);
              }
        }
        
        /// <summary>
        ///   Ruft die mit Ziel für HMIV Setpoint FB (31768) bezeichnete Zeichenfolge ab, die der Übersetzung des Text-ID-Schlüssels: TYP_2008_2.
        /// </summary>
        public static string TYP_2008_2 {
            get {
                return ResourceManager.GetString("TYP_2008_2", resourceCulture);
              }
        }
        
        /// <summary>
        ///   Ruft den Namen ESGV-SPNT zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_2009_1 {
            get {
                return ResourceManager.GetString("TYP_2009_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft die mit Ziel für ESGV Setpoint FB (31768) bezeichnete Zeichenfolge ab, die der Übersetzung des Text-ID-Schlüssels: TYP_2009_2.
        /// </summary>
        public static string TYP_2009_2 {
            get {
                return ResourceManager.GetString("TYP_2009_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft den Namen OSPD-SPNT zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_2010_1 {
            get {
                return ResourceManager.GetString("TYP_2010_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft die mit Ziel für OSPD Setpoint FB (31768) bezeichnete Zeichenfolge ab, die der Übersetzung des Text-ID-Schlüssels: TYP_2010_2.
        /// </summary>
        public static string TYP_2010_2 {
            get {
                return ResourceManager.GetString("TYP_2010_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft den Namen GPV-SPNT zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_2011_1 {
            get {
                return ResourceManager.GetString("TYP_2011_1", resourceCulture);
              }
        }
        
        /// <summary>
        ///   Ruft die mit Ziel für GPV Setpoint FB (31768) bezeichnete Zeichenfolge ab, die der Übersetzung des Text-ID-Schlüssels: TYP_2011_2.
        /// </summary>
        public static string TYP_2011_2 {
            get {
                return ResourceManager.GetString("TYP_2011_2", resourceCulture);
              }
        }
        
        /// <summary>
        ///   Ruft den Namen Prozessgröße - Grenzwerte zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_2012_1 {
            get {
                return ResourceManager.GetString("TYP_2012_1", resourceCulture);
              }
        }
        
        /// <summary>
        ///   Ruft die mit Ziel für Grenzwerte für Prozeßgröße-Istwert (unipolar) bezeichnete Zeichenfolge ab, die der Übersetzung des Text-ID-Schlüssels: TYP_2012_2.
        /// </summary>
        public static string TYP_2012_2 {
            get {
                return ResourceManager.GetString("TYP_2012_2", resourceCulture);
              }
        }
        
        /// <summary>
        ///   Ruft den Namen Diagnose Aktuator aus Drehrichtung erkennen zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_2013_1 {
            get {
                return ResourceManager.GetString("TYP_2013_1", resourceCulture);
              }
        }
        
        /// <summary>
        ///   Ruft den Namen Prozessgröße Grenzwert - (Bipolar) zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_2014_1 {
            get {
                return ResourceManager.GetString("TYP_2014_1", resourceCulture);
              }
        }
        
        /// <summary>
        ///   Ruft die mit Ziel für PG-Grenzwerte für Prozeßgröße-Istwert (bipolar) bezeichnete Zeichenfolge ab, die der Übersetzung des Text-ID-Schlüssels: TYP_2014_2.
        /// </summary>
        public static string TYP_2014_2 {
            get {
                return ResourceManager.GetString("TYP_2014_2", resourceCulture);
              }
        }
        
        /// <summary>
        ///   Ruft den Namen Debounce-Zeit für Prozeßgröße zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_2015_1 {
            get {
                return ResourceManager.GetString("TYP_2015_1", resourceCulture);
              }
        }
        
        /// <summary>
        ///   Ruft die lokalisierte Zeichenfolge zum Text-ID-Schlüssel TYP_2015_2 ab.
        /// </summary>
        public static string TYP_2015_2 {
            get {
                return ResourceManager.GetString("TYP_2015_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruft den Namen Konfiguration: Setpoint-Wert im ESD zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_2016_1 {
            get {
                return ResourceManager.GetString("TYP_2016_1", resourceCulture);
              }
        }
        
        /// <summary>
        ///   Ruft die mit Ziel für Konfigurierung Setpoint-Wert, für die Berechnung im ESD-Gerät (TA) bezeichnete Zeichenfolge ab, die der Übersetzung des Text-ID-Schlüssels: TYP_2016_2.
        /// </summary>
        public static string TYP_2016_2 {
            get {
                return ResourceManager.GetString("TYP_2016_2", resourceCulture);
              }
        }
        
        /// <summary>
        ///   Ruft den Namen ESD-GERÄT zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_2017_1 {
            get {
                return ResourceManager.GetString("TYP_2017_1", resourceCulture);
              }
        }
        
        /// <summary>
        ///   Ruft die mit Ziel für Konfigurierung der Eingänge für die Berechnung im ESD-Gerät (inklusive XS-Input 1) bezeichnete Zeichenfolge ab, die der Übersetzung des Text-ID-Schlüssels: TYP_2017_2.
        /// </summary>
        public static string TYP_2017_2 {
            get {
                return ResourceManager.GetString("TYP_2017_2", resourceCulture);
              }
        }
        
        /// <summary>
        ///   Ruft den Namen Konfiguration: Pozeßgröße-Istwert im ESD zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_2018_1 {
            get {
                return ResourceManager.GetString("TYP_2018_1", resourceCulture);
              }
        }
        
        /// <summary>
        ///   Ruft die mit Ziel für Konfigurierung Prozeßgröße-Istwert, für die Berechnung im ESD-Gerät (TA) bezeichnete Zeichenfolge ab, die der Übersetzung des Text-ID-Schlüssels: TYP_2018_2.
        /// </summary>
        public static string TYP_2018_2 {
            get {
                return ResourceManager.GetString("TYP_2018_2", resourceCulture);
              }
        }
        
        /// <summary>
        ///   Ruft den Namen Auswahl Quelle des Prozess-Reglers zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_2019_1 {
            get {
                return ResourceManager.GetString("TYP_2019_1", resourceCulture);
              }
        }
        
        /// <summary>
        ///   Ruft die mit Ziel für Quelle des Prozess-Reglers bezeichnete Zeichenfolge ab, die der Übersetzung des Text-ID-Schlüssels: TYP_2019_2.
        /// </summary>
        public static string TYP_2019_2 {
            get {
                return ResourceManager.GetString("TYP_2019_2", resourceCulture);
              }
        }
        
        /// <summary>
        ///   Ruft den Namen Prozess-Regler zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_2020_1 {
            get {
                return ResourceManager.GetString("TYP_2020_1", resourceCulture);
              }
        }
        
        /// <summary>
        ///   Ruft die mit Ziel für Prozess-Regler bezeichnete Zeichenfolge ab, die der Übersetzung des Text-ID-Schlüssels: TYP_2020_2.
        /// </summary>
        public static string TYP_2020_2 {
            get {
                return ResourceManager.GetString("TYP_2020_2", resourceCulture);
              }
        }
        
        /// <summary>
        ///   Ruft den Namen Doppelblätter-Positionsregler zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_2021_1 {
            get {
                return ResourceManager.GetString("TYP_2021_1", resourceCulture);
              }
        }
        
        /// <summary>
        ///   Ruft die mit Ziel für Doppelblätter-Positionsregler bezeichnete Zeichenfolge ab, die der Übersetzung des Text-ID-Schlüssels: TYP_2021_2.
        /// </summary>
        public static string TYP_2021_2 {
            get {
                return ResourceManager.GetString("TYP_2021_2", resourceCulture);
              }
        }
        
        /// <summary>
        ///   Ruft den Namen Stellgeber-Polarität Setpoint-Wert zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_2022_1 {
            get {
                return ResourceManager.GetString("TYP_2022_1", resourceCulture);
              }
        }
        
        /// <summary>
        ///   Ruft den Namen Stellgeber-Polarität Zielposition RECHTS zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_2023_1 {
            get {
                return ResourceManager.GetString("TYP_2023_1", resourceCulture);
              }
        }
        
        /// <summary>
        ///   Ruft den Namen Stellgeber-Polarität Zielposition LINKS zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_2024_1 {
            get {
                return ResourceManager.GetString("TYP_2024_1", resourceCulture);
              }
        }
        
        /// <summary>
        ///   Ruft den Namen Auswahl Zielkonfig LE zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_2025_1 {
            get {
                return ResourceManager.GetString("TYP_2025_1", resourceCulture);
              }
        }
        
        /// <summary>
        ///   Ruft den Namen Allgemeine Konfigurationsdaten zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_2026_1 {
            get {
                return ResourceManager.GetString("TYP_2026_1", resourceCulture);
              }
        }
        
        /// <summary>
        ///   Ruft den Namen Konfiguration Notstellung LE zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_2027_1 {
            get {
                return ResourceManager.GetString("TYP_2027_1", resourceCulture);
              }
        }
        
        /// <summary>
        ///   Ruft den Namen Globaler Warnungscode zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_2028_1 {
            get {
                return ResourceManager.GetString("TYP_2028_1", resourceCulture);
              }
        }
        
        /// <summary>
        ///   Ruft den Namen Fehlerwert Wert Lernauftragskonfiguration. zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_2029_1 {
            get {
                return ResourceManager.GetString("TYP_2029_1", resourceCulture);
              }
        }
        
        /// <summary>
        ///   Ruft den Namen Lernauftragskonfiguration - Drehmomentgrenze zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_2030_1 {
            get {
                return ResourceManager.GetString("TYP_2030_1", resourceCulture);
              }
        }
        
        /// <summary>
        ///   Ruft den Namen Lernauftragskonfiguration - Drehzahlgrenze zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_2031_1 {
            get {
                return ResourceManager.GetString("TYP_2031_1", resourceCulture);
              }
        }
        
        /// <summary>
        ///   Ruft den Namen Lernauftragskonfiguration - Prozessregelung zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_2032_1 {
            get {
                return ResourceManager.GetString("TYP_2032_1", resourceCulture);
              }
        }
        
        /// <summary>
        ///   Ruft den Namen Lernauftragskonfiguration Aktiv im Fehler zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_2033_1 {
            get {
                return ResourceManager.GetString("TYP_2033_1", resourceCulture);
              }
        }
        
        /// <summary>
        ///   Ruft den Namen Lernauftragskonfiguration - Parameter für Crawl zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_2034_1 {
            get {
                return ResourceManager.GetString("TYP_2034_1", resourceCulture);
              }
        }
        
        /// <summary>
        ///   Ruft den Namen Lernauftragskonfiguration zum Anzeigen aus der Ressource auf, die in Picklists.de-DE.resx angegeben ist.
        /// </summary>
        public static string TYP_2035_1 {
            get {
                return ResourceManager.GetString("TYP_2035_1", resourceCulture);
            }
        }
    }
}
