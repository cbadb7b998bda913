/*
 * Holds the values of one file-header record of a CAIXA 240-position CNAB return and renders them
 * as one text line through ToString. Callers set the public properties and the control values
 * inherited from clsControle, then call ToString. Nothing is checked when a property is set.
 * ToString appends the fields in a fixed order, each through a Textos fixed-width helper, and the
 * widths it uses add up to 240 characters. The private myCNAB fields fill the blank filler slots
 * and have no property.
 */
using CALTARIX.Std.Funcoes;

namespace CALTARIX.Bancario.CNAB.CAIXA.C240
{
	/// <summary>
	/// Extends clsControle, which supplies Controle_Codigo_Caixa, Controle_Lote and
	/// Controle_Registro; these form the first 8 characters (3 + 4 + 1) of the line.
	/// </summary>
	public class clsRetorno_Header_Arquivo : clsControle
	{
		// Item 01 = 9
		private string myCNAB_01 = string.Empty;

		public clsTipos_Enum.eTipo_Inscricao_Empresa Empresa_Inscricao_Tipo
		{
			get { return myEmpresa_Inscricao_Tipo; }
			set { myEmpresa_Inscricao_Tipo = value; }
		}
		/// <summary>
		/// Defaults to CNPJ. ToString writes the enum's integer value, not its name, into a single
		/// character position.
		/// </summary>
		private clsTipos_Enum.eTipo_Inscricao_Empresa myEmpresa_Inscricao_Tipo = clsTipos_Enum.eTipo_Inscricao_Empresa.CNPJ;
		public string Empresa_Inscricao_Numero
		{
			get { return myEmpresa_Inscricao_Numero; }
			set { myEmpresa_Inscricao_Numero = value; }
		}
		/// <summary>
		/// Written in 14 positions with the helper's default fill, whereas the batch header
		/// zero-fills the same number into 15.
		/// </summary>
		private string myEmpresa_Inscricao_Numero = string.Empty;
		public string Empresa_Convenio
		{
			get { return myEmpresa_Convenio; }
			set { myEmpresa_Convenio = value; }
		}
		/// <summary>
		/// Written in 20 positions with ' ' as fill and the Direita side argument.
		/// </summary>
		private string myEmpresa_Convenio = string.Empty;

		public string Empresa_CC_Agencia_Codigo
		{
			get { return myEmpresa_CC_Agencia_Codigo; }
			set { myEmpresa_CC_Agencia_Codigo = value; }
		}
		/// <summary>
		/// Passed through Textos.Pegar_Numeros before it is placed in 5 positions with '0' fill on
		/// the Esquerda side.
		/// </summary>
		private string myEmpresa_CC_Agencia_Codigo = string.Empty;
		public string Empresa_CC_Agencia_DV
		{
			get { return myEmpresa_CC_Agencia_DV; }
			set { myEmpresa_CC_Agencia_DV = value; }
		}
		private string myEmpresa_CC_Agencia_DV = string.Empty;
		public string Empresa_CC_Conta_Numero
		{
			get { return myEmpresa_CC_Conta_Numero; }
			set { myEmpresa_CC_Conta_Numero = value; }
		}
		/// <summary>
		/// Passed through Textos.Pegar_Numeros like the agency code, then placed in 12 positions
		/// with '0' fill on the Esquerda side.
		/// </summary>
		private string myEmpresa_CC_Conta_Numero = string.Empty;
		public string Empresa_CC_Conta_DV
		{
			get { return myEmpresa_CC_Conta_DV; }
			set { myEmpresa_CC_Conta_DV = value; }
		}
		private string myEmpresa_CC_Conta_DV = string.Empty;
		public string Empresa_CC_DV
		{
			get { return myEmpresa_CC_DV; }
			set { myEmpresa_CC_DV = value; }
		}
		/// <summary>
		/// The only one-character field in this record that is given '0' as an explicit fill
		/// character.
		/// </summary>
		private string myEmpresa_CC_DV = string.Empty;

		public string Empresa_Nome
		{
			get { return myEmpresa_Nome; }
			set { myEmpresa_Nome = value; }
		}
		/// <summary>
		/// Written in 30 positions with ' ' fill; accents are removed later from the whole line,
		/// not here.
		/// </summary>
		private string myEmpresa_Nome = string.Empty;

		public string Banco_Nome
		{
			get { return myBanco_Nome; }
			set { myBanco_Nome = value; }
		}
		/// <summary>
		/// Written in 30 positions with ' ' fill, directly after the company name.
		/// </summary>
		private string myBanco_Nome = string.Empty;
		/// <summary>
		/// Filler of 10 positions between the bank name and Arquivo_Codigo. No property sets it, so
		/// it stays empty.
		/// </summary>
		private string myCNAB_02 = string.Empty;
		
