/*
 * Maps numbered string ids to slots of one shared static array that are filled the first time they
 * are asked for. Each public accessor reads its own slot of Cache. While that slot is null, the
 * accessor calls DecodeString with its id and a start and length, and DecodeString stores its
 * result in the slot and returns it. Later calls return the stored string without reaching
 * DecodeString. The composite accessors at the end have no slot: they build a fresh string from
 * other accessors on every call, filling those accessors' slots as a side effect, so no call order
 * is needed.
 */
using Localization;

namespace Localization
{
    internal partial class StringTable
    {
        /// <summary>
        /// Hands out the text for slot 740. Its span starts at 17757 and is 11 characters long, so
        /// it stops at 17757 + 11 = 17768, the exact start that GetString741 passes. The accessors
        /// traced below chain the same way: each start is the previous start plus the previous
        /// length.
        /// </summary>
        public static string GetString740()
        {
            // While Cache[740] is null, the right side of ?? runs, and DecodeString writes "[740]"
            // into the slot before returning it. From then on the left side is non-null, so the
            // call returns the stored string and DecodeString is not reached. Two threads calling
            // at once may both see null and both decode. Each stores an equal "[740]", so callers
            // get the same text, though not always the same string instance.
            return Cache[740] ?? DecodeString(740, 17757, 11);
        }

        /// <summary>
        /// Chained onto GetString740: its start 17768 is 17757 + 11, and its 13 characters end at
        /// 17781, where GetString742 begins.
        /// </summary>
        public static string GetString741()
        {
            return Cache[741] ?? DecodeString(741, 17768, 13);
        }

        public static string GetString742()
        {
            // A two-character span, from 17781 up to 17783 (17781 + 2). However short, the span
            // still has its own id and slot, and the first call stores "[742]" there.
            return Cache[742] ?? DecodeString(742, 17781, 2);
        }

        public static string GetString743()
        {
            // Starts where GetString742's two characters end (17781 + 2 = 17783) and takes 14
            // characters, ending at 17797.
            return Cache[743] ?? DecodeString(743, 17783, 14);
        }

        public static string GetString744()
        {
            // 17797 is 17783 + 14. The 13-character span ends at 17810, which is the start
            // GetString745 passes.
            return Cache[744] ?? DecodeString(744, 17797, 13);
        }

        public static string GetString745()
        {
            // 17810 + 15 = 17825, which is where GetString746's twelve characters begin.
            return Cache[745] ?? DecodeString(745, 17810, 15);
        }

        public static string GetString746()
        {
            // Begins at 17825 and ends at 17837 (17825 + 12), where GetString747 starts.
            return Cache[746] ?? DecodeString(746, 17825, 12);
        }

        public static string GetString747()
        {
            // 17837 + 13 = 17850. A first call fills slot 747 with "[747]", a five-character token
            // whatever the length of the span.
            return Cache[747] ?? DecodeString(747, 17837, 13);
        }

        public static string GetString748()
        {
            return Cache[748] ?? DecodeString(748, 17850, 12);
        }

        public static string GetString749()
        {
            // The span runs from 17862 to 17876 (17862 + 14), where the 21-character span of
            // GetString750 begins.
            return Cache[749] ?? DecodeString(749, 17862, 14);
        }

        public static string GetString750()
        {
            // The longest span of this opening stretch: 21 characters, from 17876 to 17897.
            return Cache[750] ?? DecodeString(750, 17876, 21);
        }

        public static string GetString751()
        {
            // A four-character span: 17897 + 4 = 17901, which is where GetString752 starts.
            return Cache[751] ?? DecodeString(751, 17897, 4);
        }

        public static string GetString752()
        {
            // 17901 + 10 = 17911, the start of GetString753.
            return Cache[752] ?? DecodeString(752, 17901, 10);
        }

        public static string GetString753()
        {
            // 18 characters from 17911, so the span closes at 17929, and GetString754 opens there.
            return Cache[753] ?? DecodeString(753, 17911, 18);
        }

        public static string GetString754()
        {
            // Six characters, from 17929 to 17935, where GetString755 picks up.
            return Cache[754] ?? DecodeString(754, 17929, 6);
        }

        public static string GetString755()
        {
            // 17935 + 15 = 17950. The first call writes "[755]" into slot 755, and every later
            // call returns that stored string.
            return Cache[755] ?? DecodeString(755, 17935, 15);
        }

        public static string GetString756()
        {
            // 20 characters from 17950, ending at 17970.
            return Cache[756] ?? DecodeString(756, 17950, 20);
        }

        public static string GetString757()
        {
            // Starts at 17970, the end of GetString756's 20-character span (17950 + 20), and runs
            // twelve characters to 17982.
            return Cache[757] ?? DecodeString(757, 17970, 12);
        }

        public static string GetString758()
        {
            // 26 characters: 17982 + 26 = 18008, the start of GetString759.
            return Cache[758] ?? DecodeString(758, 17982, 26);
        }

        public static string GetString759()
        {
            // 27 characters from 18008. The span ends at 18035, where the one-character span of
            // GetString760 sits.
            return Cache[759] ?? DecodeString(759, 18008, 27);
        }

        /// <summary>
        /// A span of a single character at 18035. The next accessor starts one position later, at
        /// 18036.
        /// </summary>
        public static string GetString760()
        {
            // Even with length 1 the call goes through the same cache check, so only the first
            // call reaches DecodeString, and the slot then holds "[760]".
            return Cache[760] ?? DecodeString(760, 18035, 1);
        }

        public static string GetString761()
        {
            // 18036 + 8 = 18044, the start of GetString762.
            return Cache[761] ?? DecodeString(761, 18036, 8);
        }

        public static string GetString762()
        {
            // 17 characters, from 18044 to 18061.
            return Cache[762] ?? DecodeString(762, 18044, 17);
        }

        public static string GetString763()
        {
            // Another two-character span, from 18061 to 18063.
            return Cache[763] ?? DecodeString(763, 18061, 2);
        }

        public static string GetString764()
        {
            // 18063 + 10 = 18073, the start of GetString765.
            return Cache[764] ?? DecodeString(764, 18063, 10);
        }

        public static string GetString765()
        {
            // 15 characters from 18073, ending at 18088.
            return Cache[765] ?? DecodeString(765, 18073, 15);
        }

        public static string GetString766()
        {
            // 18088 + 18 = 18106, the start of GetString767.
            return Cache[766] ?? DecodeString(766, 18088, 18);
        }

        public static string GetString767()
        {
            // 19 characters, so 18106 + 19 = 18125.
            return Cache[767] ?? DecodeString(767, 18106, 19);
        }

        public static string GetString768()
        {
            // Begins at 18125, is 14 characters long, and ends at 18139.
            return Cache[768] ?? DecodeString(768, 18125, 14);
        }

        public static string GetString769()
        {
            // 18139 + 17 = 18156, the start of GetString770.
            return Cache[769] ?? DecodeString(769, 18139, 17);
        }

        public static string GetString770()
        {
            // 18156 + 16 = 18172, where the eight-character span of GetString771 starts.
            return Cache[770] ?? DecodeString(770, 18156, 16);
        }

        public static string GetString771()
        {
            return Cache[771] ?? DecodeString(771, 18172, 8);
        }

        public static string GetString772()
        {
            // The index read and the id passed must be the same number, here 772. If they
            // differed, this call would not fill the slot it reads, DecodeString would run again
            // on the next call, and the result would carry the other id.
            return Cache[772] ?? DecodeString(772, 18180, 12);
        }

        public static string GetString773()
        {
            // 18192 + 9 = 18201, the start of GetString774.
            return Cache[773] ?? DecodeString(773, 18192, 9);
        }

        public static string GetString774()
        {
            // 19 characters from 18201, ending at 18220.
            return Cache[774] ?? DecodeString(774, 18201, 19);
        }

        public static string GetString775()
        {
            return Cache[775] ?? DecodeString(775, 18220, 15);
        }

        public static string GetString776()
        {
            // 18235 + 16 = 18251, the start of GetString777.
            return Cache[776] ?? DecodeString(776, 18235, 16);
        }

        public static string GetString777()
        {
            return Cache[777] ?? DecodeString(777, 18251, 9);
        }

        public static string GetString778()
        {
            // 18260 + 14 = 18274, the start passed by GetString779.
            return Cache[778] ?? DecodeString(778, 18260, 14);
        }

        public static string GetString779()
        {
            return Cache[779] ?? DecodeString(779, 18274, 17);
        }

        public static string GetString780()
        {
            // 18291 + 14 = 18305, the start of GetString781.
            return Cache[780] ?? DecodeString(780, 18291, 14);
        }

        public static string GetString781()
        {
            return Cache[781] ?? DecodeString(781, 18305, 11);
        }

        public static string GetString782()
        {
            // 18316 + 13 = 18329, where the seven-character span of GetString783 begins.
            return Cache[782] ?? DecodeString(782, 18316, 13);
        }

        public static string GetString783()
        {
            // Seven characters, from 18329 to 18336.
            return Cache[783] ?? DecodeString(783, 18329, 7);
        }

        /// <summary>
        /// Spans 38 characters, from 18336 to 18374. The length of the span does not change the
        /// size of the returned token, which is "[784]" once the slot is filled.
        /// </summary>
        public static string GetString784()
        {
            return Cache[784] ?? DecodeString(784, 18336, 38);
        }

        public static string GetString785()
        {
            // Starts at 18374, the end of GetString784's 38-character span, and takes eleven
            // characters.
            return Cache[785] ?? DecodeString(785, 18374, 11);
        }

        public static string GetString786()
        {
            return Cache[786] ?? DecodeString(786, 18385, 18);
        }

        public static string GetString787()
        {
            // 18403 + 14 = 18417, the start of GetString788.
            return Cache[787] ?? DecodeString(787, 18403, 14);
        }

        public static string GetString788()
        {
            return Cache[788] ?? DecodeString(788, 18417, 18);
        }

        public static string GetString789()
        {
            // 18435 + 12 = 18447, the start of GetString790.
            return Cache[789] ?? DecodeString(789, 18435, 12);
        }

        public static string GetString790()
        {
            return Cache[790] ?? DecodeString(790, 18447, 18);
        }

        public static string GetString791()
        {
            // 25 characters from 18465, ending at 18490.
            return Cache[791] ?? DecodeString(791, 18465, 25);
        }

        public static string GetString792()
        {
            // 18490 + 19 = 18509, the start of GetString793.
            return Cache[792] ?? DecodeString(792, 18490, 19);
        }

        public static string GetString793()
        {
            return Cache[793] ?? DecodeString(793, 18509, 12);
        }

        public static string GetString794()
        {
            // 24 characters, from 18521 to 18545.
            return Cache[794] ?? DecodeString(794, 18521, 24);
        }

        public static string GetString795()
        {
            return Cache[795] ?? DecodeString(795, 18545, 18);
        }

        public static string GetString796()
        {
            // 18563 + 17 = 18580, the start of GetString797.
            return Cache[796] ?? DecodeString(796, 18563, 17);
        }

        public static string GetString797()
        {
            return Cache[797] ?? DecodeString(797, 18580, 15);
        }

        public static string GetString798()
        {
            // 18595 + 21 = 18616. The next span, GetString799's, is also 21 characters.
            return Cache[798] ?? DecodeString(798, 18595, 21);
        }

        public static string GetString799()
        {
            // 18616 + 21 = 18637, the start of GetString800.
            return Cache[799] ?? DecodeString(799, 18616, 21);
        }

        public static string GetString800()
        {
            // On first use slot 800 receives "[800]". Ids below 1000 give five-character tokens,
            // and ids from 1000 up give six.
            return Cache[800] ?? DecodeString(800, 18637, 19);
        }

        public static string GetString801()
        {
            // 26 characters from 18656, ending at 18682.
            return Cache[801] ?? DecodeString(801, 18656, 26);
        }

        public static string GetString802()
        {
            // 18682 + 24 = 18706, the start of GetString803.
            return Cache[802] ?? DecodeString(802, 18682, 24);
        }

        public static string GetString803()
        {
            return Cache[803] ?? DecodeString(803, 18706, 15);
        }

        public static string GetString804()
        {
            return Cache[804] ?? DecodeString(804, 18721, 18);
        }

        public static string GetString805()
        {
            // 22 characters, from 18739 to 18761.
            return Cache[805] ?? DecodeString(805, 18739, 22);
        }

        public static string GetString806()
        {
            return Cache[806] ?? DecodeString(806, 18761, 12);
        }

        public static string GetString807()
        {
            // 18773 + 15 = 18788, the single position used by GetString808.
            return Cache[807] ?? DecodeString(807, 18773, 15);
        }

        /// <summary>
        /// A single-character span at 18788. GetString809 starts right after it, at 18789.
        /// </summary>
        public static string GetString808()
        {
            return Cache[808] ?? DecodeString(808, 18788, 1);
        }

        public static string GetString809()
        {
            // Three characters, from 18789 to 18792.
            return Cache[809] ?? DecodeString(809, 18789, 3);
        }

        public static string GetString810()
        {
            // Four characters, from 18792 to 18796.
            return Cache[810] ?? DecodeString(810, 18792, 4);
        }

        public static string GetString811()
        {
            // 18796 + 10 = 18806, the start of GetString812.
            return Cache[811] ?? DecodeString(811, 18796, 10);
        }

        public static string GetString812()
        {
            // Five characters, from 18806 to 18811.
            return Cache[812] ?? DecodeString(812, 18806, 5);
        }

        public static string GetString813()
        {
            // 18811 + 19 = 18830, the start of GetString814.
            return Cache[813] ?? DecodeString(813, 18811, 19);
        }

        public static string GetString814()
        {
            // Six characters, from 18830 to 18836.
            return Cache[814] ?? DecodeString(814, 18830, 6);
        }

        public static string GetString815()
        {
            // 18836 + 16 = 18852, where a run of short spans begins.
            return Cache[815] ?? DecodeString(815, 18836, 16);
        }

        public static string GetString816()
        {
            // Two characters, from 18852 to 18854. GetString816 through GetString823 each take six
            // characters or fewer.
            return Cache[816] ?? DecodeString(816, 18852, 2);
        }

        public static string GetString817()
        {
            // 18854 + 3 = 18857, which is the start GetString818 passes.
            return Cache[817] ?? DecodeString(817, 18854, 3);
        }

        public static string GetString818()
        {
            // 18857 + 2 = 18859, the start of GetString819.
            return Cache[818] ?? DecodeString(818, 18857, 2);
        }

        public static string GetString819()
        {
            // 18859 + 5 = 18864, the start of GetString820.
            return Cache[819] ?? DecodeString(819, 18859, 5);
        }

        public static string GetString820()
        {
            // 18864 + 3 = 18867, the start of GetString821.
            return Cache[820] ?? DecodeString(820, 18864, 3);
        }

        public static string GetString821()
        {
            // 18867 + 2 = 18869, the start of GetString822.
            return Cache[821] ?? DecodeString(821, 18867, 2);
        }

        public static string GetString822()
        {
            // 18869 + 3 = 18872, the start of GetString823.
            return Cache[822] ?? DecodeString(822, 18869, 3);
        }

        public static string GetString823()
        {
            // 18872 + 6 = 18878, the start of GetString824's 13-character span.
            return Cache[823] ?? DecodeString(823, 18872, 6);
        }

        public static string GetString824()
        {
            // 18878 + 13 = 18891, the start of GetString825.
            return Cache[824] ?? DecodeString(824, 18878, 13);
        }

        public static string GetString825()
        {
            // 18891 + 10 = 18901, the single position of GetString826.
            return Cache[825] ?? DecodeString(825, 18891, 10);
        }

        /// <summary>
        /// One character at 18901. The slot it fills is 826, independent of the slots of the
        /// neighbouring spans.
        /// </summary>
        public static string GetString826()
        {
            return Cache[826] ?? DecodeString(826, 18901, 1);
        }

        public static string GetString827()
        {
            // 18902 + 5 = 18907, the start of GetString828.
            return Cache[827] ?? DecodeString(827, 18902, 5);
        }

        public static string GetString828()
        {
            // 18907 + 4 = 18911, the start of GetString829.
            return Cache[828] ?? DecodeString(828, 18907, 4);
        }

        public static string GetString829()
        {
            // 18911 + 4 = 18915, the start of GetString830.
            return Cache[829] ?? DecodeString(829, 18911, 4);
        }

        public static string GetString830()
        {
            // 18915 + 5 = 18920, the start of GetString831.
            return Cache[830] ?? DecodeString(830, 18915, 5);
        }

        public static string GetString831()
        {
            // 18920 + 8 = 18928, the start of the 54-character span of GetString832.
            return Cache[831] ?? DecodeString(831, 18920, 8);
        }

        /// <summary>
        /// 54 characters, the longest span so far in this run: 18928 + 54 = 18982.
        /// </summary>
        public static string GetString832()
        {
            return Cache[832] ?? DecodeString(832, 18928, 54);
        }

        public static string GetString833()
        {
            // Two characters right after that long span, from 18982 to 18984.
            return Cache[833] ?? DecodeString(833, 18982, 2);
        }

        public static string GetString834()
        {
            // 18984 + 6 = 18990, the start of GetString835.
            return Cache[834] ?? DecodeString(834, 18984, 6);
        }

        public static string GetString835()
        {
            // 18990 + 6 = 18996, the start of GetString836.
            return Cache[835] ?? DecodeString(835, 18990, 6);
        }

        public static string GetString836()
        {
            // 18996 + 6 = 19002. The lack of a space after ?? changes nothing; the expression is
            // parsed the same way.
            return Cache[836] ??DecodeString(836, 18996, 6);
        }

