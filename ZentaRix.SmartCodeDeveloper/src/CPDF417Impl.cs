/*
 * Encodes a byte string as a PDF417 symbol and renders it as rows of bits. executeBar drives the
 * whole pipeline. OpenString splits the text into numeric, text and byte runs, and assemble
 * compacts each run into rs_codewords from slot 1, keeping slot 0 for the length. Then the error
 * level and grid are chosen, the spare cells are padded, RSCorrection appends the check codewords,
 * and Output turns each codeword into a 17-module pattern row by row in m_outBits. Instance fields
 * carry state between these steps, so init and SetText come before executeBar, and the output
 * getters read what it left.
 */
#pragma warning disable
using System.Security.Cryptography.X509Certificates;
using ZentaRix.SmartCodeDeveloper;
using System.Windows.Forms;
using System.Drawing.Imaging;
namespace ZentaRix.SmartCodeDeveloper 
{
    public partial class CPDF417Impl
    {
        /// <summary>
        /// Maps an error level to its coefficient table; any level outside 0 to 8 falls back to the
        /// level-0 table. RSCorrection appends as many check codewords as the returned array holds,
        /// so each table's length has to match the 2 &lt;&lt; level cells executeBar reserves for
        /// that level.
        /// </summary>
        public int[] RS_ERR_LVL(int level)
        {
            if (level == 0 ) return RS_ERR_LVL0;
            else if (level == 1 ) return RS_ERR_LVL1;
            else if (level == 2 ) return RS_ERR_LVL2;
            else if (level == 3 ) return RS_ERR_LVL3;
            else if (level == 4 ) return RS_ERR_LVL4;
            else if (level == 5 ) return RS_ERR_LVL5;
            else if (level == 6 ) return RS_ERR_LVL6;
            else if (level == 7 ) return RS_ERR_LVL7;
            else if (level == 8 ) return RS_ERR_LVL8;
            else return RS_ERR_LVL0;
        }
        /// <summary>
        /// Resets an instance for a new symbol. It allocates the 928-slot codeword buffer, turns on
        /// automatic columns and error level, and sets the sub-mode switch codewords that text
        /// compaction uses. It clears m_text, so SetText has to follow it.
        /// </summary>
        public void init()
        {
            rs_codewords = new int[928];

            m_autoColumns = 1;
            m_autoErrorLevels = 1;

            // Written before a single byte that has no text value inside a text run, as
            // CompactText does.
            PDF_BYTESHIFT = 913;
            // Several switch codes share a value, and the current sub-mode decides which switch a
            // value means. 29 is PDF_PS when leaving upper, lower or mixed for one character, but
            // PDF_PAL when leaving punctuation. 28 is PDF_ML from upper or lower, but PDF_AL once
            // in mixed. 27 is PDF_LL from upper or mixed, but PDF_AS from lower.
            PDF_PS = 29;
            PDF_PAL = 29;
            PDF_PL = 25;
            PDF_LL = 27;
            PDF_AS = 27;
            PDF_ML = 28;
            PDF_AL = 28;

            m_outBits = null;

            m_lenBits = 0;
            m_truncate = 0;
            // Stays -1 until SetText stores the real length; with -1, DetermineTextType treats
            // every index as past the end.
            m_lenText = -1;
            m_text = null;
        }
        /// <summary>
        /// Drops the rendered bits but keeps the codeword buffer and settings, so GetOutBits gives
        /// null until the next executeBar.
        /// </summary>
        public void cleanup()
        {
            if (m_outBits != null)
            {
                m_outBits = null;


            }

        }

        /// <summary>
        /// Runs the whole encode. It returns 0 on success, or 1 when a run would pass slot 926 or,
        /// with fixed columns, the grid would pass 90 rows or 928 cells. Worked example with
        /// automatic settings and 42 codewords including slot 0: level 3 adds 16 check codewords,
        /// so total is 58, giving 3 columns by 20 rows and 60 cells. The second pass keeps level 3
        /// and pads 2 codewords. Slot 0 becomes 44, and the 16 check codewords fill the grid to 60.
        /// </summary>
        public int executeBar()
        {
            nodeList parts = new nodeList();

            parts.capacity = 1;
            parts.size = 0;
            parts.parray = new listElement[parts.capacity];

            // Fills parts with runs: type 0 numeric, 1 text, 2 byte, each holding start and end
            // offsets into m_text.
            OpenString(parts);

            // 1 means a run would push the codewords past slot 926; on success cwPtr is one past
            // the last data codeword.
            int retVal = assemble(m_text, parts);
            if (retVal == 1)
            {
                return 1;
            }

            parts.parray = null;

            // cwPtr counts slot 0 too, so the length descriptor includes itself: 10 data codewords
            // give 11.
            int lenCodewordsTemp = cwPtr;
            m_lenCodewords = lenCodewordsTemp;
            rs_codewords[0] = lenCodewordsTemp;

            // Finds the highest level whose 2 << level check codewords still fit beside the data
            // in 928 cells. Level 8 needs 512, and each step down halves that. For 500 codewords
            // 428 cells remain, so level 8 fails and level 7 (256) is the cap. Below 4 free cells
            // the loop ends with 0, since level 0 is never tested.
            int maxErrrorLevel = 0;
            int level = 8;
            int threshold = 512;
            int available = 928 - m_lenCodewords;
            do
            {
                if (available >= threshold)
                {
                    maxErrrorLevel = level;
                    break;
                }
                level = level - 1;
                threshold = threshold >> 1;
            } while (level > 0);
            // Picks the automatic level from the data length, or keeps the level that was set, and
            // clamps it to 0 and the cap just found.
            SetupErrorLevels(maxErrrorLevel);
            // Check codewords for the chosen level; the grid must hold the data plus these.
            int lenError = 2 << m_errorLevel;
            int total = m_lenCodewords + lenError;

            retVal = SetupRowsAndColumns(total, lenError);
            if (retVal == 1)
            {
                return 1;
            }


            // Cells in the chosen grid; the second pass measures spare room against this instead
            // of 928.
            int totalAreaAvailable = m_codeColumns * m_codeRows;

            int lenCodewordsTemp1 = m_lenCodewords;
            int lenCodewords = lenCodewordsTemp1;


            // Second pass: the level becomes the highest one whose check codewords fit in the
            // cells the data leaves free, so cells the grid's rounding leaves over go to error
            // correction instead of padding. In the executeBar example 60 - 42 = 18 free cells
            // give level 3 again; with 34 free cells level 4, which needs 32, would be taken.
            maxErrrorLevel = 0;
            level = 8;
            threshold = 512;
            available = totalAreaAvailable - lenCodewords;
            do
            {
                if (available >= threshold)
                {
                    maxErrrorLevel = level;
                    break;
                }
                level = level - 1;
                threshold = threshold >> 1;
            } while (level > 0);


            m_errorLevel = maxErrrorLevel;
            // Sets the write position just past the data, so padding goes after the data and
            // before where the check codewords will go.
            cwPtr = lenCodewordsTemp1;

            // Padding count is cells minus check codewords minus data codewords, e.g. 60 - 16 - 42
            // = 2.
            this.PerformPadding(totalAreaAvailable - (2 << maxErrrorLevel) - m_lenCodewords);

            int lenCodewordsTemp2 = cwPtr;
            m_lenCodewords = lenCodewordsTemp2;
            // Slot 0 is rewritten after padding, so the length descriptor counts data, padding and
            // itself but no check codewords. RSCorrection, which covers slot 0, then sees the
            // final value.
            rs_codewords[0] = lenCodewordsTemp2;

            // Appends the check codewords after m_lenCodewords and grows m_lenCodewords to the
            // full grid.
            this.RSCorrection();


            this.Output();
            return 0;
        }
        public int GetAutoColumns()
        {
            return m_autoColumns;
        }
        /// <summary>
        /// 1 lets SetupRowsAndColumns choose the columns from the codeword count. 0 uses
        /// SetCodeColumns instead, and executeBar fails rather than shrinking the grid when it is
        /// too big.
        /// </summary>
        public void SetAutoColumns(int value)
        {
            m_autoColumns = value;
        }
        public int GetAutoErrorLevels()
        {
            return m_autoErrorLevels;
        }
        /// <summary>
        /// 1 makes SetupErrorLevels choose the level from the data length; any other value keeps
        /// the SetErrorLevel value, which is still capped by free space.
        /// </summary>
        public void SetAutoErrorLevels(int value)
        {
            m_autoErrorLevels = value;
        }
        /// <summary>
        /// The text to encode, one byte per character; set after init.
        /// </summary>
        public void SetText(sbyte[] text)
        {
            m_text = text;
            // m_lenText, not the array, bounds the scans; DetermineTextType returns 0 at or past
            // it.
            m_lenText = text.Length;
        }
        /// <summary>
        /// Takes effect with SetAutoErrorLevels(0); executeBar may still raise it into room the grid
        /// leaves over.
        /// </summary>
        public void SetErrorLevel(int value)
        {
            m_errorLevel = value;
        }
        /// <summary>
        /// Takes effect with SetAutoColumns(0).
        /// </summary>
        public void SetCodeColumns(int value)
        {
            m_codeColumns = value;
        }
        /// <summary>
        /// 1 drops the right row indicator and ends each row with one bar instead of the stop
        /// pattern.
        /// </summary>
        public void SetTruncate(int value)
        {
            m_truncate = value;
        }
        /// <summary>
        /// The bit rows after executeBar: 1 is a bar, most significant bit first, each row starting
        /// on a byte boundary and GetBitColumns modules wide.
        /// </summary>
        public sbyte[] GetOutBits()
        {
            return m_outBits;
        }
        public int GetBitColumns()
        {
            return m_bitColumns;
        }
        public int GetCodeRows()
        {
            return m_codeRows;
        }
        private void NodelistInit(nodeList list)
        {
            list.capacity = 1;
            list.size = 0;
            list.parray = new listElement[list.capacity];
        }

