/*
 * Turns text into QR-style bit strings, computes error-correction values and scores symbol
 * layouts. EncodeNumeric, EncodeAlphanumeric and Encode8BitByte each build a string of '0' and '1'
 * characters: a 4-bit mode indicator, then a character count whose width grows with m_index, then
 * the packed data. CharCount and ConvertString write the shared fixed-width fields.
 * generateErrorCodeWords passes data bytes to calcRS, which picks a generator table with
 * setpolynomial and divides using the log/antilog multiply in mult. GetLowestPenalty calls
 * SetupMap for each of eight indices, scores the shared map with Block, the two run counters and
 * the pattern checks, and returns the cheapest index.
 */
using System;

namespace ZentaRix.SmartCodeDeveloper
{
    public partial class CQR : CBarcode
    {
        #region Functions

        /// <summary>
        /// Returns 1 when the 2x2 square whose top-left cell is (row, col) is all one colour, else
        /// 0. One group is CODE_0, CODE_6 and CODE_8; the other is CODE_1, CODE_7 and CODE_9, which
        /// is the group GetLowestPenalty counts as dark. A square that mixes the groups, or holds
        /// any other code, scores 0. Cells are addressed as col + nrow * row, the same layout the
        /// run counters use.
        /// </summary>
        int Block(int row, int col)
        {
            int found = 0;
            int ret = 0;
            // The square needs one row below and one column to the right, so no square can start
            // in the last row or the last column.
            if (row >= nrow - 1)
            {
                return 0;
            }

            if (col >= ncol - 1)
            {
                return 0;
            }
            found = 0;

            // /* upper left */
            if (Convert.ToInt32(map[col + nrow * row]) == (int)(RSmap.CODE_0) | Convert.ToInt32(map[col + nrow * row]) == (int)(RSmap.CODE_6) | Convert.ToInt32(map[col + nrow * row]) == (int)(RSmap.CODE_8))
            {

                // The four tests check top-left, bottom-left, top-right and bottom-right, in that
                // order. The single '|' evaluates every operand but gives the same result as '||'.
                if (Convert.ToInt32(map[col + (row + 1) * nrow]) == (int)(RSmap.CODE_0) | Convert.ToInt32(map[col + (row + 1) * nrow]) == (int)(RSmap.CODE_6) | Convert.ToInt32(map[col + (row + 1) * nrow]) == (int)(RSmap.CODE_8))
                {

                    // /* upper right */
                    if (Convert.ToInt32(map[col + nrow * row + 1]) == (int)(RSmap.CODE_0) | Convert.ToInt32(map[col + nrow * row + 1]) == (int)(RSmap.CODE_6) | Convert.ToInt32(map[col + nrow * row + 1]) == (int)(RSmap.CODE_8))
                    {


                        if (Convert.ToInt32(map[col + (row + 1) * nrow + 1]) == (int)(RSmap.CODE_0) || Convert.ToInt32(map[col + (row + 1) * nrow + 1]) == (int)(RSmap.CODE_6) || Convert.ToInt32(map[col + (row + 1) * nrow + 1]) == (int)(RSmap.CODE_8))
                        {

                            found = 1;


                        }
                    }
                }
            }

            // The same four cells are tested against the other group, so either an all-light or an
            // all-dark square sets found.
            if (Convert.ToInt32(map[col + nrow * row]) == (int)(RSmap.CODE_1) || Convert.ToInt32(map[col + nrow * row]) == (int)(RSmap.CODE_7) || Convert.ToInt32(map[col + nrow * row]) == (int)(RSmap.CODE_9))
            {
                if (Convert.ToInt32(map[col + (row + 1) * nrow]) == (int)(RSmap.CODE_1) || Convert.ToInt32(map[col + (row + 1) * nrow]) == (int)(RSmap.CODE_7) || Convert.ToInt32(map[col + (row + 1) * nrow]) == (int)(RSmap.CODE_9))
                {
                    if (Convert.ToInt32(map[col + nrow * row + 1]) == (int)(RSmap.CODE_1) || Convert.ToInt32(map[col + nrow * row + 1]) == (int)(RSmap.CODE_7) || Convert.ToInt32(map[col + nrow * row + 1]) == (int)(RSmap.CODE_9))
                    {

                        if (Convert.ToInt32(map[col + (row + 1) * nrow + 1]) == (int)(RSmap.CODE_1) || Convert.ToInt32(map[col + (row + 1) * nrow + 1]) == (int)(RSmap.CODE_7) || Convert.ToInt32(map[col + (row + 1) * nrow + 1]) == (int)(RSmap.CODE_9))
                        {

                            found = 1;


                        }
                    }
                }
            }

            if (found == 1)
            {
                ret = 1;
            }
            else
            {
                ret = 0;
            }

            return ret;

        }
        /// <summary>
        /// Measures a horizontal run of same-coloured cells and reports it once, at its leftmost
        /// cell. A cell counts as light when its code is CODE_0, CODE_6 or CODE_8, and as dark
        /// otherwise. Example on a row L L D D D D D D L: at col 2 the left neighbour differs, the
        /// scan passes cols 3 to 7 and stops at col 8, so it returns 6. At col 3 the left neighbour
        /// matches, so it returns 0.
        /// </summary>
        int AdjacentSameHorizontal(int row, int col)

