namespace Alrinia.Client.Modules.ActuatorsResources.Common.Logic.Base.Texts {
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    public partial class DataObjectTexts {
        
        public static string PZD_1470_1 {
            get {
                return ResourceManager.GetString("PZD_1470_1", resourceCulture);
            }
        }
        
        public static string PZD_1471_1 {
            get {
                return ResourceManager.GetString("PZD_1471_1", resourceCulture);
            }
        }
        
        public static string PZD_1472_1 {
            get {
                return ResourceManager.GetString("PZD_1472_1", resourceCulture);
            }
        }
        
        public static string PZD_1473_1 {
            get {
                return ResourceManager.GetString("PZD_1473_1", resourceCulture);
            }
        }
        
        public static string PZD_1474_1 {
            get {
                return ResourceManager.GetString("PZD_1474_1", resourceCulture);
            }
        }
        
        public static string PZD_1475_1 {
            get {
                return ResourceManager.GetString("PZD_1475_1", resourceCulture);
            }
        }
        
        public static string PZD_1476_1 {
            get {
                return ResourceManager.GetString("PZD_1476_1", resourceCulture);
            }
        }
        
        public static string PZD_1477_1 {
            get {
                return ResourceManager.GetString("PZD_1477_1", resourceCulture);
            }
        }
        
        public static string PZD_1478_1 {
            get {
                return ResourceManager.GetString("PZD_1478_1", resourceCulture);
            }
        }
        
        public static string PZD_1479_1 {
            get {
                return ResourceManager.GetString("PZD_1479_1", resourceCulture);
            }
        }
        
        public static string PZD_1480_1 {
            get {
                return ResourceManager.GetString("PZD_1480_1", resourceCulture);
            }
        }
        
        public static string PZD_1481_1 {
            get {
                return ResourceManager.GetString("PZD_1481_1", resourceCulture);
            }
        }
        
        public static string PZD_1482_1 {
            get {
                return ResourceManager.GetString("PZD_1482_1", resourceCulture);
            }
        }
        
        public static string PZD_1483_1 {
            get {
                return ResourceManager.GetString("PZD_1483_1", resourceCulture);
            }
        }
        
        public static string PZD_1484_1 {
            get {
                return ResourceManager.GetString("PZD_1484_1", resourceCulture);
            }
        }
        
        public static string PZD_1485_1 {
            get {
                return ResourceManager.GetString("PZD_1485_1", resourceCulture);
            }
        }
        
        public static string PZD_1486_1 {
            get {
                return ResourceManager.GetString("PZD_1486_1", resourceCulture);
            }
        }
        
        public static string PZD_1487_1 {
            get {
                return ResourceManager.GetString("PZD_1487_1", resourceCulture);
            }
        }
        
        public static string PZD_1488_1 {
            get {
                return ResourceManager.GetString("PZD_1488_1", resourceCulture);
            }
        }
        
        public static string PZD_1489_1 {
            get {
                return ResourceManager.GetString("PZD_1489_1", resourceCulture);
            }
        }
        
        public static string PZD_1490_1 {
            get {
                return ResourceManager.GetString("PZD_1490_1", resourceCulture);
            }
        }
        
        public static string PZD_1491_1 {
            get {
                return ResourceManager.GetString("PZD_1491_1", resourceCulture);
            }
        }
        
        public static string PZD_1491_2 {
            get {
                return ResourceManager.GetString("PZD_1491_2", resourceCulture);
            }
        }
        
        public static string PZD_1492_1 {
            get {
                return ResourceManager.GetString("PZD_1492_1", resourceCulture);
            }
        }
        
        public static string PZD_1492_2 {
            get {
                return ResourceManager.GetString("PZD_1492_2", resourceCulture);
            }
        }
        
        public static string PZD_1493_1 {
            get {
                return ResourceManager.GetString("PZD_1493_1", resourceCulture);
            }
        }
        
        public static string PZD_1494_1 {
            get {
                return ResourceManager.GetString("PZD_1494_1", resourceCulture);
            }
        }
        
        public static string PZD_1494_2 {
            get {
                return ResourceManager.GetString("PZD_1494_2", resourceCulture);
            }
        }
        
        public static string PZD_1495_1 {
            get {
                return ResourceManager.GetString("PZD_1495_1", resourceCulture);
            }
        }
        
        public static string PZD_1495_2 {
            get {
                return ResourceManager.GetString("PZD_1495_2", resourceCulture);
            }
        }
        
        public static string PZD_1496_1 {
            get {
                return ResourceManager.GetString("PZD_1496_1", resourceCulture);
            }
        }
        
        public static string PZD_1496_2 {
            get {
                return ResourceManager.GetString("PZD_1496_2", resourceCulture);
            }
        }
        
        public static string PZD_1497_1 {
            get {
                return ResourceManager.GetString("PZD_1497_1", resourceCulture);
            }
        }
        
        public static string PZD_1497_2 {
            get {
                return ResourceManager.GetString("PZD_1497_2", resourceCulture);
            }
        }
        
        public static string PZD_1498_1 {
            get {
                return ResourceManager.GetString("PZD_1498_1", resourceCulture);
            }
        }
        
        public static string PZD_1498_2 {
            get {
                return ResourceManager.GetString("PZD_1498_2", resourceCulture);
            }
        }
        
        public static string PZD_1499_1 {
            get {
                return ResourceManager.GetString("PZD_1499_1", resourceCulture);
            }
        }
        
        public static string PZD_1499_2 {
            get {
                return ResourceManager.GetString("PZD_1499_2", resourceCulture);
            }
        }
        
        public static string PZD_1500_1 {
            get {
                return ResourceManager.GetString("PZD_1500_1", resourceCulture);
            }
        }
        
        public static string PZD_1500_2 {
            get {
                return ResourceManager.GetString("PZD_1500_2", resourceCulture);
            }
        }
        
        public static string PZD_1501_1 {
            get {
                return ResourceManager.GetString("PZD_1501_1", resourceCulture);
            }
        }
        
        public static string PZD_1501_2 {
            get {
                return ResourceManager.GetString("PZD_1501_2", resourceCulture);
            }
        }
        
        public static string PZD_1502_1 {
            get {
                return ResourceManager.GetString("PZD_1502_1", resourceCulture);
            }
        }
        
        public static string PZD_1502_2 {
            get {
                return ResourceManager.GetString("PZD_1502_2", resourceCulture);
            }
        }
        
        public static string PZD_1503_1 {
            get {
                return ResourceManager.GetString("PZD_1503_1", resourceCulture);
            }
        }
        
        public static string PZD_1503_2 {
            get {
                return ResourceManager.GetString("PZD_1503_2", resourceCulture);
            }
        }
        
        public static string PZD_1504_1 {
            get {
                return ResourceManager.GetString("PZD_1504_1", resourceCulture);
            }
        }
        
        public static string PZD_1504_2 {
            get {
                return ResourceManager.GetString("PZD_1504_2", resourceCulture);
            }
        }
        
        public static string PZD_1505_1 {
            get {
                return ResourceManager.GetString("PZD_1505_1", resourceCulture);
            }
        }
        
        public static string PZD_1505_2 {
            get {
                return ResourceManager.GetString("PZD_1505_2", resourceCulture);
            }
        }
        
        public static string PZD_1506_1 {
            get {
                return ResourceManager.GetString("PZD_1506_1", resourceCulture);
            }
        }
        
        public static string PZD_1506_2 {
            get {
                return ResourceManager.GetString("PZD_1506_2", resourceCulture);
            }
        }
        
        public static string PZD_1507_1 {
            get {
                return ResourceManager.GetString("PZD_1507_1", resourceCulture);
            }
        }
        
        public static string PZD_1507_2 {
            get {
                return ResourceManager.GetString("PZD_1507_2", resourceCulture);
            }
        }
        
        public static string PZD_1508_1 {
            get {
                return ResourceManager.GetString("PZD_1508_1", resourceCulture);
            }
        }
        
        public static string PZD_1508_2 {
            get {
                return ResourceManager.GetString("PZD_1508_2", resourceCulture);
            }
        }
        
        public static string PZD_1509_1 {
            get {
                return ResourceManager.GetString("PZD_1509_1", resourceCulture);
            }
        }
        
        public static string PZD_1509_2 {
            get {
                return ResourceManager.GetString("PZD_1509_2", resourceCulture);
            }
        }
        
        public static string PZD_1510_1 {
            get {
                return ResourceManager.GetString("PZD_1510_1", resourceCulture);
            }
        }
        
        public static string PZD_1510_2 {
            get {
                return ResourceManager.GetString("PZD_1510_2", resourceCulture);
            }
        }
        
        public static string PZD_1511_1 {
            get {
                return ResourceManager.GetString("PZD_1511_1", resourceCulture);
            }
        }
        
        public static string PZD_1511_2 {
            get {
                return ResourceManager.GetString("PZD_1511_2", resourceCulture);
            }
        }
        
        public static string PZD_1512_1 {
            get {
                return ResourceManager.GetString("PZD_1512_1", resourceCulture);
            }
        }
        
        public static string PZD_1512_2 {
            get {
                return ResourceManager.GetString("PZD_1512_2", resourceCulture);
            }
        }
        
        public static string PZD_1513_1 {
            get {
                return ResourceManager.GetString("PZD_1513_1", resourceCulture);
            }
        }
        
        public static string PZD_1513_2 {
            get {
                return ResourceManager.GetString("PZD_1513_2", resourceCulture);
            }
        }
        
        public static string PZD_1514_1 {
            get {
                return ResourceManager.GetString("PZD_1514_1", resourceCulture);
            }
        }
        
        public static string PZD_1514_2 {
            get {
                return ResourceManager.GetString("PZD_1514_2", resourceCulture);
            }
        }
        
        public static string PZD_1515_1 {
            get {
                return ResourceManager.GetString("PZD_1515_1", resourceCulture);
            }
        }
        
        public static string PZD_1515_2 {
            get {
                return ResourceManager.GetString("PZD_1515_2", resourceCulture);
            }
        }
        
        public static string PZD_1516_1 {
            get {
                return ResourceManager.GetString("PZD_1516_1", resourceCulture);
            }
        }
        
        public static string PZD_1516_2 {
            get {
                return ResourceManager.GetString("PZD_1516_2", resourceCulture);
            }
        }
        
        public static string PZD_1517_1 {
            get {
                return ResourceManager.GetString("PZD_1517_1", resourceCulture);
            }
        }
        
        public static string PZD_1517_2 {
            get {
                return ResourceManager.GetString("PZD_1517_2", resourceCulture);
            }
        }
        
        public static string PZD_1518_1 {
            get {
                return ResourceManager.GetString("PZD_1518_1", resourceCulture);
            }
        }
        
        public static string PZD_1518_2 {
            get {
                return ResourceManager.GetString("PZD_1518_2", resourceCulture);
            }
        }
        
        public static string PZD_1519_1 {
            get {
                return ResourceManager.GetString("PZD_1519_1", resourceCulture);
            }
        }
        
        public static string PZD_1519_2 {
            get {
                return ResourceManager.GetString("PZD_1519_2", resourceCulture);
            }
        }
        
        public static string PZD_1520_1 {
            get {
                return ResourceManager.GetString("PZD_1520_1", resourceCulture);
            }
        }
        
        public static string PZD_1521_1 {
            get {
                return ResourceManager.GetString("PZD_1521_1", resourceCulture);
            }
        }
        
        public static string PZD_1522_1 {
            get {
                return ResourceManager.GetString("PZD_1522_1", resourceCulture);
            }
        }
        
        public static string PZD_1523_1 {
            get {
                return ResourceManager.GetString("PZD_1523_1", resourceCulture);
            }
        }
        
        public static string PZD_1524_1 {
            get {
                return ResourceManager.GetString("PZD_1524_1", resourceCulture);
            }
        }
        
        public static string PZD_1525_1 {
            get {
                return ResourceManager.GetString("PZD_1525_1", resourceCulture);
            }
        }
        
        public static string PZD_1526_1 {
            get {
                return ResourceManager.GetString("PZD_1526_1", resourceCulture);
            }
        }
        
        public static string PZD_1526_2 {
            get {
                return ResourceManager.GetString("PZD_1526_2", resourceCulture);
            }
        }
        
        public static string PZD_1527_1 {
            get {
                return ResourceManager.GetString("PZD_1527_1", resourceCulture);
            }
        }
        
        public static string PZD_1527_2 {
            get {
                return ResourceManager.GetString("PZD_1527_2", resourceCulture);
            }
        }
        
        public static string PZD_1528_1 {
            get {
                return ResourceManager.GetString("PZD_1528_1", resourceCulture);
            }
        }
        
        public static string PZD_1528_2 {
            get {
                return ResourceManager.GetString("PZD_1528_2", resourceCulture);
            }
        }
        
        public static string PZD_1529_1 {
            get {
                return ResourceManager.GetString("PZD_1529_1", resourceCulture);
            }
        }
        
        public static string PZD_1529_2 {
            get {
                return ResourceManager.GetString("PZD_1529_2", resourceCulture);
            }
        }
        
        public static string PZD_1530_1 {
            get {
                return ResourceManager.GetString("PZD_1530_1", resourceCulture);
            }
        }
        
        public static string PZD_1530_2 {
            get {
                return ResourceManager.GetString("PZD_1530_2", resourceCulture);
            }
        }
        
        public static string PZD_1531_1 {
            get {
                return ResourceManager.GetString("PZD_1531_1", resourceCulture);
            }
        }
        
        public static string PZD_1531_2 {
            get {
                return ResourceManager.GetString("PZD_1531_2", resourceCulture);
            }
        }
        
        public static string PZD_1532_1 {
            get {
                return ResourceManager.GetString("PZD_1532_1", resourceCulture);
            }
        }
        
        public static string PZD_1532_2 {
            get {
                return ResourceManager.GetString("PZD_1532_2", resourceCulture);
            }
        }
        
        public static string PZD_1533_1 {
            get {
                return ResourceManager.GetString("PZD_1533_1", resourceCulture);
            }
        }
        
        public static string PZD_1533_2 {
            get {
                return ResourceManager.GetString("PZD_1533_2", resourceCulture);
            }
        }
        
        public static string PZD_1534_1 {
            get {
                return ResourceManager.GetString("PZD_1534_1", resourceCulture);
            }
        }
        
        public static string PZD_1534_2 {
            get {
                return ResourceManager.GetString("PZD_1534_2", resourceCulture);
            }
        }
        
        public static string PZD_1535_1 {
            get {
                return ResourceManager.GetString("PZD_1535_1", resourceCulture);
            }
        }
        
        public static string PZD_1535_2 {
            get {
                return ResourceManager.GetString("PZD_1535_2", resourceCulture);
            }
        }
        
        public static string PZD_1536_1 {
            get {
                return ResourceManager.GetString("PZD_1536_1", resourceCulture);
            }
        }
        
        public static string PZD_1536_2 {
            get {
                return ResourceManager.GetString("PZD_1536_2", resourceCulture);
            }
        }
        
        public static string PZD_1537_1 {
            get {
                return ResourceManager.GetString("PZD_1537_1", resourceCulture);
            }
        }
        
        public static string PZD_1537_2 {
            get {
                return ResourceManager.GetString("PZD_1537_2", resourceCulture);
            }
        }
        
        public static string PZD_1538_1 {
            get {
                return ResourceManager.GetString("PZD_1538_1", resourceCulture);
            }
        }
        
        public static string PZD_1538_2 {
            get {
                return ResourceManager.GetString("PZD_1538_2", resourceCulture);
            }
        }
        
        public static string PZD_1539_1 {
            get {
                return ResourceManager.GetString("PZD_1539_1", resourceCulture);
            }
        }
        
        public static string PZD_1539_2 {
            get {
                return ResourceManager.GetString("PZD_1539_2", resourceCulture);
            }
        }
        
        public static string PZD_1540_1 {
            get {
                return ResourceManager.GetString("PZD_1540_1", resourceCulture);
            }
        }
        
        public static string PZD_1540_2 {
            get {
                return ResourceManager.GetString("PZD_1540_2", resourceCulture);
            }
        }
        
        public static string PZD_1541_1 {
            get {
                return ResourceManager.GetString("PZD_1541_1", resourceCulture);
            }
        }
        
        public static string PZD_1542_1 {
            get {
                return ResourceManager.GetString("PZD_1542_1", resourceCulture);
            }
        }
        
        public static string PZD_1543_1 {
            get {
                return ResourceManager.GetString("PZD_1543_1", resourceCulture);
            }
        }
        
        public static string PZD_1543_2 {
            get {
                return ResourceManager.GetString("PZD_1543_2", resourceCulture);
            }
        }
        
        public static string PZD_1544_1 {
            get {
                return ResourceManager.GetString("PZD_1544_1", resourceCulture);
            }
        }
        
        public static string PZD_1544_2 {
            get {
                return ResourceManager.GetString("PZD_1544_2", resourceCulture);
            }
        }
        
        public static string PZD_1545_1 {
            get {
                return ResourceManager.GetString("PZD_1545_1", resourceCulture);
            }
        }
        
        public static string PZD_1546_1 {
            get {
                return ResourceManager.GetString("PZD_1546_1", resourceCulture);
            }
        }
        
        public static string PZD_1547_1 {
            get {
                return ResourceManager.GetString("PZD_1547_1", resourceCulture);
            }
        }
        
        public static string PZD_1548_1 {
            get {
                return ResourceManager.GetString("PZD_1548_1", resourceCulture);
            }
        }
        
        public static string PZD_1549_1 {
            get {
                return ResourceManager.GetString("PZD_1549_1", resourceCulture);
            }
        }
        
        public static string PZD_1550_1 {
            get {
                return ResourceManager.GetString("PZD_1550_1", resourceCulture);
            }
        }
        
        public static string PZD_1551_1 {
            get {
                return ResourceManager.GetString("PZD_1551_1", resourceCulture);
            }
        }
        
        public static string PZD_1552_1 {
            get {
                return ResourceManager.GetString("PZD_1552_1", resourceCulture);
            }
        }
        
        public static string PZD_1553_1 {
            get {
                return ResourceManager.GetString("PZD_1553_1", resourceCulture);
            }
        }
        
        public static string PZD_1554_1 {
            get {
                return ResourceManager.GetString("PZD_1554_1", resourceCulture);
            }
        }
        
        public static string PZD_1555_1 {
            get {
                return ResourceManager.GetString("PZD_1555_1", resourceCulture);
            }
        }
        
        public static string PZD_1555_2 {
            get {
                return ResourceManager.GetString("PZD_1555_2", resourceCulture);
            }
        }
        
        public static string PZD_1556_1 {
            get {
                return ResourceManager.GetString("PZD_1556_1", resourceCulture);
            }
        }
        
        public static string PZD_1556_2 {
            get {
                return ResourceManager.GetString("PZD_1556_2", resourceCulture);
            }
        }
        
        public static string PZD_1557_1 {
            get {
                return ResourceManager.GetString("PZD_1557_1", resourceCulture);
            }
        }
        
        public static string PZD_1557_2 {
            get {
                return ResourceManager.GetString("PZD_1557_2", resourceCulture);
            }
        }
        
        public static string PZD_1558_1 {
            get {
                return ResourceManager.GetString("PZD_1558_1", resourceCulture);
            }
        }
        
        public static string PZD_1559_1 {
            get {
                return ResourceManager.GetString("PZD_1559_1", resourceCulture);
            }
        }
        
        public static string PZD_1560_1 {
            get {
                return ResourceManager.GetString("PZD_1560_1", resourceCulture);
            }
        }
        
        public static string PZD_1561_1 {
            get {
                return ResourceManager.GetString("PZD_1561_1", resourceCulture);
            }
        }
        
        public static string PZD_1562_1 {
            get {
                return ResourceManager.GetString("PZD_1562_1", resourceCulture);
            }
        }
        
        public static string PZD_1563_1 {
            get {
                return ResourceManager.GetString("PZD_1563_1", resourceCulture);
            }
        }
        
        public static string PZD_1563_2 {
            get {
                return ResourceManager.GetString("PZD_1563_2", resourceCulture);
            }
        }
        
        public static string PZD_1564_1 {
            get {
                return ResourceManager.GetString("PZD_1564_1", resourceCulture);
            }
        }
        
        public static string PZD_1565_1 {
            get {
                return ResourceManager.GetString("PZD_1565_1", resourceCulture);
            }
        }
        
        public static string PZD_1566_1 {
            get {
                return ResourceManager.GetString("PZD_1566_1", resourceCulture);
            }
        }
        
        public static string PZD_1567_1 {
            get {
                return ResourceManager.GetString("PZD_1567_1", resourceCulture);
            }
        }
        
        public static string PZD_1568_1 {
            get {
                return ResourceManager.GetString("PZD_1568_1", resourceCulture);
            }
        }
        
        public static string PZD_1569_1 {
            get {
                return ResourceManager.GetString("PZD_1569_1", resourceCulture);
            }
        }
        
        public static string PZD_157_1 {
            get {
                return ResourceManager.GetString("PZD_157_1", resourceCulture);
            }
        }
        
        public static string PZD_157_2 {
            get {
                return ResourceManager.GetString("PZD_157_2", resourceCulture);
            }
        }
        
        public static string PZD_1570_1 {
            get {
                return ResourceManager.GetString("PZD_1570_1", resourceCulture);
            }
        }
        
        public static string PZD_1571_1 {
            get {
                return ResourceManager.GetString("PZD_1571_1", resourceCulture);
            }
        }
        
        public static string PZD_1572_1 {
            get {
                return ResourceManager.GetString("PZD_1572_1", resourceCulture);
            }
        }
        
        public static string PZD_1573_1 {
            get {
                return ResourceManager.GetString("PZD_1573_1", resourceCulture);
            }
        }
        
        public static string PZD_1574_1 {
            get {
                return ResourceManager.GetString("PZD_1574_1", resourceCulture);
            }
        }
        
        public static string PZD_1575_1 {
            get {
                return ResourceManager.GetString("PZD_1575_1", resourceCulture);
            }
        }
        
        public static string PZD_1576_1 {
            get {
                return ResourceManager.GetString("PZD_1576_1", resourceCulture);
            }
        }
        
        public static string PZD_1577_1 {
            get {
                return ResourceManager.GetString("PZD_1577_1", resourceCulture);
            }
        }
        
        public static string PZD_1578_1 {
            get {
                return ResourceManager.GetString("PZD_1578_1", resourceCulture);
            }
        }
        
        public static string PZD_1578_2 {
            get {
                return ResourceManager.GetString("PZD_1578_2", resourceCulture);
            }
        }
        
        public static string PZD_1579_1 {
            get {
                return ResourceManager.GetString("PZD_1579_1", resourceCulture);
            }
        }
        
        public static string PZD_1580_1 {
            get {
                return ResourceManager.GetString("PZD_1580_1", resourceCulture);
            }
        }
        
        public static string PZD_1581_1 {
            get {
                return ResourceManager.GetString("PZD_1581_1", resourceCulture);
            }
        }
        
        public static string PZD_1582_1 {
            get {
                return ResourceManager.GetString("PZD_1582_1", resourceCulture);
            }
        }
        
        public static string PZD_1583_1 {
            get {
                return ResourceManager.GetString("PZD_1583_1", resourceCulture);
            }
        }
        
        public static string PZD_1584_1 {
            get {
                return ResourceManager.GetString("PZD_1584_1", resourceCulture);
            }
        }
        
        public static string PZD_1585_1 {
            get {
                return ResourceManager.GetString("PZD_1585_1", resourceCulture);
            }
        }
        
        public static string PZD_1586_1 {
            get {
                return ResourceManager.GetString("PZD_1586_1", resourceCulture);
            }
        }
        
        public static string PZD_1587_1 {
            get {
                return ResourceManager.GetString("PZD_1587_1", resourceCulture);
            }
        }
        
        public static string PZD_1588_1 {
            get {
                return ResourceManager.GetString("PZD_1588_1", resourceCulture);
            }
        }
        
        public static string PZD_159_1 {
            get {
                return ResourceManager.GetString("PZD_159_1", resourceCulture);
            }
        }
        
        public static string PZD_159_2 {
            get {
                return ResourceManager.GetString("PZD_159_2", resourceCulture);
            }
        }
        
        public static string PZD_1590_1 {
            get {
                return ResourceManager.GetString("PZD_1590_1", resourceCulture);
            }
        }
        
        public static string PZD_1591_1 {
            get {
                return ResourceManager.GetString("PZD_1591_1", resourceCulture);
            }
        }
        
        public static string PZD_1592_1 {
            get {
                return ResourceManager.GetString("PZD_1592_1", resourceCulture);
            }
        }
        
        public static string PZD_1593_1 {
            get {
                return ResourceManager.GetString("PZD_1593_1", resourceCulture);
            }
        }
        
        public static string PZD_1593_2 {
            get {
                return ResourceManager.GetString("PZD_1593_2", resourceCulture);
            }
        }
        
        public static string PZD_1594_1 {
            get {
                return ResourceManager.GetString("PZD_1594_1", resourceCulture);
            }
        }
        
        public static string PZD_1594_2 {
            get {
                return ResourceManager.GetString("PZD_1594_2", resourceCulture);
            }
        }
        
        public static string PZD_1595_1 {
            get {
                return ResourceManager.GetString("PZD_1595_1", resourceCulture);
            }
        }
        
        public static string PZD_1595_2 {
            get {
                return ResourceManager.GetString("PZD_1595_2", resourceCulture);
            }
        }
        
        public static string PZD_1596_1 {
            get {
                return ResourceManager.GetString("PZD_1596_1", resourceCulture);
            }
        }
        
        public static string PZD_1596_2 {
            get {
                return ResourceManager.GetString("PZD_1596_2", resourceCulture);
            }
        }
        
        public static string PZD_1597_1 {
            get {
                return ResourceManager.GetString("PZD_1597_1", resourceCulture);
            }
        }
        
        public static string PZD_1597_2 {
            get {
                return ResourceManager.GetString("PZD_1597_2", resourceCulture);
            }
        }
        
        public static string PZD_1598_1 {
            get {
                return ResourceManager.GetString("PZD_1598_1", resourceCulture);
            }
        }
        
        public static string PZD_1598_2 {
            get {
                return ResourceManager.GetString("PZD_1598_2", resourceCulture);
            }
        }
        
        public static string PZD_1599_1 {
            get {
                return ResourceManager.GetString("PZD_1599_1", resourceCulture);
            }
        }
        
        public static string PZD_1599_2 {
            get {
                return ResourceManager.GetString("PZD_1599_2", resourceCulture);
            }
        }
        
        public static string PZD_160_1 {
            get {
                return ResourceManager.GetString("PZD_160_1", resourceCulture);
            }
        }
        
        public static string PZD_160_2 {
            get {
                return ResourceManager.GetString("PZD_160_2", resourceCulture);
            }
        }
        
        public static string PZD_1600_1 {
            get {
                return ResourceManager.GetString("PZD_1600_1", resourceCulture);
            }
        }
        
        public static string PZD_1601_1 {
            get {
                return ResourceManager.GetString("PZD_1601_1", resourceCulture);
            }
        }
        
        public static string PZD_1601_2 {
            get {
                return ResourceManager.GetString("PZD_1601_2", resourceCulture);
            }
        }
        
        public static string PZD_1602_1 {
            get {
                return ResourceManager.GetString("PZD_1602_1", resourceCulture);
            }
        }
        
        public static string PZD_1602_2 {
            get {
                return ResourceManager.GetString("PZD_1602_2", resourceCulture);
            }
        }
        
        public static string PZD_1603_1 {
            get {
                return ResourceManager.GetString("PZD_1603_1", resourceCulture);
            }
        }
        
        public static string PZD_1604_1 {
            get {
                return ResourceManager.GetString("PZD_1604_1", resourceCulture);
            }
        }
        
        public static string PZD_1605_1 {
            get {
                return ResourceManager.GetString("PZD_1605_1", resourceCulture);
            }
        }
        
        public static string PZD_1606_1 {
            get {
                return ResourceManager.GetString("PZD_1606_1", resourceCulture);
            }
        }
        
        public static string PZD_1606_2 {
            get {
                return ResourceManager.GetString("PZD_1606_2", resourceCulture);
            }
        }
        
        public static string PZD_1607_1 {
            get {
                return ResourceManager.GetString("PZD_1607_1", resourceCulture);
            }
        }
        
        public static string PZD_1607_2 {
            get {
                return ResourceManager.GetString("PZD_1607_2", resourceCulture);
            }
        }
        
        public static string PZD_1608_1 {
            get {
                return ResourceManager.GetString("PZD_1608_1", resourceCulture);
            }
        }
        
        public static string PZD_1609_1 {
            get {
                return ResourceManager.GetString("PZD_1609_1", resourceCulture);
            }
        }
        
        public static string PZD_161_1 {
            get {
                return ResourceManager.GetString("PZD_161_1", resourceCulture);
            }
        }
        
        public static string PZD_161_2 {
            get {
                return ResourceManager.GetString("PZD_161_2", resourceCulture);
            }
        }
        
        public static string PZD_1610_1 {
            get {
                return ResourceManager.GetString("PZD_1610_1", resourceCulture);
            }
        }
        
        public static string PZD_1611_1 {
            get {
                return ResourceManager.GetString("PZD_1611_1", resourceCulture);
            }
        }
        
        public static string PZD_1612_1 {
            get {
                return ResourceManager.GetString("PZD_1612_1", resourceCulture);
            }
        }
        
        public static string PZD_1613_1 {
            get {
                return ResourceManager.GetString("PZD_1613_1", resourceCulture);
            }
        }
        
        public static string PZD_1614_1 {
            get {
                return ResourceManager.GetString("PZD_1614_1", resourceCulture);
            }
        }
        
        public static string PZD_1615_1 {
            get {
                return ResourceManager.GetString("PZD_1615_1", resourceCulture);
            }
        }
        
        public static string PZD_1616_1 {
            get {
                return ResourceManager.GetString("PZD_1616_1", resourceCulture);
            }
        }
        
        public static string PZD_1617_1 {
            get {
                return ResourceManager.GetString("PZD_1617_1", resourceCulture);
            }
        }
        
        public static string PZD_1618_1 {
            get {
                return ResourceManager.GetString("PZD_1618_1", resourceCulture);
            }
        }
        
        public static string PZD_1619_1 {
            get {
                return ResourceManager.GetString("PZD_1619_1", resourceCulture);
            }
        }
        
        public static string PZD_162_1 {
            get {
                return ResourceManager.GetString("PZD_162_1", resourceCulture);
            }
        }
        
        public static string PZD_162_2 {
            get {
                return ResourceManager.GetString("PZD_162_2", resourceCulture);
            }
        }
        
        public static string PZD_1620_1 {
            get {
                return ResourceManager.GetString("PZD_1620_1", resourceCulture);
            }
        }
        
        public static string PZD_1621_1 {
            get {
                return ResourceManager.GetString("PZD_1621_1", resourceCulture);
            }
        }
        
        public static string PZD_1622_1 {
            get {
                return ResourceManager.GetString("PZD_1622_1", resourceCulture);
            }
        }
        
        public static string PZD_1623_1 {
            get {
                return ResourceManager.GetString("PZD_1623_1", resourceCulture);
            }
        }
        
        public static string PZD_1624_1 {
            get {
                return ResourceManager.GetString("PZD_1624_1", resourceCulture);
            }
        }
        
        public static string PZD_1625_1 {
            get {
                return ResourceManager.GetString("PZD_1625_1", resourceCulture);
            }
        }
        
        public static string PZD_1626_1 {
            get {
                return ResourceManager.GetString("PZD_1626_1", resourceCulture);
            }
        }
        
        public static string PZD_1626_2 {
            get {
                return ResourceManager.GetString("PZD_1626_2", resourceCulture);
            }
        }
        
        public static string PZD_1627_1 {
            get {
                return ResourceManager.GetString("PZD_1627_1", resourceCulture);
            }
        }
        
        public static string PZD_1627_2 {
            get {
                return ResourceManager.GetString("PZD_1627_2", resourceCulture);
            }
        }
        
        public static string PZD_1628_1 {
            get {
                return ResourceManager.GetString("PZD_1628_1", resourceCulture);
            }
        }
        
        public static string PZD_1628_2 {
            get {
                return ResourceManager.GetString("PZD_1628_2", resourceCulture);
            }
        }
        
        public static string PZD_1629_1 {
            get {
                return ResourceManager.GetString("PZD_1629_1", resourceCulture);
            }
        }
        
        public static string PZD_1629_2 {
            get {
                return ResourceManager.GetString("PZD_1629_2", resourceCulture);
            }
        }
        
        public static string PZD_163_1 {
            get {
                return ResourceManager.GetString("PZD_163_1", resourceCulture);
            }
        }
        
        public static string PZD_163_2 {
            get {
                return ResourceManager.GetString("PZD_163_2", resourceCulture);
            }
        }
        
        public static string PZD_1630_1 {
            get {
                return ResourceManager.GetString("PZD_1630_1", resourceCulture);
            }
        }
        
        public static string PZD_1630_2 {
            get {
                return ResourceManager.GetString("PZD_1630_2", resourceCulture);
            }
        }
        
        public static string PZD_1631_1 {
            get {
                return ResourceManager.GetString("PZD_1631_1", resourceCulture);
            }
        }
    }
}
