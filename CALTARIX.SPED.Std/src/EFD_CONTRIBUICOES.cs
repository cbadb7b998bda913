/*
 * Builds a line-per-record text file from a tree of record objects rooted at Registro_0000, which
 * callers fill through the Registro_0000 property before calling GerarArquivo. GerarArquivo first
 * appends to Registro_9001.Registros_9900 one tally per record type with its expected count. It
 * then writes blocks 0, A, C, D, F, M, 1 and 9 in that order, each opened by its 001 record and
 * closed by its 990 record. Every write passes through _GravaLinha, which keeps the running total
 * used by the final 9999 line, while each block's 990 object accumulates that block's own line
 * count. These counters and the tally list are only ever added to, so one instance supports one
 * call to GerarArquivo.
 */
using System;
using System.IO;
using System.Linq;
using CALTARIX.SPED.Std.CONTRIBUICOES;

namespace CALTARIX.SPED.Std
{
	/// <summary>
	/// Holds the record tree plus the per-block closing records, and turns them into the output
	/// file in one pass.
	/// </summary>
	public class EFD_CONTRIBUICOES
	{
		/// <summary>
		/// Running count of every line written through _GravaLinha, plus the one extra step taken
		/// just before the 9999 line; starts at zero in the constructor.
		/// </summary>
		private int mvarTotalLinhas;

		/// <summary>
		/// Root of the record tree; its children (0001, A001, C001, D001, F001, M001, 1001, 9001)
		/// supply every line written except the 990 closers and the 9999 line.
		/// </summary>
		private Registro_0000 mvarRegistro_0000;
		/// <summary>
		/// Each of these closing records is owned here rather than by the tree, and its QTD_LIN_
		/// counter is raised once per line of its block, its own line included.
		/// </summary>
		private Registro_0990 mvarRegistro_0990;
		private Registro_A990 mvarRegistro_A990;
		private Registro_C990 mvarRegistro_C990;
		private Registro_D990 mvarRegistro_D990;
		private Registro_F990 mvarRegistro_F990;
		private Registro_M990 mvarRegistro_M990;
		private Registro_1990 mvarRegistro_1990;
		private Registro_9990 mvarRegistro_9990;

		/// <summary>
		/// Read-only access to the root, so callers fill its child collections in place; there is
		/// no setter, so the instance keeps the root created in the constructor.
		/// </summary>
		public Registro_0000 Registro_0000
		{
			get { return this.mvarRegistro_0000; }
		}

		/// <summary>
		/// Creates empty records and zeroed counters; every counter later only grows, so a fresh
		/// instance is needed for each file.
		/// </summary>
		public EFD_CONTRIBUICOES()
		{
			this.mvarTotalLinhas = 0;
			mvarRegistro_0000 = new Registro_0000();
			mvarRegistro_0990 = new Registro_0990();
			mvarRegistro_A990 = new Registro_A990();
			mvarRegistro_C990 = new Registro_C990();
			mvarRegistro_D990 = new Registro_D990();
			mvarRegistro_F990 = new Registro_F990();
			mvarRegistro_M990 = new Registro_M990();
			mvarRegistro_1990 = new Registro_1990();
			mvarRegistro_9990 = new Registro_9990();
		}

		/// <summary>
		/// Single write path for the file: writing and counting happen together, so any line
		/// written without this method would make the 9999 total disagree with the file.
		/// </summary>
		private void _GravaLinha(ref StreamWriter objStream, string sLinha)
		{
			objStream.WriteLine(sLinha);
			this.mvarTotalLinhas++;

		}

