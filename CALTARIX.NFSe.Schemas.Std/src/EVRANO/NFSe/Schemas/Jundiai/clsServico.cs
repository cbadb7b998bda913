/*
 * Carries one service's amounts, ISS retention flag, tax codes, municipality and description for a
 * Jundiai invoice, with money held as double. Every member is a plain field behind a property
 * except the rate, whose setter scales its input.
 */
using EVRANO;

namespace EVRANO.NFSe.Schemas.Jundiai
{
    public class clsServico
    {
        /// <summary>
        /// Kept as double, so amounts are binary floating-point values and 0.1 + 0.2 is not exactly
        /// 0.3.
        /// </summary>
        private double myValorServicos = 0;
        public double ValorServicos { get => myValorServicos; set => myValorServicos = value; }

        private eTsSimNao myIssRetido = eTsSimNao.nao;
        public eTsSimNao IssRetido { get => myIssRetido; set => myIssRetido = value; }

        private double myValorIss = 0;
        public double ValorIss { get => myValorIss; set => myValorIss = value; }

        private double myBaseCalculo = 0;
        public double BaseCalculo { get => myBaseCalculo; set => myBaseCalculo = value; }

        private double myAliquota = 0;
        /// <summary>
        /// The setter stores a hundredth of its input, so setting 5 reads back 0.05. Copying that
        /// read value into another record's setter divides again, giving 0.0005.
        /// </summary>
        public double Aliquota
        {
            get => myAliquota; set => myAliquota = value/100; //Jundiaí é duas casa decimal 0.10, não 0.0010;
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
    }
}
