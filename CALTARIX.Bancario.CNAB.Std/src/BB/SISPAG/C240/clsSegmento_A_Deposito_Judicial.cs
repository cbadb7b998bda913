using System;

namespace CALTARIX.Bancario.CNAB.Std.BB.SISPAG.C240
{
	/// <summary>
	/// Detail record, segment A, for a judicial deposit credit. The layout is positional only.
	/// ToString yields exactly 240 columns only while every field fills its width:
	/// 3+4+1+5+1+1+2+3+3+5+1+12+1+1+30+20+8+3+15+15+20+8+15+40+2+5+2+3+1+10 = 240.
	/// </summary>
	public class clsSegmento_A_Deposito_Judicial : clsControle
	{
		// Variáveis Privadas
		private const string myServico_Segmento = "A";
		/// <summary>
		/// Starts at 1, so every instance reports itself as row 1 of the lot until the caller
		/// numbers it. The field has 5 columns, so 99999 is the largest row number that fits.
		/// </summary>
		private int myServico_Registro_Lote = 1;
		private clsTipos_Enum.eTipo_Movimento myServico_Movimento_Tipo;
		private clsTipos_Enum.eCodigo_Instrucao_Movimento myServico_Movimento_Codigo;
		private clsTipos_Enum.eCodigo_Camara_Centralizadora_Deposito_Judicial myFavorecido_Camara;
		private int myFavorecido_Banco;
		private int myFavorecido_Conta_Corrente_Agencia_Codigo;
		private string myFavorecido_Conta_Corrente_Agencia_DV;
		private int myFavorecido_Conta_Corrente_Conta_Numero;
		private string myFavorecido_Conta_Corrente_Conta_DV;
		private string myFavorecido_Conta_Corrente_DV;
		private string myFavorecido_Nome = string.Empty;
		private string myCredito_Seu_Numero = string.Empty;
		/// <summary>
		/// Left at DateTime.MinValue, this date is written as 01010001 in columns 094 to 101. The
		/// same holds for the real effective date.
		/// </summary>
		private System.DateTime myCredito_Data_Pagamento = DateTime.MinValue;
		/// <summary>
		/// Appended without padding, so its three characters fill columns 102 to 104 exactly.
		/// Changing it to a value of another length shifts every later field.
		/// </summary>
		private const string myCredito_Moeda_Tipo = "BRL";
		private decimal myCredito_Moeda_Quantidade;
		private decimal myCredito_Valor_Pagamento;
		private string myCredito_Nosso_Numero = string.Empty;
		private DateTime myCredito_Data_Real = DateTime.MinValue;
		private decimal myCredito_Valor_Real;
		/// <summary>
		/// Fixed at 0. Its ToString is the single character of column 230.
		/// </summary>
		private const int myAviso = 0;
		private string myInformacoes_2 = string.Empty;
		private string myCodigo_Finalidade_DOC = string.Empty;
		private string myCodigo_Finalidade_TED = string.Empty;
		private string myCodigo_Finalidade_Complementar = string.Empty;
		private string myCNAB = string.Empty;
		private string myOcorrencias = string.Empty;

		//--------------------------------------------------------------------------------------------------

		#region "Construtores"

		public clsSegmento_A_Deposito_Judicial()
		{
		}
		#endregion

		//--------------------------------------------------------------------------------------------------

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

		public clsTipos_Enum.eCodigo_Camara_Centralizadora_Deposito_Judicial Favorecido_Camara
		{
			get { return myFavorecido_Camara; }
			set { myFavorecido_Camara = value; }
		}

		public int Favorecido_Banco
		{
			get { return myFavorecido_Banco; }
			set { myFavorecido_Banco = value; }
		}

		public int Favorecido_Conta_Corrente_Agencia_Codigo
		{
			get { return myFavorecido_Conta_Corrente_Agencia_Codigo; }
			set { myFavorecido_Conta_Corrente_Agencia_Codigo = value; }
		}

		public string Favorecido_Conta_Corrente_Agencia_DV
		{
			get { return myFavorecido_Conta_Corrente_Agencia_DV; }
			set { myFavorecido_Conta_Corrente_Agencia_DV = value; }
		}

