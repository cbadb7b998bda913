namespace BriveVan.Negocios.Edicao_Planilha {
    /// <summary>
    /// Uma celula da planilha: a linha de destino, a coluna, o valor vindo do
    /// banco e o valor novo digitado.
    /// </summary>
    public class Edicao_Planilha_Celula {
        public Edicao_Planilha_Linha Linha {
            get;
        }
        public Edicao_Planilha_Coluna Coluna {
            get;
        }

        /// <summary>
        /// Valor vindo do banco, no tipo do dominio (DateTime/decimal/...), ou null.
        /// </summary>
        public object Valor_Original {
            // The original is fixed at construction. Only Valor_Novo can be replaced later.
            get;
        }

        /// <summary>
        /// Valor novo, ja convertido para o dominio.
        /// </summary>
        public object Valor_Novo {
            get; set;
        }

        /// <summary>
        /// Arguments are stored as given; null is not rejected here.
        /// </summary>
        public Edicao_Planilha_Celula(Edicao_Planilha_Linha linha, Edicao_Planilha_Coluna coluna, object valor_original, object valor_novo) {
            Linha = linha;
            Coluna = coluna;
            Valor_Original = valor_original;
            Valor_Novo = valor_novo;
        }
    }
}
