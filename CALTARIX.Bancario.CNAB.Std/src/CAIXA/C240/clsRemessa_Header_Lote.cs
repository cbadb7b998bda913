/*
 * Builds the 240-character batch header line of a CNAB 240 remittance for CAIXA. Callers fill the
 * company, agency, beneficiary, message and control fields through the properties. The operation
 * type, service type, service filler, layout version and the two filler fields keep their
 * initializer values, because no property sets them. ToString then joins every value in record
 * order, each fitted to its fixed width by the Funcoes text extensions. It runs accent removal
 * over the whole line at the end.
 */
using System;
using CALTARIX.Funcoes;

namespace CALTARIX.Bancario.CNAB.Std.CAIXA.C240
{
	/// <summary>
	/// Batch header line. Field widths add up to 240
	/// (3+4+1+1+2+2+3+1+1+15+6+1+13+5+1+6+7+1+30+40+40+8+8+8+33), so a change to one width must be
	/// offset elsewhere.
	/// </summary>
	public class clsRemessa_Header_Lote : clsControle
	{
		#region Variáveis Privadas

		/// <summary>
		/// These defaults go out as they stand and must match their field widths of 1, 2, 2 and 3.
		/// </summary>
		private string myServico_Tipo_Operacao = "R";

		private string myServico_Tipo = "01";

		private string myServico_CNAB = "00";

		private string myServico_Layout_Lote_Versao = "067";

		/// <summary>
		/// No property in this class sets it, so the one-character filler after the layout version
		/// comes from its initial empty value.
		/// </summary>
		private string myCNAB_01 = string.Empty;

		/// <summary>
		/// Written as the enum's integer value turned to text, in a field one character wide.
		/// </summary>
		private clsTipos_Enum.eTipo_Inscricao_Empresa myEmpresa_Inscricao_Tipo = clsTipos_Enum.eTipo_Inscricao_Empresa.CNPJ;
		/// <summary>
		/// Written 15 wide and zero-padded on the left, one wider than the 14 used for the same
		/// number in the file header.
		/// </summary>
		private string myEmpresa_Inscricao_Numero = string.Empty;

		/// <summary>
		/// Unlike the agency and the custom boleto code, the beneficiary code keeps any non-digit
		/// characters. It is zero-padded on the left to six.
		/// </summary>
		private string myEmpresa_Codigo_Beneficiario = string.Empty;
		private string myEmpresa_Codigo_Beneficiario_Digito = string.Empty;

		/// <summary>
		/// Padded with '0' to 13 using the extension's default side, unlike the left-padded numeric
		/// fields around it.
		/// </summary>
		private string myEmpresa_Uso_Exclusivo_01 = string.Empty;

		/// <summary>
		/// Left-padded with zeros to five, so an agency entered as "123" is written as "00123".
		/// </summary>
		private string myEmpresa_CC_Agencia_Codigo = string.Empty;
		private string myEmpresa_CC_Agencia_DV = string.Empty;

		/// <summary>
		/// Only its digits are kept, and they are then zero-padded on the left to six.
		/// </summary>
		private string myEmpresa_Boleto_Pers = string.Empty;

		private string myEmpresa_Uso_Exclusivo_02 = string.Empty;

		private string myEmpresa_CC_DV = string.Empty;

		private string myEmpresa_Nome = string.Empty;

		private string myInformacao_1 = string.Empty;

		private string myInformacao_2 = string.Empty;

		/// <summary>
		/// Cast to decimal in ToString and written as an eight-wide number with zero decimal
		/// places.
		/// </summary>
		private int myControle_Cobrança_Num_Rem_Ret = 0;
		/// <summary>
		/// Defaults to DateTime.MaxValue, which is written as "31129999" unless a date is set.
		/// </summary>
		private DateTime myControle_Cobranca_Data_Gravacao = DateTime.MaxValue;
		/// <summary>
		/// Defaults to DateTime.MinValue, which is written as "00000000" unless a date is set.
		/// </summary>
		private DateTime myData_do_Credito = DateTime.MinValue;

		/// <summary>
		/// Also has no setter, so the trailing 33-character filler is always built from an empty
		/// string.
		/// </summary>
		private string myCNAB_02 = string.Empty;

		#endregion

		#region Propriedades Exigidas Pelo Usuário

		public clsTipos_Enum.eTipo_Inscricao_Empresa Empresa_Inscricao_Tipo
		{
			get { return myEmpresa_Inscricao_Tipo; }
			set { myEmpresa_Inscricao_Tipo = value; }
		}

		public string Empresa_Inscricao_Numero
		{
			get { return myEmpresa_Inscricao_Numero; }
			set { myEmpresa_Inscricao_Numero = value; }
		}

		public string Empresa_Codigo_Beneficiario
		{
			get { return myEmpresa_Codigo_Beneficiario; }
			set { myEmpresa_Codigo_Beneficiario = value; }
		}

		public string Empresa_Codigo_Beneficiario_Digito
		{
			get { return myEmpresa_Codigo_Beneficiario_Digito; }
			set { myEmpresa_Codigo_Beneficiario_Digito = value; }
		}

