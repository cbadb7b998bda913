/*
 * Lets the user set, per item of one or more sales orders, a quantity to release for billing, and
 * then validates and submits those releases. The caller must call Carregar with the order ids
 * before showing the form. Carregar checks opening restrictions (asking for authorization if
 * needed), reads the permit-above-pending flag, loads items through Carregar_Itens, and either
 * fills the header and footer for a single order or hides them for several. Grid rows are Item
 * wrappers that write quantities straight into the loaded business items, and each change
 * recomputes the totals. Salvar, bound to the confirm button, copies the dispatch fields,
 * validates, gathers the opening and blocking authorizations, calls Liberar and closes with OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Vendas.Pedidos;
using BriveVan.Objetos;
using DevExpress.XtraBars;
using BriveVan._Util.Seguranca;

namespace BriveVan.Faturamento
{
    public partial class frmLiberacao_Manual : XtraForm
    {
        /// <summary>
        /// Grid rows wrapping the items of every loaded order. A new list of new wrappers replaces
        /// it on each successful reload.
        /// </summary>
        private List<Item> myItens = new List<Item>();
        /// <summary>
        /// Orders from the last successful load. Salvar sends these same objects, which the Item
        /// wrappers have already changed.
        /// </summary>
        private List<Negocios.Vendas.Pedidos.Pedido_Venda_Liberacao.Pedido> myPedidos = new List<Negocios.Vendas.Pedidos.Pedido_Venda_Liberacao.Pedido>();
        /// <summary>
        /// Ids given to Carregar. Carregar_Itens, Documento and the info button read it, so it must
        /// be set before any of them runs. The info button uses only the first id.
        /// </summary>
        private List<int> myListSelo_id;
        /// <summary>
        /// Restrictions authorized when the form opened, converted to Autorizado. Salvar merges
        /// them with any blocking authorizations granted at save time.
        /// </summary>
        private List<clsRestricoes_Item> myAutorizacoes_Abertura = new List<clsRestricoes_Item>();
        /// <summary>
        /// Passed to every Conferir_Quantidade call, both in the editor validation and in the
        /// locked-item message.
        /// </summary>
        private bool myPermite_Acima;
        /// <summary>
        /// Set whenever Carregar fails. The Load handler reads it to cancel and close the form
        /// before it is used.
        /// </summary>
        private bool myRecusada;

        #region ===== [ CLASSES INTERNAS ] =====

        /// <summary>
        /// Adapter between a business item and a grid row. Most properties pass through read-only.
        /// Only Quantidade_Liberada raises PropertyChanged, which is what drives the totals.
        /// </summary>
        private class Item : INotifyPropertyChanged
        {
            public event PropertyChangedEventHandler PropertyChanged;
            private void NotifyPropertyChanged([CallerMemberName] string propertyName = "") => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            public Item(Negocios.Vendas.Pedidos.Pedido_Venda_Liberacao.Item origem) => Origem = origem;
            public Negocios.Vendas.Pedidos.Pedido_Venda_Liberacao.Item Origem { get; }
            public Int32 Seli_ID => Origem.Seli_ID;
            public String Seli_Orde => Origem.Ordem.ToString();
            public String Pedido => Origem.Pedido_Numero;
            public String Codigo => Origem.Codigo;
            public String Codigo_Fabricante => Origem.Codigo_Fabricante;
            public String Descricao => Origem.Descricao;
            public String UN => Origem.Unidade;
            public Decimal Quantidade_Pendente => Origem.Pendente;
            /// <summary>
            /// A missing physical balance shows as 0. The red format rule (balance &lt;= 0) then
            /// colors it for non-service items.
            /// </summary>
            public Decimal Saldo_Fisico_Menos_Liberado => Origem.Saldo_Fisico ?? 0;
            public Decimal Quantidade_Liberada
            {
                get => Origem.Quantidade; 
                set
                {
                    // Writes through to the business item, so myPedidos already holds the typed
                    // quantity and Salvar needs no copy-back step.
                    Origem.Quantidade = value;
                    NotifyPropertyChanged();
                }
            }
            /// <summary>
            /// Selecionar and Limpar hold no data. They exist only so the button-edit columns have
            /// a field to bind to.
            /// </summary>
            public Int32 Selecionar { get; set; }
            public Int32 Limpar { get; set; }
            public Decimal Unitario => Origem.Unitario;
            public DateTime Data_Entrega => Origem.Data_Entrega;
            public Boolean Eh_Servico => Origem.Servico;
            /// <summary>
            /// Read from the business item and summed in Atualizar_Somatorios for the subtotal box.
            /// </summary>
            public Decimal Total_Produto => Origem.Total;
        }

        #endregion

        public frmLiberacao_Manual()
        {
            InitializeComponent();
            Inicializar_Componentes();

            // Closing is queued with BeginInvoke so it runs after the Load handler returns.
            // DialogResult is set first so the caller sees Cancel.
            Load += (s, e) =>
            {
                if(myRecusada == true)
                {
                    DialogResult = DialogResult.Cancel;

                    BeginInvoke(new Action(Close));
                }
            };
            // The message bar stays hidden unless there is exactly one order and at least one of
            // its items has a nonzero Liberado_Atual.
            Shown += (s, e) =>
            {
                layoutControlItem_Mensagem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                if(myPedidos.Count == 1 && myPedidos[0].Itens.Any(i => i.Liberado_Atual != 0))
                {
                    layoutControlItem_Mensagem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                }
            };
            simpleButton_Info.Click += (s, e) =>
            {
                // Built with a null session and the first id only. With several orders, only the
                // first one's information is shown.
                clsPedido_Venda pedido = new clsPedido_Venda((BriveVan.Objetos.clsSessao)null) { ID = Convert.ToInt32(myListSelo_id[0]) };

                Consultas.Central_Informacoes.Pedido_Venda.frmInfo_PV form = new Consultas.Central_Informacoes.Pedido_Venda.frmInfo_PV();
                form.Carregar(pedido);
                form.ShowDialog();
            };
            checkEdit_Exibir_Faturados.CheckedChanged += (s, e) =>
            {
                // The "UNDO" tag marks the programmatic uncheck below. The re-entered
                // CheckedChanged then clears the tag and exits without asking again or reloading.
                if(checkEdit_Exibir_Faturados.Tag != null && checkEdit_Exibir_Faturados.Tag.ToString() == "UNDO")
                {
                    checkEdit_Exibir_Faturados.Tag = null;
                    return;
                }
                if(checkEdit_Exibir_Faturados.Checked)
                {
                    // The confirmation is asked only when checking the box; unchecking reloads
                    // without a prompt.
                    if(Util.Mensagem.Exibir_Pergunta_Sim_Nao("Atenção! O uso indevido desta opção pode causar inconsistências na administração da carteira de pedidos, resultando em pedidos com saldo faturado superior à quantidade registrada. Deseja continuar com o uso desta opção?") == DialogResult.No)
                    {
                        checkEdit_Exibir_Faturados.Tag = "UNDO";
                        checkEdit_Exibir_Faturados.Checked = false;
                        return;
                    }
                }
                // The reload rebuilds myPedidos and myItens from the loader, so quantities typed
                // before toggling are replaced by whatever the loader returns.
                gridControl_Itens.CALTARIX_Trabalho_Iniciar();
                Carregar_Itens();
                gridControl_Itens.CALTARIX_Trabalho_Descansar();
            };
            checkEdit_Exibir_Zerados.CheckedChanged += (s, e) =>
            {
                gridControl_Itens.CALTARIX_Trabalho_Iniciar();
                Carregar_Itens();
                gridControl_Itens.CALTARIX_Trabalho_Descansar();
            };
            repositoryItemButtonEdit_Selecionar.ButtonClick += (s, e) =>
            {
                if(gridView_Itens.GetFocusedRow() is Item item == false)
                {
                    return;
                }
                // A row held by a requisition is not filled. Instead, Conferir_Quantidade is run
                // with the full pending quantity and its text is shown as the explanation.
                if(item.Origem.Preso_Requisicao == true)
                {
                    Util.Mensagem.Exibir_Aviso(Negocios.Vendas.Pedidos.Pedido_Venda_Liberacao.Conferir_Quantidade(item.Origem, item.Origem.Pendente, myPermite_Acima));
                    return;
                }
                // The setter raises PropertyChanged, which updates the totals. RefreshData
                // repaints the grid.
                item.Quantidade_Liberada = Sugerido(item.Origem);
                gridView_Itens.RefreshData();
            };
            repositoryItemButtonEdit_Limpar.ButtonClick += (s, e) =>
            {
                if(gridView_Itens.GetFocusedRow() is Item item == false)
                {
                    return;
                }
                item.Quantidade_Liberada = 0;
                gridView_Itens.RefreshData();
            };
            barButtonItem_Selecionar.ItemClick += (s, e) =>
            {
                // Iterates myItens directly, so rows hidden by the auto-filter or search panel are
                // filled too. Unlike the row button, it does not check Preso_Requisicao.
                foreach(Item item in myItens)
                {
                    item.Quantidade_Liberada = Sugerido(item.Origem);
                }
                gridView_Itens.RefreshData();
            };
            barButtonItem_Limpar.ItemClick += (s, e) =>
            {
                // Zeroes every row in myItens, including rows hidden by the grid's filters.
                foreach(Item item in myItens)
                {
                    item.Quantidade_Liberada = 0;
                }
                gridView_Itens.RefreshData();
            };
            // Only edits in the released-quantity column are checked. A null or unparseable value
            // is rejected; otherwise Conferir_Quantidade returns error text, or null when the
            // quantity is accepted.
            gridView_Itens.ValidatingEditor += (sender, e) =>
            {
                if(gridView_Itens.FocusedColumn != gridColumn_Qtde_Liberada)
                {
                    return;
                }
                if(gridView_Itens.GetFocusedRow() is Item item == false)
                {
                    return;
                }
                // Parsing uses the current culture, which decides the decimal separator.
                if(e.Value == null || decimal.TryParse(e.Value.ToString(), out Decimal quantidade) == false)
                {
                    e.Valid = false;
                    e.ErrorText = "A quantidade informada é inválida.";
                    return;
                }
                String erro = Negocios.Vendas.Pedidos.Pedido_Venda_Liberacao.Conferir_Quantidade(item.Origem, quantidade, myPermite_Acima);
                if(erro != null)
                {
                    e.Valid = false;
                    e.ErrorText = erro;
                }
            };
            // Styles every cell of the row, on top of the format rules on the balance column. Red
            // bold marks items held by a requisition or lacking physical balance for their order.
            gridView_Itens.RowCellStyle += (s, e) =>
            {
                if(gridView_Itens.GetRow(e.RowHandle) is Item item == false)
                {
                    return;
                }
                // The owning order is matched by Selo_ID. If none matches, only the requisition
                // check applies.
                Negocios.Vendas.Pedidos.Pedido_Venda_Liberacao.Pedido pedido = myPedidos.FirstOrDefault(p => p.Selo_ID == item.Origem.Selo_ID);
                if(item.Origem.Preso_Requisicao == true || (pedido != null && item.Origem.Sem_Saldo_Fisico(pedido) == true))
                {
                    e.Appearance.ForeColor = System.Drawing.Color.Red;
                    e.Appearance.FontStyleDelta = System.Drawing.FontStyle.Bold;
                }
            };
        }

        #region ===== [ MÉTODOS PRIVADOS ] =====

        /// <summary>
        /// Binds the confirm button to Salvar and relabels it. Makes only the quantity and the two
        /// button columns editable, removes filtering from the button and item-order columns, and
        /// turns off sorting.
        /// </summary>
        private void Inicializar_Componentes()
        {
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Ok, Salvar);
            this.CALTARIX_Pegar_Botao_Confirmacao().Text = "Liberar";
            this.gridView_Itens.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos
            {
                Editavel = DefaultBoolean.True,
                Quebrar_Linha_Header = DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.True,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DefaultBoolean.True,
                Exibir_Linhas_Verticais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Rodape = DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = false,
                Exibir_Painel_Busca = true,
            });
            this.gridView_Itens.CALTARIX_Definir_Campos_Editaveis("Quantidade_Liberada", "Selecionar", "Limpar");

            gridView_Itens.Columns["Selecionar"].OptionsFilter.AllowFilter = false;
            gridView_Itens.Columns["Selecionar"].OptionsFilter.AllowAutoFilter = false;
            gridView_Itens.Columns["Selecionar"].OptionsFilter.AllowInHeaderSearch = DefaultBoolean.False;
            gridView_Itens.Columns["Limpar"].OptionsFilter.AllowFilter = false;
            gridView_Itens.Columns["Limpar"].OptionsFilter.AllowAutoFilter = false;
            gridView_Itens.Columns["Seli_Orde"].OptionsFilter.AllowFilter = false;
            gridView_Itens.Columns["Seli_Orde"].OptionsFilter.AllowAutoFilter = false;
            gridView_Itens.OptionsCustomization.AllowSort = false;

            // Dispatch fields get numeric masks: integer for the volume count, two decimals for
            // the weights.
            textEdit_Quantidade.CALTARIX_Ajustar_Campo_Numerico(sEditMask: "N0");
            textEdit_Peso_Liquido.CALTARIX_Ajustar_Campo_Numerico(sEditMask: "#,###,###,##0.00");
            textEdit_Peso_Bruto.CALTARIX_Ajustar_Campo_Numerico(sEditMask: "#,###,###,##0.00");
        }

        /// <summary>
        /// Calls the loader with the current state of both checkboxes. On error it shows the
        /// message and returns false without touching myPedidos or myItens, so the grid keeps its
        /// previous rows. On success it replaces both lists, rebinds the grid and recomputes the
        /// totals.
        /// </summary>
        private Boolean Carregar_Itens()
        {
            Exception ex = Negocios.Vendas.Pedidos.Pedido_Venda_Liberacao.Carregar(myListSelo_id, checkEdit_Exibir_Faturados.Checked, checkEdit_Exibir_Zerados.Checked, out List<Negocios.Vendas.Pedidos.Pedido_Venda_Liberacao.Pedido> pedidos);
            if(ex != null)
            {
                Util.Trabalho.Descansar();
                if(ex is CALTARIX.Exceptions.MensagemInformativa_Exception)
                {
                    Util.Mensagem.Exibir_Informacao(ex.Message);
                }
                else
                {
                    Util.Erros.Processar_Erro(ex);
                }
                return false;
            }

            myPedidos = pedidos;
            myItens = new List<Item>();

            foreach(Negocios.Vendas.Pedidos.Pedido_Venda_Liberacao.Item item in myPedidos.SelectMany(p => p.Itens))
            {
                Item item_manual = new Item(item);
                // Every quantity change on any row triggers a full pass over all rows.
                item_manual.PropertyChanged += (s, e) => { Atualizar_Somatorios(); };
                myItens.Add(item_manual);
            }
            gridControl_Itens.DataSource = myItens;
            // The grid is bound to a plain List, which reports no changes, so it is refreshed
            // explicitly.
            gridControl_Itens.RefreshDataSource();
            Atualizar_Somatorios();
            return true;
        }

        /// <summary>
        /// Flags the form as refused so Load closes it. Informative exceptions are shown as
        /// information; any other exception goes through the error handler.
        /// </summary>
        private void Recusar(Exception ex)
        {
            myRecusada = true;
            Util.Trabalho.Descansar();
            if(ex is CALTARIX.Exceptions.MensagemInformativa_Exception)
            {
                Util.Mensagem.Exibir_Informacao(ex.Message);
            }
            else
            {
                Util.Erros.Processar_Erro(ex);
            }
        }

        /// <summary>
        /// A negative pending quantity is returned as is (Pendente -2 gives -2). Otherwise the
        /// result is the smaller of releasable and pending, floored at 0: Pendente 10 with
        /// Liberavel 4 gives 4, and Liberavel -3 gives 0.
        /// </summary>
        private static Decimal Sugerido(Negocios.Vendas.Pedidos.Pedido_Venda_Liberacao.Item item)
        {
            if(item.Pendente < 0)
            {
                return item.Pendente;
            }
            return Math.Max(0, Math.Min(item.Liberavel, item.Pendente));
        }

        /// <summary>
        /// Rows with zero are skipped, but negative quantities count as items and reduce the sum.
        /// For example, rows of 5, 0 and -2 give 2 items and a quantity of 3.000.
        /// </summary>
        private void Atualizar_Somatorios()
        {
            Int32 qtde_itens = 0;
            Decimal qtde_liberada = 0;
            Decimal total_liberado = 0;
            foreach(Item item in myItens)
            {
                if(item.Quantidade_Liberada == 0)
                {
                    continue;
                }
                qtde_itens++;
                qtde_liberada += item.Quantidade_Liberada;
                total_liberado += item.Total_Produto;
            }

            textEdit_Total_Itens.Text = qtde_itens.ToString();
            textEdit_Total_Qtde.Text = qtde_liberada.ToString("N3");
            textEdit_Total_Produtos.Text = total_liberado.ToString("#,###,###,##0.00####");
        }

        /// <summary>
        /// Document label for the authorization prompt: "Pedido" plus the number for a single
        /// order, otherwise "VÁRIOS: " with the count of ids passed in.
        /// </summary>
        private String Documento()
        {
            if(myListSelo_id.Count != 1 || myPedidos.Count != 1)
            {
                return "VÁRIOS: " + myListSelo_id.Count;
            }
            return $"Pedido {myPedidos[0].Numero}";
        }

        /// <summary>
        /// CallerMemberName fills the method name. Called from Carregar, it yields the runtime
        /// type's full name followed by ".Carregar()".
        /// </summary>
        private String Fonte([CallerMemberName] String sMetodo = "") => $"{GetType().FullName}.{sMetodo}()";

        /// <summary>
        /// Keeps only Requer_Autorizacao entries and returns new copies marked Autorizado. Only
        /// Descricao and Diretiva are copied, and the input list is left unchanged.
        /// </summary>
        private static List<clsRestricoes_Item> Autorizadas(List<clsRestricoes_Item> restricoes)
        {
            return restricoes.Where(r => r.Situacao == clsRestricoes_Item.eRestricoes_Item_Tipo.Requer_Autorizacao)
                             .Select(r => new clsRestricoes_Item
                             {
                                 Descricao = r.Descricao,
                                 Diretiva = r.Diretiva,
                                 Situacao = clsRestricoes_Item.eRestricoes_Item_Tipo.Autorizado
                             })
                             .ToList();
        }

        #endregion
        #region ===== [ MÉTODOS PÚBLICOS ] =====

        /// <summary>
        /// Returns false and sets myRecusada on any failure, including exceptions, so the form
        /// closes itself on Load. On success the caller can show it.
        /// </summary>
        public Boolean Carregar(List<Int32> listSelo_id)
        {
            myListSelo_id = listSelo_id;
            try
            {
                #region ----- [ VALIDAÇÕES PARA ABERTURA com SENHA ] -----

                Exception ex = Negocios.Vendas.Pedidos.Pedido_Venda_Liberacao.Validar_Abertura(false, out List<clsRestricoes_Item> restricoes);
                if(ex != null)
                {
                    Recusar(ex);
                    return false;
                }

                // Any opening restriction must be authorized through clsRestricoes before loading.
                // A refusal ends here without any message from this method.
                if(restricoes.Count > 0)
                {
                    Util.Trabalho.Descansar();
                    clsRestricoes pesquisador_restricoes = new clsRestricoes();
                    pesquisador_restricoes.Adicionar(restricoes);
                    if(pesquisador_restricoes.Validar(Documento(), string.Join<Int32>(",", listSelo_id), Fonte(), "", null) == false)
                    {
                        myRecusada = true;
                        return false;
                    }

                    // Kept so Salvar can submit these authorizations together with the release.
                    myAutorizacoes_Abertura = Autorizadas(restricoes);
                }

                #endregion

                // Verifica se possui parâmetro para permitir liberação acima do saldo pendente...
                myPermite_Acima = Negocios.Vendas.Pedidos.Pedido_Venda_Liberacao.Permite_Acima_Do_Pendente();

                // Carregar_Itens has already shown its error, so only the refusal flag is set
                // here.
                if(Carregar_Itens() == false)
                {
                    myRecusada = true;
                    return false;
                }

                if(myPedidos.Count == 1)
                {
                    Negocios.Vendas.Pedidos.Pedido_Venda_Liberacao.Pedido pedido = myPedidos[0];
                    textEdit_Pedido.Text = pedido.Numero;
                    textEdit_Cliente.Text = pedido.Cliente;
                    // DateTime.MinValue stands for no issue date and is shown as empty.
                    textEdit_Emissao.Text = pedido.Emissao == DateTime.MinValue ? String.Empty : pedido.Emissao.ToString("dd/MM/yyyy");
                    textEdit_Movimento.Text = pedido.Movimento;
                    textEdit_Marca.Text = pedido.Carga_Marca;
                    textEdit_Especie.Text = pedido.Carga_Especie;
                    textEdit_Quantidade.EditValue = pedido.Carga_Quantidade;
                    textEdit_Numeros.Text = pedido.Carga_Numeros;
                    textEdit_Peso_Liquido.EditValue = pedido.Carga_Peso_Liquido;
                    textEdit_Peso_Bruto.EditValue = pedido.Carga_Peso_Bruto;
                    gridColumn_Pedido.Visible = false;
                }
                else
                {
                    // With several orders, header and footer are hidden. Salvar checks the
                    // footer's visibility and then skips copying dispatch fields.
                    layoutControlGroup_Cabecalho.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    layoutControlGroup_Rodape.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    gridColumn_Pedido.Visible = true;
                    gridColumn_Pedido.VisibleIndex = 0;
                    Text = $"{Text} - Liberação Múltipla: {listSelo_id.Count} pedidos.";
                }

                return true;
            }
            catch(Exception ex)
            {
                // Any unexpected exception also refuses the form so that Load closes it.
                Recusar(ex);
                return false;
            }
        }
        #endregion

        #region ===== [ MÉTODOS PRIVADOS ] =====
        
        private void Salvar()
        {
            // CloseEditor commits the open cell edit. UpdateCurrentRow returns false when
            // ValidatingEditor rejected the value, and the form then stays open.
            gridView_Itens.CloseEditor();
            if(gridView_Itens.UpdateCurrentRow() == false)
            {
                return;
            }

            try
            {
                // Dispatch fields are written back only for a single order whose footer is shown.
                if(myPedidos.Count == 1 && layoutControlGroup_Rodape.Visibility == DevExpress.XtraLayout.Utils.LayoutVisibility.Always)
                {
                    Negocios.Vendas.Pedidos.Pedido_Venda_Liberacao.Pedido pedido = myPedidos[0];
                    // Numero turns an empty or unparseable value into 0.
                    pedido.Carga_Quantidade = Numero(textEdit_Quantidade.EditValue);
                    pedido.Carga_Especie = textEdit_Especie.Text;
                    pedido.Carga_Marca = textEdit_Marca.Text;
                    pedido.Carga_Numeros = textEdit_Numeros.Text;
                    pedido.Carga_Peso_Liquido = Numero(textEdit_Peso_Liquido.EditValue);
                    pedido.Carga_Peso_Bruto = Numero(textEdit_Peso_Bruto.EditValue);
                }

                Util.Trabalho.Iniciar(true);
                // Validar returns the restrictions. Any exception it reports stops the save with
                // the form left open.
                Exception ex = Negocios.Vendas.Pedidos.Pedido_Venda_Liberacao.Validar(myPedidos, out List<clsRestricoes_Item> restricoes, out List<String> pedidos_liberaveis);
                Util.Trabalho.Descansar();
                if(ex != null)
                {
                    Util.Erros.Processar_Erro(ex);
                    return;
                }

                // Aviso...
                List<clsRestricoes_Item> avisos = restricoes.Where(r => r.Situacao == clsRestricoes_Item.eRestricoes_Item_Tipo.Nao_Permitido).ToList();
                // Any Nao_Permitido restriction blocks the whole save, and all of their
                // descriptions are listed together.
                if(avisos.Count > 0)
                {
                    Util.Mensagem.Exibir_Aviso_Longo(string.Join(Environment.NewLine, avisos.Select(r => r.Descricao)));
                    return;
                }

                // Trecho para autorizar se houver restrições...
                List<clsRestricoes_Item> aberturas = new List<clsRestricoes_Item>(myAutorizacoes_Abertura);
                // Requer_Autorizacao restrictions need an authorization before saving. If it is
                // refused, the method returns and the form stays open for changes.
                List<clsRestricoes_Item> bloqueios = restricoes.Where(r => r.Situacao == clsRestricoes_Item.eRestricoes_Item_Tipo.Requer_Autorizacao).ToList();
                if(bloqueios.Count > 0)
                {
                    clsRestricoes pesquisador_restricoes = new clsRestricoes();
                    pesquisador_restricoes.Adicionar(bloqueios);
                    String sumario = $"Tipo de movimento configurado para impedir a liberação de pedido sem saldo físico disponível.";
                    if(pesquisador_restricoes.Validar(Documento(), string.Join<Int32>(",", myListSelo_id), Fonte(), sumario, null) == false)
                    {
                        return;
                    }
                    // The submitted authorizations are the ones from opening plus those just
                    // granted.
                    aberturas.AddRange(Autorizadas(bloqueios));
                }

                Util.Trabalho.Iniciar(true);
                ex = Negocios.Vendas.Pedidos.Pedido_Venda_Liberacao.Liberar(myPedidos, aberturas, out Negocios.Vendas.Pedidos.Pedido_Venda_Liberacao.Resultado resultado);
                Util.Trabalho.Descansar();

                // An informative exception is shown as a long warning; any other exception goes
                // through the error handler. The form stays open in both cases.
                if(ex != null)
                {
                    if(ex is CALTARIX.Exceptions.MensagemInformativa_Exception)
                    {
                        Util.Mensagem.Exibir_Aviso_Longo(ex.Message);
                    }
                    else
                    {
                        Util.Erros.Processar_Erro(ex);
                    }
                    return;
                }
                // Warnings from a successful release are shown, but the form still closes with OK.
                if(resultado.Avisos.Count > 0)
                {
                    Util.Mensagem.Exibir_Aviso_Longo(string.Join(Environment.NewLine, resultado.Avisos));
                }
                DialogResult = DialogResult.OK;
                Close();
            }
            catch(Exception ex)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex);
                return;
            }
            finally
            {
                // Runs on every exit path, including the early returns above, so the work state is
                // always ended.
                Util.Trabalho.Descansar();
            }
        }
        /// <summary>
        /// Returns 0 for null or for text that does not parse in the current culture.
        /// </summary>
        private static Decimal Numero(Object valor) => valor != null && Decimal.TryParse(valor.ToString(), out Decimal retorno) == true ? retorno : 0;
        #endregion
    }
}
