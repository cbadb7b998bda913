/*
 * Edits a technical sheet's list of component items in a grid, keeps the cost and sale totals
 * under it up to date, and writes the list back to the database. All state lives in listProdutos.
 * It is bound once as the grid's data source and is then only changed in place, so each change is
 * followed by RefreshData and Atualizar_Totais. Items come in through Carregar, which reads a
 * stored procedure, and through the public Adicionar_Item, which also sets each item's alert text.
 * The usage mode, fixed in the constructor, decides whether the ribbon, reorder buttons, totals
 * and message panel are shown.
 */
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using DevExpress.Utils;
using DevExpress.XtraLayout.Utils;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BriveVan.Producao.Codigo_Inteligente
{
    public partial class uscCodigo_Inteligente_Itens : UserControl
    {
        /// <summary>
        /// Confirmation texts for the clear-all and delete-item buttons; answering No leaves the
        /// list untouched.
        /// </summary>
        private const string cntLimpar_Grade = "Confirma a remoção de todos os itens?";
        private const string cntExcluir_Item = "Confirma a remoção do item selecionado?";

        /// <summary>
        /// Raised by Habilitar_Edicao each time editing is switched on or off, so the host can lock
        /// its own fields in step with the grid.
        /// </summary>
        public event EventHandler<uscCodigo_Inteligente_Itens_Habilitar_Edicao_EventArs> CALTARIX_Habilitar_Edicao;
        /// <summary>
        /// Raised after user actions that change the item list: clearing, deleting one item or
        /// adding a loose item. Each call carries a log entry describing the action.
        /// </summary>
        public event EventHandler<CALTARIX_Mudou_Grid_EventArgs> CALTARIX_Mudou_Grid;
        public event EventHandler<CALTARIX_Mudou_Grid_EventArgs> CALTARIX_Gerar_Log;

        #region Propriedades
        /// <summary>
        /// Both totals are summed live over the current list on each read, so they agree with the
        /// total boxes as long as Atualizar_Totais ran after the last change.
        /// </summary>
        public decimal Total_Preco_Venda => listProdutos.Sum(item => item.Preco_Total);
        public decimal Total_Custo_Reposicao => listProdutos.Sum(item => item.Custo_Total);
        /// <summary>
        /// Returns the same list instance the grid is bound to. Changes made through it skip
        /// RefreshData and the totals, so callers must refresh by other means.
        /// </summary>
        public List<clsCodigo_Inteligente_Item> Produtos => listProdutos;

        //Modo de uso do controle (completo ou simplificado)
        private uscCodigo_Inteligente_Itens.eModo_Uso myModo_Uso = uscCodigo_Inteligente_Itens.eModo_Uso.Completo;

        //Define se esta vinculado ao botão de gerar grade
        public event EventHandler<CALTARIX_Gerar_Grade_EventArgs> CALTARIX_Gerar_Grade;
        /// <summary>
        /// Reads and writes the Enabled flag of the main generate button only; the
        /// partial-generation sub-menu is not affected here.
        /// </summary>
        public bool CALTARIX_Habilitar_Botao_Gerar_Grade
        {
            get { return barButtonItem_Gerar_Grade.Enabled; }
            set { barButtonItem_Gerar_Grade.Enabled = value; }
        }
        /// <summary>
        /// UpdateViewInfo makes the ribbon recompute its layout so that a hidden or restored button
        /// takes effect at once.
        /// </summary>
        public DevExpress.XtraBars.BarItemVisibility CALTARIX_Exibir_Botao_Gerar_Grade
        {
            get { return barButtonItem_Gerar_Grade.Visibility; }
            set
            {
                barButtonItem_Gerar_Grade.Visibility = value;
                ribbonControl_Composicao.UpdateViewInfo();
            }
        }
        /// <summary>
        /// The getter reports whether the ribbon item is visible. In the setter, false hides the
        /// ribbon and true shows it.
        /// </summary>
        public bool CALTARIX_Modo_Simplificado
        {
            get { return layoutControlItem_Ribbon.Visible; }
            set
            {
                if (value == false)
                {
                    layoutControlItem_Ribbon.Visibility = LayoutVisibility.Never;
                }
                else
                {
                    layoutControlItem_Ribbon.Visibility = LayoutVisibility.Always;
                }
            }
        }

        //Carrega a ficha técnica gravada no item do pedido de venda
        public clsPedido_Venda_Item Pedido_Venda_Item
        {
            // Loads the sheet saved with the sales-order item on a connection of its own, closes
            // that connection, and then shows the radio group so the user can switch to that saved
            // position.
            set
            {
                ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                myFicha_Tecnica_Pedido_Venda_Item = new clsProduto_Ficha_Tecnica(Util.Sessao.Sessao_Atual, objConexao);
                myFicha_Tecnica_Pedido_Venda_Item.Carregar_Por_Pedido_Venda_Item(value);
                objConexao.Fechar();

                //Ajustar o radioGroup e exibir tambem o radioGroup
                radioGroup_Posicao.Properties.Items[1].Description = string.Format(radioGroup_Posicao.Properties.Items[1].Description, myFicha_Tecnica_Pedido_Venda_Item.Data_Cricacao);
                layoutControlItem_Posicao.Visibility = LayoutVisibility.Always;
            }
        }
        #endregion


        /// <summary>
        /// Single list instance behind the grid. Rows are shown in list order, and Salvar writes
        /// that same order.
        /// </summary>
        private List<clsCodigo_Inteligente_Item> listProdutos = new List<clsCodigo_Inteligente_Item>();

        /// <summary>
        /// Free-text notes for the whole sheet. They are filled by Carregar, edited through the
        /// memo button and written by CALTARIX_Salvar.
        /// </summary>
        private string myObservacoes_Ficha_Tecnica = string.Empty;

        #region Construtor
        //Para modo de gravacao e visulizacao da grade já atribui o myFicha_Tecnica
        private clsProduto_Ficha_Tecnica myFicha_Tecnica;

        //Ficha técnica gravada no item do pedido de venda (posição retroativa)
        private clsProduto_Ficha_Tecnica myFicha_Tecnica_Pedido_Venda_Item;

        #endregion

        /// <summary>
        /// Inicializar_Componentes must run after InitializeComponent, because it needs the
        /// designer controls, and before the handlers below, because it binds the list the handlers
        /// index into.
        /// </summary>
        public uscCodigo_Inteligente_Itens(uscCodigo_Inteligente_Itens.eModo_Uso Modo_Uso)
        {
            InitializeComponent();

            //Atribuir o modo de uso
            myModo_Uso = Modo_Uso;
            //Inciar
            Inicializar_Componentes();

            //Atribuir eventos
            simpleButton_UP.Click += (s, e) =>
            {
                MoveUp();
            };

            simpleButton_Down.Click += (s, e) =>
            {
                MoveDown();
            };

            // Any cell edit can change a quantity, cost or price, so the totals are recomputed
            // after every edit.
            gridView_Itens.CellValueChanged += (s, e) =>
            {
                Atualizar_Totais();
            };

            // Grid row handles are mapped to list positions through the data-source index, so the
            // message shown belongs to the focused item. With no row focused the panel is cleared
            // and hidden.
            gridView_Itens.FocusedRowChanged += (s, e) =>
            {
                if (gridView_Itens.FocusedRowHandle < 0) Ajustar_Mensagem_Informativa(string.Empty);
                else Ajustar_Mensagem_Informativa(listProdutos[gridView_Itens.GetFocusedDataSourceRowIndex()].UI_Mensagem_Informativa);
            };

            // Paints in red the Custo cell of items flagged for an old cost, and the code and
            // description of items with any alert text. Painting stops while no row is focused.
            gridView_Itens.RowCellStyle += (s, e) =>
            {
                if (gridView_Itens.FocusedRowHandle < 0) return;
                if (e.Column.FieldName == "Custo")
                {
                    int iRow = gridView_Itens.GetDataSourceRowIndex(e.RowHandle);
                    if (listProdutos[iRow].UI_Exibir_Alerta_de_Custo_Antigo)
                    {
                        e.Appearance.ForeColor = Color.Red;
                    }
                }
                else if (e.Column.FieldName == "Codigo" || e.Column.FieldName == "Descricao")
                {
                    int iRow = gridView_Itens.GetDataSourceRowIndex(e.RowHandle);
                    if (!listProdutos[iRow].UI_Mensagem_Informativa.IsNullOrWhiteSpace())
                    {
                        e.Appearance.ForeColor = Color.Red;
                    }
                }
            };

            // The main generate button has no Tag in the designer, so ObjItem_ItemClick treats it
            // as generating the whole grid.
            barButtonItem_Gerar_Grade.ItemClick += ObjItem_ItemClick;

            // Clears every item after confirmation and then reports the change with a log entry.
            barButtonItem_Limpar.ItemClick += (s, e) =>
            {
                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(cntLimpar_Grade) == DialogResult.No) return;
                CALTARIX_Limpar();
                CDI_Log objLog = new CDI_Log("Botão [Limpar Grade] foi acionado");
                CALTARIX_Mudou_Grid_EventArgs args = new CALTARIX_Mudou_Grid_EventArgs();
                args.Log = objLog;
                CALTARIX_Mudou_Grid?.Invoke(this, args);
            };

            // The log text is built before RemoveAt, while the item can still be read. RemoveAt
            // uses the focused data-source index, so it removes the same item the log describes.
            barButtonItem_Excluir_Item.ItemClick += (s, e) =>
            {
                if (gridView_Itens.FocusedRowHandle < 0) return;
                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(cntExcluir_Item) == DialogResult.No) return;

                //Definir o texto do log antes de remover o item
                clsCodigo_Inteligente_Item objItem = listProdutos[gridView_Itens.GetFocusedDataSourceRowIndex()];
                CDI_Log objLog = new CDI_Log($"Botão [Excluir Item] foi acionado | {objItem.Origem_Observacoes} | {objItem.Codigo} | {objItem.Descricao} | {objItem.UN} | Qtde:{objItem.Quantidade} | Custo:{objItem.Custo} | Preço:{objItem.Preco} | Obs:{objItem.Observacoes}");
                CALTARIX_Mudou_Grid_EventArgs objEventArgLog = new CALTARIX_Mudou_Grid_EventArgs();
                objEventArgLog.Log = objLog;

                listProdutos.RemoveAt(gridView_Itens.GetFocusedDataSourceRowIndex());
                gridView_Itens.RefreshData();
                Atualizar_Totais();

                CALTARIX_Mudou_Grid?.Invoke(this, objEventArgLog);
            };

            // Quits quietly if the product search is cancelled. Otherwise it loads the chosen
            // product on a fresh connection and builds an item with quantity 1, the replacement
            // cost and price 01.
            barButtonItem_Adicionar_Avulso.ItemClick += (s, e) =>
            {
                if (!caltarixFormularios.CALTARIX_Exibir_Buscar_Produto(out clsProduto objProduto)) return;

                //Buscar nova conexao
                ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                objProduto.Conexao = objConexao;
                objProduto.Carregar();

                clsCodigo_Inteligente_Item objItem = new clsCodigo_Inteligente_Item();
                objItem.Codigo = objProduto.Codigo;
                objItem.Descricao = objProduto.Descricao;
                objItem.Quantidade = decimal.One;
                objItem.UN = objProduto.Unidade_Medida.ID;
                objItem.Custo = objProduto.Custo_Reposicao;
                objItem.Preco = objProduto.Preco_01;
                objItem.Prod_Pkey = objProduto.Pkey;
                objItem.Observacoes = string.Empty;
                objItem.Observacoes_Alerta = objProduto.Observacoes_Alerta;
                objItem.Ativo = objProduto.Ativo;
                // The date of the last cost change is read while the connection is still open, and
                // Adicionar_Item later uses it for the old-cost alert.
                objItem.Data_Custo = objProduto.Pegar_Data_Ultima_Alteracao_Custo();
                objItem.Origem_Observacoes = "QS Avulso";

                // If the product is already listed, Adicionar_Item drops the old row, so re-adding
                // a product moves it to the end rather than duplicating it.
                Adicionar_Item(objItem);

                //Fechar a conexao
                objConexao.Fechar();

                CDI_Log objLog = new CDI_Log($"Botão [Adicionar Avulso] foi acionado | {objItem.Origem_Observacoes} | {objItem.Codigo} | {objItem.Descricao} | {objItem.UN} | Qtde:{objItem.Quantidade} | Custo:{objItem.Custo} | Preço:{objItem.Preco} | Obs:{objItem.Observacoes}");
                CALTARIX_Mudou_Grid_EventArgs args = new CALTARIX_Mudou_Grid_EventArgs();
                args.Log = objLog;
                CALTARIX_Mudou_Grid?.Invoke(this, args);

            };

            // Opens the product record of the focused item in a modal form. The busy indicator
            // covers only the load and is released before ShowDialog blocks.
            barButtonItem_Detalhar_Produto.ItemClick += (s, e) =>
            {
                if (gridView_Itens.FocusedRowHandle < 0) return;

                Util.Trabalho.Iniciar();
                string sPkey = listProdutos[gridView_Itens.GetFocusedDataSourceRowIndex()].Prod_Pkey;
                BriveVan.Cadastros.Produto.frmCad_Produto obrCad_Produto = new BriveVan.Cadastros.Produto.frmCad_Produto();
                obrCad_Produto.Carregar(sPkey);
                Util.Trabalho.Descansar();
                obrCad_Produto.ShowDialog();
            };

            // ATUAL re-enables editing and reloads the sheet kept in myFicha_Tecnica. RETROATIVA
            // locks editing and loads the sheet saved with the order item. Carregar returns before
            // clearing when the sheet is null, so the grid is then left as it was.
            radioGroup_Posicao.EditValueChanged += (s, e) =>
            {
                ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                if (radioGroup_Posicao.EditValue.ToString() == "ATUAL")
                {
                    Habilitar_Edicao(true);
                    Carregar(objConexao, myFicha_Tecnica);
                }
                else if (radioGroup_Posicao.EditValue.ToString() == "RETROATIVA")
                {
                    Habilitar_Edicao(false);
                    Carregar(objConexao, myFicha_Tecnica_Pedido_Venda_Item);
                }
                objConexao.Fechar();
            };

            // Replaces the Custo of every item with the product's current replacement cost. An
            // item whose product fails to load keeps its old value. One connection serves the
            // whole loop.
            barButtonItem_Atualizar_Custo.ItemClick += (s, e) =>
            {
                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma atualização da coluna [CUSTO] pelo valor atual?") == DialogResult.No) return;
                gridControl_Itens.CALTARIX_Trabalho_Iniciar();

                ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                foreach (clsCodigo_Inteligente_Item item in listProdutos)
                {
                    clsProduto objProduto = new clsProduto(Util.Sessao.Sessao_Atual, objConexao);
                    objProduto.Pkey = item.Prod_Pkey;
                    if (objProduto.Carregar())
                    {
                        item.Custo = objProduto.Custo_Reposicao;
                    }
                }
                // RefreshData and Atualizar_Totais run only after the loop, so the grid is redrawn
                // once and not once per item.
                gridView_Itens.RefreshData();
                Atualizar_Totais();
                objConexao.Fechar();

                CDI_Log objLog = new CDI_Log("Botão [Atualizar Custo] foi acionado");
                CALTARIX_Mudou_Grid_EventArgs args = new CALTARIX_Mudou_Grid_EventArgs();
                args.Log = objLog;
                // Cost and price refreshes raise CALTARIX_Gerar_Log, not CALTARIX_Mudou_Grid.
                // Listeners for Mudou_Grid are not told about these changes.
                CALTARIX_Gerar_Log?.Invoke(this, args);
                gridControl_Itens.CALTARIX_Trabalho_Descansar();

            };

            // Same flow as the cost refresh, but it replaces Preco with the product's current
            // price 01.
            barButtonItem_Atualizar_Preco.ItemClick += (s, e) =>
            {
                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma atualização da coluna [PREÇO DE VENDA] pelo valor atual?") == DialogResult.No) return;
                gridControl_Itens.CALTARIX_Trabalho_Iniciar();

                ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                foreach (clsCodigo_Inteligente_Item item in listProdutos)
                {
                    clsProduto objProduto = new clsProduto(Util.Sessao.Sessao_Atual, objConexao);
                    objProduto.Pkey = item.Prod_Pkey;
                    if (objProduto.Carregar())
                    {
                        item.Preco = objProduto.Preco_01;
                    }
                }
                gridView_Itens.RefreshData();
                Atualizar_Totais();
                objConexao.Fechar();

                CDI_Log objLog = new CDI_Log("Botão [Atualizar Preço] foi acionado");
                CALTARIX_Mudou_Grid_EventArgs args = new CALTARIX_Mudou_Grid_EventArgs();
                args.Log = objLog;
                CALTARIX_Gerar_Log?.Invoke(this, args);
                gridControl_Itens.CALTARIX_Trabalho_Descansar();

            };

            // Opens the memo editor on its own CALTARIXFormularios instance, not on the designer's
            // caltarixFormularios.
            barButtonItem_Memo.ItemClick += (s, e) =>
            {
                Componentes.CALTARIXFormularios.CALTARIXFormularios obrCALTARIX_Formulario = new Componentes.CALTARIXFormularios.CALTARIXFormularios();
                // The text is edited in place through ref and is only saved with CALTARIX_Salvar.
                if (!obrCALTARIX_Formulario.CALTARIX_Exibir_Janela_MemoEdit("Observaçoes da Estrutura", string.Empty, false, ref myObservacoes_Ficha_Tecnica)) return;
            };

        }

        /// <summary>
        /// Switches together every control that can change the list: the buttons, the
        /// partial-generation sub-menu and grid editing. It then raises CALTARIX_Habilitar_Edicao
        /// with the same flag.
        /// </summary>
        private void Habilitar_Edicao(bool bHabilitar)
        {
            barButtonItem_Gerar_Grade.Enabled = bHabilitar;
            barButtonItem_Limpar.Enabled = bHabilitar;
            barButtonItem_Excluir_Item.Enabled = bHabilitar;
            barButtonItem_Adicionar_Avulso.Enabled = bHabilitar;
            // The sub-menu is created only when Criar_BarItem_Grupos finds groups, and only in
            // full mode, so it may be missing and is checked for null.
            var objSubItem_Gerar_Grade_Parcial = ribbonControl_Composicao.CALTARIX_FindBarSubItemByName("barSubItem_Gerar_Grade_Parcial", false);
            if (objSubItem_Gerar_Grade_Parcial != null) objSubItem_Gerar_Grade_Parcial.Enabled = bHabilitar;
            gridView_Itens.OptionsBehavior.Editable = bHabilitar;
            barButtonItem_Atualizar_Custo.Enabled = bHabilitar;
            barButtonItem_Atualizar_Preco.Enabled = bHabilitar;

            uscCodigo_Inteligente_Itens_Habilitar_Edicao_EventArs args = new uscCodigo_Inteligente_Itens_Habilitar_Edicao_EventArs();
            args.Habilitar = bHabilitar;
            CALTARIX_Habilitar_Edicao?.Invoke(this, args);
        }

        /// <summary>
        /// Sets up the icons, the mode-dependent layout and the grid's look, then binds the list.
        /// The position radio group starts hidden and appears only once Pedido_Venda_Item is
        /// assigned.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // -> simpleButton_UP
            simpleButton_UP.CALTARIX_Ajustar_Icone((Image)CALTARIX.Resources.Icones_16.Seta_Cima_5, DevExpress.XtraEditors.ImageLocation.TopCenter, DevExpress.XtraEditors.ImageAlignToText.LeftCenter);
            simpleButton_Down.CALTARIX_Ajustar_Icone((Image)CALTARIX.Resources.Icones_16.Seta_Baixo_5, DevExpress.XtraEditors.ImageLocation.TopCenter, DevExpress.XtraEditors.ImageAlignToText.LeftCenter);
            layoutControlItem_Posicao.Visibility = LayoutVisibility.Never;

            if (myModo_Uso == uscCodigo_Inteligente_Itens.eModo_Uso.Completo)
            {
                layoutControlItem_Ribbon.Visibility = LayoutVisibility.Always;
                layoutControlItem_Botoes.Visibility = LayoutVisibility.Always;
                layoutControlGroup_Totais.Visibility = LayoutVisibility.Always;
                // The ribbon's image collections must be assigned before the ImageIndex values
                // below can point into them.
                ribbonControl_Composicao.Images = CALTARIX.Winforms.Util.Criar_ImageCollection_16();
                ribbonControl_Composicao.LargeImages = CALTARIX.Winforms.Util.Criar_ImageCollection_32();

                barButtonItem_Gerar_Grade.ImageIndex = (int)CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Processar_4;
                barButtonItem_Gerar_Grade.LargeImageIndex = (int)CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Processar_4;
                barButtonItem_Limpar.ImageIndex = (int)CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Novo;
                barButtonItem_Limpar.LargeImageIndex = (int)CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Novo;
                barButtonItem_Excluir_Item.ImageIndex = (int)CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Excluir;
                barButtonItem_Excluir_Item.LargeImageIndex = (int)CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Excluir;
                barButtonItem_Adicionar_Avulso.ImageIndex = (int)CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Adicionar;
                barButtonItem_Adicionar_Avulso.LargeImageIndex = (int)CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Adicionar;
                barButtonItem_Detalhar_Produto.ImageIndex = (int)CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Detalhar;
                barButtonItem_Detalhar_Produto.LargeImageIndex = (int)CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Detalhar;
                barButtonItem_Atualizar_Custo.ImageOptions.SvgImage = CALTARIX.Resources.Packs._148705_Essential_Collection_SVG._148705_checked;
                barButtonItem_Atualizar_Preco.ImageOptions.SvgImage = CALTARIX.Resources.Packs._148705_Essential_Collection_SVG._148705_checked_1;
                barButtonItem_Memo.ImageIndex = (int)CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Editar;
                barButtonItem_Memo.LargeImageIndex = (int)CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Editar;

                //Criar os BarItem baseados nos grupos da tabela de parametros
                Criar_BarItem_Grupos();

                ExtGridView.GridView_Atributos objGridView_Atributos = new ExtGridView.GridView_Atributos()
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
                    Exibir_Foco_Na_Selecao = true
                };
                gridView_Itens.CALTARIX_Ajustar_UI(objGridView_Atributos);

                //Aqui definimos quais colunas são editaveis
                gridView_Itens.CALTARIX_Definir_Campos_Editaveis(new string[] { "Quantidade", "Custo", "Preco", "Observacoes" });
            }
            else if (myModo_Uso == uscCodigo_Inteligente_Itens.eModo_Uso.Simplificado)
            {
                layoutControlItem_Ribbon.Visibility = LayoutVisibility.Never;
                layoutControlItem_Botoes.Visibility = LayoutVisibility.Never;
                layoutControlGroup_Totais.Visibility = LayoutVisibility.Never;
                ExtGridView.GridView_Atributos objGridView_Atributos = new ExtGridView.GridView_Atributos()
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
                    Exibir_Foco_Na_Selecao = true
                };

                // Simplified mode hides every cost, price and notes column and keeps code,
                // description, unit and quantity.
                gridView_Itens.Columns["Custo"].Visible = false;
                gridView_Itens.Columns["Custo_Total"].Visible = false;
                gridView_Itens.Columns["Preco"].Visible = false;
                gridView_Itens.Columns["Preco_Total"].Visible = false;
                gridView_Itens.Columns["Observacoes"].Visible = false;

                gridView_Itens.CALTARIX_Ajustar_UI(objGridView_Atributos);
            }

            // The list is bound only here. Since it is never replaced, only changed, this binding
            // stays valid for the life of the control.
            gridControl_Itens.DataSource = listProdutos;
            caltarixPainelMensagem.CALTARIX_Ajustar_Icone(Componentes.CALTARIXPainelMensagem.CALTARIXPainelMensagem.eTipo_Icone.Alerta);
            Ajustar_Mensagem_Informativa(string.Empty);
        }

        #region Função Criar BarItem de Grupos do Parametro
        /// <summary>
        /// Cria um botão de geração parcial da grade para cada grupo de parâmetros
        /// </summary>
        private void Criar_BarItem_Grupos()
        {
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            Dictionary<string, string> dic_Patg_Code_and_Descricao = Util_Codigo_Iteligente.Pegar_Grupos(objConexao);
            // With no groups, neither the buttons nor the sub-menu are created. Habilitar_Edicao
            // allows for that.
            if (dic_Patg_Code_and_Descricao.Count > 0)
            {
                DevExpress.XtraBars.BarItem[] objItens = new DevExpress.XtraBars.BarItem[dic_Patg_Code_and_Descricao.Count];
                int index = 0;
                foreach (KeyValuePair<string, string> kvp in dic_Patg_Code_and_Descricao)
                {
                    DevExpress.XtraBars.BarButtonItem obrItem = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao(ribbonPageGroup_Gerar_Grade, "Grupo: " + kvp.Value, "barButtonItem_Gerar_Grupo_" + index.ToString(), CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.SEM_IMAGEM, CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.SEM_IMAGEM, kvp.Key, false, false);
                    obrItem.ItemClick += ObjItem_ItemClick;
                    objItens[index] = obrItem;
                    index++;
                }
                CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_BarSubItem(ribbonPageGroup_Gerar_Grade, "Gerar Grade Parcial", "barSubItem_Gerar_Grade_Parcial", CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Processar_4, CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Processar_4, objItens);
            }
            objConexao.Fechar();
            objConexao = null;
        }
        #endregion

        #region Identificar e mostrar as mensagens informativas

        /// <summary>
        /// Rebuilds the alert text and the alert flags of one item. Each flag is reset first, so an
        /// item that was alerted before and no longer qualifies ends up clear. Simplified mode
        /// skips all of this, which leaves whatever values the item already had.
        /// </summary>
        private void Pegar_Mensagem_Informativa(clsCodigo_Inteligente_Item objCodigo_Inteligente_Item)
        {
            if (myModo_Uso == uscCodigo_Inteligente_Itens.eModo_Uso.Simplificado) return;

            string sMensagem = string.Empty;

            List<string> listMensagens = new List<string>();

            objCodigo_Inteligente_Item.UI_Exibir_Alerta_de_Observacao = false;
            if (!objCodigo_Inteligente_Item.Observacoes_Alerta.IsNullOrWhiteSpace())
            {
                listMensagens.Add(objCodigo_Inteligente_Item.Observacoes_Alerta.Trim());
                objCodigo_Inteligente_Item.UI_Exibir_Alerta_de_Observacao = true;
            }

            objCodigo_Inteligente_Item.UI_Exibir_Alerta_de_Item_Inativo = !objCodigo_Inteligente_Item.Ativo;
            if (!objCodigo_Inteligente_Item.Ativo) listMensagens.Add("<<ATENÇÃO, ESTE ITEM ENCONTRA-SE INATIVO NO CADASTRO>>");

            objCodigo_Inteligente_Item.UI_Exibir_Alerta_de_Custo_Antigo = false;
            // DateTime.MinValue marks a product with no recorded cost change. It gets a fixed
            // message and is flagged as an old cost.
            if (objCodigo_Inteligente_Item.Data_Custo == DateTime.MinValue)
            {
                listMensagens.Add("ULTIMA ALTERAÇÃO DE CUSTO: 01/01/1900");
                objCodigo_Inteligente_Item.UI_Exibir_Alerta_de_Custo_Antigo = true;
            }
            else
            {
                // A cost is flagged as old when six months after its last change already lies in
                // the past. A change seven months ago is flagged; one made five months ago is not.
                if (objCodigo_Inteligente_Item.Data_Custo.AddMonths(6) < DateTime.Now)
                {
                    listMensagens.Add($"ULTIMA ALTERAÇÃO DE CUSTO: {objCodigo_Inteligente_Item.Data_Custo:g}");
                    objCodigo_Inteligente_Item.UI_Exibir_Alerta_de_Custo_Antigo = true;
                }
            }

            //Join nas mensagens
            if (listMensagens.Count > 0)
            {
                // Each alert is joined with " | " after it. For "A" alone this gives "A | ".
                // Taking all but the last two characters leaves "A ", and Trim leaves "A".
                foreach (string sAlerta in listMensagens) sMensagem += sAlerta + " | ";
                sMensagem = sMensagem.CALTARIX_Pegar_Esquerda(sMensagem.Length - 2).Trim();
            }

            objCodigo_Inteligente_Item.UI_Mensagem_Informativa = sMensagem;
        }

        /// <summary>
        /// The text is always cleared first. In simplified mode the panel is then hidden. Otherwise
        /// it shows only when there is non-blank text.
        /// </summary>
        private void Ajustar_Mensagem_Informativa(string sMensagem)
        {
            caltarixPainelMensagem.CALTARIX_Mensagem = string.Empty;
            if (myModo_Uso == uscCodigo_Inteligente_Itens.eModo_Uso.Simplificado)
            {
                layoutControlItem_Mensagem.Visibility = LayoutVisibility.Never;
            }
            else
            {
                caltarixPainelMensagem.CALTARIX_Mensagem = sMensagem;
                if (sMensagem.IsNullOrWhiteSpace())
                {
                    layoutControlItem_Mensagem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                }
                else
                {
                    layoutControlItem_Mensagem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                }
            }
        }

        #endregion

        #region Evento e metodo de Gerar Grade
        /// <summary>
        /// Shared by the main generate button and the group buttons. A non-null Tag is read as a
        /// group key: only that group's items are cleared, and the key goes to the host. With no
        /// Tag, the whole list is cleared and the key is empty. The event passes on the clicked
        /// item's sender, not this control.
        /// </summary>
        private void ObjItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CALTARIX_Gerar_Grade_EventArgs myEventArgs = new CALTARIX_Gerar_Grade_EventArgs();

            if ((object)e.Item.Tag != null)
            {
                CALTARIX_Limpar(e.Item.Tag.ToString());
                myEventArgs.Patg_Pkey = e.Item.Tag.ToString();
            }
            else
            {
                CALTARIX_Limpar();
                myEventArgs.Patg_Pkey = string.Empty;
            }

            CALTARIX_Gerar_Grade?.Invoke(sender, myEventArgs);
        }
        #endregion

        #region Metodos Publicos
        /// <summary>
        /// Replaces, by Prod_Pkey, the first item already listed for the same product, then appends
        /// the new one, so each product appears once. The loop stops right after Remove, so the
        /// list is not enumerated after it changes.
        /// </summary>
        public void Adicionar_Item(clsCodigo_Inteligente_Item objItem)
        {
            //Delete Item if exist
            foreach (clsCodigo_Inteligente_Item objItem_localizado in listProdutos)
            {
                if (objItem_localizado.Prod_Pkey == objItem.Prod_Pkey)
                {
                    listProdutos.Remove(objItem_localizado);
                    break;
                }
            }

            //Preenche Item
            Pegar_Mensagem_Informativa(objItem);

            //Ajusta Ui
            listProdutos.Add(objItem);
            gridView_Itens.RefreshData();
            Atualizar_Totais();
        }

        /// <summary>
        /// A blank key clears everything. Any other key removes only the items whose
        /// Origem_Patg_Pkey matches it, ignoring case through ToUpper. Matches are collected first,
        /// because removing while enumerating listProdutos would throw.
        /// </summary>
        public void CALTARIX_Limpar(string sPatg_Pkey = "")
        {
            //Em caso vazio excluir tudo se o contrário apenas aquele grupo
            if (sPatg_Pkey.IsNullOrWhiteSpace())
            {
                listProdutos.Clear();
                gridView_Itens.RefreshData();
                Atualizar_Totais();
            }
            else
            {
                List<clsCodigo_Inteligente_Item> listExcluir = new List<clsCodigo_Inteligente_Item>();
                foreach (clsCodigo_Inteligente_Item itemLista in listProdutos)
                {
                    if (itemLista.Origem_Patg_Pkey.ToUpper() == sPatg_Pkey.ToUpper())
                    {
                        listExcluir.Add(itemLista);
                    }
                }

                foreach (clsCodigo_Inteligente_Item objCI_Item in listExcluir)
                {
                    listProdutos.Remove(objCI_Item);
                }

                gridView_Itens.RefreshData();
                Atualizar_Totais();
            }
        }

        /// <summary>
        /// Replaces the sheet's stored items with the current list inside one transaction: delete
        /// all, insert in grid order, then save the notes. Any failure rolls back and rethrows, so
        /// the caller sees the original exception.
        /// </summary>
        public void CALTARIX_Salvar(ConexaoSqlClient objConexao, clsProduto_Ficha_Tecnica objFicha_Tecnica)
        {
            objConexao.Transacao_Begin();
            try
            {
                //Setar a conexão recebida
                objFicha_Tecnica.Conexao = objConexao;

                //Exclui tudo que já existia
                objFicha_Tecnica.Excluir_Itens();

                //Depois inserir
                int ordemSequencia = 0;
                foreach (clsCodigo_Inteligente_Item objItem in listProdutos)
                {
                    clsProduto_Ficha_Tecnica_Item objItemFicha_Tecnica = new clsProduto_Ficha_Tecnica_Item(Util.Sessao.Sessao_Atual, objConexao);
                    objItemFicha_Tecnica.Produto_Ficha_Tecnica = objFicha_Tecnica;
                    objItemFicha_Tecnica.Observacoes = objItem.Observacoes;
                    // The product is built with no session and carries only its key, which is all
                    // the insert takes from it here.
                    objItemFicha_Tecnica.Produto = new clsProduto((clsSessao)null) { Pkey = objItem.Prod_Pkey };
                    objItemFicha_Tecnica.Quantidade = objItem.Quantidade;
                    objItemFicha_Tecnica.Custo_Unitario = objItem.Custo;
                    objItemFicha_Tecnica.Preco_Venda_Unitario = objItem.Preco;
                    // Ordem runs from 0 in list order, so a list of three items saves 0, 1 and 2,
                    // and the up and down reordering is kept.
                    objItemFicha_Tecnica.Ordem = ordemSequencia++;

                    objItemFicha_Tecnica.Origem_Patg_Pkey = objItem.Origem_Patg_Pkey;
                    objItemFicha_Tecnica.Origem_Observacoes = objItem.Origem_Observacoes;

                    objItemFicha_Tecnica.Inserir();
                }

                objFicha_Tecnica.Atualizar_Observacoes(myObservacoes_Ficha_Tecnica);
            }
            catch
            {
                objConexao.Transacao_Rollback();
                throw;
            }
            objConexao.Transacao_Commit();
        }

        /// <summary>
        /// Replaces the list with the sheet's stored items. Only the first non-null sheet passed in
        /// is kept in myFicha_Tecnica. It is the one the ATUAL position reloads, and later calls
        /// with other sheets leave it unchanged.
        /// </summary>
        public void Carregar(ConexaoSqlClient objConexao, clsProduto_Ficha_Tecnica objFicha_Tecnica)
        {
            if (objFicha_Tecnica == null) return;
            if (myFicha_Tecnica == null) myFicha_Tecnica = objFicha_Tecnica;

            //Limpar todos os dados do listProdutos
            CALTARIX_Limpar();

            //Buscar dados relacionados a versão da ficha técnica
            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_uscCodigo_Inteligente_Itens_Carregar");
            // Guid.Parse throws if the sheet's ID is not a valid GUID, and this happens before
            // anything is read.
            objStored_Procedure.Adicionar_Parametro("@prmi_prmo_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(objFicha_Tecnica.ID), false);

            objConexao.Carregar_Stored_Procedure(objStored_Procedure);
            foreach (DataRow drItem in objStored_Procedure.Retorno_DataSet.Tables[0].Rows)
            {
                clsCodigo_Inteligente_Item objCodigo_Inteligente_Item = new clsCodigo_Inteligente_Item();
                objCodigo_Inteligente_Item.Prod_Pkey = drItem["Prod_Pkey"].ToString();
                objCodigo_Inteligente_Item.Codigo = drItem["Codigo"].ToString();
                objCodigo_Inteligente_Item.Descricao = drItem["prod_desc"].ToString();
                objCodigo_Inteligente_Item.UN = drItem["prod_unit"].ToString();
                objCodigo_Inteligente_Item.Quantidade = Convert.ToDecimal(drItem["prmi_qty"]);
                objCodigo_Inteligente_Item.Custo = Convert.ToDecimal(drItem["prmi_unit_cust"]);
                objCodigo_Inteligente_Item.Preco = Convert.ToDecimal(drItem["prmi_sell_price"]);
                objCodigo_Inteligente_Item.Observacoes = drItem["prmi_memo"].ToString();
                objCodigo_Inteligente_Item.Observacoes_Alerta = drItem["prod_memo_alerta"].ToString();
                // An item counts as active only when prod_type, after trimming, is exactly "2".
                objCodigo_Inteligente_Item.Ativo = drItem["prod_type"].ToString().Trim() == "2";
                objCodigo_Inteligente_Item.Data_Custo = Convert.ToDateTime(drItem["Data_Custo"]);

                objCodigo_Inteligente_Item.Origem_Patg_Pkey = drItem["prmi_origem_patg_fkey"].ToString();
                objCodigo_Inteligente_Item.Origem_Observacoes = drItem["prmi_origem_memo"].ToString();

                // Each row goes through Adicionar_Item, so rows repeating a product collapse into
                // the last one, and each row gets its alert text.
                Adicionar_Item(objCodigo_Inteligente_Item);
            }

            //Setar as observacoes
            myObservacoes_Ficha_Tecnica = myFicha_Tecnica.Observacoes;
        }

        /// <summary>
        /// Adds at most one restriction. An empty list gets the missing-component message.
        /// Otherwise the loop stops at the first item with quantity zero or below, so one bad item
        /// or five give the same single message.
        /// </summary>
        public void Validar(BriveVan._Util.Seguranca.clsRestricoes objRestricoes)
        {
            if (listProdutos.Count <= 0) objRestricoes.Adicionar("É obrigatório especificar ao menos um componente na composição.", false);
            else
            {
                //Validar se qde igual zero ou negativo
                bool resultado = true;
                foreach (clsCodigo_Inteligente_Item item in listProdutos)
                {
                    if (item.Quantidade <= 0)
                    {
                        resultado = false;
                        break;
                    }
                }

                if (!resultado)
                {
                    objRestricoes.Adicionar("Um ou mais itens da composição estão com quantidade zerada.", false);
                }
            }
        }

        #endregion

        #region Métodos Privados dos Botões (Up/Down)

        // Método para subir
        private void MoveUp()
        {
            if (gridView_Itens.FocusedRowHandle < 0) return;

            // Obtém o índice do item na lista
            int index = gridView_Itens.GetFocusedDataSourceRowIndex();

            if (index > 0)
            {
                int newIndex = index - 1;
                clsCodigo_Inteligente_Item objItem = listProdutos[index];

                listProdutos.RemoveAt(index);
                listProdutos.Insert(newIndex, objItem);

                // Atualiza o grid
                gridView_Itens.RefreshData();

                gridView_Itens.FocusedRowHandle--;
            }
        }

        // Método para descer
        private void MoveDown()
        {
            if (gridView_Itens.FocusedRowHandle < 0) return;

            // Obtém o índice do item na lista
            int index = gridView_Itens.GetFocusedDataSourceRowIndex();

            // Verifica limites para não mover o item além dos limites
            if (index < listProdutos.Count - 1)
            {
                int newIndex = index + 1;
                clsCodigo_Inteligente_Item objItem = listProdutos[index];

                // Remove o item atual da posição e insere na nova
                listProdutos.RemoveAt(index);
                listProdutos.Insert(newIndex, objItem);

                // Atualiza o grid
                gridView_Itens.RefreshData();

                gridView_Itens.FocusedRowHandle++;
            }
        }

        #endregion

        #region Métodos Privados Internos

        /// <summary>
        /// Pushes the two sums into the read-only total boxes. It is called after every change to
        /// the list or a cell.
        /// </summary>
        private void Atualizar_Totais()
        {
            caltarixTextEditNumero_Total_Custo.Valor = listProdutos.Sum(item => item.Custo_Total);
            caltarixTextEditNumero_Total_Venda.Valor = listProdutos.Sum(item => item.Preco_Total);
        }

        /// <summary>
        /// Disposing components also releases caltarixFormularios, which was created on that
        /// container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// Chosen once in the constructor. It decides whether editing, totals and alerts exist.
        /// </summary>
        public enum eModo_Uso : int
        {
            Completo = 0,
            Simplificado = 1,
        }
    }
}
