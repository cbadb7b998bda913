using System.Collections.Generic;

namespace CALTARIX.NFSe.Schemas.Std.Nacional
{
	/// <summary>
	/// Classe de representação de um tomador de serviço.
	/// </summary>
	public class clsTomadorNacional
	{
		#region Atributos
		/// <summary>
		/// Every text field starts as an empty string, so a fresh instance reads back "" rather
		/// than null until a caller assigns null. The setters store the value exactly as given,
		/// with no trimming, masking or validation.
		/// </summary>
		private string myCpfCnpj = string.Empty;
		private string myInscricaoMunicipal = string.Empty;
		private string myRazaoSocial = string.Empty;
		private string myEndereco = string.Empty;
		private string myNumero = string.Empty;
		private string myComplemento = string.Empty;
		private string myBairro = string.Empty;
		/// <summary>
		/// This field plays no part in whether the customer counts as foreign. Only CodigoPaisISO
		/// decides that, and a blank or whitespace-only country code such as "  " leaves
		/// Eh_Exterior false.
		/// </summary>
		private string myCodigoMunicipio = string.Empty;
		/// <summary>
		/// The postal code is stored verbatim. Punctuation in the value is neither added nor
		/// removed here.
		/// </summary>
		private string myCep = string.Empty;
		private string myTelefone = string.Empty;
		private string myEmail = string.Empty;
		#endregion

		#region Propriedades
		/// <summary>
		/// CPF ou CNPJ do tomador de serviços.
		/// </summary>
		public string CpfCnpj
		{
			get { return myCpfCnpj; }
			set { myCpfCnpj = value; }
		}
		/// <summary>
		/// Inscrição Municipal do tomador de serviços.
		/// </summary>
		public string InscricaoMunicipal
		{
			get { return myInscricaoMunicipal; }
			set { myInscricaoMunicipal = value; }
		}
		/// <summary>
		/// Razao Social do tomador de serviços.
		/// </summary>
		public string RazaoSocial
		{
			get { return myRazaoSocial; }
			set { myRazaoSocial = value; }
		}
		/// <summary>
		/// Endereço do tomador de serviços.
		/// </summary>
		public string Endereco
		{
			get { return myEndereco; }
			set { myEndereco = value; }
		}
		/// <summary>
		/// Número do endereço do tomador de serviços.
		/// </summary>
		public string Numero
		{
			get { return myNumero; }
			set { myNumero = value; }
		}
		/// <summary>
		/// Complemento do endereço do tomador de serviços.
		/// </summary>
		public string Complemento
		{
			get { return myComplemento; }
			set { myComplemento = value; }
		}
		/// <summary>
		/// NIF.
		/// </summary>
		public string NIF { get; set; } = string.Empty;
		/// <summary>
		/// Código não NIF
		/// </summary>
		public string CodigoNaoNIF { get; set; } = string.Empty;
		/// <summary>
		/// Bairro do endereço do tomador de serviços.
		/// </summary>
		public string Bairro
		{
			get { return myBairro; }
			set { myBairro = value; }
		}
		/// <summary>
		/// Código do município do endereço do tomador de serviços.
		/// </summary>
		public string CodigoMunicipio
		{
			get { return myCodigoMunicipio; }
			set { myCodigoMunicipio = value; }
		}
		/// <summary>
		/// Código do País ISO.
		/// </summary>
		public string CodigoPaisISO { get; set; } = string.Empty;
		/// <summary>
		/// CEP do endereço do tomador de serviços.
		/// </summary>
		public string Cep
		{
			get { return myCep; }
			set { myCep = value; }
		}
		/// <summary>
		/// Telefone do tomador de serviços.
		/// </summary>
		public string Telefone
		{
			get { return myTelefone; }
			set { myTelefone = value; }
		}
		/// <summary>
		/// E-mail do tomador de serviços.
		/// </summary>
		public string Email
		{
			get { return myEmail; }
			set { myEmail = value; }
		}
		/// <summary>
		/// Código Postal Exterior.
		/// </summary>
		public string CodigoPostalExterior { get; set; } = string.Empty;
		/// <summary>
		/// Cidade Exterior.
		/// </summary>
		public string CidadeExterior { get; set; } = string.Empty;
		/// <summary>
		/// Estado Província Região.
		/// </summary>
		public string EstadoProvinciaRegiao { get; set; } = string.Empty;