        public static string GetString837()
        {
            // 19002 + 7 = 19009, the start of GetString838.
            return Cache[837] ?? DecodeString(837, 19002, 7);
        }

        public static string GetString838()
        {
            // 19009 + 10 = 19019, the start of GetString839.
            return Cache[838] ?? DecodeString(838, 19009, 10);
        }

        public static string GetString839()
        {
            // 19019 + 19 = 19038, the start of GetString840.
            return Cache[839] ?? DecodeString(839, 19019, 19);
        }

        public static string GetString840()
        {
            // 19038 + 18 = 19056, the start of GetString841.
            return Cache[840] ?? DecodeString(840, 19038, 18);
        }

        public static string GetString841()
        {
            // 19056 + 16 = 19072, the start of GetString842.
            return Cache[841] ?? DecodeString(841, 19056, 16);
        }

        public static string GetString842()
        {
            // Four characters, from 19072 to 19076.
            return Cache[842] ?? DecodeString(842, 19072, 4);
        }

        public static string GetString843()
        {
            return Cache[843] ?? DecodeString(843, 19076, 6);
        }

        public static string GetString844()
        {
            // 19082 + 7 = 19089, the start of GetString845.
            return Cache[844] ?? DecodeString(844, 19082, 7);
        }

        public static string GetString845()
        {
            return Cache[845] ?? DecodeString(845, 19089, 12);
        }

        public static string GetString846()
        {
            // 20 characters, from 19101 to 19121.
            return Cache[846] ?? DecodeString(846, 19101, 20);
        }

        public static string GetString847()
        {
            // 19121 + 4 = 19125, the start of GetString848.
            return Cache[847] ?? DecodeString(847, 19121, 4);
        }

        public static string GetString848()
        {
            // 27 characters from 19125, ending at 19152.
            return Cache[848] ?? DecodeString(848, 19125, 27);
        }

        public static string GetString849()
        {
            return Cache[849] ?? DecodeString(849, 19152, 16);
        }

        public static string GetString850()
        {
            // Eight characters, from 19168 to 19176. GetString851 takes the next eight, from 19176
            // to 19184.
            return Cache[850] ?? DecodeString(850, 19168, 8);
        }

        public static string GetString851()
        {
            return Cache[851] ?? DecodeString(851, 19176, 8);
        }

        public static string GetString852()
        {
            // 19184 + 5 = 19189, the start of GetString853.
            return Cache[852] ?? DecodeString(852, 19184, 5);
        }

        public static string GetString853()
        {
            // 19189 + 20 = 19209, the start of GetString854.
            return Cache[853] ?? DecodeString(853, 19189, 20);
        }

        public static string GetString854()
        {
            // 23 characters from 19209, ending at 19232.
            return Cache[854] ?? DecodeString(854, 19209, 23);
        }

        public static string GetString855()
        {
            return Cache[855] ?? DecodeString(855, 19232, 17);
        }

        public static string GetString856()
        {
            // 19249 + 16 = 19265, the start of GetString857.
            return Cache[856] ?? DecodeString(856, 19249, 16);
        }

        public static string GetString857()
        {
            return Cache[857] ?? DecodeString(857, 19265, 15);
        }

        public static string GetString858()
        {
            // 19280 + 14 = 19294, the start of GetString859.
            return Cache[858] ?? DecodeString(858, 19280, 14);
        }

        public static string GetString859()
        {
            return Cache[859] ?? DecodeString(859, 19294, 16);
        }

        /// <summary>
        /// A 45-character span, from 19310 to 19355, followed directly by the 38-character span of
        /// GetString861.
        /// </summary>
        public static string GetString860()
        {
            return Cache[860] ?? DecodeString(860, 19310, 45);
        }

        public static string GetString861()
        {
            // 19355 + 38 = 19393, the start of GetString862.
            return Cache[861] ?? DecodeString(861, 19355, 38);
        }

        public static string GetString862()
        {
            return Cache[862] ?? DecodeString(862, 19393, 10);
        }

        public static string GetString863()
        {
            // 19403 + 17 = 19420, the start of GetString864.
            return Cache[863] ?? DecodeString(863, 19403, 17);
        }

        public static string GetString864()
        {
            return Cache[864] ?? DecodeString(864, 19420, 16);
        }

        public static string GetString865()
        {
            // 41 characters, from 19436 to 19477. GetString866's 40 characters then run on to
            // 19517.
            return Cache[865] ?? DecodeString(865, 19436, 41);
        }

        public static string GetString866()
        {
            // 19477 + 40 = 19517, the start of GetString867.
            return Cache[866] ?? DecodeString(866, 19477, 40);
        }

        public static string GetString867()
        {
            return Cache[867] ?? DecodeString(867, 19517, 9);
        }

        public static string GetString868()
        {
            // Three characters, from 19526 to 19529. As in GetString836, writing ??DecodeString
            // without a space gives the same expression.
            return Cache[868] ??DecodeString(868, 19526, 3);
        }

        public static string GetString869()
        {
            return Cache[869] ?? DecodeString(869, 19529, 11);
        }

        public static string GetString870()
        {
            // 19540 + 17 = 19557, the start of GetString871.
            return Cache[870] ?? DecodeString(870, 19540, 17);
        }

        public static string GetString871()
        {
            return Cache[871] ?? DecodeString(871, 19557, 15);
        }

        public static string GetString872()
        {
            // Four characters, from 19572 to 19576.
            return Cache[872] ?? DecodeString(872, 19572, 4);
        }

        public static string GetString873()
        {
            return Cache[873] ?? DecodeString(873, 19576, 14);
        }

        public static string GetString874()
        {
            // 19590 + 12 = 19602, the start of GetString875.
            return Cache[874] ?? DecodeString(874, 19590, 12);
        }

        public static string GetString875()
        {
            return Cache[875] ?? DecodeString(875, 19602, 17);
        }

        public static string GetString876()
        {
            // 19619 + 15 = 19634, the start of GetString877.
            return Cache[876] ?? DecodeString(876, 19619, 15);
        }

        public static string GetString877()
        {
            return Cache[877] ?? DecodeString(877, 19634, 6);
        }

        public static string GetString878()
        {
            // 19640 + 10 = 19650. GetString879 takes the next ten, up to 19660.
            return Cache[878] ?? DecodeString(878, 19640, 10);
        }

        public static string GetString879()
        {
            return Cache[879] ?? DecodeString(879, 19650, 10);
        }

        public static string GetString880()
        {
            // 19660 + 11 = 19671, the start of GetString881.
            return Cache[880] ?? DecodeString(880, 19660, 11);
        }

        public static string GetString881()
        {
            return Cache[881] ?? DecodeString(881, 19671, 8);
        }

        public static string GetString882()
        {
            // 19679 + 8 = 19687, the start of GetString883.
            return Cache[882] ?? DecodeString(882, 19679, 8);
        }

        public static string GetString883()
        {
            return Cache[883] ?? DecodeString(883, 19687, 10);
        }

        public static string GetString884()
        {
            // 19697 + 11 = 19708, the start of GetString885.
            return Cache[884] ?? DecodeString(884, 19697, 11);
        }

        public static string GetString885()
        {
            // 27 characters, from 19708 to 19735.
            return Cache[885] ?? DecodeString(885, 19708, 27);
        }

        public static string GetString886()
        {
            // 19735 + 37 = 19772, the start of GetString887.
            return Cache[886] ?? DecodeString(886, 19735, 37);
        }

        public static string GetString887()
        {
            // 19772 + 33 = 19805, the start of GetString888.
            return Cache[887] ?? DecodeString(887, 19772, 33);
        }

        /// <summary>
        /// 53 characters, from 19805 to 19858. The first call still stores only the five-character
        /// "[888]".
        /// </summary>
        public static string GetString888()
        {
            return Cache[888] ?? DecodeString(888, 19805, 53);
        }

        public static string GetString889()
        {
            return Cache[889] ?? DecodeString(889, 19858, 8);
        }

        public static string GetString890()
        {
            // 19866 + 12 = 19878. GetString891's twelve characters then end at 19890.
            return Cache[890] ?? DecodeString(890, 19866, 12);
        }

        public static string GetString891()
        {
            return Cache[891] ?? DecodeString(891, 19878, 12);
        }

        public static string GetString892()
        {
            // 19890 + 37 = 19927, the start of GetString893.
            return Cache[892] ?? DecodeString(892, 19890, 37);
        }

        public static string GetString893()
        {
            // Another 53-character span, from 19927 to 19980.
            return Cache[893] ?? DecodeString(893, 19927, 53);
        }

        public static string GetString894()
        {
            // 19980 + 43 = 20023, the start of GetString895.
            return Cache[894] ?? DecodeString(894, 19980, 43);
        }

        public static string GetString895()
        {
            return Cache[895] ?? DecodeString(895, 20023, 33);
        }

        public static string GetString896()
        {
            // 30 characters, from 20056 to 20086. GetString897 also takes 30, ending at 20116.
            return Cache[896] ?? DecodeString(896, 20056, 30);
        }

        public static string GetString897()
        {
            return Cache[897] ?? DecodeString(897, 20086, 30);
        }

        public static string GetString898()
        {
            // 20116 + 33 = 20149. GetString899's 33 characters then end at 20182.
            return Cache[898] ?? DecodeString(898, 20116, 33);
        }

        public static string GetString899()
        {
            return Cache[899] ?? DecodeString(899, 20149, 33);
        }

        public static string GetString900()
        {
            // 20182 + 10 = 20192, the start of GetString901.
            return Cache[900] ?? DecodeString(900, 20182, 10);
        }

        public static string GetString901()
        {
            return Cache[901] ?? DecodeString(901, 20192, 12);
        }

        public static string GetString902()
        {
            // Twelve characters, from 20204 to 20216, the same length as both of its neighbours.
            return Cache[902] ?? DecodeString(902, 20204, 12);
        }

        public static string GetString903()
        {
            return Cache[903] ?? DecodeString(903, 20216, 12);
        }

        public static string GetString904()
        {
            // 20228 + 14 = 20242, the start of GetString905.
            return Cache[904] ?? DecodeString(904, 20228, 14);
        }

        public static string GetString905()
        {
            return Cache[905] ?? DecodeString(905, 20242, 14);
        }

        public static string GetString906()
        {
            return Cache[906] ?? DecodeString(906, 20256, 19);
        }

        public static string GetString907()
        {
            // 20275 + 24 = 20299, the start of GetString908.
            return Cache[907] ?? DecodeString(907, 20275, 24);
        }

        public static string GetString908()
        {
            // 44 characters, from 20299 to 20343. GetString909 and GetString910 follow with 43 and
            // 42.
            return Cache[908] ?? DecodeString(908, 20299, 44);
        }

        public static string GetString909()
        {
            // 20343 + 43 = 20386, the start of GetString910.
            return Cache[909] ?? DecodeString(909, 20343, 43);
        }

        public static string GetString910()
        {
            // 20386 + 42 = 20428, the start of GetString911.
            return Cache[910] ?? DecodeString(910, 20386, 42);
        }

        public static string GetString911()
        {
            return Cache[911] ?? DecodeString(911, 20428, 14);
        }

        public static string GetString912()
        {
            return Cache[912] ?? DecodeString(912, 20442, 14);
        }

        public static string GetString913()
        {
            // 20456 + 18 = 20474, the start of GetString914.
            return Cache[913] ?? DecodeString(913, 20456, 18);
        }

        public static string GetString914()
        {
            return Cache[914] ?? DecodeString(914, 20474, 21);
        }

        public static string GetString915()
        {
            return Cache[915] ?? DecodeString(915, 20495, 23);
        }

        public static string GetString916()
        {
            // 20518 + 26 = 20544, the start of GetString917.
            return Cache[916] ?? DecodeString(916, 20518, 26);
        }

        public static string GetString917()
        {
            // 20544 + 34 = 20578, the start of GetString918.
            return Cache[917] ?? DecodeString(917, 20544, 34);
        }

        public static string GetString918()
        {
            // 50 characters, from 20578 to 20628.
            return Cache[918] ?? DecodeString(918, 20578, 50);
        }

        public static string GetString919()
        {
            return Cache[919] ?? DecodeString(919, 20628, 17);
        }

        public static string GetString920()
        {
            // 20645 + 29 = 20674, the start of GetString921.
            return Cache[920] ?? DecodeString(920, 20645, 29);
        }

        public static string GetString921()
        {
            // 20674 + 37 = 20711, the start of GetString922.
            return Cache[921] ?? DecodeString(921, 20674, 37);
        }

        /// <summary>
        /// 57 characters, from 20711 to 20768, the longest span in this file until GetString948's
        /// 63.
        /// </summary>
        public static string GetString922()
        {
            return Cache[922] ?? DecodeString(922, 20711, 57);
        }

        public static string GetString923()
        {
            // 20768 + 24 = 20792, the start of GetString924.
            return Cache[923] ?? DecodeString(923, 20768, 24);
        }

        public static string GetString924()
        {
            // 20792 + 44 = 20836, the start of GetString925.
            return Cache[924] ?? DecodeString(924, 20792, 44);
        }

        public static string GetString925()
        {
            // 20836 + 35 = 20871, the start of GetString926.
            return Cache[925] ?? DecodeString(925, 20836, 35);
        }

        public static string GetString926()
        {
            return Cache[926] ?? DecodeString(926, 20871, 25);
        }

        public static string GetString927()
        {
            // 45 characters, from 20896 to 20941.
            return Cache[927] ?? DecodeString(927, 20896, 45);
        }

        public static string GetString928()
        {
            // 20941 + 51 = 20992, the start of GetString929.
            return Cache[928] ?? DecodeString(928, 20941, 51);
        }

        public static string GetString929()
        {
            // 20992 + 31 = 21023, the start of GetString930.
            return Cache[929] ?? DecodeString(929, 20992, 31);
        }

        public static string GetString930()
        {
            // Seven characters, from 21023 to 21030.
            return Cache[930] ?? DecodeString(930, 21023, 7);
        }

        public static string GetString931()
        {
            return Cache[931] ?? DecodeString(931, 21030, 9);
        }

        public static string GetString932()
        {
            // 21039 + 9 = 21048, the start of GetString933.
            return Cache[932] ?? DecodeString(932, 21039, 9);
        }

        public static string GetString933()
        {
            return Cache[933] ?? DecodeString(933, 21048, 25);
        }

        public static string GetString934()
        {
            // 45 characters, from 21073 to 21118.
            return Cache[934] ?? DecodeString(934, 21073, 45);
        }

        public static string GetString935()
        {
            return Cache[935] ?? DecodeString(935, 21118, 22);
        }

        public static string GetString936()
        {
            // 21140 + 42 = 21182, the start of GetString937.
            return Cache[936] ?? DecodeString(936, 21140, 42);
        }

        public static string GetString937()
        {
            return Cache[937] ?? DecodeString(937, 21182, 23);
        }

        public static string GetString938()
        {
            // 21205 + 43 = 21248, the start of GetString939.
            return Cache[938] ?? DecodeString(938, 21205, 43);
        }

        public static string GetString939()
        {
            return Cache[939] ?? DecodeString(939, 21248, 24);
        }

        public static string GetString940()
        {
            // 44 characters, from 21272 to 21316.
            return Cache[940] ?? DecodeString(940, 21272, 44);
        }

        public static string GetString941()
        {
            return Cache[941] ?? DecodeString(941, 21316, 15);
        }

        public static string GetString942()
        {
            // 21331 + 8 = 21339, the start of GetString943.
            return Cache[942] ?? DecodeString(942, 21331, 8);
        }

        public static string GetString943()
        {
            return Cache[943] ?? DecodeString(943, 21339, 10);
        }

        public static string GetString944()
        {
            // Ten characters, from 21349 to 21359. GetString943 and GetString945 on either side
            // also take ten each.
            return Cache[944] ?? DecodeString(944, 21349, 10);
        }

        public static string GetString945()
        {
            return Cache[945] ?? DecodeString(945, 21359, 10);
        }

        public static string GetString946()
        {
            // 21369 + 30 = 21399, the start of GetString947.
            return Cache[946] ?? DecodeString(946, 21369, 30);
        }

        public static string GetString947()
        {
            return Cache[947] ?? DecodeString(947, 21399, 7);
        }

        /// <summary>
        /// 63 characters, from 21406 to 21469, the longest span from GetString740 through
        /// GetString1064.
        /// </summary>
        public static string GetString948()
        {
            return Cache[948] ?? DecodeString(948, 21406, 63);
        }

        public static string GetString949()
        {
            return Cache[949] ?? DecodeString(949, 21469, 14);
        }

        public static string GetString950()
        {
            // 21483 + 11 = 21494, the start of GetString951.
            return Cache[950] ?? DecodeString(950, 21483, 11);
        }

        public static string GetString951()
        {
            return Cache[951] ?? DecodeString(951, 21494, 10);
        }

        /// <summary>
        /// A single character at 21504. GetString953 takes the next single character, at 21505.
        /// </summary>
        public static string GetString952()
        {
            return Cache[952] ?? DecodeString(952, 21504, 1);
        }

        public static string GetString953()
        {
            // 21505 + 1 = 21506, where GetString954's ten characters begin.
            return Cache[953] ?? DecodeString(953, 21505, 1);
        }

        public static string GetString954()
        {
            return Cache[954] ?? DecodeString(954, 21506, 10);
        }

        public static string GetString955()
        {
            return Cache[955] ?? DecodeString(955, 21516, 15);
        }

        /// <summary>
        /// Another one-character span, at 21531, followed by GetString957 at 21532.
        /// </summary>
        public static string GetString956()
        {
            return Cache[956] ?? DecodeString(956, 21531, 1);
        }