		public int Favorecido_Conta_Corrente_Conta_Numero
		{
			get { return myFavorecido_Conta_Corrente_Conta_Numero; }
			set { myFavorecido_Conta_Corrente_Conta_Numero = value; }
		}

		public string Favorecido_Conta_Corrente_Conta_DV
		{
			get { return myFavorecido_Conta_Corrente_Conta_DV; }
			set { myFavorecido_Conta_Corrente_Conta_DV = value; }
		}

		public string Favorecido_Conta_Corrente_DV
		{
			get { return myFavorecido_Conta_Corrente_DV; }
			set { myFavorecido_Conta_Corrente_DV = value; }
		}

		public string Favorecido_Nome
		{
			get { return myFavorecido_Nome; }
			set { myFavorecido_Nome = value; }
		}

		public string Credito_Seu_Numero
		{
			get { return myCredito_Seu_Numero; }
			set { myCredito_Seu_Numero = value; }
		}

		public DateTime Credito_Data_Pagamento
		{
			get { return myCredito_Data_Pagamento; }
			set { myCredito_Data_Pagamento = value; }
		}

		public string Credito_Moeda_Tipo
		{
			get { return myCredito_Moeda_Tipo; }
		}

		public decimal Credito_Moeda_Quantidade
		{
			get { return myCredito_Moeda_Quantidade; }
			set { myCredito_Moeda_Quantidade = value; }
		}

		public decimal Credito_Valor_Pagamento
		{
			get { return myCredito_Valor_Pagamento; }
			set { myCredito_Valor_Pagamento = value; }
		}

		public string Credito_Nosso_Numero
		{
			get { return myCredito_Nosso_Numero; }
			set { myCredito_Nosso_Numero = value; }
		}

		public DateTime Credito_Data_Real
		{
			get { return myCredito_Data_Real; }
			set { myCredito_Data_Real = value; }
		}

		public decimal Credito_Valor_Real
		{
			get { return myCredito_Valor_Real; }
			set { myCredito_Valor_Real = value; }
		}

		public string Informacoes_2
		{
			get { return myInformacoes_2; }
			set { myInformacoes_2 = value; }
		}

		public string Codigo_Finalidade_DOC
		{
			get { return myCodigo_Finalidade_DOC; }
			set { myCodigo_Finalidade_DOC = value; }
		}

		public string Codigo_Finalidade_TED
		{
			get { return myCodigo_Finalidade_TED; }
			set { myCodigo_Finalidade_TED = value; }
		}

		public string Codigo_Finalidade_Complementar
		{
			get { return myCodigo_Finalidade_Complementar; }
			set { myCodigo_Finalidade_Complementar = value; }
		}

		public string CNAB
		{
			get { return myCNAB; }
			set { myCNAB = value; }
		}

		public int Aviso
		{
			get { return myAviso; }
		}

		public string Ocorrencias
		{
			get { return myOcorrencias; }
			set { myOcorrencias = value; }
		}

		#endregion

		//--------------------------------------------------------------------------------------------------

