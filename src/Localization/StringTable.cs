using Localization;

namespace Localization
{
    internal partial class StringTable
    {
        /// <summary>
        /// All accessors here share one pattern. Each reads the cache slot for its id and calls
        /// DecodeString only when that slot is null. The ?? operator evaluates its right side only
        /// when the left side is null, so a cache hit never reaches DecodeString. None of these
        /// methods writes to Cache, so whether a repeat call is served from the cache depends on
        /// that slot being filled elsewhere. They are public members of an internal class, so only
        /// code inside the assembly can call them.
        /// </summary>
        public static string GetString740()
        {
            // Two rules hold for every accessor below. First, the number in Cache[...], the first
            // DecodeString argument and the method name's suffix are the same id, and they must
            // stay equal when entries are added or renumbered. Second, each entry's second
            // argument is the previous entry's second argument plus its third, so the runs sit end
            // to end with no gap or overlap. This lowest id in the block starts at 17757 and runs
            // 11, so entry 741 must start at 17768.
            return Cache[740] ?? DecodeString(740, 17757, 11);
        }

        public static string GetString741()
        {
            // The chain check starts here: 17757 + 11 = 17768, the start used here. This run of 13
            // then puts entry 742 at 17781.
            return Cache[741] ?? DecodeString(741, 17768, 13);
        }

        public static string GetString742()
        {
            // A run of 2 still advances the next start: 17781 + 2 = 17783 for entry 743.
            return Cache[742] ?? DecodeString(742, 17781, 2);
        }

        public static string GetString743()
        {
            return Cache[743] ?? DecodeString(743, 17783, 14);
        }

        public static string GetString744()
        {
            return Cache[744] ?? DecodeString(744, 17797, 13);
        }

        public static string GetString745()
        {
            return Cache[745] ?? DecodeString(745, 17810, 15);
        }

        public static string GetString746()
        {
            return Cache[746] ?? DecodeString(746, 17825, 12);
        }

        public static string GetString747()
        {
            return Cache[747] ?? DecodeString(747, 17837, 13);
        }

        public static string GetString748()
        {
            return Cache[748] ?? DecodeString(748, 17850, 12);
        }

        public static string GetString749()
        {
            return Cache[749] ?? DecodeString(749, 17862, 14);
        }

        public static string GetString750()
        {
            return Cache[750] ?? DecodeString(750, 17876, 21);
        }

        public static string GetString751()
        {
            return Cache[751] ?? DecodeString(751, 17897, 4);
        }

        public static string GetString752()
        {
            return Cache[752] ?? DecodeString(752, 17901, 10);
        }

        public static string GetString753()
        {
            return Cache[753] ?? DecodeString(753, 17911, 18);
        }

        public static string GetString754()
        {
            return Cache[754] ?? DecodeString(754, 17929, 6);
        }

        public static string GetString755()
        {
            return Cache[755] ?? DecodeString(755, 17935, 15);
        }

        public static string GetString756()
        {
            return Cache[756] ?? DecodeString(756, 17950, 20);
        }

        public static string GetString757()
        {
            return Cache[757] ?? DecodeString(757, 17970, 12);
        }

        public static string GetString758()
        {
            return Cache[758] ?? DecodeString(758, 17982, 26);
        }

        public static string GetString759()
        {
            // 18008 + 27 = 18035, which is exactly where entry 760 starts.
            return Cache[759] ?? DecodeString(759, 18008, 27);
        }

        public static string GetString760()
        {
            // A run of 1 is the shortest in the block, and it still moves the next start by one:
            // 18035 + 1 = 18036 for entry 761.
            return Cache[760] ?? DecodeString(760, 18035, 1);
        }

        public static string GetString761()
        {
            return Cache[761] ?? DecodeString(761, 18036, 8);
        }

        public static string GetString762()
        {
            return Cache[762] ?? DecodeString(762, 18044, 17);
        }

        public static string GetString763()
        {
            return Cache[763] ?? DecodeString(763, 18061, 2);
        }

        public static string GetString764()
        {
            return Cache[764] ?? DecodeString(764, 18063, 10);
        }

        public static string GetString765()
        {
            return Cache[765] ?? DecodeString(765, 18073, 15);
        }

        public static string GetString766()
        {
            return Cache[766] ?? DecodeString(766, 18088, 18);
        }

