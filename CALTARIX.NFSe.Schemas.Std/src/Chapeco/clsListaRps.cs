using System;
using System.Collections.Generic;

namespace CALTARIX.NFSe.Schemas.Std.Chapeco
{
    /// <summary>
    /// One RPS of a batch. Nested objects start non-null, so a new instance can be written without
    /// assigning Tomador, Prestador or IBSCBS first.
    /// </summary>
    public class clsListaRps
	{
		#region Atributos

		private string mySerie = string.Empty;
		/// <summary>
		/// The batch submission always writes Tipo 1 and does not read this property.
		/// </summary>
		private eTipoRps myTipo = eTipoRps.rps;
		/// <summary>
		/// If never set, the submission writes "0001-01-01" as both issue and competence date.
		/// </summary>
		private DateTime myDataEmissao = DateTime.MinValue;
		/// <summary>
		/// Not written by the batch submission.
		/// </summary>
		private eNaturezaOperacao myNaturezaOperacao = eNaturezaOperacao.tributação_no_município;
		private eRegimeEspecialTributacao myRegimeEspecialTributacao = eRegimeEspecialTributacao.estimativa;
		private eSimNao myOptanteSimplesNacional = eSimNao.nao;
		private eSimNao myIncentivadorCultural = eSimNao.nao;

		private eStatusRps myStatus = eStatusRps.normal;

		//Razão Social
		private string myRazaoSocial = string.Empty;

		//Valores
		private List<clsServico> myServico = new List<clsServico>();

		//Intermediário
		private clsTomador myTomador = new clsTomador();
		/// <summary>
		/// Written inside each RPS, separately from the batch Cnpj.
		/// </summary>
		private clsPrestador myPrestador = new clsPrestador();

		/// <summary>
		/// Zero is replaced by 1 when the batch file is written, and the object keeps that 1
		/// afterwards.
		/// </summary>
		private int myNumero_Rps = 0;
		/// <summary>
		/// Used in the query and cancellation file names, padded to six digits, and sent as
		/// NumeroNfse.
		/// </summary>
		private int myNumero_NFSe = 0;

		/// <summary>
		/// Used in the status-query file name and Protocolo element. If it is left empty, nothing
		/// appears between "_" and the file suffix.
		/// </summary>
		private string myProtocolo = "";

		private string myInformacoesComplementares = string.Empty;
		#endregion Atributos

		/// <summary>
		/// Informar RPS ou Cupom Fiscal
		/// </summary>
		public string Serie
		{
			get { return mySerie; }
			set { mySerie = value; }
		}

		/// <summary>
		/// Tipo do RPS. Valor 1 – Recibo Provisório de Serviços. Valor 2 – Cupom Fiscal.
		/// </summary>
		public eTipoRps Tipo
		{
			get { return myTipo; }
			set { myTipo = value; }
		}

		/// <summary>
		/// Data de emissão da RPS.
		/// </summary>
		public DateTime DataEmissao
		{
			get { return myDataEmissao; }
			set { myDataEmissao = value; }
		}

		/// <summary>
		/// Natureza da Operação
		/// 1 – Tributação no município. Serviços prestados, tributáveis pelo ISSQN e cujo recolhimento é realizado no município;
		/// 2 – Tributação fora do município. Serviços prestados, tributáveis pelo ISSQN e cujo recolhimento é realizado em outro município;
		/// 3 – Isenção. Serviços prestados com isenção de ISSQN;
		/// 4 – Imune. Serviços prestados mediante isenção de ISSQN;
		/// 5 – Exigibilidade suspensa por decisão judicial. Serviços prestados com exigibilidade do ISSQN suspensa por decisão judicial;
		/// 6 – Exigibilidade suspensa por procedimento administrativo. Serviços prestados com exigibilidade do ISSQN suspensa por procedimento administrativo.
		/// </summary>
		public eNaturezaOperacao NaturezaOperacao
		{
			get { return myNaturezaOperacao; }
			set { myNaturezaOperacao = value; }
		}

		public eRegimeEspecialTributacao RegimeEspecialTributacao
		{
			get { return myRegimeEspecialTributacao; }
			set { myRegimeEspecialTributacao = value; }
		}

		/// <summary>
		/// Optante pelo Simples Nacional.
		/// 1 – Sim
		/// 2 - Não
		/// </summary>
		public eSimNao OptanteSimplesNacional
		{
			get { return myOptanteSimplesNacional; }
			set { myOptanteSimplesNacional = value; }
		}

		/// <summary>
		/// Incentivador Cultural
		/// 1 – Sim
		/// 2 - Não
		/// </summary>
		public eSimNao IncentivadorCultural
		{
			get { return myIncentivadorCultural; }
			set { myIncentivadorCultural = value; }
		}

		/// <summary>
		/// Status da RPS.
		/// 1 – Normal
		/// 2 – Cancelado
		/// 3 – Extraviado
		/// </summary>
		public eStatusRps Status
		{
			get { return myStatus; }
			set { myStatus = value; }
		}

		/// <summary>
		/// Descrição da RazaoSocial do tomador do RPS
		/// </summary>
		public string RazaoSocial
		{
			get { return myRazaoSocial; }
			set { myRazaoSocial = value; }
		}

		/// <summary>
		/// Dados dos valores complementares
		/// </summary>
		public List<clsServico> Servico
		{
			get { return myServico; }
			set { myServico = value; }
		}

		/// <summary>
		/// Dados do intermediário
		/// </summary>
		public clsPrestador Prestador
		{
			get { return myPrestador; }
			set { myPrestador = value; }
		}

		public clsTomador Tomador
		{
			get { return myTomador; }
			set { myTomador = value; }
		}


		/// <summary>
		/// Indica o protocolo retornado do envio de RPS.
		/// </summary>
		public string Protocolo
		{
			get { return myProtocolo; }
			set { myProtocolo = value; }
		}

		/// <summary>
		/// Numero da NFSe gerada.
		/// </summary>
		public int Numero_NFSe
		{
			get { return myNumero_NFSe; }
			set { myNumero_NFSe = value; }
		}

		public int Numero_Rps
		{
			get { return myNumero_Rps; }
			set { myNumero_Rps = value; }
		}

		public string InformacoesComplementares
		{
			get { return myInformacoesComplementares; }
			set { myInformacoesComplementares = value; }
		}

		/// <summary>
		/// Código da NBS do serviço, campo será somente enviado numa posição, quando tiver disponível no xml para o cliente, 
		/// embora na API exista um array sempre deverá ser somente um código NBS
		/// </summary>
		public string CodigoNBS { get; set; } = string.Empty;

		/// <summary>
		/// Dados referente ao novo campo de IBSCBS, obrigatório na reforma tributária.
		/// </summary>
		public clsIBSCBS IBSCBS { get; set; } = new clsIBSCBS();
    }
}
