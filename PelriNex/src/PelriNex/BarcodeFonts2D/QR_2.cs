/*
 * Turns a message string into an encoded symbol string in two stages that share instance state.
 * The constructors fill versionTable, then Setup chooses a version index (gf) and error-correction
 * index (gg), encodes the input with hj, pads it to the data capacity, and appends each block's hi
 * error-correction output after the data in fv. Encode then works on the module arrays sized in
 * Setup: it masks them through gz and the steps gy and gx, and collects output from ha into gi.
 * When Setup finds no version large enough, it sets fp, and Encode and LengthExceeded report that
 * instead. Verify filters or checks a candidate input on its own and does not call Setup.
 */
using System;

namespace PelriNex.BarcodeFonts2D
{
	public partial class QR : IDisposable
	{
		private static short[] ef;

		private static short[] eg;

		private static int[] eh;

		private static int[] ei;

		private static int[] ej;

		private static int[] ek;

		private static int[] el;

		private static int[] em;

		private static int[] en;

		private static int[] eo;

		private static int[] ep;

		private static int[] eq;

		private static int[] er;

		private static int[] es;

		private static int[] et;

		private static int[] eu;

		private static int[] ev;

		private static int[] ew;

		private static int[] ex;

		private static int[] ey;

		private static int[] ez;

		private static int[] fa;

		private static int[] fb;

		private static int[] fc;

		private static int[] fd;

		private static int[] fe;

		private static int[] ff;

		private static int[] fg;

		private static int[] fh;

		private static int[] fi;

		private static int[] fj;

		private static int[] fk;

		private static int[] fl;

		private static string[] fm;

		private static int[] fn;

		private static int[][] fo;

		/// <summary>
		/// Set to 1 by Setup when no version's data capacity fits the encoded text; Encode then
		/// returns an empty string.
		/// </summary>
		private int fp;

		/// <summary>
		/// Module rows and columns taken from the chosen version entry; ft and fu hold fq * fr
		/// cells.
		/// </summary>
		private int fq;

		private int fr;

		private int fs;

		private int[] ft;

		private int[] fu;

		private string fv;

		private string message;

		private int fx;

		private int fy;

		private int[] fz;

		private static int ga;

		private static int gb;

		private static int gc;

		private static int gd;

		private VersionInfo[][] versionTable;

		/// <summary>
		/// Zero-based version index, or -1 while Setup is still searching for one automatically.
		/// </summary>
		private int gf;

		/// <summary>
		/// Error-correction level index 0 to 3, mapped from the letters 'L', 'M', 'Q' and 'H'.
		/// </summary>
		private int gg;

		/// <summary>
		/// Mask mode: 9 skips masking in Encode, and 8 lets hh choose the mask.
		/// </summary>
		private int gh;

		private string gi;

		public QR(string csInputMessage, string ecl, int mask)
		{
			this.InitializeVersionTable();
			// Mode 0 makes Setup pick the smallest version that fits.
			this.Setup(csInputMessage, 0, (sbyte)ecl[0], mask);
		}

		public QR()
		{
			this.InitializeVersionTable();
			// The defaults use level 'M' (77) and mask mode 8, so hh chooses the mask.
			this.Setup("12345678", 0, (sbyte)77, 8);
		}

		public string Encode()
		{
			if (this.fp == 1)
			{
				string result = "";
				this.gi = result;
				return result;
			}
			// After this line only the mask is chosen and applied, and only when the mask mode is
			// not 9.
			this.gp();
			int maskMode = this.gh;
			if (maskMode != 9)
			{
				if (maskMode == 8)
				{
					this.gh = this.hh();
				}
				this.gz(this.gh);
				// This is a reference copy, so from here ft and fu name the same array.
				this.ft = this.fu;
				this.gy();
				this.gx();
			}
			this.gi = "";
			this.ha();
			return this.gi;
		}

		public string Verify(string input, int strict)
		{
			// In strict mode each two-byte lead must have a following character, so an odd
			// trailing lead throws; the method then returns the stored message, not the input.
			int length = input.Length;
			if (strict == 1)
			{
				if (this.hq(input) == 1)
				{
					for (int index = 0; index < input.Length; index += 2)
					{
						int code = input[index] & 255;
						bool leadByte = (code >= 128 && code <= 159) || code >= 224;
						if (!leadByte)
						{
							throw new BarcodeException(ErrorName.DATA_UNABLE);
						}
						if (index + 1 >= input.Length)
						{
							throw new BarcodeException(ErrorName.DATA_UNABLE);
						}
					}
				}
				else
				{
					for (int index = 0; index < input.Length; index++)
					{
						int code = input[index] & 255;
						if (input[index] > '\u00ff' && (code < 160 || code > 223))
						{
							throw new BarcodeException(ErrorName.DATA_UNABLE);
						}
					}
				}
				return this.message;
			}
			if (length <= 0)
			{
				return this.message;
			}
			string text = "";
			// In non-strict mode characters that fail the test are dropped instead of rejected.
			// For example, with hq reporting 1, a lead code 0x81 followed by any character keeps
			// both characters, while a lone 'A' is skipped.
			if (this.hq(input) == 1)
			{
				int index = 0;
				int next = 1;
				while (index < input.Length)
				{
					int code = input[index] & 255;
					if ((code >= 128 && code <= 159) || code >= 224)
					{
						if (next < input.Length)
						{
							text = text.Insert(text.Length, input.Substring(index, 1));
							index++;
							next++;
							text = text.Insert(text.Length, input.Substring(index, 1));
						}
					}
					index++;
					next++;
				}
			}
			else
			{
				for (int index = 0; index < input.Length; index++)
				{
					int code = input[index] & 255;
					if (input[index] <= '\u00ff' || (code >= 160 && code <= 223))
					{
						text = text.Insert(text.Length, input.Substring(index, 1));
					}
				}
			}
			// Output is capped at 7089 characters by cutting off the tail.
			if (text.Length > 7089)
			{
				text = text.Remove(7089, text.Length - 7089);
			}
			return text;
		}