        public static string GetString767()
        {
            return Cache[767] ?? DecodeString(767, 18106, 19);
        }

        public static string GetString768()
        {
            return Cache[768] ?? DecodeString(768, 18125, 14);
        }

        public static string GetString769()
        {
            return Cache[769] ?? DecodeString(769, 18139, 17);
        }

        public static string GetString770()
        {
            return Cache[770] ?? DecodeString(770, 18156, 16);
        }

        public static string GetString771()
        {
            return Cache[771] ?? DecodeString(771, 18172, 8);
        }

        public static string GetString772()
        {
            return Cache[772] ?? DecodeString(772, 18180, 12);
        }

        public static string GetString773()
        {
            return Cache[773] ?? DecodeString(773, 18192, 9);
        }

        public static string GetString774()
        {
            return Cache[774] ?? DecodeString(774, 18201, 19);
        }

        public static string GetString775()
        {
            return Cache[775] ?? DecodeString(775, 18220, 15);
        }

        public static string GetString776()
        {
            return Cache[776] ?? DecodeString(776, 18235, 16);
        }

        public static string GetString777()
        {
            return Cache[777] ?? DecodeString(777, 18251, 9);
        }

        public static string GetString778()
        {
            return Cache[778] ?? DecodeString(778, 18260, 14);
        }

        public static string GetString779()
        {
            return Cache[779] ?? DecodeString(779, 18274, 17);
        }

        public static string GetString780()
        {
            return Cache[780] ?? DecodeString(780, 18291, 14);
        }

        public static string GetString781()
        {
            return Cache[781] ?? DecodeString(781, 18305, 11);
        }

        public static string GetString782()
        {
            return Cache[782] ?? DecodeString(782, 18316, 13);
        }

        public static string GetString783()
        {
            return Cache[783] ?? DecodeString(783, 18329, 7);
        }

        public static string GetString784()
        {
            // This run of 38 is why entry 785 starts at 18374: 18336 + 38.
            return Cache[784] ?? DecodeString(784, 18336, 38);
        }

        public static string GetString785()
        {
            return Cache[785] ?? DecodeString(785, 18374, 11);
        }

        public static string GetString786()
        {
            return Cache[786] ?? DecodeString(786, 18385, 18);
        }

        public static string GetString787()
        {
            return Cache[787] ?? DecodeString(787, 18403, 14);
        }

        public static string GetString788()
        {
            return Cache[788] ?? DecodeString(788, 18417, 18);
        }

        public static string GetString789()
        {
            return Cache[789] ?? DecodeString(789, 18435, 12);
        }

        public static string GetString790()
        {
            return Cache[790] ?? DecodeString(790, 18447, 18);
        }

        public static string GetString791()
        {
            return Cache[791] ?? DecodeString(791, 18465, 25);
        }

        public static string GetString792()
        {
            return Cache[792] ?? DecodeString(792, 18490, 19);
        }

        public static string GetString793()
        {
            return Cache[793] ?? DecodeString(793, 18509, 12);
        }

        public static string GetString794()
        {
            return Cache[794] ?? DecodeString(794, 18521, 24);
        }

        public static string GetString795()
        {
            return Cache[795] ?? DecodeString(795, 18545, 18);
        }

        public static string GetString796()
        {
            return Cache[796] ?? DecodeString(796, 18563, 17);
        }

        public static string GetString797()
        {
            return Cache[797] ?? DecodeString(797, 18580, 15);
        }

        public static string GetString798()
        {
            return Cache[798] ?? DecodeString(798, 18595, 21);
        }

        public static string GetString799()
        {
            return Cache[799] ?? DecodeString(799, 18616, 21);
        }

        public static string GetString800()
        {
            return Cache[800] ?? DecodeString(800, 18637, 19);
        }

        public static string GetString801()
        {
            return Cache[801] ?? DecodeString(801, 18656, 26);
        }

        public static string GetString802()
        {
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
            return Cache[805] ?? DecodeString(805, 18739, 22);
        }

        public static string GetString806()
        {
            return Cache[806] ?? DecodeString(806, 18761, 12);
        }

        public static string GetString807()
        {
            return Cache[807] ?? DecodeString(807, 18773, 15);
        }

        public static string GetString808()
        {
            // This is another single-position run: 18788 + 1 = 18789 for entry 809.
            return Cache[808] ?? DecodeString(808, 18788, 1);
        }