        {
            int ncol2;
            int nextcol;

            // Returning 0 for a cell that continues its left neighbour's run keeps
            // GetLowestPenalty from charging the same run once per cell.
            if (col >= 1)
            {
                if ((Convert.ToInt32(map[col + nrow * row]) != (int)(RSmap.CODE_0) && Convert.ToInt32(map[col + nrow * row]) != (int)(RSmap.CODE_6) && Convert.ToInt32(map[col + nrow * row]) != (int)(RSmap.CODE_8)) == (Convert.ToInt32(map[col + nrow * row - 1]) != (int)(RSmap.CODE_0) && Convert.ToInt32(map[col + nrow * row - 1]) != (int)(RSmap.CODE_6) && Convert.ToInt32(map[col + nrow * row - 1]) != (int)(RSmap.CODE_8)))
                {
                    return 0;
                }

            }

            // nextcol starts at 1 for the cell itself, so a run start returns at least 1. A run
            // that reaches the right edge is counted up to ncol - col.
            nextcol = 1;
            ncol2 = col + 1;
            while (ncol2 < ncol)
            {

                if ((Convert.ToInt32(map[col + nrow * row]) != (int)(RSmap.CODE_0) && Convert.ToInt32(map[col + nrow * row]) != (int)(RSmap.CODE_6) && Convert.ToInt32(map[col + nrow * row]) != (int)(RSmap.CODE_8)) != (Convert.ToInt32(map[ncol2 + nrow * row]) != (int)(RSmap.CODE_0) && Convert.ToInt32(map[ncol2 + nrow * row]) != (int)(RSmap.CODE_6) && Convert.ToInt32(map[ncol2 + nrow * row]) != (int)(RSmap.CODE_8)))
                {
                    break;
                }
                nextcol++;

                ncol2++;
            }
            return nextcol;
        }

        /// <summary>
        /// Mirrors AdjacentSameHorizontal in the vertical direction. It returns 0 when the cell
        /// above has the same colour. Otherwise, including at row 0, it returns the length of the
        /// run going down from (row, col), counting the cell itself.
        /// </summary>
        int AdjacentSameVertical(int row, int col)
        {
            int nextrow;
            int row2;

            if (1 <= row)
            {
                if ((Convert.ToInt32(map[col + nrow * row]) != (int)(RSmap.CODE_0) && Convert.ToInt32(map[col + nrow * row]) != (int)(RSmap.CODE_6) && Convert.ToInt32(map[col + nrow * row]) != (int)(RSmap.CODE_8)) == (Convert.ToInt32(map[col + nrow * (row - 1)]) != (int)(RSmap.CODE_0) && Convert.ToInt32(map[col + nrow * (row - 1)]) != (int)(RSmap.CODE_6) && Convert.ToInt32(map[col + nrow * (row - 1)]) != (int)(RSmap.CODE_8)))
                {
                    return 0;
                }


            }
            nextrow = 1;
            row2 = row + 1;
            // The scan stops at the first cell of the other colour or at the bottom edge,
            // whichever comes first.
            while (row2 < nrow)
            {

                if ((Convert.ToInt32(map[col + nrow * row]) != (int)(RSmap.CODE_0) && Convert.ToInt32(map[col + nrow * row]) != (int)(RSmap.CODE_6) && Convert.ToInt32(map[col + nrow * row]) != (int)(RSmap.CODE_8)) != (Convert.ToInt32(map[col + nrow * row2]) != (int)(RSmap.CODE_0) && Convert.ToInt32(map[col + nrow * row2]) != (int)(RSmap.CODE_6) && Convert.ToInt32(map[col + nrow * row2]) != (int)(RSmap.CODE_8)))
                {
                    break;
                }
                nextrow++;
                row2++;

            }
            return nextrow;

        }

