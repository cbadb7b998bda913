/*
 * Shows product types in a DevExpress grid and lets the user add, open and delete them through
 * ribbon buttons that the host adds with Criar_Ribbon. Each load runs one stored procedure on a
 * new connection and binds its first table. After a dialog is confirmed with OK, the grid reloads
 * and refocuses the saved entry by its tipr_pkey value. Deleting goes through clsTipo_Produto with
 * the focused row's key, then reloads with nothing to refocus. The constructor and the first
 * Carregar both run the grid and options-bar setup, so that setup is written to run more than
 * once.
 */
using BriveVan.Componentes.Extensoes;
using static CALTARIX.Winforms.Util;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CALTARIX;

#nullable disable
namespace BriveVan.Cadastros.Materiais.Manutencao_Tipos_Produto
{
    /// <summary>
    /// Lists product types in a grid and supplies its own ribbon buttons. The host calls
    /// Criar_Ribbon to add the buttons and Carregar to fill the list.
    /// </summary>
    [ToolboxItem(false)]
    public class uscManutencao_Tipo_Produto : UserControl
    {
        /// <summary>
        /// Starts false and becomes true when the first Carregar finishes; from then on Carregar
        /// skips the setup step.
        /// </summary>
        private bool myCarregado;
        private IContainer components;
        private DevExpress.XtraGrid.GridControl gridControl_Tipo_Produto;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Tipo_Produto;
        private DevExpress.XtraEditors.PanelControl panelControl_Tipo_Produto;
        private BriveVan.Componentes.CALTARIXOpcoesGridView evranoOpcoesGridView_Principal;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;

        /// <summary>
        /// Refreshes without choosing a row to focus.
        /// </summary>
        private void UscMenu_Navegacao_Filtro_Container_Principal_CALTARIX_Atualizar_Grid(object sender, EventArgs e) => this.Atualizar_Grid(string.Empty);

        /// <summary>
        /// Inicializar_Companentes must follow InitializeComponent, because it uses the grid view
        /// and options bar that the designer code creates.
        /// </summary>
        public uscManutencao_Tipo_Produto()
        {
            this.InitializeComponent();
            this.Inicializar_Componentes();
        }

        /// <summary>
        /// Configures the options bar and grid view. It runs from the constructor and again on the
        /// first Carregar, so every step here must give the same result when repeated.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // Links the options bar to this grid view; the designer leaves the link null.
            this.evranoOpcoesGridView_Principal.CALTARIX_GridView_Controlado = this.gridView_Tipo_Produto;
            // The options bar shows the column, expand, export and print buttons; the mark,
            // unmark, edit, process and collapse buttons are hidden.
            this.evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            this.evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            this.evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            this.evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = true;
            this.evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            this.evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            this.evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            this.evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            this.evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = false;
            // These display settings take effect only when they are passed to
            // ExtGridView.CALTARIX_Ajustar_UI below.
            ExtGridView.GridView_Atributos objGridView_Atributos = new ExtGridView.GridView_Atributos()
            {
                Editavel = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true
            };
            ExtGridView.CALTARIX_Ajustar_UI((DevExpress.XtraGrid.Views.Grid.GridView)this.gridView_Tipo_Produto, objGridView_Atributos);
            // Double-clicking a row opens the same details as the Detalhar button.
            this.gridView_Tipo_Produto.DoubleClick -= new System.EventHandler(this.GridView_Ferramenta_DoubleClick);
            // Setup runs twice, so the handler is removed before it is added; this keeps one
            // subscription and one details dialog per double-click.
            this.gridView_Tipo_Produto.DoubleClick += new System.EventHandler(this.GridView_Ferramenta_DoubleClick);
        }

        private void GridView_Ferramenta_DoubleClick(object sender, System.EventArgs e) => this.Detalhar();

        /// <summary>
        /// Public entry point for the host. The first call repeats the setup, and every call
        /// reloads the whole list with no row chosen for focus.
        /// </summary>
        public void Carregar()
        {
            if (!this.myCarregado)
                this.Inicializar_Componentes();
            this.Atualizar_Grid(string.Empty);
            // Set only after the first load, so later calls only refresh the grid.
            this.myCarregado = true;
        }

