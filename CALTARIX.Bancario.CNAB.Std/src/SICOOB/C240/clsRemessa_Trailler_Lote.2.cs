using CALTARIX.Funcoes;

namespace CALTARIX.Bancario.CNAB.Std.SICOOB.C240
{
    /// <summary>
    /// Represent o Trailler de Lote no Layout de CNAB C240 SICOOB
    /// </summary>
    public class clsRemessa_Trailler_Lote : clsControle
	{
		private string myCNAB_01 = string.Empty;

		/// <summary>
		/// Gets ou sets Qtde_Registros
		/// </summary>
		/// <returns></returns>
		/// <remarks></remarks>
		public decimal Qtde_Registros
		{
			get
			{
				return myQtde_Registros;
			}

			set
			{
				myQtde_Registros = value;
			}
		}

		private decimal myQtde_Registros = 0;

		/// <summary>
		/// Gets ou sets Totalizacao_Cobranca_Simples_Qtd
		/// </summary>
		/// <returns></returns>
		/// <remarks></remarks>
		public decimal Totalizacao_Cobranca_Simples_Qtd
		{
			get
			{
				return myTotalizacao_Cobranca_Simples_Qtd;
			}

			set
			{
				myTotalizacao_Cobranca_Simples_Qtd = value;
			}
		}

		private decimal myTotalizacao_Cobranca_Simples_Qtd = 0;

		/// <summary>
		/// Gets ou sets Totalizacao_Cobranca_Simples_Valor
		/// </summary>
		/// <returns></returns>
		/// <remarks></remarks>
		public decimal Totalizacao_Cobranca_Simples_Valor
		{
			get
			{
				return myTotalizacao_Cobranca_Simples_Valor;
			}

			set
			{
				myTotalizacao_Cobranca_Simples_Valor = value;
			}
		}

		private decimal myTotalizacao_Cobranca_Simples_Valor = 0;

		/// <summary>
		/// Gets ou sets Totalizacao_Cobranca_Vinculada_Qtd
		/// </summary>
		/// <returns></returns>
		/// <remarks></remarks>
		public decimal Totalizacao_Cobranca_Vinculada_Qtd
		{
			get
			{
				return myTotalizacao_Cobranca_Vinculada_Qtd;
			}

			set
			{
				myTotalizacao_Cobranca_Vinculada_Qtd = value;
			}
		}

		private decimal myTotalizacao_Cobranca_Vinculada_Qtd = 0;

		/// <summary>
		/// Gets ou sets Totalizacao_Cobranca_Vinculada_Valor
		/// </summary>
		/// <returns></returns>
		/// <remarks></remarks>
		public decimal Totalizacao_Cobranca_Vinculada_Valor
		{
			get
			{
				return myTotalizacao_Cobranca_Vinculada_Valor;
			}

			set
			{
				myTotalizacao_Cobranca_Vinculada_Valor = value;
			}
		}

		private decimal myTotalizacao_Cobranca_Vinculada_Valor = 0;

		/// <summary>
		/// Gets ou sets Totalizacao_Cobranca_Caucionada_Qtd
		/// </summary>
		/// <returns></returns>
		/// <remarks></remarks>
		public decimal Totalizacao_Cobranca_Caucionada_Qtd
		{
			get
			{
				return myTotalizacao_Cobranca_Caucionada_Qtd;
			}

			set
			{
				myTotalizacao_Cobranca_Caucionada_Qtd = value;
			}
		}

		private decimal myTotalizacao_Cobranca_Caucionada_Qtd = 0;

		/// <summary>
		/// Gets ou sets Totalizacao_Cobranca_Caucionada_Valor
		/// </summary>
		/// <returns></returns>
		/// <remarks></remarks>
		public decimal Totalizacao_Cobranca_Caucionada_Valor
		{
			get
			{
				return myTotalizacao_Cobranca_Caucionada_Valor;
			}

			set
			{
				myTotalizacao_Cobranca_Caucionada_Valor = value;
			}
		}

		private decimal myTotalizacao_Cobranca_Caucionada_Valor = 0;

		/// <summary>
		/// Gets ou sets Totalizacao_Cobranca_Descontada_Qtd
		/// </summary>
		/// <returns></returns>
		/// <remarks></remarks>
		public decimal Totalizacao_Cobranca_Descontada_Qtd
		{
			get
			{
				return myTotalizacao_Cobranca_Descontada_Qtd;
			}

			set
			{
				myTotalizacao_Cobranca_Descontada_Qtd = value;
			}
		}

		private decimal myTotalizacao_Cobranca_Descontada_Qtd = 0;

		/// <summary>
		/// Gets ou sets Totalizacao_Cobranca_Descontada_Valor
		/// </summary>
		/// <returns></returns>
		/// <remarks></remarks>
		public decimal Totalizacao_Cobranca_Descontada_Valor
		{
			get
			{
				return myTotalizacao_Cobranca_Descontada_Valor;
			}

			set
			{
				myTotalizacao_Cobranca_Descontada_Valor = value;
			}
		}

		private decimal myTotalizacao_Cobranca_Descontada_Valor = 0;

		/// <summary>
		/// Gets ou sets Numero_Aviso
		/// </summary>
		/// <returns></returns>
		/// <remarks></remarks>
		public decimal Numero_Aviso
		{
			get
			{
				return myNumero_Aviso;
			}

			set
			{
				myNumero_Aviso = value;
			}
		}

		private decimal myNumero_Aviso = 0;

		private string myCNAB_02 = string.Empty;

		/// <summary>
		/// Retorna string no layout do SICOOB
		/// </summary>
		/// <returns></returns>
		/// <remarks></remarks>
		public override string ToString()
		{
			// Layout: 3+4+1+9+6, then four pairs of 6-digit quantity and 17-column value, then
			// 8+117 = 240 columns.
			string u = "";
			u += Texto.Pegar_Texto_Largura_Fixa(Controle_Codigo_Sicoob, 3);
			u += Texto.Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4);
			u += Texto.Pegar_Texto_Largura_Fixa(Controle_Registro, 1);
			u += Texto.Pegar_Texto_Largura_Fixa(myCNAB_01, 9);
			u += Texto.Pegar_Numero_Largura_Fixa(myQtde_Registros, 0, 6);
			u += Texto.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Simples_Qtd, 0, 6);
			// Monetary values take two decimal places inside 17 columns, while quantities take
			// none inside 6.
			u += Texto.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Simples_Valor, 2, 17);
			u += Texto.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Vinculada_Qtd, 0, 6);
			u += Texto.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Vinculada_Valor, 2, 17);
			u += Texto.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Caucionada_Qtd, 0, 6);
			u += Texto.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Caucionada_Valor, 2, 17);
			u += Texto.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Descontada_Qtd, 0, 6);
			u += Texto.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Descontada_Valor, 2, 17);
			// The notice number fills 8 columns either way, so the record length does not depend
			// on which branch runs.
			if (myNumero_Aviso != decimal.Zero)
				u += Texto.Pegar_Numero_Largura_Fixa(myNumero_Aviso, 0, 8);
			else
				u += Texto.Pegar_Texto_Largura_Fixa("", 8, ' ');
			u += Texto.Pegar_Texto_Largura_Fixa(myCNAB_01, 117);
			return Texto.Remover_Acentos(u);
		}
	}
}