		/// <summary>
		/// Indica se Tomador é exterior.
		/// </summary>
		public bool Eh_Exterior => !string.IsNullOrWhiteSpace(this.CodigoPaisISO);
		#endregion
	}

	/// <summary>
	/// Classe de representação do Comércio Exterior na NFSe Nacional.
	/// </summary>
	public class clsComercioExteriorNacional
	{
		#region Propriedades
		/// <summary>
		/// Modo de Prestação.
		/// </summary>
		public string ModoPrestacao { get; set; } = "1";
		/// <summary>
		/// Vínculo da Prestação.
		/// </summary>
		public string VinculoPrestacao { get; set; } = "0";
		/// <summary>
		/// Tipo da Moeda.
		/// </summary>
		public string TipoMoeda { get; set; } = "790";
		/// <summary>
		/// Valor do Serviço na Moeda.
		/// </summary>
		public decimal ValorServicoMoeda { get; set; } = decimal.Zero;
		/// <summary>
		/// Mecanismo de Apoio ao Prestador.
		/// </summary>
		public string MecanismoApoioPrestador { get; set; } = "01";
		/// <summary>
		/// Mecanismo de Apoio ao Tomador.
		/// </summary>
		public string MecanismoApoioTomador { get; set; } = "01";
		/// <summary>
		/// Movimentação Temporária de Bens.
		/// </summary>
		public string MovimentacaoTemporariaBens { get; set; } = "1";
		/// <summary>
		/// Enviar MDIC.
		/// </summary>
		public string EnviarMDIC { get; set; } = "0";
		/// <summary>
		/// Número da DI.
		/// </summary>
		public string NumeroDI { get; set; } = string.Empty;
		/// <summary>
		/// Número do RE.
		/// </summary>
		public string NumeroRE { get; set; } = string.Empty;
		#endregion
	}

	/// <summary>
	/// Classe de representação de um serviço.
	/// </summary>
	public class clsServicoNacional
	{
		#region Atributos
		/// <summary>
		/// Every text field starts as an empty string, so a fresh instance reads back "" rather
		/// than null until a caller assigns null. The setters store values unchanged, with no
		/// length or format checks.
		/// </summary>
		private string myCodigoMunicipioPrestacao = string.Empty;
		private string myCodigoTributacaoNacional = string.Empty;
		private string myDiscriminacao = string.Empty;
		private string myCodigoNBS = string.Empty;
		private string myCodigoTributacaoMunicipal = string.Empty;
		private string myCodigoInterno = string.Empty;
		private string myCodigoPaisResultado = string.Empty;
		#endregion

		#region Propriedades
		/// <summary>
		/// Município do local de prestação do serviço.
		/// </summary>
		public string CodigoMunicipioPrestacao
		{
			get { return myCodigoMunicipioPrestacao; }
			set { myCodigoMunicipioPrestacao = value; }
		}
		/// <summary>
		/// Código de Tributação Nacional.
		/// </summary>
		public string CodigoTributacaoNacional
		{
			get { return myCodigoTributacaoNacional; }
			set { myCodigoTributacaoNacional = value; }
		}
		/// <summary>
		/// Discriminação do serviço prestado.
		/// </summary>
		public string Discriminacao
		{
			get { return myDiscriminacao; }
			set { myDiscriminacao = value; }
		}
		/// <summary>
		/// Código da NBS.
		/// </summary>
		public string CodigoNBS
		{
			get { return myCodigoNBS; }
			set { myCodigoNBS = value; }
		}
		/// <summary>
		/// Código Tributação Municipal.
		/// </summary>
		public string CodigoTributacaoMunicipal
		{
			get { return myCodigoTributacaoMunicipal; }
			set { myCodigoTributacaoMunicipal = value; }
		}
		/// <summary>
		/// Código Interno.
		/// </summary>
		public string CodigoInterno
		{
			get { return myCodigoInterno; }
			set { myCodigoInterno = value; }
		}
		/// <summary>
		/// Código do País Resultado.
		/// </summary>
		public string CodigoPaisResultado
		{
			get { return myCodigoPaisResultado; }
			set { myCodigoPaisResultado = value; }
		}
		#endregion
	}

