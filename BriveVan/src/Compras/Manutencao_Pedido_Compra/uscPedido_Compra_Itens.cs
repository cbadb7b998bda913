using System;
using System.Linq;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using CALTARIX;
using BriveVan._Util.Seguranca;
using BriveVan.Componentes.CALTARIXFormularios;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Compras.Pedido_Compra;
using BriveVan.Negocios.Idiomas;
using BriveVan.Objetos;

namespace BriveVan.Compras.Manutencao_Pedido_Compra
{
    /// <summary>
    /// Cadastro relacionado ao pedido de compra, utilizado para registrar pedido de compra por parte do comprador, contendo uma grade de preenchimento relacionando os itens de compra.
    /// </summary>
    public partial class uscPedido_Compra_Itens : UserControl
    {
        /// <summary>
        /// Objeto do negócio relacionado ao pedido de compra.
        /// </summary>
        Pedido_Compra myPedido_Compra;
        /// <summary>
        /// Informa se o cadastro está em processo de carregamento.
        /// </summary>
        bool myCarregando = false;
        /// <summary>
        /// Informa se o cadastro ainda é editável.
        /// </summary>
        bool myEditavel = false;
        /// <summary>
        /// Fornecedor do pedido de compra.
        /// </summary>
        public clsFornecedor Fornecedor { get; set; } = null;
        /// <summary>
        /// Tipo de movimento utilizado no pedido de compra.
        /// </summary>
        public clsTipo_Movimento Tipo_Movimento { get; set; } = null;
        /// <summary>
        /// Data de emissão do pedido de compra.
        /// </summary>
        public DateTime Emissao { get; set; } = DateTime.MinValue;
        /// <summary>
        /// Sufixo do pedido de compra.
        /// </summary>
        public string Sufixo { get; set; } = string.Empty;
        /// <summary>
        /// Informa se o pedido de compra é de importação.
        /// </summary>
        public bool Importado { get; set; } = false;
        /// <summary>
        /// Cotação do pedido da moeda de importação.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        decimal myImportado_Cotacao = decimal.Zero;
        /// <summary>
        /// Cotação do pedido da moeda de importação.
        /// </summary>
        public decimal Importado_Cotacao
        {
            get { return myImportado_Cotacao; }
            set { myImportado_Cotacao = value; }
        }
        /// <summary>
        /// Objeto de moeda de importação.
        /// </summary>
        public clsMoeda Importado_Moeda { get; set; } = null;

        /// <summary>
        /// Data sugerida para a entrega deste pedido, baseado no último item preenchido.
        /// </summary>
        object myEntrega_Sugerida = null;
        /// <summary>
        /// Data sugerida para a entrega deste pedido do fornecedor, baseado no último item preenchido.
        /// </summary>
        object myEntrega_Fornecedor_Sugerida = null;