        public static string GetString957()
        {
            // 21532 + 10 = 21542, the start of GetString958.
            return Cache[957] ?? DecodeString(957, 21532, 10);
        }

        public static string GetString958()
        {
            // 25 characters, from 21542 to 21567.
            return Cache[958] ?? DecodeString(958, 21542, 25);
        }

        public static string GetString959()
        {
            return Cache[959] ?? DecodeString(959, 21567, 10);
        }

        public static string GetString960()
        {
            return Cache[960] ?? DecodeString(960, 21577, 15);
        }

        public static string GetString961()
        {
            // 21592 + 14 = 21606, the start of GetString962.
            return Cache[961] ?? DecodeString(961, 21592, 14);
        }

        public static string GetString962()
        {
            // 21606 + 21 = 21627, the start of GetString963.
            return Cache[962] ?? DecodeString(962, 21606, 21);
        }

        public static string GetString963()
        {
            return Cache[963] ?? DecodeString(963, 21627, 12);
        }

        public static string GetString964()
        {
            return Cache[964] ?? DecodeString(964, 21639, 10);
        }

        public static string GetString965()
        {
            // 21649 + 19 = 21668, the start of GetString966.
            return Cache[965] ?? DecodeString(965, 21649, 19);
        }

        public static string GetString966()
        {
            return Cache[966] ?? DecodeString(966, 21668, 13);
        }

        public static string GetString967()
        {
            // 21681 + 19 = 21700, the start of GetString968.
            return Cache[967] ?? DecodeString(967, 21681, 19);
        }

        public static string GetString968()
        {
            return Cache[968] ?? DecodeString(968, 21700, 9);
        }

        public static string GetString969()
        {
            // 21709 + 22 = 21731, the start of GetString970.
            return Cache[969] ?? DecodeString(969, 21709, 22);
        }

        public static string GetString970()
        {
            return Cache[970] ?? DecodeString(970, 21731, 9);
        }

        public static string GetString971()
        {
            // 21740 + 19 = 21759, the start of GetString972.
            return Cache[971] ?? DecodeString(971, 21740, 19);
        }

        public static string GetString972()
        {
            return Cache[972] ?? DecodeString(972, 21759, 11);
        }

        public static string GetString973()
        {
            // 21770 + 22 = 21792, the start of GetString974.
            return Cache[973] ?? DecodeString(973, 21770, 22);
        }

        public static string GetString974()
        {
            return Cache[974] ?? DecodeString(974, 21792, 10);
        }

        public static string GetString975()
        {
            // 21802 + 19 = 21821, the start of GetString976.
            return Cache[975] ?? DecodeString(975, 21802, 19);
        }

        public static string GetString976()
        {
            return Cache[976] ?? DecodeString(976, 21821, 18);
        }

        public static string GetString977()
        {
            // 21839 + 8 = 21847, the start of GetString978.
            return Cache[977] ?? DecodeString(977, 21839, 8);
        }

        public static string GetString978()
        {
            return Cache[978] ?? DecodeString(978, 21847, 14);
        }

        public static string GetString979()
        {
            // 21861 + 11 = 21872. GetString980 and GetString981 then take 17 characters each from
            // there.
            return Cache[979] ?? DecodeString(979, 21861, 11);
        }

        public static string GetString980()
        {
            return Cache[980] ?? DecodeString(980, 21872, 17);
        }

        public static string GetString981()
        {
            // 21889 + 17 = 21906, the start of GetString982.
            return Cache[981] ?? DecodeString(981, 21889, 17);
        }

        public static string GetString982()
        {
            return Cache[982] ?? DecodeString(982, 21906, 18);
        }

        public static string GetString983()
        {
            // 21924 + 10 = 21934, the start of GetString984.
            return Cache[983] ?? DecodeString(983, 21924, 10);
        }

        public static string GetString984()
        {
            return Cache[984] ?? DecodeString(984, 21934, 19);
        }

        public static string GetString985()
        {
            // 34 characters, from 21953 to 21987.
            return Cache[985] ?? DecodeString(985, 21953, 34);
        }

        public static string GetString986()
        {
            // 21987 + 4 = 21991, the start of GetString987.
            return Cache[986] ?? DecodeString(986, 21987, 4);
        }

        public static string GetString987()
        {
            return Cache[987] ?? DecodeString(987, 21991, 8);
        }

        public static string GetString988()
        {
            return Cache[988] ?? DecodeString(988, 21999, 7);
        }

        public static string GetString989()
        {
            // One character at 22006. GetString990 starts at 22007.
            return Cache[989] ?? DecodeString(989, 22006, 1);
        }

        public static string GetString990()
        {
            return Cache[990] ?? DecodeString(990, 22007, 9);
        }

        public static string GetString991()
        {
            // 22016 + 22 = 22038, the start of GetString992.
            return Cache[991] ?? DecodeString(991, 22016, 22);
        }

        public static string GetString992()
        {
            return Cache[992] ?? DecodeString(992, 22038, 24);
        }

        public static string GetString993()
        {
            // 22062 + 20 = 22082, the start of GetString994.
            return Cache[993] ?? DecodeString(993, 22062, 20);
        }

        public static string GetString994()
        {
            return Cache[994] ?? DecodeString(994, 22082, 14);
        }

        public static string GetString995()
        {
            // 22096 + 12 = 22108. The ??DecodeString spelling is an ordinary null-coalescing
            // expression.
            return Cache[995] ??DecodeString(995, 22096, 12);
        }

        public static string GetString996()
        {
            return Cache[996] ?? DecodeString(996, 22108, 10);
        }

        public static string GetString997()
        {
            return Cache[997] ?? DecodeString(997, 22118, 11);
        }

        public static string GetString998()
        {
            // 22129 + 17 = 22146, the single position of GetString999.
            return Cache[998] ?? DecodeString(998, 22129, 17);
        }

        public static string GetString999()
        {
            // One character at 22146. On first use slot 999 holds "[999]", the last five-character
            // token in this run.
            return Cache[999] ?? DecodeString(999, 22146, 1);
        }

        /// <summary>
        /// The first id of four digits. String concatenation turns the int into text with no digit
        /// grouping, so the token is "[1000]", six characters long.
        /// </summary>
        public static string GetString1000()
        {
            return Cache[1000] ?? DecodeString(1000, 22147, 13);
        }

        public static string GetString1001()
        {
            // 54 characters, from 22160 to 22214.
            return Cache[1001] ?? DecodeString(1001, 22160, 54);
        }

        public static string GetString1002()
        {
            // 22214 + 52 = 22266, the start of GetString1003.
            return Cache[1002] ?? DecodeString(1002, 22214, 52);
        }

        public static string GetString1003()
        {
            // 22266 + 33 = 22299. GetString1004 takes the next 33 characters, up to 22332.
            return Cache[1003] ?? DecodeString(1003, 22266, 33);
        }

        public static string GetString1004()
        {
            return Cache[1004] ?? DecodeString(1004, 22299, 33);
        }

        public static string GetString1005()
        {
            // 58 characters, from 22332 to 22390.
            return Cache[1005] ?? DecodeString(1005, 22332, 58);
        }

        public static string GetString1006()
        {
            return Cache[1006] ?? DecodeString(1006, 22390, 11);
        }

        public static string GetString1007()
        {
            // Five characters, from 22401 to 22406.
            return Cache[1007] ?? DecodeString(1007, 22401, 5);
        }

        public static string GetString1008()
        {
            // 22406 + 19 = 22425. GetString1009's 19 characters then end at 22444.
            return Cache[1008] ?? DecodeString(1008, 22406, 19);
        }

        public static string GetString1009()
        {
            return Cache[1009] ?? DecodeString(1009, 22425, 19);
        }

        public static string GetString1010()
        {
            return Cache[1010] ?? DecodeString(1010, 22444, 18);
        }

        public static string GetString1011()
        {
            return Cache[1011] ?? DecodeString(1011, 22462, 15);
        }

        public static string GetString1012()
        {
            // Two characters, from 22477 to 22479.
            return Cache[1012] ?? DecodeString(1012, 22477, 2);
        }

        public static string GetString1013()
        {
            return Cache[1013] ?? DecodeString(1013, 22479, 20);
        }

        public static string GetString1014()
        {
            return Cache[1014] ?? DecodeString(1014, 22499, 13);
        }

        public static string GetString1015()
        {
            // 22512 + 26 = 22538, the start of GetString1016.
            return Cache[1015] ?? DecodeString(1015, 22512, 26);
        }

        public static string GetString1016()
        {
            return Cache[1016] ?? DecodeString(1016, 22538, 24);
        }

        public static string GetString1017()
        {
            return Cache[1017] ?? DecodeString(1017, 22562, 7);
        }

        public static string GetString1018()
        {
            return Cache[1018] ?? DecodeString(1018, 22569, 19);
        }

        public static string GetString1019()
        {
            // 47 characters, from 22588 to 22635.
            return Cache[1019] ?? DecodeString(1019, 22588, 47);
        }

        public static string GetString1020()
        {
            return Cache[1020] ?? DecodeString(1020, 22635, 6);
        }

        public static string GetString1021()
        {
            // 22641 + 8 = 22649, the start of GetString1022.
            return Cache[1021] ?? DecodeString(1021, 22641, 8);
        }

        public static string GetString1022()
        {
            return Cache[1022] ?? DecodeString(1022, 22649, 11);
        }

        public static string GetString1023()
        {
            return Cache[1023] ?? DecodeString(1023, 22660, 4);
        }

        public static string GetString1024()
        {
            // 44 characters, from 22664 to 22708.
            return Cache[1024] ?? DecodeString(1024, 22664, 44);
        }

        public static string GetString1025()
        {
            return Cache[1025] ?? DecodeString(1025, 22708, 7);
        }

        public static string GetString1026()
        {
            // 22715 + 34 = 22749, the start of GetString1027.
            return Cache[1026] ?? DecodeString(1026, 22715, 34);
        }

        public static string GetString1027()
        {
            // Three characters, from 22749 to 22752.
            return Cache[1027] ?? DecodeString(1027, 22749, 3);
        }

        public static string GetString1028()
        {
            return Cache[1028] ?? DecodeString(1028, 22752, 14);
        }

        public static string GetString1029()
        {
            return Cache[1029] ?? DecodeString(1029, 22766, 9);
        }

        public static string GetString1030()
        {
            // 22775 + 12 = 22787, the start of GetString1031.
            return Cache[1030] ?? DecodeString(1030, 22775, 12);
        }

        public static string GetString1031()
        {
            return Cache[1031] ?? DecodeString(1031, 22787, 7);
        }

        public static string GetString1032()
        {
            return Cache[1032] ?? DecodeString(1032, 22794, 20);
        }

        public static string GetString1033()
        {
            // 22814 + 14 = 22828, the start of GetString1034.
            return Cache[1033] ?? DecodeString(1033, 22814, 14);
        }

        public static string GetString1034()
        {
            return Cache[1034] ?? DecodeString(1034, 22828, 16);
        }

        public static string GetString1035()
        {
            return Cache[1035] ?? DecodeString(1035, 22844, 11);
        }

        public static string GetString1036()
        {
            // 22855 + 9 = 22864, the start of GetString1037.
            return Cache[1036] ?? DecodeString(1036, 22855, 9);
        }

        public static string GetString1037()
        {
            return Cache[1037] ?? DecodeString(1037, 22864, 13);
        }

        public static string GetString1038()
        {
            // 27 characters, from 22877 to 22904.
            return Cache[1038] ?? DecodeString(1038, 22877, 27);
        }

        public static string GetString1039()
        {
            return Cache[1039] ?? DecodeString(1039, 22904, 13);
        }

        public static string GetString1040()
        {
            return Cache[1040] ?? DecodeString(1040, 22917, 14);
        }

        public static string GetString1041()
        {
            // 22931 + 22 = 22953, the start of GetString1042.
            return Cache[1041] ?? DecodeString(1041, 22931, 22);
        }

        public static string GetString1042()
        {
            return Cache[1042] ?? DecodeString(1042, 22953, 13);
        }

        public static string GetString1043()
        {
            // 30 characters, from 22966 to 22996.
            return Cache[1043] ?? DecodeString(1043, 22966, 30);
        }

        public static string GetString1044()
        {
            // 22996 + 28 = 23024, the start of GetString1045.
            return Cache[1044] ?? DecodeString(1044, 22996, 28);
        }

        public static string GetString1045()
        {
            return Cache[1045] ?? DecodeString(1045, 23024, 22);
        }

        public static string GetString1046()
        {
            // 23046 + 28 = 23074, the start of GetString1047.
            return Cache[1046] ?? DecodeString(1046, 23046, 28);
        }

        public static string GetString1047()
        {
            return Cache[1047] ?? DecodeString(1047, 23074, 22);
        }

        public static string GetString1048()
        {
            // 23096 + 24 = 23120, the start of GetString1049.
            return Cache[1048] ?? DecodeString(1048, 23096, 24);
        }

        public static string GetString1049()
        {
            return Cache[1049] ?? DecodeString(1049, 23120, 14);
        }

        public static string GetString1050()
        {
            return Cache[1050] ?? DecodeString(1050, 23134, 16);
        }

        public static string GetString1051()
        {
            // 23150 + 24 = 23174, the start of GetString1052.
            return Cache[1051] ?? DecodeString(1051, 23150, 24);
        }

        public static string GetString1052()
        {
            // 23174 + 34 = 23208, the start of GetString1053.
            return Cache[1052] ?? DecodeString(1052, 23174, 34);
        }

        public static string GetString1053()
        {
            // 44 characters, from 23208 to 23252.
            return Cache[1053] ?? DecodeString(1053, 23208, 44);
        }

        public static string GetString1054()
        {
            // 48 characters, from 23252 to 23300. GetString1055's span has the same length and
            // ends at 23348.
            return Cache[1054] ?? DecodeString(1054, 23252, 48);
        }

        public static string GetString1055()
        {
            return Cache[1055] ?? DecodeString(1055, 23300, 48);
        }

        public static string GetString1056()
        {
            // 23348 + 19 = 23367, the start of GetString1057.
            return Cache[1056] ?? DecodeString(1056, 23348, 19);
        }

        public static string GetString1057()
        {
            return Cache[1057] ?? DecodeString(1057, 23367, 4);
        }

        public static string GetString1058()
        {
            // 23371 + 17 = 23388, the start of GetString1059.
            return Cache[1058] ?? DecodeString(1058, 23371, 17);
        }

        public static string GetString1059()
        {
            return Cache[1059] ?? DecodeString(1059, 23388, 8);
        }

        public static string GetString1060()
        {
            return Cache[1060] ?? DecodeString(1060, 23396, 16);
        }

        public static string GetString1061()
        {
            return Cache[1061] ?? DecodeString(1061, 23412, 8);
        }

        public static string GetString1062()
        {
            // 45 characters, from 23420 to 23465.
            return Cache[1062] ?? DecodeString(1062, 23420, 45);
        }

        public static string GetString1063()
        {
            return Cache[1063] ?? DecodeString(1063, 23465, 12);
        }

        public static string GetString1064()
        {
            return Cache[1064] ?? DecodeString(1064, 23477, 6);
        }

        public static string GetString1065()
        {
            // 65 characters, from 23483 to 23548.
            return Cache[1065] ?? DecodeString(1065, 23483, 65);
        }

        public static string GetString1066()
        {
            return Cache[1066] ?? DecodeString(1066, 23548, 10);
        }

        public static string GetString1067()
        {
            // 54 characters, from 23558 to 23612.
            return Cache[1067] ?? DecodeString(1067, 23558, 54);
        }

        public static string GetString1068()
        {
            return Cache[1068] ?? DecodeString(1068, 23612, 18);
        }

        public static string GetString1069()
        {
            return Cache[1069] ?? DecodeString(1069, 23630, 13);
        }

        public static string GetString1070()
        {
            // 67 characters, from 23643 to 23710.
            return Cache[1070] ?? DecodeString(1070, 23643, 67);
        }

        public static string GetString1071()
        {
            return Cache[1071] ?? DecodeString(1071, 23710, 16);
        }

        public static string GetString1072()
        {
            return Cache[1072] ?? DecodeString(1072, 23726, 9);
        }

        public static string GetString1073()
        {
            // 23735 + 20 = 23755, the start of GetString1074.
            return Cache[1073] ?? DecodeString(1073, 23735, 20);
        }

        public static string GetString1074()
        {
            return Cache[1074] ?? DecodeString(1074, 23755, 19);
        }

        public static string GetString1075()
        {
            // 54 characters, from 23774 to 23828.
            return Cache[1075] ?? DecodeString(1075, 23774, 54);
        }

        public static string GetString1076()
        {
            return Cache[1076] ?? DecodeString(1076, 23828, 12);
        }

        public static string GetString1077()
        {
            return Cache[1077] ?? DecodeString(1077, 23840, 9);
        }

        public static string GetString1078()
        {
            return Cache[1078] ?? DecodeString(1078, 23849, 20);
        }

        public static string GetString1079()
        {
            return Cache[1079] ?? DecodeString(1079, 23869, 16);
        }

        public static string GetString1080()
        {
            // 32 characters, from 23885 to 23917.
            return Cache[1080] ?? DecodeString(1080, 23885, 32);
        }

        public static string GetString1081()
        {
            // 23917 + 43 = 23960, the start of GetString1082.
            return Cache[1081] ?? DecodeString(1081, 23917, 43);
        }

        public static string GetString1082()
        {
            return Cache[1082] ?? DecodeString(1082, 23960, 20);
        }

        public static string GetString1083()
        {
            // 23980 + 43 = 24023, the start of GetString1084.
            return Cache[1083] ?? DecodeString(1083, 23980, 43);
        }

