/*
 * Holds the data for one service line of a receipt as a mutable property bag with no behaviour of
 * its own. Every field starts at a default: decimals at 0, strings at empty, both withholding
 * flags at Nao, and the withholding party at Tomador. The caller fills the properties in any order
 * before the object is read. Nothing here validates, rounds or derives a value, so totals, taxes
 * and rates must already agree when they are set.
 */
using CALTARIX.NFSe.Schemas.Campinas;

namespace CALTARIX.NFSe.Schemas.Std.Campinas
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
        /// <summary>
        /// Each decimal total starts at 0 rather than being unset, so a reader cannot tell a value
        /// left untouched from an explicit zero.
        /// </summary>
        private decimal myValorServicos = 0;
        /// <summary>
        /// Only Sim makes IssRetido "1"; the default Nao writes "2".
        /// </summary>
        private LoteRps_V203_Enum.eSimNao myISS_Retido = LoteRps_V203_Enum.eSimNao.Nao;
        /// <summary>
        /// Defaults to Nao like ISS_Retido, so INSS counts as not withheld unless a caller sets
        /// Sim.
        /// </summary>
        private LoteRps_V203_Enum.eSimNao myINSS_Retido = LoteRps_V203_Enum.eSimNao.Nao;
        private decimal myValorIss = 0;
        private decimal myBaseCalculo = 0;
        /// <summary>
        /// Written as stored, so the unit (2 versus 0.02 for two percent) is the caller's choice.
        /// </summary>
        private decimal myAliquota = 0;
        /// <summary>
        /// Kept apart from ValorServicos; no setter subtracts withheld taxes from the total to fill
        /// this in.
        /// </summary>
        private decimal myValorLiquidoNfse = 0;
        /// <summary>
        /// The string fields start at empty, but the setters accept null as given, so a getter can
        /// return null after a null assignment.
        /// </summary>
        private string myItemListaServico = string.Empty;
        private string myCodigoTributacaoMunicipio = string.Empty;
        private string myDiscriminacao = string.Empty;
        /// <summary>
        /// Used for both CodigoMunicipio and MunicipioIncidencia in the batch.
        /// </summary>
        private string myCodigoMunicipio = string.Empty;
        private string myCpf = string.Empty;
        /// <summary>
        /// Each Valor_ field pairs by name with an Aliquota_ field below, but neither is computed
        /// from the other: setting Aliquota_PIS to 0.65 leaves Valor_PIS at 0.
        /// </summary>
        private decimal myValor_PIS = 0;
        private decimal myValor_COFINS = 0;
        private decimal myValor_INSS = 0;
        private decimal myValor_IR = 0;
        private decimal myValor_CSLL = 0;
        private decimal myAliquota_PIS = 0;
        private decimal myAliquota_COFINS = 0;
        private decimal myAliquota_INSS = 0;
        private decimal myAliquota_IR = 0;
        private decimal myAliquota_CSLL = 0;
        /// <summary>
        /// The literal "" here is the same value as string.Empty used for the other strings.
        /// </summary>
        private string myCodigoCnae = "";
        /// <summary>
        /// The default Tomador is written as its integer code.
        /// </summary>
        private LoteRps_V203_Enum.eResponsavelRetencao myResponsavelRetencao = LoteRps_V203_Enum.eResponsavelRetencao.Tomador;



        public decimal ValorServicos
        {
            get { return myValorServicos; }
            set { myValorServicos = value; }
        }
        /// <summary>
        /// Not derived from BaseCalculo and Aliquota: with BaseCalculo 1000 and Aliquota 2,
        /// ValorIss still reads 0 until a caller sets it.
        /// </summary>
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
        /// Where the service was provided (CodigoMunicipio of the batch) and where the ISS is due
        /// (MunicipioIncidencia); they differ when the service is provided in another city.
        /// </summary>
        public string CodigoMunicipioServicoPrestado { get; set; } = string.Empty;
        /// <summary>
        /// Auto-properties with no backing field here; they are stored apart from CodigoMunicipio,
        /// so setting one never changes the other.
        /// </summary>
        public string CodigoMunicipioIncidencia { get; set; } = string.Empty;
        public string Cpf
        {
            get { return myCpf; }
            set { myCpf = value; }
        }
        public decimal Valor_PIS
        {
            get { return myValor_PIS; }
            set { myValor_PIS = value; }
        }
        public decimal Valor_COFINS
        {
            get { return myValor_COFINS; }
            set { myValor_COFINS = value; }
        }
        public decimal Valor_INSS
        {
            get { return myValor_INSS; }
            set { myValor_INSS = value; }
        }
        public decimal Valor_IR
        {
            get { return myValor_IR; }
            set { myValor_IR = value; }
        }
        public decimal Valor_CSLL
        {
            get { return myValor_CSLL; }
            set { myValor_CSLL = value; }
        }
        public decimal Aliquota_PIS
        {
            get { return myAliquota_PIS; }
            set { myAliquota_PIS = value; }
        }
        public decimal Aliquota_COFINS
        {
            get { return myAliquota_COFINS; }
            set { myAliquota_COFINS = value; }
        }
        public decimal Aliquota_INSS
        {
            get { return myAliquota_INSS; }
            set { myAliquota_INSS = value; }
        }
        public decimal Aliquota_IR
        {
            get { return myAliquota_IR; }
            set { myAliquota_IR = value; }
        }
        public decimal Aliquota_CSLL
        {
            get { return myAliquota_CSLL; }
            set { myAliquota_CSLL = value; }
        }

        public string CodigoCnae
        {
            get { return myCodigoCnae; }
            set { myCodigoCnae = value; }
        }

        /// <summary>
        /// This enum type comes from the CALTARIX.NFSe.Schemas.Campinas namespace imported at the
        /// top, unlike the LoteRps_V203_Enum types used by the other flags.
        /// </summary>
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

        /// <summary>
        /// Stores whatever enum value it is given without checking it against the withholding
        /// flags, so Tomador stays in place even when ISS_Retido is Nao.
        /// </summary>
        public LoteRps_V203_Enum.eResponsavelRetencao ResponsavelRetencao
        {
            get { return myResponsavelRetencao; }
            set { myResponsavelRetencao = value; }
        }
    }

}
