/*
 * Turns a string of digits into a pattern of narrow and wide bars and spaces, and either paints it
 * through the graphics wrapper in m_gs or only measures it. Verify checks or cleans the input.
 * GetCheckDigit computes a weighted mod-10 digit, which DrawBarcode and GetBarcodeLength append
 * when m_drawBarCheckDigit is 1. Both methods then walk the string two digits at a time, and
 * RetrievePattern turns each pair into a ten-element pattern. DrawBarPattern paints each element
 * and advances m_StartX, and m_forceBarColor, set by DrawBarcode, chooses between alternating
 * colors and one forced color for the optional frame. The frame fields come from Init, and
 * GetBarcodeLength adds up the same element widths that DrawBarcode paints.
 */
using System;
using System.Drawing;

namespace ZentaRix.SmartCodeDeveloper
{
    public class CI2of5 : CBarcode
    {
        /// <summary>
        /// DrawBarPattern adds top and bottom strips to every element for both 1 and 2, but only 1
        /// also makes DrawBarcode paint solid side columns; any other value acts like 0.
        /// </summary>
        private int m_fullRectangle; // 1 = full rectangle, 2 = top and bottom bars only, 0 = no rectangle
        /// <summary>
        /// Counted in narrow-element widths: mode 1 paints this many narrow foreground columns at
        /// each end, and DrawBarPattern uses m_rectBarX * m_MinimalBarWidth as the height of the
        /// top and bottom strips.
        /// </summary>
        private int m_rectBarX;      // horizontal size of the rectangle bar (spaces inside)
        /// <summary>
        /// Also counted in narrow widths and painted with the background brush at each end in modes
        /// 1 and 2; for example 10 with m_MinimalBarWidth 2 gives 20 units per side.
        /// </summary>
        private int m_spaceBarX;     // horizontal size of quiet zones
        /// <summary>
        /// Verify returns this when strict checking passes and when lenient mode gets an empty
        /// string.
        /// </summary>
        private string m_FlNumberFormat = "";

        /// <summary>
        /// Shared with DrawBarPattern: DrawBarcode sets it before each frame run and resets it to 0
        /// before the start, data and stop patterns, which rely on bar/space alternation.
        /// </summary>
        private int m_forceBarColor; // 0 = default, 1 = force foreground, 2 = force background

        //------------------------------------------------------------------------------
        // 函数名称: CI2of5 (constructor)                                             
        // 函数说明: Initialize the barcode and set the initial parameters            
        //------------------------------------------------------------------------------
        public CI2of5()
            : base()
        {
            m_BarcodeType = 19;
            // Starts as a run of zeros, which is what Verify hands back in the cases noted on the
            // field.
            m_FlNumberFormat = "0000000";
            m_forceBarColor = 0;
            return;

        } // End_of CI2of5 (constructor)


        //------------------------------------------------------------------------------
        // 函数名称: GetCheckDigit                                                    
        // 函数说明: Calculate the Check Digit                                        
        //------------------------------------------------------------------------------
        protected internal override int GetCheckDigit()
        {
            // Reads m_inputString, so the caller sets it first; DrawBarcode and GetBarcodeLength
            // set it to m_originalString, which has no check digit yet.
            int nSum = 0, i = 0;
            // Starts true, so the rightmost digit gets weight 3; in an odd-length string the first
            // digit also gets weight 3.
            bool bTriple = true;

            // Weights 3 and 1 alternately, starting from the rightmost digit
            for (i = m_inputString.Length - 1; i >= 0; i--)
            {
                // The sbyte cast leaves ASCII digits unchanged, and subtracting 0x30 below turns
                // '0'..'9' into 0..9; characters are not filtered here.
                var nDigit = (sbyte)(m_inputString[i]);
                if (bTriple)
                    nSum = (nDigit - 0x30) * 3 + nSum;
                else
                    nSum = nSum + (nDigit - 0x30);
                bTriple = !bTriple;
            }
            // Example "123": from the right, 3*3 + 2*1 + 1*3 = 14, and 14 % 10 = 4, so the result
            // is 10 - 4 = 6. An empty string gives a sum of 0.
            nSum = nSum % 10;

            // A zero remainder has to map to 0, because 10 - 0 would give 10, which is not a
            // single digit once the caller adds 0x30.
            if (nSum == 0)
            {
                return 0; // check digit is 0
            }
            else
            {
                // Always in 1..9 on this path.
                return (10 - nSum);
            }

        } // End_of GetCheckDigit


