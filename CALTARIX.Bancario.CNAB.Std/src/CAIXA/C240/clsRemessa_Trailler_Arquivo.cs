/*
 * Builds the file trailer record of a CAIXA C240 remittance. Callers set the lot and record
 * totals, and ToString writes the inherited control fields, a 9-column blank, both totals as
 * 6-column numbers and then blanks of 6 and 205 columns, which adds up to 240.
 */
using CALTARIX.Funcoes;

namespace CALTARIX.Bancario.CNAB.Std.CAIXA.C240
{
	public class clsRemessa_Trailler_Arquivo : clsControle
	{
		#region Variáveis
		private string myCNAB_01 = string.Empty;

		private decimal myTotais_Qtde_Lotes = 0;
		private decimal myTotais_Qtde_Registros = 0;

		/// <summary>
		/// Neither filler has a property, so both stay empty and add only their widths.
		/// </summary>
		private string myFiller1 = string.Empty;
		private string myFiller2 = string.Empty;
		#endregion

		public clsRemessa_Trailler_Arquivo()
		{
		}

		public decimal Totais_Qtde_Lotes
		{
			get { return myTotais_Qtde_Lotes; }
			set { myTotais_Qtde_Lotes = value; }
		}

		public decimal Totais_Qtde_Registros
		{
			get { return myTotais_Qtde_Registros; }
			set { myTotais_Qtde_Registros = value; }
		}

		public override string ToString()
		{
			return CALTARIX.Funcoes.Texto.Remover_Acentos(
			Controle_Codigo_Caixa.Pegar_Texto_Largura_Fixa(3) +
			Controle_Lote.Pegar_Numero_Largura_Fixa(0, 4, '0') +
			Controle_Registro.Pegar_Texto_Largura_Fixa(1) +

			myCNAB_01.Pegar_Texto_Largura_Fixa(9) +

			myTotais_Qtde_Lotes.Pegar_Numero_Largura_Fixa(0, 6) +
			myTotais_Qtde_Registros.Pegar_Numero_Largura_Fixa(0, 6) +

			myFiller1.Pegar_Texto_Largura_Fixa(6, ' ') +
			myFiller2.Pegar_Texto_Largura_Fixa(205, ' ')
			);
		}
	}
}
