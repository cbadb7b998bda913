/*
 * Builds the lot trailer record of a CAIXA C240 remittance. Callers fill in the record count and
 * the quantity and value totals for each collection type through the properties, then call
 * ToString. ToString writes the inherited control fields followed by each total at a fixed width.
 * The requested widths add up to 240.
 */
using CALTARIX.Funcoes;

namespace CALTARIX.Bancario.CNAB.Std.CAIXA.C240
{
	public class clsRemessa_Trailler_Lote : clsControle
	{
		#region Variáveis
		/// <summary>
		/// No property sets this field, so only its 9-column width reaches the line.
		/// </summary>
		private string myCNAB_01 = string.Empty;

		/// <summary>
		/// Written as a 6-column number, with 0 as the first argument to Pegar_Numero_Largura_Fixa.
		/// </summary>
		private decimal myQtde_Registros = 0;
		private decimal myTotalizacao_Cobranca_Simples_Qtd = 0;
		/// <summary>
		/// Each money total is passed 2 and 17 in Pegar_Numero_Largura_Fixa, while the quantity
		/// paired with it is passed 0 and 6.
		/// </summary>
		private decimal myTotalizacao_Cobranca_Simples_Valor = 0;

		private decimal myTotalizacao_Cobranca_Vinculada_Qtd = 0;
		private decimal myTotalizacao_Cobranca_Vinculada_Valor = 0;

		private decimal myTotalizacao_Cobranca_Caucionada_Qtd = 0;
		private decimal myTotalizacao_Cobranca_Caucionada_Valor = 0;

		private decimal myTotalizacao_Cobranca_Descontada_Qtd = 0;
		private decimal myTotalizacao_Cobranca_Descontada_Valor = 0;

		private decimal myNumero_Aviso = 0;

		private string myCNAB_02 = string.Empty;
		#endregion

		public clsRemessa_Trailler_Lote()
		{
		}

		public decimal Qtde_Registros
		{
			get { return myQtde_Registros; }
			set { myQtde_Registros = value; }
		}

		public decimal Totalizacao_Cobranca_Simples_Qtd
		{
			get { return myTotalizacao_Cobranca_Simples_Qtd; }
			set { myTotalizacao_Cobranca_Simples_Qtd = value; }
		}

		public decimal Totalizacao_Cobranca_Simples_Valor
		{
			get { return myTotalizacao_Cobranca_Simples_Valor; }
			set { myTotalizacao_Cobranca_Simples_Valor = value; }
		}

		public decimal Totalizacao_Cobranca_Vinculada_Qtd
		{
			get { return myTotalizacao_Cobranca_Vinculada_Qtd; }
			set { myTotalizacao_Cobranca_Vinculada_Qtd = value; }
		}

		public decimal Totalizacao_Cobranca_Vinculada_Valor
		{
			get { return myTotalizacao_Cobranca_Vinculada_Valor; }
			set { myTotalizacao_Cobranca_Vinculada_Valor = value; }
		}

		public decimal Totalizacao_Cobranca_Caucionada_Qtd
		{
			get { return myTotalizacao_Cobranca_Caucionada_Qtd; }
			set { myTotalizacao_Cobranca_Caucionada_Qtd = value; }
		}

		public decimal Totalizacao_Cobranca_Caucionada_Valor
		{
			get { return myTotalizacao_Cobranca_Caucionada_Valor; }
			set { myTotalizacao_Cobranca_Caucionada_Valor = value; }
		}

		public decimal Totalizacao_Cobranca_Descontada_Qtd
		{
			get { return myTotalizacao_Cobranca_Descontada_Qtd; }
			set { myTotalizacao_Cobranca_Descontada_Qtd = value; }
		}

		public decimal Totalizacao_Cobranca_Descontada_Valor
		{
			get { return myTotalizacao_Cobranca_Descontada_Valor; }
			set { myTotalizacao_Cobranca_Descontada_Valor = value; }
		}

		public decimal Numero_Aviso
		{
			get { return myNumero_Aviso; }
			set { myNumero_Aviso = value; }
		}

		/// <summary>
		/// Emits the control fields (3+4+1 columns), a 9-column blank and the record count (6
		/// columns). Three quantity and value pairs of 6+17 columns each follow, and an empty
		/// string padded to 148 columns ends the line: 8+9+6+69+148 = 240.
		/// </summary>
		public override string ToString()
		{
			// Accent removal runs once over the finished line rather than on each field.
			return CALTARIX.Funcoes.Texto.Remover_Acentos(
			Controle_Codigo_Caixa.Pegar_Texto_Largura_Fixa(3) +
			Controle_Lote.Pegar_Numero_Largura_Fixa(0, 4, '0') +
			Controle_Registro.Pegar_Texto_Largura_Fixa(1) +

			myCNAB_01.Pegar_Texto_Largura_Fixa(9) +

			myQtde_Registros.Pegar_Numero_Largura_Fixa(0, 6) +

			myTotalizacao_Cobranca_Simples_Qtd.Pegar_Numero_Largura_Fixa(0, 6) +
			myTotalizacao_Cobranca_Simples_Valor.Pegar_Numero_Largura_Fixa(2, 17) +

			myTotalizacao_Cobranca_Vinculada_Qtd.Pegar_Numero_Largura_Fixa(0, 6) +
			myTotalizacao_Cobranca_Vinculada_Valor.Pegar_Numero_Largura_Fixa(2, 17) +

			myTotalizacao_Cobranca_Caucionada_Qtd.Pegar_Numero_Largura_Fixa(0, 6) +
			myTotalizacao_Cobranca_Caucionada_Valor.Pegar_Numero_Largura_Fixa(2, 17) +

			"".Pegar_Texto_Largura_Fixa(148, ' ')
			);
		}
	}
}