	/// <summary>
	/// Classe de representação dos Valores da nota.
	/// </summary>
	public class clsValoresNacional
	{
		#region Atributos
		/// <summary>
		/// Amounts start at zero and accept any decimal, including negatives. This class computes
		/// nothing, so no total, discount or tax is derived from the others.
		/// </summary>
		private decimal myValorServicos = decimal.Zero;
		/// <summary>
		/// This default is 1, not 0 like its neighbours, so an instance that never sets it still
		/// carries 1.
		/// </summary>
		private int myTributacaoISSQN = 1;
		/// <summary>
		/// This default is also 1, so retention type holds 1 unless a caller changes it.
		/// </summary>
		private int myTipoRetencaoISSQN = 1;
		private decimal myValorRetencaoCP = decimal.Zero;
		private decimal myValorRetencaoIRRF = decimal.Zero;
		private decimal myValorRetencaoCSLL = decimal.Zero;
		/// <summary>
		/// This indicator is separate from InformarTotalTributos and the three TotalTributos
		/// amounts. Setting one does not change the others.
		/// </summary>
		private int myIndicadorTotalTributos = 0;
		private decimal myDescontoIncondicionado = decimal.Zero;
		private decimal myDescontoCondicionado = decimal.Zero;
		private decimal myAliquota = decimal.Zero;
		private int myTipoImunidade = 0;
		/// <summary>
		/// The flag and the suspension details below it are independent. TipoSuspensao and
		/// NumeroProcesso keep whatever was assigned even while this flag is false.
		/// </summary>
		private bool myTemExigibilidadeSuspensa = false;
		private int myTipoSuspensao = 0;
		private string myNumeroProcesso = string.Empty;
		private string myNumeroBeneficioMunicipal = string.Empty;
		/// <summary>
		/// The value and percentage of the base reduction are stored separately. Neither is
		/// computed from the other, so a caller that sets both must keep them consistent.
		/// </summary>
		private decimal myValorReducaoBCBM = decimal.Zero;
		private decimal myPercentualReducaoBCBM = decimal.Zero;
		/// <summary>
		/// The PIS/COFINS fields below keep their values whatever this flag holds. Nothing here
		/// clears them when the flag is false.
		/// </summary>
		private bool myTemPisCofins = false;
		private int myCST_PisCofins = 0;
		/// <summary>
		/// ValorPis and ValorCofins are not recalculated from this base and the two rates. Changing
		/// the base or a rate leaves the stored values as they were.
		/// </summary>
		private decimal myBaseCalculoPisCofins = decimal.Zero;
		private decimal myAliquotaPis = decimal.Zero;
		private decimal myAliquotaCofins = decimal.Zero;
		private decimal myValorPis = decimal.Zero;
		private decimal myValorCofins = decimal.Zero;
		private int myTipoRetencaoPisCofins = 0;
		private bool myInformarTotalTributos = false;
		/// <summary>
		/// The three totals are plain stored values. They are not summed into any combined figure
		/// here.
		/// </summary>
		private decimal myTotalTributosFederais = decimal.Zero;
		private decimal myTotalTributosEstaduais = decimal.Zero;
		private decimal myTotalTributosMunicipais = decimal.Zero;
		/// <summary>
		/// The percentage is stored as given, with no range check. Whether it is meant as 6 or 0.06
		/// is not decided by this class.
		/// </summary>
		private decimal myPercentualSimplesNacional = decimal.Zero;
		#endregion

