/*
 * Shows and edits the free budget entries that belong to one budget record, identified by ID, in
 * an editable grid under a small ribbon. Carregar runs a stored procedure with ID and binds its
 * first table to the grid; the Add and Remove buttons write to Projetos_Budget_Lancamento_Livre
 * and then call Carregar again to refresh. Each edited cell is written back as soon as it changes.
 * ID must be set before Carregar or Add, and CALTARIX_Atualizou_Valores tells the host when
 * amounts have changed.
 */
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Base;
using System;
using System.Data;
using System.Windows.Forms;
using CALTARIX;
using BriveVan.Componentes.Extensoes;
using CALTARIX.Resources.Idiomas;
using static BriveVan.Util;

namespace BriveVan.Projetos.Manutencao_Projetos
{
    public class uscProjeto_Budget_Grupos_Livre : UserControl
    {
        /// <summary>
        /// Raised after a removal and after a saved edit to either amount column; adding a row or
        /// editing the description does not raise it.
        /// </summary>
        public event EventHandler<EventArgs> CALTARIX_Atualizou_Valores;
        public string ID { get; set; } = string.Empty;

        private System.ComponentModel.IContainer components = null;

        public uscProjeto_Budget_Grupos_Livre()
        {
            InitializeComponent();
            Inicializar_Componentes();
            // Inserts a placeholder row "(NOVO)" with zero amounts under ID, then reloads so the
            // new row shows in the grid.
            barButtonItem_Adicionar.ItemClick += (s, e) =>
            {
                ConexaoSqlClient Db = new ConexaoSqlClient(Logon.String_Conexao);
                SQLEdit sqlEdit = new SQLEdit();
                sqlEdit.AddNew("Projetos_Budget_Lancamento_Livre", SQLEdit.eType.SQLServer);
                // Passed unquoted so SQL Server runs the subquery inside the INSERT: the largest
                // existing pbdll_id plus one, e.g. 0 + 1 = 1 on an empty table.
                sqlEdit.Fd("pbdll_id", "(SELECT ISNULL(MAX(pbdll_id),0)+1 FROM Projetos_Budget_Lancamento_Livre)", SQLEdit.eSQLEdit_DataType.dtTexto_Sem_Quotes, 0, false);
                sqlEdit.Fd("pbdll_prjbd_id", ID, SQLEdit.eSQLEdit_DataType.DtNumeroInteiro, 0, false);
                sqlEdit.Fd("pbdll_alteracao_sessa_id", Sessao.Sessao_Atual.ID, SQLEdit.eSQLEdit_DataType.DtNumeroInteiro, 0, false);
                // Unquoted as well, so the server's own clock stamps the change.
                sqlEdit.Fd("pbdll_data_alteracao", "GETDATE()", SQLEdit.eSQLEdit_DataType.dtTexto_Sem_Quotes, 0, false);
                sqlEdit.Fd("pbdll_descricao", "(NOVO)", SQLEdit.eSQLEdit_DataType.DtTextoChar, 0, false);
                sqlEdit.Fd("pbdll_valor_previsto", 0, SQLEdit.eSQLEdit_DataType.DtNumeroInteiro, 0, false);
                sqlEdit.Fd("pbdll_valor_realizado", 0, SQLEdit.eSQLEdit_DataType.DtNumeroInteiro, 0, false);
                sqlEdit.CreateSQL();
                Db.Executar_Sql(sqlEdit.SQL);
                Db.Fechar();
                Carregar();
            };

            barButtonItem_Remover.ItemClick += (s, e) =>
            {
                // A negative handle means no data row is focused, so there is nothing to delete.
                if (gridView_Livre.FocusedRowHandle < 0) return;
                if (Mensagem.Exibir_Pergunta_Sim_Nao(CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00024) == DialogResult.No) return;
                gridControl_Livre.CALTARIX_Trabalho_Iniciar();
                ConexaoSqlClient Db = new ConexaoSqlClient(Logon.String_Conexao);
                // The key comes from the focused row's pbdll_id column, which the grid holds but
                // does not display.
                string sql = string.Format("DELETE FROM Projetos_Budget_Lancamento_Livre WHERE pbdll_id = {0}", gridView_Livre.GetFocusedRowCellValue("pbdll_id"));
                Db.Executar_Sql(sql);
                Db.Fechar();
                Carregar();
                // Raised after the reload, so the grid already reflects the deletion when the host
                // reacts.
                CALTARIX_Atualizou_Valores?.Invoke(this, new EventArgs());
                gridControl_Livre.CALTARIX_Trabalho_Descansar();
            };

            gridView_Livre.CellValueChanged += GridView_Livre_CellValueChanged;
        }

