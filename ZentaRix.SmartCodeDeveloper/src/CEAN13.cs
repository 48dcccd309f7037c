/*
 * Encodes a 12-digit string as an EAN-13 style barcode, drawing it as filled rectangles on a
 * graphics surface and measuring its width in pixels. Verify checks or cleans the input, and
 * GetCheckDigit derives the thirteenth digit from the stored string. DrawBarcode walks through the
 * left guard, six left-half digits, the centre guard, five right-half digits, the check digit and
 * the right guard. The first digit picks, through the parity table, which pattern set each
 * left-half digit uses. Every pattern is a string of 'b' (foreground) and 's' (background)
 * modules, and DrawBarPattern turns each character into one rectangle while moving m_StartX
 * rightwards. GetBarcodeLength repeats the same walk and only adds up widths.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;

namespace ZentaRix.SmartCodeDeveloper // Barcode5199
{

    // CEAN13: EAN13 barcode...
public class CEAN13 : CBarcode
{

    #region Constructor/Destructor

    /// <summary>
    /// Starts with twelve '0' characters, so a non-strict Verify of an empty string and the
    /// check-digit code always have a valid twelve-digit value to work on.
    /// </summary>
    public CEAN13()
    {
        this.m_inputString = "000000000000";
        this.m_BarcodeType = 0;
    }
    # endregion

    #region Private functions

    /// <summary>
    /// Indexed first by the value of the leading digit (0..9) and then by the left-half position
    /// (0..5). The entry is passed to RetrievePattern as the parity that picks one of its pattern
    /// sets; every entry here is 0 or 1.
    /// </summary>
    private static int[][] EAN13_Parity = {  new int[]{0, 0, 0, 0, 0, 0 }, 
                                             new int[]{0, 0, 1, 0, 1, 1 }, 
                                             new int[]{0, 0, 1, 1, 0, 1 },
                                             new int[]{0, 0, 1, 1, 1, 0 }, 
                                             new int[]{0, 1, 0, 0, 1, 1 }, 
                                             new int[]{0, 1, 1, 0, 0, 1}, 
                                             new int[]{0, 1, 1, 1, 0, 0 }, 
                                             new int[]{0, 1, 0, 1, 0, 1 }, 
                                             new int[]{0, 1, 0, 1, 1, 0}, 
                                             new int[]{0, 1, 1, 0, 1, 0 } }; 

    #endregion

    #region Protected function
    /// <summary>
    /// With disposing true, the class's own cleanup runs first, and the finally block makes sure
    /// base.Dispose(true) still runs if that cleanup throws. With disposing false, only the base is
    /// told, so no managed objects are touched.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing == true)
        {
            try
            {
                // Dispose this class...
                IMyClassPropagate();
            }
            finally
            {
                // Important: call base.Dispose...
                base.Dispose(true);
            }
        }
        else
        {
            // do not include any managed objects...
            base.Dispose(false);
        }

    }
    #endregion

    #region Public functions

    private void IMyClassPropagate()
    {
    }


    /// <summary>
    /// Hides the base Init with 'new' and passes every argument through unchanged. A call made
    /// through a CBarcode reference reaches the base method directly, and the result is the same
    /// either way.
    /// </summary>
    public new void Init(int drawBarCheckDigit,
                     string csInputMessage,
                     double dNarrowBar,
                     double dFinalHeight,
                     int nStartX,
                     int nStartY,
                     double dRatio,
                     GraphicsStructure gs)
    {
        base.Init(drawBarCheckDigit, csInputMessage,
                  dNarrowBar, dFinalHeight, nStartX, nStartY,
                  dRatio, gs);

    }


    /// <summary>
    /// Walks m_inputString from its last character to its first with weights 3,1,3,1,..., so the
    /// rightmost digit always has weight 3. It then returns the amount that brings the sum up to a
    /// multiple of 10. Example: for "123456789012" the weighted sum is 92, iSum is 2, and the
    /// result is 8.
    /// </summary>
    protected internal override int GetCheckDigit() 
    {
        int odd;
        int even = 0;
        int iCount = m_inputString.Length - 1;
        odd = 1;

        for(; iCount >= 0 ; iCount--) 
        {
			Char  cTemp = m_inputString[iCount];
			sbyte temp  = (sbyte)cTemp;
            if ( odd == 1) 
            {
                // Subtracting 48, the code of '0', turns the character into its digit value before
                // it is tripled.
                even = (((int)temp - 48) * 3) + even;
                odd = 2;
            } 
            else 
            {
                // Adds the digit with weight 1; the 48 is taken off after the raw character code
                // is added, which gives the same result.
                even = ((int)temp + even) - 48;
                odd = 1;
            }
        }

        // even / 10 * 10 uses integer division to round down to a multiple of ten, so this is even
        // modulo 10; for example, 92 gives 2.
        int iSum = (int)(even - ( even / 10 * 10 ));
        if (iSum == 0 ) 
        {
            // A sum that is already a multiple of ten gives 0 rather than 10, which keeps the
            // result a single digit.
            return 0;
        } 
        else 
        {
            return (int)(10 - iSum);
        }
    }


    /// <summary>
    /// With strict equal to 1, the input must be exactly 12 characters, all '0'..'9'; a short input
    /// throws code 2, a long one code 1, and a non-digit code 4. Any other strict value repairs the
    /// input into exactly 12 digits instead of rejecting it.
    /// </summary>
    public override string Verify(string input, 
                                  int strict)
    {
        int len = input.Length;
        if (strict == 1)
        {
            // Length is checked before content, so a too-short string containing letters reports
            // code 2, not code 4.
            if (len < 12) 
            {
                throw new CBarcodeException(2);
            }
            else if (len > 12) 
            {
                throw new CBarcodeException(1);
            }

			// Make sure the length is 12, and all digits...
			for (int j=0; j<input.Length; j++) 
			{
				Char  cTemp = input[j];
				sbyte csCheck = (sbyte)cTemp;
				// 57 and 48 are the character codes of '9' and '0'; any character outside that
				// range is rejected.
				if ((csCheck > 57 ) || (csCheck < 48) ) 
				{
					throw new CBarcodeException(4);
				}
			}

			return (m_inputString);
        }
        else
        {
            // Nonstrict mode, simply make sure the length is 12, append leading zeros
            // is length is less than 12...
            if (len <= 0)
            {
                // An empty input falls back to the stored string, which is twelve zeros after
                // construction.
                return (m_inputString);
            }

            // Remove unwanted invalid characters from the standpoint of idea...
            string csModified = "";
			// Keeps only the characters '0'..'9' in their original order. For example, "12-34 5"
			// becomes "12345".
			for (int i=0; i<input.Length; i++) 
			{
				Char  cTemp = input[i];
				sbyte temp = (sbyte)cTemp;
				if ((temp <= 57) && (temp >= 48))
				{
					csModified = csModified.Insert(csModified.Length, 
							                       String.Format("{0}", input[i]));
				}
			}

			// If less than 12 digits in the input string, append leading zeros...
			if (csModified.Length < 12)
            {
                // Left-pads with zeros to 12 digits, so the value of the digits is kept; for
                // example, "12345" becomes "000000012345".
                int lengthToAdd = 12 - csModified.Length;
                uint j;
                for (j=0;
                     j<lengthToAdd;
                     j++)
                {
                    // Append leading zeros if length is less than 12...
                    csModified = csModified.Insert(0, "0");
                }
            }

            // If longer than 12, simply remove those ones...
            if (csModified.Length > 12)
            {
                // Keeps the first 12 digits and drops the rest; for example, a 14-digit result
                // loses its last two digits.
                csModified = csModified.Remove(12, csModified.Length-12);
            }

            // Return the modified string...
            return (csModified);
        }
    }


    /// <summary>
    /// Expects m_inputString to hold 12 digits, as Verify produces. It draws 95 modules from left
    /// to right, moving m_StartX forward, and adds the widths of the left and right halves to
    /// m_leftLength and m_rightLength, which this method does not reset.
    /// </summary>
    public override void DrawBarcode()
    {

        // Now draw bars based on the input... 
        sbyte checkDigit = (sbyte)(this.GetCheckDigit() + 48);
                
        // Special for stamps "styled" barcodes, which are basically vertical
        // barcodes, where text are drawn vertically. General Barcoding tries
        // to provide limits horizontal x-vertial strokes. We are changing these
        // parameters from inside of barcoding module. As result, bar heights
        // must be increased, as well...

        // Legal Guards and Ratio Limitations
        if (this.m_gs.barstyle == 1)
        {
            // m_extend is set only around the guard patterns, so in barstyle 1 only the guard bars
            // are drawn taller; it is cleared again right after so the digit bars keep their
            // normal height.
            this.m_extend = 1;
        }
        // Left guard: three modules, drawn bar, space, bar.
        this.DrawBarPattern("bsb");
        if (this.m_gs.barstyle == 1)
        {
            this.m_extend = 0;
        }


        // Start draw the first digit...
        int i = 1;
        // Positions 1..6 form the left half. The first digit is not drawn itself and only selects
        // the parity row.
        for (;
                i < 7;
                i++) 
        {
            sbyte csByte = (sbyte)m_inputString[0];
            int k = (int)csByte-48;
            // For example, with a leading '0' every position reads row 0, so all six digits use
            // the parity-0 pattern set.
            int parity = CEAN13.EAN13_Parity[k][i-1];
            string csPattern = RetrievePattern((sbyte)m_inputString[i], 
                                                    parity);
            this.DrawBarPattern(csPattern);

            // Accumulate the length...
            int tLength = 0;
            for (int j = 0;
                    j < csPattern.Length;
                    j++) 
            {
                // Each pattern character is one module of m_MinimalBarWidth pixels, so a
                // 7-character digit adds 7 × width; for example, width 2 adds 14.
                tLength = this.m_MinimalBarWidth + tLength;
            }

            // Add tLength to leftLength...
            this.m_leftLength = this.m_leftLength + tLength;
        }


        // Special for stamps "styled" barcodes, which are basically vertical
        // barcodes, where text are drawn vertically. General Barcoding tries
        // to provide limits horizontal x-vertial strokes. We are changing these
        // parameters from inside of barcoding module. As result, bar heights
        // must be increased, as well...

        // Legal Guards and Ratio Limitations
        if (this.m_gs.barstyle == 1)
        {
            this.m_extend = 1;
        }
        // Middle Tags...
        this.DrawBarPattern("sbsbs");
        // Clears the extension after the centre guard so the right-half digits are drawn at the
        // normal bar height.
        if (this.m_gs.barstyle == 1)
        {
            this.m_extend = 0;
        }

        // Start draw the second half...
        string csDigitPattern = null;
        // Positions 7..11 form the right half; the check digit is not part of m_inputString and is
        // drawn after this loop.
        for (int i2 = 7;
                i2 < this.m_inputString.Length;
                i2++) 
        {
			Char  cTemp = this.m_inputString[i2];
			sbyte digit = (sbyte)cTemp;
            // These patterns match RetrievePattern's parity-2 set, and each starts with a bar.
            switch (digit-48) 
            {
                    case 0 :
                        csDigitPattern = "bbbssbs";
                        break;
                    case 1 :
                        csDigitPattern = "bbssbbs";
                        break;
                    case 2 :
                        csDigitPattern = "bbsbbss";
                        break;
                    case 3 :
                        csDigitPattern = "bssssbs";
                        break;
                    case 4 :
                        csDigitPattern = "bsbbbss";
                        break;
                    case 5 :
                        csDigitPattern = "bssbbbs";
                        break;
                    case 6 :
                        csDigitPattern = "bsbssss";
                        break;
                    case 7 :
                        csDigitPattern = "bsssbss";
                        break;
                    case 8 :
                        csDigitPattern = "bssbsss";
                        break;

                    case 9 :
                        csDigitPattern = "bbbsbss";
                        break;

                    default :
                        break;
            }

            // A character outside '0'..'9' leaves csDigitPattern at its previous value, or null on
            // the first pass, so Verify should be run on the input first.
            this.DrawBarPattern(csDigitPattern);

            // Accumulate the length...
            int tLength = 0;
            for (int j = 0;
                    j < csDigitPattern.Length;
                    j++) 
            {
                tLength = this.m_MinimalBarWidth + tLength;
            }

            // Add tLength to rightLength...
            this.m_rightLength = this.m_rightLength + tLength;

        }


        // Draw check digit...

        string csPatternCheck = null;
        // GetCheckDigit returns 0..9, so one of these cases always matches and csPatternCheck gets
        // a value.
        switch (checkDigit-48) 
        {
                case 0 :
                    csPatternCheck = "bbbssbs";
                    break;
                case 1 :
                    csPatternCheck = "bbssbbs";
                    break;
                case 2 :
                    csPatternCheck = "bbsbbss";
                    break;
                case 3 :
                    csPatternCheck = "bssssbs";
                    break;
                case 4 :
                    csPatternCheck = "bsbbbss";
                    break;
                case 5 :
                    csPatternCheck = "bssbbbs";
                    break;
                case 6 :
                    csPatternCheck = "bsbssss";
                    break;
                case 7 :
                    csPatternCheck = "bsssbss";
                    break;
                case 8 :
                    csPatternCheck = "bssbsss";
                    break;
                case 9 :
                    csPatternCheck = "bbbsbss";
                    break;
                default :
                    break;
        }
        // The check digit is drawn with the same right-half patterns and counted in m_rightLength.
        this.DrawBarPattern(csPatternCheck);
        // Accumulate the length...
        int tLength2 = 0;
        for (int j = 0;
                j < csPatternCheck.Length;
                j++) 
        {
            tLength2 = this.m_MinimalBarWidth + tLength2;
        }

        // Add tLength to rightLength...
        this.m_rightLength = this.m_rightLength + tLength2;


        // Special for stamps "styled" barcodes, which are basically vertical
        // barcodes, where text are drawn vertically. General Barcoding tries
        // to provide limits horizontal x-vertial strokes. We are changing these
        // parameters from inside of barcoding module. As result, bar heights
        // must be increased, as well...

        // Legal Guards and Ratio Limitations

        if (this.m_gs.barstyle == 1)
        {
            this.m_extend = 1;
        }
        // Right guard, extended in the same way as the left guard when barstyle is 1.
        this.DrawBarPattern("bsb");
        if (this.m_gs.barstyle == 1)
        {
            this.m_extend = 0;
        }
        

    }

    /// <summary>
    /// Adds up the same module widths that DrawBarcode draws, without touching m_StartX or the
    /// length fields. For 12 digits, this is 3 + 6×7 + 5 + 5×7 + 7 + 3 = 95 modules, so a width of
    /// 2 gives 190 pixels.
    /// </summary>
    public override int GetBarcodeLength()
    {
        // GetBarcodeLength calculates the pixel space...
        sbyte checkDigit = (sbyte)(this.GetCheckDigit() + 48);

        string csPattern;

        // Left guard, counted as three modules.
        csPattern = "bsb";

        // Accumulate the length...
        int tLength = 0;
        for (int j = 0;
                j < csPattern.Length;
                j++) 
        {
            tLength = this.m_MinimalBarWidth + tLength;
        }

        // Add tLength to totalLength...
        int totalLength = tLength;


        // Start draw the first digit...
        int i = 1;
        // The left-half patterns are looked up exactly as in DrawBarcode, even though only their
        // lengths are used, because each one is seven modules long.
        for (;
                i < 7;
                i++) 
        {
            sbyte csByte = (sbyte)m_inputString[0];
            int k = (int)csByte-48;
            int parity = CEAN13.EAN13_Parity[k][i-1];
            csPattern = RetrievePattern((sbyte)m_inputString[i], 
                                             parity);

            // Accumulate the length...
            int tLength2 = 0;
            for (int j = 0;
                    j < csPattern.Length;
                    j++) 
            {
                tLength2 = this.m_MinimalBarWidth + tLength2;
            }

            // Add tLength to totalLength...
            totalLength = totalLength + tLength2;
        }


        // Centre guard, counted as five modules.
        csPattern = "sbsbs";

        // Accumulate the length...
        int tLength3 = 0;
        for (int j = 0;
                j < csPattern.Length;
                j++) 
        {
            tLength3 = this.m_MinimalBarWidth + tLength3;
        }

        // Add tLength to totalLength...
        totalLength = tLength3 + totalLength;

        // Second half of the EAN13 barcode...
        csPattern = null;
        // As in drawing, a character outside '0'..'9' leaves csPattern at its previous value, or
        // null on the first pass.
        for (int i2 = 7;
                i2 < this.m_inputString.Length;
                i2++) 
        {
            sbyte digit = (sbyte)m_inputString[i2];
            switch (digit-48) 
            {
                    case 0 :
                        csPattern = "bbbssbs";
                        break;
                    case 1 :
                        csPattern = "bbssbbs";
                        break;
                    case 2 :
                        csPattern = "bbsbbss";
                        break;
                    case 3 :
                        csPattern = "bssssbs";
                        break;
                    case 4 :
                        csPattern = "bsbbbss";
                        break;
                    case 5 :
                        csPattern = "bssbbbs";
                        break;
                    case 6 :
                        csPattern = "bsbssss";
                        break;
                    case 7 :
                        csPattern = "bsssbss";
                        break;
                    case 8 :
                        csPattern = "bssbsss";
                        break;
                    case 9 :
                        csPattern = "bbbsbss";
                        break;
                    default :
                        break;
            }

            // Accumulate the length...
            int tLength4 = 0;
            for (int j = 0;
                    j < csPattern.Length;
                    j++) 
            {
                tLength4 = this.m_MinimalBarWidth + tLength4;
            }

            // Add tLength to totalLength...
            totalLength = tLength4 + totalLength;
        }


        // Draw check digit...
        string csPatternCheck = null;
        switch (checkDigit-48) 
        {
                case 0 :
                    csPatternCheck = "bbbssbs";
                    break;
                case 1 :
                    csPatternCheck = "bbssbbs";
                    break;
                case 2 :
                    csPatternCheck = "bbsbbss";
                    break;
                case 3 :
                    csPatternCheck = "bssssbs";
                    break;
                case 4 :
                    csPatternCheck = "bsbbbss";
                    break;
                case 5 :
                    csPatternCheck = "bssbbbs";
                    break;
                case 6 :
                    csPatternCheck = "bsbssss";
                    break;
                case 7 :
                    csPatternCheck = "bsssbss";
                    break;
                case 8 :
                    csPatternCheck = "bssbsss";
                    break;
                case 9 :
                    csPatternCheck = "bbbsbss";
                    break;
                default :
                    break;
        }

        // Add bar lengths...
        totalLength = GetBarPatternLength(csPatternCheck) + totalLength;


        // Right guard, counted as three modules.
        string csPattern2 = "bsb";

        // Add bar lengths...
        totalLength = GetBarPatternLength(csPattern2) + totalLength;

        // The total is in pixels, because each module adds m_MinimalBarWidth.
        return (totalLength);
    }

    #endregion Public functions


    #region Private functions
    /// <summary>
    /// Returns a seven-character 'b'/'s' pattern for the digit character c, from one of three sets
    /// chosen by parity 0, 1 or 2. Any other parity, or a character outside '0'..'9', returns null.
    /// </summary>
    internal static string RetrievePattern(sbyte c,
                                   int parity)
    {
        string csPattern = null;
        // The parity-0 and parity-1 patterns both start with a space, so a left-half digit begins
        // with a background module right after the guard.
        if (parity == 0) 
        {
            switch (c - 48) 
            {
                    case 0 :
                        csPattern = "sssbbsb";
                        break;
                    case 1 :
                        csPattern = "ssbbssb";
                        break;
                    case 2 :
                        csPattern = "ssbssbb";
                        break;
                    case 3 :
                        csPattern = "sbbbbsb";
                        break;
                    case 4 :
                        csPattern = "sbsssbb";
                        break;
                    case 5 :
                        csPattern = "sbbsssb";
                        break;
                    case 6 :
                        csPattern = "sbsbbbb";
                        break;
                    case 7 :
                        csPattern = "sbbbsbb";
                        break;
                    case 8 :
                        csPattern = "sbbsbbb";
                        break;
                    case 9 :
                        csPattern = "sssbsbb";
                        break;
                    default :
                        break;
            }
        } else if (parity == 1) 
        {
            switch (c-48) 
            {
                    case 0 :
                        csPattern = "sbssbbb";
                        break;
                    case 1 :
                        csPattern = "sbbssbb";
                        break;
                    case 2 :
                        csPattern = "ssbbsbb";
                        break;
                    case 3 :
                        csPattern = "sbssssb";
                        break;
                    case 4 :
                        csPattern = "ssbbbsb";
                        break;
                    case 5 :
                        csPattern = "sbbbssb";
                        break;
                    case 6 :
                        csPattern = "ssssbsb";
                        break;
                    case 7 :
                        csPattern = "ssbsssb";
                        break;
                    case 8 :
                        csPattern = "sssbssb";
                        break;
                    case 9 :
                        csPattern = "ssbsbbb";
                        break;
                    default :
                        break;
            }
        } else if (parity == 2) 
        {
            // The parity-2 set starts with a bar and is the same table DrawBarcode uses for the
            // right half.
            switch (c-48) 
            {
                    case 0 :
                        csPattern = "bbbssbs";
                        break;
                    case 1 :
                        csPattern = "bbssbbs";
                        break;
                    case 2 :
                        csPattern = "bbsbbss";
                        break;
                    case 3 :
                        csPattern = "bssssbs";
                        break;
                    case 4 :
                        csPattern = "bsbbbss";
                        break;
                    case 5 :
                        csPattern = "bssbbbs";
                        break;
                    case 6 :
                        csPattern = "bsbssss";
                        break;
                    case 7 :
                        csPattern = "bsssbss";
                        break;
                    case 8 :
                        csPattern = "bssbsss";
                        break;
                    case 9 :
                        csPattern = "bbbsbss";
                        break;
                    default :
                        break;
            }
        }
        return (csPattern);
    }


    // Retrieve parity bits...
    private int RetrieveParity(sbyte c,
                               int idx)
    {
        // Turns the digit character into its value and reads the parity row for that leading digit
        // at position idx (0..5), the same lookup the drawing loop does inline.
        int v = c - 48;
        return (CEAN13.EAN13_Parity[v][idx]);
    }


    /// <summary>
    /// Returns the pattern length times m_MinimalBarWidth; for example, "bsb" at width 3 gives 9.
    /// </summary>
    private int GetBarPatternLength(string csPattern)
    {
        // Accumulate the length...
        int tLength = 0;
        for (int j = 0;
                j < csPattern.Length;
                j++) 
        {
            tLength = this.m_MinimalBarWidth + tLength;
        }

        int totalLength = tLength;

        return (totalLength);
    }

    /// <summary>
    /// Draws one rectangle per pattern character at the current m_StartX and then moves m_StartX by
    /// one module. The movement happens even when nothing is filled, so spaces and null brushes
    /// still take up width.
    /// </summary>
    private void DrawBarPattern(string csPattern)
    {
        for (int i = 0;
                i < csPattern.Length;
                i++) 
        {
            int tW = this.m_MinimalBarWidth;

            GraphicsStructure gs;
            Brush brush;
            // Only 'b' uses the foreground brush; any other character, such as 's', is drawn with
            // the background brush.
            if ((sbyte)csPattern[i] == 'b') 
            {
                gs = this.m_gs;
                brush = gs.foregroundBrush;
            } else 
            {
                gs = this.m_gs;
                brush = gs.backgroundBrush;
            }
           
            int tH = this.m_BarHeight;
            int extendedH = tH;
            int deltaH;
            deltaH = 0;

            // Extended height example: with m_BarHeight 60, m_extendCharHeightPercent 50 and
            // m_extendFullHeight 20, extendedH is 70 and deltaH is 10.
            if (this.m_extend != 0) 
            {
                extendedH = (int)((this.m_extendCharHeightPercent * this.m_extendFullHeight) / 100 + tH);
                deltaH = extendedH - tH;
            }

            if (gs == null) 
            {
                // Do nothing...

            } 
            else 
            {
                // With verticalPlacement 0, the rectangle starts deltaH above m_StartY so the
                // extra height grows upward. Otherwise it starts at m_StartY and the extra height
                // grows downward.
                if ( (this.m_extend != 0 ) && (gs.verticalPlacement == 0))
                {
                    if (brush == null) 
                    {
                        // Do nothing, for spacing...
                    } 
                    else 
                    {
						gs.gx.FillRectangle(brush, 
							                this.m_StartX, 
							                (this.m_StartY - deltaH), 
							                tW, 
							                extendedH);
                    }
                } 
                else 
                {
                    if (brush == null) 
                    {
                        // Do nothing, for spacing...
                    } 
                    else 
                    {
						// When not extended, extendedH equals m_BarHeight, so this fills a
						// normal-height bar.
						gs.gx.FillRectangle(brush, 
							                this.m_StartX, 
							                this.m_StartY, 
							                tW, 
							                extendedH);
                    }
                }
            }

            // Add the orginal width
            this.m_StartX = this.m_StartX + tW;
        }
    }
    #endregion Private functions


}

}
