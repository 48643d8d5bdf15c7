namespace Alrinia.Client.Modules.ActuatorsResources.Common.Logic.Base.Texts {
    public partial class DataObjectTexts {

        public static string PZD_1171_2 {
            get {
                return ResourceManager.GetString("PZD_1171_2", resourceCulture);
            }
        }

        public static string PZD_1172_1 {
            get {
                return ResourceManager.GetString("PZD_1172_1", resourceCulture);
            }
        }
        
        public static string PZD_1172_2 {
            get {
                return ResourceManager.GetString("PZD_1172_2", resourceCulture);
            }
        }
        
        public static string PZD_1173_1 {
            get {
                return ResourceManager.GetString("PZD_1173_1", resourceCulture);
            }
        }
        
        public static string PZD_1173_2 {
            get {
                return ResourceManager.GetString("PZD_1173_2", resourceCulture);
            }
        }
        
        public static string PZD_1174_1 {
            get {
                return ResourceManager.GetString("PZD_1174_1", resourceCulture);
            }
        }
        
        public static string PZD_1174_2 {
            get {
                return ResourceManager.GetString("PZD_1174_2", resourceCulture);
            }
        }
        
        public static string PZD_1175_1 {
            get {
                return ResourceManager.GetString("PZD_1175_1", resourceCulture);
            }
        }
        
        public static string PZD_1175_2 {
            get {
                return ResourceManager.GetString("PZD_1175_2", resourceCulture);
            }
        }
        
        public static string PZD_1176_1 {
            get {
                return ResourceManager.GetString("PZD_1176_1", resourceCulture);
            }
        }
        
        public static string PZD_1176_2 {
            get {
                return ResourceManager.GetString("PZD_1176_2", resourceCulture);
            }
        }
        
        public static string PZD_1177_1 {
            get {
                return ResourceManager.GetString("PZD_1177_1", resourceCulture);
            }
        }
        
        public static string PZD_1177_2 {
            get {
                return ResourceManager.GetString("PZD_1177_2", resourceCulture);
            }
        }
        
        public static string PZD_1178_1 {
            get {
                return ResourceManager.GetString("PZD_1178_1", resourceCulture);
            }
        }
        
        public static string PZD_1178_2 {
            get {
                return ResourceManager.GetString("PZD_1178_2", resourceCulture);
            }
        }
        
        public static string PZD_1179_1 {
            get {
                return ResourceManager.GetString("PZD_1179_1", resourceCulture);
            }
        }
        
        public static string PZD_1179_2 {
            get {
                return ResourceManager.GetString("PZD_1179_2", resourceCulture);
            }
        }
        
        public static string PZD_1180_1 {
            get {
                return ResourceManager.GetString("PZD_1180_1", resourceCulture);
            }
        }
        
        public static string PZD_1180_2 {
            get {
                return ResourceManager.GetString("PZD_1180_2", resourceCulture);
            }
        }
        
        public static string PZD_1181_1 {
            get {
                return ResourceManager.GetString("PZD_1181_1", resourceCulture);
            }
        }
        
        public static string PZD_1181_2 {
            get {
                return ResourceManager.GetString("PZD_1181_2", resourceCulture);
            }
        }
        
        public static string PZD_1182_1 {
            get {
                return ResourceManager.GetString("PZD_1182_1", resourceCulture);
            }
        }
        
        public static string PZD_1182_2 {
            get {
                return ResourceManager.GetString("PZD_1182_2", resourceCulture);
            }
        }
        
        public static string PZD_1183_1 {
            get {
                return ResourceManager.GetString("PZD_1183_1", resourceCulture);
            }
        }
        
        public static string PZD_1183_2 {
            get {
                return ResourceManager.GetString("PZD_1183_2", resourceCulture);
            }
        }
        
        public static string PZD_1184_1 {
            get {
                return ResourceManager.GetString("PZD_1184_1", resourceCulture);
            }
        }
        
        public static string PZD_1184_2 {
            get {
                return ResourceManager.GetString("PZD_1184_2", resourceCulture);
            }
        }
        
        public static string PZD_1185_1 {
            get {
                return ResourceManager.GetString("PZD_1185_1", resourceCulture);
            }
        }
        
        public static string PZD_1185_2 {
            get {
                return ResourceManager.GetString("PZD_1185_2", resourceCulture);
            }
        }
        
        public static string PZD_1186_1 {
            get {
                return ResourceManager.GetString("PZD_1186_1", resourceCulture);
            }
        }
        
        public static string PZD_1186_2 {
            get {
                return ResourceManager.GetString("PZD_1186_2", resourceCulture);
            }
        }
        
        public static string PZD_1187_1 {
            get {
                return ResourceManager.GetString("PZD_1187_1", resourceCulture);
            }
        }
        
        public static string PZD_1187_2 {
            get {
                return ResourceManager.GetString("PZD_1187_2", resourceCulture);
            }
        }
        
        public static string PZD_1188_1 {
            get {
                return ResourceManager.GetString("PZD_1188_1", resourceCulture);
            }
        }
        
        public static string PZD_1188_2 {
            get {
                return ResourceManager.GetString("PZD_1188_2", resourceCulture);
            }
        }
        
        public static string PZD_1189_1 {
            get {
                return ResourceManager.GetString("PZD_1189_1", resourceCulture);
            }
        }
        
        public static string PZD_1189_2 {
            get {
                return ResourceManager.GetString("PZD_1189_2", resourceCulture);
            }
        }
        
        public static string PZD_119_1 {
            get {
                return ResourceManager.GetString("PZD_119_1", resourceCulture);
            }
        }
        
        public static string PZD_119_2 {
            get {
                return ResourceManager.GetString("PZD_119_2", resourceCulture);
            }
        }
        
        public static string PZD_1190_1 {
            get {
                return ResourceManager.GetString("PZD_1190_1", resourceCulture);
            }
        }
        
        public static string PZD_1190_2 {
            get {
                return ResourceManager.GetString("PZD_1190_2", resourceCulture);
            }
        }
        
        public static string PZD_1191_1 {
            get {
                return ResourceManager.GetString("PZD_1191_1", resourceCulture);
            }
        }
        
        public static string PZD_1191_2 {
            get {
                return ResourceManager.GetString("PZD_1191_2", resourceCulture);
            }
        }
        
        public static string PZD_1192_1 {
            get {
                return ResourceManager.GetString("PZD_1192_1", resourceCulture);
            }
        }
        
        public static string PZD_1192_2 {
            get {
                return ResourceManager.GetString("PZD_1192_2", resourceCulture);
            }
        }
        
        public static string PZD_1193_1 {
            get {
                return ResourceManager.GetString("PZD_1193_1", resourceCulture);
            }
        }
        
        public static string PZD_1193_2 {
            get {
                return ResourceManager.GetString("PZD_1193_2", resourceCulture);
            }
        }
        
        public static string PZD_1194_1 {
            get {
                return ResourceManager.GetString("PZD_1194_1", resourceCulture);
            }
        }
        
        public static string PZD_1194_2 {
            get {
                return ResourceManager.GetString("PZD_1194_2", resourceCulture);
            }
        }
        
        public static string PZD_1195_1 {
            get {
                return ResourceManager.GetString("PZD_1195_1", resourceCulture);
            }
        }
        
        public static string PZD_1195_2 {
            get {
                return ResourceManager.GetString("PZD_1195_2", resourceCulture);
            }
        }
        
        public static string PZD_1196_1 {
            get {
                return ResourceManager.GetString("PZD_1196_1", resourceCulture);
            }
        }
        
        public static string PZD_1196_2 {
            get {
                return ResourceManager.GetString("PZD_1196_2", resourceCulture);
            }
        }
        
        public static string PZD_1197_1 {
            get {
                return ResourceManager.GetString("PZD_1197_1", resourceCulture);
            }
        }
        
        public static string PZD_1197_2 {
            get {
                return ResourceManager.GetString("PZD_1197_2", resourceCulture);
            }
        }
        
        public static string PZD_1198_1 {
            get {
                return ResourceManager.GetString("PZD_1198_1", resourceCulture);
            }
        }
        
        public static string PZD_1198_2 {
            get {
                return ResourceManager.GetString("PZD_1198_2", resourceCulture);
            }
        }
        
        public static string PZD_1199_1 {
            get {
                return ResourceManager.GetString("PZD_1199_1", resourceCulture);
            }
        }
        
        public static string PZD_1199_2 {
            get {
                return ResourceManager.GetString("PZD_1199_2", resourceCulture);
            }
        }
        
        public static string PZD_12_1 {
            get {
                return ResourceManager.GetString("PZD_12_1", resourceCulture);
            }
        }
        
        public static string PZD_12_2 {
            get {
                return ResourceManager.GetString("PZD_12_2", resourceCulture);
            }
        }
        
        public static string PZD_120_1 {
            get {
                return ResourceManager.GetString("PZD_120_1", resourceCulture);
            }
        }
        
        public static string PZD_120_2 {
            get {
                return ResourceManager.GetString("PZD_120_2", resourceCulture);
            }
        }
        
        public static string PZD_1200_1 {
            get {
                return ResourceManager.GetString("PZD_1200_1", resourceCulture);
            }
        }
        
        public static string PZD_1200_2 {
            get {
                return ResourceManager.GetString("PZD_1200_2", resourceCulture);
            }
        }
        
        public static string PZD_1201_1 {
            get {
                return ResourceManager.GetString("PZD_1201_1", resourceCulture);
            }
        }
        
        public static string PZD_1201_2 {
            get {
                return ResourceManager.GetString("PZD_1201_2", resourceCulture);
            }
        }
        
        public static string PZD_1202_1 {
            get {
                return ResourceManager.GetString("PZD_1202_1", resourceCulture);
            }
        }
        
        public static string PZD_1202_2 {
            get {
                return ResourceManager.GetString("PZD_1202_2", resourceCulture);
            }
        }
        
        public static string PZD_1203_1 {
            get {
                return ResourceManager.GetString("PZD_1203_1", resourceCulture);
            }
        }
        
        public static string PZD_1203_2 {
            get {
                return ResourceManager.GetString("PZD_1203_2", resourceCulture);
            }
        }
        
        public static string PZD_1204_1 {
            get {
                return ResourceManager.GetString("PZD_1204_1", resourceCulture);
            }
        }
        
        public static string PZD_1204_2 {
            get {
                return ResourceManager.GetString("PZD_1204_2", resourceCulture);
            }
        }
        
        public static string PZD_1205_1 {
            get {
                return ResourceManager.GetString("PZD_1205_1", resourceCulture);
            }
        }
        
        public static string PZD_1205_2 {
            get {
                return ResourceManager.GetString("PZD_1205_2", resourceCulture);
            }
        }
        
        public static string PZD_1206_1 {
            get {
                return ResourceManager.GetString("PZD_1206_1", resourceCulture);
            }
        }
        
        public static string PZD_1206_2 {
            get {
                return ResourceManager.GetString("PZD_1206_2", resourceCulture);
            }
        }
        
        public static string PZD_1207_1 {
            get {
                return ResourceManager.GetString("PZD_1207_1", resourceCulture);
            }
        }
        
        public static string PZD_1207_2 {
            get {
                return ResourceManager.GetString("PZD_1207_2", resourceCulture);
            }
        }
        
        public static string PZD_1208_1 {
            get {
                return ResourceManager.GetString("PZD_1208_1", resourceCulture);
            }
        }
        
        public static string PZD_1208_2 {
            get {
                return ResourceManager.GetString("PZD_1208_2", resourceCulture);
            }
        }
        
        public static string PZD_1209_1 {
            get {
                return ResourceManager.GetString("PZD_1209_1", resourceCulture);
            }
        }
        
        public static string PZD_1209_2 {
            get {
                return ResourceManager.GetString("PZD_1209_2", resourceCulture);
            }
        }
        
        public static string PZD_121_1 {
            get {
                return ResourceManager.GetString("PZD_121_1", resourceCulture);
            }
        }
        
        public static string PZD_121_2 {
            get {
                return ResourceManager.GetString("PZD_121_2", resourceCulture);
            }
        }
        
        public static string PZD_1210_1 {
            get {
                return ResourceManager.GetString("PZD_1210_1", resourceCulture);
            }
        }
        
        public static string PZD_1210_2 {
            get {
                return ResourceManager.GetString("PZD_1210_2", resourceCulture);
            }
        }
        
        public static string PZD_1211_1 {
            get {
                return ResourceManager.GetString("PZD_1211_1", resourceCulture);
            }
        }
        
        public static string PZD_1211_2 {
            get {
                return ResourceManager.GetString("PZD_1211_2", resourceCulture);
            }
        }
        
        public static string PZD_1212_1 {
            get {
                return ResourceManager.GetString("PZD_1212_1", resourceCulture);
            }
        }
        
        public static string PZD_1212_2 {
            get {
                return ResourceManager.GetString("PZD_1212_2", resourceCulture);
            }
        }
        
        public static string PZD_1213_1 {
            get {
                return ResourceManager.GetString("PZD_1213_1", resourceCulture);
            }
        }
        
        public static string PZD_1213_2 {
            get {
                return ResourceManager.GetString("PZD_1213_2", resourceCulture);
            }
        }
        
        public static string PZD_1214_1 {
            get {
                return ResourceManager.GetString("PZD_1214_1", resourceCulture);
            }
        }
        
        public static string PZD_1214_2 {
            get {
                return ResourceManager.GetString("PZD_1214_2", resourceCulture);
            }
        }
        
        public static string PZD_1215_1 {
            get {
                return ResourceManager.GetString("PZD_1215_1", resourceCulture);
            }
        }
        
        public static string PZD_1215_2 {
            get {
                return ResourceManager.GetString("PZD_1215_2", resourceCulture);
            }
        }
        
        public static string PZD_1216_1 {
            get {
                return ResourceManager.GetString("PZD_1216_1", resourceCulture);
            }
        }
        
        public static string PZD_1216_2 {
            get {
                return ResourceManager.GetString("PZD_1216_2", resourceCulture);
            }
        }
        
        public static string PZD_1217_1 {
            get {
                return ResourceManager.GetString("PZD_1217_1", resourceCulture);
            }
        }
        
        public static string PZD_1217_2 {
            get {
                return ResourceManager.GetString("PZD_1217_2", resourceCulture);
            }
        }
        
        public static string PZD_1218_1 {
            get {
                return ResourceManager.GetString("PZD_1218_1", resourceCulture);
            }
        }
        
        public static string PZD_1218_2 {
            get {
                return ResourceManager.GetString("PZD_1218_2", resourceCulture);
            }
        }
        
        public static string PZD_1219_1 {
            get {
                return ResourceManager.GetString("PZD_1219_1", resourceCulture);
            }
        }
        
        public static string PZD_1219_2 {
            get {
                return ResourceManager.GetString("PZD_1219_2", resourceCulture);
            }
        }
        
        public static string PZD_122_1 {
            get {
                return ResourceManager.GetString("PZD_122_1", resourceCulture);
            }
        }
        
        public static string PZD_122_2 {
            get {
                return ResourceManager.GetString("PZD_122_2", resourceCulture);
            }
        }
        
        public static string PZD_1220_1 {
            get {
                return ResourceManager.GetString("PZD_1220_1", resourceCulture);
            }
        }
        
        public static string PZD_1220_2 {
            get {
                return ResourceManager.GetString("PZD_1220_2", resourceCulture);
            }
        }
        
        public static string PZD_1221_1 {
            get {
                return ResourceManager.GetString("PZD_1221_1", resourceCulture);
            }
        }
        
        public static string PZD_1221_2 {
            get {
                return ResourceManager.GetString("PZD_1221_2", resourceCulture);
            }
        }
        
        public static string PZD_1222_1 {
            get {
                return ResourceManager.GetString("PZD_1222_1", resourceCulture);
            }
        }
        
        public static string PZD_1222_2 {
            get {
                return ResourceManager.GetString("PZD_1222_2", resourceCulture);
            }
        }
        
        public static string PZD_1223_1 {
            get {
                return ResourceManager.GetString("PZD_1223_1", resourceCulture);
            }
        }
        
        public static string PZD_1223_2 {
            get {
                return ResourceManager.GetString("PZD_1223_2", resourceCulture);
            }
        }
        
        public static string PZD_1224_1 {
            get {
                return ResourceManager.GetString("PZD_1224_1", resourceCulture);
            }
        }
        
        public static string PZD_1224_2 {
            get {
                return ResourceManager.GetString("PZD_1224_2", resourceCulture);
            }
        }
        
        public static string PZD_1225_1 {
            get {
                return ResourceManager.GetString("PZD_1225_1", resourceCulture);
            }
        }
        
        public static string PZD_1225_2 {
            get {
                return ResourceManager.GetString("PZD_1225_2", resourceCulture);
            }
        }
        
        public static string PZD_1226_1 {
            get {
                return ResourceManager.GetString("PZD_1226_1", resourceCulture);
            }
        }
        
        public static string PZD_1226_2 {
            get {
                return ResourceManager.GetString("PZD_1226_2", resourceCulture);
            }
        }
        
        public static string PZD_1227_1 {
            get {
                return ResourceManager.GetString("PZD_1227_1", resourceCulture);
            }
        }
        
        public static string PZD_1227_2 {
            get {
                return ResourceManager.GetString("PZD_1227_2", resourceCulture);
            }
        }
        
        public static string PZD_1228_1 {
            get {
                return ResourceManager.GetString("PZD_1228_1", resourceCulture);
            }
        }
        
        public static string PZD_1228_2 {
            get {
                return ResourceManager.GetString("PZD_1228_2", resourceCulture);
            }
        }
        
        public static string PZD_1229_1 {
            get {
                return ResourceManager.GetString("PZD_1229_1", resourceCulture);
            }
        }
        
        public static string PZD_1229_2 {
            get {
                return ResourceManager.GetString("PZD_1229_2", resourceCulture);
            }
        }
        
        public static string PZD_123_1 {
            get {
                return ResourceManager.GetString("PZD_123_1", resourceCulture);
            }
        }
        
        public static string PZD_123_2 {
            get {
                return ResourceManager.GetString("PZD_123_2", resourceCulture);
            }
        }
        
        public static string PZD_1230_1 {
            get {
                return ResourceManager.GetString("PZD_1230_1", resourceCulture);
            }
        }
        
        public static string PZD_1230_2 {
            get {
                return ResourceManager.GetString("PZD_1230_2", resourceCulture);
            }
        }
        
        public static string PZD_1231_1 {
            get {
                return ResourceManager.GetString("PZD_1231_1", resourceCulture);
            }
        }
        
        public static string PZD_1231_2 {
            get {
                return ResourceManager.GetString("PZD_1231_2", resourceCulture);
            }
        }
        
        public static string PZD_1232_1 {
            get {
                return ResourceManager.GetString("PZD_1232_1", resourceCulture);
            }
        }
        
        public static string PZD_1232_2 {
            get {
                return ResourceManager.GetString("PZD_1232_2", resourceCulture);
            }
        }
        
        public static string PZD_1233_1 {
            get {
                return ResourceManager.GetString("PZD_1233_1", resourceCulture);
            }
        }
        
        public static string PZD_1233_2 {
            get {
                return ResourceManager.GetString("PZD_1233_2", resourceCulture);
            }
        }
        
        public static string PZD_1234_1 {
            get {
                return ResourceManager.GetString("PZD_1234_1", resourceCulture);
            }
        }
        
        public static string PZD_1235_1 {
            get {
                return ResourceManager.GetString("PZD_1235_1", resourceCulture);
            }
        }
        
        public static string PZD_1236_1 {
            get {
                return ResourceManager.GetString("PZD_1236_1", resourceCulture);
            }
        }
        
        public static string PZD_1237_1 {
            get {
                return ResourceManager.GetString("PZD_1237_1", resourceCulture);
            }
        }
        
        public static string PZD_1238_1 {
            get {
                return ResourceManager.GetString("PZD_1238_1", resourceCulture);
            }
        }
        
        public static string PZD_1239_1 {
            get {
                return ResourceManager.GetString("PZD_1239_1", resourceCulture);
            }
        }
        
        public static string PZD_124_1 {
            get {
                return ResourceManager.GetString("PZD_124_1", resourceCulture);
            }
        }
        
        public static string PZD_124_2 {
            get {
                return ResourceManager.GetString("PZD_124_2", resourceCulture);
            }
        }
        
        public static string PZD_1240_1 {
            get {
                return ResourceManager.GetString("PZD_1240_1", resourceCulture);
            }
        }
        
        public static string PZD_1241_1 {
            get {
                return ResourceManager.GetString("PZD_1241_1", resourceCulture);
            }
        }
        
        public static string PZD_1242_1 {
            get {
                return ResourceManager.GetString("PZD_1242_1", resourceCulture);
            }
        }
        
        public static string PZD_1242_2 {
            get {
                return ResourceManager.GetString("PZD_1242_2", resourceCulture);
            }
        }
        
        public static string PZD_1243_1 {
            get {
                return ResourceManager.GetString("PZD_1243_1", resourceCulture);
            }
        }
        
        public static string PZD_1243_2 {
            get {
                return ResourceManager.GetString("PZD_1243_2", resourceCulture);
            }
        }
        
        public static string PZD_1244_1 {
            get {
                return ResourceManager.GetString("PZD_1244_1", resourceCulture);
            }
        }
        
        public static string PZD_1244_2 {
            get {
                return ResourceManager.GetString("PZD_1244_2", resourceCulture);
            }
        }
        
        public static string PZD_1245_1 {
            get {
                return ResourceManager.GetString("PZD_1245_1", resourceCulture);
            }
        }
        
        public static string PZD_1245_2 {
            get {
                return ResourceManager.GetString("PZD_1245_2", resourceCulture);
            }
        }
        
        public static string PZD_1246_1 {
            get {
                return ResourceManager.GetString("PZD_1246_1", resourceCulture);
            }
        }
        
        public static string PZD_1246_2 {
            get {
                return ResourceManager.GetString("PZD_1246_2", resourceCulture);
            }
        }
        
        public static string PZD_1247_1 {
            get {
                return ResourceManager.GetString("PZD_1247_1", resourceCulture);
            }
        }
        
        public static string PZD_1247_2 {
            get {
                return ResourceManager.GetString("PZD_1247_2", resourceCulture);
            }
        }
        
        public static string PZD_1248_1 {
            get {
                return ResourceManager.GetString("PZD_1248_1", resourceCulture);
            }
        }
        
        public static string PZD_1248_2 {
            get {
                return ResourceManager.GetString("PZD_1248_2", resourceCulture);
            }
        }
        
        public static string PZD_1249_1 {
            get {
                return ResourceManager.GetString("PZD_1249_1", resourceCulture);
            }
        }
        
        public static string PZD_1249_2 {
            get {
                return ResourceManager.GetString("PZD_1249_2", resourceCulture);
            }
        }
        
        public static string PZD_125_1 {
            get {
                return ResourceManager.GetString("PZD_125_1", resourceCulture);
            }
        }
        
        public static string PZD_125_2 {
            get {
                return ResourceManager.GetString("PZD_125_2", resourceCulture);
            }
        }
        
        public static string PZD_1250_1 {
            get {
                return ResourceManager.GetString("PZD_1250_1", resourceCulture);
            }
        }
        
        public static string PZD_1250_2 {
            get {
                return ResourceManager.GetString("PZD_1250_2", resourceCulture);
            }
        }
        
        public static string PZD_1251_1 {
            get {
                return ResourceManager.GetString("PZD_1251_1", resourceCulture);
            }
        }
        
        public static string PZD_1251_2 {
            get {
                return ResourceManager.GetString("PZD_1251_2", resourceCulture);
            }
        }
        
        public static string PZD_1252_1 {
            get {
                return ResourceManager.GetString("PZD_1252_1", resourceCulture);
            }
        }
        
        public static string PZD_1252_2 {
            get {
                return ResourceManager.GetString("PZD_1252_2", resourceCulture);
            }
        }
        
        public static string PZD_1253_1 {
            get {
                return ResourceManager.GetString("PZD_1253_1", resourceCulture);
            }
        }
        
        public static string PZD_1253_2 {
            get {
                return ResourceManager.GetString("PZD_1253_2", resourceCulture);
            }
        }
        
        public static string PZD_1254_1 {
            get {
                return ResourceManager.GetString("PZD_1254_1", resourceCulture);
            }
        }
        
        public static string PZD_1254_2 {
            get {
                return ResourceManager.GetString("PZD_1254_2", resourceCulture);
            }
        }
        
        public static string PZD_1255_1 {
            get {
                return ResourceManager.GetString("PZD_1255_1", resourceCulture);
            }
        }
        
        public static string PZD_1255_2 {
            get {
                return ResourceManager.GetString("PZD_1255_2", resourceCulture);
            }
        }
        
        public static string PZD_1256_1 {
            get {
                return ResourceManager.GetString("PZD_1256_1", resourceCulture);
            }
        }
        
        public static string PZD_1256_2 {
            get {
                return ResourceManager.GetString("PZD_1256_2", resourceCulture);
            }
        }
        
        public static string PZD_1257_1 {
            get {
                return ResourceManager.GetString("PZD_1257_1", resourceCulture);
            }
        }
        
        public static string PZD_1257_2 {
            get {
                return ResourceManager.GetString("PZD_1257_2", resourceCulture);
            }
        }
        
        public static string PZD_1258_1 {
            get {
                return ResourceManager.GetString("PZD_1258_1", resourceCulture);
            }
        }
        
        public static string PZD_1258_2 {
            get {
                return ResourceManager.GetString("PZD_1258_2", resourceCulture);
            }
        }
        
        public static string PZD_1259_1 {
            get {
                return ResourceManager.GetString("PZD_1259_1", resourceCulture);
            }
        }
        
        public static string PZD_1259_2 {
            get {
                return ResourceManager.GetString("PZD_1259_2", resourceCulture);
            }
        }
        
        public static string PZD_126_1 {
            get {
                return ResourceManager.GetString("PZD_126_1", resourceCulture);
            }
        }
        
        public static string PZD_126_2 {
            get {
                return ResourceManager.GetString("PZD_126_2", resourceCulture);
            }
        }
        
        public static string PZD_1260_1 {
            get {
                return ResourceManager.GetString("PZD_1260_1", resourceCulture);
            }
        }
        
        public static string PZD_1260_2 {
            get {
                return ResourceManager.GetString("PZD_1260_2", resourceCulture);
            }
        }
        
        public static string PZD_1261_1 {
            get {
                return ResourceManager.GetString("PZD_1261_1", resourceCulture);
            }
        }
        
        public static string PZD_1261_2 {
            get {
                return ResourceManager.GetString("PZD_1261_2", resourceCulture);
            }
        }
        
        public static string PZD_1262_1 {
            get {
                return ResourceManager.GetString("PZD_1262_1", resourceCulture);
            }
        }
        
        public static string PZD_1262_2 {
            get {
                return ResourceManager.GetString("PZD_1262_2", resourceCulture);
            }
        }
        
        public static string PZD_1263_1 {
            get {
                return ResourceManager.GetString("PZD_1263_1", resourceCulture);
            }
        }
        
        public static string PZD_1263_2 {
            get {
                return ResourceManager.GetString("PZD_1263_2", resourceCulture);
            }
        }
        
        public static string PZD_1264_1 {
            get {
                return ResourceManager.GetString("PZD_1264_1", resourceCulture);
            }
        }
        
        public static string PZD_1264_2 {
            get {
                return ResourceManager.GetString("PZD_1264_2", resourceCulture);
            }
        }
        
        public static string PZD_1265_1 {
            get {
                return ResourceManager.GetString("PZD_1265_1", resourceCulture);
            }
        }
        
        public static string PZD_1265_2 {
            get {
                return ResourceManager.GetString("PZD_1265_2", resourceCulture);
            }
        }
        
        public static string PZD_1266_1 {
            get {
                return ResourceManager.GetString("PZD_1266_1", resourceCulture);
            }
        }
        
        public static string PZD_1266_2 {
            get {
                return ResourceManager.GetString("PZD_1266_2", resourceCulture);
            }
        }
        
        public static string PZD_1267_1 {
            get {
                return ResourceManager.GetString("PZD_1267_1", resourceCulture);
            }
        }
        
        public static string PZD_1268_1 {
            get {
                return ResourceManager.GetString("PZD_1268_1", resourceCulture);
            }
        }
        
        public static string PZD_1268_2 {
            get {
                return ResourceManager.GetString("PZD_1268_2", resourceCulture);
            }
        }
        
        public static string PZD_1269_1 {
            get {
                return ResourceManager.GetString("PZD_1269_1", resourceCulture);
            }
        }
        
        public static string PZD_1269_2 {
            get {
                return ResourceManager.GetString("PZD_1269_2", resourceCulture);
            }
        }
        
        public static string PZD_127_1 {
            get {
                return ResourceManager.GetString("PZD_127_1", resourceCulture);
            }
        }
        
        public static string PZD_127_2 {
            get {
                return ResourceManager.GetString("PZD_127_2", resourceCulture);
            }
        }
        
        public static string PZD_1270_1 {
            get {
                return ResourceManager.GetString("PZD_1270_1", resourceCulture);
            }
        }
        
        public static string PZD_1270_2 {
            get {
                return ResourceManager.GetString("PZD_1270_2", resourceCulture);
            }
        }
        
        public static string PZD_1271_1 {
            get {
                return ResourceManager.GetString("PZD_1271_1", resourceCulture);
            }
        }
        
        public static string PZD_1272_1 {
            get {
                return ResourceManager.GetString("PZD_1272_1", resourceCulture);
            }
        }
        
        public static string PZD_1273_1 {
            get {
                return ResourceManager.GetString("PZD_1273_1", resourceCulture);
            }
        }
        
        public static string PZD_1274_1 {
            get {
                return ResourceManager.GetString("PZD_1274_1", resourceCulture);
            }
        }
        
        public static string PZD_1275_1 {
            get {
                return ResourceManager.GetString("PZD_1275_1", resourceCulture);
            }
        }
        
        public static string PZD_1276_1 {
            get {
                return ResourceManager.GetString("PZD_1276_1", resourceCulture);
            }
        }
        
        public static string PZD_1277_1 {
            get {
                return ResourceManager.GetString("PZD_1277_1", resourceCulture);
            }
        }
        
        public static string PZD_1278_1 {
            get {
                return ResourceManager.GetString("PZD_1278_1", resourceCulture);
            }
        }
        
        public static string PZD_1279_1 {
            get {
                return ResourceManager.GetString("PZD_1279_1", resourceCulture);
            }
        }
        
        public static string PZD_128_1 {
            get {
                return ResourceManager.GetString("PZD_128_1", resourceCulture);
            }
        }
        
        public static string PZD_128_2 {
            get {
                return ResourceManager.GetString("PZD_128_2", resourceCulture);
            }
        }
        
        public static string PZD_1280_1 {
            get {
                return ResourceManager.GetString("PZD_1280_1", resourceCulture);
            }
        }
        
        public static string PZD_1281_1 {
            get {
                return ResourceManager.GetString("PZD_1281_1", resourceCulture);
            }
        }
        
        public static string PZD_1282_1 {
            get {
                return ResourceManager.GetString("PZD_1282_1", resourceCulture);
            }
        }
        
        public static string PZD_1283_1 {
            get {
                return ResourceManager.GetString("PZD_1283_1", resourceCulture);
            }
        }
        
        public static string PZD_1284_1 {
            get {
                return ResourceManager.GetString("PZD_1284_1", resourceCulture);
            }
        }
        
        public static string PZD_1285_1 {
            get {
                return ResourceManager.GetString("PZD_1285_1", resourceCulture);
            }
        }
        
        public static string PZD_1286_1 {
            get {
                return ResourceManager.GetString("PZD_1286_1", resourceCulture);
            }
        }
        
        public static string PZD_1287_1 {
            get {
                return ResourceManager.GetString("PZD_1287_1", resourceCulture);
            }
        }
        
        public static string PZD_1288_1 {
            get {
                return ResourceManager.GetString("PZD_1288_1", resourceCulture);
            }
        }
        
        public static string PZD_1289_1 {
            get {
                return ResourceManager.GetString("PZD_1289_1", resourceCulture);
            }
        }
        
        public static string PZD_129_1 {
            get {
                return ResourceManager.GetString("PZD_129_1", resourceCulture);
            }
        }
        
        public static string PZD_129_2 {
            get {
                return ResourceManager.GetString("PZD_129_2", resourceCulture);
            }
        }
        
        public static string PZD_1290_1 {
            get {
                return ResourceManager.GetString("PZD_1290_1", resourceCulture);
            }
        }
        
        public static string PZD_1291_1 {
            get {
                return ResourceManager.GetString("PZD_1291_1", resourceCulture);
            }
        }
        
        public static string PZD_1292_1 {
            get {
                return ResourceManager.GetString("PZD_1292_1", resourceCulture);
            }
        }
        
        public static string PZD_1293_1 {
            get {
                return ResourceManager.GetString("PZD_1293_1", resourceCulture);
            }
        }
        
        public static string PZD_1294_1 {
            get {
                return ResourceManager.GetString("PZD_1294_1", resourceCulture);
            }
        }
        
        public static string PZD_1295_1 {
            get {
                return ResourceManager.GetString("PZD_1295_1", resourceCulture);
            }
        }
    }
}
