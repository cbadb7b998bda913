/*
 * Carries the values of one service line: amounts as decimals starting at 0, codes and text as
 * strings starting empty, and enum settings with fixed defaults. Every setter stores its value
 * unchanged except Aliquota, which divides by 100. No property is computed from the others, so
 * BaseCalculo, ValorIss and ValorLiquidoNfse hold only what the caller assigns.
 */
using System;

namespace CALTARIX.NFSe.Schemas.Std.Jaguariuna
{
    public class clsServico
    {
        /// <summary>
        /// Valor dos serviços antes de deduções e descontos
        /// </summary>
        private decimal myValorServicos = 0;
        public decimal ValorServicos
        {
            get { return myValorServicos; }
            set { myValorServicos = value; }
        }

        private decimal myValorDeducoes = 0;
        /// <summary>
        /// 0.00
        /// </summary>
        public decimal ValorDeducoes
        {
            get
            {
                return myValorDeducoes;
            }
            set
            {
                myValorDeducoes = value;
            }
        }

        /// <summary>
        /// Sim = 1 Não = 2
        /// </summary>
        private eSimNao myIssRetido = eSimNao.nao;
        public eSimNao IssRetido
        {
            get { return myIssRetido; }
            set { myIssRetido = value; }
        }

        /// <summary>
        /// Starts at prestador_de_servico until a value is assigned.
        /// </summary>
        private eResponsavelRetencao myResponsavelRetencao = eResponsavelRetencao.prestador_de_servico;
        /// <summary>
        /// Responsável Retenção (1-Tomador / 2-Intermediário)      
        /// </summary>
        public eResponsavelRetencao ResponsavelRetencao
        {
            get { return myResponsavelRetencao; }
            set { myResponsavelRetencao = value; }
        }

        private decimal myValorIss = 0;
        public decimal ValorIss
        {
            get
            {
                return myValorIss;
            }
            set
            {
                myValorIss = value;
            }
        }

        /// <summary>
        /// Not derived from ValorServicos, ValorDeducoes or the discounts; it holds only what the
        /// caller sets.
        /// </summary>
        private decimal myBaseCalculo = 0;
        public decimal BaseCalculo
        {
            get
            {
                return myBaseCalculo;
            }
            set
            {
                myBaseCalculo = value;
            }
        }

        /// <summary>
        /// Holds the rate as a fraction: the setter divides by 100, so assigning 5 stores 0.05 and
        /// the getter returns 0.05.
        /// </summary>
        private decimal myAliquota = 0;
        public decimal Aliquota
        {
            get
            {
                return myAliquota;
            }
            set
            {
                // Copying Aliquota from one clsServico to another divides again, turning 5 into
                // 0.05 and then into 0.0005.
                myAliquota = value / 100;
            }
        }

        /// <summary>
        /// Not computed from the amounts or retentions; the caller sets it.
        /// </summary>
        private decimal myValorLiquidoNfse = 0;
        public decimal ValorLiquidoNfse
        {
            get { return myValorLiquidoNfse; }
            set { myValorLiquidoNfse = value; }
        }

        private string myItemListaServico = String.Empty;
        public string ItemListaServico
        {
            get { return myItemListaServico; }
            set { myItemListaServico = value; }
        }

        private string myCodigoTributacaoMunicipio = string.Empty;
        public string CodigoTributacaoMunicipio
        {
            get { return myCodigoTributacaoMunicipio; }
            set { myCodigoTributacaoMunicipio = value; }
        }

        private string myDiscriminacao = String.Empty;
        public string Discriminacao
        {
            get { return myDiscriminacao; }
            set { myDiscriminacao = value; }
        }

        private string myCodigoMunicipio = String.Empty;
        public string CodigoMunicipio
        {
            get { return myCodigoMunicipio; }
            set { myCodigoMunicipio = value; }
        }

        /// <summary>
        /// ValorPis and the tax and discount amounts below default to 0 and are stored as assigned,
        /// without rounding.
        /// </summary>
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
        private decimal myOutrasRetencoes = 0;
        public decimal OutrasRetencoes { get => myOutrasRetencoes; set => myOutrasRetencoes = value; }
        private decimal myDescontoIncondicionado = 0;
        public decimal DescontoIncondicionado { get => myDescontoIncondicionado; set => myDescontoIncondicionado = value; }
        private decimal myDescontoCondicionado = 0;
        public decimal DescontoCondicionado { get => myDescontoCondicionado; set => myDescontoCondicionado = value; }

        /// <summary>
        /// CST starts as "00" rather than empty.
        /// </summary>
        private string myCST = "00";
        public string CST { get => myCST; set => myCST = value; }

        /// <summary>
        /// There is no initializer, so this starts at the enum's value 0.
        /// </summary>
        private eTipDeRecolhimento myTipo_Recolhimento;
        public eTipDeRecolhimento Tipo_Recolhimento { get => myTipo_Recolhimento; set => myTipo_Recolhimento = value; }
        
        private string myCodigoCnae = String.Empty;
        public string CodigoCnae { get => myCodigoCnae; set => myCodigoCnae = value; }
        /// <summary>
        /// CodigoNbs and the string codes below start empty and stay non-null unless null is
        /// assigned.
        /// </summary>
        private string myCodigoNbs = String.Empty;
        public string CodigoNbs { get => myCodigoNbs; set => myCodigoNbs = value; }
        private string myCodigoPais = String.Empty;
        public string CodigoPais{ get => myCodigoPais; set => myCodigoPais = value; }
        private string myNumeroProcesso = String.Empty;
        public string NumeroProcesso { get => myNumeroProcesso; set => myNumeroProcesso = value; }
        private string myMunicipioPrestacao = String.Empty;
        public string MunicipioPrestacao { get => myMunicipioPrestacao; set => myMunicipioPrestacao = value; }
        private string myPaisPrestacao = String.Empty;
        public string PaisPrestacao { get => myPaisPrestacao; set => myPaisPrestacao = value; }
        private string myCIndOp = String.Empty;
        public string CIndOp { get => myCIndOp; set => myCIndOp = value; }
        private string myCClassTribReg = String.Empty;
        public string CClassTribReg { get => myCClassTribReg; set => myCClassTribReg = value; }
        private string myCCIB = String.Empty;
        public string CCIB { get => myCCIB; set => myCCIB = value; }
        /// <summary>
        /// Starts at exigivel.
        /// </summary>
        private eExigibilidadeISS myExigibilidadeISS = eExigibilidadeISS.exigivel;
        public eExigibilidadeISS ExigibilidadeISS { get => myExigibilidadeISS; set => myExigibilidadeISS = value; }
    }
}
