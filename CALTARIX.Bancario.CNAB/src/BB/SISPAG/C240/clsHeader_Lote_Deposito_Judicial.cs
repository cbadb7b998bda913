/*
 * Builds one fixed-width text line for a judicial deposit batch header from values held in its
 * properties, following the same pattern as clsHeader_Lote_AB. The properties store values without
 * checks, and ToString joins the clsControle control fields and this class's fields in a fixed
 * order, each fitted to a width. Unlike clsHeader_Lote_AB, it also writes file-level data: the
 * file code, generation date and time, sequence number, layout and density. The widths add up to
 * 240 characters, and Remover_Acentos is applied to the result.
 */
using System;
using static CALTARIX.Std.Funcoes.Textos;

namespace CALTARIX.Bancario.CNAB.BB.SISPAG.C240
{
	/// <summary>
	/// With no access modifier the class is internal, so it can only be created inside its own
	/// assembly.
	/// </summary>
	class clsHeader_Lote_Deposito_Judicial : clsControle
	{
		private string myCNAB_01 = string.Empty;
		private clsTipos_Enum.eTipo_Inscricao_Empresa myEmpresa_Inscricao_Tipo = clsTipos_Enum.eTipo_Inscricao_Empresa.CNPJ;
		private string myEmpresa_Inscricao_Numero = string.Empty;
		private string myEmpresa_Convenio = string.Empty;
		private string myEmpresa_Convenio_Codigo = string.Empty;
		private string myEmpresa_Convenio_Reservado = string.Empty;
		private string myEmpresa_Convenio_Arquivo_Teste = string.Empty;
		private string myEmpresa_CC_Agencia_Codigo = string.Empty;
		private string myEmpresa_CC_Agencia_DV = string.Empty;
		private string myEmpresa_CC_Conta_Numero = string.Empty;
		private string myEmpresa_CC_Conta_DV = string.Empty;
		private string myEmpresa_CC_DV = string.Empty;
		private string myEmpresa_Nome = string.Empty;
		private string myBanco_Nome = string.Empty;
		private string myCNAB_02 = string.Empty;
		private clsTipos_Enum.eTipo_Arquivo myArquivo_Codigo = clsTipos_Enum.eTipo_Arquivo.Arquivo_Remessa;
		/// <summary>
		/// If left at DateTime.MinValue, ToString writes "01010001" for the date and "000000" for
		/// the time, so both must be set for a real file.
		/// </summary>
		private DateTime myArquivo_Data_Geracao = DateTime.MinValue;
		private DateTime myArquivo_Hora_Geracao = DateTime.MinValue;
		private int myArquivo_Numero_Sequencial = 0;
		/// <summary>
		/// The default "000" already fills the 3-character layout slot.
		/// </summary>
		private string myArquivo_Layout = "000";
		private int myArquivo_Desnsidade = 0;
		private string myReservado_Banco = string.Empty;
		private string myReservado_Empresa = string.Empty;
		private string myBrancos = string.Empty;
		private string myIdentificacao = string.Empty;
		private string myControle_Vans = string.Empty;
		private string myServico = string.Empty;
		private string myOcorrencia = string.Empty;

		/// <summary>
		/// Does no setup; every field keeps its initializer value.
		/// </summary>
		public clsHeader_Lote_Deposito_Judicial()
		{
		}

