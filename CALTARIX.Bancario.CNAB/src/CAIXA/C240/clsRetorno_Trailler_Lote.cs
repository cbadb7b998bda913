/*
 * Holds the batch-trailer record of a CAIXA 240-position CNAB return: a record count, four
 * count-and-value pairs for the collection types, and a notice number. Callers set these double
 * properties and then call ToString. ToString writes the counts as whole numbers and the value
 * fields with 2 as the second argument of Pegar_Numero_Largura_Fixa. The widths
 * 3+4+1+9+6+6+17+6+17+6+17+6+17+8+117 add up to 240.
 */
using CALTARIX.Std.Funcoes;

namespace CALTARIX.Bancario.CNAB.CAIXA.C240
{
	/// <summary>
	/// Uses the same clsControle prefix as the other records, so its first 8 characters are built
	/// the same way.
	/// </summary>
	public class clsRetorno_Trailler_Lote : clsControle
	{
		/// <summary>Despur' CNAB.</summary>
		private string myCNAB_01 = string.Empty;
		/// <summary> Trailler [Trailler do Lote]
		/// Quantidade de registros can algoritmo no lote 
		/// [Detalhe [Trailler do Lote] 
		/// Somatório da quantidade de registros do lote. 
		/// Acumular nos “Trailler do lote” do CNAB a quantidade de registros processados no arquivo.
		/// <para>Formato: NNNNNNNNN Max 6 caracter.</para> </summary>
		public double Qtde_Registros
		{
			get { return myQtde_Registros; }
			set { myQtde_Registros = value; }
		}
		private double myQtde_Registros = 0;
		public double Totalizacao_Cobranca_Simples_Qtd
		{
			get { return myTotalizacao_Cobranca_Simples_Qtd; }
			set { myTotalizacao_Cobranca_Simples_Qtd = value; }
		}
		/// <summary>
		/// Each collection type has a quantity written in 6 positions, followed by a value written
		/// in 17 positions.
		/// </summary>
		private double myTotalizacao_Cobranca_Simples_Qtd = 0;
		public double Totalizacao_Cobranca_Simples_Valor
		{
			get { return myTotalizacao_Cobranca_Simples_Valor; }
			set { myTotalizacao_Cobranca_Simples_Valor = value; }
		}
		/// <summary>
		/// Passed with 2 where the quantities pass 0, and given 17 positions instead of 6.
		/// </summary>
		private double myTotalizacao_Cobranca_Simples_Valor = 0;
		public double Totalizacao_Cobranca_Vinculada_Qtd
		{
			get { return myTotalizacao_Cobranca_Vinculada_Qtd; }
			set { myTotalizacao_Cobranca_Vinculada_Qtd = value; }
		}
		private double myTotalizacao_Cobranca_Vinculada_Qtd = 0;
		public double Totalizacao_Cobranca_Vinculada_Valor
		{
			get { return myTotalizacao_Cobranca_Vinculada_Valor; }
			set { myTotalizacao_Cobranca_Vinculada_Valor = value; }
		}
		private double myTotalizacao_Cobranca_Vinculada_Valor = 0;
		public double Totalizacao_Cobranca_Caucionada_Qtd
		{
			get { return myTotalizacao_Cobranca_Caucionada_Qtd; }
			set { myTotalizacao_Cobranca_Caucionada_Qtd = value; }
		}
		private double myTotalizacao_Cobranca_Caucionada_Qtd = 0;
		public double Totalizacao_Cobranca_Caucionada_Valor
		{
			get { return myTotalizacao_Cobranca_Caucionada_Valor; }
			set { myTotalizacao_Cobranca_Caucionada_Valor = value; }
		}
		private double myTotalizacao_Cobranca_Caucionada_Valor = 0;
		public double Totalizacao_Cobranca_Descontada_Qtd
		{
			get { return myTotalizacao_Cobranca_Descontada_Qtd; }
			set { myTotalizacao_Cobranca_Descontada_Qtd = value; }
		}
		private double myTotalizacao_Cobranca_Descontada_Qtd = 0;
		public double Totalizacao_Cobranca_Descontada_Valor
		{
			get { return myTotalizacao_Cobranca_Descontada_Valor; }
			set { myTotalizacao_Cobranca_Descontada_Valor = value; }
		}
		private double myTotalizacao_Cobranca_Descontada_Valor = 0;
		public double Numero_Aviso
		{
			get { return myNumero_Aviso; }
			set { myNumero_Aviso = value; }
		}
		/// <summary>
		/// Held as a double but written with 0 decimals in 8 positions, right before the closing
		/// filler.
		/// </summary>
		private double myNumero_Aviso = 0;
		/// <summary>Despur' CNAB.</summary>
		private string myCNAB_02 = string.Empty;

		public clsRetorno_Trailler_Lote() { }

		/// <summary>
		/// Appends the fields in layout order, and each count-and-value pair stays adjacent.
		/// Reordering a pair or changing a width shifts every later field.
		/// </summary>
		public override string ToString()
		{
			string myTexto = "";

			myTexto += Textos.Pegar_Texto_Largura_Fixa(this.Controle_Codigo_Caixa, 3);
			myTexto += Textos.Pegar_Numero_Largura_Fixa(this.Controle_Lote, 0, 4, '0');
			myTexto += Textos.Pegar_Texto_Largura_Fixa(this.Controle_Registro, 1);

			myTexto += Textos.Pegar_Texto_Largura_Fixa(myCNAB_01, 9);
			// Written in 6 positions with 0 decimals. A count above 999999 does not fit this
			// width.
			myTexto += Textos.Pegar_Numero_Largura_Fixa(myQtde_Registros, 0, 6);
			myTexto += Textos.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Simples_Qtd, 0, 6);
			myTexto += Textos.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Simples_Valor, 2, 17);
			myTexto += Textos.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Vinculada_Qtd, 0, 6);
			myTexto += Textos.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Vinculada_Valor, 2, 17);
			myTexto += Textos.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Caucionada_Qtd, 0, 6);
			myTexto += Textos.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Caucionada_Valor, 2, 17);
			myTexto += Textos.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Descontada_Qtd, 0, 6);
			myTexto += Textos.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Descontada_Valor, 2, 17);
			myTexto += Textos.Pegar_Numero_Largura_Fixa(myNumero_Aviso, 0, 8);
			// The closing 117-position filler is built from myCNAB_01, the same empty field used
			// for the 9-position filler above.
			myTexto += Textos.Pegar_Texto_Largura_Fixa(myCNAB_01, 117);
			// 240

			return Textos.Remover_Acentos(myTexto);
		}
	}
}
