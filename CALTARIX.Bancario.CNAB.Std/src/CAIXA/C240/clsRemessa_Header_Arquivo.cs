/*
 * Holds the fields of the file header record of a CAIXA C240 remittance and renders them as one
 * line in ToString. Callers set the public properties and then call ToString. ToString
 * concatenates the three control values inherited from clsControle and every field, each at a
 * fixed width and in record order. Fields without a property keep their initial values and add
 * only their width.
 */
using System;
using CALTARIX.Funcoes;

namespace CALTARIX.Bancario.CNAB.Std.CAIXA.C240
{
	public class clsRemessa_Header_Arquivo : clsControle
	{
		#region Variáveis Privadas

		/// <summary>
		/// No property or other code writes this field, so it stays empty and only its 9-column
		/// width reaches the line; the same holds for myCNAB_02 (10 columns) and myCNAB_03 (29
		/// columns).
		/// </summary>
		private string myCNAB_01 = string.Empty;

		/// <summary>
		/// Written as the enum's integer value in a 1-column slot, so CNPJ is the value used unless
		/// a caller sets another.
		/// </summary>
		private clsTipos_Enum.eTipo_Inscricao_Empresa myEmpresa_Inscricao_Tipo = clsTipos_Enum.eTipo_Inscricao_Empresa.CNPJ;
		private string myEmpresa_Inscricao_Numero = string.Empty;
		private string myEmpresa_Convenio = string.Empty;
		private string myEmpresa_CC_Agencia_Codigo = string.Empty;
		private string myEmpresa_CC_Agencia_DV = string.Empty;

		private string myEmpresa_Codigo_Beneficiario = string.Empty;
		private string myEmpresa_Codigo_Beneficiario_Digito = string.Empty;

		private string myEmpresa_Uso_Exclusivo = string.Empty;

		private string myEmpresa_Nome = string.Empty;
		private string myBanco_Nome = string.Empty;

		private string myCNAB_02 = string.Empty;

		/// <summary>
		/// Emitted in a 1-column numeric slot and starts at 1.
		/// </summary>
		private int myArquivo_Codigo = 1;
		/// <summary>
		/// Only the date part is written, as ddMMyyyy; if a caller never sets it, DateTime.MinValue
		/// formats as 01010001.
		/// </summary>
		private DateTime myArquivo_Data_Geracao = DateTime.MinValue;
		/// <summary>
		/// Only the time part is written, as HHmmss, so any date carried here is ignored; left at
		/// DateTime.MinValue it gives 000000.
		/// </summary>
		private DateTime myArquivo_Hora_Geracao = DateTime.MinValue;

		private int myArquivo_Numero_Sequencial = 0;
		/// <summary>
		/// Starts as "081" and is written in a 3-column slot.
		/// </summary>
		private string myArquivo_Layout = "081";
		private int myArquivo_Desnsidade = 0;

		private string myReservado_Banco = string.Empty;
		private string myReservado_Empresa = string.Empty;
		private string myCNAB_03 = string.Empty;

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

