namespace CALTARIX.NFSe.Schemas.Std.Jundiai
{

    /// <summary>
    /// Service values for Jundiai. Each amount is an independent decimal and no setter computes one
    /// field from another. ValorLiquidoNfse, BaseCalculo and ValorIss keep whatever the caller
    /// assigns, and unset ones stay 0.
    /// </summary>
    public class clsServico
    {
        /// <summary>
        /// Defaults to false, so PIS and COFINS count as not withheld unless this is set.
        /// </summary>
        private bool myRetemPisCofins; // B~1 - RETEM PIS COFINS
        /// <summary>
        /// Retem PIS COFINS
        /// </summary>
        public bool RetemPisCofins // N02 .. : Retém ou não
        {
            get { return myRetemPisCofins; }
            set { myRetemPisCofins = value; }
        }

        private decimal myValorServicos;  // N02 .. Y: Valor dos Serviços
        /// <summary>
        /// Valor dos Serviços
        /// </summary>
        public decimal ValorServicos // N02 .. : Valor dos Serviços
        {
            get { return myValorServicos; }
            set { myValorServicos = value; }
        }

        /// <summary>
        /// Defaults to eTsSimNao.nao, so a new instance reports ISS as not withheld.
        /// </summary>
        private eTsSimNao myIssRetido = eTsSimNao.nao;  // N01 .. Y: ISS Retido
        /// <summary>   
        /// Iss retido
        /// </summary>
        public eTsSimNao IssRetido // N01 .. Y: Retém ou não Iss
        {
            get { return myIssRetido; }
            set { myIssRetido = value; }
        }

        private decimal myValorIss = 0; // N02 .. Y: Valor iss
        /// <summary>
        /// Valor do ISS
        /// </summary>
        public decimal ValorIss // N02 .. : Valor iss
        {
            get { return myValorIss; }
            set { myValorIss = value; }
        }

        private decimal myBaseCalculo = 0; // N02 .. Y: Base de Cálcupo
        /// <summary>
        /// Base de Cálculo
        /// </summary>
        public decimal BaseCalculo // N02 .. : Base de Cálculo
        {
            get { return myBaseCalculo; }
            set { myBaseCalculo = value; }
        }

        /// <summary>
        /// The setter stores the value divided by 100, so it takes a percentage and the getter
        /// returns a fraction. Setting 5 stores 0.05. Copying Aliquota into another instance's
        /// Aliquota divides again and gives 0.0005.
        /// </summary>
        private decimal myAliquota = 0; // N05 .. Y: Aliquota de lançamento
        /// <summary>
        /// Aliquota
        /// </summary>
        public decimal Aliquota // N03 .. : Alíquota
        {
            get { return myAliquota; }
            set { myAliquota = value / 100; }
        }

        private decimal myValorLiquidoNfse = 0; // N02 .. Y: Valor do Liquido NFS-e
        /// <summary>
        /// Valor Liquido NFS-e
        /// </summary>
        public decimal ValorLiquidoNfse // N02 .. : Valor Líquido NFS-e
        {
            get { return myValorLiquidoNfse; }
            set { myValorLiquidoNfse = value; }
        }

        private string myItemListaServico = string.Empty; // AN5 .. Y: Código do item de serviço
        /// <summary>
        /// Item da lista de Serviços
        /// </summary>
        public string ItemListaServico // AN5 .. : Item da lista de serviço
        {
            get { return myItemListaServico; }
            set { myItemListaServico = value; }
        }

        private string myCodigoTributacaoMunicipio = string.Empty; // N13 ..: Código de Tributação do Item de Serviço
        /// <summary>
        /// Código de Tributação do Item de Serviço
        /// </summary>
        public string CodigoTributacaoMunicipio // N13 ..: Código de Tributação do Item de Serviço.
        {
            get { return myCodigoTributacaoMunicipio; }
            set { myCodigoTributacaoMunicipio = value; }
        }

        private string myDiscriminacao = string.Empty; // AN2000 Y: Discriminação
        /// <summary>
        /// Discriminação do serviço
        /// </summary>
        public string Discriminacao // AN2000: Discriminação
        {
            get { return myDiscriminacao; }
            set { myDiscriminacao = value; }
        }

