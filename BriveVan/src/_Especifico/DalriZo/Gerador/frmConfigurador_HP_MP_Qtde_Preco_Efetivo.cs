/*
 * Shows and edits one raw material's quantity ranges, writing every change to
 * HP_MP_Qtde_Precos_Efetivo as soon as it is made. A caller must construct the form and then call
 * Carregar with a product key. Carregar fills the read-only description box and calls
 * Carregar_Precos, which binds the stored procedure's first table to the grid and enables the Add
 * and Remove buttons. Add inserts a zero row for the stored key, and Remove deletes the focused
 * row by its id; both then reload the grid. A cell edit updates only that column and does not
 * reload. Each action opens its own connection and closes it when it is done.
 */
using CALTARIX;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using DevExpress.Utils.Svg;
using DevExpress.XtraGrid.Columns;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using static CALTARIX.SQLEdit;

namespace BriveVan._Especifico.DalriZo.Gerador
{
    /// <summary>
    /// Edits the quantity ranges of one raw material. Every add, remove or cell edit goes straight
    /// to HP_MP_Qtde_Precos_Efetivo, so the grid never holds unsaved changes.
    /// </summary>
    public class frmConfigurador_HP_MP_Qtde_Preco_Efetivo : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.TextEdit textEdit_MP;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraGrid.GridControl gridControl_Preco;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Preco;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Remover;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Add;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private GridColumn gridColumn1;
        private GridColumn gridColumn2;
        private GridColumn gridColumn3;
        /// <summary>
        /// This column is not visible, but the update and delete handlers read hpmpqtde_id from it
        /// to find the row.
        /// </summary>
        private GridColumn gridColumn5;
        private string myProd_Pkey = string.Empty;
        /// <summary>
        /// Designer container that Dispose frees only when it is not null.
        /// </summary>
        private IContainer components = null;

        public frmConfigurador_HP_MP_Qtde_Preco_Efetivo()
        {
            // InitializeComponent must run first because Inicializar_Componentes configures
            // gridView_Preco, which does not exist until InitializeComponent creates it.
            InitializeComponent();
            Inicializar_Componentes();

            // Carregar_Precos sets both buttons to Enabled after every load.
            simpleButton_Add.Click += SimpleButton_Add_Click;
            simpleButton_Remover.Click += SimpleButton_Remover_Click;
            // Each cell edit sends an UPDATE for that one column only. The grid column's FieldName
            // is used as the table column name, so a bound column must carry the table's column
            // name exactly.
            gridView_Preco.CellValueChanged += (s, e) =>
            {
                try
                {
                    ConexaoSqlClient obj = new ConexaoSqlClient(Util.Logon.String_Conexao);
                    SQLEdit sql = new SQLEdit();

                    // The row is found by its hpmpqtde_id value. The hidden id column must stay
                    // bound, or the WHERE clause has no value to match.
                    sql.Edit("HP_MP_Qtde_Precos_Efetivo", string.Format("WHERE hpmpqtde_id = {0}", gridView_Preco.GetRowCellValue(e.RowHandle, "hpmpqtde_id")), eType.UPDATE);
                    // Only the edited column goes into the statement, with the same DT_VALOR flag
                    // that the Add handler uses for the quantity fields.
                    sql.Fd(e.Column.FieldName, e.Value, eSQLEdit_DataType.DT_VALOR, 0, false);
                    sql.CreateSQL();

                    // There is no reload after the update, because the grid already shows the
                    // value the user typed.
                    obj.Executar_Sql(sql.SQL);
                    obj.Fechar();
                }
                catch (Exception ex)
                {
                    // Any failure while building or running the update goes to
                    // Util.Erros.Processar_Erro, so the exception does not leave the event
                    // handler.
                    Util.Erros.Processar_Erro(ex, null);
                }
            };
        }