		public string Empresa_Convenio
		{
			get { return myEmpresa_Convenio; }
			set { myEmpresa_Convenio = value; }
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

		public string Empresa_Uso_Exclusivo
		{
			get { return myEmpresa_Uso_Exclusivo; }
			set { myEmpresa_Uso_Exclusivo = value; }
		}

		public string Empresa_Nome
		{
			get { return myEmpresa_Nome; }
			set { myEmpresa_Nome = value; }
		}

		public string Banco_Nome
		{
			get { return myBanco_Nome; }
			set { myBanco_Nome = value; }
		}

		public int Arquivo_Codigo
		{
			get { return myArquivo_Codigo; }
			set { myArquivo_Codigo = value; }
		}

		public DateTime Arquivo_Data_Geracao
		{
			get { return myArquivo_Data_Geracao; }
			set { myArquivo_Data_Geracao = value; }
		}

		public DateTime Arquivo_Hora_Geracao
		{
			get { return myArquivo_Hora_Geracao; }
			set { myArquivo_Hora_Geracao = value; }
		}

		/// <summary>
		/// Reads and writes myArquivo_Numero_Sequencial, which is emitted as a 6-column number.
		/// </summary>
		public int Arquivo_Sequencia
		{
			get { return myArquivo_Numero_Sequencial; }
			set { myArquivo_Numero_Sequencial = value; }
		}

		public string Arquivo_Layout
		{
			get { return myArquivo_Layout; }
			set { myArquivo_Layout = value; }
		}

		public int Arquivo_Desnsidade
		{
			get { return myArquivo_Desnsidade; }
			set { myArquivo_Desnsidade = value; }
		}


		public string Reservado_Banco
		{
			get { return myReservado_Banco; }
			set { myReservado_Banco = value; }
		}

		public string Reservado_Empresa
		{
			get { return myReservado_Empresa; }
			set { myReservado_Empresa = value; }
		}
		#endregion

		#region ||| CONSTRUTOR |||

		public clsRemessa_Header_Arquivo()
		{
		}
		#endregion
		/// <summary>
		/// Appends each field in order with the width passed to Pegar_Texto_Largura_Fixa or
		/// Pegar_Numero_Largura_Fixa, and the two DateTime format strings give 8 and 6 characters;
		/// the total is 3+4+1+9+1+14+20+5+1+6+1+7+30+30+10+1+8+6+6+3+5+20+20+29 = 240. Changing any
		/// width or the order moves every later field.
		/// </summary>
		public override string ToString()
		{
			// Texto.Remover_Acentos is applied once to the whole concatenated line, not to each
			// field separately.
			return CALTARIX.Funcoes.Texto.Remover_Acentos(
			Controle_Codigo_Caixa.Pegar_Texto_Largura_Fixa(3) +
			Controle_Lote.Pegar_Numero_Largura_Fixa(0, 4, '0') +
			Controle_Registro.Pegar_Texto_Largura_Fixa(1) +

			myCNAB_01.Pegar_Texto_Largura_Fixa(9) +

			((int)myEmpresa_Inscricao_Tipo).ToString().Pegar_Texto_Largura_Fixa(1) +
			myEmpresa_Inscricao_Numero.Pegar_Texto_Largura_Fixa(14) +

			myEmpresa_Convenio.Pegar_Texto_Largura_Fixa(20, ' ', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda) +

			myEmpresa_CC_Agencia_Codigo.Pegar_Numeros().Pegar_Texto_Largura_Fixa(5, '0', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda) +
			myEmpresa_CC_Agencia_DV.Pegar_Texto_Largura_Fixa(1) +

			myEmpresa_Codigo_Beneficiario.Pegar_Numeros().Pegar_Texto_Largura_Fixa(6, '0', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda) +
			myEmpresa_Codigo_Beneficiario_Digito.Pegar_Texto_Largura_Fixa(1, '0') +

			myEmpresa_Uso_Exclusivo.Pegar_Texto_Largura_Fixa(7, '0') +

			myEmpresa_Nome.Pegar_Texto_Largura_Fixa(30, ' ') +
			myBanco_Nome.Pegar_Texto_Largura_Fixa(30, ' ') +
			myCNAB_02.Pegar_Texto_Largura_Fixa(10) +

			((decimal)myArquivo_Codigo).Pegar_Numero_Largura_Fixa(0, 1) +
			myArquivo_Data_Geracao.ToString("ddMMyyyy") +
			myArquivo_Hora_Geracao.ToString("HHmmss") +
			((decimal)myArquivo_Numero_Sequencial).Pegar_Numero_Largura_Fixa(0, 6) +
			myArquivo_Layout.Pegar_Texto_Largura_Fixa(3) +
			((decimal)myArquivo_Desnsidade).Pegar_Numero_Largura_Fixa(0, 5) +
			myReservado_Banco.Pegar_Texto_Largura_Fixa(20) +
			myReservado_Empresa.Pegar_Texto_Largura_Fixa(20, ' ', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Direita) +
			myCNAB_03.Pegar_Texto_Largura_Fixa(29)
			);
		}
	}
}
