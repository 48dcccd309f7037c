using System;


namespace ZentaRix.SmartCodeDeveloper
{
	public partial class CQR : CBarcode
	{
		// optimise the string for the best compression
        private string OptimiseString(string input)
        {
            // Mode numbers used throughout: 0 is numeric, 1 is alphanumeric, 2 is 8-bit byte and 3
            // is kanji, matching the encoder each mode's buffer is flushed to. Each character is
            // tested through a (byte) cast, so only its low 8 bits decide its class. An empty
            // input throws at input[0], because the first character is read before any length
            // check.
            bool TRUE = true;
            string strCodewordString, strBitString;

            int intSmallestMode, i, j, k;
            int intCount = 0;

            strCodewordString = strBitString = "";

            if (isNumeric((byte)input[0]) == TRUE)	// check if the first value is a number, and if so create a byte string of numeric characters
            {
                // After this scan, j holds the index of the first non-numeric character, or stays
                // 0 when the whole input is numeric. Index 0 cannot be the stop point here because
                // input[0] is already known to be numeric.
                i = j = 0;
                if (i < input.Length)
                {
                    do
                    {
                        if (j == 0)
                        {
                            if (isNumeric((byte)input[i]) != TRUE)	// while the input is numeric, we want to count the chars until we reach one that isn't numeric
                                j = i;
                        }
                        i++;
                    } while (i < input.Length);
                }

                // A leading numeric run shorter than 4 that is followed by a byte character starts
                // in byte mode. One shorter than 6 that is followed by an alphanumeric character
                // starts in alphanumeric mode. A run of 0 (whole input numeric) or any longer run
                // starts numeric.
                if (j > 0 && j < 4 && isByte((byte)input[j]) == TRUE)
                    intSmallestMode = 2;
                else if (j > 0 && j < 6 && isAlpha((byte)input[j]) == TRUE)	// if there are fewer than 6 numeric chars, then we have to decide what will make the block smaller, staying numeric, or converting to alpha
                    intSmallestMode = 1;
                else
                    intSmallestMode = 0;
            }
            else if (isAlpha((byte)input[0]) == TRUE)	// after comparing the data for a number, then we will want to compare for any alpha chars
            {
                intSmallestMode = 1;
                i = j = 0;
                if (i < input.Length)
                {
                    do
                    {
                        if (j == 0)
                        {
                            if (isAlpha((byte)input[i]) != TRUE)	// while the input is alpha, we want to count the chars until we reach one that isn't alpha
                                j = i;
                        }
                        i++;
                    } while (i < input.Length);
                }

                // An alphanumeric run of 1 to 5 characters that is followed by a byte character
                // starts in byte mode instead. A longer run, or one followed by anything else,
                // stays alphanumeric.
                if (j > 0 && j < 6)	// if this is the case, then the block of alphanumeric will be better converted over to 8-bit now
                {
                    if (isByte((byte)input[j]) == TRUE)
                        intSmallestMode = 2;
                }
            }
            else
            {
                if (isByte((byte)input[0]) == TRUE)	// after comparing alpha and numeric in the case where neither one applies
                    intSmallestMode = 2;			// then we do the same for any 8-bit data
                else
                    intSmallestMode = 3;
            }

            // Each mode change flushes strBitString through the old mode's encoder, empties it and
            // does i -= 1. The loop's i++ then re-reads the same character under the new mode, so
            // no character is skipped or encoded twice.
            for (i = 0; i < input.Length; i++)		// Now step through the whole string, and do an advanced compare to find the best possible compression
            {
                if (intSmallestMode == 3)	// this should be the easiest, just a simple converision if it is in kanji
                {
                    // Kanji mode takes the run of pairs EncodeKanji can encode; what follows goes on
                    // in byte mode, as does a lead byte that starts no such pair (with its partner).
                    for (j = i; j + 1 < input.Length && isKanji((byte)input[j]) == TRUE; j += 2)
                    {
                        k = ((byte)input[j] << 8) | (byte)input[j + 1];
                        if (!((k >= 0x8140 && k <= 0x9FFC) || (k >= 0xE040 && k <= 0xEBBF)))
                            break;
                    }
                    if (j > i)
                        strCodewordString = strCodewordString.Insert(strCodewordString.Length, EncodeKanji(input.Substring(i, j - i)));
                    else
                    {
                        j = Math.Min(i + 2, input.Length);
                        strBitString = input.Substring(i, j - i);
                    }
                    i = j - 1;
                    intSmallestMode = 2;
                }
                else if (intSmallestMode == 2)
                {
                    if (isByte((byte)input[i]) == TRUE)	// if the char is 8-bit, it becomes an integral part of 8-bit mode
                        strBitString = strBitString.Insert(strBitString.Length, input.Substring(i, 1));
                    else if (isKanji((byte)input[i]) == TRUE)	// if the char is kanji, then the buffer is encoded, we switch modes and insert the char 
                    {
                        if (strBitString != "")
                            strCodewordString = strCodewordString.Insert(strCodewordString.Length, Encode8BitByte(strBitString));

                        strBitString = "";
                        intSmallestMode = 3;
                        i -= 1;
                    }
                    else if (isNumeric((byte)input[i]) == TRUE)	// if the char is numeric, then we count all of the numeric chars from here to the end of the numeric chars
                    {
                        // k ends as the index of the first non-numeric character at or after i. If
                        // the run reaches the end, the next check sets k to input.Length, so k - i
                        // is the run length. For "ab123456x" at i = 2, k = 8 and the run is 6.
                        j = i;
                        k = 0;
                        if (i < input.Length)
                        {
                            do
                            {
                                if (k == 0)
                                {
                                    if (isNumeric((byte)input[j]) != TRUE)	// while the input is numeric, we want to count the chars until we reach one that isn't numeric
                                        k = j;
                                }
                                j++;
                            } while (j < input.Length);
                        }

                        if (k == 0) k = input.Length;

                        // A run of 6 or more digits is worth a new numeric segment. A shorter run
                        // is kept inside the byte buffer whole, and i jumps to its last digit.
                        if (k > 0 && k - i >= 6)	// if the count for numeric chars is >= 6, convert the buffer, and set the mode + counter
                        {
                            if (strBitString != "")
                                strCodewordString = strCodewordString.Insert(strCodewordString.Length, Encode8BitByte(strBitString));

                            strBitString = "";
                            intSmallestMode = 0;
                            i -= 1;
                        }
                        else // otherwise, just add these chars to the buffer to be encoded later
                        {
                            strBitString = strBitString.Insert(strBitString.Length, input.Substring(i, (k - i)));
                            i = k - 1;
                        }
                    }
                    else if (isAlpha((byte)input[i]) == TRUE)	// if the char is alpha, then we count all of the charss from that point and then do the same as above
                    {
                        // Same run measurement as the numeric case, but for alphanumeric
                        // characters. The run must be 11 or longer before byte mode gives way to
                        // an alphanumeric segment.
                        j = i;
                        k = 0;
                        if (i < input.Length)
                        {
                            do
                            {
                                if (k == 0)
                                {
                                    if (isAlpha((byte)input[j]) != TRUE)	// while the input is alpha, we want to count the chars until we reach one that isn't alpha
                                        k = j;
                                }
                                j++;
                            } while (j < input.Length);
                        }

                        if (k == 0) k = input.Length;

                        if (k > 0 && k - i >= 11)	// if the count for alpha chars is >= 11, convert the buffer, and set the mode + counter
                        {
                            if (strBitString != "")
                                strCodewordString = strCodewordString.Insert(strCodewordString.Length, Encode8BitByte(strBitString));

                            strBitString = "";
                            intSmallestMode = 1;
                            i -= 1;
                        }
                        else // otherwise, just add these chars to the buffer to be encoded later
                        {
                            strBitString = strBitString.Insert(strBitString.Length, input.Substring(i, (k - i)));
                            i = k - 1;
                        }
                    }
                }
                else if (intSmallestMode == 1)
                {
                    if (isAlpha((byte)input[i]) == TRUE)
                        strBitString = strBitString.Insert(strBitString.Length, input.Substring(i, 1));
                    else if (isKanji((byte)input[i]) == TRUE)
                    {
                        if (strBitString != "")
                            strCodewordString = strCodewordString.Insert(strCodewordString.Length, EncodeAlphanumeric(strBitString));

                        strBitString = "";
                        intSmallestMode = 3;
                        i -= 1;
                    }
                    else if (isByte((byte)input[i]) == TRUE)
                    {
                        if (strBitString != "")
                            strCodewordString = strCodewordString.Insert(strCodewordString.Length, EncodeAlphanumeric(strBitString));

                        strBitString = "";
                        intSmallestMode = 2;
                        i -= 1;
                    }
                    else if (isNumeric((byte)input[i]) == TRUE)
                    {
                        j = i;
                        k = 0;
                        if (i < input.Length)
                        {
                            do
                            {
                                if (k == 0)
                                {
                                    if (isNumeric((byte)input[j]) != TRUE)	// while the input is numeric, we want to count the chars until we reach one that isn't numeric
                                        k = j;
                                }
                                j++;
                            } while (j < input.Length);
                        }

                        if (k == 0) k = input.Length;

                        // Inside alphanumeric mode, a numeric segment needs a run of 13 or more
                        // digits.
                        if (k > 0 && k - i >= 13)	// if the count for numeric chars is >= 13, convert the buffer, and set the mode + counter
                        {
                            if (strBitString != "")
                                strCodewordString = strCodewordString.Insert(strCodewordString.Length, EncodeAlphanumeric(strBitString));

                            strBitString = "";
                            intSmallestMode = 0;
                            i -= 1;
                        }
                        else // otherwise, just add this char to the buffer to be encoded later
                        {
                            // Only this one digit is added, and the run is measured again from the
                            // next character. A run shrinks as it is consumed, so it never reaches
                            // 13 on a later step.
                            strBitString = strBitString.Insert(strBitString.Length, input.Substring(i, 1));
                        }
                    }
                }
                else if (intSmallestMode == 0)
                {
                    if (isNumeric((byte)input[i]) == TRUE)
                        strBitString = strBitString.Insert(strBitString.Length, input.Substring(i, 1));
                    else if (isKanji((byte)input[i]) == TRUE)
                    {
                        if (strBitString != "")
                            strCodewordString = strCodewordString.Insert(strCodewordString.Length, EncodeNumeric(strBitString));

                        strBitString = "";
                        intSmallestMode = 3;
                        i -= 1;
                    }
                    else if (isByte((byte)input[i]) == TRUE)
                    {
                        if (strBitString != "")
                            strCodewordString = strCodewordString.Insert(strCodewordString.Length, EncodeNumeric(strBitString));

                        strBitString = "";
                        intSmallestMode = 2;
                        i -= 1;
                    }
                    else if (isAlpha((byte)input[i]) == TRUE)
                    {
                        if (strBitString != "")
                            strCodewordString = strCodewordString.Insert(strCodewordString.Length, EncodeNumeric(strBitString));

                        strBitString = "";
                        intSmallestMode = 1;
                        i -= 1;
                    }
                }
            }

            // Whatever mode is current when the loop ends decides the encoder for the leftover
            // buffer.
            switch (intSmallestMode)	// there may be extra bits in the buffer that still need conversion
            {
                case 0:
                    if (strBitString != "")
                        strCodewordString = strCodewordString.Insert(strCodewordString.Length, EncodeNumeric(strBitString));
                    break;
                case 1:
                    if (strBitString != "")
                        strCodewordString = strCodewordString.Insert(strCodewordString.Length, EncodeAlphanumeric(strBitString));
                    break;
                case 2:
                    if (strBitString != "")
                        strCodewordString = strCodewordString.Insert(strCodewordString.Length, Encode8BitByte(strBitString));
                    break;
                case 3:
                    if (strBitString != "")
                        strCodewordString = strCodewordString.Insert(strCodewordString.Length, EncodeKanji(strBitString));
                    break;
            }

            // Each row of m_SymbolAttributesArray is tried in order, in the column chosen by
            // m_eclIndex. The first row whose data capacity (total minus Reed-Solomon codewords,
            // times 8 bits) is at least the bit length is the one used. A terminator of up to four
            // zeros is added, cut short so it never passes the capacity. For example, 19 data
            // codewords give 152 bits, and a 150-bit string gets "00". A string exactly at
            // capacity gets no terminator.
            QRSymbolAttributes symbolAttributes;
            int intCodeWordLimit;
            k = 0;

            // in the case this does not fit into the array, then it must be too large of an input, and will have to be cut off
            do
            {
                symbolAttributes = (QRSymbolAttributes)m_SymbolAttributesArray[intCount][m_eclIndex];
                intCodeWordLimit = symbolAttributes.TotalCodewords - symbolAttributes.RSCodewords;

                if (strCodewordString.Length < (intCodeWordLimit * 8))	// this means the source string length should be shorter than the code word limit
                {																					
                    if (strCodewordString.Length + 1 == (intCodeWordLimit * 8))
                        strCodewordString = strCodewordString.Insert(strCodewordString.Length, "0");
                    else if (strCodewordString.Length + 2 == (intCodeWordLimit * 8))
                        strCodewordString = strCodewordString.Insert(strCodewordString.Length, "00");
                    else if (strCodewordString.Length + 3 == (intCodeWordLimit * 8))
                        strCodewordString = strCodewordString.Insert(strCodewordString.Length, "000");
                    else
                        strCodewordString = strCodewordString.Insert(strCodewordString.Length, "0000");

                    k = 1;
                }
                else if (strCodewordString.Length == (intCodeWordLimit * 8))
                    k = 1;

                intCount++;
            } while (k == 0 && intCount < 40);


            // The string is then brought up to a whole number of bytes. For example, 157 bits gets
            // 3 zeros, making 160. This step is what lets the loop below always take full
            // 8-character slices.
            if (strCodewordString.Length % 8 != 0)	// Then, we need to do one last comparison to ensure the optimal conversion of data. If the string doesn't out to an even amount of bytes, then we try to pad it
            {																	// at the end with a padfield function, stretching the output to a whole number of bytes							
                strBitString = padField("", 8 - (strCodewordString.Length % 8), 1, "0");
                strCodewordString = strCodewordString.Insert(strCodewordString.Length, strBitString);
            }

            string output = "";
            k = 0;

            char charCode;

            // Each 8-bit group becomes one char with a value from 0 to 255, so the returned string
            // holds one codeword per character.
            if (k < strCodewordString.Length)	// Because windows uses Unicode, chr values go to > 256, and so we can't just cast the string
            {														// so, we take the byte string we have, and turn them back into 8-bit
                do
                {
                    strBitString = strCodewordString.Substring(k, 8);					// take the byte string and convert it to a byte (int) value
                    charCode = (char)ToInteger(strBitString);							// convert the byte integer to a character
                    output = output.Insert(output.Length, Convert.ToString(charCode));	// and finally build the string
                    k += 8;
                } while (k < strCodewordString.Length);
            }

            i = 0;					// lastly, we parse all the chars in our output in sequence, only to make sure we have
                                    // nothing set up wrong, if there is any failure here, we will know there is ssomething wrong with the conversion

            if (0 < output.Length)
            {
                do
                {
                    char.Parse(output.Substring(i, 1));
                    i++;
                } while (i < output.Length);
            }

            return output;
        }

