/*
 * Runs a modal dialog in which the user gives the items of an IVenda_Ambientes document a room
 * name and changes the order in which the rooms print. Exibir or Exibir_Pelo_Fluxo creates the
 * form and calls Preparar. Preparar stores the document, takes a snapshot with Guardar_Ambientes,
 * fills the combo with suggested rooms and binds both grids through Atualizar. Each button handler
 * calls the document directly (Definir_Ambiente, Mover_Ambiente), sets myMudou on success and
 * rebinds the grids. Confirmar can run a save delegate before it closes with OK, and the
 * FormClosed handler puts the snapshot back on any other close once something has changed.
 */
#region UsingDirectives
using DevExpress.Data.Filtering;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
#endregion

namespace BriveVan.Vendas.Fluxo_Vendas
{
    /// <summary>
    /// Dialog that assigns the items of a document to rooms and sets the order in which the rooms
    /// print. Changes go straight to the document and are undone on cancel.
    /// </summary>
    public class frmVenda_Ambientes : DevExpress.XtraEditors.XtraForm
    {
        #region Private fields

        /// <summary>
        /// Set by Preparar and read by every handler. All reads and edits of items and rooms go
        /// through it, so Preparar must run before the form is shown.
        /// </summary>
        private BriveVan.Negocios.Vendas.IVenda_Ambientes myDocumento;
        private bool myEditavel;
        /// <summary>
        /// Becomes true after the first successful Definir or Mover and is never set back to false.
        /// It decides both the restore on close and the value that the Exibir methods return.
        /// </summary>
        private bool myMudou;
        /// <summary>
        /// The object returned by Guardar_Ambientes. This form only hands it back to
        /// Restaurar_Ambientes and never looks inside it.
        /// </summary>
        private object myFoto;
        /// <summary>
        /// The save delegate that Confirmar runs. It is null when the dialog is opened through
        /// Exibir.
        /// </summary>
        private System.Func<bool> myGravar;
        /// <summary>
        /// Replaced by Atualizar on each refresh and bound to the item grid.
        /// </summary>
        private List<BriveVan.Negocios.Vendas.Venda_Ambiente_Item> myItens = new List<BriveVan.Negocios.Vendas.Venda_Ambiente_Item>();
        /// <summary>
        /// Rooms in the order the document returns them. Atualizar searches this list by name to
        /// refocus a room after a change.
        /// </summary>
        private List<BriveVan.Negocios.Vendas.Venda_Ambiente> myAmbientes = new List<BriveVan.Negocios.Vendas.Venda_Ambiente>();

        #endregion

        #region Designer fields

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.LabelControl labelControl_Documento;
        private DevExpress.XtraGrid.GridControl gridControl_Itens;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Itens;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Item;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Codigo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Descricao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Quantidade;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Ambiente;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Ambiente;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Novo;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Definir;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Tirar;
        private DevExpress.XtraGrid.GridControl gridControl_Ordem;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Ordem;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Ordem;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Nome;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Itens;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Subir;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Descer;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Documento;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Itens;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Ambiente;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Novo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Definir;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Tirar;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Ordem;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Subir;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Descer;

        #endregion

        #region Constructors

        /// <summary>
        /// Builds the controls, sets the icon and wires the handlers. The form has no document
        /// until Preparar is called.
        /// </summary>
        public frmVenda_Ambientes()
        {
            InitializeComponent();

            Componentes.Extensoes.ExtXtraForm.CALTARIX_Ajustar_Icone(this, CALTARIX.Resources.Icones_SVG.Atmos);

            // This call must follow InitializeComponent, because it configures grids and buttons
            // that InitializeComponent creates.
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            // The item grid is read only and has a checkbox column. The ticked rows are the ones
            // Definir acts on.
            Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Itens,
                                            new Componentes.Extensoes.ExtGridView.GridView_Atributos()
                                                {
                                                    Editavel = DevExpress.Utils.DefaultBoolean.False,
                                                    Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                                                    Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                                                    Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                                                    Exibir_Checkbox_Selecao = true
                                                });
            // Items keep the document's order. Sorting is off here as well.
            gridView_Itens.OptionsCustomization.AllowSort = false;

            // The order grid is read only and has no checkboxes. Only its focused row matters, and
            // Mover reads it.
            Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Ordem,
                                            new Componentes.Extensoes.ExtGridView.GridView_Atributos()
                                                {
                                                    Editavel = DevExpress.Utils.DefaultBoolean.False,
                                                    Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                                                    Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                                                    Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False
                                                });
            // Sorting is off so the grid always shows the print order as the document returns it.
            // With a column sort, Subir and Descer would appear to do nothing.
            gridView_Ordem.OptionsCustomization.AllowSort = false;

            simpleButton_Novo.ToolTip = "Acrescenta um ambiente novo ao combo. Ele passa a valer quando for definido em algum item.";
            simpleButton_Definir.ToolTip = "Põe o ambiente do combo nos itens marcados.";
            simpleButton_Tirar.ToolTip = "Tira o ambiente dos itens marcados. Eles voltam para \"Sem ambiente\".";
            simpleButton_Subir.ToolTip = "Sobe o ambiente selecionado na ordem de impressão.";
            simpleButton_Descer.ToolTip = "Desce o ambiente selecionado na ordem de impressão.";