        public static string GetString1084()
        {
            return Cache[1084] ?? DecodeString(1084, 24023, 27);
        }

        public static string GetString1085()
        {
            return Cache[1085] ?? DecodeString(1085, 24050, 32);
        }

        /// <summary>
        /// 127 characters, from 24082 to 24209, the longest span in this file. The slot still ends
        /// up holding the short token "[1086]".
        /// </summary>
        public static string GetString1086()
        {
            return Cache[1086] ?? DecodeString(1086, 24082, 127);
        }

        public static string GetString1087()
        {
            // Starts at 24209 = 24082 + 127, directly after that long span. Its 19 characters end
            // at 24228.
            return Cache[1087] ?? DecodeString(1087, 24209, 19);
        }

        public static string GetString1088()
        {
            return Cache[1088] ?? DecodeString(1088, 24228, 12);
        }

        public static string GetString1089()
        {
            return Cache[1089] ?? DecodeString(1089, 24240, 12);
        }

        public static string GetString1090()
        {
            // 24252 + 32 = 24284, the start of GetString1091.
            return Cache[1090] ?? DecodeString(1090, 24252, 32);
        }

        public static string GetString1091()
        {
            return Cache[1091] ?? DecodeString(1091, 24284, 12);
        }

        public static string GetString1092()
        {
            return Cache[1092] ?? DecodeString(1092, 24296, 6);
        }

        public static string GetString1093()
        {
            // 24302 + 32 = 24334, the start of GetString1094.
            return Cache[1093] ?? DecodeString(1093, 24302, 32);
        }

        public static string GetString1094()
        {
            return Cache[1094] ?? DecodeString(1094, 24334, 9);
        }

        public static string GetString1095()
        {
            return Cache[1095] ?? DecodeString(1095, 24343, 23);
        }

        public static string GetString1096()
        {
            return Cache[1096] ?? DecodeString(1096, 24366, 10);
        }

        public static string GetString1097()
        {
            // Four characters, from 24376 to 24380.
            return Cache[1097] ?? DecodeString(1097, 24376, 4);
        }

        public static string GetString1098()
        {
            return Cache[1098] ?? DecodeString(1098, 24380, 8);
        }

        public static string GetString1099()
        {
            // Two characters, from 24388 to 24390.
            return Cache[1099] ?? DecodeString(1099, 24388, 2);
        }

        public static string GetString1100()
        {
            return Cache[1100] ?? DecodeString(1100, 24390, 18);
        }

        public static string GetString1101()
        {
            // 24408 + 22 = 24430, the start of GetString1102.
            return Cache[1101] ?? DecodeString(1101, 24408, 22);
        }

        public static string GetString1102()
        {
            return Cache[1102] ?? DecodeString(1102, 24430, 7);
        }

        public static string GetString1103()
        {
            return Cache[1103] ?? DecodeString(1103, 24437, 11);
        }

        /// <summary>
        /// The last of the numbered accessors here: 41 characters from 24448, ending at 24489, with
        /// slot 1104.
        /// </summary>
        public static string GetString1104()
        {
            // With 2128 elements, the valid slots of Cache are 0 to 2127. An index past the end
            // would make Cache[...] throw IndexOutOfRangeException before ?? is evaluated.
            return Cache[1104] ?? DecodeString(1104, 24448, 41);
        }

        /// <summary>
        /// The decoded strings, one slot per id; a slot stays null until DecodeString fills it.
        /// </summary>
        internal static readonly string[] Cache = new string[2128];

        /// <summary>
        /// Stand-in for the decoder of the string store, which is not part of this source: it
        /// decodes nothing. It fills the slot with a token that names only the id, such as
        /// "[1510]"; no token is a prefix of another, and a token is safe as a format string, a
        /// font name or a control name. start and length name the span in the store.
        /// </summary>
        internal static string DecodeString(int id, int start, int length)
        {
            // The value of an assignment expression is the assigned value, so the caller gets the
            // same string object that now sits in the slot. Concatenation turns the int into text,
            // so id 1086 gives "[1086]". An id outside 0 to 2127 makes Cache[id] throw
            // IndexOutOfRangeException, and nothing is stored.
            return Cache[id] = "[" + id + "]";
        }

        public static string ACFastTip()
        {
            // The ids from 1504 on continue the chain of StringTable.2.cs, which ends at
            // 32677 + 16 = 32693.
            return Cache[1504] ?? DecodeString(1504, 32693, 10);
        }

        /// <summary>
        /// ACPromptTip starts at 32703 = 32693 + 10, right after ACFastTip's ten characters.
        /// </summary>
        public static string ACPromptTip()
        {
            return Cache[1505] ?? DecodeString(1505, 32703, 17);
        }

        public static string ACSTandardTip()
        {
            // 32720 = 32703 + 17. Nine characters, ending at 32729.
            return Cache[1506] ?? DecodeString(1506, 32720, 9);
        }

        public static string AddPoliciesButtonName()
        {
            // 26 characters, from 32729 to 32755.
            return Cache[1507] ?? DecodeString(1507, 32729, 26);
        }

        public static string AddPoliciesButtonText()
        {
            return Cache[1508] ?? DecodeString(1508, 32755, 11);
        }

        public static string AddPoliciesButtonToolTip()
        {
            // 32766 + 22 = 32788, the start of AddText.
            return Cache[1509] ?? DecodeString(1509, 32766, 22);
        }

        public static string AddText()
        {
            return Cache[1510] ?? DecodeString(1510, 32788, 23);
        }

        public static string AlreadyExists()
        {
            // Reads slot 1511, the one after AddText's 1510. The first call returns "[1511]".
            return Cache[1511] ?? DecodeString(1511, 32811, 16);
        }

        public static string AnnotationNameIndex()
        {
            return Cache[1512] ?? DecodeString(1512, 32827, 25);
        }

        public static string AnnotationNamePrefix()
        {
            // Eight characters, from 32852 to 32860.
            return Cache[1513] ?? DecodeString(1513, 32852, 8);
        }

        public static string AppNameFull()
        {
            // Slot 1514. 32860 + 11 = 32871, the start of ApplyButtonName.
            return Cache[1514] ?? DecodeString(1514, 32860, 11);
        }

        public static string ApplyButtonName()
        {
            // 30 characters, from 32871 to 32901.
            return Cache[1515] ?? DecodeString(1515, 32871, 30);
        }

        public static string ApplyButtonText()
        {
            return Cache[1516] ?? DecodeString(1516, 32901, 23);
        }

        public static string ApplyButtonToolTip()
        {
            return Cache[1517] ?? DecodeString(1517, 32924, 21);
        }

        public static string ArgumentsLabelName()
        {
            // 32945 + 29 = 32974, the start of ArgumentsLabelText.
            return Cache[1518] ?? DecodeString(1518, 32945, 29);
        }

        public static string ArgumentsLabelText()
        {
            return Cache[1519] ?? DecodeString(1519, 32974, 12);
        }

        public static string ArgumentsTextBoxName()
        {
            return Cache[1520] ?? DecodeString(1520, 32986, 16);
        }

        public static string ArgumentsTextBoxToolTip()
        {
            return Cache[1521] ?? DecodeString(1521, 33002, 11);
        }

        public static string BarResultName()
        {
            // 33013 + 12 = 33025, the start of BottomPanelName.
            return Cache[1522] ?? DecodeString(1522, 33013, 12);
        }

        public static string BottomPanelName()
        {
            return Cache[1523] ?? DecodeString(1523, 33025, 25);
        }

        public static string BtnAddName()
        {
            return Cache[1524] ?? DecodeString(1524, 33050, 19);
        }

        public static string BtnAddToolTip()
        {
            return Cache[1525] ?? DecodeString(1525, 33069, 26);
        }

        public static string BtnClientViewName()
        {
            return Cache[1526] ?? DecodeString(1526, 33095, 29);
        }

        public static string BtnCreateSleepPolicyName()
        {
            // Slot 1527. 33124 + 29 = 33153, the start of BtnDeleteSleepPolicyName.
            return Cache[1527] ?? DecodeString(1527, 33124, 29);
        }

        public static string BtnDeleteSleepPolicyName()
        {
            return Cache[1528] ?? DecodeString(1528, 33153, 16);
        }

        public static string BtnMainWindowName()
        {
            return Cache[1529] ?? DecodeString(1529, 33169, 13);
        }

        public static string BtnMoveDownName()
        {
            // 33182 + 13 = 33195, the start of BtnMoveDownToolTip.
            return Cache[1530] ?? DecodeString(1530, 33182, 13);
        }

        public static string BtnMoveDownToolTip()
        {
            return Cache[1531] ?? DecodeString(1531, 33195, 30);
        }

        public static string BtnMoveUpName()
        {
            return Cache[1532] ?? DecodeString(1532, 33225, 8);
        }

        public static string BtnMoveUpToolTip()
        {
            return Cache[1533] ?? DecodeString(1533, 33233, 9);
        }

        public static string BtnRefreshName()
        {
            // The name, text and tool tip of this button sit in three adjacent slots, 1534, 1535
            // and 1536. Their spans are also adjacent, starting at 33242, 33258 and 33275.
            return Cache[1534] ?? DecodeString(1534, 33242, 16);
        }

        public static string BtnRefreshText()
        {
            return Cache[1535] ?? DecodeString(1535, 33258, 17);
        }

        public static string BtnRefreshToolTip()
        {
            return Cache[1536] ?? DecodeString(1536, 33275, 17);
        }

        public static string BtnRemoveName()
        {
            return Cache[1537] ?? DecodeString(1537, 33292, 18);
        }

        public static string BtnRemoveToolTip()
        {
            return Cache[1538] ?? DecodeString(1538, 33310, 8);
        }

        public static string BtnRenameSleepPolicyName()
        {
            return Cache[1539] ?? DecodeString(1539, 33318, 13);
        }

        public static string CannotDeleteSPM()
        {
            // 33331 + 18 = 33349, the start of CannotRenameSPM.
            return Cache[1540] ?? DecodeString(1540, 33331, 18);
        }

        public static string CannotRenameSPM()
        {
            return Cache[1541] ?? DecodeString(1541, 33349, 29);
        }

        public static string CbxSleepPolicyName()
        {
            return Cache[1542] ?? DecodeString(1542, 33378, 16);
        }

        public static string CbxSystemStateName()
        {
            return Cache[1543] ?? DecodeString(1543, 33394, 19);
        }

        public static string ChartControlName()
        {
            // 24 characters, from 33413 to 33437.
            return Cache[1544] ?? DecodeString(1544, 33413, 24);
        }

        public static string ChartPanelName()
        {
            return Cache[1545] ?? DecodeString(1545, 33437, 19);
        }

        public static string ChkEventTraceName()
        {
            return Cache[1546] ?? DecodeString(1546, 33456, 10);
        }

        public static string ClientViewText()
        {
            // 33466 + 21 = 33487, the start of ClientViewToolTip.
            return Cache[1547] ?? DecodeString(1547, 33466, 21);
        }

        public static string ClientViewToolTip()
        {
            return Cache[1548] ?? DecodeString(1548, 33487, 18);
        }

        public static string CloseButtonName()
        {
            return Cache[1549] ?? DecodeString(1549, 33505, 24);
        }

        public static string CloseButtonText()
        {
            return Cache[1550] ?? DecodeString(1550, 33529, 9);
        }

        public static string CloseToolTip()
        {
            return Cache[1551] ?? DecodeString(1551, 33538, 16);
        }

        public static string Colon()
        {
            // Reads slot 1552 and, once it is filled, returns "[1552]": six characters, as any
            // slot that DecodeString fills for a four-digit id holds.
            return Cache[1552] ?? DecodeString(1552, 33554, 18);
        }

        public static string CombinedCheckBoxName()
        {
            return Cache[1553] ?? DecodeString(1553, 33572, 26);
        }

        public static string CombinedCheckBoxText()
        {
            return Cache[1554] ?? DecodeString(1554, 33598, 19);
        }

        public static string CombinedCheckBoxToolTip()
        {
            return Cache[1555] ?? DecodeString(1555, 33617, 9);
        }

        public static string CommonCaption()
        {
            // 33626 + 10 = 33636, the start of ConfirmDelSPM.
            return Cache[1556] ?? DecodeString(1556, 33626, 10);
        }

        public static string ConfirmDelSPM()
        {
            return Cache[1557] ?? DecodeString(1557, 33636, 12);
        }

        public static string ControlName()
        {
            return Cache[1558] ?? DecodeString(1558, 33648, 14);
        }

        public static string CreateSleepPolicyTip()
        {
            return Cache[1559] ?? DecodeString(1559, 33662, 12);
        }

        public static string CreateText()
        {
            return Cache[1560] ?? DecodeString(1560, 33674, 23);
        }

        public static string DateFormat()
        {
            // Slot 1561. 33697 + 17 = 33714, the start of DatePickerFormat.
            return Cache[1561] ?? DecodeString(1561, 33697, 17);
        }

        public static string DatePickerFormat()
        {
            // 28 characters, from 33714 to 33742.
            return Cache[1562] ?? DecodeString(1562, 33714, 28);
        }

        public static string DaysLabelName()
        {
            return Cache[1563] ?? DecodeString(1563, 33742, 22);
        }

        public static string DaysLabelText()
        {
            return Cache[1564] ?? DecodeString(1564, 33764, 15);
        }

        public static string DaysUpDownName()
        {
            return Cache[1565] ?? DecodeString(1565, 33779, 18);
        }

        public static string DaysUpDownToolTip()
        {
            return Cache[1566] ?? DecodeString(1566, 33797, 20);
        }

        public static string DefaultFontName()
        {
            // Eight characters, from 33817 to 33825, in slot 1567.
            return Cache[1567] ?? DecodeString(1567, 33817, 8);
        }

        public static string DefaultPowerPlanName()
        {
            return Cache[1568] ?? DecodeString(1568, 33825, 21);
        }

        public static string DefaultsCheckBoxName()
        {
            return Cache[1569] ?? DecodeString(1569, 33846, 8);
        }

        public static string DefaultsCheckBoxText()
        {
            return Cache[1570] ?? DecodeString(1570, 33854, 17);
        }

        public static string DefaultsCheckBoxToolTip()
        {
            return Cache[1571] ?? DecodeString(1571, 33871, 11);
        }

        public static string DeleteSleepPolicyTip()
        {
            return Cache[1572] ?? DecodeString(1572, 33882, 20);
        }

        public static string DeleteText()
        {
            return Cache[1573] ?? DecodeString(1573, 33902, 22);
        }

        public static string DetailedViewCheckBoxName()
        {
            return Cache[1574] ?? DecodeString(1574, 33924, 23);
        }

        public static string DetailedViewCheckBoxText()
        {
            return Cache[1575] ?? DecodeString(1575, 33947, 30);
        }

        public static string DetailedViewToolTip()
        {
            return Cache[1576] ?? DecodeString(1576, 33977, 15);
        }

        public static string DevicePlural()
        {
            // DevicePlural and DeviceSingular have separate slots, 1577 and 1578, so filling one
            // leaves the other null until it is asked for.
            return Cache[1577] ?? DecodeString(1577, 33992, 22);
        }

        public static string DeviceSingular()
        {
            return Cache[1578] ?? DecodeString(1578, 34014, 25);
        }

        public static string DuplicateButtonName()
        {
            return Cache[1579] ?? DecodeString(1579, 34039, 24);
        }

        public static string DuplicateButtonText()
        {
            return Cache[1580] ?? DecodeString(1580, 34063, 9);
        }

        public static string DuplicateToolTip()
        {
            return Cache[1581] ?? DecodeString(1581, 34072, 21);
        }

        public static string EditControlsPanelName()
        {
            return Cache[1582] ?? DecodeString(1582, 34093, 25);
        }

        public static string EmptySPN()
        {
            // 34118 + 31 = 34149, the start of EnabledCheckBoxName.
            return Cache[1583] ?? DecodeString(1583, 34118, 31);
        }

        public static string EnabledCheckBoxName()
        {
            return Cache[1584] ?? DecodeString(1584, 34149, 30);
        }

        public static string EnabledCheckBoxText()
        {
            return Cache[1585] ?? DecodeString(1585, 34179, 15);
        }

        public static string EnabledCheckBoxToolTip()
        {
            return Cache[1586] ?? DecodeString(1586, 34194, 29);
        }

        public static string EnabledPolicies()
        {
            // 30 characters, from 34223 to 34253.
            return Cache[1587] ?? DecodeString(1587, 34223, 30);
        }

        public static string EventTraceCheckText()
        {
            return Cache[1588] ?? DecodeString(1588, 34253, 17);
        }

        public static string EventTraceText()
        {
            return Cache[1589] ?? DecodeString(1589, 34270, 20);
        }

        public static string EventTraceToolTip()
        {
            return Cache[1590] ?? DecodeString(1590, 34290, 8);
        }

        public static string FilterJournalExport()
        {
            return Cache[1591] ?? DecodeString(1591, 34298, 11);
        }

        public static string FontName()
        {
            // 34309 + 30 = 34339, the start of FormName.
            return Cache[1592] ?? DecodeString(1592, 34309, 30);
        }

        public static string FormName()
        {
            return Cache[1593] ?? DecodeString(1593, 34339, 13);
        }

        public static string FormText()
        {
            return Cache[1594] ?? DecodeString(1594, 34352, 20);
        }

        public static string GlobalPolicyCheckBoxName()
        {
            return Cache[1595] ?? DecodeString(1595, 34372, 9);
        }

        public static string GlobalPolicyCheckBoxText()
        {
            return Cache[1596] ?? DecodeString(1596, 34381, 8);
        }

