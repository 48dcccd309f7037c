using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ZentaRix.SmartCodeDeveloper
{
 /// <summary>
 /// MicroQR Barcode
 /// The following is parameter of barcode
 /// </summary>

 public partial class CMicroQR : ZentaRix.SmartCodeDeveloper.CBarcode
 {
  #region (*** Data Member ***)

  /// <summary>
  /// These tables are static, so every CMicroQR instance shares one copy. Whatever fills them must
  /// finish before any instance reads them, and no instance should change them while another may be
  /// building a symbol.
  /// </summary>
  static private short[] MicroQRgfi ;
  static private short[] MicroQRgflog ;

  static private int[] MicroQRp2 ;

  static private int[] MicroQRp5; 
  static private int[] MicroQRp6; 
  static private int[] MicroQRp7; 
  static private int[] MicroQRp8; 
  static private int[] MicroQRp10; 

  static private int[] MicroQRp13; 
  static private int[] MicroQRp14; 
  static private int[] MicroQRp15; 
  static private int[] MicroQRp16; 
  static private int[] MicroQRp17; 
  static private int[] MicroQRp18; 
  static private int[] MicroQRp20; 

  static private int[] MicroQRp22 ;

  static private int[] MicroQRp24 ;
  static private int[] MicroQRp26 ;
  static private int[] MicroQRp28 ;
  static private int[] MicroQRp30 ;
  static private int[] MicroQRp32 ;
  static private int[] MicroQRp34 ;
  static private int[] MicroQRp36 ;
  static private int[] MicroQRp40 ;
  static private int[] MicroQRp42 ;
  static private int[] MicroQRp44 ;
  static private int[] MicroQRp46 ;
  static private int[] MicroQRp48 ;
  static private int[] MicroQRp50 ;
  static private int[] MicroQRp52 ;
  static private int[] MicroQRp54 ;
  static private int[] MicroQRp56 ;

  static private int[] MicroQRp58 ;
  static private int[] MicroQRp60 ;
  static private int[] MicroQRp62 ;
  static private int[] MicroQRp64 ;
  static private int[] MicroQRp66 ;
  static private int[] MicroQRp68 ;



  static private string[] MicroFormatPatterns ;

  static private string[] NewMicroFormatPatterns ;





  static private int[] MicroVersionPatterns ;

  static private int[][] MicroAlignmentPatterns ;


  /// <summary>
  /// This is an int, not a bool, so any code that tests it must agree on which values count as set.
  /// </summary>
  private int m_lengthExceeded;

  private int nrow ;
  private int ncol ;
  private int arrayinit;
  private int[] xarray;
  private int[] map;
  private string m_codewords ;

  //Attributes array - one set for each symbol version available
  private MicroQRSymbolAttributes[][] m_SymbolAttributesArray;

  // Symbol Index
  private int m_index ;

  //Error Correction Level Index
  private int m_eclIndex ;

  // Error correction allowed ? default = allowed
  private int m_allowNoErrorCorrection  ;

  //total number of mask available
  private int m_mask ;

  //The total number of blocks per symbol version for this error correction level
  // the last block has the remaining codewords

  private int K ;

  //The total number of units per block
  private int N ;

  //The array of error correction units for rows or columns based on an enumeration
  private int[] p ;

  private int m_all_numeric ; //added to show all numeric data

  private int m_all_alphanumeric ;   //added to show all alphnumeric data

  private int QREncodingMode ;

  /// <summary>
  /// These mode values are static and shared by all instances, while QREncodingMode below is held
  /// per instance; only the per-instance field should change between symbols.
  /// </summary>
  static private int m_NUMERIC;
  static private int m_ALPHA;
  static private int m_BYTE;
  static private int m_KANJI ;

  #endregion


  #region "Exception Handle "Overflow""


  /// <summary>
  /// With no access modifier these fields default to private, but as members of a partial class
  /// they can be reached from every other file of CMicroQR.
  /// </summary>
  string m1str , m2str, m3str , m4str  ;
  int m1exceedlast4bits;
  int m3exceedlast4bits  ;
  int m_codewordcurrentcounter ;





  #endregion



 }



}