        //------------------------------------------------------------------------------
        // 函数名称: Verify                                                           
        // 函数说明: Check the barcode input data                                     
        // 参    数: Input - barcode data                                            
        //           Strict - strict mode                                             
        //------------------------------------------------------------------------------
        // 变量名    输入/输出      说明                                              
        // =========================================================================  
        //   string   Input          String                                                
        //------------------------------------------------------------------------------
        public override string Verify(string input, int strict)
        {
            // Confirm mode validates and throws CBarcodeException at the first problem; any other
            // value of strict cleans the input instead of rejecting it.
            int len = input.Length, i;
            if (strict == (int)CStrict.Confirm)
            {
                // Check for Null input
                if (0 >= len)
                    throw new CBarcodeException(CBarcodeException.BarcodeError.elEmptyData);
                // Check for max size
                if (256 < len)
                    throw new CBarcodeException(CBarcodeException.BarcodeError.elTooBigData);

                // A length of 256 passes the size test above but fails this parity test, so strict
                // mode accepts only odd lengths from 1 to 255.
                if (0 == (len % 2))
                    throw new CBarcodeException(CBarcodeException.BarcodeError.elOddDigitsRequired); // number should be odd length

                // Every character must be '0' to '9'; a non-digit raises the same error code as an
                // even length.
                for (i = 0; i < input.Length; )
                {
                    if (((sbyte)(input[i]) > '9') || ((sbyte)(input[i]) < '0'))
                        throw new CBarcodeException(CBarcodeException.BarcodeError.elOddDigitsRequired);
                    i++;
                }
                // On success the caller receives m_FlNumberFormat, not the input itself.
                return m_FlNumberFormat;
            }
            else
            {
                // Check for Null input
                if (0 >= len)
                    return m_FlNumberFormat;

                // Get rid of anything that is not 0 - 9
                string outputstring = "";
                // Keeps only '0' to '9', so "12-34" becomes "1234". A string with no digits stays
                // empty, or becomes "0" when the padding rule below asks for odd length.
                for (i = 0; i < input.Length; i++)
                {
                    if (((sbyte)input[i] <= '9') && ((sbyte)input[i] >= '0'))
                        outputstring = outputstring.Insert(outputstring.Length, input.Substring(i, 1));
                }
                // GetBarCheckDigit picks the target parity: with 0 the digits are padded to even
                // length, otherwise to odd length, which one appended check digit turns even for
                // the pairwise encoding.
                int barCheckDigit = GetBarCheckDigit();
                if (0 == barCheckDigit)
                {
                    // The pad is a leading zero, which keeps the numeric value: "123" becomes
                    // "0123".
                    if (0 != (outputstring.Length % 2)) // force even length
                        outputstring = outputstring.Insert(0, "0");
                }
                else
                {
                    // Example: "1234" becomes "01234".
                    if (0 == (outputstring.Length % 2)) // force odd length
                        outputstring = outputstring.Insert(0, "0");
                }
                // Cuts to the first 255 characters after padding, so a padded string keeps its
                // leading zero.
                if (outputstring.Length > 255) // 255 is total Max.
                {
                    outputstring = outputstring.Remove(255, outputstring.Length - 255);
                }
                return outputstring;
            }

        } // End_of Verify


