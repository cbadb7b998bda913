using EVRANO;

namespace EVRANO.NFSe.Schemas.Chapeco
{
    /// <summary>
    /// A service line of a Chapeco RPS. The batch writer outputs every amount with "f2", so
    /// anything beyond two decimals is rounded in the file.
    /// </summary>
    public class clsServico
    {
        /// <summary>
        /// This field decides the IssRetido element written. It has no initializer, so it starts as
        /// the eTipDeRecolhimento member with value 0.
        /// </summary>
        private eTipDeRecolhimento myTipo_Recolhimento;
        private double myValorServicos = 0;
        public double ValorServicos { get => myValorServicos; set => myValorServicos = value; }

        private eSimNao myIssRetido = eSimNao.nao;
        public eSimNao IssRetido { get => myIssRetido; set => myIssRetido = value; }

        private double myValorIss = 0;
        public double ValorIss { get => myValorIss; set => myValorIss = value; }

        private double myBaseCalculo = 0;
        public double BaseCalculo { get => myBaseCalculo; set => myBaseCalculo = value; }

        private double myAliquota = 0;
        /// <summary>
        /// Stored as given with no scaling, unlike the Jundiai class, which divides by 100.
        /// </summary>
        public double Aliquota
        {
            get => myAliquota; set => myAliquota = value;
        }

        private double myValorLiquidoNfse = 0;
        public double ValorLiquidoNfse { get => myValorLiquidoNfse; set => myValorLiquidoNfse = value; }

        private string myItemListaServico = string.Empty;
        public string ItemListaServico { get => myItemListaServico; set => myItemListaServico = value; }

        public string CodigoTributacaoMunicipio { get => myCodigoTributacaoMunicipio; set => myCodigoTributacaoMunicipio = value; }
        private string myCodigoTributacaoMunicipio = string.Empty;

        private string myDiscriminacao = string.Empty;
        public string Discriminacao { get => myDiscriminacao; set => myDiscriminacao = value; }

        private string myCodigoMunicipio = string.Empty;
        public string CodigoMunicipio { get => myCodigoMunicipio; set => myCodigoMunicipio = value; }

        private string myCpf = string.Empty;
        public string Cpf { get => myCpf; set => myCpf = value; }

        private double myValor_PIS = 0;
        public double ValorPis { get => myValor_PIS; set => myValor_PIS = value; }
        private double myValorCofins = 0;
        public double ValorCofins { get => myValorCofins; set => myValorCofins = value; }
        private double myValorInss = 0;
        public double ValorInss { get => myValorInss; set => myValorInss = value; }
        private double myValorIr = 0;
        public double ValorIr { get => myValorIr; set => myValorIr = value; }
        private double myValorCsll = 0;
        public double ValorCsll { get => myValorCsll; set => myValorCsll = value; }
        public eTipDeRecolhimento Tipo_Recolhimento { get => myTipo_Recolhimento; set => myTipo_Recolhimento = value; }

        /// <summary>
        /// Left as "", it is written as an empty CodigoCnae element.
        /// </summary>
        private string myCodigoCnae = "";
        public string CodigoCnae { get => myCodigoCnae; set => myCodigoCnae = value; }

        private double myValorDeducoes = 0;
        public double ValorDeducoes { get => myValorDeducoes; set => myValorDeducoes = value; }
    }
}