        public static string GetString809()
        {
            return Cache[809] ?? DecodeString(809, 18789, 3);
        }

        public static string GetString810()
        {
            return Cache[810] ?? DecodeString(810, 18792, 4);
        }

        public static string GetString811()
        {
            return Cache[811] ?? DecodeString(811, 18796, 10);
        }

        public static string GetString812()
        {
            return Cache[812] ?? DecodeString(812, 18806, 5);
        }

        public static string GetString813()
        {
            return Cache[813] ?? DecodeString(813, 18811, 19);
        }

        public static string GetString814()
        {
            return Cache[814] ?? DecodeString(814, 18830, 6);
        }

        public static string GetString815()
        {
            return Cache[815] ?? DecodeString(815, 18836, 16);
        }

        public static string GetString816()
        {
            // Entries 816 through 823 are all short, with runs of 2, 3, 2, 5, 3, 2, 3 and 6. Their
            // starts climb 18852, 18854, 18857, 18859, 18864, 18867, 18869, 18872, each being the
            // one before plus its run.
            return Cache[816] ?? DecodeString(816, 18852, 2);
        }

        public static string GetString817()
        {
            return Cache[817] ?? DecodeString(817, 18854, 3);
        }

        public static string GetString818()
        {
            return Cache[818] ?? DecodeString(818, 18857, 2);
        }

        public static string GetString819()
        {
            return Cache[819] ?? DecodeString(819, 18859, 5);
        }

        public static string GetString820()
        {
            return Cache[820] ?? DecodeString(820, 18864, 3);
        }

        public static string GetString821()
        {
            return Cache[821] ?? DecodeString(821, 18867, 2);
        }

        public static string GetString822()
        {
            return Cache[822] ?? DecodeString(822, 18869, 3);
        }

        public static string GetString823()
        {
            return Cache[823] ?? DecodeString(823, 18872, 6);
        }

        public static string GetString824()
        {
            return Cache[824] ?? DecodeString(824, 18878, 13);
        }

        public static string GetString825()
        {
            return Cache[825] ?? DecodeString(825, 18891, 10);
        }

        public static string GetString826()
        {
            // This is a single-position run: 18901 + 1 = 18902, the start of entry 827.
            return Cache[826] ?? DecodeString(826, 18901, 1);
        }

        public static string GetString827()
        {
            return Cache[827] ?? DecodeString(827, 18902, 5);
        }

        public static string GetString828()
        {
            return Cache[828] ?? DecodeString(828, 18907, 4);
        }

        public static string GetString829()
        {
            return Cache[829] ?? DecodeString(829, 18911, 4);
        }

        public static string GetString830()
        {
            return Cache[830] ?? DecodeString(830, 18915, 5);
        }

        public static string GetString831()
        {
            return Cache[831] ?? DecodeString(831, 18920, 8);
        }

        public static string GetString832()
        {
            // This run of 54 is longer than any before it in the block (the previous maximum was
            // 38). 18928 + 54 = 18982 gives entry 833's start.
            return Cache[832] ?? DecodeString(832, 18928, 54);
        }

        public static string GetString833()
        {
            return Cache[833] ?? DecodeString(833, 18982, 2);
        }

        public static string GetString834()
        {
            return Cache[834] ?? DecodeString(834, 18984, 6);
        }

        public static string GetString835()
        {
            return Cache[835] ?? DecodeString(835, 18990, 6);
        }

        public static string GetString836()
        {
            return Cache[836] ??DecodeString(836, 18996, 6);
        }

        public static string GetString837()
        {
            return Cache[837] ?? DecodeString(837, 19002, 7);
        }

        public static string GetString838()
        {
            return Cache[838] ?? DecodeString(838, 19009, 10);
        }

        public static string GetString839()
        {
            return Cache[839] ?? DecodeString(839, 19019, 19);
        }

        public static string GetString840()
        {
            return Cache[840] ?? DecodeString(840, 19038, 18);
        }

        public static string GetString841()
        {
            return Cache[841] ?? DecodeString(841, 19056, 16);
        }

        public static string GetString842()
        {
            return Cache[842] ?? DecodeString(842, 19072, 4);
        }

        public static string GetString843()
        {
            return Cache[843] ?? DecodeString(843, 19076, 6);
        }

        public static string GetString844()
        {
            return Cache[844] ?? DecodeString(844, 19082, 7);
        }

