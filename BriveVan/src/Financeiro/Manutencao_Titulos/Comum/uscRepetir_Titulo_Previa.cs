/*
 * A WinForms user control that shows a caller-supplied list of Repeticao_Titulo_Item rows in a
 * DevExpress grid and reports edits to due date and amount as events. The constructor first builds
 * the grid, its columns and editors in InitializeComponent. It then applies view settings, the
 * editable fields, the amount format and three view handlers in Inicializar_Componentes. A caller
 * binds the list with Carregar, calls Atualizar after changing items outside the grid, and calls
 * Confirmar_Edicao before reading values back.
 */
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Financeiro.Titulo_Repeticao;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace BriveVan.Financeiro.Manutencao_Titulos.Comum
{
    /// <summary>
    /// Preview grid of repeated bill installments; the caller supplies the rows and reacts to edits
    /// of due date and amount.
    /// </summary>
    public class uscRepetir_Titulo_Previa : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Every column's FieldName is taken with nameof from a Repeticao_Titulo_Item property, so
        /// renaming a property there also updates the binding here at compile time.
        /// </summary>
        DevExpress.XtraGrid.GridControl gridControl_Previa;
        DevExpress.XtraGrid.Views.Grid.GridView gridView_Previa;
        DevExpress.XtraGrid.Columns.GridColumn gridColumn_Sequencia;
        DevExpress.XtraGrid.Columns.GridColumn gridColumn_Parcela;
        DevExpress.XtraGrid.Columns.GridColumn gridColumn_Emissao;
        DevExpress.XtraGrid.Columns.GridColumn gridColumn_Vencimento;
        DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit_Vencimento;
        DevExpress.XtraGrid.Columns.GridColumn gridColumn_Documento;
        DevExpress.XtraGrid.Columns.GridColumn gridColumn_Descricao;
        DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor;
        DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit_Valor;
        DevExpress.XtraGrid.Columns.GridColumn gridColumn_Aviso;

        /// <summary>
        /// Both events pass EventArgs.Empty and no row or value, so a handler has to read the bound
        /// list itself to find what changed.
        /// </summary>
        public event EventHandler Vencimento_Alterado;
        public event EventHandler Valor_Alterado;

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public uscRepetir_Titulo_Previa()
        {
            InitializeComponent();
            // This call must come after InitializeComponent, because it calls methods on
            // gridView_Previa and repositoryItemTextEdit_Valor, which are null until that method
            // creates them.
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            gridView_Previa.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = false,
                Exibir_Painel_Busca = false,
                Permitir_Filtrar_Coluna = false
            });

            // Only these two fields stay editable; every other column is read-only even though the
            // view itself is set as editable.
            gridView_Previa.CALTARIX_Definir_Campos_Editaveis(new string[] { nameof(BriveVan.Negocios.Financeiro.Titulo_Repeticao.Repeticao_Titulo_Item.Vencimento),
                                                                        nameof(BriveVan.Negocios.Financeiro.Titulo_Repeticao.Repeticao_Titulo_Item.Valor)});

            // This editor is attached only to gridColumn_Valor, through ColumnEdit, so this
            // numeric format affects amounts and no other column.
            repositoryItemTextEdit_Valor.CALTARIX_Ajustar_Campo_Numerico("#,###,###,##0.00");

            gridView_Previa.CellValueChanged += (s, e) =>
            {
                // Only Vencimento and Valor raise events; edits to any other column notify no one.
                if (e.Column == gridColumn_Vencimento)
                    Vencimento_Alterado?.Invoke(this, EventArgs.Empty);
                else if (e.Column == gridColumn_Valor)
                {
                    // Totals are recomputed before Valor_Alterado fires, so a handler that reads
                    // the footer sum sees the edited amount.
                    gridView_Previa.UpdateTotalSummary();
                    Valor_Alterado?.Invoke(this, EventArgs.Empty);
                }
            };

            // linhas com aviso em fundo amarelado
            gridView_Previa.RowStyle += (s, e) =>
            {
                // Negative handles are group or special rows with no data item behind them, so
                // they are left with the default style.
                if (e.RowHandle < 0) return;
                // The as cast gives null for a row of any other type, and the null check below
                // then leaves that row with its default style.
                var item = gridView_Previa.GetRow(e.RowHandle) as Repeticao_Titulo_Item;
                if (item != null && !string.IsNullOrEmpty(item.Aviso))
                {
                    e.Appearance.BackColor = Color.FromArgb(255, 235, 200);
                    e.Appearance.Options.UseBackColor = true;
                }
            };

            gridView_Previa.CustomDrawFooterCell += (s, e) =>
            {
                // Footer text follows the header alignment, so the right-aligned Valor header
                // keeps its total lined up with the column.
                e.Appearance.TextOptions.HAlignment = e.Column.AppearanceHeader.HAlignment;
            };
        }

        /// <summary>
        /// The list is bound by reference, so grid edits write straight into these items; Atualizar
        /// only redraws after outside changes.
        /// </summary>
        public void Carregar(List<Repeticao_Titulo_Item> listItens)
        {
            // List<T> raises no change notifications, so rows added to or removed from the list
            // after binding stay hidden until Atualizar calls RefreshDataSource.
            gridControl_Previa.DataSource = listItens;
            gridControl_Previa.RefreshDataSource();
        }

        public void Atualizar()
        {
            gridControl_Previa.RefreshDataSource();
        }

        /// <summary>
        /// Call this before reading the items: it commits a value still being typed in the open
        /// editor into the bound row.
        /// </summary>
        public void Confirmar_Edicao()
        {
            // Closing the editor writes its value into the cell, which can raise CellValueChanged
            // and so fire Vencimento_Alterado or Valor_Alterado from inside this call.
            // UpdateCurrentRow then ends the edit of the row.
            gridView_Previa.CloseEditor();
            gridView_Previa.UpdateCurrentRow();
        }

        /// <summary>
        /// BeginInit, EndInit and SuspendLayout wrap the setup so that the grid and its editors
        /// take all settings together. The Sequencia footer counts the rows, and the Valor footer
        /// sums the amounts in currency format.
        /// </summary>
        private void InitializeComponent()
        {
            gridControl_Previa = new DevExpress.XtraGrid.GridControl();
            gridView_Previa = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn_Sequencia = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Parcela = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Emissao = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Vencimento = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemDateEdit_Vencimento = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            gridColumn_Documento = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Descricao = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Valor = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemTextEdit_Valor = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            gridColumn_Aviso = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)gridControl_Previa).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Previa).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemDateEdit_Vencimento).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemDateEdit_Vencimento.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextEdit_Valor).BeginInit();
            SuspendLayout();

            gridControl_Previa.Dock = System.Windows.Forms.DockStyle.Fill;
            gridControl_Previa.Location = new System.Drawing.Point(0, 0);
            gridControl_Previa.MainView = gridView_Previa;
            gridControl_Previa.Name = "gridControl_Previa";
            gridControl_Previa.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
                repositoryItemDateEdit_Vencimento,
                repositoryItemTextEdit_Valor});
            gridControl_Previa.Size = new System.Drawing.Size(860, 260);
            gridControl_Previa.TabIndex = 0;
            gridControl_Previa.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Previa });

            gridView_Previa.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                gridColumn_Sequencia,
                gridColumn_Parcela,
                gridColumn_Emissao,
                gridColumn_Vencimento,
                gridColumn_Documento,
                gridColumn_Descricao,
                gridColumn_Valor,
                gridColumn_Aviso});
            gridView_Previa.GridControl = gridControl_Previa;
            gridView_Previa.Name = "gridView_Previa";
            gridView_Previa.OptionsView.ShowFooter = true;

            gridColumn_Sequencia.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Sequencia.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Sequencia.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Sequencia.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Sequencia.Caption = "Nº";
            gridColumn_Sequencia.FieldName = nameof(BriveVan.Negocios.Financeiro.Titulo_Repeticao.Repeticao_Titulo_Item.Sequencia);
            gridColumn_Sequencia.Name = "gridColumn_Sequencia";
            gridColumn_Sequencia.OptionsColumn.FixedWidth = true;
            gridColumn_Sequencia.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
                new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, nameof(BriveVan.Negocios.Financeiro.Titulo_Repeticao.Repeticao_Titulo_Item.Sequencia), "{0}")});
            gridColumn_Sequencia.Visible = true;
            gridColumn_Sequencia.VisibleIndex = 0;
            gridColumn_Sequencia.Width = 45;

            gridColumn_Parcela.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Parcela.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Parcela.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Parcela.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Parcela.Caption = "Parcela";
            gridColumn_Parcela.DisplayFormat.FormatString = "0000";
            gridColumn_Parcela.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Parcela.FieldName = nameof(BriveVan.Negocios.Financeiro.Titulo_Repeticao.Repeticao_Titulo_Item.Parcela);
            gridColumn_Parcela.Name = "gridColumn_Parcela";
            gridColumn_Parcela.OptionsColumn.FixedWidth = true;
            gridColumn_Parcela.Visible = true;
            gridColumn_Parcela.VisibleIndex = 1;
            gridColumn_Parcela.Width = 60;

            gridColumn_Emissao.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Emissao.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Emissao.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Emissao.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Emissao.Caption = "Emissão";
            gridColumn_Emissao.DisplayFormat.FormatString = "dd/MM/yyyy";
            gridColumn_Emissao.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            gridColumn_Emissao.FieldName = nameof(BriveVan.Negocios.Financeiro.Titulo_Repeticao.Repeticao_Titulo_Item.Emissao);
            gridColumn_Emissao.Name = "gridColumn_Emissao";
            gridColumn_Emissao.OptionsColumn.FixedWidth = true;
            gridColumn_Emissao.Visible = true;
            gridColumn_Emissao.VisibleIndex = 2;
            gridColumn_Emissao.Width = 85;

            gridColumn_Vencimento.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Vencimento.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Vencimento.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Vencimento.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Vencimento.Caption = "Vencimento";
            gridColumn_Vencimento.ColumnEdit = repositoryItemDateEdit_Vencimento;
            gridColumn_Vencimento.DisplayFormat.FormatString = "dd/MM/yyyy";
            gridColumn_Vencimento.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            gridColumn_Vencimento.FieldName = nameof(BriveVan.Negocios.Financeiro.Titulo_Repeticao.Repeticao_Titulo_Item.Vencimento);
            gridColumn_Vencimento.Name = "gridColumn_Vencimento";
            gridColumn_Vencimento.OptionsColumn.FixedWidth = true;
            gridColumn_Vencimento.Visible = true;
            gridColumn_Vencimento.VisibleIndex = 3;
            gridColumn_Vencimento.Width = 95;

            repositoryItemDateEdit_Vencimento.AutoHeight = false;
            repositoryItemDateEdit_Vencimento.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            repositoryItemDateEdit_Vencimento.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            repositoryItemDateEdit_Vencimento.Name = "repositoryItemDateEdit_Vencimento";

            gridColumn_Documento.Caption = "Documento";
            gridColumn_Documento.FieldName = nameof(BriveVan.Negocios.Financeiro.Titulo_Repeticao.Repeticao_Titulo_Item.Documento);
            gridColumn_Documento.Name = "gridColumn_Documento";
            gridColumn_Documento.Visible = true;
            gridColumn_Documento.VisibleIndex = 4;
            gridColumn_Documento.Width = 120;

            gridColumn_Descricao.Caption = "Descrição";
            gridColumn_Descricao.FieldName = nameof(BriveVan.Negocios.Financeiro.Titulo_Repeticao.Repeticao_Titulo_Item.Descricao);
            gridColumn_Descricao.Name = "gridColumn_Descricao";
            gridColumn_Descricao.Visible = true;
            gridColumn_Descricao.VisibleIndex = 5;
            gridColumn_Descricao.Width = 240;

            gridColumn_Valor.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Valor.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Valor.Caption = "Valor";
            gridColumn_Valor.ColumnEdit = repositoryItemTextEdit_Valor;
            gridColumn_Valor.DisplayFormat.FormatString = "{0:C2}";
            gridColumn_Valor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Valor.FieldName = nameof(BriveVan.Negocios.Financeiro.Titulo_Repeticao.Repeticao_Titulo_Item.Valor);
            gridColumn_Valor.Name = "gridColumn_Valor";
            gridColumn_Valor.OptionsColumn.FixedWidth = true;
            gridColumn_Valor.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
                new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, nameof(BriveVan.Negocios.Financeiro.Titulo_Repeticao.Repeticao_Titulo_Item.Valor), "{0:C2}")});
            gridColumn_Valor.Visible = true;
            gridColumn_Valor.VisibleIndex = 6;
            gridColumn_Valor.Width = 110;

            repositoryItemTextEdit_Valor.AutoHeight = false;
            repositoryItemTextEdit_Valor.Name = "repositoryItemTextEdit_Valor";

            gridColumn_Aviso.Caption = "Aviso";
            gridColumn_Aviso.FieldName = nameof(BriveVan.Negocios.Financeiro.Titulo_Repeticao.Repeticao_Titulo_Item.Aviso);
            gridColumn_Aviso.Name = "gridColumn_Aviso";
            gridColumn_Aviso.Visible = true;
            gridColumn_Aviso.VisibleIndex = 7;
            gridColumn_Aviso.Width = 200;

            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(gridControl_Previa);
            Name = "uscRepetir_Titulo_Previa";
            Size = new System.Drawing.Size(860, 260);
            ((System.ComponentModel.ISupportInitialize)gridControl_Previa).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Previa).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemDateEdit_Vencimento.CalendarTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemDateEdit_Vencimento).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextEdit_Valor).EndInit();
            ResumeLayout(false);
        }
    }
}
