/*
 * Fills the static lookup tables of CQR once, in the static constructor, which the runtime runs
 * before the first instance is created or any static member is touched. The tables are a pair of
 * inverse power and logarithm tables over the 256-element field built from x^8 + x^4 + x^3 + x^2 +
 * 1, fixed coefficient arrays whose lengths run from 7 to 68, 32 fixed 15-character bit strings,
 * 34 fixed integers, and a 40-row jagged table of coordinates. Nothing here reads input or
 * instance state, so every CQR object shares the same arrays. The arrays are mutable static
 * fields, so a write to any element changes it for every user of the class.
 */
using System;
using System.Text;

namespace ZentaRix.SmartCodeDeveloper
{
	/// <summary>
	/// Summary description for CQR.
	/// </summary>
	public partial class CQR:CBarcode
	{
		//*********** Constructor ***********
		static CQR()
		{
			//Encoding modes
			m_KANJI = 3;
			// The four mode codes are the distinct integers 0 through 3. None of these assignments
			// reads another, so their order here has no effect.
			m_BYTE = 2;
			m_ALPHA = 1;
			m_NUMERIC = 0;

			//Generator Polynomial

			//Galois field for primitive polynomial of x^8 + x^4 + x^3 + x^2 +1;
			QRgfi = new short[256];
			// Power table: QRgfi[i] is the field element 2 raised to the power i. It starts at 1
			// and doubles at each step. When doubling gives 256 or more, the result is reduced by
			// XOR with 285, the bit form 100011101 of the polynomial above. Example: QRgfi[7] is
			// 128, doubled to 256, and 256 XOR 285 gives 29, which is QRgfi[8].
			QRgfi[0] = 1;QRgfi[1] = 2;QRgfi[2] = 4;QRgfi[3] = 8;
			QRgfi[4] = 16;QRgfi[5] = 32;QRgfi[6] = 64;QRgfi[7] = 128;
			QRgfi[8] = 29;QRgfi[9] = 58;QRgfi[10] = 116;QRgfi[11] = 232;
			// A second reduction as a worked check: QRgfi[11] is 232, doubled to 464 (binary
			// 111010000), and XOR with 285 (100011101) gives 205 (011001101), stored at QRgfi[12].
			// Between reductions each entry is simply twice the one before, as 29, 58, 116, 232
			// show.
			QRgfi[12] = 205;QRgfi[13] = 135;QRgfi[14] = 19;QRgfi[15] = 38;
			QRgfi[16] = 76;QRgfi[17] = 152;QRgfi[18] = 45;QRgfi[19] = 90;
			QRgfi[20] = 180;QRgfi[21] = 117;QRgfi[22] = 234;QRgfi[23] = 201;
			// QRgfi[25] is 3, so 3 is the 25th power of 2 in this field. The logarithm table below
			// holds 25 at index 3 for the same reason.
			QRgfi[24] = 143;QRgfi[25] = 3;QRgfi[26] = 6;QRgfi[27] = 12;
			QRgfi[28] = 24;QRgfi[29] = 48;QRgfi[30] = 96;QRgfi[31] = 192;
			QRgfi[32] = 157;QRgfi[33] = 39;QRgfi[34] = 78;QRgfi[35] = 156;
			QRgfi[36] = 37;QRgfi[37] = 74;QRgfi[38] = 148;QRgfi[39] = 53;
			QRgfi[40] = 106;QRgfi[41] = 212;QRgfi[42] = 181;QRgfi[43] = 119;
			QRgfi[44] = 238;QRgfi[45] = 193;QRgfi[46] = 159;QRgfi[47] = 35;
			QRgfi[48] = 70;QRgfi[49] = 140;QRgfi[50] = 5;QRgfi[51] = 10;
			QRgfi[52] = 20;QRgfi[53] = 40;QRgfi[54] = 80;QRgfi[55] = 160;
			QRgfi[56] = 93;QRgfi[57] = 186;QRgfi[58] = 105;QRgfi[59] = 210;
			QRgfi[60] = 185;QRgfi[61] = 111;QRgfi[62] = 222;QRgfi[63] = 161;
			QRgfi[64] = 95;QRgfi[65] = 190;QRgfi[66] = 97;QRgfi[67] = 194;
			QRgfi[68] = 153;QRgfi[69] = 47;QRgfi[70] = 94;QRgfi[71] = 188;
			QRgfi[72] = 101;QRgfi[73] = 202;QRgfi[74] = 137;QRgfi[75] = 15;
			QRgfi[76] = 30;QRgfi[77] = 60;QRgfi[78] = 120;QRgfi[79] = 240;
			QRgfi[80] = 253;QRgfi[81] = 231;QRgfi[82] = 211;QRgfi[83] = 187;
			QRgfi[84] = 107;QRgfi[85] = 214;QRgfi[86] = 177;QRgfi[87] = 127;
			QRgfi[88] = 254;QRgfi[89] = 225;QRgfi[90] = 223;QRgfi[91] = 163;
			QRgfi[92] = 91;QRgfi[93] = 182;QRgfi[94] = 113;QRgfi[95] = 226;
			QRgfi[96] = 217;QRgfi[97] = 175;QRgfi[98] = 67;QRgfi[99] = 134;
			QRgfi[100] = 17;QRgfi[101] = 34;QRgfi[102] = 68;QRgfi[103] = 136;
			QRgfi[104] = 13;QRgfi[105] = 26;QRgfi[106] = 52;QRgfi[107] = 104;
			QRgfi[108] = 208;QRgfi[109] = 189;QRgfi[110] = 103;QRgfi[111] = 206;
			QRgfi[112] = 129;QRgfi[113] = 31;QRgfi[114] = 62;QRgfi[115] = 124;
			QRgfi[116] = 248;QRgfi[117] = 237;QRgfi[118] = 199;QRgfi[119] = 147;
			QRgfi[120] = 59;QRgfi[121] = 118;QRgfi[122] = 236;QRgfi[123] = 197;
			QRgfi[124] = 151;QRgfi[125] = 51;QRgfi[126] = 102;QRgfi[127] = 204;
			QRgfi[128] = 133;QRgfi[129] = 23;QRgfi[130] = 46;QRgfi[131] = 92;
			QRgfi[132] = 184;QRgfi[133] = 109;QRgfi[134] = 218;QRgfi[135] = 169;
			QRgfi[136] = 79;QRgfi[137] = 158;QRgfi[138] = 33;QRgfi[139] = 66;
			QRgfi[140] = 132;QRgfi[141] = 21;QRgfi[142] = 42;QRgfi[143] = 84;
			QRgfi[144] = 168;QRgfi[145] = 77;QRgfi[146] = 154;QRgfi[147] = 41;
			QRgfi[148] = 82;QRgfi[149] = 164;QRgfi[150] = 85;QRgfi[151] = 170;
			QRgfi[152] = 73;QRgfi[153] = 146;QRgfi[154] = 57;QRgfi[155] = 114;
			QRgfi[156] = 228;QRgfi[157] = 213;QRgfi[158] = 183;QRgfi[159] = 115;
			QRgfi[160] = 230;QRgfi[161] = 209;QRgfi[162] = 191;QRgfi[163] = 99;
			QRgfi[164] = 198;QRgfi[165] = 145;QRgfi[166] = 63;QRgfi[167] = 126;
			QRgfi[168] = 252;QRgfi[169] = 229;QRgfi[170] = 215;QRgfi[171] = 179;
			QRgfi[172] = 123;QRgfi[173] = 246;QRgfi[174] = 241;QRgfi[175] = 255;
			QRgfi[176] = 227;QRgfi[177] = 219;QRgfi[178] = 171;QRgfi[179] = 75;
			QRgfi[180] = 150;QRgfi[181] = 49;QRgfi[182] = 98;QRgfi[183] = 196;
			QRgfi[184] = 149;QRgfi[185] = 55;QRgfi[186] = 110;QRgfi[187] = 220;
			QRgfi[188] = 165;QRgfi[189] = 87;QRgfi[190] = 174;QRgfi[191] = 65;
			QRgfi[192] = 130;QRgfi[193] = 25;QRgfi[194] = 50;QRgfi[195] = 100;
			QRgfi[196] = 200;QRgfi[197] = 141;QRgfi[198] = 7;QRgfi[199] = 14;
			QRgfi[200] = 28;QRgfi[201] = 56;QRgfi[202] = 112;QRgfi[203] = 224;
			QRgfi[204] = 221;QRgfi[205] = 167;QRgfi[206] = 83;QRgfi[207] = 166;
			QRgfi[208] = 81;QRgfi[209] = 162;QRgfi[210] = 89;QRgfi[211] = 178;
			QRgfi[212] = 121;QRgfi[213] = 242;QRgfi[214] = 249;QRgfi[215] = 239;
			QRgfi[216] = 195;QRgfi[217] = 155;QRgfi[218] = 43;QRgfi[219] = 86;
			QRgfi[220] = 172;QRgfi[221] = 69;QRgfi[222] = 138;QRgfi[223] = 9;
			QRgfi[224] = 18;QRgfi[225] = 36;QRgfi[226] = 72;QRgfi[227] = 144;
			QRgfi[228] = 61;QRgfi[229] = 122;QRgfi[230] = 244;QRgfi[231] = 245;
			QRgfi[232] = 247;QRgfi[233] = 243;QRgfi[234] = 251;QRgfi[235] = 235;
			QRgfi[236] = 203;QRgfi[237] = 139;QRgfi[238] = 11;QRgfi[239] = 22;
			QRgfi[240] = 44;QRgfi[241] = 88;QRgfi[242] = 176;QRgfi[243] = 125;
			QRgfi[244] = 250;QRgfi[245] = 233;QRgfi[246] = 207;QRgfi[247] = 131;
			QRgfi[248] = 27;QRgfi[249] = 54;QRgfi[250] = 108;QRgfi[251] = 216;
			// The powers repeat with period 255, so QRgfi[255] returns to 1, the same as QRgfi[0].
			// That extra slot makes an exponent of exactly 255 a valid index. Any index of 256 or
			// more is outside the array, though, and a sum of two logarithms can reach 254 + 254 =
			// 508, so such a sum has to be reduced modulo 255 before it is used here.
			QRgfi[252] = 173;QRgfi[253] = 71;QRgfi[254] = 142;QRgfi[255] = 1;

			//Reverse Galois field
			QRgflog = new short[256];
			// Logarithm table, paired with QRgfi as its inverse: QRgfi[8] is 29 and QRgflog[29] is
			// 8, and QRgfi[25] is 3 and QRgflog[3] is 25. Index 0 has no logarithm, since no power
			// of 2 is zero. It holds 0, the same value as QRgflog[1], so this table alone cannot
			// tell a zero operand from 1, and zero has to be handled before the lookup.
			QRgflog[0] = 0;QRgflog[1] = 0;QRgflog[2] = 1;QRgflog[3] = 25;
			QRgflog[4] = 2;QRgflog[5] = 50;QRgflog[6] = 26;QRgflog[7] = 198;
			QRgflog[8] = 3;QRgflog[9] = 223;QRgflog[10] = 51;QRgflog[11] = 238;
			QRgflog[12] = 27;QRgflog[13] = 104;QRgflog[14] = 199;QRgflog[15] = 75;
			QRgflog[16] = 4;QRgflog[17] = 100;QRgflog[18] = 224;QRgflog[19] = 14;
			QRgflog[20] = 52;QRgflog[21] = 141;QRgflog[22] = 239;QRgflog[23] = 129;
			QRgflog[24] = 28;QRgflog[25] = 193;QRgflog[26] = 105;QRgflog[27] = 248;
			QRgflog[28] = 200;QRgflog[29] = 8;QRgflog[30] = 76;QRgflog[31] = 113;
			// With both tables, a product of two nonzero elements a and b is QRgfi[(QRgflog[a] +
			// QRgflog[b]) % 255]. For 2·3 that is QRgfi[(1 + 25) % 255] = QRgfi[26] = 6, the same
			// as plain multiplication, because no reduction was needed.
			QRgflog[32] = 5;QRgflog[33] = 138;QRgflog[34] = 101;QRgflog[35] = 47;
			QRgflog[36] = 225;QRgflog[37] = 36;QRgflog[38] = 15;QRgflog[39] = 33;
			QRgflog[40] = 53;QRgflog[41] = 147;QRgflog[42] = 142;QRgflog[43] = 218;
			QRgflog[44] = 240;QRgflog[45] = 18;QRgflog[46] = 130;QRgflog[47] = 69;
			QRgflog[48] = 29;QRgflog[49] = 181;QRgflog[50] = 194;QRgflog[51] = 125;
			QRgflog[52] = 106;QRgflog[53] = 39;QRgflog[54] = 249;QRgflog[55] = 185;
			QRgflog[56] = 201;QRgflog[57] = 154;QRgflog[58] = 9;QRgflog[59] = 120;
			QRgflog[60] = 77;QRgflog[61] = 228;QRgflog[62] = 114;QRgflog[63] = 166;
			QRgflog[64] = 6;QRgflog[65] = 191;QRgflog[66] = 139;QRgflog[67] = 98;
			QRgflog[68] = 102;QRgflog[69] = 221;QRgflog[70] = 48;QRgflog[71] = 253;
			QRgflog[72] = 226;QRgflog[73] = 152;QRgflog[74] = 37;QRgflog[75] = 179;
			QRgflog[76] = 16;QRgflog[77] = 145;QRgflog[78] = 34;QRgflog[79] = 136;
			QRgflog[80] = 54;QRgflog[81] = 208;QRgflog[82] = 148;QRgflog[83] = 206;
			QRgflog[84] = 143;QRgflog[85] = 150;QRgflog[86] = 219;QRgflog[87] = 189;
			QRgflog[88] = 241;QRgflog[89] = 210;QRgflog[90] = 19;QRgflog[91] = 92;
			QRgflog[92] = 131;QRgflog[93] = 56;QRgflog[94] = 70;QRgflog[95] = 64;
			QRgflog[96] = 30;QRgflog[97] = 66;QRgflog[98] = 182;QRgflog[99] = 163;
			QRgflog[100] = 195;QRgflog[101] = 72;QRgflog[102] = 126;QRgflog[103] = 110;
			QRgflog[104] = 107;QRgflog[105] = 58;QRgflog[106] = 40;QRgflog[107] = 84;
			QRgflog[108] = 250;QRgflog[109] = 133;QRgflog[110] = 186;QRgflog[111] = 61;
			QRgflog[112] = 202;QRgflog[113] = 94;QRgflog[114] = 155;QRgflog[115] = 159;
			QRgflog[116] = 10;QRgflog[117] = 21;QRgflog[118] = 121;QRgflog[119] = 43;
			QRgflog[120] = 78;QRgflog[121] = 212;QRgflog[122] = 229;QRgflog[123] = 172;
			QRgflog[124] = 115;QRgflog[125] = 243;QRgflog[126] = 167;QRgflog[127] = 87;
			// QRgflog[128] is 7, matching QRgfi[7] = 128. This gives a product that does wrap:
			// 128·2 is QRgfi[(7 + 1) % 255] = QRgfi[8] = 29, which agrees with the XOR reduction
			// traced in the power table.
			QRgflog[128] = 7;QRgflog[129] = 112;QRgflog[130] = 192;QRgflog[131] = 247;
			QRgflog[132] = 140;QRgflog[133] = 128;QRgflog[134] = 99;QRgflog[135] = 13;
			QRgflog[136] = 103;QRgflog[137] = 74;QRgflog[138] = 222;QRgflog[139] = 237;
			QRgflog[140] = 49;QRgflog[141] = 197;QRgflog[142] = 254;QRgflog[143] = 24;
			QRgflog[144] = 227;QRgflog[145] = 165;QRgflog[146] = 153;QRgflog[147] = 119;
			QRgflog[148] = 38;QRgflog[149] = 184;QRgflog[150] = 180;QRgflog[151] = 124;
			QRgflog[152] = 17;QRgflog[153] = 68;QRgflog[154] = 146;QRgflog[155] = 217;
			QRgflog[156] = 35;QRgflog[157] = 32;QRgflog[158] = 137;QRgflog[159] = 46;
			QRgflog[160] = 55;QRgflog[161] = 63;QRgflog[162] = 209;QRgflog[163] = 91;
			QRgflog[164] = 149;QRgflog[165] = 188;QRgflog[166] = 207;QRgflog[167] = 205;
			QRgflog[168] = 144;QRgflog[169] = 135;QRgflog[170] = 151;QRgflog[171] = 178;
			QRgflog[172] = 220;QRgflog[173] = 252;QRgflog[174] = 190;QRgflog[175] = 97;
			QRgflog[176] = 242;QRgflog[177] = 86;QRgflog[178] = 211;QRgflog[179] = 171;
			QRgflog[180] = 20;QRgflog[181] = 42;QRgflog[182] = 93;QRgflog[183] = 158;
			QRgflog[184] = 132;QRgflog[185] = 60;QRgflog[186] = 57;QRgflog[187] = 83;
			QRgflog[188] = 71;QRgflog[189] = 109;QRgflog[190] = 65;QRgflog[191] = 162;
			QRgflog[192] = 31;QRgflog[193] = 45;QRgflog[194] = 67;QRgflog[195] = 216;
			QRgflog[196] = 183;QRgflog[197] = 123;QRgflog[198] = 164;QRgflog[199] = 118;
			QRgflog[200] = 196;QRgflog[201] = 23;QRgflog[202] = 73;QRgflog[203] = 236;
			QRgflog[204] = 127;QRgflog[205] = 12;QRgflog[206] = 111;QRgflog[207] = 246;
			QRgflog[208] = 108;QRgflog[209] = 161;QRgflog[210] = 59;QRgflog[211] = 82;
			QRgflog[212] = 41;QRgflog[213] = 157;QRgflog[214] = 85;QRgflog[215] = 170;
			QRgflog[216] = 251;QRgflog[217] = 96;QRgflog[218] = 134;QRgflog[219] = 177;
			QRgflog[220] = 187;QRgflog[221] = 204;QRgflog[222] = 62;QRgflog[223] = 90;
			QRgflog[224] = 203;QRgflog[225] = 89;QRgflog[226] = 95;QRgflog[227] = 176;
			QRgflog[228] = 156;QRgflog[229] = 169;QRgflog[230] = 160;QRgflog[231] = 81;
			QRgflog[232] = 11;QRgflog[233] = 245;QRgflog[234] = 22;QRgflog[235] = 235;
			QRgflog[236] = 122;QRgflog[237] = 117;QRgflog[238] = 44;QRgflog[239] = 215;
			QRgflog[240] = 79;QRgflog[241] = 174;QRgflog[242] = 213;QRgflog[243] = 233;
			QRgflog[244] = 230;QRgflog[245] = 231;QRgflog[246] = 173;QRgflog[247] = 232;
			QRgflog[248] = 116;QRgflog[249] = 214;QRgflog[250] = 244;QRgflog[251] = 234;
			// QRgflog[255] is 175 because QRgfi[175] is 255. The logarithms stored run from 0 to
			// 254, with 254 at index 142, since QRgfi[254] is 142.
			QRgflog[252] = 168;QRgflog[253] = 80;QRgflog[254] = 88;QRgflog[255] = 175;


			//Coefficient array
			QRp7 = new int[7];
			// Fixed coefficient arrays, one field per length. The number in each name equals that
			// array's length, so QRp7 holds 7 entries and QRp68 holds 68. Every entry lies within
			// 0 to 255, so each is a valid index into QRgflog and a valid operand for the field
			// arithmetic built from the two tables above.
			QRp7[0] = 127;QRp7[1] = 122;QRp7[2] = 154;QRp7[3] = 164;
			QRp7[4] = 11;QRp7[5] = 68;QRp7[6] = 117;

			// Like QRp7, each array is created with exactly as many slots as its name says, and
			// every slot from 0 to length minus 1 is then assigned, so no element keeps the
			// default value 0.
			QRp10 = new int[10];
			QRp10[0] = 216;QRp10[1] = 194;QRp10[2] = 159;QRp10[3] = 111;
			QRp10[4] = 199;QRp10[5] = 94;QRp10[6] = 95;QRp10[7] = 113;
			QRp10[8] = 157;QRp10[9] = 193;

			// Values can repeat within one array: 17 sits at both index 3 and index 5 of QRp13. A
			// search for an entry by its value can therefore match more than one position.
			QRp13 = new int[13];
			QRp13[0] = 137;QRp13[1] = 73;QRp13[2] = 227;QRp13[3] = 17;
			QRp13[4] = 177;QRp13[5] = 17;QRp13[6] = 52;QRp13[7] = 13;
			QRp13[8] = 46;QRp13[9] = 43;QRp13[10] = 83;QRp13[11] = 132;QRp13[12] = 120;

			QRp15 = new int[15];
			QRp15[0] = 29;QRp15[1] = 196;QRp15[2] = 111;QRp15[3] = 163;
			QRp15[4] = 112;QRp15[5] = 74;QRp15[6] = 10;QRp15[7] = 105;
			QRp15[8] = 105;QRp15[9] = 139;QRp15[10] = 132;QRp15[11] = 151;
			QRp15[12] = 32;QRp15[13] = 134;QRp15[14] = 26;

			// QRp16 starts and ends with the same value, 59. Its position, not its value,
			// identifies each coefficient.
			QRp16 = new int[16];
			QRp16[0] = 59;QRp16[1] = 13;QRp16[2] = 104;QRp16[3] = 189;
			QRp16[4] = 68;QRp16[5] = 209;QRp16[6] = 30;QRp16[7] = 8;
			QRp16[8] = 163;QRp16[9] = 65;QRp16[10] = 41;QRp16[11] = 229;
			QRp16[12] = 98;QRp16[13] = 50;QRp16[14] = 36;QRp16[15] = 59;

			QRp17 = new int[17];
			QRp17[0] = 119;QRp17[1] = 66;QRp17[2] = 83;QRp17[3] = 120;
			QRp17[4] = 119;QRp17[5] = 22;QRp17[6] = 197;QRp17[7] = 83;
			QRp17[8] = 249;QRp17[9] = 41;QRp17[10] = 143;QRp17[11] = 134;
			QRp17[12] = 85;QRp17[13] = 53;QRp17[14] = 125;QRp17[15] = 99;QRp17[16] = 79;

			QRp18 = new int[18];
			QRp18[0] = 239;QRp18[1] = 251;QRp18[2] = 183;QRp18[3] = 113;
			QRp18[4] = 149;QRp18[5] = 175;QRp18[6] = 199;QRp18[7] = 215;
			QRp18[8] = 240;QRp18[9] = 220;QRp18[10] = 73;QRp18[11] = 82;
			QRp18[12] = 173;QRp18[13] = 75;QRp18[14] = 32;QRp18[15] = 67;
			QRp18[16] = 217;QRp18[17] = 146;

			// QRp20 holds 121 at two neighbouring indexes, 16 and 17. The same rules hold as for
			// the shorter arrays: 20 slots, all assigned, all within 0 to 255.
			QRp20 = new int[20];
			QRp20[0] = 152;QRp20[1] = 185;QRp20[2] = 240;QRp20[3] = 5;
			QRp20[4] = 111;QRp20[5] = 99;QRp20[6] = 6;QRp20[7] = 220;
			QRp20[8] = 112;QRp20[9] = 150;QRp20[10] = 69;QRp20[11] = 36;
			QRp20[12] = 187;QRp20[13] = 22;QRp20[14] = 228;QRp20[15] = 198;
			QRp20[16] = 121;QRp20[17] = 121;QRp20[18] = 165;QRp20[19] = 174;

			QRp22 = new int[22];
			QRp22[0] = 89;QRp22[1] = 179;QRp22[2] = 131;QRp22[3] = 176;
			QRp22[4] = 182;QRp22[5] = 244;QRp22[6] = 19;QRp22[7] = 189;
			QRp22[8] = 69;QRp22[9] = 40;QRp22[10] = 28;QRp22[11] = 137;
			QRp22[12] = 29;QRp22[13] = 123;QRp22[14] = 67;QRp22[15] = 253;
			QRp22[16] = 86;QRp22[17] = 218;QRp22[18] = 230;QRp22[19] = 26;
			QRp22[20] = 145;QRp22[21] = 245;

			QRp24 = new int[24];
			QRp24[0] = 122;QRp24[1] = 118;QRp24[2] = 169;QRp24[3] = 70;
			QRp24[4] = 178;QRp24[5] = 237;QRp24[6] = 216;QRp24[7] = 102;
			QRp24[8] = 115;QRp24[9] = 150;QRp24[10] = 229;QRp24[11] = 73;
			QRp24[12] = 130;QRp24[13] = 72;QRp24[14] = 61;QRp24[15] = 43;
			QRp24[16] = 206;QRp24[17] = 1;QRp24[18] = 237;QRp24[19] = 247;
			QRp24[20] = 127;QRp24[21] = 217;QRp24[22] = 144;QRp24[23] = 117;

			QRp26 = new int[26];
			QRp26[0] = 246;QRp26[1] = 51;QRp26[2] = 183;QRp26[3] = 4;
			QRp26[4] = 136;QRp26[5] = 98;QRp26[6] = 199;QRp26[7] = 152;
			QRp26[8] = 77;QRp26[9] = 56;QRp26[10] = 206;QRp26[11] = 24;
			QRp26[12] = 145;QRp26[13] = 40;QRp26[14] = 209;QRp26[15] = 117;
			QRp26[16] = 233;QRp26[17] = 42;QRp26[18] = 135;QRp26[19] = 68;
			QRp26[20] = 70;QRp26[21] = 144;QRp26[22] = 146;QRp26[23] = 77;
			QRp26[24] = 43;QRp26[25] = 94;

			QRp28 = new int[28];
			QRp28[0] = 252;QRp28[1] = 9;QRp28[2] = 28;QRp28[3] = 13;
			QRp28[4] = 18;QRp28[5] = 251;QRp28[6] = 208;QRp28[7] = 150;
			QRp28[8] = 103;QRp28[9] = 174;QRp28[10] = 100;QRp28[11] = 41;
			QRp28[12] = 167;QRp28[13] = 12;QRp28[14] = 247;QRp28[15] = 56;
			QRp28[16] = 117;QRp28[17] = 119;QRp28[18] = 233;QRp28[19] = 127;
			QRp28[20] = 181;QRp28[21] = 100;QRp28[22] = 121;QRp28[23] = 147;
			QRp28[24] = 176;QRp28[25] = 74;QRp28[26] = 58;QRp28[27] = 197;

			QRp30 = new int[30];
			QRp30[0] = 212;QRp30[1] = 246;QRp30[2] = 77;QRp30[3] = 73;
			QRp30[4] = 195;QRp30[5] = 192;QRp30[6] = 75;QRp30[7] = 98;
			QRp30[8] = 5;QRp30[9] = 70;QRp30[10] = 103;QRp30[11] = 177;
			QRp30[12] = 22;QRp30[13] = 217;QRp30[14] = 138;QRp30[15] = 51;
			QRp30[16] = 181;QRp30[17] = 246;QRp30[18] = 72;QRp30[19] = 25;
			QRp30[20] = 18;QRp30[21] = 46;QRp30[22] = 228;QRp30[23] = 74;
			QRp30[24] = 216;QRp30[25] = 195;QRp30[26] = 11;QRp30[27] = 106;
			QRp30[28] = 130;QRp30[29] = 150;

			QRp32 = new int[32];
			QRp32[0] = 116;QRp32[1] = 64;QRp32[2] = 52;QRp32[3] = 174;QRp32[4] = 54;
			QRp32[5] = 126;QRp32[6] = 16;QRp32[7] = 194;QRp32[8] = 162;QRp32[9] = 33;
			QRp32[10] = 33;QRp32[11] = 157;QRp32[12] = 176;QRp32[13] = 197;
			QRp32[14] = 225;QRp32[15] = 12;QRp32[16] = 59;QRp32[17] = 55;QRp32[18] = 253;
			QRp32[19] = 228;QRp32[20] = 148;QRp32[21] = 47;QRp32[22] = 179;
			QRp32[23] = 185;QRp32[24] = 24;QRp32[25] = 138;QRp32[26] = 253;
			QRp32[27] = 20;QRp32[28] = 142;QRp32[29] = 55;QRp32[30] = 172;QRp32[31] = 88;

			QRp34 = new int[34];
			QRp34[0] = 206;QRp34[1] = 60;QRp34[2] = 154;QRp34[3] = 113;QRp34[4] = 6;
			QRp34[5] = 117;QRp34[6] = 208;QRp34[7] = 90;QRp34[8] = 26;QRp34[9] = 113;
			QRp34[10] = 31;QRp34[11] = 25;QRp34[12] = 177;QRp34[13] = 132;
			QRp34[14] = 99;QRp34[15] = 51;QRp34[16] = 105;QRp34[17] = 183;
			QRp34[18] = 122;QRp34[19] = 22;QRp34[20] = 43;QRp34[21] = 136;QRp34[22] = 93;
			QRp34[23] = 94;QRp34[24] = 62;QRp34[25] = 111;QRp34[26] = 196;
			QRp34[27] = 23;QRp34[28] = 126;QRp34[29] = 135;QRp34[30] = 67;
			QRp34[31] = 222;QRp34[32] = 23;QRp34[33] = 10;

			QRp36 = new int[36];
			QRp36[0] = 28;QRp36[1] = 196;QRp36[2] = 67;QRp36[3] = 76;QRp36[4] = 123;
			QRp36[5] = 192;QRp36[6] = 207;QRp36[7] = 251;QRp36[8] = 185;QRp36[9] = 73;
			QRp36[10] = 124;QRp36[11] = 1;QRp36[12] = 126;QRp36[13] = 73;QRp36[14] = 31;
			QRp36[15] = 27;QRp36[16] = 11;QRp36[17] = 104;QRp36[18] = 45;
			QRp36[19] = 161;QRp36[20] = 43;QRp36[21] = 74;QRp36[22] = 127;
			QRp36[23] = 89;QRp36[24] = 26;QRp36[25] = 219;QRp36[26] = 59;QRp36[27] = 137;
			QRp36[28] = 118;QRp36[29] = 200;QRp36[30] = 237;QRp36[31] = 216;
			QRp36[32] = 31;QRp36[33] = 243;QRp36[34] = 96;QRp36[35] = 59;

			// From QRp40 on, the lengths rise by 2 each time up to 68. A lookup by required length
			// finds an array only for the lengths declared in this constructor.
			QRp40 = new int[40];
			QRp40[0] = 210;QRp40[1] = 248;QRp40[2] = 240;QRp40[3] = 209;
			QRp40[4] = 173;QRp40[5] = 67;QRp40[6] = 133;QRp40[7] = 167;
			QRp40[8] = 133;QRp40[9] = 209;QRp40[10] = 131;QRp40[11] = 186;
			QRp40[12] = 99;QRp40[13] = 93;QRp40[14] = 235;QRp40[15] = 52;
			QRp40[16] = 40;QRp40[17] = 6;QRp40[18] = 220;QRp40[19] = 241;
			QRp40[20] = 72;QRp40[21] = 13;QRp40[22] = 215;QRp40[23] = 128;
			QRp40[24] = 255;QRp40[25] = 156;QRp40[26] = 49;QRp40[27] = 62;
			QRp40[28] = 254;QRp40[29] = 212;QRp40[30] = 35;QRp40[31] = 99;
			QRp40[32] = 51;QRp40[33] = 218;QRp40[34] = 101;QRp40[35] = 180;
			QRp40[36] = 247;QRp40[37] = 40;QRp40[38] = 156;QRp40[39] = 38;

			QRp42 = new int[42];
			QRp42[0] = 108;QRp42[1] = 136;QRp42[2] = 69;QRp42[3] = 244;
			QRp42[4] = 3;QRp42[5] = 45;QRp42[6] = 158;QRp42[7] = 245;
			QRp42[8] = 1;QRp42[9] = 8;QRp42[10] = 105;QRp42[11] = 176;
			QRp42[12] = 69;QRp42[13] = 65;QRp42[14] = 103;QRp42[15] = 107;
			QRp42[16] = 244;QRp42[17] = 29;QRp42[18] = 165;QRp42[19] = 52;
			QRp42[20] = 217;QRp42[21] = 41;QRp42[22] = 38;QRp42[23] = 92;
			QRp42[24] = 66;QRp42[25] = 78;QRp42[26] = 34;QRp42[27] = 9;
			QRp42[28] = 53;QRp42[29] = 34;QRp42[30] = 242;QRp42[31] = 14;
			QRp42[32] = 139;QRp42[33] = 142;QRp42[34] = 56;QRp42[35] = 197;
			QRp42[36] = 179;QRp42[37] = 191;QRp42[38] = 50;QRp42[39] = 237;
			QRp42[40] = 5;QRp42[41] = 217;

			QRp44 = new int[44];
			QRp44[0] = 174;QRp44[1] = 128;QRp44[2] = 111;QRp44[3] = 118;
			QRp44[4] = 188;QRp44[5] = 207;QRp44[6] = 47;QRp44[7] = 160;
			QRp44[8] = 252;QRp44[9] = 165;QRp44[10] = 225;QRp44[11] = 125;
			QRp44[12] = 65;QRp44[13] = 3;QRp44[14] = 101;QRp44[15] = 197;
			QRp44[16] = 58;QRp44[17] = 77;QRp44[18] = 19;QRp44[19] = 131;
			QRp44[20] = 2;QRp44[21] = 11;QRp44[22] = 238;QRp44[23] = 120;
			QRp44[24] = 84;QRp44[25] = 222;QRp44[26] = 18;QRp44[27] = 102;
			QRp44[28] = 199;QRp44[29] = 62;QRp44[30] = 153;QRp44[31] = 99;
			QRp44[32] = 20;QRp44[33] = 50;QRp44[34] = 155;QRp44[35] = 41;
			QRp44[36] = 221;QRp44[37] = 229;QRp44[38] = 74;QRp44[39] = 46;
			QRp44[40] = 31;QRp44[41] = 68;QRp44[42] = 202;QRp44[43] = 49;

			QRp46 = new int[46];
			QRp46[0] = 129;QRp46[1] = 113;QRp46[2] = 254;QRp46[3] = 129;
			QRp46[4] = 71;QRp46[5] = 18;QRp46[6] = 112;QRp46[7] = 124;
			QRp46[8] = 220;QRp46[9] = 134;QRp46[10] = 225;QRp46[11] = 32;
			QRp46[12] = 80;QRp46[13] = 31;QRp46[14] = 23;QRp46[15] = 238;
			QRp46[16] = 105;QRp46[17] = 76;QRp46[18] = 169;QRp46[19] = 195;
			QRp46[20] = 229;QRp46[21] = 178;QRp46[22] = 37;QRp46[23] = 2;
			QRp46[24] = 16;QRp46[25] = 217;QRp46[26] = 185;QRp46[27] = 88;
			QRp46[28] = 202;QRp46[29] = 13;QRp46[30] = 251;QRp46[31] = 29;
			QRp46[32] = 54;QRp46[33] = 233;QRp46[34] = 147;QRp46[35] = 241;
			QRp46[36] = 20;QRp46[37] = 3;QRp46[38] = 213;QRp46[39] = 18;
			QRp46[40] = 119;QRp46[41] = 112;QRp46[42] = 9;QRp46[43] = 90;
			QRp46[44] = 211;QRp46[45] = 38;

			QRp48 = new int[48];
			QRp48[0] = 61;QRp48[1] = 3;QRp48[2] = 200;QRp48[3] = 46;
			QRp48[4] = 178;QRp48[5] = 154;QRp48[6] = 185;QRp48[7] = 143;
			QRp48[8] = 216;QRp48[9] = 223;QRp48[10] = 53;QRp48[11] = 68;
			QRp48[12] = 44;QRp48[13] = 111;QRp48[14] = 171;QRp48[15] = 161;
			QRp48[16] = 159;QRp48[17] = 197;QRp48[18] = 124;QRp48[19] = 45;
			QRp48[20] = 69;QRp48[21] = 206;QRp48[22] = 169;QRp48[23] = 230;
			QRp48[24] = 98;QRp48[25] = 167;QRp48[26] = 104;QRp48[27] = 83;
			QRp48[28] = 226;QRp48[29] = 85;QRp48[30] = 59;QRp48[31] = 149;
			QRp48[32] = 163;QRp48[33] = 117;QRp48[34] = 131;QRp48[35] = 228;QRp48[36] = 132;
			QRp48[37] = 11;QRp48[38] = 65;QRp48[39] = 232;QRp48[40] = 113;QRp48[41] = 144;
			QRp48[42] = 107;QRp48[43] = 5;QRp48[44] = 99;QRp48[45] = 53;QRp48[46] = 78;QRp48[47] = 208;

			// QRp50 repeats several values, for example 176 at indexes 17, 28 and 30. As in every
			// other array, each index is assigned exactly once.
			QRp50 = new int[50];
			QRp50[0] = 247;QRp50[1] = 51;QRp50[2] = 213;QRp50[3] = 209;
			QRp50[4] = 198;QRp50[5] = 58;QRp50[6] = 199;QRp50[7] = 159;
			QRp50[8] = 162;QRp50[9] = 134;QRp50[10] = 224;QRp50[11] = 25;
			QRp50[12] = 156;QRp50[13] = 8;QRp50[14] = 162;QRp50[15] = 206;
			QRp50[16] = 100;QRp50[17] = 176;QRp50[18] = 224;QRp50[19] = 36;
			QRp50[20] = 159;QRp50[21] = 135;QRp50[22] = 157;QRp50[23] = 230;
			QRp50[24] = 102;QRp50[25] = 162;QRp50[26] = 46;QRp50[27] = 230;
			QRp50[28] = 176;QRp50[29] = 239;QRp50[30] = 176;QRp50[31] = 15;
			QRp50[32] = 60;QRp50[33] = 181;QRp50[34] = 87;QRp50[35] = 157;QRp50[36] = 31;
			QRp50[37] = 190;QRp50[38] = 151;QRp50[39] = 47;QRp50[40] = 61;
			QRp50[41] = 62;QRp50[42] = 235;QRp50[43] = 255;QRp50[44] = 151;
			QRp50[45] = 215;QRp50[46] = 239;QRp50[47] = 247;QRp50[48] = 109;QRp50[49] = 167;

			QRp52 = new int[52];
			QRp52[0] = 248;QRp52[1] = 5;QRp52[2] = 177;QRp52[3] = 110;
			QRp52[4] = 5;QRp52[5] = 172;QRp52[6] = 216;QRp52[7] = 225;
			QRp52[8] = 130;QRp52[9] = 159;QRp52[10] = 177;QRp52[11] = 204;
			QRp52[12] = 151;QRp52[13] = 90;QRp52[14] = 149;QRp52[15] = 243;
			QRp52[16] = 170;QRp52[17] = 239;QRp52[18] = 234;QRp52[19] = 19;
			QRp52[20] = 210;QRp52[21] = 77;QRp52[22] = 74;QRp52[23] = 176;
			QRp52[24] = 224;QRp52[25] = 218;QRp52[26] = 142;QRp52[27] = 225;
			QRp52[28] = 174;QRp52[29] = 113;QRp52[30] = 210;QRp52[31] = 190;
			QRp52[32] = 151;QRp52[33] = 31;QRp52[34] = 17;QRp52[35] = 243;
			QRp52[36] = 235;QRp52[37] = 118;QRp52[38] = 234;QRp52[39] = 30;
			QRp52[40] = 177;QRp52[41] = 175;QRp52[42] = 53;QRp52[43] = 176;
			QRp52[44] = 28;QRp52[45] = 172;QRp52[46] = 34;QRp52[47] = 39;
			QRp52[48] = 22;QRp52[49] = 142;QRp52[50] = 248;QRp52[51] = 10;

			QRp54 = new int[54];
			QRp54[0] = 196;QRp54[1] = 6;QRp54[2] = 56;QRp54[3] = 127;
			QRp54[4] = 89;QRp54[5] = 69;QRp54[6] = 31;QRp54[7] = 117;
			QRp54[8] = 159;QRp54[9] = 190;QRp54[10] = 193;QRp54[11] = 5;
			QRp54[12] = 11;QRp54[13] = 149;QRp54[14] = 54;QRp54[15] = 36;
			QRp54[16] = 68;QRp54[17] = 105;QRp54[18] = 162;QRp54[19] = 43;
			QRp54[20] = 189;QRp54[21] = 145;QRp54[22] = 6;QRp54[23] = 226;
			QRp54[24] = 149;QRp54[25] = 130;QRp54[26] = 20;QRp54[27] = 233;
			QRp54[28] = 156;QRp54[29] = 142;QRp54[30] = 11;QRp54[31] = 255;
			QRp54[32] = 123;QRp54[33] = 240;QRp54[34] = 197;QRp54[35] = 3;
			QRp54[36] = 236;QRp54[37] = 119;QRp54[38] = 59;QRp54[39] = 208;
			QRp54[40] = 239;QRp54[41] = 253;QRp54[42] = 133;QRp54[43] = 56;
			QRp54[44] = 235;QRp54[45] = 29;QRp54[46] = 146;QRp54[47] = 210;
			QRp54[48] = 34;QRp54[49] = 192;QRp54[50] = 7;QRp54[51] = 30;
			QRp54[52] = 192;QRp54[53] = 228;

			QRp56 = new int[56];
			QRp56[0] = 52;QRp56[1] = 59;QRp56[2] = 104;QRp56[3] = 213;QRp56[4] = 198;
			QRp56[5] = 195;QRp56[6] = 129;QRp56[7] = 248;QRp56[8] = 4;
			QRp56[9] = 163;QRp56[10] = 27;QRp56[11] = 99;QRp56[12] = 37;
			QRp56[13] = 56;QRp56[14] = 112;QRp56[15] = 122;QRp56[16] = 64;QRp56[17] = 168;
			QRp56[18] = 142;QRp56[19] = 114;QRp56[20] = 169;QRp56[21] = 81;
			QRp56[22] = 215;QRp56[23] = 162;QRp56[24] = 205;QRp56[25] = 66;
			QRp56[26] = 204;QRp56[27] = 42;QRp56[28] = 98;QRp56[29] = 54;
			QRp56[30] = 219;QRp56[31] = 241;QRp56[32] = 174;QRp56[33] = 24;
			QRp56[34] = 116;QRp56[35] = 214;QRp56[36] = 22;QRp56[37] = 149;
			QRp56[38] = 34;QRp56[39] = 151;QRp56[40] = 73;QRp56[41] = 83;
			QRp56[42] = 217;QRp56[43] = 201;QRp56[44] = 99;QRp56[45] = 111;
			QRp56[46] = 12;QRp56[47] = 200;QRp56[48] = 131;QRp56[49] = 170;
			QRp56[50] = 57;QRp56[51] = 112;QRp56[52] = 166;QRp56[53] = 180;
			QRp56[54] = 111;QRp56[55] = 116;

			QRp58 = new int[58];
			QRp58[0] = 211;QRp58[1] = 248;QRp58[2] = 6;QRp58[3] = 131;QRp58[4] = 97;
			QRp58[5] = 12;QRp58[6] = 222;QRp58[7] = 104;QRp58[8] = 173;
			QRp58[9] = 98;QRp58[10] = 28;QRp58[11] = 55;QRp58[12] = 235;
			QRp58[13] = 160;QRp58[14] = 216;QRp58[15] = 176;QRp58[16] = 89;QRp58[17] = 168;
			QRp58[18] = 57;QRp58[19] = 139;QRp58[20] = 227;QRp58[21] = 21;
			QRp58[22] = 130;QRp58[23] = 27;QRp58[24] = 73;QRp58[25] = 54;
			QRp58[26] = 83;QRp58[27] = 214;QRp58[28] = 71;QRp58[29] = 42;
			QRp58[30] = 190;QRp58[31] = 145;QRp58[32] = 51;QRp58[33] = 201;
			QRp58[34] = 143;QRp58[35] = 96;QRp58[36] = 236;QRp58[37] = 44;
			QRp58[38] = 249;QRp58[39] = 64;QRp58[40] = 23;QRp58[41] = 43;
			QRp58[42] = 48;QRp58[43] = 77;QRp58[44] = 204;QRp58[45] = 218;
			QRp58[46] = 83;QRp58[47] = 233;QRp58[48] = 237;QRp58[49] = 48;
			QRp58[50] = 212;QRp58[51] = 161;QRp58[52] = 115;QRp58[53] = 42;
			QRp58[54] = 243;QRp58[55] = 51;QRp58[56] = 82;QRp58[57] = 197;

			QRp60 = new int[60];
			QRp60[0] = 104;QRp60[1] = 132;QRp60[2] = 6;QRp60[3] = 205;
			QRp60[4] = 58;QRp60[5] = 21;QRp60[6] = 125;QRp60[7] = 141;
			QRp60[8] = 72;QRp60[9] = 141;QRp60[10] = 86;QRp60[11] = 193;
			QRp60[12] = 178;QRp60[13] = 34;QRp60[14] = 86;QRp60[15] = 59;
			QRp60[16] = 24;QRp60[17] = 49;QRp60[18] = 204;QRp60[19] = 64;
			QRp60[20] = 17;QRp60[21] = 131;QRp60[22] = 4;QRp60[23] = 167;
			QRp60[24] = 7;QRp60[25] = 186;QRp60[26] = 124;QRp60[27] = 86;
			QRp60[28] = 34;QRp60[29] = 189;QRp60[30] = 230;QRp60[31] = 211;
			QRp60[32] = 74;QRp60[33] = 148;QRp60[34] = 11;QRp60[35] = 140;
			QRp60[36] = 230;QRp60[37] = 162;QRp60[38] = 118;QRp60[39] = 177;
			QRp60[40] = 232;QRp60[41] = 151;QRp60[42] = 96;QRp60[43] = 49;
			QRp60[44] = 107;QRp60[45] = 3;QRp60[46] = 50;QRp60[47] = 127;QRp60[48] = 190;
			QRp60[49] = 68;QRp60[50] = 174;QRp60[51] = 172;QRp60[52] = 94;
			QRp60[53] = 12;QRp60[54] = 162;QRp60[55] = 76;QRp60[56] = 225;
			QRp60[57] = 128;QRp60[58] = 39;QRp60[59] = 44;

			QRp62 = new int[62];
			QRp62[0] = 190;QRp62[1] = 112;QRp62[2] = 31;QRp62[3] = 67;
			QRp62[4] = 188;QRp62[5] = 9;QRp62[6] = 27;QRp62[7] = 199;
			QRp62[8] = 249;QRp62[9] = 113;QRp62[10] = 1;QRp62[11] = 236;
			QRp62[12] = 74;QRp62[13] = 201;QRp62[14] = 4;QRp62[15] = 61;
			QRp62[16] = 105;QRp62[17] = 118;QRp62[18] = 128;QRp62[19] = 26;
			QRp62[20] = 169;QRp62[21] = 120;QRp62[22] = 125;QRp62[23] = 199;
			QRp62[24] = 94;QRp62[25] = 30;QRp62[26] = 9;QRp62[27] = 225;
			QRp62[28] = 101;QRp62[29] = 5;QRp62[30] = 94;QRp62[31] = 206;
			QRp62[32] = 50;QRp62[33] = 152;QRp62[34] = 121;QRp62[35] = 102;
			QRp62[36] = 49;QRp62[37] = 156;QRp62[38] = 69;QRp62[39] = 237;
			QRp62[40] = 235;QRp62[41] = 232;QRp62[42] = 122;QRp62[43] = 164;
			QRp62[44] = 41;QRp62[45] = 197;QRp62[46] = 242;QRp62[47] = 106;
			QRp62[48] = 124;QRp62[49] = 64;QRp62[50] = 28;QRp62[51] = 17;
			QRp62[52] = 6;QRp62[53] = 207;QRp62[54] = 98;QRp62[55] = 43;
			QRp62[56] = 204;QRp62[57] = 239;QRp62[58] = 37;QRp62[59] = 110;
			QRp62[60] = 103;QRp62[61] = 52;

			QRp64 = new int[64];
			QRp64[0] = 193;QRp64[1] = 10;QRp64[2] = 255;QRp64[3] = 58;
			QRp64[4] = 128;QRp64[5] = 183;QRp64[6] = 115;QRp64[7] = 140;
			QRp64[8] = 153;QRp64[9] = 147;QRp64[10] = 91;QRp64[11] = 197;
			QRp64[12] = 219;QRp64[13] = 221;QRp64[14] = 220;QRp64[15] = 142;
			QRp64[16] = 28;QRp64[17] = 120;QRp64[18] = 21;QRp64[19] = 164;
			QRp64[20] = 147;QRp64[21] = 6;QRp64[22] = 204;QRp64[23] = 40;
			QRp64[24] = 230;QRp64[25] = 182;QRp64[26] = 14;QRp64[27] = 121;
			QRp64[28] = 48;QRp64[29] = 143;QRp64[30] = 77;QRp64[31] = 228;
			QRp64[32] = 81;QRp64[33] = 85;QRp64[34] = 43;QRp64[35] = 162;
			QRp64[36] = 16;QRp64[37] = 195;QRp64[38] = 163;QRp64[39] = 35;
			QRp64[40] = 149;QRp64[41] = 154;QRp64[42] = 35;QRp64[43] = 132;
			QRp64[44] = 100;QRp64[45] = 100;QRp64[46] = 51;QRp64[47] = 176;
			QRp64[48] = 11;QRp64[49] = 161;QRp64[50] = 134;QRp64[51] = 208;
			QRp64[52] = 132;QRp64[53] = 244;QRp64[54] = 176;QRp64[55] = 192;
			QRp64[56] = 221;QRp64[57] = 232;QRp64[58] = 171;QRp64[59] = 125;
			QRp64[60] = 155;QRp64[61] = 228;QRp64[62] = 242;QRp64[63] = 245;

			// QRp66 holds 79 at both index 4 and index 5. Its entries and those of QRp68 below
			// still lie within the 0 to 255 range of the field tables.
			QRp66 = new int[66];
			QRp66[0] = 32;QRp66[1] = 199;QRp66[2] = 138;QRp66[3] = 150;
			QRp66[4] = 79;QRp66[5] = 79;QRp66[6] = 191;QRp66[7] = 10;
			QRp66[8] = 159;QRp66[9] = 237;QRp66[10] = 135;QRp66[11] = 239;
			QRp66[12] = 231;QRp66[13] = 152;QRp66[14] = 66;QRp66[15] = 131;
			QRp66[16] = 141;QRp66[17] = 179;QRp66[18] = 226;QRp66[19] = 246;
			QRp66[20] = 190;QRp66[21] = 158;QRp66[22] = 171;QRp66[23] = 153;
			QRp66[24] = 206;QRp66[25] = 226;QRp66[26] = 34;QRp66[27] = 212;
			QRp66[28] = 101;QRp66[29] = 249;QRp66[30] = 229;QRp66[31] = 141;
			QRp66[32] = 226;QRp66[33] = 128;QRp66[34] = 238;QRp66[35] = 57;
			QRp66[36] = 60;QRp66[37] = 206;QRp66[38] = 203;QRp66[39] = 106;
			QRp66[40] = 118;QRp66[41] = 84;QRp66[42] = 161;QRp66[43] = 127;
			QRp66[44] = 253;QRp66[45] = 71;QRp66[46] = 44;QRp66[47] = 102;
			QRp66[48] = 155;QRp66[49] = 60;QRp66[50] = 78;QRp66[51] = 247;
			QRp66[52] = 52;QRp66[53] = 5;QRp66[54] = 252;QRp66[55] = 211;
			QRp66[56] = 30;QRp66[57] = 154;QRp66[58] = 194;QRp66[59] = 52;
			QRp66[60] = 179;QRp66[61] = 3;QRp66[62] = 184;QRp66[63] = 182;QRp66[64] = 193;
			QRp66[65] = 26;

			QRp68 = new int[68];
			QRp68[0] = 131;QRp68[1] = 115;QRp68[2] = 9;QRp68[3] = 39;
			QRp68[4] = 18;QRp68[5] = 182;QRp68[6] = 60;QRp68[7] = 94;
			QRp68[8] = 223;QRp68[9] = 230;QRp68[10] = 157;QRp68[11] = 142;
			QRp68[12] = 119;QRp68[13] = 85;QRp68[14] = 107;QRp68[15] = 34;
			QRp68[16] = 174;QRp68[17] = 167;QRp68[18] = 109;QRp68[19] = 20;
			QRp68[20] = 185;QRp68[21] = 112;QRp68[22] = 145;QRp68[23] = 172;
			QRp68[24] = 224;QRp68[25] = 170;QRp68[26] = 182;QRp68[27] = 107;
			QRp68[28] = 38;QRp68[29] = 107;QRp68[30] = 71;QRp68[31] = 246;
			QRp68[32] = 230;QRp68[33] = 225;QRp68[34] = 144;QRp68[35] = 20;QRp68[36] = 14;
			QRp68[37] = 175;QRp68[38] = 226;QRp68[39] = 245;QRp68[40] = 20;
			QRp68[41] = 219;QRp68[42] = 212;QRp68[43] = 51;QRp68[44] = 158;
			QRp68[45] = 88;QRp68[46] = 63;QRp68[47] = 36;QRp68[48] = 199;
			QRp68[49] = 4;QRp68[50] = 80;QRp68[51] = 157;QRp68[52] = 211;
			QRp68[53] = 239;QRp68[54] = 255;QRp68[55] = 7;QRp68[56] = 119;
			QRp68[57] = 11;QRp68[58] = 235;QRp68[59] = 12;QRp68[60] = 34;
			QRp68[61] = 149;QRp68[62] = 204;QRp68[63] = 8;QRp68[64] = 32;
			QRp68[65] = 29;QRp68[66] = 99;QRp68[67] = 11;

			//Format information pattern
			FormatPatterns = new string[32];

			// Each of the 32 strings is exactly 15 characters of '0' and '1', one character per
			// bit, kept as text rather than as numbers. These locals exist only to be copied into
			// FormatPatterns below, and the digit triple in each name fixes that string's slot.
			string SCC000 = "101010000010010", SCC001 = "101000100100101";
			string SCC010 = "101111001111100", SCC011 = "101101101001011";
			string SCC100 = "100010111111001", SCC101 = "100000011001110";
			string SCC110 = "100111110010111", SCC111 = "100101010100000";
			string SCC200 = "111011111000100", SCC201 = "111001011110011";
			string SCC210 = "111110110101010", SCC211 = "111100010011101";
			string SCC300 = "110011000101111", SCC301 = "110001100011000";
			string SCC310 = "110110001000001", SCC311 = "110100101110110";

			// Every string in this second half starts with '0', and every string in the first half
			// starts with '1'. The first character alone therefore shows whether an entry sits at
			// index 0–15 or 16–31.
			string SCC400 = "001011010001001", SCC401 = "001001110111110";
			string SCC410 = "001110011100111", SCC411 = "001100111010000";
			string SCC500 = "000011101100010", SCC501 = "000001001010101";
			string SCC510 = "000110100001100", SCC511 = "000100000111011";
			string SCC600 = "011010101011111", SCC601 = "011000001101000";
			string SCC610 = "011111100110001", SCC611 = "011101000000110";
			string SCC700 = "010010010110100", SCC701 = "010000110000011";
			string SCC710 = "010111011011010", SCC711 = "010101111101101";


			// A local named SCCabc goes to slot 4·a + 2·b + c. For example, SCC000 goes to 0,
			// SCC311 to 4·3 + 2 + 1 = 15, and SCC711 to 28 + 3 = 31. Every slot from 0 to 31 is
			// filled exactly once. Swapping two assignments or renaming a local would move a
			// pattern to another slot without any error.
			FormatPatterns[0] = SCC000;
			FormatPatterns[1] = SCC001;
			FormatPatterns[2] = SCC010;
			FormatPatterns[3] = SCC011;
			FormatPatterns[4] = SCC100;
			FormatPatterns[5] = SCC101;
			FormatPatterns[6] = SCC110;
			FormatPatterns[7] = SCC111;

			// Slots 8 to 15 take the locals whose first digit is 2 or 3. SCC200 lands at 4·2 = 8
			// and SCC301 at 12 + 1 = 13.
			FormatPatterns[8] = SCC200;
			FormatPatterns[9] = SCC201;
			FormatPatterns[10] = SCC210;
			FormatPatterns[11] = SCC211;
			FormatPatterns[12] = SCC300;
			FormatPatterns[13] = SCC301;
			FormatPatterns[14] = SCC310;
			FormatPatterns[15] = SCC311;

			// SCC400 lands at 4·4 = 16, the first slot of the half whose strings begin with '0'.
			FormatPatterns[16] = SCC400;
			FormatPatterns[17] = SCC401;
			FormatPatterns[18] = SCC410;
			FormatPatterns[19] = SCC411;
			FormatPatterns[20] = SCC500;
			FormatPatterns[21] = SCC501;
			FormatPatterns[22] = SCC510;
			FormatPatterns[23] = SCC511;

			// The last eight slots take first digits 6 and 7. SCC610 lands at 24 + 2 = 26, and
			// SCC711 completes the array at 31.
			FormatPatterns[24] = SCC600;
			FormatPatterns[25] = SCC601;
			FormatPatterns[26] = SCC610;
			FormatPatterns[27] = SCC611;
			FormatPatterns[28] = SCC700;
			FormatPatterns[29] = SCC701;
			FormatPatterns[30] = SCC710;
			FormatPatterns[31] = SCC711;

			//Version and Error Correction Level

			VersionPatterns = new int[34];
			// Holds 34 fixed integers at indexes 0 to 33, strictly ascending from 31892 to 167017.
			// Each fits in 18 bits, since the largest is below 2^18 = 262144, so reading 18 bits
			// from any entry keeps its full value.
			VersionPatterns[0] = 31892;VersionPatterns[1] = 34236;VersionPatterns[2] = 39577;
			VersionPatterns[3] = 42195;VersionPatterns[4] = 48118;VersionPatterns[5] = 51042;
			VersionPatterns[6] = 55367;VersionPatterns[7] = 58893;VersionPatterns[8] = 63784;
			VersionPatterns[9] = 68472;VersionPatterns[10] = 70749;VersionPatterns[11] = 76311;
			VersionPatterns[12] = 79154;VersionPatterns[13] = 84390;VersionPatterns[14] = 87683;
			VersionPatterns[15] = 92361;VersionPatterns[16] = 96236;VersionPatterns[17] = 102084;
			// Neighbouring entries can be close together, as 102084 and 102881 or 110507 and
			// 110734 are here. The only ordering rule in this table is ascending order; the gaps
			// between entries are not even.
			VersionPatterns[18] = 102881;VersionPatterns[19] = 110507;VersionPatterns[20] = 110734;
			VersionPatterns[21] = 117786;VersionPatterns[22] = 119615;VersionPatterns[23] = 126325;
			VersionPatterns[24] = 127568;VersionPatterns[25] = 133589;VersionPatterns[26] = 136944;
			VersionPatterns[27] = 141498;VersionPatterns[28] = 145311;VersionPatterns[29] = 150283;
			VersionPatterns[30] = 152622;VersionPatterns[31] = 158308;VersionPatterns[32] = 161089;
			VersionPatterns[33] = 167017;

			//Center alignment pattern
			AlignmentPatterns = new int[40][];
				
			// Row 0 holds only two zeros. Its count field is 0, so it lists no coordinates.
			AlignmentPatterns[0]  = new int[]{ 0, 0};
			// Every other row has the layout {A, k, c1 … ck}. Entry 1 is k, the number of
			// coordinates that follow, so a row is k + 2 long; row 1 has k = 2 and coordinates 6
			// and 18. In every row from 1 to 39, entry 0 equals k·k − 3: 2·2 − 3 = 1 here, and 7·7
			// − 3 = 46 in the last group. The first coordinate is always 6.
			AlignmentPatterns[1]  = new int[]{ 1, 2, 6,18};
			AlignmentPatterns[2]  = new int[]{ 1, 2, 6,22};
			AlignmentPatterns[3]  = new int[]{ 1, 2, 6,26};
			AlignmentPatterns[4]  = new int[]{ 1, 2, 6,30};
			AlignmentPatterns[5]  = new int[]{ 1, 2, 6,34};

			// The last coordinate of row r is 4·r + 14, so row 6 ends at 38 and row 12 ends at 62.
			// From k = 3 on, the row gains a middle coordinate between 6 and that last value.
			AlignmentPatterns[6]  = new int[]{ 6, 3, 6,22,38};
			AlignmentPatterns[7]  = new int[]{ 6, 3, 6,24,42};
			AlignmentPatterns[8]  = new int[]{ 6, 3, 6,26,46};
			AlignmentPatterns[9]  = new int[]{ 6, 3, 6,28,50};
			AlignmentPatterns[10] = new int[]{ 6, 3, 6,30,54};
			AlignmentPatterns[11] = new int[]{ 6, 3, 6,32,58};
			AlignmentPatterns[12] = new int[]{ 6, 3, 6,34,62};

			// From the second coordinate onward the coordinates are evenly spaced by an even step.
			// Row 14 steps by 22 (26, 48, 70). The gap from 6 to the second coordinate is set
			// separately, 20 in that row, so it cannot be derived from the later step.
			AlignmentPatterns[13] = new int[]{13, 4, 6,26,46,66};
			AlignmentPatterns[14] = new int[]{13, 4, 6,26,48,70};
			AlignmentPatterns[15] = new int[]{13, 4, 6,26,50,74};
			AlignmentPatterns[16] = new int[]{13, 4, 6,30,54,78};
			AlignmentPatterns[17] = new int[]{13, 4, 6,30,56,82};
			AlignmentPatterns[18] = new int[]{13, 4, 6,30,58,86};
			AlignmentPatterns[19] = new int[]{13, 4, 6,34,62,90};

			// Rows are grouped by k: rows 1–5 have k = 2, rows 6–12 k = 3, rows 13–19 k = 4, rows
			// 20–26 k = 5, rows 27–33 k = 6 and rows 34–39 k = 7. Row 20 steps by 22 from 28 to
			// 94, and 94 = 4·20 + 14.
			AlignmentPatterns[20] = new int[]{22, 5, 6,28,50,72,94};
			AlignmentPatterns[21] = new int[]{22, 5, 6,26,50,74,98};
			AlignmentPatterns[22] = new int[]{22, 5, 6,30,54,78,102};
			AlignmentPatterns[23] = new int[]{22, 5, 6,28,54,80,106};
			AlignmentPatterns[24] = new int[]{22, 5, 6,32,58,84,110};

			// Rows 25 and 26 still belong to the k = 5 group, with A = 22 and five coordinates,
			// even though they sit in a separate block.
			AlignmentPatterns[25] = new int[]{22, 5, 6,30,58,86,114};
			AlignmentPatterns[26] = new int[]{22, 5, 6,34,62,90,118};

			// For k = 6, A is 6·6 − 3 = 33. Row 29 shows a first gap of 20 (6 to 26) followed by
			// an even step of 26 up to 130 = 4·29 + 14.
			AlignmentPatterns[27] = new int[]{33, 6, 6,26,50,74,98,122};
			AlignmentPatterns[28] = new int[]{33, 6, 6,30,54,78,102,126};
			AlignmentPatterns[29] = new int[]{33, 6, 6,26,52,78,104,130};
			AlignmentPatterns[30] = new int[]{33, 6, 6,30,56,82,108,134};
			AlignmentPatterns[31] = new int[]{33, 6, 6,34,60,86,112,138};
			AlignmentPatterns[32] = new int[]{33, 6, 6,30,58,86,114,142};
			AlignmentPatterns[33] = new int[]{33, 6, 6,34,62,90,118,146};
	
			// The k = 7 rows carry seven coordinates each, so these rows are 9 entries long. Row
			// 39, the last, ends at 4·39 + 14 = 170, and any index above 39 is outside the table.
			AlignmentPatterns[34] = new int[]{46, 7, 6,30,54, 78,102,126,150};
			AlignmentPatterns[35] = new int[]{46, 7, 6,24,50, 76,102,128,154};
			AlignmentPatterns[36] = new int[]{46, 7, 6,28,54, 80,106,132,158};
			AlignmentPatterns[37] = new int[]{46, 7, 6,32,58, 84,110,136,162};
			AlignmentPatterns[38] = new int[]{46, 7, 6,26,54, 82,110,138,166};
			AlignmentPatterns[39] = new int[]{46, 7, 6,30,58, 86,114,142,170};


		}
	}
}