		public int LengthExceeded()
		{
			return (this.fp == 1) ? 1 : 0;
		}

		private void Setup(string input, int mode, sbyte ecl, int mask)
		{
			this.fv = "";
			// Mode 1 to 40 selects version index 0 to 39, mode 0 selects automatic search, and any
			// other mode falls back to index 0.
			int version = mode - 1;
			if (version >= 0 && version <= 39)
			{
				this.gf = version;
			}
			else if (mode == 0)
			{
				this.gf = -1;
			}
			else
			{
				this.gf = 0;
			}
			if (ecl == 76)
			{
				this.gg = 0;
			}
			else if (ecl == 77)
			{
				this.gg = 1;
			}
			else if (ecl == 81)
			{
				this.gg = 2;
			}
			else if (ecl == 72)
			{
				this.gg = 3;
			}
			else
			{
				this.gg = 0;
			}
			this.gh = mask;
			int requested = this.gf;
			string text = this.hj(input);
			int chosen = this.gf;
			if (chosen == -1)
			{
				int dataLength = text.Length;
				// The loop stops at the first version whose data capacity (totalCodewords - eccCodewords) holds the
				// encoded text, so the smallest such version wins.
				for (int candidate = 0; candidate < 40 && this.gf == -1; candidate++)
				{
					VersionInfo info = this.versionTable[candidate][this.gg];
					if (dataLength <= info.totalCodewords - info.eccCodewords)
					{
						this.gf = candidate;
					}
				}
				chosen = this.gf;
				if (chosen == -1)
				{
					this.fp = 1;
					return;
				}
			}
			// Automatic selection re-encodes with gf set to 9 or 26 because hj's result depends on
			// gf, and then searches again. A version found at index 20 moves to the second pass,
			// and if that pass reaches index 30, the third pass also runs.
			if (requested == -1)
			{
				if (chosen > 8 && chosen < 26)
				{
					this.gf = 9;
					text = this.hj(input);
					this.gf = -1;
					int dataLength = text.Length;
					for (int candidate = 0; candidate < 40 && this.gf == -1; candidate++)
					{
						VersionInfo info = this.versionTable[candidate][this.gg];
						if (dataLength <= info.totalCodewords - info.eccCodewords)
						{
							this.gf = candidate;
						}
					}
					chosen = this.gf;
					if (chosen == -1)
					{
						this.fp = 1;
						return;
					}
				}
				if (chosen > 25 && chosen < 40)
				{
					this.gf = 26;
					text = this.hj(input);
					this.gf = -1;
					int dataLength = text.Length;
					for (int candidate = 0; candidate < 40 && this.gf == -1; candidate++)
					{
						VersionInfo info = this.versionTable[candidate][this.gg];
						if (dataLength <= info.totalCodewords - info.eccCodewords)
						{
							this.gf = candidate;
						}
					}
					chosen = this.gf;
					if (chosen == -1)
					{
						this.fp = 1;
						return;
					}
				}
			}
			this.fr = this.versionTable[chosen][this.gg].moduleWidth;
			this.fq = this.versionTable[chosen][this.gg].moduleHeight;
			this.ft = new int[this.fq * this.fr];
			this.fu = new int[this.fq * this.fr];
			this.fs = 1;
			this.go();
			string errorCorrection = "";
			VersionInfo capacity = this.versionTable[this.gf][this.gg];
			// The padding alternates 236 and 17 until the data capacity is reached; for example,
			// padCount 3 appends 236, 17, 236.
			int padCount = capacity.totalCodewords - capacity.eccCodewords - text.Length;
			int pad = 236;
			for (int i = 0; i < padCount; i++)
			{
				text = text.Insert(text.Length, Convert.ToString((char)pad));
				if (pad == 236)
				{
					pad = 17;
				}
				else if (pad == 17)
				{
					pad = 236;
				}
			}
			this.hk(text);
			int position = 0;
			// Data is cut into blocks of blockDataCodewords characters per group, in group order,
			// and hi returns ecCount codewords for each block. These are concatenated so that fv
			// ends up as all the data followed by all the error correction.
			while (position < text.Length)
			{
				for (int group = 0; group < 2; group++)
				{
					// Group 1 blocks exist only when the table entry's groupFlag is 84 ('T').
					if (group == 0 || (group == 1 && this.versionTable[this.gf][this.gg].groupFlag == 84))
					{
						for (int block = 0; block < this.versionTable[this.gf][this.gg].blockCount[group]; block++)
						{
							int dataCount = this.versionTable[this.gf][this.gg].blockDataCodewords[group];
							string data = text.Substring(position, dataCount);
							VersionInfo info = this.versionTable[this.gf][this.gg];
							int ecCount = info.blockCodewords[group] - info.blockDataCodewords[group];
							string ec = this.hi(data, ecCount);
							for (int i = 0; i < ec.Length; i++)
							{
								errorCorrection = errorCorrection.Insert(errorCorrection.Length, ec.Substring(i, 1));
							}
							position = data.Length + position;
						}
					}
				}
			}
			for (int i = 0; i < text.Length; i++)
			{
				this.fv = this.fv.Insert(this.fv.Length, text.Substring(i, 1));
			}
			for (int i = 0; i < errorCorrection.Length; i++)
			{
				this.fv = this.fv.Insert(this.fv.Length, errorCorrection.Substring(i, 1));
			}
		}
	}
}
