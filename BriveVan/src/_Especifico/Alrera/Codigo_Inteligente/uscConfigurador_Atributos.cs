/*
 * Lets the user maintain rows of the Alrera_Atributos table in an editable grid and shows a
 * matching value editor beside it for whichever row is focused. Carregar fills the grid from a
 * stored procedure and tags each editable column with its SQL data type. Each cell edit is written
 * straight back to the database, keyed by the row's scatr_id and using that tag. The Adicionar
 * button inserts a default row and reloads. Changing the focused row replaces the right-hand panel
 * with an editor chosen from the row's name and group.
 */
#region Using Directives

using System;
using System.Windows.Forms;
using CALTARIX;
using BriveVan;
using BriveVan.Componentes.Extensoes;
using DevExpress.Utils;

#endregion

namespace BriveVan._Especifico.Alrera.Codigo_Inteligente {

    public class uscConfigurador_Atributos : UserControl {
        private DevExpress.XtraGrid.GridControl gridControl_Atributos;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Atributos;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraLayout.SplitterItem splitterItem1;
        /// <summary>
        /// Holds at most one child editor at a time; it is cleared on every focus change and on
        /// every reload.
        /// </summary>
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Container;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl_Grupo;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Att_Adicionar;
        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private System.ComponentModel.IContainer components = null;

