/*
 * Writes the whole EFD ICMS/IPI text file from the record tree that hangs off Registro_0000.
 * GerarArquivo walks that tree block by block, writing each parent line just before its children,
 * and sends every line through _GravaLinha. _GravaLinha keeps three running tallies shared across
 * the walk: the file's line total, the current block's line count, and the per-type counts in the
 * 9900 list. Each block's closing 990 line and the whole final 9 block are built from those
 * tallies. They are only right if every line passes through _GravaLinha in the order written.
 */
using System;
using System.Collections;
using System.IO;
using CALTARIX.SPED.Std.ICMS_IPI;

namespace CALTARIX.SPED.Std
{
	/// <summary>
	/// EFD ICMS/IPI file: the callers fill Registro_0000 and its blocks, GerarArquivo writes blocks
	/// 0, B, C, D, E, G, H, K, 1 and 9 in that order, with each block's 990 line and the 9900
	/// totals counted from the lines actually written.
	/// </summary>
	public class EFD_ICMS_IPI
	{
		/// <summary>
		/// Counts the lines written since GerarArquivo started. It feeds the total on the 9999
		/// line.
		/// </summary>
		private int mvarTotalLinhas;
		/// <summary>
		/// Counts the lines written since the current block began. Each block resets it to 0 before
		/// writing its opening line.
		/// </summary>
		private int mvarQtdLinhasBloco;

		/// <summary>
		/// Created once in the constructor and exposed read-only, so callers fill the same instance
		/// that GerarArquivo later reads.
		/// </summary>
		private Registro_0000 mvarRegistro_0000;

		public Registro_0000 Registro_0000
		{
			get { return this.mvarRegistro_0000; }
		}

		public EFD_ICMS_IPI()
		{
			this.mvarTotalLinhas = 0;
			mvarRegistro_0000 = new Registro_0000();
		}

		/// <summary>
		/// Writes one line and counts it in the file total, in the current block and, unless
		/// bTotalizar is false, in the 9900 entry of its record type (the four characters after
		/// the first pipe).
		/// </summary>
		private void _GravaLinha(ref StreamWriter objStream, string sLinha, bool bTotalizar = true)
		{
			objStream.WriteLine(sLinha);
			this.mvarTotalLinhas++;
			this.mvarQtdLinhasBloco++;

			if (bTotalizar)
			{
				// The type code is taken by position, so every line must start with one separator
				// character followed by a four-character code. A line shorter than five characters
				// throws ArgumentOutOfRangeException.
				string sREG = sLinha.Substring(1, 4);
				// Find searches the entries one by one. The first line of a new type creates its
				// entry with count 1; for example, three C170 lines leave a single C170 entry
				// holding 3.
				Registro_9900 o9900 = this.mvarRegistro_0000.Registro_9001.Registros_9900.Find(x => x.REG_BLC == sREG);
				if (o9900 == null)
					this.mvarRegistro_0000.Registro_9001.Registros_9900.Add(new Registro_9900(sREG, 1));
				else
					o9900.QTD_REG_BLC++;
			}
		}

		private void _GravaLista(ref StreamWriter objStream, IEnumerable lista)
		{
			// Items are written in enumeration order using their own ToString, and each is counted
			// like any other line. A null item throws NullReferenceException.
			foreach (object oRegistro in lista)
				this._GravaLinha(ref objStream, oRegistro.ToString());
		}