        public static string GetString845()
        {
            return Cache[845] ?? DecodeString(845, 19089, 12);
        }

        public static string GetString846()
        {
            return Cache[846] ?? DecodeString(846, 19101, 20);
        }

        public static string GetString847()
        {
            return Cache[847] ?? DecodeString(847, 19121, 4);
        }

        public static string GetString848()
        {
            return Cache[848] ?? DecodeString(848, 19125, 27);
        }

        public static string GetString849()
        {
            return Cache[849] ?? DecodeString(849, 19152, 16);
        }

        public static string GetString850()
        {
            // A midpoint check: entry 849 starts at 19152 and runs 16, and 19152 + 16 = 19168 is
            // used here.
            return Cache[850] ?? DecodeString(850, 19168, 8);
        }

        public static string GetString851()
        {
            return Cache[851] ?? DecodeString(851, 19176, 8);
        }

        public static string GetString852()
        {
            return Cache[852] ?? DecodeString(852, 19184, 5);
        }

        public static string GetString853()
        {
            return Cache[853] ?? DecodeString(853, 19189, 20);
        }

        public static string GetString854()
        {
            return Cache[854] ?? DecodeString(854, 19209, 23);
        }

        public static string GetString855()
        {
            return Cache[855] ?? DecodeString(855, 19232, 17);
        }

        public static string GetString856()
        {
            return Cache[856] ?? DecodeString(856, 19249, 16);
        }

        public static string GetString857()
        {
            return Cache[857] ?? DecodeString(857, 19265, 15);
        }

        public static string GetString858()
        {
            return Cache[858] ?? DecodeString(858, 19280, 14);
        }

        public static string GetString859()
        {
            return Cache[859] ?? DecodeString(859, 19294, 16);
        }

        public static string GetString860()
        {
            // Entries 860 and 861 are consecutive long runs. 19310 + 45 = 19355 for 861, and 19355
            // + 38 = 19393 for 862.
            return Cache[860] ?? DecodeString(860, 19310, 45);
        }

        public static string GetString861()
        {
            return Cache[861] ?? DecodeString(861, 19355, 38);
        }

        public static string GetString862()
        {
            return Cache[862] ?? DecodeString(862, 19393, 10);
        }

        public static string GetString863()
        {
            return Cache[863] ?? DecodeString(863, 19403, 17);
        }

        public static string GetString864()
        {
            return Cache[864] ?? DecodeString(864, 19420, 16);
        }

        public static string GetString865()
        {
            return Cache[865] ?? DecodeString(865, 19436, 41);
        }

        public static string GetString866()
        {
            return Cache[866] ?? DecodeString(866, 19477, 40);
        }

        public static string GetString867()
        {
            return Cache[867] ?? DecodeString(867, 19517, 9);
        }

        public static string GetString868()
        {
            return Cache[868] ??DecodeString(868, 19526, 3);
        }

        public static string GetString869()
        {
            return Cache[869] ?? DecodeString(869, 19529, 11);
        }

        public static string GetString870()
        {
            return Cache[870] ?? DecodeString(870, 19540, 17);
        }

        public static string GetString871()
        {
            return Cache[871] ?? DecodeString(871, 19557, 15);
        }

        public static string GetString872()
        {
            return Cache[872] ?? DecodeString(872, 19572, 4);
        }

        public static string GetString873()
        {
            return Cache[873] ?? DecodeString(873, 19576, 14);
        }

        public static string GetString874()
        {
            return Cache[874] ?? DecodeString(874, 19590, 12);
        }

        public static string GetString875()
        {
            return Cache[875] ?? DecodeString(875, 19602, 17);
        }

        public static string GetString876()
        {
            return Cache[876] ?? DecodeString(876, 19619, 15);
        }

        public static string GetString877()
        {
            return Cache[877] ?? DecodeString(877, 19634, 6);
        }

        public static string GetString878()
        {
            return Cache[878] ?? DecodeString(878, 19640, 10);
        }

        public static string GetString879()
        {
            return Cache[879] ?? DecodeString(879, 19650, 10);
        }

        public static string GetString880()
        {
            return Cache[880] ?? DecodeString(880, 19660, 11);
        }

        public static string GetString881()
        {
            return Cache[881] ?? DecodeString(881, 19671, 8);
        }

        public static string GetString882()
        {
            return Cache[882] ?? DecodeString(882, 19679, 8);
        }