        //------------------------------------------------------------------------------
        // 函数名称: DrawBarcode                                                      
        // 函数说明: Encode the input string with the specified characteristics       
        //           and draw it                                                      
        // 参    数:   None                                                           
        //------------------------------------------------------------------------------
        // 변수명    입/출력      설명                                                
        // =========================================================================  
        // ch        char     CheckDigit                                                
        //------------------------------------------------------------------------------
        public override void DrawBarcode()
        {
            // Paints in this order: left frame, start pattern, digit pairs, stop pattern, right
            // frame. Each element advances m_StartX, so the pieces sit side by side.
            int i = 0;
            int j = 0;

            //'Produce BarCode
            //  'Check Digit                    
            m_inputString = m_originalString; // fresh start
            // Computed from the string without a check digit and turned into a character by adding
            // 0x30; for example 6 becomes '6'. It is appended only when m_drawBarCheckDigit is 1.
            char ch = (char)((sbyte)GetCheckDigit() + 0x30);
            if (1 == m_drawBarCheckDigit)
                m_inputString = m_inputString.Insert(m_inputString.Length, Convert.ToString(ch)); // Add the barcode check digit

            // Left frame: mode 1 paints m_rectBarX narrow foreground columns and then m_spaceBarX
            // narrow background columns; mode 2 paints only the background columns.
            int c = m_fullRectangle;
            if (1 == c)
            {
                int barX = m_rectBarX;
                // With a forced color, each single "n" call fills one narrow column in that color
                // whatever its position.
                m_forceBarColor = 1;
                // The guard matters because a do-while runs once before testing; a count of 0 or
                // less paints nothing.
                if (0 < barX)
                {
                    j = barX;
                    do
                    {
                        DrawBarPattern("n");
                        j--;
                    } while (j > 0);
                }
                barX = m_spaceBarX;
                // These background columns leave a blank gap between the solid side column and the
                // start pattern.
                m_forceBarColor = 2;
                if (0 < barX)
                {
                    j = barX;
                    do
                    {
                        DrawBarPattern("n");
                        j--;
                    } while (j > 0);
                }
            }
            else if (2 == c)
            {
                // Mode 2 has no solid side column, only the background gap; its top and bottom
                // strips come from DrawBarPattern.
                int barX = m_spaceBarX;
                m_forceBarColor = 2;
                if (0 < barX)
                {
                    j = barX;
                    do
                    {
                        DrawBarPattern("n");
                        j--;
                    } while (j > 0);
                }
            }
            // Back to alternation: within each DrawBarPattern call, even positions use the
            // foreground brush and odd positions the background brush.
            m_forceBarColor = 0;

            //Start
            DrawBarPattern("nnnn");       // Start pattern

            //main
            string eachCharPattern;
            // Reads characters i and i + 1 on every step, so m_inputString needs an even length
            // here, counting any appended check digit.
            for (i = 0; i < m_inputString.Length; i += 2)
            {
                // Example "47": ('4' - 0x30) * 10 = 40, then '7' + 40 - 0x30 = 47, which selects
                // case 47 in RetrievePattern.
                int patternIdx = ((m_inputString[i] - 0x30) * 10); // First Two Digits for each combination
                patternIdx = m_inputString[i + 1] + patternIdx - 0x30;

                // Each pattern returned has ten characters, an even count, so the next
                // DrawBarPattern call starts again with a foreground element.
                eachCharPattern = RetrievePattern(patternIdx);

                DrawBarPattern(eachCharPattern);    // Each Combination of Bars/Spaces			
            }

            //End
            DrawBarPattern("wnn"); // Stop pattern

            //_________________bar________________
            c = m_fullRectangle;
            // The right frame mirrors the left, background columns first and then foreground
            // columns in mode 1, so both ends match.
            if (1 == c)
            {
                int barX = m_spaceBarX;
                m_forceBarColor = 2;
                if (0 < barX)
                {
                    j = barX;
                    do
                    {
                        DrawBarPattern("n");
                        j--;
                    } while (j > 0);
                }
                barX = m_rectBarX;
                m_forceBarColor = 1;
                if (0 < barX)
                {
                    j = barX;
                    do
                    {
                        DrawBarPattern("n");
                        j--;
                    } while (j > 0);
                }
            }
            else if (2 == c)
            {
                int barX = m_spaceBarX;
                m_forceBarColor = 2;
                if (0 < barX)
                {
                    j = barX;
                    do
                    {
                        DrawBarPattern("n");
                        j--;
                    } while (j > 0);
                }
            }
            // Reset so that later DrawBarPattern calls default to alternating colors.
            m_forceBarColor = 0;
            // Drops the appended check digit, so repeated draws or measurements never add extra
            // digits.
            m_inputString = m_originalString; // inputstring = original string with or without check digit

        } // End_of DrawBarcode

