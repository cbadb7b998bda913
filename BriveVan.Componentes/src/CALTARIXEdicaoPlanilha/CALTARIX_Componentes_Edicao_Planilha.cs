/*
 * Defines three event-argument types for validation at cell, row and batch scope. Each carries the
 * item being checked, or for a batch the list of edited rows, together with a list of
 * Edicao_Planilha_Erro. The constructors store the lists they are given rather than copies, so
 * errors added through Erros are seen by the code that built the arguments.
 */
namespace BriveVan.Componentes.CALTARIXEdicaoPlanilha {
    #region eventargs customizado
    /// <summary>
    /// Arguments for checking one cell; Celula and Erros are fixed at construction and have no
    /// setters.
    /// </summary>
    public class CALTARIXEdicaoPlanilha_Validar_Celula_EventArgs:System.EventArgs {
        #region Propriedades
        public BriveVan.Negocios.Edicao_Planilha.Edicao_Planilha_Celula Celula {get;}
        public System.Collections.Generic.IList < BriveVan.Negocios.Edicao_Planilha.Edicao_Planilha_Erro > Erros {get;}
        #endregion//Propriedades
        public CALTARIXEdicaoPlanilha_Validar_Celula_EventArgs(
        BriveVan.Negocios.Edicao_Planilha.Edicao_Planilha_Celula celula,
        System.Collections.Generic.IList < BriveVan.Negocios.Edicao_Planilha.Edicao_Planilha_Erro > erros) {
            Celula=celula;
            // Stores the caller's list itself, so appending to Erros changes that same list.
            Erros=erros;
        }
    }
    /// <summary>
    /// Arguments for checking one edited row, with the same shared-list rule for Erros.
    /// </summary>
    public class CALTARIXEdicaoPlanilha_Validar_Linha_EventArgs:System.EventArgs {
        #region Propriedades
        public BriveVan.Negocios.Edicao_Planilha.Edicao_Planilha_Linha_Editada Linha {get;}
        public System.Collections.Generic.IList < BriveVan.Negocios.Edicao_Planilha.Edicao_Planilha_Erro > Erros {get;}
        #endregion//Propriedades
        public CALTARIXEdicaoPlanilha_Validar_Linha_EventArgs(
        BriveVan.Negocios.Edicao_Planilha.Edicao_Planilha_Linha_Editada linha,
        System.Collections.Generic.IList < BriveVan.Negocios.Edicao_Planilha.Edicao_Planilha_Erro > erros) {
            Linha=linha;
            Erros=erros;
        }
    }
    /// <summary>
    /// Arguments for checking a whole batch of edited rows at once.
    /// </summary>
    public class CALTARIXEdicaoPlanilha_Validar_Lote_EventArgs:System.EventArgs {
        #region Propriedades
        /// <summary>
        /// Exposes the list passed to the constructor, not a snapshot, so later changes to it show
        /// here.
        /// </summary>
        public System.Collections.Generic.IList < BriveVan.Negocios.Edicao_Planilha.Edicao_Planilha_Linha_Editada > Linhas {get;}
        public System.Collections.Generic.IList < BriveVan.Negocios.Edicao_Planilha.Edicao_Planilha_Erro > Erros {get;}
        #endregion//Propriedades
        public CALTARIXEdicaoPlanilha_Validar_Lote_EventArgs(
        System.Collections.Generic.IList < BriveVan.Negocios.Edicao_Planilha.Edicao_Planilha_Linha_Editada > linhas,
        System.Collections.Generic.IList < BriveVan.Negocios.Edicao_Planilha.Edicao_Planilha_Erro > erros) {
            Linhas=linhas;
            Erros=erros;
        }
    }
    #endregion//eventargs customizado
}