        public static string GetString883()
        {
            return Cache[883] ?? DecodeString(883, 19687, 10);
        }

        public static string GetString884()
        {
            return Cache[884] ?? DecodeString(884, 19697, 11);
        }

        public static string GetString885()
        {
            return Cache[885] ?? DecodeString(885, 19708, 27);
        }

        public static string GetString886()
        {
            return Cache[886] ?? DecodeString(886, 19735, 37);
        }

        public static string GetString887()
        {
            return Cache[887] ?? DecodeString(887, 19772, 33);
        }

        public static string GetString888()
        {
            // 19805 + 53 = 19858, which is where entry 889 starts.
            return Cache[888] ?? DecodeString(888, 19805, 53);
        }

        public static string GetString889()
        {
            return Cache[889] ?? DecodeString(889, 19858, 8);
        }

        public static string GetString890()
        {
            return Cache[890] ?? DecodeString(890, 19866, 12);
        }

        public static string GetString891()
        {
            return Cache[891] ?? DecodeString(891, 19878, 12);
        }

        public static string GetString892()
        {
            return Cache[892] ?? DecodeString(892, 19890, 37);
        }

        public static string GetString893()
        {
            // This entry also has a run of 53, like entry 888, yet the starts differ (19805 and
            // 19927). A run length alone therefore does not pick out an entry; only the id and
            // start do. 19927 + 53 = 19980 for entry 894.
            return Cache[893] ?? DecodeString(893, 19927, 53);
        }

        public static string GetString894()
        {
            return Cache[894] ?? DecodeString(894, 19980, 43);
        }

        public static string GetString895()
        {
            return Cache[895] ?? DecodeString(895, 20023, 33);
        }

        public static string GetString896()
        {
            return Cache[896] ?? DecodeString(896, 20056, 30);
        }

        public static string GetString897()
        {
            return Cache[897] ?? DecodeString(897, 20086, 30);
        }

        public static string GetString898()
        {
            return Cache[898] ?? DecodeString(898, 20116, 33);
        }

        public static string GetString899()
        {
            return Cache[899] ?? DecodeString(899, 20149, 33);
        }

        public static string GetString900()
        {
            // Entry 899 starts at 20149 and runs 33, so 20182 is the start used here.
            return Cache[900] ?? DecodeString(900, 20182, 10);
        }

        public static string GetString901()
        {
            return Cache[901] ?? DecodeString(901, 20192, 12);
        }

        public static string GetString902()
        {
            return Cache[902] ?? DecodeString(902, 20204, 12);
        }

        public static string GetString903()
        {
            return Cache[903] ?? DecodeString(903, 20216, 12);
        }

        public static string GetString904()
        {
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
            return Cache[907] ?? DecodeString(907, 20275, 24);
        }

        public static string GetString908()
        {
            return Cache[908] ?? DecodeString(908, 20299, 44);
        }

        public static string GetString909()
        {
            return Cache[909] ?? DecodeString(909, 20343, 43);
        }

        public static string GetString910()
        {
            // Entries 909 and 910 are adjacent long runs. 20343 + 43 = 20386 here, and 20386 + 42
            // = 20428 for entry 911.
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
            return Cache[916] ?? DecodeString(916, 20518, 26);
        }

        public static string GetString917()
        {
            return Cache[917] ?? DecodeString(917, 20544, 34);
        }

        public static string GetString918()
        {
            return Cache[918] ?? DecodeString(918, 20578, 50);
        }

        public static string GetString919()
        {
            return Cache[919] ?? DecodeString(919, 20628, 17);
        }

        public static string GetString920()
        {
            return Cache[920] ?? DecodeString(920, 20645, 29);
        }

        public static string GetString921()
        {
            return Cache[921] ?? DecodeString(921, 20674, 37);
        }

        public static string GetString922()
        {
            // 20711 + 57 = 20768, which is where entry 923 starts.
            return Cache[922] ?? DecodeString(922, 20711, 57);
        }

        public static string GetString923()
        {
            return Cache[923] ?? DecodeString(923, 20768, 24);
        }

        public static string GetString924()
        {
            return Cache[924] ?? DecodeString(924, 20792, 44);
        }

        public static string GetString925()
        {
            return Cache[925] ?? DecodeString(925, 20836, 35);
        }

        public static string GetString926()
        {
            return Cache[926] ?? DecodeString(926, 20871, 25);
        }