            // No handler checks the edit mode itself. In read-only mode Preparar disables these
            // buttons, so the handlers cannot be reached.
            simpleButton_Novo.Click += (s, e) => { Novo_Ambiente(); };
            simpleButton_Definir.Click += (s, e) =>
                {
                    // Anything that is not a string, or is blank, counts as no choice.
                    string sAmbiente = (comboBoxEdit_Ambiente.SelectedItem as string) ?? string.Empty;

                    if (sAmbiente.Trim() == string.Empty)
                    {
                        Util.Mensagem.Exibir_Aviso("Escolha o ambiente no combo, ou crie um pelo botão Novo.");
                        return;
                    }

                    Definir(sAmbiente);
                };
            // Tirar passes an empty name. Definir forwards it to the document unchanged, and the
            // empty name also selects the other warning text.
            simpleButton_Tirar.Click += (s, e) => { Definir(string.Empty); };
            // true moves the room up and false moves it down.
            simpleButton_Subir.Click += (s, e) => { Mover(true); };
            simpleButton_Descer.Click += (s, e) => { Mover(false); };

            this.FormClosed += (s, e) =>
                {
                    // Definir and Mover change the document as soon as they succeed. Closing any
                    // way other than OK therefore puts back the snapshot from Preparar. The
                    // restore is skipped when nothing changed.
                    if (DialogResult != DialogResult.OK && myFoto != null && myMudou)
                    {
                        // After this call the document is back in the state it had when Preparar
                        // ran, so a caller that saves it afterwards keeps none of the dialog's
                        // edits.
                        myDocumento.Restaurar_Ambientes(myFoto);
                    }
                };
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Opens the dialog for a document the caller saves. It returns false if preparation fails.
        /// </summary>
        public static bool Exibir(IWin32Window owner, BriveVan.Negocios.Vendas.IVenda_Ambientes documento, string sDocumento, bool bEditavel)
        {
            // ShowDialog returns only after FormClosed has run, so any restore is done before the
            // result is read. The using block then disposes the form.
            using (frmVenda_Ambientes form = new frmVenda_Ambientes())
            {
                // The name is wrapped in <b> because the title label renders HTML.
                if (!form.Preparar(documento, "<b>" + sDocumento + "</b>", bEditavel, null))
                {
                    // Preparar has already shown the error, and no dialog opens.
                    return false;
                }

                // This is true only when the user confirmed and at least one change succeeded.
                // Confirming with no edits returns false.
                return form.ShowDialog(owner) == DialogResult.OK && form.myMudou;
            }
        }

