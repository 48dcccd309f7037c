/*
 * Encodes a message as Code 128 symbol values with GS1 FNC1 handling, then measures, checks and
 * draws the result. Helper methods decide whether the input suits subset C and insert marker
 * characters around digit runs and around characters a subset cannot encode. GetCheckDigit and
 * GetBarcodeLength then walk the rewritten m_inputString with the same subset-switching rules: one
 * sums position-weighted values modulo 103, the other sums pattern widths, so the two walks must
 * stay in step. RetrievePattern maps a value to a string of 'b' and 's' modules, which
 * GetBarPatternLength measures and DrawBarPattern paints. Shared state is m_inputString (mutated,
 * then restored from m_originalString), m_nCurrentSubset (0 = A, 1 = B, 2 = C) and flags that
 * decide whether DetectSubsetAndOptimize runs before a walk.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace ZentaRix.SmartCodeDeveloper
{
	public partial class CUCCEAN128 : CBarcode
	{
		/// <summary>
		/// Sets up for automatic subset optimisation: m_externalAuto = 1 makes GetCheckDigit and
		/// GetBarcodeLength call DetectSubsetAndOptimize themselves. These three fields are
		/// assigned after the one-argument Init call, so they are the values left in place after
		/// it.
		/// </summary>
		public void Init(string csInputMessage, int nStartingSubset, int GS1Status)
		{
			Init(csInputMessage);
			m_nCurrentSubset = nStartingSubset;
			m_externalAuto = 1;
			GS1Compliance = GS1Status;
		}


		/// <summary>
		/// Sets the GS1 mode from the graphics settings and picks a starting subset with
		/// DetectSubset before delegating. m_optimize = 1 makes GetBarcodeLength optimise the
		/// input, while m_externalAuto = 0 keeps GetCheckDigit from doing so on its own.
		/// </summary>
		public void Init(int drawBarCheckDigit, string csInputMessage, double dNarrowBar, double dFinalHeight, int nStartX, int nStartY, double dRatio, int nStartingSubset, GraphicsStructure g)
		{
			GS1Compliance = g.GS1Strict;
			m_inputString = csInputMessage;
			m_externalAuto = 0;
			DetectSubset();
			
			m_optimize = 1;

			
			
			Init(drawBarCheckDigit, csInputMessage, dNarrowBar, dFinalHeight, nStartX, nStartY, dRatio, g);
		}

		/// <summary>
		/// Weighted mod-10 check digit. It walks from the rightmost character with weights 3, 1, 3,
		/// and so on, and returns (10 - sum mod 10) mod 10. For "123": 3·3 + 2·1 + 1·3 = 14, so the
		/// result is 10 - 4 = 6.
		/// </summary>
		public int GetDataCheck(string input)
		{
			int sum = 0;
			int length = input.Length-1;
			int option = 1;
			sbyte cTemp;
			for (int i = length; i >= 0; i--)
			{
				cTemp = (sbyte)input[i];
				if(option == 1)
				{
					sum = (cTemp - '0') * 3 + sum;
					option = 2;
				}
				else
				{
					// Weight 1: adds the digit value (cTemp - '0') unchanged.
					sum = cTemp + sum - '0';
					option = 1;
				}
			}
			// This is sum mod 10. A remainder of 0 returns 0 rather than 10.
			int iTemp = sum - sum / 10 * 10;
			if (iTemp == 0)
				return 0;
			return (10-iTemp);
		}

		/// <summary>
		/// Accepts only odd lengths up to 19 and returns (length - 1) / 2. For example, length 7
		/// gives 3. Even lengths, including an empty string, and lengths over 19 give -1.
		/// </summary>
		public int GetLotNumber(string input)
		{
			int length = input.Length;
			if(length>19)
				return -1;
			if(length % 2 == 0)
				return -1;
			return (length-1)/2;
		}

		/// <summary>
		/// Builds the human-readable text. startStopind and checkDigitind each select with 1 or
		/// omit with 0 the start/stop and check-digit parts. Any other combination falls through to
		/// the full form at the end.
		/// </summary>
		override public string RetrieveBarString(int startStopind, int checkDigitind)
		{
			string s = m_originalString;
			m_displayString = s;
			m_inputString = s;
			string startStop = RetrieveStartStop(0);
			// The flag makes GetCheckDigit run DetectSubsetAndOptimize and prepend byte 202, so
			// the check digit matches the optimised symbol sequence. It is cleared straight after,
			// so later calls are not affected.
			m_retrieveBarStringNeedOptimize = 1;
			string checkDigit = RetrieveCheckDigit();
			m_retrieveBarStringNeedOptimize = 0;

			string stop = RetrieveStartStop(1);
			

			// GetCheckDigit left m_inputString rewritten with markers. It is reset here so the
			// next caller starts from the original text.
			m_inputString = m_originalString;

			// Strips byte-202 characters (the FNC1 marker) from the text shown under the bars.
			for(int i = 0;i<m_displayString.Length;i++)
			{
				if((byte)m_displayString[i] == 202)
				{
					m_displayString = m_displayString.Remove(i, 1);
				}
			}

			if(startStopind == 1)
			{
				if(checkDigitind == 1)
				{
					return FilterString(startStop+m_displayString+checkDigit+stop);
				}
				if(checkDigitind == 0)
				{
					return FilterString(startStop+m_displayString+stop);
				}
			}

			if(startStopind == 0)
			{
				if(checkDigitind == 1)
				{
					return FilterString(m_displayString+checkDigit);
				}
				if(checkDigitind == 0)
				{
					return FilterString(m_displayString);
				}
			}

			// Reached only when an indicator is neither 0 nor 1. It behaves like (1, 1).
			return FilterString(startStop+m_displayString+checkDigit+stop);
		}

		/// <summary>
		/// Returns the total symbol width in pixels: start pattern + every data symbol + check
		/// symbol + stop pattern. Each module costs m_MinimalBarWidth. With a width of 2, an
		/// 11-module symbol adds 22 and the 13-module stop adds 26. m_nCurrentSubset is updated
		/// during the walk and is left at the subset in effect at the end.
		/// </summary>
		public override int GetBarcodeLength()
		{
			m_inputString = m_originalString;
			int count = 0;

			if(m_optimize == 1 || m_externalAuto == 1)
			{
				DetectSubsetAndOptimize();
			}
			// Prepends 'Ê' (byte 202), so position 0 is treated as the leading FNC1 in the walk
			// below.
			m_inputString = m_inputString.Insert(0, System.Convert.ToString('Ê'));


			// GetCheckDigit is called with m_externalAuto forced to 0 so it reuses the string
			// already optimised and prefixed here instead of optimising and prefixing it a second
			// time. The caller's value is restored afterwards.
			int externalAuto = m_externalAuto;
			m_externalAuto = 0;
			int nCheckDigit = GetCheckDigit();
			m_externalAuto = externalAuto;


			// Start-pattern width for the current subset. The literals equal RetrievePattern(103),
			// (104) and (105). The inline loop for subset A computes the same 11 ×
			// m_MinimalBarWidth as GetBarPatternLength.
			int subsetL = m_nCurrentSubset;
			if (subsetL == 0) //subsetABC_SETA
			{
				string startPattern = "bbsbssssbss"; //start
				int tempForLengthc = 0;
				int iForLengthc = 0;
				if (0 < startPattern.Length)
				{
					do
					{
						tempForLengthc = m_MinimalBarWidth + tempForLengthc;
						iForLengthc = iForLengthc + 1;
					} 
					while (iForLengthc < startPattern.Length);
				}
				count = tempForLengthc;
			} 
			else if (subsetL == 1) //subsetABC_SETB
			{
				string startPattern = "bbsbssbssss"; //start
				count = GetBarPatternLength(startPattern);
			}
			else if (subsetL == 2) //subsetABC_SETC
			{
				string startPattern = "bbsbssbbbss"; //start
				count = GetBarPatternLength(startPattern);
			}


			// gs11 says whether the next FNC1 met in subset C gets a symbol. It starts at 1, and
			// each GS1 FNC1 resets it from the prefix that follows that FNC1. sfs is the number of
			// characters left after the current FNC1.
			int next = 0;
			int gs11 = 1;
			int sfs = 0;
			if (0 < m_inputString.Length)
			{
				do
				{					
					int i = m_inputString[next];
					
					if (i < 0)
					{
						ComplementAndSubstitute(ref i, next, m_nCurrentSubset);
					}
					
					
					
					int subsetLength = m_nCurrentSubset;
					// In subset C a character first may be a switch to A (value 101 in the B
					// table) or to B (100 in the A table), then FNC1 (102). Otherwise two digits
					// are consumed as one value from 00 to 99.
					if (subsetLength == 2) //subsetABC_SETC
					{
						int j = (byte)m_inputString[next];
						
						if (g_nASCIItoUCCEAN128SubsetAB[1][j] == 101)
						{
							string bs = RetrievePattern(101); //code
							int tempForLength = 0;
							int iForLength = 0;
							if (0 < bs.Length)
							{
								do
								{
									tempForLength = m_MinimalBarWidth + tempForLength;
									iForLength = iForLength + 1;
								} 
								while (iForLength < bs.Length);
							}
							count = tempForLength + count;
							next++;
							
							// Only this switch changes the subset. The width loop above costs the
							// same as GetBarPatternLength(bs).
							m_nCurrentSubset = 0; //subsetABC_SETA;
						}
						else
						{
							
							int k = (byte)m_inputString[next];
							
							if (g_nASCIItoUCCEAN128SubsetAB[0][k] == 100)
							{
								string bs = RetrievePattern(100); //code
								int tempForLength = 0;
								int iForLength = 0;
								if (0 < bs.Length)
								{
									do
									{
										tempForLength = m_MinimalBarWidth + tempForLength;
										iForLength = iForLength + 1;
									} 
									while (iForLength < bs.Length);
								}
								count = tempForLength + count;

								next++;
								
								m_nCurrentSubset = 1; //subsetABC_SETB;
							}
							else
							{
								int l = (byte)m_inputString[next];
								
								// FNC1 in subset C. In GS1 mode it is counted at position 0 (the
								// prepended 'Ê') or when gs11 is 1. Otherwise it is skipped and
								// adds no width, and GetCheckDigit skips the same one.
								if (g_nASCIItoUCCEAN128SubsetAB[0][l] == 102)
								{
									
									//start of GS1 modification for FNC1 characters
									if(GS1Compliance == 1)
									{	//first character is FNC1
										if(next == 0)
										{
											count = GetBarPatternLength(RetrievePattern(102)) + count;
											
										}
										else if(gs11==1)
										{
											count = GetBarPatternLength(RetrievePattern(102)) + count;
											
										}
										
										
										//now we have to test for an Application Identifier (AI) in order to optimize
										sfs = m_inputString.Length - next - 1;

										// Looks at up to four characters after this FNC1. If they
										// start with any listed 4-, 3- or 2-digit prefix, the next
										// FNC1 will be encoded (gs11 = 1); otherwise the next FNC1
										// is dropped. Each length is tried only when enough
										// characters remain.
										if(sfs >= 4)
										{
											

											int tempNext4 = next + 1;
											string strTemp = m_inputString.Substring(tempNext4, 4);
											if(!( strTemp == "8002"||strTemp == "8003"||strTemp == "8004"||strTemp == "8007"||strTemp == "8008"||strTemp == "8020"||strTemp == "7002"||strTemp == "8110"||strTemp == "7004"||strTemp == "7030"||strTemp == "7031"||strTemp == "7032"||strTemp == "7033"||strTemp == "7034"||strTemp == "7035"||strTemp == "7036"||strTemp == "7037"||strTemp == "7038"||strTemp == "7039"))
											{
												string strTemp3 = m_inputString.Substring(tempNext4, 3);
												if(!( strTemp3 == "240" || strTemp3 == "241" || strTemp3 == "250" || strTemp3 == "251" || strTemp3 == "400" || strTemp3 == "401" || strTemp3 == "403" || strTemp3 == "420" || strTemp3 == "421" || strTemp3 == "423" || 
													strTemp3 == "242" || strTemp3 == "253" || strTemp3 == "254" || strTemp3 == "390" || strTemp3 == "391" || strTemp3 == "392" || strTemp3 == "393"))
												{
													string strTemp1 = m_inputString.Substring(tempNext4, 2);
													if(!(strTemp1 == "10" || strTemp1 == "21" || strTemp1 == "22" || strTemp1 == "23" || strTemp1 == "30" || strTemp1 == "37" || strTemp1 == "90" || strTemp1 == "91" ||
													strTemp1 == "92" || strTemp1 == "93" || strTemp1 == "94" || strTemp1 == "95" || strTemp1 == "96" || strTemp1 == "97" || strTemp1 == "98" || strTemp1 == "99"))
													{
														gs11 = 0;
													}
													else
													{
														gs11 = 1;
													}
												}
												else
												{
													gs11 = 1;
												}
											}
											else
											{
												gs11 = 1;
											}
										}
										else if(sfs >= 3)
										{
											
											int tempNext3 = next + 1;
											string strTemp3 = m_inputString.Substring(tempNext3, 3);
											if(!( strTemp3 == "240" || strTemp3 == "241" || strTemp3 == "250" || strTemp3 == "251" || strTemp3 == "400" || strTemp3 == "401" || strTemp3 == "403" || strTemp3 == "420" || strTemp3 == "421" || strTemp3 == "423" || 
												strTemp3 == "242" || strTemp3 == "253" || strTemp3 == "254" || strTemp3 == "390" || strTemp3 == "391" || strTemp3 == "392" || strTemp3 == "393"))
											{
												string strTemp1 = m_inputString.Substring(tempNext3, 2);
												if(!(strTemp1 == "10" || strTemp1 == "21" || strTemp1 == "22" || strTemp1 == "23" || strTemp1 == "30" || strTemp1 == "37" || strTemp1 == "90" || strTemp1 == "91" ||
													strTemp1 == "92" || strTemp1 == "93" || strTemp1 == "94" || strTemp1 == "95" || strTemp1 == "96" || strTemp1 == "97" || strTemp1 == "98" || strTemp1 == "99"))
												{
													gs11 = 0;
												}
												else
												{
													gs11 = 1;
												}
											}
											else
											{
												gs11 = 1;
											}
										}
										else if(sfs >= 2)
										{
											string strTemp1 = m_inputString.Substring(next + 1, 2);
											if(!(strTemp1 == "10" || strTemp1 == "21" || strTemp1 == "22" || strTemp1 == "23" || strTemp1 == "30" || strTemp1 == "37" || strTemp1 == "90" || strTemp1 == "91" ||
													strTemp1 == "92" || strTemp1 == "93" || strTemp1 == "94" || strTemp1 == "95" || strTemp1 == "96" || strTemp1 == "97" || strTemp1 == "98" || strTemp1 == "99"))
											{
												gs11 = 0;
											}
											else
											{
												gs11 = 1;
											}
										}
										else
										{
											// With fewer than two characters after the FNC1 no
											// prefix can match, so the next FNC1 is dropped.
											gs11 = 0;
										}


										next++;
										
									}
									else //not GS1
									{
										count = GetBarPatternLength(RetrievePattern(102)) + count;
										
										next++;
									}
									//end of GS1 modification for FNC1 characters
								}
								
								else
								
								if(GS1Compliance == 1)
								{
									// GS1 data in subset C. A digit that is last, or followed by
									// byte 202, cannot form a pair. It is encoded as a switch
									// (101), then the character's value from the B table. Before a
									// 202 a further 99 symbol is added, and the 202 is handled on
									// the next pass.
									int temp = next+1;
									if(temp == m_inputString.Length)
									{
										count = GetBarPatternLength(RetrievePattern(101)) + count;
										int tempsub = g_nASCIItoUCCEAN128SubsetAB[1][i];
										count = GetBarPatternLength(RetrievePattern(tempsub)) + count;
										next = temp;
									}
									else if((byte)m_inputString[temp] == 202)
									{
										count = GetBarPatternLength(RetrievePattern(101)) + count;
										int tempSubset = g_nASCIItoUCCEAN128SubsetAB[1][i];
										count = GetBarPatternLength(RetrievePattern(tempSubset)) + count;
										next = temp;
										count = GetBarPatternLength(RetrievePattern(99)) + count;
									}
									else
									{
										// Needs two characters here. Substring throws
										// ArgumentOutOfRangeException if only one remains, and
										// Convert.ToInt32 throws FormatException if they are not
										// digits. For example, "07" gives value 7, whose pattern
										// is then measured.
										int tempD0 = System.Convert.ToInt32(m_inputString.Substring(next, 2));
										count = GetBarPatternLength(RetrievePattern(tempD0)) + count;
										next = next + 1 + 1;
									}
								}
								else
								{
									int tempD01 = System.Convert.ToInt32(m_inputString.Substring(next, 2));
									count = GetBarPatternLength(RetrievePattern(tempD01)) + count;

									next = next + 1 + 1;
								}

							
							}
						}
					}
					else
					{
						// Subsets A and B: one character maps through the table for the current
						// subset to one value. The codes 100, 101 and 99 then switch the running
						// subset, as in GetCheckDigit.
						int tempsub = g_nASCIItoUCCEAN128SubsetAB[m_nCurrentSubset][i];
						string bs = RetrievePattern(tempsub); //code
						int tempForLength = 0;
						int iForLength = 0;
						if (0 < bs.Length)
						{
							do
							{
								tempForLength = m_MinimalBarWidth + tempForLength;
								iForLength = iForLength + 1;
							} 
							while (iForLength < bs.Length);
						}
						count = tempForLength + count;

						next = next + 1;

						subsetLength = m_nCurrentSubset;
					
						if (subsetLength == 0) //subsetABC_SETA
						{
							if (tempsub == 100)
							{
								m_nCurrentSubset = 1; //subsetABC_SETB;
							}
							else if (tempsub == 99)
							{
								m_nCurrentSubset = 2; //subsetABC_SETC;
							}
						}
						else if (subsetLength == 1) //subsetABC_SETB
						{
							if (tempsub == 101)
							{
								m_nCurrentSubset = 0; //subsetABC_SETA;
							}
							else if (tempsub == 99)
							{
								m_nCurrentSubset = 2; //subsetABC_SETC;
							}
						}
						// Value 98 encodes the following character from the other subset's table
						// without changing m_nCurrentSubset. A 98 as the last symbol makes the
						// index read past the end of the string and throw.
						if (tempsub == 98)
						{
							int tempSubset;
							if (m_nCurrentSubset == 0)
							{
								int tempD01 = (byte)m_inputString[next];
								tempSubset = g_nASCIItoUCCEAN128SubsetAB[1][tempD01];
							}
							else
							{
								int tempD02 = (byte)m_inputString[next];
								tempSubset = g_nASCIItoUCCEAN128SubsetAB[0][tempD02];
							}
							count = GetBarPatternLength(RetrievePattern(tempSubset)) + count;
							
							next = next + 1;
						}
					}
				} 
				while (next < m_inputString.Length);
			}
			// The check value comes from GetCheckDigit (0 to 102), and the stop literal equals
			// RetrievePattern(106).
			count = GetBarPatternLength(RetrievePattern(nCheckDigit)) + count;
			string stopPattern = "bbsssbbbsbsbb";
			count = GetBarPatternLength(stopPattern) + count;

			// Removes the 'Ê' prefix and any optimisation markers, so m_inputString again holds
			// the original text.
			m_inputString = m_originalString;
			return count;
		}
		
		/// <summary>
		/// Computes the Code 128 check value: the start value has weight 1, each following symbol
		/// value is multiplied by its position (1, 2, 3, …), and the total is taken modulo 103. For
		/// start 105 then values 12 and 34: 105 + 12·1 + 34·2 = 185, and 185 mod 103 = 82. The
		/// subset is tracked in a local, so m_nCurrentSubset is not changed.
		/// </summary>
		protected internal override int GetCheckDigit()
		{
			
			// Optimises and prepends byte 202 only when asked by a flag. Otherwise the current
			// m_inputString is used as is, which GetBarcodeLength relies on. The rewritten string
			// is not restored here; callers reset it.
			if(m_externalAuto == 1 || m_retrieveBarStringNeedOptimize == 1)
			{
				DetectSubsetAndOptimize();
				m_inputString = m_inputString.Insert(0, System.Convert.ToString('Ê'));
			}
			
			

			int nCheckDigit = 0;
			int tempsubset = 0;
			// Start value 103, 104 or 105 for subsets A, B and C.
			int subset = m_nCurrentSubset;
			if (subset == 0)
			{
				nCheckDigit = 103;
				tempsubset = 0;
			}
			else if (subset == 1)
			{
				nCheckDigit = 104;
				tempsubset = 1;
			}
			else if (subset == 2)
			{
				nCheckDigit = 105;
				tempsubset = 2;
			}

			
			int position = 0;
			// checkCount is the weight of the next symbol. It rises once per symbol that
			// GetBarcodeLength also measures, and stays put for a dropped FNC1. qr plays the same
			// role as gs11 there.
			int checkCount = 1;
			int sf = 0;
			int qr = 1;
			if (0 < m_inputString.Length)
			{
				do
				{
					
					
					int i = m_inputString[position];
					
					if (i < 0)
					{
						ComplementAndSubstitute(ref i, position, tempsubset);
					}

					
					
					
					int q;
					int subsetLength = tempsubset;

					// Subset C decisions follow the same order as GetBarcodeLength: switch to A,
					// switch to B, FNC1, then a digit pair.
					if (subsetLength == 2) //subsetABC_SETC
					{
						
						q = (byte)m_inputString[position];

						if (g_nASCIItoUCCEAN128SubsetAB[1][q] == 101)
						{
							
							nCheckDigit = checkCount * 101 + nCheckDigit;
							position++;
							checkCount++;
							
							tempsubset = 0; //subsetABC_SETA;
						}
						else
						{
							int r = (byte)m_inputString[position];

							if (g_nASCIItoUCCEAN128SubsetAB[0][r] == 100)
							{
								nCheckDigit = checkCount * 100 + nCheckDigit;
								position++;

								checkCount++;
								

								tempsubset = 1; //subsetABC_SETB;
							}
							else
							{
								int s = (byte)m_inputString[position];

								if (g_nASCIItoUCCEAN128SubsetAB[0][s] == 102)
								{
									
									//Start of GS1 modification to support FNC1
									if(GS1Compliance != 0)
									{

										// FNC1 weighted only at position 0 or when qr is 1. A
										// dropped FNC1 neither adds a value nor advances
										// checkCount.
										if(position == 0)
										{
											nCheckDigit = checkCount * 102 + nCheckDigit;
											checkCount++;
											
										}
										else if(qr==1)
										{
											
											nCheckDigit = checkCount * 102 + nCheckDigit;
											
											checkCount++;
										
										}
										
										//now we have to test for an Application Identifier (AI) in order to optimize
										sf = m_inputString.Length - position - 1;


										// Same prefix test as GetBarcodeLength. A match sets qr =
										// 1, so the next FNC1 is included in the sum.
										if(sf >= 4)
										{
											
											int temp3 = position + 1;
											string strTemp = m_inputString.Substring(temp3, 4);
											if(!( strTemp == "8002"||strTemp == "8003"||strTemp == "8004"||strTemp == "8007"||strTemp == "8008"||strTemp == "8020"||strTemp == "7002"||strTemp == "8110"||strTemp == "7004"||strTemp == "7030"||strTemp == "7031"||strTemp == "7032"||strTemp == "7033"||strTemp == "7034"||strTemp == "7035"||strTemp == "7036"||strTemp == "7037"||strTemp == "7038"||strTemp == "7039"))
											{
												string strTemp3 = m_inputString.Substring(temp3, 3);
												if(!( strTemp3 == "240" || strTemp3 == "241" || strTemp3 == "250" || strTemp3 == "251" || strTemp3 == "400" || strTemp3 == "401" || strTemp3 == "403" || strTemp3 == "420" || strTemp3 == "421" || strTemp3 == "423" || 
													strTemp3 == "242" || strTemp3 == "253" || strTemp3 == "254" || strTemp3 == "390" || strTemp3 == "391" || strTemp3 == "392" || strTemp3 == "393"))
												{
													string strTemp2 = m_inputString.Substring(temp3, 2);
													if(!(strTemp2 == "10" || strTemp2 == "21" || strTemp2 == "22" || strTemp2 == "23" || strTemp2 == "30" || strTemp2 == "37" || strTemp2 == "90" || strTemp2 == "91" ||
													strTemp2 == "92" || strTemp2 == "93" || strTemp2 == "94" || strTemp2 == "95" || strTemp2 == "96" || strTemp2 == "97" || strTemp2 == "98" || strTemp2 == "99"))
													{
														qr = 0;
													}
													else
													{
														qr = 1;
													}
												}
												else
												{
													qr = 1;
												}
											}
											else
											{
												qr = 1;
											}
										}
										else if(sf >= 3)
										{
											int temp3 = position + 1;
											
											string strTemp3 = m_inputString.Substring(temp3, 3);
											if(!( strTemp3 == "240" || strTemp3 == "241" || strTemp3 == "250" || strTemp3 == "251" || strTemp3 == "400" || strTemp3 == "401" || strTemp3 == "403" || strTemp3 == "420" || strTemp3 == "421" || strTemp3 == "423" || 
												strTemp3 == "242" || strTemp3 == "253" || strTemp3 == "254" || strTemp3 == "390" || strTemp3 == "391" || strTemp3 == "392" || strTemp3 == "393"))
											{
												string strTemp2 = m_inputString.Substring(temp3, 2);
												if(!(strTemp2 == "10" || strTemp2 == "21" || strTemp2 == "22" || strTemp2 == "23" || strTemp2 == "30" || strTemp2 == "37" || strTemp2 == "90" || strTemp2 == "91" ||
													strTemp2 == "92" || strTemp2 == "93" || strTemp2 == "94" || strTemp2 == "95" || strTemp2 == "96" || strTemp2 == "97" || strTemp2 == "98" || strTemp2 == "99"))
												{
													qr = 0;
												}
												else
												{
													qr = 1;
												}
											}
											else
											{
												qr = 1;
											}
										}
										else if(sf >= 2)
										{
											
											string strTemp2 = m_inputString.Substring(position + 1, 2);
											if(!(strTemp2 == "10" || strTemp2 == "21" || strTemp2 == "22" || strTemp2 == "23" || strTemp2 == "30" || strTemp2 == "37" || strTemp2 == "90" || strTemp2 == "91" ||
													strTemp2 == "92" || strTemp2 == "93" || strTemp2 == "94" || strTemp2 == "95" || strTemp2 == "96" || strTemp2 == "97" || strTemp2 == "98" || strTemp2 == "99"))
											{
												qr = 0;
											}
											else
											{
												qr = 1;
											}
										}
										else
										{
											qr = 0;
										}

										position = position + 1;
										
										
									}
									else
									{
										nCheckDigit = checkCount * 102 + nCheckDigit;
										position++;

										checkCount++;
									}
									//end of GS1 FNC1 modification
								}
								
								else 

								if(GS1Compliance != 0)
								{
									// A lone digit before the end or before byte 202 is weighted
									// as 101, then its B-table value, and before a 202 also 99.
									// Each value takes its own position weight.
									int temp = position+1;
									if(temp == m_inputString.Length)
									{
										nCheckDigit = checkCount * 101 + nCheckDigit;
										
										checkCount++;
										int tempsub = g_nASCIItoUCCEAN128SubsetAB[1][i];
										nCheckDigit = tempsub * checkCount + nCheckDigit;
										position = temp;
										checkCount++;
									}
									else if((byte)m_inputString[temp] == 202)
									{
										nCheckDigit = checkCount * 101 + nCheckDigit;
										checkCount++;
										int tempsub = g_nASCIItoUCCEAN128SubsetAB[1][i];
										nCheckDigit = tempsub * checkCount + nCheckDigit;
										position = temp;
										checkCount++;
										nCheckDigit = checkCount * 99 + nCheckDigit;
										checkCount++;
									}
									else
									{
										// A digit pair is weighted as its numeric value. For "45"
										// at weight 3 this adds 135.
										nCheckDigit = System.Convert.ToInt32(m_inputString.Substring(position, 2)) * checkCount + nCheckDigit;
										position = position + 1 + 1;
										
										checkCount++;
									}
								}
								else
								{
									nCheckDigit = System.Convert.ToInt32(m_inputString.Substring(position, 2)) * checkCount + nCheckDigit;
									position = position + 1 + 1;
									
									checkCount++;
								}

							}
						}
					}
					else
					{


						// A/B symbol. Its value is weighted, then codes 100, 101 and 99 update the
						// local subset for the next character.
						int patternnum11 = g_nASCIItoUCCEAN128SubsetAB[tempsubset][i];
						nCheckDigit = patternnum11 * checkCount + nCheckDigit;

						position = position + 1;

						checkCount++;


						if (tempsubset == 0)
						{
							if (patternnum11 == 100)
							{
								tempsubset = 1; //subsetABC_SETB;
							}
							else if (patternnum11 == 99)
							{
								tempsubset = 2; //subsetABC_SETC;
							}
						}
						else if (tempsubset == 1)
						{
							if (patternnum11 == 101)
							{
								tempsubset = 0; // subsetABC_SETA;
							}
							else if (patternnum11 == 99)
							{
								tempsubset = 2; //subsetABC_SETC;
							}
						}
						// After shift (98) the next character is weighted with its value from the
						// other subset's table, and the subset is left unchanged.
						if (patternnum11 == 98)
						{
							int x;
							if (tempsubset == 0)
							{
								int temp1 = (byte)m_inputString[position];
								x = g_nASCIItoUCCEAN128SubsetAB[1][temp1];
							}
							else
							{
								int temp2 = (byte)m_inputString[position];
								x = g_nASCIItoUCCEAN128SubsetAB[0][temp2];
							}

							nCheckDigit = x * checkCount + nCheckDigit;
							position = position + 1;
							
							checkCount++;
						}
					
					
					}
				}
				while (position < m_inputString.Length);
			}
			
			
			
			// nCheckDigit mod 103, giving a value from 0 to 102.
			int tempasc81 = nCheckDigit - nCheckDigit / 103 * 103;
			return tempasc81;
		}

		/// <summary>
		/// Width of a pattern: its module count × m_MinimalBarWidth. An empty string gives 0. A
		/// null pattern, such as RetrievePattern returns for an unknown value, throws here.
		/// </summary>
		private int GetBarPatternLength(string csPattern)
		{
			int count = 0;
			int tempForLength = 0;
			int i = 0;
			if (0 < csPattern.Length)
			{
				do
				{
					tempForLength = m_MinimalBarWidth + tempForLength;
					i = i + 1;
				} 
				while (i < csPattern.Length);
			}
			count = tempForLength;
			return count;
		}

		/// <summary>
		/// Paints one pattern left to right. Each 'b' fills a m_MinimalBarWidth-wide rectangle with
		/// the foreground brush, and every other character leaves a gap. m_StartX advances one
		/// module width per character in both cases, so consecutive calls draw adjacent symbols.
		/// </summary>
		private void DrawBarPattern(string csPattern)
		{
			int i3 = 0;
			if (0 < csPattern.Length)
			{
				do
				{

					Brush b;
					if (csPattern[i3] == 'b')
					{
						b = m_gs.foregroundBrush;
					}
					else
					{
						b = null;
					}

					int withoutMacroHeight = m_BarHeight;
					int newheight = withoutMacroHeight;
					int difference = 0;
					int macroStatus = m_extend;
					
					if(macroStatus != 0)
					{
						// Extended bars gain m_extendCharHeightPercent % of m_extendFullHeight,
						// using integer division. For 20 % of 50 the bar grows by 10.
						newheight = (m_extendCharHeightPercent*m_extendFullHeight)/100 +withoutMacroHeight ;
						difference = newheight-withoutMacroHeight;
					}




					GraphicsStructure tempPtrC8k = m_gs;

					if (tempPtrC8k != null)
					{
						// With vertical placement 0 the rectangle starts difference pixels higher,
						// so the extra height extends upward. Otherwise it starts at m_StartY and
						// extends downward.
						if((macroStatus != 0)&&(tempPtrC8k.verticalPlacement == 0))
						{
							if (b != null)
							{
								tempPtrC8k.gx.FillRectangle(b, m_StartX, m_StartY-difference, m_MinimalBarWidth, newheight);
							}
						}
						else
						{
							if (b != null)
							{
								tempPtrC8k.gx.FillRectangle(b, m_StartX, m_StartY, m_MinimalBarWidth, newheight);
							}
						}
					}
					// Advances even when m_gs is null or the module is a space, so layout
					// positions stay consistent with GetBarPatternLength.
					m_StartX = m_MinimalBarWidth + m_StartX;
					i3 = i3 + 1;
				} 
				while (i3 < csPattern.Length);
			}
		}

		//Retrieve Pattern
		private string RetrievePattern(int c)
		{
			// Symbol value to module string. Values 0 to 105 give 11 modules and 106 gives 13. Any
			// other value leaves retVal null.
			string retVal = default(string);
			switch (c)
			{
				case 0:
					retVal = "bbsbbssbbss";
					break;
				case 1:
					retVal = "bbssbbsbbss";
					break;
				case 2:
					retVal = "bbssbbssbbs";
					break;
				case 3:
					retVal = "bssbssbbsss";
					break;
				case 4:
					retVal = "bssbsssbbss";
					break;
				case 5:
					retVal = "bsssbssbbss";
					break;
				case 6:
					retVal = "bssbbssbsss";
					break;
				case 7:
					retVal = "bssbbsssbss";
					break;
				case 8:
					retVal = "bsssbbssbss";
					break;
				case 9:
					retVal = "bbssbssbsss";
					break;
				case 10:
					retVal = "bbssbsssbss";
					break;
				case 11:
					retVal = "bbsssbssbss";
					break;
				case 12:
					retVal = "bsbbssbbbss";
					break;
				case 13:
					retVal = "bssbbsbbbss";
					break;
				case 14:
					retVal = "bssbbssbbbs";
					break;
				case 15:
					retVal = "bsbbbssbbss";
					break;
				case 16:
					retVal = "bssbbbsbbss";
					break;
				case 17:
					retVal = "bssbbbssbbs";
					break;
				case 18:
					retVal = "bbssbbbssbs";
					break;
				case 19:
					retVal = "bbssbsbbbss";
					break;
				case 20:
					retVal = "bbssbssbbbs";
					break;
				case 21:
					retVal = "bbsbbbssbss";
					break;
				case 22:
					retVal = "bbssbbbsbss";
					break;
				case 23:
					retVal = "bbbsbbsbbbs";
					break;
				case 24:
					retVal = "bbbsbssbbss";
					break;
				case 25:
					retVal = "bbbssbsbbss";
					break;
				case 26:
					retVal = "bbbssbssbbs";
					break;
				case 27:
					retVal = "bbbsbbssbss";
					break;
				case 28:
					retVal = "bbbssbbsbss";
					break;
				case 29:
					retVal = "bbbssbbssbs";
					break;
				case 30:
					retVal = "bbsbbsbbsss";
					break;
				case 31:
					retVal = "bbsbbsssbbs";
					break;
				case 32:
					retVal = "bbsssbbsbbs";
					break;
				case 33:
					retVal = "bsbsssbbsss";
					break;
				case 34:
					retVal = "bsssbsbbsss";
					break;
				case 35:
					retVal = "bsssbsssbbs";
					break;
				case 36:
					retVal = "bsbbsssbsss";
					break;
				case 37:
					retVal = "bsssbbsbsss";
					break;
				case 38:
					retVal = "bsssbbsssbs";
					break;
				case 39:
					retVal = "bbsbsssbsss";
					break;
				case 40:
					retVal = "bbsssbsbsss";
					break;
				case 41:
					retVal = "bbsssbsssbs";
					break;
				case 42:
					retVal = "bsbbsbbbsss";
					break;
				case 43:
					retVal = "bsbbsssbbbs";
					break;
				case 44:
					retVal = "bsssbbsbbbs";
					break;
				case 45:
					retVal = "bsbbbsbbsss";
					break;
				case 46:
					retVal = "bsbbbsssbbs";
					break;
				case 47:
					retVal = "bsssbbbsbbs";
					break;
				case 48:
					retVal = "bbbsbbbsbbs";
					break;
				case 49:
					retVal = "bbsbsssbbbs";
					break;
				case 50:
					retVal = "bbsssbsbbbs";
					break;
				case 51:
					retVal = "bbsbbbsbsss";
					break;
				case 52:
					retVal = "bbsbbbsssbs";
					break;
				case 53:
					retVal = "bbsbbbsbbbs";
					break;
				case 54:
					retVal = "bbbsbsbbsss";
					break;
				case 55:
					retVal = "bbbsbsssbbs";
					break;
				case 56:
					retVal = "bbbsssbsbbs";
					break;
				case 57:
					retVal = "bbbsbbsbsss";
					break;
				case 58:
					retVal = "bbbsbbsssbs";
					break;
				case 59:
					retVal = "bbbsssbbsbs";
					break;
				case 60:
					retVal = "bbbsbbbbsbs";
					break;
				case 61:
					retVal = "bbssbssssbs";
					break;
				case 62:
					retVal = "bbbbsssbsbs";
					break;
				case 63:
					retVal = "bsbssbbssss";
					break;
				case 64:
					retVal = "bsbssssbbss";
					break;
				case 65:
					retVal = "bssbsbbssss";
					break;
				case 66:
					retVal = "bssbssssbbs";
					break;
				case 67:
					retVal = "bssssbsbbss";
					break;
				case 68:
					retVal = "bssssbssbbs";
					break;
				case 69:
					retVal = "bsbbssbssss";
					break;
				case 70:
					retVal = "bsbbssssbss";
					break;
				case 71:
					retVal = "bssbbsbssss";
					break;
				case 72:
					retVal = "bssbbssssbs";
					break;
				case 73:
					retVal = "bssssbbsbss";
					break;
				case 74:
					retVal = "bssssbbssbs";
					break;
				case 75:
					retVal = "bbssssbssbs";
					break;
				case 76:
					retVal = "bbssbsbssss";
					break;
				case 77:
					retVal = "bbbbsbbbsbs";
					break;
				case 78:
					retVal = "bbssssbsbss";
					break;
				case 79:
					retVal = "bsssbbbbsbs";
					break;
				case 80:
					retVal = "bsbssbbbbss";
					break;
				case 81:
					retVal = "bssbsbbbbss";
					break;
				case 82:
					retVal = "bssbssbbbbs";
					break;
				case 83:
					retVal = "bsbbbbssbss";
					break;
				case 84:
					retVal = "bssbbbbsbss";
					break;
				case 85:
					retVal = "bssbbbbssbs";
					break;
				case 86:
					retVal = "bbbbsbssbss";
					break;
				case 87:
					retVal = "bbbbssbsbss";
					break;
				case 88:
					retVal = "bbbbssbssbs";
					break;
				case 89:
					retVal = "bbsbbsbbbbs";
					break;
				case 90:
					retVal = "bbsbbbbsbbs";
					break;
				case 91:
					retVal = "bbbbsbbsbbs";
					break;
				case 92:
					retVal = "bsbsbbbbsss";
					break;
				case 93:
					retVal = "bsbsssbbbbs";
					break;
				case 94:
					retVal = "bsssbsbbbbs";
					break;
				case 95:
					retVal = "bsbbbbsbsss";
					break;
				case 96:
					retVal = "bsbbbbsssbs";
					break;
				case 97:
					retVal = "bbbbsbsbsss";
					break;
				case 98:
					retVal = "bbbbsbsssbs";
					break;
				case 99:
					retVal = "bsbbbsbbbbs";
					break;
				case 100:
					retVal = "bsbbbbsbbbs";
					break;
				case 101:
					retVal = "bbbsbsbbbbs";
					break;
				case 102:
					retVal = "bbbbsbsbbbs";
					break;
				case 103:
					retVal = "bbsbssssbss";
					break;
				case 104:
					retVal = "bbsbssbssss";
					break;
				case 105:
					retVal = "bbsbssbbbss";
					break;
				case 106:
					retVal = "bbsssbbbsbsbb";
					break;
				default:
					break;
			}
			return retVal;
		}

		/// <summary>
		/// Marks digit runs for subset C. Runs of one or two digits are skipped. A run of three or
		/// more with even length gets 'Ç' inserted before it, and 'É' after it when the subset is A
		/// or 'È' otherwise. Odd runs of three or more get no markers. Example in subset B:
		/// "AB1234C" becomes "ABÇ1234ÈC".
		/// </summary>
		private void AutoOptimization()
		{
			
			int i = 0;
			
			if (0 < m_inputString.Length)
			{
				do
				{

					int j = i;
					int lengthOfNumbers = 0;

					if (i < m_inputString.Length)
					{						
						// Digits are tested on the character cast to sbyte, so only its low byte
						// is compared with '0' to '9'.
						while ((sbyte)(m_inputString[j]) <= 57 && (sbyte)(m_inputString[j]) >= 48 && (sbyte)(m_inputString[j]) >= 48)
						{
							lengthOfNumbers = lengthOfNumbers + 1;
							j++;
							if (j >= m_inputString.Length)
							{
								break;
							}
						}
						if (lengthOfNumbers > 0)
						{
							bool addTags = false;
							if (lengthOfNumbers <= 2)
							{
								i = j;
							}
							else
							{
								addTags = true;
							}
							if (addTags)
							{
								if (lengthOfNumbers % 2 == 0)
								{
									//Set the start/stop character
									if (m_nCurrentSubset == 0)
									{
										m_inputString = m_inputString.Insert(i, System.Convert.ToString('Ç'));
										// Index j + 1 allows for the 'Ç' just inserted, which
										// moved the run one place right.
										m_inputString = m_inputString.Insert(j + 1, System.Convert.ToString('É'));
									}
									else
									{
										m_inputString = m_inputString.Insert(i, System.Convert.ToString('Ç'));
										m_inputString = m_inputString.Insert(j + 1, System.Convert.ToString('È'));
									}
								}
								i = j;
							}
							// In a do-while, continue jumps to the length test, so i is not
							// incremented here; i was already moved to j.
							continue;
						}
					}
					i = i + 1;
				} 
				while (i < m_inputString.Length);
			}
		}

		/// <summary>
		/// Estimates how many extra symbols subset encoding would cost. It scans runs of characters
		/// whose table entry for the subset is -1, stopping a run at bytes 208 to 211. A run of one
		/// adds 1 and a longer run adds 2. These costs match the markers UpdateInput inserts, one
		/// or two per run.
		/// </summary>
		private int CountForSubset(int subset)
		{
			int nTotal = 0;
			int count = 0;
			if (0 < m_inputString.Length)
			{
				do
				{
					int i = count;
					int nLength = 0;
					if (count < m_inputString.Length)
					{
						while ((byte)(m_inputString[i]) != 208
							&& (byte)(m_inputString[i]) != 209
							&& (byte)(m_inputString[i]) != 210
							&& (byte)(m_inputString[i]) != 211)
						{
							int temp1 = (byte)(m_inputString[i]);

							// The first encodable character ends the run.
							if (g_nASCIItoUCCEAN128SubsetAB[subset][temp1] != -1)
							{
								break;
							}
							nLength = nLength + 1;
							i++;
							if (i >= m_inputString.Length)
							{
								break;
							}
						}
						if (nLength > 0)
						{
							if (nLength < 2)
							{
								count = i;
								nTotal = nTotal + 1;
								continue;
							}
						}
						if (nLength >= 2)
						{
							nTotal = nTotal + 2;
							count = i;
							continue;
						}
					}
					count = count + 1;
				} 
				while (count < m_inputString.Length);
			}
			return nTotal;
		}

		/// <summary>
		/// Inserts markers around runs of characters the given subset cannot encode, using the same
		/// scan as CountForSubset. A single character gets 'Æ' in front. A longer run is wrapped in
		/// 'È' … 'É' for subset A or 'É' … 'È' otherwise.
		/// </summary>
		private void UpdateInput(int subset)
		{
			
			int i = 0;
			
			if (0 < m_inputString.Length)
			{
				do
				{
					int j = i;
					int lengthOfNumbers = 0;
					
					if (i < m_inputString.Length)
					{

						while ((byte)(m_inputString[j]) != 208
							&& (byte)(m_inputString[j]) != 209
							&& (byte)(m_inputString[j]) != 210
							&& (byte)(m_inputString[j]) != 211)
						{
							int temp1 = (byte)(m_inputString[j]);
							if (g_nASCIItoUCCEAN128SubsetAB[subset][temp1] != -1)
							{
								break;
							}
							lengthOfNumbers = lengthOfNumbers + 1;
							j++;
							if (j >= m_inputString.Length)
							{
								break;
							}
						}

						if (lengthOfNumbers > 0)
						{
							bool addTags = false;
							if (lengthOfNumbers < 2)
							{
								if (subset == 0)
								{
									m_inputString = m_inputString.Insert(i, System.Convert.ToString('Æ'));
								}
								else
								{
									m_inputString = m_inputString.Insert(i, System.Convert.ToString('Æ'));
								}
								// j + 1 is the position after the character, allowing for the one
								// inserted marker.
								i = j + 1;
							}
							else
							{
								addTags = true;
							}
							if (addTags)
							{
								if (subset == 0)
								{
									m_inputString = m_inputString.Insert(i, System.Convert.ToString('È'));
									m_inputString = m_inputString.Insert(j + 1, System.Convert.ToString('É'));
								}
								else
								{
									m_inputString = m_inputString.Insert(i, System.Convert.ToString('É'));
									m_inputString = m_inputString.Insert(j + 1, System.Convert.ToString('È'));
								}
								// j + 2 is past the closing marker, allowing for both insertions.
								// For a run at 3 to 4 (j = 5), markers go to 3 and 6 and scanning
								// resumes at 7.
								i = j + 2;
							}
							continue;
						}
					}
					i = i + 1;
				} 
				while (i < m_inputString.Length);
			}
		}

		/// <summary>
		/// Returns 1 when the whole input can be encoded in subset C, else 0. Only digits and
		/// separators are allowed: byte 208, or in GS1 mode also byte 202. Without GS1 every digit
		/// group must have even length, so "12Ð345" fails on "345". In GS1 mode parity is not
		/// checked. An empty string returns 1.
		/// </summary>
		private int CheckForSubsetC()
		{
			int position = 0;
			int count = 0;


			if (0 < m_inputString.Length)
			{
				do
				{

					if (m_inputString[position] <= 57u && m_inputString[position] >= 48u)
					{
						count++;
					}
					else
					{
						if ((byte)m_inputString[position] == 208
							|| (GS1Compliance == 1 && (byte)m_inputString[position] == 202))
						{
							if (GS1Compliance == 1)
							{
								count = 0;
							}
							else
							{
								if (count % 2 != 0)
								{
									return 0;
								}
								count = 0;
							}
						}
						else
						{
							// Any other character rules out subset C.
							return 0;
						}
					}
					position++;
				} 
				while (position < m_inputString.Length);
			}
			if (GS1Compliance == 1)
			{
				return 1;
			}
			// Final group parity without GS1: for example "1234" passes and "123" fails.
			return (count % 2 == 0) ? 1 : 0;
		}
	}
}
