/*
 * Displays one grade: its parent product, three quantity totals and a grid of child rows bound to
 * grade.Filhos, in which only Quantidade can be edited. Carregar stores the grade, binds the grid
 * and fills the header. After that, every posted cell change and each Descarregar call rewrite the
 * three totals by reading them back from the grade. Descarregar closes any open cell editor and
 * commits its row first, so a caller can read the grade right after. Before Carregar the grade
 * field is null and the totals stay empty.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Comum.Produto;
using static BriveVan.Util;

namespace BriveVan.Cadastros.Materiais.Manutencao_Produtos.Produto_Grade
{
    /// <summary>
    /// Shows a Produto_Grade and lets only the Quantidade of each child row be edited. The totals
    /// shown come from the grade itself, not from the grid footer.
    /// </summary>
    public class uscProduto_Grade_Desdobramento : XtraUserControl
    {
        /// <summary>
        /// Null until Carregar; Atualizar_Totais tests it because the grid event can fire earlier.
        /// </summary>
        private Negocios.Comum.Produto.Produto_Grade myGrade;
        private IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.TextEdit textEdit_Produto;
        private DevExpress.XtraEditors.TextEdit textEdit_Total;
        private DevExpress.XtraEditors.TextEdit textEdit_Distribuido;
        private DevExpress.XtraEditors.TextEdit textEdit_Pendente;
        private DevExpress.XtraGrid.GridControl gridControl_Filhos;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Filhos;
        private GridColumn gridColumn_Codigo;
        private GridColumn gridColumn_Descricao;
        private GridColumn gridColumn_Unidade;
        /// <summary>
        /// The only column users edit; Carregar gives it focus.
        /// </summary>
        private GridColumn gridColumn_Quantidade;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Grade;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Produto;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Total;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Distribuido;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Pendente;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Filhos;

        public uscProduto_Grade_Desdobramento()
        {
            InitializeComponent();

            ExtGridView.GridView_Atributos _atributos = new ExtGridView.GridView_Atributos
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

            ExtGridView.CALTARIX_Ajustar_UI(gridView_Filhos, _atributos);
            // The name must match the FieldName of gridColumn_Quantidade to make that column the
            // editable one.
            ExtGridView.CALTARIX_Definir_Campos_Editaveis(gridView_Filhos, "Quantidade");
            // Keeps the rows in the order of grade.Filhos.
            gridView_Filhos.OptionsCustomization.AllowSort = false;

            // Tab skips these read-only fields.
            foreach (var _control in new TextEdit[] { textEdit_Produto, textEdit_Total, textEdit_Distribuido, textEdit_Pendente })
                _control.TabStop = false;

            // Shows at least two and at most four decimals: 1234.5 appears as "1,234.50" and
            // 0.12345 as "0.1235".
            ExtTextEdit.CALTARIX_Ajustar_Campo_Numerico(textEdit_Total, true, "#,###,###,##0.00##");
            ExtTextEdit.CALTARIX_Ajustar_Campo_Numerico(textEdit_Distribuido, true, "#,###,###,##0.00##");
            ExtTextEdit.CALTARIX_Ajustar_Campo_Numerico(textEdit_Pendente, true, "#,###,###,##0.00##");

            // Runs after a value is posted to the bound row, so the grade already holds the new
            // quantity when the totals are read.
            gridView_Filhos.CellValueChanged += (s, e) => Atualizar_Totais();
        }

        public void Carregar(Negocios.Comum.Produto.Produto_Grade grade)
        {
            myGrade = grade;

            // A parent with code 10 and description Shirt shows as "10 - Shirt".
            textEdit_Produto.Text = grade.Pai_Codigo + " - " + grade.Pai_Descricao;
            gridControl_Filhos.DataSource = grade.Filhos;
            // Forces the grid to reread the collection even when the same collection was bound
            // before.
            gridControl_Filhos.RefreshDataSource();

            // Totals are filled here too, since no cell has changed yet.
            Atualizar_Totais();
            // Puts focus on the quantity column so typing starts there.
            gridView_Filhos.FocusedColumn = gridColumn_Quantidade;
        }

        public void Descarregar()
        {
            // CellValueChanged fires only once the editor posts its value. An open edit must
            // therefore be closed and its row committed, in this order, before the totals are
            // read.
            gridView_Filhos.CloseEditor();
            gridView_Filhos.UpdateCurrentRow();
            // Runs even when no editor was open, so the totals match the grade when this returns.
            Atualizar_Totais();
        }

        private void Atualizar_Totais()
        {
            // CellValueChanged is wired in the constructor, so this must do nothing until Carregar
            // sets the grade.
            if (myGrade == null) return;

            // Each total is read from the grade, not summed from the grid rows.
            textEdit_Total.EditValue = myGrade.Quantidade_Total;
            textEdit_Distribuido.EditValue = myGrade.Quantidade_Distribuida;
            textEdit_Pendente.EditValue = myGrade.Quantidade_Pendente;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The quantity cells use "#,##0.000#", three or four decimals, so 2.5 shows as "2.500".
        /// The footer sum uses "{0:#,##0.00######}", two to eight decimals, so rows of 2.5 and 5
        /// sum to "7.50".
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.textEdit_Produto = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Total = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Distribuido = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Pendente = new DevExpress.XtraEditors.TextEdit();
            this.gridControl_Filhos = new DevExpress.XtraGrid.GridControl();
            this.gridView_Filhos = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Codigo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Descricao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Unidade = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Quantidade = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup_Grade = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Produto = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Total = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Distribuido = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Pendente = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Filhos = new DevExpress.XtraLayout.LayoutControlItem();

            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Produto.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Total.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Distribuido.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Pendente.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Filhos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Filhos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Grade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Produto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Total)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Distribuido)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Pendente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Filhos)).BeginInit();
            this.SuspendLayout();
            //
            // layoutControl1
            //
            this.layoutControl1.Controls.Add(this.textEdit_Produto);
            this.layoutControl1.Controls.Add(this.textEdit_Total);
            this.layoutControl1.Controls.Add(this.textEdit_Distribuido);
            this.layoutControl1.Controls.Add(this.textEdit_Pendente);
            this.layoutControl1.Controls.Add(this.gridControl_Filhos);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(800, 500);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            //
            // textEdit_Produto
            //
            this.textEdit_Produto.Location = new System.Drawing.Point(7, 25);
            this.textEdit_Produto.Name = "textEdit_Produto";
            this.textEdit_Produto.Properties.ReadOnly = true;
            this.textEdit_Produto.Size = new System.Drawing.Size(786, 22);
            this.textEdit_Produto.StyleController = this.layoutControl1;
            this.textEdit_Produto.TabIndex = 4;
            this.textEdit_Produto.TabStop = false;
            //
            // textEdit_Total
            //
            this.textEdit_Total.Location = new System.Drawing.Point(7, 51);
            this.textEdit_Total.Name = "textEdit_Total";
            this.textEdit_Total.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Total.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Total.Properties.ReadOnly = true;
            this.textEdit_Total.Size = new System.Drawing.Size(259, 22);
            this.textEdit_Total.StyleController = this.layoutControl1;
            this.textEdit_Total.TabIndex = 5;
            this.textEdit_Total.TabStop = false;
            //
            // textEdit_Distribuido
            //
            this.textEdit_Distribuido.Location = new System.Drawing.Point(270, 51);
            this.textEdit_Distribuido.Name = "textEdit_Distribuido";
            this.textEdit_Distribuido.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Distribuido.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Distribuido.Properties.ReadOnly = true;
            this.textEdit_Distribuido.Size = new System.Drawing.Size(259, 22);
            this.textEdit_Distribuido.StyleController = this.layoutControl1;
            this.textEdit_Distribuido.TabIndex = 6;
            this.textEdit_Distribuido.TabStop = false;
            //
            // textEdit_Pendente
            //
            this.textEdit_Pendente.Location = new System.Drawing.Point(533, 51);
            this.textEdit_Pendente.Name = "textEdit_Pendente";
            this.textEdit_Pendente.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Pendente.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Pendente.Properties.ReadOnly = true;
            this.textEdit_Pendente.Size = new System.Drawing.Size(260, 22);
            this.textEdit_Pendente.StyleController = this.layoutControl1;
            this.textEdit_Pendente.TabIndex = 7;
            this.textEdit_Pendente.TabStop = false;
            //
            // gridControl_Filhos
            //
            this.gridControl_Filhos.Location = new System.Drawing.Point(2, 82);
            this.gridControl_Filhos.MainView = this.gridView_Filhos;
            this.gridControl_Filhos.Name = "gridControl_Filhos";
            this.gridControl_Filhos.Size = new System.Drawing.Size(796, 416);
            this.gridControl_Filhos.TabIndex = 8;
            this.gridControl_Filhos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView_Filhos });
            //
            // gridView_Filhos
            //
            this.gridView_Filhos.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[]
            {
                this.gridColumn_Codigo,
                this.gridColumn_Descricao,
                this.gridColumn_Unidade,
                this.gridColumn_Quantidade
            });
            this.gridView_Filhos.GridControl = this.gridControl_Filhos;
            this.gridView_Filhos.Name = "gridView_Filhos";
            this.gridView_Filhos.OptionsView.ShowFooter = true;
            //
            // gridColumn_Codigo
            //
            this.gridColumn_Codigo.Caption = "Código";
            this.gridColumn_Codigo.FieldName = "Codigo";
            this.gridColumn_Codigo.Name = "gridColumn_Codigo";
            this.gridColumn_Codigo.Visible = true;
            this.gridColumn_Codigo.VisibleIndex = 0;
            this.gridColumn_Codigo.Width = 150;
            //
            // gridColumn_Descricao
            //
            this.gridColumn_Descricao.Caption = "Produto";
            this.gridColumn_Descricao.FieldName = "Descricao";
            this.gridColumn_Descricao.Name = "gridColumn_Descricao";
            this.gridColumn_Descricao.Visible = true;
            this.gridColumn_Descricao.VisibleIndex = 1;
            this.gridColumn_Descricao.Width = 450;
            //
            // gridColumn_Descricao
            //
            this.gridColumn_Descricao.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "Descricao", "{0} Registros encontrados")});
            //
            // gridColumn_Unidade
            //
            this.gridColumn_Unidade.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Unidade.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Unidade.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Unidade.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Unidade.Caption = "UN";
            this.gridColumn_Unidade.FieldName = "Unidade";
            this.gridColumn_Unidade.Name = "gridColumn_Unidade";
            this.gridColumn_Unidade.Visible = true;
            this.gridColumn_Unidade.VisibleIndex = 2;
            this.gridColumn_Unidade.Width = 50;
            //
            // gridColumn_Quantidade
            //
            this.gridColumn_Quantidade.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Quantidade.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Quantidade.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Quantidade.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Quantidade.Caption = "Quantidade";
            this.gridColumn_Quantidade.DisplayFormat.FormatString = "#,##0.000#";
            this.gridColumn_Quantidade.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Quantidade.FieldName = "Quantidade";
            this.gridColumn_Quantidade.Name = "gridColumn_Quantidade";
            this.gridColumn_Quantidade.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Quantidade", "{0:#,##0.00######}")});
            this.gridColumn_Quantidade.Visible = true;
            this.gridColumn_Quantidade.VisibleIndex = 3;
            this.gridColumn_Quantidade.Width = 110;
            //
            // Root
            //
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup_Grade,
            this.layoutControlItem_Filhos});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(800, 500);
            this.Root.TextVisible = false;
            //
            // layoutControlGroup_Grade
            //
            this.layoutControlGroup_Grade.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroup_Grade.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup_Grade.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Produto,
            this.layoutControlItem_Total,
            this.layoutControlItem_Distribuido,
            this.layoutControlItem_Pendente});
            this.layoutControlGroup_Grade.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Grade.Name = "layoutControlGroup_Grade";
            this.layoutControlGroup_Grade.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup_Grade.Size = new System.Drawing.Size(800, 80);
            this.layoutControlGroup_Grade.Text = "Produto da Grade";
            //
            // layoutControlItem_Produto
            //
            this.layoutControlItem_Produto.Control = this.textEdit_Produto;
            this.layoutControlItem_Produto.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Produto.Name = "layoutControlItem_Produto";
            this.layoutControlItem_Produto.Size = new System.Drawing.Size(790, 26);
            this.layoutControlItem_Produto.Text = "Produto:";
            this.layoutControlItem_Produto.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            //
            // layoutControlItem_Total
            //
            this.layoutControlItem_Total.Control = this.textEdit_Total;
            this.layoutControlItem_Total.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem_Total.Name = "layoutControlItem_Total";
            this.layoutControlItem_Total.Size = new System.Drawing.Size(263, 26);
            this.layoutControlItem_Total.Text = "Quantidade Total:";
            this.layoutControlItem_Total.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            //
            // layoutControlItem_Distribuido
            //
            this.layoutControlItem_Distribuido.Control = this.textEdit_Distribuido;
            this.layoutControlItem_Distribuido.Location = new System.Drawing.Point(263, 26);
            this.layoutControlItem_Distribuido.Name = "layoutControlItem_Distribuido";
            this.layoutControlItem_Distribuido.Size = new System.Drawing.Size(263, 26);
            this.layoutControlItem_Distribuido.Text = "Distribuído:";
            this.layoutControlItem_Distribuido.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            //
            // layoutControlItem_Pendente
            //
            this.layoutControlItem_Pendente.Control = this.textEdit_Pendente;
            this.layoutControlItem_Pendente.Location = new System.Drawing.Point(526, 26);
            this.layoutControlItem_Pendente.Name = "layoutControlItem_Pendente";
            this.layoutControlItem_Pendente.Size = new System.Drawing.Size(264, 26);
            this.layoutControlItem_Pendente.Text = "Pendente:";
            this.layoutControlItem_Pendente.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            //
            // layoutControlItem_Filhos
            //
            this.layoutControlItem_Filhos.Control = this.gridControl_Filhos;
            this.layoutControlItem_Filhos.Location = new System.Drawing.Point(0, 80);
            this.layoutControlItem_Filhos.Name = "layoutControlItem_Filhos";
            this.layoutControlItem_Filhos.Size = new System.Drawing.Size(800, 420);
            this.layoutControlItem_Filhos.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Filhos.TextVisible = false;
            //
            // uscProduto_Grade_Desdobramento
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "uscProduto_Grade_Desdobramento";
            this.Size = new System.Drawing.Size(800, 500);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Produto.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Total.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Distribuido.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Pendente.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Filhos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Filhos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Grade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Produto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Total)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Distribuido)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Pendente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Filhos)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
