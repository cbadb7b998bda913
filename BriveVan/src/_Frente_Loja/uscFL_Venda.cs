/*
 * Edits one storefront sale document, an order or a quote, inside a tab: header lookups, item
 * entry, item grid, customer history and totals. Every operator change goes to the
 * FL_Venda_Documento. Header handlers pass through Aplicar, Aplicar_Com_Avisos or Trocar and then
 * reload the header from the document with _Carregar, while item changes call Atualizar_Itens,
 * which rebuilds the grid and then calls Atualizar_Totais. The shared myCarregando flag lets code
 * write into the controls without those writes reaching the document. Iniciar must run first,
 * because most methods return at once while no document is set. Salvar sends orders through stock,
 * serial and closing steps and quotes through a stock check, and both end in Gravar.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Vendas;
using BriveVan.Negocios.Vendas.Fechamento;
using BriveVan.Negocios.Vendas.Frente_Loja;
using BriveVan.Negocios.Vendas.Pedidos;
using BriveVan.Objetos;
using BriveVan._Util.Seguranca;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BriveVan._Frente_Loja
{
    /// <summary>
    /// Conteúdo da aba do Pedido da frente de loja. Quem faz o
    /// serviço é o FL_Venda_Documento, ao vivo: o cabeçalho muda na hora
    /// que uma combo ou data muda, e a grade de itens - com todos os
    /// impostos - volta do documento em cada alteração.
    /// </summary>
    public class uscFL_Venda : XtraUserControl
    {
        /// <summary>
        /// The document every handler reads and writes. It is null until Iniciar runs, and while it
        /// is null most methods return without doing anything.
        /// </summary>
        private FL_Venda_Documento myDocumento;
        /// <summary>
        /// Set by Iniciar. Read for serial mode and for the fixed salesperson, and passed to the
        /// document's item and serial calls.
        /// </summary>
        private Frente_Loja_Perfil myPerfil;
        /// <summary>
        /// True while code is writing values into the header controls, in _Carregar and
        /// Atualizar_Totais. Handlers that check it return early, so programmatic positioning never
        /// writes back into the document.
        /// </summary>
        private bool myCarregando;
        /// <summary>
        /// Edited flag behind CALTARIX_Pendente. It is set after each change the document accepts,
        /// and only Iniciar clears it.
        /// </summary>
        private bool myMexido;
        /// <summary>
        /// Customer ID whose history the grid last loaded. Null means the next Atualizar_Historico
        /// call loads again whatever the customer is.
        /// </summary>
        private string myCliente_Historico;
        /// <summary>
        /// Set only in Aplicar_Abertura. While true, the grid keys and double click do nothing,
        /// Salvar refuses and CALTARIX_Pendente is false.
        /// </summary>
        private bool mySomente_Leitura;  // aberto só para consulta
        /// <summary>
        /// Branch whose series and movement lists are in the combos. _Carregar reloads those lists
        /// only when the header branch differs. A document whose trimmed branch ID is empty matches
        /// the starting value, so it never loads the lists.
        /// </summary>
        private string myFilial_Carregada = string.Empty;
        /// <summary>
        /// Rate text built by Atualizar_Totais and shown by Mostrar_Situacao. An empty value leaves
        /// that part out of the status label.
        /// </summary>
        private string myEtiqueta_Acrescimo = string.Empty;

        // Número de série de cada item (só no modo Série), lido pelo grid
        private const string cntCOLUNA_SERIE = "Numero_Serie_Calculado";
        /// <summary>
        /// Row count from the last successful grid load. The status label uses this value rather
        /// than the document's own count, and it keeps its old value when a grid load fails.
        /// </summary>
        private int myQuantidade_Itens;

        /// <summary>
        /// Raised when the item entry asks for the price list, and passed on to the host with this
        /// control as sender.
        /// </summary>
        public event EventHandler CALTARIX_Abrir_Lista_Preco;
        /// <summary>
        /// Raised at the end of every Atualizar_Totais call that has a document, whether or not the
        /// totals loaded.
        /// </summary>
        public event EventHandler CALTARIX_Totais_Alterados;

        /// <summary>
        /// Func and Action cannot declare out parameters, so these delegates carry the warnings or
        /// the swap result back to the caller.
        /// </summary>
        private delegate Exception Acao_Com_Avisos(out List<string> avisos);
        /// <summary>
        /// Used only by Trocar. The lambda captures the chosen branch or customer ID and calls the
        /// matching Definir method on the document.
        /// </summary>
        private delegate Exception Acao_Troca(out FL_Venda_Documento.Troca troca);

        /// <summary>
        /// Designer controls are built first. The wiring step reads and configures those controls,
        /// so it cannot run earlier.
        /// </summary>
        public uscFL_Venda()
        {
            InitializeComponent();
            Inicializar_Componentes();
        }

        /// <summary>
        /// Runs once per instance. It styles the grids and numeric fields, loads the header lookups
        /// and attaches every event handler of the tab.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // In the designer, nothing loads from the database and no handlers are attached.
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime) return;

            // One attribute set is applied to both grids. They are read-only, have no footer,
            // filter row or group panel, and use zebra rows with focus following the selection.
            var atributos = new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos
            {
                Editavel = DefaultBoolean.False,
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
                Exibir_Painel_Busca = false
            };
            // The history grid gets the same look as the item grid, so both read as lists and
            // neither is edited in place.
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Itens, atributos);
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Historico, atributos);

            // Histórico é só consulta; Tab vai do pedido pro produto
            gridControl_Historico.TabStop = false;
            radioGroup_Historico.TabStop = false;
            // Switching between orders and notes forces a reload even for the same customer.
            radioGroup_Historico.EditValueChanged += (s, e) => Atualizar_Historico(true);

            // All seven money fields show two decimals, including the editable discount, freight,
            // expense and split fields.
            foreach (TextEdit edit in new[] { textEdit_Total, textEdit_Impostos, textEdit_Total_Geral,
                                              textEdit_Desconto_Total, textEdit_Frete, textEdit_Despesas,
                                              textEdit_Rateio })
            {
                BriveVan.Componentes.Extensoes.ExtTextEdit.CALTARIX_Ajustar_Campo_Numerico(edit, true, "N2");
            }

            // Computed totals are read-only and skipped by Tab.
            foreach (TextEdit edit in new[] { textEdit_Total, textEdit_Impostos, textEdit_Total_Geral })
            {
                edit.Properties.ReadOnly = true;
                edit.TabStop = false;
            }

            textEdit_Impostos.ToolTip = "IPI e ICMS-ST (com o FCP-ST) dos itens, que somam no total do pedido.";
            textEdit_Rateio.ToolTip = "(=) Ratear Itens: o valor passa a ser todo o desconto dos itens. (+) Ratear Itens: o valor soma ao desconto que os itens já têm. Os serviços não entram.";

            // The emission date cannot be cleared.
            dateEdit_Emissao.Properties.AllowNullInput = DefaultBoolean.False;

            // Ninguém digita tipo de movimento nem série aqui: são menus
            comboBoxEdit_Movimento.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            comboBoxEdit_Serie.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;

            // The label stays blank until the first Mostrar_Situacao call, which runs at the end
            // of each totals refresh.
            labelControl_Situacao.Text = string.Empty;

            // Cabeçalho vem carregado: o operador não pode cair em "(todas)"
            ConexaoSqlClient objConexao = null;
            // One connection serves three lookup loads. An exception in any of them skips the
            // loads after it, is reported, and the constructor still goes on to attach handlers.
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                caltarixFiltro_Filial.CALTARIX_Permitir_Opcao_Todos = false;
                caltarixFiltro_Filial.CALTARIX_Carregar(objConexao);

                caltarixFiltro_Vendedor.CALTARIX_Permitir_Opcao_Todos = false;
                // Only active salespeople are offered in the lookup.
                caltarixFiltro_Vendedor.CALTARIX_Carregar(objConexao, BriveVan.Componentes.Filtros.CALTARIXFiltro_Vendedor_searchLookUpEdit.eLoadType.Apenas_Ativos);

                caltarixFiltro_Condicao.CALTARIX_Permitir_Opcao_Todos = false;
                caltarixFiltro_Condicao.CALTARIX_Carregar(objConexao, BriveVan.Componentes.Filtros.CALTARIXFiltro_Condicao_Pagto_searchLookUpEdit.eModo.Todos, false);

                // The customer lookup stays loaded.
                caltarixFiltro_Cliente.CALTARIX_Manter_Carregado = true;
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                // The connection is closed only if it is open, including after a failed load.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }

            // Handlers are attached after the lookups are filled, so loading the lookups cannot
            // trigger any header handler.
            Ligar_Edicao();

            // The entry raises this after adding or changing an item. The tab is marked edited and
            // the grid is rebuilt.
            uscEntrada.CALTARIX_Itens_Alterados += (s, e) =>
            {
                myMexido = true;
                // An item change from the entry marks the tab edited, and the refresh focuses the
                // last row.
                Atualizar_Itens(null);
            };
            // The host receives the request with this control as sender, not the entry.
            uscEntrada.CALTARIX_Abrir_Lista_Preco += (s, e) => CALTARIX_Abrir_Lista_Preco?.Invoke(this, EventArgs.Empty);

            // Keys act on the focused grid row, which Item_Em_Foco maps back to the document's
            // item object.
            gridView_Itens.KeyDown += (s, e) =>
            {
                // In read-only mode the grid keys do nothing: no edit, no removal and no clearing
                // of the entry.
                if (mySomente_Leitura) return;

                // Enter opens the item. In serial mode an item without a serial opens the serial
                // prompt instead.
                if (e.KeyCode == Keys.Return)
                {
                    e.Handled = true;
                    Abrir_Item(Item_Em_Foco());
                }
                else if (e.KeyCode == Keys.Delete)
                {
                    // Delete removes the item after a confirmation. For a kit component the whole
                    // kit is removed.
                    e.Handled = true;
                    Remover(Item_Em_Foco());
                }
                else if (e.KeyCode == Keys.Escape)
                {
                    e.Handled = true;
                    // Escape discards whatever is half typed in the entry and leaves the grid as
                    // it is.
                    uscEntrada.Limpar();
                }
            };

            // A double click behaves like Enter, but only over a data row.
            gridView_Itens.DoubleClick += (s, e) =>
            {
                // The hit test keeps a double click on the header or on empty space from opening
                // the focused item.
                if (gridView_Itens.CalcHitInfo(gridControl_Itens.PointToClient(Control.MousePosition)).InRow && !mySomente_Leitura)
                    Abrir_Item(Item_Em_Foco());
            };

            // Número de série: coluna avulsa, lida do documento
            gridView_Itens.CustomUnboundColumnData += (s, e) =>
            {
                // Only reads are served, because the column is not editable. Without a document or
                // a source item, the cell is blank.
                if (e.Column != null && e.Column.FieldName == cntCOLUNA_SERIE && e.IsGetData)
                {
                    // Origem is the document's own item object, and the document resolves that
                    // item's serial.
                    var linha = e.Row as Venda_Grade_Item;
                    e.Value = linha == null || linha.Origem == null || myDocumento == null ? string.Empty
                                  : myDocumento.Serie(linha.Origem);
                }
            };
        }

        /// <summary>
        /// Número de série: mostra só quando o perfil pede e o documento
        /// aceita série.
        /// </summary>
        private void Mostrar_Coluna_Serie()
        {
            // The column is created once and reused, so later calls from Iniciar only switch its
            // visibility.
            var coluna = gridView_Itens.Columns[cntCOLUNA_SERIE];

            // A lookup by field name returns null on the first call, so the column is built here
            // only once.
            if (coluna == null)
            {
                // Unbound and hidden at creation. Its values come from the CustomUnboundColumnData
                // handler, which reads each serial from the document.
                coluna = new GridColumn()
                {
                    FieldName = cntCOLUNA_SERIE,
                    Name = "gridColumn_Numero_Serie",
                    Caption = "Número de Série",
                    UnboundType = DevExpress.Data.UnboundColumnType.String,
                    Width = 120,
                    Visible = false
                };
                // Cells are read-only even in editable grids, since serials change only through
                // Informar_Serie.
                coluna.OptionsColumn.AllowEdit = false;

                gridView_Itens.Columns.Add(coluna);
            }

            // Checked again on every call, because Iniciar may bring a profile or document that
            // differs from the last one.
            bool bModo_Serie = Modo_Serie();
            coluna.Visible = bModo_Serie;

            // Index 2 places it before Descrição, which moves one place to the right.
            if (bModo_Serie)
                coluna.VisibleIndex = 2;  // depois de Item e Código
        }

        /// <summary>
        /// Both sides must allow serials: the profile must ask for serial mode and the document
        /// must accept series. The null checks keep it false before Iniciar.
        /// </summary>
        private bool Modo_Serie()
        {
            return myPerfil != null && myPerfil.Modo_Serie && myDocumento != null && myDocumento.Aceita_Serie;
        }

        /// <summary>
        /// Abre o item para edição, pedindo a série quando o modo série pede.
        /// </summary>
        private void Abrir_Item(object item)
        {
            // No focused row gives a null item, and nothing opens.
            if (item == null) return;

            // In serial mode, an item without a serial number opens the serial prompt instead of
            // the editor. Once the item has a serial, Enter or a double click edits it.
            if (Modo_Serie() && myDocumento.Serie(item) == string.Empty)
            {
                Informar_Serie(item);
                return;
            }

            // Otherwise the item goes to the entry control, which edits it in place.
            uscEntrada.Editar(item);
        }

        /// <summary>
        /// Pede o número de série do item e grava no item.
        /// Se o número escolhido é de outro produto, o vendedor escolhe: o
        /// item vira do produto da série, ou nada muda.
        /// </summary>
        private void Informar_Serie(object item)
        {
            // The document's view of the item. It supplies the code and description for the prompt
            // and the product ID for the comparison below.
            IVenda_Item objItem = myDocumento.Item(item);
            string sEntrada = string.Empty;

            var formularios = new BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios();
            // The prompt writes the typed or scanned text into sEntrada. A cancel returns false,
            // and nothing changes.
            bool bInformou = formularios.CALTARIX_Exibir_Janela_TextEdit("Informar Número de Série",
                                                                    "Leia ou digite o número de série do item " + objItem.Produto_Codigo.Trim() + " - " + objItem.Descricao_Produto.Trim() + ".",
                                                                    true, ref sEntrada);
            if (!bInformou) return;

            ConexaoSqlClient objConexao = null;
            try
            {
                // Busy indicator and connection are set up only after the operator has typed a
                // serial, so cancelling costs no database work.
                Util.Trabalho.Iniciar();
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                // Ler_Serie turns the typed text into a number, product and optional warning for
                // the document's branch. The result is read only when no error came back.
                Exception erro = Frente_Loja_Documento.Ler_Serie(myPerfil, myDocumento.Cabecalho.Filial_ID, sEntrada, out Frente_Loja_Documento.Serie_Lida lida, objConexao);
                // A serial number already on an item of the order is refused before anything
                // changes.
                if (erro == null && myDocumento.Item_Da_Serie(lida.Numero) != null)
                    erro = new MensagemInformativa_Exception("O número de série " + lida.Numero + " já está no pedido.");

                if (erro != null)
                {
                    // The error is shown and the method returns, and the finally block still
                    // closes the connection.
                    Exibir_Erro(erro);
                    return;
                }

                // Focus returns to the original item unless a replacement item takes its place.
                object objItem_Foco = item;

                // Product IDs are compared ignoring case, and only the item's ID is trimmed here.
                if (string.Equals(lida.Produto_ID, (objItem.Produto_ID ?? string.Empty).Trim(), StringComparison.OrdinalIgnoreCase))
                {
                    // Same product, so the serial goes onto the existing item with no question
                    // asked.
                    myDocumento.Definir_Serie_Item(item, lida.Numero);
                }
                else
                {
                    // The busy indicator stops before the question and starts again only after
                    // Yes.
                    Util.Trabalho.Descansar();

                    // The question names both products, so the operator can see what the swap
                    // would change.
                    string sPergunta = "O número de série " + lida.Numero + " é do produto " + lida.Codigo + " - " + lida.Descricao + ", e o item é do produto " + objItem.Produto_Codigo.Trim() + " - " + objItem.Descricao_Produto.Trim() + "." + Environment.NewLine + Environment.NewLine +
                                       "Sim: o item passa a ser do produto da série, com o preço da lista e da condição do pedido." + Environment.NewLine +
                                       "Não: nada muda.";

                    if (Util.Mensagem.Exibir_Pergunta_Sim_Nao_Longa(sPergunta) != DialogResult.Yes)
                        return;

                    Util.Trabalho.Iniciar();

                    // A new item is built for the serial's product under the current profile,
                    // priced by the document.
                    erro = myDocumento.Novo_Item(myPerfil, lida.Produto_ID, out object objItem_Novo, objConexao);

                    // Both lists start empty because Substituir_Item, which fills them, runs only
                    // when Novo_Item succeeded.
                    var restricoes = new List<clsRestricoes_Item>();
                    var avisos = new List<string>();

                    if (erro == null)
                    {
                        // The replacement item gets quantity 1, total quantity 1 and the serial
                        // before it takes the old item's place.
                        myDocumento.Item(objItem_Novo).Quantidade = 1;
                        myDocumento.Item(objItem_Novo).Quantidade_Total = 1;
                        myDocumento.Definir_Serie_Item(objItem_Novo, lida.Numero);

                        // The new item takes the old item's place and returns any restrictions and
                        // warnings the swap raises.
                        erro = myDocumento.Substituir_Item(item, objItem_Novo, out restricoes, out avisos, objConexao);
                    }

                    if (erro != null)
                    {
                        Exibir_Erro(erro);
                        return;
                    }

                    // After the replacement the old item object no longer holds the serial, so
                    // focus is found again through the serial number.
                    objItem_Foco = myDocumento.Item_Da_Serie(lida.Numero);

                    // This stops the indicator restarted after Yes, before the warning message
                    // below is shown.
                    Util.Trabalho.Descansar();

                    // Restrictions and warnings from the replacement are shown in one message,
                    // with blanks dropped.
                    var lstRestricoes = restricoes.Select(r => r.Descricao).Concat(avisos)
                                                  .Where(a => !a.IsNullOrWhiteSpace())
                                                  .ToList();

                    if (lstRestricoes.Count > 0)
                        Util.Mensagem.Exibir_Mensagem_Longa(string.Join(Environment.NewLine, lstRestricoes), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                // Stops the indicator in the same-product branch. After a replacement it has
                // already stopped.
                Util.Trabalho.Descansar();

                // The reader's warning is shown after the item changes, in both branches.
                if (lida.Aviso != string.Empty)
                    Util.Mensagem.Exibir_Aviso(lida.Aviso);

                // Both branches end here. The tab is marked edited, the entry is cleared and the
                // grid is rebuilt with focus on the item that holds the serial.
                myMexido = true;
                uscEntrada.Limpar();
                Atualizar_Itens(objItem_Foco);
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }
        }

        /// <summary>
        /// Attaches one handler per header field. Branch and customer changes go through Trocar,
        /// most other fields through Aplicar or Aplicar_Com_Avisos, and the series is written
        /// directly.
        /// </summary>
        private void Ligar_Edicao()
        {
            // Trocar has no loading check of its own, so this handler checks the flag and the
            // document itself.
            caltarixFiltro_Filial.CALTARIX_Controle_SearchLookUpEdit.EditValueChanged += (s, e) =>
            {
                // A cleared branch lookup is ignored, and the document keeps its branch.
                if (myCarregando || myDocumento == null || caltarixFiltro_Filial.Filial == null)
                    return;

                // The ID is trimmed before it reaches the document, as with every lookup key in
                // this tab.
                string sFilial = caltarixFiltro_Filial.Filial.ID.Trim();

                Trocar((out FL_Venda_Documento.Troca troca) => myDocumento.Definir_Filial(sFilial, out troca));
            };

            dateEdit_Emissao.EditValueChanged += (s, e) =>
            {
                // The date is read now and passed into the lambda. Aplicar applies its own loading
                // check.
                DateTime dEmissao = dateEdit_Emissao.DateTime;

                Aplicar(() => myDocumento.Definir_Emissao(dEmissao));
            };

            comboBoxEdit_Movimento.SelectedIndexChanged += (s, e) =>
            {
                // Chave yields an empty key when nothing is selected, and that key is still passed
                // to the document.
                string sMovimento = Chave(comboBoxEdit_Movimento);

                Aplicar_Com_Avisos((out List<string> avisos) => myDocumento.Definir_Tipo_Movimento(sMovimento, out avisos));
            };

            comboBoxEdit_Serie.SelectedIndexChanged += (s, e) =>
            {
                if (myCarregando || myDocumento == null)
                    return;

                string sSerie = Chave(comboBoxEdit_Serie);

                // Unlike the other header fields, the series goes straight to the document, with
                // no busy indicator, no reload and no error check.
                myDocumento.Definir_Serie(sSerie);
                myMexido = true;
            };

            // The customer lookup reports through its load event rather than a value change, so a
            // customer found by the F3 search also lands here.
            caltarixFiltro_Cliente.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Carregou += (s, e) =>
            {
                if (myCarregando || myDocumento == null)
                    return;

                // A cleared customer is passed on as an empty ID.
                string sCliente = caltarixFiltro_Cliente.CALTARIX_Cliente == null ? string.Empty : caltarixFiltro_Cliente.CALTARIX_Cliente.ID.Trim();

                Trocar((out FL_Venda_Documento.Troca troca) => myDocumento.Definir_Cliente(sCliente, out troca));
            };

            caltarixFiltro_Vendedor.CALTARIX_Controle_SearchLookUpEdit.EditValueChanged += (s, e) =>
            {
                // A cleared salesperson is passed on as an empty ID.
                string sVendedor = caltarixFiltro_Vendedor.CALTARIX_Vendedor == null ? string.Empty : caltarixFiltro_Vendedor.CALTARIX_Vendedor.ID.Trim();

                // Slot 1 is the one read back as Vendedor_1 in the header.
                Aplicar(() => myDocumento.Definir_Vendedor(1, sVendedor));
            };

            caltarixFiltro_Condicao.CALTARIX_Controle_SearchLookUpEdit.EditValueChanged += (s, e) =>
            {
                if (myCarregando || myDocumento == null)
                    return;

                // A cleared condition is passed on as an empty ID, which the document receives
                // like any other key.
                string sCondicao = caltarixFiltro_Condicao.Condicao_Pagamento == null ? string.Empty : caltarixFiltro_Condicao.Condicao_Pagamento.ID.Trim();

                Aplicar_Com_Avisos((out List<string> avisos) => myDocumento.Definir_Condicao_Pagamento(sCondicao, out avisos));
                // The condition is applied first, then the repricing question, then totals, so the
                // condition label reflects the new rate.
                Reprecificar_Pela_Condicao();
                // Repricing may already refresh the totals through Atualizar_Itens. This call
                // covers the cases with no items or no price change.
                Atualizar_Totais();
            };

            // Desconto, frete e despesas: valem ao sair do campo ou no Enter
            foreach (TextEdit edit in new[] { textEdit_Desconto_Total, textEdit_Frete, textEdit_Despesas })
            {
                // Leaving any of the three fields re-applies all three, though
                // Aplicar_Valores_Cabecalho makes no call unless a value differs from the
                // document.
                edit.Leave += (s, e) => Aplicar_Valores_Cabecalho();
                edit.KeyDown += (s, e) =>
                {
                    // Only Enter applies. Other keys pass through to the editor.
                    if (e.KeyCode != Keys.Return) return;

                    e.Handled = true;
                    // Enter is consumed so it only applies the value.
                    e.SuppressKeyPress = true;
                    Aplicar_Valores_Cabecalho();
                };
            }

            // The (=) button replaces the discount the items already have, and the (+) button adds
            // to it.
            simpleButton_Ratear_Substituir.Click += (s, e) => Ratear(true);
            simpleButton_Ratear_Somar.Click += (s, e) => Ratear(false);
        }

        /// <summary>
        /// Com itens lançados, a condição nova pede para repreçar: lista
        /// o que muda de preço e pergunta. Sim troca os preços;
        /// Não, os preços ficam. O que não mudar de preço não conta na pergunta.
        /// </summary>
        private void Reprecificar_Pela_Condicao()
        {
            // With no items there is nothing to reprice, so the operator is not asked.
            if (myDocumento == null || myDocumento.Quantidade_Itens == 0)
                return;

            try
            {
                // The call with true only lists the price changes. The second call, with false,
                // applies them after the operator agrees.
                Exception erro = myDocumento.Reprecificar_Pela_Condicao(true, out List<FL_Venda_Documento.Mudanca> mudancas);
                if (erro != null)
                {
                    Exibir_Erro(erro);
                    return;
                }

                // Each change becomes one line with two decimals, for example "X: de 10,00 para
                // 10,50".
                List<string> linhas = mudancas.Select(m => string.Format("{0}: de {1:N2} para {2:N2}", m.Produto, m.Unitario_Antes, m.Unitario_Depois)).ToList();
                // If no price changes, there is no question and nothing is applied.
                if (linhas.Count == 0)
                    return;

                // The count picks the wording: one change reads "item muda", two or more read
                // "itens mudam".
                string sPergunta = string.Format("Com a condição de pagamento nova, {0} {1} de preço:", linhas.Count, linhas.Count == 1 ? "item muda" : "itens mudam") + Environment.NewLine + Environment.NewLine +
                                   string.Join(Environment.NewLine, linhas) + Environment.NewLine + Environment.NewLine +
                                   "Deseja reprecificar os itens? Respondendo Não, os preços ficam como estão.";

                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao_Longa(sPergunta) != DialogResult.Yes)
                    return;

                Util.Trabalho.Iniciar();

                // The list of changes is discarded here because it was already shown in the
                // question.
                Exception erro_Reprecificacao = myDocumento.Reprecificar_Pela_Condicao(false, out _);

                Util.Trabalho.Descansar();

                // An error is shown, but the tab is still marked edited and the grid is rebuilt
                // from whatever the document now holds.
                if (erro_Reprecificacao != null)
                    Exibir_Erro(erro_Reprecificacao);

                myMexido = true;
                Atualizar_Itens(null);
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex);
            }
        }

        /// <summary>
        /// Desconto no total, frete e despesas: valem ao sair do campo ou
        /// no Enter, e só quando mudaram.
        /// </summary>
        private void Aplicar_Valores_Cabecalho()
        {
            if (myCarregando || myDocumento == null)
                return;

            // Current header values, used both to detect changes and to pass the unchanged
            // insurance value through.
            IVenda_Cabecalho cab = myDocumento.Cabecalho;

            // Each field is read as a decimal with 0 passed as the default.
            decimal dDesconto = textEdit_Desconto_Total.CALTARIX_ToDecimal(0);
            decimal dFrete = textEdit_Frete.CALTARIX_ToDecimal(0);
            decimal dDespesas = textEdit_Despesas.CALTARIX_ToDecimal(0);

            // Each value is compared with the document, so leaving a field untouched calls nothing
            // and does not mark the tab as edited. For example, a discount of 0,00 in the document
            // with 0,00 typed makes no call.
            bool valores_mudaram = dDesconto != cab.Desconto_Valor;
            // Freight and expenses go to the document together. Changing either one resends both,
            // along with the current insurance.
            bool campos_mudaram = dFrete != cab.Valor_Frete || dDespesas != cab.Valor_Despesas_Acessorias;

            if (!valores_mudaram && !campos_mudaram)
                return;

            // Freight and expenses are applied before the header discount. Insurance is passed
            // through with the document's current value, because this tab has no field for it.
            if (campos_mudaram)
                Aplicar_Com_Avisos((out List<string> avisos) => myDocumento.Definir_Valores(dFrete, cab.Valor_Seguro, dDespesas, out avisos));

            if (valores_mudaram)
                Aplicar_Com_Avisos((out List<string> avisos) => myDocumento.Definir_Desconto_Cabecalho(false, dDesconto, out avisos));

            // Writes the document's stored values back into the fields, so a value the document
            // adjusted replaces the typed one.
            Atualizar_Totais();
        }

        /// <summary>
        /// Rateia o valor informado como desconto nos itens: substituindo o
        /// desconto que já têm ou somando a ele.
        /// </summary>
        private void Ratear(bool bSubstituir)
        {
            // Without a document the buttons do nothing, not even show a message.
            if (myDocumento == null)
                return;

            // With no items, the split does not run and the operator is told why.
            if (myDocumento.Quantidade_Itens == 0)
            {
                Util.Mensagem.Exibir_Informacao("Lance os itens antes de ratear o desconto.");
                return;
            }

            // The amount is read as a decimal with 0 passed as the default, and it goes to the
            // document unchecked.
            decimal dValor = textEdit_Rateio.CALTARIX_ToDecimal(0);

            try
            {
                Util.Trabalho.Iniciar();

                // The result reports both the amount asked for and the amount actually placed on
                // the items.
                Exception erro = myDocumento.Ratear_Desconto_Itens(dValor, bSubstituir, out Venda_Desconto.Resultado_Rateio resultado);

                // The indicator stops before any message, whether the split succeeded or not.
                Util.Trabalho.Descansar();

                if (erro != null)
                {
                    Exibir_Erro(erro);
                    return;
                }

                myMexido = true;
                // The amount is cleared only after a successful split. On error it stays, so it
                // can be tried again.
                textEdit_Rateio.EditValue = 0m;
                // The entry is cleared because the item it was showing may now carry a different
                // discount.
                uscEntrada.Limpar();
                Atualizar_Itens(null);

                // Pelo arredondamento, parte do valor pode não caber nos itens
                decimal dFalta = resultado.Valor_Pedido - resultado.Valor_Aplicado;
                // Example: 10,00 requested and 9,99 applied leaves 0,01 reported as not placed.
                if (dFalta != decimal.Zero)
                    Util.Mensagem.Exibir_Mensagem_Longa(string.Format("Pelo arredondamento, {0:N2} do valor informado não couberam nos itens. Rateados: {1:N2} de {2:N2}. Para chegar ao valor, ajuste o unitário de um item ou use o desconto no total.", dFalta, resultado.Valor_Aplicado, resultado.Valor_Pedido), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex);
            }
        }

        /// <summary>
        /// Totais e a etiqueta de acréscimo ou desconto da condição.
        /// </summary>
        private void Atualizar_Totais()
        {
            // Without a document neither the fields nor the status label change, and the totals
            // event is not raised.
            if (myDocumento == null)
                return;

            // The earlier flag value is saved so that a call made during a load does not end that
            // load early.
            ConexaoSqlClient objConexao = null;
            bool bCarregando = myCarregando;

            // Loading stays on while the totals are written back into the discount, freight and
            // expense fields, so code that checks the loading flag does not treat those writes as
            // operator edits. The flag is restored to its earlier value rather than set to false,
            // so a caller that was already loading stays in loading.
            myCarregando = true;

            try
            {
                // One connection serves both the totals and the condition rate.
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                IVenda_Cabecalho cab = myDocumento.Cabecalho;

                // Discount, freight and expenses are refreshed from the header even when there are
                // no items.
                textEdit_Desconto_Total.EditValue = cab.Desconto_Valor;
                textEdit_Frete.EditValue = cab.Valor_Frete;
                textEdit_Despesas.EditValue = cab.Valor_Despesas_Acessorias;

                // With no items, taxes and grand total are zero without asking the document.
                if (myDocumento.Quantidade_Itens == 0)
                {
                    textEdit_Impostos.EditValue = 0m;
                    textEdit_Total_Geral.EditValue = 0m;
                }
                else
                {
                    // Totals come from the document with the taxes already computed. The grand
                    // total is used as given and not summed here.
                    Exception erro_Totais = myDocumento.Totais(out Venda_Totais totais, objConexao);

                    if (erro_Totais != null)
                    {
                        // On error these fields are blanked rather than left showing old totals.
                        textEdit_Impostos.EditValue = null;
                        textEdit_Total_Geral.EditValue = null;
                        Util.Erros.Processar_Erro(erro_Totais);
                    }
                    else
                    {
                        // Example: IPI 12,00 and ICMS-ST 8,50 show 20,50 here.
                        textEdit_Impostos.EditValue = totais.IPI_Valor + totais.ICMS_ST_Valor;
                        textEdit_Total_Geral.EditValue = totais.Total;
                    }
                }

                // The condition's rate is read on every refresh, even without items, so the label
                // can show before anything is entered.
                Exception erro_Acrescimo = myDocumento.Acrescimo_Condicao(out decimal dAcrescimo, objConexao);

                // A positive rate reads as acréscimo and a negative one as desconto, for example
                // -2,5 gives "desconto de 2,50%". Zero or an error clears the label.
                myEtiqueta_Acrescimo = erro_Acrescimo == null && dAcrescimo != 0
                    ? string.Format("Condição de pagamento com {0} de {1:N2}% nos preços", dAcrescimo > 0 ? "acréscimo" : "desconto", Math.Abs(dAcrescimo))
                    : string.Empty;
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                // Restoring the flag in finally keeps it correct even when the document call
                // throws.
                myCarregando = bCarregando;
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }

            // These run even after an error, so the event fires on every refresh.
            Mostrar_Situacao();
            CALTARIX_Totais_Alterados?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Builds the status line from the item count and the condition label, and skips a part
        /// that is zero or empty.
        /// </summary>
        private void Mostrar_Situacao()
        {
            var pedacos = new List<string>();

            // Zero items adds nothing. One item reads "1 item lançados", and more read "itens".
            if (myQuantidade_Itens > 0)
                pedacos.Add(string.Format("{0} {1} lançados", myQuantidade_Itens, myQuantidade_Itens == 1 ? "item" : "itens"));

            if (myEtiqueta_Acrescimo != string.Empty)
                pedacos.Add(myEtiqueta_Acrescimo);

            // Example: "3 itens lançados   |   Condição de pagamento com acréscimo de 5,00% nos
            // preços". With neither part, the label is empty.
            labelControl_Situacao.Text = string.Join("   |   ", pedacos);
        }

        // ------------------------------------------------------------------
        // Ponte com a janela
        // ------------------------------------------------------------------

        public void Iniciar(FL_Venda_Documento documento, Frente_Loja_Perfil perfil,
                            Frente_Loja_Documento.Abertura abertura = null)
        {
            // The document must not be null here, since its properties are read at once. The same
            // holds for perfil.
            myDocumento = documento;
            // Orçamento: nada de "Pedido"
            layoutControlItem_Total_Geral.Text = documento.Orcamento ? "Total do Orçamento" : "Total do Pedido";

            // Busca de cliente (F3) com o filtro do documento
            caltarixFiltro_Cliente.CALTARIX_Complemento_WHERE_Busca = documento.Busca_Cliente_WHERE;
            myPerfil = perfil;
            // A new document starts unedited, and the cleared history cache forces the next load
            // to read the customer again.
            myMexido = false;
            myCliente_Historico = null;

            // A fixed salesperson leaves the lookup read-only and out of the tab order.
            caltarixFiltro_Vendedor.CALTARIX_Controle_SearchLookUpEdit.Properties.ReadOnly = perfil.Vendedor_Fixo_ID != string.Empty;
            caltarixFiltro_Vendedor.TabStop = perfil.Vendedor_Fixo_ID == string.Empty;

            // The header loads first and the entry, serial column and grid come next. Locks from
            // the opening are applied last so they act on the loaded controls.
            _Carregar();
            // The entry control works on the same document and profile as this tab.
            uscEntrada.Iniciar(documento, perfil);
            // Runs after the document and profile are stored, since the column's visibility
            // depends on both.
            Mostrar_Coluna_Serie();
            // The first grid build focuses the last row and also refreshes the totals and status
            // label.
            Atualizar_Itens(null);
            Aplicar_Abertura(documento, abertura);
        }

        /// <summary>
        /// Documento já gravado: filial travada. Na abertura só para consulta
        /// tudo fica travado; senão, cliente e vendedor podem vir travados.
        /// </summary>
        private void Aplicar_Abertura(FL_Venda_Documento documento, Frente_Loja_Documento.Abertura abertura)
        {
            // An ID of int.MinValue marks a document not yet saved, and such a document keeps
            // every field open.
            if (documento.Cabecalho.ID == int.MinValue)
                return;

            // A saved document always has its branch locked, even without opening options.
            caltarixFiltro_Filial.CALTARIX_Controle_SearchLookUpEdit.Properties.ReadOnly = true;
            // Leaving Tab out keeps focus away from a branch that cannot change.
            caltarixFiltro_Filial.TabStop = false;

            // No opening options means the branch lock is the only restriction.
            if (abertura == null)
                return;

            mySomente_Leitura = abertura.Somente_Leitura;

            if (mySomente_Leitura)
            {
                // Nada edita: nem os campos de lançamento do item
                this.CALTARIX_Bloquear_Controles_TextEdit(true);
                this.CALTARIX_Bloquear_Controles_DateEdit(true);
                this.CALTARIX_Bloquear_Controles_ComboBoxEdit(true);
                this.CALTARIX_Bloquear_Controles_SearchLookUpEdit(true);
                this.CALTARIX_Bloquear_Controles_Persistencia(true);
                this.CALTARIX_Bloquear_Controles_SimpleButton(true);
                // The entry is disabled outright, so no item can be added while the grid keys
                // already do nothing.
                uscEntrada.Enabled = false;
            }
            else if (abertura.Cliente_Vendedor_Travados)
            {
                // The customer and salesperson are locked the same way a fixed salesperson is,
                // read-only and out of the tab order.
                caltarixFiltro_Cliente.CALTARIX_Bloquear_Controles_Persistencia(true);
                caltarixFiltro_Vendedor.CALTARIX_Controle_SearchLookUpEdit.Properties.ReadOnly = true;
                caltarixFiltro_Vendedor.TabStop = false;
            }
        }

        /// <summary>
        /// The live document object, not a copy. The host sees every change the tab made.
        /// </summary>
        public FL_Venda_Documento CALTARIX_Documento { get { return myDocumento; } }

        public bool CALTARIX_Pendente
        {
            // A new document with items counts as pending even if nothing marked it edited. A
            // read-only document is never pending.
            get { return myDocumento != null && !mySomente_Leitura && (myMexido || (myDocumento.Cabecalho.ID == int.MinValue && myDocumento.Quantidade_Itens > 0)); }
        }

        /// <summary>
        /// Cliente da aba, só o ID.
        /// </summary>
        public string CALTARIX_Cliente_ID
        {
            // A null customer ID reads as empty, and the value is trimmed.
            get { return (myDocumento == null ? string.Empty : (myDocumento.Cabecalho.Cliente_ID ?? string.Empty).Trim()); }
        }

        /// <summary>
        /// Encomenda, conforme a entrada de itens.
        /// </summary>
        public bool CALTARIX_Encomenda { get { return uscEntrada.CALTARIX_Encomenda; } }

        /// <summary>
        /// Produto lido no leitor ou vindo da pesquisa: vai pro campo de entrada.
        /// </summary>
        public void Receber_Produto(string sProduto_ID)
        {
            // The product goes straight to the entry, which decides how to add it.
            uscEntrada.Receber_Produto(sProduto_ID);
        }

        public void Focar_Produto()
        {
            // Focus goes to the entry's product field, the same field Salvar focuses when there
            // are no items.
            uscEntrada.Focar_Produto();
        }

        /// <summary>Marca a aba como alterada.</summary>
        public void CALTARIX_Marcar_Mexido()
        {
            // Lets the host mark the tab pending. Only Iniciar clears the flag.
            myMexido = true;
        }

        /// <summary>
        /// Recarrega o cabeçalho e os totais do documento.
        /// </summary>
        public void Recarregar()
        {
            // Header first, then totals. The item grid is not rebuilt, so the products total and
            // item count keep their last values.
            _Carregar();
            Atualizar_Totais();
        }

        private void _Carregar()
        {
            // Called from many handlers, so a missing document is tolerated silently.
            if (myDocumento == null)
                return;

            // Every header handler returns early while this flag is on. Positioning the combos and
            // lookups below therefore does not write back into the document, mark the tab as
            // edited or start a branch or customer swap.
            myCarregando = true;

            try
            {
                // Every value below is read from the document, so the screen shows what the
                // document kept, not what was typed.
                IVenda_Cabecalho cab = myDocumento.Cabecalho;

                // Tipo de movimento e série fiscal dependem da filial: só
                // recarrega quando a filial do pedido não é a carregada
                if (myFilial_Carregada != (cab.Filial_ID ?? string.Empty).Trim())
                {
                    // Setting the branch lookup fires its change handler, which returns early
                    // because the flag is on.
                    caltarixFiltro_Filial.Filial = cab.Filial;
                    // The lists must be refilled before the combos are positioned, because
                    // positioning searches them by key.
                    Carregar_Listas_Filial();
                }

                // The emission date is copied as stored, since null input is turned off on this
                // editor.
                dateEdit_Emissao.DateTime = cab.Data_Emissao;
                // The combos are positioned by trimmed key, so an untrimmed document value still
                // matches the list.
                comboBoxEdit_Movimento.CALTARIX_Posicionar_Item((cab.Tipo_Movimento_ID ?? string.Empty).Trim(), -1);
                comboBoxEdit_Serie.CALTARIX_Posicionar_Item((cab.Serie_Fiscal_ID ?? string.Empty).Trim(), -1);
                // A blank customer ID clears the lookup instead of loading a customer.
                caltarixFiltro_Cliente.CALTARIX_Cliente = cab.Cliente_ID.IsNullOrWhiteSpace() ? null : cab.Cliente;
                // The salesperson lookup takes the loaded object straight from the header.
                caltarixFiltro_Vendedor.CALTARIX_Vendedor = cab.Vendedor_1;
                // The condition is set from its ID alone.
                caltarixFiltro_Condicao.Condicao_Pagamento = cab.Condicao_Pagamento_ID.IsNullOrWhiteSpace() ? null : new clsCondicao_Pagamento(null) { ID = cab.Condicao_Pagamento_ID.Trim() };
            }
            finally
            {
                // Unlike Atualizar_Totais, this sets the flag to false rather than restoring its
                // earlier value. An exception still reaches the caller after the flag is cleared.
                myCarregando = false;
            }

            // This runs after the flag is cleared. The history reloads only when the customer
            // differs from the one last shown.
            Atualizar_Historico(false);
        }

        // ------------------------------------------------------------------
        // Histórico do cliente (últimas vendas ou notas)
        // ------------------------------------------------------------------

        private void Atualizar_Historico(bool bForcar)
        {
            // Without a document there is no customer, and the history grid keeps whatever it
            // showed.
            if (myDocumento == null)
                return;

            // The trimmed customer ID, or empty when none is set. An empty ID is loaded like any
            // other.
            string sCliente = CALTARIX_Cliente_ID;
            // Same customer and no force keeps the grid as it is.
            if (!bForcar && sCliente == myCliente_Historico)
                return;

            // The cache is set before loading. A failed load resets it below, so the next call
            // tries again.
            myCliente_Historico = sCliente;

            try
            {
                // Any value other than "NOTAS" reads orders.
                Frente_Loja_Historico.eOrigem eOrigem = Convert.ToString(radioGroup_Historico.EditValue) == "NOTAS"
                                                            ? Frente_Loja_Historico.eOrigem.Notas
                                                            : Frente_Loja_Historico.eOrigem.Pedidos;

                // The radio value picks the source table, and the list comes back even when
                // loading fails.
                Exception erro = Frente_Loja_Historico.Carregar(sCliente, eOrigem, out List<Frente_Loja_Historico.Linha> lstHistorico);

                // The grid takes the list even when loading returned an error.
                gridControl_Historico.DataSource = lstHistorico;

                if (erro != null)
                {
                    // The cache is cleared so the next call loads again.
                    myCliente_Historico = null;
                    // The error is shown after the grid has taken the list it received.
                    Util.Erros.Processar_Erro(erro);
                }
            }
            catch (Exception ex)
            {
                myCliente_Historico = null;
                Util.Erros.Processar_Erro(ex);
            }
        }

        // ------------------------------------------------------------------
        // Listas da filial
        // ------------------------------------------------------------------

        private void Carregar_Listas_Filial()
        {
            // The connection lives only for this reload and is closed in finally.
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                // Branch, series and movement types all come from the current header.
                IVenda_Cabecalho cab = myDocumento.Cabecalho;

                // The series list is cleared first, so a branch change never leaves the old
                // branch's series behind.
                comboBoxEdit_Serie.Properties.Items.Clear();

                // Without a branch the series list stays empty.
                if (cab.Filial != null && !cab.Filial_ID.IsNullOrWhiteSpace())
                    comboBoxEdit_Serie.CALTARIX_Carregar_Serie_Fiscal(objConexao, cab.Filial, false, "<NÃO DEFINIDO>");

                // The update block keeps the combo from redrawing for each added item.
                comboBoxEdit_Movimento.Properties.BeginUpdate();
                // Movement types are cleared first, then filled from the document for the current
                // branch.
                comboBoxEdit_Movimento.Properties.Items.Clear();

                // The document supplies the movement types as a DataTable with key, code and
                // description columns.
                Exception erro = myDocumento.Tipos_Movimento(out DataTable dtMovimentos, objConexao);

                // Each row adds its trimmed moty_pkey as the key and "code - description" as the
                // text. _Carregar positions the combo by that key.
                if (erro == null)
                    foreach (DataRow dr in dtMovimentos.Rows)
                        comboBoxEdit_Movimento.CALTARIX_Adicionar_Item(dr["moty_pkey"].ToString().Trim(), dr["moty_code"].ToString().Trim() + " - " + dr["moty_desc"].ToString().Trim());

                comboBoxEdit_Movimento.Properties.EndUpdate();

                // This is set even when movement types failed, so the same branch is not loaded
                // again until it changes. An exception before this line leaves it unset.
                myFilial_Carregada = (cab.Filial_ID ?? string.Empty).Trim();

                // A movement error is shown only after the lists are refreshed and the branch is
                // recorded.
                if (erro != null) Util.Erros.Processar_Erro(erro);
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }
        }

        // ------------------------------------------------------------------
        // Troca de filial e cliente
        // ------------------------------------------------------------------

        /// <summary>
        /// Filial e cliente: a troca vem do documento com os seus avisos. Se
        /// os preços mudam com ela, o operador confirma: Sim reprecifica,
        /// Não desfaz a troca.
        /// </summary>
        private void Trocar(Acao_Troca acao)
        {
            // Collects the swap's warnings and the decision's warnings, so they are shown together
            // at the end.
            var avisos = new List<string>();

            try
            {
                // The indicator runs only while the document works, and it stops before any
                // question or message.
                Util.Trabalho.Iniciar();

                // The action returns the swap outcome: warnings, whether prices change, and the
                // list of changes.
                Exception erro = acao(out FL_Venda_Documento.Troca troca);

                Util.Trabalho.Descansar();

                if (erro != null)
                {
                    // Exibir_Erro stops the indicator before the message appears.
                    Exibir_Erro(erro);
                    // On error the header is reloaded from the document, so the lookup returns to
                    // the branch or customer the document still has.
                    _Carregar();
                    return;
                }

                // A swap the document accepted marks the tab edited before the operator decides on
                // prices.
                myMexido = true;

                // The swap's warnings are kept unless the operator answers No below.
                avisos.AddRange(troca.Avisos);

                // Preços mudam com a troca: "Sim" reprecifica; "Não" desfaz a troca
                if (troca.Pede_Reprecificacao)
                {
                    // Swap prices show four decimals, while the condition question shows two.
                    List<string> linhas = troca.Mudancas.Select(m => string.Format("{0}: de {1:N4} para {2:N4}", m.Produto, m.Unitario_Antes, m.Unitario_Depois)).ToList();

                    // Same wording rule as the condition question, but the answer No undoes the
                    // swap instead of keeping the prices.
                    string sPergunta = string.Format("Com a troca, {0} {1} de preço pela lista:", linhas.Count, linhas.Count == 1 ? "item muda" : "itens mudam") + Environment.NewLine + Environment.NewLine +
                                       string.Join(Environment.NewLine, linhas) + Environment.NewLine + Environment.NewLine +
                                       "Deseja reprecificar os itens? Respondendo Não, a troca é desfeita.";

                    bool bSim = Util.Mensagem.Exibir_Pergunta_Sim_Nao_Longa(sPergunta) == DialogResult.Yes;

                    Util.Trabalho.Iniciar();

                    // The answer goes back to the document, which either reprices the items or
                    // reverts the swap and returns its own warnings.
                    Exception erro_Decisao = myDocumento.Confirmar_Troca(bSim, out List<string> lstAvisos);

                    Util.Trabalho.Descansar();

                    // A decision error is shown, and the header and grid are still reloaded
                    // afterwards.
                    if (erro_Decisao != null)
                        Exibir_Erro(erro_Decisao);

                    // Answering No undoes the swap, so the swap's own warnings no longer apply and
                    // only the warnings from the decision are shown. The tab still counts as
                    // edited.
                    if (!bSim)
                        avisos.Clear();

                    // Warnings from the decision are added whatever the answer was.
                    avisos.AddRange(lstAvisos);
                }

                // The header, the entry's lists and the grid are all reloaded, because a branch or
                // customer change can alter each of them.
                _Carregar();
                uscEntrada.Recarregar_Listas();
                Atualizar_Itens(null);

                // Warnings are separated by blank lines, since each one may span several lines.
                if (avisos.Count > 0)
                    Util.Mensagem.Exibir_Mensagem_Longa(string.Join(Environment.NewLine + Environment.NewLine, avisos), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex);
            }
        }

        /// <summary>
        /// Aplica a mudança no documento e mostra os avisos que voltam dela.
        /// </summary>
        private void Aplicar_Com_Avisos(Acao_Com_Avisos acao)
        {
            // Checked here as well as in Aplicar, so no empty warning list is built while loading.
            if (myCarregando || myDocumento == null)
                return;

            // An empty list, replaced by the action's out value when the action runs.
            var avisos = new List<string>();

            // The lambda assigns avisos through the out parameter, so the list the document
            // returns is the one checked below.
            Aplicar(() => acao(out avisos));

            // Null is tolerated, and so is a list left empty when Aplicar skipped the action or it
            // threw.
            if (avisos != null && avisos.Count > 0)
                Util.Mensagem.Exibir_Mensagem_Longa(string.Join(Environment.NewLine, avisos), MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Shared by every header change: it runs the action under the busy indicator, reports any
        /// error and then reloads the header.
        /// </summary>
        private void Aplicar(Func<Exception> acao)
        {
            // Programmatic changes during a load and calls before Iniciar are ignored here.
            if (myCarregando || myDocumento == null)
                return;

            try
            {
                Util.Trabalho.Iniciar();

                // The action returns its error instead of throwing. A thrown exception goes to the
                // catch below.
                Exception erro = acao();

                // The indicator stops before the header reload, which may itself show errors.
                Util.Trabalho.Descansar();

                // The header is reloaded whether the change succeeded or failed. After a refused
                // change the screen shows the value the document kept, not what was typed.
                if (erro != null)
                    Exibir_Erro(erro);
                else
                    myMexido = true;

                // Recarrega o cabeçalho com o que ficou no documento
                _Carregar();
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex);
            }
        }

        // ------------------------------------------------------------------
        // Salvar: restrições cadastradas antes de gravar
        // ------------------------------------------------------------------

        public bool Salvar()
        {
            // Returns false without a message when there is no document.
            if (myDocumento == null)
                return false;

            // Refused before the item count is checked, so a read-only document with no items
            // still gets this message.
            if (mySomente_Leitura)
            {
                // A read-only document is refused before any check runs.
                Util.Mensagem.Exibir_Informacao("Este " + myDocumento.Nome + " está aberto só para consulta e não pode ser salvo.");
                return false;
            }

            // Both document kinds need at least one item before saving.
            if (myDocumento.Quantidade_Itens == 0)
            {
                // With zero items nothing is saved, and focus goes to the product field.
                Util.Mensagem.Exibir_Informacao("Lance ao menos um item antes de salvar.");
                uscEntrada.Focar_Produto();
                return false;
            }

            // Pedido da frente de loja: fecha a venda pelo fechamento completo
            if (myDocumento is FL_Venda_Pedido lojaPedido)
                return Salvar_Pedido(lojaPedido.Pedido);

            // Any document that is not an FL_Venda_Pedido must be an FL_Venda_Orcamento, or this
            // cast throws.
            return Salvar_Orcamento((FL_Venda_Orcamento)myDocumento);
        }

        /// <summary>
        /// Pedido da frente de loja: barreiras de saldo e de série antes de
        /// abrir o fechamento, depois o diálogo do fechamento, o Aplicar e o
        /// mesmo Gravar do orçamento.
        /// </summary>
        private bool Salvar_Pedido(Pedido_Venda pedido)
        {
            // The same variable serves two connections: the first is closed before the closing
            // dialog opens, and a new one is opened after it.
            ConexaoSqlClient objConexao = null;
            // Filled by Fechamento_Venda.Iniciar, then passed to the dialog and to
            // Frente_Loja_Fechamento.Aplicar.
            Fechamento_Venda objFechamento = null;

            try
            {
                Util.Trabalho.Iniciar();
                // The stock check, the serial check and the closing start all share this
                // connection.
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                // Barreira 1: saldo em estoque
                Exception erro = pedido.Conferir_Saldo(out List<Pedido_Venda.Falta_Saldo> lstFaltam, objConexao);

                // A failure of the check itself stops the save, as a shortage does.
                if (erro != null)
                {
                    Exibir_Erro(erro);
                    return false;
                }

                // Any stock shortage stops before the closing, listing one shortage per line.
                if (lstFaltam.Count > 0)
                {
                    // The indicator stops before the shortage list is shown.
                    Util.Trabalho.Descansar();
                    // Each shortage is listed by its own ToString, one per line, after a header
                    // giving the count.
                    Util.Mensagem.Exibir_Mensagem_Longa(string.Format("Não há saldo para {0} {1} do pedido. Ajuste a quantidade ou remova o item:", lstFaltam.Count, lstFaltam.Count == 1 ? "item" : "itens") + Environment.NewLine + Environment.NewLine + string.Join(Environment.NewLine, lstFaltam.Select(f => f.ToString())), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }

                // Barreira 2: números de série do pedido
                erro = Frente_Loja_Fechamento.Preparar(pedido, new Func<Fechamento_Venda, ConexaoSqlClient, Exception>((f, c) => Frente_Loja_Documento.Conferir_Series(myPerfil, pedido, c)), out Fechamento_Venda.Dados_Iniciais dados, objConexao);

                // The closing starts only when preparation and the serial check both passed.
                if (erro == null)
                    erro = Fechamento_Venda.Iniciar(Util.Sessao.Sessao_Atual, objConexao, dados, out objFechamento);

                // The indicator stops whether preparation succeeded or not.
                Util.Trabalho.Descansar();

                if (erro != null)
                {
                    Exibir_Erro(erro);
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Any exception before the dialog stops the save, and the finally still closes the
                // connection.
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex);
                return false;
            }
            finally
            {
                // The connection closes before the closing dialog opens.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }

            // O diálogo do fechamento, com cliente, vendedor, número e id do documento
            IVenda_Cabecalho cabecalho = myDocumento.Cabecalho;
            // The salesperson shows as code and trade name when loaded, or as the raw ID
            // otherwise.
            string sVendedor = cabecalho.Vendedor_1 == null ? (cabecalho.Vendedor_1_ID ?? string.Empty).Trim() : cabecalho.Vendedor_1.ID.Trim() + " - " + cabecalho.Vendedor_1.Fantasia.Trim();
            // A document not yet saved passes a blank number and ID to the dialog.
            bool bTem_Id = cabecalho.ID != int.MinValue;

            // The dialog receives the owning form, the closing object, the customer text, the
            // salesperson and the document number and ID.
            if (!BriveVan.Vendas.Fechamento.frmFechamento_Venda.Abrir(this.FindForm(), objFechamento, Cliente_Texto(), sVendedor, bTem_Id ? cabecalho.Numero.Trim() : string.Empty, bTem_Id ? cabecalho.ID.ToString() : string.Empty))
                return false;  // cancelou: pedido intacto, nada gravado

            try
            {
                Util.Trabalho.Iniciar();
                // A fresh connection for applying the closing and for Gravar.
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                List<string> lstAvisos = null;
                // Aplicar writes the operator's closing choices into the order and returns
                // warnings.
                Exception erro = Frente_Loja_Fechamento.Aplicar(pedido, objFechamento, out lstAvisos, objConexao);

                // The indicator stops before any message.
                Util.Trabalho.Descansar();

                if (erro != null)
                {
                    Exibir_Erro(erro);
                    return false;
                }

                // From here the order carries the closing, so the tab counts as edited even if the
                // operator declines to save.
                myMexido = true;

                // Closing warnings are shown before the save question.
                if (lstAvisos.Count > 0)
                    Util.Mensagem.Exibir_Mensagem_Longa(string.Join(Environment.NewLine, lstAvisos), MessageBoxButtons.OK, MessageBoxIcon.Warning);

                // Answering No leaves the closing applied in memory and the tab pending, but
                // nothing is written.
                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Deseja salvar o pedido?") != DialogResult.Yes)
                    return false;

                // The title names the restriction dialog that Gravar may open.
                return Gravar("Pedido de Venda da frente de loja", objConexao);
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex);
                return false;
            }
            finally
            {
                // Runs on every exit, including after Gravar has already stopped the indicator.
                Util.Trabalho.Descansar();
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }
        }

        /// <summary>
        /// Orçamento: confere o saldo, confirma com o operador e grava.
        /// </summary>
        private bool Salvar_Orcamento(FL_Venda_Orcamento orcamento)
        {
            // Barreira do estoque no orçamento também
            Exception erro_Saldo = Frente_Loja_Documento.Conferir_Orcamento(orcamento.Orcamento_Venda);

            // The check takes the quote object, and an error stops the save before any question.
            if (erro_Saldo != null)
            {
                Exibir_Erro(erro_Saldo);
                return false;
            }

            // The question comes after the stock check, so a refused quote is never offered for
            // saving.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Deseja salvar este orçamento?") != DialogResult.Yes)
                return false;

            // The connection is opened only after the operator says Yes.
            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                // The same Gravar as orders, with the quote's title for the restriction dialog.
                return Gravar("Orçamento da frente de loja", objConexao);
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex);
                return false;
            }
            finally
            {
                // Stops the indicator on every exit, since Gravar may return while it is still
                // running.
                Util.Trabalho.Descansar();
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }
        }

        /// <summary>
        /// Validação e gravação: as restrições cadastradas passam pela
        /// aprovação, e as pendentes aprovadas vão gravadas no documento.
        /// </summary>
        private bool Gravar(string sTitulo_Restricoes, ConexaoSqlClient objConexao)
        {
            // The busy indicator starts here. Each early exit stops it through Exibir_Erro or
            // before the approval prompt.
            Util.Trabalho.Iniciar();

            // Validation returns the registered restrictions and warnings without saving anything.
            Exception erro = myDocumento.Validar(out List<clsRestricoes_Item> lstRestricoes, out List<string> avisos, objConexao);

            // A validation error stops here, and nothing is written.
            if (erro != null)
            {
                Exibir_Erro(erro);
                return false;
            }

            // Stays empty when there are no restrictions, and the save then receives an empty
            // list.
            var lstRestricoes_A_Gravar = new List<clsRestricoes_Item>();

            if (lstRestricoes.Count > 0)
            {
                // The indicator stops before the approval dialog, which waits for the operator.
                Util.Trabalho.Descansar();

                var objRestricoes = new clsRestricoes();
                // The restriction object takes the validated list and shows it for approval.
                objRestricoes.Adicionar(lstRestricoes);

                // The type's full name with ".Salvar()" identifies where the approval request came
                // from.
                string sOrigem = GetType().FullName + ".Salvar()";

                // Returning false leaves the document unsaved and the operator on the tab.
                if (!objRestricoes.Validar(sTitulo_Restricoes, string.Empty, sOrigem, "Cliente: " + Cliente_Texto()))
                    return false;  // volta pra aba

                // Only restrictions still pending are recorded, each as a new item marked
                // Approved. The list returned by validation keeps its own items unchanged.
                lstRestricoes_A_Gravar = lstRestricoes
                                            .Where(r => r.Situacao == clsRestricoes_Item.eRestricoes_Item_Tipo.Requer_Autorizacao)
                                            .Select(r => new clsRestricoes_Item { Descricao = r.Descricao, Diretiva = r.Diretiva, Situacao = clsRestricoes_Item.eRestricoes_Item_Tipo.Autorizado }).ToList();

                // The indicator restarts for the save after approval.
                Util.Trabalho.Iniciar();
            }

            // The document is saved together with the approved restrictions.
            erro = myDocumento.Salvar(lstRestricoes_A_Gravar, objConexao);

            // Stopped before any error or success message.
            Util.Trabalho.Descansar();

            if (erro != null)
            {
                Exibir_Erro(erro);
                return false;
            }

            // Warnings from validation come first, then the document's own warnings.
            var msgs = avisos.Concat(myDocumento.Avisos)
                             .Where(a => !a.IsNullOrWhiteSpace())
                             .Distinct()
                             .ToList();

            // The saved message appears only when at least one warning exists. Warnings from
            // validation and from the document are merged, blanks are dropped and repeats are
            // shown once.
            if (msgs.Count > 0)
            {
                // The number is read after the save, so a new document shows the number it just
                // received.
                string sNumero = myDocumento.Cabecalho.Numero.Trim();

                Util.Mensagem.Exibir_Mensagem_Longa(
                    (myDocumento.Orcamento ? "Orçamento " + sNumero + " salvo."
                                           : "Pedido de venda " + sNumero + " salvo e liberado para faturamento.") +
                    Environment.NewLine + Environment.NewLine + string.Join(Environment.NewLine, msgs),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
            }

            // True tells the host the document was saved.
            return true;
        }

        /// <summary>
        /// Customer text for the closing dialog and the restriction context.
        /// </summary>
        private string Cliente_Texto()
        {
            // The header's customer, which may be unloaded while its ID is set.
            IVenda_Cabecalho cab = myDocumento.Cabecalho;

            // Without a loaded customer, the trimmed ID stands in for the code and name.
            return cab.Cliente == null ? cab.Cliente_ID.Trim() : cab.Cliente.Codigo.Trim() + " - " + cab.Cliente.Fantasia.Trim();
        }

        // ------------------------------------------------------------------
        // Grade de itens
        // ------------------------------------------------------------------

        private void Atualizar_Itens(object foco)
        {
            // Without a document the grid keeps its rows and the totals are not refreshed.
            if (myDocumento == null)
                return;

            try
            {
                // The document builds the grid rows. Each row keeps its source item in Origem.
                Exception erro = myDocumento.Grade_Itens_Reduzida(out List<Venda_Grade_Item> lstItens);

                // The error is reported and the grid keeps its previous rows.
                if (erro != null)
                {
                    Util.Erros.Processar_Erro(erro);
                    // On a grid error the method returns before the totals refresh, so totals keep
                    // their earlier values.
                    return;
                }

                // A new list replaces the data source, and RefreshData redraws the rows.
                gridControl_Itens.DataSource = lstItens;
                gridView_Itens.RefreshData();

                if (foco != null)
                {
                    // Focus is matched by reference to the source object, not by position, so the
                    // same item keeps focus wherever it now sits. An object not found leaves focus
                    // where the grid put it.
                    int iPosicao = lstItens.FindIndex(l => ReferenceEquals(l.Origem, foco));

                    // A negative index means the item was not found, and the focus is left alone.
                    if (iPosicao >= 0)
                        gridView_Itens.FocusedRowHandle = gridView_Itens.GetRowHandle(iPosicao);
                }
                else if (lstItens.Count > 0)
                {
                    // With no item given, the last row gets focus.
                    gridView_Itens.FocusedRowHandle = gridView_Itens.GetRowHandle(lstItens.Count - 1);
                }

                // The products total is the sum of the row subtotals. For example, rows of 10,00
                // and 15,50 give 25,50.
                textEdit_Total.EditValue = lstItens.Sum(l => l.SubTotal);
                // The count feeds the status label. It must be set before the totals refresh
                // below, because that refresh redraws the label.
                myQuantidade_Itens = lstItens.Count;
            }
            catch (Exception ex)
            {
                // An exception is reported, and the totals below still refresh.
                Util.Erros.Processar_Erro(ex);
            }

            // Runs after a successful load and after an exception, but not after a grid error
            // returned by the document.
            Atualizar_Totais();
        }

        /// <summary>
        /// Maps the focused grid row back to the document's item, or null when no row is focused.
        /// </summary>
        private object Item_Em_Foco()
        {
            // The cast yields null when the focused row is not a grid item, and the null check
            // then yields null.
            return (gridView_Itens.GetFocusedRow() as Venda_Grade_Item)?.Origem;
        }

        /// <summary>
        /// Removes one item, or the whole kit for a kit component, after confirmation.
        /// </summary>
        private void Remover(object item)
        {
            if (item == null || myDocumento == null)
                return;

            // The document's view of the item gives the code, description and kit key used in the
            // question.
            IVenda_Item objItem = myDocumento.Item(item);

            // A non-blank Explosao_Chave marks a kit component, and removing it takes the whole
            // kit, so the question says so.
            string sPergunta = objItem.Explosao_Chave.Trim() == string.Empty
                ? "Confirma a remoção do item " + objItem.Produto_Codigo.Trim() + " - " + objItem.Descricao_Produto.Trim() + "?"
                : "O item " + objItem.Produto_Codigo.Trim() + " é componente de kit, e o kit inteiro sai do " + myDocumento.Nome + ". Confirma?";

            // Anything other than Yes leaves the item in place.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(sPergunta) != DialogResult.Yes)
                return;

            // The document decides what is removed. For a kit component that is the whole kit.
            Exception erro = myDocumento.Remover_Item(item);

            if (erro != null)
            {
                Exibir_Erro(erro);
                return;
            }

            // After removal the entry is cleared, and the grid rebuild focuses the last row.
            myMexido = true;
            uscEntrada.Limpar();
            Atualizar_Itens(null);
        }

        // ------------------------------------------------------------------
        // Auxiliares
        // ------------------------------------------------------------------

        private static string Chave(ComboBoxEdit combo)
        {
            // No selection gives an empty key.
            if (combo.SelectedItem == null)
                return string.Empty;

            // The dictionary supplies the selected item's key. A null key becomes empty, and the
            // key is trimmed.
            return (Dicionario.Pegar_Chave(combo.SelectedItem) ?? string.Empty).Trim();
        }

        /// <summary>
        /// Shared error display for every document call in this tab.
        /// </summary>
        private static void Exibir_Erro(Exception ex)
        {
            // The busy indicator stops first so the message is not shown under a wait cursor.
            // Informative exceptions show as a plain notice, and anything else goes through error
            // handling.
            Util.Trabalho.Descansar();

            // Informative exceptions are business messages, so they show as a plain notice rather
            // than going through error handling.
            if (ex is MensagemInformativa_Exception)
                Util.Mensagem.Exibir_Informacao(ex.Message);
            else
                Util.Erros.Processar_Erro(ex);
        }

        // ------------------------------------------------------------------
        // Designer
        // ------------------------------------------------------------------

        private IContainer components;
        /// <summary>
        /// Hosts every control of the tab and lays them out through the Root group.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Filial_searchLookUpEdit caltarixFiltro_Filial;
        private DateEdit dateEdit_Emissao;
        private ComboBoxEdit comboBoxEdit_Movimento;
        private ComboBoxEdit comboBoxEdit_Serie;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Cliente_Persistencia_Single caltarixFiltro_Cliente;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Vendedor_searchLookUpEdit caltarixFiltro_Vendedor;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Condicao_Pagto_searchLookUpEdit caltarixFiltro_Condicao;
        /// <summary>
        /// Item entry control. It raises item changes and price list requests, and this tab listens
        /// for both.
        /// </summary>
        private uscFL_Item_Entrada uscEntrada;
        private DevExpress.XtraGrid.GridControl gridControl_Itens;
        /// <summary>
        /// Item grid view. Its designer columns are joined at runtime by the unbound serial column.
        /// </summary>
        private GridView gridView_Itens;
        private GridColumn gridColumn_Item;
        private GridColumn gridColumn_Codigo;
        private GridColumn gridColumn_Descricao;
        private GridColumn gridColumn_Unidade;
        private GridColumn gridColumn_Quantidade;
        private GridColumn gridColumn_Preco_Lista;
        private GridColumn gridColumn_Desconto;
        private GridColumn gridColumn_Unitario;
        private GridColumn gridColumn_SubTotal;
        private DevExpress.XtraGrid.GridControl gridControl_Historico;
        /// <summary>
        /// History grid view, filled by Atualizar_Historico.
        /// </summary>
        private GridView gridView_Historico;
        private GridColumn gridColumn_Hist_Emissao;
        private GridColumn gridColumn_Hist_Documento;
        private GridColumn gridColumn_Hist_Codigo;
        private GridColumn gridColumn_Hist_Produto;
        private GridColumn gridColumn_Hist_Quantidade;
        private GridColumn gridColumn_Hist_Unitario;
        private GridColumn gridColumn_Hist_Total;
        /// <summary>
        /// Holds "PEDIDOS" or "NOTAS". Changing it forces a history reload.
        /// </summary>
        private RadioGroup radioGroup_Historico;
        private LabelControl labelControl_Situacao;
        /// <summary>
        /// Amount to split across the items. It is cleared only after a successful split.
        /// </summary>
        private TextEdit textEdit_Rateio;
        private SimpleButton simpleButton_Ratear_Substituir;
        private SimpleButton simpleButton_Ratear_Somar;
        /// <summary>
        /// Products total, the sum of row subtotals set by Atualizar_Itens.
        /// </summary>
        private TextEdit textEdit_Total;
        private TextEdit textEdit_Desconto_Total;
        private TextEdit textEdit_Frete;
        private TextEdit textEdit_Despesas;
        private TextEdit textEdit_Impostos;
        /// <summary>
        /// Grand total from the document's totals, or zero with no items, or blank after an error.
        /// </summary>
        private TextEdit textEdit_Total_Geral;
        /// <summary>
        /// Top layout group holding every layout item.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Filial;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Emissao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Movimento;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Serie;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Cliente;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Vendedor;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Condicao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Entrada;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Itens;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Historico;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Historico_Origem;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Situacao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Rateio;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Ratear_Substituir;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Ratear_Somar;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Total;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Desconto_Total;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Frete;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Despesas;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Impostos;
        /// <summary>
        /// Its caption is set by Iniciar, to "Total do Orçamento" for quotes and "Total do Pedido"
        /// otherwise.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Total_Geral;

        /// <summary>
        /// Releases the components container when disposing, and then lets the base class dispose
        /// the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only a real dispose call, not finalization, touches the container.
            if (disposing && components != null)
                components.Dispose();

            // The base call runs in both cases and disposes the controls this tab holds.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the designer controls, grid columns and layout items for a 1000 by 742 tab. The
        /// history source starts as "PEDIDOS", so the first history load reads orders.
        /// </summary>
        private void InitializeComponent()
        {
            layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            caltarixFiltro_Filial = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Filial_searchLookUpEdit();
            dateEdit_Emissao = new DateEdit();
            comboBoxEdit_Movimento = new ComboBoxEdit();
            comboBoxEdit_Serie = new ComboBoxEdit();
            caltarixFiltro_Cliente = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Cliente_Persistencia_Single();
            caltarixFiltro_Vendedor = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Vendedor_searchLookUpEdit();
            caltarixFiltro_Condicao = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Condicao_Pagto_searchLookUpEdit();
            uscEntrada = new uscFL_Item_Entrada();
            gridControl_Itens = new DevExpress.XtraGrid.GridControl();
            gridView_Itens = new GridView();
            gridColumn_Item = new GridColumn();
            gridColumn_Codigo = new GridColumn();
            gridColumn_Descricao = new GridColumn();
            gridColumn_Unidade = new GridColumn();
            gridColumn_Quantidade = new GridColumn();
            gridColumn_Preco_Lista = new GridColumn();
            gridColumn_Desconto = new GridColumn();
            gridColumn_Unitario = new GridColumn();
            gridColumn_SubTotal = new GridColumn();
            gridControl_Historico = new DevExpress.XtraGrid.GridControl();
            gridView_Historico = new GridView();
            gridColumn_Hist_Emissao = new GridColumn();
            gridColumn_Hist_Documento = new GridColumn();
            gridColumn_Hist_Codigo = new GridColumn();
            gridColumn_Hist_Produto = new GridColumn();
            gridColumn_Hist_Quantidade = new GridColumn();
            gridColumn_Hist_Unitario = new GridColumn();
            gridColumn_Hist_Total = new GridColumn();
            radioGroup_Historico = new RadioGroup();
            labelControl_Situacao = new LabelControl();
            textEdit_Rateio = new TextEdit();
            simpleButton_Ratear_Substituir = new SimpleButton();
            simpleButton_Ratear_Somar = new SimpleButton();
            textEdit_Total = new TextEdit();
            textEdit_Desconto_Total = new TextEdit();
            textEdit_Frete = new TextEdit();
            textEdit_Despesas = new TextEdit();
            textEdit_Impostos = new TextEdit();
            textEdit_Total_Geral = new TextEdit();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem_Filial = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Emissao = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Movimento = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Serie = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Cliente = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Vendedor = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Condicao = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Entrada = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Itens = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Historico = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Historico_Origem = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Situacao = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Rateio = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Ratear_Substituir = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Ratear_Somar = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Total = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Desconto_Total = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Frete = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Despesas = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Impostos = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Total_Geral = new DevExpress.XtraLayout.LayoutControlItem();
            ((ISupportInitialize)layoutControl_Principal).BeginInit();
            ((ISupportInitialize)dateEdit_Emissao.Properties).BeginInit();
            ((ISupportInitialize)dateEdit_Emissao.Properties.CalendarTimeProperties).BeginInit();
            ((ISupportInitialize)comboBoxEdit_Movimento.Properties).BeginInit();
            ((ISupportInitialize)comboBoxEdit_Serie.Properties).BeginInit();
            ((ISupportInitialize)gridControl_Itens).BeginInit();
            ((ISupportInitialize)gridView_Itens).BeginInit();
            ((ISupportInitialize)gridControl_Historico).BeginInit();
            ((ISupportInitialize)gridView_Historico).BeginInit();
            ((ISupportInitialize)radioGroup_Historico.Properties).BeginInit();
            ((ISupportInitialize)textEdit_Rateio.Properties).BeginInit();
            ((ISupportInitialize)textEdit_Total.Properties).BeginInit();
            ((ISupportInitialize)textEdit_Desconto_Total.Properties).BeginInit();
            ((ISupportInitialize)textEdit_Frete.Properties).BeginInit();
            ((ISupportInitialize)textEdit_Despesas.Properties).BeginInit();
            ((ISupportInitialize)textEdit_Impostos.Properties).BeginInit();
            ((ISupportInitialize)textEdit_Total_Geral.Properties).BeginInit();
            ((ISupportInitialize)Root).BeginInit();
            ((ISupportInitialize)layoutControlItem_Filial).BeginInit();
            ((ISupportInitialize)layoutControlItem_Emissao).BeginInit();
            ((ISupportInitialize)layoutControlItem_Movimento).BeginInit();
            ((ISupportInitialize)layoutControlItem_Serie).BeginInit();
            ((ISupportInitialize)layoutControlItem_Cliente).BeginInit();
            ((ISupportInitialize)layoutControlItem_Vendedor).BeginInit();
            ((ISupportInitialize)layoutControlItem_Condicao).BeginInit();
            ((ISupportInitialize)layoutControlItem_Entrada).BeginInit();
            ((ISupportInitialize)layoutControlItem_Itens).BeginInit();
            ((ISupportInitialize)layoutControlItem_Historico).BeginInit();
            ((ISupportInitialize)layoutControlItem_Historico_Origem).BeginInit();
            ((ISupportInitialize)layoutControlItem_Situacao).BeginInit();
            ((ISupportInitialize)layoutControlItem_Rateio).BeginInit();
            ((ISupportInitialize)layoutControlItem_Ratear_Substituir).BeginInit();
            ((ISupportInitialize)layoutControlItem_Ratear_Somar).BeginInit();
            ((ISupportInitialize)layoutControlItem_Total).BeginInit();
            ((ISupportInitialize)layoutControlItem_Desconto_Total).BeginInit();
            ((ISupportInitialize)layoutControlItem_Frete).BeginInit();
            ((ISupportInitialize)layoutControlItem_Despesas).BeginInit();
            ((ISupportInitialize)layoutControlItem_Impostos).BeginInit();
            ((ISupportInitialize)layoutControlItem_Total_Geral).BeginInit();
            layoutControl_Principal.SuspendLayout();
            this.SuspendLayout();
            //
            // layoutControl_Principal
            //
            layoutControl_Principal.Controls.Add(caltarixFiltro_Filial);
            layoutControl_Principal.Controls.Add(dateEdit_Emissao);
            layoutControl_Principal.Controls.Add(comboBoxEdit_Movimento);
            layoutControl_Principal.Controls.Add(comboBoxEdit_Serie);
            layoutControl_Principal.Controls.Add(caltarixFiltro_Cliente);
            layoutControl_Principal.Controls.Add(caltarixFiltro_Vendedor);
            layoutControl_Principal.Controls.Add(caltarixFiltro_Condicao);
            layoutControl_Principal.Controls.Add(uscEntrada);
            layoutControl_Principal.Controls.Add(gridControl_Itens);
            layoutControl_Principal.Controls.Add(gridControl_Historico);
            layoutControl_Principal.Controls.Add(radioGroup_Historico);
            layoutControl_Principal.Controls.Add(labelControl_Situacao);
            layoutControl_Principal.Controls.Add(textEdit_Rateio);
            layoutControl_Principal.Controls.Add(simpleButton_Ratear_Substituir);
            layoutControl_Principal.Controls.Add(simpleButton_Ratear_Somar);
            layoutControl_Principal.Controls.Add(textEdit_Total);
            layoutControl_Principal.Controls.Add(textEdit_Desconto_Total);
            layoutControl_Principal.Controls.Add(textEdit_Frete);
            layoutControl_Principal.Controls.Add(textEdit_Despesas);
            layoutControl_Principal.Controls.Add(textEdit_Impostos);
            layoutControl_Principal.Controls.Add(textEdit_Total_Geral);
            layoutControl_Principal.Dock = DockStyle.Fill;
            layoutControl_Principal.Location = new Point(0, 0);
            layoutControl_Principal.Name = "layoutControl_Principal";
            layoutControl_Principal.Root = Root;
            layoutControl_Principal.Size = new Size(1000, 742);
            layoutControl_Principal.TabIndex = 0;
            layoutControl_Principal.Text = "layoutControl_Principal";
            //
            // caltarixFiltro_Filial
            //
            caltarixFiltro_Filial.Filial = null;
            caltarixFiltro_Filial.Location = new Point(2, 19);
            caltarixFiltro_Filial.Margin = new Padding(2);
            caltarixFiltro_Filial.Name = "caltarixFiltro_Filial";
            caltarixFiltro_Filial.Size = new Size(296, 20);
            caltarixFiltro_Filial.TabIndex = 1;
            //
            // dateEdit_Emissao
            //
            dateEdit_Emissao.Location = new Point(302, 19);
            dateEdit_Emissao.Name = "dateEdit_Emissao";
            dateEdit_Emissao.EditValue = null;
            dateEdit_Emissao.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dateEdit_Emissao.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dateEdit_Emissao.Size = new Size(116, 20);
            dateEdit_Emissao.StyleController = layoutControl_Principal;
            dateEdit_Emissao.TabIndex = 2;
            //
            // comboBoxEdit_Movimento
            //
            comboBoxEdit_Movimento.Location = new Point(422, 19);
            comboBoxEdit_Movimento.Name = "comboBoxEdit_Movimento";
            comboBoxEdit_Movimento.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEdit_Movimento.Size = new Size(296, 20);
            comboBoxEdit_Movimento.StyleController = layoutControl_Principal;
            comboBoxEdit_Movimento.TabIndex = 3;
            //
            // comboBoxEdit_Serie
            //
            comboBoxEdit_Serie.Location = new Point(722, 19);
            comboBoxEdit_Serie.Name = "comboBoxEdit_Serie";
            comboBoxEdit_Serie.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEdit_Serie.Size = new Size(276, 20);
            comboBoxEdit_Serie.StyleController = layoutControl_Principal;
            comboBoxEdit_Serie.TabIndex = 4;
            //
            // caltarixFiltro_Cliente
            //
            caltarixFiltro_Cliente.CALTARIX_Cliente = null;
            caltarixFiltro_Cliente.Location = new Point(2, 61);
            caltarixFiltro_Cliente.Margin = new Padding(2);
            caltarixFiltro_Cliente.Name = "caltarixFiltro_Cliente";
            caltarixFiltro_Cliente.Size = new Size(496, 20);
            caltarixFiltro_Cliente.TabIndex = 5;
            //
            // caltarixFiltro_Vendedor
            //
            caltarixFiltro_Vendedor.CALTARIX_Vendedor = null;
            caltarixFiltro_Vendedor.Location = new Point(502, 61);
            caltarixFiltro_Vendedor.Margin = new Padding(2);
            caltarixFiltro_Vendedor.Name = "caltarixFiltro_Vendedor";
            caltarixFiltro_Vendedor.Size = new Size(246, 20);
            caltarixFiltro_Vendedor.TabIndex = 6;
            //
            // caltarixFiltro_Condicao
            //
            caltarixFiltro_Condicao.Location = new Point(752, 61);
            caltarixFiltro_Condicao.Margin = new Padding(2);
            caltarixFiltro_Condicao.Name = "caltarixFiltro_Condicao";
            caltarixFiltro_Condicao.Size = new Size(246, 20);
            caltarixFiltro_Condicao.TabIndex = 7;
            //
            // uscEntrada
            //
            uscEntrada.Location = new Point(2, 88);
            uscEntrada.Margin = new Padding(2);
            uscEntrada.Name = "uscEntrada";
            uscEntrada.Size = new Size(996, 86);
            uscEntrada.TabIndex = 8;
            //
            // gridControl_Itens
            //
            gridControl_Itens.Location = new Point(2, 195);
            gridControl_Itens.MainView = gridView_Itens;
            gridControl_Itens.Name = "gridControl_Itens";
            gridControl_Itens.Size = new Size(996, 261);
            gridControl_Itens.TabIndex = 9;
            gridControl_Itens.ViewCollection.AddRange(new BaseView[] { gridView_Itens });
            //
            // gridView_Itens
            //
            gridView_Itens.Columns.AddRange(new GridColumn[] { gridColumn_Item, gridColumn_Codigo, gridColumn_Descricao, gridColumn_Unidade, gridColumn_Quantidade, gridColumn_Preco_Lista, gridColumn_Desconto, gridColumn_Unitario, gridColumn_SubTotal });
            gridView_Itens.GridControl = gridControl_Itens;
            gridView_Itens.Name = "gridView_Itens";
            //
            // gridColumn_Item
            //
            gridColumn_Item.Caption = "Item";
            gridColumn_Item.FieldName = "Item";
            gridColumn_Item.Name = "gridColumn_Item";
            gridColumn_Item.Visible = true;
            gridColumn_Item.VisibleIndex = 0;
            gridColumn_Item.Width = 45;
            //
            // gridColumn_Codigo
            //
            gridColumn_Codigo.Caption = "Código";
            gridColumn_Codigo.FieldName = "Codigo";
            gridColumn_Codigo.Name = "gridColumn_Codigo";
            gridColumn_Codigo.Visible = true;
            gridColumn_Codigo.VisibleIndex = 1;
            gridColumn_Codigo.Width = 110;
            //
            // gridColumn_Descricao
            //
            gridColumn_Descricao.Caption = "Descrição";
            gridColumn_Descricao.FieldName = "Descricao";
            gridColumn_Descricao.Name = "gridColumn_Descricao";
            gridColumn_Descricao.Visible = true;
            gridColumn_Descricao.VisibleIndex = 2;
            gridColumn_Descricao.Width = 330;
            //
            // gridColumn_Unidade
            //
            gridColumn_Unidade.Caption = "UN";
            gridColumn_Unidade.FieldName = "Unidade";
            gridColumn_Unidade.Name = "gridColumn_Unidade";
            gridColumn_Unidade.Visible = true;
            gridColumn_Unidade.VisibleIndex = 3;
            gridColumn_Unidade.Width = 45;
            //
            // gridColumn_Quantidade
            //
            gridColumn_Quantidade.Caption = "Quantidade";
            gridColumn_Quantidade.FieldName = "Quantidade";
            gridColumn_Quantidade.DisplayFormat.FormatString = "#,##0.00##";
            gridColumn_Quantidade.DisplayFormat.FormatType = FormatType.Numeric;
            gridColumn_Quantidade.Name = "gridColumn_Quantidade";
            gridColumn_Quantidade.Visible = true;
            gridColumn_Quantidade.VisibleIndex = 4;
            gridColumn_Quantidade.Width = 85;
            //
            // gridColumn_Preco_Lista
            //
            gridColumn_Preco_Lista.Caption = "Preço da Lista";
            gridColumn_Preco_Lista.FieldName = "Preco_Lista";
            gridColumn_Preco_Lista.DisplayFormat.FormatString = "#,##0.00####";
            gridColumn_Preco_Lista.DisplayFormat.FormatType = FormatType.Numeric;
            gridColumn_Preco_Lista.Name = "gridColumn_Preco_Lista";
            gridColumn_Preco_Lista.Visible = true;
            gridColumn_Preco_Lista.VisibleIndex = 5;
            gridColumn_Preco_Lista.Width = 95;
            //
            // gridColumn_Desconto
            //
            gridColumn_Desconto.Caption = "Desconto %";
            gridColumn_Desconto.FieldName = "Desconto_Percentual";
            gridColumn_Desconto.DisplayFormat.FormatString = "N2";
            gridColumn_Desconto.DisplayFormat.FormatType = FormatType.Numeric;
            gridColumn_Desconto.Name = "gridColumn_Desconto";
            gridColumn_Desconto.Visible = true;
            gridColumn_Desconto.VisibleIndex = 6;
            gridColumn_Desconto.Width = 75;
            //
            // gridColumn_Unitario
            //
            gridColumn_Unitario.Caption = "Unitário";
            gridColumn_Unitario.FieldName = "Unitario";
            gridColumn_Unitario.DisplayFormat.FormatString = "#,##0.00####";
            gridColumn_Unitario.DisplayFormat.FormatType = FormatType.Numeric;
            gridColumn_Unitario.Name = "gridColumn_Unitario";
            gridColumn_Unitario.Visible = true;
            gridColumn_Unitario.VisibleIndex = 7;
            gridColumn_Unitario.Width = 95;
            //
            // gridColumn_SubTotal
            //
            gridColumn_SubTotal.Caption = "Subtotal";
            gridColumn_SubTotal.FieldName = "SubTotal";
            gridColumn_SubTotal.DisplayFormat.FormatString = "N2";
            gridColumn_SubTotal.DisplayFormat.FormatType = FormatType.Numeric;
            gridColumn_SubTotal.Name = "gridColumn_SubTotal";
            gridColumn_SubTotal.Visible = true;
            gridColumn_SubTotal.VisibleIndex = 8;
            gridColumn_SubTotal.Width = 100;
            //
            // gridControl_Historico
            //
            gridControl_Historico.Location = new Point(2, 477);
            gridControl_Historico.MainView = gridView_Historico;
            gridControl_Historico.Name = "gridControl_Historico";
            gridControl_Historico.Size = new Size(796, 119);
            gridControl_Historico.TabIndex = 10;
            gridControl_Historico.ViewCollection.AddRange(new BaseView[] { gridView_Historico });
            //
            // gridView_Historico
            //
            gridView_Historico.Columns.AddRange(new GridColumn[] { gridColumn_Hist_Emissao, gridColumn_Hist_Documento, gridColumn_Hist_Codigo, gridColumn_Hist_Produto, gridColumn_Hist_Quantidade, gridColumn_Hist_Unitario, gridColumn_Hist_Total });
            gridView_Historico.GridControl = gridControl_Historico;
            gridView_Historico.Name = "gridView_Historico";
            //
            // gridColumn_Hist_Emissao
            //
            gridColumn_Hist_Emissao.Caption = "Emissão";
            gridColumn_Hist_Emissao.FieldName = "Emissao";
            gridColumn_Hist_Emissao.DisplayFormat.FormatString = "dd/MM/yyyy";
            gridColumn_Hist_Emissao.DisplayFormat.FormatType = FormatType.DateTime;
            gridColumn_Hist_Emissao.Name = "gridColumn_Hist_Emissao";
            gridColumn_Hist_Emissao.Visible = true;
            gridColumn_Hist_Emissao.VisibleIndex = 0;
            gridColumn_Hist_Emissao.Width = 80;
            //
            // gridColumn_Hist_Documento
            //
            gridColumn_Hist_Documento.Caption = "Documento";
            gridColumn_Hist_Documento.FieldName = "Documento";
            gridColumn_Hist_Documento.Name = "gridColumn_Hist_Documento";
            gridColumn_Hist_Documento.Visible = true;
            gridColumn_Hist_Documento.VisibleIndex = 1;
            gridColumn_Hist_Documento.Width = 100;
            //
            // gridColumn_Hist_Codigo
            //
            gridColumn_Hist_Codigo.Caption = "Código";
            gridColumn_Hist_Codigo.FieldName = "Codigo";
            gridColumn_Hist_Codigo.Name = "gridColumn_Hist_Codigo";
            gridColumn_Hist_Codigo.Visible = true;
            gridColumn_Hist_Codigo.VisibleIndex = 2;
            gridColumn_Hist_Codigo.Width = 110;
            //
            // gridColumn_Hist_Produto
            //
            gridColumn_Hist_Produto.Caption = "Produto ou Serviço";
            gridColumn_Hist_Produto.FieldName = "Produto";
            gridColumn_Hist_Produto.Name = "gridColumn_Hist_Produto";
            gridColumn_Hist_Produto.Visible = true;
            gridColumn_Hist_Produto.VisibleIndex = 3;
            gridColumn_Hist_Produto.Width = 300;
            //
            // gridColumn_Hist_Quantidade
            //
            gridColumn_Hist_Quantidade.Caption = "Quantidade";
            gridColumn_Hist_Quantidade.FieldName = "Quantidade";
            gridColumn_Hist_Quantidade.DisplayFormat.FormatString = "#,##0.00##";
            gridColumn_Hist_Quantidade.DisplayFormat.FormatType = FormatType.Numeric;
            gridColumn_Hist_Quantidade.Name = "gridColumn_Hist_Quantidade";
            gridColumn_Hist_Quantidade.Visible = true;
            gridColumn_Hist_Quantidade.VisibleIndex = 4;
            gridColumn_Hist_Quantidade.Width = 80;
            //
            // gridColumn_Hist_Unitario
            //
            gridColumn_Hist_Unitario.Caption = "Unitário";
            gridColumn_Hist_Unitario.FieldName = "Unitario";
            gridColumn_Hist_Unitario.DisplayFormat.FormatString = "#,##0.00####";
            gridColumn_Hist_Unitario.DisplayFormat.FormatType = FormatType.Numeric;
            gridColumn_Hist_Unitario.Name = "gridColumn_Hist_Unitario";
            gridColumn_Hist_Unitario.Visible = true;
            gridColumn_Hist_Unitario.VisibleIndex = 5;
            gridColumn_Hist_Unitario.Width = 90;
            //
            // gridColumn_Hist_Total
            //
            gridColumn_Hist_Total.Caption = "Total";
            gridColumn_Hist_Total.FieldName = "Total";
            gridColumn_Hist_Total.DisplayFormat.FormatString = "N2";
            gridColumn_Hist_Total.DisplayFormat.FormatType = FormatType.Numeric;
            gridColumn_Hist_Total.Name = "gridColumn_Hist_Total";
            gridColumn_Hist_Total.Visible = true;
            gridColumn_Hist_Total.VisibleIndex = 6;
            gridColumn_Hist_Total.Width = 90;
            //
            // radioGroup_Historico
            //
            radioGroup_Historico.Location = new Point(802, 477);
            radioGroup_Historico.Name = "radioGroup_Historico";
            radioGroup_Historico.EditValue = "PEDIDOS";
            radioGroup_Historico.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
                new DevExpress.XtraEditors.Controls.RadioGroupItem("PEDIDOS", "Vendas (Pedidos)"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem("NOTAS", "Faturamento (Notas)") });
            radioGroup_Historico.Size = new Size(196, 119);
            radioGroup_Historico.StyleController = layoutControl_Principal;
            radioGroup_Historico.TabIndex = 11;
            //
            // labelControl_Situacao
            //
            labelControl_Situacao.Location = new Point(2, 662);
            labelControl_Situacao.Name = "labelControl_Situacao";
            labelControl_Situacao.Text = "";
            labelControl_Situacao.Size = new Size(396, 20);
            labelControl_Situacao.StyleController = layoutControl_Principal;
            labelControl_Situacao.TabIndex = 12;
            //
            // textEdit_Rateio
            //
            textEdit_Rateio.Location = new Point(402, 677);
            textEdit_Rateio.Name = "textEdit_Rateio";
            textEdit_Rateio.Properties.Appearance.Options.UseTextOptions = true;
            textEdit_Rateio.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            textEdit_Rateio.Size = new Size(106, 20);
            textEdit_Rateio.StyleController = layoutControl_Principal;
            textEdit_Rateio.TabIndex = 13;
            //
            // simpleButton_Ratear_Substituir
            //
            simpleButton_Ratear_Substituir.Location = new Point(512, 662);
            simpleButton_Ratear_Substituir.Name = "simpleButton_Ratear_Substituir";
            simpleButton_Ratear_Substituir.Text = "(=) Ratear Itens";
            simpleButton_Ratear_Substituir.Size = new Size(106, 38);
            simpleButton_Ratear_Substituir.StyleController = layoutControl_Principal;
            simpleButton_Ratear_Substituir.TabIndex = 14;
            //
            // simpleButton_Ratear_Somar
            //
            simpleButton_Ratear_Somar.Location = new Point(622, 662);
            simpleButton_Ratear_Somar.Name = "simpleButton_Ratear_Somar";
            simpleButton_Ratear_Somar.Text = "(+) Ratear Itens";
            simpleButton_Ratear_Somar.Size = new Size(106, 38);
            simpleButton_Ratear_Somar.StyleController = layoutControl_Principal;
            simpleButton_Ratear_Somar.TabIndex = 15;
            //
            // textEdit_Total
            //
            textEdit_Total.Location = new Point(732, 677);
            textEdit_Total.Name = "textEdit_Total";
            textEdit_Total.Properties.Appearance.Font = new Font("Tahoma", 11.25f, FontStyle.Bold);
            textEdit_Total.Properties.Appearance.Options.UseFont = true;
            textEdit_Total.Properties.Appearance.Options.UseTextOptions = true;
            textEdit_Total.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            textEdit_Total.Size = new Size(266, 20);
            textEdit_Total.StyleController = layoutControl_Principal;
            textEdit_Total.TabIndex = 16;
            //
            // textEdit_Desconto_Total
            //
            textEdit_Desconto_Total.Location = new Point(2, 719);
            textEdit_Desconto_Total.Name = "textEdit_Desconto_Total";
            textEdit_Desconto_Total.Properties.Appearance.Options.UseTextOptions = true;
            textEdit_Desconto_Total.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            textEdit_Desconto_Total.Size = new Size(146, 20);
            textEdit_Desconto_Total.StyleController = layoutControl_Principal;
            textEdit_Desconto_Total.TabIndex = 17;
            //
            // textEdit_Frete
            //
            textEdit_Frete.Location = new Point(152, 719);
            textEdit_Frete.Name = "textEdit_Frete";
            textEdit_Frete.Properties.Appearance.Options.UseTextOptions = true;
            textEdit_Frete.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            textEdit_Frete.Size = new Size(126, 20);
            textEdit_Frete.StyleController = layoutControl_Principal;
            textEdit_Frete.TabIndex = 18;
            //
            // textEdit_Despesas
            //
            textEdit_Despesas.Location = new Point(282, 719);
            textEdit_Despesas.Name = "textEdit_Despesas";
            textEdit_Despesas.Properties.Appearance.Options.UseTextOptions = true;
            textEdit_Despesas.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            textEdit_Despesas.Size = new Size(126, 20);
            textEdit_Despesas.StyleController = layoutControl_Principal;
            textEdit_Despesas.TabIndex = 19;
            //
            // textEdit_Impostos
            //
            textEdit_Impostos.Location = new Point(412, 719);
            textEdit_Impostos.Name = "textEdit_Impostos";
            textEdit_Impostos.Properties.Appearance.Options.UseTextOptions = true;
            textEdit_Impostos.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            textEdit_Impostos.Size = new Size(316, 20);
            textEdit_Impostos.StyleController = layoutControl_Principal;
            textEdit_Impostos.TabIndex = 20;
            //
            // textEdit_Total_Geral
            //
            textEdit_Total_Geral.Location = new Point(732, 719);
            textEdit_Total_Geral.Name = "textEdit_Total_Geral";
            textEdit_Total_Geral.Properties.Appearance.Font = new Font("Tahoma", 12f, FontStyle.Bold);
            textEdit_Total_Geral.Properties.Appearance.Options.UseFont = true;
            textEdit_Total_Geral.Properties.Appearance.Options.UseTextOptions = true;
            textEdit_Total_Geral.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            textEdit_Total_Geral.Size = new Size(266, 20);
            textEdit_Total_Geral.StyleController = layoutControl_Principal;
            textEdit_Total_Geral.TabIndex = 21;
            //
            // Root
            //
            Root.EnableIndentsWithoutBorders = DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                layoutControlItem_Filial, layoutControlItem_Emissao, layoutControlItem_Movimento, layoutControlItem_Serie,
                layoutControlItem_Cliente, layoutControlItem_Vendedor, layoutControlItem_Condicao, layoutControlItem_Entrada,
                layoutControlItem_Itens, layoutControlItem_Historico, layoutControlItem_Historico_Origem, layoutControlItem_Situacao,
                layoutControlItem_Rateio, layoutControlItem_Ratear_Substituir, layoutControlItem_Ratear_Somar, layoutControlItem_Total,
                layoutControlItem_Desconto_Total, layoutControlItem_Frete, layoutControlItem_Despesas, layoutControlItem_Impostos,
                layoutControlItem_Total_Geral });
            Root.Name = "Root";
            Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            Root.Size = new Size(1000, 742);
            Root.TextVisible = false;
            //
            // layoutControlItem_Filial
            //
            layoutControlItem_Filial.Control = caltarixFiltro_Filial;
            layoutControlItem_Filial.Location = new Point(0, 0);
            layoutControlItem_Filial.MaxSize = new Size(0, 42);
            layoutControlItem_Filial.MinSize = new Size(50, 42);
            layoutControlItem_Filial.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_Filial.Name = "layoutControlItem_Filial";
            layoutControlItem_Filial.Size = new Size(300, 42);
            layoutControlItem_Filial.Text = "Filial";
            layoutControlItem_Filial.TextLocation = Locations.Top;
            layoutControlItem_Filial.TextSize = new Size(150, 13);
            //
            // layoutControlItem_Emissao
            //
            layoutControlItem_Emissao.Control = dateEdit_Emissao;
            layoutControlItem_Emissao.Location = new Point(300, 0);
            layoutControlItem_Emissao.MaxSize = new Size(120, 42);
            layoutControlItem_Emissao.MinSize = new Size(120, 42);
            layoutControlItem_Emissao.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_Emissao.Name = "layoutControlItem_Emissao";
            layoutControlItem_Emissao.Size = new Size(120, 42);
            layoutControlItem_Emissao.Text = "Emissão";
            layoutControlItem_Emissao.TextLocation = Locations.Top;
            layoutControlItem_Emissao.TextSize = new Size(150, 13);
            //
            // layoutControlItem_Movimento
            //
            layoutControlItem_Movimento.Control = comboBoxEdit_Movimento;
            layoutControlItem_Movimento.Location = new Point(420, 0);
            layoutControlItem_Movimento.MaxSize = new Size(0, 42);
            layoutControlItem_Movimento.MinSize = new Size(50, 42);
            layoutControlItem_Movimento.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_Movimento.Name = "layoutControlItem_Movimento";
            layoutControlItem_Movimento.Size = new Size(300, 42);
            layoutControlItem_Movimento.Text = "Tipo de Movimento";
            layoutControlItem_Movimento.TextLocation = Locations.Top;
            layoutControlItem_Movimento.TextSize = new Size(150, 13);
            //
            // layoutControlItem_Serie
            //
            layoutControlItem_Serie.Control = comboBoxEdit_Serie;
            layoutControlItem_Serie.Location = new Point(720, 0);
            layoutControlItem_Serie.MaxSize = new Size(0, 42);
            layoutControlItem_Serie.MinSize = new Size(50, 42);
            layoutControlItem_Serie.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_Serie.Name = "layoutControlItem_Serie";
            layoutControlItem_Serie.Size = new Size(280, 42);
            layoutControlItem_Serie.Text = "Série";
            layoutControlItem_Serie.TextLocation = Locations.Top;
            layoutControlItem_Serie.TextSize = new Size(150, 13);
            //
            // layoutControlItem_Cliente
            //
            layoutControlItem_Cliente.Control = caltarixFiltro_Cliente;
            layoutControlItem_Cliente.Location = new Point(0, 42);
            layoutControlItem_Cliente.MaxSize = new Size(0, 42);
            layoutControlItem_Cliente.MinSize = new Size(50, 42);
            layoutControlItem_Cliente.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_Cliente.Name = "layoutControlItem_Cliente";
            layoutControlItem_Cliente.Size = new Size(500, 42);
            layoutControlItem_Cliente.Text = "Cliente (F3 busca)";
            layoutControlItem_Cliente.TextLocation = Locations.Top;
            layoutControlItem_Cliente.TextSize = new Size(150, 13);
            //
            // layoutControlItem_Vendedor
            //
            layoutControlItem_Vendedor.Control = caltarixFiltro_Vendedor;
            layoutControlItem_Vendedor.Location = new Point(500, 42);
            layoutControlItem_Vendedor.MaxSize = new Size(0, 42);
            layoutControlItem_Vendedor.MinSize = new Size(50, 42);
            layoutControlItem_Vendedor.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_Vendedor.Name = "layoutControlItem_Vendedor";
            layoutControlItem_Vendedor.Size = new Size(250, 42);
            layoutControlItem_Vendedor.Text = "Vendedor";
            layoutControlItem_Vendedor.TextLocation = Locations.Top;
            layoutControlItem_Vendedor.TextSize = new Size(150, 13);
            //
            // layoutControlItem_Condicao
            //
            layoutControlItem_Condicao.Control = caltarixFiltro_Condicao;
            layoutControlItem_Condicao.Location = new Point(750, 42);
            layoutControlItem_Condicao.MaxSize = new Size(0, 42);
            layoutControlItem_Condicao.MinSize = new Size(50, 42);
            layoutControlItem_Condicao.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_Condicao.Name = "layoutControlItem_Condicao";
            layoutControlItem_Condicao.Size = new Size(250, 42);
            layoutControlItem_Condicao.Text = "Condição de Pagamento";
            layoutControlItem_Condicao.TextLocation = Locations.Top;
            layoutControlItem_Condicao.TextSize = new Size(150, 13);
            //
            // layoutControlItem_Entrada
            //
            layoutControlItem_Entrada.Control = uscEntrada;
            layoutControlItem_Entrada.Location = new Point(0, 84);
            layoutControlItem_Entrada.MaxSize = new Size(0, 92);
            layoutControlItem_Entrada.MinSize = new Size(50, 92);
            layoutControlItem_Entrada.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_Entrada.Name = "layoutControlItem_Entrada";
            layoutControlItem_Entrada.Size = new Size(1000, 92);
            layoutControlItem_Entrada.TextSize = new Size(0, 0);
            layoutControlItem_Entrada.TextVisible = false;
            //
            // layoutControlItem_Itens
            //
            layoutControlItem_Itens.Control = gridControl_Itens;
            layoutControlItem_Itens.Location = new Point(0, 176);
            layoutControlItem_Itens.Name = "layoutControlItem_Itens";
            layoutControlItem_Itens.Size = new Size(1000, 282);
            layoutControlItem_Itens.Text = "Itens (Enter ou duplo clique altera, Delete remove)";
            layoutControlItem_Itens.TextLocation = Locations.Top;
            layoutControlItem_Itens.TextSize = new Size(150, 13);
            //
            // layoutControlItem_Historico
            //
            layoutControlItem_Historico.Control = gridControl_Historico;
            layoutControlItem_Historico.Location = new Point(0, 458);
            layoutControlItem_Historico.MaxSize = new Size(0, 140);
            layoutControlItem_Historico.MinSize = new Size(50, 140);
            layoutControlItem_Historico.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_Historico.Name = "layoutControlItem_Historico";
            layoutControlItem_Historico.Size = new Size(800, 140);
            layoutControlItem_Historico.Text = "Últimos 20 lançamentos do cliente";
            layoutControlItem_Historico.TextLocation = Locations.Top;
            layoutControlItem_Historico.TextSize = new Size(150, 13);
            //
            // layoutControlItem_Historico_Origem
            //
            layoutControlItem_Historico_Origem.Control = radioGroup_Historico;
            layoutControlItem_Historico_Origem.Location = new Point(800, 458);
            layoutControlItem_Historico_Origem.MaxSize = new Size(200, 140);
            layoutControlItem_Historico_Origem.MinSize = new Size(200, 140);
            layoutControlItem_Historico_Origem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_Historico_Origem.Name = "layoutControlItem_Historico_Origem";
            layoutControlItem_Historico_Origem.Size = new Size(200, 140);
            layoutControlItem_Historico_Origem.Text = "Mostrar";
            layoutControlItem_Historico_Origem.TextLocation = Locations.Top;
            layoutControlItem_Historico_Origem.TextSize = new Size(150, 13);
            //
            // layoutControlItem_Situacao
            //
            layoutControlItem_Situacao.Control = labelControl_Situacao;
            layoutControlItem_Situacao.Location = new Point(0, 658);
            layoutControlItem_Situacao.MaxSize = new Size(0, 42);
            layoutControlItem_Situacao.MinSize = new Size(50, 42);
            layoutControlItem_Situacao.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_Situacao.Name = "layoutControlItem_Situacao";
            layoutControlItem_Situacao.Size = new Size(400, 42);
            layoutControlItem_Situacao.TextSize = new Size(0, 0);
            layoutControlItem_Situacao.TextVisible = false;
            //
            // layoutControlItem_Rateio
            //
            layoutControlItem_Rateio.Control = textEdit_Rateio;
            layoutControlItem_Rateio.Location = new Point(400, 658);
            layoutControlItem_Rateio.MaxSize = new Size(110, 42);
            layoutControlItem_Rateio.MinSize = new Size(110, 42);
            layoutControlItem_Rateio.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_Rateio.Name = "layoutControlItem_Rateio";
            layoutControlItem_Rateio.Size = new Size(110, 42);
            layoutControlItem_Rateio.Text = "Ratear R$";
            layoutControlItem_Rateio.TextLocation = Locations.Top;
            layoutControlItem_Rateio.TextSize = new Size(150, 13);
            //
            // layoutControlItem_Ratear_Substituir
            //
            layoutControlItem_Ratear_Substituir.Control = simpleButton_Ratear_Substituir;
            layoutControlItem_Ratear_Substituir.Location = new Point(510, 658);
            layoutControlItem_Ratear_Substituir.MaxSize = new Size(110, 42);
            layoutControlItem_Ratear_Substituir.MinSize = new Size(110, 42);
            layoutControlItem_Ratear_Substituir.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_Ratear_Substituir.Name = "layoutControlItem_Ratear_Substituir";
            layoutControlItem_Ratear_Substituir.Size = new Size(110, 42);
            layoutControlItem_Ratear_Substituir.TextSize = new Size(0, 0);
            layoutControlItem_Ratear_Substituir.TextVisible = false;
            //
            // layoutControlItem_Ratear_Somar
            //
            layoutControlItem_Ratear_Somar.Control = simpleButton_Ratear_Somar;
            layoutControlItem_Ratear_Somar.Location = new Point(620, 658);
            layoutControlItem_Ratear_Somar.MaxSize = new Size(110, 42);
            layoutControlItem_Ratear_Somar.MinSize = new Size(110, 42);
            layoutControlItem_Ratear_Somar.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_Ratear_Somar.Name = "layoutControlItem_Ratear_Somar";
            layoutControlItem_Ratear_Somar.Size = new Size(110, 42);
            layoutControlItem_Ratear_Somar.TextSize = new Size(0, 0);
            layoutControlItem_Ratear_Somar.TextVisible = false;
            //
            // layoutControlItem_Total
            //
            layoutControlItem_Total.Control = textEdit_Total;
            layoutControlItem_Total.Location = new Point(730, 658);
            layoutControlItem_Total.MaxSize = new Size(270, 42);
            layoutControlItem_Total.MinSize = new Size(270, 42);
            layoutControlItem_Total.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_Total.Name = "layoutControlItem_Total";
            layoutControlItem_Total.Size = new Size(270, 42);
            layoutControlItem_Total.Text = "Total dos Produtos";
            layoutControlItem_Total.TextLocation = Locations.Top;
            layoutControlItem_Total.TextSize = new Size(150, 13);
            //
            // layoutControlItem_Desconto_Total
            //
            layoutControlItem_Desconto_Total.Control = textEdit_Desconto_Total;
            layoutControlItem_Desconto_Total.Location = new Point(0, 700);
            layoutControlItem_Desconto_Total.MaxSize = new Size(150, 42);
            layoutControlItem_Desconto_Total.MinSize = new Size(150, 42);
            layoutControlItem_Desconto_Total.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_Desconto_Total.Name = "layoutControlItem_Desconto_Total";
            layoutControlItem_Desconto_Total.Size = new Size(150, 42);
            layoutControlItem_Desconto_Total.Text = "Desconto no Total R$";
            layoutControlItem_Desconto_Total.TextLocation = Locations.Top;
            layoutControlItem_Desconto_Total.TextSize = new Size(150, 13);
            //
            // layoutControlItem_Frete
            //
            layoutControlItem_Frete.Control = textEdit_Frete;
            layoutControlItem_Frete.Location = new Point(150, 700);
            layoutControlItem_Frete.MaxSize = new Size(130, 42);
            layoutControlItem_Frete.MinSize = new Size(130, 42);
            layoutControlItem_Frete.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_Frete.Name = "layoutControlItem_Frete";
            layoutControlItem_Frete.Size = new Size(130, 42);
            layoutControlItem_Frete.Text = "Frete";
            layoutControlItem_Frete.TextLocation = Locations.Top;
            layoutControlItem_Frete.TextSize = new Size(150, 13);
            //
            // layoutControlItem_Despesas
            //
            layoutControlItem_Despesas.Control = textEdit_Despesas;
            layoutControlItem_Despesas.Location = new Point(280, 700);
            layoutControlItem_Despesas.MaxSize = new Size(130, 42);
            layoutControlItem_Despesas.MinSize = new Size(130, 42);
            layoutControlItem_Despesas.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_Despesas.Name = "layoutControlItem_Despesas";
            layoutControlItem_Despesas.Size = new Size(130, 42);
            layoutControlItem_Despesas.Text = "Despesas";
            layoutControlItem_Despesas.TextLocation = Locations.Top;
            layoutControlItem_Despesas.TextSize = new Size(150, 13);
            //
            // layoutControlItem_Impostos
            //
            layoutControlItem_Impostos.Control = textEdit_Impostos;
            layoutControlItem_Impostos.Location = new Point(410, 700);
            layoutControlItem_Impostos.MaxSize = new Size(0, 42);
            layoutControlItem_Impostos.MinSize = new Size(50, 42);
            layoutControlItem_Impostos.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_Impostos.Name = "layoutControlItem_Impostos";
            layoutControlItem_Impostos.Size = new Size(320, 42);
            layoutControlItem_Impostos.Text = "IPI e ICMS-ST";
            layoutControlItem_Impostos.TextLocation = Locations.Top;
            layoutControlItem_Impostos.TextSize = new Size(150, 13);
            //
            // layoutControlItem_Total_Geral
            //
            layoutControlItem_Total_Geral.Control = textEdit_Total_Geral;
            layoutControlItem_Total_Geral.Location = new Point(730, 700);
            layoutControlItem_Total_Geral.MaxSize = new Size(270, 42);
            layoutControlItem_Total_Geral.MinSize = new Size(270, 42);
            layoutControlItem_Total_Geral.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_Total_Geral.Name = "layoutControlItem_Total_Geral";
            layoutControlItem_Total_Geral.Size = new Size(270, 42);
            layoutControlItem_Total_Geral.Text = "Total do Pedido";
            layoutControlItem_Total_Geral.TextLocation = Locations.Top;
            layoutControlItem_Total_Geral.TextSize = new Size(150, 13);
            //
            // uscFL_Venda
            //
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(layoutControl_Principal);
            this.Name = "uscFL_Venda";
            this.Size = new Size(1000, 742);
            ((ISupportInitialize)layoutControlItem_Total_Geral).EndInit();
            ((ISupportInitialize)layoutControlItem_Impostos).EndInit();
            ((ISupportInitialize)layoutControlItem_Despesas).EndInit();
            ((ISupportInitialize)layoutControlItem_Frete).EndInit();
            ((ISupportInitialize)layoutControlItem_Desconto_Total).EndInit();
            ((ISupportInitialize)layoutControlItem_Total).EndInit();
            ((ISupportInitialize)layoutControlItem_Ratear_Somar).EndInit();
            ((ISupportInitialize)layoutControlItem_Ratear_Substituir).EndInit();
            ((ISupportInitialize)layoutControlItem_Rateio).EndInit();
            ((ISupportInitialize)layoutControlItem_Situacao).EndInit();
            ((ISupportInitialize)layoutControlItem_Historico_Origem).EndInit();
            ((ISupportInitialize)layoutControlItem_Historico).EndInit();
            ((ISupportInitialize)layoutControlItem_Itens).EndInit();
            ((ISupportInitialize)layoutControlItem_Entrada).EndInit();
            ((ISupportInitialize)layoutControlItem_Condicao).EndInit();
            ((ISupportInitialize)layoutControlItem_Vendedor).EndInit();
            ((ISupportInitialize)layoutControlItem_Cliente).EndInit();
            ((ISupportInitialize)layoutControlItem_Serie).EndInit();
            ((ISupportInitialize)layoutControlItem_Movimento).EndInit();
            ((ISupportInitialize)layoutControlItem_Emissao).EndInit();
            ((ISupportInitialize)layoutControlItem_Filial).EndInit();
            ((ISupportInitialize)Root).EndInit();
            ((ISupportInitialize)textEdit_Total_Geral.Properties).EndInit();
            ((ISupportInitialize)textEdit_Impostos.Properties).EndInit();
            ((ISupportInitialize)textEdit_Despesas.Properties).EndInit();
            ((ISupportInitialize)textEdit_Frete.Properties).EndInit();
            ((ISupportInitialize)textEdit_Desconto_Total.Properties).EndInit();
            ((ISupportInitialize)textEdit_Total.Properties).EndInit();
            ((ISupportInitialize)textEdit_Rateio.Properties).EndInit();
            ((ISupportInitialize)radioGroup_Historico.Properties).EndInit();
            ((ISupportInitialize)gridView_Historico).EndInit();
            ((ISupportInitialize)gridControl_Historico).EndInit();
            ((ISupportInitialize)gridView_Itens).EndInit();
            ((ISupportInitialize)gridControl_Itens).EndInit();
            ((ISupportInitialize)comboBoxEdit_Serie.Properties).EndInit();
            ((ISupportInitialize)comboBoxEdit_Movimento.Properties).EndInit();
            ((ISupportInitialize)dateEdit_Emissao.Properties.CalendarTimeProperties).EndInit();
            ((ISupportInitialize)dateEdit_Emissao.Properties).EndInit();
            ((ISupportInitialize)layoutControl_Principal).EndInit();
            layoutControl_Principal.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
