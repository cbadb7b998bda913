/*
 * Shows a grid of count-launch log rows for one inventory, count number and product, loaded
 * through a stored procedure, and lets the user correct only the location of each row. The caller
 * sets the three keys and calls Atualizar_Grid, which binds the result table and then fills a
 * Diferenca value per row from consecutive totals. On load the form attaches its grid and ribbon
 * handlers and makes the view editable. ShowingEditor then limits editing to the location column,
 * and CellValueChanged writes each location change straight to the database. With the control box
 * turned off, the ribbon's Fechar button closes the form.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Data;

using CALTARIX.Winforms;
using CALTARIX;

using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraBars.Ribbon;
using static BriveVan.Util;
using System.Data.SqlClient;

namespace BriveVan.Estoque
{
    /// <summary>
    /// The three lookup keys sit in private fields behind write-only properties, and only
    /// Atualizar_Grid reads them.
    /// </summary>
    public class frmInventario_Log_Lancamento : RibbonForm
    {
        private RibbonControl ribbon_Log;
        private RibbonPage ribbonPage1;
        private RibbonPageGroup ribbonPageGroup1;
        private RibbonStatusBar ribbonStatusBar;
        private PanelControl panelControl1;
        private PanelControl panelControl2;
        private GridControl gridControl_Log;
        private GridView gridView_LOG;
        private BarButtonItem barButtonItem_Fechar;
        private GridColumn gridColumn1;
        private GridColumn gridColumn2;
        private GridColumn gridColumn3;
        private GridColumn gridColumn4;
        private GridColumn gridColumn5;
        private GridColumn gridColumn6;
        private GridColumn gridColumn7;
        private GridColumn gridColumn8;
        /// <summary>
        /// These three keys select which log rows Atualizar_Grid loads, so they must be set before
        /// it is called.
        /// </summary>
        public string Inve_Pkey { set { myInve_Pkey = value; } }
        public int Contagem { set { myContagem = value; } }
        public string Prod_Pkey { set { myProd_Pkey = value; } }
        

        /// <summary>
        /// Until the setters run, the procedure receives empty strings and a count of 0.
        /// </summary>
        private string myInve_Pkey = string.Empty;
        private int myContagem = 0;
        private string myProd_Pkey = string.Empty;


        public frmInventario_Log_Lancamento()
        {
            InitializeComponent();
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The handlers are attached here rather than in the designer, so editing rules and saving
        /// take effect only once the form has loaded.
        /// </summary>
        private void frmInventario_Log_Lancamento_Load(object sender, EventArgs e)
        {
            this.barButtonItem_Fechar.ItemClick += new ItemClickEventHandler(barButtonItem_Fechar_ItemClick);
            this.gridView_LOG.ShowingEditor += new CancelEventHandler(gridView_LOG_ShowingEditor);
            this.gridView_LOG.CellValueChanged += new CellValueChangedEventHandler(gridView_LOG_CellValueChanged);
            Inicializar_Componentes();
        }

        private void gridView_LOG_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // Only a location change is written to the database, and it is written as soon as the
            // cell value changes, with no separate save step.
            if (e.Column.FieldName == "cilog_localizacao")
            {
                // Each edit opens its own connection and closes it right after the single
                // statement runs.
                ConexaoSqlClient MinhaConexao = new ConexaoSqlClient(Logon.String_Conexao);
                SQLEdit MeuSQL = new SQLEdit();
                // The row is located by cilog_id, which is read from the hidden gridColumn8, so
                // that column must stay in the view even though it is not visible.
                MeuSQL.Edit("EVRANO_Contagem_Inventario_Log", "WHERE cilog_id = '" + gridView_LOG.GetRowCellValue(e.RowHandle, "cilog_id").ToString().Replace("'", "''") + "'" , SQLEdit.eType.Tabela);
                // The trimmed text is what gets saved, while the grid cell keeps the value exactly
                // as typed.
                MeuSQL.Fd("cilog_localizacao", e.Value.ToString().Trim(), SQLEdit.eSQLEdit_DataType.eDT_String, 0, false);
                MeuSQL.CreateSQL();

                MinhaConexao.Executar_Sql(MeuSQL.SQL);

                MinhaConexao.Fechar();

                MinhaConexao = null;
            }
        }

        private void gridView_LOG_ShowingEditor(object sender, CancelEventArgs e)
        {
            // The cast holds because this handler is attached only to gridView_LOG.
            GridView grid = (GridView)sender;

            // Every column except the location is blocked from opening an editor. This is what
            // lets Inicializar_Componentes turn Editable on for the whole view.
            if (grid.FocusedColumn.FieldName.ToUpper() != "cilog_localizacao".ToUpper())
            {
                e.Cancel = true;
            }
        }

        private void barButtonItem_Fechar_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.Close();
        }

        private void Inicializar_Componentes()
        {
            this.ribbon_Log.Images = CALTARIX.Winforms.Util.Criar_ImageCollection_16();
            this.ribbon_Log.LargeImages = CALTARIX.Winforms.Util.Criar_ImageCollection_32();
            // Index 2 is looked up in the 16 and 32 pixel collections assigned just above.
            this.barButtonItem_Fechar.ImageIndex = 2;
            this.barButtonItem_Fechar.LargeImageIndex = 2;

            // The designer leaves the view read-only. The ShowingEditor handler is what limits
            // editing to the location column.
            this.gridView_LOG.OptionsBehavior.Editable = true;
            // The editor opens when the mouse button is released on a location cell.
            this.gridView_LOG.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.MouseUp;
        }

        /// <summary>
        /// The form does not load any data on its own. The caller must call this method after
        /// setting Inve_Pkey, Contagem and Prod_Pkey.
        /// </summary>
        public void Atualizar_Grid()
        {
            ConexaoSqlClient MinhaConexao = new ConexaoSqlClient(Logon.String_Conexao);

            Stored_Procedure Minha_SP = new Stored_Procedure("sp_EVRANO_frmInventario_Log_Lancamento_Atualizar_Grid");

            // Qtde_Zerar carries the previous row's total and starts at zero for the first row,
            // while Qtde_TR holds the current row's difference.
            decimal Qtde_Zerar = 0;
            decimal Qtde_TR = 0;

            Minha_SP.Adicionar_Parametro("@cilog_inve_fkey", System.Data.SqlDbType.Char, myInve_Pkey, false);
            // Contagem is passed as TinyInt, so it has to be in the range 0 to 255.
            Minha_SP.Adicionar_Parametro("@cilog_contagem", System.Data.SqlDbType.TinyInt, myContagem, false);
            Minha_SP.Adicionar_Parametro("@cilog_prod_fkey", System.Data.SqlDbType.Char, myProd_Pkey, false);

            MinhaConexao.Carregar_Stored_Procedure(Minha_SP, ConexaoSqlClient.eTipo_Retorno_SP.eRetorno_Dataset);

            // The table is bound before the loop fills Diferenca, so the grid shows values written
            // into the rows it is already displaying.
            gridControl_Log.DataSource = Minha_SP.Retorno_DataSet.Tables[0];

            // Diferenca is each row's cilog_qtde_total minus the previous row's total, so it
            // depends on the row order returned by the procedure. The first row is compared with
            // zero, so totals 10, 25, 22 give 10, 15, -3.
            foreach (DataRow row in Minha_SP.Retorno_DataSet.Tables[0].Rows)
            {
                // Every row needs a non-null total, because Convert.ToDecimal throws on DBNull.
                Qtde_TR = Convert.ToDecimal(row["cilog_qtde_total"]) - Qtde_Zerar;

                // The returned table must already contain a Diferenca column, because assigning to
                // a column that does not exist throws.
                row["Diferenca"] = Qtde_TR;

                Qtde_Zerar = Convert.ToDecimal(row["cilog_qtde_total"]);
            }

            // The connection is closed only after the loop, once the bound table has been filled.
            MinhaConexao.Fechar();

            Minha_SP.Retorno_DataSet.Dispose();

            Minha_SP = null;
        }

        /// <summary>
        /// Disposes the designer components when present, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Grid columns are bound by FieldName to the procedure's result columns, so Tipo,
        /// Diferenca and cilog_id must come back with those exact names. This method also hooks the
        /// Load event that attaches the remaining handlers.
        /// </summary>
        private void InitializeComponent()
        {
            ribbon_Log = new RibbonControl();
            barButtonItem_Fechar = new BarButtonItem();
            ribbonPage1 = new RibbonPage();
            ribbonPageGroup1 = new RibbonPageGroup();
            ribbonStatusBar = new RibbonStatusBar();
            panelControl1 = new PanelControl();
            panelControl2 = new PanelControl();
            gridControl_Log = new GridControl();
            gridView_LOG = new GridView();
            gridColumn1 = new GridColumn();
            gridColumn2 = new GridColumn();
            gridColumn6 = new GridColumn();
            gridColumn3 = new GridColumn();
            gridColumn4 = new GridColumn();
            gridColumn5 = new GridColumn();
            gridColumn7 = new GridColumn();
            gridColumn8 = new GridColumn();
            ((System.ComponentModel.ISupportInitialize)ribbon_Log).BeginInit();
            ((System.ComponentModel.ISupportInitialize)panelControl1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)panelControl2).BeginInit();
            panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridControl_Log).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView_LOG).BeginInit();
            SuspendLayout();
            // 
            // ribbon_Log
            // 
            ribbon_Log.ApplicationIcon = Properties.Resources.Icone_EVRANO_Completo;
            ribbon_Log.ExpandCollapseItem.Id = 0;
            ribbon_Log.Items.AddRange(new BarItem[] { ribbon_Log.ExpandCollapseItem, barButtonItem_Fechar });
            ribbon_Log.Location = new Point(0, 0);
            ribbon_Log.MaxItemId = 2;
            ribbon_Log.Name = "ribbon_Log";
            ribbon_Log.Pages.AddRange(new RibbonPage[] { ribbonPage1 });
            ribbon_Log.Size = new Size(931, 144);
            ribbon_Log.StatusBar = ribbonStatusBar;
            // 
            // barButtonItem_Fechar
            // 
            barButtonItem_Fechar.Caption = "Fechar";
            barButtonItem_Fechar.Id = 1;
            barButtonItem_Fechar.Name = "barButtonItem_Fechar";
            // 
            // ribbonPage1
            // 
            ribbonPage1.Groups.AddRange(new RibbonPageGroup[] { ribbonPageGroup1 });
            ribbonPage1.Name = "ribbonPage1";
            ribbonPage1.Text = "LOG";
            // 
            // ribbonPageGroup1
            // 
            ribbonPageGroup1.AllowTextClipping = false;
            ribbonPageGroup1.ItemLinks.Add(barButtonItem_Fechar);
            ribbonPageGroup1.Name = "ribbonPageGroup1";
            ribbonPageGroup1.Text = "LOG Lançamento";
            // 
            // ribbonStatusBar
            // 
            ribbonStatusBar.Location = new Point(0, 542);
            ribbonStatusBar.Name = "ribbonStatusBar";
            ribbonStatusBar.Ribbon = ribbon_Log;
            ribbonStatusBar.Size = new Size(931, 31);
            // 
            // panelControl1
            // 
            panelControl1.Dock = DockStyle.Right;
            panelControl1.Location = new Point(921, 144);
            panelControl1.Name = "panelControl1";
            panelControl1.Size = new Size(10, 398);
            panelControl1.TabIndex = 2;
            // 
            // panelControl2
            // 
            panelControl2.Controls.Add(gridControl_Log);
            panelControl2.Dock = DockStyle.Fill;
            panelControl2.Location = new Point(0, 144);
            panelControl2.Name = "panelControl2";
            panelControl2.Size = new Size(921, 398);
            panelControl2.TabIndex = 3;
            // 
            // gridControl_Log
            // 
            gridControl_Log.Dock = DockStyle.Fill;
            gridControl_Log.Location = new Point(2, 2);
            gridControl_Log.MainView = gridView_LOG;
            gridControl_Log.MenuManager = ribbon_Log;
            gridControl_Log.Name = "gridControl_Log";
            gridControl_Log.Size = new Size(917, 394);
            gridControl_Log.TabIndex = 0;
            gridControl_Log.ViewCollection.AddRange(new BaseView[] { gridView_LOG });
            // 
            // gridView_LOG
            // 
            gridView_LOG.Columns.AddRange(new GridColumn[] { gridColumn1, gridColumn2, gridColumn6, gridColumn3, gridColumn4, gridColumn5, gridColumn7, gridColumn8 });
            gridView_LOG.GridControl = gridControl_Log;
            gridView_LOG.Name = "gridView_LOG";
            gridView_LOG.OptionsBehavior.Editable = false;
            gridView_LOG.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn1
            // 
            gridColumn1.Caption = "Data";
            gridColumn1.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            gridColumn1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            gridColumn1.FieldName = "cilog_regi_date";
            gridColumn1.Name = "gridColumn1";
            gridColumn1.Visible = true;
            gridColumn1.VisibleIndex = 0;
            gridColumn1.Width = 121;
            // 
            // gridColumn2
            // 
            gridColumn2.Caption = "Usuário";
            gridColumn2.FieldName = "cuse_alia";
            gridColumn2.Name = "gridColumn2";
            gridColumn2.Visible = true;
            gridColumn2.VisibleIndex = 1;
            gridColumn2.Width = 222;
            // 
            // gridColumn6
            // 
            gridColumn6.Caption = "Qtde";
            gridColumn6.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn6.FieldName = "cilog_qtde";
            gridColumn6.Name = "gridColumn6";
            gridColumn6.Visible = true;
            gridColumn6.VisibleIndex = 2;
            gridColumn6.Width = 102;
            // 
            // gridColumn3
            // 
            gridColumn3.Caption = "Total";
            gridColumn3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn3.FieldName = "cilog_qtde_total";
            gridColumn3.Name = "gridColumn3";
            gridColumn3.Visible = true;
            gridColumn3.VisibleIndex = 3;
            gridColumn3.Width = 83;
            // 
            // gridColumn4
            // 
            gridColumn4.Caption = "Tipo";
            gridColumn4.FieldName = "Tipo";
            gridColumn4.Name = "gridColumn4";
            gridColumn4.Visible = true;
            gridColumn4.VisibleIndex = 4;
            gridColumn4.Width = 94;
            // 
            // gridColumn5
            // 
            gridColumn5.Caption = "Diferença";
            gridColumn5.FieldName = "Diferenca";
            gridColumn5.Name = "gridColumn5";
            gridColumn5.Visible = true;
            gridColumn5.VisibleIndex = 5;
            gridColumn5.Width = 106;
            // 
            // gridColumn7
            // 
            gridColumn7.Caption = "Localização";
            gridColumn7.FieldName = "cilog_localizacao";
            gridColumn7.Name = "gridColumn7";
            gridColumn7.Visible = true;
            gridColumn7.VisibleIndex = 6;
            gridColumn7.Width = 171;
            // 
            // gridColumn8
            // 
            gridColumn8.Caption = "cilog_id";
            gridColumn8.FieldName = "cilog_id";
            gridColumn8.Name = "gridColumn8";
            // 
            // frmInventario_Log_Lancamento
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(931, 573);
            ControlBox = false;
            Controls.Add(panelControl2);
            Controls.Add(panelControl1);
            Controls.Add(ribbonStatusBar);
            Controls.Add(ribbon_Log);
            Name = "frmInventario_Log_Lancamento";
            Ribbon = ribbon_Log;
            StartPosition = FormStartPosition.CenterScreen;
            StatusBar = ribbonStatusBar;
            Text = "LOG Lançamento de Contagem";
            Load += frmInventario_Log_Lancamento_Load;
            ((System.ComponentModel.ISupportInitialize)ribbon_Log).EndInit();
            ((System.ComponentModel.ISupportInitialize)panelControl1).EndInit();
            ((System.ComponentModel.ISupportInitialize)panelControl2).EndInit();
            panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gridControl_Log).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView_LOG).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
