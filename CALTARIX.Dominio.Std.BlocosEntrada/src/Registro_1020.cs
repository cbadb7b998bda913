using System.Collections.Generic;
using System.Globalization;

namespace CALTARIX.Dominio.Std.Blocos_Entrada
{
    public class Registro_1020
    {
        public string Identificacao_Registro { get; private set; } = "1020";

        /// <summary>
        /// Código do Imposto (Tabela 3.7) - Campo obrigatório
        /// </summary>
        public CodigoImposto Codigo_Imposto { get; set; }

        /// <summary>
        /// Percentual de Redução da Base de Cálculo - 9(9)V99
        /// </summary>
        public decimal? Percentual_Reducao_Base_Calculo { get; set; }

        /// <summary>
        /// Base de Cálculo - 9(13)V99
        /// </summary>
        public decimal? Base_Calculo { get; set; }

        /// <summary>
        /// Alíquota - 9(6)V999
        /// </summary>
        public decimal? Aliquota { get; set; }

        /// <summary>
        /// Valor do Imposto - 9(13)V99
        /// </summary>
        public decimal? Valor_Imposto { get; set; }

        /// <summary>
        /// Valor das Operações com 'Isentas' - 9(13)V99
        /// </summary>
        public decimal? Valor_Isentas { get; set; }

        /// <summary>
        /// Valor das Demais Operações - 9(13)V99
        /// </summary>
        public decimal? Valor_Outras { get; set; }

        /// <summary>
        /// Valor do IPI Incluso na Base de Cálculo - 9(13)V99
        /// </summary>
        public decimal? Valor_IPI { get; set; }

        /// <summary>
        /// Valor da Substituição Tributária - 9(13)V99
        /// </summary>
        public decimal? Valor_Substituicao_Tributaria { get; set; }

        /// <summary>
        /// Valor Contábil - 9(13)V99
        /// </summary>
        public decimal? Valor_Contabil { get; set; }

        /// <summary>
        /// Código de Recolhimento do Imposto
        /// </summary>
        public string Codigo_Recolhimento_Imposto { get; set; }

        /// <summary>
        /// Valor das Operações com 'Não Tributadas' - 9(13)V99
        /// </summary>
        public decimal? Valor_Nao_Tributadas { get; set; }

        /// <summary>
        /// Valor da Parcela Reduzida em função de Dependentes - 9(13)V99
        /// </summary>
        public decimal? Valor_Parcela_Reduzida { get; set; }

        /// <summary>
        /// Percentual Medio de Aliquota Interestadual - 9(3)V99
        /// </summary>
        public decimal? Aliquota_Interestadual { get; set; }

        /// <summary>
        /// Natureza do Rendimento - Até 005 caracteres
        /// </summary>
        private string _natureza_rendimento;
        /// <summary>
        /// Values over 5 characters keep only the first 5.
        /// </summary>
        public string Natureza_Rendimento
        {
            get { return _natureza_rendimento; }
            set { _natureza_rendimento = value?.Length > 5 ? value.Substring(0, 5) : value; }
        }

        /// <summary>
        /// Tipo de Dedução
        /// </summary>
        public TipoDeducao? Tipo_Deducao { get; set; }

        /// <summary>
        /// Tipo de Isenção - Até 002 caracteres
        /// </summary>
        private string _tipo_isencao;
        public string Tipo_Isencao
        {
            get { return _tipo_isencao; }
            // Values over 2 characters keep only the first 2.
            set { _tipo_isencao = value?.Length > 2 ? value.Substring(0, 2) : value; }
        }

        /// <summary>
        /// Descrição do Campo Complementar - Até 100 caracteres
        /// </summary>
        private string _descricao;
        public string Descricao
        {
            get { return _descricao; }
            // Values over 100 characters keep only the first 100.
            set { _descricao = value?.Length > 100 ? value.Substring(0, 100) : value; }
        }

        /// <summary>
        /// The member values are written straight into the file, so the gaps in the numbering must
        /// stay as they are.
        /// </summary>
        public enum CodigoImposto
        {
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
            // The names 030 DOMINIO/clsArquivo_Dominio.cs uses for the same values.
            COFINS_Retido = COFINS_RETIDO,
            ISS_Retido = ISS_RETIDO,
            PIS_Retido = PIS_RETIDO
        }

        /// <summary>
        /// These numbers (7 and 8) are what is written to the file, not positions.
        /// </summary>
        public enum TipoDeducao
        {
            PorDependente = 7,
            SimplificadaMensal = 8
        }

        private string FormatarDecimal(decimal? valor, int casasDecimais)
        {
            if (!valor.HasValue) return "";
            // pt-BR puts a comma before the decimals and the "F" format adds no thousands dots, so
            // 1234.5 with 2 places gives "1234,50".
            return valor.Value.ToString($"F{casasDecimais}", new CultureInfo("pt-BR"));
        }

        private string FormatarAliquota(decimal? valor, int? codigoImposto)
        {
            if (!valor.HasValue) return "";

            // Para IRRFP (código 39), usar 3 casas decimais
            int casasDecimais = (codigoImposto.GetValueOrDefault() == (int)CodigoImposto.IRRFP) ? 3 : 2;
            return valor.Value.ToString($"F{casasDecimais}", CultureInfo.GetCultureInfo("pt-BR"));
        }

        /// <summary>
        /// Fields are written in a fixed order, and each field is followed by a pipe; a null value
        /// leaves its slot empty, so the field count never changes.
        /// </summary>
        public override string ToString()
        {
            var linha = "|" + Identificacao_Registro + "|";
            // Codigo_Imposto is not nullable, so it is always written; if it was never set it
            // prints 0, which matches no named code.
            linha += (int)Codigo_Imposto + "|";
            linha += FormatarDecimal(Percentual_Reducao_Base_Calculo, 2) + "|";
            linha += FormatarDecimal(Base_Calculo, 2) + "|";
            // The tax code is passed along because it decides how many decimals the rate gets.
            linha += FormatarAliquota(Aliquota, (int)Codigo_Imposto) + "|";
            linha += FormatarDecimal(Valor_Imposto, 2) + "|";
            linha += FormatarDecimal(Valor_Isentas, 2) + "|";
            linha += FormatarDecimal(Valor_Outras, 2) + "|";
            linha += FormatarDecimal(Valor_IPI, 2) + "|";
            linha += FormatarDecimal(Valor_Substituicao_Tributaria, 2) + "|";
            linha += FormatarDecimal(Valor_Contabil, 2) + "|";
            // Written as given, with no length cut, unlike the other text fields.
            linha += Codigo_Recolhimento_Imposto + "|";
            linha += FormatarDecimal(Valor_Nao_Tributadas, 2) + "|";
            linha += FormatarDecimal(Valor_Parcela_Reduzida, 2) + "|";
            linha += FormatarDecimal(Aliquota_Interestadual, 2) + "|";
            linha += Natureza_Rendimento + "|";
            linha += (Tipo_Deducao.HasValue ? ((int)Tipo_Deducao).ToString() : "") + "|";
            linha += Tipo_Isencao + "|";
            linha += Descricao + "|";
            return linha;
        }
    }
}
