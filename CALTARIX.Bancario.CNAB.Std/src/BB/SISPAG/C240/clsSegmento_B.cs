/*
 * Builds one 240-column segment B detail line from the payee's registration, address, due date,
 * five amounts, document code, UG code and ISPB identifier. Callers set the public properties,
 * plus the bank code, lot and record type inherited from clsControle, and then call ToString.
 * ToString appends every field at a fixed width in column order and passes the finished line
 * through Remover_Acentos. No property checks its input, so all width fitting happens inside
 * ToString.
 */
using System;

namespace CALTARIX.Bancario.CNAB.Std.BB.SISPAG.C240
{
	public class clsSegmento_B : clsControle
	{
		#region "Variáveis Privadas"

		/// <summary>
		/// Sequence number of this record within its lot, written zero-filled in columns 9 to 13.
		/// It has no initializer, so it starts at 0 (segment J starts at 1), and callers must
		/// number each record themselves.
		/// </summary>
		private int myServico_Registro_Lote;
		/// <summary>
		/// Unlike segment J, this is settable, and ToString writes this field rather than a
		/// literal. Only a one-character value fits column 14 as given; the default is B.
		/// </summary>
		private string myServico_Segmento = "B";
		private string myCNAB = string.Empty;
		/// <summary>
		/// Written as the enum's integer value in the single column 18, so only members with a
		/// one-digit value fit without being cut.
		/// </summary>
		private clsTipos_Enum.eTipo_Inscricao_Favorecido myDados_Complementares_Favorecido_Inscricao_Tipo;
		/// <summary>
		/// ToString calls ToString() on this string, on the address number, the CEP, the UG code
		/// and the ISPB string before fitting them. Setting any of them to null therefore makes
		/// ToString throw a NullReferenceException.
		/// </summary>
		private string myDados_Complementares_Favorecido_Inscricao_Numero = string.Empty;
		private string myDados_Complementares_Favorecido_Logradouro = string.Empty;
		private string myDados_Complementares_Favorecido_Numero = string.Empty;
		private string myDados_Complementares_Favorecido_Complemento = string.Empty;
		private string myDados_Complementares_Favorecido_Bairro = string.Empty;
		private string myDados_Complementares_Favorecido_Cidade = string.Empty;
		private string myDados_Complementares_Favorecido_CEP = string.Empty;
		private string myDados_Complementares_Favorecido_Complemento_CEP = string.Empty;
		private string myDados_Complementares_Favorecido_UF = string.Empty;
		private DateTime myDados_Complementares_Pagto_Data_Vencimento = DateTime.MinValue;
		private decimal myDados_Complementares_Pagto_Valor_Documento;
		private decimal myDados_Complementares_Pagto_Valor_Abatimento;
		private decimal myDados_Complementares_Pagto_Valor_Desconto;
		private decimal myDados_Complementares_Pagto_Valor_Mora;
		private decimal myDados_Complementares_Pagto_Valor_Multa;
		private string myDados_Complementares_Codigo_Documento_Favorecido = string.Empty;
		/// <summary>
		/// Constant 0 with a getter and no setter, so column 226 can't be changed from outside.
		/// </summary>
		private const int myAviso = 0;
		private string myCodigo_UG_Centralizadora = string.Empty;
		private string myIdentificacao_Banco_ISPB = string.Empty;

		#endregion

		//--------------------------------------------------------------------------------------------------

		#region "Construtores"

		public clsSegmento_B()
		{ }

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
			set { myServico_Segmento = value; }
		}

		public string CNAB
		{
			get { return myCNAB; }
			set { myCNAB = value; }
		}

		public clsTipos_Enum.eTipo_Inscricao_Favorecido Dados_Complementares_Favorecido_Inscricao_Tipo
		{
			get { return myDados_Complementares_Favorecido_Inscricao_Tipo; }
			set { myDados_Complementares_Favorecido_Inscricao_Tipo = value; }
		}

		public string Dados_Complementares_Favorecido_Inscricao_Numero
		{
			get { return myDados_Complementares_Favorecido_Inscricao_Numero; }
			set { myDados_Complementares_Favorecido_Inscricao_Numero = value; }
		}

		public string Dados_Complementares_Favorecido_Logradouro
		{
			get { return myDados_Complementares_Favorecido_Logradouro; }
			set { myDados_Complementares_Favorecido_Logradouro = value; }
		}

		public string Dados_Complementares_Favorecido_Numero
		{
			get { return myDados_Complementares_Favorecido_Numero; }
			set { myDados_Complementares_Favorecido_Numero = value; }
		}

