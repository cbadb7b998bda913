/*
 * Shows the items of a voucher closing in a DevExpress grid, lets the user type how much of each
 * item to bill, checks each typed quantity, and hands the quantities back keyed by item ID. A
 * caller first passes a list to Carregar, and the grid is bound to that same list. Each edit of
 * Faturar is checked in ValidatingEditor. CellValueChanged then redraws the row and raises
 * CALTARIX_Quantidades_Alteradas. Pegar_Quantidades later reads Faturar from the same item objects
 * held in myItens, so it returns whatever the grid wrote into them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using CALTARIX.Extensions;
using BriveVan.Componentes.Extensoes;
using static BriveVan.Negocios.Faturamento.Faturar.Faturamento_Pedido;

namespace BriveVan.Faturamento.Vale
{
    /// <summary>
    /// Grid of voucher items where only the Faturar quantity can be edited; every other column is
    /// read-only.
    /// </summary>
    [ToolboxItem(false)]
    public class uscVale_Fechamento_Itens : XtraUserControl
    {
        private IContainer components;
        private GridControl gridControl_Itens;
        private GridView gridView_Itens;
        private GridColumn gridColumn_Vale;
        private GridColumn gridColumn_Codigo;
        private GridColumn gridColumn_Descricao;
        private GridColumn gridColumn_Unidade;
        private GridColumn gridColumn_Unitario;
        private GridColumn gridColumn_Pendente;
        private GridColumn gridColumn_Faturar;
        private GridColumn gridColumn_Valor_Faturar;

        /// <summary>
        /// Shared by Carregar and Pegar_Quantidades. It starts empty, so calling Pegar_Quantidades
        /// before Carregar returns an empty dictionary.
        /// </summary>
        private List<Fechamento_Vale_Item> myItens = new List<Fechamento_Vale_Item>();

        #region Construtor

        public uscVale_Fechamento_Itens()
        {
            // Must run before the setup below, which configures and hooks the view and columns
            // created here.
            InitializeComponent();
            // Editavel turns editing on for the whole view, and the call after the next one
            // narrows it to the Faturar field.
            ExtGridView.GridView_Atributos Atributos = new ExtGridView.GridView_Atributos
            {
                Editavel = DefaultBoolean.True,
                Quebrar_Linha_Header = DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.False,
                Exibir_Indicador_Registro = DefaultBoolean.True,
                Exibir_Linhas_Horizontais = DefaultBoolean.True,
                Exibir_Linhas_Verticais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Rodape = DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = false,
                Exibir_Painel_Busca = false,
                Permitir_Filtrar_Coluna = false
            };
            ExtGridView.CALTARIX_Ajustar_UI(gridView_Itens, Atributos);
            // Faturar is the only editable field, so the validation and change handlers below
            // check for it alone.
            ExtGridView.CALTARIX_Definir_Campos_Editaveis(gridView_Itens, "Faturar");

            // RODAPÉ ALINHADO COM O CABEÇALHO DA COLUNA
            gridView_Itens.CustomDrawFooterCell += (s, e) => {
                // Copies the header's alignment onto the footer, so the item count and the value
                // total line up with their column captions.
                e.Appearance.TextOptions.HAlignment = (e.Column as GridColumn).AppearanceHeader.HAlignment;
                return;
            };

            // VALIDA QUANTIDADE A FATURAR
            gridView_Itens.ValidatingEditor += (s, e) =>
            {
                if (gridView_Itens.FocusedColumn.FieldName != "Faturar")
                    return;
                // With no bound item in the focused row, the handler returns without setting an
                // error, so the value is accepted.
                if (!(gridView_Itens.GetFocusedRow() is Fechamento_Vale_Item objItem)) { return; }
                
                // Stays 0 when the cell is cleared or null, so an empty entry counts as billing
                // zero of the item.
                decimal decFaturar = 0m;
                // NumberStyles.Number allows sign, thousands separators and a decimal point in the
                // current culture. Under pt-BR, "1.234,5" parses to 1234.5.
                if (e.Value != null && !e.Value.ToString().IsNullOrWhiteSpace() &&
                    !decimal.TryParse(e.Value.ToString(), NumberStyles.Number, CultureInfo.CurrentCulture, out decFaturar))
                {
                    e.ErrorText = "Quantidade inválida.";
                    e.Valid = false;
                    return;
                }
                // Zero passes this check, so an item can be set to bill nothing.
                if (decFaturar < 0m)
                {
                    e.ErrorText = "A quantidade a faturar não pode ser negativa.";
                    e.Valid = false;
                    return;
                }
                // Pendente is the upper limit. With 10 pending, 10 is accepted and 10.5 is
                // rejected.
                if (decFaturar > objItem.Pendente)
                {
                    e.ErrorText = "A quantidade a faturar não pode passar do pendente.";
                    e.Valid = false;
                    return;
                }
                // Allows at most 4 decimal places. 1.2345 passes, but 1.23456 rounds to 1.2346 and
                // is rejected.
                if (decFaturar != Math.Round(decFaturar, 4))
                {
                    e.ErrorText = "A quantidade aceita até 4 casas decimais.";
                    e.Valid = false;
                    return;
                }
            };

            // Raised after a value has been committed to the row, so it runs only for edits that
            // passed validation.
            gridView_Itens.CellValueChanged += (s, e) =>
            {
                if (e.Column.FieldName != "Faturar")
                    return;
                // Redraws the row before the event is raised, so listeners see the row with the
                // new quantity.
                gridView_Itens.RefreshRow(e.RowHandle);
                // The event carries no data, so a listener that needs the new quantities has to
                // read them, for example through Pegar_Quantidades.
                CALTARIX_Quantidades_Alteradas?.Invoke(this, EventArgs.Empty);
            };
        }

        #endregion

        #region Métodos

        /// <summary> Carrega os itens do Fechamento do Vale </summary>
        public void Carregar(List<Fechamento_Vale_Item> listItens)
        {
            // A null list is treated as an empty one, so Pegar_Quantidades then returns an empty
            // dictionary.
            myItens = listItens ?? new List<Fechamento_Vale_Item>();
            // The grid edits the objects in this list directly rather than copies, which is what
            // Pegar_Quantidades depends on.
            gridControl_Itens.DataSource = myItens;
        }

        /// <summary> Retorna o dictionary na referência original de item do vale </summary>
        public Dictionary<Guid, decimal> Pegar_Quantidades()
        {
            // Commits a value still open in the editor, so the last typed quantity is included.
            gridView_Itens.CloseEditor();
            // Pushes the focused row's pending edits into its item object before the list is read.
            gridView_Itens.UpdateCurrentRow();

            Dictionary<Guid, decimal> dicRetorno = new Dictionary<Guid, decimal>();
            // Walks the loaded list rather than the view's rows, so every loaded item is returned
            // regardless of row order in the grid.
            foreach (Fechamento_Vale_Item objItem in myItens)
            {
                // Assigning through the indexer means a repeated Item_Vale_ID keeps its last
                // quantity instead of throwing.
                dicRetorno[objItem.Item_Vale_ID] = objItem.Faturar;
            }
            // Items set to zero are still present, with a value of 0.
            return dicRetorno;
        }

        #endregion

        #region Eventos

        // QUANDO A QUANTIDADE A FATURAR DE UM ITEM MUDAR
        public event EventHandler CALTARIX_Quantidades_Alteradas;

        #endregion

        #region Designer

        protected override void Dispose(bool disposing)
        {
            // components is never assigned in InitializeComponent, so this guard avoids a null
            // dereference. Only the managed disposal path touches it.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the eight bound columns in display order. The Vale footer counts rows as "{0}
        /// Itens" and the Valor_Faturar footer sums the values. Unitario displays 2 to 6 decimals,
        /// Pendente and Faturar 2 to 3, and Valor_Faturar exactly 2.
        /// </summary>
        private void InitializeComponent()
        {
            gridControl_Itens = new GridControl();
            gridView_Itens = new GridView();
            gridColumn_Vale = new GridColumn();
            gridColumn_Codigo = new GridColumn();
            gridColumn_Descricao = new GridColumn();
            gridColumn_Unidade = new GridColumn();
            gridColumn_Unitario = new GridColumn();
            gridColumn_Pendente = new GridColumn();
            gridColumn_Faturar = new GridColumn();
            gridColumn_Valor_Faturar = new GridColumn();
            ((ISupportInitialize)gridControl_Itens).BeginInit();
            ((ISupportInitialize)gridView_Itens).BeginInit();
            SuspendLayout();
            // 
            // gridControl_Itens
            // 
            gridControl_Itens.Dock = DockStyle.Fill;
            gridControl_Itens.Location = new Point(0, 0);
            gridControl_Itens.MainView = gridView_Itens;
            gridControl_Itens.Name = "gridControl_Itens";
            gridControl_Itens.Size = new Size(900, 300);
            gridControl_Itens.TabIndex = 1;
            gridControl_Itens.ViewCollection.AddRange(new BaseView[] { gridView_Itens });
            // 
            // gridView_Itens
            // 
            gridView_Itens.Columns.AddRange(new GridColumn[] {
                gridColumn_Vale,
                gridColumn_Codigo,
                gridColumn_Descricao,
                gridColumn_Unidade,
                gridColumn_Unitario,
                gridColumn_Pendente,
                gridColumn_Faturar,
                gridColumn_Valor_Faturar });
            gridView_Itens.GridControl = gridControl_Itens;
            gridView_Itens.Name = "gridView_Itens";
            gridView_Itens.OptionsView.ColumnAutoWidth = false;
            gridView_Itens.OptionsView.ShowFooter = true;
            // 
            // gridColumn_Vale
            // 
            gridColumn_Vale.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Vale.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            gridColumn_Vale.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Vale.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            gridColumn_Vale.Caption = "Vale";
            gridColumn_Vale.FieldName = "Vale";
            gridColumn_Vale.Name = "gridColumn_Vale";
            gridColumn_Vale.OptionsColumn.FixedWidth = true;
            gridColumn_Vale.Summary.AddRange(new GridSummaryItem[] {
                new GridColumnSummaryItem(SummaryItemType.Count, "Vale", "{0} Itens") });
            gridColumn_Vale.Visible = true;
            gridColumn_Vale.VisibleIndex = 0;
            gridColumn_Vale.Width = 85;
            // 
            // gridColumn_Codigo
            // 
            gridColumn_Codigo.Caption = "Cód. Produto";
            gridColumn_Codigo.FieldName = "Codigo";
            gridColumn_Codigo.Name = "gridColumn_Codigo";
            gridColumn_Codigo.Visible = true;
            gridColumn_Codigo.VisibleIndex = 1;
            gridColumn_Codigo.Width = 110;
            // 
            // gridColumn_Descricao
            // 
            gridColumn_Descricao.Caption = "Produto";
            gridColumn_Descricao.FieldName = "Descricao";
            gridColumn_Descricao.Name = "gridColumn_Descricao";
            gridColumn_Descricao.Visible = true;
            gridColumn_Descricao.VisibleIndex = 2;
            gridColumn_Descricao.Width = 280;
            // 
            // gridColumn_Unidade
            // 
            gridColumn_Unidade.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Unidade.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            gridColumn_Unidade.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Unidade.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            gridColumn_Unidade.Caption = "Un.";
            gridColumn_Unidade.FieldName = "Unidade";
            gridColumn_Unidade.Name = "gridColumn_Unidade";
            gridColumn_Unidade.OptionsColumn.FixedWidth = true;
            gridColumn_Unidade.Visible = true;
            gridColumn_Unidade.VisibleIndex = 3;
            gridColumn_Unidade.Width = 45;
            // 
            // gridColumn_Unitario
            // 
            gridColumn_Unitario.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Unitario.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
            gridColumn_Unitario.Caption = "Unitário";
            gridColumn_Unitario.DisplayFormat.FormatString = "{0:#,##0.00####}";
            gridColumn_Unitario.DisplayFormat.FormatType = FormatType.Numeric;
            gridColumn_Unitario.FieldName = "Unitario";
            gridColumn_Unitario.Name = "gridColumn_Unitario";
            gridColumn_Unitario.OptionsColumn.FixedWidth = true;
            gridColumn_Unitario.Visible = true;
            gridColumn_Unitario.VisibleIndex = 4;
            gridColumn_Unitario.Width = 90;
            // 
            // gridColumn_Pendente
            // 
            gridColumn_Pendente.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Pendente.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
            gridColumn_Pendente.Caption = "Pendente";
            gridColumn_Pendente.DisplayFormat.FormatString = "{0:#,##0.00#}";
            gridColumn_Pendente.DisplayFormat.FormatType = FormatType.Numeric;
            gridColumn_Pendente.FieldName = "Pendente";
            gridColumn_Pendente.Name = "gridColumn_Pendente";
            gridColumn_Pendente.OptionsColumn.FixedWidth = true;
            gridColumn_Pendente.Visible = true;
            gridColumn_Pendente.VisibleIndex = 5;
            gridColumn_Pendente.Width = 85;
            // 
            // gridColumn_Faturar
            // 
            gridColumn_Faturar.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Faturar.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
            gridColumn_Faturar.Caption = "Faturar";
            gridColumn_Faturar.DisplayFormat.FormatString = "{0:#,##0.00#}";
            gridColumn_Faturar.DisplayFormat.FormatType = FormatType.Numeric;
            gridColumn_Faturar.FieldName = "Faturar";
            gridColumn_Faturar.Name = "gridColumn_Faturar";
            gridColumn_Faturar.OptionsColumn.FixedWidth = true;
            gridColumn_Faturar.Visible = true;
            gridColumn_Faturar.VisibleIndex = 6;
            gridColumn_Faturar.Width = 85;
            // 
            // gridColumn_Valor_Faturar
            // 
            gridColumn_Valor_Faturar.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Valor_Faturar.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
            gridColumn_Valor_Faturar.Caption = "Valor a Faturar";
            gridColumn_Valor_Faturar.DisplayFormat.FormatString = "{0:#,##0.00}";
            gridColumn_Valor_Faturar.DisplayFormat.FormatType = FormatType.Numeric;
            gridColumn_Valor_Faturar.FieldName = "Valor_Faturar";
            gridColumn_Valor_Faturar.Name = "gridColumn_Valor_Faturar";
            gridColumn_Valor_Faturar.OptionsColumn.FixedWidth = true;
            gridColumn_Valor_Faturar.Summary.AddRange(new GridSummaryItem[] {
                new GridColumnSummaryItem(SummaryItemType.Sum, "Valor_Faturar", "{0:#,##0.00}") });
            gridColumn_Valor_Faturar.Visible = true;
            gridColumn_Valor_Faturar.VisibleIndex = 7;
            gridColumn_Valor_Faturar.Width = 100;
            // 
            // uscVale_Fechamento_Itens
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(gridControl_Itens);
            Name = "uscVale_Fechamento_Itens";
            Size = new Size(900, 300);
            ((ISupportInitialize)gridControl_Itens).EndInit();
            ((ISupportInitialize)gridView_Itens).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