        private void NodelistFree(nodeList list)
        {
            list.parray = null;
        }

        /// <summary>
        /// Appends a run covering text offsets [start, end). The array is reallocated one entry
        /// larger and the old entries are copied, so capacity equals size after each call. length
        /// is stored as end - start.
        /// </summary>
        private void NodelistAdd(nodeList list, int texttype, int start, int end)
        {
            int capacity = list.size;
            int newSize = capacity + 1;
            list.capacity = newSize;


            listElement[] tempVar = new listElement[newSize];
            int ie = 0;
            // The copy runs only when there are entries to copy; an empty list goes straight to
            // the new slot.
            if (ie < capacity)
            {
                do
                {
                    tempVar[ie] = list.parray[ie];
                    ie = ie + 1;
                } while (ie < list.size);
            }
            list.parray = tempVar;


            list.parray[list.size] = new listElement();
            list.parray[list.size].texttype = texttype;
            list.parray[list.size].length = end - start;
            list.parray[list.size].start = start;
            list.parray[list.size].end = end;

            list.size = list.size + 1;
        }

        /// <summary>
        /// Returns null for an index outside 0 to size - 1 instead of throwing.
        /// </summary>
        private listElement NodelistGet(nodeList list, int idx)
        {
            if (idx < list.size && idx >= 0)
            {
                return list.parray[idx];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Removes the entry at idx and shifts the later ones down one place. An index out of
        /// range, or an empty list, leaves the list untouched. Removing index 1 from [a, b, c]
        /// copies a, then c into slot 1.
        /// </summary>
        private void NodelistRemove(nodeList list, int idx)
        {
            int capacity = list.size;

            if (!(idx < capacity && idx >= 0 && capacity > 0))
            {
                return;
            }
            int newSize = capacity - 1;
            list.capacity = newSize;



            listElement[] tempVar = new listElement[newSize];
            int ie = 0;
            if (ie < idx)
            {
                do
                {
                    tempVar[ie] = list.parray[ie];
                    ie = ie + 1;
                } while (ie < idx);
            }
            int iee = idx + 1;
            if (iee < list.size)
            {
                do
                {
                    tempVar[iee - 1] = list.parray[iee];
                    iee = iee + 1;
                } while (iee < list.size);
            }
            list.parray = tempVar;
            list.size = list.size - 1;
        }

        /// <summary>
        /// Renders the finished grid. Each row gets the start pattern, a left row indicator,
        /// m_codeColumns data codewords, and then either the right indicator and stop pattern or a
        /// single bar. The row's cluster, i % 3, picks the pattern table for the indicators and
        /// data alike. codewordsLocation carries across rows, so the codewords are read in order
        /// from slot 0.
        /// </summary>
        private void Output()
        {
            m_output = "";

            this.SetupNumberOfBitsColumn();
            this.PrepareOutput();

            int i = 0;

		int codewordTableIndex;
            int codewordsLocation = 0;

            if (0 < m_codeRows)
            {
                // Each row starts on a byte boundary: with 120 modules a row is 15 bytes, so row 2
                // starts at bit 240.
                do
                {
                    //8 = Number of bits in a byte
                    m_bitPtr = (((m_bitColumns - 1) / 8 + 1) * i) << 3;

                    // Equals i % 3, the row's cluster: rows 0, 3 and 6 use table 0, rows 1, 4 and
                    // 7 use table 1, and so on.
                    codewordTableIndex = (i - (i / 3) * 3) * 3 / 3;

                    // The 17-module start pattern, written as a fixed value.
                    this.OutputBits(17, 130728);
                    this.OutputLeftSideCodeWord(i, codewordTableIndex);

                    this.OutputDataCodeWords(ref codewordsLocation, codewordTableIndex);

                    if (m_truncate == 0)
                    {
                        this.OutputRightSideCodeWord(i, codewordTableIndex);
                        // The 18-module stop pattern; in the truncated branch one bar replaces it
                        // and the right indicator.
                        this.OutputBits(18, 260649);
                    }
                    else if (m_truncate == 1)
                    {
                        this.OutputBits(1, 1);
                    }

                    i = i + 1;
                } while (i < m_codeRows);
            }
        }
        /// <summary>
        /// The row indicator value is 30 * (row / 3) plus a part that depends on the cluster.
        /// Cluster 0 carries (rows - 1) / 3, cluster 1 carries errorLevel * 3 + (rows - 1) % 3, and
        /// cluster 2 carries columns - 1. With 20 rows, 3 columns and level 3, row 4 (cluster 1)
        /// gets 30 + 9 + 1 = 40. The value indexes the same cluster table as the row's data
        /// codewords.
        /// </summary>
        private void OutputLeftSideCodeWord(int currentrow, int codewordTableIndex)
        {
            int output = 0;
            int codewordsLocation = (currentrow / 3) * 30;

		switch (codewordTableIndex)
            {
                case 0:
                    {
                        codewordsLocation = (this.m_codeRows - 1) / 3 + codewordsLocation;
                        output = CHARACTER_PATTERN_TABLE[0][codewordsLocation];
                        break;
                    }
                case 1:
                    {
                        codewordsLocation = (this.m_codeRows - 1) % 3 + (this.m_errorLevel * 3 + codewordsLocation);
                        output = CHARACTER_PATTERN_TABLE[1][codewordsLocation];
                        break;
                    }
                case 2:
                    {
                        codewordsLocation = this.m_codeColumns + codewordsLocation - 1;
                        output = CHARACTER_PATTERN_TABLE[2][codewordsLocation];
                        break;
                    }
                default:
                    {
                        break;
                    }
            }

            //17 = Number of bits
            this.OutputBits(17, output);
        }
        /// <summary>
        /// Uses the same three parts as the left indicator, rotated by one cluster. Cluster 0
        /// carries columns - 1, cluster 1 carries (rows - 1) / 3, and cluster 2 carries the level
        /// and row remainder. Row 4 of the 20-row example gets 30 + 6 = 36.
        /// </summary>
        private void OutputRightSideCodeWord(int currentrow, int codewordTableIndex)
        {
            int output = 0;
            int codewordsLocation = ((currentrow / 3) * 30);

            switch (codewordTableIndex)
            {
                case 0:
                    {
                        codewordsLocation = m_codeColumns + codewordsLocation - 1;

                        output = CHARACTER_PATTERN_TABLE[0][codewordsLocation];
                        break;
                    }
                case 1:
                    {
                        codewordsLocation = (m_codeRows - 1) / 3 + codewordsLocation;

                        output = CHARACTER_PATTERN_TABLE[1][codewordsLocation];
                        break;
                    }
                case 2:
                    {
                        codewordsLocation = ((m_codeRows - 1) % 3 + (m_errorLevel * 3 + codewordsLocation));
                        output = CHARACTER_PATTERN_TABLE[2][codewordsLocation];
                        break;
                    }
                default:
                    {
                        break;
                    }
            }

            this.OutputBits(17, output);

        }
        /// <summary>
        /// Writes one row of codewords: m_codeColumns entries starting at codewordsLocation, each
        /// looked up in the row's cluster table. It then leaves codewordsLocation past them for the
        /// next row. Padding sizes data plus check codewords to columns * rows cells, which is what
        /// these reads cover.
        /// </summary>
        private void OutputDataCodeWords(ref int codewordsLocation, int codewordTableIndex)
        {
            int counter = 0;
            if (0 < m_codeColumns)
            {
                do
                {
                    int codeword = this.rs_codewords[codewordsLocation];
                    int data = CPDF417Impl.CHARACTER_PATTERN_TABLE[codewordTableIndex][codeword];

                    //17 = Number of bits
                    this.OutputBits(17, data);
                    codewordsLocation = codewordsLocation + 1;
                    counter = counter + 1;
                } while (counter < m_codeColumns);
            }
        }
        /// <summary>
        /// Divides the codeword sequence by the polynomial whose coefficients the level's table
        /// holds, with all arithmetic modulo 929. It keeps the running remainder in coefficients,
        /// the way a shift register does. Every codeword from slot 0 to m_lenCodewords - 1 feeds
        /// in, so the length descriptor is covered too. The negated remainder is appended highest
        /// term first, and m_lenCodewords grows by the table length.
        /// </summary>
        private void RSCorrection()
        {
            int errorLevel = m_errorLevel;
            // An out-of-range level falls back to 0, so the table used and the appended count
            // match m_errorLevel, which the row indicators also carry.
            if (errorLevel < 0 || errorLevel > 8)
            {
                m_errorLevel = 0;
            }

            int getErrorLevel = m_errorLevel;
            int[] errorLevelTable = this.RS_ERR_LVL(getErrorLevel);

            //...Len error is the strength of the error correcting code
            int lenErrorCorrectingCodeStrength = errorLevelTable.Length;

            int[] coefficients = new int[lenErrorCorrectingCodeStrength];

            int i = 0;
            if (0 < lenErrorCorrectingCodeStrength)
            {
                do
                {
                    coefficients[i] = 0;
                    i = i + 1;
                } while (i < lenErrorCorrectingCodeStrength);
            }

            int countr = 0;
            int counter, countdown;
            if (countr < m_lenCodewords)
            {
                do
                {
                    // The feedback term: the incoming codeword plus the top remainder coefficient.
                    counter = rs_codewords[countr] + coefficients[lenErrorCorrectingCodeStrength - 1];

                    countdown = lenErrorCorrectingCodeStrength - 1;

                    if (countdown >= 0)
                    {
                        do
                        {
                            if (countdown == 0)
                            {
                                // Each step subtracts table[j] * counter modulo 929 by adding 929
                                // minus that product, which keeps the sum non-negative before the
                                // final % 929. It then shifts in the coefficient below; term 0 has
                                // nothing below it.
                                coefficients[0] = 929 - errorLevelTable[countdown] * counter % 929;
                            }
                            else
                            {
                                coefficients[countdown] = 929 - errorLevelTable[countdown] * counter % 929 + coefficients[countdown - 1];
                            }

                            coefficients[countdown] = coefficients[countdown] % 929;
                            countdown = countdown - 1;
                        } while (countdown >= 0);
                    }
                    countr = countr + 1;
                } while (countr < m_lenCodewords);
            }
            int countr3 = 0;
            int counter4 = lenErrorCorrectingCodeStrength - 1;
            if (counter4 >= 0)
            {
                do
                {
                    int countdown5 = coefficients[counter4];

                    // Negation modulo 929; 0 stays 0, because 929 - 0 would leave the 0 to 928
                    // range.
                    if (countdown5 != 0)
                    {
                        coefficients[counter4] = 929 - countdown5;
                    }
                    // Highest index first: with 16 check codewords, coefficients[15] lands right
                    // after the data.
                    rs_codewords[m_lenCodewords + countr3] = coefficients[counter4];

                    countr3 = countr3 + 1;
                    counter4 = counter4 - 1;
                } while (counter4 >= 0);
            }

            m_lenCodewords = m_lenCodewords + lenErrorCorrectingCodeStrength;
        }
        /// <summary>
        /// Returns 1 when a numeric run of length digits would end past slot 926 from cwPtr. Each
        /// full 44-digit group takes 15 codewords, and a shorter rest r takes r / 3 + 1. For 50
        /// digits: one group (15) plus 6 / 3 + 1 = 3, so 18.
        /// </summary>
        private int EncodeNumberWillExceedLength(int length)
        {
            //...15 codewords for a 44 digit string of text...
            int lenModulus = length / 44;
            int codewordsRequired = lenModulus * 15;
            int modLength = length - lenModulus * 44;
            if (modLength == 0)
            {
                modLength = codewordsRequired;
            }
            else
            {
                modLength = codewordsRequired + modLength / 3 + 1;
            }

            if (this.cwPtr + modLength > 926)
            {
                return 1;
            }
            return 0;
        }
        /// <summary>
        /// A byte run takes 5 codewords per full 6-byte group and one per leftover byte, which
        /// equals length - length / 6: 14 bytes make 2 groups, so 10 + 2 = 12.
        /// </summary>
        private int EncodeByteWillExceedLength(int length)
        {
            int groupCount = length / 6;

            return length - groupCount + cwPtr > 926 ? 1 : 0;
        }
        /// <summary>
        /// Emits the switch codes and value for a character outside the current sub-mode. mode is
        /// the current sub-mode's flag (2 upper, 4 lower, 8 mixed, 16 punctuation), and only the
        /// cases 0, 2, 6 and 14 of mode - 2 act. A latch changes mode for the characters that
        /// follow. A shift writes a code and the value but leaves mode alone, so it affects only
        /// this character.
        /// </summary>
        private void HandleSwitchMode(sbyte[] text, int[] dest, int texttype, int v, ref int mode, ref int ptr, ref int k)
        {
            switch (mode - 2)
            {
                case 0:
                    {
                        // From upper, lower and mixed characters are one latch away: 'Ab' gives A
                        // as 0, then 27 and 1 with mode now 4.
                        if ((texttype & 4) != 0)
                        {
                            dest[ptr] = PDF_LL;
                            ptr = (ptr + 1);
                            int tempVar = ptr;
                            dest[tempVar] = v;
                            ptr = (ptr + 1);
                            mode = 4;
                        }
                        else if ((texttype & 8) != 0)
                        {
                            dest[ptr] = PDF_ML;
                            ptr = (ptr + 1);
                            int tempVar2 = ptr;
                            dest[tempVar2] = v;
                            ptr = (ptr + 1);
                            mode = 8;
                        }
                        else if ((DetermineTextType(text, k + 2) & DetermineTextType(text, k + 1) & 16) != 0)
                        {
                            dest[ptr] = PDF_ML;
                            ptr = (ptr + 1);
                            int tempVar3 = ptr;
                            dest[tempVar3] = PDF_PL;
                            ptr = (ptr + 1);
                            int tempVar4 = ptr;
                            dest[tempVar4] = v;
                            ptr = (ptr + 1);
                            mode = 16;
                        }
                        else
                        {
                            // One-character shift; mode stays upper.
                            dest[ptr] = PDF_PS;
                            ptr = (ptr + 1);
                            int tempVar5 = ptr;
                            dest[tempVar5] = v;
                            ptr = (ptr + 1);
                        }
                        break;
                    }
                case 1:
                    {
                        break;
                    }
                case 2:
                    {
                        // From lower there is no direct latch to upper. With two more upper
                        // characters ahead it latches through mixed (ML, then AL); otherwise it
                        // shifts one character with PDF_AS.
                        if ((texttype & 2) != 0)
                        {
                            if ((DetermineTextType(text, k + 2) & DetermineTextType(text, k + 1) & 2) != 0)
                            {
                                dest[ptr] = PDF_ML;
                                ptr = (ptr + 1);
                                int tempVar6 = ptr;
                                dest[tempVar6] = PDF_AL;
                                ptr = (ptr + 1);
                                int tempVar7 = ptr;
                                dest[tempVar7] = v;
                                ptr = (ptr + 1);
                                mode = 2;
                            }
                            else
                            {
                                dest[ptr] = PDF_AS;
                                ptr = (ptr + 1);
                                int tempVar8 = ptr;
                                dest[tempVar8] = v;
                                ptr = (ptr + 1);
                            }
                        }
                        else if ((texttype & 8) != 0)
                        {
                            dest[ptr] = PDF_ML;
                            ptr = (ptr + 1);
                            int tempVar9 = ptr;
                            dest[tempVar9] = v;
                            ptr = (ptr + 1);
                            mode = 8;
                        }
                        else if ((DetermineTextType(text, k + 2) & DetermineTextType(text, k + 1) & 16) != 0)
                        {
                            dest[ptr] = PDF_ML;
                            ptr = (ptr + 1);
                            int tempVar10 = ptr;
                            dest[tempVar10] = PDF_PL;
                            ptr = (ptr + 1);
                            int tempVar11 = ptr;
                            dest[tempVar11] = v;
                            ptr = (ptr + 1);
                            mode = 16;
                        }
                        else
                        {
                            dest[ptr] = PDF_PS;
                            ptr = (ptr + 1);
                            int tempVar12 = ptr;
                            dest[tempVar12] = v;
                            ptr = (ptr + 1);
                        }
                        break;
                    }
                case 3:
                    {
                        break;
                    }
                case 4:
                    {
                        break;
                    }
                case 5:
                    {
                        break;
                    }
                case 6:
                    {
                        // From mixed, lower and upper are each one latch away.
                        if ((texttype & 4) != 0)
                        {
                            dest[ptr] = PDF_LL;
                            ptr = (ptr + 1);
                            int tempVar13 = ptr;
                            dest[tempVar13] = v;
                            ptr = (ptr + 1);
                            mode = 4;
                        }
                        else if ((texttype & 2) != 0)
                        {
                            dest[ptr] = PDF_AL;
                            ptr = (ptr + 1);
                            int tempVar14 = ptr;
                            dest[tempVar14] = v;
                            ptr = (ptr + 1);
                            mode = 2;
                        }
                        else if ((DetermineTextType(text, k + 2) & DetermineTextType(text, k + 1) & 16) != 0)
                        {
                            dest[ptr] = PDF_PL;
                            ptr = (ptr + 1);
                            int tempVar15 = ptr;
                            dest[tempVar15] = v;
                            ptr = (ptr + 1);
                            mode = 16;
                        }
                        else
                        {
                            dest[ptr] = PDF_PS;
                            ptr = (ptr + 1);
                            int tempVar16 = ptr;
                            dest[tempVar16] = v;
                            ptr = (ptr + 1);
                        }
                        break;
                    }
                case 7:
                    {
                        break;
                    }
                case 8:
                    {
                        break;
                    }
                case 9:
                    {
                        break;
                    }
                case 10:
                    {
                        break;
                    }
                case 11:
                    {
                        break;
                    }
                case 12:
                    {
                        break;
                    }
                case 13:
                    {
                        break;
                    }
                case 14:
                    {
                        // Leaving punctuation returns to upper first. k is stepped back, and
                        // CompactText increments it after this call, so the same character is read
                        // again in upper mode and switches from there if needed.
                        dest[ptr] = PDF_PAL;
                        ptr = (ptr + 1);
                        mode = 2;
                        k = (k + -1);
                        break;
                    }
                default:
                    {
                        break;
                    }
            }


        }
        /// <summary>
        /// Packs text[start, start + length) with text compaction. Characters become values 0 to 29
        /// in tempCodeWords, with switch codes between them as the sub-mode changes. Pairs of
        /// values then become one codeword each, as high * 30 + low. A byte with no text value goes
        /// out as 913 followed by the byte value, each as its own codeword. Returns 1, writing
        /// nothing, when the result would pass slot 926.
        /// </summary>
        private int CompactText(sbyte[] text, int start, int length)

        {
            int[] tempCodeWords = new int[10480];

            int mode = 2;
            int tempCounter = 0;
            int codewordsLocation = 0;

            int i = 0;
            if (0 < tempCodeWords.Length)
            {
                do
                {
                    tempCodeWords[i] = 0;
                    i = i + 1;
                } while (i < tempCodeWords.Length);
            }
            // length now holds the end offset of the run.
            length = start + length;
            int i2 = start;
            if (start < length)
            {
                do
                {
                    int textType = DetermineTextType(text, i2);

                    int textPosition = DetermineTextValue(text, i2);

                    // The character fits the current sub-mode, so only its value is stored.
                    if ((textType & mode) != 0)
                    {
                        tempCodeWords[tempCounter] = textPosition;
                        tempCounter = tempCounter + 1;
                    }
                    else if ((textType & 32) != 0)
                    {
                        // 913 must start a pair of its own, so an odd value count is first closed
                        // with 29. That is PDF_PAL when in punctuation, which also returns mode to
                        // upper, and PDF_PS otherwise.
                        if ((tempCounter & 1) != 0)
                        {
                            int position;
                            int punctuation = mode & 16;

                            if (punctuation != 0)
                            {
                                position = PDF_PAL;
                            }
                            else
                            {
                                position = PDF_PS;
                            }

                            tempCodeWords[tempCounter] = position;
                            tempCounter = tempCounter + 1;
                            if (punctuation != 0)
                            {
                                mode = 2;
                            }

                        }
                        tempCodeWords[tempCounter] = PDF_BYTESHIFT;
                        tempCounter = tempCounter + 1;
                        tempCodeWords[tempCounter] = textPosition;
                        tempCounter = tempCounter + 1;
                        // Counts 2 per byte so the size check can treat each 913 pair as two
                        // codewords, though each adds only 2 to tempCounter.
                        codewordsLocation = codewordsLocation + 2;

                    }
                    else
                    {
                        HandleSwitchMode(text, tempCodeWords, textType, textPosition, ref mode, ref tempCounter, ref i2);
                    }
                    i2 = i2 + 1;
                } while (i2 < length);
            }
            // A trailing odd value gets 29 as its partner, so every codeword holds a full pair.
            if ((tempCounter & 1) != 0)
            {
                tempCodeWords[tempCounter] = PDF_PS;
                tempCounter = tempCounter + 1;
            }

            // Codewords needed are (values + 2 per byte) / 2. For 'Ab' the values 0, 27, 1, 29
            // make 2 codewords.
            if ((codewordsLocation + tempCounter) / 2 + cwPtr > 926)
            {
                return 1;
            }
            int counter5 = 0;
            if (0 < tempCounter)
            {
                do
                {
                    int position;
                    position = tempCodeWords[counter5];

                    counter5 = counter5 + 1;
                    // The first value of a pair reaches 30 only for 913; it and the byte after it
                    // go out whole, consuming both entries. Everything else pairs up: 'Ab' packs
                    // to 0 * 30 + 27 = 27 and 1 * 30 + 29 = 59.
                    if (position >= 30)
                    {
                        rs_codewords[cwPtr] = position;
                        int actualLocation;

                        actualLocation = cwPtr + 1;
                        cwPtr = actualLocation;
                        rs_codewords[actualLocation] = tempCodeWords[counter5];

                        cwPtr = cwPtr + 1;
                    }
                    else
                    {
                        rs_codewords[cwPtr] = position * 30 + tempCodeWords[counter5];
                        cwPtr = cwPtr + 1;
                    }
                    counter5 = counter5 + 1;
                } while (counter5 < tempCounter);
            }
            return 0;
        }
        /// <summary>
        /// Converts digits to base 900 in groups of up to 44. Each group of n digits takes n / 3 +
        /// 1 codewords, with a 1 placed in front of the digits so leading zeros are not lost.
        /// Digits are fed in one at a time: every slot is multiplied by 10, the digit is added to
        /// the last slot, and carries of 900 move toward the first slot. For '123' the last slot
        /// goes 11, 112, then 1123, which carries to [1, 223], since 1 * 900 + 223 = 1123. The run
        /// must be ASCII digits only, as the run finders produce.
        /// </summary>
        private void CompactNumber(sbyte[] text, int start, int length)
        {
            length = start + length;
            int i = start;
            if (start < length)
            {
                int lengthModulus = length - start;
                do
                {
                    int min;
                    if (lengthModulus < 44)
                    {
                        min = lengthModulus;
                    }
                    else
                    {
                        min = 44;
                    }
                    int lengthModulus5 = min / 3;

                    int first = cwPtr;
                    int i3 = first;

                    if (i3 < (lengthModulus5 + first + 1))
                    {
                        do
                        {
                            rs_codewords[i3] = 0;
                            i3 = i3 + 1;
                        } while (i3 < ((lengthModulus5 + cwPtr) + 1));
                    }
                    // The leading 1 starts in the last slot and moves toward slot 0 as digits are
                    // shifted in.
                    rs_codewords[cwPtr + lengthModulus5] = 1;
                    int lengthModulus2 = i + min;

                    int i2 = i;
                    if (i < lengthModulus2)
                    {
                        do
                        {
                            int counter, counter2;
                            counter = lengthModulus5;
                            if (lengthModulus5 >= 0)
                            {
                                do
                                {
                                    counter2 = counter + cwPtr;
                                    rs_codewords[counter2] = rs_codewords[counter2] * 10;
                                    counter = counter - 1;
                                } while (counter >= 0);
                            }
                            // Subtracting 48 turns an ASCII digit into 0 to 9.
                            rs_codewords[lengthModulus5 + cwPtr] = rs_codewords[lengthModulus5 + cwPtr] + text[i2] - 48;

                            counter = lengthModulus5;
                            if (lengthModulus5 > 0)
                            {
                                do
                                {
                                    first = cwPtr;

                                    // Carries move from the last slot toward slot 0, one slot at a
                                    // time; slot 0 takes the last carry without reduction.
                                    rs_codewords[first + (counter - 1)] = (rs_codewords[first + counter] / 900) + rs_codewords[(first + (counter - 1))];

                                    rs_codewords[counter + cwPtr] = rs_codewords[counter + cwPtr] % 900;
                                    counter = counter - 1;
                                } while (counter > 0);
                            }
                            i2 = i2 + 1;
                        } while (i2 < lengthModulus2);
                    }

                    // Moves past this group's n / 3 + 1 codewords; a 44-digit group takes 15.
                    cwPtr = lengthModulus5 + cwPtr + 1;
                    i = i + 44;
                    lengthModulus = lengthModulus - 44;
                } while (i < length);
            }
        }
        /// <summary>
        /// Converts bytes in groups of 6 into 5 base-900 codewords, which can hold any 6-byte value
        /// since 256^6 is less than 900^5. A final group shorter than 6 is written one byte per
        /// codeword. A full group is built like CompactNumber but in base 256: every slot is
        /// multiplied by 256, the byte is added to the last slot, and carries of 900 move toward
        /// the first.
        /// </summary>
        private void CompactByte(sbyte[] text, int start, int length)
        {
            int lengthModulus = start + length;
            int textPositions = start;
            if (start < lengthModulus)
            {
                int counter = lengthModulus - start;
                do
                {
                    if (counter < 6)
                    {
                        int positionsLeft = 0;
                        if (0 < counter)
                        {
                            do
                            {
                                // The (byte) cast turns a negative sbyte into 0 to 255, so each
                                // codeword carries the byte's unsigned value.
                                rs_codewords[cwPtr] = (byte)text[positionsLeft + textPositions];
                                cwPtr = cwPtr + 1;
                                positionsLeft = positionsLeft + 1;
                            } while (positionsLeft < counter);
                        }
                    }
                    else
                    {
                        int indexForLastCoeff = cwPtr;
                        int counter3 = indexForLastCoeff;

                        if (counter3 < (indexForLastCoeff + 5))
                        {
                            do
                            {
                                //...Zero out the coefficients
                                rs_codewords[counter3] = 0;
                                counter3 = counter3 + 1;
                            } while (counter3 < ((cwPtr + 5)));
                        }
                        int lengthModulus2 = textPositions + 6;

                        int textPosition = textPositions;

                        if (textPositions < (textPositions + 6))
                        {
                            do
                            {
                                int counter2 = 4;
                                int counter3index2;
                                int[] tempArray;

                                do
                                {
                                    counter3index2 = counter2 + cwPtr;
                                    tempArray = (rs_codewords);

                                    tempArray[counter3index2] = tempArray[counter3index2] * 256;


                                    counter2 = counter2 - 1;
                                } while (counter2 >= 0);

                                int counter3index = cwPtr + 4;
                                tempArray = (rs_codewords);

                                // Adds the byte as 0 to 255 to the last slot; the carry loop below
                                // then reduces slots 4 down to 1 modulo 900.
                                tempArray[counter3index] = (byte)text[textPosition] + tempArray[counter3index];

                                counter2 = 4;
                                do
                                {
                                    indexForLastCoeff = cwPtr;

                                    rs_codewords[indexForLastCoeff + (counter2 - 1)] = (rs_codewords[indexForLastCoeff + counter2] / 900) + rs_codewords[(indexForLastCoeff + (counter2 - 1))];
                                    counter3index2 = counter2 + cwPtr;
                                    tempArray = (rs_codewords);

                                    tempArray[counter3index2] = tempArray[counter3index2] % 900;

                                    counter2 = counter2 - 1;
                                } while (counter2 > 0);

                                textPosition = textPosition + 1;
                            } while (textPosition < lengthModulus2);
                        }

                        // Five codewords for the six bytes just packed.
                        cwPtr = cwPtr + 5;
                    }
                    textPositions = textPositions + 6;
                    counter = counter - 6;
                } while (textPositions < lengthModulus);
            }
        }
        /// <summary>
        /// Writes every run into rs_codewords from slot 1, each after its mode codeword. Returns 0
        /// on success, 1 when a run would pass slot 926, and 2 for an empty run list. cwPtr is
        /// reset here and ends one past the last data codeword.
        /// </summary>
        private int assemble(sbyte[] text, nodeList list)
        {
            int codewordErrorObj = 0;
            if (list.size == 0)
            {
                return 2;
            }

            cwPtr = 1;

            int counter = 0;
            int size = list.size;

            if (0 < size)
            {
                do
                {

                    listElement current;
                    if (counter < size && counter >= 0)
                    {
                        current = list.parray[counter];
                    }
                    else
                    {
                        current = null;
                    }
                    int lengthModulus = current.end - current.start;
                    int textCodingType = current.texttype;

                    // Numeric run: 902, then the size check, then CompactNumber. 30 digits need 30
                    // / 3 + 1 = 11 codewords.
                    if (textCodingType == 0)
                    {
                        rs_codewords[cwPtr] = 902;
                        int beginTextEmptyIndex = cwPtr + 1;
                        cwPtr = beginTextEmptyIndex;
                        int lengthModulus2 = lengthModulus / 44;
                        int lengthModulus3 = lengthModulus2 * 15;
                        int lengthModulus4 = lengthModulus - lengthModulus2 * 44;
                        if (lengthModulus4 == 0)
                        {
                            lengthModulus4 = lengthModulus3;
                        }
                        else
                        {
                            lengthModulus4 = lengthModulus3 + lengthModulus4 / 3 + 1;
                        }
                        // A run that would pass 926 codewords is not packed, so it cannot write
                        // past the codeword array.
                        codewordErrorObj = (beginTextEmptyIndex + lengthModulus4 > 926) ? 1 : 0;

                        if (codewordErrorObj == 0) CompactNumber(text, current.start, lengthModulus);


                    }
                    else if (textCodingType == 1)
                    {
                        // Text is the mode at the start of the codewords, so only a text run after
                        // another run needs the 900 latch.
                        if (counter != 0)
                        {
                            rs_codewords[cwPtr] = 900;
                            cwPtr = (cwPtr + 1);
                        }

                        codewordErrorObj = CompactText(text, current.start, lengthModulus);


                    }
                    else if (textCodingType == 2)
                    {
                        int lengthModulus5 = lengthModulus / 6;
                        int modulusDifference = lengthModulus5 * 6;

                        // 924 when the length is a multiple of 6, 901 otherwise; CompactByte
                        // writes 5 codewords per 6 bytes and one per leftover byte.
                        if ((lengthModulus - modulusDifference) == 0)
                        {
                            rs_codewords[cwPtr] = 924;
                        }
                        else
                        {
                            rs_codewords[cwPtr] = 901;
                        }

                        int selectionIndex = cwPtr + 1;
                        cwPtr = selectionIndex;

                        // Equals selectionIndex + length - length / 6, the same count
                        // EncodeByteWillExceedLength uses.
                        codewordErrorObj = ((lengthModulus5 * 5) - modulusDifference + selectionIndex + lengthModulus > 926) ? 1 : 0;
                        if (codewordErrorObj == 0) CompactByte(text, current.start, lengthModulus);

                    }

                    if (codewordErrorObj == 1)
                    {
                        return 1;
                    }
                    else
                    {
                        counter = (counter + 1);
                        size = list.size;
                    }

                } while (counter < size);
            }

            return 0;
        }


        /// <summary>
        /// Merges previous into current. current now starts where previous did and keeps its own
        /// end and type, then previous, at index counter - 1, is removed. Callers set the type
        /// afterwards when it changes.
        /// </summary>
        private void Subsume(nodeList list, listElement current, listElement previous, int counter)
        {
            int l_start = previous.start;
            current.start = l_start;
            current.length = current.end - l_start;

            NodelistRemove(list, counter - 1);
        }

        /// <summary>
        /// Merges neighbouring runs so short byte runs do not cost a mode switch. A byte run under
        /// 6 bytes joins a preceding text run, becoming text whose bytes later go out through 913,
        /// or joins a preceding byte run. A text run joins a preceding text run, or a preceding
        /// byte run under 6 bytes. Numeric runs are never merged. After each merge counter becomes
        /// -1, so the scan restarts from the first run and merges can chain.
        /// </summary>
        private void OptimizeByteTextString(nodeList list)
        {
            int counter = 0;
            int size = list.size;

            if (0 < size)
            {
                do
                {
                    listElement currentObject;
                    if (counter < size && counter >= 0)
                    {
                        currentObject = list.parray[counter];
                    }
                    else
                    {
                        currentObject = null;
                    }

                    if (currentObject != null)
                    {
                        int currentTextType = currentObject.texttype;
                        if (currentTextType == 2 && currentObject.length < 6)
                        {
                            int previousPosition = counter - 1;

                            listElement previousObject;
                            if (previousPosition < size && previousPosition >= 0)
                            {
                                previousObject = list.parray[previousPosition];
                            }
                            else
                            {
                                previousObject = null;
                            }

                            if (previousObject != null)
                            {
                                int previousTextType = previousObject.texttype;
                                if (previousTextType == 1)
                                {
                                    Subsume(list, currentObject, previousObject, counter);
                                    currentObject.texttype = 1;
                                    counter = -1;
                                }

                                else if (previousTextType == 2)
                                {
                                    Subsume(list, currentObject, previousObject, counter);
                                    counter = -1;
                                }
                            }

                        }

                        else if (currentTextType == 1)
                        {
                            int previousPosition = counter - 1;

                            listElement previousObject;
                            if (previousPosition < size && previousPosition >= 0)
                            {
                                previousObject = list.parray[previousPosition];
                            }
                            else
                            {
                                previousObject = null;
                            }

                            if (previousObject != null)
                            {
                                int previousTextType = previousObject.texttype;
                                if (previousTextType == 2 && previousObject.length < 6)
                                {
                                    Subsume(list, currentObject, previousObject, counter);
                                    counter = -1;
                                }
                                else if (previousTextType == 1)
                                {
                                    Subsume(list, currentObject, previousObject, counter);
                                    counter = -1;
                                }
                            }
                        }
                    }
                    counter = (counter + 1);
                    size = list.size;
                } while (counter < size);
            }
        }
        /// <summary>
        /// Builds the run list. A text of 8 to 12 digits becomes one numeric run. Otherwise runs of
        /// 13 or more digits become numeric runs, HandleTextString splits the stretches between
        /// them into text and byte runs, and then neighbouring runs are merged. 'AB', then 13
        /// digits, then 'x' gives text [0,2), numeric [2,15) and text [15,16).
        /// </summary>
        private void OpenString(nodeList list)
        {
            int st = 0;
            int nd = 0;

            sbyte[] text = this.m_text;
            int lastP = 0;
            list.size = 0;


            if (this.ScanSmallNumbers(list) != 1)
            {
                int textLength = this.m_lenText;
                if (0 < textLength)
                {
                    do
                    {
                        // With no further digit run, st and nd come back as the text length, so
                        // HandleTextString closes the rest of the text and lastP reaches the end,
                        // which ends the loop.
                        int hasMore = FindNext13Numbers(text, textLength, ref st, ref nd);

                        HandleTextString(list, ref lastP, st);

                        if (hasMore == 1)
                        {
                            // lastP and st move past the numeric run, so the next search and the
                            // next text stretch start after it.
                            NodelistAdd(list, 0, st, nd);
                            lastP = nd;
                            st = nd;
                        }


                        textLength = this.m_lenText;
                    } while (lastP < textLength);
                }
                this.OptimizeByteTextString(list);
            }
        }
        /// <summary>
        /// Returns 1 with [startN, stopN) set to the first run of at least 13 ASCII digits at or
        /// after startN. Otherwise it returns 0 with both set to the text length, or to startN when
        /// startN is already past it. A shorter run is not skipped whole; each later digit in it is
        /// tried again and starts an even shorter run.
        /// </summary>
        private int FindNext13Numbers(sbyte[] text, int textLength, ref int startN, ref int stopN)
        {
            int counter = startN;
            if (counter < textLength)
            {
                sbyte currentCharacter;
                int counter2;

                do
                {
                    currentCharacter = text[counter];

                    if (currentCharacter <= 57 && currentCharacter >= 48)
                    {
                        counter2 = counter;
                        int stopLooping = 0;
                        if (counter < textLength)
                        {
                            while (stopLooping == 0)
                            {
                                if (text[counter2] <= 57 && text[counter2] >= 48)
                                {
                                    counter2 = counter2 + 1;
                                }
                                else
                                {
                                    stopLooping = 1;
                                }

                                if (counter2 >= textLength)
                                {
                                    break;
                                }
                            }
                        }

                        if (counter2 - counter >= 13)
                        {
                            startN = counter;
                            stopN = counter2;
                            return 1;
                        }
                    }
                    counter = counter + 1;
                } while (counter < textLength);
            }

            startN = counter;
            stopN = counter;
            return 0;
        }
        /// <summary>
        /// 1 for printable ASCII 32 to 126 and for tab, line feed and carriage return. &amp; 0xFF
        /// maps negative sbyte values to 128 to 255, which count as bytes.
        /// </summary>
        private int IsText(sbyte c)
        {
            return ((c & 0xFF) >= 32 && (c & 0xFF) < 127 || c == 9 || c == 10 || c == 13) ? 1 : 0;
        }
        /// <summary>
        /// Splits text[lastP, startN) into maximal stretches with the same IsText result, text as
        /// type 1 and the rest as type 2, and moves lastP to startN. Nothing is added when lastP
        /// already equals startN. 'ab', two control bytes, then 'c' gives [0,2) text, [2,4) byte
        /// and [4,5) text.
        /// </summary>
        private void HandleTextString(nodeList list, ref int lastP, int startN)
        {
            sbyte[] text = m_text;
            int lp = lastP;

            if (lp != startN)
            {
                // The state starts from the first character, so the first stretch gets the right
                // type.
                int textState = IsText(text[lp]);

                int counter = lp;
                if (lp < startN)
                {
                    do
                    {
                        int nowIs = IsText(text[counter]);

                        if (nowIs != textState)
                        {
                            int m_texttype;
                            // The finished stretch ends just before the character that changed
                            // state.
                            m_texttype = textState != 1 ? 2 : 1;
                            NodelistAdd(list, m_texttype, lastP, counter);

                            lastP = counter;

                            textState = nowIs;
                        }

                        counter = counter + 1;
                    } while (counter < startN);
                }
                int texttype_offset;
                texttype_offset = textState != 1 ? 2 : 1;

                NodelistAdd(list, texttype_offset, lastP, startN);
                lastP = startN;
            }
        }
        /// <summary>
        /// Returns 1 after adding one numeric run over the whole text when it is 8 to 12 characters
        /// long and each character is an ASCII digit; such a text is too short for
        /// FindNext13Numbers to find a run. Any other text returns 0 and adds nothing.
        /// </summary>
        private int ScanSmallNumbers(nodeList list)
        {
            sbyte[] text = m_text;
            int textLength = this.m_lenText;

            if (textLength >= 8 && textLength < 13)
            {
                int max = 1;
                int counter = 0;
                int length = textLength;
                if (0 < length)
                {
                    sbyte textAtPosition;
                    do
                    {
                        textAtPosition = text[counter];
                        if (textAtPosition < 48 || textAtPosition > 57)
                        {
                            max = 0;
                        }
                        counter = counter + 1;
                    } while (counter < length);
                    if (max == 1)
                    {
                        NodelistAdd(list, 0, 0, textLength);
                        return 1;
                    }
                }
            }

            return 0;
        }
        /// <summary>
        /// Writes numpad codewords of 900 at cwPtr and moves it past them; zero or a negative count
        /// writes none.
        /// </summary>
        private void PerformPadding(int numpad)
        {
            int counter = numpad;
            if (numpad > 0)
            {
                do
                {
                    rs_codewords[cwPtr] = 900;
                    cwPtr = cwPtr + 1;
                    counter = counter - 1;
                } while (counter > 0);
            }


        }
        /// <summary>
        /// With automatic levels the level grows with the codeword count: under 41 gives 2, under
        /// 161 gives 3, under 321 gives 4, and anything more gives 5. Either way the result is
        /// clamped between 0 and maximunError, the cap executeBar derived from free space. 100
        /// codewords with a cap of 8 give level 3.
        /// </summary>
        private void SetupErrorLevels(int maximunError)
        {
            if (m_autoErrorLevels == 1)
            {
                int lengthModulus = m_lenCodewords;

                if (lengthModulus < 41)
                {
                    m_errorLevel = 2;
                }
                else if (lengthModulus < 161)
                {
                    m_errorLevel = 3;
                }
                else if (lengthModulus >= 161 && lengthModulus < 321)
                {
                    m_errorLevel = 4;
                }
                else
                {
                    m_errorLevel = 5;
                }
            }
            if (m_errorLevel < 0)
            {
                m_errorLevel = 0;
            }
            if (m_errorLevel > maximunError)
            {
                m_errorLevel = maximunError;
            }
        }
        /// <summary>
        /// Chooses the grid for total codewords. In automatic mode, columns = total / 21 + 1 within
        /// 1 to 30, and rows = (total - 1) / columns + 1, at least 3. More than 90 rows pins rows
        /// at 90 and widens the columns, and an area over 928 falls back to 29 by 32. For 58
        /// codewords this gives 3 columns and 20 rows. With fixed columns, rows follow the same
        /// way, but more than 90 rows or 928 cells returns 1.
        /// </summary>
        private int SetupRowsAndColumns(int total, int lengthError)
        {
            int lcolumns;
            int lineNumber, columns;
            if (m_autoColumns == 1)
            {
                lcolumns = ((total) / (21) + 1);
                m_codeColumns = lcolumns;
                if (lcolumns < 1)
                {
                    m_codeColumns = 1;
                }
                if (m_codeColumns > 30)
                {
                    m_codeColumns = 30;
                }
                lineNumber = total - 1;

                m_codeRows = lineNumber / this.m_codeColumns + 1;
                if (m_codeRows < 3)
                {
                    this.m_codeRows = 3;
                }
                if (this.m_codeRows > 90)
                {
                    this.m_codeRows = 90;
                    this.m_codeColumns = lineNumber / 90 + 1;
                }
                int aux = this.m_codeColumns * this.m_codeRows;
                if (aux > 928)
                {
                    // A fixed grid of 29 by 32, exactly 928 cells.
                    this.m_codeColumns = 29;
                    this.m_codeRows = 32;
                }
            }
            else
            {
                if (this.m_codeColumns < 1)
                {
                    this.m_codeColumns = 1;
                }

                if (this.m_codeColumns > 30)
                {
                    this.m_codeColumns = 30;
                }
                columns = this.m_codeColumns;

                // Ceiling of total / columns: 58 codewords over 4 columns give 15 rows.
                lineNumber = (total - 1) / columns + 1;
                this.m_codeRows = lineNumber;
                if (lineNumber < 3)
                {
                    this.m_codeRows = 3;
                }

                if (this.m_codeRows > 90)
                {
                    return 1;
                }

                if (this.m_codeRows * columns > 928)
                {
                    return 1;
                }

            }

            return 0;


        }

        /// <summary>
        /// Puts m_bitPtr at the first bit of a row, the same position Output computes for each row;
        /// rows are whole bytes wide.
        /// </summary>
        private void SetBitsLocationToNewRow(int currentrow)
        {
            m_bitPtr = (m_bitColumns - 1) / 8 + 1;
            m_bitPtr = m_bitPtr * currentrow * 8;
        }
        /// <summary>
        /// Modules per row: start pattern, left indicator and data columns at 17 each, then the
        /// right indicator and the 18-module stop pattern, or one closing bar when truncated.
        /// </summary>
        private void SetupNumberOfBitsColumn()
        {
            m_bitColumns = 17 * (m_codeColumns + 2) + (m_truncate == 1 ? 1 : 17 + 18);
        }
        /// <summary>
        /// Bytes for all rows, each row rounded up to whole bytes: 86 modules make 11 bytes per
        /// row. A fresh zeroed array lets OutputBits set only the 1 bits.
        /// </summary>
        private void PrepareOutput()
        {
            m_lenBits = ((m_bitColumns - 1) / 8 + 1) * m_codeRows;
            m_outBits = new sbyte[m_lenBits];
        }
        /// <summary>
        /// Writes the low numBits bits of value at m_bitPtr, most significant first; 1 is a bar.
        /// </summary>
        private void OutputBits(int numBits, int value)
        {
            // Only 1 bits are OR-ed in; 0 bits rely on the zeroed array from PrepareOutput.
            for (int i = numBits - 1; i >= 0; i--)
            {
                if (((value >> i) & 1) != 0)
                {
                    // Position 0 in a byte is its top bit: bit pointer 10 sets 0x20 in byte 1.
                    m_outBits[m_bitPtr >> 3] |= (sbyte)(128 >> (m_bitPtr & 7));
                }
                m_bitPtr = m_bitPtr + 1;
            }
        }
        // Mixed and punctuation sub-mode characters in value order (ISO/IEC 15438 text compaction).
        private static readonly string MIXED_SET = "0123456789&\r\t,:#-.$/+%*=^";
        /// <summary>
        /// Holds 29 characters, so values run 0 to 28 and 29 stays free for PDF_PAL; the line feed
        /// is only here, so it always needs punctuation.
        /// </summary>
        private static readonly string PUNCTUATION_SET = ";<>@[\\]_`~!\r\t,:\n-.$/\"|*()?{}'";
        /// <summary>
        /// Sub-modes holding the character at idx as flags: 2 upper, 4 lower, 8 mixed, 16
        /// punctuation (space is in upper, lower and mixed); 32 when none does, so it goes as a
        /// byte. 0 past the end of the text.
        /// </summary>
        private int DetermineTextType(sbyte[] text, int idx)
        {
            if (idx >= m_lenText)
            {
                return 0;
            }
            char c = (char)(text[idx] & 0xFF);
            if (UPPERALPHA(text[idx]) == 1)
            {
                return 2;
            }
            if (LOWERALPHA(text[idx]) == 1)
            {
                return 4;
            }
            if (c == ' ')
            {
                return 2 | 4 | 8;
            }
            int type = (MIXED_SET.IndexOf(c) >= 0 ? 8 : 0) | (PUNCTUATION_SET.IndexOf(c) >= 0 ? 16 : 0);
            return type != 0 ? type : 32;
        }
        /// <summary>
        /// Value of the character at idx in its sub-mode (a character both in mixed and
        /// punctuation has the same value in each), or the byte itself for a byte.
        /// </summary>
        private int DetermineTextValue(sbyte[] text, int idx)
        {
            char c = (char)(text[idx] & 0xFF);
            if (UPPERALPHA(text[idx]) == 1)
            {
                return c - 'A';
            }
            if (LOWERALPHA(text[idx]) == 1)
            {
                return c - 'a';
            }
            if (c == ' ')
            {
                return 26;
            }
            int value = MIXED_SET.IndexOf(c);
            if (value < 0)
            {
                value = PUNCTUATION_SET.IndexOf(c);
            }
            return value >= 0 ? value : c;
        }
        private static int UPPERALPHA(sbyte c)
        {
            // Subtracting 'A' and comparing as unsigned tests 65 to 90 in one comparison, because
            // anything below 65 wraps to a large value.
            int x = c - 65;
            int isUpper;
            isUpper = (uint)(x) <= 25 ? 1 : 0;
            return isUpper;
        }
        private static int LOWERALPHA(sbyte c)
        {
            int x = c - 97;
            int isLower;
            isLower = (uint)(x) <= 25 ? 1 : 0;
            return isLower;
        }
        /// <summary>
        /// Coefficient tables per level, read through RS_ERR_LVL; RSCorrection uses each table's
        /// length as its check codeword count.
        /// </summary>
        public static int[] RS_ERR_LVL0;
        public static int[] RS_ERR_LVL1;
        public static int[] RS_ERR_LVL2;
        public static int[] RS_ERR_LVL3;
        public static int[] RS_ERR_LVL4;
        public static int[] RS_ERR_LVL5;
        public static int[] RS_ERR_LVL6;
        public static int[] RS_ERR_LVL7;
        public static int[] RS_ERR_LVL8;
        /// <summary>
        /// Indexed [cluster][value], with cluster i % 3 of the row; each entry is written as 17
        /// modules.
        /// </summary>
        public static int[][] CHARACTER_PATTERN_TABLE;

        /// <summary>
        /// 928 slots: slot 0 holds the length descriptor, followed by data, padding and check
        /// codewords, in the order Output reads them.
        /// </summary>
        private int[] rs_codewords;

        public static int PDF_STOP_TRUNCATE_PATTERN;
        public static int PDF_STOP_PATTERN;


        public static int PDF_START_PATTERN;
        public static int PDF_START_CODE_SIZE;


        public static int PDF_STOP_TRUNCATE_SIZE;
        public static int PDF_STOP_TRUNCATE_SIZE_EXACT;
        public static int PDF_STOP_SIZE;
        public static int PDF_ALPHA;
        public static int PDF_LOWER;
        public static int PDF_MIXED;
        public static int PDF_PUNCTUATION;
        public static int PDF_ISBYTE;
        public static int PDF_TEXT_MODE;
        public static int PDF_BYTE_MODE;
        public static int PDF_NUMERIC_MODE;
        public static int PDF_INITIALIZATION;
        public static int PDF_TERMINATOR;

        public static int PDF_MACRO_OPTIONAL;
        public static int PDF_BYTE_MODE_6;
        public static int PDF_UD_ECI;
        public static int PDF_GP_ECI;
        public static int PDF_CS_ECI;
        public static int PDF_MACRO_PDF;
        public static int PDF_MOD;
        public static int PDF_MAX_DATA_CODEWORDS;

        private int PDF_BYTESHIFT;
        private int PDF_PS;
        private int PDF_PAL;
        private int PDF_PL;
        private int PDF_LL;
        private int PDF_AS;
        private int PDF_ML;
        private int PDF_AL;

        /// <summary>
        /// Next free slot of rs_codewords while assemble, the compaction methods and PerformPadding
        /// write.
        /// </summary>
        private int cwPtr;
        private int m_autoColumns;
        private int m_autoErrorLevels;

        private sbyte[] m_text;
        private int m_lenText;
        private int m_truncate;
        private int m_errorLevel;

        /// <summary>
        /// Counts of codeword cells; each row also carries the indicators and patterns.
        /// </summary>
        private int m_codeRows;
        private int m_codeColumns;

        /// <summary>
        /// Byte length of m_outBits.
        /// </summary>
        private int m_lenBits;

        /// <summary>
        /// Modules per row, set by SetupNumberOfBitsColumn.
        /// </summary>
        private int m_bitColumns;

        /// <summary>
        /// Codewords in rs_codewords so far, slot 0 included; RSCorrection raises it to the full
        /// grid.
        /// </summary>
        private int m_lenCodewords;

        private string m_output;


        /// <summary>
        /// Next bit of m_outBits for OutputBits; Output moves it to the start of each row.
        /// </summary>
        private int m_bitPtr;

        private sbyte[] m_outBits;
    }
}
