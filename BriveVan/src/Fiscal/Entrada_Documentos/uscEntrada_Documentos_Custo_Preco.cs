/*
 * Shows the items of an incoming document in an editable grid where the user ticks, per item,
 * whether to update its replacement cost (C) and whether to recalculate list prices (P), then
 * writes those choices back onto the item objects. Exibir creates the control, calls Carregar to
 * copy the items into a DataTable with one pair of price columns per list, shows it in a dialog,
 * and calls Descarregar only when the dialog is confirmed. Each row keeps its item's position in
 * myItens, so Descarregar must run against the same list Carregar stored. While editing,
 * CellValueChanged keeps P implying C.
 */
using System;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace BriveVan.Fiscal.Entrada_Documentos
{
    public partial class uscEntrada_Documentos_Custo_Preco : XtraUserControl
    {
        /// <summary>
        /// Holds the row's position in myItens; Descarregar uses it to find the item for each row,
        /// so the mapping does not depend on the order the grid shows rows in.
        /// </summary>
        private const string cntCampo_Indice = "Indice";
        /// <summary>
        /// Must equal the FieldName of gridColumn_C set in the designer, or the checkbox would not
        /// bind to this column.
        /// </summary>
        private const string cntCampo_C = "Atualizar_Custo";
        private const string cntCampo_P = "Atualizar_Preco";

        /// <summary>
        /// Carregar stores the caller's list reference here, so Descarregar changes the caller's
        /// own item objects.
        /// </summary>
        private List<BriveVan.Negocios.Comum.Produto.Custo_Preco_Entrada_Item> myItens = new List<BriveVan.Negocios.Comum.Produto.Custo_Preco_Entrada_Item>();
        private DataTable myTabela;
        /// <summary>
        /// Set while CellValueChanged writes the partner checkbox, so any event raised by that
        /// write returns at once instead of re-applying the rules.
        /// </summary>
        private bool myAjustando;

        public uscEntrada_Documentos_Custo_Preco()
        {
            InitializeComponent();
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Itens, new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False
            });

            // Only the C and P checkboxes are editable; every other column is display only.
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Definir_Campos_Editaveis(gridView_Itens, new string[] { cntCampo_C, cntCampo_P });

            // One check editor is shared by both columns; PostEditor on each change pushes the
            // tick into the row at once, so CellValueChanged and the C/P coupling run on the click
            // rather than when the cell loses focus.
            RepositoryItemCheckEdit TCheckEdit = new RepositoryItemCheckEdit();
            TCheckEdit.EditValueChanged += (s, e) => { gridView_Itens.PostEditor(); };
            gridControl_Itens.RepositoryItems.Add(TCheckEdit);
            gridColumn_C.ColumnEdit = TCheckEdit;
            gridColumn_P.ColumnEdit = TCheckEdit;

            gridView_Itens.CellValueChanged += GridView_Itens_CellValueChanged;
            gridView_Itens.RowCellStyle += GridView_Itens_RowCellStyle;
        }

        /// <summary>
        /// Colours only the Custo and % Dif. cells from the row's Variacao text: Sobe and Desce get
        /// their own colours plus bold, and any other value gets the disabled colour without bold,
        /// which is why that branch returns before the bold line.
        /// </summary>
        private void GridView_Itens_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            if (e.Column != gridColumn_Variacao && e.Column != gridColumn_Diferenca_Percentual) return;

            string sVariacao = Convert.ToString(gridView_Itens.GetRowCellValue(e.RowHandle, gridColumn_Variacao));

            if (sVariacao == "Sobe")
            {
                e.Appearance.ForeColor = DevExpress.LookAndFeel.DXSkinColors.ForeColors.Critical;
            }
            else if (sVariacao == "Desce")
            {
                e.Appearance.ForeColor = DevExpress.LookAndFeel.DXSkinColors.ForeColors.Question;
            }
            else
            {
                e.Appearance.ForeColor = DevExpress.LookAndFeel.DXSkinColors.ForeColors.DisabledText;
                return;
            }

            e.Appearance.FontStyleDelta = System.Drawing.FontStyle.Bold;
        }

        /// <summary>
        /// Keeps P implying C: ticking P ticks C, and unticking C unticks P. Example: a row with
        /// C=false and P=false where P is ticked ends with C=true and P=true. Ticking C or
        /// unticking P changes nothing else.
        /// </summary>
        private void GridView_Itens_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            if (myAjustando) return;

            DataRow TLinha = gridView_Itens.GetDataRow(e.RowHandle);
            if (TLinha == null) return;

            myAjustando = true;
            try
            {
                //Preço sem custo atualizado recalcularia a partir do custo antigo: Preco marca Custo
                if (e.Column.FieldName == cntCampo_P && Convert.ToBoolean(TLinha[cntCampo_P])) TLinha[cntCampo_C] = true;
                else if (e.Column.FieldName == cntCampo_C && !Convert.ToBoolean(TLinha[cntCampo_C])) TLinha[cntCampo_P] = false;
            }
            finally
            {
                myAjustando = false;
            }

            // Repaints the row so the partner checkbox changed above shows its new state.
            gridView_Itens.RefreshRow(e.RowHandle);
        }

        public void Carregar(List<BriveVan.Negocios.Comum.Produto.Custo_Preco_Entrada_Item> listItens, List<BriveVan.Negocios.Comum.Produto.Custo_Preco_Entrada.Lista> listListas, bool bPrevia)
        {
            // Null lists are treated as empty, giving an empty grid with no price columns.
            myItens = listItens ?? new List<BriveVan.Negocios.Comum.Produto.Custo_Preco_Entrada_Item>();
            listListas = listListas ?? new List<BriveVan.Negocios.Comum.Produto.Custo_Preco_Entrada.Lista>();

            labelControl_Orientacao.Text = bPrevia
                ? "Marque C para atualizar o custo de reposição e P para recalcular os preços das listas. Os valores são uma prévia: custo e preço são calculados de novo no recebimento da nota."
                : "Marque C para atualizar o custo de reposição e P para recalcular os preços das listas pelo custo novo. Marcar P marca também C.";

            // The table is rebuilt on every call, so calling Carregar again discards any unsaved
            // ticks.
            myTabela = new DataTable();
            myTabela.Columns.Add(cntCampo_Indice, typeof(int));
            myTabela.Columns.Add(cntCampo_C, typeof(bool));
            myTabela.Columns.Add(cntCampo_P, typeof(bool));
            myTabela.Columns.Add("Codigo", typeof(string));
            myTabela.Columns.Add("Descricao", typeof(string));
            myTabela.Columns.Add("Quantidade", typeof(decimal));
            myTabela.Columns.Add("Saldo", typeof(decimal));
            myTabela.Columns.Add("Custo_Atual", typeof(decimal));
            myTabela.Columns.Add("Custo_Novo", typeof(decimal));
            myTabela.Columns.Add("Variacao", typeof(string));
            myTabela.Columns.Add("Diferenca_Percentual", typeof(decimal));

            // Each list adds two decimal columns named by its Numero; the item prices below
            // address these columns by TPreco.Lista, so every price's Lista has to match one of
            // the listed Numero values for the row indexer to find the column.
            foreach (BriveVan.Negocios.Comum.Produto.Custo_Preco_Entrada.Lista TLista in listListas)
            {
                myTabela.Columns.Add(string.Format("Preco_Atual_{0}", TLista.Numero), typeof(decimal));
                myTabela.Columns.Add(string.Format("Preco_Novo_{0}", TLista.Numero), typeof(decimal));
            }

            for (int iIndice = 0; iIndice < myItens.Count; iIndice++)
            {
                BriveVan.Negocios.Comum.Produto.Custo_Preco_Entrada_Item TItem = myItens[iIndice];
                DataRow TLinha = myTabela.NewRow();

                TLinha[cntCampo_Indice] = iIndice;
                // C starts ticked if the item already had either flag; P starts ticked only when
                // there are lists. Example: Atualizar_Custo=false, Atualizar_Preco=true with two
                // lists gives C=true, P=true; with no lists, C=true, P=false.
                TLinha[cntCampo_C] = TItem.Atualizar_Custo || TItem.Atualizar_Preco;
                TLinha[cntCampo_P] = TItem.Atualizar_Preco && listListas.Count > 0;
                TLinha["Codigo"] = TItem.Produto_Codigo;
                TLinha["Descricao"] = TItem.Produto_Descricao;
                TLinha["Quantidade"] = TItem.Quantidade;
                TLinha["Saldo"] = TItem.Saldo;
                TLinha["Custo_Atual"] = TItem.Custo_Atual;
                TLinha["Custo_Novo"] = TItem.Custo_Novo;
                // Only the sign of Diferenca is used: 0.5 gives Sobe, -0.5 gives Desce, 0 gives
                // Igual.
                TLinha["Variacao"] = TItem.Diferenca > 0 ? "Sobe" : TItem.Diferenca < 0 ? "Desce" : "Igual";
                TLinha["Diferenca_Percentual"] = TItem.Diferenca_Percentual;

                foreach (BriveVan.Negocios.Comum.Produto.Custo_Preco_Entrada_Preco TPreco in TItem.Precos)
                {
                    TLinha[string.Format("Preco_Atual_{0}", TPreco.Lista)] = TPreco.Preco_Atual;
                    TLinha[string.Format("Preco_Novo_{0}", TPreco.Lista)] = TPreco.Preco_Novo;
                }

                myTabela.Rows.Add(TLinha);
            }

            //Recricar as colunas de lista a cada exibição
            foreach (GridColumn TColuna in gridView_Itens.Columns.Cast<GridColumn>().Where(c => c.FieldName.StartsWith("Preco_")).ToList())
            {
                gridView_Itens.Columns.Remove(TColuna);
            }

            foreach (BriveVan.Negocios.Comum.Produto.Custo_Preco_Entrada.Lista TLista in listListas)
            {
                Adicionar_Coluna_Preco(string.Format("Preco_Atual_{0}", TLista.Numero), string.Format("{0} atual", TLista.Nome));
                Adicionar_Coluna_Preco(string.Format("Preco_Novo_{0}", TLista.Numero), string.Format("{0} novo", TLista.Nome));
            }

            // P is hidden when there are no lists to recalculate; resetting VisibleIndex puts it
            // back right after C when it is shown again.
            gridColumn_P.Visible = listListas.Count > 0;
            if (gridColumn_P.Visible) gridColumn_P.VisibleIndex = 1;

            gridControl_Itens.DataSource = myTabela;
        }

        /// <summary>
        /// Adds a price column that only displays values; price cells of an item with no price for
        /// that list stay empty.
        /// </summary>
        private void Adicionar_Coluna_Preco(string sCampo, string sTitulo)
        {
            GridColumn TColuna = gridView_Itens.Columns.AddVisible(sCampo);

            TColuna.Caption = sTitulo;
            TColuna.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            TColuna.DisplayFormat.FormatString = "n4";
            TColuna.AppearanceCell.Options.UseTextOptions = true;
            TColuna.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            TColuna.AppearanceHeader.Options.UseTextOptions = true;
            TColuna.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            TColuna.OptionsColumn.AllowEdit = false;
            TColuna.OptionsColumn.ReadOnly = true;
            TColuna.Width = 90;
        }

        public void Descarregar()
        {
            // Closing the editor and updating the current row commits a tick still being edited,
            // so the loop reads the final values.
            gridView_Itens.CloseEditor();
            gridView_Itens.UpdateCurrentRow();

            // Nothing to write back if Carregar has not built a table yet.
            if (myTabela == null) return;

            foreach (DataRow TLinha in myTabela.Rows)
            {
                BriveVan.Negocios.Comum.Produto.Custo_Preco_Entrada_Item TItem = myItens[Convert.ToInt32(TLinha[cntCampo_Indice])];

                TItem.Atualizar_Custo = Convert.ToBoolean(TLinha[cntCampo_C]);
                //Atualizar_Preco sozinho sem custo perde o custo atualizado: marcar o preço marca o custo
                TItem.Atualizar_Preco = TItem.Atualizar_Custo && Convert.ToBoolean(TLinha[cntCampo_P]);
            }
        }

        /// <summary>
        /// Returns false on cancel without calling Descarregar, so the items keep their incoming
        /// flags; returns true after writing the user's choices. The using block disposes the
        /// control once the dialog closes.
        /// </summary>
        public static bool Exibir(List<BriveVan.Negocios.Comum.Produto.Custo_Preco_Entrada_Item> listItens, List<BriveVan.Negocios.Comum.Produto.Custo_Preco_Entrada.Lista> listListas, bool bPrevia)
        {
            using (uscEntrada_Documentos_Custo_Preco TscTela = new uscEntrada_Documentos_Custo_Preco())
            {
                TscTela.Carregar(listItens, listListas, bPrevia);

                Util.Trabalho.Descansar();

                string sInformacao = bPrevia
                    ? "Decida o que esta nota atualiza no cadastro dos produtos. A decisão fica gravada na pré-nota e é aplicada no recebimento. Cancelar não libera a pré-nota."
                    : "Decida o que esta nota atualiza no cadastro dos produtos. Confirmar grava a nota com essa decisão. Cancelar volta sem gravar.";

                BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios TFormulario = new BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios();

                if (!TFormulario.CALTARIX_Exibir_Janela_UserControl("Custo e Preço", sInformacao, TscTela, new System.Drawing.Size(1100, 520), new DevExpress.XtraLayout.Utils.Padding(10)))
                {
                    return false;
                }

                TscTela.Descarregar();
                return true;
            }
        }
    }
}
