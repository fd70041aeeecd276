/*
 * Serves 460 fixed text entries, numbered 0 to 459, each cut from the shared byte array
 * EncodedData at a fixed offset and byte length and turned into a string with UTF-8. Each getter
 * GetStringN first reads slot N of the shared Cache array and returns it when it is not null.
 * Otherwise it calls DecodeString with the same N, which decodes the bytes, stores the result in
 * slot N and returns it. Both arrays must be assigned elsewhere before the first getter runs:
 * Cache with at least 460 slots and EncodedData with at least 9114 bytes. Entries lie end to end
 * in the byte array, each starting where the one before it stops.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace App.Text
{

    /// <summary>
    /// StructLayout governs how instance fields are laid out and marshaled, but this class declares
    /// only static members. Nothing shown here depends on the Auto settings, and every caller in
    /// the process shares the one byte array and the one cache below.
    /// </summary>
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    internal partial class StringTable
    {

        /// <summary>
        /// Source bytes for every entry, read only by DecodeString through an offset and a byte
        /// count. Nothing here assigns it, so it must be set before the first getter whose slot is
        /// still null. It must hold at least 9114 bytes, because the last entry spans bytes 9086 to
        /// 9113. Replacing it later does not change entries already decoded, since those are served
        /// from Cache without touching these bytes.
        /// </summary>
        internal static byte[] EncodedData;

        /// <summary>
        /// Decoded strings by entry number, where a null slot means not yet decoded. Every getter
        /// reads this before anything else, so it must be assigned with at least 460 slots first;
        /// otherwise the read throws NullReferenceException or IndexOutOfRangeException. A slot
        /// that already holds a string is returned as is, whatever EncodedData contains, and
        /// setting a slot back to null makes the next call decode it again.
        /// </summary>
        internal static String[] Cache = System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Repeat("", 1609));

        /// <summary>
        /// Decodes one entry and records it. index picks the Cache slot, offset is the first byte
        /// in EncodedData, and length counts bytes, not characters, so an entry with multibyte
        /// UTF-8 sequences decodes to fewer characters than its length. Each getter passes its own
        /// number as index, which keeps slot N tied to the bytes of entry N. Passing another number
        /// would store this text under a different getter's slot, and that getter would return it
        /// from then on.
        /// </summary>
        private static String DecodeString(int
         
        index,
        int
         
        offset,
        int
         
        length)
        {
            
            // Encoding.UTF8.GetString throws ArgumentNullException when EncodedData is null and
            // ArgumentOutOfRangeException when offset plus length passes its end. In both cases
            // the store below never runs, so the slot stays null and the next call tries again.
            // Invalid byte sequences do not throw, because the shared UTF8 encoding replaces them
            // with U+FFFD.
            String
             
            value = Encoding.UTF8.GetString(EncodedData, offset, length);

            
            // Storing before returning is what lets later calls skip decoding: the getter's
            // null-coalescing read finds this value next time. No lock is taken, so two threads
            // that both see a null slot each decode and each get an equal string. The slot keeps
            // whichever write happens last.
            Cache[index] = value;
            
            // The caller gets the same instance that was just stored. Repeated calls therefore
            // return one shared object, unless another thread's write replaced the slot in
            // between.
            return
             
            value;
            
        }

        /// <summary>
        /// The ?? operator evaluates DecodeString only when slot 0 is null, so after the first call
        /// this getter costs one array read. Entry 0 is the single byte at offset 0, and one byte
        /// decodes to exactly one character, either itself or a replacement character.
        /// </summary>
        public static String GetString0() { return

        Cache[0] ?? DecodeString(0, 0, 1); }

        /// <summary>
        /// Entry 1 has length 0, so it covers no bytes and DecodeString returns an empty string.
        /// That empty string is not null, so it is cached on the first call and returned directly
        /// afterwards. Entry 2 starts at the same offset 1, because a zero-length entry advances
        /// nothing.
        /// </summary>
        public static String GetString1() { return

        Cache[1] ?? DecodeString(1, 1 , 0); }

        /// <summary>
        /// Entry 2 takes bytes 1 to 4, and offset 1 plus length 4 gives 5, where entry 3 begins.
        /// Every offset in this table equals the previous offset plus the previous length. Changing
        /// one entry's length therefore means shifting every later offset by the difference.
        /// </summary>
        public static String GetString2() { return

        Cache[2] ?? DecodeString(2, 1 , 4); }

        /// <summary>
        /// Offset 5 with length 1 reads only byte 5, so entry 4 begins at 6.
        /// </summary>
        public static String GetString3() { return

        Cache[3] ?? DecodeString(3, 5 , 1); }

        /// <summary>
        /// Two bytes at offsets 6 and 7 decode to one character if they form a single two-byte
        /// UTF-8 sequence, or to two characters if each byte stands alone. The returned string's
        /// Length therefore need not equal the length argument.
        /// </summary>
        public static String GetString4() { return

        Cache[4] ?? DecodeString(4, 6 , 2); }

        /// <summary>
        /// Bytes 8 through 15: 8 plus 8 gives 16, the offset entry 6 uses.
        /// </summary>
        public static String GetString5() { return

        Cache[5] ?? DecodeString(5, 8 , 8); }

        /// <summary>
        /// Twenty bytes from 16 end at 35, and 16 plus 20 gives 36, where entry 7 begins.
        /// </summary>
        public static String GetString6() { return

        Cache[6] ?? DecodeString(6, 16 , 20); }

        /// <summary>
        /// On a repeat call, slot 7 is already set and EncodedData is not read at all. A change to
        /// bytes 36 to 43 after the first call is never seen through this getter.
        /// </summary>
        public static String GetString7() { return

        Cache[7] ?? DecodeString(7, 36 , 8); }

        /// <summary>
        /// Thirty bytes from 44 run through 73, so entry 9 starts at 74.
        /// </summary>
        public static String GetString8() { return

        Cache[8] ?? DecodeString(8, 44 , 30); }

        public static String GetString9() { return

        Cache[9] ?? DecodeString(9, 74 , 10); }

        public static String GetString10() { return

        Cache[10] ?? DecodeString(10, 84 , 13); }

        public static String GetString11() { return

        Cache[11] ?? DecodeString(11, 97 , 11); }

        public static String GetString12() { return

        Cache[12] ?? DecodeString(12, 108 , 10); }

        /// <summary>
        /// At 42 bytes this is the longest entry among the first twenty; 118 plus 42 gives 160,
        /// where entry 14 begins.
        /// </summary>
        public static String GetString13() { return

        Cache[13] ?? DecodeString(13, 118 , 42); }

        /// <summary>
        /// Ten bytes from 160 end at 169, and entry 15 picks up at 170.
        /// </summary>
        public static String GetString14() { return

        Cache[14] ?? DecodeString(14, 160 , 10); }

        public static String GetString15() { return

        Cache[15] ?? DecodeString(15, 170 , 26); }

        public static String GetString16() { return

        Cache[16] ?? DecodeString(16, 196 , 10); }

        public static String GetString17() { return

        Cache[17] ?? DecodeString(17, 206 , 8); }

        public static String GetString18() { return

        Cache[18] ?? DecodeString(18, 214 , 8); }

        public static String GetString19() { return

        Cache[19] ?? DecodeString(19, 222 , 9); }

        /// <summary>
        /// Sixty-eight bytes from 231 end at 298, so entry 21 begins at 299. A slice this long is
        /// decoded only once, on the first call.
        /// </summary>
        public static String GetString20() { return

        Cache[20] ?? DecodeString(20, 231 , 68); }

        public static String GetString21() { return

        Cache[21] ?? DecodeString(21, 299 , 8); }

        public static String GetString22() { return

        Cache[22] ?? DecodeString(22, 307 , 8); }

        public static String GetString23() { return

        Cache[23] ?? DecodeString(23, 315 , 5); }

        public static String GetString24() { return

        Cache[24] ?? DecodeString(24, 320 , 12); }

        public static String GetString25() { return

        Cache[25] ?? DecodeString(25, 332 , 6); }

        public static String GetString26() { return

        Cache[26] ?? DecodeString(26, 338 , 9); }

        public static String GetString27() { return

        Cache[27] ?? DecodeString(27, 347 , 9); }

        public static String GetString28() { return

        Cache[28] ?? DecodeString(28, 356 , 5); }

        /// <summary>
        /// The getters differ only in three numbers: the slot they read, the index they pass, and
        /// the offset and length. The slot read and the index passed must be the same value, here
        /// 29, or the cache check and the cache store would refer to different slots.
        /// </summary>
        public static String GetString29() { return

        Cache[29] ?? DecodeString(29, 361 , 9); }

        public static String GetString30() { return

        Cache[30] ?? DecodeString(30, 370 , 9); }

        public static String GetString31() { return

        Cache[31] ?? DecodeString(31, 379 , 6); }

        public static String GetString32() { return

        Cache[32] ?? DecodeString(32, 385 , 14); }

        public static String GetString33() { return

        Cache[33] ?? DecodeString(33, 399 , 13); }

        public static String GetString34() { return

        Cache[34] ?? DecodeString(34, 412 , 13); }

        public static String GetString35() { return

        Cache[35] ?? DecodeString(35, 425 , 7); }

        /// <summary>
        /// Seven bytes at 425 end at 431, and 425 plus 7 gives 432, the start of entry 36.
        /// </summary>
        public static String GetString36() { return

        Cache[36] ?? DecodeString(36, 432 , 9); }

        public static String GetString37() { return

        Cache[37] ?? DecodeString(37, 441 , 10); }

        public static String GetString38() { return

        Cache[38] ?? DecodeString(38, 451 , 6); }

        public static String GetString39() { return

        Cache[39] ?? DecodeString(39, 457 , 9); }

        public static String GetString40() { return

        Cache[40] ?? DecodeString(40, 466 , 7); }

        public static String GetString41() { return

        Cache[41] ?? DecodeString(41, 473 , 7); }

        public static String GetString42() { return

        Cache[42] ?? DecodeString(42, 480 , 11); }

        public static String GetString43() { return

        Cache[43] ?? DecodeString(43, 491 , 8); }

        /// <summary>
        /// A one-byte entry at 499, so entry 45 begins exactly at 500.
        /// </summary>
        public static String GetString44() { return

        Cache[44] ?? DecodeString(44, 499 , 1); }

        public static String GetString45() { return

        Cache[45] ?? DecodeString(45, 500 , 13); }

        public static String GetString46() { return

        Cache[46] ?? DecodeString(46, 513 , 11); }

        public static String GetString47() { return

        Cache[47] ?? DecodeString(47, 524 , 7); }

        public static String GetString48() { return

        Cache[48] ?? DecodeString(48, 531 , 10); }

        /// <summary>
        /// Another one-byte entry, at 541, followed directly by entry 50 at 542.
        /// </summary>
        public static String GetString49() { return

        Cache[49] ?? DecodeString(49, 541 , 1); }

        /// <summary>
        /// Seventeen bytes from 542 end at 558, and 542 plus 17 gives 559 for entry 51.
        /// </summary>
        public static String GetString50() { return

        Cache[50] ?? DecodeString(50, 542 , 17); }

        public static String GetString51() { return

        Cache[51] ?? DecodeString(51, 559 , 12); }

        public static String GetString52() { return

        Cache[52] ?? DecodeString(52, 571 , 25); }

        public static String GetString53() { return

        Cache[53] ?? DecodeString(53, 596 , 6); }

        /// <summary>
        /// Twenty-eight bytes from 602 give 630, the offset of entry 55.
        /// </summary>
        public static String GetString54() { return

        Cache[54] ?? DecodeString(54, 602 , 28); }

        public static String GetString55() { return

        Cache[55] ?? DecodeString(55, 630 , 12); }

        public static String GetString56() { return

        Cache[56] ?? DecodeString(56, 642 , 13); }

        public static String GetString57() { return

        Cache[57] ?? DecodeString(57, 655 , 15); }

        public static String GetString58() { return

        Cache[58] ?? DecodeString(58, 670 , 15); }

        public static String GetString59() { return

        Cache[59] ?? DecodeString(59, 685 , 16); }

        public static String GetString60() { return

        Cache[60] ?? DecodeString(60, 701 , 16); }

        public static String GetString61() { return

        Cache[61] ?? DecodeString(61, 717 , 17); }

        public static String GetString62() { return

        Cache[62] ?? DecodeString(62, 734 , 19); }

        public static String GetString63() { return

        Cache[63] ?? DecodeString(63, 753 , 17); }

        /// <summary>
        /// Entries 64, 65 and 66 are each 7 bytes, at 770, 777 and 784. The third ends at 790, so
        /// entry 67 starts at 791.
        /// </summary>
        public static String GetString64() { return

        Cache[64] ?? DecodeString(64, 770 , 7); }

        public static String GetString65() { return

        Cache[65] ?? DecodeString(65, 777 , 7); }

        public static String GetString66() { return

        Cache[66] ?? DecodeString(66, 784 , 7); }

        public static String GetString67() { return

        Cache[67] ?? DecodeString(67, 791 , 14); }

        public static String GetString68() { return

        Cache[68] ?? DecodeString(68, 805 , 22); }

        /// <summary>
        /// Fifty-seven bytes from 827 end at 883, so entry 70 begins at 884.
        /// </summary>
        public static String GetString69() { return

        Cache[69] ?? DecodeString(69, 827 , 57); }

        /// <summary>
        /// Fifty-four bytes from 884 give 938, where entry 71 starts.
        /// </summary>
        public static String GetString70() { return

        Cache[70] ?? DecodeString(70, 884 , 54); }

        public static String GetString71() { return

        Cache[71] ?? DecodeString(71, 938 , 47); }

        /// <summary>
        /// After three long entries the lengths drop back to single digits; 985 plus 9 gives 994
        /// for entry 73.
        /// </summary>
        public static String GetString72() { return

        Cache[72] ?? DecodeString(72, 985 , 9); }

        public static String GetString73() { return

        Cache[73] ?? DecodeString(73, 994 , 11); }

        public static String GetString74() { return

        Cache[74] ?? DecodeString(74, 1005 , 8); }

        public static String GetString75() { return

        Cache[75] ?? DecodeString(75, 1013 , 6); }

        public static String GetString76() { return

        Cache[76] ?? DecodeString(76, 1019 , 7); }

        public static String GetString77() { return

        Cache[77] ?? DecodeString(77, 1026 , 5); }

        public static String GetString78() { return

        Cache[78] ?? DecodeString(78, 1031 , 7); }

        public static String GetString79() { return

        Cache[79] ?? DecodeString(79, 1038 , 26); }

        public static String GetString80() { return

        Cache[80] ?? DecodeString(80, 1064 , 20); }

        public static String GetString81() { return

        Cache[81] ?? DecodeString(81, 1084 , 18); }

        public static String GetString82() { return

        Cache[82] ?? DecodeString(82, 1102 , 13); }

        public static String GetString83() { return

        Cache[83] ?? DecodeString(83, 1115 , 12); }

        public static String GetString84() { return

        Cache[84] ?? DecodeString(84, 1127 , 12); }

        public static String GetString85() { return

        Cache[85] ?? DecodeString(85, 1139 , 14); }

        public static String GetString86() { return

        Cache[86] ?? DecodeString(86, 1153 , 9); }

        public static String GetString87() { return

        Cache[87] ?? DecodeString(87, 1162 , 4); }

        public static String GetString88() { return

        Cache[88] ?? DecodeString(88, 1166 , 9); }

        public static String GetString89() { return

        Cache[89] ?? DecodeString(89, 1175 , 9); }

        public static String GetString90() { return

        Cache[90] ?? DecodeString(90, 1184 , 6); }

        public static String GetString91() { return

        Cache[91] ?? DecodeString(91, 1190 , 26); }

        /// <summary>
        /// Fifty-eight bytes from 1216 reach 1274, the start of the 4-byte entry 93.
        /// </summary>
        public static String GetString92() { return

        Cache[92] ?? DecodeString(92, 1216 , 58); }

        /// <summary>
        /// Entries 93, 94 and 95 hold 4, 3 and 4 bytes at 1274, 1278 and 1281, which adds up to
        /// 1285 for entry 96.
        /// </summary>
        public static String GetString93() { return

        Cache[93] ?? DecodeString(93, 1274 , 4); }

        public static String GetString94() { return

        Cache[94] ?? DecodeString(94, 1278 , 3); }

        public static String GetString95() { return

        Cache[95] ?? DecodeString(95, 1281 , 4); }

        public static String GetString96() { return

        Cache[96] ?? DecodeString(96, 1285 , 59); }

        /// <summary>
        /// Eighty-four bytes from 1344 end at 1427, so entry 98 begins at 1428.
        /// </summary>
        public static String GetString97() { return

        Cache[97] ?? DecodeString(97, 1344 , 84); }

        public static String GetString98() { return

        Cache[98] ?? DecodeString(98, 1428 , 9); }

        public static String GetString99() { return

        Cache[99] ?? DecodeString(99, 1437 , 9); }

        public static String GetString100() { return

        Cache[100] ?? DecodeString(100, 1446 , 6); }

        public static String GetString101() { return

        Cache[101] ?? DecodeString(101, 1452 , 9); }

        public static String GetString102() { return

        Cache[102] ?? DecodeString(102, 1461 , 12); }

        public static String GetString103() { return

        Cache[103] ?? DecodeString(103, 1473 , 13); }

        public static String GetString104() { return

        Cache[104] ?? DecodeString(104, 1486 , 8); }

        public static String GetString105() { return

        Cache[105] ?? DecodeString(105, 1494 , 15); }

        public static String GetString106() { return

        Cache[106] ?? DecodeString(106, 1509 , 9); }

        public static String GetString107() { return

        Cache[107] ?? DecodeString(107, 1518 , 13); }

        public static String GetString108() { return

        Cache[108] ?? DecodeString(108, 1531 , 6); }

        public static String GetString109() { return

        Cache[109] ?? DecodeString(109, 1537 , 19); }

        public static String GetString110() { return

        Cache[110] ?? DecodeString(110, 1556 , 39); }

        /// <summary>
        /// Seventy bytes from 1595 give 1665. Entries 112 and 113 that follow are also long, at 72
        /// and 90 bytes.
        /// </summary>
        public static String GetString111() { return

        Cache[111] ?? DecodeString(111, 1595 , 70); }

        public static String GetString112() { return

        Cache[112] ?? DecodeString(112, 1665 , 72); }

        /// <summary>
        /// Ninety bytes from 1737 end at 1826, and entry 114 begins at 1827.
        /// </summary>
        public static String GetString113() { return

        Cache[113] ?? DecodeString(113, 1737 , 90); }

        public static String GetString114() { return

        Cache[114] ?? DecodeString(114, 1827 , 20); }

        public static String GetString115() { return

        Cache[115] ?? DecodeString(115, 1847 , 24); }

        public static String GetString116() { return

        Cache[116] ?? DecodeString(116, 1871 , 21); }

        public static String GetString117() { return

        Cache[117] ?? DecodeString(117, 1892 , 7); }

        public static String GetString118() { return

        Cache[118] ?? DecodeString(118, 1899 , 8); }

        public static String GetString119() { return

        Cache[119] ?? DecodeString(119, 1907 , 6); }

        public static String GetString120() { return

        Cache[120] ?? DecodeString(120, 1913 , 14); }

        public static String GetString121() { return

        Cache[121] ?? DecodeString(121, 1927 , 15); }

        public static String GetString122() { return

        Cache[122] ?? DecodeString(122, 1942 , 7); }

        public static String GetString123() { return

        Cache[123] ?? DecodeString(123, 1949 , 8); }

        public static String GetString124() { return

        Cache[124] ?? DecodeString(124, 1957 , 9); }

        public static String GetString125() { return

        Cache[125] ?? DecodeString(125, 1966 , 15); }

        public static String GetString126() { return

        Cache[126] ?? DecodeString(126, 1981 , 15); }

        public static String GetString127() { return

        Cache[127] ?? DecodeString(127, 1996 , 7); }

        public static String GetString128() { return

        Cache[128] ?? DecodeString(128, 2003 , 15); }

        public static String GetString129() { return

        Cache[129] ?? DecodeString(129, 2018 , 23); }

        /// <summary>
        /// A single byte at 2041, so entry 131 begins at 2042.
        /// </summary>
        public static String GetString130() { return

        Cache[130] ?? DecodeString(130, 2041 , 1); }

        public static String GetString131() { return

        Cache[131] ?? DecodeString(131, 2042 , 8); }

        public static String GetString132() { return

        Cache[132] ?? DecodeString(132, 2050 , 34); }

        public static String GetString133() { return

        Cache[133] ?? DecodeString(133, 2084 , 15); }

        public static String GetString134() { return

        Cache[134] ?? DecodeString(134, 2099 , 23); }

        public static String GetString135() { return

        Cache[135] ?? DecodeString(135, 2122 , 22); }

        public static String GetString136() { return

        Cache[136] ?? DecodeString(136, 2144 , 23); }

        public static String GetString137() { return

        Cache[137] ?? DecodeString(137, 2167 , 25); }

        public static String GetString138() { return

        Cache[138] ?? DecodeString(138, 2192 , 18); }

        /// <summary>
        /// Six bytes from 2210 give 2216 for entry 140.
        /// </summary>
        public static String GetString139() { return

        Cache[139] ?? DecodeString(139, 2210 , 6); }

        public static String GetString140() { return

        Cache[140] ?? DecodeString(140, 2216 , 17); }

        public static String GetString141() { return

        Cache[141] ?? DecodeString(141, 2233 , 5); }

        public static String GetString142() { return

        Cache[142] ?? DecodeString(142, 2238 , 18); }

        public static String GetString143() { return

        Cache[143] ?? DecodeString(143, 2256 , 7); }

        public static String GetString144() { return

        Cache[144] ?? DecodeString(144, 2263 , 20); }

        public static String GetString145() { return

        Cache[145] ?? DecodeString(145, 2283 , 7); }

        public static String GetString146() { return

        Cache[146] ?? DecodeString(146, 2290 , 17); }

        public static String GetString147() { return

        Cache[147] ?? DecodeString(147, 2307 , 16); }

        public static String GetString148() { return

        Cache[148] ?? DecodeString(148, 2323 , 18); }

        public static String GetString149() { return

        Cache[149] ?? DecodeString(149, 2341 , 19); }

        public static String GetString150() { return

        Cache[150] ?? DecodeString(150, 2360 , 17); }

        public static String GetString151() { return

        Cache[151] ?? DecodeString(151, 2377 , 10); }

        public static String GetString152() { return

        Cache[152] ?? DecodeString(152, 2387 , 13); }

        public static String GetString153() { return

        Cache[153] ?? DecodeString(153, 2400 , 12); }

        public static String GetString154() { return

        Cache[154] ?? DecodeString(154, 2412 , 16); }

        public static String GetString155() { return

        Cache[155] ?? DecodeString(155, 2428 , 10); }

        public static String GetString156() { return

        Cache[156] ?? DecodeString(156, 2438 , 12); }

        public static String GetString157() { return

        Cache[157] ?? DecodeString(157, 2450 , 9); }

        public static String GetString158() { return

        Cache[158] ?? DecodeString(158, 2459 , 9); }

        public static String GetString159() { return

        Cache[159] ?? DecodeString(159, 2468 , 5); }

        public static String GetString160() { return

        Cache[160] ?? DecodeString(160, 2473 , 7); }

        public static String GetString161() { return

        Cache[161] ?? DecodeString(161, 2480 , 5); }

        public static String GetString162() { return

        Cache[162] ?? DecodeString(162, 2485 , 7); }

        /// <summary>
        /// Entries 161 to 163 have lengths 5, 7 and 31, and the same three lengths repeat for 164
        /// to 166, 172 to 174 and 175 to 177. Here 2492 plus 31 gives 2523 for entry 164.
        /// </summary>
        public static String GetString163() { return

        Cache[163] ?? DecodeString(163, 2492 , 31); }

        public static String GetString164() { return

        Cache[164] ?? DecodeString(164, 2523 , 5); }

        public static String GetString165() { return

        Cache[165] ?? DecodeString(165, 2528 , 7); }

        public static String GetString166() { return

        Cache[166] ?? DecodeString(166, 2535 , 31); }

        public static String GetString167() { return

        Cache[167] ?? DecodeString(167, 2566 , 6); }

        public static String GetString168() { return

        Cache[168] ?? DecodeString(168, 2572 , 15); }

        public static String GetString169() { return

        Cache[169] ?? DecodeString(169, 2587 , 29); }

        public static String GetString170() { return

        Cache[170] ?? DecodeString(170, 2616 , 6); }

        public static String GetString171() { return

        Cache[171] ?? DecodeString(171, 2622 , 8); }

        public static String GetString172() { return

        Cache[172] ?? DecodeString(172, 2630 , 5); }

        public static String GetString173() { return

        Cache[173] ?? DecodeString(173, 2635 , 7); }

        /// <summary>
        /// Thirty-one bytes from 2642 reach 2673, the start of entry 175.
        /// </summary>
        public static String GetString174() { return

        Cache[174] ?? DecodeString(174, 2642 , 31); }

        public static String GetString175() { return

        Cache[175] ?? DecodeString(175, 2673 , 5); }

        public static String GetString176() { return

        Cache[176] ?? DecodeString(176, 2678 , 7); }

        public static String GetString177() { return

        Cache[177] ?? DecodeString(177, 2685 , 31); }

        public static String GetString178() { return

        Cache[178] ?? DecodeString(178, 2716 , 12); }

        public static String GetString179() { return

        Cache[179] ?? DecodeString(179, 2728 , 9); }

        public static String GetString180() { return

        Cache[180] ?? DecodeString(180, 2737 , 7); }

        public static String GetString181() { return

        Cache[181] ?? DecodeString(181, 2744 , 28); }

        public static String GetString182() { return

        Cache[182] ?? DecodeString(182, 2772 , 33); }

        public static String GetString183() { return

        Cache[183] ?? DecodeString(183, 2805 , 26); }

        public static String GetString184() { return

        Cache[184] ?? DecodeString(184, 2831 , 33); }

        public static String GetString185() { return

        Cache[185] ?? DecodeString(185, 2864 , 23); }

        public static String GetString186() { return

        Cache[186] ?? DecodeString(186, 2887 , 32); }

        public static String GetString187() { return

        Cache[187] ?? DecodeString(187, 2919 , 34); }

        public static String GetString188() { return

        Cache[188] ?? DecodeString(188, 2953 , 37); }

        public static String GetString189() { return

        Cache[189] ?? DecodeString(189, 2990 , 30); }

        /// <summary>
        /// Three bytes at 3020, between a 30-byte and a 42-byte entry; entry 191 starts at 3023.
        /// </summary>
        public static String GetString190() { return

        Cache[190] ?? DecodeString(190, 3020 , 3); }

        public static String GetString191() { return

        Cache[191] ?? DecodeString(191, 3023 , 42); }

        public static String GetString192() { return

        Cache[192] ?? DecodeString(192, 3065 , 29); }

        public static String GetString193() { return

        Cache[193] ?? DecodeString(193, 3094 , 31); }

        public static String GetString194() { return

        Cache[194] ?? DecodeString(194, 3125 , 35); }

        public static String GetString195() { return

        Cache[195] ?? DecodeString(195, 3160 , 25); }

        public static String GetString196() { return

        Cache[196] ?? DecodeString(196, 3185 , 27); }

        public static String GetString197() { return

        Cache[197] ?? DecodeString(197, 3212 , 39); }

        /// <summary>
        /// One byte at 3251, so entry 199 starts at 3252.
        /// </summary>
        public static String GetString198() { return

        Cache[198] ?? DecodeString(198, 3251 , 1); }

        public static String GetString199() { return

        Cache[199] ?? DecodeString(199, 3252 , 43); }

        public static String GetString200() { return

        Cache[200] ?? DecodeString(200, 3295 , 37); }

        public static String GetString201() { return

        Cache[201] ?? DecodeString(201, 3332 , 28); }

        public static String GetString202() { return

        Cache[202] ?? DecodeString(202, 3360 , 30); }

        public static String GetString203() { return

        Cache[203] ?? DecodeString(203, 3390 , 29); }

        public static String GetString204() { return

        Cache[204] ?? DecodeString(204, 3419 , 36); }

        public static String GetString205() { return

        Cache[205] ?? DecodeString(205, 3455 , 42); }

        public static String GetString206() { return

        Cache[206] ?? DecodeString(206, 3497 , 33); }

        public static String GetString207() { return

        Cache[207] ?? DecodeString(207, 3530 , 28); }

        public static String GetString208() { return

        Cache[208] ?? DecodeString(208, 3558 , 7); }

        public static String GetString209() { return

        Cache[209] ?? DecodeString(209, 3565 , 13); }

        public static String GetString210() { return

        Cache[210] ?? DecodeString(210, 3578 , 21); }

        public static String GetString211() { return

        Cache[211] ?? DecodeString(211, 3599 , 25); }

        public static String GetString212() { return

        Cache[212] ?? DecodeString(212, 3624 , 14); }

        public static String GetString213() { return

        Cache[213] ?? DecodeString(213, 3638 , 30); }

        public static String GetString214() { return

        Cache[214] ?? DecodeString(214, 3668 , 28); }

        public static String GetString215() { return

        Cache[215] ?? DecodeString(215, 3696 , 43); }

        public static String GetString216() { return

        Cache[216] ?? DecodeString(216, 3739 , 11); }

        public static String GetString217() { return

        Cache[217] ?? DecodeString(217, 3750 , 58); }

        public static String GetString218() { return

        Cache[218] ?? DecodeString(218, 3808 , 24); }

        public static String GetString219() { return

        Cache[219] ?? DecodeString(219, 3832 , 25); }

        public static String GetString220() { return

        Cache[220] ?? DecodeString(220, 3857 , 22); }

        public static String GetString221() { return

        Cache[221] ?? DecodeString(221, 3879 , 21); }

        public static String GetString222() { return

        Cache[222] ?? DecodeString(222, 3900 , 26); }

        public static String GetString223() { return

        Cache[223] ?? DecodeString(223, 3926 , 9); }

        public static String GetString224() { return

        Cache[224] ?? DecodeString(224, 3935 , 27); }

        /// <summary>
        /// Ninety-four bytes from 3962 end at 4055, so entry 226 begins at 4056.
        /// </summary>
        public static String GetString225() { return

        Cache[225] ?? DecodeString(225, 3962 , 94); }

        public static String GetString226() { return

        Cache[226] ?? DecodeString(226, 4056 , 38); }

        public static String GetString227() { return

        Cache[227] ?? DecodeString(227, 4094 , 24); }

        public static String GetString228() { return

        Cache[228] ?? DecodeString(228, 4118 , 40); }

        public static String GetString229() { return

        Cache[229] ?? DecodeString(229, 4158 , 38); }

        public static String GetString230() { return

        Cache[230] ?? DecodeString(230, 4196 , 32); }

        public static String GetString231() { return

        Cache[231] ?? DecodeString(231, 4228 , 32); }

        public static String GetString232() { return

        Cache[232] ?? DecodeString(232, 4260 , 29); }

        public static String GetString233() { return

        Cache[233] ?? DecodeString(233, 4289 , 31); }

        public static String GetString234() { return

        Cache[234] ?? DecodeString(234, 4320 , 30); }

        public static String GetString235() { return

        Cache[235] ?? DecodeString(235, 4350 , 28); }

        public static String GetString236() { return

        Cache[236] ?? DecodeString(236, 4378 , 33); }

        public static String GetString237() { return

        Cache[237] ?? DecodeString(237, 4411 , 34); }

        public static String GetString238() { return

        Cache[238] ?? DecodeString(238, 4445 , 33); }

        public static String GetString239() { return

        Cache[239] ?? DecodeString(239, 4478 , 32); }

        /// <summary>
        /// Sixty-four bytes from 4510 give 4574, the offset of entry 241.
        /// </summary>
        public static String GetString240() { return

        Cache[240] ?? DecodeString(240, 4510 , 64); }

        public static String GetString241() { return

        Cache[241] ?? DecodeString(241, 4574 , 41); }

        public static String GetString242() { return

        Cache[242] ?? DecodeString(242, 4615 , 40); }

        public static String GetString243() { return

        Cache[243] ?? DecodeString(243, 4655 , 52); }

        public static String GetString244() { return

        Cache[244] ?? DecodeString(244, 4707 , 50); }

        public static String GetString245() { return

        Cache[245] ?? DecodeString(245, 4757 , 47); }

        public static String GetString246() { return

        Cache[246] ?? DecodeString(246, 4804 , 42); }

        public static String GetString247() { return

        Cache[247] ?? DecodeString(247, 4846 , 37); }

        public static String GetString248() { return

        Cache[248] ?? DecodeString(248, 4883 , 10); }

        public static String GetString249() { return

        Cache[249] ?? DecodeString(249, 4893 , 18); }

        /// <summary>
        /// Four bytes at 4911, so entry 251 begins at 4915.
        /// </summary>
        public static String GetString250() { return

        Cache[250] ?? DecodeString(250, 4911 , 4); }

        public static String GetString251() { return

        Cache[251] ?? DecodeString(251, 4915 , 11); }

        public static String GetString252() { return

        Cache[252] ?? DecodeString(252, 4926 , 10); }

        public static String GetString253() { return

        Cache[253] ?? DecodeString(253, 4936 , 27); }

        public static String GetString254() { return

        Cache[254] ?? DecodeString(254, 4963 , 32); }

        public static String GetString255() { return

        Cache[255] ?? DecodeString(255, 4995 , 29); }

        public static String GetString256() { return

        Cache[256] ?? DecodeString(256, 5024 , 34); }

        public static String GetString257() { return

        Cache[257] ?? DecodeString(257, 5058 , 37); }

        public static String GetString258() { return

        Cache[258] ?? DecodeString(258, 5095 , 30); }

        public static String GetString259() { return

        Cache[259] ?? DecodeString(259, 5125 , 30); }

        public static String GetString260() { return

        Cache[260] ?? DecodeString(260, 5155 , 46); }

        public static String GetString261() { return

        Cache[261] ?? DecodeString(261, 5201 , 42); }

        public static String GetString262() { return

        Cache[262] ?? DecodeString(262, 5243 , 28); }

        /// <summary>
        /// A one-byte entry at 5271, with entry 264 starting at 5272.
        /// </summary>
        public static String GetString263() { return

        Cache[263] ?? DecodeString(263, 5271 , 1); }

        public static String GetString264() { return

        Cache[264] ?? DecodeString(264, 5272 , 30); }

        /// <summary>
        /// Eighty-five bytes from 5302 reach 5387, the start of entry 266.
        /// </summary>
        public static String GetString265() { return

        Cache[265] ?? DecodeString(265, 5302 , 85); }

        public static String GetString266() { return

        Cache[266] ?? DecodeString(266, 5387 , 46); }

        public static String GetString267() { return

        Cache[267] ?? DecodeString(267, 5433 , 20); }

        public static String GetString268() { return

        Cache[268] ?? DecodeString(268, 5453 , 21); }

        public static String GetString269() { return

        Cache[269] ?? DecodeString(269, 5474 , 31); }

        public static String GetString270() { return

        Cache[270] ?? DecodeString(270, 5505 , 47); }

        public static String GetString271() { return

        Cache[271] ?? DecodeString(271, 5552 , 43); }

        public static String GetString272() { return

        Cache[272] ?? DecodeString(272, 5595 , 35); }

        public static String GetString273() { return

        Cache[273] ?? DecodeString(273, 5630 , 40); }

        public static String GetString274() { return

        Cache[274] ?? DecodeString(274, 5670 , 62); }

        public static String GetString275() { return

        Cache[275] ?? DecodeString(275, 5732 , 39); }

        public static String GetString276() { return

        Cache[276] ?? DecodeString(276, 5771 , 7); }

        /// <summary>
        /// At 99 bytes this is the longest entry in the table. 5778 plus 99 gives 5877, where entry
        /// 278 begins, so a bounds failure here would mean EncodedData is shorter than 5877 bytes.
        /// </summary>
        public static String GetString277() { return

        Cache[277] ?? DecodeString(277, 5778 , 99); }

        public static String GetString278() { return

        Cache[278] ?? DecodeString(278, 5877 , 12); }

        public static String GetString279() { return

        Cache[279] ?? DecodeString(279, 5889 , 26); }

        public static String GetString280() { return

        Cache[280] ?? DecodeString(280, 5915 , 11); }

        public static String GetString281() { return

        Cache[281] ?? DecodeString(281, 5926 , 15); }

        public static String GetString282() { return

        Cache[282] ?? DecodeString(282, 5941 , 28); }

        public static String GetString283() { return

        Cache[283] ?? DecodeString(283, 5969 , 22); }

        public static String GetString284() { return

        Cache[284] ?? DecodeString(284, 5991 , 19); }

        public static String GetString285() { return

        Cache[285] ?? DecodeString(285, 6010 , 35); }

        public static String GetString286() { return

        Cache[286] ?? DecodeString(286, 6045 , 20); }

        /// <summary>
        /// Three bytes at 6065, followed by entry 288 at 6068.
        /// </summary>
        public static String GetString287() { return

        Cache[287] ?? DecodeString(287, 6065 , 3); }

        public static String GetString288() { return

        Cache[288] ?? DecodeString(288, 6068 , 34); }

        public static String GetString289() { return

        Cache[289] ?? DecodeString(289, 6102 , 11); }

        public static String GetString290() { return

        Cache[290] ?? DecodeString(290, 6113 , 14); }

        public static String GetString291() { return

        Cache[291] ?? DecodeString(291, 6127 , 33); }

        public static String GetString292() { return

        Cache[292] ?? DecodeString(292, 6160 , 33); }

        public static String GetString293() { return

        Cache[293] ?? DecodeString(293, 6193 , 27); }

        public static String GetString294() { return

        Cache[294] ?? DecodeString(294, 6220 , 10); }

        public static String GetString295() { return

        Cache[295] ?? DecodeString(295, 6230 , 10); }

        /// <summary>
        /// Two bytes at 6240 decode to one or two characters, depending on whether they form a
        /// single UTF-8 sequence. Entry 297 starts at 6242.
        /// </summary>
        public static String GetString296() { return

        Cache[296] ?? DecodeString(296, 6240 , 2); }

        public static String GetString297() { return

        Cache[297] ?? DecodeString(297, 6242 , 8); }

        public static String GetString298() { return

        Cache[298] ?? DecodeString(298, 6250 , 3); }

        public static String GetString299() { return

        Cache[299] ?? DecodeString(299, 6253 , 10); }

        public static String GetString300() { return

        Cache[300] ?? DecodeString(300, 6263 , 14); }

        public static String GetString301() { return

        Cache[301] ?? DecodeString(301, 6277 , 7); }

        public static String GetString302() { return

        Cache[302] ?? DecodeString(302, 6284 , 11); }

        public static String GetString303() { return

        Cache[303] ?? DecodeString(303, 6295 , 8); }

        public static String GetString304() { return

        Cache[304] ?? DecodeString(304, 6303 , 19); }

        public static String GetString305() { return

        Cache[305] ?? DecodeString(305, 6322 , 16); }

        public static String GetString306() { return

        Cache[306] ?? DecodeString(306, 6338 , 7); }

        public static String GetString307() { return

        Cache[307] ?? DecodeString(307, 6345 , 9); }

        public static String GetString308() { return

        Cache[308] ?? DecodeString(308, 6354 , 8); }

        public static String GetString309() { return

        Cache[309] ?? DecodeString(309, 6362 , 14); }

        public static String GetString310() { return

        Cache[310] ?? DecodeString(310, 6376 , 8); }

        public static String GetString311() { return

        Cache[311] ?? DecodeString(311, 6384 , 6); }

        public static String GetString312() { return

        Cache[312] ?? DecodeString(312, 6390 , 7); }

        public static String GetString313() { return

        Cache[313] ?? DecodeString(313, 6397 , 13); }

        /// <summary>
        /// Three bytes at 6410, so entry 315 starts at 6413.
        /// </summary>
        public static String GetString314() { return

        Cache[314] ?? DecodeString(314, 6410 , 3); }

        public static String GetString315() { return

        Cache[315] ?? DecodeString(315, 6413 , 11); }

        public static String GetString316() { return

        Cache[316] ?? DecodeString(316, 6424 , 14); }

        public static String GetString317() { return

        Cache[317] ?? DecodeString(317, 6438 , 8); }

        public static String GetString318() { return

        Cache[318] ?? DecodeString(318, 6446 , 17); }

        public static String GetString319() { return

        Cache[319] ?? DecodeString(319, 6463 , 7); }

        public static String GetString320() { return

        Cache[320] ?? DecodeString(320, 6470 , 7); }

        public static String GetString321() { return

        Cache[321] ?? DecodeString(321, 6477 , 11); }

        public static String GetString322() { return

        Cache[322] ?? DecodeString(322, 6488 , 9); }

        public static String GetString323() { return

        Cache[323] ?? DecodeString(323, 6497 , 14); }

        public static String GetString324() { return

        Cache[324] ?? DecodeString(324, 6511 , 17); }

        public static String GetString325() { return

        Cache[325] ?? DecodeString(325, 6528 , 11); }

        public static String GetString326() { return

        Cache[326] ?? DecodeString(326, 6539 , 8); }

        public static String GetString327() { return

        Cache[327] ?? DecodeString(327, 6547 , 8); }

        public static String GetString328() { return

        Cache[328] ?? DecodeString(328, 6555 , 4); }

        public static String GetString329() { return

        Cache[329] ?? DecodeString(329, 6559 , 10); }

        public static String GetString330() { return

        Cache[330] ?? DecodeString(330, 6569 , 12); }

        public static String GetString331() { return

        Cache[331] ?? DecodeString(331, 6581 , 12); }

        public static String GetString332() { return

        Cache[332] ?? DecodeString(332, 6593 , 3); }

        public static String GetString333() { return

        Cache[333] ?? DecodeString(333, 6596 , 13); }

        public static String GetString334() { return

        Cache[334] ?? DecodeString(334, 6609 , 11); }

        public static String GetString335() { return

        Cache[335] ?? DecodeString(335, 6620 , 10); }

        public static String GetString336() { return

        Cache[336] ?? DecodeString(336, 6630 , 20); }

        public static String GetString337() { return

        Cache[337] ?? DecodeString(337, 6650 , 6); }

        public static String GetString338() { return

        Cache[338] ?? DecodeString(338, 6656 , 12); }

        public static String GetString339() { return

        Cache[339] ?? DecodeString(339, 6668 , 13); }

        public static String GetString340() { return

        Cache[340] ?? DecodeString(340, 6681 , 11); }

        public static String GetString341() { return

        Cache[341] ?? DecodeString(341, 6692 , 12); }

        /// <summary>
        /// Four bytes at 6704, so entry 343 begins at 6708.
        /// </summary>
        public static String GetString342() { return

        Cache[342] ?? DecodeString(342, 6704 , 4); }

        public static String GetString343() { return

        Cache[343] ?? DecodeString(343, 6708 , 9); }

        public static String GetString344() { return

        Cache[344] ?? DecodeString(344, 6717 , 17); }

        public static String GetString345() { return

        Cache[345] ?? DecodeString(345, 6734 , 3); }

        /// <summary>
        /// Entries 345 and 346 are both 3 bytes, at 6734 and 6737, and entry 347 starts at 6740.
        /// </summary>
        public static String GetString346() { return

        Cache[346] ?? DecodeString(346, 6737 , 3); }

        public static String GetString347() { return

        Cache[347] ?? DecodeString(347, 6740 , 11); }

        public static String GetString348() { return

        Cache[348] ?? DecodeString(348, 6751 , 6); }

        public static String GetString349() { return

        Cache[349] ?? DecodeString(349, 6757 , 11); }

        public static String GetString350() { return

        Cache[350] ?? DecodeString(350, 6768 , 13); }

        public static String GetString351() { return

        Cache[351] ?? DecodeString(351, 6781 , 7); }

        public static String GetString352() { return

        Cache[352] ?? DecodeString(352, 6788 , 15); }

        public static String GetString353() { return

        Cache[353] ?? DecodeString(353, 6803 , 7); }

        public static String GetString354() { return

        Cache[354] ?? DecodeString(354, 6810 , 18); }

        public static String GetString355() { return

        Cache[355] ?? DecodeString(355, 6828 , 7); }

        public static String GetString356() { return

        Cache[356] ?? DecodeString(356, 6835 , 6); }

        public static String GetString357() { return

        Cache[357] ?? DecodeString(357, 6841 , 6); }

        public static String GetString358() { return

        Cache[358] ?? DecodeString(358, 6847 , 17); }

        public static String GetString359() { return

        Cache[359] ?? DecodeString(359, 6864 , 15); }

        public static String GetString360() { return

        Cache[360] ?? DecodeString(360, 6879 , 13); }

        public static String GetString361() { return

        Cache[361] ?? DecodeString(361, 6892 , 15); }

        public static String GetString362() { return

        Cache[362] ?? DecodeString(362, 6907 , 6); }

        public static String GetString363() { return

        Cache[363] ?? DecodeString(363, 6913 , 22); }

        public static String GetString364() { return

        Cache[364] ?? DecodeString(364, 6935 , 18); }

        public static String GetString365() { return

        Cache[365] ?? DecodeString(365, 6953 , 20); }

        public static String GetString366() { return

        Cache[366] ?? DecodeString(366, 6973 , 15); }

        public static String GetString367() { return

        Cache[367] ?? DecodeString(367, 6988 , 15); }

        public static String GetString368() { return

        Cache[368] ?? DecodeString(368, 7003 , 19); }

        public static String GetString369() { return

        Cache[369] ?? DecodeString(369, 7022 , 14); }

        public static String GetString370() { return

        Cache[370] ?? DecodeString(370, 7036 , 24); }

        public static String GetString371() { return

        Cache[371] ?? DecodeString(371, 7060 , 14); }

        /// <summary>
        /// Six bytes from 7074 give 7080 for entry 373.
        /// </summary>
        public static String GetString372() { return

        Cache[372] ?? DecodeString(372, 7074 , 6); }

        public static String GetString373() { return

        Cache[373] ?? DecodeString(373, 7080 , 9); }

        public static String GetString374() { return

        Cache[374] ?? DecodeString(374, 7089 , 19); }

        public static String GetString375() { return

        Cache[375] ?? DecodeString(375, 7108 , 17); }

        public static String GetString376() { return

        Cache[376] ?? DecodeString(376, 7125 , 25); }

        public static String GetString377() { return

        Cache[377] ?? DecodeString(377, 7150 , 28); }

        public static String GetString378() { return

        Cache[378] ?? DecodeString(378, 7178 , 29); }

        public static String GetString379() { return

        Cache[379] ?? DecodeString(379, 7207 , 23); }

        public static String GetString380() { return

        Cache[380] ?? DecodeString(380, 7230 , 21); }

        public static String GetString381() { return

        Cache[381] ?? DecodeString(381, 7251 , 23); }

        public static String GetString382() { return

        Cache[382] ?? DecodeString(382, 7274 , 22); }

        public static String GetString383() { return

        Cache[383] ?? DecodeString(383, 7296 , 27); }

        public static String GetString384() { return

        Cache[384] ?? DecodeString(384, 7323 , 26); }

        public static String GetString385() { return

        Cache[385] ?? DecodeString(385, 7349 , 17); }

        public static String GetString386() { return

        Cache[386] ?? DecodeString(386, 7366 , 15); }

        public static String GetString387() { return

        Cache[387] ?? DecodeString(387, 7381 , 21); }

        public static String GetString388() { return

        Cache[388] ?? DecodeString(388, 7402 , 19); }

        public static String GetString389() { return

        Cache[389] ?? DecodeString(389, 7421 , 17); }

        public static String GetString390() { return

        Cache[390] ?? DecodeString(390, 7438 , 17); }

        public static String GetString391() { return

        Cache[391] ?? DecodeString(391, 7455 , 10); }

        public static String GetString392() { return

        Cache[392] ?? DecodeString(392, 7465 , 20); }

        public static String GetString393() { return

        Cache[393] ?? DecodeString(393, 7485 , 11); }

        public static String GetString394() { return

        Cache[394] ?? DecodeString(394, 7496 , 7); }

        public static String GetString395() { return

        Cache[395] ?? DecodeString(395, 7503 , 23); }

        public static String GetString396() { return

        Cache[396] ?? DecodeString(396, 7526 , 6); }

        public static String GetString397() { return

        Cache[397] ?? DecodeString(397, 7532 , 15); }

        public static String GetString398() { return

        Cache[398] ?? DecodeString(398, 7547 , 31); }

        public static String GetString399() { return

        Cache[399] ?? DecodeString(399, 7578 , 18); }

        public static String GetString400() { return

        Cache[400] ?? DecodeString(400, 7596 , 11); }

        public static String GetString401() { return

        Cache[401] ?? DecodeString(401, 7607 , 33); }

        /// <summary>
        /// Entries 402 and 403 are 7 bytes each, at 7640 and 7647, and entry 404 starts at 7654.
        /// </summary>
        public static String GetString402() { return

        Cache[402] ?? DecodeString(402, 7640 , 7); }

        public static String GetString403() { return

        Cache[403] ?? DecodeString(403, 7647 , 7); }

        public static String GetString404() { return

        Cache[404] ?? DecodeString(404, 7654 , 4); }

        public static String GetString405() { return

        Cache[405] ?? DecodeString(405, 7658 , 5); }

        public static String GetString406() { return

        Cache[406] ?? DecodeString(406, 7663 , 3); }

        /// <summary>
        /// Entry 407 is one byte at 7666 and entry 408 two bytes at 7667, so entry 409 begins at
        /// 7669.
        /// </summary>
        public static String GetString407() { return

        Cache[407] ?? DecodeString(407, 7666 , 1); }

        public static String GetString408() { return

        Cache[408] ?? DecodeString(408, 7667 , 2); }

        public static String GetString409() { return

        Cache[409] ?? DecodeString(409, 7669 , 3); }

        public static String GetString410() { return

        Cache[410] ?? DecodeString(410, 7672 , 6); }

        public static String GetString411() { return

        Cache[411] ?? DecodeString(411, 7678 , 3); }

        public static String GetString412() { return

        Cache[412] ?? DecodeString(412, 7681 , 9); }

        public static String GetString413() { return

        Cache[413] ?? DecodeString(413, 7690 , 8); }

        public static String GetString414() { return

        Cache[414] ?? DecodeString(414, 7698 , 4); }

        public static String GetString415() { return

        Cache[415] ?? DecodeString(415, 7702 , 10); }

        public static String GetString416() { return

        Cache[416] ?? DecodeString(416, 7712 , 4); }

        public static String GetString417() { return

        Cache[417] ?? DecodeString(417, 7716 , 15); }

        public static String GetString418() { return

        Cache[418] ?? DecodeString(418, 7731 , 5); }

        public static String GetString419() { return

        Cache[419] ?? DecodeString(419, 7736 , 4); }

        public static String GetString420() { return

        Cache[420] ?? DecodeString(420, 7740 , 5); }

        public static String GetString421() { return

        Cache[421] ?? DecodeString(421, 7745 , 8); }

        public static String GetString422() { return

        Cache[422] ?? DecodeString(422, 7753 , 9); }

        public static String GetString423() { return

        Cache[423] ?? DecodeString(423, 7762 , 31); }

        public static String GetString424() { return

        Cache[424] ?? DecodeString(424, 7793 , 30); }

        public static String GetString425() { return

        Cache[425] ?? DecodeString(425, 7823 , 38); }

        /// <summary>
        /// Fifty-two bytes from 7861 give 7913, the start of the 3-byte entry 427.
        /// </summary>
        public static String GetString426() { return

        Cache[426] ?? DecodeString(426, 7861 , 52); }

        public static String GetString427() { return

        Cache[427] ?? DecodeString(427, 7913 , 3); }

        public static String GetString428() { return

        Cache[428] ?? DecodeString(428, 7916 , 12); }

        /// <summary>
        /// Two bytes at 7928, so entry 430 begins at 7930.
        /// </summary>
        public static String GetString429() { return

        Cache[429] ?? DecodeString(429, 7928 , 2); }

        public static String GetString430() { return

        Cache[430] ?? DecodeString(430, 7930 , 48); }

        public static String GetString431() { return

        Cache[431] ?? DecodeString(431, 7978 , 51); }

        public static String GetString432() { return

        Cache[432] ?? DecodeString(432, 8029 , 47); }

        public static String GetString433() { return

        Cache[433] ?? DecodeString(433, 8076 , 38); }

        public static String GetString434() { return

        Cache[434] ?? DecodeString(434, 8114 , 48); }

        /// <summary>
        /// Three bytes at 8162, followed by the 44-byte entry 436 at 8165.
        /// </summary>
        public static String GetString435() { return

        Cache[435] ?? DecodeString(435, 8162 , 3); }

        public static String GetString436() { return

        Cache[436] ?? DecodeString(436, 8165 , 44); }

        public static String GetString437() { return

        Cache[437] ?? DecodeString(437, 8209 , 26); }

        public static String GetString438() { return

        Cache[438] ?? DecodeString(438, 8235 , 48); }

        public static String GetString439() { return

        Cache[439] ?? DecodeString(439, 8283 , 28); }

        public static String GetString440() { return

        Cache[440] ?? DecodeString(440, 8311 , 48); }

        public static String GetString441() { return

        Cache[441] ?? DecodeString(441, 8359 , 35); }

        public static String GetString442() { return

        Cache[442] ?? DecodeString(442, 8394 , 4); }

        public static String GetString443() { return

        Cache[443] ?? DecodeString(443, 8398 , 6); }

        public static String GetString444() { return

        Cache[444] ?? DecodeString(444, 8404 , 3); }

        public static String GetString445() { return

        Cache[445] ?? DecodeString(445, 8407 , 26); }

        public static String GetString446() { return

        Cache[446] ?? DecodeString(446, 8433 , 48); }

        public static String GetString447() { return

        Cache[447] ?? DecodeString(447, 8481 , 3); }

        public static String GetString448() { return

        Cache[448] ?? DecodeString(448, 8484 , 41); }

        public static String GetString449() { return

        Cache[449] ?? DecodeString(449, 8525 , 42); }

        public static String GetString450() { return

        Cache[450] ?? DecodeString(450, 8567 , 62); }

        /// <summary>
        /// Two bytes at 8629; entry 452 begins at 8631.
        /// </summary>
        public static String GetString451() { return

        Cache[451] ?? DecodeString(451, 8629 , 2); }

        public static String GetString452() { return

        Cache[452] ?? DecodeString(452, 8631 , 58); }

        public static String GetString453() { return

        Cache[453] ?? DecodeString(453, 8689 , 49); }

        /// <summary>
        /// Ninety-one bytes from 8738 end at 8828, so entry 455 starts at 8829.
        /// </summary>
        public static String GetString454() { return

        Cache[454] ?? DecodeString(454, 8738 , 91); }

        public static String GetString455() { return

        Cache[455] ?? DecodeString(455, 8829 , 75); }

        public static String GetString456() { return

        Cache[456] ?? DecodeString(456, 8904 , 67); }

        /// <summary>
        /// Seventy-five bytes from 8971 give 9046, the start of entry 458.
        /// </summary>
        public static String GetString457() { return

        Cache[457] ?? DecodeString(457, 8971 , 75); }

        /// <summary>
        /// Forty bytes from 9046 give 9086, where the final entry begins.
        /// </summary>
        public static String GetString458() { return

        Cache[458] ?? DecodeString(458, 9046 , 40); }

        /// <summary>
        /// The last entry takes bytes 9086 to 9113, which sets the minimum EncodedData length at
        /// 9114, and slot 459 sets the minimum Cache length at 460. An entry added after this one
        /// would start at offset 9114 and use slot 460, so both arrays would have to grow to match.
        /// </summary>
        public static String GetString459() { return

        Cache[459] ?? DecodeString(459, 9086 , 28); }
    }
}
