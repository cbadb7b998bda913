using CALTARIX.NFSe.Schemas.Campinas;

namespace EVRANO.NFSe.Schemas.Campinas
{
    /// <summary>
    /// One service line of a receipt. Amounts are doubles formatted with two decimals and a dot, so
    /// 10 becomes "10.00".
    /// </summary>
    public class clsServico_V203
    {

        /// <summary>
        /// With no initializer this starts at the enum's zero value.
        /// </summary>
        private eTipDeRecolhimento myTipo_Recolhimento;
        private double myValorServicos = 0;
        /// <summary>
        /// Only Sim makes IssRetido "1"; the default Nao writes "2".
        /// </summary>
        private LoteRps_V203_Enum.eSimNao myISS_Retido = LoteRps_V203_Enum.eSimNao.Nao;
        private LoteRps_V203_Enum.eSimNao myINSS_Retido = LoteRps_V203_Enum.eSimNao.Nao;
        private double myValorIss = 0;
        private double myBaseCalculo = 0;
        /// <summary>
        /// Written as stored, so the unit (2 versus 0.02 for two percent) is the caller's choice.
        /// </summary>
        private double myAliquota = 0;
        private double myValorLiquidoNfse = 0;
        private string myItemListaServico = string.Empty;
        private string myCodigoTributacaoMunicipio = string.Empty;
        private string myDiscriminacao = string.Empty;
        /// <summary>
        /// Used for both CodigoMunicipio and MunicipioIncidencia in the batch.
        /// </summary>
        private string myCodigoMunicipio = string.Empty;
        private string myCpf = string.Empty;
        private double myValor_PIS = 0;
        private double myValor_COFINS = 0;
        private double myValor_INSS = 0;
        private double myValor_IR = 0;
        private double myValor_CSLL = 0;
        private double myAliquota_PIS = 0;
        private double myAliquota_COFINS = 0;
        private double myAliquota_INSS = 0;
        private double myAliquota_IR = 0;
        private double myAliquota_CSLL = 0;
        private string myCodigoCnae = "";
        /// <summary>
        /// The default Tomador is written as its integer code.
        /// </summary>
        private LoteRps_V203_Enum.eResponsavelRetencao myResponsavelRetencao = LoteRps_V203_Enum.eResponsavelRetencao.Tomador;



        public double ValorServicos
        {
            get { return myValorServicos; }
            set { myValorServicos = value; }
        }
        public double ValorIss
        {
            get { return myValorIss; }
            set { myValorIss = value; }
        }
        public double BaseCalculo
        {
            get { return myBaseCalculo; }
            set { myBaseCalculo = value; }
        }
        public double Aliquota
        {
            get { return myAliquota; }
            set { myAliquota = value; }
        }
        public double ValorLiquidoNfse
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
        public string Cpf
        {
            get { return myCpf; }
            set { myCpf = value; }
        }
        public double Valor_PIS
        {
            get { return myValor_PIS; }
            set { myValor_PIS = value; }
        }
        public double Valor_COFINS
        {
            get { return myValor_COFINS; }
            set { myValor_COFINS = value; }
        }
        public double Valor_INSS
        {
            get { return myValor_INSS; }
            set { myValor_INSS = value; }
        }
        public double Valor_IR
        {
            get { return myValor_IR; }
            set { myValor_IR = value; }
        }
        public double Valor_CSLL
        {
            get { return myValor_CSLL; }
            set { myValor_CSLL = value; }
        }
        public double Aliquota_PIS
        {
            get { return myAliquota_PIS; }
            set { myAliquota_PIS = value; }
        }
        public double Aliquota_COFINS
        {
            get { return myAliquota_COFINS; }
            set { myAliquota_COFINS = value; }
        }
        public double Aliquota_INSS
        {
            get { return myAliquota_INSS; }
            set { myAliquota_INSS = value; }
        }
        public double Aliquota_IR
        {
            get { return myAliquota_IR; }
            set { myAliquota_IR = value; }
        }
        public double Aliquota_CSLL
        {
            get { return myAliquota_CSLL; }
            set { myAliquota_CSLL = value; }
        }

        public string CodigoCnae
        {
            get { return myCodigoCnae; }
            set { myCodigoCnae = value; }
        }

        public eTipDeRecolhimento Tipo_Recolhimento
        {
            get { return myTipo_Recolhimento; }
            set { myTipo_Recolhimento = value; }
        }

        public LoteRps_V203_Enum.eSimNao ISS_Retido
        {
            get { return myISS_Retido; }
            set { myISS_Retido = value; }
        }

        public LoteRps_V203_Enum.eSimNao INSS_Retido
        {
            get { return myINSS_Retido; }
            set { myINSS_Retido = value; }
        }

        public LoteRps_V203_Enum.eResponsavelRetencao ResponsavelRetencao
        {
            get { return myResponsavelRetencao; }
            set { myResponsavelRetencao = value; }
        }
    }

}
