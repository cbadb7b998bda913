/*
 * Shows the items of a voucher cancellation in a DevExpress grid where the user can edit only the
 * quantity to cancel. Carregar binds the grid straight to the cancellation's own item list, and
 * the ValidatingEditor handler checks each typed quantity against that row's item before the grid
 * accepts it. Pegar_Itens commits any edit still open and returns that same list, so the caller
 * reads the edited items through the objects it passed in. Carregar has to run before Pegar_Itens
 * for the result to hold the cancellation's items.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Collections.Generic;

using System.ComponentModel;
using System.Windows.Forms;

using BriveVan.Objetos.Std;
using BriveVan.Componentes;

using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Card;

using DevExpress.Utils;
using CALTARIX.Extensions;
using BriveVan.Negocios.Faturamento.Vale;
using System.Globalization;

namespace BriveVan.Faturamento.Vale
{
    /// <summary>
    /// Kept out of the designer toolbox.
    /// </summary>
    [ToolboxItem(false)]
    public class uscVale_Cancelamento_Itens : DevExpress.XtraEditors.XtraUserControl
    {
        #region " Métodos Construtores "

        /// <summary>
        /// InitializeComponent must run first, because it creates gridView_Cancelamento, which
        /// every later statement configures or subscribes to.
        /// </summary>
        public uscVale_Cancelamento_Itens()
        {
            this.InitializeComponent();

            // This attribute set is handed to CALTARIX_Ajustar_UI together with the view, which
            // applies it to that view.
            var myAtributos = new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos()
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = false,
                Exibir_Painel_Busca = false,
                Permitir_Filtrar_Coluna = false
            };
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(this.gridView_Cancelamento, myAtributos);

            // The grid is made read-only above, and this names GridCol_Cancelar as the field left
            // editable.
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Definir_Campos_Editaveis(this.gridView_Cancelamento, new string[] { "GridCol_Cancelar" });

            // Aligns each footer summary like its column header.
            this.gridView_Cancelamento.CustomDrawFooterCell += (s, e) =>
            {
                e.Appearance.TextOptions.HAlignment = e.Column.AppearanceHeader.HAlignment;
            };

            // Setting e.Valid to false rejects the typed value and shows e.ErrorText to the user.
            this.gridView_Cancelamento.ValidatingEditor += (s, e) =>
            {
                // Only the quantity-to-cancel column is validated.
                if (this.gridView_Cancelamento.FocusedColumn.FieldName != "GridCol_Cancelar")
                    return;

                // With no focused row, the entry is accepted without checks.
                var objItem = this.gridView_Cancelamento.GetFocusedRow() as Vale_Cancelamento_Item;
                if (objItem == null)
                    return;

                // An empty or blank cell leaves this at 0, which passes every check below, so
                // clearing the cell means nothing is cancelled for that item.
                decimal myCancelar = 0;
                if (e.Value != null && !e.Value.ToString().IsNullOrWhiteSpace())
                {
                    // Parsing follows the user's current culture, so the decimal and group
                    // separators match how numbers are typed on that machine.
                    if (!decimal.TryParse(e.Value.ToString(), NumberStyles.Number, CultureInfo.CurrentCulture, out myCancelar))
                    {
                        // Each failed check sets its message, marks the value invalid and returns,
                        // so the user sees only the first rule that was broken.
                        e.ErrorText = "Quantidade inválida.";
                        e.Valid = false;
                        return;
                    }
                }

                // Zero is allowed here, so an item can be left with nothing to cancel.
                if (myCancelar < 0)
                {
                    e.ErrorText = "A quantidade a cancelar não pode ser negativa.";
                    e.Valid = false;
                    return;
                }

                // The pending amount is an inclusive limit. For example, with 5 pending, 5 is
                // accepted and 5.001 is refused.
                if (myCancelar > objItem.GridCol_Pendente)
                {
                    e.ErrorText = "A quantidade a cancelar não pode passar do pendente.";
                    e.Valid = false;
                    return;
                }

                // Rejects more than three decimals by comparing with the value rounded to three
                // places. For example, 1.2341 rounds to 1.234 and is refused, while 1.2300 equals
                // 1.23 and passes.
                if (myCancelar != Math.Round(myCancelar, 3))
                {
                    e.ErrorText = "A quantidade aceita até 3 casas decimais.";
                    e.Valid = false;
                    return;
                }

                // Applies only above zero, so a batch-tracked item can still hold 0.
                if (myCancelar > 0 && objItem.Com_Lote)
                {
                    // As the last check, it needs no return.
                    e.ErrorText = "Item com lote ainda não pode ser cancelado.";
                    e.Valid = false;
                }
            };

            // Redraws the whole row after an entry, so the other cells in it show the item's
            // current values.
            this.gridView_Cancelamento.CellValueChanged += (s, e) =>
            {
                // The FieldName test keeps edits to any other column from triggering a refresh.
                if (e.Column.FieldName == "GridCol_Cancelar")
                    this.gridView_Cancelamento.RefreshRow(e.RowHandle);
            };
        }

        #endregion

        #region " Variáveis "

        /// <summary>
        /// Starts as an empty list so Pegar_Itens never returns null before Carregar runs.
        /// </summary>
        private List<Vale_Cancelamento_Item> myItens = new List<Vale_Cancelamento_Item>();

        #endregion

        #region " Métodos Públicos "

        /// <summary>
        /// The grid and myItens share one list instance. Passing null for objCancelamento throws on
        /// the first line.
        /// </summary>
        public void Carregar(Vale_Cancelamento objCancelamento)
        {
            // The grid is bound to the cancellation's own list, so edits land on those items, and
            // Pegar_Itens hands back that same list.
            this.myItens = objCancelamento.Itens;
            this.gridControl_Cancelamento.DataSource = this.myItens;
        }

        public List<Vale_Cancelamento_Item> Pegar_Itens()
        {
            // Closes the open editor and commits the current row before returning, so a quantity
            // still being typed is included.
            this.gridView_Cancelamento.CloseEditor();
            // UpdateCurrentRow writes the committed editor value into the bound
            // Vale_Cancelamento_Item.
            this.gridView_Cancelamento.UpdateCurrentRow();

            // This is the same list given to Carregar, with the user's quantities applied to its
            // items.
            return this.myItens;
        }

        #endregion

        #region " Designer "

        /// <summary>
        /// InitializeComponent never assigns this field, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraGrid.GridControl gridControl_Cancelamento;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Cancelamento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Sequencia;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Produto_Codigo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Produto;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Unidade;
        /// <summary>
        /// The two-to-three-decimal format matches the three-decimal limit on entries. For example,
        /// 2 shows as "2.00" and 1.234 shows as "1.234".
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Pendente;
        /// <summary>
        /// GridCol_Cancelar is the only column named editable in the constructor, and it is the
        /// only one the validator checks.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Cancelar;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Unitario;
        /// <summary>
        /// The footer sums this column across all rows to show the total value being cancelled.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor_Cancelar;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Volta_Estoque;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Observacao;
        /// <summary>
        /// Visible is never set for this column, so it starts hidden.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Almoxarifado;
        /// <summary>
        /// This column starts hidden and is also left out of the customization form, so the user
        /// cannot show it.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Pkey;

        /// <summary>
        /// Disposes the components container when it exists, then lets the base control release the
        /// grid and its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
                this.components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// BeginInit and EndInit bracket the grid setup so that the columns and summaries are
        /// applied as a single batch. Because it runs from the constructor, this setup is in place
        /// before any custom UI settings are applied.
        /// </summary>
        private void InitializeComponent()
        {
            this.gridControl_Cancelamento = new DevExpress.XtraGrid.GridControl();
            this.gridView_Cancelamento = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Sequencia = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Produto_Codigo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Produto = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Unidade = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Pendente = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Cancelar = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Unitario = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Valor_Cancelar = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Volta_Estoque = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Observacao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Almoxarifado = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Pkey = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Cancelamento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Cancelamento)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl_Cancelamento
            // 
            this.gridControl_Cancelamento.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Cancelamento.Location = new System.Drawing.Point(0, 0);
            this.gridControl_Cancelamento.MainView = this.gridView_Cancelamento;
            this.gridControl_Cancelamento.Name = "gridControl_Cancelamento";
            this.gridControl_Cancelamento.Size = new System.Drawing.Size(900, 400);
            this.gridControl_Cancelamento.TabIndex = 1;
            this.gridControl_Cancelamento.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Cancelamento});
            // 
            // gridView_Cancelamento
            // 
            this.gridView_Cancelamento.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Sequencia,
            this.gridColumn_Produto_Codigo,
            this.gridColumn_Produto,
            this.gridColumn_Unidade,
            this.gridColumn_Pendente,
            this.gridColumn_Cancelar,
            this.gridColumn_Unitario,
            this.gridColumn_Valor_Cancelar,
            this.gridColumn_Volta_Estoque,
            this.gridColumn_Observacao,
            this.gridColumn_Almoxarifado,
            this.gridColumn_Pkey});
            this.gridView_Cancelamento.GridControl = this.gridControl_Cancelamento;
            this.gridView_Cancelamento.Name = "gridView_Cancelamento";
            this.gridView_Cancelamento.OptionsView.ColumnAutoWidth = false;
            this.gridView_Cancelamento.OptionsView.ShowFooter = true;
            // 
            // gridColumn_Sequencia
            // 
            this.gridColumn_Sequencia.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Sequencia.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Sequencia.Caption = "Seq.";
            this.gridColumn_Sequencia.FieldName = "GridCol_Sequencia";
            this.gridColumn_Sequencia.Name = "gridColumn_Sequencia";
            this.gridColumn_Sequencia.OptionsColumn.FixedWidth = true;
            this.gridColumn_Sequencia.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "GridCol_Sequencia", "{0} Registros encontrados")});
            this.gridColumn_Sequencia.Visible = true;
            this.gridColumn_Sequencia.VisibleIndex = 0;
            this.gridColumn_Sequencia.Width = 45;
            // 
            // gridColumn_Produto_Codigo
            // 
            this.gridColumn_Produto_Codigo.Caption = "Cód. Produto";
            this.gridColumn_Produto_Codigo.FieldName = "GridCol_Produto_Codigo";
            this.gridColumn_Produto_Codigo.Name = "gridColumn_Produto_Codigo";
            this.gridColumn_Produto_Codigo.Visible = true;
            this.gridColumn_Produto_Codigo.VisibleIndex = 1;
            this.gridColumn_Produto_Codigo.Width = 110;
            // 
            // gridColumn_Produto
            // 
            this.gridColumn_Produto.Caption = "Produto";
            this.gridColumn_Produto.FieldName = "GridCol_Produto";
            this.gridColumn_Produto.Name = "gridColumn_Produto";
            this.gridColumn_Produto.Visible = true;
            this.gridColumn_Produto.VisibleIndex = 2;
            this.gridColumn_Produto.Width = 250;
            // 
            // gridColumn_Unidade
            // 
            this.gridColumn_Unidade.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Unidade.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Unidade.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Unidade.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Unidade.Caption = "Un.";
            this.gridColumn_Unidade.FieldName = "GridCol_Unidade";
            this.gridColumn_Unidade.Name = "gridColumn_Unidade";
            this.gridColumn_Unidade.OptionsColumn.FixedWidth = true;
            this.gridColumn_Unidade.Visible = true;
            this.gridColumn_Unidade.VisibleIndex = 3;
            this.gridColumn_Unidade.Width = 45;
            // 
            // gridColumn_Pendente
            // 
            this.gridColumn_Pendente.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Pendente.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Pendente.Caption = "Pendente";
            this.gridColumn_Pendente.DisplayFormat.FormatString = "{0:#,##0.00#}";
            this.gridColumn_Pendente.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Pendente.FieldName = "GridCol_Pendente";
            this.gridColumn_Pendente.Name = "gridColumn_Pendente";
            this.gridColumn_Pendente.OptionsColumn.FixedWidth = true;
            this.gridColumn_Pendente.Visible = true;
            this.gridColumn_Pendente.VisibleIndex = 4;
            this.gridColumn_Pendente.Width = 85;
            // 
            // gridColumn_Cancelar
            // 
            this.gridColumn_Cancelar.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Cancelar.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Cancelar.Caption = "Cancelar";
            this.gridColumn_Cancelar.DisplayFormat.FormatString = "{0:#,##0.00#}";
            this.gridColumn_Cancelar.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Cancelar.FieldName = "GridCol_Cancelar";
            this.gridColumn_Cancelar.Name = "gridColumn_Cancelar";
            this.gridColumn_Cancelar.OptionsColumn.FixedWidth = true;
            this.gridColumn_Cancelar.Visible = true;
            this.gridColumn_Cancelar.VisibleIndex = 5;
            this.gridColumn_Cancelar.Width = 85;
            // 
            // gridColumn_Unitario
            // 
            this.gridColumn_Unitario.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Unitario.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Unitario.Caption = "Unitário";
            this.gridColumn_Unitario.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn_Unitario.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Unitario.FieldName = "GridCol_Unitario";
            this.gridColumn_Unitario.Name = "gridColumn_Unitario";
            this.gridColumn_Unitario.OptionsColumn.FixedWidth = true;
            this.gridColumn_Unitario.Visible = true;
            this.gridColumn_Unitario.VisibleIndex = 6;
            this.gridColumn_Unitario.Width = 90;
            // 
            // gridColumn_Valor_Cancelar
            // 
            this.gridColumn_Valor_Cancelar.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Valor_Cancelar.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Valor_Cancelar.Caption = "Valor a Cancelar";
            this.gridColumn_Valor_Cancelar.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn_Valor_Cancelar.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Valor_Cancelar.FieldName = "GridCol_Valor_Cancelar";
            this.gridColumn_Valor_Cancelar.Name = "gridColumn_Valor_Cancelar";
            this.gridColumn_Valor_Cancelar.OptionsColumn.FixedWidth = true;
            this.gridColumn_Valor_Cancelar.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Valor_Cancelar", "{0:N2}")});
            this.gridColumn_Valor_Cancelar.Visible = true;
            this.gridColumn_Valor_Cancelar.VisibleIndex = 7;
            this.gridColumn_Valor_Cancelar.Width = 100;
            // 
            // gridColumn_Volta_Estoque
            // 
            this.gridColumn_Volta_Estoque.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Volta_Estoque.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Volta_Estoque.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Volta_Estoque.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Volta_Estoque.Caption = "Volta ao Estoque";
            this.gridColumn_Volta_Estoque.FieldName = "GridCol_Volta_Estoque";
            this.gridColumn_Volta_Estoque.Name = "gridColumn_Volta_Estoque";
            this.gridColumn_Volta_Estoque.OptionsColumn.FixedWidth = true;
            this.gridColumn_Volta_Estoque.Visible = true;
            this.gridColumn_Volta_Estoque.VisibleIndex = 8;
            this.gridColumn_Volta_Estoque.Width = 80;
            // 
            // gridColumn_Observacao
            // 
            this.gridColumn_Observacao.Caption = "Observação";
            this.gridColumn_Observacao.FieldName = "GridCol_Observacao";
            this.gridColumn_Observacao.Name = "gridColumn_Observacao";
            this.gridColumn_Observacao.Visible = true;
            this.gridColumn_Observacao.VisibleIndex = 9;
            this.gridColumn_Observacao.Width = 220;
            // 
            // gridColumn_Almoxarifado
            // 
            this.gridColumn_Almoxarifado.Caption = "Almoxarifado";
            this.gridColumn_Almoxarifado.FieldName = "GridCol_Almoxarifado";
            this.gridColumn_Almoxarifado.Name = "gridColumn_Almoxarifado";
            this.gridColumn_Almoxarifado.Width = 140;
            // 
            // gridColumn_Pkey
            // 
            this.gridColumn_Pkey.Caption = "Pkey";
            this.gridColumn_Pkey.FieldName = "GridCol_Pkey";
            this.gridColumn_Pkey.Name = "gridColumn_Pkey";
            this.gridColumn_Pkey.OptionsColumn.ShowInCustomizationForm = false;
            this.gridColumn_Pkey.Width = 100;
            // 
            // uscVale_Cancelamento_Itens
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Cancelamento);
            this.Name = "uscVale_Cancelamento_Itens";
            this.Size = new System.Drawing.Size(900, 400);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Cancelamento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Cancelamento)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