        /// <summary>
        /// Construtor baseico da classe.
        /// </summary>
        /// <param name="bEditavel">Informa se o cadastro ainda é editável.</param>
        public uscPedido_Compra_Itens(bool bEditavel)
        {
            myEditavel = bEditavel;

            InitializeComponent();
            Inicializar_Componentes();

            //Evento do botão do ribbon "barButtonItem_Adicionar" que serve para adicionar um novo item nos itens do pedido de compra.
            barButtonItem_Adicionar.ItemClick += (s, e) =>
            {
                if (Fornecedor == null)
                {
                    Util.Mensagem.Exibir_Aviso("Para inserir itens é necessário selecionar o Fornecedor na aba Geral.");
                    return;
                }

                if (null == Tipo_Movimento)
                {
                    Util.Mensagem.Exibir_Aviso("Para inserir itens é necessário selecionar o Tipo de Movimento na aba Geral.");
                    return;
                }

                DialogResult drRetorno;

                // The dialog reopens while it returns Retry, so several items can be added in one
                // go; each accepted item seeds the suggested delivery dates for the next one.
                do
                {
                    // The sequence offered to a new item is the current item count plus one, e.g.
                    // 3 existing items give sequence 4.
                    frmPedido_Compra_Itens_Adicionar formItem = new frmPedido_Compra_Itens_Adicionar(myPedido_Compra.Cabecalho.Pedido.Numero, Fornecedor, Tipo_Movimento
                        , (myPedido_Compra.Itens.Itens.Count + 1), Emissao, Sufixo, Importado, Importado_Moeda, Importado_Cotacao
                        , myEntrega_Sugerida, myEntrega_Fornecedor_Sugerida);

                    drRetorno = formItem.ShowDialog();
                    // Any result other than Cancel, Retry included, adds the item, so the item
                    // entered before a Retry is kept.
                    if (drRetorno != DialogResult.Cancel)
                    {
                        myEntrega_Sugerida = formItem.Data_Entrega_Preenchida;
                        myEntrega_Fornecedor_Sugerida = formItem.Data_Entrega_Fornecedor_Preenchida;

                        myPedido_Compra.Itens.Adicionar(formItem.Item, Pedido_Compra_Item.eCRUD_Situacao.Inserido);
                    }
                }
                while (drRetorno == DialogResult.Retry);
            };

            //Evento do botão do ribbon "barButtonItem_Alterar" que serve para alterar um novo item existente nos itens do pedido de compra.
            barButtonItem_Alterar.ItemClick += (s, e) =>
            {
                if (gridView_Itens.FocusedRowHandle < 0) return;

                // The focused row handle is a view position, so it is mapped to the data-source
                // index before reading the item list; with sorting disabled the two normally
                // match, but grouping or filtering would not keep them equal.
                Pedido_Compra_Item item = myPedido_Compra.Itens.Itens[gridView_Itens.GetDataSourceRowIndex(gridView_Itens.FocusedRowHandle)];

                frmPedido_Compra_Itens_Adicionar formItem = new frmPedido_Compra_Itens_Adicionar(myPedido_Compra.Cabecalho.Pedido.Numero, Fornecedor, Tipo_Movimento
                    , (myPedido_Compra.Itens.Itens.Count + 1), Emissao, Sufixo, Importado, Importado_Moeda, Importado_Cotacao, null, null);
                formItem.Carregar(item);

                if (formItem.ShowDialog() == DialogResult.Cancel) return;

                // The edited values are copied into the existing item object, so its position in
                // the list is kept until Ordenar re-sorts the items.
                item.Carregar(formItem.Item);
                item.CRUD_Situacao = Pedido_Compra_Item.eCRUD_Situacao.Alterado;
                myPedido_Compra.Itens.Ordenar();

            };

            //Evento do botão do ribbon "barButtonItem_Remover" que serve para remover um item existente nos itens do pedido de compra.
            barButtonItem_Remover.ItemClick += (s, e) =>
            {
                if (gridView_Itens.FocusedRowHandle < 0) return;
                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao_Exclusao() == DialogResult.No) return;

                Pedido_Compra_Item item = myPedido_Compra.Itens.Itens[gridView_Itens.GetDataSourceRowIndex(gridView_Itens.FocusedRowHandle)];

                // Excluir returns an exception instead of throwing; a non-null result is reported
                // and the item's fate is left to Itens.
                Exception ex = myPedido_Compra.Itens.Excluir(item, true);
                if (ex != null) Util.Erros.Processar_Erro(ex, null);
            };

