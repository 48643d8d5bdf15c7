namespace Alrinia.Client.Modules.ActuatorsResources.Common.Logic.Base.Texts
{
    public partial class DataObjectTexts {

        public static string PRM_1534_1 {
            get {
                return ResourceManager.GetString("PRM_1534_1", resourceCulture);
            }
        }

        public static string PRM_1534_2 {
            get {
                return ResourceManager.GetString("PRM_1534_2", resourceCulture);
            }
        }

        public static string PRM_1535_1 {
            get {
                return ResourceManager.GetString("PRM_1535_1", resourceCulture);
            }
        }

        public static string PRM_1535_2 {
            get {
                return ResourceManager.GetString("PRM_1535_2", resourceCulture);
            }
        }

        public static string PRM_1536_1 {
            get {
                return ResourceManager.GetString("PRM_1536_1", resourceCulture);
            }
        }

        public static string PRM_1536_2 {
            get {
                return ResourceManager.GetString("PRM_1536_2", resourceCulture);
            }
        }

        public static string PRM_1537_1 {
            get {
                return ResourceManager.GetString("PRM_1537_1", resourceCulture);
            }
        }

        public static string PRM_1537_2 {
            get {
                return ResourceManager.GetString("PRM_1537_2", resourceCulture);
            }
        }

        public static string PRM_1538_1 {
            get {
                return ResourceManager.GetString("PRM_1538_1", resourceCulture);
            }
        }

        public static string PRM_1538_2 {
            get {
                return ResourceManager.GetString("PRM_1538_2", resourceCulture);
            }
        }

        public static string PRM_1539_1 {
            get {
                return ResourceManager.GetString("PRM_1539_1", resourceCulture);
            }
        }

        public static string PRM_1539_2 {
            get {
                return ResourceManager.GetString("PRM_1539_2", resourceCulture);
            }
        }

        public static string PRM_154_1 {
            get {
                return ResourceManager.GetString("PRM_154_1", resourceCulture);
            }
        }

        public static string PRM_154_2 {
            get {
                return ResourceManager.GetString("PRM_154_2", resourceCulture);
            }
        }

        public static string PRM_1540_1 {
            get {
                return ResourceManager.GetString("PRM_1540_1", resourceCulture);
            }
        }

        public static string PRM_1540_2 {
            get {
                return ResourceManager.GetString("PRM_1540_2", resourceCulture);
            }
        }

        public static string PRM_1549_1 {
            get {
                return ResourceManager.GetString("PRM_1549_1", resourceCulture);
            }
        }

        public static string PRM_1549_2 {
            get {
                return ResourceManager.GetString("PRM_1549_2", resourceCulture);
            }
        }

        public static string PRM_155_1 {
            get {
                return ResourceManager.GetString("PRM_155_1", resourceCulture);
            }
        }

        public static string PRM_155_2 {
            get {
                return ResourceManager.GetString("PRM_155_2", resourceCulture);
            }
        }

        public static string PRM_1550_1 {
            get {
                return ResourceManager.GetString("PRM_1550_1", resourceCulture);
            }
        }

        public static string PRM_1550_2 {
            get {
                return ResourceManager.GetString("PRM_1550_2", resourceCulture);
            }
        }

        public static string PRM_1551_1 {
            get {
                return ResourceManager.GetString("PRM_1551_1", resourceCulture);
            }
        }

        public static string PRM_1551_2 {
            get {
                return ResourceManager.GetString("PRM_1551_2", resourceCulture);
            }
        }

        public static string PRM_1552_1 {
            get {
                return ResourceManager.GetString("PRM_1552_1", resourceCulture);
            }
        }

        public static string PRM_1552_2 {
            get {
                return ResourceManager.GetString("PRM_1552_2", resourceCulture);
            }
        }

        public static string PRM_1553_1 {
            get {
                return ResourceManager.GetString("PRM_1553_1", resourceCulture);
            }
        }

        public static string PRM_1553_2 {
            get {
                return ResourceManager.GetString("PRM_1553_2", resourceCulture);
            }
        }

        public static string PRM_1554_1 {
            get {
                return ResourceManager.GetString("PRM_1554_1", resourceCulture);
            }
        }

        public static string PRM_1554_2 {
            get {
                return ResourceManager.GetString("PRM_1554_2", resourceCulture);
            }
        }

        public static string PRM_1555_1 {
            get {
                return ResourceManager.GetString("PRM_1555_1", resourceCulture);
            }
        }

        public static string PRM_1555_2 {
            get {
                return ResourceManager.GetString("PRM_1555_2", resourceCulture);
            }
        }

        public static string PRM_1556_1 {
            get {
                return ResourceManager.GetString("PRM_1556_1", resourceCulture);
            }
        }

        public static string PRM_1556_2 {
            get {
                return ResourceManager.GetString("PRM_1556_2", resourceCulture);
            }
        }

        public static string PRM_1557_1 {
            get {
                return ResourceManager.GetString("PRM_1557_1", resourceCulture);
            }
        }

        public static string PRM_1557_2 {
            get {
                return ResourceManager.GetString("PRM_1557_2", resourceCulture);
            }
        }

        public static string PRM_1558_1 {
            get {
                return ResourceManager.GetString("PRM_1558_1", resourceCulture);
            }
        }

        public static string PRM_1558_2 {
            get {
                return ResourceManager.GetString("PRM_1558_2", resourceCulture);
            }
        }

        public static string PRM_1559_1 {
            get {
                return ResourceManager.GetString("PRM_1559_1", resourceCulture);
            }
        }

        public static string PRM_1559_2 {
            get {
                return ResourceManager.GetString("PRM_1559_2", resourceCulture);
            }
        }

        public static string PRM_156_1 {
            get {
                return ResourceManager.GetString("PRM_156_1", resourceCulture);
            }
        }

        public static string PRM_156_2 {
            get {
                return ResourceManager.GetString("PRM_156_2", resourceCulture);
            }
        }

        public static string PRM_1560_1 {
            get {
                return ResourceManager.GetString("PRM_1560_1", resourceCulture);
            }
        }

        public static string PRM_1560_2 {
            get {
                return ResourceManager.GetString("PRM_1560_2", resourceCulture);
            }
        }

        public static string PRM_159_1 {
            get {
                return ResourceManager.GetString("PRM_159_1", resourceCulture);
            }
        }

        public static string PRM_159_2 {
            get {
                return ResourceManager.GetString("PRM_159_2", resourceCulture);
            }
        }

        public static string PRM_160_1 {
            get {
                return ResourceManager.GetString("PRM_160_1", resourceCulture);
            }
        }

        public static string PRM_160_1_TR {
            get {
                return ResourceManager.GetString("PRM_160_1_TR", resourceCulture);
            }
        }

        public static string PRM_160_2 {
            get {
                return ResourceManager.GetString("PRM_160_2", resourceCulture);
            }
        }

        public static string PRM_160_2_TR {
            get {
                return ResourceManager.GetString("PRM_160_2_TR", resourceCulture);
            }
        }

        public static string PRM_1602_1 {
            get {
                return ResourceManager.GetString("PRM_1602_1", resourceCulture);
            }
        }

        public static string PRM_1602_2 {
            get {
                return ResourceManager.GetString("PRM_1602_2", resourceCulture);
            }
        }

        public static string PRM_1603_1 {
            get {
                return ResourceManager.GetString("PRM_1603_1", resourceCulture);
            }
        }

        public static string PRM_1603_2 {
            get {
                return ResourceManager.GetString("PRM_1603_2", resourceCulture);
            }
        }

        public static string PRM_1604_1 {
            get {
                return ResourceManager.GetString("PRM_1604_1", resourceCulture);
            }
        }

        public static string PRM_1604_2 {
            get {
                return ResourceManager.GetString("PRM_1604_2", resourceCulture);
            }
        }

        public static string PRM_1605_1 {
            get {
                return ResourceManager.GetString("PRM_1605_1", resourceCulture);
            }
        }

        public static string PRM_1605_2 {
            get {
                return ResourceManager.GetString("PRM_1605_2", resourceCulture);
            }
        }

        public static string PRM_1606_1 {
            get {
                return ResourceManager.GetString("PRM_1606_1", resourceCulture);
            }
        }

        public static string PRM_1606_2 {
            get {
                return ResourceManager.GetString("PRM_1606_2", resourceCulture);
            }
        }

        public static string PRM_1607_1 {
            get {
                return ResourceManager.GetString("PRM_1607_1", resourceCulture);
            }
        }

        public static string PRM_1607_2 {
            get {
                return ResourceManager.GetString("PRM_1607_2", resourceCulture);
            }
        }

        public static string PRM_1608_1 {
            get {
                return ResourceManager.GetString("PRM_1608_1", resourceCulture);
            }
        }

        public static string PRM_1608_2 {
            get {
                return ResourceManager.GetString("PRM_1608_2", resourceCulture);
            }
        }

        public static string PRM_1609_1 {
            get {
                return ResourceManager.GetString("PRM_1609_1", resourceCulture);
            }
        }

        public static string PRM_1609_2 {
            get {
                return ResourceManager.GetString("PRM_1609_2", resourceCulture);
            }
        }

        public static string PRM_161_1 {
            get {
                return ResourceManager.GetString("PRM_161_1", resourceCulture);
            }
        }

        public static string PRM_161_2 {
            get {
                return ResourceManager.GetString("PRM_161_2", resourceCulture);
            }
        }

        public static string PRM_1610_1 {
            get {
                return ResourceManager.GetString("PRM_1610_1", resourceCulture);
            }
        }

        public static string PRM_1610_2 {
            get {
                return ResourceManager.GetString("PRM_1610_2", resourceCulture);
            }
        }

        public static string PRM_1611_1 {
            get {
                return ResourceManager.GetString("PRM_1611_1", resourceCulture);
            }
        }

        public static string PRM_1611_2 {
            get {
                return ResourceManager.GetString("PRM_1611_2", resourceCulture);
            }
        }

        public static string PRM_1612_1 {
            get {
                return ResourceManager.GetString("PRM_1612_1", resourceCulture);
            }
        }

        public static string PRM_1612_2 {
            get {
                return ResourceManager.GetString("PRM_1612_2", resourceCulture);
            }
        }

        public static string PRM_1613_1 {
            get {
                return ResourceManager.GetString("PRM_1613_1", resourceCulture);
            }
        }

        public static string PRM_1613_2 {
            get {
                return ResourceManager.GetString("PRM_1613_2", resourceCulture);
            }
        }

        public static string PRM_1614_1 {
            get {
                return ResourceManager.GetString("PRM_1614_1", resourceCulture);
            }
        }

        public static string PRM_1614_2 {
            get {
                return ResourceManager.GetString("PRM_1614_2", resourceCulture);
            }
        }

        public static string PRM_1615_1 {
            get {
                return ResourceManager.GetString("PRM_1615_1", resourceCulture);
            }
        }

        public static string PRM_1615_2 {
            get {
                return ResourceManager.GetString("PRM_1615_2", resourceCulture);
            }
        }

        public static string PRM_1616_1 {
            get {
                return ResourceManager.GetString("PRM_1616_1", resourceCulture);
            }
        }

        public static string PRM_1616_2 {
            get {
                return ResourceManager.GetString("PRM_1616_2", resourceCulture);
            }
        }

        public static string PRM_1617_1 {
            get {
                return ResourceManager.GetString("PRM_1617_1", resourceCulture);
            }
        }

        public static string PRM_1617_2 {
            get {
                return ResourceManager.GetString("PRM_1617_2", resourceCulture);
            }
        }

        public static string PRM_1618_1 {
            get {
                return ResourceManager.GetString("PRM_1618_1", resourceCulture);
            }
        }

        public static string PRM_1618_2 {
            get {
                return ResourceManager.GetString("PRM_1618_2", resourceCulture);
            }
        }

        public static string PRM_1619_1 {
            get {
                return ResourceManager.GetString("PRM_1619_1", resourceCulture);
            }
        }

        public static string PRM_1619_2 {
            get {
                return ResourceManager.GetString("PRM_1619_2", resourceCulture);
            }
        }

        public static string PRM_162_1 {
            get {
                return ResourceManager.GetString("PRM_162_1", resourceCulture);
            }
        }

        public static string PRM_162_2 {
            get {
                return ResourceManager.GetString("PRM_162_2", resourceCulture);
            }
        }

        public static string PRM_1620_1 {
            get {
                return ResourceManager.GetString("PRM_1620_1", resourceCulture);
            }
        }

        public static string PRM_1620_2 {
            get {
                return ResourceManager.GetString("PRM_1620_2", resourceCulture);
            }
        }

        public static string PRM_1621_1 {
            get {
                return ResourceManager.GetString("PRM_1621_1", resourceCulture);
            }
        }

        public static string PRM_1621_2 {
            get {
                return ResourceManager.GetString("PRM_1621_2", resourceCulture);
            }
        }

        public static string PRM_1622_1 {
            get {
                return ResourceManager.GetString("PRM_1622_1", resourceCulture);
            }
        }

        public static string PRM_1622_2 {
            get {
                return ResourceManager.GetString("PRM_1622_2", resourceCulture);
            }
        }

        public static string PRM_1623_1 {
            get {
                return ResourceManager.GetString("PRM_1623_1", resourceCulture);
            }
        }

        public static string PRM_1623_2 {
            get {
                return ResourceManager.GetString("PRM_1623_2", resourceCulture);
            }
        }

        public static string PRM_1624_1 {
            get {
                return ResourceManager.GetString("PRM_1624_1", resourceCulture);
            }
        }

        public static string PRM_1624_2 {
            get {
                return ResourceManager.GetString("PRM_1624_2", resourceCulture);
            }
        }

        public static string PRM_1625_1 {
            get {
                return ResourceManager.GetString("PRM_1625_1", resourceCulture);
            }
        }

        public static string PRM_1625_2 {
            get {
                return ResourceManager.GetString("PRM_1625_2", resourceCulture);
            }
        }

        public static string PRM_1626_1 {
            get {
                return ResourceManager.GetString("PRM_1626_1", resourceCulture);
            }
        }

        public static string PRM_1626_2 {
            get {
                return ResourceManager.GetString("PRM_1626_2", resourceCulture);
            }
        }

        public static string PRM_1627_1 {
            get {
                return ResourceManager.GetString("PRM_1627_1", resourceCulture);
            }
        }

        public static string PRM_1627_2 {
            get {
                return ResourceManager.GetString("PRM_1627_2", resourceCulture);
            }
        }

        public static string PRM_1628_1 {
            get {
                return ResourceManager.GetString("PRM_1628_1", resourceCulture);
            }
        }

        public static string PRM_1628_2 {
            get {
                return ResourceManager.GetString("PRM_1628_2", resourceCulture);
            }
        }

        public static string PRM_1629_1 {
            get {
                return ResourceManager.GetString("PRM_1629_1", resourceCulture);
            }
        }

        public static string PRM_1629_2 {
            get {
                return ResourceManager.GetString("PRM_1629_2", resourceCulture);
            }
        }

        public static string PRM_163_1 {
            get {
                return ResourceManager.GetString("PRM_163_1", resourceCulture);
            }
        }

        public static string PRM_163_2 {
            get {
                return ResourceManager.GetString("PRM_163_2", resourceCulture);
            }
        }

        public static string PRM_1630_1 {
            get {
                return ResourceManager.GetString("PRM_1630_1", resourceCulture);
            }
        }

        public static string PRM_1630_2 {
            get {
                return ResourceManager.GetString("PRM_1630_2", resourceCulture);
            }
        }

        public static string PRM_1631_1 {
            get {
                return ResourceManager.GetString("PRM_1631_1", resourceCulture);
            }
        }

        public static string PRM_1631_2 {
            get {
                return ResourceManager.GetString("PRM_1631_2", resourceCulture);
            }
        }

        public static string PRM_1632_1 {
            get {
                return ResourceManager.GetString("PRM_1632_1", resourceCulture);
            }
        }

        public static string PRM_1632_2 {
            get {
                return ResourceManager.GetString("PRM_1632_2", resourceCulture);
            }
        }

        public static string PRM_1633_1 {
            get {
                return ResourceManager.GetString("PRM_1633_1", resourceCulture);
            }
        }

        public static string PRM_1633_2 {
            get {
                return ResourceManager.GetString("PRM_1633_2", resourceCulture);
            }
        }

        public static string PRM_1634_1 {
            get {
                return ResourceManager.GetString("PRM_1634_1", resourceCulture);
            }
        }

        public static string PRM_1634_2 {
            get {
                return ResourceManager.GetString("PRM_1634_2", resourceCulture);
            }
        }

        public static string PRM_1635_1 {
            get {
                return ResourceManager.GetString("PRM_1635_1", resourceCulture);
            }
        }

        public static string PRM_1635_2 {
            get {
                return ResourceManager.GetString("PRM_1635_2", resourceCulture);
            }
        }

        public static string PRM_1636_1 {
            get {
                return ResourceManager.GetString("PRM_1636_1", resourceCulture);
            }
        }

        public static string PRM_1636_2 {
            get {
                return ResourceManager.GetString("PRM_1636_2", resourceCulture);
            }
        }

        public static string PRM_1637_1 {
            get {
                return ResourceManager.GetString("PRM_1637_1", resourceCulture);
            }
        }

        public static string PRM_1637_2 {
            get {
                return ResourceManager.GetString("PRM_1637_2", resourceCulture);
            }
        }

        public static string PRM_1638_1 {
            get {
                return ResourceManager.GetString("PRM_1638_1", resourceCulture);
            }
        }

        public static string PRM_1638_2 {
            get {
                return ResourceManager.GetString("PRM_1638_2", resourceCulture);
            }
        }

        public static string PRM_1639_1 {
            get {
                return ResourceManager.GetString("PRM_1639_1", resourceCulture);
            }
        }

        public static string PRM_1639_2 {
            get {
                return ResourceManager.GetString("PRM_1639_2", resourceCulture);
            }
        }

        public static string PRM_164_1 {
            get {
                return ResourceManager.GetString("PRM_164_1", resourceCulture);
            }
        }

        public static string PRM_164_2 {
            get {
                return ResourceManager.GetString("PRM_164_2", resourceCulture);
            }
        }

        public static string PRM_1640_1 {
            get {
                return ResourceManager.GetString("PRM_1640_1", resourceCulture);
            }
        }

        public static string PRM_1640_2 {
            get {
                return ResourceManager.GetString("PRM_1640_2", resourceCulture);
            }
        }

        public static string PRM_1641_1 {
            get {
                return ResourceManager.GetString("PRM_1641_1", resourceCulture);
            }
        }

        public static string PRM_1641_2 {
            get {
                return ResourceManager.GetString("PRM_1641_2", resourceCulture);
            }
        }

        public static string PRM_1642_1 {
            get {
                return ResourceManager.GetString("PRM_1642_1", resourceCulture);
            }
        }

        public static string PRM_1642_2 {
            get {
                return ResourceManager.GetString("PRM_1642_2", resourceCulture);
            }
        }

        public static string PRM_1643_1 {
            get {
                return ResourceManager.GetString("PRM_1643_1", resourceCulture);
            }
        }

        public static string PRM_1643_2 {
            get {
                return ResourceManager.GetString("PRM_1643_2", resourceCulture);
            }
        }

        public static string PRM_1644_1 {
            get {
                return ResourceManager.GetString("PRM_1644_1", resourceCulture);
            }
        }

        public static string PRM_1644_2 {
            get {
                return ResourceManager.GetString("PRM_1644_2", resourceCulture);
            }
        }

        public static string PRM_1645_1 {
            get {
                return ResourceManager.GetString("PRM_1645_1", resourceCulture);
            }
        }

        public static string PRM_1645_2 {
            get {
                return ResourceManager.GetString("PRM_1645_2", resourceCulture);
            }
        }

        public static string PRM_1646_1 {
            get {
                return ResourceManager.GetString("PRM_1646_1", resourceCulture);
            }
        }

        public static string PRM_1646_2 {
            get {
                return ResourceManager.GetString("PRM_1646_2", resourceCulture);
            }
        }

        public static string PRM_1647_1 {
            get {
                return ResourceManager.GetString("PRM_1647_1", resourceCulture);
            }
        }

        public static string PRM_1647_2 {
            get {
                return ResourceManager.GetString("PRM_1647_2", resourceCulture);
            }
        }

        public static string PRM_1648_1 {
            get {
                return ResourceManager.GetString("PRM_1648_1", resourceCulture);
            }
        }

        public static string PRM_1648_2 {
            get {
                return ResourceManager.GetString("PRM_1648_2", resourceCulture);
            }
        }

        public static string PRM_1649_1 {
            get {
                return ResourceManager.GetString("PRM_1649_1", resourceCulture);
            }
        }

        public static string PRM_1649_2 {
            get {
                return ResourceManager.GetString("PRM_1649_2", resourceCulture);
            }
        }

        public static string PRM_165_1 {
            get {
                return ResourceManager.GetString("PRM_165_1", resourceCulture);
            }
        }

        public static string PRM_165_2 {
            get {
                return ResourceManager.GetString("PRM_165_2", resourceCulture);
            }
        }

        public static string PRM_1650_1 {
            get {
                return ResourceManager.GetString("PRM_1650_1", resourceCulture);
            }
        }

        public static string PRM_1650_2 {
            get {
                return ResourceManager.GetString("PRM_1650_2", resourceCulture);
            }
        }

        public static string PRM_1651_1 {
            get {
                return ResourceManager.GetString("PRM_1651_1", resourceCulture);
            }
        }

        public static string PRM_1651_2 {
            get {
                return ResourceManager.GetString("PRM_1651_2", resourceCulture);
            }
        }

        public static string PRM_1652_1 {
            get {
                return ResourceManager.GetString("PRM_1652_1", resourceCulture);
            }
        }

        public static string PRM_1652_2 {
            get {
                return ResourceManager.GetString("PRM_1652_2", resourceCulture);
            }
        }

        public static string PRM_1653_1 {
            get {
                return ResourceManager.GetString("PRM_1653_1", resourceCulture);
            }
        }

        public static string PRM_1653_2 {
            get {
                return ResourceManager.GetString("PRM_1653_2", resourceCulture);
            }
        }

        public static string PRM_1654_1 {
            get {
                return ResourceManager.GetString("PRM_1654_1", resourceCulture);
            }
        }

        public static string PRM_1654_2 {
            get {
                return ResourceManager.GetString("PRM_1654_2", resourceCulture);
            }
        }

        public static string PRM_1655_1 {
            get {
                return ResourceManager.GetString("PRM_1655_1", resourceCulture);
            }
        }

        public static string PRM_1655_2 {
            get {
                return ResourceManager.GetString("PRM_1655_2", resourceCulture);
            }
        }

        public static string PRM_1656_1 {
            get {
                return ResourceManager.GetString("PRM_1656_1", resourceCulture);
            }
        }

        public static string PRM_1656_2 {
            get {
                return ResourceManager.GetString("PRM_1656_2", resourceCulture);
            }
        }

        public static string PRM_1657_1 {
            get {
                return ResourceManager.GetString("PRM_1657_1", resourceCulture);
            }
        }

        public static string PRM_1657_2 {
            get {
                return ResourceManager.GetString("PRM_1657_2", resourceCulture);
            }
        }

        public static string PRM_1658_1 {
            get {
                return ResourceManager.GetString("PRM_1658_1", resourceCulture);
            }
        }

        public static string PRM_1658_2 {
            get {
                return ResourceManager.GetString("PRM_1658_2", resourceCulture);
            }
        }

        public static string PRM_1659_1 {
            get {
                return ResourceManager.GetString("PRM_1659_1", resourceCulture);
            }
        }

        public static string PRM_1659_2 {
            get {
                return ResourceManager.GetString("PRM_1659_2", resourceCulture);
            }
        }

        public static string PRM_166_1 {
            get {
                return ResourceManager.GetString("PRM_166_1", resourceCulture);
            }
        }

        public static string PRM_166_1_PF {
            get {
                return ResourceManager.GetString("PRM_166_1_PF", resourceCulture);
            }
        }

        public static string PRM_166_2 {
            get {
                return ResourceManager.GetString("PRM_166_2", resourceCulture);
            }
        }

        public static string PRM_166_2_PF {
            get {
                return ResourceManager.GetString("PRM_166_2_PF", resourceCulture);
            }
        }

        public static string PRM_1660_1 {
            get {
                return ResourceManager.GetString("PRM_1660_1", resourceCulture);
            }
        }

        public static string PRM_1660_2 {
            get {
                return ResourceManager.GetString("PRM_1660_2", resourceCulture);
            }
        }

        public static string PRM_1661_1 {
            get {
                return ResourceManager.GetString("PRM_1661_1", resourceCulture);
            }
        }

        public static string PRM_1661_2 {
            get {
                return ResourceManager.GetString("PRM_1661_2", resourceCulture);
            }
        }

        public static string PRM_1662_1 {
            get {
                return ResourceManager.GetString("PRM_1662_1", resourceCulture);
            }
        }

        public static string PRM_1662_2 {
            get {
                return ResourceManager.GetString("PRM_1662_2", resourceCulture);
            }
        }

        public static string PRM_1663_1 {
            get {
                return ResourceManager.GetString("PRM_1663_1", resourceCulture);
            }
        }

        public static string PRM_1663_2 {
            get {
                return ResourceManager.GetString("PRM_1663_2", resourceCulture);
            }
        }

        public static string PRM_1664_1 {
            get {
                return ResourceManager.GetString("PRM_1664_1", resourceCulture);
            }
        }

        public static string PRM_1664_2 {
            get {
                return ResourceManager.GetString("PRM_1664_2", resourceCulture);
            }
        }

        public static string PRM_1665_1 {
            get {
                return ResourceManager.GetString("PRM_1665_1", resourceCulture);
            }
        }

        public static string PRM_1665_2 {
            get {
                return ResourceManager.GetString("PRM_1665_2", resourceCulture);
            }
        }

        public static string PRM_1666_1 {
            get {
                return ResourceManager.GetString("PRM_1666_1", resourceCulture);
            }
        }

        public static string PRM_1666_2 {
            get {
                return ResourceManager.GetString("PRM_1666_2", resourceCulture);
            }
        }

        public static string PRM_1667_1 {
            get {
                return ResourceManager.GetString("PRM_1667_1", resourceCulture);
            }
        }

        public static string PRM_1667_2 {
            get {
                return ResourceManager.GetString("PRM_1667_2", resourceCulture);
            }
        }

        public static string PRM_1668_1 {
            get {
                return ResourceManager.GetString("PRM_1668_1", resourceCulture);
            }
        }

        public static string PRM_1668_2 {
            get {
                return ResourceManager.GetString("PRM_1668_2", resourceCulture);
            }
        }

        public static string PRM_1669_1 {
            get {
                return ResourceManager.GetString("PRM_1669_1", resourceCulture);
            }
        }

        public static string PRM_1669_2 {
            get {
                return ResourceManager.GetString("PRM_1669_2", resourceCulture);
            }
        }

        public static string PRM_167_1 {
            get {
                return ResourceManager.GetString("PRM_167_1", resourceCulture);
            }
        }

        public static string PRM_167_2 {
            get {
                return ResourceManager.GetString("PRM_167_2", resourceCulture);
            }
        }

        public static string PRM_1670_1 {
            get {
                return ResourceManager.GetString("PRM_1670_1", resourceCulture);
            }
        }

        public static string PRM_1670_2 {
            get {
                return ResourceManager.GetString("PRM_1670_2", resourceCulture);
            }
        }

        public static string PRM_1671_1 {
            get {
                return ResourceManager.GetString("PRM_1671_1", resourceCulture);
            }
        }

        public static string PRM_1671_2 {
            get {
                return ResourceManager.GetString("PRM_1671_2", resourceCulture);
            }
        }

        public static string PRM_1672_1 {
            get {
                return ResourceManager.GetString("PRM_1672_1", resourceCulture);
            }
        }

        public static string PRM_1672_2 {
            get {
                return ResourceManager.GetString("PRM_1672_2", resourceCulture);
            }
        }

        public static string PRM_1673_1 {
            get {
                return ResourceManager.GetString("PRM_1673_1", resourceCulture);
            }
        }

        public static string PRM_1673_2 {
            get {
                return ResourceManager.GetString("PRM_1673_2", resourceCulture);
            }
        }

        public static string PRM_1674_1 {
            get {
                return ResourceManager.GetString("PRM_1674_1", resourceCulture);
            }
        }

        public static string PRM_1674_2 {
            get {
                return ResourceManager.GetString("PRM_1674_2", resourceCulture);
            }
        }

        public static string PRM_1675_1 {
            get {
                return ResourceManager.GetString("PRM_1675_1", resourceCulture);
            }
        }

        public static string PRM_1675_2 {
            get {
                return ResourceManager.GetString("PRM_1675_2", resourceCulture);
            }
        }

        public static string PRM_1676_1 {
            get {
                return ResourceManager.GetString("PRM_1676_1", resourceCulture);
            }
        }

        public static string PRM_1676_2 {
            get {
                return ResourceManager.GetString("PRM_1676_2", resourceCulture);
            }
        }

        public static string PRM_1677_1 {
            get {
                return ResourceManager.GetString("PRM_1677_1", resourceCulture);
            }
        }

        public static string PRM_1677_2 {
            get {
                return ResourceManager.GetString("PRM_1677_2", resourceCulture);
            }
        }

        public static string PRM_1678_1 {
            get {
                return ResourceManager.GetString("PRM_1678_1", resourceCulture);
            }
        }

        public static string PRM_1678_2 {
            get {
                return ResourceManager.GetString("PRM_1678_2", resourceCulture);
            }
        }

        public static string PRM_1679_1 {
            get {
                return ResourceManager.GetString("PRM_1679_1", resourceCulture);
            }
        }

        public static string PRM_1679_2 {
            get {
                return ResourceManager.GetString("PRM_1679_2", resourceCulture);
            }
        }

        public static string PRM_168_1 {
            get {
                return ResourceManager.GetString("PRM_168_1", resourceCulture);
            }
        }

        public static string PRM_168_2 {
            get {
                return ResourceManager.GetString("PRM_168_2", resourceCulture);
            }
        }

        public static string PRM_1680_1 {
            get {
                return ResourceManager.GetString("PRM_1680_1", resourceCulture);
            }
        }

        public static string PRM_1680_2 {
            get {
                return ResourceManager.GetString("PRM_1680_2", resourceCulture);
            }
        }

        public static string PRM_1681_1 {
            get {
                return ResourceManager.GetString("PRM_1681_1", resourceCulture);
            }
        }

        public static string PRM_1681_2 {
            get {
                return ResourceManager.GetString("PRM_1681_2", resourceCulture);
            }
        }

        public static string PRM_1682_1 {
            get {
                return ResourceManager.GetString("PRM_1682_1", resourceCulture);
            }
        }

        public static string PRM_1682_2 {
            get {
                return ResourceManager.GetString("PRM_1682_2", resourceCulture);
            }
        }

        public static string PRM_1683_1 {
            get {
                return ResourceManager.GetString("PRM_1683_1", resourceCulture);
            }
        }

        public static string PRM_1683_2 {
            get {
                return ResourceManager.GetString("PRM_1683_2", resourceCulture);
            }
        }

        public static string PRM_1684_1 {
            get {
                return ResourceManager.GetString("PRM_1684_1", resourceCulture);
            }
        }

        public static string PRM_1684_2 {
            get {
                return ResourceManager.GetString("PRM_1684_2", resourceCulture);
            }
        }

        public static string PRM_1685_1 {
            get {
                return ResourceManager.GetString("PRM_1685_1", resourceCulture);
            }
        }

        public static string PRM_1685_2 {
            get {
                return ResourceManager.GetString("PRM_1685_2", resourceCulture);
            }
        }

        public static string PRM_1686_1 {
            get {
                return ResourceManager.GetString("PRM_1686_1", resourceCulture);
            }
        }

        public static string PRM_1686_2 {
            get {
                return ResourceManager.GetString("PRM_1686_2", resourceCulture);
            }
        }

        public static string PRM_1687_1 {
            get {
                return ResourceManager.GetString("PRM_1687_1", resourceCulture);
            }
        }

        public static string PRM_1687_2 {
            get {
                return ResourceManager.GetString("PRM_1687_2", resourceCulture);
            }
        }

        public static string PRM_1688_1 {
            get {
                return ResourceManager.GetString("PRM_1688_1", resourceCulture);
            }
        }
    }
}
