// Written from its caller: the cash-flow detail window (frmFluxo_Caixa_Detalhe, view "Realizado Analítico", offered unless
// the run is projection-only) creates it with the run, docks it and calls Carregar once. It lists, one line each, the actual
// movements of the run (the titles' settlements by bank account and date), from
// sp_uscFluxo_Caixa_Detalhe_Realizado_Analitico_Carregar (@flxcx_id), grouped by nature (ingress or disbursement) with their totals, beside the
// grid options (columns, export, print) that the tree views use.
using System;
using System.Data;
using System.Windows.Forms;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using CALTARIX;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace BriveVan.Financeiro.Fluxo_Caixa
{
    /// <summary>
    /// Read-only grid of the actual movements of one run, grouped by Natureza, with bank account
    /// and movement type columns and a Valor sum in the footer. Building the control reads nothing;
    /// Carregar loads the data.
    /// </summary>
    public class uscFluxo_Caixa_Detalhe_Realizado_Analitico : UserControl
    {
        /// <summary>
        /// Only its ID is used, as the procedure's parameter.
        /// </summary>
        private readonly clsFluxo_Caixa myFluxo_Caixa;
        private readonly CALTARIXOpcoesGridView caltarixOpcoesGridView = new CALTARIXOpcoesGridView { Dock = DockStyle.Right, Name = "caltarixOpcoesGridView" };
        /// <summary>
        /// A 34-pixel panel docked on top holds the options bar, which is docked to its right side.
        /// </summary>
        private readonly DevExpress.XtraEditors.PanelControl panelControl_Opcoes_Grid = new DevExpress.XtraEditors.PanelControl { Dock = DockStyle.Top, Height = 34, BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder, Name = "panelControl_Opcoes_Grid" };
        private readonly GridControl gridControl_Analitico = new GridControl { Dock = DockStyle.Fill, Name = "gridControl_Analitico" };
        private readonly GridView gridView_Analitico;

        public uscFluxo_Caixa_Detalhe_Realizado_Analitico(clsFluxo_Caixa objFluxo_Caixa)
        {
            myFluxo_Caixa = objFluxo_Caixa;

            // The view becomes the grid's MainView before its columns are set, so the settings
            // reach the view actually shown.
            gridView_Analitico = new GridView(gridControl_Analitico);
            gridControl_Analitico.MainView = gridView_Analitico;
            gridView_Analitico.OptionsBehavior.Editable = false;
            gridView_Analitico.OptionsView.ShowFooter = true;
            // The field names must match the procedure's result columns; the captions are display
            // text only.
            string[,] aColunas = { { "Natureza", "Natureza" }, { "Data", "Data" }, { "Conta_Bancaria", "Conta Bancária" }, { "Documento", "Documento" },
                                   { "Descricao", "Cliente / Fornecedor" }, { "Grupo", "Grupo" }, { "Conta", "Plano de Contas" }, { "Tipo_Movimento", "Tipo de Movimento" }, { "Valor", "Valor" } };
            for (int i = 0; i < aColunas.GetLength(0); i++)
                gridView_Analitico.Columns.Add(new GridColumn { FieldName = aColunas[i, 0], Caption = aColunas[i, 1], Visible = true, VisibleIndex = i });
            // GroupIndex 0 groups the rows by Natureza, one group per nature.
            gridView_Analitico.Columns["Natureza"].GroupIndex = 0;
            // Dates are shown as day/month/year without the time.
            gridView_Analitico.Columns["Data"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            gridView_Analitico.Columns["Data"].DisplayFormat.FormatString = "dd/MM/yyyy";
            gridView_Analitico.Columns["Valor"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridView_Analitico.Columns["Valor"].DisplayFormat.FormatString = "N2";
            // The footer sum of Valor covers every loaded row, both natures together.
            gridView_Analitico.Columns["Valor"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            gridView_Analitico.Columns["Valor"].SummaryItem.DisplayFormat = "{0:N2}";

            // The options bar controls this view. The mark, unmark, edit and process buttons are
            // hidden.
            caltarixOpcoesGridView.CALTARIX_GridView_Controlado = gridView_Analitico;
            caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Colunas = true;
            caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Desmarcar = false;
            caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Editar = false;
            caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Expandir = true;
            caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Exportar = true;
            caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Imprimir = true;
            caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Marcar = false;
            caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Processar = false;
            caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Recolher = true;

            // The grid is added first with Fill and the top panel second, so the panel gets its
            // height and the grid fills what remains.
            Controls.Add(gridControl_Analitico);
            panelControl_Opcoes_Grid.Controls.Add(caltarixOpcoesGridView);
            Controls.Add(panelControl_Opcoes_Grid);
        }

        /// <summary>
        /// Loads the run's movements through its own connection and binds the first table; a second
        /// call rebinds.
        /// </summary>
        public void Carregar()
        {
            ConexaoSqlClient objConexao = null;
            try
            {
                this.CALTARIX_Trabalho_Iniciar();
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                Stored_Procedure objSP = new Stored_Procedure("sp_uscFluxo_Caixa_Detalhe_Realizado_Analitico_Carregar");
                objSP.Adicionar_Parametro("@flxcx_id", SqlDbType.Int, myFluxo_Caixa.ID, false);
                objConexao.Carregar_Stored_Procedure(objSP);
                gridControl_Analitico.DataSource = objSP.Retorno_DataSet.Tables[0];
                // Expanding after binding shows every row at once.
                gridView_Analitico.ExpandAllGroups();
            }
            catch (Exception ex)
            {
                // A failure is reported with no owner window and leaves the previous data bound.
                Util.Erros.Processar_Erro(ex, null);
            }
            finally
            {
                // The connection is closed only if open, and the busy state always ends.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
                this.CALTARIX_Trabalho_Descansar();
            }
        }
    }
}
