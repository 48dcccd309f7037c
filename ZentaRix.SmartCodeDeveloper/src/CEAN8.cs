/*
 * Draws an EAN-8 barcode from a seven-digit string and measures its width, counting one
 * m_MinimalBarWidth per pattern character. Verify turns raw input into the digit string that the
 * drawing code indexes, and GetCheckDigit derives an eighth digit from it. DrawBarcode and
 * GetBarcodeLength walk the same sequence of left guard, left digits, middle guard, right digits,
 * check digit and right guard, so the two must stay in step. DrawBarPattern paints each 'b' with
 * the foreground brush and every other character with the background brush, moving m_StartX right
 * as it goes. With the TALL bar style, m_extend is raised around the guard patterns so those bars
 * come out taller.
 */
using System.Collections.Generic;
using System.Drawing;

namespace ZentaRix.SmartCodeDeveloper
{
    #region Reference

    // Barcode Reference
    // http://www.barcodeisland.com/upc1.phtml

    #endregion

    #region public class CEAN8 : CBarcode

    public class CEAN8 : CBarcode
    {
        #region public override void DrawBarcode()

        /// <summary>
        /// Paints the whole symbol left to right. The first four characters use RetrievePattern
        /// parity 0, and every later character plus the check digit uses the inline right-hand
        /// table. For a seven-digit input that is 3 + 28 + 5 + 21 + 7 + 3 = 67 modules.
        /// m_inputString[0..3] are read directly, so the string must hold at least four digit
        /// characters.
        /// </summary>
        public override void DrawBarcode()
        {
            // calculate the check digit
            char cChkDigit = (char)(this.GetCheckDigit() + 48);

            // Under TALL the guard is drawn with m_extend set, so DrawBarPattern adds extra height
            // to it. m_extend is cleared again before the digits so they stay at m_BarHeight.
            if (m_gs.barstyle == (int)BarStyleEnum.TALL) {
                m_extend = 1;
            }

            //
            // left_space bar1 bar2 bar3 bar4 checkdigit middle_space rightguard
            //

            // left guard
            this.DrawBarPattern("bsb");

            if (m_gs.barstyle == (int)BarStyleEnum.TALL) {
                m_extend = 0;
            }

            int i;
            string cs = null;
            // Left half uses the parity-0 patterns. Each pattern's width (length times
            // m_MinimalBarWidth, e.g. 7 x 2 = 14) is added to m_leftLength, which is accumulated
            // here rather than assigned and leaves out both guards.
            for (i = 0; i < 4; i++) {
                cs = this.RetrievePattern(m_inputString[i], 0);
                this.DrawBarPattern(cs);
                int nSubTotal = 0;
                for (int j = 0; j < cs.Length; ++j) {
                    nSubTotal += m_MinimalBarWidth;
                }
                m_leftLength += nSubTotal;
            }

            if (m_gs.barstyle == (int)BarStyleEnum.TALL) {
                m_extend = 1;
            }

            // Middle guard of five modules, extended under TALL like the outer guards.
            this.DrawBarPattern("sbsbs");

            if (m_gs.barstyle == (int)BarStyleEnum.TALL) {
                m_extend = 0;
            }

            // Right half covers every character from index 4 on, three for a seven-digit input. A
            // character outside '0'..'9' matches no case and leaves cs holding the previous
            // pattern.
            for (i = 4; i < m_inputString.Length; i++) {

                switch (m_inputString[i] - 48) {
                    case 0: {
                            cs = "bbbssbs";
                            break;
                        }
                    case 1: {
                            cs = "bbssbbs";
                            break;
                        }
                    case 2: {
                            cs = "bbsbbss";
                            break;
                        }
                    case 3: {
                            cs = "bssssbs";
                            break;
                        }
                    case 4: {
                            cs = "bsbbbss";
                            break;
                        }
                    case 5: {
                            cs = "bssbbbs";
                            break;
                        }
                    case 6: {
                            cs = "bsbssss";
                            break;
                        }
                    case 7: {
                            cs = "bsssbss";
                            break;
                        }
                    case 8: {
                            cs = "bssbsss";
                            break;
                        }
                    case 9: {
                            cs = "bbbsbss";
                            break;
                        }
                }

                this.DrawBarPattern(cs);
                int nSubTotal = 0;
                for (int j = 0; j < cs.Length; ++j) {
                    nSubTotal += m_MinimalBarWidth;
                }
                // m_rightLength collects the right digits and the check digit below, but not the
                // middle or right guards.
                m_rightLength += nSubTotal;
            }


            // check digit
            switch (cChkDigit - 48) {
                case 0: {
                        cs = "bbbssbs";
                        break;
                    }
                case 1: {
                        cs = "bbssbbs";
                        break;
                    }
                case 2: {
                        cs = "bbsbbss";
                        break;
                    }
                case 3: {
                        cs = "bssssbs";
                        break;
                    }
                case 4: {
                        cs = "bsbbbss";
                        break;
                    }
                case 5: {
                        cs = "bssbbbs";
                        break;
                    }
                case 6: {
                        cs = "bsbssss";
                        break;
                    }
                case 7: {
                        cs = "bsssbss";
                        break;
                    }
                case 8: {
                        cs = "bssbsss";
                        break;
                    }
                case 9: {
                        cs = "bbbsbss";
                        break;
                    }
            }

            // The check digit is encoded with the same right-hand table as the digits before it
            // and counted into m_rightLength.
            this.DrawBarPattern(cs);
            int nSubTotal2 = 0;
            for (int j = 0; j < cs.Length; ++j) {
                nSubTotal2 += m_MinimalBarWidth;
            }
            m_rightLength += nSubTotal2;

            if (m_gs.barstyle == (int)BarStyleEnum.TALL) {
                m_extend = 1;
            }

            // Right guard of three modules, mirroring the left guard.
            this.DrawBarPattern("bsb");

            if (m_gs.barstyle == (int)BarStyleEnum.TALL) {
                m_extend = 1;
            }
        }
        #endregion

