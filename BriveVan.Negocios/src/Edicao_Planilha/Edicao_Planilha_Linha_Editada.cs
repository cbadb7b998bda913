using System;
using System.Collections.Generic;
namespace BriveVan.Negocios.Edicao_Planilha {
    /// <summary>
    /// Uma linha da planilha, junto das celulas que ela tem alteradas.
    /// </summary>
    public class Edicao_Planilha_Linha_Editada {
        public Edicao_Planilha_Linha Linha {
            get;
        }
        public IList<Edicao_Planilha_Celula> Celulas_Alteradas {
            get;
        }

        public Edicao_Planilha_Linha_Editada(Edicao_Planilha_Linha linha, IList<Edicao_Planilha_Celula> celulas_alteradas) {
            Linha = linha;
            // A null list becomes empty, so Valor_Atual and Alterou can loop without a null test.
            Celulas_Alteradas = celulas_alteradas ?? new List<Edicao_Planilha_Celula>();
        }

        /// <summary>
        /// O valor que vai aparecer na tela para o campo: o digitado, se ha
        /// edicao; o do banco, se nao ha.
        /// </summary>
        /// <remarks>
        /// So ha uma edicao por celula, entao o primeiro casado basta.
        /// </remarks>
        public object Valor_Atual(string sCampo) {
            // An edited cell whose Valor_Novo is null returns null and does not fall back to the
            // stored value.
            foreach (Edicao_Planilha_Celula celula in Celulas_Alteradas) {
                if (string.Equals(celula.Coluna.Campo, sCampo, StringComparison.Ordinal)) {
                    return celula.Valor_Novo;
                }
            }
            return Linha.Valor(sCampo);
        }

        /// <summary>
        /// True whenever a cell for the field is in the list, whether or not its value differs.
        /// </summary>
        public bool Alterou(string sCampo) {
            foreach (Edicao_Planilha_Celula celula in Celulas_Alteradas) {
                if (string.Equals(celula.Coluna.Campo, sCampo, StringComparison.Ordinal)) {
                    return true;
                }
            }
            return false;
        }
    }
}