		/// <summary>
		/// Writes the file into sCaminhoArquivo and returns true once the stream is closed; I/O
		/// errors surface as exceptions, not as false. bCompatibilidade_200 only changes how the
		/// 0110 line is formatted. Phase one appends the 9900 tallies, phase two writes the lines;
		/// the tallies must exist before block 9 is written because the 9900 lines are read from
		/// that list.
		/// </summary>
		public bool GerarArquivo(string sCaminhoArquivo, bool bCompatibilidade_200)
        {
			StreamWriter objStream = null;
			int iQtdRegistrosBlocoAtual = 0;

			#region BLOCO 0 - REGISTROS
			// Artigo 72 - Item VIII
			
			this.mvarRegistro_0000.Registro_9001.Registros_9900.Add(new Registro_9900("0000", 1));
			// Records that occur exactly once get a fixed count of 1; list-backed records get
			// their collection size, which may be zero, and zero-count tallies are dropped when
			// block 9 is written.
			this.mvarRegistro_0000.Registro_9001.Registros_9900.Add(new Registro_9900("0001", 1));
			this.mvarRegistro_0000.Registro_9001.Registros_9900.Add(new Registro_9900("0100", this.mvarRegistro_0000.Registro_0001.Registros_0100.Count));
			this.mvarRegistro_0000.Registro_9001.Registros_9900.Add(new Registro_9900("0110", 1));
			this.mvarRegistro_0000.Registro_9001.Registros_9900.Add(new Registro_9900("0140", this.mvarRegistro_0000.Registro_0001.Registros_0140.Count));
			this.mvarRegistro_0000.Registro_9001.Registros_9900.Add(new Registro_9900("0145", this.mvarRegistro_0000.Registro_0001.Registros_0145.Count));
			this.mvarRegistro_0000.Registro_9001.Registros_9900.Add(new Registro_9900("0150", this.mvarRegistro_0000.Registro_0001.Registros_0150.Count));
			this.mvarRegistro_0000.Registro_9001.Registros_9900.Add(new Registro_9900("0190", this.mvarRegistro_0000.Registro_0001.Registros_0190.Count));
			this.mvarRegistro_0000.Registro_9001.Registros_9900.Add(new Registro_9900("0200", this.mvarRegistro_0000.Registro_0001.Registros_0200.Count));
			this.mvarRegistro_0000.Registro_9001.Registros_9900.Add(new Registro_9900("0400", this.mvarRegistro_0000.Registro_0001.Registros_0400.Count));

			this.mvarRegistro_0000.Registro_9001.Registros_9900.Add(new Registro_9900("0450", this.mvarRegistro_0000.Registro_0001.Registros_0450.Count));
			this.mvarRegistro_0000.Registro_9001.Registros_9900.Add(new Registro_9900("0500", this.mvarRegistro_0000.Registro_0001.Registros_0500.Count));

			this.mvarRegistro_0000.Registro_9001.Registros_9900.Add(new Registro_9900("0990", 1));
			#endregion

			#region BLOCO A - REGISTROS
			// Artigo 72 - Item VIII
			
			this.mvarRegistro_0000.Registro_9001.Registros_9900.Add(new Registro_9900("A001", 1));
			this.mvarRegistro_0000.Registro_9001.Registros_9900.Add(new Registro_9900("A990", 1));
			#endregion

			#region BLOCO C - REGISTROS
			// Artigo 72 - Item VIII
			
			this.mvarRegistro_0000.Registro_9001.Registros_9900.Add(new Registro_9900("C001", 1));
			this.mvarRegistro_0000.Registro_9001.Registros_9900.Add(new Registro_9900("C990", 1));
			
			// Tallies for block C start at zero and are filled below; the top-level ones take
			// their list size, and the child ones are summed over every C100.
			Registro_9900 o9900RegistroC010 = new Registro_9900("C010", 0);
			Registro_9900 o9900RegistroC100 = new Registro_9900("C100", 0);
			Registro_9900 o9900RegistroC110 = new Registro_9900("C110", 0);
			Registro_9900 o9900RegistroC170 = new Registro_9900("C170", 0);
			Registro_9900 o9900RegistroC190 = new Registro_9900("C190", 0);
			Registro_9900 o9900RegistroC191 = new Registro_9900("C191", 0);
			Registro_9900 o9900RegistroC195 = new Registro_9900("C195", 0);
			Registro_9900 o9900RegistroC198 = new Registro_9900("C198", 0);
			Registro_9900 o9900RegistroC199 = new Registro_9900("C199", 0);
			Registro_9900 o9900RegistroC500 = new Registro_9900("C500", 0);

			// With, say, 4 C100 entries, the C100 tally is 4 no matter how many C010 entries
			// exist.
			o9900RegistroC010.QTD_REG_BLC += this.mvarRegistro_0000.Registro_C001.Registros_C010.Count;
			o9900RegistroC100.QTD_REG_BLC += this.mvarRegistro_0000.Registro_C001.Registros_C100.Count;
			o9900RegistroC500.QTD_REG_BLC += this.mvarRegistro_0000.Registro_C001.Registros_C500.Count;

			// When the list is empty, Count - 1 is -1 and the loop body never runs.
			for (int iIndice = 0; iIndice <= (this.mvarRegistro_0000.Registro_C001.Registros_C100.Count - 1); iIndice++)
            {
				if (this.mvarRegistro_0000.Registro_C001.Registros_C100.Count > 0)
                {
					// Child counts are summed across all C100 entries; for example, two C100 with
					// 3 and 2 C170 lines give a C170 tally of 5.
					o9900RegistroC110.QTD_REG_BLC += this.mvarRegistro_0000.Registro_C001.Registros_C100[iIndice].Registros_C110.Count;
					o9900RegistroC170.QTD_REG_BLC += this.mvarRegistro_0000.Registro_C001.Registros_C100[iIndice].Registros_C170.Count;
					o9900RegistroC190.QTD_REG_BLC += this.mvarRegistro_0000.Registro_C001.Registros_C100[iIndice].Registros_C190.Count;
					o9900RegistroC191.QTD_REG_BLC += this.mvarRegistro_0000.Registro_C001.Registros_C100[iIndice].Registros_C191.Count;
					o9900RegistroC195.QTD_REG_BLC += this.mvarRegistro_0000.Registro_C001.Registros_C100[iIndice].Registros_C195.Count;
					o9900RegistroC198.QTD_REG_BLC += this.mvarRegistro_0000.Registro_C001.Registros_C100[iIndice].Registros_C198.Count;
					o9900RegistroC199.QTD_REG_BLC += this.mvarRegistro_0000.Registro_C001.Registros_C100[iIndice].Registros_C199.Count;
				}
            }

			// Each tally is added once here, after its total is final, so the 9900 list holds one
			// entry per record code.
			this.mvarRegistro_0000.Registro_9001.Registros_9900.Add(o9900RegistroC010);
			this.mvarRegistro_0000.Registro_9001.Registros_9900.Add(o9900RegistroC110);
			this.mvarRegistro_0000.Registro_9001.Registros_9900.Add(o9900RegistroC100);
			this.mvarRegistro_0000.Registro_9001.Registros_9900.Add(o9900RegistroC170);
			this.mvarRegistro_0000.Registro_9001.Registros_9900.Add(o9900RegistroC190);
			this.mvarRegistro_0000.Registro_9001.Registros_9900.Add(o9900RegistroC191);
			this.mvarRegistro_0000.Registro_9001.Registros_9900.Add(o9900RegistroC195);
			this.mvarRegistro_0000.Registro_9001.Registros_9900.Add(o9900RegistroC198);
			this.mvarRegistro_0000.Registro_9001.Registros_9900.Add(o9900RegistroC199);
			this.mvarRegistro_0000.Registro_9001.Registros_9900.Add(o9900RegistroC500);
			#endregion

			#region BLOCO D - REGISTROS
			// Artigo 72 - Item VIII
			
			Registro_9900 o9900RegistroA010 = new Registro_9900("A010", 0);
			Registro_9900 o9900RegistroA100 = new Registro_9900("A100", 0);
			Registro_9900 o9900RegistroA170 = new Registro_9900("A170", 0);

			o9900RegistroA010.QTD_REG_BLC += this.mvarRegistro_0000.Registro_A001.Registros_A010.Count;
			o9900RegistroA100.QTD_REG_BLC += this.mvarRegistro_0000.Registro_A001.Registros_A100.Count;

			// Runs zero times when there are no A100 entries, which leaves the A170 tally at 0 so
			// it is not written later.
			for (int iIndice = 0; iIndice <= (this.mvarRegistro_0000.Registro_A001.Registros_A100.Count - 1); iIndice++)
            {
				if (this.mvarRegistro_0000.Registro_A001.Registros_A100.Count > 0)
                {
					o9900RegistroA170.QTD_REG_BLC += this.mvarRegistro_0000.Registro_A001.Registros_A100[iIndice].Registros_A170.Count;
				}
            }

			this.mvarRegistro_0000.Registro_9001.Registros_9900.Add(o9900RegistroA010);
			this.mvarRegistro_0000.Registro_9001.Registros_9900.Add(o9900RegistroA100);
			this.mvarRegistro_0000.Registro_9001.Registros_9900.Add(o9900RegistroA170);

			this.mvarRegistro_0000.Registro_9001.Registros_9900.Add(new Registro_9900("D001", 1));
			this.mvarRegistro_0000.Registro_9001.Registros_9900.Add(new Registro_9900("D990", 1));

			// Only the top-level D010 and D100 lists are tallied; no child records are counted for
			// block D.
			Registro_9900 o9900RegistroD010 = new Registro_9900("D010", 0);
			Registro_9900 o9900RegistroD100 = new Registro_9900("D100", 0);
			
			o9900RegistroD010.QTD_REG_BLC += this.mvarRegistro_0000.Registro_D001.Registros_D010.Count;
			o9900RegistroD100.QTD_REG_BLC += this.mvarRegistro_0000.Registro_D001.Registros_D100.Count;
			
			this.mvarRegistro_0000.Registro_9001.Registros_9900.Add(o9900RegistroD010);
			this.mvarRegistro_0000.Registro_9001.Registros_9900.Add(o9900RegistroD100);
			#endregion

			#region BLOCO F - REGISTROS
			// Artigo 72 - Item VIII
			
			this.mvarRegistro_0000.Registro_9001.Registros_9900.Add(new Registro_9900("F001", 1));
			this.mvarRegistro_0000.Registro_9001.Registros_9900.Add(new Registro_9900("F990", 1));
			#endregion

			#region BLOCO M - REGISTROS
			// Artigo 72 - Item VIII
			
			this.mvarRegistro_0000.Registro_9001.Registros_9900.Add(new Registro_9900("M001", 1));
			this.mvarRegistro_0000.Registro_9001.Registros_9900.Add(new Registro_9900("M990", 1));
			#endregion

			#region BLOCO 1 - REGISTROS
			// Artigo 72 - Item VIII
			
			iQtdRegistrosBlocoAtual = 0;

			this.mvarRegistro_0000.Registro_9001.Registros_9900.Add(new Registro_9900("1001", 1));
			this.mvarRegistro_0000.Registro_9001.Registros_9900.Add(new Registro_9900("1990", 1));
			#endregion

			#region BLOCO 9
			// Artigo 72 - Item VIII
			
			this.mvarRegistro_0000.Registro_9001.Registros_9900.Add(new Registro_9900("9001", 1));
			this.mvarRegistro_0000.Registro_9001.Registros_9900.Add(new Registro_9900("9990", 1));
			this.mvarRegistro_0000.Registro_9001.Registros_9900.Add(new Registro_9900("9999", 1));
			// The 9900 tally is one more than what Contar_Registros_9900_Preenchidos returns at
			// this point, when the 9900 entry itself is not yet in the list.
			this.mvarRegistro_0000.Registro_9001.Registros_9900.Add(new Registro_9900("9900", this.mvarRegistro_0000.Registro_9001.Contar_Registros_9900_Preenchidos() + 1));
			#endregion

			// The file name is appended directly to sCaminhoArquivo, so the path must already end
			// with a directory separator; File.CreateText overwrites an existing file of that
			// name.
			objStream = File.CreateText(sCaminhoArquivo + "TESTE_EFD_CONTRIBUICOES.TXT");

			// Registro 0000
			this._GravaLinha(ref objStream, this.mvarRegistro_0000.ToString()); 
			// QTD_LIN_0 is raised after each block 0 line. For example, with two 0100 entries and
			// all other lists empty, 0000, 0001, 0100, 0100, 0110 and 0990 give a final count of
			// 6.
			this.mvarRegistro_0990.QTD_LIN_0 += 1;
			this._GravaLinha(ref objStream, this.mvarRegistro_0000.Registro_0001.ToString());
			this.mvarRegistro_0990.QTD_LIN_0 += 1;

			foreach (Registro_0100 o0100 in this.mvarRegistro_0000.Registro_0001.Registros_0100)
			{
				this._GravaLinha(ref objStream, o0100.ToString());
				this.mvarRegistro_0990.QTD_LIN_0 += 1;
			}

			// The flagged ToString(true) overload formats the 0110 line; the count is raised once
			// after either branch.
			if (bCompatibilidade_200)
			{
				this._GravaLinha(ref objStream, this.mvarRegistro_0000.Registro_0001.Registro_0110.ToString(true));
			}
			else
			{
				this._GravaLinha(ref objStream, this.mvarRegistro_0000.Registro_0001.Registro_0110.ToString());
			}

			this.mvarRegistro_0990.QTD_LIN_0 += 1;
			foreach (Registro_0140 o0140 in this.mvarRegistro_0000.Registro_0001.Registros_0140)
			{
				this._GravaLinha(ref objStream, o0140.ToString());
				this.mvarRegistro_0990.QTD_LIN_0 += 1;
			}

			foreach (Registro_0145 o0145 in this.mvarRegistro_0000.Registro_0001.Registros_0145)
			{
				this._GravaLinha(ref objStream, o0145.ToString());
				this.mvarRegistro_0990.QTD_LIN_0 += 1;
			}

			foreach (Registro_0150 o0150 in this.mvarRegistro_0000.Registro_0001.Registros_0150)
			{
				this._GravaLinha(ref objStream, o0150.ToString());
				this.mvarRegistro_0990.QTD_LIN_0 += 1;
			}

			foreach (Registro_0190 o0190 in this.mvarRegistro_0000.Registro_0001.Registros_0190)
			{
				this._GravaLinha(ref objStream, o0190.ToString());
				this.mvarRegistro_0990.QTD_LIN_0 += 1;
			}

			foreach (Registro_0200 o0200 in this.mvarRegistro_0000.Registro_0001.Registros_0200)
			{
				this._GravaLinha(ref objStream, o0200.ToString());
				this.mvarRegistro_0990.QTD_LIN_0 += 1;
			}

			foreach (Registro_0400 o0400 in this.mvarRegistro_0000.Registro_0001.Registros_0400)
			{
				this._GravaLinha(ref objStream, o0400.ToString());
				this.mvarRegistro_0990.QTD_LIN_0 += 1;
			}

			foreach (Registro_0450 o0450 in this.mvarRegistro_0000.Registro_0001.Registros_0450)
			{
				this._GravaLinha(ref objStream, o0450.ToString());
				this.mvarRegistro_0990.QTD_LIN_0 += 1;
			}

			foreach (var item in this.mvarRegistro_0000.Registro_0001.Registros_0500)
			{
				this._GravaLinha(ref objStream, item.ToString());
				this.mvarRegistro_0990.QTD_LIN_0 += 1;
			}

			// Raised before 0990 is written so that the count includes the closing line itself.
			this.mvarRegistro_0990.QTD_LIN_0 += 1;
			this._GravaLinha(ref objStream, this.mvarRegistro_0990.ToString());

			// Registro A001
			this._GravaLinha(ref objStream, this.mvarRegistro_0000.Registro_A001.ToString());
			// Block A counting starts with its opening A001 line.
			this.mvarRegistro_A990.QTD_LIN_A += 1;

			foreach (Registro_A010 oA010 in this.mvarRegistro_0000.Registro_A001.Registros_A010)
			{
				this._GravaLinha(ref objStream, oA010.ToString());
				this.mvarRegistro_A990.QTD_LIN_A += 1;

				// ----------------------------------------------------------------------------------------
				// LOOP na coleção de Registros A100
				// ----------------------------------------------------------------------------------------
				foreach (Registro_A100 oA100 in this.mvarRegistro_0000.Registro_A001.Registros_A100)
				{
					// Each A100 is followed right away by its own A170 children, keeping child
					// lines under their parent.
					this._GravaLinha(ref objStream, oA100.ToString());
					this.mvarRegistro_A990.QTD_LIN_A += 1;

					// ----------------------------------------------------------------------------------------
					// LOOP na coleção de Registros A170 de acordo com o último registro oA100 gravado
					// ----------------------------------------------------------------------------------------
					foreach (Registro_A170 oA170 in oA100.Registros_A170)
					{
						this._GravaLinha(ref objStream, oA170.ToString());
						this.mvarRegistro_A990.QTD_LIN_A += 1;
					}
				}
			}

			// As with 0990, the closer counts itself before it is written.
			this.mvarRegistro_A990.QTD_LIN_A += 1;
			this._GravaLinha(ref objStream, this.mvarRegistro_A990.ToString());

			// Registro pai C001
			this._GravaLinha(ref objStream, this.mvarRegistro_0000.Registro_C001.ToString());
			// Block C counting starts with C001; C010, C100 and their children follow, then C500.
			this.mvarRegistro_C990.QTD_LIN_C += 1;

			// ----------------------------------------------------------------------------------------
			// LOOP na coleção de Registros pai C010
			// ----------------------------------------------------------------------------------------
			foreach (Registro_C010 oC010 in this.mvarRegistro_0000.Registro_C001.Registros_C010)
			{
				this._GravaLinha(ref objStream, oC010.ToString());
				this.mvarRegistro_C990.QTD_LIN_C += 1;
				// ----------------------------------------------------------------------------------------
				// LOOP na coleção de Registros pai C100
				// ----------------------------------------------------------------------------------------
				foreach (Registro_C100 oC100 in this.mvarRegistro_0000.Registro_C001.Registros_C100)
				{
					// Under each C100 the child lists are written in a fixed order (C110, C170,
					// C190, C191, C195, C198, C199); changing the loops changes the line order in
					// the file, not the counts.
					this._GravaLinha(ref objStream, oC100.ToString());
					this.mvarRegistro_C990.QTD_LIN_C += 1;

					// ----------------------------------------------------------------------------------------
					// LOOP na coleção de Registros C110 de acordo com o último registro oC100 gravado
					// ----------------------------------------------------------------------------------------
					foreach (Registro_C110 oC110 in oC100.Registros_C110)
					{
						this._GravaLinha(ref objStream, oC110.ToString());
						this.mvarRegistro_C990.QTD_LIN_C += 1;
					}

					// ----------------------------------------------------------------------------------------
					// LOOP na coleção de Registros C170 de acordo com o último registro oC100 gravado
					// ----------------------------------------------------------------------------------------
					foreach (Registro_C170 oC170 in oC100.Registros_C170)
					{
						this._GravaLinha(ref objStream, oC170.ToString());
						this.mvarRegistro_C990.QTD_LIN_C += 1;
					}

					// ----------------------------------------------------------------------------------------
					// LOOP na coleção de Registros C190 de acordo com o último registro oC100 gravado
					// ----------------------------------------------------------------------------------------
					foreach (Registro_C190 oC190 in oC100.Registros_C190)
					{
						this._GravaLinha(ref objStream, oC190.ToString());
						this.mvarRegistro_C990.QTD_LIN_C += 1;
					}

					// ----------------------------------------------------------------------------------------
					// LOOP na coleção de Registros C191 de acordo com o último registro oC100 gravado
					// ----------------------------------------------------------------------------------------
					foreach (Registro_C191 oC191 in oC100.Registros_C191)
					{
						this._GravaLinha(ref objStream, oC191.ToString());
						this.mvarRegistro_C990.QTD_LIN_C += 1;
					}

					// ----------------------------------------------------------------------------------------
					// LOOP na coleção de Registros C195 de acordo com o último registro oC100 gravado
					// ----------------------------------------------------------------------------------------
					foreach (Registro_C195 oC195 in oC100.Registros_C195)
					{
						this._GravaLinha(ref objStream, oC195.ToString());
						this.mvarRegistro_C990.QTD_LIN_C += 1;
					}

					// ----------------------------------------------------------------------------------------
					// LOOP na coleção de Registros C198 de acordo com o último registro oC100 gravado
					// ----------------------------------------------------------------------------------------
					foreach (Registro_C198 oC198 in oC100.Registros_C198)
					{
						this._GravaLinha(ref objStream, oC198.ToString());
						this.mvarRegistro_C990.QTD_LIN_C += 1;
					}

					// ----------------------------------------------------------------------------------------
					// LOOP na coleção de Registros C199 de acordo com o último registro oC100 gravado
					// ----------------------------------------------------------------------------------------
					foreach (Registro_C199 oC199 in oC100.Registros_C199)
					{
						this._GravaLinha(ref objStream, oC199.ToString());
						this.mvarRegistro_C990.QTD_LIN_C += 1;
					}
				}
			}

			// ----------------------------------------------------------------------------------------
			// LOOP na coleção de Registros pai C500
			// ----------------------------------------------------------------------------------------
			foreach (Registro_C500 oC500 in this.mvarRegistro_0000.Registro_C001.Registros_C500)
			{
				// C500 lines sit outside the C010 loop, so they are written once, after all C010
				// groups.
				this._GravaLinha(ref objStream, oC500.ToString());
				this.mvarRegistro_C990.QTD_LIN_C += 1;
			}

			// Gravação do registro 990 do bloco C
			this.mvarRegistro_C990.QTD_LIN_C += 1;
			this._GravaLinha(ref objStream, this.mvarRegistro_C990.ToString());

			// Registro pai D001
			this._GravaLinha(ref objStream, this.mvarRegistro_0000.Registro_D001.ToString());
			// Block D mirrors block C: D001, then D100 lines under each D010, then D990 counting
			// itself.
			this.mvarRegistro_D990.QTD_LIN_D += 1;

			// ----------------------------------------------------------------------------------------
			// LOOP na coleção de Registros pai D010
			// ----------------------------------------------------------------------------------------
			foreach (Registro_D010 oD010 in this.mvarRegistro_0000.Registro_D001.Registros_D010)
			{
				this._GravaLinha(ref objStream, oD010.ToString());
				this.mvarRegistro_D990.QTD_LIN_D += 1;

				// ----------------------------------------------------------------------------------------
				// LOOP na coleção de Registros D100
				// ----------------------------------------------------------------------------------------
				foreach (Registro_D100 oD100 in this.mvarRegistro_0000.Registro_D001.Registros_D100)
				{
					this._GravaLinha(ref objStream, oD100.ToString());
					this.mvarRegistro_D990.QTD_LIN_D += 1;

				}
			}

			// Gravação do registro 990 do bloco D
			this.mvarRegistro_D990.QTD_LIN_D += 1;
			this._GravaLinha(ref objStream, this.mvarRegistro_D990.ToString());
			// Registro pai F001
			this._GravaLinha(ref objStream, this.mvarRegistro_0000.Registro_F001.ToString());
			// Blocks F, M and 1 write only their opening and closing records, so each closer ends
			// with a count of 2.
			this.mvarRegistro_F990.QTD_LIN_F += 1;

			this.mvarRegistro_F990.QTD_LIN_F += 1;
			this._GravaLinha(ref objStream, this.mvarRegistro_F990.ToString());

			// Registro pai M001
			this._GravaLinha(ref objStream, this.mvarRegistro_0000.Registro_M001.ToString());
			this.mvarRegistro_M990.QTD_LIN_M += 1;

			this.mvarRegistro_M990.QTD_LIN_M += 1;
			this._GravaLinha(ref objStream, this.mvarRegistro_M990.ToString());

			// Registro 1001
			this._GravaLinha(ref objStream, this.mvarRegistro_0000.Registro_1001.ToString());
			this.mvarRegistro_1990.QTD_LIN_1 += 1;

			this.mvarRegistro_1990.QTD_LIN_1 += 1;
			this._GravaLinha(ref objStream, this.mvarRegistro_1990.ToString());

			// Registro 9001
			this._GravaLinha(ref objStream, this.mvarRegistro_0000.Registro_9001.ToString());
			// Block 9 counting starts with 9001 and grows by one for each 9900 line actually
			// written.
			this.mvarRegistro_9990.QTD_LIN_9 += 1;
			// LOOP no TOTALIZADOR do REGISTRO 9001
			foreach (Registro_9900 o9900 in this.mvarRegistro_0000.Registro_9001.Registros_9900)
			{
				// Tallies with a zero count, such as an empty 0140 list, produce no 9900 line and
				// are not counted in QTD_LIN_9.
				if (o9900.QTD_REG_BLC > 0)
				{
					// Registro 9900
					this._GravaLinha(ref objStream, o9900.ToString());
					this.mvarRegistro_9990.QTD_LIN_9 += 1;
				}
			}

			// Raised twice before 9990 is written: with 9001 and n written 9900 lines, the count
			// ends at n + 3.
			this.mvarRegistro_9990.QTD_LIN_9 += 1;
			this.mvarRegistro_9990.QTD_LIN_9 += 1;
			this._GravaLinha(ref objStream, this.mvarRegistro_9990.ToString());

			// Artigo 72 - Item XXIV
			this.mvarTotalLinhas++;

			this._GravaLinha(ref objStream, "|9999|" + this.mvarTotalLinhas.ToString() + "|");

			// Finalização do arquivo
			objStream.Close();

			// Reached only when every write succeeded; the stream was closed just above, so the
			// file is complete on disk.
			return true;
		}

	}
}