        public uscConfigurador_Atributos() {
            InitializeComponent();
            Inicializar_Componentes();

            // Inserts a new attribute with default values, then reloads the grid so the new row
            // appears.
            barButtonItem_Att_Adicionar.ItemClick += (s,e) => {
                // The Iniciar call is paired with the Descansar call at the end of the handler,
                // around the insert and the reload.
                ExtControl.CALTARIX_Trabalho_Iniciar(gridControl_Atributos);
                CALTARIX.ConexaoSqlClient Conexao = new(Util.Logon.String_Conexao);
                CALTARIX.SQLEdit Edit = new();
                Edit.AddNew("Alrera_Atributos", SQLEdit.eType.Santo_Graal);
                // The id is given as a subquery that takes the highest scatr_id plus one. For
                // example, a table whose largest id is 7 yields 8, and an empty table yields 1
                // through ISNULL.
                Edit.Fd("scatr_id", "(SELECT ISNULL(MAX(scatr_id), 0)+1 FROM Alrera_Atributos)", SQLEdit.eSQLEdit_DataType.dtB10_Num);
                Edit.Fd("scatr_nome", "(NOME)", SQLEdit.eSQLEdit_DataType.dtB10_Texto);
                Edit.Fd("scatr_grupo", "(GRUPO)", SQLEdit.eSQLEdit_DataType.dtB10_Texto);
                Edit.Fd("scatr_tag_tamanho", "0", SQLEdit.eSQLEdit_DataType.dtB11_Num);
                Edit.Fd("scatr_ordem", "0", SQLEdit.eSQLEdit_DataType.dtB11_Num);
                Edit.CreateSQL();
                Conexao.Executar_Sql(Edit.SQL);
                Conexao.Fechar();
                // Reloading also clears the right-hand panel, so no editor is shown until a row
                // gets focus again.
                Carregar();
                ExtControl.CALTARIX_Trabalho_Descansar(gridControl_Atributos);
            };
            // Writes only the edited column, as an update of the single row whose scatr_id
            // matches.
            gridView_Atributos.CellValueChanged += (s,e) => {
                CALTARIX.ConexaoSqlClient Conexao = new(Util.Logon.String_Conexao);
                CALTARIX.SQLEdit Edit = new();
                // Reads scatr_id from the hidden ID column; it is in the view but not visible, so
                // it can still be read per row.
                Edit.Edit("Alrera_Atributos", string.Format("WHERE scatr_id = {0}", gridView_Atributos.GetRowCellValue(e.RowHandle, "scatr_id")), SQLEdit.eType.Santo_Graal);
                // The column Tag carries the SQLEdit data type that Carregar assigned. Carregar
                // must have run before any edit, because the cast needs that Tag.
                Edit.Fd(e.Column.FieldName, e.Value, ((SQLEdit.eSQLEdit_DataType)e.Column.Tag));
                Edit.CreateSQL();
                Conexao.Executar_Sql(Edit.SQL);
                Conexao.Fechar();
            };
            gridView_Atributos.FocusedRowChanged += (s,e) => {
                // The container is emptied first, so a row with no valid handle leaves the panel
                // blank rather than showing the previous editor.
                xtraUserControl_Container.Controls.Clear();
                if (gridView_Atributos.FocusedRowHandle < 0)
                    return;
                ExtControl.CALTARIX_Trabalho_Iniciar(xtraUserControl_Container);
                string Nome = gridView_Atributos.GetFocusedRowCellValue("scatr_nome").ToString();
                string Grupo = gridView_Atributos.GetFocusedRowCellValue("scatr_grupo").ToString();
                // Name and group are compared in upper case, so the match ignores case. For
                // example, "Comprimento" in group "cs_pu" selects the PU length editor.
                if(Nome.ToUpper() == "COMPRIMENTO" && Grupo.ToUpper() == "CS_BORRACHA") {
                    uscConfigurador_Atributos_Valores_Comprimento Comprimento_Borracha = new();
                    Comprimento_Borracha.Atributo_Scatr_ID = gridView_Atributos.GetFocusedRowCellValue("scatr_id").ToString();
                    // The same length editor serves both groups; it differs only in which load
                    // method is called (Carregar_Borracha here, Carregar_PU in the next branch).
                    Comprimento_Borracha.Carregar_Borracha();
                    Comprimento_Borracha.Dock = DockStyle.Fill;
                    xtraUserControl_Container.Controls.Add(Comprimento_Borracha);
                }
                else if(Nome.ToUpper() == "COMPRIMENTO" && Grupo.ToUpper() == "CS_PU") {
                    uscConfigurador_Atributos_Valores_Comprimento Comprimento_Borracha = new();
                    Comprimento_Borracha.Atributo_Scatr_ID = gridView_Atributos.GetFocusedRowCellValue("scatr_id").ToString();
                    Comprimento_Borracha.Carregar_PU();
                    Comprimento_Borracha.Dock = DockStyle.Fill;
                    xtraUserControl_Container.Controls.Add(Comprimento_Borracha);
                }
                else if(Nome.ToUpper() == "TIPO DE CORREIA" && Grupo.ToUpper() == "CS_BORRACHA") {
                    uscConfigurador_Atributos_Valores_Tipo_Correia_Borracha Tipo_Correia_Borracha = new();
                    Tipo_Correia_Borracha.Atributo_Scatr_ID = gridView_Atributos.GetFocusedRowCellValue("scatr_id").ToString();
                    Tipo_Correia_Borracha.Carregar();
                    Tipo_Correia_Borracha.Dock = DockStyle.Fill;
                    xtraUserControl_Container.Controls.Add(Tipo_Correia_Borracha);
                }
                else if(Nome.ToUpper() == "TIPO DE CORREIA" && Grupo.ToUpper() == "CS_PU") {
                    uscConfigurador_Atributos_Valores_Tipo_Correia_PU PU = new();
                    PU.Atributo_Scatr_ID = gridView_Atributos.GetFocusedRowCellValue("scatr_id").ToString();
                    PU.Carregar();
                    PU.Dock = DockStyle.Fill;
                    xtraUserControl_Container.Controls.Add(PU);
                }
                else {
                    uscConfigurador_Atributos_Valores_Generico Valores_Generico = new();
                    Valores_Generico.Atributo_Scatr_ID = gridView_Atributos.GetFocusedRowCellValue("scatr_id").ToString();
                    Valores_Generico.Carregar();
                    Valores_Generico.Dock = DockStyle.Fill;
                    xtraUserControl_Container.Controls.Add(Valores_Generico);
                }
                ExtControl.CALTARIX_Trabalho_Descansar(xtraUserControl_Container);
            };
        }

