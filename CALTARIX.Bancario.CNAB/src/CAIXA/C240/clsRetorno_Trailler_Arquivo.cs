/*
 * Holds the file-trailer record of a CAIXA 240-position CNAB return: three totals held as doubles
 * and written as whole numbers, after the shared clsControle prefix. ToString builds one line
 * whose widths 3+4+1+9+6+6+6+205 add up to 240.
 */
using CALTARIX.Std.Funcoes;

namespace CALTARIX.Bancario.CNAB.CAIXA.C240
{
	public class clsRetorno_Trailler_Arquivo : clsControle
	{
		private string myCNAB_01 = string.Empty;

		public double Totais_Qtde_Lotes
		{
			get { return myTotais_Qtde_Lotes; }
			set { myTotais_Qtde_Lotes = value; }
		}
		/// <summary>
		/// Like the other two totals, it is a double written with 0 decimals in 6 positions.
		/// </summary>
		private double myTotais_Qtde_Lotes = 0;
		public double Totais_Qtde_Registros
		{
			get { return myTotais_Qtde_Registros; }
			set { myTotais_Qtde_Registros = value; }
		}
		private double myTotais_Qtde_Registros = 0;
		public double Totais_Qtde_Contas_Concil
		{
			get { return myTotais_Qtde_Contas_Concil; }
			set { myTotais_Qtde_Contas_Concil = value; }
		}
		private double myTotais_Qtde_Contas_Concil = 0;
		/// <summary>
		/// A 205-position blank filler with ' ' fill that closes the line; no property sets it.
		/// </summary>
		private string myCNAB_02 = string.Empty;

		public clsRetorno_Trailler_Arquivo() { }

		public override string ToString()
		{
			string myTexto = "";

			myTexto += Textos.Pegar_Texto_Largura_Fixa(this.Controle_Codigo_Caixa, 3);
			myTexto += Textos.Pegar_Numero_Largura_Fixa(this.Controle_Lote, 0, 4, '0');
			myTexto += Textos.Pegar_Texto_Largura_Fixa(this.Controle_Registro, 1);

			myTexto += Textos.Pegar_Texto_Largura_Fixa(myCNAB_01, 9);

			myTexto += Textos.Pegar_Numero_Largura_Fixa(myTotais_Qtde_Lotes, 0, 6);
			myTexto += Textos.Pegar_Numero_Largura_Fixa(myTotais_Qtde_Registros, 0, 6);
			myTexto += Textos.Pegar_Numero_Largura_Fixa(myTotais_Qtde_Contas_Concil, 0, 6);

			myTexto += Textos.Pegar_Texto_Largura_Fixa(myCNAB_02, 205, ' ');

			return Textos.Remover_Acentos(myTexto);
		}
	}
}