		#region Propriedades
		/// <summary>
		/// Valor dos Serviços.
		/// </summary>
		public decimal ValorServicos
		{
			get { return myValorServicos; }
			set { myValorServicos = value; }
		}
		/// <summary>
		/// Tributação do ISSQN.
		/// </summary>
		public int TributacaoISSQN
		{
			get { return myTributacaoISSQN; }
			set { myTributacaoISSQN = value; }
		}
		/// <summary>
		/// Tipo da Retenção do ISSQN.
		/// </summary>
		public int TipoRetencaoISSQN
		{
			get { return myTipoRetencaoISSQN; }
			set { myTipoRetencaoISSQN = value; }
		}
		/// <summary>
		/// Valor da Retenção C.P.
		/// </summary>
		public decimal ValorRetencaoCP
		{
			get { return myValorRetencaoCP; }
			set { myValorRetencaoCP = value; }
		}
		/// <summary>
		/// Valor da Retenção do IRRF.
		/// </summary>
		public decimal ValorRetencaoIRRF
		{
			get { return myValorRetencaoIRRF; }
			set { myValorRetencaoIRRF = value; }
		}
		/// <summary>
		/// Valor da Retenção da CSLL.
		/// </summary>
		public decimal ValorRetencaoCSLL
		{
			get { return myValorRetencaoCSLL; }
			set { myValorRetencaoCSLL = value; }
		}
		/// <summary>
		/// Indica o Total de Tributos.
		/// </summary>
		public int IndicadorTotalTributos
		{
			get { return myIndicadorTotalTributos; }
			set { myIndicadorTotalTributos = value; }
		}
		/// <summary>
		/// Desconto Incondicionado.
		/// </summary>
		public decimal DescontoIncondicionado
		{
			get { return myDescontoIncondicionado; }
			set { myDescontoIncondicionado = value; }
		}
		/// <summary>
		/// Desconto Condicionado.
		/// </summary>
		public decimal DescontoCondicionado
		{
			get { return myDescontoCondicionado; }
			set { myDescontoCondicionado = value; }
		}
		/// <summary>
		/// Alíquota.
		/// </summary>
		public decimal Aliquota
		{
			get { return myAliquota; }
			set { myAliquota = value; }
		}
		/// <summary>
		/// Tipo da Imunidade.
		/// </summary>
		public int TipoImunidade
		{
			get { return myTipoImunidade; }
			set { myTipoImunidade = value; }
		}
		/// <summary>
		/// Tem Exigibilidade Suspensa.
		/// </summary>
		public bool TemExigibilidadeSuspensa
		{
			get { return myTemExigibilidadeSuspensa; }
			set { myTemExigibilidadeSuspensa = value; }
		}
		/// <summary>
		/// Tipo da Suspensão.
		/// </summary>
		public int TipoSuspensao
		{
			get { return myTipoSuspensao; }
			set { myTipoSuspensao = value; }
		}
		/// <summary>
		/// Número do Processo.
		/// </summary>
		public string NumeroProcesso
		{
			get { return myNumeroProcesso; }
			set { myNumeroProcesso = value; }
		}
		/// <summary>
		/// Número do Benefício Municipal.
		/// </summary>
		public string NumeroBeneficioMunicipal
		{
			get { return myNumeroBeneficioMunicipal; }
			set { myNumeroBeneficioMunicipal = value; }
		}
		/// <summary>
		/// Valor da Redução da Base de Cálculo.
		/// </summary>
		public decimal ValorReducaoBCBM
		{
			get { return myValorReducaoBCBM; }
			set { myValorReducaoBCBM = value; }
		}
		/// <summary>
		/// Percentual da Redução da Base de Cálculo.
		/// </summary>
		public decimal PercentualReducaoBCBM
		{
			get { return myPercentualReducaoBCBM; }
			set { myPercentualReducaoBCBM = value; }
		}
		/// <summary>
		/// Flag que representa se o serviço tem informações de PIS e COFINS.
		/// </summary>
		public bool TemPisCofins
		{
			get { return myTemPisCofins; }
			set { myTemPisCofins = value; }
		}
		/// <summary>
		/// Código da Situação Tributária do PIS e Cofins.
		/// </summary>
		public int CST_PisCofins
		{
			get { return myCST_PisCofins; }
			set { myCST_PisCofins = value; }
		}
		/// <summary>
		/// Valor de Base de Cálculo do Pis e Cofins.
		/// </summary>
		public decimal BaseCalculoPisCofins
		{
			get { return myBaseCalculoPisCofins; }
			set { myBaseCalculoPisCofins = value; }
		}
		/// <summary>
		/// Alíquota do Pis.
		/// </summary>
		public decimal AliquotaPis
		{
			get { return myAliquotaPis; }
			set { myAliquotaPis = value; }
		}
		/// <summary>
		/// Alíquota do Cofins.
		/// </summary>
		public decimal AliquotaCofins
		{
			get { return myAliquotaCofins; }
			set { myAliquotaCofins = value; }
		}
		/// <summary>
		/// Valor do Pis.
		/// </summary>
		public decimal ValorPis
		{
			get { return myValorPis; }
			set { myValorPis = value; }
		}
		/// <summary>
		/// Valor do Cofins.
		/// </summary>
		public decimal ValorCofins
		{
			get { return myValorCofins; }
			set { myValorCofins = value; }
		}
		/// <summary>
		/// Tipo da Retenção do PIS Cofins.
		/// </summary>
		public int TipoRetencaoPisCofins
		{
			get { return myTipoRetencaoPisCofins; }
			set { myTipoRetencaoPisCofins = value; }
		}
		/// <summary>
		/// Informar a tag no formato livre do consumidor.
		/// se true, informar a tag.
		/// se false, retornar string.empty.
		/// </summary>
		public bool InformarTotalTributos
		{
			get { return myInformarTotalTributos; }
			set { myInformarTotalTributos = value; }
		}
		/// <summary>
		/// Total do Tributos Federais.
		/// </summary>
		public decimal TotalTributosFederais
		{
			get { return myTotalTributosFederais; }
			set { myTotalTributosFederais = value; }
		}
		/// <summary>
		/// Total do Tributos Estaduais.
		/// </summary>
		public decimal TotalTributosEstaduais
		{
			get { return myTotalTributosEstaduais; }
			set { myTotalTributosEstaduais = value; }
		}
		/// <summary>
		/// Total do Tributos Municipais.
		/// </summary>
		public decimal TotalTributosMunicipais
		{
			get { return myTotalTributosMunicipais; }
			set { myTotalTributosMunicipais = value; }
		}
		/// <summary>
		/// Percentual do Simples Nacional.
		/// </summary>
		public decimal PercentualSimplesNacional
		{
			get { return myPercentualSimplesNacional; }
			set { myPercentualSimplesNacional = value; }
		}
		#endregion
	}