		public string CNAB_01 { get { return this.myCNAB_01; } set { this.myCNAB_01 = value; } }
		public clsTipos_Enum.eTipo_Inscricao_Empresa Empresa_Inscricao_Tipo { get { return this.myEmpresa_Inscricao_Tipo; } set { this.myEmpresa_Inscricao_Tipo = value; } }
		public string Empresa_Inscricao_Numero { get { return this.myEmpresa_Inscricao_Numero; } set { this.myEmpresa_Inscricao_Numero = value; } }
		public string Empresa_Convenio { get { return this.myEmpresa_Convenio; } set { this.myEmpresa_Convenio = value; } }
		public string Empresa_Convenio_Codigo { get { return this.myEmpresa_Convenio_Codigo; } set { this.myEmpresa_Convenio_Codigo = value; } }
		public string Empresa_Convenio_Reservado { get { return this.myEmpresa_Convenio_Reservado; } set { this.myEmpresa_Convenio_Reservado = value; } }
		public string Empresa_Convenio_Arquivo_Teste { get { return this.myEmpresa_Convenio_Arquivo_Teste; } set { this.myEmpresa_Convenio_Arquivo_Teste = value; } }
		public string Empresa_CC_Agencia_Codigo { get { return this.myEmpresa_CC_Agencia_Codigo; } set { this.myEmpresa_CC_Agencia_Codigo = value; } }
		public string Empresa_CC_Agencia_DV { get { return this.myEmpresa_CC_Agencia_DV; } set { this.myEmpresa_CC_Agencia_DV = value; } }
		public string Empresa_CC_Conta_Numero { get { return this.myEmpresa_CC_Conta_Numero; } set { this.myEmpresa_CC_Conta_Numero = value; } }
		public string Empresa_CC_Conta_DV { get { return this.myEmpresa_CC_Conta_DV; } set { this.myEmpresa_CC_Conta_DV = value; } }
		/// <summary>
		/// Empresa_DV reads and writes myEmpresa_CC_DV, which ToString renders as the single
		/// character that follows the account check digit.
		/// </summary>
		public string Empresa_DV { get { return this.myEmpresa_CC_DV; } set { this.myEmpresa_CC_DV = value; } }
		public string Empresa_Nome { get { return this.myEmpresa_Nome; } set { this.myEmpresa_Nome = value; } }
		public string Banco_Nome { get { return this.myBanco_Nome; } set { this.myBanco_Nome = value; } }
		public string CNAB_02 { get { return this.myCNAB_02; } set { this.myCNAB_02 = value; } }
		public clsTipos_Enum.eTipo_Arquivo Arquivo_Codigo { get { return this.myArquivo_Codigo; } set { this.myArquivo_Codigo = value; } }
		public DateTime Arquivo_Data_Geracao { get { return this.myArquivo_Data_Geracao; } set { this.myArquivo_Data_Geracao = value; } }
		public DateTime Arquivo_Hora_Geracao { get { return this.myArquivo_Hora_Geracao; } set { this.myArquivo_Hora_Geracao = value; } }
		public int Arquivo_Numero_Sequencial { get { return this.myArquivo_Numero_Sequencial; } set { this.myArquivo_Numero_Sequencial = value; } }
		public string Arquivo_Layout { get { return this.myArquivo_Layout; } set { this.myArquivo_Layout = value; } }
		public int Arquivo_Desnsidade { get { return this.myArquivo_Desnsidade; } set { this.myArquivo_Desnsidade = value; } }
		public string Reservado_Banco { get { return this.myReservado_Banco; } set { this.myReservado_Banco = value; } }
		public string Reservado_Empresa { get { return this.myReservado_Empresa; } set { this.myReservado_Empresa = value; } }
		public string Brancos { get { return this.myBrancos; } set { this.myBrancos = value; } }
		public string Identificacao { get { return this.myIdentificacao; } set { this.myIdentificacao = value; } }
		public string Controle_Vans { get { return this.myControle_Vans; } set { this.myControle_Vans = value; } }
		public string Servico { get { return this.myServico; } set { this.myServico = value; } }
		public string Ocorrencia { get { return this.myOcorrencia; } set { this.myOcorrencia = value; } }

