/*
 * Writes segment O as one 240-column line. The inherited clsControle values supply the bank code,
 * lote and record-type columns. This class adds the record number, the fixed segment letter, the
 * movement codes, a 44-column barcode, the payee name, two dates, the amount, two reference
 * numbers, a filler and the occurrence codes. ToString reads every value at call time, so the
 * inherited control values and the record number must be set before it runs. Accents are removed
 * from the finished line.
 */
using CALTARIX.Funcoes;
using System;

namespace CALTARIX.Bancario.CNAB.Std.BB.SISPAG.C240
{

	public class clsSegmento_O : clsControle
	{

		const String myServico_Segmento = "O";
		clsTipos_Enum.eTipo_Movimento myServico_Movimento_Tipo;
		clsTipos_Enum.eCodigo_Instrucao_Movimento myServico_Movimento_Codigo;
		/// <summary>
		/// The record number defaults to 1 and is exposed as Servico_Numero_Registro. ToString
		/// writes it as 5 columns with '0' fill.
		/// </summary>
		int myServico_Registro_Lote = 1;
		string myPagamento_Codigo_Barras = String.Empty;
		string myPagamento_Nome_Concessionaria = String.Empty;
		DateTime myPagamento_Data_Vencimento = DateTime.MinValue;
		DateTime myPagamento_Data_Pagamento = DateTime.MinValue;
		decimal myPagamento_Valor_Pagamento = 0;
		string mySeu_Numero = String.Empty;
		string myNosso_Numero = String.Empty;
		string myCNAB = String.Empty;
		/// <summary>
		/// Ocorrencias takes the final 10 columns, passing only a width to the text helper.
		/// </summary>
		string myOcorrencias = String.Empty;

		public clsSegmento_O() { }

		public int Servico_Numero_Registro
		{
			get { return myServico_Registro_Lote; }
			set { myServico_Registro_Lote = value; }
		}

		public String Servico_Segmento
		{
			get { return myServico_Segmento; }
		}

		public clsTipos_Enum.eTipo_Movimento Servico_Movimento_Tipo
		{
			get { return myServico_Movimento_Tipo; }
			set { myServico_Movimento_Tipo = value; }
		}

		public clsTipos_Enum.eCodigo_Instrucao_Movimento Servico_Movimento_Codigo
		{
			get { return myServico_Movimento_Codigo; }
			set { myServico_Movimento_Codigo = value; }
		}

		public string Pagamento_Codigo_Barras
		{
			get { return myPagamento_Codigo_Barras; }
			set { myPagamento_Codigo_Barras = value; }
		}

		public string Pagamento_Nome_Concessionaria
		{
			get { return myPagamento_Nome_Concessionaria; }
			set { myPagamento_Nome_Concessionaria = value; }
		}

		public DateTime Pagamento_Data_Vencimento
		{
			get { return myPagamento_Data_Vencimento; }
			set { myPagamento_Data_Vencimento = value; }
		}

		public DateTime Pagamento_Data_Pagamento
		{
			get { return myPagamento_Data_Pagamento; }
			set { myPagamento_Data_Pagamento = value; }
		}

		public decimal Pagamento_Valor_Pagamento
		{
			get { return myPagamento_Valor_Pagamento; }
			set { myPagamento_Valor_Pagamento = value; }
		}

		public string Seu_Numero
		{
			get { return mySeu_Numero; }
			set { mySeu_Numero = value; }
		}

		public string Nosso_Numero
		{
			get { return myNosso_Numero; }
			set { myNosso_Numero = value; }
		}

		public string CNAB
		{
			get { return myCNAB; }
			set { myCNAB = value; }
		}

		public string Ocorrencias
		{
			get { return myOcorrencias; }
			set { myOcorrencias = value; }
		}

		/// <summary>
		/// The widths are 3, 4, 1, 5, 1, 1, 2, 44, 30, 8, 8, 15, 20, 20, 68 and 10, which add up to
		/// 240. Changing any one of them shifts every later column.
		/// </summary>
		public override string ToString()
		{
			String str = "";

			// The first three calls write the inherited control columns: bank code (3), lote (4,
			// zero-filled) and record type (1).
			str += Texto.Pegar_Texto_Largura_Fixa(Controle_Codigo_BB, 3);
			str += Texto.Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4, '0');
			str += Texto.Pegar_Texto_Largura_Fixa(Controle_Registro, 1);
			str += Texto.Pegar_Texto_Largura_Fixa(myServico_Registro_Lote.ToString(), 5, '0');
			str += Texto.Pegar_Texto_Largura_Fixa(Servico_Segmento, 1);
			// The movement type enum is written as its integer value in one column: Inclusao
			// writes "0" and Exclusao writes "9".
			str += Texto.Pegar_Texto_Largura_Fixa(((int)myServico_Movimento_Tipo).ToString(), 1);
			// The instruction code is written as its integer value over two columns with '0' fill.
			// Exclusao gives "99", and Inclusao's "0" becomes "00".
			str += Texto.Pegar_Texto_Largura_Fixa(((int)myServico_Movimento_Codigo).ToString(), 2, '0');
			str += Texto.Pegar_Texto_Largura_Fixa(myPagamento_Codigo_Barras, 44);
			str += Texto.Pegar_Texto_Largura_Fixa(myPagamento_Nome_Concessionaria, 30, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.Direita);
			// The due date and payment date are formatted directly as ddMMyyyy. An unset
			// DateTime.MinValue writes 01010001.
			str += myPagamento_Data_Vencimento.ToString("ddMMyyyy");
			str += myPagamento_Data_Pagamento.ToString("ddMMyyyy");
			// The payment amount takes 15 '0'-filled columns, passing 2 as the second argument.
			str += Texto.Pegar_Numero_Largura_Fixa(myPagamento_Valor_Pagamento, 2, 15, '0');
			str += Texto.Pegar_Texto_Largura_Fixa(mySeu_Numero, 20);
			str += Texto.Pegar_Texto_Largura_Fixa(myNosso_Numero, 20);
			// The 68-column CNAB filler is space-filled on the Direita side. It plus the 10
			// occurrence columns close the line at column 240.
			str += Texto.Pegar_Texto_Largura_Fixa(myCNAB, 68, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.Direita);
			str += Texto.Pegar_Texto_Largura_Fixa(myOcorrencias, 10);

			return Texto.Remover_Acentos(str);
		}

	}

}
