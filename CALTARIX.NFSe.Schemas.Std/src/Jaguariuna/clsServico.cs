/*
 * Holds the amounts, tax codes and flags of one service as plain get/set properties, with no
 * validation, rounding or computation. Decimals start at zero and strings start empty, except CST,
 * which starts at "00". Each enum starts at a fixed member.
 */
namespace CALTARIX.NFSe.Schemas.Std.Jaguariuna
{
    public class clsServico
	{
		#region Atributos

		private decimal myValorServicos = decimal.Zero;
		private decimal myValorDeducoes = decimal.Zero;
		private eSimNao myIssRetido = eSimNao.nao;
		/// <summary>
		/// Defaults to prestador_de_servico. It is independent of IssRetido, so setting one never
		/// changes the other.
		/// </summary>
		private eResponsavelRetencao myResponsavelRetencao = eResponsavelRetencao.prestador_de_servico;
		private decimal myValorIss = decimal.Zero;
		/// <summary>
		/// BaseCalculo and ValorLiquidoNfse are stored values, not derived ones. Changing
		/// ValorServicos, ValorDeducoes or a withholding leaves them as they were, so the caller
		/// must set them itself.
		/// </summary>
		private decimal myBaseCalculo = decimal.Zero;
		private decimal myAliquota = decimal.Zero;
		private decimal myValorLiquidoNfse = decimal.Zero;
		private string myItemListaServico = string.Empty;
		private string myCodigoTributacaoMunicipio = string.Empty;
		private string myDiscriminacao = string.Empty;
		private string myCodigoMunicipio = string.Empty;
		/// <summary>
		/// Backing field for the ValorPis property.
		/// </summary>
		private decimal myValor_PIS = decimal.Zero;
		private decimal myValorCofins = decimal.Zero;
		private decimal myValorInss = decimal.Zero;
		private decimal myValorIr = decimal.Zero;
		private decimal myValorCsll = decimal.Zero;
		private decimal myOutrasRetencoes = decimal.Zero;
		private decimal myDescontoIncondicionado = decimal.Zero;
		private decimal myDescontoCondicionado = decimal.Zero;
		private string myCST = "00";
		/// <summary>
		/// Defaults to A_Receber. It is kept apart from IssRetido, so the two can disagree unless
		/// the caller sets both.
		/// </summary>
		private eTipDeRecolhimento myTipo_Recolhimento = eTipDeRecolhimento.A_Receber;
		private string myCodigoCnae = string.Empty;
		private string myCodigoNbs = string.Empty;
		private string myCodigoPais = string.Empty;
		private string myNumeroProcesso = string.Empty;
		private string myMunicipioPrestacao = string.Empty;
		private string myPaisPrestacao = string.Empty;
		/// <summary>
		/// Defaults to exigivel, so a service that never sets this property is treated as taxable.
		/// </summary>
		private eExigibilidadeISS myExigibilidadeISS = eExigibilidadeISS.exigivel;
		private string myCIndOp = string.Empty;
		private string myCClassTribReg = string.Empty;
		private string myCCIB = string.Empty;

		#endregion Atributos

		#region Propriedades

		public decimal ValorServicos
		{
			get { return myValorServicos; }
			set { myValorServicos = value; }
		}

		public decimal ValorDeducoes
		{
			get { return myValorDeducoes; }
			set { myValorDeducoes = value; }
		}

		public eSimNao IssRetido
		{
			get { return myIssRetido; }
			set { myIssRetido = value; }
		}

		public eResponsavelRetencao ResponsavelRetencao
		{
			get { return myResponsavelRetencao; }
			set { myResponsavelRetencao = value; }
		}

		public decimal ValorIss
		{
			get { return myValorIss; }
			set { myValorIss = value; }
		}

		public decimal BaseCalculo
		{
			get { return myBaseCalculo; }
			set { myBaseCalculo = value; }
		}