	/// <summary>
	/// Classe de representação do prestador de serviços na NFSe Nacional.
	/// </summary>
	public class clsPrestadorNacional
	{
		#region Atributos
		/// <summary>
		/// The CNPJ is stored exactly as assigned. The setter neither applies nor removes a mask.
		/// </summary>
		private string myCnpj = string.Empty;
		private string myInscricaoMunicipal = string.Empty;
		private string myTelefone = string.Empty;
		private string myEmail = string.Empty;
		/// <summary>
		/// The default 2 means "Não" under the codes listed for this property, so a new provider
		/// counts as not opting in. Values other than 1 and 2 are not rejected.
		/// </summary>
		private int myOptanteSimplesNacional = 2;
		/// <summary>
		/// Both regime codes start at 0 and accept any integer.
		/// </summary>
		private int myRegimeEspecialTributacao = 0;
		private int myRegimeApuracaoSN = 0;
		#endregion

		#region Propriedades
		/// <summary>
		/// CNPJ do prestador de serviços, formatado com sua máscara.
		/// </summary>
		public string Cnpj
		{
			get { return myCnpj; }
			set { myCnpj = value; }
		}
		/// <summary>
		/// Inscrição Municipal do prestador de serviços.
		/// </summary>
		public string InscricaoMunicipal
		{
			get { return myInscricaoMunicipal; }
			set { myInscricaoMunicipal = value; }
		}
		/// <summary>
		/// Telefone do prestador de serviços.
		/// </summary>
		public string Telefone
		{
			get { return myTelefone; }
			set { myTelefone = value; }
		}
		/// <summary>
		/// E-mail do prestador de serviços.
		/// </summary>
		public string Email
		{
			get { return myEmail; }
			set { myEmail = value; }
		}
		/// <summary>
		/// Indica se o prestador é optante do Simples Nacional.
		/// 1 = Sim.
		/// 2 = Não.
		/// </summary>
		public int OptanteSimplesNacional
		{
			get { return myOptanteSimplesNacional; }
			set { myOptanteSimplesNacional = value; }
		}
		/// <summary>
		/// Regime Especial de Tributação.
		/// </summary>
		public int RegimeEspecialTributacao
		{
			get { return myRegimeEspecialTributacao; }
			set { myRegimeEspecialTributacao = value; }
		}
		/// <summary>
		/// Regime Apuração do Simples Nacional.
		/// </summary>
		public int RegimeApuracaoSN
		{
			get { return myRegimeApuracaoSN; }
			set { myRegimeApuracaoSN = value; }
		}
		#endregion
	}

