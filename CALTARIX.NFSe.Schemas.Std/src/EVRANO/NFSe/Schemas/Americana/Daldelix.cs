/*
 * Holds the Americana RPS data model: enums with explicit numeric codes, plus property bags for
 * one RPS, its services, its taker and its provider. A clsListaRps owns a list of clsServico, one
 * clsTomador and one clsPrestador, each created by a field initializer. A new instance can
 * therefore be filled in through nested properties without building those parts first. Every
 * property is a direct get/set over a private field, except clsServico.Aliquota, whose setter
 * scales its input. Nothing here validates values, and defaults come only from the field
 * initializers.
 */
using System;
using System.Collections.Generic;

namespace EVRANO.NFSe.Schemas.Americana
{

	/// <summary>
	/// Codes are 1 and 2, while the Vinhedo enum of the same name uses 0 and 1. A cast between the
	/// two types keeps the number, not the name, so Vinhedo Retido_Na_Fonte (1) becomes A_Receber
	/// (1) here.
	/// </summary>
	public enum eTipDeRecolhimento
	{
		A_Receber = 1, 
		Retido_Na_Fonte = 2, 
	}


	/// <summary>
	/// Neither member is 0, so an unassigned value of this type names no member; the fields of this
	/// type below start explicitly at nao.
	/// </summary>
	public enum eSimNao
	{
		sim= 1,
		nao= 2,
	}


	public enum eStatusRps
	{
		normal= 1, 
		cancelado= 2, 
	}


	public enum eTipoRps
	{
		rps= 1, 
		nota_fiscal_conjugada_Mista= 2, 
		cupom= 3,
	}


	/// <summary>
	/// Members use accented identifiers, which C# accepts; references must spell them exactly,
	/// accents included.
	/// </summary>
	public enum eNaturezaOperacao
	{
		tributação_no_município= 1, 
		tributação_fora_do_municipio= 2, 
		isencao= 3, 
		imune= 4, 
		exigibilidade_suspensa_por_decisao_judicial= 5, 
		exigibilidade_suspensa_por_procedimento_administrativo= 6, 
	}


	/// <summary>
	/// nenhum is 0 and so is default(eRegimeEspecialTributacao), but clsListaRps starts its field
	/// at estimativa instead.
	/// </summary>
	public enum eRegimeEspecialTributacao
	{
		nenhum= 0, 
		microempresa_municipal= 1, 
		estimativa= 2, 
		sociedade_de_profissionais= 3, 
		cooperativa= 4, 
		microempresario_individual_MEI= 5, 
		microempresario_e_empresa_de_pequeno_porte_ME_EPP= 6,
	}


	public enum eIndicacaoCpfCnpj
	{
		cpf= 1,
		cnpj= 2, 
		nao_informado= 3, 
	}


	public enum eSituacaoLoteRps
	{
		nao_recebido= 1,
		ano_processado= 2,
		processado_com_erro= 3,
		processado_com_sucesso= 4, 
	}


	/// <summary>
	/// One RPS record: header codes, a service list, taker and provider data, plus Protocolo and
	/// Numero_NFSe stored as plain values. Setters store whatever they get, so assigning null to
	/// Servico, Tomador or Prestador replaces the preset instance with null.
	/// </summary>
	public class clsListaRps
	{
		public string Serie 
		{
			get
			{
				return mySerie;
			}
			set
			{
				mySerie = value;
			}
		}
		public eTipoRps Tipo 
		{
			get
			{
				return myTipo;
			}
			set
			{
				myTipo = value;
			}
		}
		public System.DateTime DataEmissao 
		{
			get
			{
				return myDataEmissao;
			}
			set
			{
				myDataEmissao = value;
			}
		}
		public eNaturezaOperacao NaturezaOperacao 
		{
			get
			{
				return myNaturezaOperacao;
			}
			set
			{
				myNaturezaOperacao = value;
			}
		}
		public eRegimeEspecialTributacao RegimeEspecialTributacao 
		{
			get
			{
				return myRegimeEspecialTributacao;
			}
			set
			{
				myRegimeEspecialTributacao = value;
			}
		}
		public eSimNao OptanteSimplesNacional 
		{
			get
			{
				return myOptanteSimplesNacional;
			}
			set
			{
				myOptanteSimplesNacional = value;
			}
		}
		public eSimNao IncentivadorCultural 
		{
			get
			{
				return myIncentivadorCultural;
			}
			set
			{
				myIncentivadorCultural = value;
			}
		}
		public eStatusRps Status 
		{
			get
			{
				return myStatus;
			}
			set
			{
				myStatus = value;
			}
		}
		public System.String RazaoSocial 
		{
			get
			{
				return myRazaoSocial;
			}
			set
			{
				myRazaoSocial = value;
			}
		}
		/// <summary>
		/// Starts as an empty list, not null; the setter stores the given list reference rather
		/// than copying its items.
		/// </summary>
		public System.Collections.Generic.List<clsServico> Servico 
		{
			get
			{
				return myServico;
			}
			set
			{
				myServico = value;
			}
		}
		public clsPrestador Prestador 
		{
			get
			{
				return myPrestador;
			}
			set
			{
				myPrestador = value;
			}
		}
		public clsTomador Tomador
		{
			get
			{
				return myTomador;
			}
			set
			{
				myTomador = value;
			}
		}