		/// <summary>
		/// Any decimal is accepted; nothing here limits the range or the number of decimal places.
		/// </summary>
		public decimal Aliquota
		{
			get { return myAliquota; }
			set { myAliquota = value; }
		}

		public decimal ValorLiquidoNfse
		{
			get { return myValorLiquidoNfse; }
			set { myValorLiquidoNfse = value; }
		}

		public string ItemListaServico
		{
			get { return myItemListaServico; }
			set { myItemListaServico = value; }
		}

		public string CodigoTributacaoMunicipio
		{
			get { return myCodigoTributacaoMunicipio; }
			set { myCodigoTributacaoMunicipio = value; }
		}

		public string Discriminacao
		{
			get { return myDiscriminacao; }
			set { myDiscriminacao = value; }
		}

		public string CodigoMunicipio
		{
			get { return myCodigoMunicipio; }
			set { myCodigoMunicipio = value; }
		}

		/// <summary>
		/// Exposes the field myValor_PIS under the name ValorPis.
		/// </summary>
		public decimal ValorPis
		{
			get { return myValor_PIS; }
			set { myValor_PIS = value; }
		}

		public decimal ValorCofins
		{
			get { return myValorCofins; }
			set { myValorCofins = value; }
		}

		public decimal ValorInss
		{
			get { return myValorInss; }
			set { myValorInss = value; }
		}

		public decimal ValorIr
		{
			get { return myValorIr; }
			set { myValorIr = value; }
		}

		public decimal ValorCsll
		{
			get { return myValorCsll; }
			set { myValorCsll = value; }
		}

		public decimal OutrasRetencoes
		{
			get { return myOutrasRetencoes; }
			set { myOutrasRetencoes = value; }
		}

		public decimal DescontoIncondicionado
		{
			get { return myDescontoIncondicionado; }
			set { myDescontoIncondicionado = value; }
		}

		public decimal DescontoCondicionado
		{
			get { return myDescontoCondicionado; }
			set { myDescontoCondicionado = value; }
		}

		/// <summary>
		/// Accepts any string, including empty; the "00" default only applies until it is set.
		/// </summary>
		public string CST
		{
			get { return myCST; }
			set { myCST = value; }
		}

		public eTipDeRecolhimento Tipo_Recolhimento
		{
			get { return myTipo_Recolhimento; }
			set { myTipo_Recolhimento = value; }
		}

		public string CodigoCnae
		{
			get { return myCodigoCnae; }
			set { myCodigoCnae = value; }
		}

		/// <summary>
		/// Stored for each service independently of any NBS code held elsewhere.
		/// </summary>
		public string CodigoNbs
		{
			get { return myCodigoNbs; }
			set { myCodigoNbs = value; }
		}

		public string CodigoPais
		{
			get { return myCodigoPais; }
			set { myCodigoPais = value; }
		}

		public string NumeroProcesso
		{
			get { return myNumeroProcesso; }
			set { myNumeroProcesso = value; }
		}

		public string MunicipioPrestacao
		{
			get { return myMunicipioPrestacao; }
			set { myMunicipioPrestacao = value; }
		}

		public string PaisPrestacao
		{
			get { return myPaisPrestacao; }
			set { myPaisPrestacao = value; }
		}

		/// <summary>
		/// Exigibilidade do ISS informa se o serviço prestado deve ser tributado em Exigível, Não Incidência, Isenção, Exportação, Imunidade 
		/// ou Suspenso por decisão Administrativa ou Judicial no Município
		/// </summary>
		public eExigibilidadeISS ExigibilidadeISS
		{
			get { return myExigibilidadeISS; }
			set { myExigibilidadeISS = value; }
		}

		public string CIndOp
		{
			get { return myCIndOp; }
			set { myCIndOp = value; }
		}

		public string CClassTribReg
		{
			get { return myCClassTribReg; }
			set { myCClassTribReg = value; }
		}

		public string CCIB
		{
			get { return myCCIB; }
			set { myCCIB = value; }
		}
		#endregion Propriedades
	}
}