        private string myCodigoMunicipio = string.Empty; // N7   Y: Código do municipio
        /// <summary>
        /// Código do Munincipio de incidência
        /// </summary>
        public string CodigoMunicipio // N7   2.0: Campos do municipio de incidência do emitente da NFS-e
        {
            get { return myCodigoMunicipio; }
            set { myCodigoMunicipio = value; }
        }

        /// <summary>
        /// Separate from any customer object; nothing here keeps it in step with a customer's CPF
        /// or CNPJ.
        /// </summary>
        private string myCpf = string.Empty; // N11.. Y: CPF do Tomador
        /// <summary>
        /// CPF do tomador
        /// </summary>
        public string Cpf // N11..: CPF do tomador
        {
            get { return myCpf; }
            set { myCpf = value; }
        }

        private decimal myValorDeducoes = 0; // N02 .. Y: Valor das deduções da NFS-e
        /// <summary>
        /// Valor das deduções
        /// </summary>
        public decimal ValorDeducoes // N02 .. : Valor das Deduções da NFS-e
        {
            get { return myValorDeducoes; }
            set { myValorDeducoes = value; }
        }

        private decimal myValorPis = 0; // N02 .. Y: Valor do PIS
        /// <summary>
        /// Valor do PIS
        /// </summary>
        public decimal ValorPis // N02 .. : Valor do PIS
        {
            get { return myValorPis; }
            set { myValorPis = value; }
        }

        private decimal myValorCofins = 0; // N02 .. Y : Valor do Cofins
        /// <summary>
        /// Valor do Cofins
        /// </summary>
        public decimal ValorCofins // N02 .. : Valor do Cofins
        {
            get { return myValorCofins; }
            set { myValorCofins = value; }
        }

        private decimal myValorInss = 0; // N02 .. Y: Valor do INSS
        /// <summary>
        /// Valor do INSS
        /// </summary>
        public decimal ValorInss // N02 .. : Valor do INSS
        {
            get { return myValorInss; }
            set { myValorInss = value; }
        }

        private decimal myValorIr = 0; // N02 .. Y: Valor do IR
        /// <summary>
        /// Valor do IR
        /// </summary>
        public decimal ValorIr // N02 .. : Valor do IR
        {
            get { return myValorIr; }
            set { myValorIr = value; }
        }

        private decimal myValorCsll = 0; // N02 .. Y: Valor da CSLL
        /// <summary>
        /// Valor da CSLL
        /// </summary>
        public decimal ValorCsll // N02 .. : Valor da CSLL
        {
            get { return myValorCsll; }
            set { myValorCsll = value; }
        }

        private decimal myOutrasRetencoes = 0; // N02 .. : Outras retenções
        /// <summary>
        /// Outras retenções
        /// </summary>
        public decimal OutrasRetencoes // N02 .. : Outras retenções
        {
            get { return myOutrasRetencoes; }
            set { myOutrasRetencoes = value; }
        }

        #region Campos da Reforma 2026

        private decimal myValorIbs = 0;
        /// <summary>
        /// Valor do IBS (Imposto sobre Bens e Serviços)
        /// </summary>
        public decimal ValorIbs
        {
            get { return myValorIbs; }
            set { myValorIbs = value; }
        }

        private decimal myValorCbs = 0;
        /// <summary>
        /// Valor do CBS (Contribuição sobre Bens e Serviços)
        /// </summary>
        public decimal ValorCbs
        {
            get { return myValorCbs; }
            set { myValorCbs = value; }
        }

        /// <summary>
        /// Unlike Aliquota, AliqPis and AliqCofins are stored exactly as assigned, so the defaults
        /// 0.65 and 3.00 stay in percent form. Combining them with Aliquota needs the factor of 100
        /// applied by hand.
        /// </summary>
        private decimal myAliqPis = 0.65M;
        /// <summary>
        /// Aliquota do PIS
        /// </summary>
        public decimal AliqPis
        {
            get { return myAliqPis; }
            set { myAliqPis = value; }
        }

        private decimal myAliqCofins = 3.00M;
        /// <summary>
        /// Aliquota do COFINS
        /// </summary>
        public decimal AliqCofins
        {
            get { return myAliqCofins; }
            set { myAliqCofins = value; }
        }