        /// <summary>
        /// Builds an UPDATE keyed by the edited row's pbdll_id that sets only the changed column;
        /// valor marks a description edit and valor2 an amount edit. Edits in any other column
        /// produce no SQL, and only amount edits raise the event.
        /// </summary>
        private void GridView_Livre_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView view = (DevExpress.XtraGrid.Views.Grid.GridView)sender;
            bool valor = false;
            bool valor2 = false;
            SQLEdit sqlEdit = new SQLEdit();
            sqlEdit.Edit("Projetos_Budget_Lancamento_Livre", "WHERE pbdll_id = " + view.GetRowCellValue(e.RowHandle, "pbdll_id"), SQLEdit.eType.SQLServer);
            if (e.Column.FieldName == "pbdll_descricao")
            {
                sqlEdit.Fd("pbdll_descricao", e.Value.ToString(), SQLEdit.eSQLEdit_DataType.DtTextoChar, 0, false);
                valor = true;
            }
            else if (e.Column.FieldName == "pbdll_valor_previsto")
            {
                // Convert.ToDecimal turns a null cell value into 0.
                sqlEdit.Fd("pbdll_valor_previsto", Convert.ToDecimal(e.Value), SQLEdit.eSQLEdit_DataType.DtNumeroInteiro, 0, false);
                valor2 = true;
            }
            else if (e.Column.FieldName == "pbdll_valor_realizado")
            {
                sqlEdit.Fd("pbdll_valor_realizado", Convert.ToDecimal(e.Value), SQLEdit.eSQLEdit_DataType.DtNumeroInteiro, 0, false);
                valor2 = true;
            }
            if (valor || valor2)
            {
                sqlEdit.CreateSQL();
                ConexaoSqlClient Db = new ConexaoSqlClient(Logon.String_Conexao);
                Db.Executar_Sql(sqlEdit.SQL);
                Db.Fechar();
                if (valor2) CALTARIX_Atualizou_Valores?.Invoke(this, new EventArgs());
                gridControl_Livre.Focus();
            }
        }

        /// <summary>
        /// Applies the shared grid look and leaves only the description and the two amount columns
        /// editable, matching the fields the cell handler saves.
        /// </summary>
        private void Inicializar_Componentes()
        {
            ExtGridView.GridView_Atributos atributos = new ExtGridView.GridView_Atributos
            {
                Editavel = DefaultBoolean.True,
                Quebrar_Linha_Header = DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.False,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DefaultBoolean.True,
                Exibir_Linhas_Verticais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Rodape = DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false
            };
            gridView_Livre.CALTARIX_Ajustar_UI(atributos);
            gridView_Livre.CALTARIX_Definir_Campos_Editaveis(false, new[] { "pbdll_descricao", "pbdll_valor_previsto", "pbdll_valor_realizado" });
        }