		public string Dados_Complementares_Favorecido_Complemento
		{
			get { return myDados_Complementares_Favorecido_Complemento; }
			set { myDados_Complementares_Favorecido_Complemento = value; }
		}

		public string Dados_Complementares_Favorecido_Bairro
		{
			get { return myDados_Complementares_Favorecido_Bairro; }
			set { myDados_Complementares_Favorecido_Bairro = value; }
		} 

		public string Dados_Complementares_Favorecido_Cidade
		{
			get { return myDados_Complementares_Favorecido_Cidade; }
			set { myDados_Complementares_Favorecido_Cidade = value; }
		}

		public string Dados_Complementares_Favorecido_CEP
		{
			get { return myDados_Complementares_Favorecido_CEP; }
			set { myDados_Complementares_Favorecido_CEP = value; }
		}

		public string Dados_Complementares_Favorecido_Complemento_CEP
		{
			get { return myDados_Complementares_Favorecido_Complemento_CEP; }
			set { myDados_Complementares_Favorecido_Complemento_CEP = value; }
		}

		public string Dados_Complementares_Favorecido_UF
		{
			get { return myDados_Complementares_Favorecido_UF; }
			set { myDados_Complementares_Favorecido_UF = value; }
		}

		public DateTime Dados_Complementares_Pagto_Data_Vencimento
		{
			get { return myDados_Complementares_Pagto_Data_Vencimento; }
			set { myDados_Complementares_Pagto_Data_Vencimento = value; }
		}

		public decimal Dados_Complementares_Pagto_Valor_Documento
		{
			get { return myDados_Complementares_Pagto_Valor_Documento; }
			set { myDados_Complementares_Pagto_Valor_Documento = value; }
		}

		public decimal Dados_Complementares_Pagto_Valor_Abatimento
		{
			get { return myDados_Complementares_Pagto_Valor_Abatimento; }
			set { myDados_Complementares_Pagto_Valor_Abatimento = value; }
		}

		public decimal Dados_Complementares_Pagto_Valor_Desconto
		{
			get { return myDados_Complementares_Pagto_Valor_Desconto; }
			set { myDados_Complementares_Pagto_Valor_Desconto = value; }
		}

		public decimal Dados_Complementares_Pagto_Valor_Mora
		{
			get { return myDados_Complementares_Pagto_Valor_Mora; }
			set { myDados_Complementares_Pagto_Valor_Mora = value; }
		}

		public decimal Dados_Complementares_Pagto_Valor_Multa
		{
			get { return myDados_Complementares_Pagto_Valor_Multa; }
			set { myDados_Complementares_Pagto_Valor_Multa = value; }
		}

		public string Dados_Complementares_Codigo_Documento_Favorecido
		{
			get { return myDados_Complementares_Codigo_Documento_Favorecido; }
			set { myDados_Complementares_Codigo_Documento_Favorecido = value; }
		}

		public int Aviso
		{
			get { return myAviso; }
		}

		public string Codigo_UG_Centralizadora
		{
			get { return myCodigo_UG_Centralizadora; }
			set { myCodigo_UG_Centralizadora = value; }
		}

		public string Identificacao_Banco_ISPB
		{
			get { return myIdentificacao_Banco_ISPB; }
			set { myIdentificacao_Banco_ISPB = value; }
		}

		#endregion

		//--------------------------------------------------------------------------------------------------

