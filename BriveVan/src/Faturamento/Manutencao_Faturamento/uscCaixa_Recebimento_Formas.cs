/*
 * A user control that lists the payment forms of a Lancamentos_Recebimento collection in an
 * editable grid. It copies each entry's Linha, Tipo.Nome, Valor and Resumo into a DataTable bound
 * to the grid. Carregar must be called first: it stores the collection, builds the table and
 * focuses a starting row. An edited amount is handed to the collection's Alterar_Valor during
 * validation, and the accepted change triggers Atualizar, which copies values and summaries back
 * into the table and raises Alterado. The ribbon buttons and a double click run Lancar_Saldo or
 * Repetir_Forma on the collection, each first committing any open edit.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars.Docking2010.Views;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraLayout.Customization;
using DevExpress.XtraTreeList.Columns;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Faturamento.Caixa;

namespace BriveVan.Faturamento.Manutencao_Faturamento
{
    /* Componente da tela de recebimento do caixa - edita os valores das formas
     * vindos de Lancamentos_Recebimento. */
    public class uscCaixa_Recebimento_Formas : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// These names serve both as DataTable column names and as grid FieldName values. Linha has
        /// no grid column, so it stays hidden but is still read by field name to map rows back to
        /// entries.
        /// </summary>
        private const string cntCol_Linha = "GridCol_Linha";
        private const string cntCol_Tipo = "GridCol_Tipo";
        private const string cntCol_Valor = "GridCol_Valor";
        private const string cntCol_Detalhe = "GridCol_Detalhe";

        /// <summary>
        /// Null until Carregar runs.
        /// </summary>
        private Negocios.Faturamento.Caixa.Lancamentos_Recebimento myLancamentos;
        /// <summary>
        /// Rebuilt from scratch by Montar_Tabela. Each row is tied to an entry only through its
        /// Linha value.
        /// </summary>
        private DataTable myTabela;
        private bool myAtualizando; // impede o ciclo de eventos durante o refresh da tabela

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Lancar_Saldo;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Repetir_Forma;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraGrid.GridControl gridControl_Formas;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Formas;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Tipo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Detalhe;

        /* Disparado quando os valores das formas são alterados */
        public event EventHandler Alterado;

        /* Disparado quando a forma selecionada muda */
        public event EventHandler Linha_Selecionada;

        public uscCaixa_Recebimento_Formas()
        {
            InitializeComponent();

            ExtGridView.GridView_Atributos gridViewAtributos = new ExtGridView.GridView_Atributos
            {
                Editavel = DefaultBoolean.True,
                Quebrar_Linha_Header = DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.False,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DefaultBoolean.True,
                Exibir_Linhas_Verticais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Rodape = DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false,
                Permitir_Filtrar_Coluna = false
            };

            ExtGridView.CALTARIX_Ajustar_UI(gridView_Formas, gridViewAtributos);
            // Only the Valor column accepts edits; Tipo and Detalhe are display only.
            ExtGridView.CALTARIX_Definir_Campos_Editaveis(gridView_Formas, cntCol_Valor);

            // Turning off sorting keeps the grid rows in the order Montar_Tabela added them.
            gridView_Formas.OptionsCustomization.AllowSort = false;

            gridView_Formas.ValidatingEditor +=
                new BaseContainerValidateEditorEventHandler(GridView_Formas_ValidatingEditor);

            // After an accepted Valor edit, every row is refreshed from the collection. The flag
            // skips the cell writes that Atualizar makes itself, so a refresh cannot start another
            // refresh.
            gridView_Formas.CellValueChanged +=
                (s, e) => { if (!myAtualizando && e.Column == gridColumn_Valor) Atualizar(); };

            gridView_Formas.DoubleClick += GridView_Formas_DoubleClick;

            gridView_Formas.FocusedRowChanged +=
                (s, e) => Linha_Selecionada?.Invoke(this, EventArgs.Empty);

            barButtonItem_Lancar_Saldo.ItemClick += (s, e) => Lancar_Saldo();
            barButtonItem_Repetir_Forma.ItemClick += (s, e) => Repetir_Forma();
        }

        #region "Métodos Públicos"

        public void Carregar(Negocios.Faturamento.Caixa.Lancamentos_Recebimento objLancamentos)
        {
            myLancamentos = objLancamentos;

            Montar_Tabela();

            // FirstOrDefault yields 0 when no entry has a positive value, and 0 is then treated as
            // "none found". For example, with Linha 1, 2, 3 and values 0, 50, 0, row 2 gets focus.
            // With all values 0 it falls back to the first entry's Linha, or to 0 when the
            // collection is empty.
            int iLinhaFoco = myLancamentos.Lancamentos
                                          .Where(l => l.Valor > 0)
                                          .Select(l => l.Linha)
                                          .FirstOrDefault();

            Focar_Linha(iLinhaFoco > 0 ? iLinhaFoco : (myLancamentos.Lancamentos.Count > 0 ? myLancamentos.Lancamentos[0].Linha : 0));

            // The Valor column gets focus so the user can type an amount right away.
            gridView_Formas.FocusedColumn = gridColumn_Valor;
        }

        /* Encerra a edição em curso e grava a linha atual. */
        public void Descarregar()
        {
            // CloseEditor posts the open cell editor, which runs ValidatingEditor.
            // UpdateCurrentRow then commits the row to the DataTable.
            gridView_Formas.CloseEditor();
            gridView_Formas.UpdateCurrentRow();
        }

        public Negocios.Faturamento.Caixa.Lancamento_Recebimento Lancamento_Selecionado
        {
            get
            {
                // Returns null before Carregar, or when the focused handle is not a data row.
                if (myLancamentos == null || gridView_Formas.FocusedRowHandle < 0)
                    return null;

                object objLinha = gridView_Formas.GetRowCellValue(gridView_Formas.FocusedRowHandle, cntCol_Linha);

                if (objLinha == null || objLinha == DBNull.Value)
                    return null;

                int iLinha = Convert.ToInt32(objLinha);

                // Null if no entry in the collection has the row's Linha.
                return myLancamentos.Lancamentos.FirstOrDefault(l => l.Linha == iLinha);
            }
        }
        #endregion

        #region "Métodos Privados - Tela"

        /// <summary>
        /// Assigning a new DataSource resets the grid focus, so callers refocus with Focar_Linha
        /// afterwards.
        /// </summary>
        private void Montar_Tabela()
        {
            myTabela = new DataTable();

            myTabela.Columns.Add(cntCol_Linha, typeof(int));
            myTabela.Columns.Add(cntCol_Tipo, typeof(string));
            myTabela.Columns.Add(cntCol_Valor, typeof(decimal));
            myTabela.Columns.Add(cntCol_Detalhe, typeof(string));

            foreach (Negocios.Faturamento.Caixa.Lancamento_Recebimento objLancamento in myLancamentos.Lancamentos)
            {
                myTabela.Rows.Add(objLancamento.Linha,
                                  objLancamento.Tipo.Nome,
                                  objLancamento.Valor,
                                  myLancamentos.Resumo(objLancamento));
            }

            gridControl_Formas.DataSource = myTabela;
        }

        /* Atualiza os valores e resumos da tabela a partir da coleção de lançamentos. */
        public void Atualizar()
        {
            if (myLancamentos == null)
                return;

            myAtualizando = true;

            try
            {
                // Rows are matched to entries by Linha. A row with no matching entry is left as
                // is. An entry added since the last Montar_Tabela has no row and is not shown
                // here.
                foreach (DataRow objRow in myTabela.Rows)
                {
                    int iLinha = Convert.ToInt32(objRow[cntCol_Linha]);

                    Negocios.Faturamento.Caixa.Lancamento_Recebimento objLancamento =
                        myLancamentos.Lancamentos.FirstOrDefault(l => l.Linha == iLinha);

                    if (objLancamento != null)
                    {
                        // Only cells whose content differs are written.
                        if (Convert.ToDecimal(objRow[cntCol_Valor]) != objLancamento.Valor)
                            objRow[cntCol_Valor] = objLancamento.Valor;

                        string sResumo = myLancamentos.Resumo(objLancamento);
                        if (objRow[cntCol_Detalhe].ToString() != sResumo)
                            objRow[cntCol_Detalhe] = sResumo;
                    }
                }
            }
            finally
            {
                // The flag is cleared even if a conversion or lookup throws.
                myAtualizando = false;
            }

            // Alterado is raised after the guarded block, once per refresh.
            Alterado?.Invoke(this, EventArgs.Empty);
        }

        private void Focar_Linha(int iLinha)
        {
            // A linear search over the visible row handles. If no row has the given Linha, focus
            // stays where it was.
            for (int iLoop = 0; iLoop < gridView_Formas.RowCount; iLoop++)
            {
                if (Convert.ToInt32(gridView_Formas.GetRowCellValue(iLoop, cntCol_Linha)) == iLinha)
                {
                    gridView_Formas.FocusedRowHandle = iLoop;
                    break;
                }
            }
        }

        #endregion

        #region "Eventos da Tela"

        private void GridView_Formas_ValidatingEditor(object sender,
                                                      DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            // Edits in any other column pass without checks.
            if (gridView_Formas.FocusedColumn != gridColumn_Valor)
                return;

            // Blank text counts as zero. TryParse uses the current culture, so under pt-BR
            // "1.234,56" parses as 1234.56.
            string sTexto = e.Value == null ? string.Empty : e.Value.ToString().Trim();
            decimal dValor;

            if (sTexto == string.Empty)
                dValor = 0;
            else if (!decimal.TryParse(sTexto, out dValor))
            {
                e.ErrorText = "Valor inválido.";
                e.Valid = false;
                return;
            }

            // The collection decides whether the amount is accepted. If it returns an Exception,
            // its message is shown and the editor stays open with the value rejected.
            Exception objErro = myLancamentos.Alterar_Valor(Lancamento_Selecionado, dValor);

            if (objErro != null)
            {
                e.ErrorText = objErro.Message;
                e.Valid = false;
                return;
            }

            // The cell receives the amount rounded to two places with Math.Round's default to-even
            // rule. For example, 10.125 becomes 10.12.
            e.Value = Math.Round(dValor, 2);
        }

        //Duplo clique na linha, fora da coluna de valor, lança o saldo restante
        private void GridView_Formas_DoubleClick(object sender, EventArgs e)
        {
            // The current mouse position is converted to grid coordinates to find what was
            // double-clicked.
            GridHitInfo objHit = gridView_Formas.CalcHitInfo(gridControl_Formas.PointToClient(Control.MousePosition));

            // Double clicks on headers, empty space, non-data rows or the Valor cell do nothing.
            if (!objHit.InRowCell || objHit.RowHandle < 0 || objHit.Column == gridColumn_Valor)
                return;

            Lancar_Saldo();
        }

        private void Lancar_Saldo()
        {
            Negocios.Faturamento.Caixa.Lancamento_Recebimento objLancamento = Lancamento_Selecionado;

            if (objLancamento == null)
                return;

            // A pending edit is committed first, so the collection works from the posted amounts.
            Descarregar();

            Exception objErro = myLancamentos.Lancar_Saldo(objLancamento);

            if (objErro != null)
            {
                // On failure the error goes to the shared error handler and the table is not
                // refreshed.
                Util.Erros.Processar_Erro(objErro, null);
                return;
            }

            // Shows the new amount in the grid and raises Alterado.
            Atualizar();
        }

        private void Repetir_Forma()
        {
            Negocios.Faturamento.Caixa.Lancamento_Recebimento objLancamento = Lancamento_Selecionado;

            if (objLancamento == null)
                return;

            Descarregar();

            // Repetir returns the new entry, or null, in which case the grid is left untouched.
            Negocios.Faturamento.Caixa.Lancamento_Recebimento objNovo = myLancamentos.Repetir(objLancamento);

            if (objNovo == null)
                return;

            // A full rebuild is needed because the new entry needs its own row, and Atualizar only
            // updates rows that already exist.
            Montar_Tabela();

            Focar_Linha(objNovo.Linha);

            gridView_Formas.FocusedColumn = gridColumn_Valor;

            // Raised directly here because Atualizar is not called on this path.
            Alterado?.Invoke(this, EventArgs.Empty);
        }
        #endregion

        #region "Designer"

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container and what it holds before the base cleanup.
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a ribbon with the two buttons (item Ids 1 and 2, MaxItemId 3) above a grid that
        /// fills the rest of the control. The grid has three visible columns bound through the
        /// field-name constants.
        /// </summary>
        private void InitializeComponent()
        {
            ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            barButtonItem_Lancar_Saldo = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem_Repetir_Forma = new DevExpress.XtraBars.BarButtonItem();
            ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            gridControl_Formas = new DevExpress.XtraGrid.GridControl();
            gridView_Formas = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn_Tipo = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Valor = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Detalhe = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)ribbonControl1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridControl_Formas).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Formas).BeginInit();
            SuspendLayout();
            //
            // ribbonControl1
            //
            ribbonControl1.AllowMinimizeRibbon = false;
            ribbonControl1.DrawGroupCaptions = DefaultBoolean.False;
            ribbonControl1.DrawGroupsBorderMode = DefaultBoolean.True;
            ribbonControl1.ExpandCollapseItem.Id = 0;
            ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
                ribbonControl1.ExpandCollapseItem,
                barButtonItem_Lancar_Saldo,
                barButtonItem_Repetir_Forma});
            ribbonControl1.Location = new System.Drawing.Point(0, 0);
            ribbonControl1.MaxItemId = 3;
            ribbonControl1.Name = "ribbonControl1";
            ribbonControl1.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] { ribbonPage1 });
            ribbonControl1.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2019;
            ribbonControl1.ShowApplicationButton = DefaultBoolean.False;
            ribbonControl1.ShowDisplayOptionsMenuButton = DefaultBoolean.False;
            ribbonControl1.ShowExpandCollapseButton = DefaultBoolean.False;
            ribbonControl1.ShowMoreCommandsButton = DefaultBoolean.False;
            ribbonControl1.ShowPageHeadersInFormCaption = DefaultBoolean.False;
            ribbonControl1.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
            ribbonControl1.ShowQatLocationSelector = false;
            ribbonControl1.ShowToolbarCustomizeItem = false;
            ribbonControl1.Size = new System.Drawing.Size(760, 57);
            ribbonControl1.Toolbar.ShowCustomizeItem = false;
            ribbonControl1.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            //
            // barButtonItem_Lancar_Saldo
            //
            barButtonItem_Lancar_Saldo.Caption = "Lançar Saldo";
            barButtonItem_Lancar_Saldo.Id = 1;
            barButtonItem_Lancar_Saldo.Name = "barButtonItem_Lancar_Saldo";
            //
            // barButtonItem_Repetir_Forma
            //
            barButtonItem_Repetir_Forma.Caption = "Repetir Forma";
            barButtonItem_Repetir_Forma.Id = 2;
            barButtonItem_Repetir_Forma.Name = "barButtonItem_Repetir_Forma";
            //
            // ribbonPage1
            //
            ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] { ribbonPageGroup1 });
            ribbonPage1.Name = "ribbonPage1";
            ribbonPage1.Text = "Principal";
            //
            // ribbonPageGroup1
            //
            ribbonPageGroup1.ItemLinks.Add(barButtonItem_Lancar_Saldo);
            ribbonPageGroup1.ItemLinks.Add(barButtonItem_Repetir_Forma);
            ribbonPageGroup1.Name = "ribbonPageGroup1";
            ribbonPageGroup1.Text = "ribbonPageGroup1";
            //
            // gridControl_Formas
            //
            gridControl_Formas.Dock = System.Windows.Forms.DockStyle.Fill;
            gridControl_Formas.Location = new System.Drawing.Point(0, 57);
            gridControl_Formas.MainView = gridView_Formas;
            gridControl_Formas.MenuManager = ribbonControl1;
            gridControl_Formas.Name = "gridControl_Formas";
            gridControl_Formas.Size = new System.Drawing.Size(760, 263);
            gridControl_Formas.TabIndex = 0;
            gridControl_Formas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Formas });
            //
            // gridView_Formas
            //
            gridView_Formas.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                gridColumn_Tipo,
                gridColumn_Valor,
                gridColumn_Detalhe});
            gridView_Formas.GridControl = gridControl_Formas;
            gridView_Formas.Name = "gridView_Formas";
            //
            // gridColumn_Tipo
            //
            gridColumn_Tipo.Caption = "Forma de Pagamento";
            gridColumn_Tipo.FieldName = cntCol_Tipo;
            gridColumn_Tipo.Name = "gridColumn_Tipo";
            gridColumn_Tipo.Visible = true;
            gridColumn_Tipo.VisibleIndex = 0;
            gridColumn_Tipo.Width = 280;
            //
            // gridColumn_Valor
            //
            gridColumn_Valor.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            gridColumn_Valor.AppearanceCell.Options.UseFont = true;
            gridColumn_Valor.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Valor.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            gridColumn_Valor.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Valor.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
            gridColumn_Valor.Caption = "Valor";
            gridColumn_Valor.DisplayFormat.FormatString = "N2";
            gridColumn_Valor.DisplayFormat.FormatType = FormatType.Numeric;
            gridColumn_Valor.FieldName = cntCol_Valor;
            gridColumn_Valor.Name = "gridColumn_Valor";
            gridColumn_Valor.Visible = true;
            gridColumn_Valor.VisibleIndex = 1;
            gridColumn_Valor.Width = 140;
            //
            // gridColumn_Detalhe
            //
            gridColumn_Detalhe.Caption = "Detalhe";
            gridColumn_Detalhe.FieldName = cntCol_Detalhe;
            gridColumn_Detalhe.Name = "gridColumn_Detalhe";
            gridColumn_Detalhe.Visible = true;
            gridColumn_Detalhe.VisibleIndex = 2;
            gridColumn_Detalhe.Width = 320;
            //
            // uscCaixa_Recebimento_Formas
            //
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(gridControl_Formas);
            Controls.Add(ribbonControl1);
            Name = "uscCaixa_Recebimento_Formas";
            Size = new System.Drawing.Size(760, 320);
            ((System.ComponentModel.ISupportInitialize)ribbonControl1).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridControl_Formas).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Formas).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
