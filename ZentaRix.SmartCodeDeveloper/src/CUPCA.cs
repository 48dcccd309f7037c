using System;

namespace ZentaRix.SmartCodeDeveloper
{
	/// <summary>
	/// Draws barcodes of the UPC-A symbology.
	/// </summary>
	public class CUPCA :CBarcode
	{
		#region Member Variables
		private String m_messageString = "";
		/// <summary>
		/// Row 0 is all zeros, and it is the only row the drawing and width code read, so every
		/// left-half digit uses the parity-0 pattern table.
		/// </summary>
		static int[][] UPCA_Parity=
		{
			new int[]{0,0,0,0,0,0},
			new int[]{0,0,1,0,1,1},
			new int[]{0,0,1,1,0,1},
			new int[]{0,0,1,1,1,0},
			new int[]{0,1,0,0,1,1},
			new int[]{0,1,1,0,0,1},
			new int[]{0,1,1,1,0,0},
			new int[]{0,1,0,1,0,1},
			new int[]{0,1,0,1,1,0},
			new int[]{0,1,1,0,1,0}
		};
		#endregion Member Variables
		#region Constructors
		//Constructor
		public CUPCA() : base()
		{
			// Default message of eleven zeros. Verify returns it for empty non-strict input, and
			// it is also returned after a strict check passes.
			m_messageString = "00000000000";
			m_BarcodeType = 8;
		}
		#endregion Constructors
		#region Methods

		/// <summary>
		/// Calls the Initialization function of the base class.
		/// Initializes and stores all statistics related that are specific to the UPCA symbology,
        /// both for drawing and calculation purposes.
		/// </summary>
		/// <param name="drawBarCheckDigit">tells the algorithm whether or not to draw the check digit on the barcode. Should only be relevant to certain barcodes like UPCA, Code128 (no), and Code128a (no).</param>
		/// <param name="csInputMessage">the message that you want the barcode to be drawn out to.</param>
		/// <param name="dNarrowBar">the width of the narrowest bar in pixels.</param>
		/// <param name="dFinalHeight">the height in pixels</param>
		/// <param name="nStartX">the top left corner x coordinate where the barcode is to begin.</param>
		/// <param name="nStartY">the top left corner y coordinate where the barcode is to begin.</param>
		/// <param name="dRatio">this value is ignored for UPCA, UPCE, and EAN barcodes.</param>
		/// <param name="gs">structure containing data for the type of graphics to use and where.</param>
		public void Init(int drawBarCheckDigit, String csInputMessage, double dNarrowBar, double dFinalHeight,
            int nStartX, int nStartY, double dRatio, GraphicsStructure gs)
		{
			base.Init(drawBarCheckDigit,csInputMessage, dNarrowBar, dFinalHeight,
				 nStartX, nStartY, dRatio, gs);
		}
		/// <summary>
		/// Retrieve the check digit of the barcode.
		/// </summary>
		/// <returns>the check digit value, from 0 to 9.</returns>
		protected internal override int GetCheckDigit()
		{
			// Weights alternate 3,1,3,… starting from the rightmost input digit. For
			// "03600029145", the 3-weighted digits 0,6,0,2,1,5 sum to 14, giving 42. The
			// 1-weighted digits 3,0,0,9,4 sum to 16. The total is 58, 58 mod 10 = 8, so the check
			// digit is 10-8 = 2.
			int total=0;

			//the parity runs backwards on UPCA barcodes
			int i=m_inputString.Length-1;

			//the parity array goes 0;1;0;1;0. We will
			//start with 1 next since we are running backwards.
			int parity=1;
			while (i>=0)
			{

				//get the integer value of input character at i
				sbyte sNum=(sbyte)(m_inputString[i]);

				//parity is one so we access 2nd array it and add the val
				if (parity==1)
				{
					total+=( (sNum-'0')*3);
					parity=2;//double the parity
				}
					//parity is 2 so we access 1st at it and add the val
				else
				{
					total+=(sNum-'0');
					parity=1;//reset the parity
				}
				i--;
			}
			//after adding up the values we take the remainder of 10 to get our check digit.
			int checkDigit=((total)-((total/10)*10));
			if (checkDigit==0) return 0;
			else return (10-checkDigit);
			
			
		}