        public static string GlobalPolicyCheckBoxToolTip()
        {
            return Cache[1597] ?? DecodeString(1597, 34389, 13);
        }

        public static string GlobalPolicyName()
        {
            return Cache[1598] ?? DecodeString(1598, 34402, 22);
        }

        public static string GraphDateFormat()
        {
            // 34424 + 29 = 34453. GraphDateToolTip's 29 characters then end at 34482.
            return Cache[1599] ?? DecodeString(1599, 34424, 29);
        }

        public static string GraphDateToolTip()
        {
            return Cache[1600] ?? DecodeString(1600, 34453, 29);
        }

        public static string GraphSeriesKeySuffix()
        {
            return Cache[1601] ?? DecodeString(1601, 34482, 19);
        }

        public static string GraphTimeFormat()
        {
            // 34501 + 21 = 34522, the start of GraphTimeToolTip.
            return Cache[1602] ?? DecodeString(1602, 34501, 21);
        }

        public static string GraphTimeToolTip()
        {
            return Cache[1603] ?? DecodeString(1603, 34522, 8);
        }

        public static string GrdMainName()
        {
            return Cache[1604] ?? DecodeString(1604, 34530, 26);
        }

        public static string GrdMonitorName()
        {
            return Cache[1605] ?? DecodeString(1605, 34556, 25);
        }

        public static string GridFontName()
        {
            return Cache[1606] ?? DecodeString(1606, 34581, 15);
        }

        public static string GrpSleepPolicyName()
        {
            return Cache[1607] ?? DecodeString(1607, 34596, 28);
        }

        public static string GrpSleepPolicyText()
        {
            return Cache[1608] ?? DecodeString(1608, 34624, 13);
        }

        public static string HelpClientStatus()
        {
            // 30 characters, from 34637 to 34667.
            return Cache[1609] ?? DecodeString(1609, 34637, 30);
        }

        public static string HelpClientView()
        {
            return Cache[1610] ?? DecodeString(1610, 34667, 23);
        }

        public static string HelpDetails()
        {
            return Cache[1611] ?? DecodeString(1611, 34690, 18);
        }

        public static string HelpDetailsSpecialEvents()
        {
            return Cache[1612] ?? DecodeString(1612, 34708, 25);
        }

        public static string HelpJournalDate()
        {
            return Cache[1613] ?? DecodeString(1613, 34733, 26);
        }

        public static string HelpJournalSave()
        {
            return Cache[1614] ?? DecodeString(1614, 34759, 14);
        }

        public static string HelpJournalSaveDetails()
        {
            return Cache[1615] ?? DecodeString(1615, 34773, 21);
        }

        public static string HelpJournalSelection()
        {
            return Cache[1616] ?? DecodeString(1616, 34794, 11);
        }

        public static string HelpMainTrayIcon()
        {
            return Cache[1617] ?? DecodeString(1617, 34805, 28);
        }

        public static string HibernateItem()
        {
            // 34833 + 13 = 34846, the start of IdleTimeoutTip.
            return Cache[1618] ?? DecodeString(1618, 34833, 13);
        }

        public static string IdleTimeoutTip()
        {
            return Cache[1619] ?? DecodeString(1619, 34846, 21);
        }

        public static string InformationCaption()
        {
            return Cache[1620] ?? DecodeString(1620, 34867, 26);
        }

        public static string IoFileSaveTo()
        {
            return Cache[1621] ?? DecodeString(1621, 34893, 24);
        }

        public static string IoFileSaveToPrefix()
        {
            // IoFileSaveTo, its prefix and its suffix occupy slots 1621 to 1623. The prefix span
            // runs from 34917 to 34936, and the suffix span starts there.
            return Cache[1622] ?? DecodeString(1622, 34917, 19);
        }

        public static string IoFileSaveToSuffix()
        {
            return Cache[1623] ?? DecodeString(1623, 34936, 11);
        }

        public static string LblACFastName()
        {
            // Nine characters, from 34947 to 34956.
            return Cache[1624] ?? DecodeString(1624, 34947, 9);
        }

        public static string LblACFastText()
        {
            return Cache[1625] ?? DecodeString(1625, 34956, 24);
        }

        public static string LblACFastUnitName()
        {
            return Cache[1626] ?? DecodeString(1626, 34980, 24);
        }

        public static string LblACPromptName()
        {
            return Cache[1627] ?? DecodeString(1627, 35004, 29);
        }

        public static string LblACPromptText()
        {
            return Cache[1628] ?? DecodeString(1628, 35033, 12);
        }

        public static string LblACPromptUnitName()
        {
            return Cache[1629] ?? DecodeString(1629, 35045, 13);
        }

        public static string LblACSTandardName()
        {
            return Cache[1630] ?? DecodeString(1630, 35058, 24);
        }

        public static string LblACSTandardText()
        {
            return Cache[1631] ?? DecodeString(1631, 35082, 25);
        }

        public static string LblACSTandardUnitName()
        {
            return Cache[1632] ?? DecodeString(1632, 35107, 27);
        }

        public static string LblIdleTimeoutMinName()
        {
            // 35134 + 20 = 35154, the start of LblIdleTimeoutName.
            return Cache[1633] ?? DecodeString(1633, 35134, 20);
        }

        public static string LblIdleTimeoutName()
        {
            return Cache[1634] ?? DecodeString(1634, 35154, 9);
        }

        public static string LblIdleTimeoutText()
        {
            return Cache[1635] ?? DecodeString(1635, 35163, 8);
        }

        public static string LblLimitsHeaderName()
        {
            return Cache[1636] ?? DecodeString(1636, 35171, 25);
        }

        public static string LblLimitsHeaderText()
        {
            return Cache[1637] ?? DecodeString(1637, 35196, 8);
        }

        public static string LblSleepPolicyName()
        {
            return Cache[1638] ?? DecodeString(1638, 35204, 17);
        }

        public static string LblSleepPolicyText()
        {
            return Cache[1639] ?? DecodeString(1639, 35221, 16);
        }

        public static string LblSystemStateName()
        {
            return Cache[1640] ?? DecodeString(1640, 35237, 10);
        }

        public static string LblSystemStateText()
        {
            return Cache[1641] ?? DecodeString(1641, 35247, 11);
        }

        public static string LblTimeoutMinName()
        {
            return Cache[1642] ?? DecodeString(1642, 35258, 9);
        }

        public static string LblTimeoutName()
        {
            return Cache[1643] ?? DecodeString(1643, 35267, 18);
        }

        public static string LblTimeoutText()
        {
            return Cache[1644] ?? DecodeString(1644, 35285, 11);
        }

        public static string LblWakeListName()
        {
            return Cache[1645] ?? DecodeString(1645, 35296, 16);
        }

        public static string LblWakeListText()
        {
            return Cache[1646] ?? DecodeString(1646, 35312, 9);
        }

        public static string LegendAwakeFormat()
        {
            // 35321 + 17 = 35338, the start of LegendAwakeTooltip.
            return Cache[1647] ?? DecodeString(1647, 35321, 17);
        }

        public static string LegendAwakeTooltip()
        {
            return Cache[1648] ?? DecodeString(1648, 35338, 27);
        }

        public static string LegendCheckBoxName()
        {
            return Cache[1649] ?? DecodeString(1649, 35365, 30);
        }

        public static string LegendCheckBoxText()
        {
            return Cache[1650] ?? DecodeString(1650, 35395, 31);
        }

        public static string LegendCheckBoxToolTip()
        {
            return Cache[1651] ?? DecodeString(1651, 35426, 24);
        }

        public static string LegendHibernatingFormat()
        {
            // 27 characters, from 35450 to 35477.
            return Cache[1652] ?? DecodeString(1652, 35450, 27);
        }

        public static string LegendHibernatingTooltip()
        {
            return Cache[1653] ?? DecodeString(1653, 35477, 8);
        }

        public static string LegendManyPoliciesFormat()
        {
            return Cache[1654] ?? DecodeString(1654, 35485, 11);
        }

        public static string LegendManyPoliciesTooltip()
        {
            return Cache[1655] ?? DecodeString(1655, 35496, 19);
        }

        public static string LegendName()
        {
            return Cache[1656] ?? DecodeString(1656, 35515, 8);
        }

        public static string LegendSinglePolicyFormat()
        {
            // 35523 + 19 = 35542, the start of LegendSinglePolicyTooltip.
            return Cache[1657] ?? DecodeString(1657, 35523, 19);
        }

        public static string LegendSinglePolicyTooltip()
        {
            return Cache[1658] ?? DecodeString(1658, 35542, 16);
        }

        public static string LegendSleepingFormat()
        {
            return Cache[1659] ?? DecodeString(1659, 35558, 10);
        }

        public static string LegendSleepingTooltip()
        {
            return Cache[1660] ?? DecodeString(1660, 35568, 8);
        }

        public static string LegendStayAwakeFormat()
        {
            return Cache[1661] ?? DecodeString(1661, 35576, 26);
        }

        public static string LegendStayAwakeProgramFormat()
        {
            // 35602 + 18 = 35620, the start of LegendStayAwakeProgramTooltip.
            return Cache[1662] ?? DecodeString(1662, 35602, 18);
        }

        public static string LegendStayAwakeProgramTooltip()
        {
            return Cache[1663] ?? DecodeString(1663, 35620, 11);
        }

        public static string LegendStayAwakeTooltip()
        {
            return Cache[1664] ?? DecodeString(1664, 35631, 20);
        }

        public static string LegendUnknownFormat()
        {
            return Cache[1665] ?? DecodeString(1665, 35651, 10);
        }

        public static string LegendUnknownTooltip()
        {
            return Cache[1666] ?? DecodeString(1666, 35661, 8);
        }

        public static string ListSeparator()
        {
            // Reads slot 1667 through DecodeString, whereas cce at the end of the class returns a
            // literal. The two are separate methods with separate results; the span here runs
            // 35669 + 30 = 35699.
            return Cache[1667] ?? DecodeString(1667, 35669, 30);
        }

        public static string MainWindowText()
        {
            return Cache[1668] ?? DecodeString(1668, 35699, 29);
        }

        public static string MainWindowToolTip()
        {
            return Cache[1669] ?? DecodeString(1669, 35728, 18);
        }

        public static string MessagePluralProcesses()
        {
            // MessagePluralProcesses and MessageSingleProcess sit in slots 1670 and 1672, with
            // MessagePrefixBreak's 1671 between them.
            return Cache[1670] ?? DecodeString(1670, 35746, 22);
        }

        public static string MessagePrefixBreak()
        {
            return Cache[1671] ?? DecodeString(1671, 35768, 28);
        }

        public static string MessageSingleProcess()
        {
            return Cache[1672] ?? DecodeString(1672, 35796, 28);
        }

        public static string MessageWindowsCanStayAwake()
        {
            return Cache[1673] ?? DecodeString(1673, 35824, 31);
        }

        public static string MinutesText()
        {
            // 35855 + 23 = 35878, the start of MoveDownButtonName.
            return Cache[1674] ?? DecodeString(1674, 35855, 23);
        }

        public static string MoveDownButtonName()
        {
            return Cache[1675] ?? DecodeString(1675, 35878, 30);
        }

        public static string MoveDownButtonText()
        {
            return Cache[1676] ?? DecodeString(1676, 35908, 23);
        }

        public static string MoveDownText()
        {
            return Cache[1677] ?? DecodeString(1677, 35931, 24);
        }

        public static string MoveDownToolTip()
        {
            return Cache[1678] ?? DecodeString(1678, 35955, 31);
        }

        public static string MoveUpButtonName()
        {
            return Cache[1679] ?? DecodeString(1679, 35986, 19);
        }

        public static string MoveUpButtonText()
        {
            return Cache[1680] ?? DecodeString(1680, 36005, 18);
        }

        public static string MoveUpText()
        {
            return Cache[1681] ?? DecodeString(1681, 36023, 8);
        }

        public static string MoveUpToolTip()
        {
            return Cache[1682] ?? DecodeString(1682, 36031, 9);
        }

        public static string NameChkDetails()
        {
            // 36040 + 19 = 36059, the start of NameCmdGridSave.
            return Cache[1683] ?? DecodeString(1683, 36040, 19);
        }

        public static string NameCmdGridSave()
        {
            return Cache[1684] ?? DecodeString(1684, 36059, 19);
        }

        public static string NameCmdMain()
        {
            return Cache[1685] ?? DecodeString(1685, 36078, 12);
        }

        public static string NameForm()
        {
            return Cache[1686] ?? DecodeString(1686, 36090, 27);
        }

        public static string NameGrdEvents()
        {
            return Cache[1687] ?? DecodeString(1687, 36117, 31);
        }

        public static string NameGrdMondel()
        {
            return Cache[1688] ?? DecodeString(1688, 36148, 27);
        }

        public static string NameJournalCsv()
        {
            // 36175 + 18 = 36193, the start of NamePanelTop.
            return Cache[1689] ?? DecodeString(1689, 36175, 18);
        }

        public static string NamePanelTop()
        {
            return Cache[1690] ?? DecodeString(1690, 36193, 17);
        }

        public static string NamePnlDetails()
        {
            return Cache[1691] ?? DecodeString(1691, 36210, 19);
        }

        public static string NamePnlFooter()
        {
            return Cache[1692] ?? DecodeString(1692, 36229, 13);
        }

        public static string NameSptDetails()
        {
            return Cache[1693] ?? DecodeString(1693, 36242, 21);
        }

        public static string NameTxtEvent()
        {
            return Cache[1694] ?? DecodeString(1694, 36263, 11);
        }

        public static string NameTxtTimeZone()
        {
            return Cache[1695] ?? DecodeString(1695, 36274, 13);
        }

        public static string NewButtonName()
        {
            return Cache[1696] ?? DecodeString(1696, 36287, 19);
        }

        public static string NewButtonText()
        {
            // 26 characters, from 36306 to 36332.
            return Cache[1697] ?? DecodeString(1697, 36306, 26);
        }

        public static string NewToolTip()
        {
            return Cache[1698] ?? DecodeString(1698, 36332, 21);
        }

        public static string NextRunLabelName()
        {
            return Cache[1699] ?? DecodeString(1699, 36353, 23);
        }

        public static string NextRunLabelText()
        {
            return Cache[1700] ?? DecodeString(1700, 36376, 14);
        }

        public static string NextRunValueLabelName()
        {
            return Cache[1701] ?? DecodeString(1701, 36390, 21);
        }

        public static string NextRunValueLabelToolTip()
        {
            return Cache[1702] ?? DecodeString(1702, 36411, 17);
        }

        public static string NumACFastName()
        {
            // 36428 + 25 = 36453, the start of NumACPromptName.
            return Cache[1703] ?? DecodeString(1703, 36428, 25);
        }

        public static string NumACPromptName()
        {
            return Cache[1704] ?? DecodeString(1704, 36453, 13);
        }

        public static string NumACSTandardName()
        {
            return Cache[1705] ?? DecodeString(1705, 36466, 28);
        }

        public static string NumIdleTimeoutName()
        {
            return Cache[1706] ?? DecodeString(1706, 36494, 13);
        }

        public static string NumTimeoutName()
        {
            return Cache[1707] ?? DecodeString(1707, 36507, 26);
        }

        public static string PanelFontName()
        {
            return Cache[1708] ?? DecodeString(1708, 36533, 25);
        }

        public static string PlainTextBoxName()
        {
            return Cache[1709] ?? DecodeString(1709, 36558, 17);
        }

        public static string PlainTextPanelName()
        {
            return Cache[1710] ?? DecodeString(1710, 36575, 16);
        }

        public static string PnlButtonsName()
        {
            return Cache[1711] ?? DecodeString(1711, 36591, 25);
        }

        public static string PnlClientName()
        {
            return Cache[1712] ?? DecodeString(1712, 36616, 26);
        }

        public static string PnlEditName()
        {
            return Cache[1713] ?? DecodeString(1713, 36642, 29);
        }

        public static string PnlEventTraceName()
        {
            return Cache[1714] ?? DecodeString(1714, 36671, 21);
        }

        public static string PointWidthProperty()
        {
            // PointWidthProperty and PointWidthValue use separate slots, 1715 and 1716, and
            // adjacent spans: 36692 + 10 = 36702.
            return Cache[1715] ?? DecodeString(1715, 36692, 10);
        }

        public static string PointWidthValue()
        {
            return Cache[1716] ?? DecodeString(1716, 36702, 22);
        }

        public static string PolicyListLabelName()
        {
            return Cache[1717] ?? DecodeString(1717, 36724, 14);
        }

        public static string PolicyListLabelText()
        {
            return Cache[1718] ?? DecodeString(1718, 36738, 23);
        }

        public static string PolicyListName()
        {
            return Cache[1719] ?? DecodeString(1719, 36761, 16);
        }

        public static string PolicyListToolTip()
        {
            return Cache[1720] ?? DecodeString(1720, 36777, 16);
        }

        public static string PolicyPrefix()
        {
            // 36793 + 15 = 36808, the start of PowerState.
            return Cache[1721] ?? DecodeString(1721, 36793, 15);
        }

        public static string PowerState()
        {
            // Slot 1722. crs at the end of the class calls this accessor, so a call to crs fills
            // this slot if it is still null.
            return Cache[1722] ?? DecodeString(1722, 36808, 16);
        }

        public static string PowerStateCheckBoxName()
        {
            return Cache[1723] ?? DecodeString(1723, 36824, 28);
        }

        public static string PowerStateCheckBoxText()
        {
            return Cache[1724] ?? DecodeString(1724, 36852, 21);
        }