        /// <summary>
        /// Scores each of the indices 0 to 7 and returns the one with the smallest total. Each
        /// score is the sum of four parts: long runs, pattern hits, uniform 2x2 squares and the
        /// dark/light balance. SetupMap is last called with 7, not with the returned index.
        /// </summary>
        int GetLowestPenalty()
        {
            int curpattern;
            int count;
            int i;
            int row;
            int col;
            // Each array has one slot per candidate index for one score part; demerit holds their
            // sums.
            Int32[] demerit = new Int32[8];
            Array.Clear(demerit, 0, 8);
            Int32[] cols = new Int32[8];
            Array.Clear(cols, 0, 8);
            Int32[] blks = new Int32[8];
            Array.Clear(blks, 0, 8);
            Int32[] HV = new Int32[8];
            Array.Clear(HV, 0, 8);
            Int32[] modules = new Int32[8];
            Array.Clear(modules, 0, 8);
            i = 0;
            while (i < 8)
            {
                blks[i] = 0;
                cols[i] = 0;
                HV[i] = 0;
                modules[i] = 0;
                count = 0;
                // The map is prepared for candidate i before any cell is read, so every score
                // below belongs to that index.
                SetupMap(i);

                /* dark cells */
                row = 0;
                while (row < nrow)
                {
                    col = 0;
                    while (col < ncol)
                    {

                        // count tallies the CODE_1, CODE_7 and CODE_9 cells for the balance score
                        // computed after the scan.
                        if ((Convert.ToInt32(map[col + nrow * row]) == (int)(RSmap.CODE_1)) || (Convert.ToInt32(map[col + nrow * row]) == (int)(RSmap.CODE_9)) || (Convert.ToInt32(map[col + nrow * row]) == (int)(RSmap.CODE_7)))
                        {
                            count++;

                        }


                        int n;
                        // A run is reported only at its first cell, and only runs longer than 5
                        // cost anything. A run of 6 adds 4, a run of 8 adds 6, and a run of 5 adds
                        // nothing.
                        n = AdjacentSameVertical(row, col);
                        if (n > 5)
                        {
                            blks[i] = blks[i] + (n - 2);
                        }


                        n = AdjacentSameHorizontal(row, col);
                        if (n > 5)
                        {
                            blks[i] = blks[i] + (n - 2);
                        }


                        // HorizontalPD and VerticalPD are only tested for a nonzero result. Each
                        // hit adds a flat 40, whatever value is returned.
                        n = HorizontalPD(row, col);
                        if (n != 0)
                        {
                            HV[i] = HV[i] + 40;

                        }

                        n = VerticalPD(row, col);
                        if (n != 0)
                        {
                            HV[i] = HV[i] + 40;
                        }
                        // Each uniform 2x2 square adds 3. Overlapping squares are each charged, so
                        // a uniform 3x3 area holds four squares and adds 12.
                        n = Block(row, col);
                        if (n > 0)
                        {
                            cols[i] = cols[i] + 3;

                        }
                        col++;

                    }
                    row++;

                }
                int k;
                // k is the dark share as a whole percentage, truncated by integer division; ncol *
                // nrow must be nonzero.
                k = (count * 100) / (ncol * nrow);


                int i1;
               
                // i1 is the distance of that percentage from 50.
                if (k >= 50)
                {
                    i1 = k - 50;
                }
                else
                {
                    i1 = 50 - k;
                }


                // A distance that is an exact nonzero multiple of 5 is lowered by one, so it falls
                // into the band below. Distances 0 to 5 score 0, 6 to 10 score 10, and 11 to 15
                // score 20. Example: k = 60 gives i1 = 10, lowered to 9, so 9 / 5 * 10 = 10; k =
                // 63 gives 13 and a score of 20.
                if (((i1 - ((i1 / 5) * 5)) == 0) && (i1 > 0))
                {
                    i1--;

                }

                modules[i] = ((i1 / 5) * 10) + modules[i];
                i++;
            }
            i = 0;
            while (i < 8)
            {
                demerit[i] = modules[i] + HV[i] + cols[i] + blks[i];
                i++;
            }
            i = 0;
            curpattern = 1;
            // Linear search for the minimum. The strict '>' keeps the lower index when two totals
            // tie.
            while (curpattern < 8)
            {

                if (demerit[i] > demerit[curpattern])
                {
                    i = curpattern;
                }
                curpattern++;

            }

            return i;

        }


        /// <summary>
        /// Returns numErrorCodewords error-correction characters for the data characters in input.
        /// Each character is cut to its low 8 bits and placed at the front of a 255-slot work
        /// array. calcRS writes the check values right after the data, and those slots are read
        /// back as one character each. calcRS touches index N + numErrorCodewords, so the input
        /// length plus numErrorCodewords must stay below 255.
        /// </summary>
        string generateErrorCodeWords(string input, int numErrorCodewords)
        {
            int N;
            int i;
            int ETC;
            int[] ecc = new int[255];
            char[] iin = input.ToCharArray();

            string mReturn = "";
            N = input.Length;
            ETC = numErrorCodewords;
            i = 0;
            while (i < N)
            {
                // The (byte) cast keeps only the low 8 bits, so a character above 255 loses its
                // high bits.
                ecc[i] = (byte)(iin[i]);
                i++;
            }

            calcRS(ecc, N, ETC);
            // Only the check slots N to N + ETC - 1 are returned.
            i = N;
            while (i < (N + ETC))
            {
                char b;
                b = (char)ecc[i];
                mReturn = mReturn.Insert(mReturn.Length, System.Convert.ToString(b));
                i++;
            }
            return mReturn;
        }



        /// <summary>
        /// Chooses the optimiser by QREncodingMode: OptimiseString for AlphaNumeric and
        /// OptimiseStringByte for every other mode. In ANSI mode three fixed characters are put
        /// before the input, so the optimised result carries them too.
        /// </summary>
        string MinimumSymbolEncoding(string input)
        {
            string _ret = "";
            int debug;
            if (QREncodingMode == (int)(QRMODE.AlphaNumeric))
            {
                _ret = OptimiseString(input);

            }
            else if (QREncodingMode == (int)(QRMODE.ANSI))
            {
                input = "\u00ef\u00bb\u00bf" + input;
                _ret = OptimiseStringByte(input);

            }
            else
            {
                _ret = (OptimiseStringByte(input));
            }

            debug = 0;
            while (debug < _ret.Length)
            {
                char.Parse(_ret.Substring(debug, 1));
                debug++;
            }

            return _ret;
        }




