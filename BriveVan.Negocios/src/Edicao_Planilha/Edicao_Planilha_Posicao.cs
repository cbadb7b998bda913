/*
 * Holds a fixed pair of integer row and column indices for one spreadsheet cell, and ToString
 * shows it as "(row,column)", for example (3,5).
 */
namespace BriveVan.Negocios.Edicao_Planilha {
    /// <summary>
    /// Posicao de uma celula na planilha.
    /// </summary>
    public class Edicao_Planilha_Posicao {
        public int Linha {
            get;
        }
        public int Coluna {
            get;
        }

        public Edicao_Planilha_Posicao(int iLinha, int iColuna) {
            Linha = iLinha;
            Coluna = iColuna;
        }

        public override string ToString() => string.Format("({0},{1})", Linha, Coluna);
    }
}