		/// <summary>
		/// Perform checks to see that the input string is valid for this type of barcode,
		/// and further, attempts to reconstruct the input string so that it is valid
		/// if has the potential for being valid. This routine attempts to detect gotchas
		/// such as being one character too short at the end like in UPC-A case. Will attempt
		/// to reconstruct, and throws an exception if the input is hopelessly invalid. This
		/// routine also attempts to detect if the user actually typed in the correct length
		/// of data, but with a hardcoded check in place already from the far right of the barcode,
		/// in which case it will remove the hardcoded check.
		/// </summary>
		/// <param name="input">the string to check input validity for.</param>
		/// <param name="strict">whether or not we should accept any one numbers in a series
		/// at imperfect lengths or insert "0"s or remove digits from the end to make our lives easier.</param>
		/// <returns>a string corrected to be the right length if the input allows it to be.</returns>
		public override String Verify(String input, int strict)
		{
			// Strict mode rejects rather than repairs. Exception code 2 means too short, 1 means
			// too long, and 4 means a non-digit. The length checks run before the digit scan.
			int m=input.Length;
			//we will require exactly 11 if strict specified.
			if (strict==1)
			{
				if (m< 11) 
				{
					//we didn't get 11 so throw an exception stating the error
					CBarcodeException new_var2=new CBarcodeException(2);
					throw new_var2;
				}
				else if(m>11)
				{
					//we got too many digits so throw an exception stating the error
					CBarcodeException new_var4=new CBarcodeException(1);
					throw new_var4;
				}

				//check to see if we only have digits
				for (int i=0;i<input.Length;i++)
				{
					//if not we throw an exception
					if( ((sbyte)(input[i]) >57)||( (sbyte)(input[i]) <48))
					{
						//we got a character that is not a digit so throw an exception stating the error
						CBarcodeException new_var6=new CBarcodeException(4);
						throw new_var6;
					}
				}
				return m_messageString;
			}

			//not strict, so we attempt to read in the digits
			//realizing there are certain user requests for verify
			//that may break/not correctly fulfill it.
			else
			{
				// Empty input falls back to the default message instead of being padded.
				if (m<=0)
					return m_messageString;
				String csTemp="";
				// Only ASCII digits are kept, and anything else is dropped silently. For example,
				// "12-34" becomes "1234" before padding.
				for (int i=0;i<input.Length;i++)
				{
					if( ((sbyte)(input[i]) <=57)&&( (sbyte)(input[i]) >=48))
					{
						
						csTemp=csTemp.Insert(csTemp.Length, input.Substring(i,1));
					}
				}

				//the temp string is less than 11, we must fill it by padding 0s
				//and if its over, we remove digits from the right.
				if (csTemp.Length < 11)
				{
					uint k;
					uint padCount=(uint)(11-csTemp.Length);
					for(k=0;k<padCount;k++)
					{
						csTemp=csTemp.Insert(0,"0");
					}
				}
				if (csTemp.Length > 11)
					csTemp=csTemp.Remove(11,(csTemp.Length-11));
				return csTemp;
			}
		}