        void dumpWords(string input)
        {
            int loopcount;
            loopcount = 0;
            while (loopcount < input.Length)
            {
                char.Parse(input.Substring(loopcount, 1));
                loopcount++;
            }

        }

        /// <summary>
        /// Reduces i modulo 255 without division: 256 leaves remainder 1 when divided by 255, so
        /// the high byte can be added to the low byte. Example: 600 becomes 345 after the first
        /// subtraction, then 89 + 1 = 90, which is 600 mod 255. Values 0 to 254 come back unchanged
        /// because the negative intermediate folds back, and 510 ends at 0.
        /// </summary>
        int mod(int i)
        {
            i = i - 255;
            i = (i & 255) + (i >> 8);
            while (i >= 255)
            {
                i = i - 255;
                i = (i & 255) + (i >> 8);
            }
            return i;
        }

        /// <summary>
        /// Multiplies two field elements through the log table QRgflog and the antilog table QRgfi.
        /// The two logs are added, wrapped once by the class member N, and looked up. A zero
        /// operand has no logarithm, so it returns 0 directly. A single subtraction is enough only
        /// while each log is below N, which keeps the sum under 2N.
        /// </summary>
        int mult(int i, int j)
        {
            int k;
            k = 0;
            if (((i != 0) && (j != 0)))
            {
                k = (QRgflog[i] + QRgflog[j]);
                if (k >= N)
                {
                    k = k - N;

                }

                k = QRgfi[k];
            }
            return k;
        }

        /// <summary>
        /// Computes j check values for the i data values in ai[0..i-1] and leaves them in
        /// ai[i..i+j-1], using polynomial division in a shift register. For each data value, the
        /// feedback l is that value XOR the current head ai[i]. The register then shifts left one
        /// slot, and each slot takes l times its generator coefficient XOR the slot to its right.
        /// The data part of ai is not changed.
        /// </summary>
        void calcRS(int[] ai, int i, int j)
        {
            int k;
            int n;
            // The generator must be chosen before the loop, since every step multiplies by p.
            setpolynomial(j);
            k = i;
            // Clears the check slots so the register starts at zero.
            while (k < (j + i))
            {
                ai[k] = 0;
                k++;
            }
            short l;
            k = 0;
            while (k < i)
            {
                l = (short)((short)ai[k]  ^  (short)ai[i]);
                n = 0;
                while (n < j)
                {
                    // For n = j - 1 this reads ai[i + j], one past the check slots, but the next
                    // line overwrites the result, so that slot's value never reaches the output.
                    ai[i + n] = ((short)mult(l, p[n]) ^ (short)ai[i + n + 1]);
                    n++;
                }
                // The last slot has nothing to its right to shift in, so it holds only the
                // product.
                ai[i + j - 1] = mult(l, p[(j - 1)]);
                k++;
            }
        }

        /// <summary>
        /// In a field of characteristic 2, addition and subtraction are both bitwise XOR, the same
        /// operation calcRS writes inline.
        /// </summary>
        int gfadd(int i, int j)
        {
            return (i ^ j);

        }

        /// <summary>
        /// Points p at the generator table for i check values. Any count not listed, 68 included,
        /// keeps the default QRp68 set on the first line, so an unlisted count gets the 68-value
        /// table without any error.
        /// </summary>
        void setpolynomial(int i)
        {
            p = QRp68;
            if ((i == 7))
            {
                p = QRp7;

            }
            else if ((i == 10))
            {
                p = QRp10;

            }
            else if ((i == 13))
            {
                p = QRp13;

            }
            else if ((i == 15))
            {
                p = QRp15;

            }
            else if ((i == 16))
            {
                p = QRp16;

            }
            else if ((i == 17))
            {
                p = QRp17;

            }
            else if ((i == 18))
            {
                p = QRp18;

            }
            else if ((i == 20))
            {
                p = QRp20;

            }
            else if ((i == 22))
            {
                p = QRp22;

            }
            else if ((i == 24))
            {
                p = QRp24;

            }
            else if ((i == 26))
            {
                p = QRp26;

            }
            else if ((i == 28))
            {
                p = QRp28;

            }
            else if ((i == 30))
            {
                p = QRp30;

            }
            else if ((i == 32))
            {
                p = QRp32;

            }
            else if ((i == 34))
            {
                p = QRp34;

            }
            else if ((i == 36))
            {
                p = QRp36;

            }
            else if ((i == 40))
            {
                p = QRp40;

            }
            else if ((i == 42))
            {
                p = QRp42;

            }
            else if ((i == 44))
            {
                p = QRp44;

            }
            else if ((i == 46))
            {
                p = QRp46;

            }
            else if ((i == 48))
            {
                p = QRp48;

            }
            else if ((i == 50))
            {
                p = QRp50;

            }
            else if ((i == 52))
            {
                p = QRp52;

            }
            else if ((i == 54))
            {
                p = QRp54;

            }
            else if ((i == 56))
            {
                p = QRp56;

            }
            else if ((i == 58))
            {
                p = QRp58;

            }
            else if ((i == 60))
            {
                p = QRp60;


            }
            else if ((i == 62))
            {
                p = QRp62;

            }
            else if ((i == 64))
            {
                p = QRp64;

            }
            else if ((i == 66))
            {
                p = QRp66;

            }
            else if ((i == 68))
            {
                p = QRp68;
            }
            return;

        }