        //------------------------------------------------------------------------------
        // 函数名称: Init                                                             
        // 函数说明: Initialize the barcode						                          
        // 参    数:   None					                                        
        //------------------------------------------------------------------------------
        // 변수명          입/출력      설명
        // ========================================================================= 
        // drawBarCheckDigit int        체크 디지트 표시 여부
        // csInputMessage   String      바코드 데이터
        // dNarrowBar       double      바의 최소단위너비
        // dFinalHeight     double      바의 길이
        // nStartX          int         시작X좌표
        // nStartY          int         시작Y좌표
        // dRatio           double      와이드바 비율
        // gs               Grp.Stru    Graphics 객체
        // fullRectangle    int         
        // rectBarX         int
        // spaceBarX        int

        //------------------------------------------------------------------------------
        public void Init(int drawBarCheckDigit, string csInputMessage,
            double dNarrowBar, double dFinalHeight,
            int nStartX, int nStartY, double dRatio,
            GraphicsStructure gs, int fullRectangle,
            int rectBarX, int spaceBarX)
        {
            // Stores the frame settings read by DrawBarcode, DrawBarPattern and GetBarcodeLength,
            // then passes the remaining arguments to the eight-argument Init.
            m_fullRectangle = fullRectangle;
            m_rectBarX = rectBarX;
            m_spaceBarX = spaceBarX;
            Init(drawBarCheckDigit, csInputMessage, dNarrowBar,
                dFinalHeight, nStartX, nStartY, dRatio, gs);

        } // End_of Init


        //------------------------------------------------------------------------------
        // 函数名称: GetBarcodeLength -Device indepent                                 
        // 函数说明: Return length as 0.025 millimeters units                               
        //------------------------------------------------------------------------------
        // 变量名    输入/输出      说明                                              
        // ========================================================================  
        // m_inputString     string      input string                                      
        // nLength           int         总长度                                            
        // nTwoDigitNumber   int      2자리수(RetrievePattern())                        
        // eachCharPattern   string      문자 Pattern (RetrievePattern())                  
        //------------------------------------------------------------------------------
        public override int GetBarcodeLength()
        {
            // Measures the same pieces DrawBarcode paints without using graphics, so the result
            // equals how far m_StartX moves during a draw with the same settings.
            int nLength = 0;

            m_inputString = m_originalString; // fresh start
            // Same check digit step as DrawBarcode, so the measured string matches the drawn one.
            char ch = (char)((sbyte)GetCheckDigit() + 0x30);
            if (1 == m_drawBarCheckDigit)
                m_inputString = m_inputString.Insert(m_inputString.Length, Convert.ToString(ch)); // Add the barcode check digit

            int c = m_fullRectangle;
            // Counts both ends at once: with m_spaceBarX 10, m_rectBarX 3 and m_MinimalBarWidth 2,
            // mode 1 adds 2 * 13 * 2 = 52 and mode 2 adds 2 * 10 * 2 = 40.
            if (1 == c)
                nLength = (GetBarPatternLength("n") * (m_spaceBarX + m_rectBarX)) * 2;
            else if (2 == c)
            {
                nLength = (GetBarPatternLength("n") * m_spaceBarX) * 2;
            }
            // With m_MinimalBarWidth 2 the start pattern adds 4 * 2 = 8.
            nLength += GetBarPatternLength("nnnn");

            // Uses the same pairing as DrawBarcode, so it needs the same even length.
            for (int i = 0; i < m_inputString.Length; i += 2)
            {
                int nTwoDigitNumber = (m_inputString[i] - 0x30) * 10;
                nTwoDigitNumber = m_inputString[i + 1] + nTwoDigitNumber - 0x30;

                var eachCharPattern = RetrievePattern(nTwoDigitNumber);

                nLength += GetBarPatternLength(eachCharPattern); // Each pattern value
            }

            // The stop pattern: with m_MinimalBarWidth 2 and m_ThickBarWidth 5 it adds 5 + 2 + 2 =
            // 9.
            nLength += GetBarPatternLength("wnn"); // main

            // Restores the string without the check digit, as DrawBarcode does.
            m_inputString = m_originalString;

            return nLength;
        } // End_of GetBarcodeLength