        #region public override string Verify(string input, int strict)

        /// <summary>
        /// In STRICT mode, anything other than exactly seven characters '0'..'9' throws a
        /// CBarcodeException whose code tells too short, too long or wrong characters apart.
        /// Otherwise non-digits are dropped, and the rest is left-padded with zeros to seven and
        /// cut to its first seven. So "12-34" gives "0001234", "123456789" gives "1234567", and a
        /// string with no digits gives "0000000".
        /// </summary>
        public override string Verify(string input, int strict)
        {
            int nInputLength = input.Length;

            // In this branch the value returned is m_defaultString, the stored default string, not the input.
            if (strict == (int)CBarcode.StrictLevel.STRICT) {

                if (nInputLength < 7) {
                    throw new ZentaRix.SmartCodeDeveloper.CBarcodeException(CBarcodeException.ERRORS.INPUT_TOO_SHORT);
                }

                if (nInputLength > 7) {
                    throw new ZentaRix.SmartCodeDeveloper.CBarcodeException(CBarcodeException.ERRORS.INPUT_TOO_LONG);
                }
                for (int i = 0; i < input.Length; i++) {
                    // Only character codes 48..57 pass, which are '0' through '9'.
                    if (input[i] > (char)57 || input[i] < (char)48) {
                        throw (new ZentaRix.SmartCodeDeveloper.CBarcodeException(CBarcodeException.ERRORS.INPUT_INCONSISTENT_WITH_BARCODE_TYPE));
                    }
                }
                return m_defaultString;
            }


            // Empty input in lenient mode gives the default m_defaultString.
            if (nInputLength <= 0) {
                return m_defaultString;
            }

            // at this point, input may contain non-numeric characters
            // so lets filter them

            string cs1 = "";

            for (int i = 0; i < input.Length; i++) {
                if (input[i] > (char)57 || input[i] < (char)48) {
                    continue;
                }

                cs1 = cs1.Insert(cs1.Length, input.Substring(i, 1));
            }
            // a is at least 1 inside this branch, so the do-while inserts exactly a leading zeros.
            if (cs1.Length < 7) {
                int a = 7 - cs1.Length;
                if (a > 0) {
                    uint i = (uint)a;
                    do {
                        cs1 = cs1.Insert(0, "0");
                        --i;
                    } while (i > 0);
                }
            }

            // Keeps the first seven digits and drops the rest.
            if (cs1.Length > 7) {
                cs1 = cs1.Remove(7, (cs1.Length - 7));
            }
            return cs1;
        }

        #endregion

        #region Constructor

