/*
 * Holds one chart-of-accounts entry and turns it into a pipe-delimited line with ToString, with
 * the record type "0200" as the first field. The two private converters turn the nullable enums
 * into one-letter codes. Both dates are written as day/month/four-digit year under the invariant
 * culture, so the separator is "/" whatever the current culture.
 */
using System;

namespace CALTARIX.Dominio.Std.Blocos_Entrada
{
    /// <summary>
    /// Chart-of-accounts record. ToString writes the eleven fields after the code in this order,
    /// and each null becomes an empty slot.
    /// </summary>
    public class Registro_0200
    {
        public enum TipoConta { Analitica, Sintetica };
        public enum SituacaoConta { Ativa, Inativa };



        /// <summary>
        /// Analitica becomes "A" and Sintetica "S". Null, or an integer cast to the enum outside
        /// these two members, becomes an empty field.
        /// </summary>
        private string ConverterTipoContaParaString(TipoConta? tipo)
        {
            if (!tipo.HasValue) return "";

            switch (tipo.Value)
            {
                case TipoConta.Analitica: return "A";
                case TipoConta.Sintetica: return "S";
                default: return "";
            }
        }
        /// <summary>
        /// Ativa also becomes "A", the same letter as Analitica, so only the column position tells
        /// the type and status fields apart.
        /// </summary>
        private string ConverterSituacaoContaParaString(SituacaoConta? situacao)
        {
            if (!situacao.HasValue) return "";
            switch (situacao.Value)
            {
                case SituacaoConta.Ativa: return "A";
                case SituacaoConta.Inativa: return "I";
                default: return "";
            }
        }

        public string Codigo_Reduzido { get; set; }
        public string Classificacao_Contabil { get; set; }
        public TipoConta? Tipo { get; set; }
        public string Descricao { get; set; }
        public DateTime? Data_Cadastro { get; set; }
        public SituacaoConta? Situacao { get; set; }
        public DateTime? Data_Inativacao { get; set; }
        /// <summary>
        /// The four relationship codes are written as plain unpadded integers, so 7 is written as
        /// 7.
        /// </summary>
        public int? Codigo_Relacionamento_DLPA { get; set; }
        public int? Codigo_Relacionamento_DOAR { get; set; }
        public int? Codigo_Relacionamento_DRE { get; set; }
        public int? Codigo_Relacionamento_DMPL { get; set; }

        /// <summary>
        /// The setter is private, so every instance writes "0200".
        /// </summary>
        public string Identificacao_Registro { get; private set; } = "0200";

        // Converte o objeto em uma string de acordo com o padrão do layout
        public override string ToString()
        {
            // Fields are positional. For example, with only Codigo_Reduzido "10" and Tipo
            // Analitica set, the result is "|0200|10||A|||||||||", because each of the eight empty
            // fields after A still adds its own "|".
            return
                "|" + Identificacao_Registro + "|" +
                Codigo_Reduzido?.ToString() + "|" +
                Classificacao_Contabil + "|" +
                ConverterTipoContaParaString(Tipo) + "|" +
                Descricao + "|" +
                Data_Cadastro?.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "|" +
                ConverterSituacaoContaParaString(Situacao) + "|" +
                Data_Inativacao?.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "|" +
                Codigo_Relacionamento_DLPA?.ToString() + "|" +
                Codigo_Relacionamento_DOAR?.ToString() + "|" +
                Codigo_Relacionamento_DRE?.ToString() + "|" +
                Codigo_Relacionamento_DMPL?.ToString() + "|";
        }
    }
}
