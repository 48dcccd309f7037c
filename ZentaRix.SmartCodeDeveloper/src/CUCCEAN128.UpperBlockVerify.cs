 /*
  * Strips parentheses from the barcode input, picks a starting subset, and checks one application
  * identifier's data against a character class and length bounds. DetectSubsetAndOptimize first
  * deletes every '(' and ')' from m_inputString. It then sets m_nCurrentSubset from
  * CheckForSubsetC and CountForSubset, and calls UpdateInput and AutoOptimization only when the
  * subset-2 test fails. UpperBlockVerify matches the identifier by prefix and throws
  * CBarcodeException at the first failed rule.
  */
 namespace ZentaRix.SmartCodeDeveloper {
	public partial class CUCCEAN128 : CBarcode {
		private void DetectSubsetAndOptimize() {
			int i = 0;
			// The index advances only when nothing was removed, because Remove shifts the next
			// character into position i; for "(01)" the '(' goes at i=0, then "01" is skipped and
			// ')' goes at i=2, leaving "01".
			while( i < m_inputString.Length) {
				if( m_inputString[i] == '(' || m_inputString[i] == ')')	{
					m_inputString = m_inputString.Remove( i, 1);
				}
				else	{
					++ i;
				}
			}
			// A result of 1 selects subset 2 directly, and that path skips UpdateInput and
			// AutoOptimization.
			if( CheckForSubsetC() == 1)	{
				m_nCurrentSubset = 2;
			}
			else	{
				int i2;
				i2 = CountForSubset( 0);
				// Subset 0 wins only on a strictly higher count; a tie between the two counts
				// falls to subset 1.
				if(  CountForSubset( 1) > i2)	{
					m_nCurrentSubset = 0;
				}
				else	{
					m_nCurrentSubset = 1;
				}
				UpdateInput( m_nCurrentSubset);
				AutoOptimization();
			}
		}
		private void DumpMessage() {
		}
		private static bool IsNumericData( string data) {
			// An empty string passes, since the loop never runs.
			for( int i = 0; i < data.Length; ++ i) {
				if( data[i] > '9' || data[i] < '0')	{
					return false;
				}
			}
			return true;
		}
		/// <summary>
		/// Accepts ASCII digits, letters of either case and the six punctuation marks below; an
		/// empty string passes.
		/// </summary>
		private static bool IsAlphanumericData( string data) {
			for( int i = 0; i < data.Length; ++ i) {
				char c = data[i];
				if( c <= '9' && c >= '0') {
					continue;
				}
				if( c <= 'z' && c >= 'a') {
					continue;
				}
				if( c <= 'Z' && c >= 'A') {
					continue;
				}
				if( c == '.' || c == ';' || c == ',' || c == '-' || c == '/' || c == ':') {
					continue;
				}
				return false;
			}
			return true;
		}
		/// <summary>
		/// Each identifier is compared by its first three or four characters only, so "2421" is
		/// handled as "242". Code 4 is thrown for data that fails the character check and for any
		/// unmatched identifier, code 1 when data is longer than the maximum, and code 2 when it is
		/// shorter than the minimum.
		/// </summary>
		private void UpperBlockVerify( string ai,  string data) {
			if( ai.Length >= 3 && ai.Substring( 0, 3).Equals( "242"))	{
				if( !IsNumericData( data))	{
					throw new CBarcodeException( 4);
				}
				if( data.Length > 6)	{
					throw new CBarcodeException( 1);
				}
				return;
			}
			if( ai.Length >= 3 && ai.Substring( 0, 3).Equals( "253"))	{
				if( !IsNumericData( data))	{
					throw new CBarcodeException( 4);
				}
				// Only 253, 391, 393 and 7030–7039 set a minimum; elsewhere empty numeric data
				// passes both checks.
				if( data.Length < 13)	{
					throw new CBarcodeException( 2);
				}
				if( data.Length > 30)	{
					throw new CBarcodeException( 1);
				}
				return;
			}
			if( ai.Length >= 3 && ai.Substring( 0, 3).Equals( "254"))	{
				if( !IsAlphanumericData( data))	{
					throw new CBarcodeException( 4);
				}
				if( data.Length > 20)	{
					throw new CBarcodeException( 1);
				}
				return;
			}
			if( ai.Length >= 3 && ai.Substring( 0, 3).Equals( "390"))	{
				if( !IsNumericData( data))	{
					throw new CBarcodeException( 4);
				}
				if( data.Length > 15)	{
					throw new CBarcodeException( 1);
				}
				return;
			}
			if( ai.Length >= 3 && ai.Substring( 0, 3).Equals( "391"))	{
				if( !IsNumericData( data))	{
					throw new CBarcodeException( 4);
				}
				// Example: data "12" is numeric but has length 2, below 3, so code 2 is thrown.
				if( data.Length < 3)	{
					throw new CBarcodeException( 2);
				}
				if( data.Length > 18)	{
					throw new CBarcodeException( 1);
				}
				return;
			}
			if( ai.Length >= 3 && ai.Substring( 0, 3).Equals( "392"))	{
				if( !IsNumericData( data))	{
					throw new CBarcodeException( 4);
				}
				if( data.Length > 15)	{
					throw new CBarcodeException( 1);
				}
				return;
			}
			if( ai.Length >= 3 && ai.Substring( 0, 3).Equals( "393"))	{
				if( !IsNumericData( data))	{
					throw new CBarcodeException( 4);
				}
				if( data.Length < 3)	{
					throw new CBarcodeException( 2);
				}
				if( data.Length > 18)	{
					throw new CBarcodeException( 1);
				}
				return;
			}
			if( ai.Length >= 4 && ai.Substring( 0, 4).Equals( "8110"))	{
				if( !IsAlphanumericData( data))	{
					throw new CBarcodeException( 4);
				}
				if( data.Length > 30)	{
					throw new CBarcodeException( 1);
				}
				return;
			}
			if( ai.Length >= 4 && ai.Substring( 0, 4).Equals( "7001"))	{
				if( !IsNumericData( data))	{
					throw new CBarcodeException( 4);
				}
				if( data.Length > 13)	{
					throw new CBarcodeException( 1);
				}
				return;
			}
			if( ai.Length >= 4 && ai.Substring( 0, 4).Equals( "7002"))	{
				if( !IsAlphanumericData( data))	{
					throw new CBarcodeException( 4);
				}
				if( data.Length > 30)	{
					throw new CBarcodeException( 1);
				}
				return;
			}
			if( ai.Length >= 4 && ai.Substring( 0, 4).Equals( "7003"))	{
				if( !IsNumericData( data))	{
					throw new CBarcodeException( 4);
				}
				if( data.Length > 10)	{
					throw new CBarcodeException( 1);
				}
				return;
			}
			if( ai.Length >= 4 && ai.Substring( 0, 4).Equals( "7004"))	{
				if( !IsNumericData( data))	{
					throw new CBarcodeException( 4);
				}
				if( data.Length > 4)	{
					throw new CBarcodeException( 1);
				}
				return;
			}
			// Any identifier starting 7030 through 7039 shares one rule: alphanumeric with 3 to 30
			// characters.
			if( ai.Length >= 4 && (ai.Substring( 0, 4).Equals( "7030") || ai.Substring( 0, 4).Equals( "7031") || ai.Substring( 0, 4).Equals( "7032") || ai.Substring( 0, 4).Equals( "7033") || ai.Substring( 0, 4).Equals( "7034") || ai.Substring( 0, 4).Equals( "7035") || ai.Substring( 0, 4).Equals( "7036") || ai.Substring( 0, 4).Equals( "7037") || ai.Substring( 0, 4).Equals( "7038") || ai.Substring( 0, 4).Equals( "7039")))	{
				if( !IsAlphanumericData( data))	{
					throw new CBarcodeException( 4);
				}
				if( data.Length < 3)	{
					throw new CBarcodeException( 2);
				}
				if( data.Length > 30)	{
					throw new CBarcodeException( 1);
				}
				return;
			}
			// Reached when no listed prefix matches, including identifiers shorter than three
			// characters.
			throw new CBarcodeException( 4);
		}
	}
}