        /// <summary>
        /// Shows the busy state, loads the rows for ID through the stored procedure and binds its
        /// first table. The data source is replaced on every call, so focus and any unsaved grid
        /// state are reset.
        /// </summary>
        public void Carregar()
        {
            gridControl_Livre.CALTARIX_Trabalho_Iniciar();
            ConexaoSqlClient Db = new ConexaoSqlClient(Logon.String_Conexao);
            Stored_Procedure Spr = new Stored_Procedure("sp_uscProjeto_Budget_Grupos_Livre_Atualizar_Grid");
            Spr.Adicionar_Parametro("@prjbd_id", SqlDbType.Int, ID, false);
            Db.Carregar_Stored_Procedure(Spr);
            gridControl_Livre.DataSource = Spr.Retorno_DataSet.Tables[0];
            Db.Fechar();
            gridControl_Livre.CALTARIX_Trabalho_Descansar();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The ribbon sits at the top, 31 pixels high, and the grid fills the rest. Both amount
        /// columns are right aligned, shown as currency and summed in the footer; the ID column is
        /// not visible.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscProjeto_Budget_Grupos_Livre));
            ribbonControl1 = new RibbonControl();
            barButtonItem_Adicionar = new BarButtonItem();
            ribbonPage1 = new RibbonPage();
            ribbonPageGroup1 = new RibbonPageGroup();
            gridControl_Livre = new DevExpress.XtraGrid.GridControl();
            gridView_Livre = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            barButtonItem_Remover = new BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(ribbonControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gridControl_Livre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gridView_Livre)).BeginInit();
            SuspendLayout();
            // 
            // ribbonControl1
            // 
            ribbonControl1.AllowMinimizeRibbon = false;
            ribbonControl1.DrawGroupCaptions = DefaultBoolean.False;
            ribbonControl1.DrawGroupsBorderMode = DefaultBoolean.True;

            ribbonControl1.ExpandCollapseItem.Id = 0;
            ribbonControl1.Items.AddRange(new BarItem[] {
            ribbonControl1.ExpandCollapseItem,
            ribbonControl1.SearchEditItem,
            barButtonItem_Adicionar,
            barButtonItem_Remover});
            ribbonControl1.Location = new System.Drawing.Point(0, 0);
            ribbonControl1.MaxItemId = 17;
            ribbonControl1.Name = "ribbonControl1";
            ribbonControl1.Pages.AddRange(new RibbonPage[] {
            ribbonPage1});
            ribbonControl1.RibbonStyle = RibbonControlStyle.Office2019;
            ribbonControl1.ShowApplicationButton = DefaultBoolean.False;

