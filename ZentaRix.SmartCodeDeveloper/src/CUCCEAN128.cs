/*
 * Draws a UCC/EAN-128 barcode by turning m_originalString into a run of bar patterns, each drawn
 * with DrawBarPattern in order. DrawBarcode works on a copy in m_inputString and puts 'Ê' at its
 * front. It computes the check value, draws a start pattern for the current subset, then walks the
 * string and encodes characters through the subset A/B table or as digit pairs in subset C,
 * changing subset whenever it meets a switch value. m_nCurrentSubset is shared state: it picks the
 * start pattern and is changed while encoding. GS1Compliance and m_optimize change how subset C is
 * handled and whether the input is re-optimized first.
 */
using System;
namespace ZentaRix.SmartCodeDeveloper
{
    public partial class CUCCEAN128 : CBarcode
    {
        // class members
        private int m_nCurrentSubset = 0;
        /// <summary>
        /// When set to 1, DrawBarcode calls DetectSubsetAndOptimize before encoding, so the subset
        /// and input used are whatever that call leaves behind.
        /// </summary>
        private int m_optimize = 0;
        private int m_externalAuto = 0;
        private int m_retrieveBarStringNeedOptimize = 0;
        /// <summary>
        /// When 1, subset C applies GS1 rules: it looks ahead after each character that maps to 102
        /// to decide whether the next such character is drawn, and it handles a lone trailing digit
        /// or a digit before character 202 on its own.
        /// </summary>
        private int GS1Compliance = 0;

        /// <summary>
        /// Code-value lookup indexed first by row and then by character code: row 0 is used for
        /// subset A and row 1 for subset B. A -1 entry marks a character code with no value in that
        /// row. Subset C uses these rows only to spot the switch and 102 values; its digits are
        /// encoded as numeric pairs instead.
        /// </summary>
        private readonly static int[][] g_nASCIItoUCCEAN128SubsetAB = 
            new int[][] {
            new int[] {64, 65, 66, 67, 68, 69, 70, 71, 72, 73, 74, 75, 76, 77, 78, 79, 80, 81, 82, 83, 84, 85, 86, 87, 88, 89, 90, 91, 92, 93, 94, 95, 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 21, 22, 23, 24, 25, 26, 27, 28, 29, 30, 31, 32, 33, 34, 35, 36, 37, 38, 39, 40, 41, 42, 43, 44, 45, 46, 47, 48, 49, 50, 51, 52, 53, 54, 55, 56, 57, 58, 59, 60, 61, 62, 63, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, 95, 96, 97, 98, 99, 100, 101, 102, 103, 104, 105, 106},
            new int[] {-1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 21, 22, 23, 24, 25, 26, 27, 28, 29, 30, 31, 32, 33, 34, 35, 36, 37, 38, 39, 40, 41, 42, 43, 44, 45, 46, 47, 48, 49, 50, 51, 52, 53, 54, 55, 56, 57, 58, 59, 60, 61, 62, 63, 64, 65, 66, 67, 68, 69, 70, 71, 72, 73, 74, 75, 76, 77, 78, 79, 80, 81, 82, 83, 84, 85, 86, 87, 88, 89, 90, 91, 92, 93, 94, 95, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, 95, 96, 97, 98, 99, 100, 101, 102, 103, 104, 105, 106}
            };

        // constructor
        public CUCCEAN128()
        {
            // If any setup throws, the base object is disposed before the exception is rethrown,
            // so a half-built instance does not keep the base class's resources.
            try
            {
                m_nCurrentSubset = 0;
                m_BarcodeType = 11;
                m_optimize = 0;
                m_retrieveBarStringNeedOptimize = 0;
                m_externalAuto = 0;
                m_defaultString = "(00)000000000000000000";
                GS1Compliance = 0;

            }
            catch
            {
                // Releases what the base class holds; the bare throw that follows keeps the
                // original exception and stack trace for the caller.
                base.Dispose(true);
                throw;
            }
        }


        private void ShowCheckDigitForAutoOptimization()
        {
        }