        // encodes the whole string as 8-bit byte data
        private string OptimiseStringByte(string input)
        {
            string strCodewordString, strBitString;
            strCodewordString = strBitString = "";

            int i, j;
            i = j = 0;

            // This copy leaves strBitString equal to input. Every character is then sent to the
            // byte encoder, with no mode analysis.
            if (0 < input.Length)	// copy the string char values into a digestible string for a simpler compare
            {
                do
                {
                    strBitString = strBitString.Insert(strBitString.Length, input.Substring(i, 1));
                    i++;
                } while (i < input.Length);
            }

            // An empty input leaves strCodewordString empty. The padding below then writes "0000"
            // and pads it to one zero byte, so the result is a single char 0.
            if (strBitString != "")	// now convert it over to 8-bit data for immediate conversion
                strCodewordString = strCodewordString.Insert(strCodewordString.Length, Encode8BitByte(strBitString));


            i = j = 0;
            QRSymbolAttributes symbolAttributes;
            int intCodeWordLimit;

            // in the case this does not fit into the array, then it must be too large of an input, and will have to be cut off
            do
            {
                // Version selection and terminator padding follow the same rule as in
                // OptimiseString: the first table row whose data capacity fits the bit length is
                // used, in the m_eclIndex column.
                symbolAttributes = (QRSymbolAttributes)m_SymbolAttributesArray[j][m_eclIndex];
                intCodeWordLimit = symbolAttributes.TotalCodewords - symbolAttributes.RSCodewords;

                if (strCodewordString.Length < (intCodeWordLimit * 8))	// this means the source string length should be shorter than the code word limit
                {																					
                    if (strCodewordString.Length + 1 == (intCodeWordLimit * 8))
                        strCodewordString = strCodewordString.Insert(strCodewordString.Length, "0");
                    else if (strCodewordString.Length + 2 == (intCodeWordLimit * 8))
                        strCodewordString = strCodewordString.Insert(strCodewordString.Length, "00");
                    else if (strCodewordString.Length + 3 == (intCodeWordLimit * 8))
                        strCodewordString = strCodewordString.Insert(strCodewordString.Length, "000");
                    else
                        strCodewordString = strCodewordString.Insert(strCodewordString.Length, "0000");

                    i = 1;
                }
                else if (strCodewordString.Length == (intCodeWordLimit * 8))
                    i = 1;

                j++;
            } while (i == 0 && j < 40);

            // This pads to a whole byte so the 8-character slices below always fit.
            if (strCodewordString.Length % 8 != 0)	// Then, we need to do one last comparison to ensure the optimal conversion of data. If the string doesn't out to an even amount of bytes, then we try to pad it
            {														// at the end with a padfield function, stretching the output to a whole number of bytes							
                strBitString = padField("", 8 - (strCodewordString.Length % 8), 1, "0");
                strCodewordString = strCodewordString.Insert(strCodewordString.Length, strBitString);
            }

            string output = "";
            i = 0;

            char charCode;

            if (i < strCodewordString.Length)	// Because windows uses Unicode, chr values go to > 256, and so we can't just cast the string
            {														// so, we take the byte string we have, and turn them back into 8-bit
                do
                {
                    strBitString = strCodewordString.Substring(i, 8);					// take the byte string and convert it to a byte (int) value
                    charCode = (char)ToInteger(strBitString);							// convert the byte integer to a character
                    output = output.Insert(output.Length, Convert.ToString(charCode));	// and finally build the string
                    i += 8;	
                } while (i < strCodewordString.Length);
            }

            i = 0;					// lastly, we parse all the chars in our output in sequence, only to make sure we have
                                    // nothing set up wrong, if there is any failure here, we will know there is ssomething wrong with the conversion

            if (0 < output.Length)
            {
                do
                {
                    char.Parse(output.Substring(i, 1));
                    i++;
                } while (i < output.Length);
            }

            return output;
        }