            ribbonControl1.ShowDisplayOptionsMenuButton = DefaultBoolean.False;
            ribbonControl1.ShowExpandCollapseButton = DefaultBoolean.False;
            ribbonControl1.ShowMoreCommandsButton = DefaultBoolean.False;
            ribbonControl1.ShowPageHeadersInFormCaption = DefaultBoolean.False;
            ribbonControl1.ShowPageHeadersMode = ShowPageHeadersMode.Show;
            ribbonControl1.ShowQatLocationSelector = false;
            ribbonControl1.ShowToolbarCustomizeItem = false;
            ribbonControl1.Size = new System.Drawing.Size(442, 31);
            ribbonControl1.Toolbar.ShowCustomizeItem = false;
            ribbonControl1.ToolbarLocation = RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // barButtonItem_Adicionar
            // 
            barButtonItem_Adicionar.Caption = "Adicionar";
            barButtonItem_Adicionar.Id = 15;
            barButtonItem_Adicionar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Adicionar.ImageOptions.SvgImage")));
            barButtonItem_Adicionar.Name = "barButtonItem_Adicionar";
            // 
            // ribbonPage1
            // 
            ribbonPage1.Groups.AddRange(new RibbonPageGroup[] {
            ribbonPageGroup1});
            ribbonPage1.Name = "ribbonPage1";
            ribbonPage1.Text = "Principal";
            // 
            // ribbonPageGroup1
            // 
            ribbonPageGroup1.ItemLinks.Add(barButtonItem_Adicionar);
            ribbonPageGroup1.ItemLinks.Add(barButtonItem_Remover);
            ribbonPageGroup1.Name = "ribbonPageGroup1";
            ribbonPageGroup1.Text = "ribbonPageGroup1";
            // 
            // gridControl_Livre
            // 
            gridControl_Livre.Dock = System.Windows.Forms.DockStyle.Fill;
            gridControl_Livre.Location = new System.Drawing.Point(0, 31);
            gridControl_Livre.MainView = gridView_Livre;
            gridControl_Livre.MenuManager = ribbonControl1;
            gridControl_Livre.Name = "gridControl_Livre";
            gridControl_Livre.Size = new System.Drawing.Size(442, 471);
            gridControl_Livre.TabIndex = 1;
            gridControl_Livre.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            gridView_Livre});
            // 
            // gridView_Livre
            // 
            gridView_Livre.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            gridColumn1,
            gridColumn2,
            gridColumn3,
            gridColumn4});
            gridView_Livre.GridControl = gridControl_Livre;
            gridView_Livre.Name = "gridView_Livre";
            // 
            // gridColumn1
            // 
            gridColumn1.Caption = "Descrição";
            gridColumn1.FieldName = "pbdll_descricao";
            gridColumn1.Name = "gridColumn1";
            gridColumn1.Visible = true;
            gridColumn1.VisibleIndex = 0;
            gridColumn1.Width = 207;
            // 
            // gridColumn2
            // 
            gridColumn2.AppearanceCell.Options.UseTextOptions = true;
            gridColumn2.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            gridColumn2.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn2.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
            gridColumn2.Caption = "Valor Previsto";
            gridColumn2.DisplayFormat.FormatString = "{0:C2}";
            gridColumn2.DisplayFormat.FormatType = FormatType.Numeric;
            gridColumn2.FieldName = "pbdll_valor_previsto";
            gridColumn2.Name = "gridColumn2";
            gridColumn2.OptionsColumn.FixedWidth = true;
            gridColumn2.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "pbdll_valor_previsto", "{0:C2}")});
            gridColumn2.Visible = true;
            gridColumn2.VisibleIndex = 1;
            gridColumn2.Width = 110;
            // 
            // gridColumn3
            // 
            gridColumn3.AppearanceCell.Options.UseTextOptions = true;
            gridColumn3.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn3.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
            gridColumn3.Caption = "Valor Realizado";
            gridColumn3.DisplayFormat.FormatString = "{0:C2}";
            gridColumn3.DisplayFormat.FormatType = FormatType.Numeric;
            gridColumn3.FieldName = "pbdll_valor_realizado";
            gridColumn3.Name = "gridColumn3";
            gridColumn3.OptionsColumn.FixedWidth = true;
            gridColumn3.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "pbdll_valor_realizado", "{0:C2}")});
            gridColumn3.Visible = true;
            gridColumn3.VisibleIndex = 2;
            gridColumn3.Width = 110;
            // 
            // gridColumn4
            // 
            gridColumn4.Caption = "ID";
            gridColumn4.FieldName = "pbdll_id";
            gridColumn4.Name = "gridColumn4";
            // 
            // barButtonItem_Remover
            // 
            barButtonItem_Remover.Caption = "Remover";
            barButtonItem_Remover.Id = 16;
            barButtonItem_Remover.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Remover.ImageOptions.SvgImage")));
            barButtonItem_Remover.Name = "barButtonItem_Remover";
            // 
            // uscProjeto_Budget_Grupos_Livre
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(gridControl_Livre);
            Controls.Add(ribbonControl1);
            Name = "uscProjeto_Budget_Grupos_Livre";
            Size = new System.Drawing.Size(442, 502);
            ((System.ComponentModel.ISupportInitialize)(ribbonControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gridControl_Livre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gridView_Livre)).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }

        private RibbonControl ribbonControl1;
        private RibbonPage ribbonPage1;
        private DevExpress.XtraGrid.GridControl gridControl_Livre;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Livre;
        private BarButtonItem barButtonItem_Adicionar;
        private RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private BarButtonItem barButtonItem_Remover;
    }
}
