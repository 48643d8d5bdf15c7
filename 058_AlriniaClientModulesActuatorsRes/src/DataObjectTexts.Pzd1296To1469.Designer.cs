namespace Alrinia.Client.Modules.ActuatorsResources.Common.Logic.Base.Texts {
    public partial class DataObjectTexts {

		public static string PZD_1296_1 {
			get {
				return ResourceManager.GetString("PZD_1296_1", resourceCulture);
			}
		}

		public static string PZD_1297_1 {
			get {
				return ResourceManager.GetString("PZD_1297_1", resourceCulture);
			}
		}

		public static string PZD_1298_1 {
			get {
				return ResourceManager.GetString("PZD_1298_1", resourceCulture);
			}
		}

		public static string PZD_1299_1 {
			get {
				return ResourceManager.GetString("PZD_1299_1", resourceCulture);
			}
		}
        
        public static string PZD_13_1 {
            get {
                return ResourceManager.GetString("PZD_13_1", resourceCulture);
            }
        }
        
        public static string PZD_13_2 {
            get {
                return ResourceManager.GetString("PZD_13_2", resourceCulture);
            }
        }
        
        public static string PZD_130_1 {
            get {
                return ResourceManager.GetString("PZD_130_1", resourceCulture);
            }
        }
        
        public static string PZD_130_2 {
            get {
                return ResourceManager.GetString("PZD_130_2", resourceCulture);
            }
        }

		public static string PZD_1300_1 {
			get {
				return ResourceManager.GetString("PZD_1300_1", resourceCulture);
			}
		}

		public static string PZD_1301_1 {
			get {
				return ResourceManager.GetString("PZD_1301_1", resourceCulture);
			}
		}

		public static string PZD_1302_1 {
			get {
				return ResourceManager.GetString("PZD_1302_1", resourceCulture);
			}
		}

		public static string PZD_1303_1 {
			get {
				return ResourceManager.GetString("PZD_1303_1", resourceCulture);
			}
		}

		public static string PZD_1304_1 {
			get {
				return ResourceManager.GetString("PZD_1304_1", resourceCulture);
			}
		}

		public static string PZD_1305_1 {
			get {
				return ResourceManager.GetString("PZD_1305_1", resourceCulture);
			}
		}

		public static string PZD_1306_1 {
			get {
				return ResourceManager.GetString("PZD_1306_1", resourceCulture);
			}
		}

		public static string PZD_1307_1 {
			get {
				return ResourceManager.GetString("PZD_1307_1", resourceCulture);
			}
		}
        
        public static string PZD_1308_1 {
            get {
                return ResourceManager.GetString("PZD_1308_1", resourceCulture);
            }
        }
        
        public static string PZD_1308_2 {
            get {
                return ResourceManager.GetString("PZD_1308_2", resourceCulture);
            }
        }
        
        public static string PZD_1309_1 {
            get {
                return ResourceManager.GetString("PZD_1309_1", resourceCulture);
            }
        }
        
        public static string PZD_1309_2 {
            get {
                return ResourceManager.GetString("PZD_1309_2", resourceCulture);
            }
        }

		public static string PZD_131_1 {
			get {
				return ResourceManager.GetString("PZD_131_1", resourceCulture);
			}
		}

		public static string PZD_131_2 {
			get {
				return ResourceManager.GetString("PZD_131_2", resourceCulture);
			}
		}

		public static string PZD_1310_1 {
			get {
				return ResourceManager.GetString("PZD_1310_1", resourceCulture);
			}
		}

		public static string PZD_1311_1 {
			get {
				return ResourceManager.GetString("PZD_1311_1", resourceCulture);
			}
		}

		public static string PZD_1312_1 {
			get {
				return ResourceManager.GetString("PZD_1312_1", resourceCulture);
			}
		}

		public static string PZD_1312_2 {
			get {
				return ResourceManager.GetString("PZD_1312_2", resourceCulture);
			}
		}

		public static string PZD_1313_1 {
			get {
				return ResourceManager.GetString("PZD_1313_1", resourceCulture);
			}
		}

		public static string PZD_1313_2 {
			get {
				return ResourceManager.GetString("PZD_1313_2", resourceCulture);
			}
		}

		public static string PZD_1314_1 {
			get {
				return ResourceManager.GetString("PZD_1314_1", resourceCulture);
			}
		}

		public static string PZD_1314_2 {
			get {
				return ResourceManager.GetString("PZD_1314_2", resourceCulture);
			}
		}

		public static string PZD_1315_1 {
			get {
				return ResourceManager.GetString("PZD_1315_1", resourceCulture);
			}
		}

		public static string PZD_1316_1 {
			get {
				return ResourceManager.GetString("PZD_1316_1", resourceCulture);
			}
		}

		public static string PZD_1317_1 {
			get {
				return ResourceManager.GetString("PZD_1317_1", resourceCulture);
			}
		}

		public static string PZD_1317_2 {
			get {
				return ResourceManager.GetString("PZD_1317_2", resourceCulture);
			}
		}

        public static string PZD_1319_1 {
            get {
                return ResourceManager.GetString("PZD_1319_1", resourceCulture);
            }
        }

		public static string PZD_132_1 {
			get {
				return ResourceManager.GetString("PZD_132_1", resourceCulture);
			}
		}

		public static string PZD_132_2 {
			get {
				return ResourceManager.GetString("PZD_132_2", resourceCulture);
			}
		}

		public static string PZD_1320_1 {
			get {
				return ResourceManager.GetString("PZD_1320_1", resourceCulture);
			}
		}

		public static string PZD_1321_1 {
			get {
				return ResourceManager.GetString("PZD_1321_1", resourceCulture);
			}
		}

		public static string PZD_1322_1 {
			get {
				return ResourceManager.GetString("PZD_1322_1", resourceCulture);
			}
		}

		public static string PZD_1323_1 {
			get {
				return ResourceManager.GetString("PZD_1323_1", resourceCulture);
			}
		}

		public static string PZD_1324_1 {
			get {
				return ResourceManager.GetString("PZD_1324_1", resourceCulture);
			}
		}

		public static string PZD_1325_1 {
			get {
				return ResourceManager.GetString("PZD_1325_1", resourceCulture);
			}
		}

		public static string PZD_1325_2 {
			get {
				return ResourceManager.GetString("PZD_1325_2", resourceCulture);
			}
		}

		public static string PZD_1326_1 {
			get {
				return ResourceManager.GetString("PZD_1326_1", resourceCulture);
			}
		}

		public static string PZD_1327_1 {
			get {
				return ResourceManager.GetString("PZD_1327_1", resourceCulture);
			}
		}

		public static string PZD_1328_1 {
			get {
				return ResourceManager.GetString("PZD_1328_1", resourceCulture);
			}
		}

		public static string PZD_1329_1 {
			get {
				return ResourceManager.GetString("PZD_1329_1", resourceCulture);
			}
		}

		public static string PZD_1329_2 {
			get {
				return ResourceManager.GetString("PZD_1329_2", resourceCulture);
			}
		}

		public static string PZD_133_1 {
			get {
				return ResourceManager.GetString("PZD_133_1", resourceCulture);
			}
		}

		public static string PZD_133_2 {
			get {
				return ResourceManager.GetString("PZD_133_2", resourceCulture);
			}
		}

		public static string PZD_1330_1 {
			get {
				return ResourceManager.GetString("PZD_1330_1", resourceCulture);
			}
		}

		public static string PZD_1330_2 {
			get {
				return ResourceManager.GetString("PZD_1330_2", resourceCulture);
			}
		}

		public static string PZD_1331_1 {
			get {
				return ResourceManager.GetString("PZD_1331_1", resourceCulture);
			}
		}

		public static string PZD_1332_1 {
			get {
				return ResourceManager.GetString("PZD_1332_1", resourceCulture);
			}
		}

		public static string PZD_1333_1 {
			get {
				return ResourceManager.GetString("PZD_1333_1", resourceCulture);
			}
		}

		public static string PZD_1334_1 {
			get {
				return ResourceManager.GetString("PZD_1334_1", resourceCulture);
			}
		}

		public static string PZD_1335_1 {
			get {
				return ResourceManager.GetString("PZD_1335_1", resourceCulture);
			}
		}

		public static string PZD_1336_1 {
			get {
				return ResourceManager.GetString("PZD_1336_1", resourceCulture);
			}
		}

		public static string PZD_1337_1 {
			get {
				return ResourceManager.GetString("PZD_1337_1", resourceCulture);
			}
		}

		public static string PZD_1338_1 {
			get {
				return ResourceManager.GetString("PZD_1338_1", resourceCulture);
			}
		}

		public static string PZD_1338_2 {
			get {
				return ResourceManager.GetString("PZD_1338_2", resourceCulture);
			}
		}

		public static string PZD_1339_1 {
			get {
				return ResourceManager.GetString("PZD_1339_1", resourceCulture);
			}
		}

		public static string PZD_134_1 {
			get {
				return ResourceManager.GetString("PZD_134_1", resourceCulture);
			}
		}

		public static string PZD_134_2 {
			get {
				return ResourceManager.GetString("PZD_134_2", resourceCulture);
			}
		}

		public static string PZD_1340_1 {
			get {
				return ResourceManager.GetString("PZD_1340_1", resourceCulture);
			}
		}

		public static string PZD_1341_1 {
			get {
				return ResourceManager.GetString("PZD_1341_1", resourceCulture);
			}
		}

		public static string PZD_1342_1 {
			get {
				return ResourceManager.GetString("PZD_1342_1", resourceCulture);
			}
		}

		public static string PZD_1343_1 {
			get {
				return ResourceManager.GetString("PZD_1343_1", resourceCulture);
			}
		}

		public static string PZD_1343_2 {
			get {
				return ResourceManager.GetString("PZD_1343_2", resourceCulture);
			}
		}

		public static string PZD_1344_1 {
			get {
				return ResourceManager.GetString("PZD_1344_1", resourceCulture);
			}
		}

		public static string PZD_1345_1 {
			get {
				return ResourceManager.GetString("PZD_1345_1", resourceCulture);
			}
		}

		public static string PZD_1346_1 {
			get {
				return ResourceManager.GetString("PZD_1346_1", resourceCulture);
			}
		}

		public static string PZD_1347_1 {
			get {
				return ResourceManager.GetString("PZD_1347_1", resourceCulture);
			}
		}

		public static string PZD_1348_1 {
			get {
				return ResourceManager.GetString("PZD_1348_1", resourceCulture);
			}
		}

		public static string PZD_1349_1 {
			get {
				return ResourceManager.GetString("PZD_1349_1", resourceCulture);
			}
		}

		public static string PZD_135_1 {
			get {
				return ResourceManager.GetString("PZD_135_1", resourceCulture);
			}
		}

		public static string PZD_135_2 {
			get {
				return ResourceManager.GetString("PZD_135_2", resourceCulture);
			}
		}

		public static string PZD_1350_1 {
			get {
				return ResourceManager.GetString("PZD_1350_1", resourceCulture);
			}
		}

		public static string PZD_1351_1 {
			get {
				return ResourceManager.GetString("PZD_1351_1", resourceCulture);
			}
		}

		public static string PZD_1352_1 {
			get {
				return ResourceManager.GetString("PZD_1352_1", resourceCulture);
			}
		}

		public static string PZD_1353_1 {
			get {
				return ResourceManager.GetString("PZD_1353_1", resourceCulture);
			}
		}

		public static string PZD_1354_1 {
			get {
				return ResourceManager.GetString("PZD_1354_1", resourceCulture);
			}
		}

		public static string PZD_1355_1 {
			get {
				return ResourceManager.GetString("PZD_1355_1", resourceCulture);
			}
		}

		public static string PZD_1356_1 {
			get {
				return ResourceManager.GetString("PZD_1356_1", resourceCulture);
			}
		}

		public static string PZD_1357_1 {
			get {
				return ResourceManager.GetString("PZD_1357_1", resourceCulture);
			}
		}

		public static string PZD_1358_1 {
			get {
				return ResourceManager.GetString("PZD_1358_1", resourceCulture);
			}
		}

		public static string PZD_1359_1 {
			get {
				return ResourceManager.GetString("PZD_1359_1", resourceCulture);
			}
		}

		public static string PZD_136_1 {
			get {
				return ResourceManager.GetString("PZD_136_1", resourceCulture);
			}
		}

		public static string PZD_136_2 {
			get {
				return ResourceManager.GetString("PZD_136_2", resourceCulture);
			}
		}

		public static string PZD_1360_1 {
			get {
				return ResourceManager.GetString("PZD_1360_1", resourceCulture);
			}
		}

		public static string PZD_1361_1 {
			get {
				return ResourceManager.GetString("PZD_1361_1", resourceCulture);
			}
		}

		public static string PZD_1362_1 {
			get {
				return ResourceManager.GetString("PZD_1362_1", resourceCulture);
			}
		}

		public static string PZD_1363_1 {
			get {
				return ResourceManager.GetString("PZD_1363_1", resourceCulture);
			}
		}

		public static string PZD_1364_1 {
			get {
				return ResourceManager.GetString("PZD_1364_1", resourceCulture);
			}
		}

		public static string PZD_1365_1 {
			get {
				return ResourceManager.GetString("PZD_1365_1", resourceCulture);
			}
		}

		public static string PZD_1365_2 {
			get {
				return ResourceManager.GetString("PZD_1365_2", resourceCulture);
			}
		}

		public static string PZD_1366_1 {
			get {
				return ResourceManager.GetString("PZD_1366_1", resourceCulture);
			}
		}

		public static string PZD_1367_1 {
			get {
				return ResourceManager.GetString("PZD_1367_1", resourceCulture);
			}
		}

		public static string PZD_1368_1 {
			get {
				return ResourceManager.GetString("PZD_1368_1", resourceCulture);
			}
		}

		public static string PZD_1369_1 {
			get {
				return ResourceManager.GetString("PZD_1369_1", resourceCulture);
			}
		}

		public static string PZD_1370_1 {
			get {
				return ResourceManager.GetString("PZD_1370_1", resourceCulture);
			}
		}

		public static string PZD_1370_2 {
			get {
				return ResourceManager.GetString("PZD_1370_2", resourceCulture);
			}
		}

		public static string PZD_1371_1 {
			get {
				return ResourceManager.GetString("PZD_1371_1", resourceCulture);
			}
		}

		public static string PZD_1371_2 {
			get {
				return ResourceManager.GetString("PZD_1371_2", resourceCulture);
			}
		}

		public static string PZD_1372_1 {
			get {
				return ResourceManager.GetString("PZD_1372_1", resourceCulture);
			}
		}

		public static string PZD_1373_1 {
			get {
				return ResourceManager.GetString("PZD_1373_1", resourceCulture);
			}
		}

		public static string PZD_1374_1 {
			get {
				return ResourceManager.GetString("PZD_1374_1", resourceCulture);
			}
		}

		public static string PZD_1375_1 {
			get {
				return ResourceManager.GetString("PZD_1375_1", resourceCulture);
			}
		}

		public static string PZD_1376_1 {
			get {
				return ResourceManager.GetString("PZD_1376_1", resourceCulture);
			}
		}

		public static string PZD_1377_1 {
			get {
				return ResourceManager.GetString("PZD_1377_1", resourceCulture);
			}
		}

		public static string PZD_1377_2 {
			get {
				return ResourceManager.GetString("PZD_1377_2", resourceCulture);
			}
		}

		public static string PZD_1378_1 {
			get {
				return ResourceManager.GetString("PZD_1378_1", resourceCulture);
			}
		}

		public static string PZD_1378_2 {
			get {
				return ResourceManager.GetString("PZD_1378_2", resourceCulture);
			}
		}

		public static string PZD_1379_1 {
			get {
				return ResourceManager.GetString("PZD_1379_1", resourceCulture);
			}
		}

		public static string PZD_138_1 {
			get {
				return ResourceManager.GetString("PZD_138_1", resourceCulture);
			}
		}

		public static string PZD_138_2 {
			get {
				return ResourceManager.GetString("PZD_138_2", resourceCulture);
			}
		}

		public static string PZD_1380_1 {
			get {
				return ResourceManager.GetString("PZD_1380_1", resourceCulture);
			}
		}

		public static string PZD_1381_1 {
			get {
				return ResourceManager.GetString("PZD_1381_1", resourceCulture);
			}
		}

		public static string PZD_1382_1 {
			get {
				return ResourceManager.GetString("PZD_1382_1", resourceCulture);
			}
		}

		public static string PZD_1383_1 {
			get {
				return ResourceManager.GetString("PZD_1383_1", resourceCulture);
			}
		}

		public static string PZD_1384_1 {
			get {
				return ResourceManager.GetString("PZD_1384_1", resourceCulture);
			}
		}

		public static string PZD_1385_1 {
			get {
				return ResourceManager.GetString("PZD_1385_1", resourceCulture);
			}
		}

		public static string PZD_1386_1 {
			get {
				return ResourceManager.GetString("PZD_1386_1", resourceCulture);
			}
		}

		public static string PZD_1387_1 {
			get {
				return ResourceManager.GetString("PZD_1387_1", resourceCulture);
			}
		}

		public static string PZD_1388_1 {
			get {
				return ResourceManager.GetString("PZD_1388_1", resourceCulture);
			}
		}

		public static string PZD_1389_1 {
			get {
				return ResourceManager.GetString("PZD_1389_1", resourceCulture);
			}
		}

		public static string PZD_139_1 {
			get {
				return ResourceManager.GetString("PZD_139_1", resourceCulture);
			}
		}

		public static string PZD_139_2 {
			get {
				return ResourceManager.GetString("PZD_139_2", resourceCulture);
			}
		}

		public static string PZD_1390_1 {
			get {
				return ResourceManager.GetString("PZD_1390_1", resourceCulture);
			}
		}

		public static string PZD_1391_1 {
			get {
				return ResourceManager.GetString("PZD_1391_1", resourceCulture);
			}
		}

		public static string PZD_1392_1 {
			get {
				return ResourceManager.GetString("PZD_1392_1", resourceCulture);
			}
		}

		public static string PZD_1393_1 {
			get {
				return ResourceManager.GetString("PZD_1393_1", resourceCulture);
			}
		}

		public static string PZD_1394_1 {
			get {
				return ResourceManager.GetString("PZD_1394_1", resourceCulture);
			}
		}

		public static string PZD_1395_1 {
			get {
				return ResourceManager.GetString("PZD_1395_1", resourceCulture);
			}
		}

		public static string PZD_1396_1 {
			get {
				return ResourceManager.GetString("PZD_1396_1", resourceCulture);
			}
		}

		public static string PZD_1397_1 {
			get {
				return ResourceManager.GetString("PZD_1397_1", resourceCulture);
			}
		}

		public static string PZD_1398_1 {
			get {
				return ResourceManager.GetString("PZD_1398_1", resourceCulture);
			}
		}

		public static string PZD_1399_1 {
			get {
				return ResourceManager.GetString("PZD_1399_1", resourceCulture);
			}
		}

		public static string PZD_140_1 {
			get {
				return ResourceManager.GetString("PZD_140_1", resourceCulture);
			}
		}

		public static string PZD_140_2 {
			get {
				return ResourceManager.GetString("PZD_140_2", resourceCulture);
			}
		}

		public static string PZD_1400_1 {
			get {
				return ResourceManager.GetString("PZD_1400_1", resourceCulture);
			}
		}

		public static string PZD_1401_1 {
			get {
				return ResourceManager.GetString("PZD_1401_1", resourceCulture);
			}
		}

		public static string PZD_1402_1 {
			get {
				return ResourceManager.GetString("PZD_1402_1", resourceCulture);
			}
		}

		public static string PZD_1403_1 {
			get {
				return ResourceManager.GetString("PZD_1403_1", resourceCulture);
			}
		}

		public static string PZD_1403_2 {
			get {
				return ResourceManager.GetString("PZD_1403_2", resourceCulture);
			}
		}

		public static string PZD_1404_1 {
			get {
				return ResourceManager.GetString("PZD_1404_1", resourceCulture);
			}
		}

		public static string PZD_1405_1 {
			get {
				return ResourceManager.GetString("PZD_1405_1", resourceCulture);
			}
		}

		public static string PZD_1406_1 {
			get {
				return ResourceManager.GetString("PZD_1406_1", resourceCulture);
			}
		}

		public static string PZD_1407_1 {
			get {
				return ResourceManager.GetString("PZD_1407_1", resourceCulture);
			}
		}

		public static string PZD_1408_1 {
			get {
				return ResourceManager.GetString("PZD_1408_1", resourceCulture);
			}
		}

		public static string PZD_1409_1 {
			get {
				return ResourceManager.GetString("PZD_1409_1", resourceCulture);
			}
		}

		public static string PZD_1410_1 {
			get {
				return ResourceManager.GetString("PZD_1410_1", resourceCulture);
			}
		}

		public static string PZD_1411_1 {
			get {
				return ResourceManager.GetString("PZD_1411_1", resourceCulture);
			}
		}

		public static string PZD_1412_1 {
			get {
				return ResourceManager.GetString("PZD_1412_1", resourceCulture);
			}
		}

		public static string PZD_1413_1 {
			get {
				return ResourceManager.GetString("PZD_1413_1", resourceCulture);
			}
		}

		public static string PZD_1413_2 {
			get {
				return ResourceManager.GetString("PZD_1413_2", resourceCulture);
			}
		}

		public static string PZD_1414_1 {
			get {
				return ResourceManager.GetString("PZD_1414_1", resourceCulture);
			}
		}

		public static string PZD_1415_1 {
			get {
				return ResourceManager.GetString("PZD_1415_1", resourceCulture);
			}
		}

		public static string PZD_1416_1 {
			get {
				return ResourceManager.GetString("PZD_1416_1", resourceCulture);
			}
		}

		public static string PZD_1417_1 {
			get {
				return ResourceManager.GetString("PZD_1417_1", resourceCulture);
			}
		}

		public static string PZD_1418_1 {
			get {
				return ResourceManager.GetString("PZD_1418_1", resourceCulture);
			}
		}

		public static string PZD_1418_2 {
			get {
				return ResourceManager.GetString("PZD_1418_2", resourceCulture);
			}
		}

		public static string PZD_1419_1 {
			get {
				return ResourceManager.GetString("PZD_1419_1", resourceCulture);
			}
		}

		public static string PZD_1420_1 {
			get {
				return ResourceManager.GetString("PZD_1420_1", resourceCulture);
			}
		}

		public static string PZD_1420_2 {
			get {
				return ResourceManager.GetString("PZD_1420_2", resourceCulture);
			}
		}

		public static string PZD_1421_1 {
			get {
				return ResourceManager.GetString("PZD_1421_1", resourceCulture);
			}
		}

		public static string PZD_1422_1 {
			get {
				return ResourceManager.GetString("PZD_1422_1", resourceCulture);
			}
		}

		public static string PZD_1423_1 {
			get {
				return ResourceManager.GetString("PZD_1423_1", resourceCulture);
			}
		}

		public static string PZD_1424_1 {
			get {
				return ResourceManager.GetString("PZD_1424_1", resourceCulture);
			}
		}

		public static string PZD_1425_1 {
			get {
				return ResourceManager.GetString("PZD_1425_1", resourceCulture);
			}
		}

		public static string PZD_1426_1 {
			get {
				return ResourceManager.GetString("PZD_1426_1", resourceCulture);
			}
		}

		public static string PZD_1427_1 {
			get {
				return ResourceManager.GetString("PZD_1427_1", resourceCulture);
			}
		}

		public static string PZD_1428_1 {
			get {
				return ResourceManager.GetString("PZD_1428_1", resourceCulture);
			}
		}

		public static string PZD_1429_1 {
			get {
				return ResourceManager.GetString("PZD_1429_1", resourceCulture);
			}
		}

		public static string PZD_1430_1 {
			get {
				return ResourceManager.GetString("PZD_1430_1", resourceCulture);
			}
		}

		public static string PZD_1430_2 {
			get {
				return ResourceManager.GetString("PZD_1430_2", resourceCulture);
			}
		}

		public static string PZD_1432_1 {
			get {
				return ResourceManager.GetString("PZD_1432_1", resourceCulture);
			}
		}

		public static string PZD_1434_1 {
			get {
				return ResourceManager.GetString("PZD_1434_1", resourceCulture);
			}
		}

		public static string PZD_1435_1 {
			get {
				return ResourceManager.GetString("PZD_1435_1", resourceCulture);
			}
		}

		public static string PZD_1436_1 {
			get {
				return ResourceManager.GetString("PZD_1436_1", resourceCulture);
			}
		}

		public static string PZD_1437_1 {
			get {
				return ResourceManager.GetString("PZD_1437_1", resourceCulture);
			}
		}

		public static string PZD_1438_1 {
			get {
				return ResourceManager.GetString("PZD_1438_1", resourceCulture);
			}
		}

		public static string PZD_1439_1 {
			get {
				return ResourceManager.GetString("PZD_1439_1", resourceCulture);
			}
		}

		public static string PZD_144_1 {
			get {
				return ResourceManager.GetString("PZD_144_1", resourceCulture);
			}
		}

		public static string PZD_144_2 {
			get {
				return ResourceManager.GetString("PZD_144_2", resourceCulture);
			}
		}

		public static string PZD_1440_1 {
			get {
				return ResourceManager.GetString("PZD_1440_1", resourceCulture);
			}
		}

		public static string PZD_1441_1 {
			get {
				return ResourceManager.GetString("PZD_1441_1", resourceCulture);
			}
		}

		public static string PZD_1442_1 {
			get {
				return ResourceManager.GetString("PZD_1442_1", resourceCulture);
			}
		}

		public static string PZD_1443_1 {
			get {
				return ResourceManager.GetString("PZD_1443_1", resourceCulture);
			}
		}

		public static string PZD_1443_2 {
			get {
				return ResourceManager.GetString("PZD_1443_2", resourceCulture);
			}
		}

		public static string PZD_1444_1 {
			get {
				return ResourceManager.GetString("PZD_1444_1", resourceCulture);
			}
		}

		public static string PZD_1446_1 {
			get {
				return ResourceManager.GetString("PZD_1446_1", resourceCulture);
			}
		}

		public static string PZD_1446_2 {
			get {
				return ResourceManager.GetString("PZD_1446_2", resourceCulture);
			}
		}

		public static string PZD_1447_1 {
			get {
				return ResourceManager.GetString("PZD_1447_1", resourceCulture);
			}
		}

		public static string PZD_1447_2 {
			get {
				return ResourceManager.GetString("PZD_1447_2", resourceCulture);
			}
		}

		public static string PZD_1448_1 {
			get {
				return ResourceManager.GetString("PZD_1448_1", resourceCulture);
			}
		}

		public static string PZD_1448_2 {
			get {
				return ResourceManager.GetString("PZD_1448_2", resourceCulture);
			}
		}

		public static string PZD_1449_1 {
			get {
				return ResourceManager.GetString("PZD_1449_1", resourceCulture);
			}
		}

		public static string PZD_1449_2 {
			get {
				return ResourceManager.GetString("PZD_1449_2", resourceCulture);
			}
		}

		public static string PZD_145_1 {
			get {
				return ResourceManager.GetString("PZD_145_1", resourceCulture);
			}
		}

		public static string PZD_145_2 {
			get {
				return ResourceManager.GetString("PZD_145_2", resourceCulture);
			}
		}

		public static string PZD_1450_1 {
			get {
				return ResourceManager.GetString("PZD_1450_1", resourceCulture);
			}
		}

		public static string PZD_1450_2 {
			get {
				return ResourceManager.GetString("PZD_1450_2", resourceCulture);
			}
		}

		public static string PZD_1451_1 {
			get {
				return ResourceManager.GetString("PZD_1451_1", resourceCulture);
			}
		}

		public static string PZD_1451_2 {
			get {
				return ResourceManager.GetString("PZD_1451_2", resourceCulture);
			}
		}

		public static string PZD_1452_1 {
			get {
				return ResourceManager.GetString("PZD_1452_1", resourceCulture);
			}
		}

		public static string PZD_1452_2 {
			get {
				return ResourceManager.GetString("PZD_1452_2", resourceCulture);
			}
		}

		public static string PZD_1453_1 {
			get {
				return ResourceManager.GetString("PZD_1453_1", resourceCulture);
			}
		}

		public static string PZD_1453_2 {
			get {
				return ResourceManager.GetString("PZD_1453_2", resourceCulture);
			}
		}

		public static string PZD_1454_1 {
			get {
				return ResourceManager.GetString("PZD_1454_1", resourceCulture);
			}
		}

		public static string PZD_1454_2 {
			get {
				return ResourceManager.GetString("PZD_1454_2", resourceCulture);
			}
		}

		public static string PZD_1455_1 {
			get {
				return ResourceManager.GetString("PZD_1455_1", resourceCulture);
			}
		}

		public static string PZD_1456_1 {
			get {
				return ResourceManager.GetString("PZD_1456_1", resourceCulture);
			}
		}

		public static string PZD_1456_2 {
			get {
				return ResourceManager.GetString("PZD_1456_2", resourceCulture);
			}
		}

		public static string PZD_1457_1 {
			get {
				return ResourceManager.GetString("PZD_1457_1", resourceCulture);
			}
		}

		public static string PZD_1457_2 {
			get {
				return ResourceManager.GetString("PZD_1457_2", resourceCulture);
			}
		}

		public static string PZD_1458_1 {
			get {
				return ResourceManager.GetString("PZD_1458_1", resourceCulture);
			}
		}

		public static string PZD_1458_2 {
			get {
				return ResourceManager.GetString("PZD_1458_2", resourceCulture);
			}
		}

		public static string PZD_1459_1 {
			get {
				return ResourceManager.GetString("PZD_1459_1", resourceCulture);
			}
		}

		public static string PZD_1459_2 {
			get {
				return ResourceManager.GetString("PZD_1459_2", resourceCulture);
			}
		}

		public static string PZD_146_1 {
			get {
				return ResourceManager.GetString("PZD_146_1", resourceCulture);
			}
		}

		public static string PZD_146_2 {
			get {
				return ResourceManager.GetString("PZD_146_2", resourceCulture);
			}
		}

		public static string PZD_1460_1 {
			get {
				return ResourceManager.GetString("PZD_1460_1", resourceCulture);
			}
		}

		public static string PZD_1461_1 {
			get {
				return ResourceManager.GetString("PZD_1461_1", resourceCulture);
			}
		}

		public static string PZD_1461_2 {
			get {
				return ResourceManager.GetString("PZD_1461_2", resourceCulture);
			}
		}

		public static string PZD_1463_1 {
			get {
				return ResourceManager.GetString("PZD_1463_1", resourceCulture);
			}
		}

		public static string PZD_1463_2 {
			get {
				return ResourceManager.GetString("PZD_1463_2", resourceCulture);
			}
		}

		public static string PZD_1464_1 {
			get {
				return ResourceManager.GetString("PZD_1464_1", resourceCulture);
			}
		}

		public static string PZD_1464_2 {
			get {
				return ResourceManager.GetString("PZD_1464_2", resourceCulture);
			}
		}

		public static string PZD_1465_1 {
			get {
				return ResourceManager.GetString("PZD_1465_1", resourceCulture);
			}
		}

		public static string PZD_1465_2 {
			get {
				return ResourceManager.GetString("PZD_1465_2", resourceCulture);
			}
		}

		public static string PZD_1466_1 {
			get {
				return ResourceManager.GetString("PZD_1466_1", resourceCulture);
			}
		}

		public static string PZD_1466_2 {
			get {
				return ResourceManager.GetString("PZD_1466_2", resourceCulture);
			}
		}

		public static string PZD_1467_1 {
			get {
				return ResourceManager.GetString("PZD_1467_1", resourceCulture);
			}
		}

		public static string PZD_1467_2 {
			get {
				return ResourceManager.GetString("PZD_1467_2", resourceCulture);
			}
		}

		public static string PZD_1468_1 {
			get {
				return ResourceManager.GetString("PZD_1468_1", resourceCulture);
			}
		}

		public static string PZD_1468_2 {
			get {
				return ResourceManager.GetString("PZD_1468_2", resourceCulture);
			}
		}

		public static string PZD_1469_1 {
			get {
				return ResourceManager.GetString("PZD_1469_1", resourceCulture);
			}
		}
    }
}