		/// <summary>
		/// The numbers start at 0 and stay there until a caller assigns them.
		/// </summary>
		private int myNumero_Rps = 0;
		private string mySerie = string.Empty;
		private EVRANO.NFSe.Schemas.Americana.eTipoRps myTipo = EVRANO.NFSe.Schemas.Americana.eTipoRps.rps;
		/// <summary>
		/// Starts at DateTime.MinValue (year 1) until a caller assigns an emission date.
		/// </summary>
		private DateTime myDataEmissao = DateTime.MinValue;
		private EVRANO.NFSe.Schemas.Americana.eNaturezaOperacao myNaturezaOperacao = EVRANO.NFSe.Schemas.Americana.eNaturezaOperacao.tributação_no_município;

		/// <summary>
		/// The starting regime is estimativa (2), not nenhum (0), so an untouched instance reports
		/// estimativa.
		/// </summary>
		private EVRANO.NFSe.Schemas.Americana.eRegimeEspecialTributacao myRegimeEspecialTributacao = EVRANO.NFSe.Schemas.Americana.eRegimeEspecialTributacao.estimativa; 

		private EVRANO.NFSe.Schemas.Americana.eSimNao myOptanteSimplesNacional = EVRANO.NFSe.Schemas.Americana.eSimNao.nao;
		private EVRANO.NFSe.Schemas.Americana.eSimNao myIncentivadorCultural = EVRANO.NFSe.Schemas.Americana.eSimNao.nao;
		private EVRANO.NFSe.Schemas.Americana.eStatusRps myStatus = EVRANO.NFSe.Schemas.Americana.eStatusRps.normal;
		private string myRazaoSocial = string.Empty;
		/// <summary>
		/// These are created eagerly so a fresh instance returns live objects; for example, setting
		/// Tomador.Cep works without first assigning a clsTomador.
		/// </summary>
		private List<clsServico> myServico = new List<clsServico>();
		private clsTomador myTomador = new clsTomador();
		private clsPrestador myPrestador = new clsPrestador();
        private string myProtocolo = "";
        private int myNumero_NFSe = 0;
        public int Numero_NFSe
        {
            get
            {
                return myNumero_NFSe;
            }
            set
            {
                myNumero_NFSe = value;
            }
        }
        public string Protocolo
        {
            get
            {
                return myProtocolo;
            }
            set
            {
                myProtocolo = value;
            }
        }
        public int Numero_Rps
        {
            get
            {
                return myNumero_Rps;
            }
            set
            {
                myNumero_Rps = value;
            }
        }
    }


	/// <summary>
	/// Taker data held as strings that each start empty rather than null, with no format or length
	/// checks on CpfCnpj, Uf, Cep or the contact fields.
	/// </summary>
	public class clsTomador
	{
		public System.String CpfCnpj
		{
			get { return myCpfCnpj; }
			set { myCpfCnpj = value; }
		}

        public string RazaoSocial
        { 
            get => myRazaoSocial;
            set => myRazaoSocial = value;
        }
        public System.String Endereco
        {
            get { return myEndereco; }
            set { myEndereco = value; }
        }
        public System.String Numero
        {
            get { return myNumero; }
            set { myNumero = value; }
        }
        public string Complemento
        { 
            get => myComplemento;
            set => myComplemento = value; 
        }
        public System.String Bairro
		{
			get { return myBairro; }
			set { myBairro = value; }
		}
		public System.String CodigoMunicipio
		{
			get { return myCodigoMunicipio; }
			set { myCodigoMunicipio = value; }
		}
		public System.String Uf
		{
			get { return myUf; }
			set { myUf = value; }
		}
		public System.String Cep
		{
			get { return myCep; }
			set { myCep = value; }
		}
		public System.String ContatoTelefone
		{
			get { return myContatoTelefone; }
			set { myContatoTelefone = value; }
		}
		public System.String ContatoEmail
		{
			get { return myContatoEmail; }
			set { myContatoEmail = value; }
		}