        //------------------------------------------------------------------------------
        // 函数名称: GetBarPatternLength -Device independent                           
        // 函数说明: Return length as 0.025millimeters units                                
        //------------------------------------------------------------------------------
        // 변수명       입/출력      설명                                              
        // ========================================================================= 
        //   string     csPattern   바코드 패턴                                            
        //   int        i           index for for() statement					          
        //   int        length      패턴 길이                                              
        //   int        MinimalBarWidth  최소 바 너비     
        //   int        ThickBarWidth    넓은 바의 너비
        //------------------------------------------------------------------------------
        private int GetBarPatternLength(string csPattern)
        {
            // Any character other than 'n' counts as wide, which matches how DrawBarPattern picks
            // widths; an empty pattern gives 0.
            int length = 0;
            for (int i = 0; i < csPattern.Length; i++)
            {
                if ('n' == csPattern[i])
                    length += m_MinimalBarWidth;
                else
                    length += m_ThickBarWidth;
            }
            return length;

        } // End_of GetBarPatternLength


        //------------------------------------------------------------------------------
        // 函数名称: RetrievePattern                                                  
        // 函数说明: Get the pattern from a given code                                
        //------------------------------------------------------------------------------
        // 변수명   입/출력      설명                                            
        // ========================================================================  
        // nTwoDigitNumber int      2자리 입력 숫자                                     
        //------------------------------------------------------------------------------
        private string RetrievePattern(int nTwoDigitNumber)
        {
            string barPattern = null;

            // Maps a value 0 to 99, built from two digits, to a ten-character string of narrow and
            // wide elements; values outside that range match no case and leave barPattern null.
            switch (nTwoDigitNumber)
            {
                case 0: //Code 00
                    barPattern = "nnnnwwwwnn";
                    break;
                case 1: //Code 01
                    barPattern = "nwnnwnwnnw";
                    break;
                case 2: //Code 02
                    barPattern = "nnnwwnwnnw";
                    break;
                case 3: //Code 03
                    barPattern = "nwnwwnwnnn";
                    break;
                case 4: //Code 04
                    barPattern = "nnnnwwwnnw";
                    break;
                case 5: //Code 05
                    barPattern = "nwnnwwwnnn";
                    break;
                case 6: //Code 06
                    barPattern = "nnnwwwwnnn";
                    break;
                case 7: //Code 07
                    barPattern = "nnnnwnwwnw";
                    break;
                case 8: //Code 08
                    barPattern = "nwnnwnwwnn";
                    break;
                case 9: //Code 09
                    barPattern = "nnnwwnwwnn";
                    break;
                case 10: //Code 10
                    barPattern = "wnnnnwnwwn";
                    break;
                case 11: //Code 11
                    barPattern = "wwnnnnnnww";
                    break;
                case 12: //Code 12
                    barPattern = "wnnwnnnnww";
                    break;
                case 13: //Code 13
                    barPattern = "wwnwnnnnwn";
                    break;
                case 14: //Code 14
                    barPattern = "wnnnnwnnww";
                    break;
                case 15: //Code 15
                    barPattern = "wwnnnwnnwn";
                    break;
                case 16: //Code 16
                    barPattern = "wnnwnwnnwn";
                    break;
                case 17: //Code 17
                    barPattern = "wnnnnnnwww";
                    break;
                case 18: //Code 18
                    barPattern = "wwnnnnnwwn";
                    break;
                case 19: //Code 19
                    barPattern = "wnnwnnnwwn";
                    break;
                case 20: //Code 20
                    barPattern = "nnwnnwnwwn";
                    break;
                case 21: //Code 21
                    barPattern = "nwwnnnnnww";
                    break;
                case 22: //Code 22
                    barPattern = "nnwwnnnnww";
                    break;
                case 23: //Code 23
                    barPattern = "nwwwnnnnwn";
                    break;
                case 24: //Code 24
                    barPattern = "nnwnnwnnww";
                    break;
                case 25: //Code 25
                    barPattern = "nwwnnwnnwn";
                    break;
                case 26: //Code 26
                    barPattern = "nnwwnwnnwn";
                    break;
                case 27: //Code 27
                    barPattern = "nnwnnnnwww";
                    break;
                case 28: //Code 28
                    barPattern = "nwwnnnnwwn";
                    break;
                case 29: //Code 29
                    barPattern = "nnwwnnnwwn";
                    break;
                case 30: //Code 30
                    barPattern = "wnwnnwnwnn";
                    break;
                case 31: //Code 31
                    barPattern = "wwwnnnnnnw";
                    break;
                case 32: //Code 32
                    barPattern = "wnwwnnnnnw";
                    break;
                case 33: //Code 33
                    barPattern = "wwwwnnnnnn";
                    break;
                case 34: //Code 34
                    barPattern = "wnwnnwnnnw";
                    break;
                case 35: //Code 35
                    barPattern = "wwwnnwnnnn";
                    break;
                case 36: //Code 36
                    barPattern = "wnwwnwnnnn";
                    break;
                case 37: //Code 37
                    barPattern = "wnwnnnnwnw";
                    break;
                case 38: //Code 38
                    barPattern = "wwwnnnnwnn";
                    break;
                case 39: //Code 39
                    barPattern = "wnwwnnnwnn";
                    break;
                case 40: //Code 40
                    barPattern = "nnnnwwnwwn";
                    break;
                case 41: //Code 41
                    barPattern = "nwnnwnnnww";
                    break;
                case 42: //Code 42
                    barPattern = "nnnwwnnnww";
                    break;
                case 43: //Code 43
                    barPattern = "nwnwwnnnwn";
                    break;
                case 44: //Code 44
                    barPattern = "nnnnwwnnww";
                    break;
                case 45: //Code 45
                    barPattern = "nwnnwwnnwn";
                    break;
                case 46: //Code 46
                    barPattern = "nnnwwwnnwn";
                    break;
                case 47: //Code 47
                    barPattern = "nnnnwnnwww";
                    break;
                case 48: //Code 48
                    barPattern = "nwnnwnnwwn";
                    break;
                case 49: //Code 49
                    barPattern = "nnnwwnnwwn";
                    break;
                case 50: //Code 50
                    barPattern = "wnnnwwnwnn";
                    break;
                case 51: //Code 51
                    barPattern = "wwnnwnnnnw";
                    break;
                case 52: //Code 52
                    barPattern = "wnnwwnnnnw";
                    break;
                case 53: //Code 53
                    barPattern = "wwnwwnnnnn";
                    break;
                case 54: //Code 54
                    barPattern = "wnnnwwnnnw";
                    break;
                case 55: //Code 55
                    barPattern = "wwnnwwnnnn";
                    break;
                case 56: //Code 56
                    barPattern = "wnnwwwnnnn";
                    break;
                case 57: //Code 57
                    barPattern = "wnnnwnnwnw";
                    break;
                case 58: //Code 58
                    barPattern = "wwnnwnnwnn";
                    break;
                case 59: //Code 59
                    barPattern = "wnnwwnnwnn";
                    break;
                case 60: //Code 60
                    barPattern = "nnwnwwnwnn";
                    break;
                case 61: //Code 61
                    barPattern = "nwwnwnnnnw";
                    break;
                case 62: //Code 62
                    barPattern = "nnwwwnnnnw";
                    break;
                case 63: //Code 63
                    barPattern = "nwwwwnnnnn";
                    break;
                case 64: //Code 64
                    barPattern = "nnwnwwnnnw";
                    break;
                case 65: //Code 65
                    barPattern = "nwwnwwnnnn";
                    break;
                case 66: //Code 66
                    barPattern = "nnwwwwnnnn";
                    break;
                case 67: //Code 67
                    barPattern = "nnwnwnnwnw";
                    break;
                case 68: //Code 68
                    barPattern = "nwwnwnnwnn";
                    break;
                case 69: //Code 69
                    barPattern = "nnwwwnnwnn";
                    break;
                case 70: //Code 70
                    barPattern = "nnnnnwwwwn";
                    break;
                case 71: //Code 71
                    barPattern = "nwnnnnwnww";
                    break;
                case 72: //Code 72
                    barPattern = "nnnwnnwnww";
                    break;
                case 73: //Code 73
                    barPattern = "nwnwnnwnwn";
                    break;
                case 74: //Code 74
                    barPattern = "nnnnnwwnww";
                    break;
                case 75: //Code 75
                    barPattern = "nwnnnwwnwn";
                    break;
                case 76: //Code 76
                    barPattern = "nnnwnwwnwn";
                    break;
                case 77: //Code 77
                    barPattern = "nnnnnnwwww";
                    break;
                case 78: //Code 78
                    barPattern = "nwnnnnwwwn";
                    break;
                case 79: //Code 79
                    barPattern = "nnnwnnwwwn";
                    break;
                case 80: //Code 80
                    barPattern = "wnnnnwwwnn";
                    break;
                case 81: //Code 81
                    barPattern = "wwnnnnwnnw";
                    break;
                case 82: //Code 82
                    barPattern = "wnnwnnwnnw";
                    break;
                case 83: //Code 83
                    barPattern = "wwnwnnwnnn";
                    break;
                case 84: //Code 84
                    barPattern = "wnnnnwwnnw";
                    break;
                case 85: //Code 85
                    barPattern = "wwnnnwwnnn";
                    break;
                case 86: //Code 86
                    barPattern = "wnnwnwwnnn";
                    break;
                case 87: //Code 87
                    barPattern = "wnnnnnwwnw";
                    break;
                case 88: //Code 88
                    barPattern = "wwnnnnwwnn";
                    break;
                case 89: //Code 89
                    barPattern = "wnnwnnwwnn";
                    break;
                case 90: //Code 90
                    barPattern = "nnwnnwwwnn";
                    break;
                case 91: //Code 91
                    barPattern = "nwwnnnwnnw";
                    break;
                case 92: //Code 92
                    barPattern = "nnwwnnwnnw";
                    break;
                case 93: //Code 93
                    barPattern = "nwwwnnwnnn";
                    break;
                case 94: //Code 94
                    barPattern = "nnwnnwwnnw";
                    break;
                case 95: //Code 95
                    barPattern = "nwwnnwwnnn";
                    break;
                case 96: //Code 96
                    barPattern = "nnwwnwwnnn";
                    break;
                case 97: //Code 97
                    barPattern = "nnwnnnwwnw";
                    break;
                case 98: //Code 98
                    barPattern = "nwwnnnwwnn";
                    break;
                case 99: //Code 99
                    barPattern = "nnwwnnwwnn";
                    break;
            }
            // The caller passes this string straight to DrawBarPattern or GetBarPatternLength.
            return barPattern;

        } // End_of RetrievePattern


