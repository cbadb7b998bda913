/*
 * Holds the values of one batch-header record of a CAIXA 240-position CNAB return and turns them
 * into one text line through ToString. The service fields at the start are private and fixed at
 * their initial values. The company, message and control fields are public properties that callers
 * set before calling ToString. ToString appends the fields in a fixed order, each through a Textos
 * helper, and the widths add up to 240 characters. The three control fields that open the line
 * come from clsControle, as in the file header.
 */
using CALTARIX.Std.Funcoes;

namespace CALTARIX.Bancario.CNAB.CAIXA.C240
{
	/// <summary>
	/// Shares the clsControle base and the opening 8 characters with the other header and trailer
	/// records of this layout.
	/// </summary>
	public class clsRetorno_Header_Lote : clsControle
	{
		/// <summary>
		/// Fixed at "R" with no property, so every batch header built here carries it in the one
		/// position after the control fields.
		/// </summary>
		private string myServico_Tipo_Operacao = "R";
		/// <summary>
		/// Set to "01" and has no setter; written in 2 positions.
		/// </summary>
		private string myServico_Tipo = "01";
		/// <summary>
		/// Empty and has no setter; written as a 2-position filler.
		/// </summary>
		private string myServico_CNAB = string.Empty;
		/// <summary>
		/// Set to "045" and written in 3 positions. The file header's layout field defaults to
		/// "081" instead.
		/// </summary>
		private string myServico_Layout_Lote_Versao = "045";
		/// <summary>
		/// One-position filler placed between the layout version and the inscription type.
		/// </summary>
		private string myCNAB_01 = string.Empty;
		///<summary> PESSOA FISICA no PDF de Layout da Caixa, e esta descrito apenas como FISICA. </summary>
		public clsTipos_Enum.eTipo_Inscricao_Empresa Empresa_Inscricao_Tipo
		{
			get { return myEmpresa_Inscricao_Tipo; }
			set { myEmpresa_Inscricao_Tipo = value; }
		}
		private clsTipos_Enum.eTipo_Inscricao_Empresa myEmpresa_Inscricao_Tipo = clsTipos_Enum.eTipo_Inscricao_Empresa.CNPJ;
		public string Empresa_Inscricao_Numero
		{
			get { return myEmpresa_Inscricao_Numero; }
			set { myEmpresa_Inscricao_Numero = value; }
		}
		/// <summary>
		/// Zero-filled on the Esquerda side to 15 positions, one wider than the file header's 14.
		/// </summary>
		private string myEmpresa_Inscricao_Numero = string.Empty;
		public string Empresa_Convenio // numero fornecido pelo banco, dentro de cada convênio existe o código do cedente
		{
			get { return myEmpresa_Convenio; }
			set { myEmpresa_Convenio = value; }
		}
		///<summary>Convênio = Cedente, obs.: a CAIXA deixa claro no PDF que "Convênio" é Cedente no Bradesco.</summary>
		private string myEmpresa_Convenio = string.Empty;
		public string Empresa_CC_Agencia_Codigo
		{
			get { return myEmpresa_CC_Agencia_Codigo; }
			set { myEmpresa_CC_Agencia_Codigo = value; }
		}
		/// <summary>
		/// Goes into 5 positions with '0' fill on the Esquerda side. Unlike the account number
		/// below, it is not passed through Textos.Pegar_Numeros first.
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
		/// Passed through Textos.Pegar_Numeros, then zero-filled to 12 positions on the Esquerda
		/// side.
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
		/// Written in one position with the helper's default fill. The file header instead passes
		/// '0' for this field.
		/// </summary>
		private string myEmpresa_CC_DV = string.Empty;
		//-,-,-,-,-,-,-,-,-,-,-,-,-,-,-,-,-,-,-,-,-,-,-,-,-,-,-,-,-,-
		public string Empresa_Nome
		{
			get { return myEmpresa_Nome; }
			set { myEmpresa_Nome = value; }
		}
		private string myEmpresa_Nome = string.Empty;
		//-,-,-,-,-,-,-,-,-,-,-,-,-,-,-,-,-,-,-,-,-,-,-,-,-,-,-,-,-,-
		public string Informacao_1
		{
			get { return myInformacao_1; }
			set { myInformacao_1 = value; }
		}
		/// <summary>
		/// Written in 40 positions. Together with Informacao_2 it takes 80 of the 240 characters.
		/// </summary>
		private string myInformacao_1 = string.Empty;
		public string Informacao_2
		{
			get { return myInformacao_2; }
			set { myInformacao_2 = value; }
		}
		private string myInformacao_2 = string.Empty;
		//-,-,-,-,-,-,-,-,-,-,-,-,-,-,-,-,-,-,-,-,-,-,-,-,-,-,-,-,-,-
		public int Controle_Cobrança_Num_Rem_Ret
		{
			get { return myControle_Cobrança_Num_Rem_Ret; }
			set { myControle_Cobrança_Num_Rem_Ret = value; }
		}
		/// <summary>
		/// Written as a whole number in 8 positions. The default 0 is used if the caller never sets
		/// it.
		/// </summary>
		private int myControle_Cobrança_Num_Rem_Ret = 0;
		public System.DateTime Controle_Cobranca_Data_Gravacao
		{
			get { return myControle_Cobranca_Data_Gravacao; }
			set { myControle_Cobranca_Data_Gravacao = value; }
		}
		/// <summary>
		/// Defaults to MaxValue, so an unset value is written as 31129999 in the ddMMyyyy field.
		/// </summary>
		private System.DateTime myControle_Cobranca_Data_Gravacao = System.DateTime.MaxValue;
		public System.DateTime Data_do_Credito
		{
			get { return myData_do_Credito; }
			set { myData_do_Credito = value; }
		}
		/// <summary>
		/// Defaults to MinValue, so an unset value is written as 01010001.
		/// </summary>
		private System.DateTime myData_do_Credito = System.DateTime.MinValue;
		/// <summary>
		/// A 33-position filler that closes the line. No property sets it.
		/// </summary>
		private string myCNAB_02 = string.Empty;