        public static string PowerStateCheckBoxToolTip()
        {
            return Cache[1725] ?? DecodeString(1725, 36873, 20);
        }

        public static string PowerStatePrefix()
        {
            // 31 characters, from 36893 to 36924.
            return Cache[1726] ?? DecodeString(1726, 36893, 31);
        }

        public static string ProgramLabelName()
        {
            return Cache[1727] ?? DecodeString(1727, 36924, 21);
        }

        public static string ProgramLabelText()
        {
            return Cache[1728] ?? DecodeString(1728, 36945, 12);
        }

        public static string ProgramTextBoxName()
        {
            return Cache[1729] ?? DecodeString(1729, 36957, 16);
        }

        public static string ProgramTextBoxToolTip()
        {
            return Cache[1730] ?? DecodeString(1730, 36973, 22);
        }

        public static string QuoteEnd()
        {
            // 36995 + 15 = 37010, the start of RangeStartPickerName.
            return Cache[1731] ?? DecodeString(1731, 36995, 15);
        }

        public static string RangeStartPickerName()
        {
            return Cache[1732] ?? DecodeString(1732, 37010, 13);
        }

        public static string RangeStartPickerToolTip()
        {
            return Cache[1733] ?? DecodeString(1733, 37023, 21);
        }

        public static string RemoteEditStatusBarName()
        {
            return Cache[1734] ?? DecodeString(1734, 37044, 17);
        }

        public static string RemoveScheduleQuestion()
        {
            // 37061 + 11 = 37072, the start of RemoveText.
            return Cache[1735] ?? DecodeString(1735, 37061, 11);
        }

        public static string RemoveText()
        {
            return Cache[1736] ?? DecodeString(1736, 37072, 18);
        }

        public static string RenameSleepPolicyTip()
        {
            return Cache[1737] ?? DecodeString(1737, 37090, 8);
        }

        public static string RenameText()
        {
            return Cache[1738] ?? DecodeString(1738, 37098, 28);
        }

        public static string RepeatCheckBoxName()
        {
            return Cache[1739] ?? DecodeString(1739, 37126, 24);
        }

        public static string RepeatCheckBoxText()
        {
            return Cache[1740] ?? DecodeString(1740, 37150, 9);
        }

        public static string RepeatCheckBoxToolTip()
        {
            return Cache[1741] ?? DecodeString(1741, 37159, 14);
        }

        public static string ResetButtonName()
        {
            return Cache[1742] ?? DecodeString(1742, 37173, 17);
        }

        public static string ResetButtonText()
        {
            return Cache[1743] ?? DecodeString(1743, 37190, 16);
        }

        public static string ResetButtonToolTip()
        {
            return Cache[1744] ?? DecodeString(1744, 37206, 8);
        }

        public static string ResetTaskQuestion()
        {
            return Cache[1745] ?? DecodeString(1745, 37214, 9);
        }

        public static string RtbDefaultText()
        {
            // 31 characters, from 37223 to 37254.
            return Cache[1746] ?? DecodeString(1746, 37223, 31);
        }

        public static string RtbEventTraceName()
        {
            return Cache[1747] ?? DecodeString(1747, 37254, 29);
        }

        public static string RtbInfoName()
        {
            return Cache[1748] ?? DecodeString(1748, 37283, 8);
        }

        public static string ScheduleSummaryGridName()
        {
            return Cache[1749] ?? DecodeString(1749, 37291, 24);
        }

        public static string SeriesStayAwakePolicy()
        {
            return Cache[1750] ?? DecodeString(1750, 37315, 10);
        }

        public static string SeriesStayAwakePolicyProgram()
        {
            // Slot 1751, also read by crs after PowerState. 37325 + 29 = 37354.
            return Cache[1751] ?? DecodeString(1751, 37325, 29);
        }

        public static string SettingsCheckBoxName()
        {
            return Cache[1752] ?? DecodeString(1752, 37354, 12);
        }

        public static string SettingsCheckBoxText()
        {
            return Cache[1753] ?? DecodeString(1753, 37366, 21);
        }

        public static string SettingsCheckBoxToolTip()
        {
            return Cache[1754] ?? DecodeString(1754, 37387, 21);
        }

        public static string SettingsPanelName()
        {
            return Cache[1755] ?? DecodeString(1755, 37408, 18);
        }

        public static string ShortTimeFormat()
        {
            // 37426 + 29 = 37455, the start of SleepPolicyPanelName.
            return Cache[1756] ?? DecodeString(1756, 37426, 29);
        }

        public static string SleepPolicyPanelName()
        {
            return Cache[1757] ?? DecodeString(1757, 37455, 19);
        }

        public static string SleepScheduleAddFirstInformation()
        {
            return Cache[1758] ?? DecodeString(1758, 37474, 20);
        }

        public static string SleepScheduleDuplicateQuestion()
        {
            return Cache[1759] ?? DecodeString(1759, 37494, 11);
        }

        public static string SleepScheduleSelectionLabelName()
        {
            return Cache[1760] ?? DecodeString(1760, 37505, 16);
        }

        public static string SleepScheduleSelectionLabelText()
        {
            return Cache[1761] ?? DecodeString(1761, 37521, 9);
        }

        public static string SleepScheduleSelectorName()
        {
            return Cache[1762] ?? DecodeString(1762, 37530, 24);
        }

        public static string SleepScheduleXmlSample()
        {
            // 37554 + 26 = 37580, the start of SleepSchedulesFormName.
            return Cache[1763] ?? DecodeString(1763, 37554, 26);
        }

        public static string SleepSchedulesFormName()
        {
            return Cache[1764] ?? DecodeString(1764, 37580, 21);
        }

        public static string SleepSchedulesFormText()
        {
            return Cache[1765] ?? DecodeString(1765, 37601, 12);
        }

        public static string SleepSchedulesGridViewName()
        {
            return Cache[1766] ?? DecodeString(1766, 37613, 31);
        }

        public static string SleepSchedulesTitlePrefix()
        {
            // 27 characters, from 37644 to 37671.
            return Cache[1767] ?? DecodeString(1767, 37644, 27);
        }

        public static string SplitterName()
        {
            return Cache[1768] ?? DecodeString(1768, 37671, 17);
        }

        public static string StartLabelName()
        {
            return Cache[1769] ?? DecodeString(1769, 37688, 15);
        }

        public static string StartLabelText()
        {
            return Cache[1770] ?? DecodeString(1770, 37703, 14);
        }

        public static string StayAwakeCheckBoxName()
        {
            return Cache[1771] ?? DecodeString(1771, 37717, 20);
        }

        public static string StayAwakeCheckBoxText()
        {
            return Cache[1772] ?? DecodeString(1772, 37737, 13);
        }

        public static string StayAwakeCheckBoxToolTip()
        {
            return Cache[1773] ?? DecodeString(1773, 37750, 10);
        }

        public static string StrCsvExt()
        {
            // Eight characters, from 37760 to 37768.
            return Cache[1774] ?? DecodeString(1774, 37760, 8);
        }

        public static string SuspendItem()
        {
            return Cache[1775] ?? DecodeString(1775, 37768, 28);
        }

        public static string TZDiff()
        {
            // TZDiff, TZDiffCurrent and TZDiffOrig fill slots 1776, 1777 and 1778 independently.
            // 37796 + 9 = 37805.
            return Cache[1776] ?? DecodeString(1776, 37796, 9);
        }

        public static string TZDiffCurrent()
        {
            return Cache[1777] ?? DecodeString(1777, 37805, 28);
        }

        public static string TZDiffOrig()
        {
            return Cache[1778] ?? DecodeString(1778, 37833, 15);
        }

        public static string TargetSPM()
        {
            return Cache[1779] ?? DecodeString(1779, 37848, 23);
        }

        public static string TaskGroupBoxName()
        {
            return Cache[1780] ?? DecodeString(1780, 37871, 17);
        }

        public static string TaskGroupBoxText()
        {
            return Cache[1781] ?? DecodeString(1781, 37888, 24);
        }

        public static string TaskPanelName()
        {
            return Cache[1782] ?? DecodeString(1782, 37912, 29);
        }

        public static string TextChkDetails()
        {
            return Cache[1783] ?? DecodeString(1783, 37941, 29);
        }

        public static string TextChkGrid()
        {
            return Cache[1784] ?? DecodeString(1784, 37970, 19);
        }

        public static string TextChkTextDetails()
        {
            return Cache[1785] ?? DecodeString(1785, 37989, 18);
        }

        public static string TimeoutTip()
        {
            return Cache[1786] ?? DecodeString(1786, 38007, 22);
        }

        public static string TipChkTextDetails()
        {
            return Cache[1787] ?? DecodeString(1787, 38029, 28);
        }

        public static string TipDtpDate()
        {
            return Cache[1788] ?? DecodeString(1788, 38057, 17);
        }

        public static string TitleForm()
        {
            return Cache[1789] ?? DecodeString(1789, 38074, 13);
        }

        public static string TodayCheckBoxName()
        {
            return Cache[1790] ?? DecodeString(1790, 38087, 13);
        }

        public static string TodayCheckBoxText()
        {
            return Cache[1791] ?? DecodeString(1791, 38100, 20);
        }

        public static string TodayCheckBoxToolTip()
        {
            return Cache[1792] ?? DecodeString(1792, 38120, 20);
        }

        public static string ToolTipStateSpanFormat()
        {
            // 38140 + 12 = 38152, the start of TopPanelName.
            return Cache[1793] ?? DecodeString(1793, 38140, 12);
        }

        public static string TopPanelName()
        {
            return Cache[1794] ?? DecodeString(1794, 38152, 16);
        }

        public static string UnitText()
        {
            return Cache[1795] ?? DecodeString(1795, 38168, 19);
        }

        public static string UseDifferentName()
        {
            return Cache[1796] ?? DecodeString(1796, 38187, 27);
        }

        public static string UtcOffsetLabelName()
        {
            return Cache[1797] ?? DecodeString(1797, 38214, 24);
        }

        public static string UtcOffsetLabelText()
        {
            // 38238 + 25 = 38263, the start of UtcOffsetTextName.
            return Cache[1798] ?? DecodeString(1798, 38238, 25);
        }

        public static string UtcOffsetTextName()
        {
            return Cache[1799] ?? DecodeString(1799, 38263, 30);
        }

        public static string UtcOffsetTextToolTip()
        {
            return Cache[1800] ?? DecodeString(1800, 38293, 27);
        }

        public static string ViewButtonName()
        {
            return Cache[1801] ?? DecodeString(1801, 38320, 16);
        }

        public static string ViewButtonText()
        {
            return Cache[1802] ?? DecodeString(1802, 38336, 9);
        }

        public static string ViewToolTip()
        {
            return Cache[1803] ?? DecodeString(1803, 38345, 17);
        }

        public static string WakeSchedulePanelName()
        {
            return Cache[1804] ?? DecodeString(1804, 38362, 23);
        }

        public static string WakeSchedulesTitle()
        {
            return Cache[1805] ?? DecodeString(1805, 38385, 15);
        }

        public static string WarningCaption()
        {
            // 29 characters, from 38400 to 38429.
            return Cache[1806] ?? DecodeString(1806, 38400, 29);
        }

        public static string WarningEnd()
        {
            return Cache[1807] ?? DecodeString(1807, 38429, 18);
        }

        public static string WarningLabelName()
        {
            return Cache[1808] ?? DecodeString(1808, 38447, 28);
        }

        public static string WarningLabelText()
        {
            return Cache[1809] ?? DecodeString(1809, 38475, 29);
        }

        public static string ZoomCheckBoxName()
        {
            return Cache[1810] ?? DecodeString(1810, 38504, 28);
        }

        public static string ZoomCheckBoxText()
        {
            return Cache[1811] ?? DecodeString(1811, 38532, 13);
        }

        public static string ZoomCheckBoxToolTip()
        {
            // Slot 1812. Its span, 38545 + 17 = 38562, leads straight into cbh's.
            return Cache[1812] ?? DecodeString(1812, 38545, 17);
        }

        public static string cbh()
        {
            // Takes slot 1813 and the span starting at 38562, where ZoomCheckBoxToolTip's ended.
            return Cache[1813] ?? DecodeString(1813, 38562, 20);
        }

        public static string chi()
        {
            // 38582 + 8 = 38590, the start of cht.
            return Cache[1814] ?? DecodeString(1814, 38582, 8);
        }

        public static string cht()
        {
            return Cache[1815] ?? DecodeString(1815, 38590, 17);
        }

        public static string chu()
        {
            return Cache[1816] ?? DecodeString(1816, 38607, 31);
        }

        public static string cjh()
        {
            return Cache[1817] ?? DecodeString(1817, 38638, 28);
        }

        public static string cla()
        {
            return Cache[1818] ?? DecodeString(1818, 38666, 30);
        }

        public static string clb()
        {
            return Cache[1819] ?? DecodeString(1819, 38696, 28);
        }

        public static string clc()
        {
            return Cache[1820] ?? DecodeString(1820, 38724, 18);
        }

        public static string cld()
        {
            return Cache[1821] ?? DecodeString(1821, 38742, 25);
        }

        public static string cle()
        {
            return Cache[1822] ?? DecodeString(1822, 38767, 15);
        }

        public static string clf()
        {
            // 38782 + 21 = 38803, the start of clg.
            return Cache[1823] ?? DecodeString(1823, 38782, 21);
        }

        public static string clg()
        {
            return Cache[1824] ?? DecodeString(1824, 38803, 27);
        }

        public static string clh()
        {
            return Cache[1825] ?? DecodeString(1825, 38830, 18);
        }

        public static string cli()
        {
            return Cache[1826] ?? DecodeString(1826, 38848, 20);
        }

        public static string clj()
        {
            return Cache[1827] ?? DecodeString(1827, 38868, 30);
        }

        public static string clk()
        {
            return Cache[1828] ?? DecodeString(1828, 38898, 24);
        }

        public static string cll()
        {
            return Cache[1829] ?? DecodeString(1829, 38922, 27);
        }

        public static string clm()
        {
            return Cache[1830] ?? DecodeString(1830, 38949, 29);
        }

        public static string cln()
        {
            // Slot 1831. edp near the end of the class wraps this result between ";" and "=",
            // giving ";[1831]=" once the slot is filled.
            return Cache[1831] ?? DecodeString(1831, 38978, 15);
        }

        public static string clo()
        {
            return Cache[1832] ?? DecodeString(1832, 38993, 25);
        }

        public static string clp()
        {
            return Cache[1833] ?? DecodeString(1833, 39018, 20);
        }

        public static string clq()
        {
            return Cache[1834] ?? DecodeString(1834, 39038, 26);
        }

        public static string clr()
        {
            return Cache[1835] ?? DecodeString(1835, 39064, 16);
        }

        public static string cls()
        {
            return Cache[1836] ?? DecodeString(1836, 39080, 14);
        }

        public static string clt()
        {
            return Cache[1837] ?? DecodeString(1837, 39094, 29);
        }

        public static string clu()
        {
            return Cache[1838] ?? DecodeString(1838, 39123, 19);
        }

        public static string clv()
        {
            return Cache[1839] ?? DecodeString(1839, 39142, 17);
        }

        public static string clw()
        {
            return Cache[1840] ?? DecodeString(1840, 39159, 23);
        }

        public static string clx()
        {
            return Cache[1841] ?? DecodeString(1841, 39182, 14);
        }

        public static string cly()
        {
            return Cache[1842] ?? DecodeString(1842, 39196, 8);
        }

        public static string clz()
        {
            return Cache[1843] ?? DecodeString(1843, 39204, 10);
        }

        public static string cma()
        {
            return Cache[1844] ?? DecodeString(1844, 39214, 15);
        }

        public static string cmb()
        {
            return Cache[1845] ?? DecodeString(1845, 39229, 21);
        }

        public static string cmc()
        {
            return Cache[1846] ?? DecodeString(1846, 39250, 27);
        }

        public static string cmd()
        {
            return Cache[1847] ?? DecodeString(1847, 39277, 16);
        }

        public static string cmdLogs()
        {
            // Takes slot 1848, between cmd's 1847 and cme's 1849. 39293 + 17 = 39310.
            return Cache[1848] ?? DecodeString(1848, 39293, 17);
        }

        public static string cme()
        {
            return Cache[1849] ?? DecodeString(1849, 39310, 14);
        }

        public static string cmf()
        {
            return Cache[1850] ?? DecodeString(1850, 39324, 20);
        }

        public static string cmg()
        {
            return Cache[1851] ?? DecodeString(1851, 39344, 18);
        }

        public static string cmh()
        {
            return Cache[1852] ?? DecodeString(1852, 39362, 19);
        }

        public static string cmi()
        {
            return Cache[1853] ?? DecodeString(1853, 39381, 13);
        }

        public static string cmj()
        {
            return Cache[1854] ?? DecodeString(1854, 39394, 15);
        }

        public static string cmk()
        {
            return Cache[1855] ?? DecodeString(1855, 39409, 25);
        }

        public static string cml()
        {
            return Cache[1856] ?? DecodeString(1856, 39434, 26);
        }

        public static string cmm()
        {
            return Cache[1857] ?? DecodeString(1857, 39460, 12);
        }

        public static string cmn()
        {
            return Cache[1858] ?? DecodeString(1858, 39472, 30);
        }

        public static string cmo()
        {
            return Cache[1859] ?? DecodeString(1859, 39502, 24);
        }

        public static string cmp()
        {
            return Cache[1860] ?? DecodeString(1860, 39526, 29);
        }

        public static string cmq()
        {
            return Cache[1861] ?? DecodeString(1861, 39555, 11);
        }

        public static string cmr()
        {
            return Cache[1862] ?? DecodeString(1862, 39566, 17);
        }