        /// <summary>
        /// Loads the quote by key, then opens the dialog. On confirm the dialog validates and saves
        /// the quote itself.
        /// </summary>
        public static bool Exibir_Pelo_Fluxo(IWin32Window owner, string sSebu_Pkey)
        {
            // Assigned inside the try. The code after the try runs only when loading succeeded,
            // because every failure either returns or throws.
            BriveVan.Negocios.Vendas.Orcamento.Orcamento orcamento;
            try
            {
                Util.Trabalho.Iniciar(true);

                orcamento = new BriveVan.Negocios.Vendas.Orcamento.Orcamento(new BriveVan.Objetos.clsOrcamento(Util.Sessao.Sessao_Atual) { Pkey = sSebu_Pkey.Trim() });

                // Carregar hands back its error as a return value. A null result means the quote
                // loaded.
                Exception ex = orcamento.Carregar();
                // Descansar runs here so the busy state is off while the error message is shown.
                // The finally also covers an exception from the constructor or from Carregar.
                Util.Trabalho.Descansar();

                if (ex != null)
                {
                    Exibir_Erro(ex);
                    return false;
                }
            }
            finally
            {
                // Runs on every exit from the try, including the early return after an error.
                Util.Trabalho.Descansar();
            }

            BriveVan.Objetos.clsOrcamento cOrcamento = orcamento.Cabecalho.Orcamento;
            // Cliente can be null, and then only Cliente_ID is shown.
            string sCliente = cOrcamento.Cliente == null ? cOrcamento.Cliente_ID.Trim() : cOrcamento.Cliente.Codigo.Trim() + " - " + cOrcamento.Cliente.Razao_Social.Trim();
            // Only the number is bold. For example, number "123" and client "C01 - Loja" give
            // "<b>Orçamento 123</b> - C01 - Loja".
            string sTitulo = "<b>Orçamento " + cOrcamento.Numero.Trim() + "</b> - " + sCliente;

            // A revised quote opens read only. Its Confirmar is never wired, so the save delegate
            // passed below is not called.
            bool bEditavel = !orcamento.Revisado;

            if (!bEditavel)
            {
                // The note is appended after the client, as in "<b>Orçamento 123</b> - C01 - Loja.
                // Orçamento revisado: só consulta.".
                sTitulo += ". Orçamento revisado: só consulta.";
            }

            using (frmVenda_Ambientes form = new frmVenda_Ambientes())
            {
                // Only this path sets a save delegate. From Exibir, Confirmar just closes with OK
                // and the caller saves the document.
                if (!form.Preparar(orcamento, sTitulo, bEditavel, () => Gravar_Orcamento(orcamento)))
                {
                    return false;
                }

                // A true result needs OK and a successful change, the same rule as in Exibir. On
                // this path, OK after changes also means that Gravar_Orcamento returned true,
                // because Confirmar sets OK only after the delegate succeeds.
                return form.ShowDialog(owner) == DialogResult.OK && form.myMudou;
            }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Must run once, before ShowDialog. It stores the document and the save delegate, takes
        /// the snapshot, sets the title and the buttons for the mode, loads the suggested rooms and
        /// binds the grids. It returns false only when loading the suggestions fails.
        /// </summary>
        private bool Preparar(BriveVan.Negocios.Vendas.IVenda_Ambientes documento, string sTitulo, bool bEditavel, System.Func<bool> gravar)
        {
            myDocumento = documento;
            myEditavel = bEditavel;
            myGravar = gravar;
            // The snapshot must be taken before any edit, because it is what the close handler
            // restores on cancel. A Preparar that fails later leaves it unused, since nothing has
            // changed yet.
            myFoto = documento.Guardar_Ambientes();

            // In editable mode the instructions follow the title. For example, the title "X"
            // becomes "X. Marque os itens...".
            labelControl_Documento.Text = sTitulo + (bEditavel
                                                        ? ". Marque os itens, escolha o ambiente e clique em Definir Ambiente. À direita, a ordem em que os ambientes saem na impressão."
                                                        : string.Empty);

            if (bEditavel)
            {
                // Editable mode gets a confirm button wired to Confirmar. Read-only mode gets a
                // single button and can never return OK through Confirmar.
                Componentes.Extensoes.ExtXtraForm.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(this, Componentes.Extensoes.ExtXtraForm.eTP_Conf.Ok, Confirmar, false);
            }
            else
            {
                Componentes.Extensoes.ExtXtraForm.CALTARIX_Ajustar_Tela_Alreraa_Botao_1_Imagem_16(this, false);
            }

            // Only the editing controls are disabled. The grids stay usable for viewing in both
            // modes.
            comboBoxEdit_Ambiente.Enabled = bEditavel;
            simpleButton_Novo.Enabled = bEditavel;
            simpleButton_Definir.Enabled = bEditavel;
            simpleButton_Tirar.Enabled = bEditavel;
            simpleButton_Subir.Enabled = bEditavel;
            simpleButton_Descer.Enabled = bEditavel;

            if (bEditavel)
            {
                // The busy state covers the suggestion query.
                Util.Trabalho.Iniciar(true);

                List<string> vAmbientes;
                // Suggestions load only for editable documents. An error here keeps the form from
                // being shown.
                Exception ex = documento.Ambientes_Sugeridos(out vAmbientes, null);

                // Released before any error dialog so that the busy state is not left on over it.
                Util.Trabalho.Descansar();

                if (ex != null)
                {
                    Exibir_Erro(ex);
                    return false;
                }

                // The suggestions fill the combo once, and names added with Novo go after them.
                // Novo_Ambiente checks for duplicates against all combo entries, these ones
                // included.
                comboBoxEdit_Ambiente.Properties.Items.AddRange(vAmbientes.ToArray());
            }

            // First bind, with no room to focus.
            Atualizar();
            return true;
        }

        /// <summary>
        /// Fills both grids from fresh lists that the document returns, so they show the document's
        /// state and not the previous binding. When sAmbiente is given, it is the room that gets
        /// focus in the order grid afterwards.
        /// </summary>
        private void Atualizar(string sAmbiente = null)
        {
            myItens = myDocumento.Itens_Ambiente();
            gridControl_Itens.DataSource = myItens;
            // The lists are rebound from the document after every change. Ticks are cleared so the
            // next Definir doesn't act on rows ticked before the refresh.
            gridView_Itens.ClearSelection();

            // Read again on every call so that the order and the Itens counts come from the
            // document.
            myAmbientes = myDocumento.Ambientes();
            gridControl_Ordem.DataSource = myAmbientes;

            if (sAmbiente != null)
            {
                // The match is case-insensitive on the trimmed name. When nothing matches, the
                // focus is left as the rebinding set it.
                int nRow = myAmbientes.FindIndex(a => string.Equals(a.Nome, sAmbiente.Trim(), StringComparison.OrdinalIgnoreCase));

                if (nRow >= 0)
                {
                    // FindIndex gives a position in the list, and GetRowHandle turns that position
                    // into the handle the view can focus.
                    gridView_Ordem.FocusedRowHandle = gridView_Ordem.GetRowHandle(nRow);
                }
            }
        }

        /// <summary>
        /// Asks for a name and makes it the combo selection, adding it first when no entry matches.
        /// The combo does not accept typed text, so this is the only way to reach a room name that
        /// was not suggested. The document is not touched.
        /// </summary>
        private void Novo_Ambiente()
        {
            // A null answer is treated as empty. The result is trimmed before every check below.
            string sNome = (DevExpress.XtraEditors.XtraInputBox.Show("Nome do ambiente:", "Novo Ambiente", string.Empty) ?? string.Empty).Trim();

            if (sNome == string.Empty)
            {
                return;
            }

            // Names longer than 240 characters are rejected after trimming.
            if (sNome.Length > 240)
            {
                Util.Mensagem.Exibir_Aviso("O nome do ambiente pode ter no máximo 240 caracteres.");
                return;
            }

            // A duplicate is matched case-insensitively and with surrounding spaces ignored, and
            // the existing entry's spelling is kept. Typing "sala" when "Sala " is listed selects
            // "Sala ".
            string sExistente = comboBoxEdit_Ambiente.Properties.Items.Cast<object>()
                                                        .Select(i => i as string)
                                                        .FirstOrDefault(i => i != null && string.Equals(i.Trim(), sNome, StringComparison.OrdinalIgnoreCase));

            if (sExistente == null)
            {
                // The new name exists only in the combo. The document gets it only when Definir
                // puts it on some item, so myMudou is not set here.
                comboBoxEdit_Ambiente.Properties.Items.Add(sNome);
                sExistente = sNome;
            }

            // Once the entry is selected, a following Definir click uses it without another pick.
            comboBoxEdit_Ambiente.SelectedItem = sExistente;
        }

        /// <summary>
        /// Called by Definir Ambiente with a name that is not blank and by Tirar Ambiente with an
        /// empty one. The name is passed on exactly as the combo holds it, without trimming.
        /// </summary>
        private void Definir(string sAmbiente)
        {
            // This collects the Origem of each ticked row and skips rows without one. If every
            // ticked row lacks it, the warning below is shown.
            List<object> vOrigens = Componentes.Extensoes.ExtGridView.CALTARIX_Pegar_RowHandles(gridView_Itens, true).Select(h => (object)(gridView_Itens.GetRow(h) as BriveVan.Negocios.Vendas.Venda_Ambiente_Item)?.Origem).Where(o => o != null).ToList<object>();

            if (vOrigens.Count == 0)
            {
                Util.Mensagem.Exibir_Aviso(sAmbiente == string.Empty ? "Marque os itens que vão ficar sem ambiente." : "Marque os itens que vão para este ambiente.");
                return;
            }

            // An empty name clears the room of the given items.
            Exception ex = myDocumento.Definir_Ambiente(vOrigens, sAmbiente);

            if (ex != null)
            {
                Exibir_Erro(ex);
            }
            else
            {
                // myMudou is set only after a successful change, so a failed Definir neither marks
                // the document changed nor refreshes the grids.
                myMudou = true;
                Atualizar(sAmbiente);
            }
        }

        /// <summary>
        /// Asks the document to move the focused room up when bSubir is true and down otherwise. It
        /// then rebinds the grids and focuses the room again by its name.
        /// </summary>
        private void Mover(bool bSubir)
        {
            // When no row has focus, or the focused row is not a room, the warning is shown.
            // Otherwise the pattern variable ambiente holds the row.
            if (!(gridView_Ordem.GetFocusedRow() is BriveVan.Negocios.Vendas.Venda_Ambiente ambiente))
            {
                Util.Mensagem.Exibir_Aviso("Selecione um ambiente na ordem de impressão.");
                return;
            }

            // The room is passed by Nome and not by position, so the document decides what a move
            // at the top or the bottom does.
            Exception ex = myDocumento.Mover_Ambiente(ambiente.Nome, bSubir);

            if (ex != null)
            {
                Exibir_Erro(ex);
            }
            else
            {
                myMudou = true;
                // Focus follows the moved room, so the user can keep pressing Subir or Descer. For
                // example, with A, B, C and C focused, if Subir leads the document to return A, C,
                // B, then FindIndex finds C at 1 and the focus moves there.
                Atualizar(ambiente.Nome);
            }
        }

        /// <summary>
        /// Preparar attaches this as the OK action, and only in editable mode. With no changes it
        /// closes with OK and saves nothing.
        /// </summary>
        private void Confirmar()
        {
            // Saving runs only when something changed and a save delegate exists. If the save
            // fails, the dialog stays open with the edits still in the document. Closing it then
            // restores the snapshot.
            if (myMudou && myGravar != null && !myGravar())
            {
                return;
            }

            // DialogResult is set before Close so that the FormClosed handler sees OK and skips
            // the restore.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Validates and saves the quote, and asks for approval when validation reports
        /// restrictions. It returns true only when Salvar succeeds. On each error it shows the
        /// message and returns false, so Confirmar keeps the dialog open.
        /// </summary>
        private static bool Gravar_Orcamento(BriveVan.Negocios.Vendas.Orcamento.Orcamento orcamento)
        {
            try
            {
                Util.Trabalho.Iniciar(true);

                // Validar returns its error as a value. The list of restrictions it fills decides
                // whether approval is asked for.
                Exception ex = orcamento.Validar(out List<BriveVan.Objetos.clsRestricoes_Item> vRestricoes, out List<string> vMensagens, null);

                if (ex != null)
                {
                    Util.Trabalho.Descansar();
                    Exibir_Erro(ex);
                    return false;
                }

                // Stays empty when there are no restrictions, so Salvar then gets an empty list.
                List<BriveVan.Objetos.clsRestricoes_Item> vLiberar = new List<BriveVan.Objetos.clsRestricoes_Item>();

                if (vRestricoes.Count > 0)
                {
                    // The busy state is released before the approval prompt so it doesn't stay on
                    // over that dialog. It is started again before Salvar.
                    Util.Trabalho.Descansar();

                    BriveVan.Objetos.clsOrcamento cOrcamento = orcamento.Cabecalho.Orcamento;
                    string sCliente = cOrcamento.Cliente == null ? cOrcamento.Cliente_ID.Trim() : cOrcamento.Cliente.Codigo.Trim() + " - " + cOrcamento.Cliente.Razao_Social.Trim();
                    BriveVan._Util.Seguranca.clsRestricoes cRestricoes = new BriveVan._Util.Seguranca.clsRestricoes();

                    cRestricoes.Adicionar(vRestricoes);

                    // Identifies this method to the approval check: the form's full type name
                    // followed by ".Gravar_Orcamento()".
                    string sClass = typeof(frmVenda_Ambientes).FullName + ".Gravar_Orcamento()";

                    // A refused approval returns false before Salvar runs, so nothing is saved and
                    // the dialog stays open.
                    if (!cRestricoes.Validar("Orçamento " + cOrcamento.Numero.Trim(), cOrcamento.ID.ToString(), sClass, "Cliente: " + sCliente, null))
                    {
                        return false;
                    }

                    // Only restrictions in state Nova are passed to Salvar. Each becomes a new
                    // item marked Liberada that carries just Descricao and Diretiva. For example,
                    // three restrictions with two of them Nova give two Liberada entries.
                    vLiberar = vRestricoes.Where(r => r.Situacao == BriveVan.Objetos.clsRestricoes_Item.eRestricoes_Item_Tipo.Requer_Autorizacao)
                                            .Select(r => new BriveVan.Objetos.clsRestricoes_Item()
                                            {
                                                Descricao = r.Descricao,
                                                Diretiva = r.Diretiva,
                                                Situacao = BriveVan.Objetos.clsRestricoes_Item.eRestricoes_Item_Tipo.Autorizado
                                            })
                                            .ToList();

                    Util.Trabalho.Iniciar(true);
                }

                // Salvar hands back its error as a value. Descansar follows at once so that the
                // error dialog is not shown under the busy state.
                ex = orcamento.Salvar(vLiberar, null);

                Util.Trabalho.Descansar();

                if (ex != null)
                {
                    Exibir_Erro(ex);
                    return false;
                }

                // Warnings are shown after a successful save and do not make the save fail.
                if (orcamento.Avisos.Count > 0)
                {
                    // The message is "Orçamento <number> salvo.", then a blank line, then one
                    // warning per line.
                    Util.Mensagem.Exibir_Informacao_Longa("Orçamento " + orcamento.Cabecalho.Orcamento.Numero.Trim() + " salvo." + Environment.NewLine + Environment.NewLine + string.Join(Environment.NewLine, orcamento.Avisos));
                }

                return true;
            }
            catch (Exception ex)
            {
                // An unexpected exception is reported and false is returned, so the dialog stays
                // open.
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex, null);
                return false;
            }
            finally
            {
                // Also runs after each return above, so Descansar can be called more than once on
                // a single save.
                Util.Trabalho.Descansar();
            }
        }

        /// <summary>
        /// Shared error display for the exceptions that the document and quote operations return as
        /// values.
        /// </summary>
        private static void Exibir_Erro(Exception ex)
        {
            // Informative exceptions are shown as a plain warning. Every other exception goes to
            // the general error handling.
            if (ex is CALTARIX.Exceptions.MensagemInformativa_Exception)
            {
                Util.Mensagem.Exibir_Aviso_Longo(ex.Message);
            }
            else
            {
                Util.Erros.Processar_Erro(ex, null);
            }
        }
        #endregion

        #region Designer

        /// <summary>
        /// Standard designer disposal. The child controls are disposed along with the form's
        /// control tree.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a 900x560 form whose layout control holds the item grid, the room combo
        /// and its three buttons on the left, and the order grid with Subir and Descer on the
        /// right. The FieldName values (Item, Codigo, Descricao, Quantidade, Ambiente, and Ordem,
        /// Exibicao, Itens) must match property names of the bound objects, or those columns stay
        /// empty. The title label allows HTML, and the combo accepts only picks from its list.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmVenda_Ambientes));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.labelControl_Documento = new DevExpress.XtraEditors.LabelControl();
            this.gridControl_Itens = new DevExpress.XtraGrid.GridControl();
            this.gridView_Itens = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Item = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Codigo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Descricao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Quantidade = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Ambiente = new DevExpress.XtraGrid.Columns.GridColumn();
            this.comboBoxEdit_Ambiente = new DevExpress.XtraEditors.ComboBoxEdit();
            this.simpleButton_Novo = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Definir = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Tirar = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl_Ordem = new DevExpress.XtraGrid.GridControl();
            this.gridView_Ordem = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Ordem = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Nome = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Itens = new DevExpress.XtraGrid.Columns.GridColumn();
            this.simpleButton_Subir = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Descer = new DevExpress.XtraEditors.SimpleButton();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Documento = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Itens = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Ambiente = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Novo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Definir = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Tirar = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Ordem = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Subir = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Descer = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Ambiente.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Ordem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Ordem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Documento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Ambiente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Novo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Definir)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Tirar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Ordem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Subir)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Descer)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.labelControl_Documento);
            this.layoutControl1.Controls.Add(this.gridControl_Itens);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_Ambiente);
            this.layoutControl1.Controls.Add(this.simpleButton_Novo);
            this.layoutControl1.Controls.Add(this.simpleButton_Definir);
            this.layoutControl1.Controls.Add(this.simpleButton_Tirar);
            this.layoutControl1.Controls.Add(this.gridControl_Ordem);
            this.layoutControl1.Controls.Add(this.simpleButton_Subir);
            this.layoutControl1.Controls.Add(this.simpleButton_Descer);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(900, 560);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // labelControl_Documento
            // 
            this.labelControl_Documento.AllowHtmlString = true;
            this.labelControl_Documento.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl_Documento.Location = new System.Drawing.Point(12, 12);
            this.labelControl_Documento.Name = "labelControl_Documento";
            this.labelControl_Documento.Size = new System.Drawing.Size(876, 13);
            this.labelControl_Documento.StyleController = this.layoutControl1;
            this.labelControl_Documento.TabIndex = 4;
            this.labelControl_Documento.Text = "Orçamento";
            // 
            // gridControl_Itens
            // 
            this.gridControl_Itens.Location = new System.Drawing.Point(12, 29);
            this.gridControl_Itens.MainView = this.gridView_Itens;
            this.gridControl_Itens.Name = "gridControl_Itens";
            this.gridControl_Itens.Size = new System.Drawing.Size(576, 493);
            this.gridControl_Itens.TabIndex = 4;
            this.gridControl_Itens.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Itens});
            // 
            // gridView_Itens
            // 
            this.gridView_Itens.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Item,
            this.gridColumn_Codigo,
            this.gridColumn_Descricao,
            this.gridColumn_Quantidade,
            this.gridColumn_Ambiente});
            this.gridView_Itens.GridControl = this.gridControl_Itens;
            this.gridView_Itens.Name = "gridView_Itens";
            // 
            // gridColumn_Item
            // 
            this.gridColumn_Item.Caption = "Item";
            this.gridColumn_Item.FieldName = "Item";
            this.gridColumn_Item.Name = "gridColumn_Item";
            this.gridColumn_Item.Visible = true;
            this.gridColumn_Item.VisibleIndex = 0;
            this.gridColumn_Item.Width = 45;
            // 
            // gridColumn_Codigo
            // 
            this.gridColumn_Codigo.Caption = "Código";
            this.gridColumn_Codigo.FieldName = "Codigo";
            this.gridColumn_Codigo.Name = "gridColumn_Codigo";
            this.gridColumn_Codigo.Visible = true;
            this.gridColumn_Codigo.VisibleIndex = 1;
            this.gridColumn_Codigo.Width = 100;
            // 
            // gridColumn_Descricao
            // 
            this.gridColumn_Descricao.Caption = "Produto";
            this.gridColumn_Descricao.FieldName = "Descricao";
            this.gridColumn_Descricao.Name = "gridColumn_Descricao";
            this.gridColumn_Descricao.Visible = true;
            this.gridColumn_Descricao.VisibleIndex = 2;
            this.gridColumn_Descricao.Width = 220;
            // 
            // gridColumn_Quantidade
            // 
            this.gridColumn_Quantidade.Caption = "Quantidade";
            this.gridColumn_Quantidade.DisplayFormat.FormatString = "#,##0.####";
            this.gridColumn_Quantidade.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Quantidade.FieldName = "Quantidade";
            this.gridColumn_Quantidade.Name = "gridColumn_Quantidade";
            this.gridColumn_Quantidade.Visible = true;
            this.gridColumn_Quantidade.VisibleIndex = 3;
            this.gridColumn_Quantidade.Width = 80;
            // 
            // gridColumn_Ambiente
            // 
            this.gridColumn_Ambiente.Caption = "Ambiente";
            this.gridColumn_Ambiente.FieldName = "Ambiente";
            this.gridColumn_Ambiente.Name = "gridColumn_Ambiente";
            this.gridColumn_Ambiente.Visible = true;
            this.gridColumn_Ambiente.VisibleIndex = 4;
            this.gridColumn_Ambiente.Width = 130;
            // 
            // comboBoxEdit_Ambiente
            // 
            this.comboBoxEdit_Ambiente.Location = new System.Drawing.Point(66, 526);
            this.comboBoxEdit_Ambiente.Name = "comboBoxEdit_Ambiente";
            this.comboBoxEdit_Ambiente.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Ambiente.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Ambiente.Size = new System.Drawing.Size(182, 20);
            this.comboBoxEdit_Ambiente.StyleController = this.layoutControl1;
            this.comboBoxEdit_Ambiente.TabIndex = 5;
            // 
            // simpleButton_Novo
            // 
            this.simpleButton_Novo.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Novo.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Novo.ImageOptions.SvgImage")));
            this.simpleButton_Novo.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Novo.Location = new System.Drawing.Point(252, 526);
            this.simpleButton_Novo.Name = "simpleButton_Novo";
            this.simpleButton_Novo.Size = new System.Drawing.Size(83, 22);
            this.simpleButton_Novo.StyleController = this.layoutControl1;
            this.simpleButton_Novo.TabIndex = 6;
            this.simpleButton_Novo.Text = "Novo";
            // 
            // simpleButton_Definir
            // 
            this.simpleButton_Definir.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Definir.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Definir.ImageOptions.SvgImage")));
            this.simpleButton_Definir.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Definir.Location = new System.Drawing.Point(339, 526);
            this.simpleButton_Definir.Name = "simpleButton_Definir";
            this.simpleButton_Definir.Size = new System.Drawing.Size(127, 22);
            this.simpleButton_Definir.StyleController = this.layoutControl1;
            this.simpleButton_Definir.TabIndex = 7;
            this.simpleButton_Definir.Text = "Definir Ambiente";
            // 
            // simpleButton_Tirar
            // 
            this.simpleButton_Tirar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Tirar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Tirar.ImageOptions.SvgImage")));
            this.simpleButton_Tirar.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Tirar.Location = new System.Drawing.Point(470, 526);
            this.simpleButton_Tirar.Name = "simpleButton_Tirar";
            this.simpleButton_Tirar.Size = new System.Drawing.Size(118, 22);
            this.simpleButton_Tirar.StyleController = this.layoutControl1;
            this.simpleButton_Tirar.TabIndex = 8;
            this.simpleButton_Tirar.Text = "Tirar Ambiente";
            // 
            // gridControl_Ordem
            // 
            this.gridControl_Ordem.Location = new System.Drawing.Point(592, 45);
            this.gridControl_Ordem.MainView = this.gridView_Ordem;
            this.gridControl_Ordem.Name = "gridControl_Ordem";
            this.gridControl_Ordem.Size = new System.Drawing.Size(296, 477);
            this.gridControl_Ordem.TabIndex = 9;
            this.gridControl_Ordem.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Ordem});
            // 
            // gridView_Ordem
            // 
            this.gridView_Ordem.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Ordem,
            this.gridColumn_Nome,
            this.gridColumn_Itens});
            this.gridView_Ordem.GridControl = this.gridControl_Ordem;
            this.gridView_Ordem.Name = "gridView_Ordem";
            // 
            // gridColumn_Ordem
            // 
            this.gridColumn_Ordem.Caption = "Ordem";
            this.gridColumn_Ordem.FieldName = "Ordem";
            this.gridColumn_Ordem.Name = "gridColumn_Ordem";
            this.gridColumn_Ordem.Visible = true;
            this.gridColumn_Ordem.VisibleIndex = 0;
            this.gridColumn_Ordem.Width = 50;
            // 
            // gridColumn_Nome
            // 
            this.gridColumn_Nome.Caption = "Ambiente";
            this.gridColumn_Nome.FieldName = "Exibicao";
            this.gridColumn_Nome.Name = "gridColumn_Nome";
            this.gridColumn_Nome.Visible = true;
            this.gridColumn_Nome.VisibleIndex = 1;
            this.gridColumn_Nome.Width = 180;
            // 
            // gridColumn_Itens
            // 
            this.gridColumn_Itens.Caption = "Itens";
            this.gridColumn_Itens.FieldName = "Itens";
            this.gridColumn_Itens.Name = "gridColumn_Itens";
            this.gridColumn_Itens.Visible = true;
            this.gridColumn_Itens.VisibleIndex = 2;
            this.gridColumn_Itens.Width = 50;
            // 
            // simpleButton_Subir
            // 
            this.simpleButton_Subir.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Subir.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Subir.ImageOptions.SvgImage")));
            this.simpleButton_Subir.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Subir.Location = new System.Drawing.Point(592, 526);
            this.simpleButton_Subir.Name = "simpleButton_Subir";
            this.simpleButton_Subir.Size = new System.Drawing.Size(146, 22);
            this.simpleButton_Subir.StyleController = this.layoutControl1;
            this.simpleButton_Subir.TabIndex = 10;
            this.simpleButton_Subir.Text = "Subir";
            // 
            // simpleButton_Descer
            // 
            this.simpleButton_Descer.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Descer.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Descer.ImageOptions.SvgImage")));
            this.simpleButton_Descer.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Descer.Location = new System.Drawing.Point(742, 526);
            this.simpleButton_Descer.Name = "simpleButton_Descer";
            this.simpleButton_Descer.Size = new System.Drawing.Size(146, 22);
            this.simpleButton_Descer.StyleController = this.layoutControl1;
            this.simpleButton_Descer.TabIndex = 11;
            this.simpleButton_Descer.Text = "Descer";
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Documento,
            this.layoutControlItem_Itens,
            this.layoutControlItem_Ambiente,
            this.layoutControlItem_Novo,
            this.layoutControlItem_Definir,
            this.layoutControlItem_Tirar,
            this.layoutControlItem_Ordem,
            this.layoutControlItem_Subir,
            this.layoutControlItem_Descer});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(900, 560);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Documento
            // 
            this.layoutControlItem_Documento.Control = this.labelControl_Documento;
            this.layoutControlItem_Documento.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Documento.Name = "layoutControlItem_Documento";
            this.layoutControlItem_Documento.Size = new System.Drawing.Size(880, 17);
            this.layoutControlItem_Documento.TextVisible = false;
            // 
            // layoutControlItem_Itens
            // 
            this.layoutControlItem_Itens.Control = this.gridControl_Itens;
            this.layoutControlItem_Itens.Location = new System.Drawing.Point(0, 17);
            this.layoutControlItem_Itens.Name = "layoutControlItem_Itens";
            this.layoutControlItem_Itens.Size = new System.Drawing.Size(580, 497);
            this.layoutControlItem_Itens.TextVisible = false;
            // 
            // layoutControlItem_Ambiente
            // 
            this.layoutControlItem_Ambiente.Control = this.comboBoxEdit_Ambiente;
            this.layoutControlItem_Ambiente.Location = new System.Drawing.Point(0, 514);
            this.layoutControlItem_Ambiente.Name = "layoutControlItem_Ambiente";
            this.layoutControlItem_Ambiente.Size = new System.Drawing.Size(240, 26);
            this.layoutControlItem_Ambiente.Text = "Ambiente:";
            this.layoutControlItem_Ambiente.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Ambiente.TextSize = new System.Drawing.Size(49, 13);
            this.layoutControlItem_Ambiente.TextToControlDistance = 5;
            // 
            // layoutControlItem_Novo
            // 
            this.layoutControlItem_Novo.Control = this.simpleButton_Novo;
            this.layoutControlItem_Novo.Location = new System.Drawing.Point(240, 514);
            this.layoutControlItem_Novo.Name = "layoutControlItem_Novo";
            this.layoutControlItem_Novo.Size = new System.Drawing.Size(87, 26);
            this.layoutControlItem_Novo.TextVisible = false;
            // 
            // layoutControlItem_Definir
            // 
            this.layoutControlItem_Definir.Control = this.simpleButton_Definir;
            this.layoutControlItem_Definir.Location = new System.Drawing.Point(327, 514);
            this.layoutControlItem_Definir.Name = "layoutControlItem_Definir";
            this.layoutControlItem_Definir.Size = new System.Drawing.Size(131, 26);
            this.layoutControlItem_Definir.TextVisible = false;
            // 
            // layoutControlItem_Tirar
            // 
            this.layoutControlItem_Tirar.Control = this.simpleButton_Tirar;
            this.layoutControlItem_Tirar.Location = new System.Drawing.Point(458, 514);
            this.layoutControlItem_Tirar.Name = "layoutControlItem_Tirar";
            this.layoutControlItem_Tirar.Size = new System.Drawing.Size(122, 26);
            this.layoutControlItem_Tirar.TextVisible = false;
            // 
            // layoutControlItem_Ordem
            // 
            this.layoutControlItem_Ordem.Control = this.gridControl_Ordem;
            this.layoutControlItem_Ordem.Location = new System.Drawing.Point(580, 17);
            this.layoutControlItem_Ordem.Name = "layoutControlItem_Ordem";
            this.layoutControlItem_Ordem.Size = new System.Drawing.Size(300, 497);
            this.layoutControlItem_Ordem.Text = "Ordem de impressão:";
            this.layoutControlItem_Ordem.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Ordem.TextSize = new System.Drawing.Size(102, 13);
            // 
            // layoutControlItem_Subir
            // 
            this.layoutControlItem_Subir.Control = this.simpleButton_Subir;
            this.layoutControlItem_Subir.Location = new System.Drawing.Point(580, 514);
            this.layoutControlItem_Subir.Name = "layoutControlItem_Subir";
            this.layoutControlItem_Subir.Size = new System.Drawing.Size(150, 26);
            this.layoutControlItem_Subir.TextVisible = false;
            // 
            // layoutControlItem_Descer
            // 
            this.layoutControlItem_Descer.Control = this.simpleButton_Descer;
            this.layoutControlItem_Descer.Location = new System.Drawing.Point(730, 514);
            this.layoutControlItem_Descer.Name = "layoutControlItem_Descer";
            this.layoutControlItem_Descer.Size = new System.Drawing.Size(150, 26);
            this.layoutControlItem_Descer.TextVisible = false;
            // 
            // frmVenda_Ambientes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 560);
            this.Controls.Add(this.layoutControl1);
            this.Name = "frmVenda_Ambientes";
            this.Text = "Separação por Ambientes";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Ambiente.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Ordem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Ordem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Documento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Ambiente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Novo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Definir)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Tirar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Ordem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Subir)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Descer)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