        private string EncodeKanji(string input)	// converts a kanji string to a byte string based on the kanji string character values
        {
            string strCodewordString, strBitString, output;
            strCodewordString = strBitString = output = "";

            int length;
            length = input.Length;

            output = output.Insert(output.Length, "1000");	// this is the 4-bit QR code mode indicator for kanji
            // length is input.Length, which is the count of chars in the string as given, whatever
            // they represent.
            strBitString = CharCount(3, length, strBitString);	// we get the character count indicator for kanji mode
            output = output.Insert(output.Length, strBitString);	// and append it after the mode indicator

            int i = 0;

            if (0 < input.Length)
            {
                do											// turn each double-byte Shift JIS character into its 13-bit kanji value
                {
                    strBitString = "";
                    int temp = (byte)input[i];		// assign the ascii value of the char in the string to temp
                    // A byte from 0x80 to 0x9F or from 0xE0 to 0xFF is treated as a lead byte, and
                    // the next char is read as its trail byte. Any other byte is passed over
                    // without producing output.
                    if ((temp >= 128 && temp <= 159) || (temp >= 224 && temp <= 255))
                    {
                        temp = temp << 8;			// this is the first byte of a double-byte character, so it becomes the high byte
                        i++;
                        temp |= (byte)input[i];		// and the next char in the string becomes the low byte

                        // A pair from 0x8140 to 0x9FFC has 0x8140 subtracted. Then the high byte
                        // times 192 plus the low byte gives a 13-bit value. For example, 0x935F
                        // gives 0x121F, and 18*192 + 31 = 3487.
                        if (temp >= 0x8140 && temp <= 0x9FFC)
                        {
                            int temp2Var_0 = temp - 33088;					// subtract 0x8140 from the character value
                            int temp2Var_1 = (int)(temp2Var_0 / 256);		// the high byte of the result
                            int temp2Var_2 = temp2Var_0 % 256;
                            string temp2Var_3 = strBitString;
                            // The mask starts at 4096 (bit 12) and shifts right to 1, so exactly
                            // 13 bits are written, most significant first.
                            int temp2Var_4 = 4096;

                            while (temp2Var_4 != 0)
                            {
                                if ((temp2Var_2 + (temp2Var_1 * 192) & temp2Var_4) != 0)	// the high byte is multiplied by 192 and added to the low byte, giving the 13-bit value
                                    temp2Var_3 = temp2Var_3.Insert(temp2Var_3.Length, "1");	// then we determine what bit value it goes to, and set the bit as appropriate.
                                else
                                    temp2Var_3 = temp2Var_3.Insert(temp2Var_3.Length, "0");	// repeat step for all values

                                temp2Var_4 = temp2Var_4 >> 1;	// shifting right is equivalent to dividing by a power of two, in the case of numbering system, it is equivalent to dividing by 2       
                            }

                            strBitString = temp2Var_3;
                        }
                        else if (temp >= 0xE040 && temp <= 0xEBBF)
                        {
                            int temp2Var_0 = temp - 49472;					// same as above, subtracting 0xC140 from the character value
                            // Multiplying by 0.00390625, which is 1/256, and truncating gives the
                            // same high byte as the integer division used above.
                            int temp2Var_1 = (int)(temp2Var_0 * 0.00390625);
                            int temp2Var_2 = temp2Var_0 % 256;
                            string temp2Var_3 = strBitString;
                            int temp2Var_4 = 4096;

                            while (temp2Var_4 != 0)
                            {
                                if ((temp2Var_2 + (temp2Var_1 * 192) & temp2Var_4) != 0)	// the high byte is multiplied by 192 and added to the low byte, giving the 13-bit value
                                    temp2Var_3 = temp2Var_3.Insert(temp2Var_3.Length, "1");	// then we determine what bit value it goes to, and set the bit as appropriate.
                                else
                                    temp2Var_3 = temp2Var_3.Insert(temp2Var_3.Length, "0");	// repeat step for all values

                                temp2Var_4 = temp2Var_4 >> 1;	// shifting right is equivalent to dividing by a power of two, in the case of numbering system, it is equivalent to dividing by 2
                            }

                            strBitString = temp2Var_3;
                        }

                        if (strBitString != "")
                            output = output.Insert(output.Length, strBitString);
                    }

                    i++;
                } while (i < input.Length);
            }

            return output;
        }

		protected override void Dispose(bool disposing)
		{
			base.Dispose (disposing);
		}
	}
}