        /// <summary>
        /// Returns 1 as soon as a character whose low byte lies in 0x80 to 0x9F or 0xE0 to 0xFF is
        /// followed by at least one more character; otherwise it returns 0. A matching byte in the
        /// last position does not count. Only the low 8 bits are tested, so U+0181 (low byte 0x81)
        /// also matches.
        /// </summary>
        int GotKanji(string input)
        {

            int loopcount;
            loopcount = 0;
            while (loopcount < input.Length)
            {

                int ch;
                ch = input[loopcount] & 0xff;

                if (Convert.ToBoolean((ch >= 0x80 && ch <= 0x9f) || (ch >= 0xe0 && ch <= 0xff)))
                {
                    if (loopcount + 1 < input.Length)
                    {
                        return (1);
                    }
                }

                loopcount++;
            }
            return (0);
        }


        /// <summary>
        /// Builds the numeric-mode bit string: mode indicator 0001, the digit count, then each
        /// group of three digits as 10 bits, with a final pair as 7 bits or a final single digit as
        /// 4 bits. The count field is 10 bits when m_index is below 9, 14 bits from 26 up, and 12
        /// bits otherwise. Example for 12345 with m_index 0: 0001, then 0000000101, then 123 as
        /// 0001111011, then 45 as 0101101, 31 bits in all.
        /// </summary>
        string EncodeNumeric(string input)
        {

            string byte1;
            string byte3;
            int debug;
            int n;
            int i;
            int x;
            string binConversion;
            n = input.Length;
            byte1 = "";
            byte1 = byte1.Insert(byte1.Length, "0001");
            binConversion = "";
            int k;
            if (m_index < 9)
            {
                k = 512;
            }
            else if (m_index >= 26)
            {
                k = 8192;
            }
            else
            {
                k = 2048;
            }
            while (k != 0)
            {
                if ((k & n) != 0)
                {
                    binConversion = binConversion.Insert(binConversion.Length, "1");
                }
                else
                {
                    binConversion = binConversion.Insert(binConversion.Length, "0");
                }
                k = k >> 1;
            }
            byte1 = byte1.Insert(byte1.Length, binConversion);


            debug = 0;
            // n counts the digits not yet consumed and debug is the next start index; both move by
            // 3 per group.
            while (debug < input.Length)
            {
                byte3 = "";

                string i1;
                if (n >= 3)
                {
                    i1 = input.Substring(debug, 3);

                }
                else
                {
                    i1 = input.Substring(debug);
                }
                debug = debug + 3;
                // int.Parse throws on anything but digits, so input must be all digits. Each group
                // is first written as 10 bits and then trimmed.
                x = int.Parse(i1);
                binConversion = "";

                k = 512;

                while ((k != 0))
                {

                    if ((k & x) != 0)
                    {
                        binConversion = binConversion.Insert(binConversion.Length, "1");

                    }
                    else
                    {
                        binConversion = binConversion.Insert(binConversion.Length, "0");
                    }

                    k = (k >> 1);
                }

                // A short tail is trimmed to its low bits: one digit (at most 9) fits in the last
                // 4 bits, and two digits (at most 99) fit in the last 7.
                if (n < 3)
                {
                    i = n - ((n / 3) * 3);
                    if ((i == 1))
                    {

                        byte3 = byte3.Insert(byte3.Length, binConversion.Substring(6, 4));
                    }
                    else if ((i == 2))
                    {

                        byte3 = byte3.Insert(byte3.Length, binConversion.Substring(3, 7));

                    }
                    else
                    {

                        byte3 = binConversion;

                    }
                }
                else
                {

                    byte3 = binConversion;
                }

                byte1 = byte1.Insert(byte1.Length, byte3);

                n = n - 3;

            }
            return (byte1);
        }


        /// <summary>
        /// Reads str as a binary number, most significant bit first; any character other than '1'
        /// counts as 0. Example: 1011 gives 8 + 2 + 1 = 11.
        /// </summary>
        int ToInteger(string str)
        {
            int i;
            int j;

            i = 0;
            j = 0;
            int k;
            k = str.Length - 1;
            while (k >= 0)
            {
                if (str[k] == '1')
                {
                    i = (int)(Math.Pow(2, j)) + i;

                }
                j = j + 1;
                k--;
            }
            return i;

        }