        public static string cms()
        {
            // 39583 + 15 = 39598, the start of cmt.
            return Cache[1863] ?? DecodeString(1863, 39583, 15);
        }

        public static string cmt()
        {
            return Cache[1864] ?? DecodeString(1864, 39598, 28);
        }

        public static string cmu()
        {
            return Cache[1865] ?? DecodeString(1865, 39626, 18);
        }

        public static string cmv()
        {
            return Cache[1866] ?? DecodeString(1866, 39644, 24);
        }

        public static string cmw()
        {
            return Cache[1867] ?? DecodeString(1867, 39668, 30);
        }

        public static string cmx()
        {
            return Cache[1868] ?? DecodeString(1868, 39698, 31);
        }

        public static string cmy()
        {
            return Cache[1869] ?? DecodeString(1869, 39729, 17);
        }

        public static string cmz()
        {
            return Cache[1870] ?? DecodeString(1870, 39746, 11);
        }

        public static string cna()
        {
            return Cache[1871] ?? DecodeString(1871, 39757, 28);
        }

        public static string cnb()
        {
            return Cache[1872] ?? DecodeString(1872, 39785, 14);
        }

        public static string cnc()
        {
            return Cache[1873] ?? DecodeString(1873, 39799, 24);
        }

        public static string cnd()
        {
            return Cache[1874] ?? DecodeString(1874, 39823, 27);
        }

        public static string cne()
        {
            return Cache[1875] ?? DecodeString(1875, 39850, 13);
        }

        public static string cnf()
        {
            return Cache[1876] ?? DecodeString(1876, 39863, 15);
        }

        public static string cng()
        {
            return Cache[1877] ?? DecodeString(1877, 39878, 17);
        }

        public static string cnh()
        {
            return Cache[1878] ?? DecodeString(1878, 39895, 8);
        }

        public static string cni()
        {
            return Cache[1879] ?? DecodeString(1879, 39903, 14);
        }

        public static string cnj()
        {
            return Cache[1880] ?? DecodeString(1880, 39917, 28);
        }

        public static string cnk()
        {
            return Cache[1881] ?? DecodeString(1881, 39945, 26);
        }

        public static string cnl()
        {
            return Cache[1882] ?? DecodeString(1882, 39971, 25);
        }

        public static string cnm()
        {
            // 39996 + 15 = 40011, the start of cnn.
            return Cache[1883] ?? DecodeString(1883, 39996, 15);
        }

        public static string cnn()
        {
            return Cache[1884] ?? DecodeString(1884, 40011, 13);
        }

        public static string cno()
        {
            return Cache[1885] ?? DecodeString(1885, 40024, 19);
        }

        public static string cnp()
        {
            return Cache[1886] ?? DecodeString(1886, 40043, 22);
        }

        public static string cnq()
        {
            return Cache[1887] ?? DecodeString(1887, 40065, 16);
        }

        public static string cnr()
        {
            return Cache[1888] ?? DecodeString(1888, 40081, 10);
        }

        public static string cns()
        {
            return Cache[1889] ?? DecodeString(1889, 40091, 28);
        }

        public static string cnt()
        {
            return Cache[1890] ?? DecodeString(1890, 40119, 15);
        }

        public static string cnu()
        {
            return Cache[1891] ?? DecodeString(1891, 40134, 9);
        }

        public static string cnv()
        {
            return Cache[1892] ?? DecodeString(1892, 40143, 19);
        }

        public static string cnw()
        {
            return Cache[1893] ?? DecodeString(1893, 40162, 29);
        }

        public static string cnx()
        {
            return Cache[1894] ?? DecodeString(1894, 40191, 12);
        }

        public static string cny()
        {
            return Cache[1895] ?? DecodeString(1895, 40203, 18);
        }

        public static string cnz()
        {
            return Cache[1896] ?? DecodeString(1896, 40221, 16);
        }

        public static string coa()
        {
            return Cache[1897] ?? DecodeString(1897, 40237, 13);
        }

        public static string coc()
        {
            // Slot 1898 follows coa's 1897 directly. 40250 + 25 = 40275.
            return Cache[1898] ?? DecodeString(1898, 40250, 25);
        }

        public static string cod()
        {
            return Cache[1899] ?? DecodeString(1899, 40275, 26);
        }

        public static string coe()
        {
            return Cache[1900] ?? DecodeString(1900, 40301, 12);
        }

        public static string cos()
        {
            return Cache[1901] ?? DecodeString(1901, 40313, 21);
        }

        public static string cot()
        {
            return Cache[1902] ?? DecodeString(1902, 40334, 14);
        }

        public static string cpb()
        {
            return Cache[1903] ?? DecodeString(1903, 40348, 9);
        }

        public static string cpn()
        {
            // Slot 1904, read by edt, which returns ";[1904]=" once the slot is filled.
            return Cache[1904] ?? DecodeString(1904, 40357, 26);
        }

        public static string cqw()
        {
            return Cache[1905] ?? DecodeString(1905, 40383, 19);
        }

        public static string cqx()
        {
            return Cache[1906] ?? DecodeString(1906, 40402, 18);
        }

        public static string cro()
        {
            return Cache[1907] ?? DecodeString(1907, 40420, 22);
        }

        public static string crp()
        {
            // Slot 1908. eec returns whatever this accessor returns, so both methods share this
            // one slot.
            return Cache[1908] ?? DecodeString(1908, 40442, 19);
        }

        public static string crq()
        {
            // Slot 1909, shared the same way with eed. 40461 + 29 = 40490.
            return Cache[1909] ?? DecodeString(1909, 40461, 29);
        }

        public static string crr()
        {
            return Cache[1910] ?? DecodeString(1910, 40490, 23);
        }

        public static string crt()
        {
            // Slot 1911. csg builds its result from this accessor, so a first call to csg also
            // fills this slot.
            return Cache[1911] ?? DecodeString(1911, 40513, 26);
        }

        public static string cru()
        {
            return Cache[1912] ?? DecodeString(1912, 40539, 20);
        }

        public static string crv()
        {
            return Cache[1913] ?? DecodeString(1913, 40559, 22);
        }

        public static string crw()
        {
            return Cache[1914] ?? DecodeString(1914, 40581, 16);
        }

        public static string crx()
        {
            return Cache[1915] ?? DecodeString(1915, 40597, 17);
        }

        public static string cry()
        {
            return Cache[1916] ?? DecodeString(1916, 40614, 23);
        }

        public static string crz()
        {
            // Slot 1917, which csm wraps. 40637 + 29 = 40666.
            return Cache[1917] ?? DecodeString(1917, 40637, 29);
        }

        public static string csa()
        {
            return Cache[1918] ?? DecodeString(1918, 40666, 16);
        }

        public static string csb()
        {
            return Cache[1919] ?? DecodeString(1919, 40682, 10);
        }

        public static string csc()
        {
            return Cache[1920] ?? DecodeString(1920, 40692, 12);
        }

        public static string csd()
        {
            return Cache[1921] ?? DecodeString(1921, 40704, 15);
        }

        public static string cse()
        {
            return Cache[1922] ?? DecodeString(1922, 40719, 9);
        }

        public static string csf()
        {
            // Slot 1923, the last accessor wrapped by the run csg to css. 40728 + 27 = 40755.
            return Cache[1923] ?? DecodeString(1923, 40728, 27);
        }

        public static string cst()
        {
            // Starts at 40755 with slot 1924. The methods csg to css, named between csf and cst,
            // are composites with no slot of their own.
            return Cache[1924] ?? DecodeString(1924, 40755, 27);
        }

        public static string csu()
        {
            return Cache[1925] ?? DecodeString(1925, 40782, 29);
        }

        public static string csv()
        {
            return Cache[1926] ?? DecodeString(1926, 40811, 31);
        }

        public static string csw()
        {
            return Cache[1927] ?? DecodeString(1927, 40842, 25);
        }

        public static string csx()
        {
            return Cache[1928] ?? DecodeString(1928, 40867, 8);
        }

        public static string csy()
        {
            return Cache[1929] ?? DecodeString(1929, 40875, 14);
        }

        public static string csz()
        {
            return Cache[1930] ?? DecodeString(1930, 40889, 28);
        }

        public static string cta()
        {
            return Cache[1931] ?? DecodeString(1931, 40917, 23);
        }

        public static string ctb()
        {
            return Cache[1932] ?? DecodeString(1932, 40940, 21);
        }

        public static string ctc()
        {
            return Cache[1933] ?? DecodeString(1933, 40961, 27);
        }

        public static string ctd()
        {
            // Eight characters, from 40988 to 40996.
            return Cache[1934] ?? DecodeString(1934, 40988, 8);
        }

        public static string cte()
        {
            return Cache[1935] ?? DecodeString(1935, 40996, 22);
        }

        public static string ctf()
        {
            return Cache[1936] ?? DecodeString(1936, 41018, 12);
        }

        public static string ctg()
        {
            return Cache[1937] ?? DecodeString(1937, 41030, 26);
        }

        public static string cth()
        {
            return Cache[1938] ?? DecodeString(1938, 41056, 11);
        }

        public static string cti()
        {
            return Cache[1939] ?? DecodeString(1939, 41067, 29);
        }

        public static string ctj()
        {
            return Cache[1940] ?? DecodeString(1940, 41096, 31);
        }

        public static string ctk()
        {
            return Cache[1941] ?? DecodeString(1941, 41127, 17);
        }

        public static string ctl()
        {
            return Cache[1942] ?? DecodeString(1942, 41144, 18);
        }

        public static string ctm()
        {
            return Cache[1943] ?? DecodeString(1943, 41162, 28);
        }

        public static string ctn()
        {
            return Cache[1944] ?? DecodeString(1944, 41190, 30);
        }

        public static string cto()
        {
            return Cache[1945] ?? DecodeString(1945, 41220, 16);
        }

        public static string ctp()
        {
            return Cache[1946] ?? DecodeString(1946, 41236, 29);
        }

        public static string ctq()
        {
            return Cache[1947] ?? DecodeString(1947, 41265, 27);
        }

        public static string ctr()
        {
            return Cache[1948] ?? DecodeString(1948, 41292, 9);
        }

        public static string cts()
        {
            return Cache[1949] ?? DecodeString(1949, 41301, 15);
        }

        public static string ctt()
        {
            return Cache[1950] ?? DecodeString(1950, 41316, 12);
        }

        public static string ctu()
        {
            return Cache[1951] ?? DecodeString(1951, 41328, 18);
        }

        public static string ctv()
        {
            return Cache[1952] ?? DecodeString(1952, 41346, 24);
        }

        public static string ctw()
        {
            return Cache[1953] ?? DecodeString(1953, 41370, 22);
        }

        public static string ctx()
        {
            // 41392 + 15 = 41407, the start of cty.
            return Cache[1954] ?? DecodeString(1954, 41392, 15);
        }

        public static string cty()
        {
            return Cache[1955] ?? DecodeString(1955, 41407, 9);
        }

        public static string ctz()
        {
            return Cache[1956] ?? DecodeString(1956, 41416, 27);
        }

        public static string cua()
        {
            return Cache[1957] ?? DecodeString(1957, 41443, 30);
        }

        public static string cub()
        {
            return Cache[1958] ?? DecodeString(1958, 41473, 20);
        }

        public static string cuc()
        {
            return Cache[1959] ?? DecodeString(1959, 41493, 10);
        }

        public static string cud()
        {
            return Cache[1960] ?? DecodeString(1960, 41503, 9);
        }

        public static string cue()
        {
            return Cache[1961] ?? DecodeString(1961, 41512, 23);
        }

        public static string cuf()
        {
            return Cache[1962] ?? DecodeString(1962, 41535, 21);
        }

        public static string cug()
        {
            return Cache[1963] ?? DecodeString(1963, 41556, 11);
        }

        public static string cuh()
        {
            return Cache[1964] ?? DecodeString(1964, 41567, 26);
        }

        public static string cui()
        {
            return Cache[1965] ?? DecodeString(1965, 41593, 20);
        }

        public static string cuj()
        {
            return Cache[1966] ?? DecodeString(1966, 41613, 22);
        }

        public static string cuk()
        {
            return Cache[1967] ?? DecodeString(1967, 41635, 16);
        }

        public static string cul()
        {
            return Cache[1968] ?? DecodeString(1968, 41651, 27);
        }

        public static string cum()
        {
            return Cache[1969] ?? DecodeString(1969, 41678, 13);
        }

        public static string cun()
        {
            return Cache[1970] ?? DecodeString(1970, 41691, 31);
        }

        public static string cuo()
        {
            return Cache[1971] ?? DecodeString(1971, 41722, 25);
        }

        public static string cup()
        {
            return Cache[1972] ?? DecodeString(1972, 41747, 20);
        }

        public static string cuq()
        {
            return Cache[1973] ?? DecodeString(1973, 41767, 18);
        }

        public static string cur()
        {
            // 41785 + 16 = 41801, the start of cus.
            return Cache[1974] ?? DecodeString(1974, 41785, 16);
        }

        public static string cus()
        {
            return Cache[1975] ?? DecodeString(1975, 41801, 30);
        }

        public static string cut()
        {
            return Cache[1976] ?? DecodeString(1976, 41831, 21);
        }

        public static string cuu()
        {
            return Cache[1977] ?? DecodeString(1977, 41852, 11);
        }

        public static string cuv()
        {
            return Cache[1978] ?? DecodeString(1978, 41863, 9);
        }

        public static string cuw()
        {
            return Cache[1979] ?? DecodeString(1979, 41872, 23);
        }

        public static string cux()
        {
            return Cache[1980] ?? DecodeString(1980, 41895, 30);
        }

        public static string cuy()
        {
            return Cache[1981] ?? DecodeString(1981, 41925, 8);
        }

        public static string cuz()
        {
            return Cache[1982] ?? DecodeString(1982, 41933, 26);
        }

        public static string cva()
        {
            return Cache[1983] ?? DecodeString(1983, 41959, 13);
        }

        public static string cvb()
        {
            return Cache[1984] ?? DecodeString(1984, 41972, 23);
        }

        public static string cvc()
        {
            return Cache[1985] ?? DecodeString(1985, 41995, 25);
        }

        public static string cvd()
        {
            return Cache[1986] ?? DecodeString(1986, 42020, 10);
        }

        public static string cve()
        {
            return Cache[1987] ?? DecodeString(1987, 42030, 28);
        }

        public static string cvf()
        {
            return Cache[1988] ?? DecodeString(1988, 42058, 14);
        }

        public static string cvg()
        {
            return Cache[1989] ?? DecodeString(1989, 42072, 16);
        }

        public static string cvh()
        {
            return Cache[1990] ?? DecodeString(1990, 42088, 9);
        }

        public static string cvi()
        {
            return Cache[1991] ?? DecodeString(1991, 42097, 31);
        }

        public static string cvj()
        {
            return Cache[1992] ?? DecodeString(1992, 42128, 13);
        }

        public static string cvk()
        {
            return Cache[1993] ?? DecodeString(1993, 42141, 27);
        }

        public static string cvl()
        {
            // 42168 + 16 = 42184, the start of cvm.
            return Cache[1994] ?? DecodeString(1994, 42168, 16);
        }

        public static string cvm()
        {
            return Cache[1995] ?? DecodeString(1995, 42184, 30);
        }

        public static string cvn()
        {
            return Cache[1996] ?? DecodeString(1996, 42214, 20);
        }

        public static string cvo()
        {
            return Cache[1997] ?? DecodeString(1997, 42234, 10);
        }

        public static string cvp()
        {
            return Cache[1998] ?? DecodeString(1998, 42244, 31);
        }

        public static string cvq()
        {
            return Cache[1999] ?? DecodeString(1999, 42275, 9);
        }

        public static string cvr()
        {
            return Cache[2000] ?? DecodeString(2000, 42284, 19);
        }

        public static string cvs()
        {
            return Cache[2001] ?? DecodeString(2001, 42303, 29);
        }

        public static string cvt()
        {
            return Cache[2002] ?? DecodeString(2002, 42332, 30);
        }

        public static string cvu()
        {
            return Cache[2003] ?? DecodeString(2003, 42362, 16);
        }

        public static string cvv()
        {
            return Cache[2004] ?? DecodeString(2004, 42378, 10);
        }

        public static string cvw()
        {
            return Cache[2005] ?? DecodeString(2005, 42388, 12);
        }

        public static string cvx()
        {
            return Cache[2006] ?? DecodeString(2006, 42400, 13);
        }

        public static string cvy()
        {
            return Cache[2007] ?? DecodeString(2007, 42413, 27);
        }

        public static string cvz()
        {
            return Cache[2008] ?? DecodeString(2008, 42440, 17);
        }

        public static string cwa()
        {
            return Cache[2009] ?? DecodeString(2009, 42457, 20);
        }

        public static string cwb()
        {
            return Cache[2010] ?? DecodeString(2010, 42477, 14);
        }

        public static string cwc()
        {
            return Cache[2011] ?? DecodeString(2011, 42491, 8);
        }

        public static string cwd()
        {
            return Cache[2012] ?? DecodeString(2012, 42499, 27);
        }

        public static string cwe()
        {
            return Cache[2013] ?? DecodeString(2013, 42526, 29);
        }

        public static string cwf()
        {
            // 42555 + 15 = 42570, the start of cwg.
            return Cache[2014] ?? DecodeString(2014, 42555, 15);
        }

        public static string cwg()
        {
            return Cache[2015] ?? DecodeString(2015, 42570, 25);
        }

        public static string cwh()
        {
            return Cache[2016] ?? DecodeString(2016, 42595, 8);
        }

