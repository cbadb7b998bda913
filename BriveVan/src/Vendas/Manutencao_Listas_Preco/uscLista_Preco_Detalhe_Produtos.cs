/*
 * Shows the products of one price list in an editable grid, saves price edits as soon as a cell
 * changes, and lets the user add, delete and inspect items through ribbon buttons. The host calls
 * Carregar to set up the grid once and store the list, and Criar_Ribbon to build the buttons.
 * Atualizar_Grid then loads the rows from a stored procedure. Atualizar_Grid reads the stored
 * list's ID, so Carregar must run first. Grid focus, selection and filter events, and every
 * reload, recompute which ribbon buttons are enabled. The add and delete handlers run their
 * changes in one transaction and reload the grid after a commit.
 */
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Componentes.CALTARIXFormularios;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace BriveVan.Vendas.Manutencao_Listas_Preco
{
    [ToolboxItem(false)]
    public partial class uscLista_Preco_Detalhe_Produtos : UserControl
    {
        /// <summary>
        /// The list whose items are shown. Its ID goes to the grid query, price updates, additions,
        /// deletions and the log form.
        /// </summary>
        private clsLista_Preco myLista_Preco;
        /// <summary>
        /// Key passed with the logged-on user to CALTARIX_Carregar_Layouts in
        /// Inicializar_Componentes.
        /// </summary>
        private const string myGrid_Layout_ID = "1928BA31-D425-4152-9699-2E5913128430";
        /// <summary>
        /// Set by Criar_Ribbon. While it is null, Gerenciar_Ribbon returns at once, so button
        /// states are only managed once the ribbon exists.
        /// </summary>
        private RibbonControl myRibbonControl;
        /// <summary>
        /// Turns true after the first Carregar, so the grid setup in Inicializar_Componentes runs
        /// only once however often Carregar is called.
        /// </summary>
        private bool myCarregado;

        public uscLista_Preco_Detalhe_Produtos()
        {
            InitializeComponent();

            // These three events all re-evaluate the ribbon, because each can change which rows
            // count as selected or visible.
            gridView_Sintetico.FocusedRowChanged += (s, e) => { Gerenciar_Ribbon(); };
            gridView_Sintetico.SelectionChanged += (s, e) => { Gerenciar_Ribbon(); };
            gridView_Sintetico.ColumnFilterChanged += (s, e) => { Gerenciar_Ribbon(); };
            // Only the price column is checked. For example, "-1" parses but is rejected as
            // negative, "abc" fails to parse and gets "Valor inválido!", and "0" passes. Parsing
            // uses decimal.TryParse without a culture argument, so the current culture decides the
            // decimal separator.
            gridView_Sintetico.ValidatingEditor += (s, e) =>
            {
                if (((DevExpress.XtraGrid.Views.Grid.GridView)s).FocusedColumn.FieldName == "plpit_preco")
                {
                    decimal dValor;
                    if (decimal.TryParse(e.Value.ToString(), out dValor))
                    {
                        if (dValor < 0)
                        {
                            e.Valid = false;
                            e.ErrorText = "Valor deve ser maior ou igual a zero!";
                        }
                    }
                    else
                    {
                        e.Valid = false;
                        e.ErrorText = "Valor inválido!";
                    }
                }
            };

            // A price change that passed validation is written to the database right away for that
            // row's product. There is no separate save step.
            gridView_Sintetico.CellValueChanged += (s, e) =>
            {
                if (e.Column.FieldName == "plpit_preco")
                {
                    // The product key comes from the plpit_prod_fkey field, a grid column that is
                    // not made visible in the designer.
                    string sChave_Produto = gridView_Sintetico.GetRowCellValue(e.RowHandle, "plpit_prod_fkey").ToString();
                    Alterar_Preco(sChave_Produto, Convert.ToDecimal(e.Value));
                }
            };
        }

        /// <summary>
        /// Binds the options bar to the grid, chooses which of its buttons show, and loads the
        /// saved layouts for this layout key and user. It then applies the display attributes, such
        /// as editing, checkbox selection and the search panel. Last, it passes plpit_preco as the
        /// only editable field name.
        /// </summary>
        private void Inicializar_Componentes()
        {
            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = gridView_Sintetico;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Carregar_Layouts(Guid.Parse(myGrid_Layout_ID), Util.Logon.Usuario_Logado);

            BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos myAtributos = new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos()
            {
                Editavel = DefaultBoolean.True,
                Quebrar_Linha_Header = DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.True,
                Exibir_Indicador_Registro = DefaultBoolean.True,
                Exibir_Linhas_Horizontais = DefaultBoolean.True,
                Exibir_Linhas_Verticais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Rodape = DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Exibir_Checkbox_Selecao = true,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true,
                Permitir_Filtrar_Coluna = true
            };
            ExtGridView.CALTARIX_Ajustar_UI(gridView_Sintetico, myAtributos);

            ExtGridView.CALTARIX_Definir_Campos_Editaveis(gridView_Sintetico, new string[] { "plpit_preco" });

            // When Carregar runs before Criar_Ribbon, this call returns at once because the ribbon
            // is still null.
            Gerenciar_Ribbon();
        }

        /// <summary>
        /// Setup runs only on the first call.
        /// </summary>
        public void Carregar(BriveVan.Objetos.clsLista_Preco objLista)
        {
            if (!myCarregado)
            {
                Inicializar_Componentes();
            }

            // The first call that supplies a non-null list fixes it. Later calls with another list
            // do not replace it.
            if (myLista_Preco == null)
            {
                myLista_Preco = objLista;
            }

            myCarregado = true;
        }

        /// <summary>
        /// Passes no key, so the private overload falls back to the product focused before the
        /// reload.
        /// </summary>
        public void Atualizar_Grid()
        {
            Atualizar_Grid(string.Empty);
        }

        /// <summary>
        /// Marks the grid busy and runs the stored procedure with the list ID. It records which
        /// product to refocus, swaps in the first returned table, and moves focus to that product's
        /// row. Then it closes the connection, updates the ribbon and clears the busy mark.
        /// </summary>
        private void Atualizar_Grid(string sID_Item_Selecionado)
        {
            ExtControl.CALTARIX_Trabalho_Iniciar(gridControl_Sintetico);

            ConexaoSqlClient con = new ConexaoSqlClient(Util.Logon.String_Conexao);
            Stored_Procedure mySp = new Stored_Procedure("sp_uscLista_Preco_Detalhe_Produtos_Atualizar_Grid");
            mySp.Adicionar_Parametro("@prolp_id", System.Data.SqlDbType.Int, myLista_Preco.ID, false);
            con.Carregar_Stored_Procedure(mySp);


            // The key must be read before the DataSource is replaced, because the focused handle
            // refers to rows of the old table.
            if (sID_Item_Selecionado.IsNullOrWhiteSpace() && gridView_Sintetico.FocusedRowHandle >= 0)
            {
                // Any failure reading the focused key just leaves the key empty, so no row is
                // refocused.
                try
                {
                    sID_Item_Selecionado = gridView_Sintetico.GetFocusedRowCellValue("plpit_prod_fkey").ToString();
                }
                catch
                {
                    sID_Item_Selecionado = string.Empty;
                }
            }

            gridControl_Sintetico.DataSource = mySp.Retorno_DataSet.Tables[0];
            if (!string.IsNullOrWhiteSpace(sID_Item_Selecionado))
            {
                // The scan stops at the first row whose key matches. If the product is no longer
                // in the view, for example after it was deleted, focus stays wherever the grid put
                // it.
                for (int i = 0; i < gridView_Sintetico.RowCount; i++)
                {
                    // Both sides are upper-cased, so "ab12" and "AB12" match.
                    if (gridView_Sintetico.GetRowCellValue(i, "plpit_prod_fkey").ToString().ToUpper() == sID_Item_Selecionado.ToUpper())
                    {
                        gridView_Sintetico.FocusedRowHandle = i;
                        break;
                    }
                }
            }

            con.Fechar();

            Gerenciar_Ribbon();

            ExtControl.CALTARIX_Trabalho_Descansar(gridControl_Sintetico);
        }

        /// <summary>
        /// Opens a new connection for each edit. It builds a product holding only its key and
        /// passes the list, the new price, a screen label, the method path and the session build to
        /// Atualizar_Preco. A failure is shown through Processar_Erro. Nothing here reloads the
        /// grid.
        /// </summary>
        private void Alterar_Preco(string sProd_Pkey, decimal dPreco)
        {
            Util.Trabalho.Iniciar(true);
            ConexaoSqlClient con = null;
            try
            {
                con = new ConexaoSqlClient(Util.Logon.String_Conexao);
                clsProduto objProduto = new clsProduto(Util.Sessao.Sessao_Atual, con);
                objProduto.Pkey = sProd_Pkey;
                objProduto.Atualizar_Preco(myLista_Preco, dPreco, "Tela de Manutenção de Lista de Preço", "BriveVan.Vendas.Manutencao_Listas_Preco.uscLista_Preco_Detalhe_Produtos.Alterar_Preco()", Util.Sessao.Sessao_Atual.Build);
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();

                Util.Erros.Processar_Erro(ex, null);
            }
            finally
            {
                // The connection is closed only if it reached the open state, so a failure in the
                // constructor does not lead to a second error here.
                if (con != null && con.Estado_Conexao == ConnectionState.Open)
                {
                    con.Fechar();
                }
                Util.Trabalho.Descansar();
            }
        }

        /// <summary>
        /// Counts the rows selected by key. With 3 rows selected, Detalhes and Excluir are enabled
        /// and Log is disabled, since Log needs exactly 1. If any lookup or assignment throws, the
        /// remaining assignments are skipped and the error is ignored.
        /// </summary>
        private void Gerenciar_Ribbon()
        {
            if (myRibbonControl == null)
            {
                return;
            }

            try
            {
                List<string> lstRows = gridView_Sintetico.CALTARIX_Pegar_Chaves("plpit_prod_fkey", false);

                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes", false).Enabled = lstRows.Count > 0;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Excluir", false).Enabled = lstRows.Count >= 1;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Log", false).Enabled = lstRows.Count == 1;
            }
            catch
            {
                //ignorar
            }
        }

        /// <summary>
        /// Stores the page's ribbon for Gerenciar_Ribbon and builds the add, item and close groups.
        /// No button states are set here. They are set on the next grid event or reload.
        /// </summary>
        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            myRibbonControl = objRibbonPage.Ribbon;

            #region Grupo Principal
            RibbonPageGroup objRibbonPageGroup_Principal = objRibbonPage.CALTARIX_Criar_Grupo("Lista de Preço", "ribbonPageGroup_Principal");
            objRibbonPageGroup_Principal.Tag = "##";

            // Both add buttons are placed into the dropdown created below, after their click
            // handlers are attached.
            BarButtonItem objBotao_Add_Prod_Todos = objRibbonPageGroup_Principal.CALTARIX_Criar_Botao("Adicionar todos os produtos ausentes", "barButtonItem_Add_Prod_Todos", CALTARIX.Resources.Icones_16.Vazio, CALTARIX.Resources.Icones_32.Vazio, null, false, false);
            objBotao_Add_Prod_Todos.ItemClick += BarButtonItem_Add_Prod_Todos_ItemClick;

            BarButtonItem objBotao_Add_Prod_Avulso = objRibbonPageGroup_Principal.CALTARIX_Criar_Botao("Adicionar produto individualmente", "barButtonItem_Add_Prod_Avulso", CALTARIX.Resources.Icones_16.Vazio, CALTARIX.Resources.Icones_32.Vazio, null, false, false);
            objBotao_Add_Prod_Avulso.ItemClick += BarButtonItem_Add_Prod_Avulso_ItemClick;

            BarSubItem objBotao_Add_Produtos = objRibbonPageGroup_Principal.CALTARIX_Criar_BarSubItem("Adicionar Itens à Lista", "barSubItem_Adicionar_Produtos", svgImageCollection["addparagraphtotableofcontents"]);
            objBotao_Add_Produtos.AddItem(objBotao_Add_Prod_Todos);
            objBotao_Add_Produtos.AddItem(objBotao_Add_Prod_Avulso);
            #endregion

            #region Grupo Itens
            RibbonPageGroup objRibbonPageGroup_Itens = objRibbonPage.CALTARIX_Criar_Grupo("Item", "ribbonPageGroup_Produto");
            objRibbonPageGroup_Itens.Tag = "##";

            BarButtonItem objBotao_Excluir = objRibbonPageGroup_Itens.CALTARIX_Criar_Botao_Excluir(null, true, false);
            objBotao_Excluir.ItemClick += ObjBotao_Excluir_ItemClick;

            BarButtonItem objBotao_Log = objRibbonPageGroup_Principal.CALTARIX_Criar_Botao("Log de Alterações", "barButtonItem_Log", svgImageCollection["security_visibility"], null, true, false);
            objBotao_Log.ItemClick += ObjBotao_Log_ItemClick;

            #endregion

            #region Grupo Fechar
            RibbonPageGroup objRibbonPageGroup_Fechar = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
            objRibbonPageGroup_Fechar.Tag = "##";

            BarButtonItem objBotao_Fechar = objRibbonPageGroup_Fechar.CALTARIX_Criar_Botao_Fechar(null, true, false);
            // Closes the whole form that hosts this control, not just the control.
            objBotao_Fechar.ItemClick += (e, s) =>
            {
                this.ParentForm.Close();
            };
            #endregion
        }

        /// <summary>
        /// Uses the focused row, not the checkbox selection. It opens the price log for that
        /// product in this list as a modal dialog and disposes the dialog after it closes.
        /// </summary>
        private void ObjBotao_Log_ItemClick(object sender, ItemClickEventArgs e)
        {
            //buscar a chave do produto e Lista
            if (gridView_Sintetico.FocusedRowHandle < 0)
            {
                return;
            }
            string sProd_Pkey = gridView_Sintetico.GetFocusedRowCellValue("plpit_prod_fkey").ToString();

            BriveVan.Cadastros.Produto.frmCadastro_Produto_Log_Preco objForm = new Cadastros.Produto.frmCadastro_Produto_Log_Preco();
            objForm.Prod_Pkey = sProd_Pkey;
            objForm.Lista = myLista_Preco.ID;
            objForm.ShowDialog();
            objForm.Dispose();
        }

        /// <summary>
        /// Deletes every selected row after confirmation. All deletions share one transaction. The
        /// first error returned by Excluir_Produto stops the loop and rolls back everything, so no
        /// partial deletion is committed. After a commit, the grid is reloaded.
        /// </summary>
        private void ObjBotao_Excluir_ItemClick(object sender, ItemClickEventArgs e)
        {
            //verificar se existe row selecionada
            List<int> lstRowHAndles = gridView_Sintetico.CALTARIX_Pegar_RowHandles(false);
            if (lstRowHAndles.Count <= 0)
            {
                return;
            }

            //perguntar se confirma exclusão
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao_Exclusao() == DialogResult.No)
            {
                return;
            }

            ConexaoSqlClient con = null;
            try
            {
                Util.Trabalho.Iniciar(true);
                con = new ConexaoSqlClient(Util.Logon.String_Conexao);
                con.Transacao_Begin();
                // The list object is built on the connection that holds the transaction, so each
                // Excluir_Produto call runs on that same connection.
                clsLista_Preco objLista = new clsLista_Preco(Util.Sessao.Sessao_Atual, con);
                objLista.ID = myLista_Preco.ID;

                Exception culprit = null;
                foreach (int itemRow in lstRowHAndles)
                {
                    // Row handles are still valid here because the grid is reloaded only after the
                    // commit.
                    string sProd_Pkey = gridView_Sintetico.GetRowCellValue(itemRow, "plpit_prod_fkey").ToString();
                    // Only the key is set on the product passed to Excluir_Produto.
                    clsProduto objProduto = new clsProduto(null);
                    objProduto.Pkey = sProd_Pkey;
                    culprit = objLista.Excluir_Produto(objProduto);
                    if (culprit != null)
                    {
                        break;
                    }
                }

                if (culprit == null)
                {
                    con.Transacao_Commit(false);
                    Atualizar_Grid();
                    Util.Trabalho.Descansar();
                }
                else
                {
                    con.Transacao_Rollback();
                    Util.Trabalho.Descansar();
                    Util.Erros.Processar_Erro(culprit, null);
                }
            }
            catch (Exception ex)
            {
                // Rolls back only when the connection is open and a transaction is still active.
                // If the connection never opened or the transaction already ended, there is
                // nothing to roll back.
                if (con != null && con.Estado_Conexao == ConnectionState.Open && con.Em_Transacao)
                {
                    con.Transacao_Rollback();
                }
                Util.Trabalho.Descansar();

                Util.Erros.Processar_Erro(ex, null);
            }
            finally
            {
                if (con != null && con.Estado_Conexao == ConnectionState.Open)
                {
                    con.Fechar();
                }
            }
        }

        /// <summary>
        /// Lets the user pick products in the search dialog and adds them in one transaction,
        /// stopping at the first error. Cancelling the dialog returns before any connection is
        /// opened. An empty pick still commits and reloads.
        /// </summary>
        private void BarButtonItem_Add_Prod_Avulso_ItemClick(object sender, ItemClickEventArgs e)
        {
            #region perguntar quais produtos inserir, abir frmFormularios
            List<clsProduto> lstProds = new List<clsProduto>();
            CALTARIXFormularios myformularios = new CALTARIXFormularios();
            if (!myformularios.CALTARIX_Exibir_Buscar_Produto(out lstProds))
            {
                return;
            }
            #endregion

            ConexaoSqlClient con = null;
            try
            {
                Util.Trabalho.Iniciar(true);
                con = new ConexaoSqlClient(Util.Logon.String_Conexao);
                con.Transacao_Begin();
                clsLista_Preco objLista = new clsLista_Preco(Util.Sessao.Sessao_Atual, con);
                objLista.ID = myLista_Preco.ID;

                Exception culprit = null;

                foreach (clsProduto objProduto in lstProds)
                {
                    // Each product from the dialog is passed through as returned. The first
                    // non-null result ends the loop and triggers the rollback below.
                    culprit = objLista.Adicionar_Produto(objProduto);

                    if (culprit != null)
                    {
                        break;
                    }
                }

                if (culprit == null)
                {
                    con.Transacao_Commit(false);
                    Atualizar_Grid();
                    Util.Trabalho.Descansar();
                }
                else
                {
                    con.Transacao_Rollback();
                    Util.Trabalho.Descansar();
                    Util.Erros.Processar_Erro(culprit, null);
                }


            }
            catch (Exception ex)
            {
                if (con != null && con.Estado_Conexao == ConnectionState.Open && con.Em_Transacao)
                {
                    con.Transacao_Rollback();
                }
                Util.Trabalho.Descansar();

                Util.Erros.Processar_Erro(ex, null);
            }
            finally
            {
                if (con != null && con.Estado_Conexao == ConnectionState.Open)
                {
                    con.Fechar();
                }
            }
        }

        /// <summary>
        /// After confirmation, makes a single Adicionar_Produtos_Faltantes call with no explicit
        /// transaction. It reloads the grid only when that call returns no error.
        /// </summary>
        private void BarButtonItem_Add_Prod_Todos_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma a inserção de todos os produtos ativos e faltantes na lista de preços?") == DialogResult.No)
            {
                return;
            }

            Util.Trabalho.Iniciar(true);
            ConexaoSqlClient con = null;
            try
            {
                con = new ConexaoSqlClient(Util.Logon.String_Conexao);
                clsLista_Preco objLista = new clsLista_Preco(Util.Sessao.Sessao_Atual, con);
                objLista.ID = myLista_Preco.ID;


                Exception culprit = objLista.Adicionar_Produtos_Faltantes();
                // The global busy state ends before the error dialog or the reload. Atualizar_Grid
                // marks the grid busy on its own.
                Util.Trabalho.Descansar();

                if (culprit != null)
                {
                    Util.Erros.Processar_Erro(culprit, null);
                }
                else
                {
                    Atualizar_Grid();
                }
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();

                Util.Erros.Processar_Erro(ex, null);
            }
            finally
            {
                if (con != null && con.Estado_Conexao == ConnectionState.Open)
                {
                    con.Fechar();
                }
            }
        }
    }
}