        /// <summary>
        /// If base setup fails, the base resources are released before the exception is rethrown. m_defaultString
        /// holds the 7-digit default that Verify returns.
        /// </summary>
        public CEAN8() : base() {
            try {
                this.m_defaultString = "0000000";
                // Tags the instance with the EAN-8 code from the TYPE enumeration.
                m_BarcodeType = (int)TYPE.UPCEAN_EAN8;
            } catch { base.Dispose(true); throw; }
        }
        #endregion

        #region protected internal override int GetCheckDigit()

        /// <summary>
        /// Weights digits from the rightmost leftward by 3, 1, 3, ... and returns the amount that
        /// lifts the sum to a multiple of ten. For "1234567": 21 + 6 + 15 + 4 + 9 + 2 + 3 = 60,
        /// remainder 0, result 0. For "5512345": 15 + 4 + 9 + 2 + 3 + 5 + 15 = 53, remainder 3,
        /// result 7. Every character of m_inputString is weighted, so it must hold only the data
        /// digits.
        /// </summary>
        protected internal override int GetCheckDigit()
        {
            int a = 0;

            int i1 = m_inputString.Length - 1;
            int i2 = 1;

            while (i1 >= 0) {
                // Digit character codes fit in sbyte unchanged, and subtracting 48 gives the digit
                // value.
                sbyte sb = (sbyte)m_inputString[i1];
                if (i2 == 1) {
                    a += (sb - 48) * 3;
                    i2 = 2;
                } else {
                    a += sb - 48;
                    i2 = 1;
                }
                --i1;
            }

            // Equals a % 10 for the non-negative sums that digit input produces.
            int remainder = a - ((a / 10) * 10);
            if (remainder == 0) {
                return 0;
            } else {
                return (10 - remainder);
            }
        }
        #endregion

        private void _Destructor()
        {
            // Destructor
        }

        #region public override int GetBarcodeLength()

        /// <summary>
        /// Returns the width DrawBarcode would paint, without drawing anything. Each pattern adds
        /// its character count times m_MinimalBarWidth, so seven digits at width 2 give 67 x 2 =
        /// 134. It must follow the same pattern sequence as DrawBarcode. The running totals are
        /// ushort values and are cast to int only at the end.
        /// </summary>
        public override int GetBarcodeLength() {

            // calculate the check digit
            char cChkDigit = (char)(this.GetCheckDigit() + 48);

            ushort sum = 0;
            int idx;
            string pattern;

            // left guard
            pattern = "bsb";

            for (idx = 0; idx < pattern.Length; ++idx) {
                sum += (ushort)(m_MinimalBarWidth);
            }

            ushort lSum = sum;

            int i;
            for (i = 0; i < 4; ++i) {
                // Only the pattern's length matters here, and every entry in RetrievePattern's
                // tables is seven characters.
                string cs = this.RetrievePattern(m_inputString[i], 0);

                ushort sSum = 0;
                for (int j = 0; j < cs.Length; ++j) {
                    sSum += (ushort)m_MinimalBarWidth;
                }
                lSum += sSum;
            }

            pattern = "sbsbs";

            ushort lSum2 = 0;
            for (idx = 0; idx < pattern.Length; ++idx) {
                lSum2 += (ushort)(m_MinimalBarWidth);
            }
            lSum += lSum2;

            for (i = 4; i < m_inputString.Length; i++) {
                string cs = null;

                // Same right-hand table as DrawBarcode, used only for its length.
                switch (m_inputString[i] - 48) {
                    case 0: {
                            cs = "bbbssbs";
                            break;
                        }
                    case 1: {
                            cs = "bbssbbs";
                            break;
                        }
                    case 2: {
                            cs = "bbsbbss";
                            break;
                        }
                    case 3: {
                            cs = "bssssbs";
                            break;
                        }
                    case 4: {
                            cs = "bsbbbss";
                            break;
                        }
                    case 5: {
                            cs = "bssbbbs";
                            break;
                        }
                    case 6: {
                            cs = "bsbssss";
                            break;
                        }
                    case 7: {
                            cs = "bsssbss";
                            break;
                        }
                    case 8: {
                            cs = "bssbsss";
                            break;
                        }
                    case 9: {
                            cs = "bbbsbss";
                            break;
                        }
                }

                ushort sSum = 0;
                for (int j = 0; j < cs.Length; ++j) {
                    sSum += (ushort)m_MinimalBarWidth;
                }
                lSum += sSum;
            }


            string s = null;

            switch (cChkDigit - 48) {
                case 0: {
                        s = "bbbssbs";
                        break;
                    }
                case 1: {
                        s = "bbssbbs";
                        break;
                    }
                case 2: {
                        s = "bbsbbss";
                        break;
                    }
                case 3: {
                        s = "bssssbs";
                        break;
                    }
                case 4: {
                        s = "bsbbbss";
                        break;
                    }
                case 5: {
                        s = "bssbbbs";
                        break;
                    }
                case 6: {
                        s = "bsbssss";
                        break;
                    }
                case 7: {
                        s = "bsssbss";
                        break;
                    }
                case 8: {
                        s = "bssbsss";
                        break;
                    }
                case 9: {
                        s = "bbbsbss";
                        break;
                    }
            }

            ushort lSum3 = 0;
            for (idx = 0; idx < s.Length; ++idx) {
                lSum3 += (ushort)(m_MinimalBarWidth);
            }


            // Adds the check digit's seven modules.
            lSum += lSum3;

            // right guard
            pattern = "bsb";

            ushort lSum4 = 0;
            for (idx = 0; idx < pattern.Length; ++idx) {
                lSum4 += (ushort)(m_MinimalBarWidth);
            }

            // Adds the right guard's three modules.
            lSum += lSum4;
            return (int)lSum;
        }
        #endregion

