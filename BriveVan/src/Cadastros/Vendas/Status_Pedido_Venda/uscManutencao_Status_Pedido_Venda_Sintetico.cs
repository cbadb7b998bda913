/*
 * Lists sales order statuses in a grid filled from a stored procedure and adds ribbon buttons on
 * the host's page to create, open and delete a status and to close the host form. The host calls
 * Criar_Ribbon to build the buttons and Carregar to load the grid, and only the first Carregar
 * also configures the grid and its options bar. Focus, selection and filter changes, and every
 * reload, run Gerenciar_Ribbon, which enables Details and Delete only when there is a single key.
 * New and Details open frmStatus_Pedido_Venda modally and reload only when it returns OK, and
 * Delete asks for confirmation first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Common;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using CALTARIX;
using CALTARIX.Resources.Idiomas;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;

namespace BriveVan.Cadastros.Vendas.Status_Pedido_Venda
{
    /// <summary>
    /// ToolboxItem(false) keeps the control out of the Visual Studio toolbox, so its host creates
    /// it in code instead of dropping it on a form in the designer.
    /// </summary>
    [ToolboxItem(false)]
    public class uscManutencao_Status_Pedido_Venda_Sintetico : UserControl
    {
        /// <summary>
        /// Set by the first successful Carregar, so the setup in Inicializar_Componentes runs once
        /// while every call still reloads the data.
        /// </summary>
        private bool myCarregado = false;

        public uscManutencao_Status_Pedido_Venda_Sintetico()
        {
            this.InitializeComponent();

            // Double-click reuses the Details handler with null args, which that handler never
            // reads; its own FocusedRowHandle check ignores the click when no data row has focus.
            gridView_Sintetico.DoubleClick += (s, ee) => { ObjBotao_Detalhes_ItemClick(s, null); };
            // Focus, selection and filter changes can each change the keys Gerenciar_Ribbon
            // counts, so each of them re-evaluates Details and Delete.
            gridView_Sintetico.FocusedRowChanged += (s,e) => { Gerenciar_Ribbon(); };
            gridView_Sintetico.SelectionChanged += (s,e) => { Gerenciar_Ribbon(); };
            gridView_Sintetico.ColumnFilterChanged += (s, e) => { Gerenciar_Ribbon(); };
            // Fires for every cell as it is painted, but the handler changes only the
            // slost_cor_win32 column.
            this.gridView_Sintetico.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.GridView_Sintetico_RowCellStyle);
        }

        /// <summary>
        /// Binds the options bar to this grid and shows only its Columns, Export and Print buttons,
        /// applies the grid appearance through CALTARIX_Ajustar_UI and sets the starting ribbon
        /// state.
        /// </summary>
        private void Inicializar_Componentes()
        {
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

            Componentes.Extensoes.ExtGridView.GridView_Atributos myAtributos = new Componentes.Extensoes.ExtGridView.GridView_Atributos()
            {
                Editavel = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true
            };
            Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(this.gridView_Sintetico, myAtributos);

            // The grid has no data source yet, so the key list is empty and, once the ribbon
            // exists, Details and Delete start disabled.
            Gerenciar_Ribbon();
        }

        private void GridView_Sintetico_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            try
            {
                // Read for every cell, not only the colour column; a null or DBNull cell converts
                // to 0, which leaves the default background.
                object oCor_Win32 = gridView_Sintetico.GetRowCellValue(e.RowHandle, "slost_cor_win32");
                int iCor_Win32 = (oCor_Win32 == null || oCor_Win32 == DBNull.Value) ? 0 : Convert.ToInt32(oCor_Win32);

                if (e.Column.FieldName == "slost_cor_win32")
                {
                    // Zero and negative values are skipped and keep the default appearance; any
                    // positive value is treated as a Win32 colour.
                    if (iCor_Win32 > 0)
                    {
                        // Win32 colours are packed as 0x00BBGGRR, so a stored 255 paints the cell
                        // red and 16711680 (0xFF0000) paints it blue.
                        e.Appearance.BackColor = System.Drawing.ColorTranslator.FromWin32(iCor_Win32);
                    }
                }
            }
            catch (Exception ex)
            {
                // Runs once per painted cell, so a bad value in a row reports an error each time
                // that row is drawn.
                Util.Erros.Processar_Erro(ex);
            }
        }

        // Método público não-estático
        public void Carregar()
        {
            // Every call reloads all rows without refocusing one, because no ID is passed; only
            // the first call also runs the setup.
            if (!myCarregado)
                Inicializar_Componentes();

            Atualizar_Grid();

            // Reached only if Atualizar_Grid did not throw, so after a failed first load the next
            // Carregar repeats the setup as well.
            myCarregado = true;
        }

        private void Atualizar_Grid()
        {
            Atualizar_Grid(string.Empty);
        }

        /// <summary>
        /// Runs the stored procedure with no parameters, binds its first table, moves the focus to
        /// the row with the given slost_id if one is passed, closes the connection and refreshes
        /// the ribbon. The designer's columns bind by field name, so the first table must carry
        /// slost_id, slost_nome and slost_cor_win32 for them to show values.
        /// </summary>
        private void Atualizar_Grid(string sID_Item_Selecionado)
        {
            ConexaoSqlClient myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            Stored_Procedure mySP = new Stored_Procedure("sp_uscManutencao_Status_Pedido_Venda_Sintetico_Atualizar_Grid");
            myConexao.Carregar_Stored_Procedure(mySP);

            // An empty result gives RowCount 0, so the focus loop below does not run.
            gridControl_Sintetico.DataSource = mySP.Retorno_DataSet.Tables[0];

            if (!string.IsNullOrWhiteSpace(sID_Item_Selecionado))
            {
                // Row handles here count visible rows, so a row hidden by the current filter
                // cannot receive focus.
                for (int i = 0; i < gridView_Sintetico.RowCount; i++)
                {
                    // Compared case-insensitively as text, so the focus lands on the first row
                    // whose slost_id matches; if no row matches, the focus stays where the grid
                    // puts it.
                    if (gridView_Sintetico.GetRowCellValue(i, "slost_id").ToString().ToUpper() == sID_Item_Selecionado.ToUpper())
                    {
                        gridView_Sintetico.FocusedRowHandle = i;
                        break;
                    }
                }
            }


            // The rows were already read into the returned table, so closing the connection here
            // does not empty the grid.
            myConexao.Fechar();
            myConexao = null;

            // Runs after the focus has moved so the ribbon buttons reflect the new selection.
            Gerenciar_Ribbon();
        }

        /// <summary>
        /// Example: two selected rows give a key list of two entries and both buttons turn off,
        /// while one focused row gives one entry and turns them on. New and Close are never touched
        /// here, so they stay enabled even when the grid is empty.
        /// </summary>
        private void Gerenciar_Ribbon()
        {
            try
            {
                // Any failure is swallowed, which includes the ribbon not being created yet,
                // because Gerenciar_Ribbon also runs from grid events and from
                // Inicializar_Componentes.
                List<string> myListChaves = gridView_Sintetico.CALTARIX_Pegar_Chaves("slost_id", false);
                // Details and Delete each act on a single row, so they are enabled only when
                // exactly one key is selected; with zero keys or several keys they are disabled.
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes", false).Enabled = (myListChaves.Count == 1);
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Excluir", false).Enabled = (myListChaves.Count == 1);
            }
            catch
            { }
        }

        #region Ribbon

        // Campos
        private RibbonControl myRibbonControl;

        // Métodos Públicos
        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            // Kept so Gerenciar_Ribbon can find the Details and Delete buttons by name later.
            myRibbonControl = objRibbonPage.Ribbon;

            #region Página Local: RibbonPageGroup

            RibbonPageGroup objRibbonPageGroup_Principal = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
            objRibbonPageGroup_Principal.Tag = "##"; //Para não habilitar/desabilitar nos combos multiseleção

            BarButtonItem objBotao_Novo = objRibbonPageGroup_Principal.CALTARIX_Criar_Botao_Novo(null, true);
            objBotao_Novo.ItemClick += new ItemClickEventHandler(ObjBotao_Novo_ItemClick);

            BarButtonItem objBotao_Detalhes = objRibbonPageGroup_Principal.CALTARIX_Criar_Botao_Detalhes(null, true);
            objBotao_Detalhes.ItemClick += new ItemClickEventHandler(ObjBotao_Detalhes_ItemClick);

            BarButtonItem objBotao_Excluir = objRibbonPageGroup_Principal.CALTARIX_Criar_Botao_Excluir(null, true);
            objBotao_Excluir.ItemClick += new ItemClickEventHandler(ObjBotao_Excluir_ItemClick);

            RibbonPageGroup objRibbonPageGroup_Fechar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            objRibbonPageGroup_Fechar.Tag = "##"; //Para não habilitar/desabilitar nos combos multiseleção

            BarButtonItem objBotao_Fechar = objRibbonPageGroup_Fechar.CALTARIX_Criar_Botao_Fechar(null, true);
            // The parent form is closed, not just this control, so this only works while the
            // control is hosted inside a form.
            objBotao_Fechar.ItemClick += (e, s) => { this.ParentForm.Close(); }; //Nao da pra colocar ItemClick no designer eles ficam como protected.

            #endregion
        }

        /// <summary>
        /// Deletes the focused status over its own connection and reloads the grid. Errors from the
        /// delete or the reload are reported through Processar_Erro, and the grid's busy state is
        /// cleared in finally.
        /// </summary>
        private void ObjBotao_Excluir_ItemClick(object sender, ItemClickEventArgs e)
        {
            // A negative handle means no data row is focused, for example a group row or an empty
            // grid.
            if (gridView_Sintetico.FocusedRowHandle < 0) return;
            // This return and the one above both come before the busy state starts, so nothing
            // needs cleaning up when the user answers No.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(Compartilhado.RES_LBL_00024) == DialogResult.No) return;

            // Paired with CALTARIX_Trabalho_Descansar in the finally block below.
            gridControl_Sintetico.CALTARIX_Trabalho_Iniciar();
            // The ID is read before any reload, because Atualizar_Grid replaces the data source
            // and the focused row changes.
            string sID = gridView_Sintetico.GetFocusedRowCellValue("slost_id").ToString();
            ConexaoSqlClient myConexao = null;
            try
            {
                myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                // Only ID is set before Excluir, so the record is identified by its slost_id
                // alone, read as text from the grid.
                clsStatus_Pedido_Venda myObj = new clsStatus_Pedido_Venda(Util.Sessao.Sessao_Atual, myConexao);
                myObj.ID = sID;
                myObj.Excluir();
                // Reloads without an ID, so after a deletion the focus goes to wherever the grid
                // puts it by default.
                Atualizar_Grid();
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                // If the ConexaoSqlClient constructor throws, myConexao is still null when this
                // line runs.
                if (myConexao != null)
                    myConexao.Fechar();
                gridControl_Sintetico.CALTARIX_Trabalho_Descansar();
            }
        }

        /// <summary>
        /// Opens the focused status for editing, with the form filled by Carregar before it is
        /// shown. Any result other than OK leaves the grid as it was, with no reload.
        /// </summary>
        private void ObjBotao_Detalhes_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (gridView_Sintetico.FocusedRowHandle < 0) return;

            // The busy indicator covers only loading the record; it is cleared before the modal
            // dialog opens.
            Util.Trabalho.Iniciar(true);
            string sID = gridView_Sintetico.GetFocusedRowCellValue("slost_id").ToString();
            frmStatus_Pedido_Venda frmCadastro = new frmStatus_Pedido_Venda();
            frmCadastro.ID = sID;
            frmCadastro.Carregar();
            Util.Trabalho.Descansar();
            if (frmCadastro.ShowDialog() == DialogResult.OK)
            {
                gridControl_Sintetico.CALTARIX_Trabalho_Iniciar();
                // Passing the ID re-focuses the edited status after the reload.
                Atualizar_Grid(sID);
                gridControl_Sintetico.CALTARIX_Trabalho_Descansar();
            }
        }

        /// <summary>
        /// Unlike Details, the form gets no ID and no Carregar call. After OK the grid reloads
        /// without refocusing, because the new record's ID is never read back from the form.
        /// </summary>
        private void ObjBotao_Novo_ItemClick(object sender, ItemClickEventArgs e)
        {
            frmStatus_Pedido_Venda frmCadastro = new frmStatus_Pedido_Venda();
            if (frmCadastro.ShowDialog() == DialogResult.OK)
            {
                gridControl_Sintetico.CALTARIX_Trabalho_Iniciar();
                Atualizar_Grid();
                gridControl_Sintetico.CALTARIX_Trabalho_Descansar();
            }
        }

        #endregion

        #region designer

        /// <summary>
        /// Disposes only the designer container; the ribbon groups and buttons built by
        /// Criar_Ribbon live in the host's ribbon and are not disposed here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelControl_Opcoes_Grid = new DevExpress.XtraEditors.PanelControl();
            this.caltarixOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.gridControl_Sintetico = new DevExpress.XtraGrid.GridControl();
            this.gridView_Sintetico = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).BeginInit();
            this.panelControl_Opcoes_Grid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Sintetico)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Sintetico)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl_Opcoes_Grid
            // 
            this.panelControl_Opcoes_Grid.Controls.Add(this.caltarixOpcoesGridView_Principal);
            this.panelControl_Opcoes_Grid.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Opcoes_Grid.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Opcoes_Grid.Name = "panelControl_Opcoes_Grid";
            this.panelControl_Opcoes_Grid.Size = new System.Drawing.Size(909, 36);
            this.panelControl_Opcoes_Grid.TabIndex = 5;
            // 
            // caltarixOpcoesGridView_Principal
            // 
            this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
            this.caltarixOpcoesGridView_Principal.Dock = System.Windows.Forms.DockStyle.Right;
            this.caltarixOpcoesGridView_Principal.Location = new System.Drawing.Point(540, 2);
            this.caltarixOpcoesGridView_Principal.Name = "caltarixOpcoesGridView_Principal";
            this.caltarixOpcoesGridView_Principal.Size = new System.Drawing.Size(367, 32);
            this.caltarixOpcoesGridView_Principal.TabIndex = 0;
            // 
            // gridControl_Sintetico
            // 
            this.gridControl_Sintetico.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Sintetico.Location = new System.Drawing.Point(0, 36);
            this.gridControl_Sintetico.MainView = this.gridView_Sintetico;
            this.gridControl_Sintetico.Name = "gridControl_Sintetico";
            this.gridControl_Sintetico.Size = new System.Drawing.Size(909, 452);
            this.gridControl_Sintetico.TabIndex = 6;
            this.gridControl_Sintetico.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Sintetico});
            // 
            // gridView_Sintetico
            // 
            this.gridView_Sintetico.Appearance.FooterPanel.Options.UseTextOptions = true;
            this.gridView_Sintetico.Appearance.FooterPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridView_Sintetico.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3});
            this.gridView_Sintetico.GridControl = this.gridControl_Sintetico;
            this.gridView_Sintetico.Name = "gridView_Sintetico";
            this.gridView_Sintetico.OptionsView.ShowFooter = true;
            // 
            // gridColumn1
            // 
            this.gridColumn1.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.Caption = "Código";
            this.gridColumn1.FieldName = "slost_id";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.FixedWidth = true;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 99;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Descrição";
            this.gridColumn2.FieldName = "slost_nome";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 1104;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Cor";
            this.gridColumn3.FieldName = "slost_cor_win32";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            // 
            // uscManutencao_Status_Pedido_Venda_Sintetico
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Sintetico);
            this.Controls.Add(this.panelControl_Opcoes_Grid);
            this.Name = "uscManutencao_Status_Pedido_Venda_Sintetico";
            this.Size = new System.Drawing.Size(909, 488);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).EndInit();
            this.panelControl_Opcoes_Grid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Sintetico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Sintetico)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraGrid.GridControl gridControl_Sintetico;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Sintetico;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraEditors.PanelControl panelControl_Opcoes_Grid;
        private BriveVan.Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
        #endregion
    }
}