		/// <summary>
		/// Does the main portion of the algorithm, drawing out all of the segmentss
		/// and padding in a manner appropriate for the specific barcode type being drawn.
		/// </summary>
		public override void DrawBarcode()
		{
			// The check digit is computed from m_inputString before any bars are drawn, because it
			// is drawn last but depends on all 11 digits.
			sbyte cCheckDigit=(sbyte)(GetCheckDigit()+'0');

			// With barstyle 1, the guard patterns, the first digit and the check digit are drawn
			// with m_extend set, so they are taller than the data bars. Every such block resets
			// m_extend to 0 afterwards so that later digits draw at normal height.
			if (m_gs.barstyle==1)
				m_extend=1;
			//draw the 'bsb' at the start
			DrawBarPattern("bsb");
			if (m_gs.barstyle==1)
				m_extend=0;

			//draw the first half
			for (int i=0;i<6;i++)
			{
				// Only digit 0 is extended. Every other left digit forces m_extend to 0.
				if (i==0)
				{
					if (m_gs.barstyle==1)
						m_extend=1;
				}
				else
					m_extend=0;
				int parity=UPCA_Parity[0][i];
				String csPattern=RetrievePattern((sbyte)(m_inputString[i]),parity);
				DrawBarPattern(csPattern);
				
				// The first digit is left out of m_leftLength, presumably because it is drawn
				// extended. Only digits 1–5 contribute, each adding 7 module widths.
				if (i>0)
				{
					int tempLength=0;
					for (int j=0;j<csPattern.Length;j++)
					{
						tempLength+=m_MinimalBarWidth;
					}
					m_leftLength+=tempLength;
				}
				
			}

			//draw the 'sbsbs' in the middle
			if (m_gs.barstyle==1)
				m_extend=1;
			DrawBarPattern("sbsbs");
			if (m_gs.barstyle==1)
				m_extend=0;

			//draw the second half
			for (int i=6;i<m_inputString.Length;i++)
			{
				String csTemp="";
				switch( ((sbyte)(m_inputString[i]) -'0'))
				{
					case 0:
						csTemp="bbbssbs";
						break;
					case 1:
						csTemp="bbssbbs";
						break;
					case 2:
						csTemp="bbsbbss";
						break;
					case 3:
						csTemp="bssssbs";
						break;
					case 4:
						csTemp="bsbbbss";
						break;
					case 5:
						csTemp="bssbbbs";
						break;
					case 6:
						csTemp="bsbssss";
						break;
					case 7:
						csTemp="bsssbss";
						break;
					case 8:
						csTemp="bssbsss";
						break;
					case 9:
						csTemp="bbbsbss";
						break;
				}
				DrawBarPattern(csTemp);
				int tempLength=0;
				for (int j=0;j<csTemp.Length;j++)
				{
					tempLength+=m_MinimalBarWidth;
				}
				// m_rightLength counts only digits 6–10, not the extended check digit.
				m_rightLength+=tempLength;
			}

			//draw the check digit
			if (m_gs.barstyle==1)
				m_extend=1;
			String csCheckDigit="";
			switch(cCheckDigit-'0')
			{
				case 0:
					csCheckDigit="bbbssbs";
					break;
				case 1:
					csCheckDigit="bbssbbs";
					break;
				case 2:
					csCheckDigit="bbsbbss";
					break;
				case 3:
					csCheckDigit="bssssbs";
					break;
				case 4:
					csCheckDigit="bsbbbss";
					break;
				case 5:
					csCheckDigit="bssbbbs";
					break;
				case 6:
					csCheckDigit="bsbssss";
					break;
				case 7:
					csCheckDigit="bsssbss";
					break;
				case 8:
					csCheckDigit="bssbsss";
					break;
				case 9:
					csCheckDigit="bbbsbss";
					break;
			}
			DrawBarPattern(csCheckDigit);
			if (m_gs.barstyle==1)
				m_extend=0;

			//draw the 'bsb' at the end
			if (m_gs.barstyle==1)
				m_extend=1;
			DrawBarPattern("bsb");
			if (m_gs.barstyle==1)
				m_extend=0;
			
        }
		/// <summary>
		/// This walks the same sequence as DrawBarcode without drawing. Each pattern character is
		/// one module of m_MinimalBarWidth. For 11 digits the total is 3+42+5+35+7+3 = 95 modules,
		/// so with a width of 2 the result is 190.
		/// </summary>
		public override int GetBarcodeLength()
		{
			// The check digit is included in the width, so this width must match what DrawBarcode
			// actually draws.
			sbyte cCheckDigit=(sbyte)(GetCheckDigit()+'0');
			String csTemp="bsb";
			int tempLength=0;
			for (int j=0;j<csTemp.Length;j++)
			{
				tempLength+=m_MinimalBarWidth;
			}
			int length=tempLength;

			//draw the first half
			for (int i=0;i<6;i++)
			{
				int parity=UPCA_Parity[0][i];
				String csPattern=RetrievePattern((sbyte)(m_inputString[i]),parity);
				int tempLength2=0;
				for (int j=0;j<csPattern.Length;j++)
				{
					tempLength2+=m_MinimalBarWidth;
				}
				length=tempLength2+length;
			}
			csTemp="sbsbs";
			tempLength=0;
			for (int j=0;j<csTemp.Length;j++)
			{
				tempLength+=m_MinimalBarWidth;
			}
			length=tempLength+length;

			//draw the second half
			for (int i=6;i<m_inputString.Length;i++)
			{
				switch( ((sbyte)(m_inputString[i]) -'0'))
				{
					case 0:
						csTemp="bbbssbs";
						break;
					case 1:
						csTemp="bbssbbs";
						break;
					case 2:
						csTemp="bbsbbss";
						break;
					case 3:
						csTemp="bssssbs";
						break;
					case 4:
						csTemp="bsbbbss";
						break;
					case 5:
						csTemp="bssbbbs";
						break;
					case 6:
						csTemp="bsbssss";
						break;
					case 7:
						csTemp="bsssbss";
						break;
					case 8:
						csTemp="bssbsss";
						break;
					case 9:
						csTemp="bbbsbss";
						break;
				}
				int tempLength2=0;
				for (int j=0;j<csTemp.Length;j++)
				{
					tempLength2+=m_MinimalBarWidth;
				}
				length=tempLength2+length;
			}

			//draw the check digit
			String csCheckDigit="";
			switch(cCheckDigit-'0')
			{
				case 0:
					csCheckDigit="bbbssbs";
					break;
				case 1:
					csCheckDigit="bbssbbs";
					break;
				case 2:
					csCheckDigit="bbsbbss";
					break;
				case 3:
					csCheckDigit="bssssbs";
					break;
				case 4:
					csCheckDigit="bsbbbss";
					break;
				case 5:
					csCheckDigit="bssbbbs";
					break;
				case 6:
					csCheckDigit="bsbssss";
					break;
				case 7:
					csCheckDigit="bsssbss";
					break;
				case 8:
					csCheckDigit="bssbsss";
					break;
				case 9:
					csCheckDigit="bbbsbss";
					break;
			}
			// The check-digit width is kept in tempLength and added in the return, together with
			// the end guard.
			tempLength=0;
			for (int j=0;j<csCheckDigit.Length;j++)
			{
				tempLength+=m_MinimalBarWidth;
			}
			
			//draw the 'bsb' at the end
			csTemp="bsb";
			
			
			return (GetBarPatternLength(csTemp)+tempLength+length);
			
		}
		/// <summary>
		/// Given a single character, find its corresponding barcode
		/// type and string of bar patterns.
		/// </summary>
		/// <param name="parity">the parity to retrieve the pattern with</param>
		/// <param name="c">the character whose pattern we are looking up</param>
		/// <returns>the string pattern representing the output barcode for the character.</returns>
		private String RetrievePattern(sbyte c, int parity)
		{
			// For a non-digit character or a parity outside 0..2, this returns null.
			String csPattern=null;
			if (parity==0)
			{
				switch(c-'0')
				{
					case 0:
						csPattern="sssbbsb";
						break;
					case 1:
						csPattern="ssbbssb";
						break;
					case 2:
						csPattern="ssbssbb";
						break;
					case 3:
						csPattern="sbbbbsb";
						break;
					case 4:
						csPattern="sbsssbb";
						break;
					case 5:
						csPattern="sbbsssb";
						break;
					case 6:
						csPattern="sbsbbbb";
						break;
					case 7:
						csPattern="sbbbsbb";
						break;
					case 8:
						csPattern="sbbsbbb";
						break;
					case 9:
						csPattern="sssbsbb";
						break;
					default:
						break;
				}
			}
			else if (parity==1)
			{

				switch(c-'0')
				{
					case 0:
						csPattern="sbssbbb";
						break;
					case 1:
						csPattern="sbbssbb";
						break;
					case 2:
						csPattern="ssbbsbb";
						break;
					case 3:
						csPattern="sbssssb";
						break;
					case 4:
						csPattern="ssbbbsb";
						break;
					case 5:
						csPattern="sbbbssb";
						break;
					case 6:
						csPattern="ssssbsb";
						break;
					case 7:
						csPattern="ssbsssb";
						break;
					case 8:
						csPattern="sssbssb";
						break;
					case 9:
						csPattern="ssbsbbb";
						break;
					default:
						break;
				}
			}
			else if (parity==2)
			{

				switch(c-'0')
				{
					case 0:
						csPattern="bbbssbs";
						break;
					case 1:
						csPattern="bbssbbs";
						break;
					case 2:
						csPattern="bbsbbss";
						break;
					case 3:
						csPattern="bssssbs";
						break;
					case 4:
						csPattern="bsbbbss";
						break;
					case 5:
						csPattern="bssbbbs";
						break;
					case 6:
						csPattern="bsbssss";
						break;
					case 7:
						csPattern="bsssbss";
						break;
					case 8:
						csPattern="bssbsss";
						break;
					case 9:
						csPattern="bbbsbss";
						break;
					default:
						break;
				}
			}
			else
				csPattern=null;

			return csPattern;
		}