        #region private int GetBarPatternLength (string csPattern)

        /// <summary>
        /// Returns csPattern.Length times m_MinimalBarWidth, e.g. 5 x 3 = 15 for the middle guard
        /// at width 3.
        /// </summary>
        private int GetBarPatternLength (string csPattern) {
            int a = 0;

            for (int idx = 0; idx < csPattern.Length; ++idx) {
                a += m_MinimalBarWidth;
            }

            return a;
        }
        #endregion

        #region DrawBarPattern (string csPattern)

        /// <summary>
        /// Fills one m_MinimalBarWidth-wide rectangle per character of csPattern. Each step moves
        /// m_StartX right by that width, so successive calls sit side by side, and the order of
        /// calls is the order of the barcode.
        /// </summary>
        private void DrawBarPattern (string csPattern) {
            Brush brush = null;
            for (uint i = 0; i < csPattern.Length; ++i) {
                ushort nBarWidth = (ushort)(m_MinimalBarWidth);

                if (csPattern[(int)i] == 'b') {
                    brush = m_gs.foregroundBrush;
                } else {
                    brush = m_gs.backgroundBrush;
                }
                
                int yOffset = m_BarHeight;
                int actualHeightBarCode = yOffset;
                int yShift = 0;

                #region "if extend bar code is on, initialize barcode height and y position to be shifted"

                // With m_extend set, the bar grows by m_extendCharHeightPercent percent of
                // m_extendFullHeight. For example, 50 percent of 20 on a 40-high bar gives height
                // 50 and yShift 10.
                if (m_extend != 0) {
                    actualHeightBarCode = ((m_extendCharHeightPercent * m_extendFullHeight) / 100) + yOffset;
                    yShift = actualHeightBarCode - yOffset;
                }

                #endregion

                if (m_gs != null) {
                    // With BOTTOM placement, an extended bar starts yShift above m_StartY so the
                    // extra height goes upward. Otherwise the rectangle starts at m_StartY and the
                    // extra height goes downward.
                    if ((m_extend != 0) && (m_gs.verticalPlacement == (int)VerticalPlacement.BOTTOM)) {
                        if (brush != null) {
                            m_gs.gx.FillRectangle(brush, m_StartX, (m_StartY - yShift), nBarWidth, actualHeightBarCode);
                        }
                    } else {
                        if (brush != null) {
                            m_gs.gx.FillRectangle(brush, m_StartX, m_StartY, nBarWidth, actualHeightBarCode);
                        }
                    }
                }
                // m_StartX advances even when no rectangle was filled, so spacing does not depend
                // on the brush.
                m_StartX += (ushort)nBarWidth;
            }            
        }
        #endregion

