/*
 * Builds one 240-column segment J detail line from Pagamento_Codigo_Barras, the beneficiary name,
 * two dates, four amounts, a currency quantity, two references and the fixed currency code.
 * Callers set the properties and the clsControle bank code, lot and record type, then call
 * ToString, which appends each field at a fixed width and passes the result through
 * Remover_Acentos.
 */
using System;

namespace CALTARIX.Bancario.CNAB.Std.BB.SISPAG.C240
{
	public class clsSegmento_J : clsControle
	{
		// Variáveis Privadas
		private const string myServico_Segmento = "J";
		/// <summary>
		/// Lot sequence number for columns 9 to 13; it defaults to 1, where segment B defaults to
		/// 0.
		/// </summary>
		private int myServico_Registro_Lote = 1;
		private clsTipos_Enum.eTipo_Movimento myServico_Movimento_Tipo;
		private clsTipos_Enum.eCodigo_Instrucao_Movimento myServico_Movimento_Codigo;
		/// <summary>
		/// The only string field without an initializer, so it is null until
		/// Pagamento_Codigo_Barras is set; ToString passes it to the width helper as it is.
		/// </summary>
		private string myPagamento_Codigo_Barras;
		private string myPagamento_Nome_Beneficiario = string.Empty;
		private DateTime myPagamento_Data_Vencimento = DateTime.MinValue;
		private decimal myPagamento_Valor_Titulo;
		private decimal myPagamento_Valor_Desconto;
		private decimal myPagamento_Valor_Acrescimo;
		private DateTime myPagamento_Data_Pagamento = DateTime.MinValue;
		private decimal myPagamento_Valor_Pagamento;
		private decimal myPagamento_Quantidade_Moeda;
		private string myPagamento_Referencia_Pagador = string.Empty;
		private string myNosso_Numero = string.Empty;
		/// <summary>
		/// Fixed at 9 and exposed read-only; ToString writes it zero-filled to two columns, 223 to
		/// 224.
		/// </summary>
		private const int myCodigo_Moeda = 9;
		private string myCNAB = string.Empty;
		private string myOcorrencias = string.Empty;

		#region "Variáveis Públicas"

		public int Servico_Numero_Registro
		{
			get { return myServico_Registro_Lote; }
			set { myServico_Registro_Lote = value; }
		}

		public string Servico_Segmento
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

		public string Pagamento_Nome_Beneficiario
		{
			get { return myPagamento_Nome_Beneficiario; }
			set { myPagamento_Nome_Beneficiario = value; }
		}

		public DateTime Pagamento_Data_Vencimento
		{
			get { return myPagamento_Data_Vencimento; }
			set { myPagamento_Data_Vencimento = value; }
		}

		public decimal Pagamento_Valor_Titulo
		{
			get { return myPagamento_Valor_Titulo; }
			set { myPagamento_Valor_Titulo = value; }
		}

		public decimal Pagamento_Valor_Desconto
		{
			get { return myPagamento_Valor_Desconto; }
			set { myPagamento_Valor_Desconto = value; }
		}

		public decimal Pagamento_Valor_Acrescimo
		{
			get { return myPagamento_Valor_Acrescimo; }
			set { myPagamento_Valor_Acrescimo = value; }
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

		public decimal Pagamento_Quantidade_Moeda
		{
			get { return myPagamento_Quantidade_Moeda; }
			set { myPagamento_Quantidade_Moeda = value; }
		}

		public string Pagamento_Referencia_Pagador
		{
			get { return myPagamento_Referencia_Pagador; }
			set { myPagamento_Referencia_Pagador = value; }
		}

		public string Nosso_Numero
		{
			get { return myNosso_Numero; }
			set { myNosso_Numero = value; }
		}

		public int Codigo_Moeda
		{
			get { return myCodigo_Moeda; }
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

		#endregion

		/// <summary>
		/// Widths 3+4+1+5+1+1+2 fill columns 1 to 17, then 44, 30, 8, 15, 15, 15, 8, 15, 15, 20,
		/// 20, 2, 6 and 10 bring the total to exactly 240. Changing any one width shifts every
		/// later column.
		/// </summary>
		public override string ToString()
		{
			string strRetorno;

			strRetorno = "";
			strRetorno += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(base.Controle_Codigo_BB, 3);
			strRetorno += CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(base.Controle_Lote, 0, 4, '0');
			strRetorno += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(base.Controle_Registro, 1);
			strRetorno += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myServico_Registro_Lote.ToString(), 5, '0', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.e_Direita);
			// Writes the literal J rather than myServico_Segmento; changing the constant alone
			// would leave column 14 unchanged.
			strRetorno += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa("J", 1);
			strRetorno += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(((int)myServico_Movimento_Tipo).ToString(), 1);
			strRetorno += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(((int)myServico_Movimento_Codigo).ToString(), 2, '0', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.e_Direita);
			// Columns 18 to 61: the barcode string fitted to 44 columns with '0' as fill.
			strRetorno += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myPagamento_Codigo_Barras, 44, '0');
			strRetorno += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myPagamento_Nome_Beneficiario, 30, ' ', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.e_Esquerda);
			// Due date, columns 92 to 99, formatted directly with no width call; an unset date
			// prints 01010001.
			strRetorno += myPagamento_Data_Vencimento.ToString("ddMMyyyy");
			// Title value, discount and addition fill columns 100 to 144, 15 columns each, with 2
			// as the helper's second argument.
			strRetorno += CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myPagamento_Valor_Titulo, 2, 15);
			strRetorno += CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myPagamento_Valor_Desconto, 2, 15);
			strRetorno += CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myPagamento_Valor_Acrescimo, 2, 15);
			// Payment date, columns 145 to 152, also written unfitted.
			strRetorno += myPagamento_Data_Pagamento.ToString("ddMMyyyy");
			strRetorno += CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myPagamento_Valor_Pagamento, 2, 15);
			// Currency quantity, columns 168 to 182, uses 5 as the second argument instead of 2.
			strRetorno += CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myPagamento_Quantidade_Moeda, 5, 15);
			// Payer reference and Nosso_Numero take 20 space-filled columns each, 183 to 222.
			strRetorno += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myPagamento_Referencia_Pagador, 20, ' ', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.e_Esquerda);
			strRetorno += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myNosso_Numero, 20, ' ', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.e_Esquerda);
			strRetorno += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCodigo_Moeda.ToString(), 2, '0', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.e_Direita);
			// CNAB filler, columns 225 to 230; Ocorrencias then fills the last ten, 231 to 240.
			strRetorno += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCNAB, 6, ' ', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.e_Esquerda);
			strRetorno += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myOcorrencias, 10);

            // Remover_Acentos runs after all widths are set, so the line stays 240 columns only if
            // it keeps the length.
            return CALTARIX.Funcoes.Texto.Remover_Acentos(strRetorno);

		}
	}
}