        /// <summary>
        /// Appends bin to str as a fixed-width count field chosen by type and m_index. i starts at
        /// the field's top bit and each halving writes one more bit, so 128 gives 8 bits, 512 gives
        /// 10 and 8192 gives 14. Type 2 is 8 bits below m_index 9 and 16 bits otherwise. Type 3 is
        /// 8, 10 or 12 bits, type 1 is 9, 11 or 13, and any other type is 10, 12 or 14, split at
        /// m_index below 9, 26 and up, and between. Bits above the width are dropped.
        /// </summary>
        string CharCount(int type, int bin, string str)
        {
            int i;
            if ((type == 2))
            {
                if (m_index >= 9)
                {
                    i = 32768;
                }
                else
                {
                    i = 128;
                }

            }
            else if ((type == 3))
            {
                // Type 3 halves bin first, so a caller passing 6 gets a count of 3 written.
                bin = bin / 2;

                if (m_index < 9)
                {
                    i = 128;

                }
                else if (m_index >= 26)
                {
                    i = 2048;

                }
                else
                {
                    i = 512;

                }
            }
            else if ((type == 1))
            {


                if (m_index < 9)
                {
                    i = 256;

                }
                else if (m_index >= 26)
                {
                    i = 4096;

                }
                else
                {
                    i = 1024;

                }

            }
            else
            {


                if (m_index < 9)
                {
                    i = 512;

                }
                else if (m_index >= 26)
                {
                    i = 8192;

                }
                else
                {
                    i = 2048;
                }


            }



            while (i != 0)
            {
                if ((i & bin) != 0)
                {
                    str = str.Insert(str.Length, "1");
                }
                else
                {
                    str = str.Insert(str.Length, "0");

                }
                i = i >> 1;
            }

            return str;

        }
        /// <summary>
        /// Appends the low bits of bin to str at a fixed width: 8 bits for type 2 and 13 for type
        /// 3. Type 1 gets 6 bits when numBits is 6 and 11 bits otherwise, and any other type gets
        /// 10. Unlike CharCount, m_index plays no part.
        /// </summary>
        string ConvertString(int type, int numBits, int bin, string str)
        {
            int i;
            if ((type == 2))
            {
                i = 128;
            }
            else if ((type == 3))
            {
                i = 4096;
            }
            else if ((type == 1))
            {
                if ((numBits == 6))
                {
                    i = 32;
                }
                else
                {
                    i = 1024;
                }
            }
            else
            {
                i = 512;
            }
            while (i != 0)
            {
                if ((i & bin) != 0)
                {
                    str = str.Insert(str.Length, "1");
                }
                else
                {
                    str = str.Insert(str.Length, "0");
                }
                i = i >> 1;
            }
            return str;

        }

        /// <summary>
        /// True only for the ASCII digits 0 to 9.
        /// </summary>
        bool isNumeric(byte c)
        {
            byte[] QRnumArray = new byte[] { (byte)('0'), (byte)('1'), (byte)('2'), (byte)('3'), (byte)('4'), (byte)('5'), (byte)('6'), (byte)('7'), (byte)('8'), (byte)('9') };
            int loopcount;
            loopcount = 0;
            while (loopcount < 10)
            {
                if ((char)c == QRnumArray[loopcount])
                {
                    return true;

                }
                loopcount++;

            }
            return false;
        }

        /// <summary>
        /// Linear search of a fixed value table; returns true when c equals an entry. The loop
        /// bound 147 must stay equal to the table length whenever entries change.
        /// </summary>
        bool isByte(byte c)
        {
            Int32[] QRisoByteArray = new Int32[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 21, 22, 23, 24, 25, 26, 27, 28, 29, 30, 31, 33, 34, 35, 38, 39, 40, 41, 44, 59, 60, 61, 62, 63, 64, 91, 92, 93, 94, 95, 96, 97, 98, 99, 100, 101, 102, 103, 104, 105, 106, 107, 108, 109, 110, 111, 112, 113, 114, 115, 116, 117, 118, 119, 120, 121, 122, 123, 124, 125, 126, 127, 160, 161, 162, 163, 164, 165, 166, 167, 168, 169, 170, 171, 172, 173, 174, 175, 176, 177, 178, 179, 180, 181, 182, 183, 184, 185, 186, 187, 188, 189, 190, 191, 192, 193, 194, 195, 196, 197, 198, 199, 200, 201, 202, 203, 204, 205, 206, 207, 208, 209, 210, 211, 212, 213, 214, 215, 216, 217, 218, 219, 220, 221, 222, 223 };
            int loopcount;
            loopcount = 0;
            while (loopcount < 147)
            {
                if ((int)(c) == QRisoByteArray[loopcount])
                {
                    return true;
                }
                loopcount++;
            }
            return false;



        }
        /// <summary>
        /// True when c lies in 0x80 to 0x9F or 0xE0 to 0xFF, the same two ranges GotKanji tests,
        /// written out as a 64-entry table.
        /// </summary>
        bool isKanji(byte c)
        {
            byte[] QRkanjiArray = new byte[] { (byte)(0x80), ((byte)0x81), ((byte)0x82), ((byte)0x83), ((byte)0x84), ((byte)0x85), ((byte)0x86), ((byte)0x87), ((byte)0x88), ((byte)0x89), ((byte)0x8a), ((byte)0x8b), ((byte)0x8c), ((byte)0x8d), ((byte)0x8e), ((byte)0x8f), ((byte)0x90), ((byte)0x91), ((byte)0x92), ((byte)0x93), ((byte)0x94), ((byte)0x95), ((byte)0x96), ((byte)0x97), ((byte)0x98), ((byte)0x99), ((byte)0x9a), ((byte)0x9b), ((byte)0x9c), ((byte)0x9d), ((byte)0x9e), ((byte)0x9f), ((byte)0xe0), ((byte)0xe1), ((byte)0xe2), ((byte)0xe3), ((byte)0xe4), ((byte)0xe5), ((byte)0xe6), ((byte)0xe7), ((byte)0xe8), ((byte)0xe9), ((byte)0xea), ((byte)0xeb), ((byte)0xec), ((byte)0xed), ((byte)0xee), ((byte)0xef), ((byte)0xf0), ((byte)0xf1), ((byte)0xf2), ((byte)0xf3), ((byte)0xf4), ((byte)0xf5), ((byte)0xf6), ((byte)0xf7), ((byte)0xf8), ((byte)0xf9), ((byte)0xfa), ((byte)0xfb), ((byte)0xfc), ((byte)0xfd), ((byte)0xfe), ((byte)0xff) };

            int loopcount;
            loopcount = 0;
            while (loopcount < 64)
            {
                if (c == QRkanjiArray[loopcount])
                {
                    return true;
                }
                loopcount++;
            }
            return false;
        }


