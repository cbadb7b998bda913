using System;
namespace BriveVan.Negocios.Edicao_Planilha {
    /// <summary>
    /// Uma celula que mudou: a linha, o campo (vindo da coluna), o valor antigo e
    /// o valor novo.
    /// </summary>
    /// <remarks>
    /// Os valores sao object, nao string.
    /// </remarks>
    public class Edicao_Planilha_Diferenca {
        public Edicao_Planilha_Linha Linha {
            get;
        }
        public Edicao_Planilha_Coluna Coluna {
            get;
        }
        public string Chave => Linha.Chave;
        public string Campo => Coluna.Campo;
        public object Valor_Antigo {
            get;
        }
        public object Valor_Novo {
            get;
        }

        public Edicao_Planilha_Diferenca(Edicao_Planilha_Linha linha, Edicao_Planilha_Coluna coluna, object valor_antigo, object valor_novo) {
            // Chave and Campo read Linha and Coluna directly, so both must be non-null.
            Linha = linha ?? throw new ArgumentNullException(nameof(linha));
            Coluna = coluna ?? throw new ArgumentNullException(nameof(coluna));
            Valor_Antigo = valor_antigo;
            Valor_Novo = valor_novo;
        }
        /// <summary>
        /// Null shows as "(vazio)". Other values use their own ToString, not Formatar.
        /// </summary>
        public override string ToString() => string.Format("[{0}|{1}] {2} -> {3}", Chave, Campo, Valor_Antigo ?? "(vazio)", Valor_Novo ?? "(vazio)");
    }
}