            //Evento criado para alterar a propriedade Cancel do evento GV_ShowingEditor da GridView da Devexpress.
            gridView_Itens.ShowingEditor += (s, e) =>
            {
                if (gridView_Itens.FocusedColumn.FieldName == "GridCol_Data_Entrega" ||
                    gridView_Itens.FocusedColumn.FieldName == "GridCol_Data_Entrega_Fornecedor")
                {
                    Pedido_Compra_Item item = myPedido_Compra.Itens.Itens[gridView_Itens.GetDataSourceRowIndex(gridView_Itens.FocusedRowHandle)];

                    // Delivery dates can be edited in the cell only for items that have no
                    // persisted ID yet (ID still int.MinValue); saved items keep their dates
                    // read-only here.
                    if (item.GridCol_ID != int.MinValue) e.Cancel = true;
                }
                else if (gridView_Itens.FocusedColumn.FieldName == "GridCol_Projeto_Label")
                {
                    // The project cell is never edited in place: the editor is always cancelled
                    // and the project search dialog opens instead, so the label can only be set
                    // through this handler.
                    e.Cancel = true;

                    CALTARIXFormularios formularios = new CALTARIXFormularios();

                    if (formularios.CALTARIX_Exibir_Buscar_Projeto(out clsProjeto projeto, true))
                    {
                        Pedido_Compra_Item item = myPedido_Compra.Itens.Itens[gridView_Itens.GetDataSourceRowIndex(gridView_Itens.FocusedRowHandle)];

                        bool encontrado = false;

                        // A null project from the search means the user cleared the choice; the
                        // item is reset to int.MinValue only when it had a project, so clearing an
                        // empty cell changes nothing.
                        if (projeto == null && item.GridCol_Projeto_ID != int.MinValue)
                        {
                            item.GridCol_Projeto_ID = int.MinValue;
                            item.GridCol_Projeto_Label = Mensagens.Pedido_Compra_Itens_Msg_00002;
                            encontrado = true;
                        }
                        else if (projeto != null && item.GridCol_Projeto_ID != Convert.ToInt32(projeto.ID))
                        {
                            ConexaoSqlClient conexao = null;

                            try
                            {
                                // The project is loaded on its own connection, which the finally
                                // block closes only when it was left open, whether or not the load
                                // failed.
                                conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                                projeto.Conexao = conexao;
                                projeto.Carregar();

                                item.GridCol_Projeto_ID = Convert.ToInt32(projeto.ID);
                                item.GridCol_Projeto_Label = projeto.ID + " | " + projeto.Nome;
                                encontrado = true;
                            }
                            catch (Exception ex)
                            {
                                Util.Erros.Processar_Erro(ex, null);
                            }
                            finally
                            {
                                if (conexao != null && conexao.Estado_Conexao == ConnectionState.Open) conexao.Fechar();
                            }
                        }

                        // SetFocusedValue writes the label through the grid so CellValueChanged
                        // fires and marks the item as changed.
                        if (encontrado) gridView_Itens.SetFocusedValue(item.GridCol_Projeto_Label);
                    }
                }
            };

            //Evento do gridView Itens responsável por atualizar a grid.
            gridView_Itens.CellValueChanged += (s, e) =>
            {
                // Raising the Itens change notification makes the PropertyChanged handlers rebind
                // and refresh the grid after every cell edit.
                myPedido_Compra.Itens.NotifyPropertyChanged("Itens");

                Pedido_Compra_Item item = myPedido_Compra.Itens.Itens[gridView_Itens.GetDataSourceRowIndex(e.RowHandle)];
                // Only items still in the Carregado state move to Alterado; items Inserido stay
                // as new so they are inserted, not updated.
                if (item.CRUD_Situacao == Pedido_Compra_Item.eCRUD_Situacao.Carregado)
                    item.CRUD_Situacao = Pedido_Compra_Item.eCRUD_Situacao.Alterado;
            };
        }

