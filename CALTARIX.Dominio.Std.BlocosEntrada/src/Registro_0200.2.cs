/*
 * Holds a record of eleven settable values after a fixed identifier and renders it as one
 * pipe-delimited line in a fixed field order. The two enum properties pass through private
 * converters that map each member to a one-letter code. Every null value becomes an empty field
 * between its separators, so the field count stays the same whichever values are set.
 */
using System;

namespace CALTARIX.Dominio.Std.Blocos_Entrada
{
    public class Registro_0200
    {
        /// <summary>
        /// Fixed at "0200", and nothing in the class reassigns it, so it always opens the rendered
        /// line.
        /// </summary>
        public string Identificacao_Registro { get; private set; } = "0200";
        public string Codigo_Reduzido { get; set; }
        public string Classificacao_Contabil { get; set; }
        public TipoConta? Tipo { get; set; }
        public string Descricao { get; set; }
        public DateTime? Data_Cadastro { get; set; }
        public SituacaoConta? Situacao { get; set; }
        public DateTime? Data_Inativacao { get; set; }
        public int? Codigo_Relacionamento_DLPA { get; set; }
        public int? Codigo_Relacionamento_DOAR { get; set; }
        public int? Codigo_Relacionamento_DRE { get; set; }
        public int? Codigo_Relacionamento_DMPL { get; set; }

        public Registro_0200()
        {

        }

        public enum TipoConta
        {
            Analitica,
            Sintetica
        }
        /// <summary>
        /// Returns "A" or "S", and null gives an empty string; the final return also covers any
        /// integer cast to TipoConta outside the two members.
        /// </summary>
        private string ConverterTipoContaParaString(TipoConta? tipo)
        {
            if (tipo == null)
                return "";

            switch (tipo)
            {
                case TipoConta.Analitica:
                    return "A";

                case TipoConta.Sintetica:
                    return "S";

            }

            return "";
        }

        public enum SituacaoConta
        {
            Ativa,
            Inativa
        }
        /// <summary>
        /// Uses the same scheme as the type converter: Ativa gives "A", Inativa gives "I", and null
        /// or an out-of-range value gives empty text.
        /// </summary>
        private string ConverterSituacaoContaParaString(SituacaoConta? situacao)
        {
            if (situacao == null)
                return "";

            switch (situacao)
            {
                case SituacaoConta.Ativa:
                    return "A";
                case SituacaoConta.Inativa:
                    return "I";

            }

            return "";
        }

        public override string ToString()
        {
            // Every field is followed by "|", so a record with nothing set still prints "|0200|"
            // followed by eleven more "|", keeping each value at its position.
            var linha = "|";
            linha += this.Identificacao_Registro + "|";
            linha += this.Codigo_Reduzido?.ToString() + "|";
            linha += this.Classificacao_Contabil + "|";
            linha += ConverterTipoContaParaString(this.Tipo) + "|";
            linha += this.Descricao + "|";
            // The invariant culture keeps the "/" of the format, so 5 March 2021 becomes
            // "05/03/2021" under any culture.
            linha += this.Data_Cadastro?.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "|";
            linha += ConverterSituacaoContaParaString(this.Situacao) + "|";
            linha += this.Data_Inativacao?.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "|";
            linha += this.Codigo_Relacionamento_DLPA?.ToString() + "|";
            linha += this.Codigo_Relacionamento_DOAR?.ToString() + "|";
            linha += this.Codigo_Relacionamento_DRE?.ToString() + "|";
            linha += this.Codigo_Relacionamento_DMPL?.ToString() + "|";
            return linha;
        }

    }


}
