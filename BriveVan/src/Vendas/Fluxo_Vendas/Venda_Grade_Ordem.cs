/*
 * Moves the selected items of a sales document one position up or down from the entry grid, using
 * two buttons or Ctrl+Up/Ctrl+Down. The constructor turns on row multi-selection and wires both
 * buttons and the key handler to Mover. Mover collects the items behind the selected rows and asks
 * the document to move them. After a move it reorders the grid rows from the document, reselects
 * the moved items and raises CALTARIX_Itens_Movidos. Moving stays off until Editavel is set to
 * true.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Vendas;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using static BriveVan.Util;

namespace BriveVan.Vendas.Fluxo_Vendas
{
    //
    // Sobe e desce os itens de um documento de venda na grade de entrada.
    //
    internal class Venda_Grade_Ordem<TItem>
        where TItem : class
    {
        private readonly DevExpress.XtraGrid.Views.Grid.GridView myGrade;
        /// <summary>
        /// Both delegates are called on each move, so they give the document and row list that are
        /// current at that moment rather than at construction.
        /// </summary>
        private readonly Func<Venda_Documento<TItem>> myDocumento;
        private readonly Func<List<Venda_Grade_Item>> myLinhas;
        private readonly SimpleButton mySubir;
        private readonly SimpleButton myDescer;
        private bool myEditavel;

        public bool Editavel
        {
            get { return myEditavel; }
            // Only the buttons are disabled here; the keyboard shortcut is blocked by the
            // myEditavel check inside Mover.
            set
            {
                myEditavel = value;
                mySubir.Enabled = value;
                myDescer.Enabled = value;
            }
        }

        public event EventHandler CALTARIX_Itens_Movidos;

        public Venda_Grade_Ordem(DevExpress.XtraGrid.Views.Grid.GridView objGrade, SimpleButton objSubir, SimpleButton objDescer, Func<Venda_Documento<TItem>> documento, Func<List<Venda_Grade_Item>> linhas)
        {
            myGrade = objGrade;
            mySubir = objSubir;
            myDescer = objDescer;
            myDocumento = documento;
            myLinhas = linhas;

            // Row multi-select lets several items be marked with Ctrl or Shift and passed to the
            // document in one call.
            myGrade.OptionsSelection.MultiSelect = true;
            myGrade.OptionsSelection.MultiSelectMode = GridMultiSelectMode.RowSelect;

            mySubir.ToolTip = "Sobe o item uma posição (Ctrl+Seta para Cima)." + Environment.NewLine +
                              "Com vários itens marcados (Ctrl ou Shift + clique), sobem todos juntos. O kit anda inteiro.";
            myDescer.ToolTip = "Desce o item uma posição (Ctrl+Seta para Baixo)." + Environment.NewLine +
                               "Com vários itens marcados (Ctrl ou Shift + clique), descem todos juntos. O kit anda inteiro.";

            mySubir.Click += (s, e) => Mover(true);
            myDescer.Click += (s, e) => Mover(false);

            myGrade.KeyDown += (s, e) =>
            {
                // While a cell editor is open the arrows are left to the editor; otherwise Handled
                // stops the grid from also moving the focused row.
                if (e.Control && (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down) && !myGrade.IsEditing)
                {
                    e.Handled = true;
                    Mover(e.KeyCode == Keys.Up);
                }
            };

            // Starts disabled, so the owner must set Editavel to true before any move works.
            Editavel = false;
        }

        private void Mover(bool bSubir)
        {
            Venda_Documento<TItem> objDocumento = myDocumento();
            if (objDocumento == null || !myEditavel)
            {
                return;
            }

            // Rows that are not a Venda_Grade_Item, or whose Origem is not a TItem, are dropped,
            // so only real document items reach Mover_Itens.
            List<TItem> lstItens = myGrade.CALTARIX_Pegar_RowHandles(false)
                .Select(h => (myGrade.GetRow(h) as Venda_Grade_Item)?.Origem as TItem)
                .Where(i => i != null)
                .ToList();

            if (lstItens.Count == 0)
            {
                return;
            }

            Trabalho.Iniciar(true);

            Exception objErro = objDocumento.Mover_Itens(lstItens, bSubir, out bool bMoveu);

            Trabalho.Descansar();

            if (objErro != null)
            {
                // An informative exception is shown as a long warning and any other error goes to
                // the general handler; in both cases the grid is left untouched.
                switch (objErro)
                {
                    case MensagemInformativa_Exception _:
                        Mensagem.Exibir_Aviso_Longo(objErro.Message);
                        break;
                    default:
                        Util.Erros.Processar_Erro(objErro);
                        break;
                }

                return;
            }

            // If the document reports that nothing moved, the grid is not refreshed, the selection
            // is kept and no event is raised.
            if (!bMoveu)
            {
                return;
            }

            //
            // Reaplica a ordem na grade e volta a selecionar os itens movidos.
            //
            objDocumento.Ordenar_Linhas_Grade(myLinhas());

            // The rows were reordered in place, so the grid must reread its data source to show
            // the new order.
            myGrade.GridControl.RefreshDataSource();

            // Selection changes are batched between BeginSelection and EndSelection, and the
            // finally block closes the batch even if a row lookup throws.
            myGrade.BeginSelection();

            try
            {
                myGrade.ClearSelection();

                bool bPrimeiro = true;

                // Rows are scanned top to bottom, so focus lands on the topmost moved item while
                // every moved item is selected again.
                for (int iHandle = 0; iHandle < myGrade.RowCount; iHandle++)
                {
                    TItem objItem = (myGrade.GetRow(iHandle) as Venda_Grade_Item)?.Origem as TItem;

                    if (objItem != null && lstItens.Contains(objItem))
                    {
                        if (bPrimeiro)
                        {
                            myGrade.FocusedRowHandle = iHandle;
                            bPrimeiro = false;
                        }

                        myGrade.SelectRow(iHandle);
                    }
                }
            }
            finally
            {
                myGrade.EndSelection();
            }

            // Raised only after a successful move and reselection.
            CALTARIX_Itens_Movidos?.Invoke(this, EventArgs.Empty);
        }
    }
}
