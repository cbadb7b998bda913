using System;
using CALTARIX.Funcoes;

namespace CALTARIX.Bancario.CNAB.Std.SICOOB.C240
{
	/// <summary>
	/// Header do retorno CNAB do lote de SICOOB
	/// </summary>
	public class clsRetorno_Header_Lote : clsControle
	{

		private string myServico_Tipo_Operacao = "R";

		private string myServico_Tipo = "01";

		private string myServico_CNAB = string.Empty;

		/// <summary>
		/// Same defaults as the remittance batch header: operation "R", service "01" and version
		/// "045".
		/// </summary>
		private string myServico_Layout_Lote_Versao = "045";

		private string myCNAB_01 = string.Empty;

		/// <summary>
		/// Gets ou sets TipoInscricao
		/// </summary>
		/// <returns></returns>
		/// <remarks></remarks>
		public clsTipos_Enum.eTipo_Inscricao_Empresa Empresa_Inscricao_Tipo
		{
			get
			{
				return myEmpresa_Inscricao_Tipo;
			}

			set
			{
				myEmpresa_Inscricao_Tipo = value;
			}
		}

		private clsTipos_Enum.eTipo_Inscricao_Empresa myEmpresa_Inscricao_Tipo = clsTipos_Enum.eTipo_Inscricao_Empresa.CNPJ;

		/// <summary>
		/// Gets ou sets EmpresaInscricaoNumero
		/// </summary>
		/// <returns></returns>
		/// <remarks></remarks>
		public string Empresa_Inscricao_Numero
		{
			get
			{
				return myEmpresa_Inscricao_Numero;
			}

			set
			{
				myEmpresa_Inscricao_Numero = value;
			}
		}

		private string myEmpresa_Inscricao_Numero = string.Empty;

		/// <summary>
		/// Codigo do convênio no banco
		/// </summary>
		/// <returns></returns>
		/// <remarks></remarks>
		public string Empresa_Convenio
		{
			get
			{
				return myEmpresa_Convenio;
			}

			set
			{
				myEmpresa_Convenio = value;
			}
		}

		private string myEmpresa_Convenio = string.Empty;

		/// <summary>
		/// Gets ou sets Empresa_CC_Agencia_Codigo
		/// </summary>
		/// <returns></returns>
		/// <remarks></remarks>
		public string Empresa_CC_Agencia_Codigo
		{
			get
			{
				return myEmpresa_CC_Agencia_Codigo;
			}

			set
			{
				myEmpresa_CC_Agencia_Codigo = value;
			}
		}

		private string myEmpresa_CC_Agencia_Codigo = string.Empty;

		/// <summary>
		/// Gets ou sets Empresa_CC_Agencia_DV
		/// </summary>
		/// <returns></returns>
		/// <remarks></remarks>
		public string Empresa_CC_Agencia_DV
		{
			get
			{
				return myEmpresa_CC_Agencia_DV;
			}

			set
			{
				myEmpresa_CC_Agencia_DV = value;
			}
		}

		private string myEmpresa_CC_Agencia_DV = string.Empty;

		/// <summary>
		/// Gets ou sets Empresa_CC_Conta_Numero
		/// </summary>
		/// <returns></returns>
		/// <remarks></remarks>
		public string Empresa_CC_Conta_Numero
		{
			get
			{
				return myEmpresa_CC_Conta_Numero;
			}

			set
			{
				myEmpresa_CC_Conta_Numero = value;
			}
		}

		private string myEmpresa_CC_Conta_Numero = string.Empty;

		/// <summary>
		/// Gets ou sets Empresa_CC_Conta_DV
		/// </summary>
		/// <returns></returns>
		/// <remarks></remarks>
		public string Empresa_CC_Conta_DV
		{
			get
			{
				return myEmpresa_CC_Conta_DV;
			}

			set
			{
				myEmpresa_CC_Conta_DV = value;
			}
		}

		private string myEmpresa_CC_Conta_DV = string.Empty;

		/// <summary>
		/// Gets ou sets Empresa_CC_DV
		/// </summary>
		/// <returns></returns>
		/// <remarks></remarks>
		public string Empresa_CC_DV
		{
			get
			{
				return myEmpresa_CC_DV;
			}

			set
			{
				myEmpresa_CC_DV = value;
			}
		}

		private string myEmpresa_CC_DV = string.Empty;

		/// <summary>
		/// Gets ou sets Empresa_Nome
		/// </summary>
		/// <returns></returns>
		/// <remarks></remarks>
		public string Empresa_Nome
		{
			get
			{
				return myEmpresa_Nome;
			}

			set
			{
				myEmpresa_Nome = value;
			}
		}

		private string myEmpresa_Nome = string.Empty;

		/// <summary>
		/// Gets ou sets Informacao_1
		/// </summary>
		/// <returns></returns>
		/// <remarks></remarks>
		public string Informacao_1
		{
			get
			{
				return myInformacao_1;
			}

			set
			{
				myInformacao_1 = value;
			}
		}

