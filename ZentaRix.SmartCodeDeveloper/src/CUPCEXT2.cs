/*
 * Draws a two-digit add-on barcode and measures its width. The two digits, read as a number modulo
 * 4, select a row of UPCEXT2_Parity, which tells RetrievePattern which of its two tables encodes
 * each digit. DrawBarcode paints a four-module start guard, the first digit, a two-module
 * separator and the second digit, and GetBarcodeLength sums the same patterns times
 * m_MinimalBarWidth. Verify produces the two-digit string the drawing code indexes, and
 * SetISBNISSNAdjustment shortens the bars to leave room for a line of text.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ZentaRix.SmartCodeDeveloper
{
    #region Reference

    // Barcode Reference
    // http://www.barcodeisland.com/upc1.phtml

    #endregion

    #region public class CUPCEXT2 : CBarcode

    public class CUPCEXT2 : CBarcode
    {
        #region public override void DrawBarcode()

        /// <summary>
        /// m_inputString must hold at least two digit characters. Guard, separator and two digit
        /// patterns paint 4 + 7 + 2 + 7 = 20 modules.
        /// </summary>
        public override void DrawBarcode()
        {
            // For "37": 51 x 10 + 55 - 528 = 37, and 37 % 4 = 1, so row {0, 1} is used. For "00"
            // the result is 0.
            int parity = (m_inputString[0] * 10 + m_inputString[1] - 528) % 4;

            // left guard
            this.DrawBarPattern("bsbb");

            // The row's first entry picks the table for the first digit, and its second entry
            // picks the table for the second.
            int iParity = UPCEXT2_Parity[(int)parity][0];
            this.DrawBarPattern(this.RetrievePattern(m_inputString[0], iParity));
            this.DrawBarPattern("sb");
            iParity = UPCEXT2_Parity[(int)parity][1];
            this.DrawBarPattern(this.RetrievePattern(m_inputString[1], iParity));
        }

        #endregion

        #region Constructor --- public CUPCEXT2() : base()
        /// <summary>
        /// m_defaultString is the 2-digit default that Verify returns. If base setup fails, base resources are
        /// released before the exception is rethrown.
        /// </summary>
        public CUPCEXT2() : base() {
            try {
                m_BarcodeType = (int)TYPE.UPC_EXT2;
                m_defaultString = "00";
            } catch { base.Dispose(true); throw; }
        }
        #endregion

        #region public override string Verify(string input, int strict)

        /// <summary>
        /// STRICT mode throws a CBarcodeException unless input is exactly two characters '0'..'9',
        /// and otherwise returns m_defaultString. The lenient path keeps only digits, left-pads
        /// with zeros and cuts to two. So "7" gives "07", "a1b2c3" gives "12", and an empty string
        /// gives "00".
        /// </summary>
        public override string Verify(string input, int strict)
        {
            int nInputLength = input.Length;

            if (strict == (int)StrictLevel.STRICT) {

                if (nInputLength < 2) {
                    throw new ZentaRix.SmartCodeDeveloper.CBarcodeException(CBarcodeException.ERRORS.INPUT_TOO_SHORT);
                }
                if (nInputLength > 2) {
                    throw new ZentaRix.SmartCodeDeveloper.CBarcodeException(CBarcodeException.ERRORS.INPUT_TOO_LONG);
                }

                for (int i = 0; i < input.Length; i++) {
                    // Only character codes 48..57, '0' through '9', pass.
                    if (input[i] > (char)57 || input[i] < (char)48) {
                        throw (new ZentaRix.SmartCodeDeveloper.CBarcodeException(CBarcodeException.ERRORS.INPUT_INCONSISTENT_WITH_BARCODE_TYPE));
                    }
                }

                return m_defaultString;
            } else {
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

                // a is at least 1 here, so the do-while inserts exactly a leading zeros.
                if (cs1.Length < 2) {
                    int a = 2 - cs1.Length;
                    if (a > 0) {
                        uint i = (uint)a;
                        do {
                            cs1 = cs1.Insert(0, "0");
                            --i;
                        } while (i > 0);
                    }
                }

                // Keeps the first two digits and drops the rest.
                if (cs1.Length > 2) {
                    cs1 = cs1.Remove(2, (cs1.Length - 2));
                }

                return cs1;
            }
        }
        #endregion

        #region public void SetISBNISSNAdjustment()
        /// <summary>
        /// When includeText is nonzero, measures the height of "A" in gs.font and takes that height
        /// off m_BarHeight. With verticalPlacement 1, m_StartY also moves down by the same height.
        /// The change is applied to the current values, so it stacks if the method is called more
        /// than once.
        /// </summary>
        public void SetISBNISSNAdjustment() {
            GraphicsStructure gs = m_gs;

            if (gs.includeText != 0) {
                SizeF f = new SizeF();
                // MeasureString needs a usable Graphics in gs.gx. The measured height is truncated
                // to a whole number before use.
                f = gs.gx.MeasureString("A", gs.font);
                int a = (int)f.Width;
                int fontHeight = (int)f.Height;
                m_BarHeight = m_BarHeight - fontHeight;
                if (m_gs.verticalPlacement == 1) {
                    m_StartY = m_StartY + fontHeight;
                }
            }
        }
        #endregion

        private void _Destructor()
        {

        }

        #region public override int GetBarcodeLength()

        /// <summary>
        /// Mirrors DrawBarcode without drawing: it uses the same parity row and the same four
        /// patterns, each counted as its length times m_MinimalBarWidth. At width 2 the result is
        /// 20 x 2 = 40.
        /// </summary>
        public override int GetBarcodeLength()
        {
            int parity = (m_inputString[0] * 10 + m_inputString[1] - 528) % 4;

            ushort l_sum = 0;
            string s;
            int j;

            // left guard
            s = "bsbb";
            for (j = 0; j < s.Length; ++j) {
                l_sum += (ushort)(m_MinimalBarWidth);
            }

            int iParity = UPCEXT2_Parity[(int)parity][0];
            s = this.RetrievePattern(m_inputString[0], iParity);

            for (j = 0; j < s.Length; ++j) {
                l_sum += (ushort)(m_MinimalBarWidth);
            }

            s = "sb";

            for (j = 0; j < s.Length; ++j) {
                l_sum += (ushort)(m_MinimalBarWidth);
            }
            iParity = UPCEXT2_Parity[(int)parity][1];
            s = this.RetrievePattern(m_inputString[1], iParity);

            for (j = 0; j < s.Length; ++j) {
                l_sum += (ushort)(m_MinimalBarWidth);
            }

            return (int)l_sum;
        }
        #endregion

        #region private int GetBarPatternLength (string csPattern)

        /// <summary>
        /// Returns the length of csPattern times m_MinimalBarWidth, totalled in a ushort.
        /// </summary>
        private int GetBarPatternLength (string csPattern) {
            ushort l_Sum = 0;

            for (int idx = 0; idx < csPattern.Length; ++idx) {
                l_Sum += (ushort)m_MinimalBarWidth;
            }

            return l_Sum;
        }
        #endregion

        #region private void DrawBarPattern (string csPattern)

        /// <summary>
        /// Fills one m_MinimalBarWidth-wide rectangle per character, with 'b' in the foreground
        /// brush and any other character in the background brush. m_StartX advances each step so
        /// later calls continue to the right.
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

                // An extended bar grows by m_extendCharHeightPercent percent of
                // m_extendFullHeight, and yShift records that extra height.
                if (m_extend != 0) {
                    actualHeightBarCode = ((m_extendCharHeightPercent * m_extendFullHeight) / 100) + yOffset;
                    yShift = actualHeightBarCode - yOffset;
                }

                #endregion

                if (m_gs != null) {
                    // BOTTOM placement shifts an extended bar up by yShift so the extra height
                    // goes upward. Otherwise it grows downward from m_StartY.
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
                m_StartX += (ushort)nBarWidth;
            }            
        }
        #endregion

        #region temp c# method
        /// <summary>
        /// Maps a digit character to one of two seven-character tables, parity 0 or 1, which are
        /// the only values UPCEXT2_Parity holds. Any other parity or a non-digit character returns
        /// the empty string.
        /// </summary>
        private string RetrievePattern(char c, int parity) {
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

            return s;
        }
        #endregion

        #region private static readonly int[][] UPCEXT2_Parity

        /// <summary>
        /// Four rows, one for each value of the two-digit number modulo 4. Each row gives the table
        /// choice for the first and the second digit.
        /// </summary>
        private static readonly int[][] UPCEXT2_Parity = { new int[] {
			0,
			0
		}, new int[] {
			0,
			1
		}, new int[] {
			1,
			0
		}, new int[] {
			1,
			1
		} };
        #endregion

        #region temp c# method
        /// <summary>
        /// Returns the table choice for position idx (0 or 1) given the modulo-4 value. Both
        /// indices must be in range.
        /// </summary>
        private int RetrieveParity (int remainder, int idx) {
            return UPCEXT2_Parity[remainder][idx];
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
            // Local cleanup runs first, and base Dispose(true) is in finally so it runs even if
            // _Destructor throws. The false path goes straight to the base.
            if (Disposing)
            {
                try
                {
                    _Destructor();
                }
                finally { base.Dispose(true); }
            }
            else { base.Dispose(false); }
        }
        #endregion
    } 
    #endregion
}