		public clsRetorno_Header_Lote()
		{
		}

		/// <summary>
		/// Appends the fields in layout order. The widths
		/// 3+4+1+1+2+2+3+1+1+15+20+5+1+12+1+1+30+40+40+8+8+8+33 add up to 240, so any change in
		/// width moves every field after it.
		/// </summary>
		public override string ToString()
		{
			string myTexto = "";

			myTexto += Textos.Pegar_Texto_Largura_Fixa(this.Controle_Codigo_Caixa, 3);
			myTexto += Textos.Pegar_Numero_Largura_Fixa(this.Controle_Lote, 0, 4, '0');
			myTexto += Textos.Pegar_Texto_Largura_Fixa(this.Controle_Registro, 1);

			// The four private service values follow the shared control prefix in this order:
			// operation type, service type, filler, layout version.
			myTexto += Textos.Pegar_Texto_Largura_Fixa(this.myServico_Tipo_Operacao, 1);
			myTexto += Textos.Pegar_Texto_Largura_Fixa(this.myServico_Tipo, 2);
			myTexto += Textos.Pegar_Texto_Largura_Fixa(this.myServico_CNAB, 2);
			myTexto += Textos.Pegar_Texto_Largura_Fixa(this.myServico_Layout_Lote_Versao, 3);
			myTexto += Textos.Pegar_Texto_Largura_Fixa(myCNAB_01, 1);

			myTexto += Textos.Pegar_Texto_Largura_Fixa(((int)myEmpresa_Inscricao_Tipo).ToString(), 1);
			myTexto += Textos.Pegar_Texto_Largura_Fixa(myEmpresa_Inscricao_Numero, 15, '0', Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
			myTexto += Textos.Pegar_Texto_Largura_Fixa(myEmpresa_Convenio, 20, ' ', Textos.ePegar_Texto_Largura_Fixa_Lado.Direita);
			myTexto += Textos.Pegar_Texto_Largura_Fixa(myEmpresa_CC_Agencia_Codigo, 5, '0', Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
			myTexto += Textos.Pegar_Texto_Largura_Fixa(myEmpresa_CC_Agencia_DV, 1);
			// Only the account number is passed through Pegar_Numeros in this record; the agency
			// code above is used as stored.
			myTexto += Textos.Pegar_Texto_Largura_Fixa(Textos.Pegar_Numeros(myEmpresa_CC_Conta_Numero), 12, '0', Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
			myTexto += Textos.Pegar_Texto_Largura_Fixa(myEmpresa_CC_Conta_DV, 1);
			myTexto += Textos.Pegar_Texto_Largura_Fixa(myEmpresa_CC_DV, 1);
			//-,-,-,-,-,-,-,-,-,-,-,-,-,-,-,-,-,-,-,-,-,-,-,-,-,-,-,-,-,-
			myTexto += Textos.Pegar_Texto_Largura_Fixa(myEmpresa_Nome, 30, ' ');
			//-,-,-,-,-,-,-,-,-,-,-,-,-,-,-,-,-,-,-,-,-,-,-,-,-,-,-,-,-,-
			myTexto += Textos.Pegar_Texto_Largura_Fixa(myInformacao_1, 40);
			myTexto += Textos.Pegar_Texto_Largura_Fixa(myInformacao_2, 40);
			//-,-,-,-,-,-,-,-,-,-,-,-,-,-,-,-,-,-,-,-,-,-,-,-,-,-,-,-,-,-
			myTexto += Textos.Pegar_Numero_Largura_Fixa(myControle_Cobrança_Num_Rem_Ret, 0, 8);
			myTexto += myControle_Cobranca_Data_Gravacao.ToString("ddMMyyyy");
			myTexto += myData_do_Credito.ToString("ddMMyyyy");
			myTexto += Textos.Pegar_Texto_Largura_Fixa(myCNAB_02, 33);

			// The assembled line is passed through Textos.Remover_Acentos before it is returned.
			return Textos.Remover_Acentos(myTexto);
		}
	}
}