		public override string ToString()
		{
			string strRetorno;

			strRetorno = "";
			// The appends run strictly in column order. Moving, adding or resizing one of them
			// shifts every later field, because nothing else marks where a field begins.
			strRetorno += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(base.Controle_Codigo_BB, 3); // 001 a 003 Código do Banco na compensação 
			strRetorno += CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(base.Controle_Lote, 0, 4, '0'); // 004 a 007 Lote de Serviço 
			strRetorno += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(base.Controle_Registro, 1); // 008 a 008 Tipo de Registro 
			strRetorno += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myServico_Registro_Lote.ToString(), 5, '0', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.e_Direita); // 009 a 013 Número Sequencial do Registro no Lote 
			strRetorno += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myServico_Segmento, 1); // 014 a 014 Código do Segmento do Registro Detalhe 
			strRetorno += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(((int)myServico_Movimento_Tipo).ToString(), 1); // 015 a 015 Tipo de Movimento 
			strRetorno += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(((int)myServico_Movimento_Codigo).ToString(), 2, '0', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.e_Direita); // 016 a 017 Código de Movimento Remessa 
			// The enum's numeric value is written zero-filled into the three columns 018 to 020,
			// so only values up to 999 fit.
			strRetorno += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(((int)myFavorecido_Camara).ToString(), 3, '0', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.e_Direita); // 018 a 020 Câmara Centralizadora 
			strRetorno += CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myFavorecido_Banco, 0, 3); // 021 a 023 Código do Banco do Favorecido, Depositante ou Remetente 
			strRetorno += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myFavorecido_Conta_Corrente_Agencia_Codigo.ToString(), 5, '0', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.e_Direita); // 024 a 028 Código da Agência do Favorecido, Depositante ou Remetente 
			// This value and the two check digits below are each cut or padded to exactly one
			// character, so an unset or longer value still keeps the line at 240.
			strRetorno += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myFavorecido_Conta_Corrente_Agencia_DV ?? string.Empty, 1); // 029 a 029 DV (Código Verificador da Agência) do Favorecido, Depositante ou Remetente 
			strRetorno += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myFavorecido_Conta_Corrente_Conta_Numero.ToString(), 12, '0', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.e_Direita); // 030 a 041 Conta Corrente do Favorecido, Depositante ou Remetente 
			strRetorno += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myFavorecido_Conta_Corrente_Conta_DV ?? string.Empty, 1); // 042 a 042 DV (Código Verificador da Conta Corrente) do Favorecido, Depositante ou Remetente 
			strRetorno += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myFavorecido_Conta_Corrente_DV ?? string.Empty, 1); // 043 a 043 DV da Ag./Conta do Favorecido, Depositante ou Remetente 
			strRetorno += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myFavorecido_Nome, 30, ' ', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.e_Esquerda); // 044 a 073 Nome do Favorecido, Depositante ou Remetente 
			strRetorno += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCredito_Seu_Numero, 20, ' ', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.e_Esquerda); // 074 a 093 Seu Número 
			// The custom format always gives eight digits for years 1000 onward, so no padding is
			// needed here.
			strRetorno += myCredito_Data_Pagamento.ToString("ddMMyyyy"); // 094 a 101 Data do Pagamento 
			strRetorno += myCredito_Moeda_Tipo; // 102 a 104 Tipo da Moeda
			// The currency quantity is written with 5 decimal places, while the money amounts
			// beside it use 2.
			strRetorno += CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myCredito_Moeda_Quantidade, 5, 15, '0'); // 105 a 119 Quantidade da Moeda 
			strRetorno += CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myCredito_Valor_Pagamento, 2, 15); // 120 a 134 Valor do Pagamento 
			strRetorno += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCredito_Nosso_Numero, 20, ' ', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.e_Esquerda); // 135 a 154 Nosso Número 
			strRetorno += myCredito_Data_Real.ToString("ddMMyyyy"); // 155 a 162 Data Real de Efetivação do Pagamento 
			strRetorno += CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myCredito_Valor_Real, 2, 15); // 163 a 177 Valor Real de Efetivação do Pagamento 
			strRetorno += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myInformacoes_2, 40, ' ', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.e_Esquerda); // 178 a 217 Informações 2 (para compor o codigo de barras) 
			strRetorno += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCodigo_Finalidade_DOC, 2); // 218 a 219 Codigo Finalidade Doc 
			strRetorno += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCodigo_Finalidade_TED, 5); // 220 a 224 Codigo Finalidade Ted 
			strRetorno += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCodigo_Finalidade_Complementar, 2); // 225 a 226 Codigo Finalidade Complementar 
			strRetorno += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCNAB, 3, ' ', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.e_Esquerda); // 227 a 229 Brancos 
			strRetorno += Aviso.ToString(); // 230 a 230 Aviso ao Favorecido 
			strRetorno += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myOcorrencias, 10); // 231 a 240 Codigo Ocorrencias para Retorno 

            // Accents are stripped once, over the whole assembled line. Name, number and
            // information fields may therefore be set with accented text.
            return CALTARIX.Funcoes.Texto.Remover_Acentos(strRetorno);
		}
	
	}
}