        /// <summary>
        /// Reloads the full list and then focuses the row whose tipr_pkey equals sID_Selecao,
        /// ignoring case. For example, "ab12" focuses a row keyed "AB12". If no row matches, focus
        /// stays where the grid left it.
        /// </summary>
        private void Atualizar_Grid(string sID_Selecao)
        {
            // Iniciar and Descansar bracket the load, so the busy state begins before the query
            // and ends after the connection is closed.
            Util.Trabalho.Iniciar(true);
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            // The procedure is called with no parameters, so each refresh fetches the entire list.
            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_uscManutencao_Tipo_Produto_Atualizar");
            objConexao.Carregar_Stored_Procedure(objStored_Procedure);
            // Binds the first table returned by the procedure; replacing the source drops the
            // previous focus, which is why the saved entry is looked up again below.
            this.gridControl_Tipo_Produto.DataSource = (object)objStored_Procedure.Retorno_DataSet.Tables[0];
            // A null, empty or whitespace ID skips reselection, leaving focus wherever the grid
            // puts it after binding.
            if (!string.IsNullOrWhiteSpace(sID_Selecao))
            {
                // This loop must run after the new DataSource is assigned, because row handles
                // only exist for the freshly bound table.
                for (int rowHandle = 0; rowHandle < this.gridView_Tipo_Produto.RowCount; ++rowHandle)
                {
                    // Match is on the tipr_pkey column, ignoring case, and stops at the first
                    // matching row; rows with other keys are never focused.
                    if (this.gridView_Tipo_Produto.GetRowCellValue(rowHandle, "tipr_pkey").ToString().ToUpper() == sID_Selecao.ToUpper())
                    {
                        this.gridView_Tipo_Produto.FocusedRowHandle = rowHandle;
                        break;
                    }
                }
            }
            // The connection is closed only after binding. The bound table stays in the DataSet
            // that the procedure filled.
            objConexao.Fechar();
            objConexao = (ConexaoSqlClient)null;
            Util.Trabalho.Descansar();
        }