        private void SimpleButton_Remover_Click(object sender, EventArgs e)
        {
            // A negative handle means no data row is focused, so there is nothing to delete.
            if (gridView_Preco.FocusedRowHandle < 0)
                return;

            // This call is paired with CALTARIX_Trabalho_Descansar at the end of the handler.
            gridControl_Preco.CALTARIX_Trabalho_Iniciar();

            ConexaoSqlClient obj = new ConexaoSqlClient(Util.Logon.String_Conexao);
            // The id comes from the focused row's hidden hpmpqtde_id column and is formatted
            // directly into the statement text.
            string sSqlDelete = String.Format("DELETE FROM HP_MP_Qtde_Precos_Efetivo WHERE hpmpqtde_id = {0}", gridView_Preco.GetFocusedRowCellValue("hpmpqtde_id"));
            obj.Executar_Sql(sSqlDelete);
            // The grid is reloaded from the stored procedure on the same connection before it is
            // closed, so it shows what the table now holds.
            Carregar_Precos(obj);

            obj.Fechar();
            gridControl_Preco.CALTARIX_Trabalho_Descansar();
        }

        private void SimpleButton_Add_Click(object sender, EventArgs e)
        {
            gridControl_Preco.CALTARIX_Trabalho_Iniciar();

            ConexaoSqlClient obj = new ConexaoSqlClient(Util.Logon.String_Conexao);
            var sql = new SQLEdit();

            // AddNew starts a statement for HP_MP_Qtde_Precos_Efetivo, and each Fd call that
            // follows adds one column with its value.
            sql.AddNew("HP_MP_Qtde_Precos_Efetivo", eType.UPDATE);
            // The new row is tied to the product set by Carregar, so Carregar must run before Add
            // is used.
            sql.Fd("hpmpqtde_prod_fkey", myProd_Pkey, eSQLEdit_DataType.DT_CHAR, 0, false);
            // A new range starts at 0 to 0 with an effective quantity of 0. The user then sets the
            // real values in the grid, and each edit is saved on its own.
            sql.Fd("hpmpqtde_qtde_de", 0, eSQLEdit_DataType.DT_VALOR, 0, false);
            sql.Fd("hpmpqtde_qtde_ate", 0, eSQLEdit_DataType.DT_VALOR, 0, false);
            sql.Fd("hpmpqtde_qtde_efetiva", 0, eSQLEdit_DataType.DT_VALOR, 0, false);
            // CreateSQL must come after the last Fd call, since it produces the sql.SQL text that
            // is executed.
            sql.CreateSQL();
            // If the statement throws, the exception is dropped and the grid is still reloaded and
            // the connection closed.
            try
            {
                obj.Executar_Sql(sql.SQL);
            }
            catch { }

            // The reload brings back the new row together with its database-assigned hpmpqtde_id,
            // which later edits need.
            Carregar_Precos(obj);
            obj.Fechar();

            gridControl_Preco.CALTARIX_Trabalho_Descansar();
        }

        private void Inicializar_Componentes()
        {
            // Applies the CALTARIX screen adjustments to the form before the grid is set up.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_1_Imagem_16(false);
            // These grid attributes make the view editable and wrap header text, but not row text.
            // They turn off the filter row, record indicator, footer, group panel and search
            // panel, and turn on horizontal lines and zebra rows.
            var viewaAtributosGrid = new ExtGridView.GridView_Atributos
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
            gridView_Preco.CALTARIX_Ajustar_UI(viewaAtributosGrid);
            // Only these fields can be edited in the grid. Any other column shown stays read-only.
            gridView_Preco.CALTARIX_Definir_Campos_Editaveis("hpmpqtde_qtde_de",
                           "hpmpqtde_qtde_ate",
                           "hpmpqtde_qtde_efetiva",
                           "hpmptfpr_adicional_percentual");
        }