	/// <summary>
	/// Classe de representação do IBSCBS na NFSe Nacional.
	/// </summary>
	public class clsIBSCBSNacional
	{
		#region Atributos
		/// <summary>
		/// All code fields start at 0 and accept any integer, with no check against a list of
		/// allowed values.
		/// </summary>
		private int myFinNFSe = 0;
		private int myIndFinal = 0;
		private int myCodigoIndicadorOperacao = 0;
		private int myTipoOperacao = 0;
		/// <summary>
		/// The list is created up front, so callers can Add to NFSeReferenciadas on a new instance
		/// without assigning a list first. Entries keep insertion order, and duplicates are kept.
		/// </summary>
		private List<string> myNFSeReferenciadas = new List<string>();
		private int myTipoEnteGov = 0;
		private int myIndicadorDestinatario = 0;
		private int myCST_IBSCBS = 0;
		/// <summary>
		/// The classification codes are held as int, which keeps no leading zeros. Text such as
		/// "000001" parsed into this field becomes 1.
		/// </summary>
		private int myCodigoClassTrib = 0;
		private int myCodigoCreditoPres = 0;
		private int myCST_Reg = 0;
		private int myCodigoClassTribReg = 0;
		/// <summary>
		/// The difference percentages start at zero and take any decimal. Nothing here relates them
		/// to each other or checks their range.
		/// </summary>
		private decimal myPercentualDifUF = decimal.Zero;
		private decimal myPercentualDifMun = decimal.Zero;
		private decimal myPercentualDifCBS = decimal.Zero;
		#endregion

		#region Propriedades
		/// <summary>
		/// Finalidade da NFSe.
		/// </summary>
		public int FinNFSe
		{
			get { return myFinNFSe; }
			set { myFinNFSe = value; }
		}
		/// <summary>
		/// Indicador de Final.
		/// </summary>
		public int IndFinal
		{
			get { return myIndFinal; }
			set { myIndFinal = value; }
		}
		/// <summary>
		/// Código do Indicador da Operação.
		/// </summary>
		public int CodigoIndicadorOperacao
		{
			get { return myCodigoIndicadorOperacao; }
			set { myCodigoIndicadorOperacao = value; }
		}
		/// <summary>
		/// Tipo da Operação.
		/// </summary>
		public int TipoOperacao
		{
			get { return myTipoOperacao; }
			set { myTipoOperacao = value; }
		}
		/// <summary>
		/// Lista com as NFSe Referenciadas.
		/// </summary>
		public List<string> NFSeReferenciadas
		{
			// The getter returns the stored list itself, so adding or removing through it changes
			// this instance.
			get { return myNFSeReferenciadas; }
			// Assigning a list stores that same reference without copying it. Later changes the
			// caller makes to its list show up here too.
			set { myNFSeReferenciadas = value; }
		}
		/// <summary>
		/// Tipo do Ente do Governo.
		/// </summary>
		public int TipoEnteGov
		{
			get { return myTipoEnteGov; }
			set { myTipoEnteGov = value; }
		}
		/// <summary>
		/// Indicador do Destinatário.
		/// </summary>
		public int IndicadorDestinatario
		{
			get { return myIndicadorDestinatario; }
			set { myIndicadorDestinatario = value; }
		}
		/// <summary>
		/// Código da Situação Tributária do IBS Cbs.
		/// </summary>
		public int CST_IBSCBS
		{
			get { return myCST_IBSCBS; }
			set { myCST_IBSCBS = value; }
		}
		/// <summary>
		/// Código da Classificação Tributária do IBS Cbs.
		/// </summary>
		public int CodigoClassTrib
		{
			get { return myCodigoClassTrib; }
			set { myCodigoClassTrib = value; }
		}
		/// <summary>
		/// Código do Crédito Presumido.
		/// </summary>
		public int CodigoCreditoPres
		{
			get { return myCodigoCreditoPres; }
			set { myCodigoCreditoPres = value; }
		}
		/// <summary>
		/// Código da Situação Tributária do Regime.
		/// </summary>
		public int CST_Reg
		{
			get { return myCST_Reg; }
			set { myCST_Reg = value; }
		}
		/// <summary>
		/// Código da Classificação Tributária do Regime.
		/// </summary>
		public int CodigoClassTribReg
		{
			get { return myCodigoClassTribReg; }
			set { myCodigoClassTribReg = value; }
		}
		/// <summary>
		/// Percentual da Diferença da UF.
		/// </summary>
		public decimal PercentualDifUF
		{
			get { return myPercentualDifUF; }
			set { myPercentualDifUF = value; }
		}
		/// <summary>
		/// Percentual de Diferença do Município.
		/// </summary>
		public decimal PercentualDifMun
		{
			get { return myPercentualDifMun; }
			set { myPercentualDifMun = value; }
		}
		/// <summary>
		/// Percentual da Diferença no CBS.
		/// </summary>
		public decimal PercentualDifCBS
		{
			get { return myPercentualDifCBS; }
			set { myPercentualDifCBS = value; }
		}
		#endregion
	}
}
