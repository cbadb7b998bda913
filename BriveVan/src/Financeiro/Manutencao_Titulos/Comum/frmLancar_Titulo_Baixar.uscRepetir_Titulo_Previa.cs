/*
 * Shows a caller-owned list of repetition items in an editable grid and reports edits back through
 * two events. The caller loads the list with Carregar, calls Atualizar after changing items in
 * code, and calls Confirmar_Edicao before reading the items. Edits go straight into the bound
 * items, so the caller reads the results from its own list and not from this control. Rows that
 * carry a warning are tinted, and footer cells follow their column header's alignment.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Financeiro.Titulo_Repeticao;
using DevExpress.XtraEditors;

namespace BriveVan.Financeiro.Manutencao_Titulos.Comum
{
    /// <summary>
    /// Preview grid for the instalments of a repeated bill. Only the due date and the amount can be
    /// edited, and the footer shows the row count and the sum of the amounts.
    /// </summary>
    public class uscRepetir_Titulo_Previa : XtraUserControl
    {
        private System.ComponentModel.IContainer components;
        private GridControl gridControl_Previa;
        private GridView gridView_Previa;

        private GridColumn gridColumn_Sequencia;
        private GridColumn gridColumn_Parcela;
        private GridColumn gridColumn_Emissao;
        private GridColumn gridColumn_Vencimento;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit_Vencimento;
        private GridColumn gridColumn_Documento;
        private GridColumn gridColumn_Descricao;
        private GridColumn gridColumn_Valor;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit_Valor;
        private GridColumn gridColumn_Aviso;

        /// <summary>
        /// Both events carry EventArgs.Empty, so handlers must read the bound items to learn the
        /// new values.
        /// </summary>
        public event EventHandler Vencimento_Alterado;
        public event EventHandler Valor_Alterado;

        public uscRepetir_Titulo_Previa()
        {
            InitializeComponent();
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            gridView_Previa.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos
            {
                Editavel = DefaultBoolean.True,
                Quebrar_Linha_Header = DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.False,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DefaultBoolean.True,
                Exibir_Linhas_Verticais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.False,
                Exibir_Rodape = DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = false,
                Exibir_Painel_Busca = false,
                Permitir_Filtrar_Coluna = false
            });

            // These names must match the FieldName values set in InitializeComponent, or the
            // columns stay read-only.
            gridView_Previa.CALTARIX_Definir_Campos_Editaveis("Vencimento", "Valor");
            // The editor keeps two decimal places, in line with the C2 display format of the
            // column and its sum.
            repositoryItemTextEdit_Valor.CALTARIX_Ajustar_Campo_Numerico("#,###,###,##0.00");

            // A due-date edit raises only Vencimento_Alterado and returns, because the amount
            // total does not depend on dates.
            gridView_Previa.CellValueChanged += (s, e) =>
            {
                // Columns are compared by reference to the designer fields, not by field name.
                if (e.Column == gridColumn_Vencimento)
                {
                    Vencimento_Alterado?.Invoke(this, EventArgs.Empty);
                    return;
                }

                // Edits to any other column raise no event.
                if (e.Column == gridColumn_Valor)
                {
                    // The footer sum is recalculated before Valor_Alterado is raised, so handlers
                    // already see the new total.
                    gridView_Previa.UpdateTotalSummary();
                    Valor_Alterado?.Invoke(this, EventArgs.Empty);
                }
            };

            gridView_Previa.RowStyle += (s, e) =>
            {
                // Negative row handles are not data rows, so GetRow has no item to style.
                if (e.RowHandle < 0)
                {
                    return;
                }

                // The as-cast yields null for any row that is not a Repeticao_Titulo_Item, and
                // such rows are left unstyled.
                Repeticao_Titulo_Item myItem = gridView_Previa.GetRow(e.RowHandle) as Repeticao_Titulo_Item;
                if (myItem == null)
                {
                    return;
                }

                // Any non-empty Aviso highlights the whole row, even when the Aviso column is
                // hidden.
                if (!String.IsNullOrEmpty(myItem.Aviso))
                {
                    // A light orange background marks rows with a warning. The flag is set so this
                    // colour replaces the view's default row background.
                    e.Appearance.BackColor = Color.FromArgb(255, 235, 200);
                    e.Appearance.Options.UseBackColor = true;
                }
            };

            // For example, the count under Nº follows its centred header. Columns with default
            // header alignment keep the default footer alignment.
            gridView_Previa.CustomDrawFooterCell += (s, e) =>
            {
                // Footer text takes the header alignment, so the amount total lines up right under
                // its right-aligned header.
                e.Appearance.TextOptions.HAlignment = e.Column.AppearanceHeader.HAlignment;
            };
        }

        /// <summary>
        /// The grid binds to this list itself, so edits in the grid change its items.
        /// </summary>
        public void Carregar(List<Repeticao_Titulo_Item> listItens)
        {
            // Refreshing right after binding makes the grid show the current contents even when
            // the same list instance is passed again.
            gridControl_Previa.DataSource = listItens;
            gridControl_Previa.RefreshDataSource();
        }

        /// <summary>
        /// A plain List raises no change notifications, so call this after the items are changed
        /// outside the grid.
        /// </summary>
        public void Atualizar()
        {
            gridControl_Previa.RefreshDataSource();
        }

        /// <summary>
        /// Call this before reading the items. Otherwise a value still being typed in the cell has
        /// not reached its item.
        /// </summary>
        public void Confirmar_Edicao()
        {
            // CloseEditor posts the typed value to the cell first, so UpdateCurrentRow then
            // commits a row that already contains it.
            gridView_Previa.CloseEditor();
            gridView_Previa.UpdateCurrentRow();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Defines eight columns, each bound by FieldName to a property of the item. Parcela is
        /// zero-padded to four digits, so 7 shows as 0007. The two dates show as dd/MM/yyyy.
        /// Sequencia carries the row-count summary and Valor the currency sum. Documento, Descricao
        /// and Aviso are the only columns without a fixed width.
        /// </summary>
        private void InitializeComponent()
        {
            this.gridControl_Previa = new DevExpress.XtraGrid.GridControl();
            this.gridView_Previa = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Sequencia = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Parcela = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Emissao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Vencimento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemDateEdit_Vencimento = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.gridColumn_Documento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Descricao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Valor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit_Valor = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gridColumn_Aviso = new DevExpress.XtraGrid.Columns.GridColumn();

            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Previa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Previa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit_Vencimento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit_Vencimento.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit_Valor)).BeginInit();
            this.SuspendLayout();

            this.gridControl_Previa.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Previa.Location = new System.Drawing.Point(0, 0);
            this.gridControl_Previa.MainView = this.gridView_Previa;
            this.gridControl_Previa.Name = "gridControl_Previa";
            this.gridControl_Previa.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemDateEdit_Vencimento,
            this.repositoryItemTextEdit_Valor});
            this.gridControl_Previa.Size = new System.Drawing.Size(860, 260);
            this.gridControl_Previa.TabIndex = 0;
            this.gridControl_Previa.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Previa});

            this.gridView_Previa.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Sequencia,
            this.gridColumn_Parcela,
            this.gridColumn_Emissao,
            this.gridColumn_Vencimento,
            this.gridColumn_Documento,
            this.gridColumn_Descricao,
            this.gridColumn_Valor,
            this.gridColumn_Aviso});
            this.gridView_Previa.GridControl = this.gridControl_Previa;
            this.gridView_Previa.Name = "gridView_Previa";
            this.gridView_Previa.OptionsView.ShowFooter = true;

            this.gridColumn_Sequencia.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Sequencia.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Sequencia.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Sequencia.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Sequencia.Caption = "Nº";
            this.gridColumn_Sequencia.FieldName = "Sequencia";
            this.gridColumn_Sequencia.Name = "gridColumn_Sequencia";
            this.gridColumn_Sequencia.OptionsColumn.FixedWidth = true;
            this.gridColumn_Sequencia.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "Sequencia", "{0}")});
            this.gridColumn_Sequencia.Visible = true;
            this.gridColumn_Sequencia.VisibleIndex = 0;
            this.gridColumn_Sequencia.Width = 45;

            this.gridColumn_Parcela.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Parcela.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Parcela.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Parcela.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Parcela.Caption = "Parcela";
            this.gridColumn_Parcela.DisplayFormat.FormatString = "0000";
            this.gridColumn_Parcela.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Parcela.FieldName = "Parcela";
            this.gridColumn_Parcela.Name = "gridColumn_Parcela";
            this.gridColumn_Parcela.OptionsColumn.FixedWidth = true;
            this.gridColumn_Parcela.Visible = true;
            this.gridColumn_Parcela.VisibleIndex = 1;
            this.gridColumn_Parcela.Width = 60;

            this.gridColumn_Emissao.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Emissao.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Emissao.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Emissao.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Emissao.Caption = "Emissão";
            this.gridColumn_Emissao.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn_Emissao.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Emissao.FieldName = "Emissao";
            this.gridColumn_Emissao.Name = "gridColumn_Emissao";
            this.gridColumn_Emissao.OptionsColumn.FixedWidth = true;
            this.gridColumn_Emissao.Visible = true;
            this.gridColumn_Emissao.VisibleIndex = 2;
            this.gridColumn_Emissao.Width = 85;

            this.gridColumn_Vencimento.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Vencimento.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Vencimento.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Vencimento.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Vencimento.Caption = "Vencimento";
            this.gridColumn_Vencimento.ColumnEdit = this.repositoryItemDateEdit_Vencimento;
            this.gridColumn_Vencimento.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn_Vencimento.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Vencimento.FieldName = "Vencimento";
            this.gridColumn_Vencimento.Name = "gridColumn_Vencimento";
            this.gridColumn_Vencimento.OptionsColumn.FixedWidth = true;
            this.gridColumn_Vencimento.Visible = true;
            this.gridColumn_Vencimento.VisibleIndex = 3;
            this.gridColumn_Vencimento.Width = 95;

            this.repositoryItemDateEdit_Vencimento.AutoHeight = false;
            this.repositoryItemDateEdit_Vencimento.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemDateEdit_Vencimento.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemDateEdit_Vencimento.Name = "repositoryItemDateEdit_Vencimento";

            this.gridColumn_Documento.Caption = "Documento";
            this.gridColumn_Documento.FieldName = "Documento";
            this.gridColumn_Documento.Name = "gridColumn_Documento";
            this.gridColumn_Documento.Visible = true;
            this.gridColumn_Documento.VisibleIndex = 4;
            this.gridColumn_Documento.Width = 120;

            this.gridColumn_Descricao.Caption = "Descrição";
            this.gridColumn_Descricao.FieldName = "Descricao";
            this.gridColumn_Descricao.Name = "gridColumn_Descricao";
            this.gridColumn_Descricao.Visible = true;
            this.gridColumn_Descricao.VisibleIndex = 5;
            this.gridColumn_Descricao.Width = 240;

            this.gridColumn_Valor.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Valor.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Valor.Caption = "Valor";
            this.gridColumn_Valor.ColumnEdit = this.repositoryItemTextEdit_Valor;
            this.gridColumn_Valor.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn_Valor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Valor.FieldName = "Valor";
            this.gridColumn_Valor.Name = "gridColumn_Valor";
            this.gridColumn_Valor.OptionsColumn.FixedWidth = true;
            this.gridColumn_Valor.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Valor", "{0:C2}")});
            this.gridColumn_Valor.Visible = true;
            this.gridColumn_Valor.VisibleIndex = 6;
            this.gridColumn_Valor.Width = 110;

            this.repositoryItemTextEdit_Valor.AutoHeight = false;
            this.repositoryItemTextEdit_Valor.Name = "repositoryItemTextEdit_Valor";

            this.gridColumn_Aviso.Caption = "Aviso";
            this.gridColumn_Aviso.FieldName = "Aviso";
            this.gridColumn_Aviso.Name = "gridColumn_Aviso";
            this.gridColumn_Aviso.Visible = true;
            this.gridColumn_Aviso.VisibleIndex = 7;
            this.gridColumn_Aviso.Width = 200;

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Previa);
            this.Name = "uscRepetir_Titulo_Previa";
            this.Size = new System.Drawing.Size(860, 260);

            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Previa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Previa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit_Vencimento.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit_Vencimento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit_Valor)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
