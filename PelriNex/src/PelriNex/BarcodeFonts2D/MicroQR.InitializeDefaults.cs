/*
 * Restores the MicroQR option fields to fixed starting values and rebuilds versionTable, a 44-by-4
 * jagged array of entries of type a filled entirely from literals. The method reads no input and
 * no other state, so every call leaves the same values behind. The outer array and its row arrays
 * must be created before the entry assignments, because each of those indexes into them. Each call
 * builds new row arrays and new entries, so any reference to the earlier table held elsewhere
 * keeps pointing at the old objects.
 */
using System;

namespace PelriNex.BarcodeFonts2D {

    public partial class MicroQR : IDisposable {
        /// <summary>
        /// Resets the option fields to their starting values and rebuilds the symbol size table.
        /// Every entry is replaced with a new object, so calling this again discards any earlier
        /// table.
        /// </summary>
        void InitializeDefaults() {
            // The option fields do not depend on each other or on the table, so their assignments
            // can be reordered. The two compatibility flags and numericOnly all start at 1.
            m1Compatible = 1;
            m2Compatible = 1;
            // The four data strings, and message below, are reset to an empty string rather than
            // null, so reading a member such as Length on them right after a reset does not throw.
            dataM1 = "";
            dataM2 = "";
            dataM3 = "";
            dataM4 = "";
            numericOnly = 1;
            // This is the only default set to -1; all the other numeric defaults are 0, 1 or 255.
            versionIndex = -1;
            // Only m1ExtraBits and m3ExtraBits are reset. There is no m2 or m4 counterpart among
            // these assignments.
            m1ExtraBits = 0;
            m3ExtraBits = 0;
            message = "";
            // The two colors are given in different forms: foreColor as a six-character string and
            // backColor as the integer 255.
            foreColor = "000000";
            backColor = 255;
            // rotation and version both end at 0 while versionIndex ends at -1, so after a reset
            // version and versionIndex hold different values.
            rotation = 0;
            version = 0;
            // The table has 44 rows of 4 entries each, indexed as versionTable[row][level]. Rows 0 to 39
            // hold the regular sizes and rows 40 to 43 hold the micro sizes. Every one of the 176
            // slots is filled below, so a lookup with row 0..43 and level 0..3 never returns null.
            // Any other index throws IndexOutOfRangeException.
            versionTable = new a[44][] {
                    new a[4],
                    new a[4],
                    new a[4],
                    new a[4],
                    new a[4],
                    new a[4],
                    new a[4],
                    new a[4],
                    new a[4],
                    new a[4],
                    new a[4],
                    new a[4],
                    new a[4],
                    new a[4],
                    new a[4],
                    new a[4],
                    new a[4],
                    new a[4],
                    new a[4],
                    new a[4],
                    new a[4],
                    new a[4],
                    new a[4],
                    new a[4],
                    new a[4],
                    new a[4],
                    new a[4],
                    new a[4],
                    new a[4],
                    new a[4],
                    new a[4],
                    new a[4],
                    new a[4],
                    new a[4],
                    new a[4],
                    new a[4],
                    new a[4],
                    new a[4],
                    new a[4],
                    new a[4],
                    new a[4],
                    new a[4],
                    new a[4],
                    new a[4]
            };
            // Each entry satisfies these rules. ie and ig are equal, so the symbol is square. ih
            // equals ik[0]*il[0] + ik[1]*il[1]. il[n] - im[n] is the same for both groups, and ii
            // equals that difference times (ik[0] + ik[1]). For example, 26 - 19 = 7 and 1 * 7 =
            // 7. If one value in a row is edited, the others must be changed to keep these sums.
            versionTable[0][0] = new a { ie = 21, ig = 21, ih = 26, ii = 7, ij = 70, ik = new int[] { 1, 0 }, il = new int[] { 26, 0 }, im = new int[] { 19, 0 } };
            // Row 0 keeps ih at 26 across all four levels. im[0] falls 19, 16, 13, 9 while ii
            // rises 7, 10, 13, 17, and each pair sums to 26.
            versionTable[0][1] = new a { ie = 21, ig = 21, ih = 26, ii = 10, ij = 70, ik = new int[] { 1, 0 }, il = new int[] { 26, 0 }, im = new int[] { 16, 0 } };
            // 26 - 13 = 13, so in this entry im[0] and ii are equal.
            versionTable[0][2] = new a { ie = 21, ig = 21, ih = 26, ii = 13, ij = 70, ik = new int[] { 1, 0 }, il = new int[] { 26, 0 }, im = new int[] { 13, 0 } };
            // Only 9 of the 26 codewords are left for im[0]: 26 - 9 = 17 = ii.
            versionTable[0][3] = new a { ie = 21, ig = 21, ih = 26, ii = 17, ij = 70, ik = new int[] { 1, 0 }, il = new int[] { 26, 0 }, im = new int[] { 9, 0 } };
            // ie grows by 4 per row from row 0 to row 39, following 21 + 4 * row, so row 1 gives
            // 25 and row 39 gives 21 + 156 = 177.
            versionTable[1][0] = new a { ie = 25, ig = 25, ih = 44, ii = 10, ij = 70, ik = new int[] { 1, 0 }, il = new int[] { 44, 0 }, im = new int[] { 34, 0 } };
            // 44 - 28 = 16. Compared with level 0, six codewords move from im[0] to ii.
            versionTable[1][1] = new a { ie = 25, ig = 25, ih = 44, ii = 16, ij = 70, ik = new int[] { 1, 0 }, il = new int[] { 44, 0 }, im = new int[] { 28, 0 } };
            versionTable[1][2] = new a { ie = 25, ig = 25, ih = 44, ii = 22, ij = 70, ik = new int[] { 1, 0 }, il = new int[] { 44, 0 }, im = new int[] { 22, 0 } };
            // 44 - 16 = 28, the largest ii in row 1.
            versionTable[1][3] = new a { ie = 25, ig = 25, ih = 44, ii = 28, ij = 70, ik = new int[] { 1, 0 }, il = new int[] { 44, 0 }, im = new int[] { 16, 0 } };
            // Row 2 has ih 70: 70 - 55 = 15 here and 70 - 44 = 26 at level 1, both with a single
            // block.
            versionTable[2][0] = new a { ie = 29, ig = 29, ih = 70, ii = 15, ij = 70, ik = new int[] { 1, 0 }, il = new int[] { 70, 0 }, im = new int[] { 55, 0 } };
            versionTable[2][1] = new a { ie = 29, ig = 29, ih = 70, ii = 26, ij = 70, ik = new int[] { 1, 0 }, il = new int[] { 70, 0 }, im = new int[] { 44, 0 } };
            // This is the first entry split into more than one block. There are 2 blocks of 35
            // codewords with 17 data codewords each. The check is 2 * 35 = 70 and 2 * (35 - 17) =
            // 36.
            versionTable[2][2] = new a { ie = 29, ig = 29, ih = 70, ii = 36, ij = 70, ik = new int[] { 2, 0 }, il = new int[] { 35, 0 }, im = new int[] { 17, 0 } };
            // The two blocks of 35 each keep 13 data codewords, so the data total is 26 and ii is
            // 2 * 22 = 44.
            versionTable[2][3] = new a { ie = 29, ig = 29, ih = 70, ii = 44, ij = 70, ik = new int[] { 2, 0 }, il = new int[] { 35, 0 }, im = new int[] { 13, 0 } };
            // All 100 codewords sit in one block: 100 - 80 = 20.
            versionTable[3][0] = new a { ie = 33, ig = 33, ih = 100, ii = 20, ij = 70, ik = new int[] { 1, 0 }, il = new int[] { 100, 0 }, im = new int[] { 80, 0 } };
            // The block is halved: 2 * 50 = 100, with 2 * (50 - 32) = 36.
            versionTable[3][1] = new a { ie = 33, ig = 33, ih = 100, ii = 36, ij = 70, ik = new int[] { 2, 0 }, il = new int[] { 50, 0 }, im = new int[] { 32, 0 } };
            versionTable[3][2] = new a { ie = 33, ig = 33, ih = 100, ii = 52, ij = 70, ik = new int[] { 2, 0 }, il = new int[] { 50, 0 }, im = new int[] { 24, 0 } };
            // 4 blocks of 25 with 9 data each: 4 * 25 = 100, ii = 4 * 16 = 64, leaving 36 data
            // codewords.
            versionTable[3][3] = new a { ie = 33, ig = 33, ih = 100, ii = 64, ij = 70, ik = new int[] { 4, 0 }, il = new int[] { 25, 0 }, im = new int[] { 9, 0 } };
            // Row 4 level 0 is a single block of 134: 134 - 108 = 26.
            versionTable[4][0] = new a { ie = 37, ig = 37, ih = 134, ii = 26, ij = 70, ik = new int[] { 1, 0 }, il = new int[] { 134, 0 }, im = new int[] { 108, 0 } };
            // 2 * 67 = 134 and 2 * (67 - 43) = 48.
            versionTable[4][1] = new a { ie = 37, ig = 37, ih = 134, ii = 48, ij = 70, ik = new int[] { 2, 0 }, il = new int[] { 67, 0 }, im = new int[] { 43, 0 } };
            // This is the first entry with two groups. The second group's blocks are one codeword
            // longer in both il and im, so the error-correction count per block matches. The check
            // is 2 * 33 + 2 * 34 = 134 and 4 * (33 - 15) = 72.
            versionTable[4][2] = new a { ie = 37, ig = 37, ih = 134, ii = 72, ij = 84, ik = new int[] { 2, 2 }, il = new int[] { 33, 34 }, im = new int[] { 15, 16 } };
            // ij is 84 here and in every entry with a non-zero ik[1], and 70 in every entry whose
            // ik[1] is 0, across the whole table. If ik[1] is changed between zero and non-zero,
            // ij must change with it.
            versionTable[4][3] = new a { ie = 37, ig = 37, ih = 134, ii = 88, ij = 84, ik = new int[] { 2, 2 }, il = new int[] { 33, 34 }, im = new int[] { 11, 12 } };
            // When ik[1] is 0, il[1] and im[1] are 0 as well. When it is not, each second-group
            // value is one more than the first-group value, as 33 and 34 or 11 and 12 in the entry
            // above. Here 2 * 86 = 172 and 2 * 18 = 36.
            versionTable[5][0] = new a { ie = 41, ig = 41, ih = 172, ii = 36, ij = 70, ik = new int[] { 2, 0 }, il = new int[] { 86, 0 }, im = new int[] { 68, 0 } };
            // Levels 1 to 3 of row 5 all use 4 blocks of 43 and differ only in im[0]: 27, 19 and
            // 15. Here 4 * (43 - 27) = 64.
            versionTable[5][1] = new a { ie = 41, ig = 41, ih = 172, ii = 64, ij = 70, ik = new int[] { 4, 0 }, il = new int[] { 43, 0 }, im = new int[] { 27, 0 } };
            versionTable[5][2] = new a { ie = 41, ig = 41, ih = 172, ii = 96, ij = 70, ik = new int[] { 4, 0 }, il = new int[] { 43, 0 }, im = new int[] { 19, 0 } };
            // 4 * 28 = 112, leaving 172 - 112 = 60 data codewords.
            versionTable[5][3] = new a { ie = 41, ig = 41, ih = 172, ii = 112, ij = 70, ik = new int[] { 4, 0 }, il = new int[] { 43, 0 }, im = new int[] { 15, 0 } };
            // 2 * 98 = 196 and 2 * (98 - 78) = 40.
            versionTable[6][0] = new a { ie = 45, ig = 45, ih = 196, ii = 40, ij = 70, ik = new int[] { 2, 0 }, il = new int[] { 98, 0 }, im = new int[] { 78, 0 } };
            versionTable[6][1] = new a { ie = 45, ig = 45, ih = 196, ii = 72, ij = 70, ik = new int[] { 4, 0 }, il = new int[] { 49, 0 }, im = new int[] { 31, 0 } };
            // 2 * 32 + 4 * 33 = 64 + 132 = 196, and 6 * 18 = 108.
            versionTable[6][2] = new a { ie = 45, ig = 45, ih = 196, ii = 108, ij = 84, ik = new int[] { 2, 4 }, il = new int[] { 32, 33 }, im = new int[] { 14, 15 } };
            // The two groups need not be the same size. Here there are 4 blocks of 39 and 1 block
            // of 40, giving 156 + 40 = 196, and 5 * (39 - 13) = 130.
            versionTable[6][3] = new a { ie = 45, ig = 45, ih = 196, ii = 130, ij = 84, ik = new int[] { 4, 1 }, il = new int[] { 39, 40 }, im = new int[] { 13, 14 } };
            // 2 * 121 = 242 and 2 * 24 = 48.
            versionTable[7][0] = new a { ie = 49, ig = 49, ih = 242, ii = 48, ij = 70, ik = new int[] { 2, 0 }, il = new int[] { 121, 0 }, im = new int[] { 97, 0 } };
            // 2 * 60 + 2 * 61 = 120 + 122 = 242, and 4 * 22 = 88.
            versionTable[7][1] = new a { ie = 49, ig = 49, ih = 242, ii = 88, ij = 84, ik = new int[] { 2, 2 }, il = new int[] { 60, 61 }, im = new int[] { 38, 39 } };
            // 4 * 40 + 2 * 41 = 160 + 82 = 242, and 6 * 22 = 132. Level 3 keeps the same blocks
            // and only lowers im.
            versionTable[7][2] = new a { ie = 49, ig = 49, ih = 242, ii = 132, ij = 84, ik = new int[] { 4, 2 }, il = new int[] { 40, 41 }, im = new int[] { 18, 19 } };
            // 6 * (40 - 14) = 156, leaving 242 - 156 = 86 data codewords.
            versionTable[7][3] = new a { ie = 49, ig = 49, ih = 242, ii = 156, ij = 84, ik = new int[] { 4, 2 }, il = new int[] { 40, 41 }, im = new int[] { 14, 15 } };
            // 2 * 146 = 292 and 2 * 30 = 60.
            versionTable[8][0] = new a { ie = 53, ig = 53, ih = 292, ii = 60, ij = 70, ik = new int[] { 2, 0 }, il = new int[] { 146, 0 }, im = new int[] { 116, 0 } };
            // 3 * 58 + 2 * 59 = 174 + 118 = 292, and 5 * 22 = 110.
            versionTable[8][1] = new a { ie = 53, ig = 53, ih = 292, ii = 110, ij = 84, ik = new int[] { 3, 2 }, il = new int[] { 58, 59 }, im = new int[] { 36, 37 } };
            // 4 * 36 + 4 * 37 = 144 + 148 = 292, and 8 * 20 = 160. Level 3 drops im by 4 per
            // block: 8 * 24 = 192.
            versionTable[8][2] = new a { ie = 53, ig = 53, ih = 292, ii = 160, ij = 84, ik = new int[] { 4, 4 }, il = new int[] { 36, 37 }, im = new int[] { 16, 17 } };
            versionTable[8][3] = new a { ie = 53, ig = 53, ih = 292, ii = 192, ij = 84, ik = new int[] { 4, 4 }, il = new int[] { 36, 37 }, im = new int[] { 12, 13 } };
            // Row 9 is the first row whose level 0 already has two groups: 2 * 86 + 2 * 87 = 172 +
            // 174 = 346, and 4 * 18 = 72.
            versionTable[9][0] = new a { ie = 57, ig = 57, ih = 346, ii = 72, ij = 84, ik = new int[] { 2, 2 }, il = new int[] { 86, 87 }, im = new int[] { 68, 69 } };
            // 4 * 69 + 1 * 70 = 276 + 70 = 346, and 5 * 26 = 130.
            versionTable[9][1] = new a { ie = 57, ig = 57, ih = 346, ii = 130, ij = 84, ik = new int[] { 4, 1 }, il = new int[] { 69, 70 }, im = new int[] { 43, 44 } };
            // 6 * 43 + 2 * 44 = 258 + 88 = 346, and 8 * 24 = 192.
            versionTable[9][2] = new a { ie = 57, ig = 57, ih = 346, ii = 192, ij = 84, ik = new int[] { 6, 2 }, il = new int[] { 43, 44 }, im = new int[] { 19, 20 } };
            // 8 * 28 = 224, leaving 346 - 224 = 122 data codewords.
            versionTable[9][3] = new a { ie = 57, ig = 57, ih = 346, ii = 224, ij = 84, ik = new int[] { 6, 2 }, il = new int[] { 43, 44 }, im = new int[] { 15, 16 } };
            // Level 0 returns to one group: 4 * 101 = 404 and 4 * 20 = 80.
            versionTable[10][0] = new a { ie = 61, ig = 61, ih = 404, ii = 80, ij = 70, ik = new int[] { 4, 0 }, il = new int[] { 101, 0 }, im = new int[] { 81, 0 } };
            // The first group here has a single block. The total is 1 * 80 + 4 * 81 = 404, and 5 *
            // 30 = 150 error-correction codewords.
            versionTable[10][1] = new a { ie = 61, ig = 61, ih = 404, ii = 150, ij = 84, ik = new int[] { 1, 4 }, il = new int[] { 80, 81 }, im = new int[] { 50, 51 } };
            // 4 * 50 + 4 * 51 = 200 + 204 = 404, and 8 * 28 = 224.
            versionTable[10][2] = new a { ie = 61, ig = 61, ih = 404, ii = 224, ij = 84, ik = new int[] { 4, 4 }, il = new int[] { 50, 51 }, im = new int[] { 22, 23 } };
            // 3 * 36 + 8 * 37 = 108 + 296 = 404, and 11 * 24 = 264.
            versionTable[10][3] = new a { ie = 61, ig = 61, ih = 404, ii = 264, ij = 84, ik = new int[] { 3, 8 }, il = new int[] { 36, 37 }, im = new int[] { 12, 13 } };
            // 2 * 116 + 2 * 117 = 232 + 234 = 466, and 4 * 24 = 96.
            versionTable[11][0] = new a { ie = 65, ig = 65, ih = 466, ii = 96, ij = 84, ik = new int[] { 2, 2 }, il = new int[] { 116, 117 }, im = new int[] { 92, 93 } };
            // 6 * 58 + 2 * 59 = 348 + 118 = 466, and 8 * 22 = 176.
            versionTable[11][1] = new a { ie = 65, ig = 65, ih = 466, ii = 176, ij = 84, ik = new int[] { 6, 2 }, il = new int[] { 58, 59 }, im = new int[] { 36, 37 } };
            // 4 * 46 + 6 * 47 = 184 + 282 = 466, and 10 * 26 = 260.
            versionTable[11][2] = new a { ie = 65, ig = 65, ih = 466, ii = 260, ij = 84, ik = new int[] { 4, 6 }, il = new int[] { 46, 47 }, im = new int[] { 20, 21 } };
            // 7 * 42 + 4 * 43 = 294 + 172 = 466, and 11 * 28 = 308.
            versionTable[11][3] = new a { ie = 65, ig = 65, ih = 466, ii = 308, ij = 84, ik = new int[] { 7, 4 }, il = new int[] { 42, 43 }, im = new int[] { 14, 15 } };
            // 4 * 133 = 532 and 4 * 26 = 104.
            versionTable[12][0] = new a { ie = 69, ig = 69, ih = 532, ii = 104, ij = 70, ik = new int[] { 4, 0 }, il = new int[] { 133, 0 }, im = new int[] { 107, 0 } };
            // 8 * 59 + 1 * 60 = 472 + 60 = 532, and 9 * 22 = 198.
            versionTable[12][1] = new a { ie = 69, ig = 69, ih = 532, ii = 198, ij = 84, ik = new int[] { 8, 1 }, il = new int[] { 59, 60 }, im = new int[] { 37, 38 } };
            // 8 * 44 + 4 * 45 = 352 + 180 = 532, and 12 * 24 = 288.
            versionTable[12][2] = new a { ie = 69, ig = 69, ih = 532, ii = 288, ij = 84, ik = new int[] { 8, 4 }, il = new int[] { 44, 45 }, im = new int[] { 20, 21 } };
            // 12 * 33 + 4 * 34 = 396 + 136 = 532, and 16 * 22 = 352.
            versionTable[12][3] = new a { ie = 69, ig = 69, ih = 532, ii = 352, ij = 84, ik = new int[] { 12, 4 }, il = new int[] { 33, 34 }, im = new int[] { 11, 12 } };
            // 3 * 145 + 1 * 146 = 435 + 146 = 581, and 4 * 30 = 120, leaving 461 data codewords.
            versionTable[13][0] = new a { ie = 73, ig = 73, ih = 581, ii = 120, ij = 84, ik = new int[] { 3, 1 }, il = new int[] { 145, 146 }, im = new int[] { 115, 116 } };
            // 4 * 64 + 5 * 65 = 256 + 325 = 581, and 9 * 24 = 216.
            versionTable[13][1] = new a { ie = 73, ig = 73, ih = 581, ii = 216, ij = 84, ik = new int[] { 4, 5 }, il = new int[] { 64, 65 }, im = new int[] { 40, 41 } };
            // 11 * 36 + 5 * 37 = 396 + 185 = 581, and 16 * 20 = 320. Level 3 keeps these blocks
            // and drops im by 4 each, adding 16 * 4 = 64 to reach 384.
            versionTable[13][2] = new a { ie = 73, ig = 73, ih = 581, ii = 320, ij = 84, ik = new int[] { 11, 5 }, il = new int[] { 36, 37 }, im = new int[] { 16, 17 } };
            versionTable[13][3] = new a { ie = 73, ig = 73, ih = 581, ii = 384, ij = 84, ik = new int[] { 11, 5 }, il = new int[] { 36, 37 }, im = new int[] { 12, 13 } };
            // 5 * 109 + 110 = 545 + 110 = 655, and 6 * 22 = 132.
            versionTable[14][0] = new a { ie = 77, ig = 77, ih = 655, ii = 132, ij = 84, ik = new int[] { 5, 1 }, il = new int[] { 109, 110 }, im = new int[] { 87, 88 } };
            // 5 * 65 + 5 * 66 = 325 + 330 = 655, and 10 * 24 = 240.
            versionTable[14][1] = new a { ie = 77, ig = 77, ih = 655, ii = 240, ij = 84, ik = new int[] { 5, 5 }, il = new int[] { 65, 66 }, im = new int[] { 41, 42 } };
            // 5 * 54 + 7 * 55 = 270 + 385 = 655, and 12 * 30 = 360.
            versionTable[14][2] = new a { ie = 77, ig = 77, ih = 655, ii = 360, ij = 84, ik = new int[] { 5, 7 }, il = new int[] { 54, 55 }, im = new int[] { 24, 25 } };
            // 11 * 36 + 7 * 37 = 396 + 259 = 655, and 18 * 24 = 432.
            versionTable[14][3] = new a { ie = 77, ig = 77, ih = 655, ii = 432, ij = 84, ik = new int[] { 11, 7 }, il = new int[] { 36, 37 }, im = new int[] { 12, 13 } };
            // 5 * 122 + 123 = 610 + 123 = 733, and 6 * 24 = 144.
            versionTable[15][0] = new a { ie = 81, ig = 81, ih = 733, ii = 144, ij = 84, ik = new int[] { 5, 1 }, il = new int[] { 122, 123 }, im = new int[] { 98, 99 } };
            // 7 * 73 + 3 * 74 = 511 + 222 = 733, and 10 * 28 = 280.
            versionTable[15][1] = new a { ie = 81, ig = 81, ih = 733, ii = 280, ij = 84, ik = new int[] { 7, 3 }, il = new int[] { 73, 74 }, im = new int[] { 45, 46 } };
            // 15 * 43 + 2 * 44 = 645 + 88 = 733, and 17 * 24 = 408.
            versionTable[15][2] = new a { ie = 81, ig = 81, ih = 733, ii = 408, ij = 84, ik = new int[] { 15, 2 }, il = new int[] { 43, 44 }, im = new int[] { 19, 20 } };
            // The second group is the larger one: 3 * 45 + 13 * 46 = 135 + 598 = 733, and 16 * 30
            // = 480.
            versionTable[15][3] = new a { ie = 81, ig = 81, ih = 733, ii = 480, ij = 84, ik = new int[] { 3, 13 }, il = new int[] { 45, 46 }, im = new int[] { 15, 16 } };
            // The shorter group can be the smaller one. Here there is 1 block of 135 and 5 blocks
            // of 136, giving 135 + 680 = 815, and 6 * 28 = 168.
            versionTable[16][0] = new a { ie = 85, ig = 85, ih = 815, ii = 168, ij = 84, ik = new int[] { 1, 5 }, il = new int[] { 135, 136 }, im = new int[] { 107, 108 } };
            // 10 * 74 + 75 = 740 + 75 = 815, and 11 * 28 = 308.
            versionTable[16][1] = new a { ie = 85, ig = 85, ih = 815, ii = 308, ij = 84, ik = new int[] { 10, 1 }, il = new int[] { 74, 75 }, im = new int[] { 46, 47 } };
            // 50 + 15 * 51 = 50 + 765 = 815, and 16 * 28 = 448.
            versionTable[16][2] = new a { ie = 85, ig = 85, ih = 815, ii = 448, ij = 84, ik = new int[] { 1, 15 }, il = new int[] { 50, 51 }, im = new int[] { 22, 23 } };
            // 2 * 42 + 17 * 43 = 84 + 731 = 815, and 19 * 28 = 532, leaving 283 data codewords.
            versionTable[16][3] = new a { ie = 85, ig = 85, ih = 815, ii = 532, ij = 84, ik = new int[] { 2, 17 }, il = new int[] { 42, 43 }, im = new int[] { 14, 15 } };
            // 5 * 150 + 151 = 750 + 151 = 901, and 6 * 30 = 180.
            versionTable[17][0] = new a { ie = 89, ig = 89, ih = 901, ii = 180, ij = 84, ik = new int[] { 5, 1 }, il = new int[] { 150, 151 }, im = new int[] { 120, 121 } };
            // 9 * 69 + 4 * 70 = 621 + 280 = 901, and 13 * 26 = 338.
            versionTable[17][1] = new a { ie = 89, ig = 89, ih = 901, ii = 338, ij = 84, ik = new int[] { 9, 4 }, il = new int[] { 69, 70 }, im = new int[] { 43, 44 } };
            // 17 * 50 + 51 = 850 + 51 = 901, and 18 * 28 = 504.
            versionTable[17][2] = new a { ie = 89, ig = 89, ih = 901, ii = 504, ij = 84, ik = new int[] { 17, 1 }, il = new int[] { 50, 51 }, im = new int[] { 22, 23 } };
            // 2 * 42 + 19 * 43 = 84 + 817 = 901, and 21 * 28 = 588.
            versionTable[17][3] = new a { ie = 89, ig = 89, ih = 901, ii = 588, ij = 84, ik = new int[] { 2, 19 }, il = new int[] { 42, 43 }, im = new int[] { 14, 15 } };
            // 3 * 141 + 4 * 142 = 423 + 568 = 991, and 7 * 28 = 196.
            versionTable[18][0] = new a { ie = 93, ig = 93, ih = 991, ii = 196, ij = 84, ik = new int[] { 3, 4 }, il = new int[] { 141, 142 }, im = new int[] { 113, 114 } };
            // 3 * 70 + 11 * 71 = 210 + 781 = 991, and 14 * 26 = 364.
            versionTable[18][1] = new a { ie = 93, ig = 93, ih = 991, ii = 364, ij = 84, ik = new int[] { 3, 11 }, il = new int[] { 70, 71 }, im = new int[] { 44, 45 } };
            // 17 * 47 + 4 * 48 = 799 + 192 = 991, and 21 * 26 = 546.
            versionTable[18][2] = new a { ie = 93, ig = 93, ih = 991, ii = 546, ij = 84, ik = new int[] { 17, 4 }, il = new int[] { 47, 48 }, im = new int[] { 21, 22 } };
            // 9 * 39 + 16 * 40 = 351 + 640 = 991, and 25 * 26 = 650.
            versionTable[18][3] = new a { ie = 93, ig = 93, ih = 991, ii = 650, ij = 84, ik = new int[] { 9, 16 }, il = new int[] { 39, 40 }, im = new int[] { 13, 14 } };
            // 3 * 135 + 5 * 136 = 405 + 680 = 1085, and 8 * 28 = 224.
            versionTable[19][0] = new a { ie = 97, ig = 97, ih = 1085, ii = 224, ij = 84, ik = new int[] { 3, 5 }, il = new int[] { 135, 136 }, im = new int[] { 107, 108 } };
            // 3 * 67 + 13 * 68 = 201 + 884 = 1085, and 16 * 26 = 416.
            versionTable[19][1] = new a { ie = 97, ig = 97, ih = 1085, ii = 416, ij = 84, ik = new int[] { 3, 13 }, il = new int[] { 67, 68 }, im = new int[] { 41, 42 } };
            // 15 * 54 + 5 * 55 = 810 + 275 = 1085, and 20 * 30 = 600.
            versionTable[19][2] = new a { ie = 97, ig = 97, ih = 1085, ii = 600, ij = 84, ik = new int[] { 15, 5 }, il = new int[] { 54, 55 }, im = new int[] { 24, 25 } };
            // 15 * 43 + 10 * 44 = 645 + 440 = 1085, and 25 * 28 = 700.
            versionTable[19][3] = new a { ie = 97, ig = 97, ih = 1085, ii = 700, ij = 84, ik = new int[] { 15, 10 }, il = new int[] { 43, 44 }, im = new int[] { 15, 16 } };
            // Row 20 level 0 has the same ii, 224, as row 19 level 0, although ih grows from 1085
            // to 1156: 4 * 144 + 4 * 145 = 1156 and 8 * 28 = 224. So at a fixed level ii does not
            // always rise from row to row.
            versionTable[20][0] = new a { ie = 101, ig = 101, ih = 1156, ii = 224, ij = 84, ik = new int[] { 4, 4 }, il = new int[] { 144, 145 }, im = new int[] { 116, 117 } };
            // Even at this size, an entry can fall back to a single group when the codewords
            // divide evenly. 17 * 68 = 1156, with ij returning to 70 and ik[1] set to 0.
            versionTable[20][1] = new a { ie = 101, ig = 101, ih = 1156, ii = 442, ij = 70, ik = new int[] { 17, 0 }, il = new int[] { 68, 0 }, im = new int[] { 42, 0 } };
            // 17 * 50 + 6 * 51 = 850 + 306 = 1156, and 23 * 28 = 644.
            versionTable[20][2] = new a { ie = 101, ig = 101, ih = 1156, ii = 644, ij = 84, ik = new int[] { 17, 6 }, il = new int[] { 50, 51 }, im = new int[] { 22, 23 } };
            // 19 * 46 + 6 * 47 = 874 + 282 = 1156, and 25 * 30 = 750.
            versionTable[20][3] = new a { ie = 101, ig = 101, ih = 1156, ii = 750, ij = 84, ik = new int[] { 19, 6 }, il = new int[] { 46, 47 }, im = new int[] { 16, 17 } };
            // 2 * 139 + 7 * 140 = 278 + 980 = 1258, and 9 * 28 = 252.
            versionTable[21][0] = new a { ie = 105, ig = 105, ih = 1258, ii = 252, ij = 84, ik = new int[] { 2, 7 }, il = new int[] { 139, 140 }, im = new int[] { 111, 112 } };
            // A single group again: 17 * 74 = 1258 and 17 * 28 = 476, so ij is 70 at two levels of
            // this row.
            versionTable[21][1] = new a { ie = 105, ig = 105, ih = 1258, ii = 476, ij = 70, ik = new int[] { 17, 0 }, il = new int[] { 74, 0 }, im = new int[] { 46, 0 } };
            // 7 * 54 + 16 * 55 = 378 + 880 = 1258, and 23 * 30 = 690.
            versionTable[21][2] = new a { ie = 105, ig = 105, ih = 1258, ii = 690, ij = 84, ik = new int[] { 7, 16 }, il = new int[] { 54, 55 }, im = new int[] { 24, 25 } };
            // This is another single-group entry. 34 * 37 = 1258, and 34 * (37 - 13) = 816.
            versionTable[21][3] = new a { ie = 105, ig = 105, ih = 1258, ii = 816, ij = 70, ik = new int[] { 34, 0 }, il = new int[] { 37, 0 }, im = new int[] { 13, 0 } };
            // 4 * 151 + 5 * 152 = 604 + 760 = 1364, and 9 * 30 = 270.
            versionTable[22][0] = new a { ie = 109, ig = 109, ih = 1364, ii = 270, ij = 84, ik = new int[] { 4, 5 }, il = new int[] { 151, 152 }, im = new int[] { 121, 122 } };
            // 4 * 75 + 14 * 76 = 300 + 1064 = 1364, and 18 * 28 = 504.
            versionTable[22][1] = new a { ie = 109, ig = 109, ih = 1364, ii = 504, ij = 84, ik = new int[] { 4, 14 }, il = new int[] { 75, 76 }, im = new int[] { 47, 48 } };
            // 11 * 54 + 14 * 55 = 594 + 770 = 1364, and 25 * 30 = 750, the same ii as row 20 level
            // 3.
            versionTable[22][2] = new a { ie = 109, ig = 109, ih = 1364, ii = 750, ij = 84, ik = new int[] { 11, 14 }, il = new int[] { 54, 55 }, im = new int[] { 24, 25 } };
            // 16 * 45 + 14 * 46 = 720 + 644 = 1364, and 30 * 30 = 900.
            versionTable[22][3] = new a { ie = 109, ig = 109, ih = 1364, ii = 900, ij = 84, ik = new int[] { 16, 14 }, il = new int[] { 45, 46 }, im = new int[] { 15, 16 } };
            // 6 * 147 + 4 * 148 = 882 + 592 = 1474, and 10 * 30 = 300.
            versionTable[23][0] = new a { ie = 113, ig = 113, ih = 1474, ii = 300, ij = 84, ik = new int[] { 6, 4 }, il = new int[] { 147, 148 }, im = new int[] { 117, 118 } };
            // 6 * 73 + 14 * 74 = 438 + 1036 = 1474, and 20 * 28 = 560.
            versionTable[23][1] = new a { ie = 113, ig = 113, ih = 1474, ii = 560, ij = 84, ik = new int[] { 6, 14 }, il = new int[] { 73, 74 }, im = new int[] { 45, 46 } };
            versionTable[23][2] = new a { ie = 113, ig = 113, ih = 1474, ii = 810, ij = 84, ik = new int[] { 11, 16 }, il = new int[] { 54, 55 }, im = new int[] { 24, 25 } };
            // 30 * 46 + 2 * 47 = 1380 + 94 = 1474, and 32 * 30 = 960.
            versionTable[23][3] = new a { ie = 113, ig = 113, ih = 1474, ii = 960, ij = 84, ik = new int[] { 30, 2 }, il = new int[] { 46, 47 }, im = new int[] { 16, 17 } };
            // 8 * 132 + 4 * 133 = 1056 + 532 = 1588, and 12 * 26 = 312.
            versionTable[24][0] = new a { ie = 117, ig = 117, ih = 1588, ii = 312, ij = 84, ik = new int[] { 8, 4 }, il = new int[] { 132, 133 }, im = new int[] { 106, 107 } };
            versionTable[24][1] = new a { ie = 117, ig = 117, ih = 1588, ii = 588, ij = 84, ik = new int[] { 8, 13 }, il = new int[] { 75, 76 }, im = new int[] { 47, 48 } };
            // 7 * 54 + 22 * 55 = 378 + 1210 = 1588, and 29 * 30 = 870.
            versionTable[24][2] = new a { ie = 117, ig = 117, ih = 1588, ii = 870, ij = 84, ik = new int[] { 7, 22 }, il = new int[] { 54, 55 }, im = new int[] { 24, 25 } };
            versionTable[24][3] = new a { ie = 117, ig = 117, ih = 1588, ii = 1050, ij = 84, ik = new int[] { 22, 13 }, il = new int[] { 45, 46 }, im = new int[] { 15, 16 } };
            // 10 * 142 + 2 * 143 = 1420 + 286 = 1706, and 12 * 28 = 336.
            versionTable[25][0] = new a { ie = 121, ig = 121, ih = 1706, ii = 336, ij = 84, ik = new int[] { 10, 2 }, il = new int[] { 142, 143 }, im = new int[] { 114, 115 } };
            versionTable[25][1] = new a { ie = 121, ig = 121, ih = 1706, ii = 644, ij = 84, ik = new int[] { 19, 4 }, il = new int[] { 74, 75 }, im = new int[] { 46, 47 } };
            // 28 * 50 + 6 * 51 = 1400 + 306 = 1706, and 34 * 28 = 952.
            versionTable[25][2] = new a { ie = 121, ig = 121, ih = 1706, ii = 952, ij = 84, ik = new int[] { 28, 6 }, il = new int[] { 50, 51 }, im = new int[] { 22, 23 } };
            versionTable[25][3] = new a { ie = 121, ig = 121, ih = 1706, ii = 1110, ij = 84, ik = new int[] { 33, 4 }, il = new int[] { 46, 47 }, im = new int[] { 16, 17 } };
            // 8 * 152 + 4 * 153 = 1216 + 612 = 1828, and 12 * 30 = 360.
            versionTable[26][0] = new a { ie = 125, ig = 125, ih = 1828, ii = 360, ij = 84, ik = new int[] { 8, 4 }, il = new int[] { 152, 153 }, im = new int[] { 122, 123 } };
            versionTable[26][1] = new a { ie = 125, ig = 125, ih = 1828, ii = 700, ij = 84, ik = new int[] { 22, 3 }, il = new int[] { 73, 74 }, im = new int[] { 45, 46 } };
            // 8 * 53 + 26 * 54 = 424 + 1404 = 1828, and 34 * 30 = 1020.
            versionTable[26][2] = new a { ie = 125, ig = 125, ih = 1828, ii = 1020, ij = 84, ik = new int[] { 8, 26 }, il = new int[] { 53, 54 }, im = new int[] { 23, 24 } };
            versionTable[26][3] = new a { ie = 125, ig = 125, ih = 1828, ii = 1200, ij = 84, ik = new int[] { 12, 28 }, il = new int[] { 45, 46 }, im = new int[] { 15, 16 } };
            // 3 * 147 + 10 * 148 = 441 + 1480 = 1921, and 13 * 30 = 390.
            versionTable[27][0] = new a { ie = 129, ig = 129, ih = 1921, ii = 390, ij = 84, ik = new int[] { 3, 10 }, il = new int[] { 147, 148 }, im = new int[] { 117, 118 } };
            versionTable[27][1] = new a { ie = 129, ig = 129, ih = 1921, ii = 728, ij = 84, ik = new int[] { 3, 23 }, il = new int[] { 73, 74 }, im = new int[] { 45, 46 } };
            // 4 * 54 + 31 * 55 = 216 + 1705 = 1921, and 35 * 30 = 1050.
            versionTable[27][2] = new a { ie = 129, ig = 129, ih = 1921, ii = 1050, ij = 84, ik = new int[] { 4, 31 }, il = new int[] { 54, 55 }, im = new int[] { 24, 25 } };
            versionTable[27][3] = new a { ie = 129, ig = 129, ih = 1921, ii = 1260, ij = 84, ik = new int[] { 11, 31 }, il = new int[] { 45, 46 }, im = new int[] { 15, 16 } };
            // Equal group counts: 7 * 146 + 7 * 147 = 1022 + 1029 = 2051, and 14 * 30 = 420.
            versionTable[28][0] = new a { ie = 133, ig = 133, ih = 2051, ii = 420, ij = 84, ik = new int[] { 7, 7 }, il = new int[] { 146, 147 }, im = new int[] { 116, 117 } };
            versionTable[28][1] = new a { ie = 133, ig = 133, ih = 2051, ii = 784, ij = 84, ik = new int[] { 21, 7 }, il = new int[] { 73, 74 }, im = new int[] { 45, 46 } };
            // Only one block in the first group: 53 + 37 * 54 = 53 + 1998 = 2051, and 38 * 30 =
            // 1140.
            versionTable[28][2] = new a { ie = 133, ig = 133, ih = 2051, ii = 1140, ij = 84, ik = new int[] { 1, 37 }, il = new int[] { 53, 54 }, im = new int[] { 23, 24 } };
            versionTable[28][3] = new a { ie = 133, ig = 133, ih = 2051, ii = 1350, ij = 84, ik = new int[] { 19, 26 }, il = new int[] { 45, 46 }, im = new int[] { 15, 16 } };
            // 5 * 145 + 10 * 146 = 725 + 1460 = 2185, and 15 * 30 = 450.
            versionTable[29][0] = new a { ie = 137, ig = 137, ih = 2185, ii = 450, ij = 84, ik = new int[] { 5, 10 }, il = new int[] { 145, 146 }, im = new int[] { 115, 116 } };
            versionTable[29][1] = new a { ie = 137, ig = 137, ih = 2185, ii = 812, ij = 84, ik = new int[] { 19, 10 }, il = new int[] { 75, 76 }, im = new int[] { 47, 48 } };
            // 15 * 54 + 25 * 55 = 810 + 1375 = 2185, and 40 * 30 = 1200.
            versionTable[29][2] = new a { ie = 137, ig = 137, ih = 2185, ii = 1200, ij = 84, ik = new int[] { 15, 25 }, il = new int[] { 54, 55 }, im = new int[] { 24, 25 } };
            versionTable[29][3] = new a { ie = 137, ig = 137, ih = 2185, ii = 1440, ij = 84, ik = new int[] { 23, 25 }, il = new int[] { 45, 46 }, im = new int[] { 15, 16 } };
            // 13 * 145 + 3 * 146 = 1885 + 438 = 2323, and 16 * 30 = 480.
            versionTable[30][0] = new a { ie = 141, ig = 141, ih = 2323, ii = 480, ij = 84, ik = new int[] { 13, 3 }, il = new int[] { 145, 146 }, im = new int[] { 115, 116 } };
            versionTable[30][1] = new a { ie = 141, ig = 141, ih = 2323, ii = 868, ij = 84, ik = new int[] { 2, 29 }, il = new int[] { 74, 75 }, im = new int[] { 46, 47 } };
            // 42 * 54 + 1 * 55 = 2268 + 55 = 2323, and 43 * 30 = 1290.
            versionTable[30][2] = new a { ie = 141, ig = 141, ih = 2323, ii = 1290, ij = 84, ik = new int[] { 42, 1 }, il = new int[] { 54, 55 }, im = new int[] { 24, 25 } };
            versionTable[30][3] = new a { ie = 141, ig = 141, ih = 2323, ii = 1530, ij = 84, ik = new int[] { 23, 28 }, il = new int[] { 45, 46 }, im = new int[] { 15, 16 } };
            // This is the last single-group entry among the regular rows. 17 * 145 = 2465, and 17
            // * 30 = 510.
            versionTable[31][0] = new a { ie = 145, ig = 145, ih = 2465, ii = 510, ij = 70, ik = new int[] { 17, 0 }, il = new int[] { 145, 0 }, im = new int[] { 115, 0 } };
            // 10 * 74 + 23 * 75 = 740 + 1725 = 2465, and 33 * 28 = 924.
            versionTable[31][1] = new a { ie = 145, ig = 145, ih = 2465, ii = 924, ij = 84, ik = new int[] { 10, 23 }, il = new int[] { 74, 75 }, im = new int[] { 46, 47 } };
            versionTable[31][2] = new a { ie = 145, ig = 145, ih = 2465, ii = 1350, ij = 84, ik = new int[] { 10, 35 }, il = new int[] { 54, 55 }, im = new int[] { 24, 25 } };
            // 19 * 45 + 35 * 46 = 855 + 1610 = 2465, and 54 * 30 = 1620.
            versionTable[31][3] = new a { ie = 145, ig = 145, ih = 2465, ii = 1620, ij = 84, ik = new int[] { 19, 35 }, il = new int[] { 45, 46 }, im = new int[] { 15, 16 } };
            // Row 32 level 0 is row 31 level 0 plus one longer block: 17 * 145 + 146 = 2611, and
            // 18 * 30 = 540.
            versionTable[32][0] = new a { ie = 149, ig = 149, ih = 2611, ii = 540, ij = 84, ik = new int[] { 17, 1 }, il = new int[] { 145, 146 }, im = new int[] { 115, 116 } };
            versionTable[32][1] = new a { ie = 149, ig = 149, ih = 2611, ii = 980, ij = 84, ik = new int[] { 14, 21 }, il = new int[] { 74, 75 }, im = new int[] { 46, 47 } };
            versionTable[32][2] = new a { ie = 149, ig = 149, ih = 2611, ii = 1440, ij = 84, ik = new int[] { 29, 19 }, il = new int[] { 54, 55 }, im = new int[] { 24, 25 } };
            // 11 * 45 + 46 * 46 = 495 + 2116 = 2611, and 57 * 30 = 1710.
            versionTable[32][3] = new a { ie = 149, ig = 149, ih = 2611, ii = 1710, ij = 84, ik = new int[] { 11, 46 }, il = new int[] { 45, 46 }, im = new int[] { 15, 16 } };
            // 13 * 145 + 6 * 146 = 1885 + 876 = 2761, and 19 * 30 = 570.
            versionTable[33][0] = new a { ie = 153, ig = 153, ih = 2761, ii = 570, ij = 84, ik = new int[] { 13, 6 }, il = new int[] { 145, 146 }, im = new int[] { 115, 116 } };
            // 14 * 74 + 23 * 75 = 1036 + 1725 = 2761, and 37 * 28 = 1036.
            versionTable[33][1] = new a { ie = 153, ig = 153, ih = 2761, ii = 1036, ij = 84, ik = new int[] { 14, 23 }, il = new int[] { 74, 75 }, im = new int[] { 46, 47 } };
            versionTable[33][2] = new a { ie = 153, ig = 153, ih = 2761, ii = 1530, ij = 84, ik = new int[] { 44, 7 }, il = new int[] { 54, 55 }, im = new int[] { 24, 25 } };
            // Counts per group can be very lopsided, as long as the sums still hold. 59 * 46 + 1 *
            // 47 = 2761, and 60 * 30 = 1800.
            versionTable[33][3] = new a { ie = 153, ig = 153, ih = 2761, ii = 1800, ij = 84, ik = new int[] { 59, 1 }, il = new int[] { 46, 47 }, im = new int[] { 16, 17 } };
            // Level 0 keeps ii at 570, as in row 33, while ih grows: 12 * 151 + 7 * 152 = 1812 +
            // 1064 = 2876, and 19 * 30 = 570.
            versionTable[34][0] = new a { ie = 157, ig = 157, ih = 2876, ii = 570, ij = 84, ik = new int[] { 12, 7 }, il = new int[] { 151, 152 }, im = new int[] { 121, 122 } };
            versionTable[34][1] = new a { ie = 157, ig = 157, ih = 2876, ii = 1064, ij = 84, ik = new int[] { 12, 26 }, il = new int[] { 75, 76 }, im = new int[] { 47, 48 } };
            versionTable[34][2] = new a { ie = 157, ig = 157, ih = 2876, ii = 1590, ij = 84, ik = new int[] { 39, 14 }, il = new int[] { 54, 55 }, im = new int[] { 24, 25 } };
            // 22 * 45 + 41 * 46 = 990 + 1886 = 2876, and 63 * 30 = 1890.
            versionTable[34][3] = new a { ie = 157, ig = 157, ih = 2876, ii = 1890, ij = 84, ik = new int[] { 22, 41 }, il = new int[] { 45, 46 }, im = new int[] { 15, 16 } };
            // 6 * 151 + 14 * 152 = 906 + 2128 = 3034, and 20 * 30 = 600.
            versionTable[35][0] = new a { ie = 161, ig = 161, ih = 3034, ii = 600, ij = 84, ik = new int[] { 6, 14 }, il = new int[] { 151, 152 }, im = new int[] { 121, 122 } };
            versionTable[35][1] = new a { ie = 161, ig = 161, ih = 3034, ii = 1120, ij = 84, ik = new int[] { 6, 34 }, il = new int[] { 75, 76 }, im = new int[] { 47, 48 } };
            versionTable[35][2] = new a { ie = 161, ig = 161, ih = 3034, ii = 1680, ij = 84, ik = new int[] { 46, 10 }, il = new int[] { 54, 55 }, im = new int[] { 24, 25 } };
            // 2 * 45 + 64 * 46 = 90 + 2944 = 3034, and 66 * 30 = 1980.
            versionTable[35][3] = new a { ie = 161, ig = 161, ih = 3034, ii = 1980, ij = 84, ik = new int[] { 2, 64 }, il = new int[] { 45, 46 }, im = new int[] { 15, 16 } };
            // 17 * 152 + 4 * 153 = 2584 + 612 = 3196, and 21 * 30 = 630.
            versionTable[36][0] = new a { ie = 165, ig = 165, ih = 3196, ii = 630, ij = 84, ik = new int[] { 17, 4 }, il = new int[] { 152, 153 }, im = new int[] { 122, 123 } };
            versionTable[36][1] = new a { ie = 165, ig = 165, ih = 3196, ii = 1204, ij = 84, ik = new int[] { 29, 14 }, il = new int[] { 74, 75 }, im = new int[] { 46, 47 } };
            // 49 * 54 + 10 * 55 = 2646 + 550 = 3196, and 59 * 30 = 1770.
            versionTable[36][2] = new a { ie = 165, ig = 165, ih = 3196, ii = 1770, ij = 84, ik = new int[] { 49, 10 }, il = new int[] { 54, 55 }, im = new int[] { 24, 25 } };
            versionTable[36][3] = new a { ie = 165, ig = 165, ih = 3196, ii = 2100, ij = 84, ik = new int[] { 24, 46 }, il = new int[] { 45, 46 }, im = new int[] { 15, 16 } };
            // 4 * 152 + 18 * 153 = 608 + 2754 = 3362, and 22 * 30 = 660.
            versionTable[37][0] = new a { ie = 169, ig = 169, ih = 3362, ii = 660, ij = 84, ik = new int[] { 4, 18 }, il = new int[] { 152, 153 }, im = new int[] { 122, 123 } };
            versionTable[37][1] = new a { ie = 169, ig = 169, ih = 3362, ii = 1260, ij = 84, ik = new int[] { 13, 32 }, il = new int[] { 74, 75 }, im = new int[] { 46, 47 } };
            versionTable[37][2] = new a { ie = 169, ig = 169, ih = 3362, ii = 1860, ij = 84, ik = new int[] { 48, 14 }, il = new int[] { 54, 55 }, im = new int[] { 24, 25 } };
            // 42 * 45 + 32 * 46 = 1890 + 1472 = 3362, and 74 * 30 = 2220.
            versionTable[37][3] = new a { ie = 169, ig = 169, ih = 3362, ii = 2220, ij = 84, ik = new int[] { 42, 32 }, il = new int[] { 45, 46 }, im = new int[] { 15, 16 } };
            // 20 * 147 + 4 * 148 = 2940 + 592 = 3532, and 24 * 30 = 720.
            versionTable[38][0] = new a { ie = 173, ig = 173, ih = 3532, ii = 720, ij = 84, ik = new int[] { 20, 4 }, il = new int[] { 147, 148 }, im = new int[] { 117, 118 } };
            versionTable[38][1] = new a { ie = 173, ig = 173, ih = 3532, ii = 1316, ij = 84, ik = new int[] { 40, 7 }, il = new int[] { 75, 76 }, im = new int[] { 47, 48 } };
            versionTable[38][2] = new a { ie = 173, ig = 173, ih = 3532, ii = 1950, ij = 84, ik = new int[] { 43, 22 }, il = new int[] { 54, 55 }, im = new int[] { 24, 25 } };
            // 10 * 45 + 67 * 46 = 450 + 3082 = 3532, and 77 * 30 = 2310.
            versionTable[38][3] = new a { ie = 173, ig = 173, ih = 3532, ii = 2310, ij = 84, ik = new int[] { 10, 67 }, il = new int[] { 45, 46 }, im = new int[] { 15, 16 } };
            // 19 * 148 + 6 * 149 = 2812 + 894 = 3706, and 25 * 30 = 750.
            versionTable[39][0] = new a { ie = 177, ig = 177, ih = 3706, ii = 750, ij = 84, ik = new int[] { 19, 6 }, il = new int[] { 148, 149 }, im = new int[] { 118, 119 } };
            // 18 * 75 + 31 * 76 = 1350 + 2356 = 3706, and 49 * 28 = 1372.
            versionTable[39][1] = new a { ie = 177, ig = 177, ih = 3706, ii = 1372, ij = 84, ik = new int[] { 18, 31 }, il = new int[] { 75, 76 }, im = new int[] { 47, 48 } };
            // Equal group counts: 34 * 54 + 34 * 55 = 1836 + 1870 = 3706, and 68 * 30 = 2040.
            versionTable[39][2] = new a { ie = 177, ig = 177, ih = 3706, ii = 2040, ij = 84, ik = new int[] { 34, 34 }, il = new int[] { 54, 55 }, im = new int[] { 24, 25 } };
            // This is the largest regular entry. Symbol width is 177, with 3706 codewords in
            // total: 20 * 45 + 61 * 46 = 900 + 2806 = 3706. Error correction is 81 * 30 = 2430.
            versionTable[39][3] = new a { ie = 177, ig = 177, ih = 3706, ii = 2430, ij = 84, ik = new int[] { 20, 61 }, il = new int[] { 45, 46 }, im = new int[] { 15, 16 } };
            // The micro rows start here. ie is 11 + 2 * (row - 40), giving 11, 13, 15 and 17.
            // Every micro entry uses a single block, so ih equals il[0] and ii equals ih - im[0].
            // For example, 5 - 3 = 2.
            versionTable[40][0] = new a { ie = 11, ig = 11, ih = 5, ii = 2, ij = 70, ik = new int[] { 1, 0 }, il = new int[] { 5, 0 }, im = new int[] { 3, 0 } };
            // Row 40 repeats the same entry at all four levels, so the level index changes nothing
            // for this row. Each entry has 5 total, 3 data and 2 in ii.
            versionTable[40][1] = new a { ie = 11, ig = 11, ih = 5, ii = 2, ij = 70, ik = new int[] { 1, 0 }, il = new int[] { 5, 0 }, im = new int[] { 3, 0 } };
            versionTable[40][2] = new a { ie = 11, ig = 11, ih = 5, ii = 2, ij = 70, ik = new int[] { 1, 0 }, il = new int[] { 5, 0 }, im = new int[] { 3, 0 } };
            versionTable[40][3] = new a { ie = 11, ig = 11, ih = 5, ii = 2, ij = 70, ik = new int[] { 1, 0 }, il = new int[] { 5, 0 }, im = new int[] { 3, 0 } };
            // ie is 11 + 2 * 1 = 13. Here 10 - 5 = 5.
            versionTable[41][0] = new a { ie = 13, ig = 13, ih = 10, ii = 5, ij = 70, ik = new int[] { 1, 0 }, il = new int[] { 10, 0 }, im = new int[] { 5, 0 } };
            // Levels 1 to 3 of this row are identical. Only level 0 differs, with 5 data codewords
            // against 4.
            versionTable[41][1] = new a { ie = 13, ig = 13, ih = 10, ii = 6, ij = 70, ik = new int[] { 1, 0 }, il = new int[] { 10, 0 }, im = new int[] { 4, 0 } };
            // Same values as level 1: 10 - 4 = 6.
            versionTable[41][2] = new a { ie = 13, ig = 13, ih = 10, ii = 6, ij = 70, ik = new int[] { 1, 0 }, il = new int[] { 10, 0 }, im = new int[] { 4, 0 } };
            versionTable[41][3] = new a { ie = 13, ig = 13, ih = 10, ii = 6, ij = 70, ik = new int[] { 1, 0 }, il = new int[] { 10, 0 }, im = new int[] { 4, 0 } };
            // ie is 11 + 2 * 2 = 15. Here 17 - 11 = 6.
            versionTable[42][0] = new a { ie = 15, ig = 15, ih = 17, ii = 6, ij = 70, ik = new int[] { 1, 0 }, il = new int[] { 17, 0 }, im = new int[] { 11, 0 } };
            // Levels 1 to 3 of this row share the same layout, with 17 total codewords and 9 data
            // codewords. Level 0 has 11 data codewords.
            versionTable[42][1] = new a { ie = 15, ig = 15, ih = 17, ii = 8, ij = 70, ik = new int[] { 1, 0 }, il = new int[] { 17, 0 }, im = new int[] { 9, 0 } };
            versionTable[42][2] = new a { ie = 15, ig = 15, ih = 17, ii = 8, ij = 70, ik = new int[] { 1, 0 }, il = new int[] { 17, 0 }, im = new int[] { 9, 0 } };
            versionTable[42][3] = new a { ie = 15, ig = 15, ih = 17, ii = 8, ij = 70, ik = new int[] { 1, 0 }, il = new int[] { 17, 0 }, im = new int[] { 9, 0 } };
            // ie is 11 + 2 * 3 = 17. Here 24 - 16 = 8.
            versionTable[43][0] = new a { ie = 17, ig = 17, ih = 24, ii = 8, ij = 70, ik = new int[] { 1, 0 }, il = new int[] { 24, 0 }, im = new int[] { 16, 0 } };
            // 24 - 14 = 10.
            versionTable[43][1] = new a { ie = 17, ig = 17, ih = 24, ii = 10, ij = 70, ik = new int[] { 1, 0 }, il = new int[] { 24, 0 }, im = new int[] { 14, 0 } };
            // Levels 2 and 3 of this row are identical, with 24 total codewords and 10 data
            // codewords. Levels 0 and 1 carry 16 and 14 data codewords.
            versionTable[43][2] = new a { ie = 17, ig = 17, ih = 24, ii = 14, ij = 70, ik = new int[] { 1, 0 }, il = new int[] { 24, 0 }, im = new int[] { 10, 0 } };
            // This is the last of the 176 assignments. ih rises with the row within rows 0 to 39
            // and within rows 40 to 43, but it drops from 3706 at row 39 to 5 at row 40, so the
            // table as a whole is not ordered by ih.
            versionTable[43][3] = new a { ie = 17, ig = 17, ih = 24, ii = 14, ij = 70, ik = new int[] { 1, 0 }, il = new int[] { 24, 0 }, im = new int[] { 10, 0 } };
        }
    }
}