		public string Empresa_Uso_Exclusivo_01
		{
			get { return myEmpresa_Uso_Exclusivo_01; }
			set { myEmpresa_Uso_Exclusivo_01 = value; }
		}

		public string Empresa_CC_Agencia_Codigo
		{
			get { return myEmpresa_CC_Agencia_Codigo; }
			set { myEmpresa_CC_Agencia_Codigo = value; }
		}

		public string Empresa_CC_Agencia_DV
		{
			get { return myEmpresa_CC_Agencia_DV; }
			set { myEmpresa_CC_Agencia_DV = value; }
		}

		public string Empresa_Boleto_Pers
		{
			get { return myEmpresa_Boleto_Pers; }
			set { myEmpresa_Boleto_Pers = value; }
		}

		public string Empresa_Uso_Exclusivo_02
		{
			get { return myEmpresa_Uso_Exclusivo_02; }
			set { myEmpresa_Uso_Exclusivo_02 = value; }
		}

		public string Empresa_CC_DV
		{
			get { return myEmpresa_CC_DV; }
			set { myEmpresa_CC_DV = value; }
		}

		public string Empresa_Nome
		{
			get { return myEmpresa_Nome; }
			set { myEmpresa_Nome = value; }
		}

		public string Informacao_1
		{
			get { return myInformacao_1; }
			set { myInformacao_1 = value; }
		}

		public string Informacao_2
		{
			get { return myInformacao_2; }
			set { myInformacao_2 = value; }
		}

		public int Controle_Cobrança_Num_Rem_Ret
		{
			get { return myControle_Cobrança_Num_Rem_Ret; }
			set { myControle_Cobrança_Num_Rem_Ret = value; }
		}

		public DateTime Controle_Cobranca_Data_Gravacao
		{
			get { return myControle_Cobranca_Data_Gravacao; }
			set { myControle_Cobranca_Data_Gravacao = value; }
		}

		public DateTime Data_do_Credito
		{
			get { return myData_do_Credito; }
			set { myData_do_Credito = value; }
		}

		#endregion

		public clsRemessa_Header_Lote()
		{
		}

		/// <summary>
		/// The order of the concatenated terms is the record layout itself. Moving one term shifts
		/// every field after it. The shared control values come first, taken from the clsControle
		/// base: the bank code in 3 characters, the batch in 4 and the record type in 1.
		/// </summary>
		public override string ToString()
		{
			return CALTARIX.Funcoes.Texto.Remover_Acentos(
			Controle_Codigo_Caixa.Pegar_Texto_Largura_Fixa(3) +
			Controle_Lote.Pegar_Numero_Largura_Fixa(0, 4, '0') +
			Controle_Registro.Pegar_Texto_Largura_Fixa(1) +

			myServico_Tipo_Operacao.Pegar_Texto_Largura_Fixa(1) +
			myServico_Tipo.Pegar_Texto_Largura_Fixa(2) +
			myServico_CNAB.Pegar_Texto_Largura_Fixa(2) +
			myServico_Layout_Lote_Versao.Pegar_Texto_Largura_Fixa(3) +
			myCNAB_01.Pegar_Texto_Largura_Fixa(1) +

			((int)myEmpresa_Inscricao_Tipo).ToString().Pegar_Texto_Largura_Fixa(1) +
			myEmpresa_Inscricao_Numero.Pegar_Texto_Largura_Fixa(15, '0', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda) +

			myEmpresa_Codigo_Beneficiario.Pegar_Texto_Largura_Fixa(6, '0', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda) +
			myEmpresa_Codigo_Beneficiario_Digito.Pegar_Texto_Largura_Fixa(1, '0') +

			myEmpresa_Uso_Exclusivo_01.Pegar_Texto_Largura_Fixa(13, '0') +

			myEmpresa_CC_Agencia_Codigo.Pegar_Texto_Largura_Fixa(5, '0', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda) +
			myEmpresa_CC_Agencia_DV.Pegar_Texto_Largura_Fixa(1) +

			myEmpresa_Boleto_Pers.Pegar_Numeros().Pegar_Texto_Largura_Fixa(6, '0', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda) +

			myEmpresa_Uso_Exclusivo_02.Pegar_Texto_Largura_Fixa(7, '0') +

			myEmpresa_CC_DV.Pegar_Texto_Largura_Fixa(1, '0') +

			myEmpresa_Nome.Pegar_Texto_Largura_Fixa(30, ' ') +
			myInformacao_1.Pegar_Texto_Largura_Fixa(40) +
			myInformacao_2.Pegar_Texto_Largura_Fixa(40) +

			((decimal)myControle_Cobrança_Num_Rem_Ret).Pegar_Numero_Largura_Fixa(0, 8) +
			myControle_Cobranca_Data_Gravacao.ToString("ddMMyyyy") +
			(myData_do_Credito == DateTime.MinValue ? "00000000" : myData_do_Credito.ToString("ddMMyyyy")) +

			myCNAB_02.Pegar_Texto_Largura_Fixa(33)
			);
		}
	}
}
