using System;
using System.Globalization;

namespace CALTARIX.Dominio.Std.Blocos_Entrada
{
    /// <summary>
    /// Item tax detail record; its output order is fixed by ToString and must match the expected
    /// column layout.
    /// </summary>
    public class Registro_1020
    {
        private string _natureza_rendimento;
        private string _tipo_isencao;
        private string _descricao;

        /// <summary>
        /// Identificação Registro 1020. Valor padrão: "1020".
        /// </summary>
        public string Identificacao_Registro
        {
            get;
            private set;
        } = "1020";

        /// <summary>
        /// Codigo Imposto da DCTFWeb
        /// Descrição
        /// 
        /// Numérico, obrigatório, tamanho: 2
        /// 
        ///  1->ICMS
        ///  2->IPI
        ///  3->ISS
        ///  4->PIS
        ///  5->COFINS
        ///  6->CONTRIBUICAO_SOCIAL
        ///  7->CSLL
        ///  8->DIFAL ICMS
        ///  9->Subtributária
        /// 16->IRRF
        /// 17->PIS_NAO_CUMULATIVO
        /// 18->ISS_RETIDO
        /// 19->COFINS_NAO_CUMULATIVO
        /// 22->PIS_RETIDO
        /// 23->COFINS_RETIDO
        /// 24->CSOC_RETIDO
        /// 25->CRF
        /// 26->INSS_RETIDO
        /// 27 ICMS_ST
        /// 38->COSIRF
        /// 39->IRRFP
        /// 63->IRRF_APF
        /// </summary>
        public CodigoImposto Codigo_Imposto { get; set; }

        /// <summary>
        /// Percentual da Redução da Base de Cálculo
        /// Descrição
        /// Decimal, obrigatório, tamanho: 12,2
        /// </summary>
        public decimal? Percentual_Reducao_Base_Calculo { get; set; }

        /// <summary>
        /// Base de Cálculo Utilizada pelo imposto.
        /// Descrição
        /// Decimal, obrigatório, tamanho: 15,2
        /// </summary>
        public decimal? Base_Calculo { get; set; }

        /// <summary>
        /// Percentual da Aliquota que será utilizada para calcular o valor devido do imposto em questão
        /// Descrição
        /// Decimal, obrigatório, tamanho: 5,2, ou 6,3 se codigo_imposto igual a 39
        /// </summary>
        public decimal? Aliquota { get; set; }

        /// <summary>
        /// Valor Recolhido
        /// Descrição
        /// 
        /// Decimal, obrigatório, tamanho: 15,2
        /// </summary>
        public decimal? Valor_Imposto { get; set; }

        /// <summary>
        /// Valor que não será tributado
        /// Descrição
        /// Decimal, obrigatório, tamanho: 15,2
        /// </summary>
        public decimal? Valor_Isentas { get; set; }

        /// <summary>
        /// Valor de outras operações, que não será tributadas
        /// Descrição
        /// 
        /// Decimal, obrigatório, tamanho: 15,2
        /// </summary>
        public decimal? Valor_Outras { get; set; }

        /// <summary>
        /// Valor para o IPI
        /// Descrição
        /// 
        /// Decimal, obrigatório, tamanho: 15,2
        /// </summary>
        public decimal? Valor_IPI { get; set; }

        /// <summary>
        /// Valor que sofreu Substituição Tributária
        /// Descrição
        /// 
        /// Decimal, obrigatório, tamanho: 15,2
        /// </summary>
        public decimal? Valor_Substituicao_Tributaria { get; set; }

        /// <summary>
        /// Valor contábil para o produto
        /// Descrição
        /// 
        /// Decimal, obrigatório, tamanho: 15,2
        /// </summary>
        public decimal? Valor_Contabil { get; set; }

        /// <summary>
        /// Código de Recolhimento para Tributo Unitário Desembolsado
        /// Descrição
        /// 
        /// Alfanumérico, obrigatório, tamanho: 6
        /// </summary>
        public string Codigo_Recolhimento_Imposto { get; set; }

        /// <summary>
        /// Valor não tributadas
        /// Descrição
        /// 
        /// Decimal, obrigatório, tamanho: 15,2
        /// </summary>
        public decimal? Valor_Nao_Tributadas { get; set; }

        /// <summary>
        /// Valor com redução de base de cálculo
        /// Descrição
        /// 
        /// Decimal, obrigatório, tamanho: 15,2
        /// </summary>
        public decimal? Valor_Parcela_Reduzida { get; set; }

        /// <summary>
        /// Aliquota Interestadual
        /// Descrição
        /// 
        /// 0- aliquota integral
        /// 1-7%
        /// 2-12%
        /// 
        /// Decimal, obrigatório, tamanho: 15,2
        /// </summary>
        public decimal? Aliquota_Interestadual { get; set; }

        /// <summary>
        /// Natureza do Rendimento
        /// Descrição
        /// 
        /// Alfanumérico, obrigatório, tamanho: 5
        /// </summary>
        public string Natureza_Rendimento { 
            get => _natureza_rendimento; 
            // Keeps at most the first five characters, so "123456" is stored as "12345"; null is
            // kept and prints as an empty field.
            set => _natureza_rendimento = value?.Length > 5 ? value.Substring(0, 5) : value; 
        }

        /// <summary>
        /// Tipo de Dedução
        /// Descrição
        /// Alfanumérico, obrigatório, tamanho: 1
        /// 
        /// 7->Por Dependente
        /// 8->Simplificada Mensal
        /// </summary>
        public TipoDeducao? Tipo_Deducao { get; set; }