		public override string ToString()
		{
			// The fixed widths below add up to exactly 240: 3+4+1+5+1 fill columns 1 to 14, and
			// the last two fields, 6 and 8 wide, fill 227 to 240. Each trailing column range
			// depends on every earlier width, so widening one field shifts all later fields.
			string strRetorno;

			strRetorno = "";
			// Bank code, lot and record type are read from clsControle, so they must be set on the
			// base before ToString is called. The lot goes through the numeric helper with 0 as
			// its second argument and a width of 4.
			strRetorno += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(base.Controle_Codigo_BB, 3, ' ', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.e_Direita); // 001 a 003 Código do Banco na Compensação 
			strRetorno += CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(base.Controle_Lote, 0, 4, '0'); // 004 a 007 Lote de Serviço 
			strRetorno += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(base.Controle_Registro, 1, ' ', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.e_Direita); // 008 a 008 Tipo de Registro 
			strRetorno += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myServico_Registro_Lote.ToString(), 5, '0', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.e_Direita); // 009 a 013 Número Sequencial do Registro no Lote 
			// Writes the settable field, so changing Servico_Segmento changes column 14 directly.
			strRetorno += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myServico_Segmento, 1, ' ', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.e_Direita); // 014 a 014 Código do Segmento do Registro Detalhe 
			// Three-column filler, columns 15 to 17, filled with spaces when CNAB is left empty.
			strRetorno += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCNAB, 3, ' '); // 015 a 017 Brancos 
			strRetorno += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(((int)myDados_Complementares_Favorecido_Inscricao_Tipo).ToString(), 1, ' ', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.e_Direita); // 018 a 018 Tipo de Inscrição do Favorecido 
			// The registration number is a string, yet it is zero-filled to 14 columns, 19 to 32,
			// like the sequence number.
			strRetorno += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myDados_Complementares_Favorecido_Inscricao_Numero.ToString(), 14, '0', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.e_Direita); // 019 a 032 Número de Inscrição do Favorecido 
			strRetorno += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myDados_Complementares_Favorecido_Logradouro, 30, ' '); // 033 a 062 Logradouro do Favorecido
			strRetorno += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myDados_Complementares_Favorecido_Numero.ToString(), 5, '0', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.e_Direita); // 063 a 067 Número do Local 
			strRetorno += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myDados_Complementares_Favorecido_Complemento, 15, ' '); // 068 a 082 Casa / Apartamento 
			strRetorno += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myDados_Complementares_Favorecido_Bairro, 15, ' '); // 083 a 097 Bairro 
			strRetorno += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myDados_Complementares_Favorecido_Cidade, 20, ' '); // 098 a 117 Cidade 
			// The CEP is split over two fields: five columns for the CEP string and three
			// zero-filled columns, 123 to 125, for its complement. Callers must pass the two parts
			// separately.
			strRetorno += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myDados_Complementares_Favorecido_CEP.ToString(), 5, '0'); // 118 a 122 CEP 
			strRetorno += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myDados_Complementares_Favorecido_Complemento_CEP, 3, '0', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.e_Direita); // 123 a 125 Complemento do CEP 
			strRetorno += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myDados_Complementares_Favorecido_UF, 2, ' '); // 126 a 127 Sigla do Estado 
			// The date is formatted as ddMMyyyy before fitting, so it is already 8 characters. An
			// unset date is DateTime.MinValue and is written as 01010001.
			strRetorno += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myDados_Complementares_Pagto_Data_Vencimento.ToString("ddMMyyyy"), 8, '0'); // 128 a 135 Data de vencimento 
			// Each of the five amounts takes 15 columns, 136 to 210 in all, through the numeric
			// helper with 2 as its second argument and '0' as fill.
			strRetorno += CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myDados_Complementares_Pagto_Valor_Documento, 2, 15, '0'); // 136 a 150 Valor Nominal 
			strRetorno += CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myDados_Complementares_Pagto_Valor_Abatimento, 2, 15, '0'); // 151 a 165 Valor do Abatimento 
			strRetorno += CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myDados_Complementares_Pagto_Valor_Desconto, 2, 15, '0'); // 166 a 180 Valor do Desconto 
			strRetorno += CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myDados_Complementares_Pagto_Valor_Mora, 2, 15, '0'); // 181 a 195 Valor da Mora 
			strRetorno += CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myDados_Complementares_Pagto_Valor_Multa, 2, 15, '0'); // 196 a 210 Valor da Multa 
			// Payee document code, 15 space-filled columns from 211 to 225.
			strRetorno += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myDados_Complementares_Codigo_Documento_Favorecido, 15, ' '); // 211 a 225 Código do Favorecido 
			// Aviso is the constant 0, so this always adds exactly one character, at column 226,
			// without a width call.
			strRetorno += Aviso.ToString(); // 226 a 226 Aviso ao Favorecido 
			// The UG code is zero-filled to 6 columns and the ISPB identifier zero-filled to 8,
			// so the line ends exactly at column 240.
			strRetorno += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCodigo_UG_Centralizadora.ToString(), 6, '0', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.e_Direita); // 227 a 232 Código da UG Centralizadora 
			strRetorno += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myIdentificacao_Banco_ISPB.ToString(), 8, '0', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.e_Direita); // 233 a 240 Identificação do Banco no ISPB 

            // Remover_Acentos runs on the whole line after every width is fixed, so the 240-column
            // layout depends on it returning a string of the same length.
            return CALTARIX.Funcoes.Texto.Remover_Acentos(strRetorno);
		}
	}

}