		/// <summary>
		/// Writes sCaminhoArquivo + "EFD_ICMS_IPI.TXT" (the path needs its own trailing separator;
		/// an existing file is overwritten). The counters start again on every call.
		/// </summary>
		public bool GerarArquivo(string sCaminhoArquivo)
		{
			StreamWriter objStream = null;
			Registro_0001 o0001 = this.mvarRegistro_0000.Registro_0001;

			// Resetting the total and clearing the 9900 list lets the same object write the file
			// again without counting the lines of an earlier run.
			this.mvarTotalLinhas = 0;
			this.mvarRegistro_0000.Registro_9001.Registros_9900.Clear();

			// The writer is created before the try, so if creation throws there is nothing to
			// close. Once the writer exists, the finally closes it even when a record's ToString
			// throws, and that exception still reaches the caller. Whenever the method returns, it
			// returns true.
			objStream = File.CreateText(sCaminhoArquivo + "EFD_ICMS_IPI.TXT");
			try
			{
				// BLOCO 0
				this.mvarQtdLinhasBloco = 0;
				// Single records such as 0000, 0001, 0005 and 0100 are written without a check, so
				// each must be non-null or its ToString call throws.
				this._GravaLinha(ref objStream, this.mvarRegistro_0000.ToString());
				this._GravaLinha(ref objStream, o0001.ToString());
				this._GravaLinha(ref objStream, o0001.Registro_0005.ToString());
				this._GravaLista(ref objStream, o0001.Registros_0015);
				this._GravaLinha(ref objStream, o0001.Registro_0100.ToString());
				this._GravaLista(ref objStream, o0001.Registros_0150);
				this._GravaLista(ref objStream, o0001.Registros_0190);
				this._GravaLista(ref objStream, o0001.Registros_0200);
				this._GravaLista(ref objStream, o0001.Registros_0400);
				this._GravaLista(ref objStream, o0001.Registros_0450);
				this._GravaLista(ref objStream, o0001.Registros_0500);
				Registro_0990 o0990 = new Registro_0990();
				// The counter holds every block line written so far, and the +1 counts the 990
				// line itself. In block B, the B001 line alone gives 1, so B990 reports 2.
				o0990.QTD_LIN_0 = this.mvarQtdLinhasBloco + 1;
				this._GravaLinha(ref objStream, o0990.ToString());

				// BLOCO B
				this.mvarQtdLinhasBloco = 0;
				this._GravaLinha(ref objStream, this.mvarRegistro_0000.Registro_B001.ToString());
				Registro_B990 oB990 = new Registro_B990();
				oB990.QTD_LIN_B = this.mvarQtdLinhasBloco + 1;
				this._GravaLinha(ref objStream, oB990.ToString());

				// BLOCO C
				this.mvarQtdLinhasBloco = 0;
				this._GravaLinha(ref objStream, this.mvarRegistro_0000.Registro_C001.ToString());
				// Nesting is shown only by order: a child line belongs to the nearest parent
				// written above it. Moving a loop therefore changes which parent a line is read
				// under.
				foreach (Registro_C100 oC100 in this.mvarRegistro_0000.Registro_C001.Registros_C100)
				{
					this._GravaLinha(ref objStream, oC100.ToString());
					this._GravaLista(ref objStream, oC100.Registros_C110);
					this._GravaLista(ref objStream, oC100.Registros_C112);
					this._GravaLista(ref objStream, oC100.Registros_C113);
					foreach (Registro_C140 oC140 in oC100.Registros_C140)
					{
						this._GravaLinha(ref objStream, oC140.ToString());
						this._GravaLista(ref objStream, oC140.Registros_C141);
					}
					this._GravaLista(ref objStream, oC100.Registros_C170);
					this._GravaLista(ref objStream, oC100.Registros_C190);
				}
				foreach (Registro_C500 oC500 in this.mvarRegistro_0000.Registro_C001.Registros_C500)
				{
					this._GravaLinha(ref objStream, oC500.ToString());
					this._GravaLista(ref objStream, oC500.Registros_C590);
				}
				foreach (Registro_C800 oC800 in this.mvarRegistro_0000.Registro_C001.Registros_C800)
				{
					this._GravaLinha(ref objStream, oC800.ToString());
					this._GravaLista(ref objStream, oC800.Registros_C850);
				}
				Registro_C990 oC990 = new Registro_C990();
				oC990.QTD_LIN_C = this.mvarQtdLinhasBloco + 1;
				this._GravaLinha(ref objStream, oC990.ToString());

				// BLOCO D
				this.mvarQtdLinhasBloco = 0;
				this._GravaLinha(ref objStream, this.mvarRegistro_0000.Registro_D001.ToString());
				foreach (Registro_D100 oD100 in this.mvarRegistro_0000.Registro_D001.Registros_D100)
				{
					this._GravaLinha(ref objStream, oD100.ToString());
					this._GravaLista(ref objStream, oD100.Registros_D190);
				}
				foreach (Registro_D500 oD500 in this.mvarRegistro_0000.Registro_D001.Registros_D500)
				{
					this._GravaLinha(ref objStream, oD500.ToString());
					this._GravaLista(ref objStream, oD500.Registros_D590);
				}
				Registro_D990 oD990 = new Registro_D990();
				oD990.QTD_LIN_D = this.mvarQtdLinhasBloco + 1;
				this._GravaLinha(ref objStream, oD990.ToString());

				// BLOCO E
				this.mvarQtdLinhasBloco = 0;
				this._GravaLinha(ref objStream, this.mvarRegistro_0000.Registro_E001.ToString());
				foreach (Registro_E100 oE100 in this.mvarRegistro_0000.Registro_E001.Registros_E100)
				{
					this._GravaLinha(ref objStream, oE100.ToString());
					// E110 is written once for every E100 without a check, so each E100 needs one.
					// The same holds for E210 under E200 and for E520 under E500.
					this._GravaLinha(ref objStream, oE100.Registro_E110.ToString());
					foreach (Registro_E111 oE111 in oE100.Registro_E110.Registros_E111)
					{
						this._GravaLinha(ref objStream, oE111.ToString());
						this._GravaLista(ref objStream, oE111.Registros_E113);
					}
				}
				foreach (Registro_E200 oE200 in this.mvarRegistro_0000.Registro_E001.Registros_E200)
				{
					this._GravaLinha(ref objStream, oE200.ToString());
					this._GravaLinha(ref objStream, oE200.Registro_E210.ToString());
					foreach (Registro_E220 oE220 in oE200.Registro_E210.Registros_E220)
					{
						this._GravaLinha(ref objStream, oE220.ToString());
						this._GravaLista(ref objStream, oE220.Registros_E230);
						this._GravaLista(ref objStream, oE220.Registros_E240);
					}
				}
				foreach (Registro_E500 oE500 in this.mvarRegistro_0000.Registro_E001.Registros_E500)
				{
					this._GravaLinha(ref objStream, oE500.ToString());
					this._GravaLista(ref objStream, oE500.Registros_E510);
					this._GravaLinha(ref objStream, oE500.Registro_E520.ToString());
				}
				Registro_E990 oE990 = new Registro_E990();
				oE990.QTD_LIN_E = this.mvarQtdLinhasBloco + 1;
				this._GravaLinha(ref objStream, oE990.ToString());

				// BLOCO G
				this.mvarQtdLinhasBloco = 0;
				this._GravaLinha(ref objStream, this.mvarRegistro_0000.Registro_G001.ToString());
				Registro_G990 oG990 = new Registro_G990();
				oG990.QTD_LIN_G = this.mvarQtdLinhasBloco + 1;
				this._GravaLinha(ref objStream, oG990.ToString());

				// BLOCO H
				this.mvarQtdLinhasBloco = 0;
				this._GravaLinha(ref objStream, this.mvarRegistro_0000.Registro_H001.ToString());
				foreach (Registro_H005 oH005 in this.mvarRegistro_0000.Registro_H001.Registros_H005)
				{
					this._GravaLinha(ref objStream, oH005.ToString());
					this._GravaLista(ref objStream, oH005.Registros_H010);
				}
				Registro_H990 oH990 = new Registro_H990();
				oH990.QTD_LIN_H = this.mvarQtdLinhasBloco + 1;
				this._GravaLinha(ref objStream, oH990.ToString());

				// BLOCO K
				this.mvarQtdLinhasBloco = 0;
				this._GravaLinha(ref objStream, this.mvarRegistro_0000.Registro_K001.ToString());
				foreach (Registro_K100 oK100 in this.mvarRegistro_0000.Registro_K001.Registros_K100)
				{
					this._GravaLinha(ref objStream, oK100.ToString());
					this._GravaLista(ref objStream, oK100.Registros_K200);
					this._GravaLista(ref objStream, oK100.Registros_K210);
					this._GravaLista(ref objStream, oK100.Registros_K215);
					this._GravaLista(ref objStream, oK100.Registros_K220);
					foreach (Registro_K230 oK230 in oK100.Registros_K230)
					{
						this._GravaLinha(ref objStream, oK230.ToString());
						this._GravaLista(ref objStream, oK230.Registros_K235);
					}
					foreach (Registro_K250 oK250 in oK100.Registros_K250)
					{
						this._GravaLinha(ref objStream, oK250.ToString());
						this._GravaLista(ref objStream, oK250.Registros_K255);
					}
					foreach (Registro_K260 oK260 in oK100.Registros_K260)
					{
						this._GravaLinha(ref objStream, oK260.ToString());
						this._GravaLista(ref objStream, oK260.Registros_K265);
					}
					foreach (Registro_K270 oK270 in oK100.Registros_K270)
					{
						this._GravaLinha(ref objStream, oK270.ToString());
						this._GravaLista(ref objStream, oK270.Registros_K275);
					}
					this._GravaLista(ref objStream, oK100.Registros_K280);
					foreach (Registro_K290 oK290 in oK100.Registros_K290)
					{
						this._GravaLinha(ref objStream, oK290.ToString());
						this._GravaLista(ref objStream, oK290.Registros_K291);
						this._GravaLista(ref objStream, oK290.Registros_K292);
					}
					foreach (Registro_K300 oK300 in oK100.Registros_K300)
					{
						this._GravaLinha(ref objStream, oK300.ToString());
						this._GravaLista(ref objStream, oK300.Registros_K301);
					}
				}
				Registro_K990 oK990 = new Registro_K990();
				oK990.QTD_LIN_K = this.mvarQtdLinhasBloco + 1;
				this._GravaLinha(ref objStream, oK990.ToString());

				// BLOCO 1
				this.mvarQtdLinhasBloco = 0;
				this._GravaLinha(ref objStream, this.mvarRegistro_0000.Registro_1001.ToString());
				// 1010 is written without a check after 1001, so it must exist even when its 1601
				// list is empty.
				this._GravaLinha(ref objStream, this.mvarRegistro_0000.Registro_1001.Registro_1010.ToString());
				this._GravaLista(ref objStream, this.mvarRegistro_0000.Registro_1001.Registro_1010.Registros_1601);
				Registro_1990 o1990 = new Registro_1990();
				o1990.QTD_LIN_1 = this.mvarQtdLinhasBloco + 1;
				this._GravaLinha(ref objStream, o1990.ToString());

				// BLOCO 9: the 9900 list already holds every type written above and 9001; it gets
				// its own entry (one line per entry) and those of 9990 and 9999 before it is written.
				this.mvarQtdLinhasBloco = 0;
				this._GravaLinha(ref objStream, this.mvarRegistro_0000.Registro_9001.ToString());
				var lista9900 = this.mvarRegistro_0000.Registro_9001.Registros_9900;
				// Count holds every type already written, 9001 included, and the +3 covers the
				// three entries added here. With 20 types so far, the 9900 entry reports 23, which
				// matches the 23 lines the loop below writes.
				lista9900.Add(new Registro_9900("9900", lista9900.Count + 3));
				lista9900.Add(new Registro_9900("9990", 1));
				lista9900.Add(new Registro_9900("9999", 1));
				// These lines pass false because every type they describe is already counted,
				// including 9900 itself. Counting them again would inflate the totals.
				foreach (Registro_9900 o9900 in lista9900)
					this._GravaLinha(ref objStream, o9900.ToString(), false);

				Registro_9990 o9990 = new Registro_9990();
				// The block count covers 9990 itself and the 9999 line after it.
				o9990.QTD_LIN_9 = this.mvarQtdLinhasBloco + 2;
				this._GravaLinha(ref objStream, o9990.ToString(), false);

				// The total is read before this line is written, so the +1 includes the 9999 line.
				// With 200 lines already written, it reports 201.
				this._GravaLinha(ref objStream, "|9999|" + (this.mvarTotalLinhas + 1).ToString() + "|", false);
			}
			finally
			{
				objStream.Close();
			}

			return true;
		}
	}
}