        private string myRazaoSocial = string.Empty;
        private string myCpfCnpj = string.Empty;
		private string myEndereco = string.Empty;
		private string myNumero = string.Empty;
		private string myBairro = string.Empty;
		private string myCodigoMunicipio = string.Empty;
		private string myUf = string.Empty;
		private string myCep = string.Empty;
		private string myContatoTelefone = string.Empty;
        private string myContatoEmail = string.Empty;
        private string myComplemento = string.Empty;
    }


	/// <summary>
	/// One service line with amounts as double starting at 0.0. Nothing here derives one amount
	/// from another, so ValorIss, BaseCalculo and ValorLiquidoNfse hold only what a caller assigns.
	/// </summary>
	public class clsServico
	{
		public System.Double ValorServicos
		{
			get { return myValorServicos; }
			set { myValorServicos = value; }
		}
		/// <summary>
		/// IssRetido and Tipo_Recolhimento are independent; setting one never changes the other.
		/// </summary>
		public eSimNao IssRetido
		{
			get { return myIssRetido; }
			set { myIssRetido = value; }
		}
		public System.Double ValorIss
		{
			get { return myValorIss; }
			set { myValorIss = value; }
		}
		public System.Double BaseCalculo
		{
			get { return myBaseCalculo; }
			set { myBaseCalculo = value; }
		}
		/// <summary>
		/// The setter divides by 100 and the getter returns the stored value, so assigning 5 reads
		/// back as 0.05. Writing a.Aliquota = b.Aliquota then stores 0.0005 when b was set from 5.
		/// </summary>
		public System.Double Aliquota
		{
			get { return myAliquota; }
			set { myAliquota = value / 100; }
		}
		public System.Double ValorLiquidoNfse
		{
			get { return myValorLiquidoNfse; }
			set { myValorLiquidoNfse = value; }
		}
		public System.String ItemListaServico
		{
			get { return myItemListaServico; }
			set { myItemListaServico = value; }
		}
		public System.String CodigoTributacaoMunicipio
		{
			get { return myCodigoTributacaoMunicipio; }
			set { myCodigoTributacaoMunicipio = value; }
		}
		public System.String Discriminacao
		{
			get { return myDiscriminacao; }
			set { myDiscriminacao = value; }
		}
		public System.String CodigoMunicipio
		{
			get { return myCodigoMunicipio; }
			set { myCodigoMunicipio = value; }
		}
		public System.String Cpf
		{
			get { return myCpf; }
			set { myCpf = value; }
		}
		public System.Double ValorPis
		{
			get { return myValor_PIS; }
			set { myValor_PIS = value; }
		}
		public System.Double ValorCofins
		{
			get { return myValorCofins; }
			set { myValorCofins = value; }
		}
		public System.Double ValorInss
		{
			get { return myValorInss; }
			set { myValorInss = value; }
		}
		public System.Double ValorIr
		{
			get { return myValorIr; }
			set { myValorIr = value; }
		}
		public System.Double ValorCsll
		{
			get { return myValorCsll; }
			set { myValorCsll = value; }
        }
        public eTipDeRecolhimento Tipo_Recolhimento
        { 
            get => myTipo_Recolhimento;
            set => myTipo_Recolhimento = value;
        }
        public string CodigoCnae
        {
            get => myCodigoCnae;
            set => myCodigoCnae = value; 
        }

        private double myValorServicos = 0.0d;
		private eSimNao myIssRetido = eSimNao.nao;
		private double myValorIss = 0.0d;
		private double myBaseCalculo = 0.0d;
		private double myAliquota = 0.0d;
		private double myValorLiquidoNfse = 0.0d;
		private string myItemListaServico = string.Empty;
		private string myCodigoTributacaoMunicipio = string.Empty;
		private string myDiscriminacao = string.Empty;
		private string myCodigoMunicipio = string.Empty;
		private string myCpf = string.Empty;
        private double myValor_PIS = 0.0d;
        private double myValorCofins = 0.0d;
        private double myValorInss = 0.0d;
        private double myValorIr = 0.0d;
        private double myValorCsll = 0.0d;
        /// <summary>
        /// Has no initializer, so it holds 0, which neither member of this file's
        /// eTipDeRecolhimento (1 and 2) names, until a caller assigns it.
        /// </summary>
        private eTipDeRecolhimento myTipo_Recolhimento;
        private string myCodigoCnae = "";
    }


	/// <summary>
	/// Provider identity as two strings, both starting empty, with no check on Cnpj length or
	/// digits.
	/// </summary>
	public class clsPrestador
	{
		public System.String Cnpj
		{
			get { return myCnpj; }
			set { myCnpj = value; }
		}
		public System.String InscricaoMunicipal
		{
			get { return myInscricaoMunicipal; }
			set { myInscricaoMunicipal = value; }
		}

		private string myCnpj = string.Empty;
		private string myInscricaoMunicipal = string.Empty;
	}
}
