/*
 * Entries that the classes joined from the other versions call and that this table does not
 * hold: their texts are not in the tree. Each getter answers from its Cache slot, which stays
 * blank, like every other entry while the table's data is hidden.
 */
namespace App.Text
{
	internal partial class StringTable
	{
		public static string GetString1373() => Cache[1373];
		public static string GetString1374() => Cache[1374];
		public static string GetString1375() => Cache[1375];
		public static string GetString1379() => Cache[1379];
		public static string GetString1385() => Cache[1385];
		public static string GetString1496() => Cache[1496];
		public static string GetString1503() => Cache[1503];
		public static string GetString1505() => Cache[1505];
		public static string GetString1507() => Cache[1507];
		public static string GetString1508() => Cache[1508];
		public static string GetString1509() => Cache[1509];
		public static string GetString1510() => Cache[1510];
		public static string GetString1511() => Cache[1511];
		public static string GetString1512() => Cache[1512];
		public static string GetString1513() => Cache[1513];
		public static string GetString1514() => Cache[1514];
		public static string GetString1515() => Cache[1515];
		public static string GetString1516() => Cache[1516];
		public static string GetString1517() => Cache[1517];
		public static string GetString1518() => Cache[1518];
		public static string GetString1529() => Cache[1529];
		public static string GetString1544() => Cache[1544];
		public static string GetString1545() => Cache[1545];
		public static string GetString1546() => Cache[1546];
		public static string GetString1547() => Cache[1547];
		public static string GetString1548() => Cache[1548];
		public static string GetString1549() => Cache[1549];
		public static string GetString1550() => Cache[1550];
		public static string GetString1551() => Cache[1551];
		public static string GetString1552() => Cache[1552];
		public static string GetString1553() => Cache[1553];
		public static string GetString1554() => Cache[1554];
		public static string GetString1555() => Cache[1555];
		public static string GetString1556() => Cache[1556];
		public static string GetString1557() => Cache[1557];
		public static string GetString1558() => Cache[1558];
		public static string GetString1559() => Cache[1559];
		public static string GetString1560() => Cache[1560];
		public static string GetString1561() => Cache[1561];
		public static string GetString1562() => Cache[1562];
		public static string GetString1563() => Cache[1563];
		public static string GetString1564() => Cache[1564];
		public static string GetString1565() => Cache[1565];
		public static string GetString1566() => Cache[1566];
		public static string GetString1567() => Cache[1567];
		public static string GetString1568() => Cache[1568];
		public static string GetString1569() => Cache[1569];
		public static string GetString1570() => Cache[1570];
		public static string GetString1571() => Cache[1571];
		public static string GetString1572() => Cache[1572];
		public static string GetString1573() => Cache[1573];
		public static string GetString1574() => Cache[1574];
		public static string GetString1575() => Cache[1575];
		public static string GetString1576() => Cache[1576];
		public static string GetString1577() => Cache[1577];
		public static string GetString1578() => Cache[1578];
		public static string GetString1579() => Cache[1579];
		public static string GetString1580() => Cache[1580];
		public static string GetString1581() => Cache[1581];
		public static string GetString1582() => Cache[1582];
		public static string GetString1583() => Cache[1583];
		public static string GetString1584() => Cache[1584];
		public static string GetString1585() => Cache[1585];
		public static string GetString1586() => Cache[1586];
		public static string GetString1587() => Cache[1587];
		public static string GetString1602() => Cache[1602];
		public static string GetString1603() => Cache[1603];
		public static string GetString1604() => Cache[1604];
		public static string GetString1605() => Cache[1605];
		public static string GetString1606() => Cache[1606];
		public static string GetString1607() => Cache[1607];
		public static string GetString1608() => Cache[1608];
	}
}
