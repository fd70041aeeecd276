/*
 * Returns the interface texts numbered 460 to 925, one public static accessor per id, each
 * answering from the shared Cache slot for that id or else from DecodeString. Every accessor uses
 * the same number three times: in its name, as the Cache index and as DecodeString's first
 * argument. The two other arguments locate the text in the packed storage: a start offset and a
 * length. The spans are laid end to end, with each start equal to the previous start plus the
 * previous length, so this block covers 9960 units in one unbroken run from 9114 up to 19074.
 * There is no state here besides Cache, and no call needs another to run first.
 */
namespace App.Text
{
	internal partial class StringTable
	{
        /// <summary>
        /// Cache[460] is read once. A non-null value is returned as it is and DecodeString is not
        /// called. Only a null slot leads to DecodeString(460, 9114, 32), whose result is passed
        /// straight back to the caller. Whether a later call finds slot 460 filled therefore
        /// depends on what DecodeString does with the slot, not on this line. 9114 is the lowest
        /// start in the block, so every other start here is measured onward from it.
        /// </summary>
        public static string GetText460() => Cache[460] ?? DecodeString(460, 9114, 32);
/// <summary>
/// The start 9146 follows from the entry above: 460 begins at 9114 and spans 32, and 9114 + 32 =
/// 9146. Any start in this run can be checked by hand the same way, by adding the previous entry's
/// start and length.
/// </summary>
public static string GetText461() => Cache[461] ?? DecodeString(461, 9146, 75);
/// <summary>
/// 461's span of 75 gives 9146 + 75 = 9221 here. Lengths vary freely from entry to entry, and only
/// their running sum fixes where each later entry begins.
/// </summary>
public static string GetText462() => Cache[462] ?? DecodeString(462, 9221, 73);
/// <summary>
/// Changing a length such as this 70 would shift every later start in the run by the same
/// difference. Otherwise neighbouring entries would read overlapping units or leave units skipped.
/// With 70 kept, 9294 + 70 = 9364, which is exactly where 464 begins.
/// </summary>
public static string GetText463() => Cache[463] ?? DecodeString(463, 9294, 70);
/// <summary>
/// A short span sits right after three long ones. 464 takes 8 units from 9364, so 465 starts at
/// 9372.
/// </summary>
public static string GetText464() => Cache[464] ?? DecodeString(464, 9364, 8);
public static string GetText465() => Cache[465] ?? DecodeString(465, 9372, 15);
public static string GetText466() => Cache[466] ?? DecodeString(466, 9387, 39);
public static string GetText467() => Cache[467] ?? DecodeString(467, 9426, 47);
public static string GetText468() => Cache[468] ?? DecodeString(468, 9473, 25);
public static string GetText469() => Cache[469] ?? DecodeString(469, 9498, 38);
public static string GetText470() => Cache[470] ?? DecodeString(470, 9536, 20);
public static string GetText471() => Cache[471] ?? DecodeString(471, 9556, 12);
public static string GetText472() => Cache[472] ?? DecodeString(472, 9568, 19);
/// <summary>
/// This is part of a stretch of mostly short entries, roughly 5 to 15 units each, from 473 to 497.
/// Here 9587 + 7 = 9594 gives 474's start.
/// </summary>
public static string GetText473() => Cache[473] ?? DecodeString(473, 9587, 7);
public static string GetText474() => Cache[474] ?? DecodeString(474, 9594, 8);
public static string GetText475() => Cache[475] ?? DecodeString(475, 9602, 6);
/// <summary>
/// At 5 units this is the shortest span so far in the block: it runs from 9608 up to 9613, where
/// 477 starts.
/// </summary>
public static string GetText476() => Cache[476] ?? DecodeString(476, 9608, 5);
public static string GetText477() => Cache[477] ?? DecodeString(477, 9613, 8);
public static string GetText478() => Cache[478] ?? DecodeString(478, 9621, 13);
public static string GetText479() => Cache[479] ?? DecodeString(479, 9634, 6);
public static string GetText480() => Cache[480] ?? DecodeString(480, 9640, 7);
public static string GetText481() => Cache[481] ?? DecodeString(481, 9647, 13);
public static string GetText482() => Cache[482] ?? DecodeString(482, 9660, 6);
public static string GetText483() => Cache[483] ?? DecodeString(483, 9666, 14);
public static string GetText484() => Cache[484] ?? DecodeString(484, 9680, 9);
public static string GetText485() => Cache[485] ?? DecodeString(485, 9689, 7);
public static string GetText486() => Cache[486] ?? DecodeString(486, 9696, 5);
public static string GetText487() => Cache[487] ?? DecodeString(487, 9701, 6);
public static string GetText488() => Cache[488] ?? DecodeString(488, 9707, 5);
public static string GetText489() => Cache[489] ?? DecodeString(489, 9712, 7);
public static string GetText490() => Cache[490] ?? DecodeString(490, 9719, 8);
public static string GetText491() => Cache[491] ?? DecodeString(491, 9727, 5);
public static string GetText492() => Cache[492] ?? DecodeString(492, 9732, 11);
public static string GetText493() => Cache[493] ?? DecodeString(493, 9743, 12);
public static string GetText494() => Cache[494] ?? DecodeString(494, 9755, 6);
public static string GetText495() => Cache[495] ?? DecodeString(495, 9761, 15);
public static string GetText496() => Cache[496] ?? DecodeString(496, 9776, 12);
public static string GetText497() => Cache[497] ?? DecodeString(497, 9788, 13);
/// <summary>
/// 498 is a longer entry amid the short ones. 9801 + 29 = 9830, the start passed by 499.
/// </summary>
public static string GetText498() => Cache[498] ?? DecodeString(498, 9801, 29);
public static string GetText499() => Cache[499] ?? DecodeString(499, 9830, 7);
public static string GetText500() => Cache[500] ?? DecodeString(500, 9837, 6);
public static string GetText501() => Cache[501] ?? DecodeString(501, 9843, 9);
public static string GetText502() => Cache[502] ?? DecodeString(502, 9852, 16);
public static string GetText503() => Cache[503] ?? DecodeString(503, 9868, 20);
public static string GetText504() => Cache[504] ?? DecodeString(504, 9888, 9);
public static string GetText505() => Cache[505] ?? DecodeString(505, 9897, 7);
public static string GetText506() => Cache[506] ?? DecodeString(506, 9904, 7);
public static string GetText507() => Cache[507] ?? DecodeString(507, 9911, 6);
public static string GetText508() => Cache[508] ?? DecodeString(508, 9917, 15);
public static string GetText509() => Cache[509] ?? DecodeString(509, 9932, 15);
public static string GetText510() => Cache[510] ?? DecodeString(510, 9947, 21);
/// <summary>
/// 9968 + 43 = 10011, so from the next entry on the starts have five digits. The offsets are plain
/// int literals, and the accessor's shape is the same whatever their size.
/// </summary>
public static string GetText511() => Cache[511] ?? DecodeString(511, 9968, 43);
/// <summary>
/// 10011 is the first five-digit start. It equals 511's start of 9968 plus that entry's 43 units.
/// </summary>
public static string GetText512() => Cache[512] ?? DecodeString(512, 10011, 10);
public static string GetText513() => Cache[513] ?? DecodeString(513, 10021, 7);
public static string GetText514() => Cache[514] ?? DecodeString(514, 10028, 11);
public static string GetText515() => Cache[515] ?? DecodeString(515, 10039, 10);
public static string GetText516() => Cache[516] ?? DecodeString(516, 10049, 18);
/// <summary>
/// At 82 units, 517 is the longest span up to this point. 10067 + 82 = 10149 gives 518's start.
/// </summary>
public static string GetText517() => Cache[517] ?? DecodeString(517, 10067, 82);
public static string GetText518() => Cache[518] ?? DecodeString(518, 10149, 13);
public static string GetText519() => Cache[519] ?? DecodeString(519, 10162, 16);
public static string GetText520() => Cache[520] ?? DecodeString(520, 10178, 7);
public static string GetText521() => Cache[521] ?? DecodeString(521, 10185, 8);
public static string GetText522() => Cache[522] ?? DecodeString(522, 10193, 7);
public static string GetText523() => Cache[523] ?? DecodeString(523, 10200, 8);
public static string GetText524() => Cache[524] ?? DecodeString(524, 10208, 6);
public static string GetText525() => Cache[525] ?? DecodeString(525, 10214, 16);
public static string GetText526() => Cache[526] ?? DecodeString(526, 10230, 8);
public static string GetText527() => Cache[527] ?? DecodeString(527, 10238, 17);
/// <summary>
/// 528 and 529 have the same length, 24, but read different spans: 10255 to 10279 and 10279 to
/// 10303. Equal lengths say nothing about equal content.
/// </summary>
public static string GetText528() => Cache[528] ?? DecodeString(528, 10255, 24);
/// <summary>
/// 529's start, 10279, is 528's start plus 24. Its own 24 units end at 10303, where 530 begins.
/// </summary>
public static string GetText529() => Cache[529] ?? DecodeString(529, 10279, 24);
/// <summary>
/// The Cache index 530 and the first argument 530 must stay equal. If only one were edited, the
/// accessor would check one slot and pass a different id to DecodeString, so its result would not
/// be tied to the slot it reads.
/// </summary>
public static string GetText530() => Cache[530] ?? DecodeString(530, 10303, 27);
public static string GetText531() => Cache[531] ?? DecodeString(531, 10330, 19);
public static string GetText532() => Cache[532] ?? DecodeString(532, 10349, 27);
public static string GetText533() => Cache[533] ?? DecodeString(533, 10376, 23);
public static string GetText534() => Cache[534] ?? DecodeString(534, 10399, 36);
public static string GetText535() => Cache[535] ?? DecodeString(535, 10435, 21);
public static string GetText536() => Cache[536] ?? DecodeString(536, 10456, 42);
public static string GetText537() => Cache[537] ?? DecodeString(537, 10498, 32);
public static string GetText538() => Cache[538] ?? DecodeString(538, 10530, 19);
public static string GetText539() => Cache[539] ?? DecodeString(539, 10549, 30);
public static string GetText540() => Cache[540] ?? DecodeString(540, 10579, 15);
public static string GetText541() => Cache[541] ?? DecodeString(541, 10594, 38);
public static string GetText542() => Cache[542] ?? DecodeString(542, 10632, 19);
public static string GetText543() => Cache[543] ?? DecodeString(543, 10651, 20);
public static string GetText544() => Cache[544] ?? DecodeString(544, 10671, 19);
public static string GetText545() => Cache[545] ?? DecodeString(545, 10690, 16);
public static string GetText546() => Cache[546] ?? DecodeString(546, 10706, 17);
public static string GetText547() => Cache[547] ?? DecodeString(547, 10723, 16);
public static string GetText548() => Cache[548] ?? DecodeString(548, 10739, 11);
public static string GetText549() => Cache[549] ?? DecodeString(549, 10750, 12);
public static string GetText550() => Cache[550] ?? DecodeString(550, 10762, 11);
/// <summary>
/// 551 spans 20 from 10773, ending at 10793. 552 then adds 21 more, reaching 10814.
/// </summary>
public static string GetText551() => Cache[551] ?? DecodeString(551, 10773, 20);
public static string GetText552() => Cache[552] ?? DecodeString(552, 10793, 21);
public static string GetText553() => Cache[553] ?? DecodeString(553, 10814, 9);
public static string GetText554() => Cache[554] ?? DecodeString(554, 10823, 6);
public static string GetText555() => Cache[555] ?? DecodeString(555, 10829, 13);
public static string GetText556() => Cache[556] ?? DecodeString(556, 10842, 13);
public static string GetText557() => Cache[557] ?? DecodeString(557, 10855, 10);
public static string GetText558() => Cache[558] ?? DecodeString(558, 10865, 13);
public static string GetText559() => Cache[559] ?? DecodeString(559, 10878, 15);
public static string GetText560() => Cache[560] ?? DecodeString(560, 10893, 13);
public static string GetText561() => Cache[561] ?? DecodeString(561, 10906, 12);
public static string GetText562() => Cache[562] ?? DecodeString(562, 10918, 13);
public static string GetText563() => Cache[563] ?? DecodeString(563, 10931, 10);
public static string GetText564() => Cache[564] ?? DecodeString(564, 10941, 13);
public static string GetText565() => Cache[565] ?? DecodeString(565, 10954, 16);
public static string GetText566() => Cache[566] ?? DecodeString(566, 10970, 16);
public static string GetText567() => Cache[567] ?? DecodeString(567, 10986, 30);
public static string GetText568() => Cache[568] ?? DecodeString(568, 11016, 18);
public static string GetText569() => Cache[569] ?? DecodeString(569, 11034, 18);
public static string GetText570() => Cache[570] ?? DecodeString(570, 11052, 19);
public static string GetText571() => Cache[571] ?? DecodeString(571, 11071, 31);
/// <summary>
/// 572 is one of a group of medium-length entries, 30 to 45 units, around 567 to 576. 11102 + 37 =
/// 11139 for 573.
/// </summary>
public static string GetText572() => Cache[572] ?? DecodeString(572, 11102, 37);
public static string GetText573() => Cache[573] ?? DecodeString(573, 11139, 43);
public static string GetText574() => Cache[574] ?? DecodeString(574, 11182, 19);
public static string GetText575() => Cache[575] ?? DecodeString(575, 11201, 34);
public static string GetText576() => Cache[576] ?? DecodeString(576, 11235, 42);
public static string GetText577() => Cache[577] ?? DecodeString(577, 11277, 10);
public static string GetText578() => Cache[578] ?? DecodeString(578, 11287, 28);
public static string GetText579() => Cache[579] ?? DecodeString(579, 11315, 24);
public static string GetText580() => Cache[580] ?? DecodeString(580, 11339, 29);
public static string GetText581() => Cache[581] ?? DecodeString(581, 11368, 35);
public static string GetText582() => Cache[582] ?? DecodeString(582, 11403, 19);
public static string GetText583() => Cache[583] ?? DecodeString(583, 11422, 25);
public static string GetText584() => Cache[584] ?? DecodeString(584, 11447, 27);
public static string GetText585() => Cache[585] ?? DecodeString(585, 11474, 25);
public static string GetText586() => Cache[586] ?? DecodeString(586, 11499, 28);
public static string GetText587() => Cache[587] ?? DecodeString(587, 11527, 36);
public static string GetText588() => Cache[588] ?? DecodeString(588, 11563, 26);
public static string GetText589() => Cache[589] ?? DecodeString(589, 11589, 22);
public static string GetText590() => Cache[590] ?? DecodeString(590, 11611, 22);
/// <summary>
/// A 5-unit entry sits between spans of 22 and 33. 11633 + 5 = 11638, where 592 starts.
/// </summary>
public static string GetText591() => Cache[591] ?? DecodeString(591, 11633, 5);
public static string GetText592() => Cache[592] ?? DecodeString(592, 11638, 33);
public static string GetText593() => Cache[593] ?? DecodeString(593, 11671, 32);
public static string GetText594() => Cache[594] ?? DecodeString(594, 11703, 17);
public static string GetText595() => Cache[595] ?? DecodeString(595, 11720, 9);
public static string GetText596() => Cache[596] ?? DecodeString(596, 11729, 16);
public static string GetText597() => Cache[597] ?? DecodeString(597, 11745, 8);
public static string GetText598() => Cache[598] ?? DecodeString(598, 11753, 7);
public static string GetText599() => Cache[599] ?? DecodeString(599, 11760, 13);
public static string GetText600() => Cache[600] ?? DecodeString(600, 11773, 7);
public static string GetText601() => Cache[601] ?? DecodeString(601, 11780, 11);
public static string GetText602() => Cache[602] ?? DecodeString(602, 11791, 12);
public static string GetText603() => Cache[603] ?? DecodeString(603, 11803, 14);
public static string GetText604() => Cache[604] ?? DecodeString(604, 11817, 14);
public static string GetText605() => Cache[605] ?? DecodeString(605, 11831, 31);
public static string GetText606() => Cache[606] ?? DecodeString(606, 11862, 12);
public static string GetText607() => Cache[607] ?? DecodeString(607, 11874, 15);
public static string GetText608() => Cache[608] ?? DecodeString(608, 11889, 14);
public static string GetText609() => Cache[609] ?? DecodeString(609, 11903, 16);
public static string GetText610() => Cache[610] ?? DecodeString(610, 11919, 13);
public static string GetText611() => Cache[611] ?? DecodeString(611, 11932, 17);
public static string GetText612() => Cache[612] ?? DecodeString(612, 11949, 10);
public static string GetText613() => Cache[613] ?? DecodeString(613, 11959, 7);
public static string GetText614() => Cache[614] ?? DecodeString(614, 11966, 13);
public static string GetText615() => Cache[615] ?? DecodeString(615, 11979, 9);
public static string GetText616() => Cache[616] ?? DecodeString(616, 11988, 13);
public static string GetText617() => Cache[617] ?? DecodeString(617, 12001, 13);
public static string GetText618() => Cache[618] ?? DecodeString(618, 12014, 14);
public static string GetText619() => Cache[619] ?? DecodeString(619, 12028, 18);
public static string GetText620() => Cache[620] ?? DecodeString(620, 12046, 19);
public static string GetText621() => Cache[621] ?? DecodeString(621, 12065, 18);
public static string GetText622() => Cache[622] ?? DecodeString(622, 12083, 19);
/// <summary>
/// 623 to 626 grow in length from 32 to 33, 34 and then 36 units. The starts climb from 12102 to
/// 12134, 12167 and 12201, and the run ends at 12237.
/// </summary>
public static string GetText623() => Cache[623] ?? DecodeString(623, 12102, 32);
public static string GetText624() => Cache[624] ?? DecodeString(624, 12134, 33);
public static string GetText625() => Cache[625] ?? DecodeString(625, 12167, 34);
public static string GetText626() => Cache[626] ?? DecodeString(626, 12201, 36);
public static string GetText627() => Cache[627] ?? DecodeString(627, 12237, 11);
public static string GetText628() => Cache[628] ?? DecodeString(628, 12248, 10);
public static string GetText629() => Cache[629] ?? DecodeString(629, 12258, 11);
public static string GetText630() => Cache[630] ?? DecodeString(630, 12269, 9);
public static string GetText631() => Cache[631] ?? DecodeString(631, 12278, 7);
public static string GetText632() => Cache[632] ?? DecodeString(632, 12285, 16);
public static string GetText633() => Cache[633] ?? DecodeString(633, 12301, 12);
/// <summary>
/// 634 takes 47 units from 12313, so 635 starts at 12360. Longer entries become more common from
/// here to 651.
/// </summary>
public static string GetText634() => Cache[634] ?? DecodeString(634, 12313, 47);
public static string GetText635() => Cache[635] ?? DecodeString(635, 12360, 37);
public static string GetText636() => Cache[636] ?? DecodeString(636, 12397, 40);
public static string GetText637() => Cache[637] ?? DecodeString(637, 12437, 33);
public static string GetText638() => Cache[638] ?? DecodeString(638, 12470, 19);
public static string GetText639() => Cache[639] ?? DecodeString(639, 12489, 38);
public static string GetText640() => Cache[640] ?? DecodeString(640, 12527, 46);
public static string GetText641() => Cache[641] ?? DecodeString(641, 12573, 8);
public static string GetText642() => Cache[642] ?? DecodeString(642, 12581, 17);
/// <summary>
/// 643 spans 93 units. 12598 + 93 = 12691 is 644's start.
/// </summary>
public static string GetText643() => Cache[643] ?? DecodeString(643, 12598, 93);
public static string GetText644() => Cache[644] ?? DecodeString(644, 12691, 53);
public static string GetText645() => Cache[645] ?? DecodeString(645, 12744, 57);
/// <summary>
/// 646 has the same 93-unit length as 643 but starts at 12801 and ends at 12894. The matching
/// length is incidental, and each entry reads its own span.
/// </summary>
public static string GetText646() => Cache[646] ?? DecodeString(646, 12801, 93);
/// <summary>
/// 647 takes 5 units from 12894, so 648 starts at 12899.
/// </summary>
public static string GetText647() => Cache[647] ?? DecodeString(647, 12894, 5);
public static string GetText648() => Cache[648] ?? DecodeString(648, 12899, 55);
public static string GetText649() => Cache[649] ?? DecodeString(649, 12954, 41);
/// <summary>
/// 180 units is the longest span in the whole block. 12995 + 180 = 13175, which is why 651 starts
/// there.
/// </summary>
public static string GetText650() => Cache[650] ?? DecodeString(650, 12995, 180);
/// <summary>
/// 651 spans 107 units from 13175, ending at 13282. That is the start of 652, one of a few short
/// entries that follow.
/// </summary>
public static string GetText651() => Cache[651] ?? DecodeString(651, 13175, 107);
public static string GetText652() => Cache[652] ?? DecodeString(652, 13282, 10);
public static string GetText653() => Cache[653] ?? DecodeString(653, 13292, 15);
public static string GetText654() => Cache[654] ?? DecodeString(654, 13307, 14);
/// <summary>
/// 655 takes 4 units, and 13321 + 4 = 13325. That start is where a run of single-unit entries
/// begins.
/// </summary>
public static string GetText655() => Cache[655] ?? DecodeString(655, 13321, 4);
/// <summary>
/// 656 to 659 each span exactly one unit, at 13325, 13326, 13327 and 13328. A length of 1 still
/// makes a separate Cache slot and a separate call to DecodeString.
/// </summary>
public static string GetText656() => Cache[656] ?? DecodeString(656, 13325, 1);
public static string GetText657() => Cache[657] ?? DecodeString(657, 13326, 1);
public static string GetText658() => Cache[658] ?? DecodeString(658, 13327, 1);
public static string GetText659() => Cache[659] ?? DecodeString(659, 13328, 1);
/// <summary>
/// 660's start of 13329 equals 13325 plus the four single units of 656 to 659.
/// </summary>
public static string GetText660() => Cache[660] ?? DecodeString(660, 13329, 7);
public static string GetText661() => Cache[661] ?? DecodeString(661, 13336, 43);
public static string GetText662() => Cache[662] ?? DecodeString(662, 13379, 30);
public static string GetText663() => Cache[663] ?? DecodeString(663, 13409, 27);
public static string GetText664() => Cache[664] ?? DecodeString(664, 13436, 19);
public static string GetText665() => Cache[665] ?? DecodeString(665, 13455, 21);
public static string GetText666() => Cache[666] ?? DecodeString(666, 13476, 20);
public static string GetText667() => Cache[667] ?? DecodeString(667, 13496, 16);
/// <summary>
/// 668 spans 3 units, from 13512 to 13515.
/// </summary>
public static string GetText668() => Cache[668] ?? DecodeString(668, 13512, 3);
public static string GetText669() => Cache[669] ?? DecodeString(669, 13515, 15);
public static string GetText670() => Cache[670] ?? DecodeString(670, 13530, 17);
public static string GetText671() => Cache[671] ?? DecodeString(671, 13547, 20);
public static string GetText672() => Cache[672] ?? DecodeString(672, 13567, 17);
public static string GetText673() => Cache[673] ?? DecodeString(673, 13584, 5);
public static string GetText674() => Cache[674] ?? DecodeString(674, 13589, 16);
public static string GetText675() => Cache[675] ?? DecodeString(675, 13605, 34);
public static string GetText676() => Cache[676] ?? DecodeString(676, 13639, 12);
public static string GetText677() => Cache[677] ?? DecodeString(677, 13651, 31);
public static string GetText678() => Cache[678] ?? DecodeString(678, 13682, 9);
public static string GetText679() => Cache[679] ?? DecodeString(679, 13691, 18);
public static string GetText680() => Cache[680] ?? DecodeString(680, 13709, 13);
public static string GetText681() => Cache[681] ?? DecodeString(681, 13722, 56);
public static string GetText682() => Cache[682] ?? DecodeString(682, 13778, 12);
public static string GetText683() => Cache[683] ?? DecodeString(683, 13790, 6);
public static string GetText684() => Cache[684] ?? DecodeString(684, 13796, 9);
public static string GetText685() => Cache[685] ?? DecodeString(685, 13805, 9);
public static string GetText686() => Cache[686] ?? DecodeString(686, 13814, 12);
public static string GetText687() => Cache[687] ?? DecodeString(687, 13826, 24);
public static string GetText688() => Cache[688] ?? DecodeString(688, 13850, 6);
public static string GetText689() => Cache[689] ?? DecodeString(689, 13856, 6);
public static string GetText690() => Cache[690] ?? DecodeString(690, 13862, 9);
public static string GetText691() => Cache[691] ?? DecodeString(691, 13871, 12);
public static string GetText692() => Cache[692] ?? DecodeString(692, 13883, 16);
/// <summary>
/// 693 spans 113 units. 13899 + 113 = 14012, where 694 begins.
/// </summary>
public static string GetText693() => Cache[693] ?? DecodeString(693, 13899, 113);
public static string GetText694() => Cache[694] ?? DecodeString(694, 14012, 19);
public static string GetText695() => Cache[695] ?? DecodeString(695, 14031, 19);
public static string GetText696() => Cache[696] ?? DecodeString(696, 14050, 8);
public static string GetText697() => Cache[697] ?? DecodeString(697, 14058, 14);
public static string GetText698() => Cache[698] ?? DecodeString(698, 14072, 16);
public static string GetText699() => Cache[699] ?? DecodeString(699, 14088, 14);
public static string GetText700() => Cache[700] ?? DecodeString(700, 14102, 15);
public static string GetText701() => Cache[701] ?? DecodeString(701, 14117, 24);
public static string GetText702() => Cache[702] ?? DecodeString(702, 14141, 9);
public static string GetText703() => Cache[703] ?? DecodeString(703, 14150, 24);
public static string GetText704() => Cache[704] ?? DecodeString(704, 14174, 17);
public static string GetText705() => Cache[705] ?? DecodeString(705, 14191, 19);
public static string GetText706() => Cache[706] ?? DecodeString(706, 14210, 18);
public static string GetText707() => Cache[707] ?? DecodeString(707, 14228, 9);
public static string GetText708() => Cache[708] ?? DecodeString(708, 14237, 16);
public static string GetText709() => Cache[709] ?? DecodeString(709, 14253, 24);
public static string GetText710() => Cache[710] ?? DecodeString(710, 14277, 15);
public static string GetText711() => Cache[711] ?? DecodeString(711, 14292, 18);
public static string GetText712() => Cache[712] ?? DecodeString(712, 14310, 12);
public static string GetText713() => Cache[713] ?? DecodeString(713, 14322, 35);
/// <summary>
/// At 118 units this is the second-longest span in the block after 650. 14357 + 118 = 14475 gives
/// 715's start.
/// </summary>
public static string GetText714() => Cache[714] ?? DecodeString(714, 14357, 118);
public static string GetText715() => Cache[715] ?? DecodeString(715, 14475, 8);
public static string GetText716() => Cache[716] ?? DecodeString(716, 14483, 13);
public static string GetText717() => Cache[717] ?? DecodeString(717, 14496, 18);
public static string GetText718() => Cache[718] ?? DecodeString(718, 14514, 7);
public static string GetText719() => Cache[719] ?? DecodeString(719, 14521, 13);
public static string GetText720() => Cache[720] ?? DecodeString(720, 14534, 12);
public static string GetText721() => Cache[721] ?? DecodeString(721, 14546, 10);
public static string GetText722() => Cache[722] ?? DecodeString(722, 14556, 6);
public static string GetText723() => Cache[723] ?? DecodeString(723, 14562, 9);
public static string GetText724() => Cache[724] ?? DecodeString(724, 14571, 13);
public static string GetText725() => Cache[725] ?? DecodeString(725, 14584, 17);
public static string GetText726() => Cache[726] ?? DecodeString(726, 14601, 13);
public static string GetText727() => Cache[727] ?? DecodeString(727, 14614, 11);
public static string GetText728() => Cache[728] ?? DecodeString(728, 14625, 14);
public static string GetText729() => Cache[729] ?? DecodeString(729, 14639, 11);
public static string GetText730() => Cache[730] ?? DecodeString(730, 14650, 20);
public static string GetText731() => Cache[731] ?? DecodeString(731, 14670, 19);
public static string GetText732() => Cache[732] ?? DecodeString(732, 14689, 23);
public static string GetText733() => Cache[733] ?? DecodeString(733, 14712, 17);
public static string GetText734() => Cache[734] ?? DecodeString(734, 14729, 17);
public static string GetText735() => Cache[735] ?? DecodeString(735, 14746, 12);
public static string GetText736() => Cache[736] ?? DecodeString(736, 14758, 24);
public static string GetText737() => Cache[737] ?? DecodeString(737, 14782, 12);
public static string GetText738() => Cache[738] ?? DecodeString(738, 14794, 10);
public static string GetText739() => Cache[739] ?? DecodeString(739, 14804, 5);
public static string GetText740() => Cache[740] ?? DecodeString(740, 14809, 11);
public static string GetText741() => Cache[741] ?? DecodeString(741, 14820, 19);
public static string GetText742() => Cache[742] ?? DecodeString(742, 14839, 13);
public static string GetText743() => Cache[743] ?? DecodeString(743, 14852, 6);
public static string GetText744() => Cache[744] ?? DecodeString(744, 14858, 15);
public static string GetText745() => Cache[745] ?? DecodeString(745, 14873, 19);
public static string GetText746() => Cache[746] ?? DecodeString(746, 14892, 14);
public static string GetText747() => Cache[747] ?? DecodeString(747, 14906, 19);
public static string GetText748() => Cache[748] ?? DecodeString(748, 14925, 16);
public static string GetText749() => Cache[749] ?? DecodeString(749, 14941, 22);
/// <summary>
/// 750 spans 57 units from 14963. 14963 + 57 = 15020 is 751's start.
/// </summary>
public static string GetText750() => Cache[750] ?? DecodeString(750, 14963, 57);
public static string GetText751() => Cache[751] ?? DecodeString(751, 15020, 33);
public static string GetText752() => Cache[752] ?? DecodeString(752, 15053, 26);
public static string GetText753() => Cache[753] ?? DecodeString(753, 15079, 6);
public static string GetText754() => Cache[754] ?? DecodeString(754, 15085, 15);
public static string GetText755() => Cache[755] ?? DecodeString(755, 15100, 19);
public static string GetText756() => Cache[756] ?? DecodeString(756, 15119, 15);
public static string GetText757() => Cache[757] ?? DecodeString(757, 15134, 18);
public static string GetText758() => Cache[758] ?? DecodeString(758, 15152, 58);
public static string GetText759() => Cache[759] ?? DecodeString(759, 15210, 86);
public static string GetText760() => Cache[760] ?? DecodeString(760, 15296, 21);
public static string GetText761() => Cache[761] ?? DecodeString(761, 15317, 9);
public static string GetText762() => Cache[762] ?? DecodeString(762, 15326, 7);
public static string GetText763() => Cache[763] ?? DecodeString(763, 15333, 7);
public static string GetText764() => Cache[764] ?? DecodeString(764, 15340, 5);
public static string GetText765() => Cache[765] ?? DecodeString(765, 15345, 17);
public static string GetText766() => Cache[766] ?? DecodeString(766, 15362, 18);
public static string GetText767() => Cache[767] ?? DecodeString(767, 15380, 12);
public static string GetText768() => Cache[768] ?? DecodeString(768, 15392, 44);
/// <summary>
/// 769 and 770 both span 60 units, back to back: 15436 to 15496 and 15496 to 15556.
/// </summary>
public static string GetText769() => Cache[769] ?? DecodeString(769, 15436, 60);
public static string GetText770() => Cache[770] ?? DecodeString(770, 15496, 60);
public static string GetText771() => Cache[771] ?? DecodeString(771, 15556, 25);
public static string GetText772() => Cache[772] ?? DecodeString(772, 15581, 39);
public static string GetText773() => Cache[773] ?? DecodeString(773, 15620, 12);
public static string GetText774() => Cache[774] ?? DecodeString(774, 15632, 32);
public static string GetText775() => Cache[775] ?? DecodeString(775, 15664, 17);
public static string GetText776() => Cache[776] ?? DecodeString(776, 15681, 88);
/// <summary>
/// 777 is a single unit at 15769. 776 ended there, since 15681 + 88 = 15769, and 778 starts one
/// unit later at 15770.
/// </summary>
public static string GetText777() => Cache[777] ?? DecodeString(777, 15769, 1);
public static string GetText778() => Cache[778] ?? DecodeString(778, 15770, 58);
/// <summary>
/// 779 spans 107 units, the same length as 651. 15828 + 107 = 15935.
/// </summary>
public static string GetText779() => Cache[779] ?? DecodeString(779, 15828, 107);
public static string GetText780() => Cache[780] ?? DecodeString(780, 15935, 52);
public static string GetText781() => Cache[781] ?? DecodeString(781, 15987, 33);
public static string GetText782() => Cache[782] ?? DecodeString(782, 16020, 66);
public static string GetText783() => Cache[783] ?? DecodeString(783, 16086, 51);
public static string GetText784() => Cache[784] ?? DecodeString(784, 16137, 45);
public static string GetText785() => Cache[785] ?? DecodeString(785, 16182, 20);
public static string GetText786() => Cache[786] ?? DecodeString(786, 16202, 75);
public static string GetText787() => Cache[787] ?? DecodeString(787, 16277, 78);
public static string GetText788() => Cache[788] ?? DecodeString(788, 16355, 76);
public static string GetText789() => Cache[789] ?? DecodeString(789, 16431, 29);
public static string GetText790() => Cache[790] ?? DecodeString(790, 16460, 76);
public static string GetText791() => Cache[791] ?? DecodeString(791, 16536, 65);
public static string GetText792() => Cache[792] ?? DecodeString(792, 16601, 7);
public static string GetText793() => Cache[793] ?? DecodeString(793, 16608, 11);
public static string GetText794() => Cache[794] ?? DecodeString(794, 16619, 18);
public static string GetText795() => Cache[795] ?? DecodeString(795, 16637, 6);
public static string GetText796() => Cache[796] ?? DecodeString(796, 16643, 19);
public static string GetText797() => Cache[797] ?? DecodeString(797, 16662, 5);
public static string GetText798() => Cache[798] ?? DecodeString(798, 16667, 20);
public static string GetText799() => Cache[799] ?? DecodeString(799, 16687, 27);
public static string GetText800() => Cache[800] ?? DecodeString(800, 16714, 18);
public static string GetText801() => Cache[801] ?? DecodeString(801, 16732, 40);
public static string GetText802() => Cache[802] ?? DecodeString(802, 16772, 19);
public static string GetText803() => Cache[803] ?? DecodeString(803, 16791, 50);
public static string GetText804() => Cache[804] ?? DecodeString(804, 16841, 19);
/// <summary>
/// 805 spans 84 units. 16860 + 84 = 16944, the start of 806.
/// </summary>
public static string GetText805() => Cache[805] ?? DecodeString(805, 16860, 84);
public static string GetText806() => Cache[806] ?? DecodeString(806, 16944, 13);
public static string GetText807() => Cache[807] ?? DecodeString(807, 16957, 21);
public static string GetText808() => Cache[808] ?? DecodeString(808, 16978, 18);
public static string GetText809() => Cache[809] ?? DecodeString(809, 16996, 42);
public static string GetText810() => Cache[810] ?? DecodeString(810, 17038, 18);
public static string GetText811() => Cache[811] ?? DecodeString(811, 17056, 14);
public static string GetText812() => Cache[812] ?? DecodeString(812, 17070, 13);
public static string GetText813() => Cache[813] ?? DecodeString(813, 17083, 7);
public static string GetText814() => Cache[814] ?? DecodeString(814, 17090, 22);
public static string GetText815() => Cache[815] ?? DecodeString(815, 17112, 21);
public static string GetText816() => Cache[816] ?? DecodeString(816, 17133, 22);
public static string GetText817() => Cache[817] ?? DecodeString(817, 17155, 17);
public static string GetText818() => Cache[818] ?? DecodeString(818, 17172, 17);
public static string GetText819() => Cache[819] ?? DecodeString(819, 17189, 11);
public static string GetText820() => Cache[820] ?? DecodeString(820, 17200, 9);
public static string GetText821() => Cache[821] ?? DecodeString(821, 17209, 21);
public static string GetText822() => Cache[822] ?? DecodeString(822, 17230, 34);
public static string GetText823() => Cache[823] ?? DecodeString(823, 17264, 20);
public static string GetText824() => Cache[824] ?? DecodeString(824, 17284, 10);
public static string GetText825() => Cache[825] ?? DecodeString(825, 17294, 16);
public static string GetText826() => Cache[826] ?? DecodeString(826, 17310, 37);
/// <summary>
/// 827 to 832 alternate between spans of 11 and 6. From 17347 the starts run 17358, 17364, 17375,
/// 17381, 17392, and the pattern ends at 17398.
/// </summary>
public static string GetText827() => Cache[827] ?? DecodeString(827, 17347, 11);
public static string GetText828() => Cache[828] ?? DecodeString(828, 17358, 6);
public static string GetText829() => Cache[829] ?? DecodeString(829, 17364, 11);
public static string GetText830() => Cache[830] ?? DecodeString(830, 17375, 6);
public static string GetText831() => Cache[831] ?? DecodeString(831, 17381, 11);
/// <summary>
/// 832's 6 units close the alternating group: 17392 + 6 = 17398, where 833 begins.
/// </summary>
public static string GetText832() => Cache[832] ?? DecodeString(832, 17392, 6);
public static string GetText833() => Cache[833] ?? DecodeString(833, 17398, 15);
public static string GetText834() => Cache[834] ?? DecodeString(834, 17413, 15);
public static string GetText835() => Cache[835] ?? DecodeString(835, 17428, 12);
public static string GetText836() => Cache[836] ?? DecodeString(836, 17440, 10);
public static string GetText837() => Cache[837] ?? DecodeString(837, 17450, 21);
public static string GetText838() => Cache[838] ?? DecodeString(838, 17471, 23);
public static string GetText839() => Cache[839] ?? DecodeString(839, 17494, 24);
public static string GetText840() => Cache[840] ?? DecodeString(840, 17518, 44);
public static string GetText841() => Cache[841] ?? DecodeString(841, 17562, 16);
public static string GetText842() => Cache[842] ?? DecodeString(842, 17578, 55);
public static string GetText843() => Cache[843] ?? DecodeString(843, 17633, 12);
public static string GetText844() => Cache[844] ?? DecodeString(844, 17645, 13);
public static string GetText845() => Cache[845] ?? DecodeString(845, 17658, 18);
public static string GetText846() => Cache[846] ?? DecodeString(846, 17676, 13);
public static string GetText847() => Cache[847] ?? DecodeString(847, 17689, 13);
public static string GetText848() => Cache[848] ?? DecodeString(848, 17702, 28);
public static string GetText849() => Cache[849] ?? DecodeString(849, 17730, 10);
public static string GetText850() => Cache[850] ?? DecodeString(850, 17740, 12);
public static string GetText851() => Cache[851] ?? DecodeString(851, 17752, 19);
/// <summary>
/// 852 spans 4 units, from 17771 to 17775.
/// </summary>
public static string GetText852() => Cache[852] ?? DecodeString(852, 17771, 4);
public static string GetText853() => Cache[853] ?? DecodeString(853, 17775, 10);
public static string GetText854() => Cache[854] ?? DecodeString(854, 17785, 14);
public static string GetText855() => Cache[855] ?? DecodeString(855, 17799, 14);
public static string GetText856() => Cache[856] ?? DecodeString(856, 17813, 15);
public static string GetText857() => Cache[857] ?? DecodeString(857, 17828, 11);
public static string GetText858() => Cache[858] ?? DecodeString(858, 17839, 15);
public static string GetText859() => Cache[859] ?? DecodeString(859, 17854, 8);
/// <summary>
/// 859 to 861 each span 8 units, at 17854, 17862 and 17870. The next start is therefore 17878.
/// </summary>
public static string GetText860() => Cache[860] ?? DecodeString(860, 17862, 8);
public static string GetText861() => Cache[861] ?? DecodeString(861, 17870, 8);
public static string GetText862() => Cache[862] ?? DecodeString(862, 17878, 12);
public static string GetText863() => Cache[863] ?? DecodeString(863, 17890, 9);
public static string GetText864() => Cache[864] ?? DecodeString(864, 17899, 14);
public static string GetText865() => Cache[865] ?? DecodeString(865, 17913, 15);
public static string GetText866() => Cache[866] ?? DecodeString(866, 17928, 12);
public static string GetText867() => Cache[867] ?? DecodeString(867, 17940, 18);
public static string GetText868() => Cache[868] ?? DecodeString(868, 17958, 22);
public static string GetText869() => Cache[869] ?? DecodeString(869, 17980, 42);
public static string GetText870() => Cache[870] ?? DecodeString(870, 18022, 21);
public static string GetText871() => Cache[871] ?? DecodeString(871, 18043, 27);
public static string GetText872() => Cache[872] ?? DecodeString(872, 18070, 28);
public static string GetText873() => Cache[873] ?? DecodeString(873, 18098, 16);
public static string GetText874() => Cache[874] ?? DecodeString(874, 18114, 15);
public static string GetText875() => Cache[875] ?? DecodeString(875, 18129, 20);
public static string GetText876() => Cache[876] ?? DecodeString(876, 18149, 24);
public static string GetText877() => Cache[877] ?? DecodeString(877, 18173, 20);
public static string GetText878() => Cache[878] ?? DecodeString(878, 18193, 12);
public static string GetText879() => Cache[879] ?? DecodeString(879, 18205, 25);
public static string GetText880() => Cache[880] ?? DecodeString(880, 18230, 20);
public static string GetText881() => Cache[881] ?? DecodeString(881, 18250, 37);
public static string GetText882() => Cache[882] ?? DecodeString(882, 18287, 19);
public static string GetText883() => Cache[883] ?? DecodeString(883, 18306, 17);
public static string GetText884() => Cache[884] ?? DecodeString(884, 18323, 16);
public static string GetText885() => Cache[885] ?? DecodeString(885, 18339, 16);
public static string GetText886() => Cache[886] ?? DecodeString(886, 18355, 10);
public static string GetText887() => Cache[887] ?? DecodeString(887, 18365, 15);
public static string GetText888() => Cache[888] ?? DecodeString(888, 18380, 13);
public static string GetText889() => Cache[889] ?? DecodeString(889, 18393, 18);
public static string GetText890() => Cache[890] ?? DecodeString(890, 18411, 15);
public static string GetText891() => Cache[891] ?? DecodeString(891, 18426, 7);
public static string GetText892() => Cache[892] ?? DecodeString(892, 18433, 11);
public static string GetText893() => Cache[893] ?? DecodeString(893, 18444, 11);
public static string GetText894() => Cache[894] ?? DecodeString(894, 18455, 19);
public static string GetText895() => Cache[895] ?? DecodeString(895, 18474, 23);
public static string GetText896() => Cache[896] ?? DecodeString(896, 18497, 47);
public static string GetText897() => Cache[897] ?? DecodeString(897, 18544, 19);
public static string GetText898() => Cache[898] ?? DecodeString(898, 18563, 22);
public static string GetText899() => Cache[899] ?? DecodeString(899, 18585, 22);
public static string GetText900() => Cache[900] ?? DecodeString(900, 18607, 15);
public static string GetText901() => Cache[901] ?? DecodeString(901, 18622, 7);
/// <summary>
/// 902 spans 4 units from 18629. 903 then adds 7, so 904 starts at 18640.
/// </summary>
public static string GetText902() => Cache[902] ?? DecodeString(902, 18629, 4);
public static string GetText903() => Cache[903] ?? DecodeString(903, 18633, 7);
/// <summary>
/// 904's 4 units end at 18644, where 905 starts.
/// </summary>
public static string GetText904() => Cache[904] ?? DecodeString(904, 18640, 4);
public static string GetText905() => Cache[905] ?? DecodeString(905, 18644, 30);
/// <summary>
/// 906 spans 79 units. 18674 + 79 = 18753 gives 907's start.
/// </summary>
public static string GetText906() => Cache[906] ?? DecodeString(906, 18674, 79);
public static string GetText907() => Cache[907] ?? DecodeString(907, 18753, 8);
public static string GetText908() => Cache[908] ?? DecodeString(908, 18761, 19);
public static string GetText909() => Cache[909] ?? DecodeString(909, 18780, 11);
public static string GetText910() => Cache[910] ?? DecodeString(910, 18791, 14);
public static string GetText911() => Cache[911] ?? DecodeString(911, 18805, 20);
public static string GetText912() => Cache[912] ?? DecodeString(912, 18825, 7);
public static string GetText913() => Cache[913] ?? DecodeString(913, 18832, 9);
/// <summary>
/// 914 spans 2 units, the shortest here apart from the single-unit entries. It runs from 18841 to
/// 18843.
/// </summary>
public static string GetText914() => Cache[914] ?? DecodeString(914, 18841, 2);
public static string GetText915() => Cache[915] ?? DecodeString(915, 18843, 9);
public static string GetText916() => Cache[916] ?? DecodeString(916, 18852, 16);
public static string GetText917() => Cache[917] ?? DecodeString(917, 18868, 53);
public static string GetText918() => Cache[918] ?? DecodeString(918, 18921, 15);
public static string GetText919() => Cache[919] ?? DecodeString(919, 18936, 15);
public static string GetText920() => Cache[920] ?? DecodeString(920, 18951, 12);
/// <summary>
/// 921 spans 67 units. 18963 + 67 = 19030, the start of 922.
/// </summary>
public static string GetText921() => Cache[921] ?? DecodeString(921, 18963, 67);
public static string GetText922() => Cache[922] ?? DecodeString(922, 19030, 19);
public static string GetText923() => Cache[923] ?? DecodeString(923, 19049, 4);
public static string GetText924() => Cache[924] ?? DecodeString(924, 19053, 9);
/// <summary>
/// This is the last entry of the block. 19062 + 12 = 19074, so the run covers 19074 - 9114 = 9960
/// units over the 466 ids from 460 to 925, about 21 units per entry on average. An entry added
/// after this one would start at 19074 to keep the spans end to end.
/// </summary>
public static string GetText925() => Cache[925] ?? DecodeString(925, 19062, 12);
    }
}