		/// <summary>
		/// For this particular symbology, retrieve the parity expected to be used (number 
		/// representing the pattern of 1s and 0s specifying which series of barcodes to
		/// use
		/// </summary>
		/// <param name="c">the character in question</param>
		/// <param name="idx">the position in the output barcode where parity
		/// is to be determined from (0-5 on UPCA only)</param>
		/// <returns>the parity of the given char, either 0, 1, or 2 depending on
		/// the barcode type.</returns>
		private int RetrieveParity(sbyte c, int idx)
		{
			// The character must be '0'..'9' and idx must be 0..5, or the array index throws.
			int c1=c-'0';
			return UPCA_Parity[c1][idx];
		}
        
		/// <summary>
		/// Given a string of bar patterns of length 7 where the alternating bar
		/// patterns represent bar,space,bar,space... from left to right,find the
		/// total width of all of them in pixels, factoring in the data group.
		/// </summary>
		/// <param name="csPattern">The string of patterns to find the size for.</param>
		/// <returns>the width in pixels of the barcode segment represented by the pattern.</returns>
		private int GetBarPatternLength(String csPattern)
		{
			// Every pattern character, bar or space, is one module wide, so the width is Length ×
			// m_MinimalBarWidth. For a 7-character digit pattern with a width of 3, that is 21.
			int length=0;
			for (int i=0;i<csPattern.Length;i++)
			{
				length+=m_MinimalBarWidth;
			}
			return length;
		}
        /// <summary>
		/// After the string of patterns is constructed, this routine
		/// will actually cause the drawing using GDI to draw them appropriately, alternating
		/// between bars and spaces from left to right.
		/// </summary>
		/// <param name="csPattern">the string to draw from.</param>
		private void DrawBarPattern(String csPattern)
		{
			for (int i=0;i<csPattern.Length;i++)
			{
				// Spaces are filled with the background brush rather than skipped. A null brush
				// leaves that module unpainted but still advances the position.
				int thickness=m_MinimalBarWidth;
				System.Drawing.Brush brushType;
				if ( (sbyte)csPattern[i] =='b')
					brushType=m_gs.foregroundBrush;
				else
					brushType=m_gs.backgroundBrush;
				int barHeight=m_BarHeight;
				int increaseAbove=0;
				if (m_extend!=0)
				{
					// An extended bar is lengthened by a percentage of m_extendFullHeight. For
					// example, 20 percent of 50 added to 100 gives 110, so increaseAbove is 10.
					// Integer division truncates.
					barHeight=m_extendCharHeightPercent*m_extendFullHeight/100+m_BarHeight;
					increaseAbove=barHeight-m_BarHeight;
				}
				if (m_gs!=null)
				{
					// With verticalPlacement 0, extended bars grow upward by shifting the top up
					// by increaseAbove. Otherwise they share the same top and grow downward.
					if (m_extend!=0 && m_gs.verticalPlacement==0)
					{
						if (brushType!=null)
							m_gs.gx.FillRectangle(brushType,m_StartX,(m_StartY-increaseAbove),thickness, 
								barHeight);
					}
					else
					{
						if (brushType!=null)
							m_gs.gx.FillRectangle(brushType,m_StartX,(m_StartY),thickness, 
								barHeight);
					}
				}
				// The position advances even when m_gs is null, so this code also moves m_StartX
				// without drawing anything.
				m_StartX+=thickness;//increment the start point
			}
		}
		#region Dispose
		/// <summary>
		/// Overrides the dispose method descended from CBarcode
		/// </summary>
		/// <param name="disposing">determines wheter or not this object is truly disposing, or if it is due
		/// to a virtual function table call</param>
		protected override void Dispose(bool disposing)
		{
			// Both branches call the base Dispose. This class holds nothing of its own to release.
			if (disposing )
			{
				try
				{
				}
				finally
				{
					// Call base class version
					base.Dispose (disposing);
				}
			}
			else 
			{
				// Call base class version
				base.Dispose(disposing);
			}
		}

		#endregion Dispose
		#endregion Methods

	}
}