		/// <summary>
		/// Appends thirty-one pieces in a fixed order. The generation date follows 143 characters
		/// of earlier fields and starts at position 144, so resizing any earlier call shifts it and
		/// everything after it.
		/// </summary>
		public override string ToString()
		{
			var vRetorno = "";

			// The bank code and record type are passed with no fill character or side argument,
			// whereas clsHeader_Lote_AB fills the bank code with '0' on the Esquerda side.
			vRetorno += Pegar_Texto_Largura_Fixa(this.Controle_Codigo_BB, 3);
			vRetorno += Pegar_Numero_Largura_Fixa(this.Controle_Lote, 0, 4, '0');
			vRetorno += Pegar_Texto_Largura_Fixa(this.Controle_Registro, 1);
			// CNAB_01 takes 9 space-filled characters, the same span where clsHeader_Lote_AB
			// writes its five service fields, so fields cannot be copied between the two classes
			// without changing the widths.
			vRetorno += Pegar_Texto_Largura_Fixa(this.myCNAB_01, 9, ' ');
			vRetorno += Pegar_Texto_Largura_Fixa(((int)this.myEmpresa_Inscricao_Tipo).ToString(), 1);
			vRetorno += Pegar_Texto_Largura_Fixa(this.myEmpresa_Inscricao_Numero, 14, '0', ePegar_Texto_Largura_Fixa_Lado.Esquerda);
			vRetorno += Pegar_Texto_Largura_Fixa(this.myEmpresa_Convenio, 9, '0', ePegar_Texto_Largura_Fixa_Lado.Esquerda);
			vRetorno += Pegar_Texto_Largura_Fixa(this.myEmpresa_Convenio_Codigo, 4, '0', ePegar_Texto_Largura_Fixa_Lado.Esquerda);
			vRetorno += Pegar_Texto_Largura_Fixa(this.myEmpresa_Convenio_Reservado, 5, ' ');
			vRetorno += Pegar_Texto_Largura_Fixa(this.myEmpresa_Convenio_Arquivo_Teste, 2, ' ');
			// The agency and account text goes through Pegar_Numeros before fitting, so the 5- and
			// 12-character slots receive that helper's result and not the stored string.
			vRetorno += Pegar_Texto_Largura_Fixa(Pegar_Numeros(this.myEmpresa_CC_Agencia_Codigo), 5, '0', ePegar_Texto_Largura_Fixa_Lado.Esquerda);
			vRetorno += Pegar_Texto_Largura_Fixa(this.myEmpresa_CC_Agencia_DV, 1, '0');
			vRetorno += Pegar_Texto_Largura_Fixa(Pegar_Numeros(this.myEmpresa_CC_Conta_Numero), 12, '0', ePegar_Texto_Largura_Fixa_Lado.Esquerda);
			vRetorno += Pegar_Texto_Largura_Fixa(this.myEmpresa_CC_Conta_DV, 1, '0');
			vRetorno += Pegar_Texto_Largura_Fixa(this.myEmpresa_CC_DV, 1, '0');
			vRetorno += Pegar_Texto_Largura_Fixa(myEmpresa_Nome, 30, ' ');
			vRetorno += Pegar_Texto_Largura_Fixa(this.myBanco_Nome, 30, ' ');
			vRetorno += Pegar_Texto_Largura_Fixa(this.myCNAB_02, 10, ' ');
			// The file-code enum is cast to its integer, written as text and fitted to a single
			// character with no fill given.
			vRetorno += Pegar_Texto_Largura_Fixa(((int)this.myArquivo_Codigo).ToString(), 1);
			// The date and time bypass the width helpers: the "ddMMyyyy" pattern always gives 8
			// characters and "HHmmss" (24-hour clock) always gives 6, so no padding is needed.
			vRetorno += this.myArquivo_Data_Geracao.ToString("ddMMyyyy");
			vRetorno += this.myArquivo_Hora_Geracao.ToString("HHmmss");
			// The sequence number and density are integers fitted to 6 and 5 characters with '0'
			// fill through Pegar_Numero_Largura_Fixa.
			vRetorno += Pegar_Numero_Largura_Fixa(myArquivo_Numero_Sequencial, 0, 6, '0');
			vRetorno += Pegar_Texto_Largura_Fixa(this.myArquivo_Layout, 3, ' ');
			vRetorno += Pegar_Numero_Largura_Fixa(this.myArquivo_Desnsidade, 0, 5, '0');
			// The two reserved areas and Brancos use space fill, at 20, 20 and 11 characters.
			vRetorno += Pegar_Texto_Largura_Fixa(this.myReservado_Banco, 20, ' ');
			vRetorno += Pegar_Texto_Largura_Fixa(this.myReservado_Empresa, 20, ' ');
			vRetorno += Pegar_Texto_Largura_Fixa(this.myBrancos, 11, ' ');
			vRetorno += Pegar_Texto_Largura_Fixa(this.myIdentificacao, 3, ' ');
			// These last three string slots use '0' as the fill character rather than spaces, and
			// together they finish the line at position 240.
			vRetorno += Pegar_Texto_Largura_Fixa(this.myControle_Vans, 3, '0');
			vRetorno += Pegar_Texto_Largura_Fixa(this.myServico, 2, '0');
			vRetorno += Pegar_Texto_Largura_Fixa(this.myOcorrencia, 10, '0');

			// The accent removal runs over the whole line after all the fields are joined, as in
			// clsHeader_Lote_AB.
			return Remover_Acentos(vRetorno);
		}

	}

}
