/*
 * Collects the monetary values, rates and tax flags of a national NFSe service as plain mutable
 * properties, each a direct get/set over a private field. No property computes anything: values
 * such as ValorPis or ValorCofins are stored as given and are not derived here from
 * BaseCalculoPisCofins and the rates, so callers must keep related fields consistent themselves.
 * Likewise, the boolean switches TemExigibilidadeSuspensa, TemPisCofins and InformarTotalTributos
 * do not clear or guard the fields that go with them.
 */
namespace CALTARIX.NFSe.Schemas.Std.Nacional
{
    public class clsValoresNacional
    {
        /// <summary>
        /// Amounts and rates default to 0 and are stored unrounded, with no check for negative
        /// values or for scale.
        /// </summary>
        private decimal myValorServicos = 0;
        /// <summary>
        /// These two integer codes start at 1 rather than 0, so a new instance already carries a
        /// value for them even if the caller never sets one.
        /// </summary>
        private int myTributacaoISSQN = 1;
        private int myTipoRetencaoISSQN = 1;
        private decimal myValorRetencaoCP = 0;
        private decimal myValorRetencaoIRRF = 0;
        private decimal myValorRetencaoCSLL = 0;
        /// <summary>
        /// Starts at 0 and is independent of InformarTotalTributos; setting one of these two fields
        /// does not change the other.
        /// </summary>
        private int myIndicadorTotalTributos = 0;
        private decimal myDescontoIncondicionado = 0;
        private decimal myDescontoCondicionado = 0;
        private decimal myAliquota = 0;
        private int myTipoImunidade = 0;
        /// <summary>
        /// Defaults to false. TipoSuspensao and NumeroProcesso keep their own values whatever this
        /// flag holds, so a caller clearing the flag must reset them separately if they should not
        /// carry over.
        /// </summary>
        private bool myTemExigibilidadeSuspensa = false;
        private int myTipoSuspensao = 0;
        /// <summary>
        /// Both text fields start as empty strings rather than null, but their setters accept null,
        /// so readers can rely on non-null only until a caller assigns otherwise.
        /// </summary>
        private string myNumeroProcesso = string.Empty;
        private string myNumeroBeneficioMunicipal = string.Empty;
        /// <summary>
        /// ValorReducaoBCBM and PercentualReducaoBCBM are stored separately and neither is computed
        /// from the other, so both can be set at once with values that disagree.
        /// </summary>
        private decimal myValorReducaoBCBM = 0;
        private decimal myPercentualReducaoBCBM = 0;
        private bool myTemPisCofins = false;
        private int myCST_PisCofins = 0;
        /// <summary>
        /// Stored independently of ValorPis and ValorCofins. For example, setting
        /// BaseCalculoPisCofins to 1000 and AliquotaPis to 1.65 leaves ValorPis at whatever it held
        /// before, which is 0 on a new instance.
        /// </summary>
        private decimal myBaseCalculoPisCofins = 0;
        private decimal myAliquotaPis = 0;
        private decimal myAliquotaCofins = 0;
        private decimal myValorPis = 0;
        private decimal myValorCofins = 0;
        private int myTipoRetencaoPisCofins = 0;
        /// <summary>
        /// Defaults to false; the three totals below are kept and returned whether or not this flag
        /// is set.
        /// </summary>
        private bool myInformarTotalTributos = false;
        private decimal myTotalTributosFederais = 0;
        private decimal myTotalTributosEstaduais = 0;
        private decimal myTotalTributosMunicipais = 0;
        /// <summary>
        /// Stored as assigned, with no link to Aliquota or to the other rates in this class.
        /// </summary>
        private decimal myPercentualSimplesNacional = 0;

        public decimal ValorServicos
        {
            get { return myValorServicos; }
            set { myValorServicos = value; }
        }

        public int TributacaoISSQN
        {
            get { return myTributacaoISSQN; }
            set { myTributacaoISSQN = value; }
        }

        public int TipoRetencaoISSQN
        {
            get { return myTipoRetencaoISSQN; }
            set { myTipoRetencaoISSQN = value; }
        }

        public decimal ValorRetencaoCP
        {
            get { return myValorRetencaoCP; }
            set { myValorRetencaoCP = value; }
        }

        public decimal ValorRetencaoIRRF
        {
            get { return myValorRetencaoIRRF; }
            set { myValorRetencaoIRRF = value; }
        }

        public decimal ValorRetencaoCSLL
        {
            get { return myValorRetencaoCSLL; }
            set { myValorRetencaoCSLL = value; }
        }

        public int IndicadorTotalTributos
        {
            get { return myIndicadorTotalTributos; }
            set { myIndicadorTotalTributos = value; }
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

        public decimal Aliquota
        {
            get { return myAliquota; }
            set { myAliquota = value; }
        }

        public int TipoImunidade
        {
            get { return myTipoImunidade; }
            set { myTipoImunidade = value; }
        }

        public bool TemExigibilidadeSuspensa
        {
            get { return myTemExigibilidadeSuspensa; }
            set { myTemExigibilidadeSuspensa = value; }
        }

        public int TipoSuspensao
        {
            get { return myTipoSuspensao; }
            set { myTipoSuspensao = value; }
        }

        public string NumeroProcesso
        {
            get { return myNumeroProcesso; }
            set { myNumeroProcesso = value; }
        }

        public string NumeroBeneficioMunicipal
        {
            get { return myNumeroBeneficioMunicipal; }
            set { myNumeroBeneficioMunicipal = value; }
        }

        public decimal ValorReducaoBCBM
        {
            get { return myValorReducaoBCBM; }
            set { myValorReducaoBCBM = value; }
        }

        public decimal PercentualReducaoBCBM
        {
            get { return myPercentualReducaoBCBM; }
            set { myPercentualReducaoBCBM = value; }
        }

        public bool TemPisCofins
        {
            get { return myTemPisCofins; }
            set { myTemPisCofins = value; }
        }

        public int CST_PisCofins
        {
            get { return myCST_PisCofins; }
            set { myCST_PisCofins = value; }
        }

        public decimal BaseCalculoPisCofins
        {
            get { return myBaseCalculoPisCofins; }
            set { myBaseCalculoPisCofins = value; }
        }

        public decimal AliquotaPis
        {
            get { return myAliquotaPis; }
            set { myAliquotaPis = value; }
        }

        public decimal AliquotaCofins
        {
            get { return myAliquotaCofins; }
            set { myAliquotaCofins = value; }
        }

        public decimal ValorPis
        {
            get { return myValorPis; }
            set { myValorPis = value; }
        }

        public decimal ValorCofins
        {
            get { return myValorCofins; }
            set { myValorCofins = value; }
        }

        public int TipoRetencaoPisCofins
        {
            get { return myTipoRetencaoPisCofins; }
            set { myTipoRetencaoPisCofins = value; }
        }

        public bool InformarTotalTributos
        {
            get { return myInformarTotalTributos; }
            set { myInformarTotalTributos = value; }
        }

        public decimal TotalTributosFederais
        {
            get { return myTotalTributosFederais; }
            set { myTotalTributosFederais = value; }
        }

        public decimal TotalTributosEstaduais
        {
            get { return myTotalTributosEstaduais; }
            set { myTotalTributosEstaduais = value; }
        }

        public decimal TotalTributosMunicipais
        {
            get { return myTotalTributosMunicipais; }
            set { myTotalTributosMunicipais = value; }
        }

        public decimal PercentualSimplesNacional
        {
            get { return myPercentualSimplesNacional; }
            set { myPercentualSimplesNacional = value; }
        }

    }
}