		public int Arquivo_Codigo
		{
			get { return myArquivo_Codigo; }
			set { myArquivo_Codigo = value; }
		}
		/// <summary>
		/// Defaults to 1 and is written as a single digit with no decimals.
		/// </summary>
		private int myArquivo_Codigo = 1;
		public System.DateTime Arquivo_Data_Geracao
		{
			get { return myArquivo_Data_Geracao; }
			set { myArquivo_Data_Geracao = value; }
		}
		/// <summary>
		/// Formatted as ddMMyyyy. If left at MinValue it comes out as 01010001.
		/// </summary>
		private System.DateTime myArquivo_Data_Geracao = System.DateTime.MinValue;
		public System.DateTime Arquivo_Hora_Geracao
		{
			get { return myArquivo_Hora_Geracao; }
			set { myArquivo_Hora_Geracao = value; }
		}
		/// <summary>
		/// Only the time part is used, formatted as HHmmss. At MinValue it is written as 000000.
		/// </summary>
		private System.DateTime myArquivo_Hora_Geracao = System.DateTime.MinValue;
		///Informe o número seqüencial do arquivo em uma determinada data, podendo haver mais de um arquivo. Esse número poderá variar de um(1) a noventa e nove (99).
		public int Arquivo_Sequencia
		{
			get { return myArquivo_Numero_Sequencial; }
			set { myArquivo_Numero_Sequencial = value; }
		}
		/// <summary>
		/// Backs Arquivo_Sequencia. Defaults to 0 and is written as a whole number in 6 positions.
		/// </summary>
		private int myArquivo_Numero_Sequencial = 0;
		public string Arquivo_Layout
		{
			get { return myArquivo_Layout; }
			set { myArquivo_Layout = value; }
		}
		/// <summary>
		/// The default "081" is written as it stands in 3 positions.
		/// </summary>
		private string myArquivo_Layout = "081";
		public int Arquivo_Desnsidade
		{
			get { return myArquivo_Desnsidade; }
			set { myArquivo_Desnsidade = value; }
		}
		/// <summary>
		/// Written as a whole number in 5 positions. The default 0 fills them with the helper's
		/// number format.
		/// </summary>
		private int myArquivo_Desnsidade = 0; // LRECL
		public string Reservado_Banco
		{
			get { return myReservado_Banco; }
			set { myReservado_Banco = value; }
		}
		/// <summary>
		/// Written in 20 positions, just before Reservado_Empresa.
		/// </summary>
		private string myReservado_Banco = string.Empty;
		public string Reservado_Empresa
		{
			get { return myReservado_Empresa; }
			set { myReservado_Empresa = value; }
		}
		/// <summary>
		/// Written in 20 positions, just before the closing filler.
		/// </summary>
		private string myReservado_Empresa = string.Empty;
		// Item 20 = 29
		private string myCNAB_03 = string.Empty;

		public clsRetorno_Header_Arquivo()
		{
		}

		/// <summary>
		/// Builds the record by appending each field in layout order. The widths
		/// 3+4+1+9+1+14+20+5+1+12+1+1+30+30+10+1+8+6+6+3+5+20+20+29 add up to 240, so changing any
		/// width or adding a field shifts every later position.
		/// </summary>
		public override string ToString()
		{
			string myTexto = "";

			myTexto += Textos.Pegar_Texto_Largura_Fixa(this.Controle_Codigo_Caixa, 3);
			myTexto += Textos.Pegar_Numero_Largura_Fixa(this.Controle_Lote, 0, 4, '0');
			myTexto += Textos.Pegar_Texto_Largura_Fixa(this.Controle_Registro, 1);

			// The assignment also stores the blank 9-character filler back into myCNAB_01, so
			// calling ToString changes that field.
			myTexto += (myCNAB_01 = Textos.Pegar_Texto_Largura_Fixa(string.Empty, 9));

			myTexto += Textos.Pegar_Texto_Largura_Fixa(((int)myEmpresa_Inscricao_Tipo).ToString(), 1);
			myTexto += Textos.Pegar_Texto_Largura_Fixa(myEmpresa_Inscricao_Numero, 14);
			myTexto += Textos.Pegar_Texto_Largura_Fixa(myEmpresa_Convenio, 20, ' ', Textos.ePegar_Texto_Largura_Fixa_Lado.Direita);
			myTexto += Textos.Pegar_Texto_Largura_Fixa(Textos.Pegar_Numeros(myEmpresa_CC_Agencia_Codigo), 5, '0', Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
			myTexto += Textos.Pegar_Texto_Largura_Fixa(myEmpresa_CC_Agencia_DV, 1);
			myTexto += Textos.Pegar_Texto_Largura_Fixa(Textos.Pegar_Numeros(myEmpresa_CC_Conta_Numero), 12, '0', Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
			myTexto += Textos.Pegar_Texto_Largura_Fixa(myEmpresa_CC_Conta_DV, 1);
			myTexto += Textos.Pegar_Texto_Largura_Fixa(myEmpresa_CC_DV, 1, '0');
			myTexto += Textos.Pegar_Texto_Largura_Fixa(myEmpresa_Nome, 30, ' ');
			myTexto += Textos.Pegar_Texto_Largura_Fixa(myBanco_Nome, 30, ' ');

			myTexto += Textos.Pegar_Texto_Largura_Fixa(myCNAB_02, 10);

			// From here on, numeric fields go through Pegar_Numero_Largura_Fixa with 0 as its
			// second argument, and the two DateTime values are formatted directly.
			myTexto += Textos.Pegar_Numero_Largura_Fixa(myArquivo_Codigo, 0, 1);
			myTexto += myArquivo_Data_Geracao.ToString("ddMMyyyy");
			myTexto += myArquivo_Hora_Geracao.ToString("HHmmss");
			myTexto += Textos.Pegar_Numero_Largura_Fixa(myArquivo_Numero_Sequencial, 0, 6);
			myTexto += Textos.Pegar_Texto_Largura_Fixa(myArquivo_Layout, 3);
			myTexto += Textos.Pegar_Numero_Largura_Fixa(myArquivo_Desnsidade, 0, 5);

			myTexto += Textos.Pegar_Texto_Largura_Fixa(myReservado_Banco, 20);
			myTexto += Textos.Pegar_Texto_Largura_Fixa(myReservado_Empresa, 20);

			// The final 29-position filler brings the line to 240 characters.
			myTexto += Textos.Pegar_Texto_Largura_Fixa(myCNAB_03, 29);

			// Accent removal runs once, on the fully assembled line, before the line is returned.
			return Textos.Remover_Acentos(myTexto);
		}
	}
}
