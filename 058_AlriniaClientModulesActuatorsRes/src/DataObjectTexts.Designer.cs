namespace Alrinia.Client.Modules.ActuatorsResources.Common.Logic.Base.Texts {
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um einen Member hinzuzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei und führen Sie dann ResGen
    // mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public partial class DataObjectTexts {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal DataObjectTexts() {
        }
        
        /// <summary>
        ///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Alrinia.Client.Modules.ActuatorsResources.Common.Logic.Base.Texts.DataObjectTexts", typeof(DataObjectTexts).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Überschreibt die CurrentUICulture-Eigenschaft des aktuellen Threads für alle
        ///   Ressourcenzuordnungen, die diese stark typisierte Ressourcenklasse verwenden.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string DIS_10_1 {
            get {
                return ResourceManager.GetString("DIS_10_1", resourceCulture);
            }
        }
        
        public static string DIS_10_1_PF {
            get {
                return ResourceManager.GetString("DIS_10_1_PF", resourceCulture);
            }
        }
        
        public static string DIS_10_1_TR {
            get {
                return ResourceManager.GetString("DIS_10_1_TR", resourceCulture);
            }
        }
        
        public static string DIS_10_2 {
            get {
                return ResourceManager.GetString("DIS_10_2", resourceCulture);
            }
        }
        
        public static string DIS_10_2_PF {
            get {
                return ResourceManager.GetString("DIS_10_2_PF", resourceCulture);
            }
        }
        
        public static string DIS_10_2_TR {
            get {
                return ResourceManager.GetString("DIS_10_2_TR", resourceCulture);
            }
        }
        
        public static string DIS_1006_1 {
            get {
                return ResourceManager.GetString("DIS_1006_1", resourceCulture);
            }
        }
        
        public static string DIS_1006_2 {
            get {
                return ResourceManager.GetString("DIS_1006_2", resourceCulture);
            }
        }
        
        public static string DIS_1021_1 {
            get {
                return ResourceManager.GetString("DIS_1021_1", resourceCulture);
            }
        }
        
        public static string DIS_1021_2 {
            get {
                return ResourceManager.GetString("DIS_1021_2", resourceCulture);
            }
        }
        
        public static string DIS_1033_1 {
            get {
                return ResourceManager.GetString("DIS_1033_1", resourceCulture);
            }
        }
        
        public static string DIS_1037_1 {
            get {
                return ResourceManager.GetString("DIS_1037_1", resourceCulture);
            }
        }
        
        public static string DIS_1037_2 {
            get {
                return ResourceManager.GetString("DIS_1037_2", resourceCulture);
            }
        }
        
        public static string DIS_1039_1 {
            get {
                return ResourceManager.GetString("DIS_1039_1", resourceCulture);
            }
        }
        
        public static string DIS_1039_1_TR {
            get {
                return ResourceManager.GetString("DIS_1039_1_TR", resourceCulture);
            }
        }
        
        public static string DIS_1039_2_TR {
            get {
                return ResourceManager.GetString("DIS_1039_2_TR", resourceCulture);
            }
        }
        
        public static string DIS_1041_1 {
            get {
                return ResourceManager.GetString("DIS_1041_1", resourceCulture);
            }
        }
        
        public static string DIS_1041_2 {
            get {
                return ResourceManager.GetString("DIS_1041_2", resourceCulture);
            }
        }
        
        public static string DIS_1060_1 {
            get {
                return ResourceManager.GetString("DIS_1060_1", resourceCulture);
            }
        }
        
        public static string DIS_1060_2 {
            get {
                return ResourceManager.GetString("DIS_1060_2", resourceCulture);
            }
        }
        
        public static string DIS_1071_1 {
            get {
                return ResourceManager.GetString("DIS_1071_1", resourceCulture);
            }
        }
        
        public static string DIS_1071_2 {
            get {
                return ResourceManager.GetString("DIS_1071_2", resourceCulture);
            }
        }
        
        public static string DIS_1075_1 {
            get {
                return ResourceManager.GetString("DIS_1075_1", resourceCulture);
            }
        }
        
        public static string DIS_1075_2 {
            get {
                return ResourceManager.GetString("DIS_1075_2", resourceCulture);
            }
        }
        
        public static string DIS_1079_1 {
            get {
                return ResourceManager.GetString("DIS_1079_1", resourceCulture);
            }
        }
        
        public static string DIS_1079_2 {
            get {
                return ResourceManager.GetString("DIS_1079_2", resourceCulture);
            }
        }
        
        public static string DIS_1080_1 {
            get {
                return ResourceManager.GetString("DIS_1080_1", resourceCulture);
            }
        }
        
        public static string DIS_1080_2 {
            get {
                return ResourceManager.GetString("DIS_1080_2", resourceCulture);
            }
        }
        
        public static string DIS_1082_1 {
            get {
                return ResourceManager.GetString("DIS_1082_1", resourceCulture);
            }
        }
        
        public static string DIS_1089_1 {
            get {
                return ResourceManager.GetString("DIS_1089_1", resourceCulture);
            }
        }
        
        public static string DIS_1089_2 {
            get {
                return ResourceManager.GetString("DIS_1089_2", resourceCulture);
            }
        }
        
        public static string DIS_1094_1 {
            get {
                return ResourceManager.GetString("DIS_1094_1", resourceCulture);
            }
        }
        
        public static string DIS_1094_2 {
            get {
                return ResourceManager.GetString("DIS_1094_2", resourceCulture);
            }
        }
        
        public static string DIS_110_1 {
            get {
                return ResourceManager.GetString("DIS_110_1", resourceCulture);
            }
        }
        
        public static string DIS_110_2 {
            get {
                return ResourceManager.GetString("DIS_110_2", resourceCulture);
            }
        }
        
        public static string DIS_1105_1 {
            get {
                return ResourceManager.GetString("DIS_1105_1", resourceCulture);
            }
        }
        
        public static string DIS_1105_2 {
            get {
                return ResourceManager.GetString("DIS_1105_2", resourceCulture);
            }
        }
        
        public static string DIS_1106_1 {
            get {
                return ResourceManager.GetString("DIS_1106_1", resourceCulture);
            }
        }
        
        public static string DIS_1106_2 {
            get {
                return ResourceManager.GetString("DIS_1106_2", resourceCulture);
            }
        }
        
        public static string DIS_1107_1 {
            get {
                return ResourceManager.GetString("DIS_1107_1", resourceCulture);
            }
        }
        
        public static string DIS_1107_2 {
            get {
                return ResourceManager.GetString("DIS_1107_2", resourceCulture);
            }
        }
        
        public static string DIS_1131_1 {
            get {
                return ResourceManager.GetString("DIS_1131_1", resourceCulture);
            }
        }
        
        public static string DIS_1135_1 {
            get {
                return ResourceManager.GetString("DIS_1135_1", resourceCulture);
            }
        }
        
        public static string DIS_1135_2 {
            get {
                return ResourceManager.GetString("DIS_1135_2", resourceCulture);
            }
        }
        
        public static string DIS_1140_1 {
            get {
                return ResourceManager.GetString("DIS_1140_1", resourceCulture);
            }
        }
        
        public static string DIS_1140_2 {
            get {
                return ResourceManager.GetString("DIS_1140_2", resourceCulture);
            }
        }
        
        public static string DIS_1149_1 {
            get {
                return ResourceManager.GetString("DIS_1149_1", resourceCulture);
            }
        }
        
        public static string DIS_1149_2 {
            get {
                return ResourceManager.GetString("DIS_1149_2", resourceCulture);
            }
        }
        
        public static string DIS_116_1 {
            get {
                return ResourceManager.GetString("DIS_116_1", resourceCulture);
            }
        }
        
        public static string DIS_116_2 {
            get {
                return ResourceManager.GetString("DIS_116_2", resourceCulture);
            }
        }
        
        public static string DIS_1162_1 {
            get {
                return ResourceManager.GetString("DIS_1162_1", resourceCulture);
            }
        }
        
        public static string DIS_1162_2 {
            get {
                return ResourceManager.GetString("DIS_1162_2", resourceCulture);
            }
        }
        
        public static string DIS_1177_1 {
            get {
                return ResourceManager.GetString("DIS_1177_1", resourceCulture);
            }
        }
        
        public static string DIS_1177_2 {
            get {
                return ResourceManager.GetString("DIS_1177_2", resourceCulture);
            }
        }
        
        public static string DIS_1178_1 {
            get {
                return ResourceManager.GetString("DIS_1178_1", resourceCulture);
            }
        }
        
        public static string DIS_1178_2 {
            get {
                return ResourceManager.GetString("DIS_1178_2", resourceCulture);
            }
        }
        
        public static string DIS_1179_1 {
            get {
                return ResourceManager.GetString("DIS_1179_1", resourceCulture);
            }
        }
        
        public static string DIS_1179_2 {
            get {
                return ResourceManager.GetString("DIS_1179_2", resourceCulture);
            }
        }
        
        public static string DIS_1180_1 {
            get {
                return ResourceManager.GetString("DIS_1180_1", resourceCulture);
            }
        }
        
        public static string DIS_1180_2 {
            get {
                return ResourceManager.GetString("DIS_1180_2", resourceCulture);
            }
        }
        
        public static string DIS_1181_1 {
            get {
                return ResourceManager.GetString("DIS_1181_1", resourceCulture);
            }
        }
        
        public static string DIS_1181_2 {
            get {
                return ResourceManager.GetString("DIS_1181_2", resourceCulture);
            }
        }
        
        public static string DIS_1182_1 {
            get {
                return ResourceManager.GetString("DIS_1182_1", resourceCulture);
            }
        }
        
        public static string DIS_1182_2 {
            get {
                return ResourceManager.GetString("DIS_1182_2", resourceCulture);
            }
        }
        
        public static string DIS_1183_1 {
            get {
                return ResourceManager.GetString("DIS_1183_1", resourceCulture);
            }
        }
        
        public static string DIS_1183_2 {
            get {
                return ResourceManager.GetString("DIS_1183_2", resourceCulture);
            }
        }
        
        public static string DIS_1184_1 {
            get {
                return ResourceManager.GetString("DIS_1184_1", resourceCulture);
            }
        }
        
        public static string DIS_1184_2 {
            get {
                return ResourceManager.GetString("DIS_1184_2", resourceCulture);
            }
        }
        
        public static string DIS_1186_1 {
            get {
                return ResourceManager.GetString("DIS_1186_1", resourceCulture);
            }
        }
        
        public static string DIS_1186_2 {
            get {
                return ResourceManager.GetString("DIS_1186_2", resourceCulture);
            }
        }
        
        public static string DIS_1188_1 {
            get {
                return ResourceManager.GetString("DIS_1188_1", resourceCulture);
            }
        }
        
        public static string DIS_1188_2 {
            get {
                return ResourceManager.GetString("DIS_1188_2", resourceCulture);
            }
        }
        
        public static string DIS_1191_1 {
            get {
                return ResourceManager.GetString("DIS_1191_1", resourceCulture);
            }
        }
        
        public static string DIS_1191_2 {
            get {
                return ResourceManager.GetString("DIS_1191_2", resourceCulture);
            }
        }
        
        public static string DIS_12_1 {
            get {
                return ResourceManager.GetString("DIS_12_1", resourceCulture);
            }
        }
        
        public static string DIS_12_2 {
            get {
                return ResourceManager.GetString("DIS_12_2", resourceCulture);
            }
        }
        
        public static string DIS_1205_1 {
            get {
                return ResourceManager.GetString("DIS_1205_1", resourceCulture);
            }
        }
        
        public static string DIS_1206_1 {
            get {
                return ResourceManager.GetString("DIS_1206_1", resourceCulture);
            }
        }
        
        public static string DIS_1211_1 {
            get {
                return ResourceManager.GetString("DIS_1211_1", resourceCulture);
            }
        }
        
        public static string DIS_1216_1 {
            get {
                return ResourceManager.GetString("DIS_1216_1", resourceCulture);
            }
        }
        
        public static string DIS_1221_1 {
            get {
                return ResourceManager.GetString("DIS_1221_1", resourceCulture);
            }
        }
        
        public static string DIS_1229_1 {
            get {
                return ResourceManager.GetString("DIS_1229_1", resourceCulture);
            }
        }
        
        public static string DIS_1229_2 {
            get {
                return ResourceManager.GetString("DIS_1229_2", resourceCulture);
            }
        }
        
        public static string DIS_1231_1 {
            get {
                return ResourceManager.GetString("DIS_1231_1", resourceCulture);
            }
        }
        
        public static string DIS_1231_1_PF {
            get {
                return ResourceManager.GetString("DIS_1231_1_PF", resourceCulture);
            }
        }
        
        public static string DIS_1231_1_TR {
            get {
                return ResourceManager.GetString("DIS_1231_1_TR", resourceCulture);
            }
        }
        
        public static string DIS_1231_2 {
            get {
                return ResourceManager.GetString("DIS_1231_2", resourceCulture);
            }
        }
        
        public static string DIS_1231_2_PF {
            get {
                return ResourceManager.GetString("DIS_1231_2_PF", resourceCulture);
            }
        }
        
        public static string DIS_1231_2_TR {
            get {
                return ResourceManager.GetString("DIS_1231_2_TR", resourceCulture);
            }
        }
        
        public static string DIS_1232_1 {
            get {
                return ResourceManager.GetString("DIS_1232_1", resourceCulture);
            }
        }
        
        public static string DIS_1232_2 {
            get {
                return ResourceManager.GetString("DIS_1232_2", resourceCulture);
            }
        }
        
        public static string DIS_1237_1 {
            get {
                return ResourceManager.GetString("DIS_1237_1", resourceCulture);
            }
        }
        
        public static string DIS_1237_2 {
            get {
                return ResourceManager.GetString("DIS_1237_2", resourceCulture);
            }
        }
        
        public static string DIS_1238_1 {
            get {
                return ResourceManager.GetString("DIS_1238_1", resourceCulture);
            }
        }
        
        public static string DIS_1238_2 {
            get {
                return ResourceManager.GetString("DIS_1238_2", resourceCulture);
            }
        }
        
        public static string DIS_1242_1 {
            get {
                return ResourceManager.GetString("DIS_1242_1", resourceCulture);
            }
        }
        
        public static string DIS_1242_2 {
            get {
                return ResourceManager.GetString("DIS_1242_2", resourceCulture);
            }
        }
        
        public static string DIS_1255_1 {
            get {
                return ResourceManager.GetString("DIS_1255_1", resourceCulture);
            }
        }
        
        public static string DIS_1255_2 {
            get {
                return ResourceManager.GetString("DIS_1255_2", resourceCulture);
            }
        }
        
        public static string DIS_1267_1 {
            get {
                return ResourceManager.GetString("DIS_1267_1", resourceCulture);
            }
        }
        
        public static string DIS_1267_2 {
            get {
                return ResourceManager.GetString("DIS_1267_2", resourceCulture);
            }
        }
        
        public static string DIS_1268_1 {
            get {
                return ResourceManager.GetString("DIS_1268_1", resourceCulture);
            }
        }
        
        public static string DIS_1268_2 {
            get {
                return ResourceManager.GetString("DIS_1268_2", resourceCulture);
            }
        }
        
        public static string DIS_1269_1 {
            get {
                return ResourceManager.GetString("DIS_1269_1", resourceCulture);
            }
        }
        
        public static string DIS_1269_2 {
            get {
                return ResourceManager.GetString("DIS_1269_2", resourceCulture);
            }
        }
        
        public static string DIS_1271_1 {
            get {
                return ResourceManager.GetString("DIS_1271_1", resourceCulture);
            }
        }
        
        public static string DIS_1271_2 {
            get {
                return ResourceManager.GetString("DIS_1271_2", resourceCulture);
            }
        }
        
        public static string DIS_1273_1 {
            get {
                return ResourceManager.GetString("DIS_1273_1", resourceCulture);
            }
        }
        
        public static string DIS_1273_2 {
            get {
                return ResourceManager.GetString("DIS_1273_2", resourceCulture);
            }
        }
        
        public static string DIS_1275_1 {
            get {
                return ResourceManager.GetString("DIS_1275_1", resourceCulture);
            }
        }
        
        public static string DIS_1275_2 {
            get {
                return ResourceManager.GetString("DIS_1275_2", resourceCulture);
            }
        }
        
        public static string DIS_1277_1 {
            get {
                return ResourceManager.GetString("DIS_1277_1", resourceCulture);
            }
        }
        
        public static string DIS_1277_2 {
            get {
                return ResourceManager.GetString("DIS_1277_2", resourceCulture);
            }
        }
        
        public static string DIS_1279_1 {
            get {
                return ResourceManager.GetString("DIS_1279_1", resourceCulture);
            }
        }
        
        public static string DIS_1279_2 {
            get {
                return ResourceManager.GetString("DIS_1279_2", resourceCulture);
            }
        }
        
        public static string DIS_13_1 {
            get {
                return ResourceManager.GetString("DIS_13_1", resourceCulture);
            }
        }
        
        public static string DIS_13_1_PF {
            get {
                return ResourceManager.GetString("DIS_13_1_PF", resourceCulture);
            }
        }
        
        public static string DIS_13_2 {
            get {
                return ResourceManager.GetString("DIS_13_2", resourceCulture);
            }
        }
        
        public static string DIS_13_2_PF {
            get {
                return ResourceManager.GetString("DIS_13_2_PF", resourceCulture);
            }
        }
        
        public static string DIS_1340_1 {
            get {
                return ResourceManager.GetString("DIS_1340_1", resourceCulture);
            }
        }
        
        public static string DIS_1340_2 {
            get {
                return ResourceManager.GetString("DIS_1340_2", resourceCulture);
            }
        }
        
        public static string DIS_1341_1 {
            get {
                return ResourceManager.GetString("DIS_1341_1", resourceCulture);
            }
        }
        
        public static string DIS_1341_2 {
            get {
                return ResourceManager.GetString("DIS_1341_2", resourceCulture);
            }
        }
        
        public static string DIS_1342_1 {
            get {
                return ResourceManager.GetString("DIS_1342_1", resourceCulture);
            }
        }
        
        public static string DIS_1342_2 {
            get {
                return ResourceManager.GetString("DIS_1342_2", resourceCulture);
            }
        }
        
        public static string DIS_1343_1 {
            get {
                return ResourceManager.GetString("DIS_1343_1", resourceCulture);
            }
        }
        
        public static string DIS_1343_2 {
            get {
                return ResourceManager.GetString("DIS_1343_2", resourceCulture);
            }
        }
        
        public static string DIS_1344_1 {
            get {
                return ResourceManager.GetString("DIS_1344_1", resourceCulture);
            }
        }
        
        public static string DIS_1344_2 {
            get {
                return ResourceManager.GetString("DIS_1344_2", resourceCulture);
            }
        }
        
        public static string DIS_1345_1 {
            get {
                return ResourceManager.GetString("DIS_1345_1", resourceCulture);
            }
        }
        
        public static string DIS_1345_2 {
            get {
                return ResourceManager.GetString("DIS_1345_2", resourceCulture);
            }
        }
        
        public static string DIS_1346_1 {
            get {
                return ResourceManager.GetString("DIS_1346_1", resourceCulture);
            }
        }
        
        public static string DIS_1346_2 {
            get {
                return ResourceManager.GetString("DIS_1346_2", resourceCulture);
            }
        }
        
        public static string DIS_1347_1 {
            get {
                return ResourceManager.GetString("DIS_1347_1", resourceCulture);
            }
        }
        
        public static string DIS_1347_2 {
            get {
                return ResourceManager.GetString("DIS_1347_2", resourceCulture);
            }
        }
        
        public static string DIS_1348_1 {
            get {
                return ResourceManager.GetString("DIS_1348_1", resourceCulture);
            }
        }
        
        public static string DIS_1348_2 {
            get {
                return ResourceManager.GetString("DIS_1348_2", resourceCulture);
            }
        }
        
        public static string DIS_1349_1 {
            get {
                return ResourceManager.GetString("DIS_1349_1", resourceCulture);
            }
        }
        
        public static string DIS_1349_2 {
            get {
                return ResourceManager.GetString("DIS_1349_2", resourceCulture);
            }
        }
        
        public static string DIS_1351_1 {
            get {
                return ResourceManager.GetString("DIS_1351_1", resourceCulture);
            }
        }
        
        public static string DIS_1351_2 {
            get {
                return ResourceManager.GetString("DIS_1351_2", resourceCulture);
            }
        }
        
        public static string DIS_1352_1 {
            get {
                return ResourceManager.GetString("DIS_1352_1", resourceCulture);
            }
        }
        
        public static string DIS_1352_2 {
            get {
                return ResourceManager.GetString("DIS_1352_2", resourceCulture);
            }
        }
        
        public static string DIS_1355_1 {
            get {
                return ResourceManager.GetString("DIS_1355_1", resourceCulture);
            }
        }
        
        public static string DIS_1355_2 {
            get {
                return ResourceManager.GetString("DIS_1355_2", resourceCulture);
            }
        }
        
        public static string DIS_1356_1 {
            get {
                return ResourceManager.GetString("DIS_1356_1", resourceCulture);
            }
        }
        
        public static string DIS_1356_2 {
            get {
                return ResourceManager.GetString("DIS_1356_2", resourceCulture);
            }
        }
        
        public static string DIS_1369_1 {
            get {
                return ResourceManager.GetString("DIS_1369_1", resourceCulture);
            }
        }
        
        public static string DIS_1369_2 {
            get {
                return ResourceManager.GetString("DIS_1369_2", resourceCulture);
            }
        }
        
        public static string DIS_1370_1 {
            get {
                return ResourceManager.GetString("DIS_1370_1", resourceCulture);
            }
        }
        
        public static string DIS_1370_2 {
            get {
                return ResourceManager.GetString("DIS_1370_2", resourceCulture);
            }
        }
        
        public static string DIS_1372_1 {
            get {
                return ResourceManager.GetString("DIS_1372_1", resourceCulture);
            }
        }
        
        public static string DIS_1372_2 {
            get {
                return ResourceManager.GetString("DIS_1372_2", resourceCulture);
            }
        }
        
        public static string DIS_1373_1 {
            get {
                return ResourceManager.GetString("DIS_1373_1", resourceCulture);
            }
        }
        
        public static string DIS_1373_2 {
            get {
                return ResourceManager.GetString("DIS_1373_2", resourceCulture);
            }
        }
        
        public static string DIS_1379_1 {
            get {
                return ResourceManager.GetString("DIS_1379_1", resourceCulture);
            }
        }
        
        public static string DIS_1379_2 {
            get {
                return ResourceManager.GetString("DIS_1379_2", resourceCulture);
            }
        }
        
        public static string DIS_1380_1 {
            get {
                return ResourceManager.GetString("DIS_1380_1", resourceCulture);
            }
        }
        
        public static string DIS_1380_2 {
            get {
                return ResourceManager.GetString("DIS_1380_2", resourceCulture);
            }
        }
        
        public static string DIS_1381_1 {
            get {
                return ResourceManager.GetString("DIS_1381_1", resourceCulture);
            }
        }
        
        public static string DIS_1381_2 {
            get {
                return ResourceManager.GetString("DIS_1381_2", resourceCulture);
            }
        }
        
        public static string DIS_1385_1 {
            get {
                return ResourceManager.GetString("DIS_1385_1", resourceCulture);
            }
        }
        
        public static string DIS_1385_2 {
            get {
                return ResourceManager.GetString("DIS_1385_2", resourceCulture);
            }
        }
        
        public static string DIS_1388_1 {
            get {
                return ResourceManager.GetString("DIS_1388_1", resourceCulture);
            }
        }
        
        public static string DIS_1388_2 {
            get {
                return ResourceManager.GetString("DIS_1388_2", resourceCulture);
            }
        }
        
        public static string DIS_139_1 {
            get {
                return ResourceManager.GetString("DIS_139_1", resourceCulture);
            }
        }
        
        public static string DIS_139_2 {
            get {
                return ResourceManager.GetString("DIS_139_2", resourceCulture);
            }
        }
        
        public static string DIS_1392_1 {
            get {
                return ResourceManager.GetString("DIS_1392_1", resourceCulture);
            }
        }
        
        public static string DIS_1392_2 {
            get {
                return ResourceManager.GetString("DIS_1392_2", resourceCulture);
            }
        }
        
        public static string DIS_1396_1 {
            get {
                return ResourceManager.GetString("DIS_1396_1", resourceCulture);
            }
        }
        
        public static string DIS_1396_2 {
            get {
                return ResourceManager.GetString("DIS_1396_2", resourceCulture);
            }
        }
        
        public static string DIS_1400_1 {
            get {
                return ResourceManager.GetString("DIS_1400_1", resourceCulture);
            }
        }
        
        public static string DIS_1400_2 {
            get {
                return ResourceManager.GetString("DIS_1400_2", resourceCulture);
            }
        }
        
        public static string DIS_1404_1 {
            get {
                return ResourceManager.GetString("DIS_1404_1", resourceCulture);
            }
        }
        
        public static string DIS_1404_2 {
            get {
                return ResourceManager.GetString("DIS_1404_2", resourceCulture);
            }
        }
        
        public static string DIS_1408_1 {
            get {
                return ResourceManager.GetString("DIS_1408_1", resourceCulture);
            }
        }
        
        public static string DIS_1408_2 {
            get {
                return ResourceManager.GetString("DIS_1408_2", resourceCulture);
            }
        }
        
        public static string DIS_1412_1 {
            get {
                return ResourceManager.GetString("DIS_1412_1", resourceCulture);
            }
        }
        
        public static string DIS_1412_2 {
            get {
                return ResourceManager.GetString("DIS_1412_2", resourceCulture);
            }
        }
        
        public static string DIS_1416_1 {
            get {
                return ResourceManager.GetString("DIS_1416_1", resourceCulture);
            }
        }
        
        public static string DIS_1416_2 {
            get {
                return ResourceManager.GetString("DIS_1416_2", resourceCulture);
            }
        }
        
        public static string DIS_142_1 {
            get {
                return ResourceManager.GetString("DIS_142_1", resourceCulture);
            }
        }
        
        public static string DIS_142_2 {
            get {
                return ResourceManager.GetString("DIS_142_2", resourceCulture);
            }
        }
        
        public static string DIS_1420_1 {
            get {
                return ResourceManager.GetString("DIS_1420_1", resourceCulture);
            }
        }
        
        public static string DIS_1420_2 {
            get {
                return ResourceManager.GetString("DIS_1420_2", resourceCulture);
            }
        }
        
        public static string DIS_1424_1 {
            get {
                return ResourceManager.GetString("DIS_1424_1", resourceCulture);
            }
        }
        
        public static string DIS_1424_2 {
            get {
                return ResourceManager.GetString("DIS_1424_2", resourceCulture);
            }
        }
        
        public static string DIS_1428_1 {
            get {
                return ResourceManager.GetString("DIS_1428_1", resourceCulture);
            }
        }
        
        public static string DIS_1428_2 {
            get {
                return ResourceManager.GetString("DIS_1428_2", resourceCulture);
            }
        }
        
        public static string DIS_143_1 {
            get {
                return ResourceManager.GetString("DIS_143_1", resourceCulture);
            }
        }
        
        public static string DIS_143_2 {
            get {
                return ResourceManager.GetString("DIS_143_2", resourceCulture);
            }
        }
        
        public static string DIS_1432_1 {
            get {
                return ResourceManager.GetString("DIS_1432_1", resourceCulture);
            }
        }
        
        public static string DIS_1432_2 {
            get {
                return ResourceManager.GetString("DIS_1432_2", resourceCulture);
            }
        }
        
        public static string DIS_1436_1 {
            get {
                return ResourceManager.GetString("DIS_1436_1", resourceCulture);
            }
        }
        
        public static string DIS_1436_2 {
            get {
                return ResourceManager.GetString("DIS_1436_2", resourceCulture);
            }
        }
        
        public static string DIS_144_1 {
            get {
                return ResourceManager.GetString("DIS_144_1", resourceCulture);
            }
        }
        
        public static string DIS_1440_1 {
            get {
                return ResourceManager.GetString("DIS_1440_1", resourceCulture);
            }
        }
        
        public static string DIS_1440_2 {
            get {
                return ResourceManager.GetString("DIS_1440_2", resourceCulture);
            }
        }
        
        public static string DIS_1444_1 {
            get {
                return ResourceManager.GetString("DIS_1444_1", resourceCulture);
            }
        }
        
        public static string DIS_1444_2 {
            get {
                return ResourceManager.GetString("DIS_1444_2", resourceCulture);
            }
        }
        
        public static string DIS_1448_1 {
            get {
                return ResourceManager.GetString("DIS_1448_1", resourceCulture);
            }
        }
        
        public static string DIS_1448_2 {
            get {
                return ResourceManager.GetString("DIS_1448_2", resourceCulture);
            }
        }
        
        public static string DIS_145_1 {
            get {
                return ResourceManager.GetString("DIS_145_1", resourceCulture);
            }
        }
        
        public static string DIS_145_2 {
            get {
                return ResourceManager.GetString("DIS_145_2", resourceCulture);
            }
        }
        
        public static string DIS_1452_1 {
            get {
                return ResourceManager.GetString("DIS_1452_1", resourceCulture);
            }
        }
        
        public static string DIS_1452_2 {
            get {
                return ResourceManager.GetString("DIS_1452_2", resourceCulture);
            }
        }
        
        public static string DIS_1456_1 {
            get {
                return ResourceManager.GetString("DIS_1456_1", resourceCulture);
            }
        }
        
        public static string DIS_1456_2 {
            get {
                return ResourceManager.GetString("DIS_1456_2", resourceCulture);
            }
        }
        
        public static string DIS_1460_1 {
            get {
                return ResourceManager.GetString("DIS_1460_1", resourceCulture);
            }
        }
        
        public static string DIS_1460_2 {
            get {
                return ResourceManager.GetString("DIS_1460_2", resourceCulture);
            }
        }
        
        public static string DIS_1464_1 {
            get {
                return ResourceManager.GetString("DIS_1464_1", resourceCulture);
            }
        }
        
        public static string DIS_1464_2 {
            get {
                return ResourceManager.GetString("DIS_1464_2", resourceCulture);
            }
        }
        
        public static string DIS_1468_1 {
            get {
                return ResourceManager.GetString("DIS_1468_1", resourceCulture);
            }
        }
        
        public static string DIS_1468_2 {
            get {
                return ResourceManager.GetString("DIS_1468_2", resourceCulture);
            }
        }
        
        public static string DIS_1472_1 {
            get {
                return ResourceManager.GetString("DIS_1472_1", resourceCulture);
            }
        }
        
        public static string DIS_1472_2 {
            get {
                return ResourceManager.GetString("DIS_1472_2", resourceCulture);
            }
        }
        
        public static string DIS_1476_1 {
            get {
                return ResourceManager.GetString("DIS_1476_1", resourceCulture);
            }
        }
        
        public static string DIS_1476_2 {
            get {
                return ResourceManager.GetString("DIS_1476_2", resourceCulture);
            }
        }
        
        public static string DIS_1480_1 {
            get {
                return ResourceManager.GetString("DIS_1480_1", resourceCulture);
            }
        }
        
        public static string DIS_1480_2 {
            get {
                return ResourceManager.GetString("DIS_1480_2", resourceCulture);
            }
        }
        
        public static string DIS_1484_1 {
            get {
                return ResourceManager.GetString("DIS_1484_1", resourceCulture);
            }
        }
        
        public static string DIS_1484_2 {
            get {
                return ResourceManager.GetString("DIS_1484_2", resourceCulture);
            }
        }
        
        public static string DIS_1488_1 {
            get {
                return ResourceManager.GetString("DIS_1488_1", resourceCulture);
            }
        }
        
        public static string DIS_1488_2 {
            get {
                return ResourceManager.GetString("DIS_1488_2", resourceCulture);
            }
        }
        
        public static string DIS_1492_1 {
            get {
                return ResourceManager.GetString("DIS_1492_1", resourceCulture);
            }
        }
        
        public static string DIS_1492_2 {
            get {
                return ResourceManager.GetString("DIS_1492_2", resourceCulture);
            }
        }
        
        public static string DIS_1496_1 {
            get {
                return ResourceManager.GetString("DIS_1496_1", resourceCulture);
            }
        }
        
        public static string DIS_1496_2 {
            get {
                return ResourceManager.GetString("DIS_1496_2", resourceCulture);
            }
        }
        
        public static string DIS_1499_1 {
            get {
                return ResourceManager.GetString("DIS_1499_1", resourceCulture);
            }
        }
        
        public static string DIS_1499_2 {
            get {
                return ResourceManager.GetString("DIS_1499_2", resourceCulture);
            }
        }
        
        public static string DIS_15_1 {
            get {
                return ResourceManager.GetString("DIS_15_1", resourceCulture);
            }
        }
        
        public static string DIS_15_2 {
            get {
                return ResourceManager.GetString("DIS_15_2", resourceCulture);
            }
        }
    }
}
