namespace Alrinia.Client.Modules.ActuatorsResources.Common.Logic.Base.Texts {
    /// <summary>
    ///  Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert.
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um einen Member hinzuzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei und führen Sie dann ResGen
    // mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    public partial class DataObjectTexts {
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Position ähnelt.
        /// </summary>
        public static string TYP_1189_1 {
            get {
                return ResourceManager.GetString("TYP_1189_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Position ähnelt.
        /// </summary>
        public static string TYP_1189_2 {
            get {
                return ResourceManager.GetString("TYP_1189_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Endlage-OFF ähnelt.
        /// </summary>
        public static string TYP_1190_1 {
            get {
                return ResourceManager.GetString("TYP_1190_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Endlage-OFF ähnelt.
        /// </summary>
        public static string TYP_1190_2 {
            get {
                return ResourceManager.GetString("TYP_1190_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Endlage-ON ähnelt.
        /// </summary>
        public static string TYP_1191_1 {
            get {
                return ResourceManager.GetString("TYP_1191_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Endlage-ON ähnelt.
        /// </summary>
        public static string TYP_1191_2 {
            get {
                return ResourceManager.GetString("TYP_1191_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Drehmoment-OFF ähnelt.
        /// </summary>
        public static string TYP_1192_1 {
            get {
                return ResourceManager.GetString("TYP_1192_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Drehmoment-OFF ähnelt.
        /// </summary>
        public static string TYP_1192_2 {
            get {
                return ResourceManager.GetString("TYP_1192_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Drehmoment-ON ähnelt.
        /// </summary>
        public static string TYP_1194_1 {
            get {
                return ResourceManager.GetString("TYP_1194_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Drehmoment-ON ähnelt.
        /// </summary>
        public static string TYP_1194_2 {
            get {
                return ResourceManager.GetString("TYP_1194_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Temperatur ähnelt.
        /// </summary>
        public static string TYP_1195_1 {
            get {
                return ResourceManager.GetString("TYP_1195_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Temperatur ähnelt.
        /// </summary>
        public static string TYP_1195_2 {
            get {
                return ResourceManager.GetString("TYP_1195_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die feldbussp.drehzahlsollw. ähnelt.
        /// </summary>
        public static string TYP_1196_1 {
            get {
                return ResourceManager.GetString("TYP_1196_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die feldbussp.drehzahlsollw. ähnelt.
        /// </summary>
        public static string TYP_1196_2 {
            get {
                return ResourceManager.GetString("TYP_1196_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die eingangssollwert ähnelt.
        /// </summary>
        public static string TYP_1197_1 {
            get {
                return ResourceManager.GetString("TYP_1197_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die eingangssollwert ähnelt.
        /// </summary>
        public static string TYP_1197_2 {
            get {
                return ResourceManager.GetString("TYP_1197_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Drehzahlsollwert ähnelt.
        /// </summary>
        public static string TYP_1198_1 {
            get {
                return ResourceManager.GetString("TYP_1198_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Analog-Fb ähnelt.
        /// </summary>
        public static string TYP_1199_1 {
            get {
                return ResourceManager.GetString("TYP_1199_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die INT1 active value (absolute value) ähnelt.
        /// </summary>
        public static string TYP_1201_1 {
            get {
                return ResourceManager.GetString("TYP_1201_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die INT1 active value (absolute value) ähnelt.
        /// </summary>
        public static string TYP_1201_2 {
            get {
                return ResourceManager.GetString("TYP_1201_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die INT2 active value (absolute value) ähnelt.
        /// </summary>
        public static string TYP_1202_1 {
            get {
                return ResourceManager.GetString("TYP_1202_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die INT2 active value (absolute value) ähnelt.
        /// </summary>
        public static string TYP_1202_2 {
            get {
                return ResourceManager.GetString("TYP_1202_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die INT1 active value ähnelt.
        /// </summary>
        public static string TYP_1203_1 {
            get {
                return ResourceManager.GetString("TYP_1203_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die INT1 active value ähnelt.
        /// </summary>
        public static string TYP_1203_2 {
            get {
                return ResourceManager.GetString("TYP_1203_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die INT2 active value ähnelt.
        /// </summary>
        public static string TYP_1204_1 {
            get {
                return ResourceManager.GetString("TYP_1204_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die INT2 active value ähnelt.
        /// </summary>
        public static string TYP_1204_2 {
            get {
                return ResourceManager.GetString("TYP_1204_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Q control fault status? ähnelt.
        /// </summary>
        public static string TYP_1205_1 {
            get {
                return ResourceManager.GetString("TYP_1205_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Q control fault status? ähnelt.
        /// </summary>
        public static string TYP_1205_2 {
            get {
                return ResourceManager.GetString("TYP_1205_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Q control information status? ähnelt.
        /// </summary>
        public static string TYP_1206_1 {
            get {
                return ResourceManager.GetString("TYP_1206_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Q control information status? ähnelt.
        /// </summary>
        public static string TYP_1206_2 {
            get {
                return ResourceManager.GetString("TYP_1206_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die T control fault status? ähnelt.
        /// </summary>
        public static string TYP_1207_1 {
            get {
                return ResourceManager.GetString("TYP_1207_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die T control fault status? ähnelt.
        /// </summary>
        public static string TYP_1207_2 {
            get {
                return ResourceManager.GetString("TYP_1207_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die T control information status? ähnelt.
        /// </summary>
        public static string TYP_1208_1 {
            get {
                return ResourceManager.GetString("TYP_1208_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die T control information status? ähnelt.
        /// </summary>
        public static string TYP_1208_2 {
            get {
                return ResourceManager.GetString("TYP_1208_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Drehmomentwert (absoluter Wert) ähnelt.
        /// </summary>
        public static string TYP_1209_1 {
            get {
                return ResourceManager.GetString("TYP_1209_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Drehmomentwert (absoluter Wert) ähnelt.
        /// </summary>
        public static string TYP_1209_2 {
            get {
                return ResourceManager.GetString("TYP_1209_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Drehmomentwert ähnelt.
        /// </summary>
        public static string TYP_1210_1 {
            get {
                return ResourceManager.GetString("TYP_1210_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Drehmomentwert ähnelt.
        /// </summary>
        public static string TYP_1210_2 {
            get {
                return ResourceManager.GetString("TYP_1210_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Q contr and P params status? ähnelt.
        /// </summary>
        public static string TYP_1211_1 {
            get {
                return ResourceManager.GetString("TYP_1211_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Q contr and P params status? ähnelt.
        /// </summary>
        public static string TYP_1211_2 {
            get {
                return ResourceManager.GetString("TYP_1211_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die T contr and PIDXparams status? ähnelt.
        /// </summary>
        public static string TYP_1212_1 {
            get {
                return ResourceManager.GetString("TYP_1212_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die T contr and PIDXparams status? ähnelt.
        /// </summary>
        public static string TYP_1212_2 {
            get {
                return ResourceManager.GetString("TYP_1212_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Drehmomentgrenze ähnelt.
        /// </summary>
        public static string TYP_1213_1 {
            get {
                return ResourceManager.GetString("TYP_1213_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Drehmomentgrenze ähnelt.
        /// </summary>
        public static string TYP_1213_2 {
            get {
                return ResourceManager.GetString("TYP_1213_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Q PIDXsollwert (softwareseitige Stellungsanforderung an den Regler) ähnelt.
        /// </summary>
        public static string TYP_1214_1 {
            get {
                return ResourceManager.GetString("TYP_1214_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Q PIDXsollwert (softwareseitige Stellungsanforderung an den Regler) ähnelt.
        /// </summary>
        public static string TYP_1214_2 {
            get {
                return ResourceManager.GetString("TYP_1214_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Datenquelle Profilwert 1 ähnelt.
        /// </summary>
        public static string TYP_1216_1 {
            get {
                return ResourceManager.GetString("TYP_1216_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die AI4 ähnelt.
        /// </summary>
        public static string TYP_1217_1 {
            get {
                return ResourceManager.GetString("TYP_1217_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Power supply voltage ähnelt.
        /// </summary>
        public static string TYP_1218_1 {
            get {
                return ResourceManager.GetString("TYP_1218_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Log. Werte 4 statisch ähnelt.
        /// </summary>
        public static string TYP_1219_1 {
            get {
                return ResourceManager.GetString("TYP_1219_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Werte Visualisierungstest ähnelt.
        /// </summary>
        public static string TYP_1220_1 {
            get {
                return ResourceManager.GetString("TYP_1220_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Status- und Warnanzeige ähnelt.
        /// </summary>
        public static string TYP_1221_1 {
            get {
                return ResourceManager.GetString("TYP_1221_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Motorschutz ähnelt.
        /// </summary>
        public static string TYP_1222_1 {
            get {
                return ResourceManager.GetString("TYP_1222_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Muldenwerte (kurz) ähnelt.
        /// </summary>
        public static string TYP_1223_1 {
            get {
                return ResourceManager.GetString("TYP_1223_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Muldenwerte (lang) ähnelt.
        /// </summary>
        public static string TYP_1224_1 {
            get {
                return ResourceManager.GetString("TYP_1224_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Motorwicklung 1 (kurz) ähnelt.
        /// </summary>
        public static string TYP_1225_1 {
            get {
                return ResourceManager.GetString("TYP_1225_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Motorwicklung 1 (lang) ähnelt.
        /// </summary>
        public static string TYP_1226_1 {
            get {
                return ResourceManager.GetString("TYP_1226_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Motorwicklung 2 (kurz) ähnelt.
        /// </summary>
        public static string TYP_1227_1 {
            get {
                return ResourceManager.GetString("TYP_1227_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Motorwicklung 2 (lang) ähnelt.
        /// </summary>
        public static string TYP_1228_1 {
            get {
                return ResourceManager.GetString("TYP_1228_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Motorwicklung 3 (kurz) ähnelt.
        /// </summary>
        public static string TYP_1229_1 {
            get {
                return ResourceManager.GetString("TYP_1229_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Motorwicklung 3 (lang) ähnelt.
        /// </summary>
        public static string TYP_1230_1 {
            get {
                return ResourceManager.GetString("TYP_1230_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Feldbus watchdog time ähnelt.
        /// </summary>
        public static string TYP_1230_2 {
            get {
                return ResourceManager.GetString("TYP_1230_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Warnung control source ähnelt.
        /// </summary>
        public static string TYP_1231_1 {
            get {
                return ResourceManager.GetString("TYP_1231_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Q Feldbus control (PID) ähnelt.
        /// </summary>
        public static string TYP_1231_2 {
            get {
                return ResourceManager.GetString("TYP_1231_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Torque control Warnung ähnelt.
        /// </summary>
        public static string TYP_1232_1 {
            get {
                return ResourceManager.GetString("TYP_1232_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Torque control source ähnelt.
        /// </summary>
        public static string TYP_1232_2 {
            get {
                return ResourceManager.GetString("TYP_1232_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Feldbus control Warnung (PID) ähnelt.
        /// </summary>
        public static string TYP_1233_1 {
            get {
                return ResourceManager.GetString("TYP_1233_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die T Feldbus control (PIC) ähnelt.
        /// </summary>
        public static string TYP_1233_2 {
            get {
                return ResourceManager.GetString("TYP_1233_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Device type code ähnelt.
        /// </summary>
        public static string TYP_1234_1 {
            get {
                return ResourceManager.GetString("TYP_1234_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Fieldbus control Warnung (PIC) ähnelt.
        /// </summary>
        public static string TYP_1234_2 {
            get {
                return ResourceManager.GetString("TYP_1234_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Firmware code ähnelt.
        /// </summary>
        public static string TYP_1235_1 {
            get {
                return ResourceManager.GetString("TYP_1235_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Firmware index ähnelt.
        /// </summary>
        public static string TYP_1235_2 {
            get {
                return ResourceManager.GetString("TYP_1235_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Setup-Version ähnelt.
        /// </summary>
        public static string TYP_1236_1 {
            get {
                return ResourceManager.GetString("TYP_1236_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Gerätetyp ähnelt.
        /// </summary>
        public static string TYP_1236_2 {
            get {
                return ResourceManager.GetString("TYP_1236_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Elektronik-Entwicklungsstand ähnelt.
        /// </summary>
        public static string TYP_1237_1 {
            get {
                return ResourceManager.GetString("TYP_1237_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Leistungsstufe ähnelt.
        /// </summary>
        public static string TYP_1237_2 {
            get {
                return ResourceManager.GetString("TYP_1237_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Kommunikation ähnelt.
        /// </summary>
        public static string TYP_1238_1 {
            get {
                return ResourceManager.GetString("TYP_1238_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Log. Werte Binäreingänge statisch ähnelt.
        /// </summary>
        public static string TYP_1240_1 {
            get {
                return ResourceManager.GetString("TYP_1240_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Werte Retouren ähnelt.
        /// </summary>
        public static string TYP_1241_1 {
            get {
                return ResourceManager.GetString("TYP_1241_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die effektive Stellung ähnelt.
        /// </summary>
        public static string TYP_1242_1 {
            get {
                return ResourceManager.GetString("TYP_1242_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Ursache für Zuschalten ähnelt.
        /// </summary>
        public static string TYP_1243_1 {
            get {
                return ResourceManager.GetString("TYP_1243_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Ursache für Abschalten ähnelt.
        /// </summary>
        public static string TYP_1244_1 {
            get {
                return ResourceManager.GetString("TYP_1244_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die effektiver Sollwert ähnelt.
        /// </summary>
        public static string TYP_1245_1 {
            get {
                return ResourceManager.GetString("TYP_1245_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Analogwert Wideranlauf ähnelt.
        /// </summary>
        public static string TYP_1247_1 {
            get {
                return ResourceManager.GetString("TYP_1247_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Eingänge ähnelt.
        /// </summary>
        public static string TYP_1248_1 {
            get {
                return ResourceManager.GetString("TYP_1248_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Abschaltung Motorschutz ähnelt.
        /// </summary>
        public static string TYP_1250_1 {
            get {
                return ResourceManager.GetString("TYP_1250_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Thermoklixon shutdown (TK) ähnelt.
        /// </summary>
        public static string TYP_1250_2 {
            get {
                return ResourceManager.GetString("TYP_1250_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Sprache ähnelt.
        /// </summary>
        public static string TYP_1251_1 {
            get {
                return ResourceManager.GetString("TYP_1251_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Display illumination ähnelt.
        /// </summary>
        public static string TYP_1251_2 {
            get {
                return ResourceManager.GetString("TYP_1251_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Stellungsregelung ähnelt.
        /// </summary>
        public static string TYP_1253_1 {
            get {
                return ResourceManager.GetString("TYP_1253_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Feder/Reaktionszeiten ähnelt.
        /// </summary>
        public static string TYP_1253_2 {
            get {
                return ResourceManager.GetString("TYP_1253_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Stellerfunktion ähnelt.
        /// </summary>
        public static string TYP_1254_1 {
            get {
                return ResourceManager.GetString("TYP_1254_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Auswertung IWG ähnelt.
        /// </summary>
        public static string TYP_1254_2 {
            get {
                return ResourceManager.GetString("TYP_1254_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Einstellung cmp control ähnelt.
        /// </summary>
        public static string TYP_1255_1 {
            get {
                return ResourceManager.GetString("TYP_1255_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Schalter ähnelt.
        /// </summary>
        public static string TYP_1256_1 {
            get {
                return ResourceManager.GetString("TYP_1256_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Motorstrang ähnelt.
        /// </summary>
        public static string TYP_1257_1 {
            get {
                return ResourceManager.GetString("TYP_1257_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Motorschutz ähnelt.
        /// </summary>
        public static string TYP_1258_1 {
            get {
                return ResourceManager.GetString("TYP_1258_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Range ähnelt.
        /// </summary>
        public static string TYP_1259_1 {
            get {
                return ResourceManager.GetString("TYP_1259_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Abschaltung Malfunction timeout ähnelt.
        /// </summary>
        public static string TYP_1260_1 {
            get {
                return ResourceManager.GetString("TYP_1260_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Malfunction timeout ähnelt.
        /// </summary>
        public static string TYP_1260_2 {
            get {
                return ResourceManager.GetString("TYP_1260_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Runtime integral - controlling  ähnelt.
        /// </summary>
        public static string TYP_1261_1 {
            get {
                return ResourceManager.GetString("TYP_1261_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Run time ähnelt.
        /// </summary>
        public static string TYP_1261_2 {
            get {
                return ResourceManager.GetString("TYP_1261_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Einstellung Ablage ähnelt.
        /// </summary>
        public static string TYP_1263_1 {
            get {
                return ResourceManager.GetString("TYP_1263_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Attention time SWC ähnelt.
        /// </summary>
        public static string TYP_1263_2 {
            get {
                return ResourceManager.GetString("TYP_1263_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Binäre Eingänge ähnelt.
        /// </summary>
        public static string TYP_1264_1 {
            get {
                return ResourceManager.GetString("TYP_1264_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Stromaufnahme-Überwachung ähnelt.
        /// </summary>
        public static string TYP_1264_2 {
            get {
                return ResourceManager.GetString("TYP_1264_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Zusatzeinrichtung ähnelt.
        /// </summary>
        public static string TYP_1265_1 {
            get {
                return ResourceManager.GetString("TYP_1265_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Störung - Sollwert-/Stellungsführung ähnelt.
        /// </summary>
        public static string TYP_1267_1 {
            get {
                return ResourceManager.GetString("TYP_1267_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Display reading feedback (PID Xposition) ähnelt.
        /// </summary>
        public static string TYP_1267_2 {
            get {
                return ResourceManager.GetString("TYP_1267_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Stellungssollwert Verhalten bei Störung ähnelt.
        /// </summary>
        public static string TYP_1268_1 {
            get {
                return ResourceManager.GetString("TYP_1268_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Display reading setpoint (Fieldbus reset) ähnelt.
        /// </summary>
        public static string TYP_1268_2 {
            get {
                return ResourceManager.GetString("TYP_1268_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Drehmoment Verhalten bei Störung ähnelt.
        /// </summary>
        public static string TYP_1269_1 {
            get {
                return ResourceManager.GetString("TYP_1269_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Display reading PIDX setpoint ähnelt.
        /// </summary>
        public static string TYP_1269_2 {
            get {
                return ResourceManager.GetString("TYP_1269_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Slot1 - Main parameter setting ähnelt.
        /// </summary>
        public static string TYP_1270_1 {
            get {
                return ResourceManager.GetString("TYP_1270_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Display reading back ähnelt.
        /// </summary>
        public static string TYP_1270_2 {
            get {
                return ResourceManager.GetString("TYP_1270_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Fehler - Anzeige ähnelt.
        /// </summary>
        public static string TYP_1272_1 {
            get {
                return ResourceManager.GetString("TYP_1272_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Torque control setpoint (Fieldbus reset) ähnelt.
        /// </summary>
        public static string TYP_1272_2 {
            get {
                return ResourceManager.GetString("TYP_1272_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Störung - Sonstige ähnelt.
        /// </summary>
        public static string TYP_1273_1 {
            get {
                return ResourceManager.GetString("TYP_1273_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Torque control setpoint (PIDC setpoint) ähnelt.
        /// </summary>
        public static string TYP_1273_2 {
            get {
                return ResourceManager.GetString("TYP_1273_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die MALFUNCTION -TIMEOUT ähnelt.
        /// </summary>
        public static string TYP_1274_1 {
            get {
                return ResourceManager.GetString("TYP_1274_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Modbus delay Fieldbus control? (PID) ähnelt.
        /// </summary>
        public static string TYP_1274_2 {
            get {
                return ResourceManager.GetString("TYP_1274_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die PF1 ähnelt.
        /// </summary>
        public static string TYP_1275_1 {
            get {
                return ResourceManager.GetString("TYP_1275_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Torque control Modbus delay (PID) ähnelt.
        /// </summary>
        public static string TYP_1275_2 {
            get {
                return ResourceManager.GetString("TYP_1275_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Install_HAN ähnelt.
        /// </summary>
        public static string TYP_1276_1 {
            get {
                return ResourceManager.GetString("TYP_1276_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Torque control TP scale (PIDC modbus delay) ähnelt.
        /// </summary>
        public static string TYP_1276_2 {
            get {
                return ResourceManager.GetString("TYP_1276_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Störung - Endprüfung ähnelt.
        /// </summary>
        public static string TYP_1278_1 {
            get {
                return ResourceManager.GetString("TYP_1278_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Betrieb ähnelt.
        /// </summary>
        public static string TYP_1279_1 {
            get {
                return ResourceManager.GetString("TYP_1279_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Parameter ähnelt.
        /// </summary>
        public static string TYP_1280_1 {
            get {
                return ResourceManager.GetString("TYP_1280_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Temperaturverlauf ähnelt.
        /// </summary>
        public static string TYP_1281_1 {
            get {
                return ResourceManager.GetString("TYP_1281_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Aktive Warnungen ähnelt.
        /// </summary>
        public static string TYP_1282_1 {
            get {
                return ResourceManager.GetString("TYP_1282_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Warnbits ähnelt.
        /// </summary>
        public static string TYP_1283_1 {
            get {
                return ResourceManager.GetString("TYP_1283_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Freigeschaltene Diagnosegrenzwerte ähnelt.
        /// </summary>
        public static string TYP_1284_1 {
            get {
                return ResourceManager.GetString("TYP_1284_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Geräteinformationen ähnelt.
        /// </summary>
        public static string TYP_1285_1 {
            get {
                return ResourceManager.GetString("TYP_1285_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Durchgeführter Partial stroke message-Test ähnelt.
        /// </summary>
        public static string TYP_1286_1 {
            get {
                return ResourceManager.GetString("TYP_1286_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Signale ähnelt.
        /// </summary>
        public static string TYP_1288_1 {
            get {
                return ResourceManager.GetString("TYP_1288_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Megger Isolationswerte ähnelt.
        /// </summary>
        public static string TYP_1289_1 {
            get {
                return ResourceManager.GetString("TYP_1289_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Einstellung ähnelt.
        /// </summary>
        public static string TYP_128_1 {
            get {
                return ResourceManager.GetString("TYP_128_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge für TYP_129_1.
        /// </summary>
        public static string TYP_129_1 {
            get {
                return ResourceManager.GetString("TYP_129_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die MALFUNCTION -TIMEOUT ähnelt.
        /// </summary>
        public static string TYP_1290_1 {
            get {
                return ResourceManager.GetString("TYP_1290_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Pump Motor Control::ESP_TIMEOUT ähnelt.
        /// </summary>
        public static string TYP_1291_1 {
            get {
                return ResourceManager.GetString("TYP_1291_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Betätigungsmoment ähnelt.
        /// </summary>
        public static string TYP_1293_1 {
            get {
                return ResourceManager.GetString("TYP_1293_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Ventilbetätigungsmoment ähnelt.
        /// </summary>
        public static string TYP_1294_1 {
            get {
                return ResourceManager.GetString("TYP_1294_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Datenquelle Profilwert 2 ähnelt.
        /// </summary>
        public static string TYP_1295_1 {
            get {
                return ResourceManager.GetString("TYP_1295_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die AI2 AIO-Option 1 ähnelt.
        /// </summary>
        public static string TYP_1296_1 {
            get {
                return ResourceManager.GetString("TYP_1296_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Gesamtbetriebszeit ähnelt.
        /// </summary>
        public static string TYP_1297_1 {
            get {
                return ResourceManager.GetString("TYP_1297_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Zähler analog outputs ähnelt.
        /// </summary>
        public static string TYP_1297_2 {
            get {
                return ResourceManager.GetString("TYP_1297_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Zähler Verstellungen ähnelt.
        /// </summary>
        public static string TYP_1299_1 {
            get {
                return ResourceManager.GetString("TYP_1299_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Gesamtzähler pressure sensors ähnelt.
        /// </summary>
        public static string TYP_1299_2 {
            get {
                return ResourceManager.GetString("TYP_1299_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Drehmoment bei OFF ähnelt.
        /// </summary>
        public static string TYP_130_1 {
            get {
                return ResourceManager.GetString("TYP_130_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Zähler binäre Steuerung ähnelt.
        /// </summary>
        public static string TYP_1300_1 {
            get {
                return ResourceManager.GetString("TYP_1300_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Tendenz control time relative ähnelt.
        /// </summary>
        public static string TYP_1300_2 {
            get {
                return ResourceManager.GetString("TYP_1300_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Zähler control hours relative ähnelt.
        /// </summary>
        public static string TYP_1301_1 {
            get {
                return ResourceManager.GetString("TYP_1301_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Tendenz time Fahrzeit relativ ähnelt.
        /// </summary>
        public static string TYP_1301_2 {
            get {
                return ResourceManager.GetString("TYP_1301_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Numerische Werte ähnelt.
        /// </summary>
        public static string TYP_1304_1 {
            get {
                return ResourceManager.GetString("TYP_1304_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Fahrzeit Stunden-Zähler relativ ähnelt.
        /// </summary>
        public static string TYP_1304_2 {
            get {
                return ResourceManager.GetString("TYP_1304_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die  ähnelt.
        /// </summary>
        public static string TYP_1305_1 {
            get {
                return ResourceManager.GetString("TYP_1305_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Zähler Visualisierungs-Test ähnelt.
        /// </summary>
        public static string TYP_1305_2 {
            get {
                return ResourceManager.GetString("TYP_1305_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Zähler Temperatur ähnelt.
        /// </summary>
        public static string TYP_1306_1 {
            get {
                return ResourceManager.GetString("TYP_1306_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Temperaturtendenz-Zähler ähnelt.
        /// </summary>
        public static string TYP_1306_2 {
            get {
                return ResourceManager.GetString("TYP_1306_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Zähler frost protection ähnelt.
        /// </summary>
        public static string TYP_1307_1 {
            get {
                return ResourceManager.GetString("TYP_1307_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Binäre Eingänge  ähnelt.
        /// </summary>
        public static string TYP_1307_2 {
            get {
                return ResourceManager.GetString("TYP_1307_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Daten elektrischer Anschluß ähnelt.
        /// </summary>
        public static string TYP_1308_1 {
            get {
                return ResourceManager.GetString("TYP_1308_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Signalausgänge ähnelt.
        /// </summary>
        public static string TYP_1308_2 {
            get {
                return ResourceManager.GetString("TYP_1308_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Anwendungsdaten ähnelt.
        /// </summary>
        public static string TYP_1309_1 {
            get {
                return ResourceManager.GetString("TYP_1309_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Geräteinformationen  ähnelt.
        /// </summary>
        public static string TYP_1309_2 {
            get {
                return ResourceManager.GetString("TYP_1309_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Zähler Reversierungen ähnelt.
        /// </summary>
        public static string TYP_131_1 {
            get {
                return ResourceManager.GetString("TYP_131_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Signale  ähnelt.
        /// </summary>
        public static string TYP_1310_1 {
            get {
                return ResourceManager.GetString("TYP_1310_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Aktivierung Zusatzidentifikation ähnelt.
        /// </summary>
        public static string TYP_1310_2 {
            get {
                return ResourceManager.GetString("TYP_1310_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Letzte mögliche Sollwert ähnelt.
        /// </summary>
        public static string TYP_1311_1 {
            get {
                return ResourceManager.GetString("TYP_1311_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Anzeige der Werte ähnelt.
        /// </summary>
        public static string TYP_1311_2 {
            get {
                return ResourceManager.GetString("TYP_1311_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Sollwert PID ähnelt.
        /// </summary>
        public static string TYP_1312_1 {
            get {
                return ResourceManager.GetString("TYP_1312_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Anzeige ähnelt.
        /// </summary>
        public static string TYP_1312_2 {
            get {
                return ResourceManager.GetString("TYP_1312_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Sollwert Torque control ähnelt.
        /// </summary>
        public static string TYP_1313_1 {
            get {
                return ResourceManager.GetString("TYP_1313_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Setting ähnelt.
        /// </summary>
        public static string TYP_1313_2 {
            get {
                return ResourceManager.GetString("TYP_1313_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Setpoint PIDC ähnelt.
        /// </summary>
        public static string TYP_1314_1 {
            get {
                return ResourceManager.GetString("TYP_1314_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Motorschutz  ähnelt.
        /// </summary>
        public static string TYP_1314_2 {
            get {
                return ResourceManager.GetString("TYP_1314_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Drehmomentbegrenzung im Stellungssollwert ähnelt.
        /// </summary>
        public static string TYP_1315_1 {
            get {
                return ResourceManager.GetString("TYP_1315_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Gesamtübersicht Temperatur ähnelt.
        /// </summary>
        public static string TYP_1315_2 {
            get {
                return ResourceManager.GetString("TYP_1315_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Normschaltausgang 1 ähnelt.
        /// </summary>
        public static string TYP_1316_1 {
            get {
                return ResourceManager.GetString("TYP_1316_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Zeitdehnung ähnelt.
        /// </summary>
        public static string TYP_1316_2 {
            get {
                return ResourceManager.GetString("TYP_1316_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Statusmeldungen 1 ähnelt.
        /// </summary>
        public static string TYP_1317_1 {
            get {
                return ResourceManager.GetString("TYP_1317_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Automatisch-Wieder-Starten ähnelt.
        /// </summary>
        public static string TYP_1317_2 {
            get {
                return ResourceManager.GetString("TYP_1317_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Normschaltausgang 2 ähnelt.
        /// </summary>
        public static string TYP_1318_1 {
            get {
                return ResourceManager.GetString("TYP_1318_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Tendenz control ähnelt.
        /// </summary>
        public static string TYP_1318_2 {
            get {
                return ResourceManager.GetString("TYP_1318_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Statusmeldungen 2 ähnelt.
        /// </summary>
        public static string TYP_1319_1 {
            get {
                return ResourceManager.GetString("TYP_1319_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Span temperature binary ähnelt.
        /// </summary>
        public static string TYP_1319_2 {
            get {
                return ResourceManager.GetString("TYP_1319_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Verhalten bei Kommunikationsstörung ähnelt.
        /// </summary>
        public static string TYP_1321_1 {
            get {
                return ResourceManager.GetString("TYP_1321_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Stellerverhalten ähnelt.
        /// </summary>
        public static string TYP_1322_1 {
            get {
                return ResourceManager.GetString("TYP_1322_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Steuerung ähnelt.
        /// </summary>
        public static string TYP_1324_1 {
            get {
                return ResourceManager.GetString("TYP_1324_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Motordrehrichtung ähnelt.
        /// </summary>
        public static string TYP_1325_1 {
            get {
                return ResourceManager.GetString("TYP_1325_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Handrad ähnelt.
        /// </summary>
        public static string TYP_1326_1 {
            get {
                return ResourceManager.GetString("TYP_1326_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Fahrzeiten ähnelt.
        /// </summary>
        public static string TYP_1327_1 {
            get {
                return ResourceManager.GetString("TYP_1327_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die AKL - Lageregelung ähnelt.
        /// </summary>
        public static string TYP_1328_1 {
            get {
                return ResourceManager.GetString("TYP_1328_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die AKL - Referenzpunkt ähnelt.
        /// </summary>
        public static string TYP_1329_1 {
            get {
                return ResourceManager.GetString("TYP_1329_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Referenzpunkt ähnelt.
        /// </summary>
        public static string TYP_1330_1 {
            get {
                return ResourceManager.GetString("TYP_1330_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Antrieb ähnelt.
        /// </summary>
        public static string TYP_1331_1 {
            get {
                return ResourceManager.GetString("TYP_1331_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Wegschalter ähnelt.
        /// </summary>
        public static string TYP_1332_1 {
            get {
                return ResourceManager.GetString("TYP_1332_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Schaltgetriebe ähnelt.
        /// </summary>
        public static string TYP_1333_1 {
            get {
                return ResourceManager.GetString("TYP_1333_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Winkelgetriebe/Schieber ähnelt.
        /// </summary>
        public static string TYP_1334_1 {
            get {
                return ResourceManager.GetString("TYP_1334_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Stützkraft Axialschub ähnelt.
        /// </summary>
        public static string TYP_1335_1 {
            get {
                return ResourceManager.GetString("TYP_1335_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Magnetventil ähnelt.
        /// </summary>
        public static string TYP_1337_1 {
            get {
                return ResourceManager.GetString("TYP_1337_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Drehmomentschaltung ähnelt.
        /// </summary>
        public static string TYP_1338_1 {
            get {
                return ResourceManager.GetString("TYP_1338_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Halbhublauf ähnelt.
        /// </summary>
        public static string TYP_1339_1 {
            get {
                return ResourceManager.GetString("TYP_1339_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Auswertung BIN-Eingang ähnelt.
        /// </summary>
        public static string TYP_1340_1 {
            get {
                return ResourceManager.GetString("TYP_1340_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Binäreingänge ähnelt.
        /// </summary>
        public static string TYP_1341_1 {
            get {
                return ResourceManager.GetString("TYP_1341_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Status NAMUR-Ausgang ähnelt.
        /// </summary>
        public static string TYP_1342_1 {
            get {
                return ResourceManager.GetString("TYP_1342_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die AKL 1, 2, 3 ähnelt.
        /// </summary>
        public static string TYP_1343_1 {
            get {
                return ResourceManager.GetString("TYP_1343_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Zusatzeinrichtung ähnelt.
        /// </summary>
        public static string TYP_1344_1 {
            get {
                return ResourceManager.GetString("TYP_1344_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Funktionsklasse ähnelt.
        /// </summary>
        public static string TYP_1345_1 {
            get {
                return ResourceManager.GetString("TYP_1345_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Teilhub ähnelt.
        /// </summary>
        public static string TYP_1346_1 {
            get {
                return ResourceManager.GetString("TYP_1346_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Antrieb, Bedienung, Signalgeber ähnelt.
        /// </summary>
        public static string TYP_1347_1 {
            get {
                return ResourceManager.GetString("TYP_1347_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Zählerpositionen ähnelt.
        /// </summary>
        public static string TYP_1348_1 {
            get {
                return ResourceManager.GetString("TYP_1348_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die TAST-Sollwert ähnelt.
        /// </summary>
        public static string TYP_1349_1 {
            get {
                return ResourceManager.GetString("TYP_1349_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Kontaktgebe-Einrichtung ähnelt.
        /// </summary>
        public static string TYP_1350_1 {
            get {
                return ResourceManager.GetString("TYP_1350_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Optionale binäre Ausgänge ähnelt.
        /// </summary>
        public static string TYP_1351_1 {
            get {
                return ResourceManager.GetString("TYP_1351_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Drehmomentendschalter Status ähnelt.
        /// </summary>
        public static string TYP_1352_1 {
            get {
                return ResourceManager.GetString("TYP_1352_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Drehmomentausschalter ohne Schalter ähnelt.
        /// </summary>
        public static string TYP_1353_1 {
            get {
                return ResourceManager.GetString("TYP_1353_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Drehmomentabschaltung ähnelt.
        /// </summary>
        public static string TYP_1354_1 {
            get {
                return ResourceManager.GetString("TYP_1354_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Stellungsregelung (Option) ähnelt.
        /// </summary>
        public static string TYP_1355_1 {
            get {
                return ResourceManager.GetString("TYP_1355_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die KRZ ähnelt.
        /// </summary>
        public static string TYP_1356_1 {
            get {
                return ResourceManager.GetString("TYP_1356_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Prüfung ähnelt.
        /// </summary>
        public static string TYP_1357_1 {
            get {
                return ResourceManager.GetString("TYP_1357_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Drehmoment ähnelt.
        /// </summary>
        public static string TYP_1358_1 {
            get {
                return ResourceManager.GetString("TYP_1358_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Klingenschub-Anpassung ähnelt.
        /// </summary>
        public static string TYP_1359_1 {
            get {
                return ResourceManager.GetString("TYP_1359_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Anzeigemodus ähnelt.
        /// </summary>
        public static string TYP_1360_1 {
            get {
                return ResourceManager.GetString("TYP_1360_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Rotationssinn ähnelt.
        /// </summary>
        public static string TYP_1361_1 {
            get {
                return ResourceManager.GetString("TYP_1361_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Wegeinstellung ähnelt.
        /// </summary>
        public static string TYP_1362_1 {
            get {
                return ResourceManager.GetString("TYP_1362_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Drehautomatik ähnelt.
        /// </summary>
        public static string TYP_1363_1 {
            get {
                return ResourceManager.GetString("TYP_1363_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Option I/O-Schnittstelle ähnelt.
        /// </summary>
        public static string TYP_1364_1 {
            get {
                return ResourceManager.GetString("TYP_1364_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die EXTENDED CONTROL ähnelt.
        /// </summary>
        public static string TYP_1365_1 {
            get {
                return ResourceManager.GetString("TYP_1365_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die SWITCHING BEHAVIOUR ähnelt.
        /// </summary>
        public static string TYP_1366_1 {
            get {
                return ResourceManager.GetString("TYP_1366_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die TAST POSITION SETPOINT ähnelt.
        /// </summary>
        public static string TYP_1367_1 {
            get {
                return ResourceManager.GetString("TYP_1367_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die CPO OPTION (?) ähnelt.
        /// </summary>
        public static string TYP_1368_1 {
            get {
                return ResourceManager.GetString("TYP_1368_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die AIO-profile-available ähnelt.
        /// </summary>
        public static string TYP_1369_1 {
            get {
                return ResourceManager.GetString("TYP_1369_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die AIO-profile-select ähnelt.
        /// </summary>
        public static string TYP_1370_1 {
            get {
                return ResourceManager.GetString("TYP_1370_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die AICx LOW SIGNAL BEHAVIOUR ähnelt.
        /// </summary>
        public static string TYP_1371_1 {
            get {
                return ResourceManager.GetString("TYP_1371_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die AOC RANGE ähnelt.
        /// </summary>
        public static string TYP_1372_1 {
            get {
                return ResourceManager.GetString("TYP_1372_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die AOC TEND FUNCTION ähnelt.
        /// </summary>
        public static string TYP_1373_1 {
            get {
                return ResourceManager.GetString("TYP_1373_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die redundant by SWITCH PERIPHERALS ähnelt.
        /// </summary>
        public static string TYP_1374_1 {
            get {
                return ResourceManager.GetString("TYP_1374_1", resourceCulture);
            }
        }
    }
}