        /// <summary>
        /// Adds two groups to the page the host passes in: Principal, with Novo, Detalhar and
        /// Excluir, and Fechar, with one button. Each button is wired to a handler in this control.
        /// </summary>
        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            RibbonPageGroup xtraRibbonPageGroup1 = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Principal", "ribbonPageGroup_Principal");
            // Both groups get the same "##" tag.
            xtraRibbonPageGroup1.Tag = (object)"##";
            ((BarItem)Funcoes_RibbonControl.Criar_Botao(xtraRibbonPageGroup1, "Novo", "barButtonItem_Novo", eIcones_ImageIndex_16_32.Novo, eIcones_ImageIndex_16_32.Novo)).ItemClick += new ItemClickEventHandler(this.ObjBotao_Novo_ItemClick);
            ((BarItem)Funcoes_RibbonControl.Criar_Botao(xtraRibbonPageGroup1, "Detalhar", "barButtonItem_Detalhe", eIcones_ImageIndex_16_32.Detalhar, eIcones_ImageIndex_16_32.Detalhar)).ItemClick += new ItemClickEventHandler(this.ObjBotao_Detalhar_ItemClick);
            ((BarItem)Funcoes_RibbonControl.Criar_Botao(xtraRibbonPageGroup1, "Excluir", "barButtonItem_Excluir", eIcones_ImageIndex_16_32.Excluir, eIcones_ImageIndex_16_32.Excluir)).ItemClick += new ItemClickEventHandler(this.ObjBotao_Excluir_ItemClick);
            // The Fechar button closes the form that hosts this control, not only the control
            // itself.
            RibbonPageGroup xtraRibbonPageGroup2 = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            xtraRibbonPageGroup2.Tag = (object)"##";
            ((BarItem)Funcoes_RibbonControl.Criar_Botao(xtraRibbonPageGroup2, "Fechar", "barButtonItem_Fechar", eIcones_ImageIndex_16_32.Fechar, eIcones_ImageIndex_16_32.Fechar)).ItemClick += (ItemClickEventHandler)((e, s) => this.ParentForm.Close());
        }

        /// <summary>
        /// Deletes the focused product type after confirmation. The guard checks how many rows are
        /// selected, but the key is read from the focused row.
        /// </summary>
        private void ObjBotao_Excluir_ItemClick(object sender, ItemClickEventArgs e)
        {
            // With no selected row, the user is warned and nothing is deleted.
            if (this.gridView_Tipo_Produto.SelectedRowsCount <= 0)
            {
                Util.Mensagem.Exibir_Aviso("Selecione um item da lista primeiro!", (Control)this);
            }
            else
            {
                // Only an explicit No cancels; any other dialog result goes on to delete.
                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma a exclusão do registro?") == DialogResult.No)
                    return;
                Util.Trabalho.Iniciar(true);
                ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                // The record object shares this connection, which stays open through the reload
                // and is closed at the end.
                BriveVan.Objetos.clsTipo_Produto objTipo_Produto = new BriveVan.Objetos.clsTipo_Produto(Util.Sessao.Sessao_Atual, objConexao);
                // The key comes from the focused row, read as text from tipr_pkey.
                objTipo_Produto.ID = this.gridView_Tipo_Produto.GetFocusedRowCellValue("tipr_pkey").ToString();
                // Descansar is called before the refresh, and the refresh starts its own
                // Iniciar/Descansar pair.
                objTipo_Produto.Excluir();
                Util.Trabalho.Descansar();
                // Reloads with no ID to select, since the deleted row is no longer in the list.
                this.Atualizar_Grid(string.Empty);
                // Closed after Atualizar_Grid, which uses a separate connection of its own.
                objConexao.Fechar();
            }
        }

        /// <summary>
        /// Opens the product-type form for a new entry. Unlike Detalhar, it sets no ID and does not
        /// call Carregar before showing the form.
        /// </summary>
        private void ObjBotao_Novo_ItemClick(object sender, ItemClickEventArgs e)
        {
            Util.Trabalho.Iniciar(true);
            // Iniciar and Descansar cover only building the form, not the time the dialog is open.
            frmTipo_Produto evranoForm = new frmTipo_Produto();
            Util.Trabalho.Descansar();
            if (evranoForm.ShowDialog() != DialogResult.OK)
                return;
            // The ID is read from the form after the dialog closes, so the new entry can be
            // focused after the reload.
            this.Atualizar_Grid(evranoForm.ID);
        }

        private void ObjBotao_Detalhar_ItemClick(object sender, ItemClickEventArgs e) => this.Detalhar();

        /// <summary>
        /// Shared by the Detalhar button and a row double-click, so both open the same form for the
        /// focused row.
        /// </summary>
        private void Detalhar()
        {
            // With no selected row, the user is warned and no form is opened.
            if (this.gridView_Tipo_Produto.SelectedRowsCount <= 0)
            {
                Util.Mensagem.Exibir_Aviso("Selecione um item da lista primeiro!", (Control)this);
            }
            else
            {
                Util.Trabalho.Iniciar(true);
                frmTipo_Produto evranoForm = new frmTipo_Produto();
                // ID must be set before Carregar so the form loads that record.
                evranoForm.ID = this.gridView_Tipo_Produto.GetFocusedRowCellValue("tipr_pkey").ToString();
                evranoForm.Carregar();
                Util.Trabalho.Descansar();
                // Cancelling or closing the dialog leaves the grid as it was; only OK reloads it.
                if (evranoForm.ShowDialog() != DialogResult.OK)
                    return;
                this.Atualizar_Grid(evranoForm.ID);
            }
        }

        /// <summary>
        /// The designer container is disposed only on an explicit dispose and only when the
        /// container exists; base disposal always runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a 36-pixel panel at the top holds the options bar docked to the
        /// right, and the grid fills the rest. Visible columns show code, name and virtual-store
        /// code. The tipr_pkey key has no column, but it is still read from the bound row data. A
        /// count summary on the name column appears in the footer as "{0} Registros encontrados".
        /// </summary>
        private void InitializeComponent()
        {
            gridControl_Tipo_Produto = new DevExpress.XtraGrid.GridControl();
            gridView_Tipo_Produto = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            panelControl_Tipo_Produto = new DevExpress.XtraEditors.PanelControl();
            evranoOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            ((System.ComponentModel.ISupportInitialize)gridControl_Tipo_Produto).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Tipo_Produto).BeginInit();
            ((System.ComponentModel.ISupportInitialize)panelControl_Tipo_Produto).BeginInit();
            panelControl_Tipo_Produto.SuspendLayout();
            SuspendLayout();
            // 
            // gridControl_Tipo_Produto
            // 
            gridControl_Tipo_Produto.Dock = System.Windows.Forms.DockStyle.Fill;
            gridControl_Tipo_Produto.Location = new System.Drawing.Point(0, 36);
            gridControl_Tipo_Produto.MainView = gridView_Tipo_Produto;
            gridControl_Tipo_Produto.Name = "gridControl_Tipo_Produto";
            gridControl_Tipo_Produto.Size = new System.Drawing.Size(879, 503);
            gridControl_Tipo_Produto.TabIndex = 1;
            gridControl_Tipo_Produto.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Tipo_Produto });
            // 
            // gridView_Tipo_Produto
            // 
            gridView_Tipo_Produto.Appearance.FooterPanel.Options.UseTextOptions = true;
            gridView_Tipo_Produto.Appearance.FooterPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridView_Tipo_Produto.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn1, gridColumn2, gridColumn4 });
            gridView_Tipo_Produto.GridControl = gridControl_Tipo_Produto;
            gridView_Tipo_Produto.Name = "gridView_Tipo_Produto";
            gridView_Tipo_Produto.OptionsView.ShowFooter = true;
            // 
            // gridColumn1
            // 
            gridColumn1.AppearanceCell.Options.UseTextOptions = true;
            gridColumn1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn1.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn1.Caption = "Código";
            gridColumn1.FieldName = "tipr_code";
            gridColumn1.Name = "gridColumn1";
            gridColumn1.OptionsColumn.FixedWidth = true;
            gridColumn1.Visible = true;
            gridColumn1.VisibleIndex = 0;
            gridColumn1.Width = 118;
            // 
            // gridColumn2
            // 
            gridColumn2.AppearanceCell.Options.UseTextOptions = true;
            gridColumn2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn2.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn2.Caption = "Nome";
            gridColumn2.FieldName = "tipr_desc";
            gridColumn2.Name = "gridColumn2";
            gridColumn2.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "fact_Nome", "{0} Registros encontrados") });
            gridColumn2.Visible = true;
            gridColumn2.VisibleIndex = 1;
            gridColumn2.Width = 1354;
            // 
            // gridColumn4
            // 
            gridColumn4.AppearanceCell.Options.UseTextOptions = true;
            gridColumn4.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn4.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn4.Caption = "Código Loja Virtual";
            gridColumn4.FieldName = "tipr_codigo_loja_virtual";
            gridColumn4.Name = "gridColumn4";
            gridColumn4.OptionsColumn.FixedWidth = true;
            gridColumn4.Visible = true;
            gridColumn4.VisibleIndex = 2;
            gridColumn4.Width = 150;
            // 
            // panelControl_Tipo_Produto
            // 
            panelControl_Tipo_Produto.Controls.Add(evranoOpcoesGridView_Principal);
            panelControl_Tipo_Produto.Dock = System.Windows.Forms.DockStyle.Top;
            panelControl_Tipo_Produto.Location = new System.Drawing.Point(0, 0);
            panelControl_Tipo_Produto.Name = "panelControl_Tipo_Produto";
            panelControl_Tipo_Produto.Size = new System.Drawing.Size(879, 36);
            panelControl_Tipo_Produto.TabIndex = 2;
            // 
            // evranoOpcoesGridView_Principal
            // 
            evranoOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
            evranoOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
            evranoOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
            evranoOpcoesGridView_Principal.Dock = System.Windows.Forms.DockStyle.Right;
            evranoOpcoesGridView_Principal.Location = new System.Drawing.Point(510, 2);
            evranoOpcoesGridView_Principal.Name = "evranoOpcoesGridView_Principal";
            evranoOpcoesGridView_Principal.Size = new System.Drawing.Size(367, 32);
            evranoOpcoesGridView_Principal.TabIndex = 0;
            // 
            // uscManutencao_Tipo_Produto
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(gridControl_Tipo_Produto);
            Controls.Add(panelControl_Tipo_Produto);
            Name = "uscManutencao_Tipo_Produto";
            Size = new System.Drawing.Size(879, 539);
            ((System.ComponentModel.ISupportInitialize)gridControl_Tipo_Produto).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Tipo_Produto).EndInit();
            ((System.ComponentModel.ISupportInitialize)panelControl_Tipo_Produto).EndInit();
            panelControl_Tipo_Produto.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