        /// <summary>
        /// Encodes and draws the whole symbol: start pattern, data patterns, check pattern, then
        /// stop pattern. m_inputString is rebuilt from m_originalString on each call, so repeated
        /// calls do not pile up the inserted prefix. m_nCurrentSubset is read on entry to choose
        /// the start pattern and is moved by switch values during encoding.
        /// </summary>
        public override void DrawBarcode()
        {
            int nCheckDigit = 0;
            string startStopSeqs;
            string startSeqB;
            string startSeqC;
            // Stop pattern in the same 'b'/'s' form as the start strings. It is drawn last, after
            // the check pattern, and is passed straight to DrawBarPattern rather than looked up
            // through RetrievePattern.
            const string stopSeq = "bbsssbbbsbsbb";

            // Start from the untouched input each time; the prefix insertion and any optimization
            // below only affect this working copy.
            m_inputString = m_originalString;

            // Optimization must run before the prefix is inserted and the check value is computed,
            // because it may rewrite m_inputString and change m_nCurrentSubset, and both affect
            // what is encoded.
            if (m_optimize == 1)
            {
                DetectSubsetAndOptimize();
            }

            // For Check Character
            m_inputString = m_inputString.Insert(0, System.Convert.ToString('Ê'));

            // Get the check digit
            nCheckDigit = GetCheckDigit();

            // The check value was computed after 'Ê' was inserted and before this loop changes
            // m_nCurrentSubset. It is held in nCheckDigit and drawn only after all data. The start
            // string depends on the subset on entry: 0 for A, 1 for B, 2 for C. Any other value
            // draws no start pattern.
            switch (m_nCurrentSubset)
            {
                case 0:
                    startStopSeqs = "bbsbssssbss";
                    DrawBarPattern(startStopSeqs);
                    break;

                case 1:
                    startSeqB = "bbsbssbssss";
                    DrawBarPattern(startSeqB);
                    break;
                case 2:
                    startSeqC = "bbsbssbbbss";
                    DrawBarPattern(startSeqC);
                    break;
            }

            int nIndexOfChar = 0;
            // Starts at 1 so that, in GS1 mode, the first character mapping to 102 is drawn even
            // when it is not at index 0. Each such character then sets this flag to decide whether
            // the next one is drawn.
            int GS1ComplianceReset = 1;

            // The inserted 'Ê' makes the length at least 1 here, so the loop body always runs at
            // least once.
            if (0 < m_inputString.Length)
            {
                do
                {
                    int c;
                    int nTemp;
                    int nNumber;
                    // Holds the full character code; the default branch uses it directly as a
                    // table column index.
                    c = m_inputString[nIndexOfChar];
                    if (c < 0)
                    {
                        ComplementAndSubstitute(ref c, nIndexOfChar, m_nCurrentSubset);
                    }

                    // The subset is checked again on every pass, because switch values met in
                    // either branch change m_nCurrentSubset mid-string.
                    switch (m_nCurrentSubset)
                    {
                        // *************************************** Code Set-C **********************************
                        case 2:
                            // In subset C the character is cast to byte before the lookup, so only
                            // its low 8 bits choose the table column.
                            nTemp = (byte)m_inputString[nIndexOfChar];
                            // A character whose row-1 value is 101 switches to subset A. The
                            // switch pattern is drawn, the character is used up, and the next pass
                            // takes the A/B branch.
                            if (g_nASCIItoUCCEAN128SubsetAB[1][nTemp] == 101)
                            {
                                DrawBarPattern(RetrievePattern(101));
                                
                                nIndexOfChar = nIndexOfChar + 1;
                                m_nCurrentSubset = 0;
                            }
                            else
                            {
                                nTemp = (byte)m_inputString[nIndexOfChar];
                                // A character whose row-0 value is 100 switches to subset B in the
                                // same way: draw, move one character on, change subset.
                                if (g_nASCIItoUCCEAN128SubsetAB[0][nTemp] == 100)
                                {
                                    DrawBarPattern(RetrievePattern(100));
                                    nIndexOfChar = nIndexOfChar + 1;
                                    m_nCurrentSubset = 1;
                                }
                                else
                                {
                                    nTemp = (byte)m_inputString[nIndexOfChar];
                                    // A character whose row-0 value is 102 is handled as a single
                                    // character; it is never read as part of a digit pair.
                                    if (g_nASCIItoUCCEAN128SubsetAB[0][nTemp] == 102)
                                    {
                                        // In GS1 mode the 102 pattern is drawn at index 0 or when
                                        // the previous 102 character left GS1ComplianceReset at 1.
                                        // Otherwise it is dropped, but the index still moves past
                                        // it.
                                        if (GS1Compliance == 1)
                                        {
                                            if (nIndexOfChar == 0)
                                            {
                                                DrawBarPattern(RetrievePattern(102));
                                            }
                                            else if (GS1ComplianceReset == 1)
                                            {
                                                DrawBarPattern(RetrievePattern(102));
                                            }

                                            // Counts the characters after this one to decide how
                                            // long a prefix can be compared: four, three or two
                                            // characters.
                                            int nRemainBarDataLen = m_inputString.Length - (nIndexOfChar + 1);

                                            if (nRemainBarDataLen >= 4)
                                            {
                                                int nRemainBarDataOffset = nIndexOfChar + 1;
                                                string substr = m_inputString.Substring(nRemainBarDataOffset, 4);
                                                // The flag becomes 1 when the following text starts
                                                // with any listed prefix: first the 4-character
                                                // list, then the 3-character list, then the
                                                // 2-character list. It becomes 0 only if none match.
                                                // Example: "10ABC" follows, so "10AB" and "10A" miss
                                                // but "10" matches, the flag is 1 and the next 102
                                                // character is drawn. With "0112..." following, all
                                                // three checks miss, the flag is 0 and the next 102
                                                // character is skipped.
                                                if (substr != "8002" &&
                                                     substr != "8003" &&
                                                     substr != "8004" &&
                                                     substr != "8007" &&
                                                     substr != "8008" &&
                                                     substr != "8020" &&
                                                     substr != "7002" &&
                                                     substr != "8110" &&
                                                     substr != "7004" &&
                                                     substr != "7030" &&
                                                     substr != "7031" &&
                                                     substr != "7032" &&
                                                     substr != "7033" &&
                                                     substr != "7034" &&
                                                     substr != "7035" &&
                                                     substr != "7036" &&
                                                     substr != "7037" &&
                                                     substr != "7038" &&
                                                     substr != "7039")
                                                {
                                                    string substr2 = m_inputString.Substring(nRemainBarDataOffset, 3);
                                                    if (substr2 != "240" &&
                                                         substr2 != "241" &&
                                                         substr2 != "250" &&
                                                         substr2 != "251" &&
                                                         substr2 != "400" &&
                                                         substr2 != "401" &&
                                                         substr2 != "403" &&
                                                         substr2 != "420" &&
                                                         substr2 != "421" &&
                                                         substr2 != "423" &&
                                                         substr2 != "242" &&
                                                         substr2 != "253" &&
                                                         substr2 != "254" &&
                                                         substr2 != "390" &&
                                                         substr2 != "391" &&
                                                         substr2 != "392" &&
                                                         substr2 != "393")
                                                    {
                                                        // The 2-character list is the last check; missing it
                                                        // too is the only path in this block that clears the
                                                        // flag.
                                                        string substringGetLastPartOfBarData = m_inputString.Substring(nRemainBarDataOffset, 2);
                                                        if (substringGetLastPartOfBarData != "10" &&
                                                             substringGetLastPartOfBarData != "21" &&
                                                             substringGetLastPartOfBarData != "22" &&
                                                             substringGetLastPartOfBarData != "23" &&
                                                             substringGetLastPartOfBarData != "30" &&
                                                             substringGetLastPartOfBarData != "37" &&
                                                             substringGetLastPartOfBarData != "90" &&
                                                             substringGetLastPartOfBarData != "91" &&
                                                             substringGetLastPartOfBarData != "92" &&
                                                             substringGetLastPartOfBarData != "93" &&
                                                             substringGetLastPartOfBarData != "94" &&
                                                             substringGetLastPartOfBarData != "95" &&
                                                             substringGetLastPartOfBarData != "96" &&
                                                             substringGetLastPartOfBarData != "97" &&
                                                             substringGetLastPartOfBarData != "98" &&
                                                             substringGetLastPartOfBarData != "99")
                                                        {
                                                            GS1ComplianceReset = 0;
                                                        }
                                                        else
                                                        {
                                                            GS1ComplianceReset = 1;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        GS1ComplianceReset = 1;
                                                    }
                                                }
                                                else
                                                {
                                                    GS1ComplianceReset = 1;
                                                }
                                            }
                                            else if (nRemainBarDataLen >= 3)
                                            {
                                                // With exactly three characters left, the
                                                // 4-character list cannot apply, so the check starts
                                                // at the 3-character list and falls back to the
                                                // 2-character list.
                                                int nRemainBarDataOffset = nIndexOfChar + 1;
                                                string substr = m_inputString.Substring(nRemainBarDataOffset, 3);
                                                if (substr != "240" &&
                                                         substr != "241" &&
                                                         substr != "250" &&
                                                         substr != "251" &&
                                                         substr != "400" &&
                                                         substr != "401" &&
                                                         substr != "403" &&
                                                         substr != "420" &&
                                                         substr != "421" &&
                                                         substr != "423" &&
                                                         substr != "242" &&
                                                         substr != "253" &&
                                                         substr != "254" &&
                                                         substr != "390" &&
                                                         substr != "391" &&
                                                         substr != "392" &&
                                                         substr != "393")
                                                {
                                                    string substringGetLastPartOfBarData = m_inputString.Substring(nRemainBarDataOffset, 2);
                                                    if (substringGetLastPartOfBarData != "10" &&
                                                         substringGetLastPartOfBarData != "21" &&
                                                         substringGetLastPartOfBarData != "22" &&
                                                         substringGetLastPartOfBarData != "23" &&
                                                         substringGetLastPartOfBarData != "30" &&
                                                         substringGetLastPartOfBarData != "37" &&
                                                         substringGetLastPartOfBarData != "90" &&
                                                         substringGetLastPartOfBarData != "91" &&
                                                         substringGetLastPartOfBarData != "92" &&
                                                         substringGetLastPartOfBarData != "93" &&
                                                         substringGetLastPartOfBarData != "94" &&
                                                         substringGetLastPartOfBarData != "95" &&
                                                         substringGetLastPartOfBarData != "96" &&
                                                         substringGetLastPartOfBarData != "97" &&
                                                         substringGetLastPartOfBarData != "98" &&
                                                         substringGetLastPartOfBarData != "99")
                                                    {
                                                        GS1ComplianceReset = 0;
                                                    }
                                                    else
                                                    {
                                                        GS1ComplianceReset = 1;
                                                    }
                                                }
                                                else
                                                {
                                                    GS1ComplianceReset = 1;
                                                }
                                            }
                                            else if (nRemainBarDataLen >= 2)
                                            {
                                                // With exactly two characters left, only the
                                                // 2-character list is compared.
                                                string substrBarData = m_inputString.Substring(nIndexOfChar + 1, 2);
                                                if (substrBarData != "10" &&
                                                     substrBarData != "21" &&
                                                     substrBarData != "22" &&
                                                     substrBarData != "23" &&
                                                     substrBarData != "30" &&
                                                     substrBarData != "37" &&
                                                     substrBarData != "90" &&
                                                     substrBarData != "91" &&
                                                     substrBarData != "92" &&
                                                     substrBarData != "93" &&
                                                     substrBarData != "94" &&
                                                     substrBarData != "95" &&
                                                     substrBarData != "96" &&
                                                     substrBarData != "97" &&
                                                     substrBarData != "98" &&
                                                     substrBarData != "99")
                                                {
                                                    GS1ComplianceReset = 0;
                                                }
                                                else
                                                {
                                                    GS1ComplianceReset = 1;
                                                }

                                            }
                                            else
                                            {
                                                // With fewer than two characters after it, no prefix
                                                // can match, so a later 102 character (if any) would
                                                // not be drawn.
                                                GS1ComplianceReset = 0;
                                            }

                                            // Only the 102 character is used up here; subset C
                                            // stays in force for what follows.
                                            nIndexOfChar = nIndexOfChar + 1;
                                        }
                                        else
                                        {
                                            // Outside GS1 mode every character mapping to 102 is
                                            // drawn, with no lookahead.
                                            DrawBarPattern(RetrievePattern(102));
                                            nIndexOfChar = nIndexOfChar + 1;
                                        }
                                    }
                                    else
                                    {
                                        if (GS1Compliance == 1)
                                        {
                                            // Index of the character after the current one. It
                                            // decides whether the current digit can pair with the
                                            // next one or must be encoded alone.
                                            int nTempForGS1 = nIndexOfChar + 1;
                                            if (nTempForGS1 == m_inputString.Length)
                                            {
                                                // A single digit at the very end cannot form a pair.
                                                // The 101 pattern is drawn, then the digit's row-1
                                                // value, and the index reaches the end, which ends
                                                // the loop without changing m_nCurrentSubset.
                                                DrawBarPattern(RetrievePattern(101));
                                                nNumber = g_nASCIItoUCCEAN128SubsetAB[1][c];
                                                DrawBarPattern(RetrievePattern(nNumber));
                                                nIndexOfChar = nTempForGS1;
                                            }
                                            else if ((byte)m_inputString[nTempForGS1] == 202)
                                            {
                                                // A digit followed by character 202 (the code of the
                                                // inserted 'Ê') is also encoded alone: 101, its
                                                // row-1 value, then 99. The index moves to the 202
                                                // character, which the next pass handles while still
                                                // in subset C.
                                                DrawBarPattern(RetrievePattern(101));
                                                nNumber = g_nASCIItoUCCEAN128SubsetAB[1][c];
                                                DrawBarPattern(RetrievePattern(nNumber));
                                                nIndexOfChar = nTempForGS1;
                                                DrawBarPattern(RetrievePattern(99));
                                            }
                                            else
                                            {
                                                // Two characters are read as one decimal number and
                                                // drawn as that value. Example: "42" gives 42, and
                                                // the index moves on by 2.
                                                nNumber = System.Convert.ToInt32(m_inputString.Substring(nIndexOfChar, 2));
                                                DrawBarPattern(RetrievePattern(nNumber));

                                                nIndexOfChar = nIndexOfChar + 2;
                                            }
                                        }
                                        else
                                        {
                                            // Without GS1 handling, subset C always consumes
                                            // pairs. The two characters must be digits, because
                                            // Convert.ToInt32 throws FormatException otherwise,
                                            // and Substring throws ArgumentOutOfRangeException if
                                            // only one character is left.
                                            nNumber = System.Convert.ToInt32(m_inputString.Substring(nIndexOfChar, 2));
                                            DrawBarPattern(RetrievePattern(nNumber));
                                            nIndexOfChar = nIndexOfChar + 2;
                                        }
                                    }
                                }
                            }
                            break;

                        // *************************************** Code Set-B or A **********************************
                        default:
                            // Subsets A and B map the character through their own table row, draw
                            // that value, and use up one character. The value is kept in c so the
                            // checks below can see whether it was a switch or shift value.
                            c = g_nASCIItoUCCEAN128SubsetAB[m_nCurrentSubset][c];		// get code set value
                            DrawBarPattern(RetrievePattern(c));
                            nIndexOfChar = nIndexOfChar + 1;

                            // Switch values change the subset for all later characters: in A, 100
                            // goes to B and 99 to C; in B, 101 goes to A and 99 to C.
                            switch (m_nCurrentSubset)
                            {
                                case 0:
                                    if (c == 100)
                                    {
                                        m_nCurrentSubset = 1;
                                    }
                                    else if (c == 99)
                                    {
                                        m_nCurrentSubset = 2;
                                    }
                                    break;
                                case 1:
                                    if (c == 101)		// changing the magic standard to switch to A or B subset.
                                    {
                                        m_nCurrentSubset = 0;
                                    }
                                    else if (c == 99)
                                    {
                                        m_nCurrentSubset = 2;
                                    }
                                    break;
                            }

                            // we are now want to check if it is "SHIFT" Character
                            if (c == 98)
                            {
                                // Value 98 shifts only the single next character into the other
                                // subset's row. m_nCurrentSubset is not changed, so the character
                                // after that one is back in the current subset.
                                int nTempShiftAB;
                                int nValueOfAB;
                                if (m_nCurrentSubset == 0)
                                {
                                    // Reads the character after the shift with no length check, so
                                    // a string ending in a shift character throws
                                    // IndexOutOfRangeException.
                                    nTempShiftAB = (byte)m_inputString[nIndexOfChar];
                                    nValueOfAB = g_nASCIItoUCCEAN128SubsetAB[1][nTempShiftAB];	// lets shift to B
                                }
                                else
                                {
                                    nTempShiftAB = (byte)m_inputString[nIndexOfChar];
                                    nValueOfAB = g_nASCIItoUCCEAN128SubsetAB[0][nTempShiftAB];	// lets shift to A
                                }

                                // Draws the shifted character and moves past it, so the shift and
                                // its target together use up two characters.
                                DrawBarPattern(RetrievePattern(nValueOfAB));
                                nIndexOfChar = nIndexOfChar + 1;
                            }

                            break;
                    }

                } while (nIndexOfChar < m_inputString.Length);

            }

            // The check pattern comes from the value computed before the loop, so it is not
            // affected by the subset changes that happened during encoding.
            DrawBarPattern(RetrievePattern(nCheckDigit));
            // The stop pattern is always the final element drawn, whatever subset encoding ended
            // in.
            DrawBarPattern(stopSeq);

            // Restores the working copy so the 'Ê' prefix and any optimized form do not remain in
            // m_inputString after drawing. m_nCurrentSubset is left at the last subset reached.
            m_inputString = m_originalString;
        }
    }
}