        #region temp c# method
        /// <summary>
        /// Maps a digit character to a seven-character pattern from one of three tables selected by
        /// parity 0, 1 or 2. The parity-2 table matches the right-hand table in DrawBarcode. A
        /// parity outside 0..2 or a non-digit character returns the empty string, which
        /// DrawBarPattern draws as nothing.
        /// </summary>
        private string RetrievePattern(char c,int parity) {
            string s = "";

            if (parity == 0) {
                switch (c - 48) {
                    case 0: {
                            s = "sssbbsb";
                            break;
                        }
                    case 1: {
                            s = "ssbbssb";
                            break;
                        }
                    case 2: {
                            s = "ssbssbb";
                            break;
                        }
                    case 3: {
                            s = "sbbbbsb";
                            break;
                        }
                    case 4: {
                            s = "sbsssbb";
                            break;
                        }
                    case 5: {
                            s = "sbbsssb";
                            break;
                        }
                    case 6: {
                            s = "sbsbbbb";
                            break;
                        }
                    case 7: {
                            s = "sbbbsbb";
                            break;
                        }
                    case 8: {
                            s = "sbbsbbb";
                            break;
                        }
                    case 9: {
                            s = "sssbsbb";
                            break;
                        }
                }
            }
            if (parity == 1) {
                switch (c - 48) {
                    case 0: {
                            s = "sbssbbb";
                            break;
                        }
                    case 1: {
                            s = "sbbssbb";
                            break;
                        }
                    case 2: {
                            s = "ssbbsbb";
                            break;
                        }
                    case 3: {
                            s = "sbssssb";
                            break;
                        }
                    case 4: {
                            s = "ssbbbsb";
                            break;
                        }
                    case 5: {
                            s = "sbbbssb";
                            break;
                        }
                    case 6: {
                            s = "ssssbsb";
                            break;
                        }
                    case 7: {
                            s = "ssbsssb";
                            break;
                        }
                    case 8: {
                            s = "sssbssb";
                            break;
                        }
                    case 9: {
                            s = "ssbsbbb";
                            break;
                        }
                }
            }
            if (parity == 2) {
                switch (c - 48) {
                    case 0: {
                            s = "bbbssbs";
                            break;
                        }
                    case 1: {
                            s = "bbssbbs";
                            break;
                        }
                    case 2: {
                            s = "bbsbbss";
                            break;
                        }
                    case 3: {
                            s = "bssssbs";
                            break;
                        }
                    case 4: {
                            s = "bsbbbss";
                            break;
                        }
                    case 5: {
                            s = "bssbbbs";
                            break;
                        }
                    case 6: {
                            s = "bsbssss";
                            break;
                        }
                    case 7: {
                            s = "bsssbss";
                            break;
                        }
                    case 8: {
                            s = "bssbsss";
                            break;
                        }
                    case 9: {
                            s = "bbbsbss";
                            break;
                        }
                }
            }

            return s;
        }
        #endregion

        #region temp c# method

        /// <summary>
        /// Ten rows of six 0/1 entries, indexed first by digit value and then by position, and read
        /// through RetrieveParity.
        /// </summary>
        private static readonly int[][] EAN8_Parity = { new int[] {
			0,
			0,
			0,
			0,
			0,
			0
		}, new int[] {
			0,
			0,
			1,
			0,
			1,
			1
		}, new int[] {
			0,
			0,
			1,
			1,
			0,
			1
		}, new int[] {
			0,
			0,
			1,
			1,
			1,
			0
		}, new int[] {
			0,
			1,
			0,
			0,
			1,
			1
		}, new int[] {
			0,
			1,
			1,
			0,
			0,
			1
		}, new int[] {
			0,
			1,
			1,
			1,
			0,
			0
		}, new int[] {
			0,
			1,
			0,
			1,
			0,
			1
		}, new int[] {
			0,
			1,
			0,
			1,
			1,
			0
		}, new int[] {
			0,
			1,
			1,
			0,
			1,
			0
		} };

        #endregion

        #region temp c# method

        /// <summary>
        /// Returns EAN8_Parity[digit][idx]. c must be a digit character and idx must be in 0..5, or
        /// the array index is out of range.
        /// </summary>
        private int RetrieveParity (char c, int idx) {
            int i = c - 48;
            return EAN8_Parity[i][idx];
        }
        #endregion

        #region protected override void Dispose(bool Disposing)
        /// <summary>
        /// In Component derived classes, dispose unmanaged resources in the
        /// overriden version of this function, but make sure the base class Dispose function
        /// is called from within the derived class.
        /// </summary>
        protected override void Dispose(bool Disposing)
        {
            // Local cleanup runs first, and base Dispose(true) sits in finally so the base is
            // disposed even if _Destructor throws. The false path goes straight to the base.
            if (Disposing) {
                try {
                    _Destructor();
                } finally { base.Dispose(true); }
            } else { base.Dispose(false); }
        }
        #endregion
    }     
    #endregion
}
