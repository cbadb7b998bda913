// Written from its callers: the cash-flow maintenance window (frmManutencao_Fluxo_Caixa) docks it as its only view and, on
// its selection, calls Criar_Ribbon(page) and Carregar(). It lists the saved cash-flow runs from
// sp_uscManutencao_Fluxo_Caixa_Sintetico_Atualizar_Grid (the clsFluxo_Caixa header: flxcx_id, mode, period, creation and its
// user, branch, notes); Novo makes a run (frmFluxo_Caixa_Novo, over Negocios' Fluxo_Caixa.Processar), Detalhes and a
// double-click open the run's analysis window (frmFluxo_Caixa_Detalhe) and Excluir removes the run (clsFluxo_Caixa.Excluir).
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using CALTARIX;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace BriveVan.Financeiro.Fluxo_Caixa
{
    [ToolboxItem(false)]
    public class uscManutencao_Fluxo_Caixa_Sintetico : UserControl
    {
        private readonly CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal = new CALTARIXOpcoesGridView { Dock = DockStyle.Right, Name = "caltarixOpcoesGridView_Principal" };
        private readonly DevExpress.XtraEditors.PanelControl panelControl_Opcoes_Grid = new DevExpress.XtraEditors.PanelControl { Dock = DockStyle.Top, Height = 34, BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder, Name = "panelControl_Opcoes_Grid" };
        private readonly GridControl gridControl_Sintetico = new GridControl { Dock = DockStyle.Fill, Name = "gridControl_Sintetico" };
        /// <summary>
        /// Assigned in the constructor because it must be built over gridControl_Sintetico.
        /// </summary>
        private readonly GridView gridView_Sintetico;
        /// <summary>
        /// Stays null until Criar_Ribbon runs, and Gerenciar_Ribbon does nothing while it is null.
        /// </summary>
        private RibbonControl myRibbonControl;

        public uscManutencao_Fluxo_Caixa_Sintetico()
        {
            gridView_Sintetico = new GridView(gridControl_Sintetico);
            gridControl_Sintetico.MainView = gridView_Sintetico;
            // The grid is read-only, so a double-click opens the run's details instead of editing
            // a cell.
            gridView_Sintetico.OptionsBehavior.Editable = false;
            // Each row holds a field name and its caption. The row index becomes the column's
            // VisibleIndex, and the field names must match the columns returned by the grid
            // procedure.
            string[,] aColunas = { { "flxcx_id", "ID" }, { "Modo", "Modo" }, { "flxcx_periodo_inicio", "Início" }, { "flxcx_periodo_fim", "Fim" },
                                   { "Filial", "Filial" }, { "flxcx_data_criacao", "Criação" }, { "Usuario", "Usuário" }, { "flxcx_observacoes", "Observações" } };
            for (int i = 0; i < aColunas.GetLength(0); i++)
                gridView_Sintetico.Columns.Add(new GridColumn { FieldName = aColunas[i, 0], Caption = aColunas[i, 1], Visible = true, VisibleIndex = i });
            // Both period columns show the date only; the creation column below also shows hours
            // and minutes.
            foreach (string sCampo in new[] { "flxcx_periodo_inicio", "flxcx_periodo_fim" })
            {
                gridView_Sintetico.Columns[sCampo].DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
                gridView_Sintetico.Columns[sCampo].DisplayFormat.FormatString = "dd/MM/yyyy";
            }
            gridView_Sintetico.Columns["flxcx_data_criacao"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            gridView_Sintetico.Columns["flxcx_data_criacao"].DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";

            // The options bar works on this view and shows only its columns, export and print
            // buttons.
            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = gridView_Sintetico;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = false;

            // The grid is added before the top panel so that WinForms docks the panel first, at
            // the top, and the Fill grid then takes the space left below it. Reversing the order
            // would let the grid run under the panel.
            Controls.Add(gridControl_Sintetico);
            panelControl_Opcoes_Grid.Controls.Add(caltarixOpcoesGridView_Principal);
            Controls.Add(panelControl_Opcoes_Grid);

            gridView_Sintetico.DoubleClick += (s, e) => Detalhes();
            // Focus changes re-enable or disable the ribbon's Detalhes and Excluir buttons.
            gridView_Sintetico.FocusedRowChanged += (s, e) => Gerenciar_Ribbon();
        }

        private string ID_Focado()
        {
            // Returns an empty string when no data row is focused (negative handle), and every
            // caller reads that as nothing selected.
            return gridView_Sintetico.FocusedRowHandle < 0 ? string.Empty : Convert.ToString(gridView_Sintetico.GetFocusedRowCellValue("flxcx_id"));
        }

        /// <summary>Reads the runs again, keeping (or moving to) the run sID_Selecionar where it is listed.</summary>
        public void Carregar(string sID_Selecionar = "")
        {
            // With no ID given, the currently focused run is kept. For example, a refresh with run
            // 15 focused puts focus back on 15 if it is still listed.
            if (string.IsNullOrEmpty(sID_Selecionar)) sID_Selecionar = ID_Focado();
            ConexaoSqlClient objConexao = null;
            try
            {
                // Iniciar and Descansar bracket the work. Descansar runs in the catch before the
                // error is shown, and again in finally.
                Util.Trabalho.Iniciar(true);
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                Stored_Procedure objSP = new Stored_Procedure("sp_uscManutencao_Fluxo_Caixa_Sintetico_Atualizar_Grid");
                objConexao.Carregar_Stored_Procedure(objSP);
                // Only the first table of the procedure's result feeds the grid.
                gridControl_Sintetico.DataSource = objSP.Retorno_DataSet.Tables[0];
                // The search is skipped when there is no ID. It compares trimmed text and stops at
                // the first match. If nothing matches, focus stays wherever the grid put it.
                for (int i = 0; i < gridView_Sintetico.RowCount && sID_Selecionar.Length > 0; i++)
                {
                    if (Convert.ToString(gridView_Sintetico.GetRowCellValue(i, "flxcx_id")).Trim() == sID_Selecionar.Trim())
                    {
                        gridView_Sintetico.FocusedRowHandle = i;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex, null);
            }
            finally
            {
                // The connection is closed only if it was opened, since the constructor or the
                // call may have failed first.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
                Util.Trabalho.Descansar();
                // Runs even after an error, so the buttons always match the grid's focus.
                Gerenciar_Ribbon();
            }
        }

        private void Gerenciar_Ribbon()
        {
            if (myRibbonControl == null) return;
            try
            {
                // Detalhes and Excluir are enabled only while a run is focused.
                bool bFocado = ID_Focado().Length > 0;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes").Enabled = bFocado;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Excluir").Enabled = bFocado;
            }
            catch { }
        }

        private void Novo()
        {
            using (frmFluxo_Caixa_Novo objForm = new frmFluxo_Caixa_Novo())
            {
                // On OK the list reloads and focuses the new run by its ID. On cancel nothing
                // reloads.
                if (objForm.ShowDialog(FindForm()) == DialogResult.OK) Carregar(objForm.ID);
            }
        }

        private void Detalhes()
        {
            string sID = ID_Focado();
            if (sID.Length == 0) return;
            try
            {
                // The wait state covers only building the window. It ends before Show, which is
                // non-modal and returns at once.
                Util.Trabalho.Iniciar(true);
                frmFluxo_Caixa_Detalhe objForm = new frmFluxo_Caixa_Detalhe(new clsFluxo_Caixa(Util.Sessao.Sessao_Atual) { ID = sID });
                Util.Trabalho.Descansar();
                // Shown non-modally, so several runs' windows can be open beside this list.
                objForm.Show();
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex, null);
            }
        }

        private void Excluir()
        {
            string sID = ID_Focado();
            if (sID.Length == 0) return;
            // Anything other than Yes leaves the run untouched.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma a exclusão do fluxo de caixa " + sID.Trim() + "?") != DialogResult.Yes) return;

            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                // The ID is trimmed here, as in the comparison in Carregar.
                new clsFluxo_Caixa(Util.Sessao.Sessao_Atual, objConexao) { ID = sID.Trim() }.Excluir();
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex, null);
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }
            // The reload runs whether or not deletion failed. Without an argument it tries the old
            // focused ID, which is absent after a successful delete, so focus falls to the grid's
            // default.
            Carregar();
        }

        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            // Kept so Gerenciar_Ribbon can find the buttons by name later.
            myRibbonControl = objRibbonPage.Ribbon;

            RibbonPageGroup objGrupo = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
            objGrupo.Tag = "##";
            // Each button's click calls the matching method of this control.
            objGrupo.CALTARIX_Criar_Botao_Atualizar_Grid().ItemClick += (s, e) => Carregar();
            objGrupo.CALTARIX_Criar_Botao_Novo().ItemClick += (s, e) => Novo();
            objGrupo.CALTARIX_Criar_Botao_Detalhes().ItemClick += (s, e) => Detalhes();
            objGrupo.CALTARIX_Criar_Botao_Excluir().ItemClick += (s, e) => Excluir();

            RibbonPageGroup objGrupo_Fechar = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
            objGrupo_Fechar.Tag = "##";
            // Closes the hosting form; nothing happens when the control has no parent form.
            objGrupo_Fechar.CALTARIX_Criar_Botao_Fechar().ItemClick += (s, e) => ParentForm?.Close();

            // Sets the initial Detalhes and Excluir state, because Carregar may already have run
            // before the ribbon existed.
            Gerenciar_Ribbon();
        }
    }
}
