/*
 * Shows the rows of confeccao_Tipo_Emenda in a DevExpress grid and lets the user edit, add, view
 * and delete them. The Load handler attaches every event handler and sets up the ribbon images and
 * the grid options bar. The grid stays empty until Atualizar_Grid runs, which happens on the
 * refresh button and after an add that ends with OK or a delete. A cell edit passes through three
 * handlers that share the same five-field list: ShowingEditor decides whether an editor opens,
 * ValidatingEditor checks the typed value, and CellValueChanged writes it back with a one-column
 * UPDATE keyed by cfcte_id. Every database step creates its own ConexaoSqlClient and calls Fechar
 * after its statement.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Collections.Generic;

using DevExpress.Utils;
using DevExpress.Data;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraCharts;
using Chilkat;

using CALTARIX;

using static BriveVan.Util;
using Funcoes = CALTARIX.Funcoes;

namespace BriveVan._Especifico.Dorvevia
{
	/// <summary>
	/// Ribbon form that lists the rows of confeccao_Tipo_Emenda. Five fields are edited in the grid
	/// and saved cell by cell, and new rows are added and details shown through
	/// frmTipos_Emenda_Adicionar.
	/// </summary>
	public class frmTipos_Emenda : DevExpress.XtraBars.Ribbon.RibbonForm
	{
		#region PROPERTIES / DECLARACOES

        /// <summary>
        /// Holds the Novo, Detalhe and Excluir buttons. The LargeImageIndex values set in the Load
        /// handler refer to this control's LargeImages collection.
        /// </summary>
        DevExpress.XtraBars.Ribbon.RibbonControl ribbon_Principal;
        DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
        DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        DevExpress.XtraBars.Docking.DockManager dockManager_Geral;
        DevExpress.XtraBars.Docking.DockPanel dockPanel_Filtros_Servidor;
        DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
        /// <summary>
        /// The only view of this control is gridView_Consulta, and every handler reads the focused
        /// row or column from that view.
        /// </summary>
        DevExpress.XtraGrid.GridControl gridControl_Consulta;
        DevExpress.XtraGrid.Views.Grid.GridView gridView_Consulta;
        DevExpress.XtraEditors.PanelControl panelControl_GridViewOpcoes;
        BriveVan.Componentes.CALTARIXOpcoesGridView evranoOpcoesGridView_Principal;
        DevExpress.XtraEditors.SimpleButton simpleButton_Limpar;
        DevExpress.XtraEditors.SimpleButton simpleButton_Atualizar_grid;
        /// <summary>
        /// The form owns this container. dockManager_Geral is created inside it, and Dispose
        /// releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// This column is bound to cfcte_id. The delete, details and UPDATE paths all read that
        /// value from the grid as the row key.
        /// </summary>
        DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        /// <summary>
        /// This column is bound to cfcte_adicao_comprimento and uses the N2 format, so a stored 1.5
        /// is shown with two decimals as 1.50.
        /// </summary>
        DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        DevExpress.XtraBars.BarButtonItem barButtonItem_Novo;
        DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        DevExpress.XtraBars.BarButtonItem barButtonItem_Excluir;
        DevExpress.XtraBars.BarButtonItem barButtonItem_Detalhe;

        #endregion

        #region CONSTRUTORES

        /// <summary>
        /// Only the controls are built here. No grid or ribbon handler runs before the Load event
        /// attaches it.
        /// </summary>
        public frmTipos_Emenda()
		{
			InitializeComponent();
		}

        #endregion

        #region EVENTOS DO FORM

        /// <summary>
        /// Handlers are attached here, after InitializeComponent has created the controls. The grid
        /// is not filled on opening; it loads only through Atualizar_Grid.
        /// </summary>
        private void frmComissao_Load(object sender, EventArgs e)
        {
            // The grid raises these three handlers in order for each edit: ShowingEditor, then
            // ValidatingEditor, then CellValueChanged.
            simpleButton_Atualizar_grid.Click += simpleButton_Atualizar_grid_Click;
            gridView_Consulta.ShowingEditor += gridView_Consulta_ShowingEditor;
            gridView_Consulta.CellValueChanged += gridView_Consulta_CellValueChanged;
            gridView_Consulta.ValidatingEditor += gridView_Consulta_ValidatingEditor;
            this.barButtonItem_Novo.ItemClick += BarButtonItem_Novo_ItemClick;
            this.barButtonItem_Detalhe.ItemClick += BarButtonItem_Detalhe_ItemClick;
            this.barButtonItem_Excluir.ItemClick += BarButtonItem_Excluir_ItemClick;

            // These indexes point into the 32-pixel collection that Inicializar_Componentes
            // assigns to ribbon_Principal.LargeImages.
            barButtonItem_Novo.LargeImageIndex = 3;
            barButtonItem_Detalhe.LargeImageIndex = 12;
            barButtonItem_Excluir.LargeImageIndex = 7;

            // The LargeImageIndex values resolve to images once this call assigns LargeImages.
            Inicializar_Componentes();
        }

        private void BarButtonItem_Novo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // No ID is set on this instance, which is the only difference from how the Detalhe
            // handler uses the same dialog.
            frmTipos_Emenda_Adicionar frm = new frmTipos_Emenda_Adicionar();
            // ShowDialog blocks until the dialog closes, so the DialogResult read next is its
            // final value.
            frm.ShowDialog();
            // The grid is reloaded only when the add dialog closes with OK. Cancelling leaves the
            // current rows as they are.
            if (frm.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                Atualizar_Grid();
            }
        }

        /// <summary>
        /// Deletes the focused row as soon as the button is clicked. This method asks for no
        /// confirmation.
        /// </summary>
        private void BarButtonItem_Excluir_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            string id = string.Empty;

            try
            {
                // With no row focused, GetRowCellValue gives no value and ToString throws. The
                // catch turns that into the "select an item" warning and stops before any SQL
                // runs.
                id = gridView_Consulta.GetRowCellValue(gridView_Consulta.FocusedRowHandle, "cfcte_id").ToString();
            }
            catch
            {
                CALTARIX.Winforms.Util.Mensagem.Exibir_Aviso("Exclusão", "Selecione um item antes de Excluir");
                return;
            }

            CALTARIX.ConexaoSqlClient conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            System.Text.StringBuilder sql = new System.Text.StringBuilder();
            // Apostrophes in the id are doubled, so id 5 gives "where cfcte_id='5'" and the text
            // O'1 becomes 'O''1'.
            sql.Append(@"delete from confeccao_Tipo_Emenda " +
                            String.Format("where cfcte_id='{0}'", id.Replace("'", "''")));

            // The statement runs before Fechar, and the grid is reloaded afterwards whether or not
            // any row matched the id.
            conexao.Executar_Sql(sql.ToString());
            conexao.Fechar();

            // The grid is reloaded from the table, so the deleted row disappears from the view.
            Atualizar_Grid();
        }

        /// <summary>
        /// Opens the add dialog with ID set to the focused row. The grid is not reloaded
        /// afterwards, so changes made in the dialog appear only after a later refresh.
        /// </summary>
        private void BarButtonItem_Detalhe_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            string id = string.Empty;
            
            try
            {
                id = gridView_Consulta.GetRowCellValue(gridView_Consulta.FocusedRowHandle, "cfcte_id").ToString();
            }
            catch
            {
                // With no focused row the details dialog is simply not opened, and no message is
                // shown.
                return;
            }

            // The using block disposes the dialog once ShowDialog has returned.
            using (frmTipos_Emenda_Adicionar frm = new frmTipos_Emenda_Adicionar())
            {
                // ID is assigned before ShowDialog because that call returns only when the dialog
                // is closed.
                frm.ID = id;
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// The grid is made editable as a whole in Inicializar_Componentes. This handler cancels
        /// the editor for every column whose field is not in the list, so cfcte_id can never be
        /// edited in place.
        /// </summary>
        private void gridView_Consulta_ShowingEditor(object sender, CancelEventArgs e)
        {
            // The sender is the view that raised the event, here gridView_Consulta.
            GridView view = (GridView)sender;
            // This list must match the one in gridView_Consulta_CellValueChanged. A field listed
            // only here could be edited but would never be written to the database.
            string[] campos = { "cfcte_grupo", "cfcte_nome", "cfcte_sigla", "cfcte_descricao", "cfcte_adicao_comprimento" };
            // bol means "cancel the editor" and starts true, and any match clears it. Focusing
            // Nome (cfcte_nome) matches and opens an editor, while focusing ID matches nothing and
            // the editor is cancelled.
            bool bol = true;

            foreach (string campo in campos)
            {
                // Field names are compared without regard to case.
                if (campo.ToUpper() == view.FocusedColumn.FieldName.ToUpper())
                {
                    bol = false;
                }
            }

            if (bol)
                e.Cancel = true;
        }

        /// <summary>
        /// This runs before the edited value reaches the row. Setting Valid to false keeps the
        /// editor open with ErrorText, so CellValueChanged never sees a rejected value.
        /// </summary>
        private void gridView_Consulta_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            // The added length must be a number and not negative. Zero is accepted.
            if (gridView_Consulta.FocusedColumn.FieldName == "cfcte_adicao_comprimento")
            {
                // Text that Eh_Numero rejects, such as "abc", is refused with "Valor inválido".
                if (!Funcoes.Numeros.Eh_Numero(e.Value.ToString()))
                {
                    e.ErrorText = "Valor inválido";
                    e.Valid = false;
                }
                else
                {
                    // This is reached only after Eh_Numero has accepted the text, so the
                    // conversion works on text already checked as a number.
                    if (Convert.ToDecimal(e.Value) < 0)
                    {
                        // A number below zero gets the same message as text that is not a number.
                        e.ErrorText = "Valor inválido";
                        e.Valid = false;
                    }
                }
            }

            // Text limits are 30 characters for grupo, 60 for nome and 20 for sigla. A
            // 31-character grupo is rejected, while cfcte_descricao has no length check here.
            if (gridView_Consulta.FocusedColumn.FieldName == "cfcte_grupo")
            {
                // These checks test FocusedColumn rather than an event column, so they apply to
                // whichever column has focus when the edit ends.
                if (e.Value.ToString().Length > 30)
                {
                    e.ErrorText = "Tamanho muito grande";
                    e.Valid = false;
                }
            }

            if (gridView_Consulta.FocusedColumn.FieldName == "cfcte_nome")
            {
                // A 60-character nome is accepted and a 61-character one is refused.
                if (e.Value.ToString().Length > 60)
                {
                    e.ErrorText = "Tamanho muito grande";
                    e.Valid = false;
                }
            }

            if (gridView_Consulta.FocusedColumn.FieldName == "cfcte_sigla")
            {
                // A sigla of up to 20 characters passes, and 21 or more are refused.
                if (e.Value.ToString().Length > 20)
                {
                    e.ErrorText = "Tamanho muito grande";
                    e.Valid = false;
                }
            }
        }

        /// <summary>
        /// Each accepted cell edit is written to the database at once as a single-column UPDATE.
        /// The UPDATE is keyed by the cfcte_id of the edited row, so there is no separate save
        /// step.
        /// </summary>
        private void gridView_Consulta_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
             // The view is used both for the FocusedColumn test and to read cfcte_id from
             // e.RowHandle.
             GridView view = (GridView)sender;

            // This is the same five-field list as in ShowingEditor. Both lists have to change
            // together.
            string[] campos = { "cfcte_grupo", "cfcte_nome", "cfcte_sigla", "cfcte_descricao", "cfcte_adicao_comprimento" };
            bool bol = false;

            foreach (string campo in campos)
            {
                // This test uses FocusedColumn, while the branches below test e.Column. A write
                // happens only when both name the same listed field.
                if (campo.ToUpper() == view.FocusedColumn.FieldName.ToUpper())
                {
                    bol = true;
                }
            }

            if (bol)
            {
                // Only the column named in e.Column is written. The other branches are skipped for
                // this event.
                if (e.Column.FieldName == "cfcte_grupo")
                {
                    // Each branch creates its own connection and calls Fechar after its single
                    // statement.
                    CALTARIX.ConexaoSqlClient cxn = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                    CALTARIX.SQLEdit sql = new CALTARIX.SQLEdit();
                    // Edit receives the table, the WHERE clause and UpdateInto mode. The key is
                    // quoted with doubled apostrophes, just as in the delete.
                    sql.Edit("confeccao_Tipo_Emenda", string.Format("WHERE cfcte_id = '{0}'", view.GetRowCellValue(e.RowHandle, "cfcte_id").ToString().Replace("'", "''")), CALTARIX.SQLEdit.eType.UpdateInto);
                    // The value is sent as text, through ToString.
                    sql.Fd("cfcte_grupo", e.Value.ToString());
                    // sql.SQL is read only after CreateSQL has built it from the Edit and Fd
                    // calls.
                    sql.CreateSQL();
                    cxn.Executar_Sql(sql.SQL);
                    cxn.Fechar();
                }

                if (e.Column.FieldName == "cfcte_nome")
                {
                    CALTARIX.ConexaoSqlClient cxn = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                    CALTARIX.SQLEdit sql = new CALTARIX.SQLEdit();
                    sql.Edit("confeccao_Tipo_Emenda", string.Format("WHERE cfcte_id = '{0}'", view.GetRowCellValue(e.RowHandle, "cfcte_id").ToString().Replace("'", "''")), CALTARIX.SQLEdit.eType.UpdateInto);
                    // These are the same steps as the grupo branch, for cfcte_nome, which
                    // ValidatingEditor has capped at 60 characters.
                    sql.Fd("cfcte_nome", e.Value.ToString());
                    sql.CreateSQL();
                    cxn.Executar_Sql(sql.SQL);
                    cxn.Fechar();
                }

                if (e.Column.FieldName == "cfcte_sigla")
                {
                    CALTARIX.ConexaoSqlClient cxn = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                    CALTARIX.SQLEdit sql = new CALTARIX.SQLEdit();
                    sql.Edit("confeccao_Tipo_Emenda", string.Format("WHERE cfcte_id = '{0}'", view.GetRowCellValue(e.RowHandle, "cfcte_id").ToString().Replace("'", "''")), CALTARIX.SQLEdit.eType.UpdateInto);
                    // These are the same steps for cfcte_sigla, which ValidatingEditor has capped
                    // at 20 characters.
                    sql.Fd("cfcte_sigla", e.Value.ToString());
                    sql.CreateSQL();
                    cxn.Executar_Sql(sql.SQL);
                    cxn.Fechar();
                }

                if (e.Column.FieldName == "cfcte_descricao")
                {
                    CALTARIX.ConexaoSqlClient cxn = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                    CALTARIX.SQLEdit sql = new CALTARIX.SQLEdit();
                    sql.Edit("confeccao_Tipo_Emenda", string.Format("WHERE cfcte_id = '{0}'", view.GetRowCellValue(e.RowHandle, "cfcte_id").ToString().Replace("'", "''")), CALTARIX.SQLEdit.eType.UpdateInto);
                    // cfcte_descricao has no length check in ValidatingEditor, so the text is sent
                    // as entered.
                    sql.Fd("cfcte_descricao", e.Value.ToString());
                    sql.CreateSQL();
                    cxn.Executar_Sql(sql.SQL);
                    cxn.Fechar();
                }

                if (e.Column.FieldName == "cfcte_adicao_comprimento")
                {
                    CALTARIX.ConexaoSqlClient cxn = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                    CALTARIX.SQLEdit sql = new CALTARIX.SQLEdit();
                    sql.Edit("confeccao_Tipo_Emenda", string.Format("WHERE cfcte_id = '{0}'", view.GetRowCellValue(e.RowHandle, "cfcte_id").ToString().Replace("'", "''")), CALTARIX.SQLEdit.eType.UpdateInto);
                    // The value is sent as a decimal, not as text, and ValidatingEditor has
                    // already limited it to a non-negative number.
                    sql.Fd("cfcte_adicao_comprimento", Convert.ToDecimal(e.Value), CALTARIX.SQLEdit.eSQLEdit_DataType.Decimal);
                    // The decimal is built into the statement the same way as in the text
                    // branches, and the connection is closed after this one statement.
                    sql.CreateSQL();
                    cxn.Executar_Sql(sql.SQL);
                    cxn.Fechar();
                }
            }
        }


        private void simpleButton_Atualizar_grid_Click(object sender, EventArgs e)
        {
            // Reloads through the same method that runs after an add ending in OK and after a
            // delete.
            Atualizar_Grid();
        }

        private void Inicializar_Componentes()
        {

            // Images holds the 16-pixel set and LargeImages the 32-pixel set. The Load handler's
            // LargeImageIndex values refer to LargeImages.
            ribbon_Principal.Images = CALTARIX.Winforms.Util.Criar_ImageCollection_16();
            ribbon_Principal.LargeImages = CALTARIX.Winforms.Util.Criar_ImageCollection_32();

            // Both filter-panel buttons take their icons from the 32-pixel resource set.
            simpleButton_Atualizar_grid.Image = CALTARIX.Resources.Icones_32.Atualizar;
            simpleButton_Limpar.Image = CALTARIX.Resources.Icones_32.Limpar_Filtros;

            // A close button is added to the first ribbon page, and its click closes this form.
            CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao_Fechar(ribbon_Principal.Pages[0]).ItemClick += new ItemClickEventHandler(this.frmComissao_ItemClick);

            // This makes the whole view editable. Which columns actually open an editor is decided
            // by gridView_Consulta_ShowingEditor.
            gridView_Consulta.OptionsBehavior.Editable = true;

            // The options bar acts on gridView_Consulta. It shows only the columns, expand,
            // collapse, export and print buttons.
            evranoOpcoesGridView_Principal.CALTARIX_GridView_Controlado = gridView_Consulta;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = true;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = true;

        }

        /// <summary>
        /// Attached in Inicializar_Componentes to the close button created on the first ribbon
        /// page.
        /// </summary>
        private void frmComissao_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Atualiza o grid com as consultas no banco sql.
        /// </summary>
        private void Atualizar_Grid()
        {

            // Trabalho.Iniciar(true) is paired with Trabalho.Descansar at the end of this method.
            Trabalho.Iniciar(true);
            CALTARIX.ConexaoSqlClient local_Conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            // Each call replaces the DataSource with a fresh table ordered by cfcte_id. Filters
            // typed in the auto-filter row stay on the view, but the rows come from the new query.
            gridControl_Consulta.DataSource = local_Conexao.Carregar_DataSet("select * from confeccao_Tipo_Emenda order by cfcte_id").Tables[0];

            // The connection is closed after the load, and the loaded DataTable stays bound to the
            // grid as its DataSource.
            local_Conexao.Fechar();
            Trabalho.Descansar();
        }

        #endregion

        #region METODOS OVERRIDE
        /// <summary>
        /// Releases the components container, and with it the dock manager created in it, before
        /// the base form's own disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is null only if InitializeComponent has not run, and disposing is false
            // when the call does not come from Dispose().
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            ribbon_Principal = new DevExpress.XtraBars.Ribbon.RibbonControl();
            barButtonItem_Novo = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem_Excluir = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem_Detalhe = new DevExpress.XtraBars.BarButtonItem();
            ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            dockManager_Geral = new DevExpress.XtraBars.Docking.DockManager(components);
            dockPanel_Filtros_Servidor = new DevExpress.XtraBars.Docking.DockPanel();
            dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            simpleButton_Limpar = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_Atualizar_grid = new DevExpress.XtraEditors.SimpleButton();
            panelControl_GridViewOpcoes = new DevExpress.XtraEditors.PanelControl();
            evranoOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            gridControl_Consulta = new DevExpress.XtraGrid.GridControl();
            gridView_Consulta = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)ribbon_Principal).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dockManager_Geral).BeginInit();
            dockPanel_Filtros_Servidor.SuspendLayout();
            dockPanel1_Container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)panelControl_GridViewOpcoes).BeginInit();
            panelControl_GridViewOpcoes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridControl_Consulta).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Consulta).BeginInit();
            SuspendLayout();
            // 
            // ribbon_Principal
            // 
            ribbon_Principal.ApplicationIcon = Properties.Resources.Atmos_1_24x24;
            ribbon_Principal.ExpandCollapseItem.Id = 0;
            ribbon_Principal.Items.AddRange(new DevExpress.XtraBars.BarItem[] { ribbon_Principal.ExpandCollapseItem, barButtonItem_Novo, barButtonItem_Excluir, barButtonItem_Detalhe });
            ribbon_Principal.Location = new System.Drawing.Point(0, 0);
            ribbon_Principal.MaxItemId = 5;
            ribbon_Principal.Name = "ribbon_Principal";
            ribbon_Principal.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] { ribbonPage_Principal });
            ribbon_Principal.Size = new System.Drawing.Size(1190, 143);
            ribbon_Principal.StatusBar = ribbonStatusBar;
            // 
            // barButtonItem_Novo
            // 
            barButtonItem_Novo.Caption = "Novo";
            barButtonItem_Novo.Id = 2;
            barButtonItem_Novo.Name = "barButtonItem_Novo";
            // 
            // barButtonItem_Excluir
            // 
            barButtonItem_Excluir.Caption = "Excluir";
            barButtonItem_Excluir.Id = 3;
            barButtonItem_Excluir.Name = "barButtonItem_Excluir";
            // 
            // barButtonItem_Detalhe
            // 
            barButtonItem_Detalhe.Caption = "Detalhes";
            barButtonItem_Detalhe.Id = 4;
            barButtonItem_Detalhe.Name = "barButtonItem_Detalhe";
            // 
            // ribbonPage_Principal
            // 
            ribbonPage_Principal.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] { ribbonPageGroup1 });
            ribbonPage_Principal.Name = "ribbonPage_Principal";
            ribbonPage_Principal.Text = "Principal";
            // 
            // ribbonPageGroup1
            // 
            ribbonPageGroup1.ItemLinks.Add(barButtonItem_Novo);
            ribbonPageGroup1.ItemLinks.Add(barButtonItem_Detalhe);
            ribbonPageGroup1.ItemLinks.Add(barButtonItem_Excluir);
            ribbonPageGroup1.Name = "ribbonPageGroup1";
            // 
            // ribbonStatusBar
            // 
            ribbonStatusBar.Location = new System.Drawing.Point(0, 648);
            ribbonStatusBar.Name = "ribbonStatusBar";
            ribbonStatusBar.Ribbon = ribbon_Principal;
            ribbonStatusBar.Size = new System.Drawing.Size(1190, 31);
            // 
            // dockManager_Geral
            // 
            dockManager_Geral.Form = this;
            dockManager_Geral.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] { dockPanel_Filtros_Servidor });
            dockManager_Geral.TopZIndexControls.AddRange(new string[] { "DevExpress.XtraBars.BarDockControl", "DevExpress.XtraBars.StandaloneBarDockControl", "System.Windows.Forms.StatusBar", "System.Windows.Forms.MenuStrip", "System.Windows.Forms.StatusStrip", "DevExpress.XtraBars.Ribbon.RibbonStatusBar", "DevExpress.XtraBars.Ribbon.RibbonControl" });
            // 
            // dockPanel_Filtros_Servidor
            // 
            dockPanel_Filtros_Servidor.Controls.Add(dockPanel1_Container);
            dockPanel_Filtros_Servidor.Dock = DevExpress.XtraBars.Docking.DockingStyle.Top;
            dockPanel_Filtros_Servidor.ID = new System.Guid("1e3b31cd-aa2f-4835-abc6-00158f549bcb");
            dockPanel_Filtros_Servidor.Location = new System.Drawing.Point(0, 143);
            dockPanel_Filtros_Servidor.Name = "dockPanel_Filtros_Servidor";
            dockPanel_Filtros_Servidor.OriginalSize = new System.Drawing.Size(200, 129);
            dockPanel_Filtros_Servidor.Size = new System.Drawing.Size(1190, 129);
            dockPanel_Filtros_Servidor.Text = "Filtros de Servidor";
            // 
            // dockPanel1_Container
            // 
            dockPanel1_Container.Controls.Add(simpleButton_Limpar);
            dockPanel1_Container.Controls.Add(simpleButton_Atualizar_grid);
            dockPanel1_Container.Location = new System.Drawing.Point(4, 23);
            dockPanel1_Container.Name = "dockPanel1_Container";
            dockPanel1_Container.Size = new System.Drawing.Size(1182, 101);
            dockPanel1_Container.TabIndex = 0;
            // 
            // simpleButton_Limpar
            // 
            simpleButton_Limpar.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            simpleButton_Limpar.Appearance.Options.UseTextOptions = true;
            simpleButton_Limpar.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            simpleButton_Limpar.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            simpleButton_Limpar.Location = new System.Drawing.Point(1090, 3);
            simpleButton_Limpar.Name = "simpleButton_Limpar";
            simpleButton_Limpar.Size = new System.Drawing.Size(89, 36);
            simpleButton_Limpar.TabIndex = 0;
            simpleButton_Limpar.Text = "Limpar Filtros";
            // 
            // simpleButton_Atualizar_grid
            // 
            simpleButton_Atualizar_grid.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            simpleButton_Atualizar_grid.Appearance.Options.UseTextOptions = true;
            simpleButton_Atualizar_grid.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            simpleButton_Atualizar_grid.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            simpleButton_Atualizar_grid.Location = new System.Drawing.Point(1090, 45);
            simpleButton_Atualizar_grid.Name = "simpleButton_Atualizar_grid";
            simpleButton_Atualizar_grid.Size = new System.Drawing.Size(89, 49);
            simpleButton_Atualizar_grid.TabIndex = 0;
            simpleButton_Atualizar_grid.Text = "Atualizar Grid";
            // 
            // panelControl_GridViewOpcoes
            // 
            panelControl_GridViewOpcoes.Controls.Add(evranoOpcoesGridView_Principal);
            panelControl_GridViewOpcoes.Dock = System.Windows.Forms.DockStyle.Top;
            panelControl_GridViewOpcoes.Location = new System.Drawing.Point(0, 272);
            panelControl_GridViewOpcoes.Name = "panelControl_GridViewOpcoes";
            panelControl_GridViewOpcoes.Size = new System.Drawing.Size(1190, 36);
            panelControl_GridViewOpcoes.TabIndex = 3;
            // 
            // evranoOpcoesGridView_Principal
            // 
            evranoOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
            evranoOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
            evranoOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
            evranoOpcoesGridView_Principal.Dock = System.Windows.Forms.DockStyle.Right;
            evranoOpcoesGridView_Principal.Location = new System.Drawing.Point(870, 2);
            evranoOpcoesGridView_Principal.Name = "evranoOpcoesGridView_Principal";
            evranoOpcoesGridView_Principal.Size = new System.Drawing.Size(318, 32);
            evranoOpcoesGridView_Principal.TabIndex = 0;
            // 
            // gridControl_Consulta
            // 
            gridControl_Consulta.Dock = System.Windows.Forms.DockStyle.Fill;
            gridControl_Consulta.Location = new System.Drawing.Point(0, 308);
            gridControl_Consulta.MainView = gridView_Consulta;
            gridControl_Consulta.MenuManager = ribbon_Principal;
            gridControl_Consulta.Name = "gridControl_Consulta";
            gridControl_Consulta.Size = new System.Drawing.Size(1190, 340);
            gridControl_Consulta.TabIndex = 4;
            gridControl_Consulta.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Consulta });
            // 
            // gridView_Consulta
            // 
            gridView_Consulta.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn1, gridColumn2, gridColumn3, gridColumn4, gridColumn5, gridColumn12 });
            gridView_Consulta.GridControl = gridControl_Consulta;
            gridView_Consulta.Name = "gridView_Consulta";
            gridView_Consulta.OptionsView.ColumnHeaderAutoHeight = DevExpress.Utils.DefaultBoolean.True;
            gridView_Consulta.OptionsView.ShowAutoFilterRow = true;
            gridView_Consulta.OptionsView.ShowFooter = true;
            // 
            // gridColumn1
            // 
            gridColumn1.Caption = "ID";
            gridColumn1.FieldName = "cfcte_id";
            gridColumn1.Name = "gridColumn1";
            gridColumn1.Visible = true;
            gridColumn1.VisibleIndex = 0;
            gridColumn1.Width = 47;
            // 
            // gridColumn2
            // 
            gridColumn2.Caption = "Grupo";
            gridColumn2.FieldName = "cfcte_grupo";
            gridColumn2.Name = "gridColumn2";
            gridColumn2.Visible = true;
            gridColumn2.VisibleIndex = 1;
            gridColumn2.Width = 168;
            // 
            // gridColumn3
            // 
            gridColumn3.Caption = "Nome";
            gridColumn3.FieldName = "cfcte_nome";
            gridColumn3.Name = "gridColumn3";
            gridColumn3.Visible = true;
            gridColumn3.VisibleIndex = 2;
            gridColumn3.Width = 321;
            // 
            // gridColumn4
            // 
            gridColumn4.Caption = "Sigla";
            gridColumn4.FieldName = "cfcte_sigla";
            gridColumn4.Name = "gridColumn4";
            gridColumn4.Visible = true;
            gridColumn4.VisibleIndex = 3;
            gridColumn4.Width = 114;
            // 
            // gridColumn5
            // 
            gridColumn5.Caption = "Descrição";
            gridColumn5.FieldName = "cfcte_descricao";
            gridColumn5.Name = "gridColumn5";
            gridColumn5.Visible = true;
            gridColumn5.VisibleIndex = 4;
            gridColumn5.Width = 399;
            // 
            // gridColumn12
            // 
            gridColumn12.AppearanceCell.Options.UseTextOptions = true;
            gridColumn12.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn12.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn12.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn12.Caption = "Comprimento";
            gridColumn12.DisplayFormat.FormatString = "{0:N2}";
            gridColumn12.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn12.FieldName = "cfcte_adicao_comprimento";
            gridColumn12.Name = "gridColumn12";
            gridColumn12.Visible = true;
            gridColumn12.VisibleIndex = 5;
            gridColumn12.Width = 123;
            // 
            // frmTipos_Emenda
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1190, 679);
            Controls.Add(gridControl_Consulta);
            Controls.Add(panelControl_GridViewOpcoes);
            Controls.Add(dockPanel_Filtros_Servidor);
            Controls.Add(ribbonStatusBar);
            Controls.Add(ribbon_Principal);
            Name = "frmTipos_Emenda";
            Ribbon = ribbon_Principal;
            StatusBar = ribbonStatusBar;
            Text = "Tipos de Emenda";
            Load += frmComissao_Load;
            ((System.ComponentModel.ISupportInitialize)ribbon_Principal).EndInit();
            ((System.ComponentModel.ISupportInitialize)dockManager_Geral).EndInit();
            dockPanel_Filtros_Servidor.ResumeLayout(false);
            dockPanel1_Container.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)panelControl_GridViewOpcoes).EndInit();
            panelControl_GridViewOpcoes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gridControl_Consulta).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Consulta).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
