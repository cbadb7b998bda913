/*
 * Shows product audit groups in a read-only grid with two ribbon actions: create a group from a
 * typed name, or open a detail dialog for the focused group. The constructor builds the designer
 * components, hooks both button handlers, then styles the grid and loads it through
 * Atualizar_Grid. Every database round trip opens its own connection from
 * Util.Logon.String_Conexao and closes it afterward, so no connection lives between calls.
 * Util.Trabalho.Iniciar and Descansar bracket each round trip. The ID column's field "grapr_id" is
 * what the Detalhes action reads to tell the dialog which group to open.
 */
#region Using

using CALTARIX.Resources;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using DevExpress.XtraGrid.Columns;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace BriveVan._Painel_Controle.Parametros.Cadastros.Produtos
{
    public class uscProdutos_Auditoria_Cadastral : DevExpress.XtraEditors.XtraUserControl
    {

        #region Componentes
        /// <summary>
        /// Its DataSource is replaced on each Atualizar_Grid call by the first table of a freshly
        /// loaded DataSet.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl_Grupos;
        /// <summary>
        /// The focused row handle and its "grapr_id" cell are the only input to the Detalhes
        /// action.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Grupos;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl_Produto;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Novo;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Detalhes;
        /// <summary>
        /// Supplies the text-entry dialog that asks for a new group name. It is created with the
        /// components container, so Dispose releases it.
        /// </summary>
        private Componentes.CALTARIXFormularios.CALTARIXFormularios caltarixFormularios;
        /// <summary>
        /// Holds designer-created components. Dispose releases it only when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion

        public uscProdutos_Auditoria_Cadastral()
        {
            InitializeComponent();

            barButtonItem_Novo.ItemClick += BarButtonItem_Novo_ItemClick;
            barButtonItem_Detalhes.ItemClick += BarButtonItem_Detalhes_ItemClick;

            // Runs after the designer setup and handler wiring, because it styles the grid and
            // does the first load.
            Inicializar_Componentes();
        }
        #region Eventos
        /// <summary>
        /// Hands the dialog only the focused group's ID, and refreshes the list only when the
        /// dialog confirms with OK.
        /// </summary>
        private void BarButtonItem_Detalhes_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // A negative handle means no data row is focused (empty grid or nothing selected), so
            // there is no ID to read.
            if (gridView_Grupos.FocusedRowHandle < 0) return;

            // Covers building the dialog and passing it the ID-only group, which happens before
            // the dialog is shown.
            Util.Trabalho.Iniciar(true);

            // This object carries only the ID to the dialog and has no connection of its own.
            clsGrupo_Auditoria_Produto novo_Grupo = new clsGrupo_Auditoria_Produto((clsSessao)null);
            // Reads "grapr_id", the field bound to the ID column; the detail dialog only gets this
            // ID, so it must load the rest of the group itself.
            novo_Grupo.ID = gridView_Grupos.GetFocusedRowCellValue("grapr_id").ToString();

            frmAuditoria_Produtos_Detalhe frm = new frmAuditoria_Produtos_Detalhe();
            frm.Carregar(novo_Grupo);

            // The busy indicator is ended before ShowDialog, so it does not stay up while the user
            // works in the modal dialog.
            Util.Trabalho.Descansar();

            // The list is reloaded only when the dialog returns OK; any other result leaves the
            // grid as it is.
            if (frm.ShowDialog() == DialogResult.OK) {

                // A second busy period, just for the reload that follows a confirmed dialog.
                Util.Trabalho.Iniciar(true);

                Atualizar_Grid();

                Util.Trabalho.Descansar();
            }
        }

        /// <summary>
        /// Asks for a name, saves a new group over a dedicated connection, then reloads the grid.
        /// If the name dialog returns false, nothing is saved and the grid stays unchanged.
        /// </summary>
        private void BarButtonItem_Novo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Starts empty and is filled through the ref argument by the text dialog.
            string nome_Novo_Grupo = string.Empty;
            if (caltarixFormularios.CALTARIX_Exibir_Janela_TextEdit("Novo Grupo Auditor", string.Empty, true, ref nome_Novo_Grupo, true))
            {
                Util.Trabalho.Iniciar(true);

                // This connection serves only the save below. The grid reload uses a separate one.
                var con = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                // Unlike the ID-only object in Detalhes, this group gets the current session and a
                // live connection, because it is saved.
                clsGrupo_Auditoria_Produto novo_Grupo = new clsGrupo_Auditoria_Produto(Util.Sessao.Sessao_Atual, con);
                novo_Grupo.Nome = nome_Novo_Grupo;
                novo_Grupo.Observacoes = string.Empty;
                // The group is saved with empty notes; notes are edited later through the detail
                // dialog.
                novo_Grupo.Salvar();

                // The connection is closed before Atualizar_Grid, which opens its own connection
                // to reload the list.
                con.Fechar();

                // Reloading after the save makes the new group show up in the list.
                Atualizar_Grid();

                Util.Trabalho.Descansar();
            }
        }
        #endregion
        #region Métodos
        /// <summary>
        /// Sets up docking, button icons and the grid's look, then loads the list once.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // Makes the control fill whatever container hosts it.
            Dock = System.Windows.Forms.DockStyle.Fill;

            barButtonItem_Novo.ImageOptions.Image = Icones_16.Novo;
            barButtonItem_Novo.ImageOptions.LargeImage = Icones_32.Novo;

            barButtonItem_Detalhes.ImageOptions.Image = Icones_16.Detalhar;
            barButtonItem_Detalhes.ImageOptions.LargeImage = Icones_32.Detalhar;

            // Makes the grid read-only, with no auto-filter row, search panel, group panel or row
            // indicator. It shows zebra rows, horizontal lines only, a footer and wrapped header
            // text.
            ExtGridView.GridView_Atributos atributos = new ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false
            };

            ExtGridView.CALTARIX_Ajustar_UI(gridView_Grupos, atributos);

            // The first load runs here, so the grid is filled as soon as the control is
            // constructed.
            Atualizar_Grid();
        }

        /// <summary>
        /// Rebuilds the grid source from the first table returned by Carregar_Todos, using a
        /// short-lived connection. Both button handlers call this after a save, so the list always
        /// shows current data.
        /// </summary>
        private void Atualizar_Grid()
        {
            var con = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            DataSet ds = clsGrupo_Auditoria_Produto.Carregar_Todos(con);
            // The designer columns bind by field name to grapr_id, grapr_nome and
            // grapr_observacoes in this table. Only the first table of the DataSet is used.
            gridControl_Grupos.DataSource = ds.Tables[0];

            // Closing the connection after binding is fine here, because a DataSet's tables hold
            // their rows in memory and do not need the connection anymore.
            con.Fechar();
        }

        #endregion

        /// <summary>
        /// Releases the designer container, and with it the components registered there, only on
        /// explicit disposal. Base disposal runs in either case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Designer

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gridControl_Grupos = new DevExpress.XtraGrid.GridControl();
            this.gridView_Grupos = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ribbonControl_Produto = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Novo = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Detalhes = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.caltarixFormularios = new Componentes.CALTARIXFormularios.CALTARIXFormularios(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Grupos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Grupos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Produto)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl_Grupos
            // 
            this.gridControl_Grupos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Grupos.Location = new System.Drawing.Point(0, 83);
            this.gridControl_Grupos.MainView = this.gridView_Grupos;
            this.gridControl_Grupos.Name = "gridControl_Grupos";
            this.gridControl_Grupos.Size = new System.Drawing.Size(866, 469);
            this.gridControl_Grupos.TabIndex = 0;
            this.gridControl_Grupos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Grupos});
            // 
            // gridView_Grupos
            // 
            this.gridView_Grupos.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn3,
            this.gridColumn1,
            this.gridColumn2});
            this.gridView_Grupos.GridControl = this.gridControl_Grupos;
            this.gridView_Grupos.Name = "gridView_Grupos";
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "ID";
            this.gridColumn3.FieldName = "grapr_id";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.FixedWidth = true;
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 0;
            this.gridColumn3.Width = 60;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Nome";
            this.gridColumn1.FieldName = "grapr_nome";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.FixedWidth = true;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 1;
            this.gridColumn1.Width = 200;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Observações";
            this.gridColumn2.FieldName = "grapr_observacoes";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 2;
            this.gridColumn2.Width = 516;
            // 
            // ribbonControl_Produto
            // 
            this.ribbonControl_Produto.AllowMinimizeRibbon = false;
            this.ribbonControl_Produto.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Produto.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl_Produto.ExpandCollapseItem.Id = 0;
            this.ribbonControl_Produto.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl_Produto.ExpandCollapseItem,
            this.ribbonControl_Produto.SearchEditItem,
            this.barButtonItem_Novo,
            this.barButtonItem_Detalhes});
            this.ribbonControl_Produto.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl_Produto.MaxItemId = 3;
            this.ribbonControl_Produto.Name = "ribbonControl_Produto";
            this.ribbonControl_Produto.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage_Principal});
            this.ribbonControl_Produto.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Produto.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Produto.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Produto.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Produto.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Produto.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
            this.ribbonControl_Produto.ShowQatLocationSelector = false;
            this.ribbonControl_Produto.ShowToolbarCustomizeItem = false;
            this.ribbonControl_Produto.Size = new System.Drawing.Size(866, 83);
            this.ribbonControl_Produto.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl_Produto.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // barButtonItem_Novo
            // 
            this.barButtonItem_Novo.Caption = "Novo Grupo";
            this.barButtonItem_Novo.Id = 1;
            this.barButtonItem_Novo.Name = "barButtonItem_Novo";
            // 
            // barButtonItem_Detalhes
            // 
            this.barButtonItem_Detalhes.Caption = "Detalhes";
            this.barButtonItem_Detalhes.Id = 2;
            this.barButtonItem_Detalhes.Name = "barButtonItem_Detalhes";
            // 
            // ribbonPage_Principal
            // 
            this.ribbonPage_Principal.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1});
            this.ribbonPage_Principal.Name = "ribbonPage_Principal";
            this.ribbonPage_Principal.Text = "Principal";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Novo);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Detalhes);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "ribbonPageGroup1";
            // 
            // uscProdutos_Auditoria_Cadastral
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Grupos);
            this.Controls.Add(this.ribbonControl_Produto);
            this.Name = "uscProdutos_Auditoria_Cadastral";
            this.Size = new System.Drawing.Size(866, 552);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Grupos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Grupos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Produto)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