        /// <summary>
        /// Entry point after construction. The Add button relies on the key it stores, and the grid
        /// stays empty until it runs.
        /// </summary>
        public void Carregar(string sProd_Pkey)
        {
            // This key is stored first because Carregar_Precos and the Add handler both read it.
            myProd_Pkey = sProd_Pkey;

            // One connection serves both the description query and the price load, and it is
            // closed once both are done.
            ConexaoSqlClient objConexaoSqlClient = new ConexaoSqlClient(Util.Logon.String_Conexao);
            // A null key is treated as an empty one, and single quotes are doubled so the key
            // stays one SQL literal. For example, A'B becomes 'A''B'.
            textEdit_MP.Text = objConexaoSqlClient.Pegar_Campo("SELECT RTRIM(LTRIM(prod_bar__code)) + ' - ' + prod_desc FROM Product WHERE prod_pkey = '" + (sProd_Pkey ?? string.Empty).Replace("'", "''") + "'", null).ToString();
            Carregar_Precos(objConexaoSqlClient);

            objConexaoSqlClient.Fechar();
        }

        /// <summary>
        /// Uses the open connection passed in and leaves closing it to the caller, so Carregar, Add
        /// and Remove each close their own connection afterward.
        /// </summary>
        private void Carregar_Precos(ConexaoSqlClient objConexao)
        {
            var objStored = new CALTARIX.Stored_Procedure("sp_HP_frmConfigurador_HP_MP_Qtde_Preco_Efetivo_Carregar");
            // The stored product key is sent as a Char parameter, so the procedure filters the
            // ranges for that one product.
            objStored.Adicionar_Parametro("@hpmptf_prod_fkey", SqlDbType.Char, myProd_Pkey, false);
            objConexao.Carregar_Stored_Procedure(objStored);
            // Only the first result table of the procedure is bound. Its columns must include the
            // field names used by the grid columns.
            gridControl_Preco.DataSource = objStored.Retorno_DataSet.Tables[0];

            // The buttons are enabled only after a load that does not throw, so a failed load
            // leaves them as they were.
            simpleButton_Add.Enabled = true;
            simpleButton_Remover.Enabled = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base form then disposes its child controls, including the grid and the layout.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a "Matéria-Prima" group holds the read-only description box on top. A
        /// "Faixas de Quantidade" group holds the grid and, to its right, a 56-pixel-wide panel
        /// with the Add and Remove buttons stacked at the top. The three quantity columns display
        /// numbers with three decimal places through {0:N3}. gridColumn5 is never set Visible, so
        /// the id column is bound but not shown.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmConfigurador_HP_MP_Qtde_Preco_Efetivo));
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.textEdit_MP = new DevExpress.XtraEditors.TextEdit();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton_Remover = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Add = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl_Preco = new DevExpress.XtraGrid.GridControl();
            this.gridView_Preco = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new GridColumn();
            this.gridColumn2 = new GridColumn();
            this.gridColumn3 = new GridColumn();
            this.gridColumn5 = new GridColumn();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            ((ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((ISupportInitialize)(this.textEdit_MP.Properties)).BeginInit();
            ((ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((ISupportInitialize)(this.gridControl_Preco)).BeginInit();
            ((ISupportInitialize)(this.gridView_Preco)).BeginInit();
            ((ISupportInitialize)(this.Root)).BeginInit();
            ((ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.textEdit_MP);
            this.layoutControl_Principal.Controls.Add(this.panelControl1);
            this.layoutControl_Principal.Controls.Add(this.gridControl_Preco);
            this.layoutControl_Principal.Dock = DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(944, 461, 650, 400);
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(850, 493);
            this.layoutControl_Principal.TabIndex = 0;
            this.layoutControl_Principal.Text = "layoutControl1";
            // 
            // textEdit_MP
            // 
            this.textEdit_MP.Location = new System.Drawing.Point(15, 36);
            this.textEdit_MP.Name = "textEdit_MP";
            this.textEdit_MP.Properties.ReadOnly = true;
            this.textEdit_MP.Size = new System.Drawing.Size(820, 20);
            this.textEdit_MP.StyleController = this.layoutControl_Principal;
            this.textEdit_MP.TabIndex = 7;
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.simpleButton_Remover);
            this.panelControl1.Controls.Add(this.simpleButton_Add);
            this.panelControl1.Location = new System.Drawing.Point(774, 96);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(52, 373);
            this.panelControl1.TabIndex = 6;
            // 
            // simpleButton_Remover
            // 
            this.simpleButton_Remover.Dock = DockStyle.Top;
            this.simpleButton_Remover.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            this.simpleButton_Remover.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.simpleButton_Remover.ImageOptions.SvgImage = ((SvgImage)(resources.GetObject("simpleButton_Remover.ImageOptions.SvgImage")));
            this.simpleButton_Remover.Location = new System.Drawing.Point(2, 57);
            this.simpleButton_Remover.Name = "simpleButton_Remover";
            this.simpleButton_Remover.Size = new System.Drawing.Size(48, 55);
            this.simpleButton_Remover.TabIndex = 1;
            // 
            // simpleButton_Add
            // 
            this.simpleButton_Add.Dock = DockStyle.Top;
            this.simpleButton_Add.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            this.simpleButton_Add.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.simpleButton_Add.ImageOptions.SvgImage = ((SvgImage)(resources.GetObject("simpleButton_Add.ImageOptions.SvgImage")));
            this.simpleButton_Add.Location = new System.Drawing.Point(2, 2);
            this.simpleButton_Add.Name = "simpleButton_Add";
            this.simpleButton_Add.Size = new System.Drawing.Size(48, 55);
            this.simpleButton_Add.TabIndex = 0;
            // 
            // gridControl_Preco
            // 
            this.gridControl_Preco.Location = new System.Drawing.Point(24, 96);
            this.gridControl_Preco.MainView = this.gridView_Preco;
            this.gridControl_Preco.Name = "gridControl_Preco";
            this.gridControl_Preco.Size = new System.Drawing.Size(746, 373);
            this.gridControl_Preco.TabIndex = 4;
            this.gridControl_Preco.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Preco});
            // 
            // gridView_Preco
            // 
            this.gridView_Preco.Columns.AddRange(new GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn5});
            this.gridView_Preco.GridControl = this.gridControl_Preco;
            this.gridView_Preco.Name = "gridView_Preco";
            this.gridView_Preco.OptionsView.ShowViewCaption = true;
            this.gridView_Preco.ViewCaption = "Faixa de Quantidade x Quantifade Efetiva na Formação de Preço";
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Quantidade De";
            this.gridColumn1.DisplayFormat.FormatString = "{0:N3}";
            this.gridColumn1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn1.FieldName = "hpmpqtde_qtde_de";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Quantidade Até";
            this.gridColumn2.DisplayFormat.FormatString = "{0:N3}";
            this.gridColumn2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn2.FieldName = "hpmpqtde_qtde_ate";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Quantidade Considerada";
            this.gridColumn3.DisplayFormat.FormatString = "{0:N3}";
            this.gridColumn3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn3.FieldName = "hpmpqtde_qtde_efetiva";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "hpmpqtde_id";
            this.gridColumn5.FieldName = "hpmpqtde_id";
            this.gridColumn5.Name = "gridColumn5";
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup1,
            this.layoutControlGroup2});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(850, 493);
            this.Root.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem4});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(830, 51);
            this.layoutControlGroup1.Text = "Matéria-Prima";
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.textEdit_MP;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(824, 24);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.CustomizationFormText = "Faixas de Quantidade";
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3,
            this.layoutControlItem1});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 51);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new System.Drawing.Size(830, 422);
            this.layoutControlGroup2.Text = "Faixas de Quantidade";
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.panelControl1;
            this.layoutControlItem3.Location = new System.Drawing.Point(750, 0);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(56, 0);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(56, 5);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(56, 377);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.gridControl_Preco;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(750, 377);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // frmConfigurador_HP_MP_Qtde_Preco_Efetivo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(850, 493);
            this.Controls.Add(this.layoutControl_Principal);
            this.Name = "frmConfigurador_HP_MP_Qtde_Preco_Efetivo";
            this.Text = "Matéria-Prima x Quantidades Efetivas - Formação de Preço";
            ((ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((ISupportInitialize)(this.textEdit_MP.Properties)).EndInit();
            ((ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((ISupportInitialize)(this.gridControl_Preco)).EndInit();
            ((ISupportInitialize)(this.gridView_Preco)).EndInit();
            ((ISupportInitialize)(this.Root)).EndInit();
            ((ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