		private string myInformacao_1 = string.Empty;

		/// <summary>
		/// Gets ou sets Informacao_2
		/// </summary>
		/// <returns></returns>
		/// <remarks></remarks>
		public string Informacao_2
		{
			get
			{
				return myInformacao_2;
			}

			set
			{
				myInformacao_2 = value;
			}
		}

		private string myInformacao_2 = string.Empty;

		/// <summary>
		/// Gets ou sets Controle_Cobrança_Num_Rem_Ret
		/// </summary>
		/// <returns></returns>
		/// <remarks></remarks>
		public int Controle_Cobrança_Num_Rem_Ret
		{
			get
			{
				return myControle_Cobrança_Num_Rem_Ret;
			}

			set
			{
				myControle_Cobrança_Num_Rem_Ret = value;
			}
		}

		private int myControle_Cobrança_Num_Rem_Ret = 0;

		/// <summary>
		/// Gets ou sets Controle_Cobranca_Data_Gravacao
		/// </summary>
		/// <returns></returns>
		/// <remarks></remarks>
		public DateTime Controle_Cobranca_Data_Gravacao
		{
			get
			{
				return myControle_Cobranca_Data_Gravacao;
			}

			set
			{
				myControle_Cobranca_Data_Gravacao = value;
			}
		}

		/// <summary>
		/// The recording date defaults to MaxValue, so an unset value still writes eight digits.
		/// </summary>
		private DateTime myControle_Cobranca_Data_Gravacao = DateTime.MaxValue;

		/// <summary>
		/// Gets ou sets Data_do_Credito
		/// </summary>
		/// <returns></returns>
		/// <remarks></remarks>
		public DateTime Data_do_Credito
		{
			get
			{
				return myData_do_Credito;
			}

			set
			{
				myData_do_Credito = value;
			}
		}

		/// <summary>
		/// The credit date defaults to MinValue.
		/// </summary>
		private DateTime myData_do_Credito = DateTime.MinValue;

		private string myCNAB_02 = string.Empty;

		/// <summary>
		/// Imprime no layout
		/// </summary>
		/// <returns></returns>
		/// <remarks></remarks>
		public override string ToString()
		{
			string u = "";
			u += Texto.Pegar_Texto_Largura_Fixa(Controle_Codigo_Sicoob, 3);
			u += Texto.Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4);
			u += Texto.Pegar_Texto_Largura_Fixa(Controle_Registro, 1);
			u += Texto.Pegar_Texto_Largura_Fixa(myServico_Tipo_Operacao, 1);
			u += Texto.Pegar_Texto_Largura_Fixa(myServico_Tipo, 2);
			u += Texto.Pegar_Texto_Largura_Fixa(myServico_CNAB, 2);
			u += Texto.Pegar_Texto_Largura_Fixa(myServico_Layout_Lote_Versao, 3);
			u += Texto.Pegar_Texto_Largura_Fixa(myCNAB_01, 1);
			u += Texto.Pegar_Texto_Largura_Fixa(Convert.ToInt32(myEmpresa_Inscricao_Tipo).ToString(), 1);
			u += Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Inscricao_Numero, 15, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Pela_Direita);
			u += Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Convenio, 20, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.Pela_Direita);
			u += Texto.Pegar_Texto_Largura_Fixa(myEmpresa_CC_Agencia_Codigo, 5, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Pela_Direita);
			u += Texto.Pegar_Texto_Largura_Fixa(myEmpresa_CC_Agencia_DV, 1);
			// Only the digits of the account number are kept before zero-padding to 12 columns.
			u += Texto.Pegar_Texto_Largura_Fixa(Texto.Pegar_Numeros(myEmpresa_CC_Conta_Numero), 12, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Pela_Direita);
			u += Texto.Pegar_Texto_Largura_Fixa(myEmpresa_CC_Conta_DV, 1);
			u += Texto.Pegar_Texto_Largura_Fixa(myEmpresa_CC_DV, 1);
			u += Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Nome, 30, ' ');
			u += Texto.Pegar_Texto_Largura_Fixa(myInformacao_1, 40);
			u += Texto.Pegar_Texto_Largura_Fixa(myInformacao_2, 40);
			u += Texto.Pegar_Numero_Largura_Fixa(myControle_Cobrança_Num_Rem_Ret, 0, 8);
			u += myControle_Cobranca_Data_Gravacao.ToString("ddMMyyyy");
			// The credit date is always formatted as a date, so an unset MinValue prints as
			// "01010001". The remittance batch header writes zeros for that case instead.
			u += myData_do_Credito.ToString("ddMMyyyy");
			u += Texto.Pegar_Texto_Largura_Fixa(myCNAB_02, 33);
			// Accents are removed after the line is assembled.
			return Texto.Remover_Acentos(u);
		}
	}
}