        /// <summary>
        /// The default is a run of zeros rather than empty text, so a string.IsNullOrEmpty test
        /// treats an untouched instance as having a code.
        /// </summary>
        private string myCodigoNbs = "0000000";
        /// <summary>
        /// Código NBS (Nomenclatura Brasileira de Serviços)
        /// </summary>
        public string CodigoNbs
        {
            get { return myCodigoNbs; }
            set { myCodigoNbs = value; }
        }

        /// <summary>
        /// Kept as text exactly as given, with no numeric check or rounding. The defaults use a
        /// period as decimal separator, so values formatted under a comma-decimal culture would not
        /// match them.
        /// </summary>
        private string myTribPTotTribFed = "13.45";
        /// <summary>
        /// Total de Tributos Federais (PIS/COFINS/IR/CSLL)
        /// </summary>
        public string TribPTotTribFed
        {
            get { return myTribPTotTribFed; }
            set { myTribPTotTribFed = value; }
        }

        private string myTribPTotTribEst = "0.00";
        /// <summary>
        /// Total de Tributos Estaduais
        /// </summary>
        public string TribPTotTribEst
        {
            get { return myTribPTotTribEst; }
            set { myTribPTotTribEst = value; }
        }

        private string myTribPTotTribMun = "3.90";
        /// <summary>
        /// Total de Tributos Municipais (ISS)
        /// </summary>
        public string TribPTotTribMun
        {
            get { return myTribPTotTribMun; }
            set { myTribPTotTribMun = value; }
        }

        #endregion

        #region Campos do IBSCBS (Padrão Nacional - Reforma 2026)

        /// <summary>
        /// Integer codes with no range check. IbsFinNFSe and IbsIndFinal start at 0, while
        /// IbsIndDest starts at 1.
        /// </summary>
        private int myIbsFinNFSe = 0;
        /// <summary>
        /// Finalidade da NFS-e (IBSCBS)
        /// </summary>
        public int IbsFinNFSe
        {
            get { return myIbsFinNFSe; }
            set { myIbsFinNFSe = value; }
        }

        private int myIbsIndFinal = 0;
        /// <summary>
        /// Indicador de Final (IBSCBS)
        /// </summary>
        public int IbsIndFinal
        {
            get { return myIbsIndFinal; }
            set { myIbsIndFinal = value; }
        }

        /// <summary>
        /// IbsCIndOp, IbsCST and IbsCClassTrib default to zero strings of six, three and six
        /// characters, not to empty text.
        /// </summary>
        private string myIbsCIndOp = "000000";
        /// <summary>
        /// Código de Indicador da Operação (IBSCBS)
        /// </summary>
        public string IbsCIndOp
        {
            get { return myIbsCIndOp; }
            set { myIbsCIndOp = value; }
        }

        private int myIbsIndDest = 1;
        /// <summary>
        /// Indicador do Destinatário (1 - Tomador é o próprio destinatário)
        /// </summary>
        public int IbsIndDest
        {
            get { return myIbsIndDest; }
            set { myIbsIndDest = value; }
        }

        private string myIbsCST = "000";
        /// <summary>
        /// CST IBS/CBS
        /// </summary>
        public string IbsCST
        {
            get { return myIbsCST; }
            set { myIbsCST = value; }
        }

        private string myIbsCClassTrib = "000000";
        /// <summary>
        /// Código de Classificação Tributária
        /// </summary>
        public string IbsCClassTrib
        {
            get { return myIbsCClassTrib; }
            set { myIbsCClassTrib = value; }
        }

        /// <summary>
        /// The only IBS code that starts empty, so an emptiness check separates an unset locality
        /// from a set one.
        /// </summary>
        private string myIbsCLocalidadeIncid = "";
        /// <summary>
        /// Código de Localidade de Incidência
        /// </summary>
        public string IbsCLocalidadeIncid
        {
            get { return myIbsCLocalidadeIncid; }
            set { myIbsCLocalidadeIncid = value; }
        }

        /// <summary>
        /// A percentage held as text with default "0"; nothing converts or validates it.
        /// </summary>
        private string myIbsPRedutor = "0";
        /// <summary>
        /// Percentual de Redução
        /// </summary>
        public string IbsPRedutor
        {
            get { return myIbsPRedutor; }
            set { myIbsPRedutor = value; }
        }

        #endregion


    }
}
