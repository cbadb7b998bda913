/*
 * Shows the suffix rows of one movement type, loaded through a stored procedure, and writes every
 * change back as soon as it happens. Adding saves a placeholder row through the suffix object and
 * then reloads. Removing asks for confirmation, deletes by the focused row's ID and reloads. A
 * committed cell edit runs one UPDATE built from the column's field name. The handlers share the
 * Tipo_Movimento property and the DataTable bound to the grid, whose "mttsf_id" value keys both
 * updates and deletes. The inactive checkbox is posted on every toggle, so one click saves it.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraBars;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Cadastros.Fiscal.Tipo_Movimento
{
    /// <summary>
    /// Grid of the suffixes of one movement type, where every cell edit, add and remove goes to the
    /// database right away, with no separate save step. Tipo_Movimento must be set before Carregar
    /// or the add button is used.
    /// </summary>
    public class uscTipo_Movimento_Sufixo : DevExpress.XtraEditors.XtraUserControl
    {
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraGrid.GridControl gridControl_Consulta;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Consulta;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Adicionar;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Excluir;
        /// <summary>
        /// The handlers find columns by field name, such as "mttsf_inativo" and "mttsf_id", not by
        /// these fields. Renaming a FieldName in InitializeComponent breaks those lookups.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;

        /// <summary>
        /// Its Pkey filters what Carregar loads, and the add button assigns it to each new suffix.
        /// Nothing in this control sets it.
        /// </summary>
        public BriveVan.Objetos.clsTipo_Movimento Tipo_Movimento { get; set; }
        private System.ComponentModel.IContainer components = null;

        public uscTipo_Movimento_Sufixo()
        {
            InitializeComponent();
            Inicializar_Componentes();
            this.barButtonItem_Adicionar.ItemClick += (s, e) =>
            {
                // Commits any open cell edit first, so that the pending value is saved through
                // CellValueChanged before the grid is reloaded and the edit is lost.
                this.gridView_Consulta.CloseEditor();
                this.gridView_Consulta.UpdateCurrentRow();
                // Each button handler opens its own connection. Carregar opens another one, so
                // this one is closed only after Salvar and the reload have both returned.
                CALTARIX.ConexaoSqlClient Conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                BriveVan.Objetos.clsTipo_Movimento_Sufixo Movimento_Sufixo = new BriveVan.Objetos.clsTipo_Movimento_Sufixo(Util.Sessao.Sessao_Atual, Conexao);
                Movimento_Sufixo.Tipo_Movimento = this.Tipo_Movimento;
                // Every new row starts with the same placeholder suffix and description, so the
                // user has to edit the row in place after adding it.
                Movimento_Sufixo.Sufixo = "000";
                Movimento_Sufixo.Descricao = "(NOVO)";
                Movimento_Sufixo.Salvar();
                // Reloads so that the new row shows up with the ID the database gave it. Later
                // cell edits depend on that ID.
                this.Carregar();
                Conexao.Fechar();
            };
            this.barButtonItem_Excluir.ItemClick += (s, e) =>
            {
                // A negative handle means there is no focused data row, for example when the grid
                // is empty, so there is nothing to remove.
                if (this.gridView_Consulta.FocusedRowHandle < 0) return;
                // If the user declines, the handler returns before any connection is created or
                // busy state is set.
                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao_Exclusao() == DialogResult.No) return;
                // Marks the control as busy. The finally block below pairs it with
                // CALTARIX_Trabalho_Descansar.
                this.CALTARIX_Trabalho_Iniciar();
                CALTARIX.ConexaoSqlClient Conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                BriveVan.Objetos.clsTipo_Movimento_Sufixo Movimento_Sufixo = new BriveVan.Objetos.clsTipo_Movimento_Sufixo(Util.Sessao.Sessao_Atual, Conexao);
                // Deletion is keyed only on the ID column, so "mttsf_id" has to stay in the data
                // source even if it is hidden.
                Movimento_Sufixo.ID = this.gridView_Consulta.GetFocusedRowCellValue("mttsf_id").ToString();
                try
                {
                    Movimento_Sufixo.Excluir();
                    this.Carregar();
                }
                catch (Exception ex)
                {
                    Util.Erros.Processar_Erro(ex);
                }
                finally
                {
                    // Runs on both success and failure, so the connection is released and the busy
                    // state is cleared even when Excluir throws.
                    Conexao.Fechar();
                    this.CALTARIX_Trabalho_Descansar();
                }
            };
            // Every committed cell edit goes to the named handler, which sends one UPDATE for that
            // single cell.
            this.gridView_Consulta.CellValueChanged += GridView_Consulta_CellValueChanged;
            this.gridView_Consulta.CellValueChanging += (s, e) =>
            {
                // Posts the checkbox value as soon as it is toggled, so CellValueChanged fires and
                // saves it right away instead of waiting for focus to leave the cell.
                if (e.Column.FieldName == "mttsf_inativo")
                    this.gridView_Consulta.PostEditor();
            };
        }
        /// <summary>
        /// Saves one edited cell straight to the database, using the grid column's field name as
        /// the table column name.
        /// </summary>
        private void GridView_Consulta_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            // The ID is read from the edited row itself, not the focused row. If the ID is null,
            // DBNull is sent, and under default ANSI NULL handling "mttsf_id = NULL" matches no
            // row, so nothing is updated.
            object id = this.gridView_Consulta.GetRowCellValue(e.RowHandle, "mttsf_id");
            object valor;
            System.Data.SqlDbType tipo;
            // For example, ticking the box gives e.Value true, which is written as 1. Clearing it
            // gives false, which is written as 0.
            if (e.Column.FieldName == "mttsf_inativo")
            {
                // The inactive flag is stored as an int. A checked box becomes 1 and an unchecked
                // box becomes 0.
                int valor_inativo = Convert.ToBoolean(e.Value) ? 1 : 0;
                valor = valor_inativo;
                tipo = System.Data.SqlDbType.Int;
            }
            else
            {
                // A cleared cell is written as SQL NULL, because a null parameter value would not
                // be sent as NULL.
                valor = e.Value ?? DBNull.Value;
                // The suffix, description and the four memo fields are all sent as VarChar,
                // whatever their column type in the table.
                tipo = System.Data.SqlDbType.VarChar;
            }
            // Each edit opens and disposes its own connection. The using blocks close it even when
            // ExecuteNonQuery throws, and the exception then reaches whoever raised the grid
            // event.
            using (System.Data.SqlClient.SqlConnection Con = new System.Data.SqlClient.SqlConnection(Util.Logon.String_Conexao))
            using (System.Data.SqlClient.SqlCommand cmd = Con.CreateCommand())
            {
                // The column name cannot be passed as a parameter, so it is bracket-quoted and any
                // "]" is doubled. For example, "a]b" becomes [a]]b].
                cmd.CommandText = string.Format("UPDATE Moviment_Type_Tax_Suffix SET [{0}] = @valor WHERE mttsf_id = @id", e.Column.FieldName.Replace("]", "]]"));
                cmd.Parameters.Add("@valor", tipo).Value = valor;
                cmd.Parameters.AddWithValue("@id", id ?? DBNull.Value);
                Con.Open();
                // The number of affected rows is not checked, so an UPDATE that matches nothing
                // fails silently.
                cmd.ExecuteNonQuery();
            }
        }
        /// <summary>
        /// Column settings have to run after InitializeComponent, because they look up columns by
        /// field name.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // Makes the grid editable with wrapped headers and zebra rows. It shows horizontal
            // lines only, and no auto-filter row, record indicator, footer, group panel, find
            // panel or selection checkboxes.
            BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos gridView_atributos = new Componentes.Extensoes.ExtGridView.GridView_Atributos()
            {
                Editavel = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false
            };
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(this.gridView_Consulta, gridView_atributos);
            // Maps true and false to checked and unchecked. A null value, such as a row whose flag
            // was never set, is drawn as a grayed indeterminate box.
            DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit checkEdit_Inativo = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            checkEdit_Inativo.ValueChecked = true;
            checkEdit_Inativo.ValueUnchecked = false;
            checkEdit_Inativo.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Grayed;
            // Posts on every toggle, together with the CellValueChanging handler, so that a single
            // click commits the value.
            checkEdit_Inativo.EditValueChanged += (s, e) =>
            {
                this.gridView_Consulta.PostEditor();
            };
            // The editor is registered in the grid control's repository before it is assigned to
            // the column that uses it.
            this.gridControl_Consulta.RepositoryItems.Add(checkEdit_Inativo);
            // These lookups depend on gridColumn8 having FieldName "mttsf_inativo". If no column
            // has that name, these lines fail at construction.
            this.gridView_Consulta.Columns["mttsf_inativo"].ColumnEdit = checkEdit_Inativo;
            this.gridView_Consulta.Columns["mttsf_inativo"].Caption = "Inativo";
            this.gridView_Consulta.Columns["mttsf_inativo"].OptionsColumn.AllowEdit = true;
            this.gridView_Consulta.Columns["mttsf_inativo"].OptionsColumn.ReadOnly = false;
            // Only these fields can be edited. The ID column is left out, so it stays read-only.
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Definir_Campos_Editaveis(this.gridView_Consulta, "mttsf_sufixo", "mttsf_desc", "mttsf_memo_01", "mttsf_memo_02", "mttsf_memo_03", "mttsf_memo_04", "mttsf_inativo");
        }
        /// <summary>
        /// Replaces the grid's data source with the suffixes of Tipo_Movimento. It throws if
        /// Tipo_Movimento is null.
        /// </summary>
        public void Carregar()
        {
            CALTARIX.ConexaoSqlClient Conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            // The only parameter is the movement type's Pkey, sent as VarChar. Carregar reads a
            // null Tipo_Movimento before any query runs.
            CALTARIX.Stored_Procedure Stored_Procedure = new CALTARIX.Stored_Procedure("sp_uscTipo_Movimento_Sufixo_Carregar");
            Stored_Procedure.Adicionar_Parametro("@mttsf_moty_fkey", System.Data.SqlDbType.VarChar, this.Tipo_Movimento.Pkey);
            Conexao.Carregar_Stored_Procedure(Stored_Procedure);
            // Binds the first result table directly. Grid edits therefore change this DataTable in
            // memory as well as the database, and each reload replaces it completely.
            this.gridControl_Consulta.DataSource = Stored_Procedure.Retorno_DataSet.Tables[0];
            Conexao.Fechar();
        }
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only during an explicit dispose, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds a ribbon whose page headers and toolbar are hidden, so only the Adicionar and
        /// Remover buttons show. Below it, a grid docked to fill the rest has eight columns shown
        /// by VisibleIndex as ID, Sufixo, Inativo, Descrição and the four Observações columns.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscTipo_Movimento_Sufixo));
            this.ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Adicionar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Excluir = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.gridControl_Consulta = new DevExpress.XtraGrid.GridControl();
            this.gridView_Consulta = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Consulta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Consulta)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.AllowMinimizeRibbon = false;
            this.ribbonControl1.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
            // 
            // ribbonControl1.Toolbar
            // 
            this.ribbonControl1.ExpandCollapseItem.Id = 0;
            this.ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl1.ExpandCollapseItem,
            this.barButtonItem_Adicionar,
            this.barButtonItem_Excluir});
            this.ribbonControl1.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl1.MaxItemId = 20;
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.ribbonControl1.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2019;
            this.ribbonControl1.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Hide;
            this.ribbonControl1.ShowQatLocationSelector = false;
            this.ribbonControl1.ShowToolbarCustomizeItem = false;
            this.ribbonControl1.Size = new System.Drawing.Size(847, 57);
            this.ribbonControl1.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl1.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // barButtonItem_Adicionar
            // 
            this.barButtonItem_Adicionar.Caption = "Adicionar";
            this.barButtonItem_Adicionar.Id = 18;
            this.barButtonItem_Adicionar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Adicionar.ImageOptions.SvgImage")));
            this.barButtonItem_Adicionar.Name = "barButtonItem_Adicionar";
            // 
            // barButtonItem_Excluir
            // 
            this.barButtonItem_Excluir.Caption = "Remover";
            this.barButtonItem_Excluir.Id = 19;
            this.barButtonItem_Excluir.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Excluir.ImageOptions.SvgImage")));
            this.barButtonItem_Excluir.Name = "barButtonItem_Excluir";
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "Principal";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Adicionar);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Excluir);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "ribbonPageGroup1";
            // 
            // gridControl_Consulta
            // 
            this.gridControl_Consulta.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Consulta.Location = new System.Drawing.Point(0, 57);
            this.gridControl_Consulta.MainView = this.gridView_Consulta;
            this.gridControl_Consulta.MenuManager = this.ribbonControl1;
            this.gridControl_Consulta.Name = "gridControl_Consulta";
            this.gridControl_Consulta.Size = new System.Drawing.Size(847, 436);
            this.gridControl_Consulta.TabIndex = 2;
            this.gridControl_Consulta.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Consulta});
            // 
            // gridView_Consulta
            // 
            this.gridView_Consulta.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn7,
            this.gridColumn1,
            this.gridColumn8,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn6});
            this.gridView_Consulta.GridControl = this.gridControl_Consulta;
            this.gridView_Consulta.Name = "gridView_Consulta";
            this.gridView_Consulta.OptionsView.ColumnAutoWidth = false;
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "ID";
            this.gridColumn7.FieldName = "mttsf_id";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 0;
            this.gridColumn7.Width = 60;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Sufixo";
            this.gridColumn1.FieldName = "mttsf_sufixo";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 1;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Descrição";
            this.gridColumn2.FieldName = "mttsf_desc";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 3;
            this.gridColumn2.Width = 250;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Observações 01";
            this.gridColumn3.FieldName = "mttsf_memo_01";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 4;
            this.gridColumn3.Width = 250;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Observações 02";
            this.gridColumn4.FieldName = "mttsf_memo_02";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 5;
            this.gridColumn4.Width = 250;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "Observações 03";
            this.gridColumn5.FieldName = "mttsf_memo_03";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 6;
            this.gridColumn5.Width = 250;
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "Observações 04";
            this.gridColumn6.FieldName = "mttsf_memo_04";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 7;
            this.gridColumn6.Width = 250;
            // 
            // gridColumn8
            // 
            this.gridColumn8.Caption = "Inativo";
            this.gridColumn8.FieldName = "mttsf_inativo";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 2;
            // 
            // uscTipo_Movimento_Sufixo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Consulta);
            this.Controls.Add(this.ribbonControl1);
            this.Name = "uscTipo_Movimento_Sufixo";
            this.Size = new System.Drawing.Size(847, 493);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Consulta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Consulta)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
