
/*
 * Carries one service's amounts, tax codes, municipality and description for a Chapeco invoice as
 * settable properties, with money kept in decimal and codes kept as strings. Every member starts
 * at zero, an empty string or a fixed enum value. Nothing is checked, rounded or derived when a
 * value is set, so a new record describes an untaxed service with nothing filled in.
 */
namespace CALTARIX.NFSe.Schemas.Std.Chapeco
{
    public class clsServico
    {
        /// <summary>
        /// Has no initializer, so a new record holds the enum's default zero value until
        /// Tipo_Recolhimento, declared further down, is set.
        /// </summary>
        private eTipDeRecolhimento myTipo_Recolhimento;
        private decimal myValorServicos = 0;
        public decimal ValorServicos { get => myValorServicos; set => myValorServicos = value; }

        private eSimNao myIssRetido = eSimNao.nao;
        public eSimNao IssRetido { get => myIssRetido; set => myIssRetido = value; }

        private decimal myValorIss = 0;
        public decimal ValorIss { get => myValorIss; set => myValorIss = value; }

        private decimal myBaseCalculo = 0;
        public decimal BaseCalculo { get => myBaseCalculo; set => myBaseCalculo = value; }

        private decimal myAliquota = 0;
        /// <summary>
        /// Stored exactly as given, with no scaling: setting 5 reads back 5, whereas the Jundiai
        /// service record divides by 100 in its setter.
        /// </summary>
        public decimal Aliquota
        {
            get => myAliquota; set => myAliquota = value;
        }

        private decimal myValorLiquidoNfse = 0;
        public decimal ValorLiquidoNfse { get => myValorLiquidoNfse; set => myValorLiquidoNfse = value; }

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

        private decimal myValor_PIS = 0;
        public decimal ValorPis { get => myValor_PIS; set => myValor_PIS = value; }
        private decimal myValorCofins = 0;
        public decimal ValorCofins { get => myValorCofins; set => myValorCofins = value; }
        private decimal myValorInss = 0;
        public decimal ValorInss { get => myValorInss; set => myValorInss = value; }
        private decimal myValorIr = 0;
        public decimal ValorIr { get => myValorIr; set => myValorIr = value; }
        private decimal myValorCsll = 0;
        public decimal ValorCsll { get => myValorCsll; set => myValorCsll = value; }
        public eTipDeRecolhimento Tipo_Recolhimento { get => myTipo_Recolhimento; set => myTipo_Recolhimento = value; }

        private string myCodigoCnae = "";
        public string CodigoCnae { get => myCodigoCnae; set => myCodigoCnae = value; }

        /// <summary>
        /// Starts at zero like the other amounts, so a record that never sets deductions still
        /// reports 0 rather than a missing value.
        /// </summary>
        private decimal myValorDeducoes = 0;
        public decimal ValorDeducoes { get => myValorDeducoes; set => myValorDeducoes = value; }
    }
}