        public static string GetString927()
        {
            return Cache[927] ?? DecodeString(927, 20896, 45);
        }

        public static string GetString928()
        {
            return Cache[928] ?? DecodeString(928, 20941, 51);
        }

        public static string GetString929()
        {
            return Cache[929] ?? DecodeString(929, 20992, 31);
        }

        public static string GetString930()
        {
            // Entry 929 starts at 20992 and runs 31, and 20992 + 31 = 21023 is the start used
            // here.
            return Cache[930] ?? DecodeString(930, 21023, 7);
        }

        public static string GetString931()
        {
            return Cache[931] ?? DecodeString(931, 21030, 9);
        }

        public static string GetString932()
        {
            return Cache[932] ?? DecodeString(932, 21039, 9);
        }

        public static string GetString933()
        {
            return Cache[933] ?? DecodeString(933, 21048, 25);
        }

        public static string GetString934()
        {
            return Cache[934] ?? DecodeString(934, 21073, 45);
        }

        public static string GetString935()
        {
            return Cache[935] ?? DecodeString(935, 21118, 22);
        }

        public static string GetString936()
        {
            return Cache[936] ?? DecodeString(936, 21140, 42);
        }

        public static string GetString937()
        {
            return Cache[937] ?? DecodeString(937, 21182, 23);
        }

        public static string GetString938()
        {
            return Cache[938] ?? DecodeString(938, 21205, 43);
        }

        public static string GetString939()
        {
            return Cache[939] ?? DecodeString(939, 21248, 24);
        }

        public static string GetString940()
        {
            return Cache[940] ?? DecodeString(940, 21272, 44);
        }

        public static string GetString941()
        {
            return Cache[941] ?? DecodeString(941, 21316, 15);
        }

        public static string GetString942()
        {
            return Cache[942] ?? DecodeString(942, 21331, 8);
        }

        public static string GetString943()
        {
            return Cache[943] ?? DecodeString(943, 21339, 10);
        }

        public static string GetString944()
        {
            return Cache[944] ?? DecodeString(944, 21349, 10);
        }

        public static string GetString945()
        {
            return Cache[945] ?? DecodeString(945, 21359, 10);
        }

        public static string GetString946()
        {
            return Cache[946] ?? DecodeString(946, 21369, 30);
        }

        public static string GetString947()
        {
            return Cache[947] ?? DecodeString(947, 21399, 7);
        }

        public static string GetString948()
        {
            // 21406 + 63 = 21469 for entry 949. This is the longest run up to this point in the
            // block.
            return Cache[948] ?? DecodeString(948, 21406, 63);
        }

        public static string GetString949()
        {
            return Cache[949] ?? DecodeString(949, 21469, 14);
        }

        public static string GetString950()
        {
            return Cache[950] ?? DecodeString(950, 21483, 11);
        }

        public static string GetString951()
        {
            return Cache[951] ?? DecodeString(951, 21494, 10);
        }

        public static string GetString952()
        {
            // Entries 952 and 953 are back-to-back single-position runs at 21504 and 21505. Their
            // starts differ by one only because each run is 1.
            return Cache[952] ?? DecodeString(952, 21504, 1);
        }