        /// <summary>
        /// Inicializa apenas algumas configurações de apenas alguns componentes, os demais componentes são inicializados pelo designer.
        /// </summary>
        void Inicializar_Componentes()
        {
            var atributosGridView = new ExtGridView.GridView_Atributos
            {
                Editavel = myEditavel ? DefaultBoolean.True : DefaultBoolean.False,
                Quebrar_Linha_Header = DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.False,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DefaultBoolean.True,
                Exibir_Linhas_Verticais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Rodape = DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false,
                Permitir_Filtrar_Coluna = false,
            };

            ExtGridView.CALTARIX_Ajustar_UI(gridView_Itens, atributosGridView);

            // Sorting is turned off so the grid order follows the item list order that Ordenar
            // keeps.
            gridView_Itens.OptionsCustomization.AllowSort = false;

            string[] campos_editaveis ={ "GridCol_Descricao",
                                      "GridCol_Unitario_Sem_Desconto",
                                      "GridCol_Desconto_Percentual",
                                      "GridCol_Unitario",
                                      "GridCol_IPI_Aliquota",
                                      "GridCol_Data_Entrega",
                                      "GridCol_Data_Entrega_Fornecedor",
                                      "GridCol_Projeto_Label" };

            if (myEditavel == true)
            {
                // Define os campos q podem ser alterados no Pedido de Compra
                ExtGridView.CALTARIX_Definir_Campos_Editaveis(gridView_Itens, false, campos_editaveis);
            }

            gridView_Itens.RowCellStyle += (s, e) =>
            {
                // Editable columns are shaded light gray; the delivery date columns are shaded
                // only for items in Criacao, matching the rule in ShowingEditor that only unsaved
                // items may change those dates.
                if (gridView_Itens.OptionsBehavior.Editable && campos_editaveis.Contains(e.Column.FieldName))
                {
                    if (e.Column.FieldName == "GridCol_Data_Entrega" || e.Column.FieldName == "GridCol_Data_Entrega_Fornecedor")
                    {
                        Pedido_Compra_Item item = myPedido_Compra.Itens.Itens[gridView_Itens.GetDataSourceRowIndex(e.RowHandle)];
                        if (item.CRUD_Situacao == Pedido_Compra_Item.eCRUD_Situacao.Inserido)
                        {
                            e.Appearance.BackColor = System.Drawing.Color.LightGray;
                        }
                    }
                    else
                    {
                        e.Appearance.BackColor = System.Drawing.Color.LightGray;
                    }
                }
            };

            barButtonItem_Adicionar.Enabled = myEditavel;
            barButtonItem_Alterar.Enabled = myEditavel;
            barButtonItem_Remover.Enabled = myEditavel;
        }