        /// <summary>
        /// True for the 35 listed characters: the uppercase letters, space, and $ % * + - . / :.
        /// Digits are not in this table, unlike the 45-entry table in EncodeAlphanumeric.
        /// </summary>
        bool isAlpha(byte c)
        {

            byte[] QRalphaArray = new byte[] { (byte)('A'), (byte)('B'), (byte)('C'), (byte)('D'), (byte)('E'), (byte)('F'), (byte)('G'), (byte)('H'), (byte)('I'), (byte)('J'), (byte)('K'), (byte)('L'), (byte)('M'), (byte)('N'), (byte)('O'), (byte)('P'), (byte)('Q'), (byte)('R'), (byte)('S'), (byte)('T'), (byte)('U'), (byte)('V'), (byte)('W'), (byte)('X'), (byte)('Y'), (byte)('Z'), (byte)(' '), (byte)('$'), (byte)('%'), (byte)('*'), (byte)('+'), (byte)('-'), (byte)('.'), (byte)('/'), (byte)(':') };
            int loopcount;
            loopcount = 0;
            while (loopcount < 35)
            {
                if (c == QRalphaArray[loopcount])
                {
                    return true;

                }
                loopcount++;
            }
            return false;
        }

        /// <summary>
        /// Builds the alphanumeric-mode bit string: mode indicator 0010 and a count field of 9, 11
        /// or 13 bits chosen by m_index. The characters then go out in pairs as 45 * first + second
        /// in 11 bits, with an odd last character in 6 bits. A character's value is its position in
        /// QRalphaArray: digits 0 to 9, letters 10 to 35, then space and the symbols. Example: AC-
        /// gives 10 * 45 + 12 = 462 as 00111001110, then - (41) as 101001.
        /// </summary>
        string EncodeAlphanumeric(string input)
        {
            sbyte[] QRalphaArray = new sbyte[] { (sbyte)('0'), (sbyte)('1'), (sbyte)('2'), (sbyte)('3'), (sbyte)('4'), (sbyte)('5'), (sbyte)('6'), (sbyte)('7'), (sbyte)('8'), (sbyte)('9'), (sbyte)('A'), (sbyte)('B'), (sbyte)('C'), (sbyte)('D'), (sbyte)('E'), (sbyte)('F'), (sbyte)('G'), (sbyte)('H'), (sbyte)('I'), (sbyte)('J'), (sbyte)('K'), (sbyte)('L'), (sbyte)('M'), (sbyte)('N'), (sbyte)('O'), (sbyte)('P'), (sbyte)('Q'), (sbyte)('R'), (sbyte)('S'), (sbyte)('T'), (sbyte)('U'), (sbyte)('V'), (sbyte)('W'), (sbyte)('X'), (sbyte)('Y'), (sbyte)('Z'), (sbyte)(' '), (sbyte)('$'), (sbyte)('%'), (sbyte)('*'), (sbyte)('+'), (sbyte)('-'), (sbyte)('.'), (sbyte)('/'), (sbyte)(':') };
            string byte1;
            int n;
            int i;
            int x;
            string binConversion;
            // The count field is taken from the raw input length.
            n = input.Length;
            byte1 = "";
            byte1 = byte1.Insert(byte1.Length, "0010");
            binConversion = "";
            int k;
            if (m_index < 9)
            {
                k = 256;
            }
            else if (m_index >= 26)
            {
                k = 4096;
            }
            else
            {
                k = 1024;
            }
            while (k != 0)
            {
                if ((k & n) != 0)
                {
                    binConversion = binConversion.Insert(binConversion.Length, "1");
                }
                else
                {
                    binConversion = binConversion.Insert(binConversion.Length, "0");
                }
                k = k >> 1;
            }
            byte1 = byte1.Insert(byte1.Length, binConversion);

            string numStr;
            string temploop;
            int loopcount;
            int c;
            numStr = "";
            temploop = "";
            loopcount = 0;
            // numStr holds one char per input character, and that char's code is the character's
            // table index. A character that matches no entry adds nothing.
            while (loopcount < input.Length)
            {
                c = 0;
                while (c < 45)
                {

                    if (input[loopcount] == QRalphaArray[c])
                    {
                        numStr = (numStr.Insert(numStr.Length, System.Convert.ToString((char)(c))));

                    }
                    c++;

                }

                loopcount++;
            }
            n = numStr.Length;
            temploop = "";
            loopcount = 0;

            while (loopcount < n)
            {

                // Only an odd-length numStr reaches its last index unpaired; that value goes out
                // alone as 6 bits. Every other step consumes two values, so loopcount moves by 2.
                if (loopcount == (n - 1))
                {
                    i = numStr[loopcount];
                    binConversion = "";
                    k = 32;
                    while (k != 0)
                    {
                        if ((k & i) != 0)
                        {
                            binConversion = binConversion.Insert(binConversion.Length, "1");
                        }
                        else
                        {
                            binConversion = binConversion.Insert(binConversion.Length, "0");
                        }
                        k = k >> 1;
                    }

                    temploop = binConversion;
                }
                else
                {
                    // The pair value is at most 44 * 45 + 44 = 2024, which fits the 11 bits
                    // written from k = 1024 down.
                    x = ((numStr[loopcount] * 45) + numStr[(loopcount + 1)]);
                    binConversion = "";
                    k = 1024;
                    while (k != 0)
                    {
                        if ((k & x) != 0)
                        {
                            binConversion = binConversion.Insert(binConversion.Length, "1");
                        }
                        else
                        {
                            binConversion = binConversion.Insert(binConversion.Length, "0");
                        }
                        k = k >> 1;
                    }
                    temploop = binConversion;
                }

                byte1 = byte1.Insert(byte1.Length, temploop);
                temploop = "";

                loopcount = loopcount + 2;
            }



            return (byte1);

        }

