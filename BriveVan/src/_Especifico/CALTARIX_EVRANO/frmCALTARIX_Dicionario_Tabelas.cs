/*
 * Shows the table dictionary as two linked grids: tables on the left and the fields of the focused
 * table on the right. The constructor wires the grid events, applies one shared look to both views
 * and loads the tables, and binding them focuses a row that loads its fields. Both lists come from
 * stored procedures. Each grid lets only its description column be edited, and every committed
 * edit is written back to the database at once on a connection of its own.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CALTARIX;
using CALTARIX.Winforms;
using BriveVan.Componentes.Extensoes;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace BriveVan._Especifico.CALTARIX_EVRANO
{
    public class frmCALTARIX_Dicionario_Tabelas : RibbonForm
    {
        private RibbonControl ribbon_Principal;
        private RibbonPage ribbonPage_Principal;
        private RibbonPageGroup ribbonPageGroup_Principal;
        private RibbonStatusBar ribbonStatusBar;
        private SplitContainerControl splitContainerControl1;
        private DevExpress.XtraGrid.GridControl gridControl_Tabelas;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Tabelas;
        private DevExpress.XtraGrid.GridControl gridControl_Campos;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Campos;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        /// <summary>
        /// The fields grid shows its columns in the order 3, 4, 5, 7, 6, so the field numbers do
        /// not follow the display order; gridColumn6 is the editable description.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private GridColumn gridColumn6;

        public frmCALTARIX_Dicionario_Tabelas()
        {
            // The Iniciar/Descansar pair brackets all construction work. Setting the data source
            // in Carregar_Tabelas can move focus and so trigger Carregar_Campos, which opens its
            // own nested pair.
            Util.Trabalho.Iniciar(true);

            // InitializeComponent creates the grid views, so it must run before any handler is
            // attached; attaching earlier would dereference null fields.
            this.InitializeComponent();

            // The handlers are attached before Carregar_Tabelas binds data, so the first focused
            // table already loads its fields.
            this.gridView_Tabelas.FocusedRowChanged += GridView_Tabelas_FocusedRowChanged;
            this.gridView_Tabelas.ShowingEditor += GridView_Tabelas_ShowingEditor;
            this.gridView_Tabelas.CellValueChanged += GridView_Tabelas_CellValueChanged;

            this.gridView_Campos.ShowingEditor += GridView_Campos_ShowingEditor;
            this.gridView_Campos.CellValueChanged += GridView_Campos_CellValueChanged;

            // Appearance and the ribbon are set up before any data is bound, so the first load
            // already appears in the final layout.
            this.Inicializar_Componentes();
            
            this.Carregar_Tabelas();

            Util.Trabalho.Descansar();
        }

        /// <summary>
        /// Fires after an edit in the fields grid and writes the new text straight to the
        /// dictionary record, with no separate save step. The row is located by the pair of table
        /// name and column name, so that pair must identify one record.
        /// </summary>
        private void GridView_Campos_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            // SQLEdit is used in a fixed order: Edit names the table and WHERE clause, Fd adds
            // each column to set, and CreateSQL builds the text that is then read from SQL.
            SQLEdit pSQL = new SQLEdit();

            // Single quotes in the key values are doubled because they are concatenated into the
            // WHERE literal; dropping the Replace would end the string early for any name
            // containing a quote.
            pSQL.Edit("CALTARIX_Admin_Tabelas_Campos", "WHERE ctbcp_catab_tabela = '" + this.gridView_Campos.GetRowCellValue(e.RowHandle, "ctbcp_catab_tabela").ToString().Replace("'", "''") + "' AND ctbcp_COLUMN_NAME = '" + this.gridView_Campos.GetRowCellValue(e.RowHandle, "ctbcp_COLUMN_NAME").ToString().Replace("'", "''") + "'");
            // The grid column being edited is Descricao_Resumida, but the value is written to
            // ctbcp_descricao_resumida. The grid field name and the table column are separate
            // names, so renaming either one needs the other side checked.
            pSQL.Fd("ctbcp_descricao_resumida", e.Value.ToString(), SQLEdit.eSQLEdit_DataType.VARCHAR);
            // CreateSQL comes after the last Fd call, because pSQL.SQL is read right after it and
            // reflects only the fields added so far.
            pSQL.CreateSQL();

            // Each edit opens its own connection from the logon string and closes it after this
            // one statement, so the handlers share no connection state.
            ConexaoSqlClient pCon = new ConexaoSqlClient(Util.Logon.String_Conexao);
            pCon.Executar_Sql(pSQL.SQL);
            pCon.Fechar();
            pCon = null;
        }

        private void GridView_Campos_ShowingEditor(object sender, CancelEventArgs e)
        {
            GridView pGridView = (GridView)sender;
            // Example: focusing the Tipo column makes Contains false, so Cancel becomes true and
            // no editor opens.
            List<string> list = new List<string>() {"Descricao_Resumida" };
            // Only the description column opens an editor; every other field is read-only in the
            // grid even though the view is otherwise editable.
            e.Cancel = !list.Contains(pGridView.FocusedColumn.FieldName.ToString());
        }

        /// <summary>
        /// Same immediate write-back as for fields, keyed only by catab_tabela. Since the editor is
        /// limited to catab_descricao, e.Value here is always the new description.
        /// </summary>
        private void GridView_Tabelas_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            SQLEdit pSQL = new SQLEdit();

            // Example: a table named A'B is sent as WHERE catab_tabela = 'A''B', which the
            // database reads back as A'B.
            pSQL.Edit("CALTARIX_Admin_Tabelas", "WHERE catab_tabela = '" + this.gridView_Tabelas.GetRowCellValue(e.RowHandle, "catab_tabela").ToString().Replace("'", "''") + "'");
            pSQL.Fd("catab_descricao", e.Value.ToString(), SQLEdit.eSQLEdit_DataType.VARCHAR);
            pSQL.CreateSQL();

            ConexaoSqlClient pCon = new ConexaoSqlClient(Util.Logon.String_Conexao);
            pCon.Executar_Sql(pSQL.SQL);
            pCon.Fechar();
            pCon = null;
        }

        private void GridView_Tabelas_ShowingEditor(object sender, CancelEventArgs e)
        {
            GridView pGridView = (GridView)sender;
            List<string> list = new List<string>() {"catab_descricao" };
            // The table name is the key used by the update and by the fields load, so it must not
            // become editable here.
            e.Cancel = !list.Contains(pGridView.FocusedColumn.FieldName.ToString());
        }

        /// <summary>
        /// Focusing a table reloads the fields grid for it. Negative handles, such as group rows or
        /// having no row, are skipped so no lookup runs on them.
        /// </summary>
        private void GridView_Tabelas_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            if (this.gridView_Tabelas.FocusedRowHandle >= 0)
                this.Carregar_Campos(this.gridView_Tabelas.GetFocusedRowCellValue("catab_tabela").ToString());
        }

        /// <summary>
        /// This handler is wired to Load in InitializeComponent but has an empty body; all loading
        /// happens in the constructor.
        /// </summary>
        private void frmCALTARIX_Dicionario_Tabelas_Load(object sender, EventArgs e)
        {

        }

        private void Inicializar_Componentes()
        {
            // One attribute object is passed to both views, so both get the same settings.
            // Editavel makes each grid editable, and the ShowingEditor handlers then narrow that
            // to a single column.
            ExtGridView.GridView_Atributos pGridView_Atributos = new ExtGridView.GridView_Atributos()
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

            ExtGridView.CALTARIX_Ajustar_UI(this.gridView_Tabelas, pGridView_Atributos);
            ExtGridView.CALTARIX_Ajustar_UI(this.gridView_Campos, pGridView_Atributos);

            // The designer adds and docks the status bar, but it is hidden here, so only the
            // ribbon and the split grids are visible.
            this.ribbonStatusBar.Visible = false;

            // The 16 and 32 pixel collections are assigned before the close button is created, so
            // the button can find its images.
            this.ribbon_Principal.Images = CALTARIX.Winforms.Util.Criar_ImageCollection_16();
            this.ribbon_Principal.LargeImages = CALTARIX.Winforms.Util.Criar_ImageCollection_32();

            // The close button is created on the main ribbon page. The lambda's parameters are the
            // sender and the event arguments in that order, and neither is used.
            CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao_Fechar(this.ribbonPage_Principal).ItemClick += (e, s) =>
            {
                this.Close();
            };
        }

        /// <summary>
        /// There is no work-indicator pair here because the constructor already brackets this call.
        /// Only the first table of the returned DataSet is shown.
        /// </summary>
        private void Carregar_Tabelas()
        {
            ConexaoSqlClient pCon = new ConexaoSqlClient(Util.Logon.String_Conexao);
            Stored_Procedure pSP = new Stored_Procedure("sp_frmCALTARIX_Dicionario_Tabelas_Carregar_Tabelas");
            pCon.Carregar_Stored_Procedure(pSP);
            // Binding can focus the first row, which raises FocusedRowChanged and so loads that
            // table's fields before the constructor returns.
            this.gridControl_Tabelas.DataSource = pSP.Retorno_DataSet.Tables[0];
        }

        /// <summary>
        /// Runs once for each focus change on a table row and queries the procedure again every
        /// time; no field list is cached between tables.
        /// </summary>
        private void Carregar_Campos(String sTabela)
        {
            Util.Trabalho.Iniciar(true);

            ConexaoSqlClient pCon = new ConexaoSqlClient(Util.Logon.String_Conexao);
            Stored_Procedure pSP = new Stored_Procedure("sp_frmCALTARIX_Dicionario_Tabelas_Carregar_Campos");

            // The marker row "<EXIBIR TODAS>" is matched exactly and sent as a database NULL, so
            // the procedure gets no table filter; any other text filters on that table.
            if (sTabela == "<EXIBIR TODAS>")
                pSP.Adicionar_Parametro("@ctbcp_catab_tabela", SqlDbType.VarChar, DBNull.Value);
            else
                pSP.Adicionar_Parametro("@ctbcp_catab_tabela", SqlDbType.VarChar, sTabela);

            pCon.Carregar_Stored_Procedure(pSP);
            // Replacing the DataSource drops the previous table's rows. Every edit has already
            // been written by CellValueChanged, so no unsaved change is lost.
            this.gridControl_Campos.DataSource = pSP.Retorno_DataSet.Tables[0];

            Util.Trabalho.Descansar();
        }

        #region Gerador automático do Designer
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in this class, so the condition is false and only
            // base.Dispose releases the controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The BeginInit and SuspendLayout calls at the top are matched by EndInit and ResumeLayout
        /// at the bottom, so the controls apply their settings together. The tables grid is 433
        /// wide, the same as SplitterPosition, so the left pane starts exactly as wide as that
        /// grid.
        /// </summary>
        private void InitializeComponent()
        {
            this.ribbon_Principal = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup_Principal = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.gridControl_Tabelas = new DevExpress.XtraGrid.GridControl();
            this.gridView_Tabelas = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridControl_Campos = new DevExpress.XtraGrid.GridControl();
            this.gridView_Campos = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel1)).BeginInit();
            this.splitContainerControl1.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel2)).BeginInit();
            this.splitContainerControl1.Panel2.SuspendLayout();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Tabelas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Tabelas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Campos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Campos)).BeginInit();
            this.SuspendLayout();
            // ribbon_Principal
            this.ribbon_Principal.ExpandCollapseItem.Id = 0;
            this.ribbon_Principal.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon_Principal.ExpandCollapseItem,
            this.ribbon_Principal.SearchEditItem});
            this.ribbon_Principal.Location = new System.Drawing.Point(0, 0);
            this.ribbon_Principal.MaxItemId = 1;
            this.ribbon_Principal.Name = "ribbon_Principal";
            this.ribbon_Principal.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage_Principal});
            this.ribbon_Principal.Size = new System.Drawing.Size(925, 158);
            this.ribbon_Principal.StatusBar = this.ribbonStatusBar;
            // ribbonPage_Principal
            this.ribbonPage_Principal.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup_Principal});
            this.ribbonPage_Principal.Name = "ribbonPage_Principal";
            this.ribbonPage_Principal.Text = "Principal";
            // ribbonPageGroup_Principal
            this.ribbonPageGroup_Principal.AllowTextClipping = false;
            this.ribbonPageGroup_Principal.Name = "ribbonPageGroup_Principal";
            this.ribbonPageGroup_Principal.Text = "Principal";
            // ribbonStatusBar
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 456);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon_Principal;
            this.ribbonStatusBar.Size = new System.Drawing.Size(925, 24);
            // splitContainerControl1
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.Location = new System.Drawing.Point(0, 158);
            this.splitContainerControl1.Name = "splitContainerControl1";
            // splitContainerControl1.Panel1
            this.splitContainerControl1.Panel1.Controls.Add(this.gridControl_Tabelas);
            this.splitContainerControl1.Panel1.Text = "Panel1";
            // splitContainerControl1.Panel2
            this.splitContainerControl1.Panel2.Controls.Add(this.gridControl_Campos);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new System.Drawing.Size(925, 298);
            this.splitContainerControl1.SplitterPosition = 433;
            this.splitContainerControl1.TabIndex = 2;
            this.splitContainerControl1.Text = "splitContainerControl1";
            // gridControl_Tabelas
            this.gridControl_Tabelas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Tabelas.Location = new System.Drawing.Point(0, 0);
            this.gridControl_Tabelas.MainView = this.gridView_Tabelas;
            this.gridControl_Tabelas.Name = "gridControl_Tabelas";
            this.gridControl_Tabelas.Size = new System.Drawing.Size(433, 298);
            this.gridControl_Tabelas.TabIndex = 0;
            this.gridControl_Tabelas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Tabelas});
            // gridView_Tabelas
            this.gridView_Tabelas.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2});
            this.gridView_Tabelas.GridControl = this.gridControl_Tabelas;
            this.gridView_Tabelas.Name = "gridView_Tabelas";
            // gridColumn1
            this.gridColumn1.Caption = "Tabela";
            this.gridColumn1.FieldName = "catab_tabela";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.FixedWidth = true;
            this.gridColumn1.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "catab_tabela", "{0} Tabelas")});
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 212;
            // gridColumn2
            this.gridColumn2.Caption = "Descrição";
            this.gridColumn2.FieldName = "catab_descricao";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 856;
            // gridControl_Campos
            this.gridControl_Campos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Campos.Location = new System.Drawing.Point(0, 0);
            this.gridControl_Campos.MainView = this.gridView_Campos;
            this.gridControl_Campos.MenuManager = this.ribbon_Principal;
            this.gridControl_Campos.Name = "gridControl_Campos";
            this.gridControl_Campos.Size = new System.Drawing.Size(482, 298);
            this.gridControl_Campos.TabIndex = 0;
            this.gridControl_Campos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Campos});
            // gridView_Campos
            this.gridView_Campos.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn7,
            this.gridColumn6});
            this.gridView_Campos.GridControl = this.gridControl_Campos;
            this.gridView_Campos.Name = "gridView_Campos";
            // gridColumn3
            this.gridColumn3.Caption = "Tabela";
            this.gridColumn3.FieldName = "ctbcp_catab_tabela";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.FixedWidth = true;
            this.gridColumn3.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "ctbcp_catab_tabela", "{0} Campos encontrados")});
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 0;
            this.gridColumn3.Width = 160;
            // gridColumn4
            this.gridColumn4.Caption = "Campo";
            this.gridColumn4.FieldName = "ctbcp_COLUMN_NAME";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.FixedWidth = true;
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 1;
            this.gridColumn4.Width = 140;
            // gridColumn5
            this.gridColumn5.Caption = "Tipo";
            this.gridColumn5.FieldName = "Tipo";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.OptionsColumn.FixedWidth = true;
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 2;
            this.gridColumn5.Width = 90;
            // gridColumn7
            this.gridColumn7.Caption = "Chave Estrangeira Para:";
            this.gridColumn7.FieldName = "Chave_Estrangeira";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.OptionsColumn.FixedWidth = true;
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 3;
            this.gridColumn7.Width = 161;
            // gridColumn6
            this.gridColumn6.Caption = "Descrição";
            this.gridColumn6.FieldName = "Descricao_Resumida";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 4;
            this.gridColumn6.Width = 21;
            // frmCALTARIX_Dicionario_Tabelas
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(925, 480);
            this.Controls.Add(this.splitContainerControl1);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon_Principal);
            this.Name = "frmCALTARIX_Dicionario_Tabelas";
            this.Ribbon = this.ribbon_Principal;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Dicionário de Tabelas";
            this.Load += new System.EventHandler(this.frmCALTARIX_Dicionario_Tabelas_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel1)).EndInit();
            this.splitContainerControl1.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel2)).EndInit();
            this.splitContainerControl1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Tabelas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Tabelas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Campos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Campos)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
