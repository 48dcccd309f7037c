using System;
namespace ZentaRix.SmartCodeDeveloper
{
	public partial class CUCCEAN128 : CBarcode
	{
		/// <summary>
		/// The exception codes thrown here follow one pattern. Code 4 means a character outside the
		/// code's allowed set, a missing opening '(' or a 23x data of even length. Code 2 means
		/// data shorter than the code's fixed or minimum length, and code 1 means data longer than
		/// its maximum. In each strict branch the character loop runs before the length tests, so
		/// "(01)12A" throws 4, not 2. Only the value 1 selects strict checking; 0, 2 or any other
		/// value takes the rewriting path.
		/// </summary>
		public override string Verify(string input, int strict)
		{
			// Block collects the code digits and data the text that follows them; both start empty
			// and only grow by appending.
			string strinput = "";
			string block = strinput;
			string data = strinput;
			// The int locals below are loop indexes only, one per branch. Both chains reuse them
			// under different codes and every branch sets its index to 0 before use, so no value
			// carries from one branch into another.
			int i;
			int j;
			int k;
			int n;
			int o;
			int p;
			int r;
			int s;
			int v;
			int x;
			int y;
			int ai;
			int @as;
			int bg;
			int bh;
			int bi;
			int bj;
			int bk;
			int bl;
			int bm;
			int bn;
			int bo;
			int bp;
			int bq;
			int br;
			int bs;
			int bt;
			int bu;
			int bv;
			int bw;
			int bx;
			int by;
			int bz;
			int ca;
			int cb;
			int cc;
			int cd;
			int ce;
			int cf;
			int cg;
			int ch;
			int ci;
			int cj;
			int ck;
			int cl;
			int cm;
			int cn;
			int co;
			int cp;
			int cq;
			int cr;
			int cs;
			int ct;
			int cu;
			int cv;
			int cw;
			int cx;
			int cy;
			int cz;
			int da;
			int db;
			int dc;
			int dd;
			int de;
			int df;
			int dg;
			int dh;
			int di;
			int dj;
			int dk;
			int dl;
			int dm;
			int dn;
			int @do;
			int dp;
			int dq;
			int dr;
			int ds;
			int dt;
			int du;
			int dv;
			int dw;
			int dx;
			int dy;
			int dz;
			int ea;
			int eb;
			int ec;
			int ed;
			int ee;
			int ef;
			int eg;
			int eh;
			int ei;
			int ej;
			int ek;
			int el;
			int em;
			int en;
			int eo;
			int ep;
			int eq;
			int er;
			int es;
			int et;
			int eu;
			int ev;
			int ew;
			int ex;
			int ey;
			int ez;
			// Strict mode handles exactly one field and never splits on '&'. Its only output is
			// either an exception or an empty string.
			if (strict == 1)
			{
				// The field must open with '('; any other first character throws code 4 before
				// block or data are read.
				if (input[0] != '(')
					throw new CBarcodeException(4);
				// Reading starts just after '(' and copies characters into block up to, but not
				// including, the first ')'. If there is no ')', block takes the whole rest of the
				// input and data stays empty, so "(0112" gives block "0112" with empty data.
				i = 1;
				if (1 < input.Length)
				{
					do
					{
						if (input[i] == ')')
							break;
						block = block.Insert(block.Length, input.Substring(i, 1));
						i = i + 1;
					} while (i < input.Length);
				}
				// Steps over the ')' itself, then copies every remaining character into data
				// unchanged. For example "(3102)001250" gives block "3102" and data "001250". A
				// later "(..)" group in the same input becomes part of data and must pass the
				// first code's character rule.
				i = i + 1;
				if (i < input.Length)
				{
					do
					{
						data = data.Insert(data.Length, input.Substring(i, 1));
						i = i + 1;
					} while (i < input.Length);
				}
				// The chain compares only the leading two, three or four characters of block, so a
				// longer block still matches by prefix: "3102" takes the "310" branch and "011"
				// the "01" branch. None of the listed prefixes starts another listed prefix, so
				// branch order decides no match. A block matching nothing, including "" from "()",
				// reaches UpperBlockVerify at the end.
				if (block.Length >= 2 && block.Substring(0, 2).Equals("00"))
				{
					// Block prefix 00: data must be exactly 18 digits. A non-digit throws 4, 17 or
					// fewer digits throws 2 and 19 or more throws 1. Empty data skips the
					// character loop and then fails the length test with 2.
					j = 0;
					if (0 < data.Length)
					{
						do
						{
							// A character is a digit only when it lies between '0' and '9'
							// inclusive; anything above or below, letters and spaces included, is
							// rejected.
							if (data[j] > '9' || data[j] < '0')
							{
								throw new CBarcodeException(4);
							}
							j = j + 1;
						} while (j < data.Length);
					}
					if (data.Length < 18)
					{
						throw new CBarcodeException(2);
					}
					if (data.Length > 18)
					{
						throw new CBarcodeException(1);
					}
				}
				else if (block.Length >= 2 && block.Substring(0, 2).Equals("01"))
				{
					// Block prefix 01: data must be exactly 14 digits. "(01)1234567890123" has 13
					// digits and throws 2; adding two more digits gives 15 and throws 1.
					k = 0;
					if (0 < data.Length)
					{
						do
						{
							if (data[k] > '9' || data[k] < '0')
							{
								throw new CBarcodeException(4);
							}
							k = k + 1;
						} while (k < data.Length);
					}
					if (data.Length < 14)
					{
						throw new CBarcodeException(2);
					}
					if (data.Length > 14)
					{
						throw new CBarcodeException(1);
					}
				}
				else if (block.Length >= 2 && block.Substring(0, 2).Equals("02"))
				{
					// Block prefix 02 has the same rule as 01: exactly 14 digits, with 4 for a
					// non-digit, 2 below 14 and 1 above 14.
					n = 0;
					if (0 < data.Length)
					{
						do
						{
							if (data[n] > '9' || data[n] < '0')
							{
								throw new CBarcodeException(4);
							}
							n = n + 1;
						} while (n < data.Length);
					}
					if (data.Length < 14)
					{
						throw new CBarcodeException(2);
					}
					if (data.Length > 14)
					{
						throw new CBarcodeException(1);
					}
				}
				else if (block.Length >= 2 && block.Substring(0, 2).Equals("10"))
				{
					// Block prefix 10: data may be empty and may hold up to 20 characters from the
					// mixed set of digits, letters and six punctuation marks. "(10)AB-12/3"
					// passes, while 21 characters throw 1. No minimum is tested, so "(10)" alone
					// passes.
					o = 0;
					if (0 < data.Length)
					{
						do
						{
							// Each bracketed pair is true when the character lies outside one
							// range: digits, lowercase, uppercase. The test throws only when the
							// character is outside all three ranges and is none of '.', ';', ',',
							// '-', '/' or ':'. A space, '(' or ')' therefore throws 4. The single
							// '|' inside a pair evaluates both sides but gives the same truth
							// value as '||'.
							if ((data[o] > '9' | data[o] < '0') && (data[o] > 'z' | data[o] < 'a') && (data[o] > 'Z' | data[o] < 'A') && data[o] != '.' && data[o] != ';' && data[o] != ',' && data[o] != '-' && data[o] != '/' && data[o] != ':')
							{
								throw new CBarcodeException(4);
							}
							o = o + 1;
						} while (o < data.Length);
					}
					if (data.Length > 20)
					{
						throw new CBarcodeException(1);
					}
				}
				else if (block.Length >= 2 && block.Substring(0, 2).Equals("11"))
				{
					// Block prefix 11: data must be exactly six digits. "(11)990101" passes,
					// "(11)99011" throws 2 and "(11)9901011" throws 1.
					r = 0;
					if (0 < data.Length)
					{
						do
						{
							if (data[r] > '9' || data[r] < '0')
							{
								throw new CBarcodeException(4);
							}
							r = r + 1;
						} while (r < data.Length);
					}
					if (data.Length < 6)
					{
						throw new CBarcodeException(2);
					}
					if (data.Length > 6)
					{
						throw new CBarcodeException(1);
					}
				}
				else if (block.Length >= 2 && block.Substring(0, 2).Equals("12"))
				{
					// Block prefix 12: exactly six digits, checked like prefix 11. A letter
					// anywhere, as in "99O101", throws 4 before the length is looked at.
					s = 0;
					if (0 < data.Length)
					{
						do
						{
							if (data[s] > '9' || data[s] < '0')
							{
								throw new CBarcodeException(4);
							}
							s = s + 1;
						} while (s < data.Length);
					}
					if (data.Length < 6)
					{
						throw new CBarcodeException(2);
					}
					if (data.Length > 6)
					{
						throw new CBarcodeException(1);
					}
				}
				else if (block.Length >= 2 && block.Substring(0, 2).Equals("13"))
				{
					// Block prefix 13: exactly six digits. Empty data skips the character loop and
					// throws 2 from the short-length test.
					v = 0;
					if (0 < data.Length)
					{
						do
						{
							if (data[v] > '9' || data[v] < '0')
							{
								throw new CBarcodeException(4);
							}
							v = v + 1;
						} while (v < data.Length);
					}
					if (data.Length < 6)
					{
						throw new CBarcodeException(2);
					}
					if (data.Length > 6)
					{
						throw new CBarcodeException(1);
					}
				}
				else if (block.Length >= 2 && block.Substring(0, 2).Equals("15"))
				{
					// Block prefix 15: exactly six digits, with 4 for a non-digit, 2 for five or
					// fewer digits and 1 for seven or more.
					x = 0;
					if (0 < data.Length)
					{
						do
						{
							if (data[x] > '9' || data[x] < '0')
							{
								throw new CBarcodeException(4);
							}
							x = x + 1;
						} while (x < data.Length);
					}
					if (data.Length < 6)
					{
						throw new CBarcodeException(2);
					}
					if (data.Length > 6)
					{
						throw new CBarcodeException(1);
					}
				}
				else if (block.Length >= 2 && block.Substring(0, 2).Equals("17"))
				{
					// Block prefix 17: exactly six digits. "(17)991231" passes and "(17)9912"
					// throws 2.
					y = 0;
					if (0 < data.Length)
					{
						do
						{
							if (data[y] > '9' || data[y] < '0')
							{
								throw new CBarcodeException(4);
							}
							y = y + 1;
						} while (y < data.Length);
					}
					if (data.Length < 6)
					{
						throw new CBarcodeException(2);
					}
					if (data.Length > 6)
					{
						throw new CBarcodeException(1);
					}
				}
				else if (block.Length >= 2 && block.Substring(0, 2).Equals("20"))
				{
					// Block prefix 20: exactly two digits. "(20)5" throws 2, "(20)05" passes and
					// "(20)055" throws 1.
					ai = 0;
					if (0 < data.Length)
					{
						do
						{
							if (data[ai] > '9' || data[ai] < '0')
							{
								throw new CBarcodeException(4);
							}
							ai = ai + 1;
						} while (ai < data.Length);
					}
					if (data.Length < 2)
					{
						throw new CBarcodeException(2);
					}
					if (data.Length > 2)
					{
						throw new CBarcodeException(1);
					}
				}
				else if (block.Length >= 2 && block.Substring(0, 2).Equals("21"))
				{
					// Block prefix 21: up to 20 characters from the mixed set, with no minimum.
					// The rule is the same as for prefix 10.
					@as = 0;
					if (0 < data.Length)
					{
						do
						{
							if ((data[@as] > '9' | data[@as] < '0') && (data[@as] > 'z' | data[@as] < 'a') && (data[@as] > 'Z' | data[@as] < 'A') && data[@as] != '.' && data[@as] != ';' && data[@as] != ',' && data[@as] != '-' && data[@as] != '/' && data[@as] != ':')
							{
								throw new CBarcodeException(4);
							}
							@as = @as + 1;
						} while (@as < data.Length);
					}
					if (data.Length > 20)
					{
						throw new CBarcodeException(1);
					}
				}
				else if (block.Length >= 2 && block.Substring(0, 2).Equals("22"))
				{
					// Block prefix 22: up to 29 characters from the mixed set, so its ceiling is
					// higher than the 20 allowed for 10 and 21.
					bg = 0;
					if (0 < data.Length)
					{
						do
						{
							if ((data[bg] > '9' | data[bg] < '0') && (data[bg] > 'z' | data[bg] < 'a') && (data[bg] > 'Z' | data[bg] < 'A') && data[bg] != '.' && data[bg] != ';' && data[bg] != ',' && data[bg] != '-' && data[bg] != '/' && data[bg] != ':')
							{
								throw new CBarcodeException(4);
							}
							bg = bg + 1;
						} while (bg < data.Length);
					}
					if (data.Length > 29)
					{
						throw new CBarcodeException(1);
					}
				}
				else if (block.Length >= 3 && block[0] == '2' && block[1] == '3' && block[2] <= '9' && block[2] >= '0')
				{
					// The third block character must be a digit, so "23" alone or "23A" skips this
					// branch and falls through to UpperBlockVerify. Data must be digits only, odd
					// in length and at most 19 long.
					bh = 0;
					if (0 < data.Length)
					{
						do
						{
							if (data[bh] > '9' || data[bh] < '0')
							{
								throw new CBarcodeException(4);
							}
							bh = bh + 1;
						} while (bh < data.Length);
					}
					// Even lengths, zero included, throw 4. This runs before the maximum test, so
					// 20 digits throw 4 rather than 1, while 21 digits throw 1. Five digits pass.
					if (data.Length % 2 == 0)
					{
						throw new CBarcodeException(4);
					}
					if (data.Length > 19)
					{
						throw new CBarcodeException(1);
					}
				}
				else if (block.Length >= 3 && block.Substring(0, 3).Equals("240"))
				{
					// Block prefix 240: up to 30 characters from the mixed set, with no minimum,
					// so "(240)" alone passes.
					bi = 0;
					if (0 < data.Length)
					{
						do
						{
							if ((data[bi] > '9' | data[bi] < '0') && (data[bi] > 'z' | data[bi] < 'a') && (data[bi] > 'Z' | data[bi] < 'A') && data[bi] != '.' && data[bi] != ';' && data[bi] != ',' && data[bi] != '-' && data[bi] != '/' && data[bi] != ':')
							{
								throw new CBarcodeException(4);
							}
							bi = bi + 1;
						} while (bi < data.Length);
					}
					if (data.Length > 30)
					{
						throw new CBarcodeException(1);
					}
				}
				else if (block.Length >= 3 && block.Substring(0, 3).Equals("241"))
				{
					// Block prefix 241: up to 30 characters from the mixed set, the same rule as
					// 240.
					bj = 0;
					if (0 < data.Length)
					{
						do
						{
							if ((data[bj] > '9' | data[bj] < '0') && (data[bj] > 'z' | data[bj] < 'a') && (data[bj] > 'Z' | data[bj] < 'A') && data[bj] != '.' && data[bj] != ';' && data[bj] != ',' && data[bj] != '-' && data[bj] != '/' && data[bj] != ':')
							{
								throw new CBarcodeException(4);
							}
							bj = bj + 1;
						} while (bj < data.Length);
					}
					if (data.Length > 30)
					{
						throw new CBarcodeException(1);
					}
				}
				else if (block.Length >= 3 && block.Substring(0, 3).Equals("250"))
				{
					// Block prefix 250: up to 30 characters from the mixed set. 31 characters
					// throw 1, and any character outside the set throws 4 first.
					bk = 0;
					if (0 < data.Length)
					{
						do
						{
							if ((data[bk] > '9' | data[bk] < '0') && (data[bk] > 'z' | data[bk] < 'a') && (data[bk] > 'Z' | data[bk] < 'A') && data[bk] != '.' && data[bk] != ';' && data[bk] != ',' && data[bk] != '-' && data[bk] != '/' && data[bk] != ':')
							{
								throw new CBarcodeException(4);
							}
							bk = bk + 1;
						} while (bk < data.Length);
					}
					if (data.Length > 30)
					{
						throw new CBarcodeException(1);
					}
				}
				else if (block.Length >= 3 && block.Substring(0, 3).Equals("251"))
				{
					// Block prefix 251: up to 30 characters from the mixed set, the same rule as
					// 250.
					bl = 0;
					if (0 < data.Length)
					{
						do
						{
							if ((data[bl] > '9' | data[bl] < '0') && (data[bl] > 'z' | data[bl] < 'a') && (data[bl] > 'Z' | data[bl] < 'A') && data[bl] != '.' && data[bl] != ';' && data[bl] != ',' && data[bl] != '-' && data[bl] != '/' && data[bl] != ':')
							{
								throw new CBarcodeException(4);
							}
							bl = bl + 1;
						} while (bl < data.Length);
					}
					if (data.Length > 30)
					{
						throw new CBarcodeException(1);
					}
				}
				else if (block.Length >= 3 && block.Substring(0, 3).Equals("252"))
				{
					// Block prefix 252: data must be exactly 27 digits, the longest fixed length
					// in this chain; 26 digits throw 2 and 28 throw 1.
					bm = 0;
					if (0 < data.Length)
					{
						do
						{
							if (data[bm] > '9' || data[bm] < '0')
							{
								throw new CBarcodeException(4);
							}
							bm = bm + 1;
						} while (bm < data.Length);
					}
					if (data.Length < 27)
					{
						throw new CBarcodeException(2);
					}
					if (data.Length > 27)
					{
						throw new CBarcodeException(1);
					}
				}
				else if (block.Length >= 2 && block.Substring(0, 2).Equals("30"))
				{
					// Block prefix 30: digits only, at most eight, with no minimum. "(30)" and
					// "(30)12345678" pass, while nine digits throw 1.
					bn = 0;
					if (0 < data.Length)
					{
						do
						{
							if (data[bn] > '9' || data[bn] < '0')
							{
								throw new CBarcodeException(4);
							}
							bn = bn + 1;
						} while (bn < data.Length);
					}
					if (data.Length > 8)
					{
						throw new CBarcodeException(1);
					}
				}
				else if (block.Length >= 3 && block.Substring(0, 3).Equals("310"))
				{
					// Block prefix 310 covers "310" and any longer block starting with it, such as
					// "(3102)". Data must be exactly six digits: "001250" passes and "1250" throws
					// 2.
					bo = 0;
					if (0 < data.Length)
					{
						do
						{
							if (data[bo] > '9' || data[bo] < '0')
							{
								throw new CBarcodeException(4);
							}
							bo = bo + 1;
						} while (bo < data.Length);
					}
					if (data.Length < 6)
					{
						throw new CBarcodeException(2);
					}
					if (data.Length > 6)
					{
						throw new CBarcodeException(1);
					}
				}
				else if (block.Length >= 3 && block.Substring(0, 3).Equals("311"))
				{
					// Block prefix 311, for example "(3113)": exactly six digits. A decimal point
					// in data, as in "12.500", throws 4 because this branch accepts digits only.
					bp = 0;
					if (0 < data.Length)
					{
						do
						{
							if (data[bp] > '9' || data[bp] < '0')
							{
								throw new CBarcodeException(4);
							}
							bp = bp + 1;
						} while (bp < data.Length);
					}
					if (data.Length < 6)
					{
						throw new CBarcodeException(2);
					}
					if (data.Length > 6)
					{
						throw new CBarcodeException(1);
					}
				}
				else if (block.Length >= 3 && block.Substring(0, 3).Equals("312"))
				{
					// Block prefix 312: exactly six digits. A seven-digit value such as "0012500"
					// throws 1.
					bq = 0;
					if (0 < data.Length)
					{
						do
						{
							if (data[bq] > '9' || data[bq] < '0')
							{
								throw new CBarcodeException(4);
							}
							bq = bq + 1;
						} while (bq < data.Length);
					}
					if (data.Length < 6)
					{
						throw new CBarcodeException(2);
					}
					if (data.Length > 6)
					{
						throw new CBarcodeException(1);
					}
				}
				else if (block.Length >= 3 && block.Substring(0, 3).Equals("313"))
				{
					// Block prefix 313: exactly six digits, tested in the same order as the other
					// 31x prefixes, characters first, then short, then long.
					br = 0;
					if (0 < data.Length)
					{
						do
						{
							if (data[br] > '9' || data[br] < '0')
							{
								throw new CBarcodeException(4);
							}
							br = br + 1;
						} while (br < data.Length);
					}
					if (data.Length < 6)
					{
						throw new CBarcodeException(2);
					}
					if (data.Length > 6)
					{
						throw new CBarcodeException(1);
					}
				}
				else if (block.Length >= 3 && block.Substring(0, 3).Equals("314"))
				{
					// Block prefix 314: exactly six digits. An empty data throws 2 because the
					// loop is skipped and 0 is below 6.
					bs = 0;
					if (0 < data.Length)
					{
						do
						{
							if (data[bs] > '9' || data[bs] < '0')
							{
								throw new CBarcodeException(4);
							}
							bs = bs + 1;
						} while (bs < data.Length);
					}
					if (data.Length < 6)
					{
						throw new CBarcodeException(2);
					}
					if (data.Length > 6)
					{
						throw new CBarcodeException(1);
					}
				}
				else if (block.Length >= 3 && block.Substring(0, 3).Equals("315"))
				{
					// Block prefix 315: exactly six digits; "000750" passes and "750" throws 2.
					bt = 0;
					if (0 < data.Length)
					{
						do
						{
							if (data[bt] > '9' || data[bt] < '0')
							{
								throw new CBarcodeException(4);
							}
							bt = bt + 1;
						} while (bt < data.Length);
					}
					if (data.Length < 6)
					{
						throw new CBarcodeException(2);
					}
					if (data.Length > 6)
					{
						throw new CBarcodeException(1);
					}
				}
				else if (block.Length >= 3 && block.Substring(0, 3).Equals("316"))
				{
					// Block prefix 316: exactly six digits. The 31x branches accept 310 to 316; a
					// block such as "317" matches none of them.
					bu = 0;
					if (0 < data.Length)
					{
						do
						{
							if (data[bu] > '9' || data[bu] < '0')
							{
								throw new CBarcodeException(4);
							}
							bu = bu + 1;
						} while (bu < data.Length);
					}
					if (data.Length < 6)
					{
						throw new CBarcodeException(2);
					}
					if (data.Length > 6)
					{
						throw new CBarcodeException(1);
					}
				}
				else if (block.Length >= 3 && block.Substring(0, 3).Equals("320"))
				{
					// Block prefix 320: exactly six digits. "(3201)004500" passes by prefix match
					// on the first three block characters.
					bv = 0;
					if (0 < data.Length)
					{
						do
						{
							if (data[bv] > '9' || data[bv] < '0')
							{
								throw new CBarcodeException(4);
							}
							bv = bv + 1;
						} while (bv < data.Length);
					}
					if (data.Length < 6)
					{
						throw new CBarcodeException(2);
					}
					if (data.Length > 6)
					{
						throw new CBarcodeException(1);
					}
				}
				else if (block.Length >= 3 && block.Substring(0, 3).Equals("321"))
				{
					// Block prefix 321: exactly six digits, with 4 for a non-digit, 2 for fewer
					// and 1 for more.
					bw = 0;
					if (0 < data.Length)
					{
						do
						{
							if (data[bw] > '9' || data[bw] < '0')
							{
								throw new CBarcodeException(4);
							}
							bw = bw + 1;
						} while (bw < data.Length);
					}
					if (data.Length < 6)
					{
						throw new CBarcodeException(2);
					}
					if (data.Length > 6)
					{
						throw new CBarcodeException(1);
					}
				}
				else if (block.Length >= 3 && block.Substring(0, 3).Equals("322"))
				{
					// Block prefix 322: exactly six digits; "12345" throws 2.
					bx = 0;
					if (0 < data.Length)
					{
						do
						{
							if (data[bx] > '9' || data[bx] < '0')
							{
								throw new CBarcodeException(4);
							}
							bx = bx + 1;
						} while (bx < data.Length);
					}
					if (data.Length < 6)
					{
						throw new CBarcodeException(2);
					}
					if (data.Length > 6)
					{
						throw new CBarcodeException(1);
					}
				}
				else if (block.Length >= 3 && block.Substring(0, 3).Equals("323"))
				{
					by = 0;
					// Block prefix 323: exactly six digits. Its index is reset on the line above,
					// before this loop.
					if (0 < data.Length)
					{
						do
						{
							if (data[by] > '9' || data[by] < '0')
							{
								throw new CBarcodeException(4);
							}
							by = by + 1;
						} while (by < data.Length);
					}
					if (data.Length < 6)
					{
						throw new CBarcodeException(2);
					}
					if (data.Length > 6)
					{
						throw new CBarcodeException(1);
					}
				}
				else if (block.Length >= 3 && block.Substring(0, 3).Equals("324"))
				{
					// Block prefix 324: exactly six digits; "1234567" throws 1.
					bz = 0;
					if (0 < data.Length)
					{
						do
						{
							if (data[bz] > '9' || data[bz] < '0')
							{
								throw new CBarcodeException(4);
							}
							bz = bz + 1;
						} while (bz < data.Length);
					}
					if (data.Length < 6)
					{
						throw new CBarcodeException(2);
					}
					if (data.Length > 6)
					{
						throw new CBarcodeException(1);
					}
				}
				else if (block.Length >= 3 && block.Substring(0, 3).Equals("325"))
				{
					// Block prefix 325: exactly six digits, the same three-step check as the other
					// 32x prefixes.
					ca = 0;
					if (0 < data.Length)
					{
						do
						{
							if (data[ca] > '9' || data[ca] < '0')
							{
								throw new CBarcodeException(4);
							}
							ca = ca + 1;
						} while (ca < data.Length);
					}
					if (data.Length < 6)
					{
						throw new CBarcodeException(2);
					}
					if (data.Length > 6)
					{
						throw new CBarcodeException(1);
					}
				}
				else if (block.Length >= 3 && block.Substring(0, 3).Equals("326"))
				{
					// Block prefix 326: exactly six digits. A space in data, as in "12 345",
					// throws 4.
					cb = 0;
					if (0 < data.Length)
					{
						do
						{
							if (data[cb] > '9' || data[cb] < '0')
							{
								throw new CBarcodeException(4);
							}
							cb = cb + 1;
						} while (cb < data.Length);
					}
					if (data.Length < 6)
					{
						throw new CBarcodeException(2);
					}
					if (data.Length > 6)
					{
						throw new CBarcodeException(1);
					}
				}
				else if (block.Length >= 3 && block.Substring(0, 3).Equals("327"))
				{
					// Block prefix 327: exactly six digits; "000001" passes.
					cc = 0;
					if (0 < data.Length)
					{
						do
						{
							if (data[cc] > '9' || data[cc] < '0')
							{
								throw new CBarcodeException(4);
							}
							cc = cc + 1;
						} while (cc < data.Length);
					}
					if (data.Length < 6)
					{
						throw new CBarcodeException(2);
					}
					if (data.Length > 6)
					{
						throw new CBarcodeException(1);
					}
				}
				else if (block.Length >= 3 && block.Substring(0, 3).Equals("328"))
				{
					// Block prefix 328: exactly six digits, with 4, 2 and 1 thrown in that order
					// of testing.
					cd = 0;
					if (0 < data.Length)
					{
						do
						{
							if (data[cd] > '9' || data[cd] < '0')
							{
								throw new CBarcodeException(4);
							}
							cd = cd + 1;
						} while (cd < data.Length);
					}
					if (data.Length < 6)
					{
						throw new CBarcodeException(2);
					}
					if (data.Length > 6)
					{
						throw new CBarcodeException(1);
					}
				}
				else if (block.Length >= 3 && block.Substring(0, 3).Equals("329"))
				{
					// Block prefix 329: exactly six digits. The 32x branches run from 320 to 329
					// with the same rule.
					ce = 0;
					if (0 < data.Length)
					{
						do
						{
							if (data[ce] > '9' || data[ce] < '0')
							{
								throw new CBarcodeException(4);
							}
							ce = ce + 1;
						} while (ce < data.Length);
					}
					if (data.Length < 6)
					{
						throw new CBarcodeException(2);
					}
					if (data.Length > 6)
					{
						throw new CBarcodeException(1);
					}
				}
				else if (block.Length >= 3 && block.Substring(0, 3).Equals("330"))
				{
					// Block prefix 330: exactly six digits. "(3302)000150" passes by prefix match
					// on "330".
					cf = 0;
					if (0 < data.Length)
					{
						do
						{
							if (data[cf] > '9' || data[cf] < '0')
							{
								throw new CBarcodeException(4);
							}
							cf = cf + 1;
						} while (cf < data.Length);
					}
					if (data.Length < 6)
					{
						throw new CBarcodeException(2);
					}
					if (data.Length > 6)
					{
						throw new CBarcodeException(1);
					}
				}
				else if (block.Length >= 3 && block.Substring(0, 3).Equals("331"))
				{
					// Block prefix 331: exactly six digits; "00015" throws 2.
					cg = 0;
					if (0 < data.Length)
					{
						do
						{
							if (data[cg] > '9' || data[cg] < '0')
							{
								throw new CBarcodeException(4);
							}
							cg = cg + 1;
						} while (cg < data.Length);
					}
					if (data.Length < 6)
					{
						throw new CBarcodeException(2);
					}
					if (data.Length > 6)
					{
						throw new CBarcodeException(1);
					}
				}
				else if (block.Length >= 3 && block.Substring(0, 3).Equals("332"))
				{
					// Block prefix 332: exactly six digits; a seven-digit value throws 1.
					ch = 0;
					if (0 < data.Length)
					{
						do
						{
							if (data[ch] > '9' || data[ch] < '0')
							{
								throw new CBarcodeException(4);
							}
							ch = ch + 1;
						} while (ch < data.Length);
					}
					if (data.Length < 6)
					{
						throw new CBarcodeException(2);
					}
					if (data.Length > 6)
					{
						throw new CBarcodeException(1);
					}
				}
				else if (block.Length >= 3 && block.Substring(0, 3).Equals("333"))
				{
					// Block prefix 333: exactly six digits, characters checked before lengths.
					ci = 0;
					if (0 < data.Length)
					{
						do
						{
							if (data[ci] > '9' || data[ci] < '0')
							{
								throw new CBarcodeException(4);
							}
							ci = ci + 1;
						} while (ci < data.Length);
					}
					if (data.Length < 6)
					{
						throw new CBarcodeException(2);
					}
					if (data.Length > 6)
					{
						throw new CBarcodeException(1);
					}
				}
				else if (block.Length >= 3 && block.Substring(0, 3).Equals("334"))
				{
					// Block prefix 334: exactly six digits. Empty data throws 2.
					cj = 0;
					if (0 < data.Length)
					{
						do
						{
							if (data[cj] > '9' || data[cj] < '0')
							{
								throw new CBarcodeException(4);
							}
							cj = cj + 1;
						} while (cj < data.Length);
					}
					if (data.Length < 6)
					{
						throw new CBarcodeException(2);
					}
					if (data.Length > 6)
					{
						throw new CBarcodeException(1);
					}
				}
				else if (block.Length >= 3 && block.Substring(0, 3).Equals("335"))
				{
					// Block prefix 335: exactly six digits; "12345X" throws 4.
					ck = 0;
					if (0 < data.Length)
					{
						do
						{
							if (data[ck] > '9' || data[ck] < '0')
							{
								throw new CBarcodeException(4);
							}
							ck = ck + 1;
						} while (ck < data.Length);
					}
					if (data.Length < 6)
					{
						throw new CBarcodeException(2);
					}
					if (data.Length > 6)
					{
						throw new CBarcodeException(1);
					}
				}
				else if (block.Length >= 3 && block.Substring(0, 3).Equals("336"))
				{
					// Block prefix 336: exactly six digits, the same rule as 330 to 335.
					cl = 0;
					if (0 < data.Length)
					{
						do
						{
							if (data[cl] > '9' || data[cl] < '0')
							{
								throw new CBarcodeException(4);
							}
							cl = cl + 1;
						} while (cl < data.Length);
					}
					if (data.Length < 6)
					{
						throw new CBarcodeException(2);
					}
					if (data.Length > 6)
					{
						throw new CBarcodeException(1);
					}
				}
				else if (block.Length >= 3 && block.Substring(0, 3).Equals("337"))
				{
					// Block prefix 337: exactly six digits. It is the last of the 33x prefixes;
					// "338" and "339" match no branch.
					cm = 0;
					if (0 < data.Length)
					{
						do
						{
							if (data[cm] > '9' || data[cm] < '0')
							{
								throw new CBarcodeException(4);
							}
							cm = cm + 1;
						} while (cm < data.Length);
					}
					if (data.Length < 6)
					{
						throw new CBarcodeException(2);
					}
					if (data.Length > 6)
					{
						throw new CBarcodeException(1);
					}
				}
				else if (block.Length >= 3 && block.Substring(0, 3).Equals("340"))
				{
					// Block prefix 340: exactly six digits. "(3401)001234" passes by prefix match.
					cn = 0;
					if (0 < data.Length)
					{
						do
						{
							if (data[cn] > '9' || data[cn] < '0')
							{
								throw new CBarcodeException(4);
							}
							cn = cn + 1;
						} while (cn < data.Length);
					}
					if (data.Length < 6)
					{
						throw new CBarcodeException(2);
					}
					if (data.Length > 6)
					{
						throw new CBarcodeException(1);
					}
				}
				else if (block.Length >= 3 && block.Substring(0, 3).Equals("341"))
				{
					// Block prefix 341: exactly six digits; "01234" throws 2.
					co = 0;
					if (0 < data.Length)
					{
						do
						{
							if (data[co] > '9' || data[co] < '0')
							{
								throw new CBarcodeException(4);
							}
							co = co + 1;
						} while (co < data.Length);
					}
					if (data.Length < 6)
					{
						throw new CBarcodeException(2);
					}
					if (data.Length > 6)
					{
						throw new CBarcodeException(1);
					}
				}
				else if (block.Length >= 3 && block.Substring(0, 3).Equals("342"))
				{
					// Block prefix 342: exactly six digits; "0123456" throws 1.
					cp = 0;
					if (0 < data.Length)
					{
						do
						{
							if (data[cp] > '9' || data[cp] < '0')
							{
								throw new CBarcodeException(4);
							}
							cp = cp + 1;
						} while (cp < data.Length);
					}
					if (data.Length < 6)
					{
						throw new CBarcodeException(2);
					}
					if (data.Length > 6)
					{
						throw new CBarcodeException(1);
					}
				}
				else if (block.Length >= 3 && block.Substring(0, 3).Equals("343"))
				{
					// Block prefix 343: exactly six digits, digits checked first.
					cq = 0;
					if (0 < data.Length)
					{
						do
						{
							if (data[cq] > '9' || data[cq] < '0')
							{
								throw new CBarcodeException(4);
							}
							cq = cq + 1;
						} while (cq < data.Length);
					}
					if (data.Length < 6)
					{
						throw new CBarcodeException(2);
					}
					if (data.Length > 6)
					{
						throw new CBarcodeException(1);
					}
				}
				else if (block.Length >= 3 && block.Substring(0, 3).Equals("344"))
				{
					// Block prefix 344: exactly six digits. A '-' in data throws 4.
					cr = 0;
					if (0 < data.Length)
					{
						do
						{
							if (data[cr] > '9' || data[cr] < '0')
							{
								throw new CBarcodeException(4);
							}
							cr = cr + 1;
						} while (cr < data.Length);
					}
					if (data.Length < 6)
					{
						throw new CBarcodeException(2);
					}
					if (data.Length > 6)
					{
						throw new CBarcodeException(1);
					}
				}
				else if (block.Length >= 3 && block.Substring(0, 3).Equals("345"))
				{
					// Block prefix 345: exactly six digits; "000999" passes.
					cs = 0;
					if (0 < data.Length)
					{
						do
						{
							if (data[cs] > '9' || data[cs] < '0')
							{
								throw new CBarcodeException(4);
							}
							cs = cs + 1;
						} while (cs < data.Length);
					}
					if (data.Length < 6)
					{
						throw new CBarcodeException(2);
					}
					if (data.Length > 6)
					{
						throw new CBarcodeException(1);
					}
				}
				else if (block.Length >= 3 && block.Substring(0, 3).Equals("346"))
				{
					// Block prefix 346: exactly six digits, with 4, 2 and 1 as in every 34x
					// branch.
					ct = 0;
					if (0 < data.Length)
					{
						do
						{
							if (data[ct] > '9' || data[ct] < '0')
							{
								throw new CBarcodeException(4);
							}
							ct = ct + 1;
						} while (ct < data.Length);
					}
					if (data.Length < 6)
					{
						throw new CBarcodeException(2);
					}
					if (data.Length > 6)
					{
						throw new CBarcodeException(1);
					}
				}
				else if (block.Length >= 3 && block.Substring(0, 3).Equals("347"))
				{
					// Block prefix 347: exactly six digits. Empty data throws 2.
					cu = 0;
					if (0 < data.Length)
					{
						do
						{
							if (data[cu] > '9' || data[cu] < '0')
							{
								throw new CBarcodeException(4);
							}
							cu = cu + 1;
						} while (cu < data.Length);
					}
					if (data.Length < 6)
					{
						throw new CBarcodeException(2);
					}
					if (data.Length > 6)
					{
						throw new CBarcodeException(1);
					}
				}
				else if (block.Length >= 3 && block.Substring(0, 3).Equals("348"))
				{
					// Block prefix 348: exactly six digits; "99999" throws 2.
					cv = 0;
					if (0 < data.Length)
					{
						do
						{
							if (data[cv] > '9' || data[cv] < '0')
							{
								throw new CBarcodeException(4);
							}
							cv = cv + 1;
						} while (cv < data.Length);
					}
					if (data.Length < 6)
					{
						throw new CBarcodeException(2);
					}
					if (data.Length > 6)
					{
						throw new CBarcodeException(1);
					}
				}
				else if (block.Length >= 3 && block.Substring(0, 3).Equals("349"))
				{
					// Block prefix 349: exactly six digits, the last of the 34x prefixes.
					cw = 0;
					if (0 < data.Length)
					{
						do
						{
							if (data[cw] > '9' || data[cw] < '0')
							{
								throw new CBarcodeException(4);
							}
							cw = cw + 1;
						} while (cw < data.Length);
					}
					if (data.Length < 6)
					{
						throw new CBarcodeException(2);
					}
					if (data.Length > 6)
					{
						throw new CBarcodeException(1);
					}
				}
				else if (block.Length >= 3 && block.Substring(0, 3).Equals("350"))
				{
					// Block prefix 350: exactly six digits. "(3500)000042" passes by prefix match.
					cx = 0;
					if (0 < data.Length)
					{
						do
						{
							if (data[cx] > '9' || data[cx] < '0')
							{
								throw new CBarcodeException(4);
							}
							cx = cx + 1;
						} while (cx < data.Length);
					}
					if (data.Length < 6)
					{
						throw new CBarcodeException(2);
					}
					if (data.Length > 6)
					{
						throw new CBarcodeException(1);
					}
				}
				else if (block.Length >= 3 && block.Substring(0, 3).Equals("351"))
				{
					// Block prefix 351: exactly six digits; seven digits throw 1.
					cy = 0;
					if (0 < data.Length)
					{
						do
						{
							if (data[cy] > '9' || data[cy] < '0')
							{
								throw new CBarcodeException(4);
							}
							cy = cy + 1;
						} while (cy < data.Length);
					}
					if (data.Length < 6)
					{
						throw new CBarcodeException(2);
					}
					if (data.Length > 6)
					{
						throw new CBarcodeException(1);
					}
				}
				else if (block.Length >= 3 && block.Substring(0, 3).Equals("352"))
				{
					// Block prefix 352: exactly six digits, characters checked before lengths.
					cz = 0;
					if (0 < data.Length)
					{
						do
						{
							if (data[cz] > '9' || data[cz] < '0')
							{
								throw new CBarcodeException(4);
							}
							cz = cz + 1;
						} while (cz < data.Length);
					}
					if (data.Length < 6)
					{
						throw new CBarcodeException(2);
					}
					if (data.Length > 6)
					{
						throw new CBarcodeException(1);
					}
				}
				else if (block.Length >= 3 && block.Substring(0, 3).Equals("353"))
				{
					// Block prefix 353: exactly six digits; "4200" throws 2.
					da = 0;
					if (0 < data.Length)
					{
						do
						{
							if (data[da] > '9' || data[da] < '0')
							{
								throw new CBarcodeException(4);
							}
							da = da + 1;
						} while (da < data.Length);
					}
					if (data.Length < 6)
					{
						throw new CBarcodeException(2);
					}
					if (data.Length > 6)
					{
						throw new CBarcodeException(1);
					}
				}
				else if (block.Length >= 3 && block.Substring(0, 3).Equals("354"))
				{
					// Block prefix 354: exactly six digits. A letter throws 4.
					db = 0;
					if (0 < data.Length)
					{
						do
						{
							if (data[db] > '9' || data[db] < '0')
							{
								throw new CBarcodeException(4);
							}
							db = db + 1;
						} while (db < data.Length);
					}
					if (data.Length < 6)
					{
						throw new CBarcodeException(2);
					}
					if (data.Length > 6)
					{
						throw new CBarcodeException(1);
					}
				}
				else if (block.Length >= 3 && block.Substring(0, 3).Equals("355"))
				{
					// Block prefix 355: exactly six digits; "000420" passes.
					dc = 0;
					if (0 < data.Length)
					{
						do
						{
							if (data[dc] > '9' || data[dc] < '0')
							{
								throw new CBarcodeException(4);
							}
							dc = dc + 1;
						} while (dc < data.Length);
					}
					if (data.Length < 6)
					{
						throw new CBarcodeException(2);
					}
					if (data.Length > 6)
					{
						throw new CBarcodeException(1);
					}
				}
				else if (block.Length >= 3 && block.Substring(0, 3).Equals("356"))
				{
					// Block prefix 356: exactly six digits, the same rule as the other 35x
					// prefixes.
					dd = 0;
					if (0 < data.Length)
					{
						do
						{
							if (data[dd] > '9' || data[dd] < '0')
							{
								throw new CBarcodeException(4);
							}
							dd = dd + 1;
						} while (dd < data.Length);
					}
					if (data.Length < 6)
					{
						throw new CBarcodeException(2);
					}
					if (data.Length > 6)
					{
						throw new CBarcodeException(1);
					}
				}
				else if (block.Length >= 3 && block.Substring(0, 3).Equals("357"))
				{
					// Block prefix 357: exactly six digits. It is the last 35x prefix; "358" and
					// "359" match no branch.
					de = 0;
					if (0 < data.Length)
					{
						do
						{
							if (data[de] > '9' || data[de] < '0')
							{
								throw new CBarcodeException(4);
							}
							de = de + 1;
						} while (de < data.Length);
					}
					if (data.Length < 6)
					{
						throw new CBarcodeException(2);
					}
					if (data.Length > 6)
					{
						throw new CBarcodeException(1);
					}
				}
				else if (block.Length >= 3 && block.Substring(0, 3).Equals("360"))
				{
					// Block prefix 360: exactly six digits. "(3601)000100" passes by prefix match.
					df = 0;
					if (0 < data.Length)
					{
						do
						{
							if (data[df] > '9' || data[df] < '0')
							{
								throw new CBarcodeException(4);
							}
							df = df + 1;
						} while (df < data.Length);
					}
					if (data.Length < 6)
					{
						throw new CBarcodeException(2);
					}
					if (data.Length > 6)
					{
						throw new CBarcodeException(1);
					}
				}
				else if (block.Length >= 3 && block.Substring(0, 3).Equals("361"))
				{
					// Block prefix 361: exactly six digits; "00100" throws 2.
					dg = 0;
					if (0 < data.Length)
					{
						do
						{
							if (data[dg] > '9' || data[dg] < '0')
							{
								throw new CBarcodeException(4);
							}
							dg = dg + 1;
						} while (dg < data.Length);
					}
					if (data.Length < 6)
					{
						throw new CBarcodeException(2);
					}
					if (data.Length > 6)
					{
						throw new CBarcodeException(1);
					}
				}
				else if (block.Length >= 3 && block.Substring(0, 3).Equals("362"))
				{
					// Block prefix 362: exactly six digits; "0001000" throws 1.
					dh = 0;
					if (0 < data.Length)
					{
						do
						{
							if (data[dh] > '9' || data[dh] < '0')
							{
								throw new CBarcodeException(4);
							}
							dh = dh + 1;
						} while (dh < data.Length);
					}
					if (data.Length < 6)
					{
						throw new CBarcodeException(2);
					}
					if (data.Length > 6)
					{
						throw new CBarcodeException(1);
					}
				}
				else if (block.Length >= 3 && block.Substring(0, 3).Equals("363"))
				{
					// Block prefix 363: exactly six digits, with 4 for any non-digit.
					di = 0;
					if (0 < data.Length)
					{
						do
						{
							if (data[di] > '9' || data[di] < '0')
							{
								throw new CBarcodeException(4);
							}
							di = di + 1;
						} while (di < data.Length);
					}
					if (data.Length < 6)
					{
						throw new CBarcodeException(2);
					}
					if (data.Length > 6)
					{
						throw new CBarcodeException(1);
					}
				}
				else if (block.Length >= 3 && block.Substring(0, 3).Equals("364"))
				{
					// Block prefix 364: exactly six digits. Empty data throws 2.
					dj = 0;
					if (0 < data.Length)
					{
						do
						{
							if (data[dj] > '9' || data[dj] < '0')
							{
								throw new CBarcodeException(4);
							}
							dj = dj + 1;
						} while (dj < data.Length);
					}
					if (data.Length < 6)
					{
						throw new CBarcodeException(2);
					}
					if (data.Length > 6)
					{
						throw new CBarcodeException(1);
					}
				}
				else if (block.Length >= 3 && block.Substring(0, 3).Equals("365"))
				{
					// Block prefix 365: exactly six digits; "12,345" throws 4 since the comma is
					// not a digit.
					dk = 0;
					if (0 < data.Length)
					{
						do
						{
							if (data[dk] > '9' || data[dk] < '0')
							{
								throw new CBarcodeException(4);
							}
							dk = dk + 1;
						} while (dk < data.Length);
					}
					if (data.Length < 6)
					{
						throw new CBarcodeException(2);
					}
					if (data.Length > 6)
					{
						throw new CBarcodeException(1);
					}
				}
				else if (block.Length >= 3 && block.Substring(0, 3).Equals("366"))
				{
					// Block prefix 366: exactly six digits, the same three tests as 360 to 365.
					dl = 0;
					if (0 < data.Length)
					{
						do
						{
							if (data[dl] > '9' || data[dl] < '0')
							{
								throw new CBarcodeException(4);
							}
							dl = dl + 1;
						} while (dl < data.Length);
					}
					if (data.Length < 6)
					{
						throw new CBarcodeException(2);
					}
					if (data.Length > 6)
					{
						throw new CBarcodeException(1);
					}
				}
				else if (block.Length >= 3 && block.Substring(0, 3).Equals("367"))
				{
					// Block prefix 367: exactly six digits; "654321" passes.
					dm = 0;
					if (0 < data.Length)
					{
						do
						{
							if (data[dm] > '9' || data[dm] < '0')
							{
								throw new CBarcodeException(4);
							}
							dm = dm + 1;
						} while (dm < data.Length);
					}
					if (data.Length < 6)
					{
						throw new CBarcodeException(2);
					}
					if (data.Length > 6)
					{
						throw new CBarcodeException(1);
					}
				}
				else if (block.Length >= 3 && block.Substring(0, 3).Equals("368"))
				{
					// Block prefix 368: exactly six digits; "65432" throws 2.
					dn = 0;
					if (0 < data.Length)
					{
						do
						{
							if (data[dn] > '9' || data[dn] < '0')
							{
								throw new CBarcodeException(4);
							}
							dn = dn + 1;
						} while (dn < data.Length);
					}
					if (data.Length < 6)
					{
						throw new CBarcodeException(2);
					}
					if (data.Length > 6)
					{
						throw new CBarcodeException(1);
					}
				}
				else if (block.Length >= 3 && block.Substring(0, 3).Equals("369"))
				{
					// Block prefix 369: exactly six digits. It is the last of the 3xx fixed-six
					// prefixes in this chain.
					@do = 0;
					if (0 < data.Length)
					{
						do
						{
							if (data[@do] > '9' || data[@do] < '0')
							{
								throw new CBarcodeException(4);
							}
							@do = @do + 1;
						} while (@do < data.Length);
					}
					if (data.Length < 6)
					{
						throw new CBarcodeException(2);
					}
					if (data.Length > 6)
					{
						throw new CBarcodeException(1);
					}
				}
				else if (block.Length >= 2 && block.Substring(0, 2).Equals("37"))
				{
					// Block prefix 37: digits only, at most eight, with no minimum. It is tested
					// after the 3xx prefixes, but since none of them starts with "37" the order
					// does not change the result. "(37)25" passes.
					dp = 0;
					if (0 < data.Length)
					{
						do
						{
							if (data[dp] > '9' || data[dp] < '0')
							{
								throw new CBarcodeException(4);
							}
							dp = dp + 1;
						} while (dp < data.Length);
					}
					if (data.Length > 8)
					{
						throw new CBarcodeException(1);
					}
				}
				else if (block.Length >= 3 && block.Substring(0, 3).Equals("400"))
				{
					// Block prefix 400: up to 30 characters from the mixed set, with no minimum.
					dq = 0;
					if (0 < data.Length)
					{
						do
						{
							if ((data[dq] > '9' | data[dq] < '0') && (data[dq] > 'z' | data[dq] < 'a') && (data[dq] > 'Z' | data[dq] < 'A') && data[dq] != '.' && data[dq] != ';' && data[dq] != ',' && data[dq] != '-' && data[dq] != '/' && data[dq] != ':')
							{
								throw new CBarcodeException(4);
							}
							dq = dq + 1;
						} while (dq < data.Length);
					}
					if (data.Length > 30)
					{
						throw new CBarcodeException(1);
					}
				}
				else if (block.Length >= 3 && block.Substring(0, 3).Equals("401"))
				{
					// Block prefix 401: up to 30 characters from the mixed set, the same rule as
					// 400.
					dr = 0;
					if (0 < data.Length)
					{
						do
						{
							if ((data[dr] > '9' | data[dr] < '0') && (data[dr] > 'z' | data[dr] < 'a') && (data[dr] > 'Z' | data[dr] < 'A') && data[dr] != '.' && data[dr] != ';' && data[dr] != ',' && data[dr] != '-' && data[dr] != '/' && data[dr] != ':')
							{
								throw new CBarcodeException(4);
							}
							dr = dr + 1;
						} while (dr < data.Length);
					}
					if (data.Length > 30)
					{
						throw new CBarcodeException(1);
					}
				}
				else if (block.Length >= 3 && block.Substring(0, 3).Equals("402"))
				{
					// Block prefix 402: exactly 17 digits; 16 throw 2 and 18 throw 1.
					ds = 0;
					if (0 < data.Length)
					{
						do
						{
							if (data[ds] > '9' || data[ds] < '0')
							{
								throw new CBarcodeException(4);
							}
							ds = ds + 1;
						} while (ds < data.Length);
					}
					if (data.Length < 17)
					{
						throw new CBarcodeException(2);
					}
					if (data.Length > 17)
					{
						throw new CBarcodeException(1);
					}
				}
				else if (block.Length >= 3 && block.Substring(0, 3).Equals("403"))
				{
					// Block prefix 403: up to 30 characters from the mixed set, like 400 and 401.
					dt = 0;
					if (0 < data.Length)
					{
						do
						{
							if ((data[dt] > '9' | data[dt] < '0') && (data[dt] > 'z' | data[dt] < 'a') && (data[dt] > 'Z' | data[dt] < 'A') && data[dt] != '.' && data[dt] != ';' && data[dt] != ',' && data[dt] != '-' && data[dt] != '/' && data[dt] != ':')
							{
								throw new CBarcodeException(4);
							}
							dt = dt + 1;
						} while (dt < data.Length);
					}
					if (data.Length > 30)
					{
						throw new CBarcodeException(1);
					}
				}
				else if (block.Length >= 3 && block.Substring(0, 3).Equals("410"))
				{
					// Block prefix 410: exactly 13 digits. "(410)1234567890123" passes, and twelve
					// digits throw 2.
					du = 0;
					if (0 < data.Length)
					{
						do
						{
							if (data[du] > '9' || data[du] < '0')
							{
								throw new CBarcodeException(4);
							}
							du = du + 1;
						} while (du < data.Length);
					}
					if (data.Length < 13)
					{
						throw new CBarcodeException(2);
					}
					if (data.Length > 13)
					{
						throw new CBarcodeException(1);
					}
				}
				else if (block.Length >= 3 && block.Substring(0, 3).Equals("411"))
				{
					// Block prefix 411: exactly 13 digits, the same rule as 410.
					dv = 0;
					if (0 < data.Length)
					{
						do
						{
							if (data[dv] > '9' || data[dv] < '0')
							{
								throw new CBarcodeException(4);
							}
							dv = dv + 1;
						} while (dv < data.Length);
					}
					if (data.Length < 13)
					{
						throw new CBarcodeException(2);
					}
					if (data.Length > 13)
					{
						throw new CBarcodeException(1);
					}
				}
				else if (block.Length >= 3 && block.Substring(0, 3).Equals("412"))
				{
					// Block prefix 412: exactly 13 digits; 14 digits throw 1.
					dw = 0;
					if (0 < data.Length)
					{
						do
						{
							if (data[dw] > '9' || data[dw] < '0')
							{
								throw new CBarcodeException(4);
							}
							dw = dw + 1;
						} while (dw < data.Length);
					}
					if (data.Length < 13)
					{
						throw new CBarcodeException(2);
					}
					if (data.Length > 13)
					{
						throw new CBarcodeException(1);
					}
				}
				else if (block.Length >= 3 && block.Substring(0, 3).Equals("413"))
				{
					// Block prefix 413: exactly 13 digits, with a non-digit throwing 4 first.
					dx = 0;
					if (0 < data.Length)
					{
						do
						{
							if (data[dx] > '9' || data[dx] < '0')
							{
								throw new CBarcodeException(4);
							}
							dx = dx + 1;
						} while (dx < data.Length);
					}
					if (data.Length < 13)
					{
						throw new CBarcodeException(2);
					}
					if (data.Length > 13)
					{
						throw new CBarcodeException(1);
					}
				}
				else if (block.Length >= 3 && block.Substring(0, 3).Equals("414"))
				{
					// Block prefix 414: exactly 13 digits. Empty data throws 2.
					dy = 0;
					if (0 < data.Length)
					{
						do
						{
							if (data[dy] > '9' || data[dy] < '0')
							{
								throw new CBarcodeException(4);
							}
							dy = dy + 1;
						} while (dy < data.Length);
					}
					if (data.Length < 13)
					{
						throw new CBarcodeException(2);
					}
					if (data.Length > 13)
					{
						throw new CBarcodeException(1);
					}
				}
				else if (block.Length >= 3 && block.Substring(0, 3).Equals("415"))
				{
					// Block prefix 415: exactly 13 digits, the last of the 41x prefixes.
					dz = 0;
					if (0 < data.Length)
					{
						do
						{
							if (data[dz] > '9' || data[dz] < '0')
							{
								throw new CBarcodeException(4);
							}
							dz = dz + 1;
						} while (dz < data.Length);
					}
					if (data.Length < 13)
					{
						throw new CBarcodeException(2);
					}
					if (data.Length > 13)
					{
						throw new CBarcodeException(1);
					}
				}
				else if (block.Length >= 3 && block.Substring(0, 3).Equals("420"))
				{
					// Block prefix 420: up to 20 characters from the mixed set, with no minimum;
					// "(420)AB12" passes.
					ea = 0;
					if (0 < data.Length)
					{
						do
						{
							if ((data[ea] > '9' | data[ea] < '0') && (data[ea] > 'z' | data[ea] < 'a') && (data[ea] > 'Z' | data[ea] < 'A') && data[ea] != '.' && data[ea] != ';' && data[ea] != ',' && data[ea] != '-' && data[ea] != '/' && data[ea] != ':')
							{
								throw new CBarcodeException(4);
							}
							ea = ea + 1;
						} while (ea < data.Length);
					}
					if (data.Length > 20)
					{
						throw new CBarcodeException(1);
					}
				}
				else if (block.Length >= 3 && block.Substring(0, 3).Equals("421"))
				{
					// Block prefix 421: characters from the mixed set, between 3 and 12 long.
					eb = 0;
					if (0 < data.Length)
					{
						do
						{
							if ((data[eb] > '9' | data[eb] < '0') && (data[eb] > 'z' | data[eb] < 'a') && (data[eb] > 'Z' | data[eb] < 'A') && data[eb] != '.' && data[eb] != ';' && data[eb] != ',' && data[eb] != '-' && data[eb] != '/' && data[eb] != ':')
							{
								throw new CBarcodeException(4);
							}
							eb = eb + 1;
						} while (eb < data.Length);
					}
					// The minimum of 3 makes "(421)12" throw 2, while "(421)123" and
					// "(421)ABC123456789" (15 characters) throw nothing and 1 respectively.
					if (data.Length < 3)
					{
						throw new CBarcodeException(2);
					}
					if (data.Length > 12)
					{
						throw new CBarcodeException(1);
					}
				}
				else if (block.Length >= 3 && block.Substring(0, 3).Equals("423"))
				{
					// Block prefix 423: digits only, between 3 and 15 long. "(423)12" throws 2 and
					// 16 digits throw 1.
					ec = 0;
					if (0 < data.Length)
					{
						do
						{
							if (data[ec] > '9' || data[ec] < '0')
							{
								throw new CBarcodeException(4);
							}
							ec = ec + 1;
						} while (ec < data.Length);
					}
					if (data.Length < 3)
					{
						throw new CBarcodeException(2);
					}
					if (data.Length > 15)
					{
						throw new CBarcodeException(1);
					}
				}
				else if (block.Length >= 3 && block.Substring(0, 3).Equals("424"))
				{
					// Block prefix 424: exactly three digits; "(424)12" throws 2 and "(424)1234"
					// throws 1.
					ed = 0;
					if (0 < data.Length)
					{
						do
						{
							if (data[ed] > '9' || data[ed] < '0')
							{
								throw new CBarcodeException(4);
							}
							ed = ed + 1;
						} while (ed < data.Length);
					}
					if (data.Length < 3)
					{
						throw new CBarcodeException(2);
					}
					if (data.Length > 3)
					{
						throw new CBarcodeException(1);
					}
				}
				else if (block.Length >= 3 && block.Substring(0, 3).Equals("425"))
				{
					// Block prefix 425: exactly three digits, the same rule as 424.
					ee = 0;
					if (0 < data.Length)
					{
						do
						{
							if (data[ee] > '9' || data[ee] < '0')
							{
								throw new CBarcodeException(4);
							}
							ee = ee + 1;
						} while (ee < data.Length);
					}
					if (data.Length < 3)
					{
						throw new CBarcodeException(2);
					}
					if (data.Length > 3)
					{
						throw new CBarcodeException(1);
					}
				}
				else if (block.Length >= 3 && block.Substring(0, 3).Equals("426"))
				{
					// Block prefix 426: exactly three digits, with 4 for a non-digit, 2 for fewer
					// and 1 for more.
					ef = 0;
					if (0 < data.Length)
					{
						do
						{
							if (data[ef] > '9' || data[ef] < '0')
							{
								throw new CBarcodeException(4);
							}
							ef = ef + 1;
						} while (ef < data.Length);
					}
					if (data.Length < 3)
					{
						throw new CBarcodeException(2);
					}
					if (data.Length > 3)
					{
						throw new CBarcodeException(1);
					}
				}
				else if (block.Length >= 4 && block.Substring(0, 4).Equals("8001"))
				{
					// Block prefix 8001: exactly 14 digits. The four-character prefix means a
					// block of "800" alone skips every 800x branch.
					eg = 0;
					if (0 < data.Length)
					{
						do
						{
							if (data[eg] > '9' || data[eg] < '0')
							{
								throw new CBarcodeException(4);
							}
							eg = eg + 1;
						} while (eg < data.Length);
					}
					if (data.Length < 14)
					{
						throw new CBarcodeException(2);
					}
					if (data.Length > 14)
					{
						throw new CBarcodeException(1);
					}
				}
				else if (block.Length >= 4 && block.Substring(0, 4).Equals("8002"))
				{
					// Block prefix 8002: up to 20 characters from the mixed set, with no minimum.
					eh = 0;
					if (0 < data.Length)
					{
						do
						{
							if ((data[eh] > '9' | data[eh] < '0') && (data[eh] > 'z' | data[eh] < 'a') && (data[eh] > 'Z' | data[eh] < 'A') && data[eh] != '.' && data[eh] != ';' && data[eh] != ',' && data[eh] != '-' && data[eh] != '/' && data[eh] != ':')
							{
								throw new CBarcodeException(4);
							}
							eh = eh + 1;
						} while (eh < data.Length);
					}
					if (data.Length > 20)
					{
						throw new CBarcodeException(1);
					}
				}
				else if (block.Length >= 4 && block.Substring(0, 4).Equals("8003"))
				{
					// Block prefix 8003: characters from the mixed set, between 14 and 30 long.
					ei = 0;
					if (0 < data.Length)
					{
						do
						{
							if ((data[ei] > '9' | data[ei] < '0') && (data[ei] > 'z' | data[ei] < 'a') && (data[ei] > 'Z' | data[ei] < 'A') && data[ei] != '.' && data[ei] != ';' && data[ei] != ',' && data[ei] != '-' && data[ei] != '/' && data[ei] != ':')
							{
								throw new CBarcodeException(4);
							}
							ei = ei + 1;
						} while (ei < data.Length);
					}
					// A 13-character value throws 2 and a 31-character value throws 1; anything
					// from 14 to 30 characters passes.
					if (data.Length < 14)
					{
						throw new CBarcodeException(2);
					}
					if (data.Length > 30)
					{
						throw new CBarcodeException(1);
					}
				}
				else if (block.Length >= 4 && block.Substring(0, 4).Equals("8004"))
				{
					// Block prefix 8004: up to 30 characters from the mixed set, with no minimum.
					ej = 0;
					if (0 < data.Length)
					{
						do
						{
							if ((data[ej] > '9' | data[ej] < '0') && (data[ej] > 'z' | data[ej] < 'a') && (data[ej] > 'Z' | data[ej] < 'A') && data[ej] != '.' && data[ej] != ';' && data[ej] != ',' && data[ej] != '-' && data[ej] != '/' && data[ej] != ':')
							{
								throw new CBarcodeException(4);
							}
							ej = ej + 1;
						} while (ej < data.Length);
					}
					if (data.Length > 30)
					{
						throw new CBarcodeException(1);
					}
				}
				else if (block.Length >= 4 && block.Substring(0, 4).Equals("8005"))
				{
					// Block prefix 8005: exactly six digits; "001250" passes.
					ek = 0;
					if (0 < data.Length)
					{
						do
						{
							if (data[ek] > '9' || data[ek] < '0')
							{
								throw new CBarcodeException(4);
							}
							ek = ek + 1;
						} while (ek < data.Length);
					}
					if (data.Length < 6)
					{
						throw new CBarcodeException(2);
					}
					if (data.Length > 6)
					{
						throw new CBarcodeException(1);
					}
				}
				else if (block.Length >= 4 && block.Substring(0, 4).Equals("8006"))
				{
					// Block prefix 8006: exactly 18 digits, the same length as prefix 00.
					el = 0;
					if (0 < data.Length)
					{
						do
						{
							if (data[el] > '9' || data[el] < '0')
							{
								throw new CBarcodeException(4);
							}
							el = el + 1;
						} while (el < data.Length);
					}
					if (data.Length < 18)
					{
						throw new CBarcodeException(2);
					}
					if (data.Length > 18)
					{
						throw new CBarcodeException(1);
					}
				}
				else if (block.Length >= 4 && block.Substring(0, 4).Equals("8007"))
				{
					// Block prefix 8007: up to 30 characters from the mixed set, with no minimum.
					em = 0;
					if (0 < data.Length)
					{
						do
						{
							if ((data[em] > '9' | data[em] < '0') && (data[em] > 'z' | data[em] < 'a') && (data[em] > 'Z' | data[em] < 'A') && data[em] != '.' && data[em] != ';' && data[em] != ',' && data[em] != '-' && data[em] != '/' && data[em] != ':')
							{
								throw new CBarcodeException(4);
							}
							em = em + 1;
						} while (em < data.Length);
					}
					if (data.Length > 30)
					{
						throw new CBarcodeException(1);
					}
				}
				else if (block.Length >= 4 && block.Substring(0, 4).Equals("8008"))
				{
					// Block prefix 8008: digits only, between 8 and 12 long.
					en = 0;
					if (0 < data.Length)
					{
						do
						{
							if (data[en] > '9' || data[en] < '0')
							{
								throw new CBarcodeException(4);
							}
							en = en + 1;
						} while (en < data.Length);
					}
					// "1234567" (7 digits) throws 2 and "1234567890123" (13 digits) throws 1;
					// every length from 8 to 12 passes.
					if (data.Length < 8)
					{
						throw new CBarcodeException(2);
					}
					if (data.Length > 12)
					{
						throw new CBarcodeException(1);
					}
				}
				else if (block.Length >= 4 && block.Substring(0, 4).Equals("8018"))
				{
					// Block prefix 8018: exactly 18 digits.
					eo = 0;
					if (0 < data.Length)
					{
						do
						{
							if (data[eo] > '9' || data[eo] < '0')
							{
								throw new CBarcodeException(4);
							}
							eo = eo + 1;
						} while (eo < data.Length);
					}
					if (data.Length < 18)
					{
						throw new CBarcodeException(2);
					}
					if (data.Length > 18)
					{
						throw new CBarcodeException(1);
					}
				}
				else if (block.Length >= 4 && block.Substring(0, 4).Equals("8020"))
				{
					// Block prefix 8020: up to 25 characters from the mixed set, with no minimum.
					ep = 0;
					if (0 < data.Length)
					{
						do
						{
							if ((data[ep] > '9' | data[ep] < '0') && (data[ep] > 'z' | data[ep] < 'a') && (data[ep] > 'Z' | data[ep] < 'A') && data[ep] != '.' && data[ep] != ';' && data[ep] != ',' && data[ep] != '-' && data[ep] != '/' && data[ep] != ':')
							{
								throw new CBarcodeException(4);
							}
							ep = ep + 1;
						} while (ep < data.Length);
					}
					if (data.Length > 25)
					{
						throw new CBarcodeException(1);
					}
				}
				else if (block.Length >= 4 && block.Substring(0, 4).Equals("8100"))
				{
					// Block prefix 8100: exactly six digits.
					eq = 0;
					if (0 < data.Length)
					{
						do
						{
							if (data[eq] > '9' || data[eq] < '0')
							{
								throw new CBarcodeException(4);
							}
							eq = eq + 1;
						} while (eq < data.Length);
					}
					if (data.Length < 6)
					{
						throw new CBarcodeException(2);
					}
					if (data.Length > 6)
					{
						throw new CBarcodeException(1);
					}
				}
				else if (block.Length >= 4 && block.Substring(0, 4).Equals("8101"))
				{
					// Block prefix 8101: exactly ten digits; nine throw 2 and eleven throw 1.
					er = 0;
					if (0 < data.Length)
					{
						do
						{
							if (data[er] > '9' || data[er] < '0')
							{
								throw new CBarcodeException(4);
							}
							er = er + 1;
						} while (er < data.Length);
					}
					if (data.Length < 10)
					{
						throw new CBarcodeException(2);
					}
					if (data.Length > 10)
					{
						throw new CBarcodeException(1);
					}
				}
				else if (block.Length >= 4 && block.Substring(0, 4).Equals("8102"))
				{
					// Block prefix 8102: exactly two digits, like prefix 20.
					es = 0;
					if (0 < data.Length)
					{
						do
						{
							if (data[es] > '9' || data[es] < '0')
							{
								throw new CBarcodeException(4);
							}
							es = es + 1;
						} while (es < data.Length);
					}
					if (data.Length < 2)
					{
						throw new CBarcodeException(2);
					}
					if (data.Length > 2)
					{
						throw new CBarcodeException(1);
					}
				}
				else if (block.Length >= 2 && block.Substring(0, 2).Equals("90"))
				{
					// Block prefix 90: up to 30 characters from the mixed set, with no minimum.
					// The 90 to 99 branches that follow share this one rule.
					et = 0;
					if (0 < data.Length)
					{
						do
						{
							if ((data[et] > '9' | data[et] < '0') && (data[et] > 'z' | data[et] < 'a') && (data[et] > 'Z' | data[et] < 'A') && data[et] != '.' && data[et] != ';' && data[et] != ',' && data[et] != '-' && data[et] != '/' && data[et] != ':')
							{
								throw new CBarcodeException(4);
							}
							et = et + 1;
						} while (et < data.Length);
					}
					if (data.Length > 30)
					{
						throw new CBarcodeException(1);
					}
				}
				else if (block.Length >= 2 && block.Substring(0, 2).Equals("91"))
				{
					// Block prefix 91: up to 30 characters from the mixed set, the same rule as
					// 90.
					eu = 0;
					if (0 < data.Length)
					{
						do
						{
							if ((data[eu] > '9' | data[eu] < '0') && (data[eu] > 'z' | data[eu] < 'a') && (data[eu] > 'Z' | data[eu] < 'A') && data[eu] != '.' && data[eu] != ';' && data[eu] != ',' && data[eu] != '-' && data[eu] != '/' && data[eu] != ':')
							{
								throw new CBarcodeException(4);
							}
							eu = eu + 1;
						} while (eu < data.Length);
					}
					if (data.Length > 30)
					{
						throw new CBarcodeException(1);
					}
				}
				else if (block.Length >= 2 && block.Substring(0, 2).Equals("92"))
				{
					// Block prefix 92: up to 30 characters from the mixed set.
					ev = 0;
					if (0 < data.Length)
					{
						do
						{
							if ((data[ev] > '9' | data[ev] < '0') && (data[ev] > 'z' | data[ev] < 'a') && (data[ev] > 'Z' | data[ev] < 'A') && data[ev] != '.' && data[ev] != ';' && data[ev] != ',' && data[ev] != '-' && data[ev] != '/' && data[ev] != ':')
							{
								throw new CBarcodeException(4);
							}
							ev = ev + 1;
						} while (ev < data.Length);
					}
					if (data.Length > 30)
					{
						throw new CBarcodeException(1);
					}
				}
				else if (block.Length >= 2 && block.Substring(0, 2).Equals("93"))
				{
					// Block prefix 93: up to 30 characters from the mixed set; 31 throw 1.
					ew = 0;
					if (0 < data.Length)
					{
						do
						{
							if ((data[ew] > '9' | data[ew] < '0') && (data[ew] > 'z' | data[ew] < 'a') && (data[ew] > 'Z' | data[ew] < 'A') && data[ew] != '.' && data[ew] != ';' && data[ew] != ',' && data[ew] != '-' && data[ew] != '/' && data[ew] != ':')
							{
								throw new CBarcodeException(4);
							}
							ew = ew + 1;
						} while (ew < data.Length);
					}
					if (data.Length > 30)
					{
						throw new CBarcodeException(1);
					}
				}
				else if (block.Length >= 2 && block.Substring(0, 2).Equals("94"))
				{
					// Block prefix 94: up to 30 characters from the mixed set.
					ex = 0;
					if (0 < data.Length)
					{
						do
						{
							if ((data[ex] > '9' | data[ex] < '0') && (data[ex] > 'z' | data[ex] < 'a') && (data[ex] > 'Z' | data[ex] < 'A') && data[ex] != '.' && data[ex] != ';' && data[ex] != ',' && data[ex] != '-' && data[ex] != '/' && data[ex] != ':')
							{
								throw new CBarcodeException(4);
							}
							ex = ex + 1;
						} while (ex < data.Length);
					}
					if (data.Length > 30)
					{
						throw new CBarcodeException(1);
					}
				}
				else if (block.Length >= 2 && block.Substring(0, 2).Equals("95"))
				{
					// Block prefix 95: up to 30 characters from the mixed set, empty data
					// included.
					ey = 0;
					if (0 < data.Length)
					{
						do
						{
							if ((data[ey] > '9' | data[ey] < '0') && (data[ey] > 'z' | data[ey] < 'a') && (data[ey] > 'Z' | data[ey] < 'A') && data[ey] != '.' && data[ey] != ';' && data[ey] != ',' && data[ey] != '-' && data[ey] != '/' && data[ey] != ':')
							{
								throw new CBarcodeException(4);
							}
							ey = ey + 1;
						} while (ey < data.Length);
					}
					if (data.Length > 30)
					{
						throw new CBarcodeException(1);
					}
				}
				else if (block.Length >= 2 && block.Substring(0, 2).Equals("96"))
				{
					// Block prefix 96: up to 30 characters from the mixed set.
					ez = 0;
					if (0 < data.Length)
					{
						do
						{
							if ((data[ez] > '9' | data[ez] < '0') && (data[ez] > 'z' | data[ez] < 'a') && (data[ez] > 'Z' | data[ez] < 'A') && data[ez] != '.' && data[ez] != ';' && data[ez] != ',' && data[ez] != '-' && data[ez] != '/' && data[ez] != ':')
							{
								throw new CBarcodeException(4);
							}
							ez = ez + 1;
						} while (ez < data.Length);
					}
					if (data.Length > 30)
					{
						throw new CBarcodeException(1);
					}
				}
				else if (block.Length >= 2 && block.Substring(0, 2).Equals("97"))
				{
					// Block prefix 97: up to 30 characters from the mixed set. Its index is
					// declared here rather than at the top.
					int fa = 0;
					if (0 < data.Length)
					{
						do
						{
							if ((data[fa] > '9' | data[fa] < '0') && (data[fa] > 'z' | data[fa] < 'a') && (data[fa] > 'Z' | data[fa] < 'A') && data[fa] != '.' && data[fa] != ';' && data[fa] != ',' && data[fa] != '-' && data[fa] != '/' && data[fa] != ':')
							{
								throw new CBarcodeException(4);
							}
							fa = fa + 1;
						} while (fa < data.Length);
					}
					if (data.Length > 30)
					{
						throw new CBarcodeException(1);
					}
				}
				else if (block.Length >= 2 && block.Substring(0, 2).Equals("98"))
				{
					// Block prefix 98: up to 30 characters from the mixed set.
					int fb = 0;
					if (0 < data.Length)
					{
						do
						{
							if ((data[fb] > '9' | data[fb] < '0') && (data[fb] > 'z' | data[fb] < 'a') && (data[fb] > 'Z' | data[fb] < 'A') && data[fb] != '.' && data[fb] != ';' && data[fb] != ',' && data[fb] != '-' && data[fb] != '/' && data[fb] != ':')
							{
								throw new CBarcodeException(4);
							}
							fb = fb + 1;
						} while (fb < data.Length);
					}
					if (data.Length > 30)
					{
						throw new CBarcodeException(1);
					}
				}
				else if (block.Length >= 2 && block.Substring(0, 2).Equals("99"))
				{
					// Block prefix 99: up to 30 characters from the mixed set, the last prefix in
					// the strict chain.
					int fc = 0;
					if (0 < data.Length)
					{
						do
						{
							if ((data[fc] > '9' | data[fc] < '0') && (data[fc] > 'z' | data[fc] < 'a') && (data[fc] > 'Z' | data[fc] < 'A') && data[fc] != '.' && data[fc] != ';' && data[fc] != ',' && data[fc] != '-' && data[fc] != '/' && data[fc] != ':')
							{
								throw new CBarcodeException(4);
							}
							fc = fc + 1;
						} while (fc < data.Length);
					}
					if (data.Length > 30)
					{
						throw new CBarcodeException(1);
					}
				}
				else
				{
					// Any block that matched none of the prefixes, including blocks shorter than
					// every prefix such as "8" or "", is passed with its data to UpperBlockVerify.
					// The call's return value is not used, so only an exception from it can change
					// the result.
					UpperBlockVerify(block, data);
				}
				// Strict success yields an empty string rather than the field; failure is reported
				// only by exception.
				return "";
			}
			string tempinput = strinput;
			int l = 0;
			if (0 < input.Length)
			{
				do
				{
					if (input.Substring(l, 1) == "&")
					{
						tempinput = tempinput.Insert(tempinput.Length, Convert.ToString('\u00CA'));
					}
					else
					{
						tempinput = tempinput.Insert(tempinput.Length, input.Substring(l, 1));
					}
					l = l + 1;
				} while (l < input.Length);
			}
			// Six slots, so at most six fields are kept. The split loop stops once fragcount
			// reaches 6, and any text after the sixth field is never read.
			string[] fragment = {
				"",
				"",
				"",
				"",
				"",
				""
			};
			// Fragcount ends as the number of fields produced; it stays 0 only when the copied
			// input is empty.
			int fragcount = 0;
			i = 0;
			if (0 < tempinput.Length)
			{
				// A trailing separator does not create an empty field: "A&B&" gives two fields. A
				// leading or doubled separator does create an empty field ("&A" gives "" and "A"),
				// and the empty field later makes the method return m_defaultString.
				while (fragcount < 6)
				{
					// Copies characters into the current slot until the marker or the end of the
					// text. The marker itself is not copied.
					if (i < tempinput.Length)
					{
						while (tempinput[i] != '\u00CA')
						{
							fragment[fragcount] = fragment[fragcount].Insert(fragment[fragcount].Length, tempinput.Substring(i, 1));
							i = i + 1;
							if (i >= tempinput.Length)
								break;
						}
					}
					fragcount = fragcount + 1;
					// Steps past the marker that ended this field. If the field ended at the end
					// of the text, i already equals the length and the next check stops the split.
					if (i < tempinput.Length)
						i = i + 1;
					if (i >= tempinput.Length)
						break;
				}
			}
			// M walks the fields in order, and each field is rewritten in place in fragment[m] as
			// "(block)data".
			int m = 0;
			string @checked;
			// Fragcount is 0 only for empty input, which goes to the else branch and returns
			// m_defaultString.
			if (0 < fragcount)
			{
				do
				{
					// Input is reused to hold the current field, and block, @checked and data
					// restart empty for each one. Appidcount is the read position, flag becomes 1
					// once block matches a known code, and pos marks a block grown past four
					// digits.
					input = fragment[m];
					strinput = "";
					block = strinput;
					@checked = strinput;
					data = strinput;
					int appidcount = 0;
					int flag = 0;
					int pos = 0;
					if (0 < input.Length)
					{
						while (flag == 0)
						{
							// This is reached on the pass after the block grew past four digits,
							// so such a field returns m_defaultString instead of being encoded.
							if (pos != 0)
							{
								// Reached only on the pass after pos was set, so the field's fifth
								// unmatched code digit stops the whole method before any later
								// character is read.
								return m_defaultString;
							}
							// Only digits join block; any other character before or between the
							// code digits is skipped but still consumed. So "(01)123" yields block
							// "01", with the read position left on ')'.
							if (input[appidcount] <= '9')
							{
								if (input[appidcount] >= '0')
								{
									block = block.Insert(block.Length, input.Substring(appidcount, 1));
									// The two-character list. A match ends the scan, so "0112345"
									// gives block "01", not "011". Unlisted pairs such as "31" or
									// "80" keep the scan going to a third digit.
									if (block.Length == 2)
									{
										if (block.Equals("22") || block.Equals("00") || block.Equals("01") || block.Equals("02") || block.Equals("10") || block.Equals("11") || block.Equals("12") || block.Equals("13") || block.Equals("15") || block.Equals("17") || block.Equals("20") || block.Equals("21") || block.Equals("22") || block.Equals("30") || block.Equals("37") || block.Equals("90") || block.Equals("91") || block.Equals("92") || block.Equals("93") || block.Equals("94") || block.Equals("95") || block.Equals("96") || block.Equals("97") || block.Equals("98") || block.Equals("99"))
											flag = 1;
									}
									// The three-character list, plus any block starting "23". The
									// third character is always a digit because only digits are
									// appended, so every "23x" block is accepted here.
									if (block.Length == 3)
									{
										if (block.Equals("240") || block.Equals("241") || block.Equals("242") || block.Equals("253") || block.Equals("254") || block.Equals("250") || block.Equals("251") || block.Equals("252") || block.Equals("400") || block.Equals("401") || block.Equals("402") || block.Equals("403") || block.Equals("410") || block.Equals("411") || block.Equals("412") || block.Equals("413") || block.Equals("414") || block.Equals("415") || block.Equals("420") || block.Equals("421") || block.Equals("423") || block.Equals("424") || block.Equals("425") || block.Equals("426"))
										{
											flag = 1;
										}
										else
										{
											bool cond = block.Substring(0, 2).Equals("23");
											if (cond)
												flag = 1;
										}
									}
									// The four-character list, or any block whose first three
									// digits are 310 to 316, 320 to 337, 340 to 357, 360 to 369 or
									// 390 to 393, whatever the fourth digit. For example
									// "3103001250" scans "3", "31", "310", then "3103", which
									// matches here.
									if (block.Length == 4)
									{
										if (block.Equals("8001") || block.Equals("8002") || block.Equals("8003") || block.Equals("8004") || block.Equals("8005") || block.Equals("8006") || block.Equals("8007") || block.Equals("8008") || block.Equals("8018") || block.Equals("8020") || block.Equals("8100") || block.Equals("8101") || block.Equals("8102") || block.Equals("7001") || block.Equals("7002") || block.Equals("7003") || block.Equals("7004") || block.Equals("8110") || block.Equals("7030") || block.Equals("7031") || block.Equals("7032") || block.Equals("7033") || block.Equals("7034") || block.Equals("7035") || block.Equals("7036") || block.Equals("7037") || block.Equals("7038") || block.Equals("7039"))
											flag = 1;
										else if (block.Substring(0, 3).Equals("310") || block.Substring(0, 3).Equals("311") || block.Substring(0, 3).Equals("312") || block.Substring(0, 3).Equals("313") || block.Substring(0, 3).Equals("314") || block.Substring(0, 3).Equals("315") || block.Substring(0, 3).Equals("316") || block.Substring(0, 3).Equals("320") || block.Substring(0, 3).Equals("321") || block.Substring(0, 3).Equals("322") || block.Substring(0, 3).Equals("323") || block.Substring(0, 3).Equals("324") || block.Substring(0, 3).Equals("325") || block.Substring(0, 3).Equals("326") || block.Substring(0, 3).Equals("327") || block.Substring(0, 3).Equals("328") || block.Substring(0, 3).Equals("329") || block.Substring(0, 3).Equals("330") || block.Substring(0, 3).Equals("331") || block.Substring(0, 3).Equals("332") || block.Substring(0, 3).Equals("333") || block.Substring(0, 3).Equals("334") || block.Substring(0, 3).Equals("335") || block.Substring(0, 3).Equals("336") || block.Substring(0, 3).Equals("337") || block.Substring(0, 3).Equals("340") || block.Substring(0, 3).Equals("341") || block.Substring(0, 3).Equals("342") || block.Substring(0, 3).Equals("343") || block.Substring(0, 3).Equals("344") || block.Substring(0, 3).Equals("345") || block.Substring(0, 3).Equals("346") || block.Substring(0, 3).Equals("347") || block.Substring(0, 3).Equals("348") || block.Substring(0, 3).Equals("349") || block.Substring(0, 3).Equals("350") || block.Substring(0, 3).Equals("351") || block.Substring(0, 3).Equals("352") || block.Substring(0, 3).Equals("353") || block.Substring(0, 3).Equals("354") || block.Substring(0, 3).Equals("355") || block.Substring(0, 3).Equals("356") || block.Substring(0, 3).Equals("357") || block.Substring(0, 3).Equals("360") || block.Substring(0, 3).Equals("361") || block.Substring(0, 3).Equals("362") || block.Substring(0, 3).Equals("363") || block.Substring(0, 3).Equals("364") || block.Substring(0, 3).Equals("365") || block.Substring(0, 3).Equals("366") || block.Substring(0, 3).Equals("367") || block.Substring(0, 3).Equals("368") || block.Substring(0, 3).Equals("369") || block.Substring(0, 3).Equals("390") || block.Substring(0, 3).Equals("391") || block.Substring(0, 3).Equals("392") || block.Substring(0, 3).Equals("393"))
											flag = 1;
									}
									// A fifth digit without any match sets pos. If the field still
									// has characters, the next pass returns m_defaultString; if it
									// ends here, the flag test below returns the same value.
									if (block.Length > 4)
									{
										pos = 1;
									}
								}
							}
							// This also moves past the last code digit, so after a match
							// appidcount points at the first character of the data.
							appidcount = appidcount + 1;
							if (appidcount >= input.Length)
								break;
						}
						// A field that ran out of characters before any code matched, such as "14"
						// or "5", leaves flag at 0 and ends the whole method, discarding any
						// fields already rewritten.
						if (flag != 1)
						{
							return m_defaultString;
						}
					}
					else
					{
						// An empty field, produced by a leading or doubled separator, stops the
						// method here.
						return m_defaultString;
					}
					// @checked receives every character after the code, unfiltered; each branch
					// below filters it into data.
					if (appidcount < input.Length)
					{
						do
						{
							@checked = @checked.Insert(@checked.Length, input.Substring(appidcount, 1));
							appidcount = appidcount + 1;
						} while (appidcount < input.Length);
					}
					// The scan stops at the first match, so block here is exactly two, three or
					// four digits, and the prefix tests reduce to equality except for the 31x to
					// 36x four-digit blocks. Codes the scan accepts but this chain has no branch
					// for go to LowerBlockVerify: 242, 253, 254, 7001 to 7004, 7030 to 7039, 8110,
					// and the 390 to 393 prefixes.
					if (block.Length >= 2 && block.Substring(0, 2).Equals("00"))
					{
						// Block 00: only digits of @checked are kept, padded on the left with
						// zeros to 17, cut to 17, then extended by one check value. "(00)12345"
						// becomes data "00000000000012345" followed by that value.
						j = 0;
						if (0 < @checked.Length)
						{
							do
							{
								// Character codes 48 to 57 are '0' to '9'; every other character
								// is dropped silently, whereas strict mode throws on it.
								if ((int)@checked[j] <= 57 & (int)@checked[j] >= 48)
								{
									data = data.Insert(data.Length, @checked.Substring(j, 1));
								}
								j = j + 1;
							} while (j < @checked.Length);
						}
						if (data.Length < 17)
						{
							// The difference is always positive inside this test, so the loop runs
							// that many times, prepending one zero each time; five digits get
							// twelve zeros.
							int length = 17 - data.Length;
							if (0 < length)
							{
								long q1 = length;
								do
								{
									data = data.Insert(0, "0");
									q1 = q1 - 1L;
								} while (q1 > 0);
							}
						}
						if (data.Length > 17)
						{
							// Remove keeps the leftmost 17 characters, so extra digits are lost
							// from the right: 20 digits become their first 17.
							data = data.Remove(17, data.Length - 17);
						}
						// GetDataCheck receives the padded 17 digits, so the leading zeros are
						// part of its input. Its result is converted to sbyte and then written as
						// text at the end of data.
						sbyte check = Convert.ToSByte(GetDataCheck(data));
						data = data.Insert(data.Length, check.ToString());
					}
					else if (block.Length >= 2 && block.Substring(0, 2).Equals("01"))
					{
						// Block 01: digits only, padded or cut to 13, then extended by a check
						// value from GetDataCheck. "(01)12345678901" keeps 11 digits, becomes
						// "0012345678901" and then gets the check value appended.
						k = 0;
						if (0 < @checked.Length)
						{
							do
							{
								if ((int)@checked[k] <= 57 & (int)@checked[k] >= 48)
								{
									data = data.Insert(data.Length, @checked.Substring(k, 1));
								}
								k = k + 1;
							} while (k < @checked.Length);
						}
						if (data.Length < 13)
						{
							int length2 = 13 - data.Length;
							if (0 < length2)
							{
								long q2 = length2;
								do
								{
									data = data.Insert(0, "0");
									q2 = q2 - 1L;
								} while (q2 > 0);
							}
						}
						if (data.Length > 13)
						{
							data = data.Remove(13, data.Length - 13);
						}
						// The check value is computed on the 13 digits after padding and
						// truncation, then appended as its decimal text.
						sbyte check2 = Convert.ToSByte(GetDataCheck(data));
						data = data.Insert(data.Length, check2.ToString());
					}
					else if (block.Length >= 2 && block.Substring(0, 2).Equals("02"))
					{
						// Block 02: digits only, padded or cut to 14, with no check value added;
						// "(02)123" becomes "00000000000123".
						n = 0;
						if (0 < @checked.Length)
						{
							do
							{
								if ((int)@checked[n] <= 57 & (int)@checked[n] >= 48)
								{
									data = data.Insert(data.Length, @checked.Substring(n, 1));
								}
								n = n + 1;
							} while (n < @checked.Length);
						}
						if (data.Length < 14)
						{
							int length3 = 14 - data.Length;
							if (0 < length3)
							{
								long q3 = length3;
								do
								{
									data = data.Insert(0, "0");
									q3 = q3 - 1L;
								} while (q3 > 0);
							}
						}
						if (data.Length > 14)
						{
							data = data.Remove(14, data.Length - 14);
						}
					}
					else if (block.Length >= 2 && block.Substring(0, 2).Equals("10"))
					{
						// Block 10: keeps characters from the mixed set of digits, letters and six
						// punctuation marks, and drops the rest. The result is cut to 20 without
						// padding, so an empty value stays empty and the field becomes "(10)".
						o = 0;
						if (0 < @checked.Length)
						{
							do
							{
								// The integer codes are 48 to 57 for digits, 97 to 122 and 65 to
								// 90 for lower and upper letters, and 46, 59, 44, 45, 47 and 58
								// for '.', ';', ',', '-', '/' and ':'. A space or ')' is removed.
								if (((int)@checked[o] <= 57 & (int)@checked[o] >= 48) | ((int)@checked[o] <= 122 & (int)@checked[o] >= 97) | ((int)@checked[o] <= 90 & (int)@checked[o] >= 65) | (int)@checked[o] == 46 | (int)@checked[o] == 59 | (int)@checked[o] == 44 | (int)@checked[o] == 45 | (int)@checked[o] == 47 | (int)@checked[o] == 58)
								{
									data = data.Insert(data.Length, @checked.Substring(o, 1));
								}
								o = o + 1;
							} while (o < @checked.Length);
						}
						if (data.Length > 20)
						{
							data = data.Remove(20, data.Length - 20);
						}
					}
					else if (block.Length >= 2 && block.Substring(0, 2).Equals("11"))
					{
						// Block 11: digits only, padded on the left or cut to six. "2401" becomes
						// "002401", "A12" becomes "000012" and "1234567" becomes "123456".
						p = 0;
						if (0 < @checked.Length)
						{
							do
							{
								if ((int)@checked[p] <= 57 & (int)@checked[p] >= 48)
								{
									data = data.Insert(data.Length, @checked.Substring(p, 1));
								}
								p = p + 1;
							} while (p < @checked.Length);
						}
						if (data.Length < 6)
						{
							int length4 = 6 - data.Length;
							if (0 < length4)
							{
								long q4 = length4;
								do
								{
									data = data.Insert(0, "0");
									q4 = q4 - 1L;
								} while (q4 > 0);
							}
						}
						if (data.Length > 6)
						{
							data = data.Remove(6, data.Length - 6);
						}
					}
					else if (block.Length >= 2 && block.Substring(0, 2).Equals("12"))
					{
						// Block 12: digits only, padded or cut to six. An empty value becomes
						// "000000".
						r = 0;
						if (0 < @checked.Length)
						{
							do
							{
								if ((int)@checked[r] <= 57 & (int)@checked[r] >= 48)
								{
									data = data.Insert(data.Length, @checked.Substring(r, 1));
								}
								r = r + 1;
							} while (r < @checked.Length);
						}
						if (data.Length < 6)
						{
							int length5 = 6 - data.Length;
							if (0 < length5)
							{
								long q5 = length5;
								do
								{
									data = data.Insert(0, "0");
									q5 = q5 - 1L;
								} while (q5 > 0);
							}
						}
						if (data.Length > 6)
						{
							data = data.Remove(6, data.Length - 6);
						}
					}
					else if (block.Length >= 2 && block.Substring(0, 2).Equals("13"))
					{
						// Block 13: digits only, padded or cut to six; "12-34" keeps "1234" and
						// becomes "001234".
						s = 0;
						if (0 < @checked.Length)
						{
							do
							{
								if ((int)@checked[s] <= 57 & (int)@checked[s] >= 48)
								{
									data = data.Insert(data.Length, @checked.Substring(s, 1));
								}
								s = s + 1;
							} while (s < @checked.Length);
						}
						if (data.Length < 6)
						{
							int length6 = 6 - data.Length;
							if (0 < length6)
							{
								long q6 = length6;
								do
								{
									data = data.Insert(0, "0");
									q6 = q6 - 1L;
								} while (q6 > 0);
							}
						}
						if (data.Length > 6)
						{
							data = data.Remove(6, data.Length - 6);
						}
					}
					else if (block.Length >= 2 && block.Substring(0, 2).Equals("15"))
					{
						// Block 15: digits only, padded or cut to six, the same as 11 to 13.
						v = 0;
						if (0 < @checked.Length)
						{
							do
							{
								if ((int)@checked[v] <= 57 & (int)@checked[v] >= 48)
								{
									data = data.Insert(data.Length, @checked.Substring(v, 1));
								}
								v = v + 1;
							} while (v < @checked.Length);
						}
						if (data.Length < 6)
						{
							int length7 = 6 - data.Length;
							if (0 < length7)
							{
								long q7 = length7;
								do
								{
									data = data.Insert(0, "0");
									q7 = q7 - 1L;
								} while (q7 > 0);
							}
						}
						if (data.Length > 6)
						{
							data = data.Remove(6, data.Length - 6);
						}
					}
					else if (block.Length >= 2 && block.Substring(0, 2).Equals("17"))
					{
						// Block 17: digits only, padded or cut to six; "991231X" loses the X and
						// stays "991231".
						x = 0;
						if (0 < @checked.Length)
						{
							do
							{
								if ((int)@checked[x] <= 57 & (int)@checked[x] >= 48)
								{
									data = data.Insert(data.Length, @checked.Substring(x, 1));
								}
								x = x + 1;
							} while (x < @checked.Length);
						}
						if (data.Length < 6)
						{
							int length8 = 6 - data.Length;
							if (0 < length8)
							{
								long q8 = length8;
								do
								{
									data = data.Insert(0, "0");
									q8 = q8 - 1L;
								} while (q8 > 0);
							}
						}
						if (data.Length > 6)
						{
							data = data.Remove(6, data.Length - 6);
						}
					}
					else if (block.Length >= 2 && block.Substring(0, 2).Equals("20"))
					{
						// Block 20: digits only, padded or cut to two, so "5" becomes "05" and
						// "123" becomes "12".
						y = 0;
						if (0 < @checked.Length)
						{
							do
							{
								if ((int)@checked[y] <= 57 & (int)@checked[y] >= 48)
								{
									data = data.Insert(data.Length, @checked.Substring(y, 1));
								}
								y = y + 1;
							} while (y < @checked.Length);
						}
						if (data.Length < 2)
						{
							int length9 = 2 - data.Length;
							if (0 < length9)
							{
								long q9 = length9;
								do
								{
									data = data.Insert(0, "0");
									q9 = q9 - 1L;
								} while (q9 > 0);
							}
						}
						if (data.Length > 2)
						{
							data = data.Remove(2, data.Length - 2);
						}
					}
					else if (block.Length >= 2 && block.Substring(0, 2).Equals("21"))
					{
						// Block 21: mixed-set characters only, cut to 20, with no padding.
						ai = 0;
						if (0 < @checked.Length)
						{
							do
							{
								if (((int)@checked[ai] <= 57 & (int)@checked[ai] >= 48) | ((int)@checked[ai] <= 122 & (int)@checked[ai] >= 97) | ((int)@checked[ai] <= 90 & (int)@checked[ai] >= 65) | (int)@checked[ai] == 46 | (int)@checked[ai] == 59 | (int)@checked[ai] == 44 | (int)@checked[ai] == 45 | (int)@checked[ai] == 47 | (int)@checked[ai] == 58)
								{
									data = data.Insert(data.Length, @checked.Substring(ai, 1));
								}
								ai = ai + 1;
							} while (ai < @checked.Length);
						}
						if (data.Length > 20)
						{
							data = data.Remove(20, data.Length - 20);
						}
					}
					else if (block.Length >= 2 && block.Substring(0, 2).Equals("22"))
					{
						// Block 22: mixed-set characters only, cut to 29, with no padding.
						@as = 0;
						if (0 < @checked.Length)
						{
							do
							{
								if (((int)@checked[@as] <= 57 & (int)@checked[@as] >= 48) | ((int)@checked[@as] <= 122 & (int)@checked[@as] >= 97) | ((int)@checked[@as] <= 90 & (int)@checked[@as] >= 65) | (int)@checked[@as] == 46 | (int)@checked[@as] == 59 | (int)@checked[@as] == 44 | (int)@checked[@as] == 45 | (int)@checked[@as] == 47 | (int)@checked[@as] == 58)
								{
									data = data.Insert(data.Length, @checked.Substring(@as, 1));
								}
								@as = @as + 1;
							} while (@as < @checked.Length);
						}
						if (data.Length > 29)
						{
							data = data.Remove(29, data.Length - 29);
						}
					}
					else if (block.Length >= 3 && (int)block[0] == 50 && (int)block[1] == 51 && (int)block[2] <= 57 & (int)block[2] >= 48)
					{
						// Block 23x: digits only. A value shorter than 19 with an even length gets
						// a single leading zero, so "1234" becomes "01234" and an empty value
						// becomes "0". Odd lengths below 19 stay as they are, and anything longer
						// is cut to 19, which is odd.
						bg = 0;
						if (0 < @checked.Length)
						{
							do
							{
								if ((int)@checked[bg] <= 57 & (int)@checked[bg] >= 48)
								{
									data = data.Insert(data.Length, @checked.Substring(bg, 1));
								}
								bg = bg + 1;
							} while (bg < @checked.Length);
						}
						if (data.Length < 19)
						{
							// Unlike strict mode, which throws 4 on an even length, this path
							// makes the length odd by prepending one zero.
							if (data.Length % 2 == 0)
							{
								data = data.Insert(0, "0");
							}
						}
						if (data.Length > 19)
						{
							data = data.Remove(19, data.Length - 19);
						}
					}
					else if (block.Length >= 3 && block.Substring(0, 3).Equals("240"))
					{
						// Block 240: mixed-set characters only, cut to 30. Field "2401X" gives
						// "(240)1X".
						bh = 0;
						if (0 < @checked.Length)
						{
							do
							{
								if (((int)@checked[bh] <= 57 & (int)@checked[bh] >= 48) | ((int)@checked[bh] <= 122 & (int)@checked[bh] >= 97) | ((int)@checked[bh] <= 90 & (int)@checked[bh] >= 65) | (int)@checked[bh] == 46 | (int)@checked[bh] == 59 | (int)@checked[bh] == 44 | (int)@checked[bh] == 45 | (int)@checked[bh] == 47 | (int)@checked[bh] == 58)
								{
									data = data.Insert(data.Length, @checked.Substring(bh, 1));
								}
								bh = bh + 1;
							} while (bh < @checked.Length);
						}
						if (data.Length > 30)
						{
							data = data.Remove(30, data.Length - 30);
						}
					}
					else if (block.Length >= 3 && block.Substring(0, 3).Equals("241"))
					{
						// Block 241: mixed-set characters only, cut to 30.
						bi = 0;
						if (0 < @checked.Length)
						{
							do
							{
								if (((int)@checked[bi] <= 57 & (int)@checked[bi] >= 48) | ((int)@checked[bi] <= 122 & (int)@checked[bi] >= 97) | ((int)@checked[bi] <= 90 & (int)@checked[bi] >= 65) | (int)@checked[bi] == 46 | (int)@checked[bi] == 59 | (int)@checked[bi] == 44 | (int)@checked[bi] == 45 | (int)@checked[bi] == 47 | (int)@checked[bi] == 58)
								{
									data = data.Insert(data.Length, @checked.Substring(bi, 1));
								}
								bi = bi + 1;
							} while (bi < @checked.Length);
						}
						if (data.Length > 30)
						{
							data = data.Remove(30, data.Length - 30);
						}
					}
					else if (block.Length >= 3 && block.Substring(0, 3).Equals("250"))
					{
						// Block 250: mixed-set characters only, cut to 30; characters such as '#'
						// are removed.
						bj = 0;
						if (0 < @checked.Length)
						{
							do
							{
								if (((int)@checked[bj] <= 57 & (int)@checked[bj] >= 48) | ((int)@checked[bj] <= 122 & (int)@checked[bj] >= 97) | ((int)@checked[bj] <= 90 & (int)@checked[bj] >= 65) | (int)@checked[bj] == 46 | (int)@checked[bj] == 59 | (int)@checked[bj] == 44 | (int)@checked[bj] == 45 | (int)@checked[bj] == 47 | (int)@checked[bj] == 58)
								{
									data = data.Insert(data.Length, @checked.Substring(bj, 1));
								}
								bj = bj + 1;
							} while (bj < @checked.Length);
						}
						if (data.Length > 30)
						{
							data = data.Remove(30, data.Length - 30);
						}
					}
					else if (block.Length >= 3 && block.Substring(0, 3).Equals("251"))
					{
						// Block 251: mixed-set characters only, cut to 30.
						bk = 0;
						if (0 < @checked.Length)
						{
							do
							{
								if (((int)@checked[bk] <= 57 & (int)@checked[bk] >= 48) | ((int)@checked[bk] <= 122 & (int)@checked[bk] >= 97) | ((int)@checked[bk] <= 90 & (int)@checked[bk] >= 65) | (int)@checked[bk] == 46 | (int)@checked[bk] == 59 | (int)@checked[bk] == 44 | (int)@checked[bk] == 45 | (int)@checked[bk] == 47 | (int)@checked[bk] == 58)
								{
									data = data.Insert(data.Length, @checked.Substring(bk, 1));
								}
								bk = bk + 1;
							} while (bk < @checked.Length);
						}
						if (data.Length > 30)
						{
							data = data.Remove(30, data.Length - 30);
						}
					}
					else if (block.Length >= 3 && block.Substring(0, 3).Equals("252"))
					{
						// Block 252: digits only, padded or cut to 27.
						bl = 0;
						if (0 < @checked.Length)
						{
							do
							{
								if ((int)@checked[bl] <= 57 & (int)@checked[bl] >= 48)
								{
									data = data.Insert(data.Length, @checked.Substring(bl, 1));
								}
								bl = bl + 1;
							} while (bl < @checked.Length);
						}
						if (data.Length < 27)
						{
							int length10 = 27 - data.Length;
							if (0 < length10)
							{
								long q10 = length10;
								do
								{
									data = data.Insert(0, "0");
									q10 = q10 - 1L;
								} while (q10 > 0);
							}
						}
						if (data.Length > 27)
						{
							data = data.Remove(27, data.Length - 27);
						}
					}
					else if (block.Length >= 2 && block.Substring(0, 2).Equals("30"))
					{
						// Block 30: digits only, cut to eight, with no padding, so "(30)5" stays
						// "5".
						bm = 0;
						if (0 < @checked.Length)
						{
							do
							{
								if ((int)@checked[bm] <= 57 & (int)@checked[bm] >= 48)
								{
									data = data.Insert(data.Length, @checked.Substring(bm, 1));
								}
								bm = bm + 1;
							} while (bm < @checked.Length);
						}
						if (data.Length > 8)
						{
							data = data.Remove(8, data.Length - 8);
						}
					}
					else if (block.Length >= 3 && block.Substring(0, 3).Equals("310"))
					{
						// Block 310x: digits only, padded or cut to six. Field "3103001250" gives
						// "(3103)001250"; field "31031250" gives "(3103)001250" after padding.
						bn = 0;
						if (0 < @checked.Length)
						{
							do
							{
								if ((int)@checked[bn] <= 57 & (int)@checked[bn] >= 48)
								{
									data = data.Insert(data.Length, @checked.Substring(bn, 1));
								}
								bn = bn + 1;
							} while (bn < @checked.Length);
						}
						if (data.Length < 6)
						{
							int length11 = 6 - data.Length;
							if (0 < length11)
							{
								long q11 = length11;
								do
								{
									data = data.Insert(0, "0");
									q11 = q11 - 1L;
								} while (q11 > 0);
							}
						}
						if (data.Length > 6)
						{
							data = data.Remove(6, data.Length - 6);
						}
					}
					else if (block.Length >= 3 && block.Substring(0, 3).Equals("311"))
					{
						// Block 311x: digits only, padded or cut to six; "12.5" keeps "125" and
						// becomes "000125".
						bo = 0;
						if (0 < @checked.Length)
						{
							do
							{
								if ((int)@checked[bo] <= 57 & (int)@checked[bo] >= 48)
								{
									data = data.Insert(data.Length, @checked.Substring(bo, 1));
								}
								bo = bo + 1;
							} while (bo < @checked.Length);
						}
						if (data.Length < 6)
						{
							int length12 = 6 - data.Length;
							if (0 < length12)
							{
								long q12 = length12;
								do
								{
									data = data.Insert(0, "0");
									q12 = q12 - 1L;
								} while (q12 > 0);
							}
						}
						if (data.Length > 6)
						{
							data = data.Remove(6, data.Length - 6);
						}
					}
					else if (block.Length >= 3 && block.Substring(0, 3).Equals("312"))
					{
						// Block 312x: digits only, padded or cut to six.
						bp = 0;
						if (0 < @checked.Length)
						{
							do
							{
								if ((int)@checked[bp] <= 57 & (int)@checked[bp] >= 48)
								{
									data = data.Insert(data.Length, @checked.Substring(bp, 1));
								}
								bp = bp + 1;
							} while (bp < @checked.Length);
						}
						if (data.Length < 6)
						{
							int length13 = 6 - data.Length;
							if (0 < length13)
							{
								long q13 = length13;
								do
								{
									data = data.Insert(0, "0");
									q13 = q13 - 1L;
								} while (q13 > 0);
							}
						}
						if (data.Length > 6)
						{
							data = data.Remove(6, data.Length - 6);
						}
					}
					else if (block.Length >= 3 && block.Substring(0, 3).Equals("313"))
					{
						// Block 313x: digits only, padded or cut to six; eight digits lose their
						// last two.
						bq = 0;
						if (0 < @checked.Length)
						{
							do
							{
								if ((int)@checked[bq] <= 57 & (int)@checked[bq] >= 48)
								{
									data = data.Insert(data.Length, @checked.Substring(bq, 1));
								}
								bq = bq + 1;
							} while (bq < @checked.Length);
						}
						if (data.Length < 6)
						{
							int length14 = 6 - data.Length;
							if (0 < length14)
							{
								long q14 = length14;
								do
								{
									data = data.Insert(0, "0");
									q14 = q14 - 1L;
								} while (q14 > 0);
							}
						}
						if (data.Length > 6)
						{
							data = data.Remove(6, data.Length - 6);
						}
					}
					else if (block.Length >= 3 && block.Substring(0, 3).Equals("314"))
					{
						// Block 314x: digits only, padded or cut to six. An empty value becomes
						// "000000".
						br = 0;
						if (0 < @checked.Length)
						{
							do
							{
								if ((int)@checked[br] <= 57 & (int)@checked[br] >= 48)
								{
									data = data.Insert(data.Length, @checked.Substring(br, 1));
								}
								br = br + 1;
							} while (br < @checked.Length);
						}
						if (data.Length < 6)
						{
							int length15 = 6 - data.Length;
							if (0 < length15)
							{
								long q15 = length15;
								do
								{
									data = data.Insert(0, "0");
									q15 = q15 - 1L;
								} while (q15 > 0);
							}
						}
						if (data.Length > 6)
						{
							data = data.Remove(6, data.Length - 6);
						}
					}
					else if (block.Length >= 3 && block.Substring(0, 3).Equals("315"))
					{
						// Block 315x: digits only, padded or cut to six.
						bs = 0;
						if (0 < @checked.Length)
						{
							do
							{
								if ((int)@checked[bs] <= 57 & (int)@checked[bs] >= 48)
								{
									data = data.Insert(data.Length, @checked.Substring(bs, 1));
								}
								bs = bs + 1;
							} while (bs < @checked.Length);
						}
						if (data.Length < 6)
						{
							int length16 = 6 - data.Length;
							if (0 < length16)
							{
								long q16 = length16;
								do
								{
									data = data.Insert(0, "0");
									q16 = q16 - 1L;
								} while (q16 > 0);
							}
						}
						if (data.Length > 6)
						{
							data = data.Remove(6, data.Length - 6);
						}
					}
					else if (block.Length >= 3 && block.Substring(0, 3).Equals("316"))
					{
						// Block 316x: digits only, padded or cut to six, the last of the 31x
						// branches.
						bt = 0;
						if (0 < @checked.Length)
						{
							do
							{
								if ((int)@checked[bt] <= 57 & (int)@checked[bt] >= 48)
								{
									data = data.Insert(data.Length, @checked.Substring(bt, 1));
								}
								bt = bt + 1;
							} while (bt < @checked.Length);
						}
						if (data.Length < 6)
						{
							int length17 = 6 - data.Length;
							if (0 < length17)
							{
								long q17 = length17;
								do
								{
									data = data.Insert(0, "0");
									q17 = q17 - 1L;
								} while (q17 > 0);
							}
						}
						if (data.Length > 6)
						{
							data = data.Remove(6, data.Length - 6);
						}
					}
					else if (block.Length >= 3 && block.Substring(0, 3).Equals("320"))
					{
						// Block 320x: digits only, padded or cut to six; "4500" becomes "004500".
						bu = 0;
						if (0 < @checked.Length)
						{
							do
							{
								if ((int)@checked[bu] <= 57 & (int)@checked[bu] >= 48)
								{
									data = data.Insert(data.Length, @checked.Substring(bu, 1));
								}
								bu = bu + 1;
							} while (bu < @checked.Length);
						}
						if (data.Length < 6)
						{
							int length18 = 6 - data.Length;
							if (0 < length18)
							{
								long q18 = length18;
								do
								{
									data = data.Insert(0, "0");
									q18 = q18 - 1L;
								} while (q18 > 0);
							}
						}
						if (data.Length > 6)
						{
							data = data.Remove(6, data.Length - 6);
						}
					}
					else if (block.Length >= 3 && block.Substring(0, 3).Equals("321"))
					{
						// Block 321x: digits only, padded or cut to six.
						bv = 0;
						if (0 < @checked.Length)
						{
							do
							{
								if ((int)@checked[bv] <= 57 & (int)@checked[bv] >= 48)
								{
									data = data.Insert(data.Length, @checked.Substring(bv, 1));
								}
								bv = bv + 1;
							} while (bv < @checked.Length);
						}
						if (data.Length < 6)
						{
							int length19 = 6 - data.Length;
							if (0 < length19)
							{
								long q19 = length19;
								do
								{
									data = data.Insert(0, "0");
									q19 = q19 - 1L;
								} while (q19 > 0);
							}
						}
						if (data.Length > 6)
						{
							data = data.Remove(6, data.Length - 6);
						}
					}
					else if (block.Length >= 3 && block.Substring(0, 3).Equals("322"))
					{
						// Block 322x: digits only, padded or cut to six; letters are removed
						// before padding.
						bw = 0;
						if (0 < @checked.Length)
						{
							do
							{
								if ((int)@checked[bw] <= 57 & (int)@checked[bw] >= 48)
								{
									data = data.Insert(data.Length, @checked.Substring(bw, 1));
								}
								bw = bw + 1;
							} while (bw < @checked.Length);
						}
						if (data.Length < 6)
						{
							int length20 = 6 - data.Length;
							if (0 < length20)
							{
								long q20 = length20;
								do
								{
									data = data.Insert(0, "0");
									q20 = q20 - 1L;
								} while (q20 > 0);
							}
						}
						if (data.Length > 6)
						{
							data = data.Remove(6, data.Length - 6);
						}
					}
					else if (block.Length >= 3 && block.Substring(0, 3).Equals("323"))
					{
						// Block 323x: digits only, padded or cut to six.
						bx = 0;
						if (0 < @checked.Length)
						{
							do
							{
								if ((int)@checked[bx] <= 57 & (int)@checked[bx] >= 48)
								{
									data = data.Insert(data.Length, @checked.Substring(bx, 1));
								}
								bx = bx + 1;
							} while (bx < @checked.Length);
						}
						if (data.Length < 6)
						{
							int length21 = 6 - data.Length;
							if (0 < length21)
							{
								long q21 = length21;
								do
								{
									data = data.Insert(0, "0");
									q21 = q21 - 1L;
								} while (q21 > 0);
							}
						}
						if (data.Length > 6)
						{
							data = data.Remove(6, data.Length - 6);
						}
					}
					else if (block.Length >= 3 && block.Substring(0, 3).Equals("324"))
					{
						by = 0;
						// Block 324x: digits only, padded or cut to six. The index is reset on the
						// line above.
						if (0 < @checked.Length)
						{
							do
							{
								if ((int)@checked[by] <= 57 & (int)@checked[by] >= 48)
								{
									data = data.Insert(data.Length, @checked.Substring(by, 1));
								}
								by = by + 1;
							} while (by < @checked.Length);
						}
						if (data.Length < 6)
						{
							int length22 = 6 - data.Length;
							if (0 < length22)
							{
								long q22 = length22;
								do
								{
									data = data.Insert(0, "0");
									q22 = q22 - 1L;
								} while (q22 > 0);
							}
						}
						if (data.Length > 6)
						{
							data = data.Remove(6, data.Length - 6);
						}
					}
					else if (block.Length >= 3 && block.Substring(0, 3).Equals("325"))
					{
						// Block 325x: digits only, padded or cut to six.
						bz = 0;
						if (0 < @checked.Length)
						{
							do
							{
								if ((int)@checked[bz] <= 57 & (int)@checked[bz] >= 48)
								{
									data = data.Insert(data.Length, @checked.Substring(bz, 1));
								}
								bz = bz + 1;
							} while (bz < @checked.Length);
						}
						if (data.Length < 6)
						{
							int length23 = 6 - data.Length;
							if (0 < length23)
							{
								long q23 = length23;
								do
								{
									data = data.Insert(0, "0");
									q23 = q23 - 1L;
								} while (q23 > 0);
							}
						}
						if (data.Length > 6)
						{
							data = data.Remove(6, data.Length - 6);
						}
					}
					else if (block.Length >= 3 && block.Substring(0, 3).Equals("326"))
					{
						// Block 326x: digits only, padded or cut to six; "7" becomes "000007".
						ca = 0;
						if (0 < @checked.Length)
						{
							do
							{
								if ((int)@checked[ca] <= 57 & (int)@checked[ca] >= 48)
								{
									data = data.Insert(data.Length, @checked.Substring(ca, 1));
								}
								ca = ca + 1;
							} while (ca < @checked.Length);
						}
						if (data.Length < 6)
						{
							int length24 = 6 - data.Length;
							if (0 < length24)
							{
								long q24 = length24;
								do
								{
									data = data.Insert(0, "0");
									q24 = q24 - 1L;
								} while (q24 > 0);
							}
						}
						if (data.Length > 6)
						{
							data = data.Remove(6, data.Length - 6);
						}
					}
					else if (block.Length >= 3 && block.Substring(0, 3).Equals("327"))
					{
						// Block 327x: digits only, padded or cut to six.
						cb = 0;
						if (0 < @checked.Length)
						{
							do
							{
								if ((int)@checked[cb] <= 57 & (int)@checked[cb] >= 48)
								{
									data = data.Insert(data.Length, @checked.Substring(cb, 1));
								}
								cb = cb + 1;
							} while (cb < @checked.Length);
						}
						if (data.Length < 6)
						{
							int length25 = 6 - data.Length;
							if (0 < length25)
							{
								long q25 = length25;
								do
								{
									data = data.Insert(0, "0");
									q25 = q25 - 1L;
								} while (q25 > 0);
							}
						}
						if (data.Length > 6)
						{
							data = data.Remove(6, data.Length - 6);
						}
					}
					else if (block.Length >= 3 && block.Substring(0, 3).Equals("328"))
					{
						// Block 328x: digits only, padded or cut to six.
						cc = 0;
						if (0 < @checked.Length)
						{
							do
							{
								if ((int)@checked[cc] <= 57 & (int)@checked[cc] >= 48)
								{
									data = data.Insert(data.Length, @checked.Substring(cc, 1));
								}
								cc = cc + 1;
							} while (cc < @checked.Length);
						}
						if (data.Length < 6)
						{
							int length26 = 6 - data.Length;
							if (0 < length26)
							{
								long q26 = length26;
								do
								{
									data = data.Insert(0, "0");
									q26 = q26 - 1L;
								} while (q26 > 0);
							}
						}
						if (data.Length > 6)
						{
							data = data.Remove(6, data.Length - 6);
						}
					}
					else if (block.Length >= 3 && block.Substring(0, 3).Equals("329"))
					{
						// Block 329x: digits only, padded or cut to six, the last of the 32x
						// branches.
						cd = 0;
						if (0 < @checked.Length)
						{
							do
							{
								if ((int)@checked[cd] <= 57 & (int)@checked[cd] >= 48)
								{
									data = data.Insert(data.Length, @checked.Substring(cd, 1));
								}
								cd = cd + 1;
							} while (cd < @checked.Length);
						}
						if (data.Length < 6)
						{
							int length27 = 6 - data.Length;
							if (0 < length27)
							{
								long q27 = length27;
								do
								{
									data = data.Insert(0, "0");
									q27 = q27 - 1L;
								} while (q27 > 0);
							}
						}
						if (data.Length > 6)
						{
							data = data.Remove(6, data.Length - 6);
						}
					}
					else if (block.Length >= 3 && block.Substring(0, 3).Equals("330"))
					{
						// Block 330x: digits only, padded or cut to six; "150" becomes "000150".
						ce = 0;
						if (0 < @checked.Length)
						{
							do
							{
								if ((int)@checked[ce] <= 57 & (int)@checked[ce] >= 48)
								{
									data = data.Insert(data.Length, @checked.Substring(ce, 1));
								}
								ce = ce + 1;
							} while (ce < @checked.Length);
						}
						if (data.Length < 6)
						{
							int length28 = 6 - data.Length;
							if (0 < length28)
							{
								long q28 = length28;
								do
								{
									data = data.Insert(0, "0");
									q28 = q28 - 1L;
								} while (q28 > 0);
							}
						}
						if (data.Length > 6)
						{
							data = data.Remove(6, data.Length - 6);
						}
					}
					else if (block.Length >= 3 && block.Substring(0, 3).Equals("331"))
					{
						// Block 331x: digits only, padded or cut to six.
						cf = 0;
						if (0 < @checked.Length)
						{
							do
							{
								if ((int)@checked[cf] <= 57 & (int)@checked[cf] >= 48)
								{
									data = data.Insert(data.Length, @checked.Substring(cf, 1));
								}
								cf = cf + 1;
							} while (cf < @checked.Length);
						}
						if (data.Length < 6)
						{
							int length29 = 6 - data.Length;
							if (0 < length29)
							{
								long q29 = length29;
								do
								{
									data = data.Insert(0, "0");
									q29 = q29 - 1L;
								} while (q29 > 0);
							}
						}
						if (data.Length > 6)
						{
							data = data.Remove(6, data.Length - 6);
						}
					}
					else if (block.Length >= 3 && block.Substring(0, 3).Equals("332"))
					{
						// Block 332x: digits only, padded or cut to six.
						cg = 0;
						if (0 < @checked.Length)
						{
							do
							{
								if ((int)@checked[cg] <= 57 & (int)@checked[cg] >= 48)
								{
									data = data.Insert(data.Length, @checked.Substring(cg, 1));
								}
								cg = cg + 1;
							} while (cg < @checked.Length);
						}
						if (data.Length < 6)
						{
							int length30 = 6 - data.Length;
							if (0 < length30)
							{
								long q30 = length30;
								do
								{
									data = data.Insert(0, "0");
									q30 = q30 - 1L;
								} while (q30 > 0);
							}
						}
						if (data.Length > 6)
						{
							data = data.Remove(6, data.Length - 6);
						}
					}
					else if (block.Length >= 3 && block.Substring(0, 3).Equals("333"))
					{
						// Block 333x: digits only, padded or cut to six; "1234567" becomes
						// "123456".
						ch = 0;
						if (0 < @checked.Length)
						{
							do
							{
								if ((int)@checked[ch] <= 57 & (int)@checked[ch] >= 48)
								{
									data = data.Insert(data.Length, @checked.Substring(ch, 1));
								}
								ch = ch + 1;
							} while (ch < @checked.Length);
						}
						if (data.Length < 6)
						{
							int length31 = 6 - data.Length;
							if (0 < length31)
							{
								long q31 = length31;
								do
								{
									data = data.Insert(0, "0");
									q31 = q31 - 1L;
								} while (q31 > 0);
							}
						}
						if (data.Length > 6)
						{
							data = data.Remove(6, data.Length - 6);
						}
					}
					else if (block.Length >= 3 && block.Substring(0, 3).Equals("334"))
					{
						// Block 334x: digits only, padded or cut to six.
						ci = 0;
						if (0 < @checked.Length)
						{
							do
							{
								if ((int)@checked[ci] <= 57 & (int)@checked[ci] >= 48)
								{
									data = data.Insert(data.Length, @checked.Substring(ci, 1));
								}
								ci = ci + 1;
							} while (ci < @checked.Length);
						}
						if (data.Length < 6)
						{
							int length32 = 6 - data.Length;
							if (0 < length32)
							{
								long q32 = length32;
								do
								{
									data = data.Insert(0, "0");
									q32 = q32 - 1L;
								} while (q32 > 0);
							}
						}
						if (data.Length > 6)
						{
							data = data.Remove(6, data.Length - 6);
						}
					}
					else if (block.Length >= 3 && block.Substring(0, 3).Equals("335"))
					{
						// Block 335x: digits only, padded or cut to six.
						cj = 0;
						if (0 < @checked.Length)
						{
							do
							{
								if ((int)@checked[cj] <= 57 & (int)@checked[cj] >= 48)
								{
									data = data.Insert(data.Length, @checked.Substring(cj, 1));
								}
								cj = cj + 1;
							} while (cj < @checked.Length);
						}
						if (data.Length < 6)
						{
							int length33 = 6 - data.Length;
							if (0 < length33)
							{
								long q33 = length33;
								do
								{
									data = data.Insert(0, "0");
									q33 = q33 - 1L;
								} while (q33 > 0);
							}
						}
						if (data.Length > 6)
						{
							data = data.Remove(6, data.Length - 6);
						}
					}
					else if (block.Length >= 3 && block.Substring(0, 3).Equals("336"))
					{
						// Block 336x: digits only, padded or cut to six.
						ck = 0;
						if (0 < @checked.Length)
						{
							do
							{
								if ((int)@checked[ck] <= 57 & (int)@checked[ck] >= 48)
								{
									data = data.Insert(data.Length, @checked.Substring(ck, 1));
								}
								ck = ck + 1;
							} while (ck < @checked.Length);
						}
						if (data.Length < 6)
						{
							int length34 = 6 - data.Length;
							if (0 < length34)
							{
								long q34 = length34;
								do
								{
									data = data.Insert(0, "0");
									q34 = q34 - 1L;
								} while (q34 > 0);
							}
						}
						if (data.Length > 6)
						{
							data = data.Remove(6, data.Length - 6);
						}
					}
					else if (block.Length >= 3 && block.Substring(0, 3).Equals("337"))
					{
						// Block 337x: digits only, padded or cut to six, the last of the 33x
						// branches.
						cl = 0;
						if (0 < @checked.Length)
						{
							do
							{
								if ((int)@checked[cl] <= 57 & (int)@checked[cl] >= 48)
								{
									data = data.Insert(data.Length, @checked.Substring(cl, 1));
								}
								cl = cl + 1;
							} while (cl < @checked.Length);
						}
						if (data.Length < 6)
						{
							int length35 = 6 - data.Length;
							if (0 < length35)
							{
								long q35 = length35;
								do
								{
									data = data.Insert(0, "0");
									q35 = q35 - 1L;
								} while (q35 > 0);
							}
						}
						if (data.Length > 6)
						{
							data = data.Remove(6, data.Length - 6);
						}
					}
					else if (block.Length >= 3 && block.Substring(0, 3).Equals("340"))
					{
						// Block 340x: digits only, padded or cut to six; "1234" becomes "001234".
						cm = 0;
						if (0 < @checked.Length)
						{
							do
							{
								if ((int)@checked[cm] <= 57 & (int)@checked[cm] >= 48)
								{
									data = data.Insert(data.Length, @checked.Substring(cm, 1));
								}
								cm = cm + 1;
							} while (cm < @checked.Length);
						}
						if (data.Length < 6)
						{
							int length36 = 6 - data.Length;
							if (0 < length36)
							{
								long q36 = length36;
								do
								{
									data = data.Insert(0, "0");
									q36 = q36 - 1L;
								} while (q36 > 0);
							}
						}
						if (data.Length > 6)
						{
							data = data.Remove(6, data.Length - 6);
						}
					}
					else if (block.Length >= 3 && block.Substring(0, 3).Equals("341"))
					{
						// Block 341x: digits only, padded or cut to six.
						cn = 0;
						if (0 < @checked.Length)
						{
							do
							{
								if ((int)@checked[cn] <= 57 & (int)@checked[cn] >= 48)
								{
									data = data.Insert(data.Length, @checked.Substring(cn, 1));
								}
								cn = cn + 1;
							} while (cn < @checked.Length);
						}
						if (data.Length < 6)
						{
							int length37 = 6 - data.Length;
							if (0 < length37)
							{
								long q37 = length37;
								do
								{
									data = data.Insert(0, "0");
									q37 = q37 - 1L;
								} while (q37 > 0);
							}
						}
						if (data.Length > 6)
						{
							data = data.Remove(6, data.Length - 6);
						}
					}
					else if (block.Length >= 3 && block.Substring(0, 3).Equals("342"))
					{
						// Block 342x: digits only, padded or cut to six.
						co = 0;
						if (0 < @checked.Length)
						{
							do
							{
								if ((int)@checked[co] <= 57 & (int)@checked[co] >= 48)
								{
									data = data.Insert(data.Length, @checked.Substring(co, 1));
								}
								co = co + 1;
							} while (co < @checked.Length);
						}
						if (data.Length < 6)
						{
							int length38 = 6 - data.Length;
							if (0 < length38)
							{
								long q38 = length38;
								do
								{
									data = data.Insert(0, "0");
									q38 = q38 - 1L;
								} while (q38 > 0);
							}
						}
						if (data.Length > 6)
						{
							data = data.Remove(6, data.Length - 6);
						}
					}
					else if (block.Length >= 3 && block.Substring(0, 3).Equals("343"))
					{
						// Block 343x: digits only, padded or cut to six.
						cp = 0;
						if (0 < @checked.Length)
						{
							do
							{
								if ((int)@checked[cp] <= 57 & (int)@checked[cp] >= 48)
								{
									data = data.Insert(data.Length, @checked.Substring(cp, 1));
								}
								cp = cp + 1;
							} while (cp < @checked.Length);
						}
						if (data.Length < 6)
						{
							int length39 = 6 - data.Length;
							if (0 < length39)
							{
								long q39 = length39;
								do
								{
									data = data.Insert(0, "0");
									q39 = q39 - 1L;
								} while (q39 > 0);
							}
						}
						if (data.Length > 6)
						{
							data = data.Remove(6, data.Length - 6);
						}
					}
					else if (block.Length >= 3 && block.Substring(0, 3).Equals("344"))
					{
						// Block 344x: digits only, padded or cut to six; a '-' is removed before
						// padding.
						cq = 0;
						if (0 < @checked.Length)
						{
							do
							{
								if ((int)@checked[cq] <= 57 & (int)@checked[cq] >= 48)
								{
									data = data.Insert(data.Length, @checked.Substring(cq, 1));
								}
								cq = cq + 1;
							} while (cq < @checked.Length);
						}
						if (data.Length < 6)
						{
							int length40 = 6 - data.Length;
							if (0 < length40)
							{
								long q40 = length40;
								do
								{
									data = data.Insert(0, "0");
									q40 = q40 - 1L;
								} while (q40 > 0);
							}
						}
						if (data.Length > 6)
						{
							data = data.Remove(6, data.Length - 6);
						}
					}
					else if (block.Length >= 3 && block.Substring(0, 3).Equals("345"))
					{
						// Block 345x: digits only, padded or cut to six.
						cr = 0;
						if (0 < @checked.Length)
						{
							do
							{
								if ((int)@checked[cr] <= 57 & (int)@checked[cr] >= 48)
								{
									data = data.Insert(data.Length, @checked.Substring(cr, 1));
								}
								cr = cr + 1;
							} while (cr < @checked.Length);
						}
						if (data.Length < 6)
						{
							int length41 = 6 - data.Length;
							if (0 < length41)
							{
								long q41 = length41;
								do
								{
									data = data.Insert(0, "0");
									q41 = q41 - 1L;
								} while (q41 > 0);
							}
						}
						if (data.Length > 6)
						{
							data = data.Remove(6, data.Length - 6);
						}
					}
					else if (block.Length >= 3 && block.Substring(0, 3).Equals("346"))
					{
						// Block 346x: digits only, padded or cut to six.
						cs = 0;
						if (0 < @checked.Length)
						{
							do
							{
								if ((int)@checked[cs] <= 57 & (int)@checked[cs] >= 48)
								{
									data = data.Insert(data.Length, @checked.Substring(cs, 1));
								}
								cs = cs + 1;
							} while (cs < @checked.Length);
						}
						if (data.Length < 6)
						{
							int length42 = 6 - data.Length;
							if (0 < length42)
							{
								long q42 = length42;
								do
								{
									data = data.Insert(0, "0");
									q42 = q42 - 1L;
								} while (q42 > 0);
							}
						}
						if (data.Length > 6)
						{
							data = data.Remove(6, data.Length - 6);
						}
					}
					else if (block.Length >= 3 && block.Substring(0, 3).Equals("347"))
					{
						// Block 347x: digits only, padded or cut to six.
						ct = 0;
						if (0 < @checked.Length)
						{
							do
							{
								if ((int)@checked[ct] <= 57 & (int)@checked[ct] >= 48)
								{
									data = data.Insert(data.Length, @checked.Substring(ct, 1));
								}
								ct = ct + 1;
							} while (ct < @checked.Length);
						}
						if (data.Length < 6)
						{
							int length43 = 6 - data.Length;
							if (0 < length43)
							{
								long q43 = length43;
								do
								{
									data = data.Insert(0, "0");
									q43 = q43 - 1L;
								} while (q43 > 0);
							}
						}
						if (data.Length > 6)
						{
							data = data.Remove(6, data.Length - 6);
						}
					}
					else if (block.Length >= 3 && block.Substring(0, 3).Equals("348"))
					{
						// Block 348x: digits only, padded or cut to six.
						cu = 0;
						if (0 < @checked.Length)
						{
							do
							{
								if ((int)@checked[cu] <= 57 & (int)@checked[cu] >= 48)
								{
									data = data.Insert(data.Length, @checked.Substring(cu, 1));
								}
								cu = cu + 1;
							} while (cu < @checked.Length);
						}
						if (data.Length < 6)
						{
							int length44 = 6 - data.Length;
							if (0 < length44)
							{
								long q44 = length44;
								do
								{
									data = data.Insert(0, "0");
									q44 = q44 - 1L;
								} while (q44 > 0);
							}
						}
						if (data.Length > 6)
						{
							data = data.Remove(6, data.Length - 6);
						}
					}
					else if (block.Length >= 3 && block.Substring(0, 3).Equals("349"))
					{
						// Block 349x: digits only, padded or cut to six, the last of the 34x
						// branches.
						cv = 0;
						if (0 < @checked.Length)
						{
							do
							{
								if ((int)@checked[cv] <= 57 & (int)@checked[cv] >= 48)
								{
									data = data.Insert(data.Length, @checked.Substring(cv, 1));
								}
								cv = cv + 1;
							} while (cv < @checked.Length);
						}
						if (data.Length < 6)
						{
							int length45 = 6 - data.Length;
							if (0 < length45)
							{
								long q45 = length45;
								do
								{
									data = data.Insert(0, "0");
									q45 = q45 - 1L;
								} while (q45 > 0);
							}
						}
						if (data.Length > 6)
						{
							data = data.Remove(6, data.Length - 6);
						}
					}
					else if (block.Length >= 3 && block.Substring(0, 3).Equals("350"))
					{
						// Block 350x: digits only, padded or cut to six; "42" becomes "000042".
						cw = 0;
						if (0 < @checked.Length)
						{
							do
							{
								if ((int)@checked[cw] <= 57 & (int)@checked[cw] >= 48)
								{
									data = data.Insert(data.Length, @checked.Substring(cw, 1));
								}
								cw = cw + 1;
							} while (cw < @checked.Length);
						}
						if (data.Length < 6)
						{
							int length46 = 6 - data.Length;
							if (0 < length46)
							{
								long q46 = length46;
								do
								{
									data = data.Insert(0, "0");
									q46 = q46 - 1L;
								} while (q46 > 0);
							}
						}
						if (data.Length > 6)
						{
							data = data.Remove(6, data.Length - 6);
						}
					}
					else if (block.Length >= 3 && block.Substring(0, 3).Equals("351"))
					{
						// Block 351x: digits only, padded or cut to six.
						cx = 0;
						if (0 < @checked.Length)
						{
							do
							{
								if ((int)@checked[cx] <= 57 & (int)@checked[cx] >= 48)
								{
									data = data.Insert(data.Length, @checked.Substring(cx, 1));
								}
								cx = cx + 1;
							} while (cx < @checked.Length);
						}
						if (data.Length < 6)
						{
							int length47 = 6 - data.Length;
							if (0 < length47)
							{
								long q47 = length47;
								do
								{
									data = data.Insert(0, "0");
									q47 = q47 - 1L;
								} while (q47 > 0);
							}
						}
						if (data.Length > 6)
						{
							data = data.Remove(6, data.Length - 6);
						}
					}
					else if (block.Length >= 3 && block.Substring(0, 3).Equals("352"))
					{
						// Block 352x: digits only, padded or cut to six.
						cy = 0;
						if (0 < @checked.Length)
						{
							do
							{
								if ((int)@checked[cy] <= 57 & (int)@checked[cy] >= 48)
								{
									data = data.Insert(data.Length, @checked.Substring(cy, 1));
								}
								cy = cy + 1;
							} while (cy < @checked.Length);
						}
						if (data.Length < 6)
						{
							int length48 = 6 - data.Length;
							if (0 < length48)
							{
								long q48 = length48;
								do
								{
									data = data.Insert(0, "0");
									q48 = q48 - 1L;
								} while (q48 > 0);
							}
						}
						if (data.Length > 6)
						{
							data = data.Remove(6, data.Length - 6);
						}
					}
					else if (block.Length >= 3 && block.Substring(0, 3).Equals("353"))
					{
						// Block 353x: digits only, padded or cut to six.
						cz = 0;
						if (0 < @checked.Length)
						{
							do
							{
								if ((int)@checked[cz] <= 57 & (int)@checked[cz] >= 48)
								{
									data = data.Insert(data.Length, @checked.Substring(cz, 1));
								}
								cz = cz + 1;
							} while (cz < @checked.Length);
						}
						if (data.Length < 6)
						{
							int length49 = 6 - data.Length;
							if (0 < length49)
							{
								long q49 = length49;
								do
								{
									data = data.Insert(0, "0");
									q49 = q49 - 1L;
								} while (q49 > 0);
							}
						}
						if (data.Length > 6)
						{
							data = data.Remove(6, data.Length - 6);
						}
					}
					else if (block.Length >= 3 && block.Substring(0, 3).Equals("354"))
					{
						// Block 354x: digits only, padded or cut to six.
						da = 0;
						if (0 < @checked.Length)
						{
							do
							{
								if ((int)@checked[da] <= 57 & (int)@checked[da] >= 48)
								{
									data = data.Insert(data.Length, @checked.Substring(da, 1));
								}
								da = da + 1;
							} while (da < @checked.Length);
						}
						if (data.Length < 6)
						{
							int length50 = 6 - data.Length;
							if (0 < length50)
							{
								long q50 = length50;
								do
								{
									data = data.Insert(0, "0");
									q50 = q50 - 1L;
								} while (q50 > 0);
							}
						}
						if (data.Length > 6)
						{
							data = data.Remove(6, data.Length - 6);
						}
					}
					else if (block.Length >= 3 && block.Substring(0, 3).Equals("355"))
					{
						// Block 355x: digits only, padded or cut to six.
						db = 0;
						if (0 < @checked.Length)
						{
							do
							{
								if ((int)@checked[db] <= 57 & (int)@checked[db] >= 48)
								{
									data = data.Insert(data.Length, @checked.Substring(db, 1));
								}
								db = db + 1;
							} while (db < @checked.Length);
						}
						if (data.Length < 6)
						{
							int length51 = 6 - data.Length;
							if (0 < length51)
							{
								long q51 = length51;
								do
								{
									data = data.Insert(0, "0");
									q51 = q51 - 1L;
								} while (q51 > 0);
							}
						}
						if (data.Length > 6)
						{
							data = data.Remove(6, data.Length - 6);
						}
					}
					else if (block.Length >= 3 && block.Substring(0, 3).Equals("356"))
					{
						// Block 356x: digits only, padded or cut to six.
						dc = 0;
						if (0 < @checked.Length)
						{
							do
							{
								if ((int)@checked[dc] <= 57 & (int)@checked[dc] >= 48)
								{
									data = data.Insert(data.Length, @checked.Substring(dc, 1));
								}
								dc = dc + 1;
							} while (dc < @checked.Length);
						}
						if (data.Length < 6)
						{
							int length52 = 6 - data.Length;
							if (0 < length52)
							{
								long q52 = length52;
								do
								{
									data = data.Insert(0, "0");
									q52 = q52 - 1L;
								} while (q52 > 0);
							}
						}
						if (data.Length > 6)
						{
							data = data.Remove(6, data.Length - 6);
						}
					}
					else if (block.Length >= 3 && block.Substring(0, 3).Equals("357"))
					{
						// Block 357x: digits only, padded or cut to six, the last of the 35x
						// branches.
						dd = 0;
						if (0 < @checked.Length)
						{
							do
							{
								if ((int)@checked[dd] <= 57 & (int)@checked[dd] >= 48)
								{
									data = data.Insert(data.Length, @checked.Substring(dd, 1));
								}
								dd = dd + 1;
							} while (dd < @checked.Length);
						}
						if (data.Length < 6)
						{
							int length53 = 6 - data.Length;
							if (0 < length53)
							{
								long q53 = length53;
								do
								{
									data = data.Insert(0, "0");
									q53 = q53 - 1L;
								} while (q53 > 0);
							}
						}
						if (data.Length > 6)
						{
							data = data.Remove(6, data.Length - 6);
						}
					}
					else if (block.Length >= 3 && block.Substring(0, 3).Equals("360"))
					{
						// Block 360x: digits only, padded or cut to six; "100" becomes "000100".
						de = 0;
						if (0 < @checked.Length)
						{
							do
							{
								if ((int)@checked[de] <= 57 & (int)@checked[de] >= 48)
								{
									data = data.Insert(data.Length, @checked.Substring(de, 1));
								}
								de = de + 1;
							} while (de < @checked.Length);
						}
						if (data.Length < 6)
						{
							int length54 = 6 - data.Length;
							if (0 < length54)
							{
								long q54 = length54;
								do
								{
									data = data.Insert(0, "0");
									q54 = q54 - 1L;
								} while (q54 > 0);
							}
						}
						if (data.Length > 6)
						{
							data = data.Remove(6, data.Length - 6);
						}
					}
					else if (block.Length >= 3 && block.Substring(0, 3).Equals("361"))
					{
						// Block 361x: digits only, padded or cut to six.
						df = 0;
						if (0 < @checked.Length)
						{
							do
							{
								if ((int)@checked[df] <= 57 & (int)@checked[df] >= 48)
								{
									data = data.Insert(data.Length, @checked.Substring(df, 1));
								}
								df = df + 1;
							} while (df < @checked.Length);
						}
						if (data.Length < 6)
						{
							int length55 = 6 - data.Length;
							if (0 < length55)
							{
								long q55 = length55;
								do
								{
									data = data.Insert(0, "0");
									q55 = q55 - 1L;
								} while (q55 > 0);
							}
						}
						if (data.Length > 6)
						{
							data = data.Remove(6, data.Length - 6);
						}
					}
					else if (block.Length >= 3 && block.Substring(0, 3).Equals("362"))
					{
						// Block 362x: digits only, padded or cut to six.
						dg = 0;
						if (0 < @checked.Length)
						{
							do
							{
								if ((int)@checked[dg] <= 57 & (int)@checked[dg] >= 48)
								{
									data = data.Insert(data.Length, @checked.Substring(dg, 1));
								}
								dg = dg + 1;
							} while (dg < @checked.Length);
						}
						if (data.Length < 6)
						{
							int length56 = 6 - data.Length;
							if (0 < length56)
							{
								long q56 = length56;
								do
								{
									data = data.Insert(0, "0");
									q56 = q56 - 1L;
								} while (q56 > 0);
							}
						}
						if (data.Length > 6)
						{
							data = data.Remove(6, data.Length - 6);
						}
					}
					else if (block.Length >= 3 && block.Substring(0, 3).Equals("363"))
					{
						// Block 363x: digits only, padded or cut to six.
						dh = 0;
						if (0 < @checked.Length)
						{
							do
							{
								if ((int)@checked[dh] <= 57 & (int)@checked[dh] >= 48)
								{
									data = data.Insert(data.Length, @checked.Substring(dh, 1));
								}
								dh = dh + 1;
							} while (dh < @checked.Length);
						}
						if (data.Length < 6)
						{
							int length57 = 6 - data.Length;
							if (0 < length57)
							{
								long q57 = length57;
								do
								{
									data = data.Insert(0, "0");
									q57 = q57 - 1L;
								} while (q57 > 0);
							}
						}
						if (data.Length > 6)
						{
							data = data.Remove(6, data.Length - 6);
						}
					}
					else if (block.Length >= 3 && block.Substring(0, 3).Equals("364"))
					{
						// Block 364x: digits only, padded or cut to six.
						di = 0;
						if (0 < @checked.Length)
						{
							do
							{
								if ((int)@checked[di] <= 57 & (int)@checked[di] >= 48)
								{
									data = data.Insert(data.Length, @checked.Substring(di, 1));
								}
								di = di + 1;
							} while (di < @checked.Length);
						}
						if (data.Length < 6)
						{
							int length58 = 6 - data.Length;
							if (0 < length58)
							{
								long q58 = length58;
								do
								{
									data = data.Insert(0, "0");
									q58 = q58 - 1L;
								} while (q58 > 0);
							}
						}
						if (data.Length > 6)
						{
							data = data.Remove(6, data.Length - 6);
						}
					}
					else if (block.Length >= 3 && block.Substring(0, 3).Equals("365"))
					{
						// Block 365x: digits only, padded or cut to six.
						dj = 0;
						if (0 < @checked.Length)
						{
							do
							{
								if ((int)@checked[dj] <= 57 & (int)@checked[dj] >= 48)
								{
									data = data.Insert(data.Length, @checked.Substring(dj, 1));
								}
								dj = dj + 1;
							} while (dj < @checked.Length);
						}
						if (data.Length < 6)
						{
							int length59 = 6 - data.Length;
							if (0 < length59)
							{
								long q59 = length59;
								do
								{
									data = data.Insert(0, "0");
									q59 = q59 - 1L;
								} while (q59 > 0);
							}
						}
						if (data.Length > 6)
						{
							data = data.Remove(6, data.Length - 6);
						}
					}
					else if (block.Length >= 3 && block.Substring(0, 3).Equals("366"))
					{
						// Block 366x: digits only, padded or cut to six.
						dk = 0;
						if (0 < @checked.Length)
						{
							do
							{
								if ((int)@checked[dk] <= 57 & (int)@checked[dk] >= 48)
								{
									data = data.Insert(data.Length, @checked.Substring(dk, 1));
								}
								dk = dk + 1;
							} while (dk < @checked.Length);
						}
						if (data.Length < 6)
						{
							int length60 = 6 - data.Length;
							if (0 < length60)
							{
								long q60 = length60;
								do
								{
									data = data.Insert(0, "0");
									q60 = q60 - 1L;
								} while (q60 > 0);
							}
						}
						if (data.Length > 6)
						{
							data = data.Remove(6, data.Length - 6);
						}
					}
					else if (block.Length >= 3 && block.Substring(0, 3).Equals("367"))
					{
						// Block 367x: digits only, padded or cut to six.
						dl = 0;
						if (0 < @checked.Length)
						{
							do
							{
								if ((int)@checked[dl] <= 57 & (int)@checked[dl] >= 48)
								{
									data = data.Insert(data.Length, @checked.Substring(dl, 1));
								}
								dl = dl + 1;
							} while (dl < @checked.Length);
						}
						if (data.Length < 6)
						{
							int length61 = 6 - data.Length;
							if (0 < length61)
							{
								long q61 = length61;
								do
								{
									data = data.Insert(0, "0");
									q61 = q61 - 1L;
								} while (q61 > 0);
							}
						}
						if (data.Length > 6)
						{
							data = data.Remove(6, data.Length - 6);
						}
					}
					else if (block.Length >= 3 && block.Substring(0, 3).Equals("368"))
					{
						// Block 368x: digits only, padded or cut to six.
						dm = 0;
						if (0 < @checked.Length)
						{
							do
							{
								if ((int)@checked[dm] <= 57 & (int)@checked[dm] >= 48)
								{
									data = data.Insert(data.Length, @checked.Substring(dm, 1));
								}
								dm = dm + 1;
							} while (dm < @checked.Length);
						}
						if (data.Length < 6)
						{
							int length62 = 6 - data.Length;
							if (0 < length62)
							{
								long q62 = length62;
								do
								{
									data = data.Insert(0, "0");
									q62 = q62 - 1L;
								} while (q62 > 0);
							}
						}
						if (data.Length > 6)
						{
							data = data.Remove(6, data.Length - 6);
						}
					}
					else if (block.Length >= 3 && block.Substring(0, 3).Equals("369"))
					{
						// Block 369x: digits only, padded or cut to six, the last of the 36x
						// branches.
						dn = 0;
						if (0 < @checked.Length)
						{
							do
							{
								if ((int)@checked[dn] <= 57 & (int)@checked[dn] >= 48)
								{
									data = data.Insert(data.Length, @checked.Substring(dn, 1));
								}
								dn = dn + 1;
							} while (dn < @checked.Length);
						}
						if (data.Length < 6)
						{
							int length63 = 6 - data.Length;
							if (0 < length63)
							{
								long q63 = length63;
								do
								{
									data = data.Insert(0, "0");
									q63 = q63 - 1L;
								} while (q63 > 0);
							}
						}
						if (data.Length > 6)
						{
							data = data.Remove(6, data.Length - 6);
						}
					}
					else if (block.Length >= 2 && block.Substring(0, 2).Equals("37"))
					{
						// Block 37: digits only, cut to eight, with no padding.
						@do = 0;
						if (0 < @checked.Length)
						{
							do
							{
								if ((int)@checked[@do] <= 57 & (int)@checked[@do] >= 48)
								{
									data = data.Insert(data.Length, @checked.Substring(@do, 1));
								}
								@do = @do + 1;
							} while (@do < @checked.Length);
						}
						if (data.Length > 8)
						{
							data = data.Remove(8, data.Length - 8);
						}
					}
					else if (block.Length >= 3 && block.Substring(0, 3).Equals("400"))
					{
						// Block 400: mixed-set characters only, cut to 30.
						dp = 0;
						if (0 < @checked.Length)
						{
							do
							{
								if (((int)@checked[dp] <= 57 & (int)@checked[dp] >= 48) | ((int)@checked[dp] <= 122 & (int)@checked[dp] >= 97) | ((int)@checked[dp] <= 90 & (int)@checked[dp] >= 65) | (int)@checked[dp] == 46 | (int)@checked[dp] == 59 | (int)@checked[dp] == 44 | (int)@checked[dp] == 45 | (int)@checked[dp] == 47 | (int)@checked[dp] == 58)
								{
									data = data.Insert(data.Length, @checked.Substring(dp, 1));
								}
								dp = dp + 1;
							} while (dp < @checked.Length);
						}
						if (data.Length > 30)
						{
							data = data.Remove(30, data.Length - 30);
						}
					}
					else if (block.Length >= 3 && block.Substring(0, 3).Equals("401"))
					{
						// Block 401: mixed-set characters only, cut to 30.
						dq = 0;
						if (0 < @checked.Length)
						{
							do
							{
								if (((int)@checked[dq] <= 57 & (int)@checked[dq] >= 48) | ((int)@checked[dq] <= 122 & (int)@checked[dq] >= 97) | ((int)@checked[dq] <= 90 & (int)@checked[dq] >= 65) | (int)@checked[dq] == 46 | (int)@checked[dq] == 59 | (int)@checked[dq] == 44 | (int)@checked[dq] == 45 | (int)@checked[dq] == 47 | (int)@checked[dq] == 58)
								{
									data = data.Insert(data.Length, @checked.Substring(dq, 1));
								}
								dq = dq + 1;
							} while (dq < @checked.Length);
						}
						if (data.Length > 30)
						{
							data = data.Remove(30, data.Length - 30);
						}
					}
					else if (block.Length >= 3 && block.Substring(0, 3).Equals("402"))
					{
						// Block 402: digits only, padded or cut to 17.
						dr = 0;
						if (0 < @checked.Length)
						{
							do
							{
								if ((int)@checked[dr] <= 57 & (int)@checked[dr] >= 48)
								{
									data = data.Insert(data.Length, @checked.Substring(dr, 1));
								}
								dr = dr + 1;
							} while (dr < @checked.Length);
						}
						if (data.Length < 17)
						{
							int length64 = 17 - data.Length;
							if (0 < length64)
							{
								long q64 = length64;
								do
								{
									data = data.Insert(0, "0");
									q64 = q64 - 1L;
								} while (q64 > 0);
							}
						}
						if (data.Length > 17)
						{
							data = data.Remove(17, data.Length - 17);
						}
					}
					else if (block.Length >= 3 && block.Substring(0, 3).Equals("403"))
					{
						// Block 403: mixed-set characters only, cut to 30.
						ds = 0;
						if (0 < @checked.Length)
						{
							do
							{
								if (((int)@checked[ds] <= 57 & (int)@checked[ds] >= 48) | ((int)@checked[ds] <= 122 & (int)@checked[ds] >= 97) | ((int)@checked[ds] <= 90 & (int)@checked[ds] >= 65) | (int)@checked[ds] == 46 | (int)@checked[ds] == 59 | (int)@checked[ds] == 44 | (int)@checked[ds] == 45 | (int)@checked[ds] == 47 | (int)@checked[ds] == 58)
								{
									data = data.Insert(data.Length, @checked.Substring(ds, 1));
								}
								ds = ds + 1;
							} while (ds < @checked.Length);
						}
						if (data.Length > 30)
						{
							data = data.Remove(30, data.Length - 30);
						}
					}
					else if (block.Length >= 3 && block.Substring(0, 3).Equals("410"))
					{
						// Block 410: digits only, padded or cut to 13; twelve digits gain one
						// leading zero.
						dt = 0;
						if (0 < @checked.Length)
						{
							do
							{
								if ((int)@checked[dt] <= 57 & (int)@checked[dt] >= 48)
								{
									data = data.Insert(data.Length, @checked.Substring(dt, 1));
								}
								dt = dt + 1;
							} while (dt < @checked.Length);
						}
						if (data.Length < 13)
						{
							int length65 = 13 - data.Length;
							if (0 < length65)
							{
								long q65 = length65;
								do
								{
									data = data.Insert(0, "0");
									q65 = q65 - 1L;
								} while (q65 > 0);
							}
						}
						if (data.Length > 13)
						{
							data = data.Remove(13, data.Length - 13);
						}
					}
					else if (block.Length >= 3 && block.Substring(0, 3).Equals("411"))
					{
						// Block 411: digits only, padded or cut to 13.
						du = 0;
						if (0 < @checked.Length)
						{
							do
							{
								if ((int)@checked[du] <= 57 & (int)@checked[du] >= 48)
								{
									data = data.Insert(data.Length, @checked.Substring(du, 1));
								}
								du = du + 1;
							} while (du < @checked.Length);
						}
						if (data.Length < 13)
						{
							int length66 = 13 - data.Length;
							if (0 < length66)
							{
								long q66 = length66;
								do
								{
									data = data.Insert(0, "0");
									q66 = q66 - 1L;
								} while (q66 > 0);
							}
						}
						if (data.Length > 13)
						{
							data = data.Remove(13, data.Length - 13);
						}
					}
					else if (block.Length >= 3 && block.Substring(0, 3).Equals("412"))
					{
						// Block 412: digits only, padded or cut to 13.
						dv = 0;
						if (0 < @checked.Length)
						{
							do
							{
								if ((int)@checked[dv] <= 57 & (int)@checked[dv] >= 48)
								{
									data = data.Insert(data.Length, @checked.Substring(dv, 1));
								}
								dv = dv + 1;
							} while (dv < @checked.Length);
						}
						if (data.Length < 13)
						{
							int length67 = 13 - data.Length;
							if (0 < length67)
							{
								long q67 = length67;
								do
								{
									data = data.Insert(0, "0");
									q67 = q67 - 1L;
								} while (q67 > 0);
							}
						}
						if (data.Length > 13)
						{
							data = data.Remove(13, data.Length - 13);
						}
					}
					else if (block.Length >= 3 && block.Substring(0, 3).Equals("413"))
					{
						// Block 413: digits only, padded or cut to 13.
						dw = 0;
						if (0 < @checked.Length)
						{
							do
							{
								if ((int)@checked[dw] <= 57 & (int)@checked[dw] >= 48)
								{
									data = data.Insert(data.Length, @checked.Substring(dw, 1));
								}
								dw = dw + 1;
							} while (dw < @checked.Length);
						}
						if (data.Length < 13)
						{
							int length68 = 13 - data.Length;
							if (0 < length68)
							{
								long q68 = length68;
								do
								{
									data = data.Insert(0, "0");
									q68 = q68 - 1L;
								} while (q68 > 0);
							}
						}
						if (data.Length > 13)
						{
							data = data.Remove(13, data.Length - 13);
						}
					}
					else if (block.Length >= 3 && block.Substring(0, 3).Equals("414"))
					{
						// Block 414: digits only, padded or cut to 13.
						dx = 0;
						if (0 < @checked.Length)
						{
							do
							{
								if ((int)@checked[dx] <= 57 & (int)@checked[dx] >= 48)
								{
									data = data.Insert(data.Length, @checked.Substring(dx, 1));
								}
								dx = dx + 1;
							} while (dx < @checked.Length);
						}
						if (data.Length < 13)
						{
							int length69 = 13 - data.Length;
							if (0 < length69)
							{
								long q69 = length69;
								do
								{
									data = data.Insert(0, "0");
									q69 = q69 - 1L;
								} while (q69 > 0);
							}
						}
						if (data.Length > 13)
						{
							data = data.Remove(13, data.Length - 13);
						}
					}
					else if (block.Length >= 3 && block.Substring(0, 3).Equals("415"))
					{
						// Block 415: digits only, padded or cut to 13.
						dy = 0;
						if (0 < @checked.Length)
						{
							do
							{
								if ((int)@checked[dy] <= 57 & (int)@checked[dy] >= 48)
								{
									data = data.Insert(data.Length, @checked.Substring(dy, 1));
								}
								dy = dy + 1;
							} while (dy < @checked.Length);
						}
						if (data.Length < 13)
						{
							int length70 = 13 - data.Length;
							if (0 < length70)
							{
								long q70 = length70;
								do
								{
									data = data.Insert(0, "0");
									q70 = q70 - 1L;
								} while (q70 > 0);
							}
						}
						if (data.Length > 13)
						{
							data = data.Remove(13, data.Length - 13);
						}
					}
					else if (block.Length >= 3 && block.Substring(0, 3).Equals("420"))
					{
						// Block 420: mixed-set characters only, cut to 20.
						dz = 0;
						if (0 < @checked.Length)
						{
							do
							{
								if (((int)@checked[dz] <= 57 & (int)@checked[dz] >= 48) | ((int)@checked[dz] <= 122 & (int)@checked[dz] >= 97) | ((int)@checked[dz] <= 90 & (int)@checked[dz] >= 65) | (int)@checked[dz] == 46 | (int)@checked[dz] == 59 | (int)@checked[dz] == 44 | (int)@checked[dz] == 45 | (int)@checked[dz] == 47 | (int)@checked[dz] == 58)
								{
									data = data.Insert(data.Length, @checked.Substring(dz, 1));
								}
								dz = dz + 1;
							} while (dz < @checked.Length);
						}
						if (data.Length > 20)
						{
							data = data.Remove(20, data.Length - 20);
						}
					}
					else if (block.Length >= 3 && block.Substring(0, 3).Equals("421"))
					{
						// Block 421: mixed-set characters, padded with leading zeros to three,
						// then cut to twelve. Letters can remain, so "7" becomes "007" and "AB"
						// becomes "0AB".
						ea = 0;
						if (0 < @checked.Length)
						{
							do
							{
								if (((int)@checked[ea] <= 57 & (int)@checked[ea] >= 48) | ((int)@checked[ea] <= 122 & (int)@checked[ea] >= 97) | ((int)@checked[ea] <= 90 & (int)@checked[ea] >= 65) | (int)@checked[ea] == 46 | (int)@checked[ea] == 59 | (int)@checked[ea] == 44 | (int)@checked[ea] == 45 | (int)@checked[ea] == 47 | (int)@checked[ea] == 58)
								{
									data = data.Insert(data.Length, @checked.Substring(ea, 1));
								}
								ea = ea + 1;
							} while (ea < @checked.Length);
						}
						if (data.Length < 3)
						{
							int length71 = 3 - data.Length;
							if (0 < length71)
							{
								long q71 = length71;
								do
								{
									data = data.Insert(0, "0");
									q71 = q71 - 1L;
								} while (q71 > 0);
							}
						}
						if (data.Length > 12)
						{
							data = data.Remove(12, data.Length - 12);
						}
					}
					else if (block.Length >= 3 && block.Substring(0, 3).Equals("423"))
					{
						// Block 423: digits only, cut to 15 with no padding, so a short value
						// keeps its length here although strict mode requires at least three
						// digits.
						eb = 0;
						if (0 < @checked.Length)
						{
							do
							{
								if ((int)@checked[eb] <= 57 & (int)@checked[eb] >= 48)
								{
									data = data.Insert(data.Length, @checked.Substring(eb, 1));
								}
								eb = eb + 1;
							} while (eb < @checked.Length);
						}
						if (data.Length > 15)
						{
							data = data.Remove(15, data.Length - 15);
						}
					}
					else if (block.Length >= 3 && block.Substring(0, 3).Equals("424"))
					{
						// Block 424: digits only, padded or cut to three; "4" becomes "004".
						ec = 0;
						if (0 < @checked.Length)
						{
							do
							{
								if ((int)@checked[ec] <= 57 & (int)@checked[ec] >= 48)
								{
									data = data.Insert(data.Length, @checked.Substring(ec, 1));
								}
								ec = ec + 1;
							} while (ec < @checked.Length);
						}
						if (data.Length < 3)
						{
							int length72 = 3 - data.Length;
							if (0 < length72)
							{
								long q72 = length72;
								do
								{
									data = data.Insert(0, "0");
									q72 = q72 - 1L;
								} while (q72 > 0);
							}
						}
						if (data.Length > 3)
						{
							data = data.Remove(3, data.Length - 3);
						}
					}
					else if (block.Length >= 3 && block.Substring(0, 3).Equals("425"))
					{
						// Block 425: digits only, padded or cut to three.
						ed = 0;
						if (0 < @checked.Length)
						{
							do
							{
								if ((int)@checked[ed] <= 57 & (int)@checked[ed] >= 48)
								{
									data = data.Insert(data.Length, @checked.Substring(ed, 1));
								}
								ed = ed + 1;
							} while (ed < @checked.Length);
						}
						if (data.Length < 3)
						{
							int length73 = 3 - data.Length;
							if (0 < length73)
							{
								long q73 = length73;
								do
								{
									data = data.Insert(0, "0");
									q73 = q73 - 1L;
								} while (q73 > 0);
							}
						}
						if (data.Length > 3)
						{
							data = data.Remove(3, data.Length - 3);
						}
					}
					else if (block.Length >= 3 && block.Substring(0, 3).Equals("426"))
					{
						// Block 426: digits only, padded or cut to three.
						ee = 0;
						if (0 < @checked.Length)
						{
							do
							{
								if ((int)@checked[ee] <= 57 & (int)@checked[ee] >= 48)
								{
									data = data.Insert(data.Length, @checked.Substring(ee, 1));
								}
								ee = ee + 1;
							} while (ee < @checked.Length);
						}
						if (data.Length < 3)
						{
							int length74 = 3 - data.Length;
							if (0 < length74)
							{
								long q74 = length74;
								do
								{
									data = data.Insert(0, "0");
									q74 = q74 - 1L;
								} while (q74 > 0);
							}
						}
						if (data.Length > 3)
						{
							data = data.Remove(3, data.Length - 3);
						}
					}
					else if (block.Length >= 4 && block.Substring(0, 4).Equals("8001"))
					{
						// Block 8001: digits only, padded or cut to 14.
						ef = 0;
						if (0 < @checked.Length)
						{
							do
							{
								if ((int)@checked[ef] <= 57 & (int)@checked[ef] >= 48)
								{
									data = data.Insert(data.Length, @checked.Substring(ef, 1));
								}
								ef = ef + 1;
							} while (ef < @checked.Length);
						}
						if (data.Length < 14)
						{
							int length75 = 14 - data.Length;
							if (0 < length75)
							{
								long q75 = length75;
								do
								{
									data = data.Insert(0, "0");
									q75 = q75 - 1L;
								} while (q75 > 0);
							}
						}
						if (data.Length > 14)
						{
							data = data.Remove(14, data.Length - 14);
						}
					}
					else if (block.Length >= 4 && block.Substring(0, 4).Equals("8002"))
					{
						// Block 8002: mixed-set characters only, cut to 20.
						eg = 0;
						if (0 < @checked.Length)
						{
							do
							{
								if (((int)@checked[eg] <= 57 & (int)@checked[eg] >= 48) | ((int)@checked[eg] <= 122 & (int)@checked[eg] >= 97) | ((int)@checked[eg] <= 90 & (int)@checked[eg] >= 65) | (int)@checked[eg] == 46 | (int)@checked[eg] == 59 | (int)@checked[eg] == 44 | (int)@checked[eg] == 45 | (int)@checked[eg] == 47 | (int)@checked[eg] == 58)
								{
									data = data.Insert(data.Length, @checked.Substring(eg, 1));
								}
								eg = eg + 1;
							} while (eg < @checked.Length);
						}
						if (data.Length > 20)
						{
							data = data.Remove(20, data.Length - 20);
						}
					}
					else if (block.Length >= 4 && block.Substring(0, 4).Equals("8003"))
					{
						// Block 8003: mixed-set characters, padded with leading zeros to 14, then
						// cut to 30.
						eh = 0;
						if (0 < @checked.Length)
						{
							do
							{
								if (((int)@checked[eh] <= 57 & (int)@checked[eh] >= 48) | ((int)@checked[eh] <= 122 & (int)@checked[eh] >= 97) | ((int)@checked[eh] <= 90 & (int)@checked[eh] >= 65) | (int)@checked[eh] == 46 | (int)@checked[eh] == 59 | (int)@checked[eh] == 44 | (int)@checked[eh] == 45 | (int)@checked[eh] == 47 | (int)@checked[eh] == 58)
								{
									data = data.Insert(data.Length, @checked.Substring(eh, 1));
								}
								eh = eh + 1;
							} while (eh < @checked.Length);
						}
						if (data.Length < 14)
						{
							int length76 = 14 - data.Length;
							if (0 < length76)
							{
								long q76 = length76;
								do
								{
									data = data.Insert(0, "0");
									q76 = q76 - 1L;
								} while (q76 > 0);
							}
						}
						if (data.Length > 30)
						{
							data = data.Remove(30, data.Length - 30);
						}
					}
					else if (block.Length >= 4 && block.Substring(0, 4).Equals("8004"))
					{
						// Block 8004: mixed-set characters only, cut to 30.
						ei = 0;
						if (0 < @checked.Length)
						{
							do
							{
								if (((int)@checked[ei] <= 57 & (int)@checked[ei] >= 48) | ((int)@checked[ei] <= 122 & (int)@checked[ei] >= 97) | ((int)@checked[ei] <= 90 & (int)@checked[ei] >= 65) | (int)@checked[ei] == 46 | (int)@checked[ei] == 59 | (int)@checked[ei] == 44 | (int)@checked[ei] == 45 | (int)@checked[ei] == 47 | (int)@checked[ei] == 58)
								{
									data = data.Insert(data.Length, @checked.Substring(ei, 1));
								}
								ei = ei + 1;
							} while (ei < @checked.Length);
						}
						if (data.Length > 30)
						{
							data = data.Remove(30, data.Length - 30);
						}
					}
					else if (block.Length >= 4 && block.Substring(0, 4).Equals("8005"))
					{
						// Block 8005: digits only, padded or cut to six.
						ej = 0;
						if (0 < @checked.Length)
						{
							do
							{
								if ((int)@checked[ej] <= 57 & (int)@checked[ej] >= 48)
								{
									data = data.Insert(data.Length, @checked.Substring(ej, 1));
								}
								ej = ej + 1;
							} while (ej < @checked.Length);
						}
						if (data.Length < 6)
						{
							int length77 = 6 - data.Length;
							if (0 < length77)
							{
								long q77 = length77;
								do
								{
									data = data.Insert(0, "0");
									q77 = q77 - 1L;
								} while (q77 > 0);
							}
						}
						if (data.Length > 6)
						{
							data = data.Remove(6, data.Length - 6);
						}
					}
					else if (block.Length >= 4 && block.Substring(0, 4).Equals("8006"))
					{
						// Block 8006: digits only, padded or cut to 18.
						ek = 0;
						if (0 < @checked.Length)
						{
							do
							{
								if ((int)@checked[ek] <= 57 & (int)@checked[ek] >= 48)
								{
									data = data.Insert(data.Length, @checked.Substring(ek, 1));
								}
								ek = ek + 1;
							} while (ek < @checked.Length);
						}
						if (data.Length < 18)
						{
							int length78 = 18 - data.Length;
							if (0 < length78)
							{
								long q78 = length78;
								do
								{
									data = data.Insert(0, "0");
									q78 = q78 - 1L;
								} while (q78 > 0);
							}
						}
						if (data.Length > 18)
						{
							data = data.Remove(18, data.Length - 18);
						}
					}
					else if (block.Length >= 4 && block.Substring(0, 4).Equals("8007"))
					{
						// Block 8007: mixed-set characters only, cut to 30.
						el = 0;
						if (0 < @checked.Length)
						{
							do
							{
								if (((int)@checked[el] <= 57 & (int)@checked[el] >= 48) | ((int)@checked[el] <= 122 & (int)@checked[el] >= 97) | ((int)@checked[el] <= 90 & (int)@checked[el] >= 65) | (int)@checked[el] == 46 | (int)@checked[el] == 59 | (int)@checked[el] == 44 | (int)@checked[el] == 45 | (int)@checked[el] == 47 | (int)@checked[el] == 58)
								{
									data = data.Insert(data.Length, @checked.Substring(el, 1));
								}
								el = el + 1;
							} while (el < @checked.Length);
						}
						if (data.Length > 30)
						{
							data = data.Remove(30, data.Length - 30);
						}
					}
					else if (block.Length >= 4 && block.Substring(0, 4).Equals("8008"))
					{
						// Block 8008: digits only, padded to at least eight and cut to at most
						// twelve. "1234" becomes "00001234", nine digits are kept as they are, and
						// 13 digits lose the last.
						em = 0;
						if (0 < @checked.Length)
						{
							do
							{
								if ((int)@checked[em] <= 57 & (int)@checked[em] >= 48)
								{
									data = data.Insert(data.Length, @checked.Substring(em, 1));
								}
								em = em + 1;
							} while (em < @checked.Length);
						}
						if (data.Length < 8)
						{
							int length79 = 8 - data.Length;
							if (0 < length79)
							{
								long q79 = length79;
								do
								{
									data = data.Insert(0, "0");
									q79 = q79 - 1L;
								} while (q79 > 0);
							}
						}
						if (data.Length > 12)
						{
							data = data.Remove(12, data.Length - 12);
						}
					}
					else if (block.Length >= 4 && block.Substring(0, 4).Equals("8018"))
					{
						// Block 8018: digits only, padded or cut to 18.
						en = 0;
						if (0 < @checked.Length)
						{
							do
							{
								if ((int)@checked[en] <= 57 & (int)@checked[en] >= 48)
								{
									data = data.Insert(data.Length, @checked.Substring(en, 1));
								}
								en = en + 1;
							} while (en < @checked.Length);
						}
						if (data.Length < 18)
						{
							int length80 = 18 - data.Length;
							if (0 < length80)
							{
								long q80 = length80;
								do
								{
									data = data.Insert(0, "0");
									q80 = q80 - 1L;
								} while (q80 > 0);
							}
						}
						if (data.Length > 18)
						{
							data = data.Remove(18, data.Length - 18);
						}
					}
					else if (block.Length >= 4 && block.Substring(0, 4).Equals("8020"))
					{
						// Block 8020: mixed-set characters only, cut to 25.
						eo = 0;
						if (0 < @checked.Length)
						{
							do
							{
								if (((int)@checked[eo] <= 57 & (int)@checked[eo] >= 48) | ((int)@checked[eo] <= 122 & (int)@checked[eo] >= 97) | ((int)@checked[eo] <= 90 & (int)@checked[eo] >= 65) | (int)@checked[eo] == 46 | (int)@checked[eo] == 59 | (int)@checked[eo] == 44 | (int)@checked[eo] == 45 | (int)@checked[eo] == 47 | (int)@checked[eo] == 58)
								{
									data = data.Insert(data.Length, @checked.Substring(eo, 1));
								}
								eo = eo + 1;
							} while (eo < @checked.Length);
						}
						if (data.Length > 25)
						{
							data = data.Remove(25, data.Length - 25);
						}
					}
					else if (block.Length >= 4 && block.Substring(0, 4).Equals("8100"))
					{
						// Block 8100: digits only, padded or cut to six.
						ep = 0;
						if (0 < @checked.Length)
						{
							do
							{
								if ((int)@checked[ep] <= 57 & (int)@checked[ep] >= 48)
								{
									data = data.Insert(data.Length, @checked.Substring(ep, 1));
								}
								ep = ep + 1;
							} while (ep < @checked.Length);
						}
						if (data.Length < 6)
						{
							int length81 = 6 - data.Length;
							if (0 < length81)
							{
								long q81 = length81;
								do
								{
									data = data.Insert(0, "0");
									q81 = q81 - 1L;
								} while (q81 > 0);
							}
						}
						if (data.Length > 6)
						{
							data = data.Remove(6, data.Length - 6);
						}
					}
					else if (block.Length >= 4 && block.Substring(0, 4).Equals("8101"))
					{
						// Block 8101: digits only, padded or cut to ten.
						eq = 0;
						if (0 < @checked.Length)
						{
							do
							{
								if ((int)@checked[eq] <= 57 & (int)@checked[eq] >= 48)
								{
									data = data.Insert(data.Length, @checked.Substring(eq, 1));
								}
								eq = eq + 1;
							} while (eq < @checked.Length);
						}
						if (data.Length < 10)
						{
							int length82 = 10 - data.Length;
							if (0 < length82)
							{
								long q82 = length82;
								do
								{
									data = data.Insert(0, "0");
									q82 = q82 - 1L;
								} while (q82 > 0);
							}
						}
						if (data.Length > 10)
						{
							data = data.Remove(10, data.Length - 10);
						}
					}
					else if (block.Length >= 4 && block.Substring(0, 4).Equals("8102"))
					{
						// Block 8102: digits only, padded or cut to two.
						er = 0;
						if (0 < @checked.Length)
						{
							do
							{
								if ((int)@checked[er] <= 57 & (int)@checked[er] >= 48)
								{
									data = data.Insert(data.Length, @checked.Substring(er, 1));
								}
								er = er + 1;
							} while (er < @checked.Length);
						}
						if (data.Length < 2)
						{
							int length83 = 2 - data.Length;
							if (0 < length83)
							{
								long q83 = length83;
								do
								{
									data = data.Insert(0, "0");
									q83 = q83 - 1L;
								} while (q83 > 0);
							}
						}
						if (data.Length > 2)
						{
							data = data.Remove(2, data.Length - 2);
						}
					}
					else if (block.Length >= 2 && block.Substring(0, 2).Equals("90"))
					{
						// Block 90: mixed-set characters only, cut to 30; the 90 to 99 branches
						// that follow all work the same way.
						es = 0;
						if (0 < @checked.Length)
						{
							do
							{
								if (((int)@checked[es] <= 57 & (int)@checked[es] >= 48) | ((int)@checked[es] <= 122 & (int)@checked[es] >= 97) | ((int)@checked[es] <= 90 & (int)@checked[es] >= 65) | (int)@checked[es] == 46 | (int)@checked[es] == 59 | (int)@checked[es] == 44 | (int)@checked[es] == 45 | (int)@checked[es] == 47 | (int)@checked[es] == 58)
								{
									data = data.Insert(data.Length, @checked.Substring(es, 1));
								}
								es = es + 1;
							} while (es < @checked.Length);
						}
						if (data.Length > 30)
						{
							data = data.Remove(30, data.Length - 30);
						}
					}
					else if (block.Length >= 2 && block.Substring(0, 2).Equals("91"))
					{
						// Block 91: mixed-set characters only, cut to 30.
						et = 0;
						if (0 < @checked.Length)
						{
							do
							{
								if (((int)@checked[et] <= 57 & (int)@checked[et] >= 48) | ((int)@checked[et] <= 122 & (int)@checked[et] >= 97) | ((int)@checked[et] <= 90 & (int)@checked[et] >= 65) | (int)@checked[et] == 46 | (int)@checked[et] == 59 | (int)@checked[et] == 44 | (int)@checked[et] == 45 | (int)@checked[et] == 47 | (int)@checked[et] == 58)
								{
									data = data.Insert(data.Length, @checked.Substring(et, 1));
								}
								et = et + 1;
							} while (et < @checked.Length);
						}
						if (data.Length > 30)
						{
							data = data.Remove(30, data.Length - 30);
						}
					}
					else if (block.Length >= 2 && block.Substring(0, 2).Equals("92"))
					{
						// Block 92: mixed-set characters only, cut to 30.
						eu = 0;
						if (0 < @checked.Length)
						{
							do
							{
								if (((int)@checked[eu] <= 57 & (int)@checked[eu] >= 48) | ((int)@checked[eu] <= 122 & (int)@checked[eu] >= 97) | ((int)@checked[eu] <= 90 & (int)@checked[eu] >= 65) | (int)@checked[eu] == 46 | (int)@checked[eu] == 59 | (int)@checked[eu] == 44 | (int)@checked[eu] == 45 | (int)@checked[eu] == 47 | (int)@checked[eu] == 58)
								{
									data = data.Insert(data.Length, @checked.Substring(eu, 1));
								}
								eu = eu + 1;
							} while (eu < @checked.Length);
						}
						if (data.Length > 30)
						{
							data = data.Remove(30, data.Length - 30);
						}
					}
					else if (block.Length >= 2 && block.Substring(0, 2).Equals("93"))
					{
						// Block 93: mixed-set characters only, cut to 30.
						ev = 0;
						if (0 < @checked.Length)
						{
							do
							{
								if (((int)@checked[ev] <= 57 & (int)@checked[ev] >= 48) | ((int)@checked[ev] <= 122 & (int)@checked[ev] >= 97) | ((int)@checked[ev] <= 90 & (int)@checked[ev] >= 65) | (int)@checked[ev] == 46 | (int)@checked[ev] == 59 | (int)@checked[ev] == 44 | (int)@checked[ev] == 45 | (int)@checked[ev] == 47 | (int)@checked[ev] == 58)
								{
									data = data.Insert(data.Length, @checked.Substring(ev, 1));
								}
								ev = ev + 1;
							} while (ev < @checked.Length);
						}
						if (data.Length > 30)
						{
							data = data.Remove(30, data.Length - 30);
						}
					}
					else if (block.Length >= 2 && block.Substring(0, 2).Equals("94"))
					{
						// Block 94: mixed-set characters only, cut to 30.
						ew = 0;
						if (0 < @checked.Length)
						{
							do
							{
								if (((int)@checked[ew] <= 57 & (int)@checked[ew] >= 48) | ((int)@checked[ew] <= 122 & (int)@checked[ew] >= 97) | ((int)@checked[ew] <= 90 & (int)@checked[ew] >= 65) | (int)@checked[ew] == 46 | (int)@checked[ew] == 59 | (int)@checked[ew] == 44 | (int)@checked[ew] == 45 | (int)@checked[ew] == 47 | (int)@checked[ew] == 58)
								{
									data = data.Insert(data.Length, @checked.Substring(ew, 1));
								}
								ew = ew + 1;
							} while (ew < @checked.Length);
						}
						if (data.Length > 30)
						{
							data = data.Remove(30, data.Length - 30);
						}
					}
					else if (block.Length >= 2 && block.Substring(0, 2).Equals("95"))
					{
						// Block 95: mixed-set characters only, cut to 30.
						ex = 0;
						if (0 < @checked.Length)
						{
							do
							{
								if (((int)@checked[ex] <= 57 & (int)@checked[ex] >= 48) | ((int)@checked[ex] <= 122 & (int)@checked[ex] >= 97) | ((int)@checked[ex] <= 90 & (int)@checked[ex] >= 65) | (int)@checked[ex] == 46 | (int)@checked[ex] == 59 | (int)@checked[ex] == 44 | (int)@checked[ex] == 45 | (int)@checked[ex] == 47 | (int)@checked[ex] == 58)
								{
									data = data.Insert(data.Length, @checked.Substring(ex, 1));
								}
								ex = ex + 1;
							} while (ex < @checked.Length);
						}
						if (data.Length > 30)
						{
							data = data.Remove(30, data.Length - 30);
						}
					}
					else if (block.Length >= 2 && block.Substring(0, 2).Equals("96"))
					{
						// Block 96: mixed-set characters only, cut to 30.
						ey = 0;
						if (0 < @checked.Length)
						{
							do
							{
								if (((int)@checked[ey] <= 57 & (int)@checked[ey] >= 48) | ((int)@checked[ey] <= 122 & (int)@checked[ey] >= 97) | ((int)@checked[ey] <= 90 & (int)@checked[ey] >= 65) | (int)@checked[ey] == 46 | (int)@checked[ey] == 59 | (int)@checked[ey] == 44 | (int)@checked[ey] == 45 | (int)@checked[ey] == 47 | (int)@checked[ey] == 58)
								{
									data = data.Insert(data.Length, @checked.Substring(ey, 1));
								}
								ey = ey + 1;
							} while (ey < @checked.Length);
						}
						if (data.Length > 30)
						{
							data = data.Remove(30, data.Length - 30);
						}
					}
					else if (block.Length >= 2 && block.Substring(0, 2).Equals("97"))
					{
						// Block 97: mixed-set characters only, cut to 30.
						ez = 0;
						if (0 < @checked.Length)
						{
							do
							{
								if (((int)@checked[ez] <= 57 & (int)@checked[ez] >= 48) | ((int)@checked[ez] <= 122 & (int)@checked[ez] >= 97) | ((int)@checked[ez] <= 90 & (int)@checked[ez] >= 65) | (int)@checked[ez] == 46 | (int)@checked[ez] == 59 | (int)@checked[ez] == 44 | (int)@checked[ez] == 45 | (int)@checked[ez] == 47 | (int)@checked[ez] == 58)
								{
									data = data.Insert(data.Length, @checked.Substring(ez, 1));
								}
								ez = ez + 1;
							} while (ez < @checked.Length);
						}
						if (data.Length > 30)
						{
							data = data.Remove(30, data.Length - 30);
						}
					}
					else if (block.Length >= 2 && block.Substring(0, 2).Equals("98"))
					{
						// Block 98: mixed-set characters only, cut to 30.
						int fa = 0;
						if (0 < @checked.Length)
						{
							do
							{
								if (((int)@checked[fa] <= 57 & (int)@checked[fa] >= 48) | ((int)@checked[fa] <= 122 & (int)@checked[fa] >= 97) | ((int)@checked[fa] <= 90 & (int)@checked[fa] >= 65) | (int)@checked[fa] == 46 | (int)@checked[fa] == 59 | (int)@checked[fa] == 44 | (int)@checked[fa] == 45 | (int)@checked[fa] == 47 | (int)@checked[fa] == 58)
								{
									data = data.Insert(data.Length, @checked.Substring(fa, 1));
								}
								fa = fa + 1;
							} while (fa < @checked.Length);
						}
						if (data.Length > 30)
						{
							data = data.Remove(30, data.Length - 30);
						}
					}
					else if (block.Length >= 2 && block.Substring(0, 2).Equals("99"))
					{
						// Block 99: mixed-set characters only, cut to 30, the last branch of the
						// rewriting chain.
						int fb = 0;
						if (0 < @checked.Length)
						{
							do
							{
								if (((int)@checked[fb] <= 57 & (int)@checked[fb] >= 48) | ((int)@checked[fb] <= 122 & (int)@checked[fb] >= 97) | ((int)@checked[fb] <= 90 & (int)@checked[fb] >= 65) | (int)@checked[fb] == 46 | (int)@checked[fb] == 59 | (int)@checked[fb] == 44 | (int)@checked[fb] == 45 | (int)@checked[fb] == 47 | (int)@checked[fb] == 58)
								{
									data = data.Insert(data.Length, @checked.Substring(fb, 1));
								}
								fb = fb + 1;
							} while (fb < @checked.Length);
						}
						if (data.Length > 30)
						{
							data = data.Remove(30, data.Length - 30);
						}
					}
					else
					{
						// Recognised codes without a branch above hand the block and the raw text
						// after it to LowerBlockVerify. Data is still empty at this point, and its
						// return value becomes the field's data.
						data = LowerBlockVerify(block, @checked, data);
					}
					// Each field is rebuilt with its code in parentheses, so "0112345678901"
					// becomes "(01)" followed by the padded digits and check value.
					fragment[m] = "(" + block + ")" + data;
					m = m + 1;
				} while (m < fragcount);
			}
			else
			{
				return m_defaultString;
			}
			string total = "";
			int checkloop = 0;
			if (0 < fragcount)
			{
				// Q1 is the index of the last field; only that field gets no marker after it.
				int q1 = fragcount - 1;
				do
				{
					if (checkloop == q1)
					{
						total = total + fragment[checkloop];
					}
					else
					{
						total = total + fragment[checkloop];
						total = total.Insert(total.Length, Convert.ToString('\u00CA'));
					}
					checkloop = checkloop + 1;
				} while (checkloop < fragcount);
			}
			// Every field has passed through a branch above by now. Any field that failed
			// recognition made the method return m_defaultString earlier.
			return total;
		}
	}
}