        //------------------------------------------------------------------------------
        // 函数名称: DrawBarPattern                                                   
        // 函数说明: Draw Black Bar or Space                                          
        //------------------------------------------------------------------------------
        // 변수명             입/출력      설명                                      
        // ========================================================================  
        // int   Barheight    int        Bar높이                                      
        // int   Additive     int        TEXT시 추가위치길이                          
        //------------------------------------------------------------------------------
        private void DrawBarPattern(string csCharPattern)
        {
            // Paints one element per character, left to right; when m_gs is null nothing is
            // painted but m_StartX still advances, so the same walk works for measuring.
            for (int j = 0; j < csCharPattern.Length; j++)
            {
                int nBarSize;
                if ('n' == csCharPattern[j])
                    nBarSize = m_MinimalBarWidth;
                else
                    nBarSize = m_ThickBarWidth;

                // Stays null only if m_forceBarColor holds a value other than 0, 1 or 2; then the
                // main fill is skipped but the element still takes up width.
                Brush TheBrush = null;
                switch (m_forceBarColor)
                {
                    case 0:
                        // Color depends on position within this one pattern string, so every call
                        // starts with a foreground element at index 0.
                        if (0 == j % 2)
                        {
                            TheBrush = m_gs.foregroundBrush; // black bar
                        }
                        else
                        { // space
                            TheBrush = m_gs.backgroundBrush;
                        }
                        break;
                    case 1:
                        TheBrush = m_gs.foregroundBrush;
                        break;
                    case 2:
                        TheBrush = m_gs.backgroundBrush;
                        break;
                }

                // Additive is how far an extended bar reaches above m_StartY; it stays 0 without
                // extension.
                int Additive = 0;
                int Barheight = m_BarHeight;
                int BarHeight = Barheight;
                // Example: m_extendCharHeightPercent 20, m_extendFullHeight 100 and m_BarHeight 80
                // give 20 * 100 / 100 + 80 = 100, so Additive is 20. Multiplying before dividing
                // avoids losing the fraction early in integer math.
                if (0 != m_extend)
                {// To make it looks better if the human readable characters are extended
                    BarHeight = m_extendCharHeightPercent * m_extendFullHeight / 100 + Barheight;
                    Additive = BarHeight - Barheight;
                }

                if (null != m_gs) //      draw (not only measure)
                {
                    // Only when extended with verticalPlacement 0 does the bar start Additive
                    // units above m_StartY, and this branch draws no top or bottom frame strips.
                    if ((0 != m_extend) && (0 == m_gs.verticalPlacement))
                    {
                        if (null != TheBrush)
                            m_gs.gx.FillRectangle(TheBrush, m_StartX, m_StartY - Additive,
                                nBarSize, BarHeight); // draw the barcode bars
                    }
                    else
                    {
                        // Otherwise the taller bar grows downward from m_StartY.
                        if (null != TheBrush)
                            m_gs.gx.FillRectangle(TheBrush, m_StartX, m_StartY,
                                nBarSize, BarHeight); // draw the barcode bars
                        // Frame modes 1 and 2 add a foreground strip along the top and bottom of
                        // every element, spaces included, so the strips join into continuous
                        // lines.
                        if (1 == m_fullRectangle || 2 == m_fullRectangle)
                        {
                            TheBrush = m_gs.foregroundBrush;
                            m_gs.gx.FillRectangle(TheBrush,
                                m_StartX, m_StartY,
                                nBarSize, m_rectBarX * m_MinimalBarWidth);
                            // Example: m_rectBarX 3 and m_MinimalBarWidth 2 give strips 6 units
                            // tall, with the bottom one starting at m_StartY + BarHeight - 6.
                            int y = m_rectBarX * m_MinimalBarWidth;
                            m_gs.gx.FillRectangle(TheBrush,
                                m_StartX, BarHeight - y + m_StartY,
                                nBarSize, y);
                        }
                    }
                }
                // Advances whether or not anything was drawn, which places each later element
                // right after this one.
                m_StartX = m_StartX + nBarSize;
            }
        }

        /// <summary>
        /// Adds no cleanup of its own and hands disposal to the base class.
        /// </summary>
        protected override void Dispose(bool bDisposing)
        {
            base.Dispose(bDisposing);

        } // End_of Dispose

    } // End_of Class CI2of5
} // End_of namespace ZentaRix
