using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Componentes.Extensoes;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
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
        private Objetos.clsLista_Preco myLista_Preco;
        private const string myGrid_Layout_ID = "1928BA31-D425-4152-9699-2E5913128430";
        private RibbonControl myRibbonControl; // NOSONAR - populado via Criar_Ribbon, consumido pelo Gerenciar_Ribbon.
        private bool myCarregado = false;

        public uscLista_Preco_Detalhe_Produtos()
        {
            InitializeComponent();

            gridView_Sintetico.FocusedRowChanged += (s, e) =>
            {
                Gerenciar_Ribbon();
            };

            gridView_Sintetico.SelectionChanged += (s, e) =>
            {
                Gerenciar_Ribbon();
            };

            gridView_Sintetico.ColumnFilterChanged += (s, e) =>
            {
                Gerenciar_Ribbon();
            };

            gridView_Sintetico.ValidatingEditor += (s, e) =>
            {
                GridView grid = (GridView)s;
                if (grid.FocusedColumn.FieldName == "plpit_preco")
                {
                    decimal novoValor = 0;
                    if (!decimal.TryParse(e.Value.ToString(), out novoValor))
                    {
                        e.Valid = false;
                        e.ErrorText = "Valor inválido!";
                    }
                    else
                    {
                        if (novoValor < 0)
                        {
                            e.Valid = false;
                            e.ErrorText = "Valor deve ser maior ou igual a zero!";
                        }
                    }
                }
            };

            gridView_Sintetico.CellValueChanged += (s, e) =>
            {
                if (e.Column.FieldName == "plpit_preco")
                {
                    string sProd_Pkey = gridView_Sintetico.GetRowCellValue(e.RowHandle, "plpit_prod_fkey").ToString();
                    Alterar_Preco(sProd_Pkey, Convert.ToDecimal(e.Value));
                }
            };
        }

        private void Inicializar_Componentes()
        {
            // Rebind da opções de grid para o gridView deste formulário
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

            Componentes.Extensoes.ExtGridView.GridView_Atributos objAtributos = new Componentes.Extensoes.ExtGridView.GridView_Atributos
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

            Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Sintetico, objAtributos);

            Componentes.Extensoes.ExtGridView.CALTARIX_Definir_Campos_Editaveis(gridView_Sintetico, "plpit_preco");

            Gerenciar_Ribbon();
        }

        public void Carregar(Objetos.clsLista_Preco objLista)
        {
            if (!myCarregado) Inicializar_Componentes();

            if (myLista_Preco == null) myLista_Preco = objLista;

            myCarregado = true;
        }

        public void Atualizar_Grid()
        {
            Atualizar_Grid(string.Empty);
        }

        private void Atualizar_Grid(string sID_Item_Selecionado)
        {
            Componentes.Extensoes.ExtControl.CALTARIX_Trabalho_Iniciar(gridControl_Sintetico);

            ConexaoSqlClient dbConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            Stored_Procedure spExecutar = new Stored_Procedure("sp_uscLista_Preco_Detalhe_Produtos_Atualizar_Grid");
            spExecutar.Adicionar_Parametro("@prolp_id", SqlDbType.Int, myLista_Preco.ID);
            dbConexao.Carregar_Stored_Procedure(spExecutar);

            if (sID_Item_Selecionado.IsNullOrWhiteSpace())
            {
                if (gridView_Sintetico.FocusedRowHandle >= 0)
                {
                    try
                    {
                        sID_Item_Selecionado = gridView_Sintetico.GetFocusedRowCellValue("plpit_prod_fkey").ToString();
                    }
                    catch
                    {
                        sID_Item_Selecionado = string.Empty;
                    }
                }
            }

            gridControl_Sintetico.DataSource = spExecutar.Retorno_DataSet.Tables[0];

            if (!string.IsNullOrWhiteSpace(sID_Item_Selecionado))
            {
                for (int i = 0; i < gridView_Sintetico.RowCount; i++)
                {
                    if (gridView_Sintetico.GetRowCellValue(i, "plpit_prod_fkey").ToString().ToUpper() == sID_Item_Selecionado.ToUpper())
                    {
                        gridView_Sintetico.FocusedRowHandle = i;
                        break;
                    }
                }
            }

            dbConexao.Fechar();

            Gerenciar_Ribbon();
            Componentes.Extensoes.ExtControl.CALTARIX_Trabalho_Descansar(gridControl_Sintetico);
        }

        private void Alterar_Preco(string sProd_Pkey, decimal dPreco)
        {
            Util.Trabalho.Iniciar(true);

            ConexaoSqlClient dbConexao = null;
            try
            {
                dbConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                Objetos.clsProduto objProduto = new Objetos.clsProduto(Util.Sessao.Sessao_Atual, dbConexao);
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
                if (dbConexao != null && dbConexao.Estado_Conexao == ConnectionState.Open)
                    dbConexao.Fechar();
                Util.Trabalho.Descansar();
            }
        }

        private void Gerenciar_Ribbon()
        {
            if (myRibbonControl == null) return;

            try
            {
                List<string> lstProd_Pkeys = gridView_Sintetico.CALTARIX_Pegar_Chaves("plpit_prod_fkey", false);

                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes").Enabled = lstProd_Pkeys.Count > 0;   // Detalhes
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Excluir").Enabled = lstProd_Pkeys.Count >= 1;   // Excluir
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Log").Enabled = lstProd_Pkeys.Count == 1;       // Log de preços
            }
            catch
            {
            }
        }

        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            myRibbonControl = objRibbonPage.Ribbon;

            // Grupo - Lista de Preço
            RibbonPageGroup obj_Lista_Preco_Group = objRibbonPage.CALTARIX_Criar_Grupo("Lista de Preço", "ribbonPageGroup_Principal");
            obj_Lista_Preco_Group.Tag = "##";

            BarButtonItem objBotao_Add_Prod_Todos = obj_Lista_Preco_Group.CALTARIX_Criar_Botao("Adicionar todos os produtos ausentes", "barButtonItem_Add_Prod_Todos",
                CALTARIX.Resources.Icones_16.Vazio,
                CALTARIX.Resources.Icones_32.Vazio);
            objBotao_Add_Prod_Todos.ItemClick += BarButtonItem_Add_Prod_Todos_ItemClick;

            BarButtonItem objBotao_Add_Prod_Avulso = obj_Lista_Preco_Group.CALTARIX_Criar_Botao("Adicionar produto individualmente", "barButtonItem_Add_Prod_Avulso",
                CALTARIX.Resources.Icones_16.Vazio,
                CALTARIX.Resources.Icones_32.Vazio);
            objBotao_Add_Prod_Avulso.ItemClick += BarButtonItem_Add_Prod_Avulso_ItemClick;

            BarSubItem objBarSubItem_Add_Prod = obj_Lista_Preco_Group.CALTARIX_Criar_BarSubItem("Adicionar Itens à Lista", "barSubItem_Adicionar_Produtos",
                svgImageCollection["addparagraphtotableofcontents"]);
            objBarSubItem_Add_Prod.AddItem(objBotao_Add_Prod_Todos);
            objBarSubItem_Add_Prod.AddItem(objBotao_Add_Prod_Avulso);

            // Grupo - Produto
            RibbonPageGroup obj_Produto_Group = objRibbonPage.CALTARIX_Criar_Grupo("Item", "ribbonPageGroup_Produto");
            obj_Produto_Group.Tag = "##";

            BarButtonItem objBotao_Excluir = obj_Produto_Group.CALTARIX_Criar_Botao_Excluir();
            objBotao_Excluir.ItemClick += ObjBotao_Excluir_ItemClick;

            BarButtonItem objBotao_Log = obj_Lista_Preco_Group.CALTARIX_Criar_Botao("Log de Alterações", "barButtonItem_Log",
                svgImageCollection["security_visibility"], null, true, false);
            objBotao_Log.ItemClick += ObjBotao_Log_ItemClick;

            // Grupo - Fechar
            RibbonPageGroup obj_Fechar_Group = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
            obj_Fechar_Group.Tag = "##";

            BarButtonItem objBotao_Fechar = obj_Fechar_Group.CALTARIX_Criar_Botao_Fechar();
            objBotao_Fechar.ItemClick += (e, s) =>
            {
                this.ParentForm.Close();
            };
        }

        private void ObjBotao_Log_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (gridView_Sintetico.FocusedRowHandle < 0) return;

            string sProduto_Pkey = gridView_Sintetico.GetFocusedRowCellValue("plpit_prod_fkey").ToString();

            Cadastros.Produto.frmCadastro_Produto_Log_Preco objForm = new Cadastros.Produto.frmCadastro_Produto_Log_Preco();
            objForm.Prod_Pkey = sProduto_Pkey;
            objForm.Lista = myLista_Preco.ID;
            objForm.ShowDialog();
            objForm.Dispose();
        }

        private void ObjBotao_Excluir_ItemClick(object sender, ItemClickEventArgs e)
        {
            List<int> lstHandles = gridView_Sintetico.CALTARIX_Pegar_RowHandles(false);
            if (lstHandles.Count == 0) return;

            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao_Exclusao() == DialogResult.No) return;

            ConexaoSqlClient dbConexao = null;
            try
            {
                Util.Trabalho.Iniciar(true);
                dbConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                dbConexao.Transacao_Begin();

                Objetos.clsLista_Preco objListaTrans = new Objetos.clsLista_Preco(Util.Sessao.Sessao_Atual, dbConexao);
                objListaTrans.ID = myLista_Preco.ID;

                Exception exProcesso = null;
                foreach (int nRow in lstHandles)
                {
                    string sProdutoPkey = gridView_Sintetico.GetRowCellValue(nRow, "plpit_prod_fkey").ToString();
                    Objetos.clsProduto objProdutoTrans = new Objetos.clsProduto(null);
                    objProdutoTrans.Pkey = sProdutoPkey;

                    exProcesso = objListaTrans.Excluir_Produto(objProdutoTrans);
                    if (exProcesso != null)
                    {
                        break;
                    }
                }

                if (exProcesso == null)
                {
                    dbConexao.Transacao_Commit();
                    Atualizar_Grid();
                    Util.Trabalho.Descansar();
                }
                else
                {
                    dbConexao.Transacao_Rollback();
                    Util.Trabalho.Descansar();
                    Util.Erros.Processar_Erro(exProcesso);
                }
            }
            catch (Exception ex)
            {
                if (dbConexao != null && dbConexao.Estado_Conexao == ConnectionState.Open && dbConexao.Em_Transacao)
                    dbConexao.Transacao_Rollback();

                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                if (dbConexao != null && dbConexao.Estado_Conexao == ConnectionState.Open)
                    dbConexao.Fechar();
            }
        }

        private void BarButtonItem_Add_Prod_Avulso_ItemClick(object sender, ItemClickEventArgs e)
        {
            List<Objetos.clsProduto> lstProdutos = new List<Objetos.clsProduto>();
            Componentes.CALTARIXFormularios.CALTARIXFormularios objFormulariosCALTARIX = new Componentes.CALTARIXFormularios.CALTARIXFormularios();
            if (!objFormulariosCALTARIX.CALTARIX_Exibir_Buscar_Produto(out lstProdutos))
                return;

            ConexaoSqlClient dbConexao = null;
            try
            {
                Util.Trabalho.Iniciar(true);
                dbConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                dbConexao.Transacao_Begin();

                Objetos.clsLista_Preco objListaTrans = new Objetos.clsLista_Preco(Util.Sessao.Sessao_Atual, dbConexao);
                objListaTrans.ID = myLista_Preco.ID;

                Exception exProcesso = null;
                foreach (Objetos.clsProduto objProduto in lstProdutos)
                {
                    exProcesso = objListaTrans.Adicionar_Produto(objProduto);
                    if (exProcesso != null)
                    {
                        break;
                    }
                }

                if (exProcesso == null)
                {
                    dbConexao.Transacao_Commit();
                    Atualizar_Grid();
                    Util.Trabalho.Descansar();
                }
                else
                {
                    dbConexao.Transacao_Rollback();
                    Util.Trabalho.Descansar();
                    Util.Erros.Processar_Erro(exProcesso);
                }
            }
            catch (Exception ex)
            {
                if (dbConexao != null && dbConexao.Estado_Conexao == ConnectionState.Open && dbConexao.Em_Transacao)
                    dbConexao.Transacao_Rollback();

                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                if (dbConexao != null && dbConexao.Estado_Conexao == ConnectionState.Open)
                    dbConexao.Fechar();
            }
        }

        private void BarButtonItem_Add_Prod_Todos_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma a inserção de todos os produtos ativos e faltantes na lista de preços?") == DialogResult.No)
                return;

            Util.Trabalho.Iniciar(true);

            ConexaoSqlClient dbConexao = null;
            try
            {
                dbConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                Objetos.clsLista_Preco objLista = new Objetos.clsLista_Preco(Util.Sessao.Sessao_Atual, dbConexao);
                objLista.ID = myLista_Preco.ID;

                Exception exProcesso = objLista.Adicionar_Produtos_Faltantes();
                Util.Trabalho.Descansar();

                if (exProcesso != null)
                    Util.Erros.Processar_Erro(exProcesso, null);
                else
                {
                    Atualizar_Grid();
                }
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                if (dbConexao != null && dbConexao.Estado_Conexao == ConnectionState.Open)
                    dbConexao.Fechar();
            }
        }

        private SvgImageCollection svgImageCollection;

        private Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;

        private PanelControl panelControl_Opcoes_Grid;

        private GridControl gridControl_Sintetico;

        private GridView gridView_Sintetico;

        private GridColumn gridColumn1;

        private GridColumn gridColumn2;

        private GridColumn gridColumn3;

        private GridColumn gridColumn4;

        private GridColumn gridColumn5;

        private GridColumn gridColumn6;

        private GridColumn gridColumn7;

        private IContainer components = null;
    }
}