        /// <summary>
        /// Runs after InitializeComponent because it configures the grid view that the designer
        /// code creates.
        /// </summary>
        private void Inicializar_Componentes() {
            BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos UI = new() { Editavel = DefaultBoolean.True, Quebrar_Linha_Header = DefaultBoolean.True, Quebrar_Linha_Row = false, Exibir_Auto_Filtro = DefaultBoolean.False, Exibir_Indicador_Registro = DefaultBoolean.False, Exibir_Linhas_Horizontais = DefaultBoolean.True, Exibir_Linhas_Verticais = DefaultBoolean.False, Exibir_Linhas_Zebradas = DefaultBoolean.True, Exibir_Rodape = DefaultBoolean.False, Exibir_Painel_Agrupamento = DefaultBoolean.False, Exibir_Checkbox_Selecao = false, Exibir_Foco_Na_Selecao = true, Exibir_Painel_Busca = false };
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Atributos, UI);
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Definir_Campos_Editaveis(gridView_Atributos, false, new string[] { "scatr_nome", "scatr_apelido", "scatr_grupo", "scatr_tag_tamanho", "scatr_ordem" });
        }

        /// <summary>
        /// Reloads the whole list from the stored procedure. The first result table must contain
        /// every field that the designer columns and the tag assignments below refer to.
        /// </summary>
        public void Carregar() {
            CALTARIX.ConexaoSqlClient Conexao = new(Util.Logon.String_Conexao);
            // Clears the detail panel, since its editor belonged to a row of the previous data
            // set.
            xtraUserControl_Container.Controls.Clear();
            CALTARIX.Stored_Procedure SP = new("sp_ALRERA_uscConfigurador_Atributos_Carregar_Atributos");
            Conexao.Carregar_Stored_Procedure(SP);
            gridControl_Atributos.DataSource = SP.Retorno_DataSet.Tables[0];
            // These Tags are what the CellValueChanged handler casts to choose how each edited
            // value is written.
            gridView_Atributos.Columns["scatr_nome"].Tag = SQLEdit.eSQLEdit_DataType.dtB10_Texto;
            gridView_Atributos.Columns["scatr_apelido"].Tag = SQLEdit.eSQLEdit_DataType.dtB10_Texto;
            gridView_Atributos.Columns["scatr_grupo"].Tag = SQLEdit.eSQLEdit_DataType.dtB10_Texto;
            gridView_Atributos.Columns["scatr_tag_tamanho"].Tag = SQLEdit.eSQLEdit_DataType.dtB11_Num;
            gridView_Atributos.Columns["scatr_ordem"].Tag = SQLEdit.eSQLEdit_DataType.dtB11_Num;
            Conexao.Fechar();
        }

