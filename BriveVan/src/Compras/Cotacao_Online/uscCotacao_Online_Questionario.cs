/*
 * Shows a read-only grid of a quotation's questions and lets the user answer one. Carregar
 * remembers the quotation, binds the grid to the first table the procedure returns and rebuilds
 * the columns from it. Responder reads the focused row's question, current answer and ID, edits
 * the answer in a memo dialog and stores it. It then reloads through Carregar using the remembered
 * quotation.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;

namespace BriveVan.Compras.Cotacao_Online
{
    /// <summary>
    /// Written from its callers (frmCotacao_Online): the quotation's "Questionamentos" tab, which calls
    /// Carregar(quotation) once the quotation is loaded. It lists the questions the participants asked about the
    /// quotation (clsCotacao_Online_Questionamento's columns coqst_id, coqst_pergunta_data, coqst_pergunta,
    /// coqst_resposta_data, coqst_resposta, with the supplier's name) through the panel's own procedure
    /// sp_uscCotacao_Online_Questionario_Carregar (@ctonl_id); "Responder" answers the focused question through
    /// clsCotacao_Online_Questionamento.Responder (sp_clsCotacao_Online_Questionamento_Responder) and reloads.
    /// </summary>
    public class uscCotacao_Online_Questionario : XtraUserControl
    {
        private readonly GridControl gridControl_Questionamentos = new GridControl { Dock = DockStyle.Fill, Name = "gridControl_Questionamentos" };
        private readonly GridView gridView_Questionamentos = new GridView();
        private readonly SimpleButton simpleButton_Responder = new SimpleButton { Text = "Responder", Dock = DockStyle.Right, Width = 110, Name = "simpleButton_Responder" };
        private readonly PanelControl panelControl_Botoes = new PanelControl { Dock = DockStyle.Bottom, Height = 30, Name = "panelControl_Botoes" };
        /// <summary>
        /// This helper is used only to show the memo dialog in which the answer is typed.
        /// </summary>
        private readonly Componentes.CALTARIXFormularios.CALTARIXFormularios caltarixFormularios = new Componentes.CALTARIXFormularios.CALTARIXFormularios();
        /// <summary>
        /// myCotacao_Online stays null until Carregar runs, and Responder does nothing until then.
        /// </summary>
        private clsCotacao_Online myCotacao_Online;

        public uscCotacao_Online_Questionario()
        {
            gridView_Questionamentos.GridControl = gridControl_Questionamentos;
            gridView_Questionamentos.Name = "gridView_Questionamentos";
            gridControl_Questionamentos.MainView = gridView_Questionamentos;
            gridControl_Questionamentos.ViewCollection.Add(gridView_Questionamentos);
            // The grid is not editable, so answers change only through the dialog in Responder.
            gridView_Questionamentos.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos { Editavel = DevExpress.Utils.DefaultBoolean.False });
            panelControl_Botoes.Controls.Add(simpleButton_Responder);
            // The grid is added before the bottom panel. The panel is docked first, and the grid
            // fills the space above it.
            Controls.Add(gridControl_Questionamentos);
            Controls.Add(panelControl_Botoes);
            Name = "uscCotacao_Online_Questionario";
            simpleButton_Responder.Click += (s, e) => Responder();
        }

        /// <summary>Lists the questions asked about objCotacao_Online.</summary>
        public void Carregar(clsCotacao_Online objCotacao_Online)
        {
            myCotacao_Online = objCotacao_Online;
            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            try
            {
                CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_uscCotacao_Online_Questionario_Carregar");
                objSP.Adicionar_Parametro("@ctonl_id", SqlDbType.Int, objCotacao_Online.ID, false);
                objConexao.Carregar_Stored_Procedure(objSP);
                // Each load replaces the data source, and PopulateColumns rebuilds the columns
                // from the table. The result's column names are therefore the ones Responder reads
                // by name.
                gridControl_Questionamentos.DataSource = objSP.Retorno_DataSet.Tables[0];
                gridView_Questionamentos.PopulateColumns();
            }
            finally
            {
                objConexao.Fechar();
            }
        }

        /// <summary>Asks for the answer to the focused question, stores it and reloads the list.</summary>
        private void Responder()
        {
            // With no loaded quotation or no focused data row (a negative handle), there is
            // nothing to answer.
            if (myCotacao_Online == null || gridView_Questionamentos.FocusedRowHandle < 0) return;

            // The current answer pre-fills the dialog so it can be edited. Convert.ToString turns
            // a database null into an empty string.
            string sResposta = Convert.ToString(gridView_Questionamentos.GetFocusedRowCellValue("coqst_resposta"));
            // A cancelled dialog returns false, and nothing is stored.
            if (!caltarixFormularios.CALTARIX_Exibir_Janela_MemoEdit("Resposta ao Questionamento", Convert.ToString(gridView_Questionamentos.GetFocusedRowCellValue("coqst_pergunta")), true, ref sResposta))
                return;

            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                clsCotacao_Online_Questionamento objQuestionamento = new clsCotacao_Online_Questionamento(Util.Sessao.Sessao_Atual, objConexao);
                objQuestionamento.ID = Convert.ToString(gridView_Questionamentos.GetFocusedRowCellValue("coqst_id"));
                objQuestionamento.Responder(sResposta);
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
                // On failure, the method returns without reloading; finally still closes the
                // connection.
                return;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }
            // Reloading runs after this connection is closed, opens its own connection, and shows
            // the stored answer in the grid.
            Carregar(myCotacao_Online);
        }
    }
}