        /// <summary>
        /// Método responsável por carregar todos os dados do pedido de compra em componentes e nos itens.
        /// </summary>
        /// <param name="pedido_compra">Objeto do pedido de compra, com os dados a serem carregados neste formulário/aba.</param>
        /// <returns>Retorna o System.Exception se ocorrer algum erro.</returns>
        public Exception Carregar(Pedido_Compra pedido_compra)
        {
            try
            {
                myPedido_Compra = pedido_compra;
                // myCarregando is set around the first binding so handlers can tell loading from
                // user edits; an exception leaves it true.
                myCarregando = true;

                // Each call to Carregar or Novo adds another PropertyChanged handler, so loading
                // the same order twice refreshes the grid twice per change.
                myPedido_Compra.Itens.PropertyChanged += (s, e) => { Atualizar_Grid(); };

                Atualizar_Grid();

                myCarregando = false;

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Método responsável por iniciar um novo pedido de compra, habilitando/desabilitando algumas colunas do pedido e totalizadores.
        /// </summary>
        /// <param name="pedido_compra">Objeto do pedido de compra que está sendo criado.</param>
        public void Novo(Pedido_Compra pedido_compra)
        {
            myPedido_Compra = pedido_compra;
            myPedido_Compra.Itens.PropertyChanged += (s, e) => { Atualizar_Grid(); };

            Atualizar_Grid();

            // A new order has nothing received, cancelled or rescheduled yet, so those columns are
            // hidden.
            gridView_Itens.Columns["GridCol_Quantidade_Entregue"].Visible = false;
            gridView_Itens.Columns["GridCol_Quantidade_Cancelada"].Visible = false;
            gridView_Itens.Columns["GridCol_Data_Entrega_Original"].Visible = false;
            gridView_Itens.Columns["GridCol_Data_Entrega_Fornecedor_Original"].Visible = false;
        }

        /// <summary>
        /// Método responsável por dar inicio a duplicação de um pedido de compra, habilitando/desabilitando algumas colunas do pedido e totalizadores.
        /// </summary>
        public void Duplicar()
        {
            // Unlike Novo, the supplier's original delivery date column stays visible when
            // duplicating.
            gridView_Itens.Columns["GridCol_Quantidade_Entregue"].Visible = false;
            gridView_Itens.Columns["GridCol_Quantidade_Cancelada"].Visible = false;
            gridView_Itens.Columns["GridCol_Data_Entrega_Original"].Visible = false;
        }

        /// <summary>
        /// Método usado para atualizar a grid, toda vez que precisar ser atualizada, esse método será chamado por um dos eventos de alguma coluna ou por algum outro evento de outro componente desse cadastro.
        /// </summary>
        void Atualizar_Grid()
        {
            // The null-conditional access lets the grid be cleared when no order is loaded,
            // binding a null data source.
            gridControl_Itens.DataSource = myPedido_Compra?.Itens?.Itens;
            gridControl_Itens.RefreshDataSource();
        }

        /// <summary>
        /// Método usado para validar os dados desta aba do cadastro de pedido de compra, adicionando as restrições encontradas.
        /// </summary>
        public void Validar(clsRestricoes objRestricoes)
        {
            caltarixValidacao.CALTARIX_Executar_Validacao(false);
            objRestricoes.Adicionar(caltarixValidacao);

            if (myPedido_Compra.Itens.Itens.Count == 0)
                objRestricoes.Adicionar("É necessário que o pedido possua ao menos 1 item.", false);
            else
            {
                int seq = 1;
                foreach (Pedido_Compra_Item item in myPedido_Compra.Itens.Itens)
                {
                    // The check is on GridCol_Total_Produto although the message speaks of a
                    // zeroed subtotal; seq is the 1-based position in the list, not the item's
                    // stored sequence.
                    if (item.GridCol_Total_Produto == decimal.Zero)
                        objRestricoes.Adicionar(string.Format("O item {0} | {1} está com subtotal zerado.", seq, item.GridCol_Codigo), false);

                    seq++;
                }
            }
        }

        /// <summary>
        /// Método usado para criar as regras de salvar deste aba do cadastro de pedido de compra, assim quando é apertada a combinação de teclas CTRL + S ou é clicado no botão de salvar do cadastro, o método Salvar() criado na interface é executado, e este processo é feito em cada aba preenchida.
        /// </summary>
        /// <returns>Retorna o System.Exception se ocorrer algum erro.</returns>
        public Exception Salvar()
        {
            try
            {

                return null;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Ajusta na grid do formulário, a visibilidade de algumas colunas nos casos A de mudanças de uma entrada de nota fiscal ou B de quando a moeda de importação é alterada na nota fiscal.
        /// </summary>
        public void Ajustar_Indicadores_Visuais_Importacao()
        {
            gridColumn_Unitario_Moeda_Estrangeira.Visible = Importado;

            if (Importado)
            {
                // When shown, the foreign currency price column is placed right after the
                // cancelled quantity column; its designer caption holds "{0}" but is replaced here
                // by the currency description.
                gridColumn_Unitario_Moeda_Estrangeira.VisibleIndex =
                    (gridColumn_Qtde_Cancelada.VisibleIndex + 1);

                if (Importado_Moeda != null)
                    gridColumn_Unitario_Moeda_Estrangeira.Caption = "Unitário " + Importado_Moeda.Descricao;
                else
                    gridColumn_Unitario_Moeda_Estrangeira.Caption = "Unitário Moeda Estrangeira";
            }

            // The refresh redraws cells after the column layout changes, without rebinding the
            // data source.
            gridControl_Itens.RefreshDataSource();
        }
    }
}
