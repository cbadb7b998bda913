/*
 * Builds a two-dimensional barcode from a message in two stages that share state through instance
 * fields. Initialize, called by both constructors, settles the version index, correction level and
 * mask, fills the codewords string (padded data followed by correction codewords from db) and
 * allocates the matrix arrays. Encode then runs the matrix steps, applies the chosen mask and
 * returns the output string. Verify either filters a candidate input down to accepted characters
 * or throws on any character outside the accepted ranges.
 */
using System;
namespace PelriNex.BarcodeFonts2D
{
	public partial class MicroQR
		: IDisposable
	{
		private static short[] shortTable1;
		private static short[] shortTable2;
		private static int[] intTable1;
		private static int[] intTable2;
		private static int[] intTable3;
		private static int[] intTable4;
		private static int[] intTable5;
		private static int[] intTable6;
		private static int[] intTable7;
		private static int[] intTable8;
		private static int[] intTable9;
		private static int[] intTable10;
		private static int[] intTable11;
		private static int[] intTable12;
		private static int[] intTable13;
		private static int[] intTable14;
		private static int[] intTable15;
		private static int[] intTable16;
		private static int[] intTable17;
		private static int[] intTable18;
		private static int[] intTable19;
		private static int[] intTable20;
		private static int[] intTable21;
		private static int[] intTable22;
		private static int[] intTable23;
		private static int[] intTable24;
		private static int[] intTable25;
		private static int[] intTable26;
		private static int[] intTable27;
		private static int[] intTable28;
		private static int[] intTable29;
		private static int[] intTable30;
		private static int[] intTable31;
		private static int[] intTable32;
		private static int[] intTable33;
		private static int[] intTable34;
		private static int[] intTable35;
		private static int[] intTable36;
		private static string[] stringTable1;
		private static string[] stringTable2;
		private static int[] intTable37;
		private static int[][] nestedTable;
		/// <summary>
		/// Set to 1 by Initialize when automatic selection finds no candidate that fits; in that
		/// case no matrix is allocated.
		/// </summary>
		private int lengthExceeded;
		private int columnCount;
		private int rowCount;
		/// <summary>
		/// Flag set to 1 once matrix and maskedMatrix exist, so ReleaseMatrices only clears arrays
		/// that were allocated.
		/// </summary>
		private int matrixAllocated;
		private int[] matrix;
		private int[] maskedMatrix;
		private string codewords;
		private string message;
		private a[][] versionTable;
		/// <summary>
		/// -1 means automatic selection, which settles on one of 40–43; an explicit version gives
		/// 0–43.
		/// </summary>
		private int versionIndex;
		private int ecLevel;
		private int numericOnly;
		/// <summary>
		/// 8 asks Encode to choose the mask through cv(); 9 makes Encode skip masking entirely.
		/// </summary>
		private int maskPattern;
		private int workValue1;
		private int workValue2;
		private int[] workArray;
		private int m1Compatible;
		private int m2Compatible;
		private static int staticValue1;
		private static int staticValue2;
		private static int staticValue3;
		private static int staticValue4;
		private string dataM1;
		private string dataM2;
		private string dataM3;
		private string dataM4;
		private int m1ExtraBits;
		private int m3ExtraBits;
		private int workValue3;
		private string output;
		public MicroQR(string csInputMessage, int version, sbyte ecl, int mask)
		{
			this.InitializeDefaults();
			this.Initialize(csInputMessage, version, ecl, mask);
		}
		public MicroQR()
		{
			this.InitializeDefaults();
			// Version 0 requests automatic selection, 77 maps to ecLevel 1 and mask 8 requests
			// automatic masking.
			this.Initialize("12345678", 0, 77, 8);
		}
		private void ReleaseMatrices()
		{
			if (this.matrixAllocated == 1)
			{
				this.matrix = null;
				this.maskedMatrix = null;
			}
		}
		public string Encode()
		{
			this.cd();
			// With mask 9 the masking, cs() and cr() steps are all skipped and the unmasked matrix
			// is kept.
			int mask = this.maskPattern;
			if (mask != 9)
			{
				if (mask == 8)
				{
					this.maskPattern = this.cv();
				}
				this.ct(this.maskPattern);
				// After this assignment both fields refer to the same masked array.
				this.matrix = this.maskedMatrix;
				if (this.versionIndex < 40)
				{
					this.cs();
				}
				this.cr();
			}
			// Clearing output first keeps a repeated Encode call from carrying over text from an
			// earlier call.
			this.output = "";
			this.ce();
			return this.output;
		}
		public string Verify(string input, int strict)
		{
			int length = input.Length;
			// The non-strict path returns a filtered copy and the strict path throws; both return
			// the stored message when no filtered copy is built (strict, or empty input).
			if (strict != 1)
			{
				if (length > 0)
				{
					string result = "";
					if (this.dl(input) == 1)
					{
						int index = 0;
						int nextIndex = 1;
						while (index < input.Length)
						{
							int code = input[index] & 255;
							// Only a character whose low byte is 128–159 or 224–255 and that has a
							// following character is kept, together with that next character. Any
							// other character is dropped, and so is a matching character in the
							// last position.
							if ((code >= 128 && code <= 159) || (code >= 224 && code <= 255))
							{
								if (nextIndex < input.Length)
								{
									result = result.Insert(result.Length, input.Substring(index, 1));
									index++;
									nextIndex++;
									result = result.Insert(result.Length, input.Substring(index, 1));
								}
							}
							index++;
							nextIndex++;
						}
					}
					else
					{
						for (int index = 0; index < input.Length; index++)
						{
							int code = input[index] & 255;
							if (input[index] <= '\u00ff' || (code >= 160 && code <= 223))
							{
								result = result.Insert(result.Length, input.Substring(index, 1));
							}
						}
					}
					// Filtered results longer than 35 characters are cut back to their first 35.
					if (result.Length > 35)
					{
						result = result.Remove(35, result.Length - 35);
					}
					return result;
				}
			}
			else
			{
				if (this.dl(input) == 1)
				{
					int index = 0;
					while (index < input.Length)
					{
						int code = input[index] & 255;
						if ((code < 128 || code > 159) && (code < 224 || code > 255))
						{
							// Error 4 covers both a lead character outside the ranges and a lead
							// character with nothing after it; the loop then steps two characters
							// at a time.
							throw new BarcodeException(4);
						}
						if (index + 1 >= input.Length)
						{
							throw new BarcodeException(4);
						}
						index += 2;
					}
				}
				else
				{
					for (int index = 0; index < input.Length; index++)
					{
						int code = input[index] & 255;
						if (input[index] > '\u00ff' && (code < 160 || code > 223))
						{
							throw new BarcodeException(4);
						}
					}
				}
				return this.message;
			}
			return this.message;
		}
		public int LengthExceeded()
		{
			if (this.lengthExceeded == 1)
			{
				return 1;
			}
			return 0;
		}
		private void Initialize(string csInputMessage, int version, sbyte ecl, int mask)
		{
			this.codewords = "";
			// A version of 1–44 maps to an index of 0–43, 0 requests automatic selection, and any
			// other value falls back to index 0.
			int requestedIndex = version - 1;
			if (requestedIndex >= 0 && requestedIndex <= 43)
			{
				this.versionIndex = requestedIndex;
			}
			else if (version == 0)
			{
				this.versionIndex = -1;
			}
			else
			{
				this.versionIndex = 0;
			}
			// Maps 76, 77, 81 and 72 to levels 0–3; any other value also gives level 0.
			if (ecl == 76)
			{
				this.ecLevel = 0;
			}
			else if (ecl == 77)
			{
				this.ecLevel = 1;
			}
			else if (ecl == 81)
			{
				this.ecLevel = 2;
			}
			else if (ecl == 72)
			{
				this.ecLevel = 3;
			}
			else
			{
				this.ecLevel = 0;
			}
			this.maskPattern = mask;
			string data = "";
			// The selection below reads dataM1–dataM4, numericOnly and the compatibility flags, so
			// dc must run first.
			this.dc(csInputMessage);
			if (this.versionIndex == -1)
			{
				int dataLength = 0;
				// Candidates are tried in rising order and the break keeps the first one accepted.
				// Capacity is ih minus ii for that candidate and level. Candidate 40 also needs
				// m1Compatible and numericOnly. When its data exactly fills capacity, it further
				// needs m1ExtraBits of 0 and level 0. Candidate 41 needs m2Compatible and level 0
				// or 1. Candidate 42 needs level 0 or 1, and m3ExtraBits of 0 on an exact fill.
				// Candidate 43 is accepted whenever the data fits.
				for (int candidate = 40; candidate < 44; candidate++)
				{
					if (this.versionIndex != -1)
					{
						break;
					}
					if (candidate == 40)
					{
						dataLength = this.dataM1.Length;
					}
					else if (candidate == 41)
					{
						dataLength = this.dataM2.Length;
					}
					else if (candidate == 42)
					{
						dataLength = this.dataM3.Length;
					}
					else if (candidate == 43)
					{
						dataLength = this.dataM4.Length;
					}
					int level = this.ecLevel;
					int capacity = this.versionTable[candidate][level].ih - this.versionTable[candidate][level].ii;
					if (dataLength <= capacity)
					{
						if (candidate == 40)
						{
							if (this.m1Compatible == 1 && this.numericOnly == 1)
							{
								if (dataLength == capacity)
								{
									if (this.m1ExtraBits == 0)
									{
										if (level == 0)
										{
											this.versionIndex = 40;
										}
									}
								}
								else
								{
									this.versionIndex = 40;
								}
							}
						}
						else if (candidate == 41)
						{
							if (this.m2Compatible == 1 && (level == 0 || level == 1))
							{
								this.versionIndex = 41;
							}
						}
						else if (candidate == 42)
						{
							if (level == 0 || level == 1)
							{
								if (dataLength == capacity)
								{
									if (this.m3ExtraBits == 0)
									{
										this.versionIndex = 42;
									}
								}
								else
								{
									this.versionIndex = 42;
								}
							}
						}
						else
						{
							this.versionIndex = candidate;
						}
					}
				}
				if (this.versionIndex == -1)
				{
					this.lengthExceeded = 1;
					return;
				}
			}
			// For explicitly chosen indices below 40, data stays empty and no padding is added
			// below.
			if (this.versionIndex == 40)
			{
				data = this.dataM1;
			}
			else if (this.versionIndex == 41)
			{
				data = this.dataM2;
			}
			else if (this.versionIndex == 42)
			{
				data = this.dataM3;
			}
			else if (this.versionIndex == 43)
			{
				data = this.dataM4;
			}
			int ecIndex = this.ecLevel;
			this.rowCount = this.versionTable[this.versionIndex][ecIndex].ie;
			this.columnCount = this.versionTable[this.versionIndex][ecIndex].ig;
			int size = this.rowCount * this.columnCount;
			this.matrix = new int[size];
			this.maskedMatrix = new int[this.columnCount * this.rowCount];
			this.matrixAllocated = 1;
			// cg runs only after both arrays are sized rowCount times columnCount.
			this.cg();
			string ecCodewords = "";
			// Padding fills the gap between capacity and data length; a zero or negative count
			// adds nothing.
			int padCount = this.versionTable[this.versionIndex][this.ecLevel].ih - this.versionTable[this.versionIndex][this.ecLevel].ii - data.Length;
			int padValue = 236;
			if (this.versionIndex != 41 && this.versionIndex != 43)
			{
				if (this.versionIndex == 40 || this.versionIndex == 42)
				{
					// For 40 and 42, all but the last pad slot alternate 236 and 17. The last slot
					// gets 224 if the next value in turn is 236, or 16 if it is 17. For example,
					// padCount 3 gives 236, 17, 224.
					for (int p = 0; p < padCount - 1; p++)
					{
						data = data.Insert(data.Length, System.Convert.ToString((char)padValue));
						if (padValue == 236)
						{
							padValue = 17;
						}
						else if (padValue == 17)
						{
							padValue = 236;
						}
					}
					if (padCount > 0)
					{
						int lastValue = 0;
						if (this.versionIndex == 40)
						{
							if (padValue == 236)
							{
								lastValue = 224;
							}
							else if (padValue == 17)
							{
								lastValue = 16;
							}
						}
						else if (this.versionIndex == 42)
						{
							if (padValue == 236)
							{
								lastValue = 224;
							}
							else if (padValue == 17)
							{
								lastValue = 16;
							}
						}
						data = data.Insert(data.Length, System.Convert.ToString((char)lastValue));
					}
				}
			}
			else
			{
				for (int p = 0; p < padCount; p++)
				{
					data = data.Insert(data.Length, System.Convert.ToString((char)padValue));
					if (padValue == 236)
					{
						padValue = 17;
					}
					else if (padValue == 17)
					{
						padValue = 236;
					}
				}
			}
			// Data is split into blocks. Group 0 is always used, and group 1 only when ij is 84.
			// Each group has ik[group] blocks of im[group] data codewords. Each block gets il
			// minus im correction codewords from db, appended in block order. The outer loop
			// repeats the pass until every data codeword is consumed; empty data skips it.
			int position = 0;
			while (position < data.Length)
			{
				for (int group = 0; group < 2; group++)
				{
					if (group == 0 || (group == 1 && this.versionTable[this.versionIndex][this.ecLevel].ij == 84))
					{
						for (int block = 0; block < this.versionTable[this.versionIndex][this.ecLevel].ik[group]; block++)
						{
							int blockLength = this.versionTable[this.versionIndex][this.ecLevel].im[group];
							string blockData = data.Substring(position, blockLength);
							int ecLength = this.versionTable[this.versionIndex][this.ecLevel].il[group] - this.versionTable[this.versionIndex][this.ecLevel].im[group];
							string blockEc = this.db(blockData, ecLength);
							for (int c = 0; c < blockEc.Length; c++)
							{
								ecCodewords = ecCodewords.Insert(ecCodewords.Length, blockEc.Substring(c, 1));
							}
							position = blockData.Length + position;
						}
					}
				}
			}
			// The final codeword string is all data codewords first, followed by all correction
			// codewords.
			for (int c = 0; c < data.Length; c++)
			{
				this.codewords = this.codewords.Insert(this.codewords.Length, data.Substring(c, 1));
			}
			for (int c = 0; c < ecCodewords.Length; c++)
			{
				this.codewords = this.codewords.Insert(this.codewords.Length, ecCodewords.Substring(c, 1));
			}
		}
	}
}