        public static string GetString953()
        {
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

        public static string GetString956()
        {
            // This is another single-position run: 21531 + 1 = 21532 for entry 957.
            return Cache[956] ?? DecodeString(956, 21531, 1);
        }

        public static string GetString957()
        {
            return Cache[957] ?? DecodeString(957, 21532, 10);
        }

        public static string GetString958()
        {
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
            return Cache[961] ?? DecodeString(961, 21592, 14);
        }

        public static string GetString962()
        {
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
            return Cache[965] ?? DecodeString(965, 21649, 19);
        }

        public static string GetString966()
        {
            return Cache[966] ?? DecodeString(966, 21668, 13);
        }

        public static string GetString967()
        {
            return Cache[967] ?? DecodeString(967, 21681, 19);
        }

        public static string GetString968()
        {
            return Cache[968] ?? DecodeString(968, 21700, 9);
        }

        public static string GetString969()
        {
            return Cache[969] ?? DecodeString(969, 21709, 22);
        }

        public static string GetString970()
        {
            return Cache[970] ?? DecodeString(970, 21731, 9);
        }

        public static string GetString971()
        {
            return Cache[971] ?? DecodeString(971, 21740, 19);
        }

        public static string GetString972()
        {
            return Cache[972] ?? DecodeString(972, 21759, 11);
        }

        public static string GetString973()
        {
            return Cache[973] ?? DecodeString(973, 21770, 22);
        }

        public static string GetString974()
        {
            return Cache[974] ?? DecodeString(974, 21792, 10);
        }

        public static string GetString975()
        {
            return Cache[975] ?? DecodeString(975, 21802, 19);
        }

        public static string GetString976()
        {
            return Cache[976] ?? DecodeString(976, 21821, 18);
        }

        public static string GetString977()
        {
            return Cache[977] ?? DecodeString(977, 21839, 8);
        }

        public static string GetString978()
        {
            return Cache[978] ?? DecodeString(978, 21847, 14);
        }

        public static string GetString979()
        {
            return Cache[979] ?? DecodeString(979, 21861, 11);
        }

        public static string GetString980()
        {
            return Cache[980] ?? DecodeString(980, 21872, 17);
        }

        public static string GetString981()
        {
            return Cache[981] ?? DecodeString(981, 21889, 17);
        }

        public static string GetString982()
        {
            return Cache[982] ?? DecodeString(982, 21906, 18);
        }

        public static string GetString983()
        {
            return Cache[983] ?? DecodeString(983, 21924, 10);
        }

        public static string GetString984()
        {
            return Cache[984] ?? DecodeString(984, 21934, 19);
        }

        public static string GetString985()
        {
            return Cache[985] ?? DecodeString(985, 21953, 34);
        }

        public static string GetString986()
        {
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
            // This is a single-position run: 22006 + 1 = 22007 for entry 990.
            return Cache[989] ?? DecodeString(989, 22006, 1);
        }

        public static string GetString990()
        {
            return Cache[990] ?? DecodeString(990, 22007, 9);
        }

        public static string GetString991()
        {
            return Cache[991] ?? DecodeString(991, 22016, 22);
        }

        public static string GetString992()
        {
            return Cache[992] ?? DecodeString(992, 22038, 24);
        }

        public static string GetString993()
        {
            return Cache[993] ?? DecodeString(993, 22062, 20);
        }

        public static string GetString994()
        {
            return Cache[994] ?? DecodeString(994, 22082, 14);
        }

        public static string GetString995()
        {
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
            return Cache[998] ?? DecodeString(998, 22129, 17);
        }

        public static string GetString999()
        {
            // This is a single-position run: 22146 + 1 = 22147, where entry 1000 starts.
            return Cache[999] ?? DecodeString(999, 22146, 1);
        }

        public static string GetString1000()
        {
            // The ids reach four digits here with no change in form. The cache index and first
            // argument are still the same number, 1000.
            return Cache[1000] ?? DecodeString(1000, 22147, 13);
        }

        public static string GetString1001()
        {
            return Cache[1001] ?? DecodeString(1001, 22160, 54);
        }

        public static string GetString1002()
        {
            return Cache[1002] ?? DecodeString(1002, 22214, 52);
        }

        public static string GetString1003()
        {
            return Cache[1003] ?? DecodeString(1003, 22266, 33);
        }

        public static string GetString1004()
        {
            return Cache[1004] ?? DecodeString(1004, 22299, 33);
        }

        public static string GetString1005()
        {
            // 22332 + 58 = 22390, the start of entry 1006.
            return Cache[1005] ?? DecodeString(1005, 22332, 58);
        }

        public static string GetString1006()
        {
            return Cache[1006] ?? DecodeString(1006, 22390, 11);
        }

        public static string GetString1007()
        {
            return Cache[1007] ?? DecodeString(1007, 22401, 5);
        }

        public static string GetString1008()
        {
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
            return Cache[1019] ?? DecodeString(1019, 22588, 47);
        }

        public static string GetString1020()
        {
            return Cache[1020] ?? DecodeString(1020, 22635, 6);
        }

        public static string GetString1021()
        {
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
            // 22664 + 44 = 22708, the start of entry 1025.
            return Cache[1024] ?? DecodeString(1024, 22664, 44);
        }

        public static string GetString1025()
        {
            return Cache[1025] ?? DecodeString(1025, 22708, 7);
        }

        public static string GetString1026()
        {
            return Cache[1026] ?? DecodeString(1026, 22715, 34);
        }

        public static string GetString1027()
        {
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
            return Cache[1036] ?? DecodeString(1036, 22855, 9);
        }

        public static string GetString1037()
        {
            return Cache[1037] ?? DecodeString(1037, 22864, 13);
        }

        public static string GetString1038()
        {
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
            return Cache[1041] ?? DecodeString(1041, 22931, 22);
        }

        public static string GetString1042()
        {
            return Cache[1042] ?? DecodeString(1042, 22953, 13);
        }

        public static string GetString1043()
        {
            return Cache[1043] ?? DecodeString(1043, 22966, 30);
        }

        public static string GetString1044()
        {
            return Cache[1044] ?? DecodeString(1044, 22996, 28);
        }

        public static string GetString1045()
        {
            return Cache[1045] ?? DecodeString(1045, 23024, 22);
        }

        public static string GetString1046()
        {
            return Cache[1046] ?? DecodeString(1046, 23046, 28);
        }

        public static string GetString1047()
        {
            return Cache[1047] ?? DecodeString(1047, 23074, 22);
        }

        public static string GetString1048()
        {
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
            return Cache[1051] ?? DecodeString(1051, 23150, 24);
        }

        public static string GetString1052()
        {
            return Cache[1052] ?? DecodeString(1052, 23174, 34);
        }

        public static string GetString1053()
        {
            return Cache[1053] ?? DecodeString(1053, 23208, 44);
        }

        public static string GetString1054()
        {
            return Cache[1054] ?? DecodeString(1054, 23252, 48);
        }

        public static string GetString1055()
        {
            // Entries 1054 and 1055 both run 48. 23252 + 48 = 23300 here, and 23300 + 48 = 23348
            // for entry 1056.
            return Cache[1055] ?? DecodeString(1055, 23300, 48);
        }

        public static string GetString1056()
        {
            return Cache[1056] ?? DecodeString(1056, 23348, 19);
        }

        public static string GetString1057()
        {
            return Cache[1057] ?? DecodeString(1057, 23367, 4);
        }

        public static string GetString1058()
        {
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
            // 23483 + 65 = 23548 for entry 1066.
            return Cache[1065] ?? DecodeString(1065, 23483, 65);
        }

        public static string GetString1066()
        {
            return Cache[1066] ?? DecodeString(1066, 23548, 10);
        }

        public static string GetString1067()
        {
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
            // This run of 67 is the second longest in the block. 23643 + 67 = 23710 for entry
            // 1071.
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
            return Cache[1073] ?? DecodeString(1073, 23735, 20);
        }

        public static string GetString1074()
        {
            return Cache[1074] ?? DecodeString(1074, 23755, 19);
        }

        public static string GetString1075()
        {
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
            return Cache[1080] ?? DecodeString(1080, 23885, 32);
        }

        public static string GetString1081()
        {
            return Cache[1081] ?? DecodeString(1081, 23917, 43);
        }

        public static string GetString1082()
        {
            return Cache[1082] ?? DecodeString(1082, 23960, 20);
        }

        public static string GetString1083()
        {
            // 23980 + 43 = 24023, the start of entry 1084.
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

        public static string GetString1086()
        {
            // This is the longest run in the block at 127, almost double the next longest (67, for
            // 1070). 24082 + 127 = 24209 is exactly where entry 1087 starts. Under the end-to-end
            // rule, any change to this length moves every later start by the same amount.
            return Cache[1086] ?? DecodeString(1086, 24082, 127);
        }

        public static string GetString1087()
        {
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
            return Cache[1097] ?? DecodeString(1097, 24376, 4);
        }

        public static string GetString1098()
        {
            return Cache[1098] ?? DecodeString(1098, 24380, 8);
        }

        public static string GetString1099()
        {
            // 24388 + 2 = 24390, the start of entry 1100.
            return Cache[1099] ?? DecodeString(1099, 24388, 2);
        }

        public static string GetString1100()
        {
            return Cache[1100] ?? DecodeString(1100, 24390, 18);
        }

        public static string GetString1101()
        {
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

        public static string GetString1104()
        {
            // This is the highest id in the block, and its run ends at 24448 + 41 = 24489. Across
            // ids 740 to 1104 there are 365 entries covering 24489 - 17757 = 6732 positions, about
            // 18 per entry.
            return Cache[1104] ?? DecodeString(1104, 24448, 41);
        }
    }
}