        /// <summary>
        /// Disposes the designer container's components before the base control is disposed.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Lays out the ribbon above the grid in a 368-wide left column, then a 10-wide splitter,
        /// then the 633-wide container. This adds up to the control's total width: 368 + 10 + 633 =
        /// 1011. The BeginInit and SuspendLayout calls at the top are balanced by the EndInit and
        /// ResumeLayout calls at the bottom.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscConfigurador_Atributos));
            layoutControl = new DevExpress.XtraLayout.LayoutControl();
            xtraUserControl_Container = new DevExpress.XtraEditors.XtraUserControl();
            gridControl_Atributos = new DevExpress.XtraGrid.GridControl();
            gridView_Atributos = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            ribbonControl_Grupo = new DevExpress.XtraBars.Ribbon.RibbonControl();
            barButtonItem_Att_Adicionar = new DevExpress.XtraBars.BarButtonItem();
            ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)layoutControl).BeginInit();
            layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridControl_Atributos).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Atributos).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ribbonControl_Grupo).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)splitterItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).BeginInit();
            SuspendLayout();
            // 
            // layoutControl
            // 
            layoutControl.Controls.Add(xtraUserControl_Container);
            layoutControl.Controls.Add(gridControl_Atributos);
            layoutControl.Controls.Add(ribbonControl_Grupo);
            layoutControl.Dock = DockStyle.Fill;
            layoutControl.Location = new System.Drawing.Point(0, 0);
            layoutControl.Name = "layoutControl";
            layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1270, 169, 650, 400);
            layoutControl.Root = Root;
            layoutControl.Size = new System.Drawing.Size(1011, 480);
            layoutControl.TabIndex = 0;
            layoutControl.Text = "layoutControl1";
            // 
            // xtraUserControl_Container
            // 
            xtraUserControl_Container.Location = new System.Drawing.Point(380, 2);
            xtraUserControl_Container.Name = "xtraUserControl_Container";
            xtraUserControl_Container.Size = new System.Drawing.Size(629, 476);
            xtraUserControl_Container.TabIndex = 11;
            // 
            // gridControl_Atributos
            // 
            gridControl_Atributos.Location = new System.Drawing.Point(2, 38);
            gridControl_Atributos.MainView = gridView_Atributos;
            gridControl_Atributos.MenuManager = ribbonControl_Grupo;
            gridControl_Atributos.Name = "gridControl_Atributos";
            gridControl_Atributos.Size = new System.Drawing.Size(364, 440);
            gridControl_Atributos.TabIndex = 8;
            gridControl_Atributos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Atributos });
            // 
            // gridView_Atributos
            // 
            gridView_Atributos.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn1, gridColumn2, gridColumn6, gridColumn3, gridColumn4, gridColumn5 });
            gridView_Atributos.GridControl = gridControl_Atributos;
            gridView_Atributos.Name = "gridView_Atributos";
            // 
            // gridColumn1
            // 
            gridColumn1.Caption = "Grupo";
            gridColumn1.FieldName = "scatr_grupo";
            gridColumn1.Name = "gridColumn1";
            gridColumn1.OptionsColumn.FixedWidth = true;
            gridColumn1.Visible = true;
            gridColumn1.VisibleIndex = 0;
            gridColumn1.Width = 85;
            // 
            // gridColumn2
            // 
            gridColumn2.Caption = "Nome";
            gridColumn2.FieldName = "scatr_nome";
            gridColumn2.Name = "gridColumn2";
            gridColumn2.Visible = true;
            gridColumn2.VisibleIndex = 1;
            gridColumn2.Width = 49;
            // 
            // gridColumn3
            // 
            gridColumn3.Caption = "Tamanho TAG";
            gridColumn3.FieldName = "scatr_tag_tamanho";
            gridColumn3.Name = "gridColumn3";
            gridColumn3.OptionsColumn.FixedWidth = true;
            gridColumn3.Visible = true;
            gridColumn3.VisibleIndex = 3;
            // 
            // gridColumn4
            // 
            gridColumn4.AppearanceCell.Options.UseTextOptions = true;
            gridColumn4.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn4.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn4.Caption = "Ordem";
            gridColumn4.DisplayFormat.FormatString = "{0:N0}";
            gridColumn4.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn4.FieldName = "scatr_ordem";
            gridColumn4.Name = "gridColumn4";
            gridColumn4.OptionsColumn.FixedWidth = true;
            gridColumn4.Visible = true;
            gridColumn4.VisibleIndex = 4;
            gridColumn4.Width = 65;
            // 
            // gridColumn5
            // 
            gridColumn5.Caption = "ID";
            gridColumn5.FieldName = "scatr_id";
            gridColumn5.Name = "gridColumn5";
            // 
            // ribbonControl_Grupo
            // 
            ribbonControl_Grupo.AllowMinimizeRibbon = false;
            ribbonControl_Grupo.Dock = DockStyle.None;
            ribbonControl_Grupo.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl_Grupo.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
            ribbonControl_Grupo.ExpandCollapseItem.Id = 0;
            ribbonControl_Grupo.Items.AddRange(new DevExpress.XtraBars.BarItem[] { ribbonControl_Grupo.ExpandCollapseItem, ribbonControl_Grupo.SearchEditItem, barButtonItem_Att_Adicionar });
            ribbonControl_Grupo.Location = new System.Drawing.Point(2, 2);
            ribbonControl_Grupo.MaxItemId = 17;
            ribbonControl_Grupo.Name = "ribbonControl_Grupo";
            ribbonControl_Grupo.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] { ribbonPage_Principal });
            ribbonControl_Grupo.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2019;
            ribbonControl_Grupo.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl_Grupo.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl_Grupo.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl_Grupo.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl_Grupo.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl_Grupo.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
            ribbonControl_Grupo.ShowQatLocationSelector = false;
            ribbonControl_Grupo.ShowToolbarCustomizeItem = false;
            ribbonControl_Grupo.Size = new System.Drawing.Size(364, 31);
            ribbonControl_Grupo.Toolbar.ShowCustomizeItem = false;
            ribbonControl_Grupo.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // barButtonItem_Att_Adicionar
            // 
            barButtonItem_Att_Adicionar.Caption = "Adicionar";
            barButtonItem_Att_Adicionar.Id = 16;
            barButtonItem_Att_Adicionar.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButtonItem_Att_Adicionar.ImageOptions.SvgImage");
            barButtonItem_Att_Adicionar.Name = "barButtonItem_Att_Adicionar";
            // 
            // ribbonPage_Principal
            // 
            ribbonPage_Principal.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] { ribbonPageGroup1 });
            ribbonPage_Principal.Name = "ribbonPage_Principal";
            ribbonPage_Principal.Text = "Principal";
            // 
            // ribbonPageGroup1
            // 
            ribbonPageGroup1.ItemLinks.Add(barButtonItem_Att_Adicionar);
            ribbonPageGroup1.Name = "ribbonPageGroup1";
            ribbonPageGroup1.Text = "ribbonPageGroup1";
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { splitterItem1, layoutControlItem1, layoutControlItem3, layoutControlItem4 });
            Root.Name = "Root";
            Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            Root.Size = new System.Drawing.Size(1011, 480);
            Root.TextVisible = false;
            // 
            // splitterItem1
            // 
            splitterItem1.AllowHotTrack = true;
            splitterItem1.Location = new System.Drawing.Point(368, 0);
            splitterItem1.Name = "splitterItem1";
            splitterItem1.Size = new System.Drawing.Size(10, 480);
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = ribbonControl_Grupo;
            layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            layoutControlItem1.MaxSize = new System.Drawing.Size(0, 36);
            layoutControlItem1.MinSize = new System.Drawing.Size(104, 36);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(368, 36);
            layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = gridControl_Atributos;
            layoutControlItem3.Location = new System.Drawing.Point(0, 36);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new System.Drawing.Size(368, 444);
            layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            layoutControlItem4.Control = xtraUserControl_Container;
            layoutControlItem4.Location = new System.Drawing.Point(378, 0);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.Size = new System.Drawing.Size(633, 480);
            layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem4.TextVisible = false;
            // 
            // gridColumn6
            // 
            gridColumn6.Caption = "Apelido";
            gridColumn6.FieldName = "scatr_apelido";
            gridColumn6.Name = "gridColumn6";
            gridColumn6.OptionsColumn.FixedWidth = true;
            gridColumn6.Visible = true;
            gridColumn6.VisibleIndex = 2;
            gridColumn6.Width = 70;
            // 
            // uscConfigurador_Atributos
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(layoutControl);
            Name = "uscConfigurador_Atributos";
            Size = new System.Drawing.Size(1011, 480);
            ((System.ComponentModel.ISupportInitialize)layoutControl).EndInit();
            layoutControl.ResumeLayout(false);
            layoutControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)gridControl_Atributos).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Atributos).EndInit();
            ((System.ComponentModel.ISupportInitialize)ribbonControl_Grupo).EndInit();
            ((System.ComponentModel.ISupportInitialize)Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)splitterItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).EndInit();
            ResumeLayout(false);
        }
    }
}