        /// <summary>
        /// Builds the byte-mode bit string: mode indicator 0100, the input length written by
        /// CharCount with the QRMODE.Byte type, then 8 bits per character. Only the low 8 bits of
        /// each character are written, so 'A' (65) becomes 01000001 and anything above 255 loses
        /// its high bits.
        /// </summary>
        string Encode8BitByte(string input)
        {
            string temp;
            string byteCount;
            string byte1;
            int loopcount;
            int i;
            int n;

            byteCount = "";
            byte1 = "";
            n = input.Length;
            byte1 = byte1.Insert(byte1.Length, "0100");
            byteCount = CharCount((int)(QRMODE.Byte), n, byteCount);
            byte1 = byte1.Insert(byte1.Length, byteCount);
            loopcount = 0;
            while (loopcount < input.Length)
            {
                temp = "";
                i = input[loopcount];
                int k;
                k = 128;
                while (k != 0)
                {
                    if ((k & i) != 0)
                    {
                        temp = temp.Insert(temp.Length, "1");
                    }
                    else
                    {
                        temp = temp.Insert(temp.Length, "0");
                    }
                    k = k >> 1;
                }
                byte1 = byte1.Insert(byte1.Length, temp);
                loopcount++;

            }
            return (byte1);


        }

        //-----------------------------------------------------------------------------

        string padField(string field, int width, int alignment, string padChar)
        {
            // Pads field to width with padChar, and the ALIGN value decides the side. RIGHT writes
            // the field and then the padding; LEFT writes the padding and then the field. Example:
            // field 7, width 3, padChar 0 gives 700 for RIGHT and 007 for LEFT.
            int length;
            int i;
            uint toPad;
            string filler;

            filler = "";
            // A field longer than width is not cut; the method returns an empty string instead.
            if (width < field.Length)
                return ("");

            // Any alignment other than RIGHT or LEFT leaves filler empty, so the result is an
            // empty string.
            switch (alignment)
            {

                case (int)(ALIGN.RIGHT):
                    filler = filler.Insert(filler.Length, field);
                    length = field.Length;
                    if ((length < width))
                    {
                        toPad = (uint)(width - length);
                        // padChar is appended once per missing position, so a padChar longer than
                        // one character makes the result longer than width. The length < width
                        // test above means toPad starts at 1 or more; without it the uint would
                        // wrap below zero.
                        do
                        {
                            filler = filler.Insert(filler.Length, padChar);
                            toPad = toPad - 1;
                        }
                        while ((toPad > 0));
                    }

                    break;

                case (int)(ALIGN.LEFT):

                    i = 0;
                    while (i < (width - field.Length))
                    {
                        filler = filler.Insert(filler.Length, padChar);
                        i++;


                    }
                    filler = filler.Insert(filler.Length, field);

                    break;

            }
            return ((filler));


        }




        #endregion
    }
}
