/*
 * Each accessor returns the string for one fixed index from 1456 to 1503 of the shared
 * StringTable.Cache array, calling StringTable.DecodeString only when that slot holds null. Every
 * accessor passes DecodeString its own index as the first argument, and two fixed numbers after
 * it. Across consecutive accessors, each second argument equals the previous accessor's second
 * argument plus its third, so the calls cover one unbroken run from 31697 up to 32693 with no gaps
 * or overlaps. None of these methods writes to Cache, so filling a slot is left to other code.
 */
namespace Localization
{
	internal partial class StringTable
	{
		/// <summary>
		/// The ?? operator returns a non-null Cache[1456] at once and skips DecodeString; only a
		/// null slot leads to the call with 1456, 31697 and 37. Cache must already exist and have a
		/// slot at 1456, or indexing it throws before any decoding happens.
		/// </summary>
		public static string GetText1456()
		{
			return global::Localization.StringTable.Cache[1456] ?? global::Localization.StringTable.DecodeString(1456, 31697, 37);
		}
		/// <summary>
		/// The second argument 31734 is 31697 plus 37 from GetText1456. When adding, removing or
		/// resizing an entry, shift every later second argument by the same amount to keep the run
		/// unbroken.
		/// </summary>
		public static string GetText1457()
		{
			return global::Localization.StringTable.Cache[1457] ?? global::Localization.StringTable.DecodeString(1457, 31734, 13);
		}
		/// <summary>
		/// Uses the same pattern, with 31747 equal to 31734 plus 13. The cache index and the first
		/// argument to DecodeString must match, or this accessor would check one slot and decode
		/// for another.
		/// </summary>
		public static string GetText1458()
		{
			return global::Localization.StringTable.Cache[1458] ?? global::Localization.StringTable.DecodeString(1458, 31747, 5);
		}
		public static string GetText1459()
		{
			return global::Localization.StringTable.Cache[1459] ?? global::Localization.StringTable.DecodeString(1459, 31752, 7);
		}
		public static string GetText1460()
		{
			// The third argument 28 moves the next accessor's second argument from 31759 to 31787.
			return global::Localization.StringTable.Cache[1460] ?? global::Localization.StringTable.DecodeString(1460, 31759, 28);
		}
		public static string GetText1461()
		{
			return global::Localization.StringTable.Cache[1461] ?? global::Localization.StringTable.DecodeString(1461, 31787, 9);
		}
		public static string GetText1462()
		{
			return global::Localization.StringTable.Cache[1462] ?? global::Localization.StringTable.DecodeString(1462, 31796, 18);
		}
		public static string GetText1463()
		{
			return global::Localization.StringTable.Cache[1463] ?? global::Localization.StringTable.DecodeString(1463, 31814, 15);
		}
		public static string GetText1464()
		{
			return global::Localization.StringTable.Cache[1464] ?? global::Localization.StringTable.DecodeString(1464, 31829, 13);
		}
		public static string GetText1465()
		{
			return global::Localization.StringTable.Cache[1465] ?? global::Localization.StringTable.DecodeString(1465, 31842, 7);
		}
		public static string GetText1466()
		{
			return global::Localization.StringTable.Cache[1466] ?? global::Localization.StringTable.DecodeString(1466, 31849, 15);
		}
		public static string GetText1467()
		{
			return global::Localization.StringTable.Cache[1467] ?? global::Localization.StringTable.DecodeString(1467, 31864, 13);
		}
		public static string GetText1468()
		{
			return global::Localization.StringTable.Cache[1468] ?? global::Localization.StringTable.DecodeString(1468, 31877, 16);
		}
		public static string GetText1469()
		{
			return global::Localization.StringTable.Cache[1469] ?? global::Localization.StringTable.DecodeString(1469, 31893, 30);
		}
		/// <summary>
		/// 31893 plus 30 from GetText1469 gives the 31923 used here.
		/// </summary>
		public static string GetText1470()
		{
			return global::Localization.StringTable.Cache[1470] ?? global::Localization.StringTable.DecodeString(1470, 31923, 9);
		}
		public static string GetText1471()
		{
			return global::Localization.StringTable.Cache[1471] ?? global::Localization.StringTable.DecodeString(1471, 31932, 8);
		}
		public static string GetText1472()
		{
			return global::Localization.StringTable.Cache[1472] ?? global::Localization.StringTable.DecodeString(1472, 31940, 31);
		}
		public static string GetText1473()
		{
			return global::Localization.StringTable.Cache[1473] ?? global::Localization.StringTable.DecodeString(1473, 31971, 41);
		}
		public static string GetText1474()
		{
			return global::Localization.StringTable.Cache[1474] ?? global::Localization.StringTable.DecodeString(1474, 32012, 18);
		}
		public static string GetText1475()
		{
			// The third argument 47 spans 32030 to 32077, where GetText1476 starts.
			return global::Localization.StringTable.Cache[1475] ?? global::Localization.StringTable.DecodeString(1475, 32030, 47);
		}
		public static string GetText1476()
		{
			return global::Localization.StringTable.Cache[1476] ?? global::Localization.StringTable.DecodeString(1476, 32077, 17);
		}
		public static string GetText1477()
		{
			return global::Localization.StringTable.Cache[1477] ?? global::Localization.StringTable.DecodeString(1477, 32094, 14);
		}
		public static string GetText1478()
		{
			return global::Localization.StringTable.Cache[1478] ?? global::Localization.StringTable.DecodeString(1478, 32108, 12);
		}
		public static string GetText1479()
		{
			return global::Localization.StringTable.Cache[1479] ?? global::Localization.StringTable.DecodeString(1479, 32120, 9);
		}
		public static string GetText1480()
		{
			return global::Localization.StringTable.Cache[1480] ?? global::Localization.StringTable.DecodeString(1480, 32129, 14);
		}
		public static string GetText1481()
		{
			return global::Localization.StringTable.Cache[1481] ?? global::Localization.StringTable.DecodeString(1481, 32143, 15);
		}
		public static string GetText1482()
		{
			return global::Localization.StringTable.Cache[1482] ?? global::Localization.StringTable.DecodeString(1482, 32158, 23);
		}
		public static string GetText1483()
		{
			return global::Localization.StringTable.Cache[1483] ?? global::Localization.StringTable.DecodeString(1483, 32181, 19);
		}
		public static string GetText1484()
		{
			return global::Localization.StringTable.Cache[1484] ?? global::Localization.StringTable.DecodeString(1484, 32200, 12);
		}
		public static string GetText1485()
		{
			// The third argument 60 is the second largest in this block. It carries the next start
			// from 32212 to 32272.
			return global::Localization.StringTable.Cache[1485] ?? global::Localization.StringTable.DecodeString(1485, 32212, 60);
		}
		public static string GetText1486()
		{
			return global::Localization.StringTable.Cache[1486] ?? global::Localization.StringTable.DecodeString(1486, 32272, 21);
		}
		public static string GetText1487()
		{
			return global::Localization.StringTable.Cache[1487] ?? global::Localization.StringTable.DecodeString(1487, 32293, 10);
		}
		public static string GetText1488()
		{
			return global::Localization.StringTable.Cache[1488] ?? global::Localization.StringTable.DecodeString(1488, 32303, 8);
		}
		public static string GetText1489()
		{
			return global::Localization.StringTable.Cache[1489] ?? global::Localization.StringTable.DecodeString(1489, 32311, 11);
		}
		public static string GetText1490()
		{
			return global::Localization.StringTable.Cache[1490] ?? global::Localization.StringTable.DecodeString(1490, 32322, 51);
		}
		public static string GetText1491()
		{
			// The third argument 66 is the largest in this block, tied with GetText1498.
			// GetText1492 starts at 32373 plus 66, which is 32439.
			return global::Localization.StringTable.Cache[1491] ?? global::Localization.StringTable.DecodeString(1491, 32373, 66);
		}
		public static string GetText1492()
		{
			return global::Localization.StringTable.Cache[1492] ?? global::Localization.StringTable.DecodeString(1492, 32439, 48);
		}
		public static string GetText1493()
		{
			// The third argument 4 takes the run from 32487 to 32491.
			return global::Localization.StringTable.Cache[1493] ?? global::Localization.StringTable.DecodeString(1493, 32487, 4);
		}
		public static string GetText1494()
		{
			return global::Localization.StringTable.Cache[1494] ?? global::Localization.StringTable.DecodeString(1494, 32491, 51);
		}
		public static string GetText1495()
		{
			// The smallest third argument here is 1, so GetText1496 starts just one step later, at
			// 32543.
			return global::Localization.StringTable.Cache[1495] ?? global::Localization.StringTable.DecodeString(1495, 32542, 1);
		}
		public static string GetText1496()
		{
			return global::Localization.StringTable.Cache[1496] ?? global::Localization.StringTable.DecodeString(1496, 32543, 9);
		}
		public static string GetText1497()
		{
			return global::Localization.StringTable.Cache[1497] ?? global::Localization.StringTable.DecodeString(1497, 32552, 12);
		}
		public static string GetText1498()
		{
			// The third argument 66 again moves the next start, from 32564 to 32630.
			return global::Localization.StringTable.Cache[1498] ?? global::Localization.StringTable.DecodeString(1498, 32564, 66);
		}
		public static string GetText1499()
		{
			return global::Localization.StringTable.Cache[1499] ?? global::Localization.StringTable.DecodeString(1499, 32630, 8);
		}
		public static string GetText1500()
		{
			// 32630 plus 8 from GetText1499 gives 32638.
			return global::Localization.StringTable.Cache[1500] ?? global::Localization.StringTable.DecodeString(1500, 32638, 14);
		}
		public static string GetText1501()
		{
			return global::Localization.StringTable.Cache[1501] ?? global::Localization.StringTable.DecodeString(1501, 32652, 11);
		}
		public static string GetText1502()
		{
			return global::Localization.StringTable.Cache[1502] ?? global::Localization.StringTable.DecodeString(1502, 32663, 14);
		}
		public static string GetText1503()
		{
			// The last accessor in the block runs from 32677 with 16, so the run ends at 32693. An
			// entry added after 1503 would start from that value to keep the run unbroken.
			return global::Localization.StringTable.Cache[1503] ?? global::Localization.StringTable.DecodeString(1503, 32677, 16);
		}
	}
}