        /// <summary>
        /// Tipo da Isenção
        /// 
        /// Descrição
        /// 
        /// Alfanumérico, obrigatório, tamanho: 2
        /// </summary>
        public string Tipo_Isencao
        {
            get => _tipo_isencao;
            // Keeps at most the first two characters; null is kept and prints as an empty field.
            set => _tipo_isencao = value?.Length > 2 ? value.Substring(0, 2) : value;
        }

        /// <summary>
        /// Descrição
        /// 
        /// Alfanumérico, tamanho: 100
        /// </summary>
        public string Descricao
        {
            get => _descricao;
            // Keeps at most the first 100 characters of the description.
            set => _descricao = value?.Length > 100 ? value.Substring(0, 100) : value;
        }

        /// <summary>
        /// Formats with a fixed number of decimals in the pt-BR culture, which uses a comma as the
        /// decimal separator: 1234.5 with 2 decimals becomes "1234,50". F adds no thousands
        /// separator, so the value cannot be confused with the field delimiter.
        /// </summary>
        private string FormatarDecimal(decimal? valor, int casasDecimais)
        {
            if (valor == null) return "";
            return valor.Value.ToString($"F{casasDecimais}", new CultureInfo("pt-BR"));
        }

        private string FormatarAliquota(decimal? valor, int? codigoImposto)
        {
            if (valor == null) return "";

            // Code 39 takes three decimals and every other code takes two, so 1.5 is written as
            // "1,500" for code 39 and "1,50" otherwise.
            int casasDecimais = (codigoImposto == 39) ? 3 : 2;
            
            return valor.Value.ToString($"F{casasDecimais}", CultureInfo.GetCultureInfo("pt-BR"));
        }

        /// <summary>
        /// Codigo Imposto da DCTFWeb
        /// Descrição
        /// 
        /// Numérico, obrigatório, tamanho: 2
        /// 
        ///  1->ICMS
        ///  2->IPI
        ///  3->ISS
        ///  4->PIS
        ///  5->COFINS
        ///  6->CONTRIBUICAO_SOCIAL
        ///  7->CSLL
        ///  8->DIFAL ICMS
        ///  9->Subtributária
        /// 16->IRRF
        /// 17->PIS_NAO_CUMULATIVO
        /// 18->ISS_RETIDO
        /// 19->COFINS_NAO_CUMULATIVO
        /// 22->PIS_RETIDO
        /// 23->COFINS_RETIDO
        /// 24->CSOC_RETIDO
        /// 25->CRF
        /// 26->INSS_RETIDO
        /// 27 ICMS_ST
        /// 38->COSIRF
        /// 39->IRRFP
        /// 63->IRRF_APF
        /// </summary>
        public enum CodigoImposto
        {
            /// <summary>
            /// The numbers are written as they stand and have gaps; renumbering a member changes
            /// the code sent.
            /// </summary>
            ICMS = 1,
            IPI = 2,
            ISS = 3,
            PIS = 4,
            COFINS = 5,
            CONTRIBUICAO_SOCIAL = 6,
            CSLL = 7,
            DIFAL = 8,
            SUBTRI = 9,
            IRRF = 16,
            PIS_NAO_CUMULATIVO = 17,
            ISS_RETIDO = 18,
            COFINS_NAO_CUMULATIVO = 19,
            PIS_RETIDO = 22,
            COFINS_RETIDO = 23,
            CSOC_RETIDO = 24,
            CRF = 25,
            INSS_RETIDO = 26,
            ICMS_ST = 27,
            COSIRF = 38,
            IRRFP = 39,
            IRRF_APF = 63,
        }

        /// <summary>
        /// These two values are the only deduction codes the field can hold, and they are printed
        /// as 7 or 8.
        /// </summary>
        public enum TipoDeducao
        {
            PorDependente = 7,
            SimplificadaMensal = 8
        }

        /// <summary>
        /// The field order here sets the column positions of the line; inserting or moving a field
        /// shifts every later column.
        /// </summary>
        public override string ToString()
        {
            string registro = "|";
            registro += this.Identificacao_Registro + "|";
            // Codigo_Imposto is not nullable, so a record that was never filled in still writes 0
            // here.
            registro += (int)this.Codigo_Imposto + "|";
            registro += this.FormatarDecimal(this.Percentual_Reducao_Base_Calculo, 2) + "|";
            registro += this.FormatarDecimal(this.Base_Calculo, 2) + "|";
            // The same code that is written in the column above also chooses the number of
            // decimals for the rate.
            registro += this.FormatarAliquota(this.Aliquota, (int) this.Codigo_Imposto) + "|";
            registro += this.FormatarDecimal(this.Valor_Imposto, 2) + "|";
            registro += this.FormatarDecimal(this.Valor_Isentas, 2) + "|";
            registro += this.FormatarDecimal(this.Valor_Outras, 2) + "|";
            registro += this.FormatarDecimal(this.Valor_IPI, 2) + "|";
            registro += this.FormatarDecimal(this.Valor_Substituicao_Tributaria, 2) + "|";
            registro += this.FormatarDecimal(this.Valor_Contabil, 2) + "|";
            registro += this.Codigo_Recolhimento_Imposto + "|";
            registro += this.FormatarDecimal(this.Valor_Nao_Tributadas, 2) + "|";
            registro += this.FormatarDecimal(this.Valor_Parcela_Reduzida, 2) + "|";
            registro += this.FormatarDecimal(this.Aliquota_Interestadual, 2) + "|";
            registro += this.Natureza_Rendimento + "|";
            registro += (int?)this.Tipo_Deducao + "|";
            registro += this.Tipo_Isencao + "|";
            registro += this.Descricao + "|";
            return registro;
        }
    }
}
