    /*
     * Builds the starting state of a MicroQR barcode object derived from CBarcode. The constructor
     * first gives encoder flags, work strings and counters their initial values, then fills
     * m_SymbolAttributesArray with a fixed table of symbol sizes and Reed-Solomon block layouts.
     * Each table row comes from MakeAttributes, which copies eight numbers into one
     * MicroQRSymbolAttributes object. The table has 44 entries of four rows each: entries 0 to 39
     * follow the rows labelled version 1 to 40, and entries 40 to 43 follow those labelled M1 to
     * M4. The table is assigned only in this constructor, so any code that reads it depends on the
     * constructor having run.
     */
    namespace ZentaRix.SmartCodeDeveloper
    {
        public partial class CMicroQR : CBarcode
        {
            /// <summary>
            /// The CBarcode constructor runs before this body, so every assignment below replaces
            /// any value the base gave the same field. The body only assigns values and allocates
            /// arrays. It takes no input and has no failure path other than running out of memory.
            /// Each call allocates a complete new attribute table with new row objects and new
            /// arrays, so two constructed objects never hold the same table instances.
            /// </summary>
            public CMicroQR()
                : base()
            {
                // The encoding mode starts at 0 and the two flags below start at 1. A fresh object
                // carries these values until other members of the class change them, and this
                // constructor does not depend on them afterwards.
                QREncodingMode = 0;
                m_all_numeric = 1;
                m_all_alphanumeric = 1;
                // All four m-numbered strings start as empty strings rather than null. Length
                // checks or concatenation on them straight after construction therefore act on a
                // real string and never on a null reference.
                m1str = "";
                m2str = "";
                m3str = "";
                m4str = "";
                // This starts at 1, unlike the exceed flags and the length flag, which start at 0.
                // Its initial state therefore differs from the other on/off values set in this
                // constructor.
                m_allowNoErrorCorrection = 1;
                // The current codeword counter starts at -1. This is below 0, the first valid
                // index of any array or string, and it is the only negative starting value in this
                // constructor.
                m_codewordcurrentcounter = -1;
                // Exceed flags are reset here only for the m1 and m3 strings. The m2 and m4
                // strings get no matching flag in this constructor.
                m1exceedlast4bits = 0;
                m3exceedlast4bits = 0;
                // The accumulated codeword string starts empty, like the four m-numbered strings
                // above, so it is never null on a new object.
                m_codewords = "";
                // This sets the type code for objects of this class. The constructor assigns it
                // once and does not change it afterwards.
                m_BarcodeType = 28;
                // The default content is six zero characters. An object that has been given no
                // other text still holds non-empty default content from the moment it is built.
                m_defaultString = "000000";
                N = 255;
                // arrayinit starts at 0 even though the attribute table is filled later in this
                // same constructor. This assignment sets only the flag and is separate from that
                // table.
                arrayinit = 0;
                // The length-exceeded flag starts at 0, so a new object begins with no overflow
                // recorded.
                m_lengthExceeded = 0;
        
                // This is a jagged table of 44 entries, and each entry holds exactly four
                // MicroQRSymbolAttributes rows. The first index selects the symbol size: 0 to 39
                // for the rows labelled version 1 to 40, and 40 to 43 for M1 to M4. The second
                // index selects one of the four rows. Within every entry the RS codeword count
                // never falls from one row to the next, for example 7, 10, 13, 17 for version 1.
                // Width, height and total codewords stay the same across the four rows of an
                // entry. M1 repeats one row four times, M2 and M3 repeat their second row twice
                // more, and M4 repeats its third row once.
                m_SymbolAttributesArray = new MicroQRSymbolAttributes[44][] {
	//	WIDTH	HEIGHT	TOTAL CODEWORDS	RS CODEWORDS	MULTI PART BLOCK
	//	RS BLOCKS (group 1, group 2)	TOTAL CODEWORDS PER BLOCK	DATA CODEWORDS PER BLOCK
	//	version 1
	new MicroQRSymbolAttributes[] {
	MakeAttributes(21, 21, 26, 7, 70, new int [2] {1, 0},
									new int [2] {26, 0}, new int [2] {19, 0}),
	MakeAttributes(21, 21, 26, 10, 70, new int [2] {1, 0},
									new int [2] {26, 0}, new int [2] {16, 0}),
	MakeAttributes(21, 21, 26, 13, 70, new int [2] {1, 0},
									new int [2] {26, 0}, new int [2] {13, 0}),
	MakeAttributes(21, 21, 26, 17, 70, new int [2] {1, 0},
									new int [2] {26, 0}, new int [2] {9, 0})},
	//	version 2
	new MicroQRSymbolAttributes[] {
	MakeAttributes(25, 25, 44, 10, 70, new int [2] {1, 0},
									new int [2] {44, 0}, new int [2] {34, 0}),
	MakeAttributes(25, 25, 44, 16, 70, new int [2] {1, 0},
									new int [2] {44, 0}, new int [2] {28, 0}),
	MakeAttributes(25, 25, 44, 22, 70, new int [2] {1, 0},
									new int [2] {44, 0}, new int [2] {22, 0}),
	MakeAttributes(25, 25, 44, 28, 70, new int [2] {1, 0},
									new int [2] {44, 0}, new int [2] {16, 0})},
	//	version 3
	new MicroQRSymbolAttributes[] {
	MakeAttributes(29, 29, 70, 15, 70, new int [2] {1, 0},
									new int [2] {70, 0}, new int [2] {55, 0}),
	MakeAttributes(29, 29, 70, 26, 70, new int [2] {1, 0},
									new int [2] {70, 0}, new int [2] {44, 0}),
	MakeAttributes(29, 29, 70, 36, 70, new int [2] {2, 0},
									new int [2] {35, 0}, new int [2] {17, 0}),
	MakeAttributes(29, 29, 70, 44, 70, new int [2] {2, 0},
									new int [2] {35, 0}, new int [2] {13, 0})},
	//	version 4
	new MicroQRSymbolAttributes[] {
	MakeAttributes(33, 33, 100, 20, 70, new int [2] {1, 0},
									new int [2] {100, 0}, new int [2] {80, 0}),
	MakeAttributes(33, 33, 100, 36, 70, new int [2] {2, 0},
									new int [2] {50, 0}, new int [2] {32, 0}),
	MakeAttributes(33, 33, 100, 52, 70, new int [2] {2, 0},
									new int [2] {50, 0}, new int [2] {24, 0}),
	MakeAttributes(33, 33, 100, 64, 70, new int [2] {4, 0},
									new int [2] {25, 0}, new int [2] {9, 0})},
	//	version 5
	new MicroQRSymbolAttributes[] {
	MakeAttributes(37, 37, 134, 26, 70, new int [2] {1, 0},
									new int [2] {134, 0}, new int [2] {108, 0}),
	MakeAttributes(37, 37, 134, 48, 70, new int [2] {2, 0},
									new int [2] {67, 0}, new int [2] {43, 0}),
	MakeAttributes(37, 37, 134, 72, 84, new int [2] {2, 2},
									new int [2] {33, 34}, new int [2] {15, 16}),
	MakeAttributes(37, 37, 134, 88, 84, new int [2] {2, 2},
									new int [2] {33, 34}, new int [2] {11, 12})},
	//	version 6
	new MicroQRSymbolAttributes[] {
	MakeAttributes(41, 41, 172, 36, 70, new int [2] {2, 0},
									new int [2] {86, 0}, new int [2] {68, 0}),
	MakeAttributes(41, 41, 172, 64, 70, new int [2] {4, 0},
									new int [2] {43, 0}, new int [2] {27, 0}),
	MakeAttributes(41, 41, 172, 96, 70, new int [2] {4, 0},
									new int [2] {43, 0}, new int [2] {19, 0}),
	MakeAttributes(41, 41, 172, 112, 70, new int [2] {4, 0},
									new int [2] {43, 0}, new int [2] {15, 0})},
	//	version 7
	new MicroQRSymbolAttributes[] {
	MakeAttributes(45, 45, 196, 40, 70, new int [2] {2, 0},
									new int [2] {98, 0}, new int [2] {78, 0}),
	MakeAttributes(45, 45, 196, 72, 70, new int [2] {4, 0},
									new int [2] {49, 0}, new int [2] {31, 0}),
	MakeAttributes(45, 45, 196, 108, 84, new int [2] {2, 4},
									new int [2] {32, 33}, new int [2] {14, 15}),
	MakeAttributes(45, 45, 196, 130, 84, new int [2] {4, 1},
									new int [2] {39, 40}, new int [2] {13, 14})},
	//	version 8
	new MicroQRSymbolAttributes[] {
	MakeAttributes(49, 49, 242, 48, 70, new int [2] {2, 0},
									new int [2] {121, 0}, new int [2] {97, 0}),
	MakeAttributes(49, 49, 242, 88, 84, new int [2] {2, 2},
									new int [2] {60, 61}, new int [2] {38, 39}),
	MakeAttributes(49, 49, 242, 132, 84, new int [2] {4, 2},
									new int [2] {40, 41}, new int [2] {18, 19}),
	MakeAttributes(49, 49, 242, 156, 84, new int [2] {4, 2},
									new int [2] {40, 41}, new int [2] {14, 15})},
	//	version 9
	new MicroQRSymbolAttributes[] {
	MakeAttributes(53, 53, 292, 60, 70, new int [2] {2, 0},
									new int [2] {146, 0}, new int [2] {116, 0}),
	MakeAttributes(53, 53, 292, 110, 84, new int [2] {3, 2},
									new int [2] {58, 59}, new int [2] {36, 37}),
	MakeAttributes(53, 53, 292, 160, 84, new int [2] {4, 4},
									new int [2] {36, 37}, new int [2] {16, 17}),
	MakeAttributes(53, 53, 292, 192, 84, new int [2] {4, 4},
									new int [2] {36, 37}, new int [2] {12, 13})},
	//	version 10
	new MicroQRSymbolAttributes[] {
	MakeAttributes(57, 57, 346, 72, 84, new int [2] {2, 2},
									new int [2] {86, 87}, new int [2] {68, 69}),
	MakeAttributes(57, 57, 346, 130, 84, new int [2] {4, 1},
									new int [2] {69, 70}, new int [2] {43, 44}),
	MakeAttributes(57, 57, 346, 192, 84, new int [2] {6, 2},
									new int [2] {43, 44}, new int [2] {19, 20}),
	MakeAttributes(57, 57, 346, 224, 84, new int [2] {6, 2},
									new int [2] {43, 44}, new int [2] {15, 16})},
	//	version 11
	new MicroQRSymbolAttributes[] {
	MakeAttributes(61, 61, 404, 80, 70, new int [2] {4, 0},
									new int [2] {101, 0}, new int [2] {81, 0}),
	MakeAttributes(61, 61, 404, 150, 84, new int [2] {1, 4},
									new int [2] {80, 81}, new int [2] {50, 51}),
	MakeAttributes(61, 61, 404, 224, 84, new int [2] {4, 4},
									new int [2] {50, 51}, new int [2] {22, 23}),
	MakeAttributes(61, 61, 404, 264, 84, new int [2] {3, 8},
									new int [2] {36, 37}, new int [2] {12, 13})},
	//	version 12
	new MicroQRSymbolAttributes[] {
	MakeAttributes(65, 65, 466, 96, 84, new int [2] {2, 2},
									new int [2] {116, 117}, new int [2] {92, 93}),
	MakeAttributes(65, 65, 466, 176, 84, new int [2] {6, 2},
									new int [2] {58, 59}, new int [2] {36, 37}),
	MakeAttributes(65, 65, 466, 260, 84, new int [2] {4, 6},
									new int [2] {46, 47}, new int [2] {20, 21}),
	MakeAttributes(65, 65, 466, 308, 84, new int [2] {7, 4},
									new int [2] {42, 43}, new int [2] {14, 15})},
	//	version 13
	new MicroQRSymbolAttributes[] {
	MakeAttributes(69, 69, 532, 104, 70, new int [2] {4, 0},
									new int [2] {133, 0}, new int [2] {107, 0}),
	MakeAttributes(69, 69, 532, 198, 84, new int [2] {8, 1},
									new int [2] {59, 60}, new int [2] {37, 38}),
	MakeAttributes(69, 69, 532, 288, 84, new int [2] {8, 4},
									new int [2] {44, 45}, new int [2] {20, 21}),
	MakeAttributes(69, 69, 532, 352, 84, new int [2] {12, 4},
									new int [2] {33, 34}, new int [2] {11, 12})},
	//	version 14
	new MicroQRSymbolAttributes[] {
	MakeAttributes(73, 73, 581, 120, 84, new int [2] {3, 1},
									new int [2] {145, 146}, new int [2] {115, 116}),
	MakeAttributes(73, 73, 581, 216, 84, new int [2] {4, 5},
									new int [2] {64, 65}, new int [2] {40, 41}),
	MakeAttributes(73, 73, 581, 320, 84, new int [2] {11, 5},
									new int [2] {36, 37}, new int [2] {16, 17}),
	MakeAttributes(73, 73, 581, 384, 84, new int [2] {11, 5},
									new int [2] {36, 37}, new int [2] {12, 13})},
	//	version 15
	new MicroQRSymbolAttributes[] {
	MakeAttributes(77, 77, 655, 132, 84, new int [2] {5, 1},
									new int [2] {109, 110}, new int [2] {87, 88}),
	MakeAttributes(77, 77, 655, 240, 84, new int [2] {5, 5},
									new int [2] {65, 66}, new int [2] {41, 42}),
	MakeAttributes(77, 77, 655, 360, 84, new int [2] {5, 7},
									new int [2] {54, 55}, new int [2] {24, 25}),
	MakeAttributes(77, 77, 655, 432, 84, new int [2] {11, 7},
									new int [2] {36, 37}, new int [2] {12, 13})},
	//	version 16
	new MicroQRSymbolAttributes[] {
	MakeAttributes(81, 81, 733, 144, 84, new int [2] {5, 1},
									new int [2] {122, 123}, new int [2] {98, 99}),
	MakeAttributes(81, 81, 733, 280, 84, new int [2] {7, 3},
									new int [2] {73, 74}, new int [2] {45, 46}),
	MakeAttributes(81, 81, 733, 408, 84, new int [2] {15, 2},
									new int [2] {43, 44}, new int [2] {19, 20}),
	MakeAttributes(81, 81, 733, 480, 84, new int [2] {3, 13},
									new int [2] {45, 46}, new int [2] {15, 16})},
	//	version 17
	new MicroQRSymbolAttributes[] {
	MakeAttributes(85, 85, 815, 168, 84, new int [2] {1, 5},
									new int [2] {135, 136}, new int [2] {107, 108}),
	MakeAttributes(85, 85, 815, 308, 84, new int [2] {10, 1},
									new int [2] {74, 75}, new int [2] {46, 47}),
	MakeAttributes(85, 85, 815, 448, 84, new int [2] {1, 15},
									new int [2] {50, 51}, new int [2] {22, 23}),
	MakeAttributes(85, 85, 815, 532, 84, new int [2] {2, 17},
									new int [2] {42, 43}, new int [2] {14, 15})},
	//	version 18
	new MicroQRSymbolAttributes[] {
	MakeAttributes(89, 89, 901, 180, 84, new int [2] {5, 1},
									new int [2] {150, 151}, new int [2] {120, 121}),
	MakeAttributes(89, 89, 901, 338, 84, new int [2] {9, 4},
									new int [2] {69, 70}, new int [2] {43, 44}),
	MakeAttributes(89, 89, 901, 504, 84, new int [2] {17, 1},
									new int [2] {50, 51}, new int [2] {22, 23}),
	MakeAttributes(89, 89, 901, 588, 84, new int [2] {2, 19},
									new int [2] {42, 43}, new int [2] {14, 15})},
	//	version 19
	new MicroQRSymbolAttributes[] {
	MakeAttributes(93, 93, 991, 196, 84, new int [2] {3, 4},
									new int [2] {141, 142}, new int [2] {113, 114}),
	MakeAttributes(93, 93, 991, 364, 84, new int [2] {3, 11},
									new int [2] {70, 71}, new int [2] {44, 45}),
	MakeAttributes(93, 93, 991, 546, 84, new int [2] {17, 4},
									new int [2] {47, 48}, new int [2] {21, 22}),
	MakeAttributes(93, 93, 991, 650, 84, new int [2] {9, 16},
									new int [2] {39, 40}, new int [2] {13, 14})},
	//	version 20
	new MicroQRSymbolAttributes[] {
	MakeAttributes(97, 97, 1085, 224, 84, new int [2] {3, 5},
									new int [2] {135, 136}, new int [2] {107, 108}),
	MakeAttributes(97, 97, 1085, 416, 84, new int [2] {3, 13},
									new int [2] {67, 68}, new int [2] {41, 42}),
	MakeAttributes(97, 97, 1085, 600, 84, new int [2] {15, 5},
									new int [2] {54, 55}, new int [2] {24, 25}),
	MakeAttributes(97, 97, 1085, 700, 84, new int [2] {15, 10},
									new int [2] {43, 44}, new int [2] {15, 16})},
	//	version 21
	new MicroQRSymbolAttributes[] {
	MakeAttributes(101, 101, 1156, 224, 84, new int [2] {4, 4},
									new int [2] {144, 145}, new int [2] {116, 117}),
	MakeAttributes(101, 101, 1156, 442, 70, new int [2] {17, 0},
									new int [2] {68, 0}, new int [2] {42, 0}),
	MakeAttributes(101, 101, 1156, 644, 84, new int [2] {17, 6},
									new int [2] {50, 51}, new int [2] {22, 23}),
	MakeAttributes(101, 101, 1156, 750, 84, new int [2] {19, 6},
									new int [2] {46, 47}, new int [2] {16, 17})},
	//	version 22
	new MicroQRSymbolAttributes[] {
	MakeAttributes(105, 105, 1258, 252, 84, new int [2] {2, 7},
									new int [2] {139, 140}, new int [2] {111, 112}),
	MakeAttributes(105, 105, 1258, 476, 70, new int [2] {17, 0},
									new int [2] {74, 0}, new int [2] {46, 0}),
	MakeAttributes(105, 105, 1258, 690, 84, new int [2] {7, 16},
									new int [2] {54, 55}, new int [2] {24, 25}),
	MakeAttributes(105, 105, 1258, 816, 70, new int [2] {34, 0},
									new int [2] {37, 0}, new int [2] {13, 0})},
	//	version 23
	new MicroQRSymbolAttributes[] {
	MakeAttributes(109, 109, 1364, 270, 84, new int [2] {4, 5},
									new int [2] {151, 152}, new int [2] {121, 122}),
	MakeAttributes(109, 109, 1364, 504, 84, new int [2] {4, 14},
									new int [2] {75, 76}, new int [2] {47, 48}),
	MakeAttributes(109, 109, 1364, 750, 84, new int [2] {11, 14},
									new int [2] {54, 55}, new int [2] {24, 25}),
	MakeAttributes(109, 109, 1364, 900, 84, new int [2] {16, 14},
									new int [2] {45, 46}, new int [2] {15, 16})},
	//	version 24
	new MicroQRSymbolAttributes[] {
	MakeAttributes(113, 113, 1474, 300, 84, new int [2] {6, 4},
									new int [2] {147, 148}, new int [2] {117, 118}),
	MakeAttributes(113, 113, 1474, 560, 84, new int [2] {6, 14},
									new int [2] {73, 74}, new int [2] {45, 46}),
	MakeAttributes(113, 113, 1474, 810, 84, new int [2] {11, 16},
									new int [2] {54, 55}, new int [2] {24, 25}),
	MakeAttributes(113, 113, 1474, 960, 84, new int [2] {30, 2},
									new int [2] {46, 47}, new int [2] {16, 17})},
	//	version 25
	new MicroQRSymbolAttributes[] {
	MakeAttributes(117, 117, 1588, 312, 84, new int [2] {8, 4},
									new int [2] {132, 133}, new int [2] {106, 107}),
	MakeAttributes(117, 117, 1588, 588, 84, new int [2] {8, 13},
									new int [2] {75, 76}, new int [2] {47, 48}),
	MakeAttributes(117, 117, 1588, 870, 84, new int [2] {7, 22},
									new int [2] {54, 55}, new int [2] {24, 25}),
	MakeAttributes(117, 117, 1588, 1050, 84, new int [2] {22, 13},
									new int [2] {45, 46}, new int [2] {15, 16})},
	//	version 26
	new MicroQRSymbolAttributes[] {
	MakeAttributes(121, 121, 1706, 336, 84, new int [2] {10, 2},
									new int [2] {142, 143}, new int [2] {114, 115}),
	MakeAttributes(121, 121, 1706, 644, 84, new int [2] {19, 4},
									new int [2] {74, 75}, new int [2] {46, 47}),
	MakeAttributes(121, 121, 1706, 952, 84, new int [2] {28, 6},
									new int [2] {50, 51}, new int [2] {22, 23}),
	MakeAttributes(121, 121, 1706, 1110, 84, new int [2] {33, 4},
									new int [2] {46, 47}, new int [2] {16, 17})},
	//	version 27
	new MicroQRSymbolAttributes[] {
	MakeAttributes(125, 125, 1828, 360, 84, new int [2] {8, 4},
									new int [2] {152, 153}, new int [2] {122, 123}),
	MakeAttributes(125, 125, 1828, 700, 84, new int [2] {22, 3},
									new int [2] {73, 74}, new int [2] {45, 46}),
	MakeAttributes(125, 125, 1828, 1020, 84, new int [2] {8, 26},
									new int [2] {53, 54}, new int [2] {23, 24}),
	MakeAttributes(125, 125, 1828, 1200, 84, new int [2] {12, 28},
									new int [2] {45, 46}, new int [2] {15, 16})},
	//	version 28
	new MicroQRSymbolAttributes[] {
	MakeAttributes(129, 129, 1921, 390, 84, new int [2] {3, 10},
									new int [2] {147, 148}, new int [2] {117, 118}),
	MakeAttributes(129, 129, 1921, 728, 84, new int [2] {3, 23},
									new int [2] {73, 74}, new int [2] {45, 46}),
	MakeAttributes(129, 129, 1921, 1050, 84, new int [2] {4, 31},
									new int [2] {54, 55}, new int [2] {24, 25}),
	MakeAttributes(129, 129, 1921, 1260, 84, new int [2] {11, 31},
									new int [2] {45, 46}, new int [2] {15, 16})},
	//	version 29
	new MicroQRSymbolAttributes[] {
	MakeAttributes(133, 133, 2051, 420, 84, new int [2] {7, 7},
									new int [2] {146, 147}, new int [2] {116, 117}),
	MakeAttributes(133, 133, 2051, 784, 84, new int [2] {21, 7},
									new int [2] {73, 74}, new int [2] {45, 46}),
	MakeAttributes(133, 133, 2051, 1140, 84, new int [2] {1, 37},
									new int [2] {53, 54}, new int [2] {23, 24}),
	MakeAttributes(133, 133, 2051, 1350, 84, new int [2] {19, 26},
									new int [2] {45, 46}, new int [2] {15, 16})},
	//	version 30
	new MicroQRSymbolAttributes[] {
	MakeAttributes(137, 137, 2185, 450, 84, new int [2] {5, 10},
									new int [2] {145, 146}, new int [2] {115, 116}),
	MakeAttributes(137, 137, 2185, 812, 84, new int [2] {19, 10},
									new int [2] {75, 76}, new int [2] {47, 48}),
	MakeAttributes(137, 137, 2185, 1200, 84, new int [2] {15, 25},
									new int [2] {54, 55}, new int [2] {24, 25}),
	MakeAttributes(137, 137, 2185, 1440, 84, new int [2] {23, 25},
									new int [2] {45, 46}, new int [2] {15, 16})},
	//	version 31
	new MicroQRSymbolAttributes[] {
	MakeAttributes(141, 141, 2323, 480, 84, new int [2] {13, 3},
									new int [2] {145, 146}, new int [2] {115, 116}),
	MakeAttributes(141, 141, 2323, 868, 84, new int [2] {2, 29},
									new int [2] {74, 75}, new int [2] {46, 47}),
	MakeAttributes(141, 141, 2323, 1290, 84, new int [2] {42, 1},
									new int [2] {54, 55}, new int [2] {24, 25}),
	MakeAttributes(141, 141, 2323, 1530, 84, new int [2] {23, 28},
									new int [2] {45, 46}, new int [2] {15, 16})},
	//	version 32
	new MicroQRSymbolAttributes[] {
	MakeAttributes(145, 145, 2465, 510, 70, new int [2] {17, 0},
									new int [2] {145, 0}, new int [2] {115, 0}),
	MakeAttributes(145, 145, 2465, 924, 84, new int [2] {10, 23},
									new int [2] {74, 75}, new int [2] {46, 47}),
	MakeAttributes(145, 145, 2465, 1350, 84, new int [2] {10, 35},
									new int [2] {54, 55}, new int [2] {24, 25}),
	MakeAttributes(145, 145, 2465, 1620, 84, new int [2] {19, 35},
									new int [2] {45, 46}, new int [2] {15, 16})},
	//	version 33
	new MicroQRSymbolAttributes[] {
	MakeAttributes(149, 149, 2611, 540, 84, new int [2] {17, 1},
									new int [2] {145, 146}, new int [2] {115, 116}),
	MakeAttributes(149, 149, 2611, 980, 84, new int [2] {14, 21},
									new int [2] {74, 75}, new int [2] {46, 47}),
	MakeAttributes(149, 149, 2611, 1440, 84, new int [2] {29, 19},
									new int [2] {54, 55}, new int [2] {24, 25}),
	MakeAttributes(149, 149, 2611, 1710, 84, new int [2] {11, 46},
									new int [2] {45, 46}, new int [2] {15, 16})},
	//	version 34
	new MicroQRSymbolAttributes[] {
	MakeAttributes(153, 153, 2761, 570, 84, new int [2] {13, 6},
									new int [2] {145, 146}, new int [2] {115, 116}),
	MakeAttributes(153, 153, 2761, 1036, 84, new int [2] {14, 23},
									new int [2] {74, 75}, new int [2] {46, 47}),
	MakeAttributes(153, 153, 2761, 1530, 84, new int [2] {44, 7},
									new int [2] {54, 55}, new int [2] {24, 25}),
	MakeAttributes(153, 153, 2761, 1800, 84, new int [2] {59, 1},
									new int [2] {46, 47}, new int [2] {16, 17})},
	//	version 35
	new MicroQRSymbolAttributes[] {
	MakeAttributes(157, 157, 2876, 570, 84, new int [2] {12, 7},
									new int [2] {151, 152}, new int [2] {121, 122}),
	MakeAttributes(157, 157, 2876, 1064, 84, new int [2] {12, 26},
									new int [2] {75, 76}, new int [2] {47, 48}),
	MakeAttributes(157, 157, 2876, 1590, 84, new int [2] {39, 14},
									new int [2] {54, 55}, new int [2] {24, 25}),
	MakeAttributes(157, 157, 2876, 1890, 84, new int [2] {22, 41},
									new int [2] {45, 46}, new int [2] {15, 16})},
	//	version 36
	new MicroQRSymbolAttributes[] {
	MakeAttributes(161, 161, 3034, 600, 84, new int [2] {6, 14},
									new int [2] {151, 152}, new int [2] {121, 122}),
	MakeAttributes(161, 161, 3034, 1120, 84, new int [2] {6, 34},
									new int [2] {75, 76}, new int [2] {47, 48}),
	MakeAttributes(161, 161, 3034, 1680, 84, new int [2] {46, 10},
									new int [2] {54, 55}, new int [2] {24, 25}),
	MakeAttributes(161, 161, 3034, 1980, 84, new int [2] {2, 64},
									new int [2] {45, 46}, new int [2] {15, 16})},
	//	version 37
	new MicroQRSymbolAttributes[] {
	MakeAttributes(165, 165, 3196, 630, 84, new int [2] {17, 4},
									new int [2] {152, 153}, new int [2] {122, 123}),
	MakeAttributes(165, 165, 3196, 1204, 84, new int [2] {29, 14},
									new int [2] {74, 75}, new int [2] {46, 47}),
	MakeAttributes(165, 165, 3196, 1770, 84, new int [2] {49, 10},
									new int [2] {54, 55}, new int [2] {24, 25}),
	MakeAttributes(165, 165, 3196, 2100, 84, new int [2] {24, 46},
									new int [2] {45, 46}, new int [2] {15, 16})},
	//	version 38
	new MicroQRSymbolAttributes[] {
	MakeAttributes(169, 169, 3362, 660, 84, new int [2] {4, 18},
									new int [2] {152, 153}, new int [2] {122, 123}),
	MakeAttributes(169, 169, 3362, 1260, 84, new int [2] {13, 32},
									new int [2] {74, 75}, new int [2] {46, 47}),
	MakeAttributes(169, 169, 3362, 1860, 84, new int [2] {48, 14},
									new int [2] {54, 55}, new int [2] {24, 25}),
	MakeAttributes(169, 169, 3362, 2220, 84, new int [2] {42, 32},
									new int [2] {45, 46}, new int [2] {15, 16})},
	//	version 39
	new MicroQRSymbolAttributes[] {
	MakeAttributes(173, 173, 3532, 720, 84, new int [2] {20, 4},
									new int [2] {147, 148}, new int [2] {117, 118}),
	MakeAttributes(173, 173, 3532, 1316, 84, new int [2] {40, 7},
									new int [2] {75, 76}, new int [2] {47, 48}),
	MakeAttributes(173, 173, 3532, 1950, 84, new int [2] {43, 22},
									new int [2] {54, 55}, new int [2] {24, 25}),
	MakeAttributes(173, 173, 3532, 2310, 84, new int [2] {10, 67},
									new int [2] {45, 46}, new int [2] {15, 16})},
	//	version 40
	new MicroQRSymbolAttributes[] {
	MakeAttributes(177, 177, 3706, 750, 84, new int [2] {19, 6},
									new int [2] {148, 149}, new int [2] {118, 119}),
	MakeAttributes(177, 177, 3706, 1372, 84, new int [2] {18, 31},
									new int [2] {75, 76}, new int [2] {47, 48}),
	MakeAttributes(177, 177, 3706, 2040, 84, new int [2] {34, 34},
									new int [2] {54, 55}, new int [2] {24, 25}),
	MakeAttributes(177, 177, 3706, 2430, 84, new int [2] {20, 61},
									new int [2] {45, 46}, new int [2] {15, 16})},
	//	version M1
	new MicroQRSymbolAttributes[] {
	MakeAttributes(11, 11, 5, 2, 70, new int [2] {1, 0},
									new int [2] {5, 0}, new int [2] {3, 0}),
	MakeAttributes(11, 11, 5, 2, 70, new int [2] {1, 0},
									new int [2] {5, 0}, new int [2] {3, 0}),
	MakeAttributes(11, 11, 5, 2, 70, new int [2] {1, 0},
									new int [2] {5, 0}, new int [2] {3, 0}),
	MakeAttributes(11, 11, 5, 2, 70, new int [2] {1, 0},
									new int [2] {5, 0}, new int [2] {3, 0})},
	//	version M2
	new MicroQRSymbolAttributes[] {
	MakeAttributes(13, 13, 10, 5, 70, new int [2] {1, 0},
									new int [2] {10, 0}, new int [2] {5, 0}),
	MakeAttributes(13, 13, 10, 6, 70, new int [2] {1, 0},
									new int [2] {10, 0}, new int [2] {4, 0}),
	MakeAttributes(13, 13, 10, 6, 70, new int [2] {1, 0},
									new int [2] {10, 0}, new int [2] {4, 0}),
	MakeAttributes(13, 13, 10, 6, 70, new int [2] {1, 0},
									new int [2] {10, 0}, new int [2] {4, 0})},
	//	version M3
	new MicroQRSymbolAttributes[] {
	MakeAttributes(15, 15, 17, 6, 70, new int [2] {1, 0},
									new int [2] {17, 0}, new int [2] {11, 0}),
	MakeAttributes(15, 15, 17, 8, 70, new int [2] {1, 0},
									new int [2] {17, 0}, new int [2] {9, 0}),
	MakeAttributes(15, 15, 17, 8, 70, new int [2] {1, 0},
									new int [2] {17, 0}, new int [2] {9, 0}),
	MakeAttributes(15, 15, 17, 8, 70, new int [2] {1, 0},
									new int [2] {17, 0}, new int [2] {9, 0})},
	//	version M4
	new MicroQRSymbolAttributes[] {
	MakeAttributes(17, 17, 24, 8, 70, new int [2] {1, 0},
									new int [2] {24, 0}, new int [2] {16, 0}),
	MakeAttributes(17, 17, 24, 10, 70, new int [2] {1, 0},
									new int [2] {24, 0}, new int [2] {14, 0}),
	MakeAttributes(17, 17, 24, 14, 70, new int [2] {1, 0},
									new int [2] {24, 0}, new int [2] {10, 0}),
	MakeAttributes(17, 17, 24, 14, 70, new int [2] {1, 0},
									new int [2] {24, 0}, new int [2] {10, 0})}};

            }

            /// <summary>
            /// Packs one table row into a new MicroQRSymbolAttributes and checks nothing. In the
            /// table rows the numbers agree as follows: total codewords equals the sum over both
            /// groups of block count times total codewords per block, and RS codewords equals the
            /// sum of block count times (total minus data per block). Version 5, row 3 gives 2×33 +
            /// 2×34 = 134 total and 2×(33−15) + 2×(34−16) = 36 + 36 = 72 RS. Version 3, row 3 gives
            /// 2×35 = 70 total and 2×(35−17) = 36 RS. A changed row must keep both sums consistent
            /// by hand.
            /// </summary>
            private static MicroQRSymbolAttributes MakeAttributes(int width, int height, int totalCodewords,
                int rsCodewords, int multiPartBlock, int[] numRSBlocks,
                int[] rsTotalCodewordsPerBlock, int[] rsDataCodewordsPerBlock)
            {
                // A new object is created for every call. No two table rows share one
                // MicroQRSymbolAttributes instance, not even the identical rows repeated in the M1
                // to M4 entries.
                MicroQRSymbolAttributes attributes = new MicroQRSymbolAttributes();
                // All three arrays are two elements long in every table row. Index 0 describes the
                // first block group and index 1 the second. When the second group count is 0, as
                // in version 1's {1, 0}, the second slots of the per-block arrays hold 0 as well.
                // The caller writes a new array literal in every call, so no two rows receive the
                // same array instance.
                attributes.NumRSBlocks = numRSBlocks;
                attributes.RSTotalCodewordsPerBlock = rsTotalCodewordsPerBlock;
                attributes.RSDataCodewordsPerBlock = rsDataCodewordsPerBlock;
                // Width and height are equal in every row. For the numbered versions they grow by
                // 4 per version from 21: version v has 21 + 4×(v − 1) modules, so version 40 has
                // 21 + 156 = 177. The M1 to M4 entries grow by 2 from 11 to 17.
                attributes.Width = width;
                attributes.Height = height;
                // Total codewords minus RS codewords gives the data capacity of a row. Version 1,
                // row 1: 26 − 7 = 19, which equals its single block's data count. M1: 5 − 2 = 3,
                // which also matches its data-per-block value.
                attributes.TotalCodewords = totalCodewords;
                attributes.RSCodewords = rsCodewords;
                // In the table rows, 84 appears only where the second block group count is
                // nonzero, and 70 only where it is 0. Version 21 shows both: its second row {17,
                // 0} has 70 and its third row {17, 6} has 84. The int argument is explicitly
                // narrowed to sbyte. In the default unchecked context, a value outside −128 to 127
                // would wrap instead of raising an error, whereas 70 and 84 fit unchanged.
                attributes.MultiPartBlock = (sbyte)multiPartBlock;
                // The filled object goes back to the array initializer. The initializer stores it
                // at the position of the call within its entry, so the order of the calls in the
                // table sets each row's second index.
                return attributes;
            }
        }
    }
