/*
 * Maps each entry number from 926 to 1363 to a text, with one static method per number. Every
 * method reads the slot of its own number in Cache and returns that value when it is not null;
 * otherwise it calls DecodeString with three values: the same number, a start offset into the
 * packed storage, and a length. The 438 entries lie end to end, because each start offset is the
 * previous start plus the previous length. Together they cover 6123 units of storage, from 19074
 * up to 25197. The methods share only Cache and DecodeString and take no arguments, so a caller
 * chooses a text by choosing which method to call.
 */
namespace App.Text
{
	internal partial class StringTable
	{
		/// <summary>
		/// The ?? operator evaluates Cache[926] once and only calls DecodeString when that value is
		/// null. A later call skips decoding only if the slot has become non-null by then. If
		/// DecodeString itself returns null, that null is what the caller gets. The arguments here
		/// cover two units starting at 19074, that is 19074 and 19075.
		/// </summary>
		public static string LookupString926() => Cache[926] ?? DecodeString(926, 19074, 2);
		/// <summary>
		/// Start 19076 is 19074 plus the length 2 of the entry above. Every start in the table is
		/// built this way. Lengthening or shortening any entry therefore means moving the start of
		/// every later entry by the same difference, or the spans would overlap or leave gaps.
		/// </summary>
		public static string LookupString927() => Cache[927] ?? DecodeString(927, 19076, 27);
		/// <summary>
		/// The number appears three times on each line: in the method name, as the Cache index and
		/// as the first argument to DecodeString. All three must stay the same value when a line is
		/// copied to make a new entry.
		/// </summary>
		public static string LookupString928() => Cache[928] ?? DecodeString(928, 19103, 28);
		/// <summary>
		/// Worked chaining example: 19103 + 28 = 19131, the start given here. This entry's own
		/// length of 34 then gives 19131 + 34 = 19165, the start of entry 930 on the next line.
		/// </summary>
		public static string LookupString929() => Cache[929] ?? DecodeString(929, 19131, 34);
		public static string LookupString930() => Cache[930] ?? DecodeString(930, 19165, 21);
		/// <summary>
		/// A length of 4 at 19186 ends at 19190. That is why entry 932 below begins at 19190 rather
		/// than at any rounded value: starts follow exact lengths, not a fixed step.
		/// </summary>
		public static string LookupString931() => Cache[931] ?? DecodeString(931, 19186, 4);
		public static string LookupString932() => Cache[932] ?? DecodeString(932, 19190, 7);
		public static string LookupString933() => Cache[933] ?? DecodeString(933, 19197, 38);
		/// <summary>
		/// At 121 units this is the longest span in the table. The following start, 19356, equals
		/// 19235 + 121, so even the largest entry keeps the end-to-end layout without padding.
		/// </summary>
		public static string LookupString934() => Cache[934] ?? DecodeString(934, 19235, 121);
		public static string LookupString935() => Cache[935] ?? DecodeString(935, 19356, 9);
		public static string LookupString936() => Cache[936] ?? DecodeString(936, 19365, 11);
		public static string LookupString937() => Cache[937] ?? DecodeString(937, 19376, 8);
		public static string LookupString938() => Cache[938] ?? DecodeString(938, 19384, 6);
		public static string LookupString939() => Cache[939] ?? DecodeString(939, 19390, 8);
		public static string LookupString940() => Cache[940] ?? DecodeString(940, 19398, 10);
		/// <summary>
		/// Length 26 from 19408 ends at 19434, the start of entry 942. A maintainer checking a
		/// suspected mismatch can verify any line against its neighbour with this one addition.
		/// </summary>
		public static string LookupString941() => Cache[941] ?? DecodeString(941, 19408, 26);
		public static string LookupString942() => Cache[942] ?? DecodeString(942, 19434, 7);
		public static string LookupString943() => Cache[943] ?? DecodeString(943, 19441, 18);
		public static string LookupString944() => Cache[944] ?? DecodeString(944, 19459, 6);
		public static string LookupString945() => Cache[945] ?? DecodeString(945, 19465, 18);
		public static string LookupString946() => Cache[946] ?? DecodeString(946, 19483, 36);
		public static string LookupString947() => Cache[947] ?? DecodeString(947, 19519, 20);
		/// <summary>
		/// Length 44 starting at 19539 reaches 19583, which is where entry 949 begins on the next
		/// line.
		/// </summary>
		public static string LookupString948() => Cache[948] ?? DecodeString(948, 19539, 44);
		public static string LookupString949() => Cache[949] ?? DecodeString(949, 19583, 20);
		public static string LookupString950() => Cache[950] ?? DecodeString(950, 19603, 6);
		public static string LookupString951() => Cache[951] ?? DecodeString(951, 19609, 7);
		public static string LookupString952() => Cache[952] ?? DecodeString(952, 19616, 13);
		public static string LookupString953() => Cache[953] ?? DecodeString(953, 19629, 7);
		public static string LookupString954() => Cache[954] ?? DecodeString(954, 19636, 7);
		public static string LookupString955() => Cache[955] ?? DecodeString(955, 19643, 7);
		/// <summary>
		/// Short spans of 4 alternate with spans of 7 here: 19650 + 4 = 19654, and 19654 + 7 =
		/// 19661 for entry 958. These small lengths make the offsets advance unevenly.
		/// </summary>
		public static string LookupString956() => Cache[956] ?? DecodeString(956, 19650, 4);
		public static string LookupString957() => Cache[957] ?? DecodeString(957, 19654, 7);
		public static string LookupString958() => Cache[958] ?? DecodeString(958, 19661, 4);
		public static string LookupString959() => Cache[959] ?? DecodeString(959, 19665, 6);
		public static string LookupString960() => Cache[960] ?? DecodeString(960, 19671, 4);
		public static string LookupString961() => Cache[961] ?? DecodeString(961, 19675, 12);
		public static string LookupString962() => Cache[962] ?? DecodeString(962, 19687, 7);
		public static string LookupString963() => Cache[963] ?? DecodeString(963, 19694, 20);
		public static string LookupString964() => Cache[964] ?? DecodeString(964, 19714, 11);
		public static string LookupString965() => Cache[965] ?? DecodeString(965, 19725, 13);
		public static string LookupString966() => Cache[966] ?? DecodeString(966, 19738, 7);
		public static string LookupString967() => Cache[967] ?? DecodeString(967, 19745, 16);
		public static string LookupString968() => Cache[968] ?? DecodeString(968, 19761, 19);
		public static string LookupString969() => Cache[969] ?? DecodeString(969, 19780, 19);
		public static string LookupString970() => Cache[970] ?? DecodeString(970, 19799, 7);
		public static string LookupString971() => Cache[971] ?? DecodeString(971, 19806, 19);
		public static string LookupString972() => Cache[972] ?? DecodeString(972, 19825, 13);
		public static string LookupString973() => Cache[973] ?? DecodeString(973, 19838, 8);
		public static string LookupString974() => Cache[974] ?? DecodeString(974, 19846, 11);
		public static string LookupString975() => Cache[975] ?? DecodeString(975, 19857, 14);
		public static string LookupString976() => Cache[976] ?? DecodeString(976, 19871, 7);
		/// <summary>
		/// Length 69 starting at 19878 ends at 19947, the start of entry 978. Long and short
		/// entries share the same single rule for their offsets.
		/// </summary>
		public static string LookupString977() => Cache[977] ?? DecodeString(977, 19878, 69);
		public static string LookupString978() => Cache[978] ?? DecodeString(978, 19947, 8);
		public static string LookupString979() => Cache[979] ?? DecodeString(979, 19955, 13);
		public static string LookupString980() => Cache[980] ?? DecodeString(980, 19968, 14);
		public static string LookupString981() => Cache[981] ?? DecodeString(981, 19982, 13);
		public static string LookupString982() => Cache[982] ?? DecodeString(982, 19995, 10);
		public static string LookupString983() => Cache[983] ?? DecodeString(983, 20005, 17);
		public static string LookupString984() => Cache[984] ?? DecodeString(984, 20022, 16);
		public static string LookupString985() => Cache[985] ?? DecodeString(985, 20038, 16);
		public static string LookupString986() => Cache[986] ?? DecodeString(986, 20054, 15);
		/// <summary>
		/// Length 90 from 20069 gives 20069 + 90 = 20159 as the next start. This is one of the few
		/// spans here larger than 80 units.
		/// </summary>
		public static string LookupString987() => Cache[987] ?? DecodeString(987, 20069, 90);
		public static string LookupString988() => Cache[988] ?? DecodeString(988, 20159, 12);
		public static string LookupString989() => Cache[989] ?? DecodeString(989, 20171, 13);
		public static string LookupString990() => Cache[990] ?? DecodeString(990, 20184, 10);
		public static string LookupString991() => Cache[991] ?? DecodeString(991, 20194, 16);
		public static string LookupString992() => Cache[992] ?? DecodeString(992, 20210, 20);
		public static string LookupString993() => Cache[993] ?? DecodeString(993, 20230, 9);
		public static string LookupString994() => Cache[994] ?? DecodeString(994, 20239, 15);
		public static string LookupString995() => Cache[995] ?? DecodeString(995, 20254, 8);
		public static string LookupString996() => Cache[996] ?? DecodeString(996, 20262, 10);
		public static string LookupString997() => Cache[997] ?? DecodeString(997, 20272, 9);
		public static string LookupString998() => Cache[998] ?? DecodeString(998, 20281, 7);
		public static string LookupString999() => Cache[999] ?? DecodeString(999, 20288, 10);
		/// <summary>
		/// Crossing from 999 to 1000 changes nothing in the pattern. The method name, Cache index
		/// and first argument still carry the same number, and 20288 + 10 = 20298 still gives this
		/// start.
		/// </summary>
		public static string LookupString1000() => Cache[1000] ?? DecodeString(1000, 20298, 12);
		/// <summary>
		/// Entries 1000 to 1002 each have length 12, so their starts step evenly by 12: 20298,
		/// 20310 and 20322. Entry 1003 then begins at 20334.
		/// </summary>
		public static string LookupString1001() => Cache[1001] ?? DecodeString(1001, 20310, 12);
		public static string LookupString1002() => Cache[1002] ?? DecodeString(1002, 20322, 12);
		public static string LookupString1003() => Cache[1003] ?? DecodeString(1003, 20334, 9);
		public static string LookupString1004() => Cache[1004] ?? DecodeString(1004, 20343, 15);
		public static string LookupString1005() => Cache[1005] ?? DecodeString(1005, 20358, 8);
		public static string LookupString1006() => Cache[1006] ?? DecodeString(1006, 20366, 11);
		public static string LookupString1007() => Cache[1007] ?? DecodeString(1007, 20377, 11);
		public static string LookupString1008() => Cache[1008] ?? DecodeString(1008, 20388, 15);
		public static string LookupString1009() => Cache[1009] ?? DecodeString(1009, 20403, 9);
		public static string LookupString1010() => Cache[1010] ?? DecodeString(1010, 20412, 11);
		public static string LookupString1011() => Cache[1011] ?? DecodeString(1011, 20423, 9);
		public static string LookupString1012() => Cache[1012] ?? DecodeString(1012, 20432, 8);
		public static string LookupString1013() => Cache[1013] ?? DecodeString(1013, 20440, 10);
		public static string LookupString1014() => Cache[1014] ?? DecodeString(1014, 20450, 16);
		public static string LookupString1015() => Cache[1015] ?? DecodeString(1015, 20466, 9);
		public static string LookupString1016() => Cache[1016] ?? DecodeString(1016, 20475, 17);
		public static string LookupString1017() => Cache[1017] ?? DecodeString(1017, 20492, 10);
		public static string LookupString1018() => Cache[1018] ?? DecodeString(1018, 20502, 15);
		public static string LookupString1019() => Cache[1019] ?? DecodeString(1019, 20517, 14);
		public static string LookupString1020() => Cache[1020] ?? DecodeString(1020, 20531, 15);
		/// <summary>
		/// Entries 1021 and 1022 both span 12 units, so 20546 + 12 = 20558 and 20558 + 12 = 20570.
		/// Equal lengths give an even step even though the texts differ.
		/// </summary>
		public static string LookupString1021() => Cache[1021] ?? DecodeString(1021, 20546, 12);
		public static string LookupString1022() => Cache[1022] ?? DecodeString(1022, 20558, 12);
		public static string LookupString1023() => Cache[1023] ?? DecodeString(1023, 20570, 17);
		public static string LookupString1024() => Cache[1024] ?? DecodeString(1024, 20587, 12);
		public static string LookupString1025() => Cache[1025] ?? DecodeString(1025, 20599, 12);
		public static string LookupString1026() => Cache[1026] ?? DecodeString(1026, 20611, 17);
		public static string LookupString1027() => Cache[1027] ?? DecodeString(1027, 20628, 10);
		public static string LookupString1028() => Cache[1028] ?? DecodeString(1028, 20638, 15);
		public static string LookupString1029() => Cache[1029] ?? DecodeString(1029, 20653, 14);
		public static string LookupString1030() => Cache[1030] ?? DecodeString(1030, 20667, 15);
		public static string LookupString1031() => Cache[1031] ?? DecodeString(1031, 20682, 15);
		public static string LookupString1032() => Cache[1032] ?? DecodeString(1032, 20697, 10);
		public static string LookupString1033() => Cache[1033] ?? DecodeString(1033, 20707, 17);
		public static string LookupString1034() => Cache[1034] ?? DecodeString(1034, 20724, 9);
		public static string LookupString1035() => Cache[1035] ?? DecodeString(1035, 20733, 10);
		public static string LookupString1036() => Cache[1036] ?? DecodeString(1036, 20743, 16);
		public static string LookupString1037() => Cache[1037] ?? DecodeString(1037, 20759, 9);
		public static string LookupString1038() => Cache[1038] ?? DecodeString(1038, 20768, 10);
		public static string LookupString1039() => Cache[1039] ?? DecodeString(1039, 20778, 8);
		public static string LookupString1040() => Cache[1040] ?? DecodeString(1040, 20786, 12);
		public static string LookupString1041() => Cache[1041] ?? DecodeString(1041, 20798, 13);
		public static string LookupString1042() => Cache[1042] ?? DecodeString(1042, 20811, 10);
		public static string LookupString1043() => Cache[1043] ?? DecodeString(1043, 20821, 16);
		public static string LookupString1044() => Cache[1044] ?? DecodeString(1044, 20837, 9);
		/// <summary>
		/// Three lengths of 12 in a row: 20846, 20858 and 20870 are each 12 apart, and entry 1048
		/// starts at 20870 + 12 = 20882.
		/// </summary>
		public static string LookupString1045() => Cache[1045] ?? DecodeString(1045, 20846, 12);
		public static string LookupString1046() => Cache[1046] ?? DecodeString(1046, 20858, 12);
		public static string LookupString1047() => Cache[1047] ?? DecodeString(1047, 20870, 12);
		public static string LookupString1048() => Cache[1048] ?? DecodeString(1048, 20882, 9);
		public static string LookupString1049() => Cache[1049] ?? DecodeString(1049, 20891, 15);
		public static string LookupString1050() => Cache[1050] ?? DecodeString(1050, 20906, 8);
		public static string LookupString1051() => Cache[1051] ?? DecodeString(1051, 20914, 11);
		public static string LookupString1052() => Cache[1052] ?? DecodeString(1052, 20925, 11);
		public static string LookupString1053() => Cache[1053] ?? DecodeString(1053, 20936, 9);
		public static string LookupString1054() => Cache[1054] ?? DecodeString(1054, 20945, 15);
		public static string LookupString1055() => Cache[1055] ?? DecodeString(1055, 20960, 11);
		public static string LookupString1056() => Cache[1056] ?? DecodeString(1056, 20971, 9);
		/// <summary>
		/// Length 23 from 20980 ends at 21003, where the long entry 1058 begins.
		/// </summary>
		public static string LookupString1057() => Cache[1057] ?? DecodeString(1057, 20980, 23);
		/// <summary>
		/// Length 92 at 21003 gives 21095 for entry 1059. The two long spans 1058 and 1059 together
		/// take 92 + 49 = 141 units, ending at 21144.
		/// </summary>
		public static string LookupString1058() => Cache[1058] ?? DecodeString(1058, 21003, 92);
		public static string LookupString1059() => Cache[1059] ?? DecodeString(1059, 21095, 49);
		public static string LookupString1060() => Cache[1060] ?? DecodeString(1060, 21144, 12);
		public static string LookupString1061() => Cache[1061] ?? DecodeString(1061, 21156, 10);
		public static string LookupString1062() => Cache[1062] ?? DecodeString(1062, 21166, 17);
		public static string LookupString1063() => Cache[1063] ?? DecodeString(1063, 21183, 9);
		public static string LookupString1064() => Cache[1064] ?? DecodeString(1064, 21192, 8);
		public static string LookupString1065() => Cache[1065] ?? DecodeString(1065, 21200, 16);
		public static string LookupString1066() => Cache[1066] ?? DecodeString(1066, 21216, 14);
		public static string LookupString1067() => Cache[1067] ?? DecodeString(1067, 21230, 10);
		public static string LookupString1068() => Cache[1068] ?? DecodeString(1068, 21240, 11);
		public static string LookupString1069() => Cache[1069] ?? DecodeString(1069, 21251, 9);
		public static string LookupString1070() => Cache[1070] ?? DecodeString(1070, 21260, 14);
		/// <summary>
		/// Length 3 at 21274 ends at 21277. This is one of the shortest spans outside the runs
		/// further down, and it is followed by a 31-unit entry.
		/// </summary>
		public static string LookupString1071() => Cache[1071] ?? DecodeString(1071, 21274, 3);
		public static string LookupString1072() => Cache[1072] ?? DecodeString(1072, 21277, 31);
		public static string LookupString1073() => Cache[1073] ?? DecodeString(1073, 21308, 17);
		public static string LookupString1074() => Cache[1074] ?? DecodeString(1074, 21325, 16);
		public static string LookupString1075() => Cache[1075] ?? DecodeString(1075, 21341, 15);
		public static string LookupString1076() => Cache[1076] ?? DecodeString(1076, 21356, 17);
		public static string LookupString1077() => Cache[1077] ?? DecodeString(1077, 21373, 16);
		public static string LookupString1078() => Cache[1078] ?? DecodeString(1078, 21389, 19);
		public static string LookupString1079() => Cache[1079] ?? DecodeString(1079, 21408, 12);
		public static string LookupString1080() => Cache[1080] ?? DecodeString(1080, 21420, 13);
		public static string LookupString1081() => Cache[1081] ?? DecodeString(1081, 21433, 11);
		public static string LookupString1082() => Cache[1082] ?? DecodeString(1082, 21444, 17);
		public static string LookupString1083() => Cache[1083] ?? DecodeString(1083, 21461, 9);
		public static string LookupString1084() => Cache[1084] ?? DecodeString(1084, 21470, 9);
		public static string LookupString1085() => Cache[1085] ?? DecodeString(1085, 21479, 12);
		public static string LookupString1086() => Cache[1086] ?? DecodeString(1086, 21491, 15);
		public static string LookupString1087() => Cache[1087] ?? DecodeString(1087, 21506, 19);
		public static string LookupString1088() => Cache[1088] ?? DecodeString(1088, 21525, 17);
		public static string LookupString1089() => Cache[1089] ?? DecodeString(1089, 21542, 26);
		public static string LookupString1090() => Cache[1090] ?? DecodeString(1090, 21568, 27);
		public static string LookupString1091() => Cache[1091] ?? DecodeString(1091, 21595, 23);
		public static string LookupString1092() => Cache[1092] ?? DecodeString(1092, 21618, 16);
		public static string LookupString1093() => Cache[1093] ?? DecodeString(1093, 21634, 14);
		public static string LookupString1094() => Cache[1094] ?? DecodeString(1094, 21648, 17);
		public static string LookupString1095() => Cache[1095] ?? DecodeString(1095, 21665, 16);
		public static string LookupString1096() => Cache[1096] ?? DecodeString(1096, 21681, 19);
		/// <summary>
		/// Length 40 starting at 21700 ends at 21740, the start of entry 1098.
		/// </summary>
		public static string LookupString1097() => Cache[1097] ?? DecodeString(1097, 21700, 40);
		public static string LookupString1098() => Cache[1098] ?? DecodeString(1098, 21740, 15);
		public static string LookupString1099() => Cache[1099] ?? DecodeString(1099, 21755, 19);
		public static string LookupString1100() => Cache[1100] ?? DecodeString(1100, 21774, 7);
		public static string LookupString1101() => Cache[1101] ?? DecodeString(1101, 21781, 7);
		public static string LookupString1102() => Cache[1102] ?? DecodeString(1102, 21788, 10);
		public static string LookupString1103() => Cache[1103] ?? DecodeString(1103, 21798, 15);
		public static string LookupString1104() => Cache[1104] ?? DecodeString(1104, 21813, 12);
		public static string LookupString1105() => Cache[1105] ?? DecodeString(1105, 21825, 17);
		public static string LookupString1106() => Cache[1106] ?? DecodeString(1106, 21842, 9);
		public static string LookupString1107() => Cache[1107] ?? DecodeString(1107, 21851, 13);
		public static string LookupString1108() => Cache[1108] ?? DecodeString(1108, 21864, 19);
		/// <summary>
		/// Another 3-unit span: 21883 + 3 = 21886, which is where entry 1110 starts.
		/// </summary>
		public static string LookupString1109() => Cache[1109] ?? DecodeString(1109, 21883, 3);
		public static string LookupString1110() => Cache[1110] ?? DecodeString(1110, 21886, 12);
		public static string LookupString1111() => Cache[1111] ?? DecodeString(1111, 21898, 13);
		public static string LookupString1112() => Cache[1112] ?? DecodeString(1112, 21911, 19);
		public static string LookupString1113() => Cache[1113] ?? DecodeString(1113, 21930, 16);
		public static string LookupString1114() => Cache[1114] ?? DecodeString(1114, 21946, 18);
		public static string LookupString1115() => Cache[1115] ?? DecodeString(1115, 21964, 13);
		public static string LookupString1116() => Cache[1116] ?? DecodeString(1116, 21977, 14);
		public static string LookupString1117() => Cache[1117] ?? DecodeString(1117, 21991, 11);
		public static string LookupString1118() => Cache[1118] ?? DecodeString(1118, 22002, 13);
		public static string LookupString1119() => Cache[1119] ?? DecodeString(1119, 22015, 5);
		public static string LookupString1120() => Cache[1120] ?? DecodeString(1120, 22020, 8);
		public static string LookupString1121() => Cache[1121] ?? DecodeString(1121, 22028, 4);
		public static string LookupString1122() => Cache[1122] ?? DecodeString(1122, 22032, 12);
		public static string LookupString1123() => Cache[1123] ?? DecodeString(1123, 22044, 20);
		public static string LookupString1124() => Cache[1124] ?? DecodeString(1124, 22064, 9);
		public static string LookupString1125() => Cache[1125] ?? DecodeString(1125, 22073, 7);
		public static string LookupString1126() => Cache[1126] ?? DecodeString(1126, 22080, 12);
		public static string LookupString1127() => Cache[1127] ?? DecodeString(1127, 22092, 13);
		public static string LookupString1128() => Cache[1128] ?? DecodeString(1128, 22105, 7);
		public static string LookupString1129() => Cache[1129] ?? DecodeString(1129, 22112, 7);
		public static string LookupString1130() => Cache[1130] ?? DecodeString(1130, 22119, 14);
		public static string LookupString1131() => Cache[1131] ?? DecodeString(1131, 22133, 6);
		public static string LookupString1132() => Cache[1132] ?? DecodeString(1132, 22139, 13);
		public static string LookupString1133() => Cache[1133] ?? DecodeString(1133, 22152, 14);
		public static string LookupString1134() => Cache[1134] ?? DecodeString(1134, 22166, 4);
		public static string LookupString1135() => Cache[1135] ?? DecodeString(1135, 22170, 11);
		public static string LookupString1136() => Cache[1136] ?? DecodeString(1136, 22181, 12);
		public static string LookupString1137() => Cache[1137] ?? DecodeString(1137, 22193, 13);
		public static string LookupString1138() => Cache[1138] ?? DecodeString(1138, 22206, 10);
		public static string LookupString1139() => Cache[1139] ?? DecodeString(1139, 22216, 15);
		public static string LookupString1140() => Cache[1140] ?? DecodeString(1140, 22231, 10);
		public static string LookupString1141() => Cache[1141] ?? DecodeString(1141, 22241, 18);
		public static string LookupString1142() => Cache[1142] ?? DecodeString(1142, 22259, 17);
		public static string LookupString1143() => Cache[1143] ?? DecodeString(1143, 22276, 10);
		public static string LookupString1144() => Cache[1144] ?? DecodeString(1144, 22286, 16);
		public static string LookupString1145() => Cache[1145] ?? DecodeString(1145, 22302, 7);
		public static string LookupString1146() => Cache[1146] ?? DecodeString(1146, 22309, 8);
		public static string LookupString1147() => Cache[1147] ?? DecodeString(1147, 22317, 5);
		public static string LookupString1148() => Cache[1148] ?? DecodeString(1148, 22322, 9);
		public static string LookupString1149() => Cache[1149] ?? DecodeString(1149, 22331, 7);
		public static string LookupString1150() => Cache[1150] ?? DecodeString(1150, 22338, 4);
		public static string LookupString1151() => Cache[1151] ?? DecodeString(1151, 22342, 6);
		public static string LookupString1152() => Cache[1152] ?? DecodeString(1152, 22348, 13);
		public static string LookupString1153() => Cache[1153] ?? DecodeString(1153, 22361, 13);
		public static string LookupString1154() => Cache[1154] ?? DecodeString(1154, 22374, 9);
		public static string LookupString1155() => Cache[1155] ?? DecodeString(1155, 22383, 3);
		public static string LookupString1156() => Cache[1156] ?? DecodeString(1156, 22386, 8);
		public static string LookupString1157() => Cache[1157] ?? DecodeString(1157, 22394, 8);
		public static string LookupString1158() => Cache[1158] ?? DecodeString(1158, 22402, 4);
		public static string LookupString1159() => Cache[1159] ?? DecodeString(1159, 22406, 6);
		public static string LookupString1160() => Cache[1160] ?? DecodeString(1160, 22412, 10);
		public static string LookupString1161() => Cache[1161] ?? DecodeString(1161, 22422, 16);
		public static string LookupString1162() => Cache[1162] ?? DecodeString(1162, 22438, 17);
		/// <summary>
		/// Length 33 from 22455 gives 22488 as the next start. The entries around it stay between 7
		/// and 21 units.
		/// </summary>
		public static string LookupString1163() => Cache[1163] ?? DecodeString(1163, 22455, 33);
		public static string LookupString1164() => Cache[1164] ?? DecodeString(1164, 22488, 7);
		public static string LookupString1165() => Cache[1165] ?? DecodeString(1165, 22495, 21);
		public static string LookupString1166() => Cache[1166] ?? DecodeString(1166, 22516, 7);
		public static string LookupString1167() => Cache[1167] ?? DecodeString(1167, 22523, 13);
		public static string LookupString1168() => Cache[1168] ?? DecodeString(1168, 22536, 17);
		public static string LookupString1169() => Cache[1169] ?? DecodeString(1169, 22553, 16);
		public static string LookupString1170() => Cache[1170] ?? DecodeString(1170, 22569, 11);
		public static string LookupString1171() => Cache[1171] ?? DecodeString(1171, 22580, 18);
		public static string LookupString1172() => Cache[1172] ?? DecodeString(1172, 22598, 16);
		public static string LookupString1173() => Cache[1173] ?? DecodeString(1173, 22614, 9);
		public static string LookupString1174() => Cache[1174] ?? DecodeString(1174, 22623, 7);
		public static string LookupString1175() => Cache[1175] ?? DecodeString(1175, 22630, 8);
		public static string LookupString1176() => Cache[1176] ?? DecodeString(1176, 22638, 14);
		public static string LookupString1177() => Cache[1177] ?? DecodeString(1177, 22652, 16);
		public static string LookupString1178() => Cache[1178] ?? DecodeString(1178, 22668, 19);
		public static string LookupString1179() => Cache[1179] ?? DecodeString(1179, 22687, 9);
		public static string LookupString1180() => Cache[1180] ?? DecodeString(1180, 22696, 9);
		public static string LookupString1181() => Cache[1181] ?? DecodeString(1181, 22705, 21);
		public static string LookupString1182() => Cache[1182] ?? DecodeString(1182, 22726, 13);
		public static string LookupString1183() => Cache[1183] ?? DecodeString(1183, 22739, 11);
		public static string LookupString1184() => Cache[1184] ?? DecodeString(1184, 22750, 12);
		public static string LookupString1185() => Cache[1185] ?? DecodeString(1185, 22762, 8);
		public static string LookupString1186() => Cache[1186] ?? DecodeString(1186, 22770, 6);
		public static string LookupString1187() => Cache[1187] ?? DecodeString(1187, 22776, 12);
		public static string LookupString1188() => Cache[1188] ?? DecodeString(1188, 22788, 6);
		public static string LookupString1189() => Cache[1189] ?? DecodeString(1189, 22794, 16);
		public static string LookupString1190() => Cache[1190] ?? DecodeString(1190, 22810, 12);
		public static string LookupString1191() => Cache[1191] ?? DecodeString(1191, 22822, 17);
		public static string LookupString1192() => Cache[1192] ?? DecodeString(1192, 22839, 8);
		public static string LookupString1193() => Cache[1193] ?? DecodeString(1193, 22847, 8);
		public static string LookupString1194() => Cache[1194] ?? DecodeString(1194, 22855, 9);
		public static string LookupString1195() => Cache[1195] ?? DecodeString(1195, 22864, 14);
		public static string LookupString1196() => Cache[1196] ?? DecodeString(1196, 22878, 7);
		public static string LookupString1197() => Cache[1197] ?? DecodeString(1197, 22885, 8);
		public static string LookupString1198() => Cache[1198] ?? DecodeString(1198, 22893, 15);
		public static string LookupString1199() => Cache[1199] ?? DecodeString(1199, 22908, 4);
		public static string LookupString1200() => Cache[1200] ?? DecodeString(1200, 22912, 9);
		public static string LookupString1201() => Cache[1201] ?? DecodeString(1201, 22921, 8);
		public static string LookupString1202() => Cache[1202] ?? DecodeString(1202, 22929, 15);
		public static string LookupString1203() => Cache[1203] ?? DecodeString(1203, 22944, 7);
		public static string LookupString1204() => Cache[1204] ?? DecodeString(1204, 22951, 17);
		public static string LookupString1205() => Cache[1205] ?? DecodeString(1205, 22968, 18);
		public static string LookupString1206() => Cache[1206] ?? DecodeString(1206, 22986, 11);
		public static string LookupString1207() => Cache[1207] ?? DecodeString(1207, 22997, 14);
		public static string LookupString1208() => Cache[1208] ?? DecodeString(1208, 23011, 8);
		public static string LookupString1209() => Cache[1209] ?? DecodeString(1209, 23019, 15);
		public static string LookupString1210() => Cache[1210] ?? DecodeString(1210, 23034, 14);
		public static string LookupString1211() => Cache[1211] ?? DecodeString(1211, 23048, 14);
		public static string LookupString1212() => Cache[1212] ?? DecodeString(1212, 23062, 14);
		public static string LookupString1213() => Cache[1213] ?? DecodeString(1213, 23076, 7);
		public static string LookupString1214() => Cache[1214] ?? DecodeString(1214, 23083, 10);
		public static string LookupString1215() => Cache[1215] ?? DecodeString(1215, 23093, 11);
		public static string LookupString1216() => Cache[1216] ?? DecodeString(1216, 23104, 15);
		public static string LookupString1217() => Cache[1217] ?? DecodeString(1217, 23119, 6);
		/// <summary>
		/// Length 25 at 23125 ends at 23150, the start of entry 1219.
		/// </summary>
		public static string LookupString1218() => Cache[1218] ?? DecodeString(1218, 23125, 25);
		public static string LookupString1219() => Cache[1219] ?? DecodeString(1219, 23150, 11);
		public static string LookupString1220() => Cache[1220] ?? DecodeString(1220, 23161, 20);
		/// <summary>
		/// Length 32 starting at 23181 reaches 23213. A few lines below, entry 1228 has the same
		/// length of 32 from 23294, ending at 23326.
		/// </summary>
		public static string LookupString1221() => Cache[1221] ?? DecodeString(1221, 23181, 32);
		public static string LookupString1222() => Cache[1222] ?? DecodeString(1222, 23213, 17);
		public static string LookupString1223() => Cache[1223] ?? DecodeString(1223, 23230, 8);
		public static string LookupString1224() => Cache[1224] ?? DecodeString(1224, 23238, 13);
		public static string LookupString1225() => Cache[1225] ?? DecodeString(1225, 23251, 14);
		public static string LookupString1226() => Cache[1226] ?? DecodeString(1226, 23265, 10);
		public static string LookupString1227() => Cache[1227] ?? DecodeString(1227, 23275, 19);
		public static string LookupString1228() => Cache[1228] ?? DecodeString(1228, 23294, 32);
		public static string LookupString1229() => Cache[1229] ?? DecodeString(1229, 23326, 9);
		public static string LookupString1230() => Cache[1230] ?? DecodeString(1230, 23335, 12);
		public static string LookupString1231() => Cache[1231] ?? DecodeString(1231, 23347, 10);
		public static string LookupString1232() => Cache[1232] ?? DecodeString(1232, 23357, 14);
		public static string LookupString1233() => Cache[1233] ?? DecodeString(1233, 23371, 17);
		public static string LookupString1234() => Cache[1234] ?? DecodeString(1234, 23388, 12);
		public static string LookupString1235() => Cache[1235] ?? DecodeString(1235, 23400, 14);
		public static string LookupString1236() => Cache[1236] ?? DecodeString(1236, 23414, 9);
		/// <summary>
		/// This starts a run of 25 short entries, 1237 to 1261, each 2 to 4 units long. Together
		/// they cover 23423 up to 23505 (1261 starts at 23502 with length 3). That is 82 units, so
		/// editing one of them shifts every start from there on.
		/// </summary>
		public static string LookupString1237() => Cache[1237] ?? DecodeString(1237, 23423, 2);
		public static string LookupString1238() => Cache[1238] ?? DecodeString(1238, 23425, 4);
		public static string LookupString1239() => Cache[1239] ?? DecodeString(1239, 23429, 3);
		public static string LookupString1240() => Cache[1240] ?? DecodeString(1240, 23432, 3);
		public static string LookupString1241() => Cache[1241] ?? DecodeString(1241, 23435, 3);
		public static string LookupString1242() => Cache[1242] ?? DecodeString(1242, 23438, 4);
		public static string LookupString1243() => Cache[1243] ?? DecodeString(1243, 23442, 4);
		public static string LookupString1244() => Cache[1244] ?? DecodeString(1244, 23446, 4);
		public static string LookupString1245() => Cache[1245] ?? DecodeString(1245, 23450, 3);
		public static string LookupString1246() => Cache[1246] ?? DecodeString(1246, 23453, 3);
		public static string LookupString1247() => Cache[1247] ?? DecodeString(1247, 23456, 3);
		public static string LookupString1248() => Cache[1248] ?? DecodeString(1248, 23459, 3);
		public static string LookupString1249() => Cache[1249] ?? DecodeString(1249, 23462, 4);
		/// <summary>
		/// Lengths inside the run alternate between 3 and 4 without a fixed pattern. For example,
		/// 23466 + 3 = 23469 for entry 1251, then 23469 + 4 = 23473 for entry 1252. Each start must
		/// be checked against its own neighbour rather than assumed.
		/// </summary>
		public static string LookupString1250() => Cache[1250] ?? DecodeString(1250, 23466, 3);
		public static string LookupString1251() => Cache[1251] ?? DecodeString(1251, 23469, 4);
		public static string LookupString1252() => Cache[1252] ?? DecodeString(1252, 23473, 3);
		public static string LookupString1253() => Cache[1253] ?? DecodeString(1253, 23476, 4);
		public static string LookupString1254() => Cache[1254] ?? DecodeString(1254, 23480, 3);
		public static string LookupString1255() => Cache[1255] ?? DecodeString(1255, 23483, 4);
		public static string LookupString1256() => Cache[1256] ?? DecodeString(1256, 23487, 3);
		public static string LookupString1257() => Cache[1257] ?? DecodeString(1257, 23490, 3);
		public static string LookupString1258() => Cache[1258] ?? DecodeString(1258, 23493, 3);
		public static string LookupString1259() => Cache[1259] ?? DecodeString(1259, 23496, 3);
		public static string LookupString1260() => Cache[1260] ?? DecodeString(1260, 23499, 3);
		public static string LookupString1261() => Cache[1261] ?? DecodeString(1261, 23502, 3);
		/// <summary>
		/// Start 23505 is exactly where the short run above ends. Lengths return to the usual range
		/// here, with 8 units ending at 23513.
		/// </summary>
		public static string LookupString1262() => Cache[1262] ?? DecodeString(1262, 23505, 8);
		public static string LookupString1263() => Cache[1263] ?? DecodeString(1263, 23513, 8);
		public static string LookupString1264() => Cache[1264] ?? DecodeString(1264, 23521, 4);
		public static string LookupString1265() => Cache[1265] ?? DecodeString(1265, 23525, 8);
		public static string LookupString1266() => Cache[1266] ?? DecodeString(1266, 23533, 17);
		public static string LookupString1267() => Cache[1267] ?? DecodeString(1267, 23550, 18);
		public static string LookupString1268() => Cache[1268] ?? DecodeString(1268, 23568, 18);
		public static string LookupString1269() => Cache[1269] ?? DecodeString(1269, 23586, 7);
		public static string LookupString1270() => Cache[1270] ?? DecodeString(1270, 23593, 11);
		public static string LookupString1271() => Cache[1271] ?? DecodeString(1271, 23604, 8);
		public static string LookupString1272() => Cache[1272] ?? DecodeString(1272, 23612, 21);
		/// <summary>
		/// Entries 1273, 1274 and 1275 each have length 24, so their starts step by 24: 23633,
		/// 23657 and 23681. Entry 1276 then begins at 23705.
		/// </summary>
		public static string LookupString1273() => Cache[1273] ?? DecodeString(1273, 23633, 24);
		public static string LookupString1274() => Cache[1274] ?? DecodeString(1274, 23657, 24);
		public static string LookupString1275() => Cache[1275] ?? DecodeString(1275, 23681, 24);
		public static string LookupString1276() => Cache[1276] ?? DecodeString(1276, 23705, 27);
		public static string LookupString1277() => Cache[1277] ?? DecodeString(1277, 23732, 26);
		public static string LookupString1278() => Cache[1278] ?? DecodeString(1278, 23758, 29);
		public static string LookupString1279() => Cache[1279] ?? DecodeString(1279, 23787, 13);
		public static string LookupString1280() => Cache[1280] ?? DecodeString(1280, 23800, 10);
		public static string LookupString1281() => Cache[1281] ?? DecodeString(1281, 23810, 20);
		public static string LookupString1282() => Cache[1282] ?? DecodeString(1282, 23830, 4);
		public static string LookupString1283() => Cache[1283] ?? DecodeString(1283, 23834, 17);
		public static string LookupString1284() => Cache[1284] ?? DecodeString(1284, 23851, 10);
		public static string LookupString1285() => Cache[1285] ?? DecodeString(1285, 23861, 7);
		public static string LookupString1286() => Cache[1286] ?? DecodeString(1286, 23868, 14);
		/// <summary>
		/// Entries 1287 to 1296 all have length 8, so their starts step by 8 from 23882 to 23954.
		/// The last of them ends at 23962, where entry 1297 begins.
		/// </summary>
		public static string LookupString1287() => Cache[1287] ?? DecodeString(1287, 23882, 8);
		public static string LookupString1288() => Cache[1288] ?? DecodeString(1288, 23890, 8);
		public static string LookupString1289() => Cache[1289] ?? DecodeString(1289, 23898, 8);
		public static string LookupString1290() => Cache[1290] ?? DecodeString(1290, 23906, 8);
		public static string LookupString1291() => Cache[1291] ?? DecodeString(1291, 23914, 8);
		public static string LookupString1292() => Cache[1292] ?? DecodeString(1292, 23922, 8);
		public static string LookupString1293() => Cache[1293] ?? DecodeString(1293, 23930, 8);
		public static string LookupString1294() => Cache[1294] ?? DecodeString(1294, 23938, 8);
		public static string LookupString1295() => Cache[1295] ?? DecodeString(1295, 23946, 8);
		public static string LookupString1296() => Cache[1296] ?? DecodeString(1296, 23954, 8);
		public static string LookupString1297() => Cache[1297] ?? DecodeString(1297, 23962, 15);
		public static string LookupString1298() => Cache[1298] ?? DecodeString(1298, 23977, 16);
		public static string LookupString1299() => Cache[1299] ?? DecodeString(1299, 23993, 7);
		public static string LookupString1300() => Cache[1300] ?? DecodeString(1300, 24000, 12);
		public static string LookupString1301() => Cache[1301] ?? DecodeString(1301, 24012, 22);
		public static string LookupString1302() => Cache[1302] ?? DecodeString(1302, 24034, 12);
		/// <summary>
		/// Entries 1303 to 1308 each span 7 units, with starts 24046, 24053 and so on up to 24081.
		/// Entry 1309 therefore begins at 24081 + 7 = 24088.
		/// </summary>
		public static string LookupString1303() => Cache[1303] ?? DecodeString(1303, 24046, 7);
		public static string LookupString1304() => Cache[1304] ?? DecodeString(1304, 24053, 7);
		public static string LookupString1305() => Cache[1305] ?? DecodeString(1305, 24060, 7);
		public static string LookupString1306() => Cache[1306] ?? DecodeString(1306, 24067, 7);
		public static string LookupString1307() => Cache[1307] ?? DecodeString(1307, 24074, 7);
		public static string LookupString1308() => Cache[1308] ?? DecodeString(1308, 24081, 7);
		public static string LookupString1309() => Cache[1309] ?? DecodeString(1309, 24088, 10);
		/// <summary>
		/// Length 69 from 24098 ends at 24167. That matches the length of entry 977 but at a
		/// different start, so equal lengths say nothing about equal content.
		/// </summary>
		public static string LookupString1310() => Cache[1310] ?? DecodeString(1310, 24098, 69);
		public static string LookupString1311() => Cache[1311] ?? DecodeString(1311, 24167, 23);
		public static string LookupString1312() => Cache[1312] ?? DecodeString(1312, 24190, 47);
		/// <summary>
		/// At 102 units this is the second longest span. It runs from 24237 to 24339, where entry
		/// 1314 starts.
		/// </summary>
		public static string LookupString1313() => Cache[1313] ?? DecodeString(1313, 24237, 102);
		public static string LookupString1314() => Cache[1314] ?? DecodeString(1314, 24339, 14);
		public static string LookupString1315() => Cache[1315] ?? DecodeString(1315, 24353, 15);
		public static string LookupString1316() => Cache[1316] ?? DecodeString(1316, 24368, 36);
		public static string LookupString1317() => Cache[1317] ?? DecodeString(1317, 24404, 31);
		/// <summary>
		/// Length 56 starting at 24435 gives 24491 for entry 1319. The spans just after it, 18 to
		/// 34 units, follow the same addition.
		/// </summary>
		public static string LookupString1318() => Cache[1318] ?? DecodeString(1318, 24435, 56);
		public static string LookupString1319() => Cache[1319] ?? DecodeString(1319, 24491, 18);
		public static string LookupString1320() => Cache[1320] ?? DecodeString(1320, 24509, 25);
		public static string LookupString1321() => Cache[1321] ?? DecodeString(1321, 24534, 23);
		public static string LookupString1322() => Cache[1322] ?? DecodeString(1322, 24557, 29);
		public static string LookupString1323() => Cache[1323] ?? DecodeString(1323, 24586, 34);
		/// <summary>
		/// Length 1 is the smallest in the table, so every entry covers at least one unit. Entries
		/// 1324 to 1333 have lengths of only 1 or 2 and add up to 16 units, from 24620 to 24636.
		/// </summary>
		public static string LookupString1324() => Cache[1324] ?? DecodeString(1324, 24620, 1);
		public static string LookupString1325() => Cache[1325] ?? DecodeString(1325, 24621, 2);
		public static string LookupString1326() => Cache[1326] ?? DecodeString(1326, 24623, 2);
		public static string LookupString1327() => Cache[1327] ?? DecodeString(1327, 24625, 2);
		public static string LookupString1328() => Cache[1328] ?? DecodeString(1328, 24627, 2);
		public static string LookupString1329() => Cache[1329] ?? DecodeString(1329, 24629, 2);
		public static string LookupString1330() => Cache[1330] ?? DecodeString(1330, 24631, 2);
		/// <summary>
		/// Three 1-unit entries follow one another, so their starts rise by one each: 24633, 24634
		/// and 24635.
		/// </summary>
		public static string LookupString1331() => Cache[1331] ?? DecodeString(1331, 24633, 1);
		public static string LookupString1332() => Cache[1332] ?? DecodeString(1332, 24634, 1);
		public static string LookupString1333() => Cache[1333] ?? DecodeString(1333, 24635, 1);
		/// <summary>
		/// Start 24636 follows directly from entry 1333, at 24635 with length 1. Lengths jump back
		/// up here, and 28 units end at 24664.
		/// </summary>
		public static string LookupString1334() => Cache[1334] ?? DecodeString(1334, 24636, 28);
		public static string LookupString1335() => Cache[1335] ?? DecodeString(1335, 24664, 15);
		public static string LookupString1336() => Cache[1336] ?? DecodeString(1336, 24679, 6);
		public static string LookupString1337() => Cache[1337] ?? DecodeString(1337, 24685, 16);
		public static string LookupString1338() => Cache[1338] ?? DecodeString(1338, 24701, 7);
		/// <summary>
		/// Another 1-unit entry: 24708 + 1 = 24709, which is the start of entry 1340 below.
		/// </summary>
		public static string LookupString1339() => Cache[1339] ?? DecodeString(1339, 24708, 1);
		public static string LookupString1340() => Cache[1340] ?? DecodeString(1340, 24709, 7);
		public static string LookupString1341() => Cache[1341] ?? DecodeString(1341, 24716, 10);
		public static string LookupString1342() => Cache[1342] ?? DecodeString(1342, 24726, 4);
		public static string LookupString1343() => Cache[1343] ?? DecodeString(1343, 24730, 9);
		public static string LookupString1344() => Cache[1344] ?? DecodeString(1344, 24739, 3);
		public static string LookupString1345() => Cache[1345] ?? DecodeString(1345, 24742, 4);
		public static string LookupString1346() => Cache[1346] ?? DecodeString(1346, 24746, 5);
		public static string LookupString1347() => Cache[1347] ?? DecodeString(1347, 24751, 4);
		/// <summary>
		/// Length 44 from 24755 ends at 24799, the start of entry 1349.
		/// </summary>
		public static string LookupString1348() => Cache[1348] ?? DecodeString(1348, 24755, 44);
		public static string LookupString1349() => Cache[1349] ?? DecodeString(1349, 24799, 12);
		public static string LookupString1350() => Cache[1350] ?? DecodeString(1350, 24811, 5);
		/// <summary>
		/// Entries 1351, 1352 and 1353 are long back to back. 24816 + 62 = 24878, then + 69 =
		/// 24947, then + 82 = 25029 for entry 1354.
		/// </summary>
		public static string LookupString1351() => Cache[1351] ?? DecodeString(1351, 24816, 62);
		public static string LookupString1352() => Cache[1352] ?? DecodeString(1352, 24878, 69);
		public static string LookupString1353() => Cache[1353] ?? DecodeString(1353, 24947, 82);
		/// <summary>
		/// Entries 1354 to 1359 have lengths of only 4 to 6 units, running from 25029 to 25057.
		/// </summary>
		public static string LookupString1354() => Cache[1354] ?? DecodeString(1354, 25029, 5);
		public static string LookupString1355() => Cache[1355] ?? DecodeString(1355, 25034, 4);
		public static string LookupString1356() => Cache[1356] ?? DecodeString(1356, 25038, 6);
		public static string LookupString1357() => Cache[1357] ?? DecodeString(1357, 25044, 5);
		public static string LookupString1358() => Cache[1358] ?? DecodeString(1358, 25049, 4);
		public static string LookupString1359() => Cache[1359] ?? DecodeString(1359, 25053, 4);
		/// <summary>
		/// Length 20 at 25057 reaches 25077. Entry 1361 then spans 32 units to 25109, and entry
		/// 1362 spans 16 units to 25125.
		/// </summary>
		public static string LookupString1360() => Cache[1360] ?? DecodeString(1360, 25057, 20);
		public static string LookupString1361() => Cache[1361] ?? DecodeString(1361, 25077, 32);
		public static string LookupString1362() => Cache[1362] ?? DecodeString(1362, 25109, 16);
		/// <summary>
		/// This is the last entry shown. Its 72 units run from 25125 to 25197, the end of the whole
		/// range that starts at 19074. To keep the end-to-end layout, an entry added after it would
		/// start at 25197 and use 1364 for its name, Cache index and first argument, so Cache must
		/// also accept that index.
		/// </summary>
		public static string LookupString1363() => Cache[1363] ?? DecodeString(1363, 25125, 72);
	}
}