        public static string cwi()
        {
            return Cache[2017] ?? DecodeString(2017, 42603, 22);
        }

        public static string cwj()
        {
            return Cache[2018] ?? DecodeString(2018, 42625, 20);
        }

        public static string cwk()
        {
            return Cache[2019] ?? DecodeString(2019, 42645, 18);
        }

        public static string cwl()
        {
            return Cache[2020] ?? DecodeString(2020, 42663, 9);
        }

        public static string cwm()
        {
            return Cache[2021] ?? DecodeString(2021, 42672, 15);
        }

        public static string cwn()
        {
            return Cache[2022] ?? DecodeString(2022, 42687, 13);
        }

        public static string cwo()
        {
            return Cache[2023] ?? DecodeString(2023, 42700, 11);
        }

        public static string cwp()
        {
            return Cache[2024] ?? DecodeString(2024, 42711, 14);
        }

        public static string cwq()
        {
            return Cache[2025] ?? DecodeString(2025, 42725, 16);
        }

        public static string cwr()
        {
            return Cache[2026] ?? DecodeString(2026, 42741, 26);
        }

        public static string cws()
        {
            return Cache[2027] ?? DecodeString(2027, 42767, 28);
        }

        public static string cwt()
        {
            return Cache[2028] ?? DecodeString(2028, 42795, 31);
        }

        public static string cwu()
        {
            return Cache[2029] ?? DecodeString(2029, 42826, 25);
        }

        public static string cwv()
        {
            return Cache[2030] ?? DecodeString(2030, 42851, 19);
        }

        public static string cww()
        {
            return Cache[2031] ?? DecodeString(2031, 42870, 21);
        }

        public static string dgb()
        {
            // Slot 2032. 42891 + 26 = 42917.
            return Cache[2032] ?? DecodeString(2032, 42891, 26);
        }

        public static string dsj()
        {
            return Cache[2033] ?? DecodeString(2033, 42917, 13);
        }

        public static string dsk()
        {
            return Cache[2034] ?? DecodeString(2034, 42930, 19);
        }

        public static string dsl()
        {
            return Cache[2035] ?? DecodeString(2035, 42949, 16);
        }

        public static string dsm()
        {
            return Cache[2036] ?? DecodeString(2036, 42965, 14);
        }

        public static string dsn()
        {
            return Cache[2037] ?? DecodeString(2037, 42979, 12);
        }

        public static string dso()
        {
            return Cache[2038] ?? DecodeString(2038, 42991, 18);
        }

        public static string dsp()
        {
            return Cache[2039] ?? DecodeString(2039, 43009, 15);
        }

        public static string dsq()
        {
            return Cache[2040] ?? DecodeString(2040, 43024, 17);
        }

        public static string dsr()
        {
            return Cache[2041] ?? DecodeString(2041, 43041, 27);
        }

        public static string dss()
        {
            return Cache[2042] ?? DecodeString(2042, 43068, 21);
        }

        public static string dst()
        {
            return Cache[2043] ?? DecodeString(2043, 43089, 14);
        }

        public static string dsu()
        {
            return Cache[2044] ?? DecodeString(2044, 43103, 24);
        }

        public static string dsv()
        {
            // 43127 + 18 = 43145, the start of dtb.
            return Cache[2045] ?? DecodeString(2045, 43127, 18);
        }

        public static string dtb()
        {
            return Cache[2046] ?? DecodeString(2046, 43145, 24);
        }

        public static string dte()
        {
            return Cache[2047] ?? DecodeString(2047, 43169, 27);
        }

        public static string dtf()
        {
            return Cache[2048] ?? DecodeString(2048, 43196, 25);
        }

        public static string dtg()
        {
            return Cache[2049] ?? DecodeString(2049, 43221, 31);
        }

        public static string dth()
        {
            return Cache[2050] ?? DecodeString(2050, 43252, 30);
        }

        public static string dti()
        {
            return Cache[2051] ?? DecodeString(2051, 43282, 8);
        }

        public static string dtj()
        {
            return Cache[2052] ?? DecodeString(2052, 43290, 26);
        }

        public static string dtk()
        {
            // 28 characters, from 43316 to 43344.
            return Cache[2053] ?? DecodeString(2053, 43316, 28);
        }

        public static string dtl()
        {
            return Cache[2054] ?? DecodeString(2054, 43344, 31);
        }

        public static string dtm()
        {
            return Cache[2055] ?? DecodeString(2055, 43375, 25);
        }

        public static string dtn()
        {
            return Cache[2056] ?? DecodeString(2056, 43400, 11);
        }

        public static string dto()
        {
            return Cache[2057] ?? DecodeString(2057, 43411, 13);
        }

        public static string dtp()
        {
            return Cache[2058] ?? DecodeString(2058, 43424, 24);
        }

        public static string dtq()
        {
            return Cache[2059] ?? DecodeString(2059, 43448, 30);
        }

        public static string dtr()
        {
            return Cache[2060] ?? DecodeString(2060, 43478, 28);
        }

        public static string dts()
        {
            return Cache[2061] ?? DecodeString(2061, 43506, 10);
        }

        public static string dtt()
        {
            return Cache[2062] ?? DecodeString(2062, 43516, 25);
        }

        public static string dtu()
        {
            return Cache[2063] ?? DecodeString(2063, 43541, 15);
        }

        public static string dtv()
        {
            return Cache[2064] ?? DecodeString(2064, 43556, 13);
        }

        public static string dtw()
        {
            return Cache[2065] ?? DecodeString(2065, 43569, 27);
        }

        public static string dtx()
        {
            return Cache[2066] ?? DecodeString(2066, 43596, 26);
        }

        public static string dty()
        {
            return Cache[2067] ?? DecodeString(2067, 43622, 20);
        }

        public static string dtz()
        {
            return Cache[2068] ?? DecodeString(2068, 43642, 22);
        }

        public static string dua()
        {
            return Cache[2069] ?? DecodeString(2069, 43664, 19);
        }

        public static string dub()
        {
            return Cache[2070] ?? DecodeString(2070, 43683, 9);
        }

        public static string duc()
        {
            return Cache[2071] ?? DecodeString(2071, 43692, 23);
        }

        public static string dud()
        {
            return Cache[2072] ?? DecodeString(2072, 43715, 28);
        }

        public static string due()
        {
            return Cache[2073] ?? DecodeString(2073, 43743, 18);
        }

        public static string duf()
        {
            return Cache[2074] ?? DecodeString(2074, 43761, 24);
        }

        public static string dug()
        {
            return Cache[2075] ?? DecodeString(2075, 43785, 14);
        }

        public static string duh()
        {
            return Cache[2076] ?? DecodeString(2076, 43799, 15);
        }

        public static string dui()
        {
            return Cache[2077] ?? DecodeString(2077, 43814, 17);
        }

        public static string duj()
        {
            return Cache[2078] ?? DecodeString(2078, 43831, 19);
        }

        public static string duk()
        {
            return Cache[2079] ?? DecodeString(2079, 43850, 21);
        }

        public static string dup()
        {
            return Cache[2080] ?? DecodeString(2080, 43871, 17);
        }

        public static string dwd()
        {
            // Slot 2081, which eds wraps into ";[2081]=" once the slot is filled.
            return Cache[2081] ?? DecodeString(2081, 43888, 22);
        }

        public static string dwz()
        {
            // Slot 2082, which eeg wraps. 43910 + 29 = 43939.
            return Cache[2082] ?? DecodeString(2082, 43910, 29);
        }

        public static string eag()
        {
            return Cache[2083] ?? DecodeString(2083, 43939, 28);
        }

        public static string eah()
        {
            return Cache[2084] ?? DecodeString(2084, 43967, 13);
        }

        public static string eai()
        {
            return Cache[2085] ?? DecodeString(2085, 43980, 19);
        }

        public static string eaj()
        {
            return Cache[2086] ?? DecodeString(2086, 43999, 9);
        }

        public static string eak()
        {
            return Cache[2087] ?? DecodeString(2087, 44008, 23);
        }

        public static string eal()
        {
            return Cache[2088] ?? DecodeString(2088, 44031, 12);
        }

        public static string eam()
        {
            return Cache[2089] ?? DecodeString(2089, 44043, 26);
        }

        public static string ean()
        {
            return Cache[2090] ?? DecodeString(2090, 44069, 24);
        }

        public static string eao()
        {
            return Cache[2091] ?? DecodeString(2091, 44093, 14);
        }

        public static string eap()
        {
            return Cache[2092] ?? DecodeString(2092, 44107, 27);
        }

        public static string eaq()
        {
            return Cache[2093] ?? DecodeString(2093, 44134, 29);
        }

        public static string ebr()
        {
            // Slot 2094, which eef wraps. Twelve characters from 44163.
            return Cache[2094] ?? DecodeString(2094, 44163, 12);
        }

        public static string edk()
        {
            // Slot 2095, which edy wraps. 44175 + 18 = 44193.
            return Cache[2095] ?? DecodeString(2095, 44175, 18);
        }

        public static string edm()
        {
            // Slot 2096, which edq wraps. 31 characters, from 44193 to 44224.
            return Cache[2096] ?? DecodeString(2096, 44193, 31);
        }

        public static string edn()
        {
            // Slot 2097, which edr wraps.
            return Cache[2097] ?? DecodeString(2097, 44224, 13);
        }

        public static string edo()
        {
            // Slot 2098, which edu wraps. 44237 + 11 = 44248.
            return Cache[2098] ?? DecodeString(2098, 44237, 11);
        }

        public static string edv()
        {
            // Slots 2099, 2100 and 2101 (edv, edw and edx) are wrapped by edz, eea and eeb, in the
            // same order.
            return Cache[2099] ?? DecodeString(2099, 44248, 19);
        }

        public static string edw()
        {
            return Cache[2100] ?? DecodeString(2100, 44267, 21);
        }

        public static string edx()
        {
            return Cache[2101] ?? DecodeString(2101, 44288, 20);
        }

        public static string eee()
        {
            // Slot 2102, which eeh wraps. 44308 + 28 = 44336.
            return Cache[2102] ?? DecodeString(2102, 44308, 28);
        }

        public static string eei()
        {
            return Cache[2103] ?? DecodeString(2103, 44336, 15);
        }

        public static string eej()
        {
            return Cache[2104] ?? DecodeString(2104, 44351, 29);
        }

        public static string eek()
        {
            return Cache[2105] ?? DecodeString(2105, 44380, 11);
        }

        public static string eel()
        {
            return Cache[2106] ?? DecodeString(2106, 44391, 8);
        }

        public static string eem()
        {
            return Cache[2107] ?? DecodeString(2107, 44399, 30);
        }

        public static string een()
        {
            return Cache[2108] ?? DecodeString(2108, 44429, 20);
        }

        public static string eeo()
        {
            return Cache[2109] ?? DecodeString(2109, 44449, 26);
        }

        public static string eep()
        {
            return Cache[2110] ?? DecodeString(2110, 44475, 23);
        }

        public static string eeq()
        {
            return Cache[2111] ?? DecodeString(2111, 44498, 9);
        }

        public static string eer()
        {
            return Cache[2112] ?? DecodeString(2112, 44507, 11);
        }

        public static string ees()
        {
            return Cache[2113] ?? DecodeString(2113, 44518, 29);
        }

        public static string eet()
        {
            return Cache[2114] ?? DecodeString(2114, 44547, 22);
        }

        public static string eeu()
        {
            return Cache[2115] ?? DecodeString(2115, 44569, 16);
        }

        public static string eev()
        {
            return Cache[2116] ?? DecodeString(2116, 44585, 10);
        }

        public static string eew()
        {
            return Cache[2117] ?? DecodeString(2117, 44595, 28);
        }

        public static string eex()
        {
            return Cache[2118] ?? DecodeString(2118, 44623, 13);
        }

        public static string eey()
        {
            return Cache[2119] ?? DecodeString(2119, 44636, 27);
        }

        public static string eez()
        {
            return Cache[2120] ?? DecodeString(2120, 44663, 25);
        }

        public static string efa()
        {
            // 44688 + 30 = 44718, the start of efb.
            return Cache[2121] ?? DecodeString(2121, 44688, 30);
        }

        public static string efb()
        {
            return Cache[2122] ?? DecodeString(2122, 44718, 12);
        }

        public static string efc()
        {
            // 44730 + 10 = 44740, the start of keyCheckBox2.
            return Cache[2123] ?? DecodeString(2123, 44730, 10);
        }

        public static string keyCheckBox2()
        {
            // Slot 2124. 44740 + 18 = 44758.
            return Cache[2124] ?? DecodeString(2124, 44740, 18);
        }

        public static string keyGCheck()
        {
            return Cache[2125] ?? DecodeString(2125, 44758, 22);
        }

        public static string locateLatest()
        {
            return Cache[2126] ?? DecodeString(2126, 44780, 14);
        }

        public static string nameDtpDate()
        {
            // Slot 2127 is the highest index that Cache, with 2128 elements, has; this span runs
            // 44794 + 18 = 44812. A further accessor needs a larger array, or its Cache read
            // throws IndexOutOfRangeException.
            return Cache[2127] ?? DecodeString(2127, 44794, 18);
        }

        // The accessors below carry no text of their own. A serialise prefix is the part
        // separator, the parse key of the same field and the key-value separator; the list
        // separator is the character that RecurrenceRule.Parse splits on; the Weekly and
        // Monthly prefixes are the kind names that Parse matches; the default series list is
        // the two series that the graph's Defaults box shows.
        public static string csg()
        {
            // A new string is concatenated on every call; only crt's slot is cached. Once slot
            // 1911 holds "[1911]", csg returns ";[1911]=", eight characters long.
            return ";" + crt() + "=";
        }

        public static string csh()
        {
            // Wraps cru, slot 1912, giving ";[1912]=" after the slot is filled.
            return ";" + cru() + "=";
        }

        public static string csi()
        {
            // Wraps crv, slot 1913. The operands are evaluated left to right, so crv is called,
            // and its slot filled if null, before the result is built.
            return ";" + crv() + "=";
        }

        public static string csj()
        {
            // Wraps crw, slot 1914, giving ";[1914]=".
            return ";" + crw() + "=";
        }

        public static string csk()
        {
            // Wraps crx, slot 1915. Nothing caches the composite, so two calls return equal but
            // separately built strings.
            return ";" + crx() + "=";
        }

        public static string csl()
        {
            // Wraps cry, slot 1916.
            return ";" + cry() + "=";
        }

        public static string csm()
        {
            // Wraps crz, slot 1917.
            return ";" + crz() + "=";
        }

        public static string csn()
        {
            // Wraps csa, slot 1918.
            return ";" + csa() + "=";
        }

        public static string cso()
        {
            // Wraps csb, slot 1919.
            return ";" + csb() + "=";
        }

        public static string csp()
        {
            // Wraps csc, slot 1920.
            return ";" + csc() + "=";
        }

        public static string csq()
        {
            // Wraps csd, slot 1921.
            return ";" + csd() + "=";
        }

        public static string csr()
        {
            // Wraps cse, slot 1922.
            return ";" + cse() + "=";
        }

        public static string css()
        {
            // Wraps csf, slot 1923, the last of the run that starts with csg wrapping crt.
            return ";" + csf() + "=";
        }

        public static string edp()
        {
            // Wraps cln, slot 1831, which lies apart from the cr and cs accessors used above. The
            // result after filling is ";[1831]=".
            return ";" + cln() + "=";
        }

        public static string edq()
        {
            // Wraps edm, slot 2096.
            return ";" + edm() + "=";
        }

        public static string edr()
        {
            // Wraps edn, slot 2097.
            return ";" + edn() + "=";
        }

        public static string eds()
        {
            // Wraps dwd, slot 2081.
            return ";" + dwd() + "=";
        }

        public static string edt()
        {
            // Wraps cpn, slot 1904.
            return ";" + cpn() + "=";
        }

        public static string edu()
        {
            // Wraps edo, slot 2098.
            return ";" + edo() + "=";
        }

        public static string edy()
        {
            // Wraps edk, slot 2095.
            return ";" + edk() + "=";
        }

        public static string edz()
        {
            // Wraps edv, slot 2099.
            return ";" + edv() + "=";
        }

        public static string eea()
        {
            // Wraps edw, slot 2100.
            return ";" + edw() + "=";
        }

        public static string eeb()
        {
            // Wraps edx, slot 2101.
            return ";" + edx() + "=";
        }

        public static string eef()
        {
            // Wraps ebr, slot 2094.
            return ";" + ebr() + "=";
        }

        public static string eeg()
        {
            // Wraps dwz, slot 2082.
            return ";" + dwz() + "=";
        }

        public static string eeh()
        {
            // Wraps eee, slot 2102, giving ";[2102]=" once that slot is filled.
            return ";" + eee() + "=";
        }

        public static string cce()
        {
            // A literal rather than a DecodeString call: it uses no slot and does not depend on
            // the store. Because C# interns string literals, every call returns the same instance.
            return ",";
        }

        public static string crs()
        {
            // Builds a composite format string with one placeholder. With both slots filled it is
            // "[1722]{0}[1751]", and string.Format(crs(), 3) gives "[1722]3[1751]". Calling
            // string.Format with no argument for {0} throws FormatException. A call to crs fills
            // slots 1722 and 1751 if they are still null.
            return PowerState() + "{0}" + SeriesStayAwakePolicyProgram();
        }

        public static string eec()
        {
            // Returns crp's result, so eec and crp read and fill the same slot, 1908. Whichever is
            // called first does the decoding.
            return crp();
        }

        public static string eed()
        {
            // Returns crq's result and so shares slot 1909 with crq, just as eec shares 1908 with
            // crp.
            return crq();
        }
    }
}
