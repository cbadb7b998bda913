/*
 * Maintains the list of products linked to the selected almoxarifado for consumption requisitions.
 * Carregar runs a one-time setup: it styles the grid, reads the user's permission for cntDiretiva,
 * fills the almoxarifado lookup, loads the grid, and then reloads the grid whenever the lookup
 * value changes. Atualizar_Grid calls a stored procedure that returns the grid rows and an
 * eligible-product count, and Atualizar_Resumo turns both into the summary label. The host calls
 * Criar_Ribbon, which stores the ribbon so Gerenciar_Ribbon can enable its buttons on selection,
 * focus and reload. Adicionar and Remover check permission, ask for confirmation, write through
 * clsAlmoxarifado_Requisicao_Produto and reload the grid.
 */
using static CALTARIX.Winforms.Util;
using CALTARIX;
using CALTARIX.Resources;
using BriveVan.Idiomas;
using BriveVan.Componentes;
using BriveVan.Componentes.CALTARIXFormularios;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Filtros;
using BriveVan.Objetos;
using BriveVan._Util.Seguranca;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using static BriveVan.Util;
using Erros = BriveVan.Util.Erros;
using Mensagem = BriveVan.Util.Mensagem;
using Trabalho = BriveVan.Util.Trabalho;

namespace BriveVan.Estoque.Requisicao_Consumo
{
    [ToolboxItem(false)]
    public partial class uscManutencao_Requisicao_Consumo_Produtos : UserControl
    {
        /// <summary>
        /// The same directive key serves two purposes: the permission lookup at load time, and the
        /// restriction reported by Validar_Diretiva when that permission is missing.
        /// </summary>
        private const string cntDiretiva = "DRTV_REQCONS_PRODUTOS_ALMX";

        // Critério para a busca de produtos aptos a compor a relação do almoxarifado:
        // produtos de consumo próprio e do tipo 2
        private const string cntWhere_Elegiveis = "prod_consumo_proprio = 1 AND prod_type = '2'";

        /// <summary>
        /// Stays null until Criar_Ribbon runs, so grid events raised before then leave the buttons
        /// untouched.
        /// </summary>
        private RibbonControl myRibbonControl;
        /// <summary>
        /// Guards Inicializar_Componentes, so repeated Carregar calls neither reload the lookup nor
        /// attach another EditValueChanged handler.
        /// </summary>
        private bool myCarregado;
        /// <summary>
        /// Assigned once during setup. If the permission query throws, it keeps its default false,
        /// and every Adicionar or Remover then goes through the restriction check.
        /// </summary>
        private bool myPode_Alterar;

        // Quantidade total de produtos elegíveis do almoxarifado
        private int myQtde_Elegiveis;

        public uscManutencao_Requisicao_Consumo_Produtos()
        {
            // Must run before the handlers below are attached, because it is what creates
            // gridView_Produtos.
            InitializeComponent();

            // Ribbon é ajustado sempre que a seleção ou o foco da grade são alterados
            gridView_Produtos.SelectionChanged += (s, e) =>
            {
                Gerenciar_Ribbon();
            };
            gridView_Produtos.FocusedRowChanged += (s, e) =>
            {
                Gerenciar_Ribbon();
            };
        }

        /// <summary>
        /// Runs only on the first Carregar. A single connection serves both the permission check
        /// and the lookup load. The grid is then loaded once explicitly, and only afterwards is
        /// EditValueChanged hooked, so value changes made while the lookup is being filled never
        /// reach Atualizar_Grid through that handler.
        /// </summary>
        private void Inicializar_Componentes()
        {
            ExtGridView.CALTARIX_Ajustar_UI(gridView_Produtos, new ExtGridView.GridView_Atributos()
            {
                Editavel = DefaultBoolean.False
                , Quebrar_Linha_Header = DefaultBoolean.True
                , Quebrar_Linha_Row = false
                , Exibir_Auto_Filtro = DefaultBoolean.True
                , Exibir_Indicador_Registro = DefaultBoolean.False
                , Exibir_Linhas_Horizontais = DefaultBoolean.True
                , Exibir_Linhas_Verticais = DefaultBoolean.False
                , Exibir_Linhas_Zebradas = DefaultBoolean.True
                , Exibir_Rodape = DefaultBoolean.False
                , Exibir_Painel_Agrupamento = DefaultBoolean.False

                , Exibir_Checkbox_Selecao = true
                , Exibir_Foco_Na_Selecao = true
                , Exibir_Painel_Busca = true

            });

            ConexaoSqlClient objCon = null;
            try
            {
                objCon = new ConexaoSqlClient(Logon.String_Conexao);

                myPode_Alterar = Seguranca.Possui_Acesso(
                    objCon
                    , cntDiretiva);

                // Limits the lookup to individual almoxarifados, because Atualizar_Grid passes
                // exactly one key to the procedure.
                caltarixFiltro_Almoxarifado_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = false;
                // Only almoxarifados whose consumption flag is Obrigatorio are offered in the
                // lookup.
                caltarixFiltro_Almoxarifado_searchLookUpEdit.CALTARIX_Carregar(
                    objCon
                    , new CALTARIXFiltro_Almoxarifado_searchLookUpEdit.Filtros()
                    {
                        Consumo = clsAlmoxarifado.eObr_Almx.Obrigatorio
                    }
                    , null);
            }
            catch (Exception exc)
            {
                Erros.Processar_Erro(exc);
            }
            finally
            {
                // If the constructor threw, objCon is still null. A connection that never opened
                // is not closed.
                if (objCon != null
                    && objCon.Estado_Conexao == ConnectionState.Open)
                {
                    objCon.Fechar();
                }
            }

            // This load runs even when nothing is selected yet; in that case the grid is unbound
            // and the summary cleared.
            Atualizar_Grid();

            caltarixFiltro_Almoxarifado_searchLookUpEdit.Controle_SearchLookUpEdit.EditValueChanged += (s, e) =>
            {
                Atualizar_Grid();
            };
        }

        /// <summary>
        /// Meant to be called each time the control is shown. Setup happens only on the first call,
        /// but the ribbon state is refreshed on every call.
        /// </summary>
        public void Carregar()
        {
            if (!myCarregado)
            {
                Inicializar_Componentes();
            }

            myCarregado = true;

            // Garante o estado correto do Ribbon na primeira exibição
            Gerenciar_Ribbon();
        }

        /// <summary>
        /// The procedure must return two tables. Table 0 is bound to the grid and must carry
        /// prod_pkey and Elegivel, which the summary and Remover read. Table 1 holds a single row
        /// with Qtde_Elegiveis.
        /// </summary>
        public void Atualizar_Grid()
        {
            clsAlmoxarifado objAlmoxarifado = caltarixFiltro_Almoxarifado_searchLookUpEdit.Almoxarifado;

            // With no almoxarifado the grid is unbound. Atualizar_Resumo then clears the label,
            // and Qtde_Elegiveis_Na_Relacao returns 0.
            if (objAlmoxarifado == null)
            {
                gridControl_Produtos.DataSource = null;
                Atualizar_Resumo();
                return;
            }

            ConexaoSqlClient objCon = null;
            try
            {
                gridControl_Produtos.CALTARIX_Trabalho_Iniciar();

                objCon = new ConexaoSqlClient(Logon.String_Conexao);
                Stored_Procedure objSP = new Stored_Procedure(
                    "sp_uscManutencao_Requisicao_Consumo_Produtos_Atualizar_Grid");

                // Guid.Parse throws when Pkey is not a GUID. That exception is reported like any
                // other load error, and the previously bound rows stay in the grid.
                objSP.Adicionar_Parametro(
                    "@almx_pkey"
                    , SqlDbType.UniqueIdentifier
                    , Guid.Parse(objAlmoxarifado.Pkey)
                    , false);

                objCon.Carregar_Stored_Procedure(objSP);

                gridControl_Produtos.DataSource = objSP.Retorno_DataSet.Tables[0];
                // If reading table 1 throws, the grid already shows the new rows while
                // myQtde_Elegiveis still holds the previous almoxarifado's count.
                myQtde_Elegiveis = Convert.ToInt32(objSP.Retorno_DataSet.Tables[1].Rows[0]["Qtde_Elegiveis"]);

                gridView_Produtos.BestFitColumns();
            }
            catch (Exception exc)
            {
                // On failure the busy state ends here, before the error is shown, and Descansar
                // runs again in finally.
                gridControl_Produtos.CALTARIX_Trabalho_Descansar();
                Erros.Processar_Erro(exc);
            }
            finally
            {
                if (objCon != null
                    && objCon.Estado_Conexao == ConnectionState.Open)
                {
                    objCon.Fechar();
                }
                gridControl_Produtos.CALTARIX_Trabalho_Descansar();

                // Runs after errors too, so the label always reflects whatever DataSource is
                // currently bound.
                Atualizar_Resumo();
            }
        }

        // Atualiza a legenda com o resumo dos produtos da relação, incluindo os não elegíveis
        private void Atualizar_Resumo()
        {
            // Example: 10 rows, 3 of them not eligible, give the restricted text with 7 followed
            // by the not-eligible note with 3. With 10 rows all not eligible, or with an empty
            // table, the eligible count in the grid is 0, so the "all" text is formatted with
            // myQtde_Elegiveis instead.
            DataTable dtProdutos = gridControl_Produtos.DataSource as DataTable;

            if (dtProdutos == null)
            {
                labelControl_Resumo.Text = string.Empty;
                Gerenciar_Ribbon();
                return;
            }

            // Convert.ToBoolean throws on DBNull, so the procedure must return a non-null Elegivel
            // for every row.
            int qtdeNaoElegiveis = dtProdutos.AsEnumerable().Count(r => !Convert.ToBoolean(r["Elegivel"]));

            string texto;
            if (dtProdutos.Rows.Count - qtdeNaoElegiveis == 0)
            {
                texto = string.Format(
                    Mensagens_Telas.uscManutencao_Requisicao_Consumo_Produtos__Resumo_Todos
                    , myQtde_Elegiveis);
            }
            else
            {
                texto = string.Format(
                    Mensagens_Telas.uscManutencao_Requisicao_Consumo_Produtos__Resumo_Restrito
                    , dtProdutos.Rows.Count - qtdeNaoElegiveis);
            }

            // The note on not-eligible products is appended after either of the two texts.
            if (qtdeNaoElegiveis > 0)
            {
                texto += " " + string.Format(
                    Mensagens_Telas.uscManutencao_Requisicao_Consumo_Produtos__Resumo_Nao_Elegiveis
                    , qtdeNaoElegiveis);
            }

            labelControl_Resumo.Text = texto;

            // The ribbon is refreshed on both paths, because the grid content may have changed.
            Gerenciar_Ribbon();
        }

        // Quantidade de produtos elegíveis CONTIDOS na grid: quando zero, qualquer inclusão
        // equivale à criação da relação (primeira inclusão)
        private int Qtde_Elegiveis_Na_Relacao()
        {
            DataTable dtProdutos = gridControl_Produtos.DataSource as DataTable;

            if (dtProdutos == null)
            {
                return 0;
            }

            // Only rows flagged as eligible are counted. A grid holding nothing but not-eligible
            // rows therefore still counts as a first inclusion.
            return dtProdutos.AsEnumerable().Count(r => Convert.ToBoolean(r["Elegivel"]));
        }

        /// <summary>
        /// Verificar e validar a diretiva de segurança
        /// </summary>
        private bool Validar_Diretiva(string sMetodo)
        {

            // With the permission granted, no restriction object is built. Otherwise the result is
            // whatever clsRestricoes.Validar returns for the edit-permission restriction on
            // cntDiretiva.
            if (myPode_Alterar)
            {
                return true;
            }

            clsRestricoes objRestricoes = new clsRestricoes();
            objRestricoes.Adicionar(clsRestricoes.eTipo_Informativo.Permissao_Para_Edicao, cntDiretiva);

            // The origin is passed as the full type name plus the method, e.g.
            // "BriveVan.Estoque.Requisicao_Consumo.uscManutencao_Requisicao_Consumo_Produtos.Adicionar()".
            return objRestricoes.Validar(string.Empty
                , string.Empty
                , GetType().FullName + "." + sMetodo + "()");
        }

        // Relaciona produtos elegíveis ao almoxarifado
        private void Adicionar()
        {
            // The steps run in a fixed order: almoxarifado check, permission check, product search
            // limited by cntWhere_Elegiveis, confirmation on first inclusion only, then the insert
            // and the reload.
            clsAlmoxarifado objAlmoxarifado = caltarixFiltro_Almoxarifado_searchLookUpEdit.Almoxarifado;

            if (objAlmoxarifado == null)
            {
                Mensagem.Exibir_Aviso(Mensagens_Telas.uscManutencao_Requisicao_Consumo_Produtos__Selecione_Almoxarifado);

                return;
            }

            if (!Validar_Diretiva(nameof(Adicionar)))
            {
                return;
            }

            List<clsProduto> listProdutos;
            // Nothing happens if the search dialog is cancelled or returns no products.
            if (!new CALTARIXFormularios().CALTARIX_Exibir_Buscar_Produto(
                out listProdutos
                , cntWhere_Elegiveis)
                || listProdutos == null
                || listProdutos.Count == 0)
            {
                return;
            }

            // Primeira inclusão em almoxarifado que ainda não possui produtos elegíveis:
            // pede confirmação ao usuário
            string almxDescricao = caltarixFiltro_Almoxarifado_searchLookUpEdit.Controle_SearchLookUpEdit.Text.Trim();
            // Because of short-circuit evaluation, the question is asked only when the grid has no
            // eligible rows. Example: 0 eligible rows and 4 chosen products give a question
            // formatted with the almoxarifado text and 4.
            if (Qtde_Elegiveis_Na_Relacao() == 0
                && Mensagem.Exibir_Pergunta_Sim_Nao(
                    string.Format(
                        Mensagens_Telas.uscManutencao_Requisicao_Consumo_Produtos__Confirma_Primeira_Inclusao
                        , almxDescricao
                        , listProdutos.Count))
                == DialogResult.No)
            {
                return;
            }

            // Stays null if Incluir throws, so the ignored-products warning is skipped, although
            // the grid still reloads.
            DataTable dtIgnorados = null;
            ConexaoSqlClient objCon = null;
            try
            {
                Trabalho.Iniciar(true);

                objCon = new ConexaoSqlClient(Logon.String_Conexao);

                // Only product keys are sent. The returned table lists products that were not
                // included, and Montar_Lista reads prod_bar__code and prod_desc from it.
                dtIgnorados = clsAlmoxarifado_Requisicao_Produto.Incluir(
                    objCon
                    , objAlmoxarifado
                    , listProdutos.Select(p => p.Pkey));
            }
            catch (Exception exc)
            {
                Trabalho.Descansar();
                Erros.Processar_Erro(exc);
            }
            finally
            {
                if (objCon != null
                    && objCon.Estado_Conexao == ConnectionState.Open)
                {
                    objCon.Fechar();
                }

                Trabalho.Descansar();
            }

            // The grid reloads whether the insert succeeded or failed.
            Atualizar_Grid();

            // Transparência: avisa quais produtos não estavam aptos e foram ignorados
            if (dtIgnorados != null && dtIgnorados.Rows.Count > 0)
            {
                Mensagem.Exibir_Aviso(
                    string.Format(
                        Mensagens_Telas.uscManutencao_Requisicao_Consumo_Produtos__Ignorados
                        , dtIgnorados.Rows.Count
                        , Montar_Lista(dtIgnorados)));
            }
        }

        // Remove os produtos selecionados da relação do almoxarifado (remoção em múltipla seleção)
        private void Remover()
        {
            clsAlmoxarifado objAlmoxarifado = caltarixFiltro_Almoxarifado_searchLookUpEdit.Almoxarifado;
            // Collects the keys of the selected rows as strings. The same call drives the enabled
            // state of the Remover button.
            List<string> listProd_Pkey = gridView_Produtos.CALTARIX_Pegar_Chaves("prod_pkey");

            // Both a missing almoxarifado and an empty selection lead to the same warning.
            if (objAlmoxarifado == null
                || listProd_Pkey.Count == 0)
            {
                Mensagem.Exibir_Aviso(Mensagens_Telas.uscManutencao_Requisicao_Consumo_Produtos__Selecione_Produtos_Remover);

                return;
            }

            if (!Validar_Diretiva(nameof(Remover)))
            {
                return;
            }

            // Verifica se a remoção abrange todos os produtos elegíveis da relação
            string almxDescricao = caltarixFiltro_Almoxarifado_searchLookUpEdit.Controle_SearchLookUpEdit.Text.Trim();
            // This is true when no eligible row is left unselected. It is also true when the grid
            // has no eligible rows at all. Keys are compared as strings, so prod_pkey.ToString()
            // must match the format returned by CALTARIX_Pegar_Chaves.
            bool removeTodosElegiveis = (gridControl_Produtos.DataSource as DataTable).AsEnumerable()
                .Count(r => Convert.ToBoolean(r["Elegivel"]) && !listProd_Pkey.Contains(r["prod_pkey"].ToString()))
                == 0;

            // The message receives the number of selected keys and the almoxarifado text. Example:
            // a grid with 5 eligible rows and 1 not-eligible row, all selected, gives count 6 and
            // the "remove all" wording.
            if (Mensagem.Exibir_Pergunta_Sim_Nao(
                string.Format(
                    removeTodosElegiveis
                        ? Mensagens_Telas.uscManutencao_Requisicao_Consumo_Produtos__Confirma_Remover_Todos
                        : Mensagens_Telas.uscManutencao_Requisicao_Consumo_Produtos__Confirma_Remover
                    , listProd_Pkey.Count
                    , almxDescricao))
                == DialogResult.No)
            {
                return;
            }

            ConexaoSqlClient objCon = null;
            try
            {
                Trabalho.Iniciar(true);

                objCon = new ConexaoSqlClient(Logon.String_Conexao);

                // Keys go to the removal as the strings taken from the grid, without parsing.
                clsAlmoxarifado_Requisicao_Produto.Remover(
                    objCon
                    , objAlmoxarifado
                    , listProd_Pkey);
            }
            catch (Exception exc)
            {
                Trabalho.Descansar();
                Erros.Processar_Erro(exc);
            }
            finally
            {
                if (objCon != null
                    && objCon.Estado_Conexao == ConnectionState.Open)
                {
                    objCon.Fechar();
                }

                Trabalho.Descansar();
            }

            // The grid reloads whether the removal succeeded or failed.
            Atualizar_Grid();
        }

        // Monta a lista dos produtos ignorados em uma inclusão, para transparência ao usuário
        private static string Montar_Lista(DataTable dtProdutos)
        {
            // Builds one "code - description" line per row and trims the trailing line break. An
            // empty table yields an empty string.
            StringBuilder sbTexto = new StringBuilder();

            foreach (DataRow objRow in dtProdutos.Rows)
            {
                sbTexto.AppendLine(
                    objRow["prod_bar__code"].ToString().Trim()
                    + " - " + objRow["prod_desc"].ToString().Trim());
            }

            return sbTexto.ToString().TrimEnd();
        }

        private void Gerenciar_Ribbon()
        {
            // Selection and focus events can fire before Criar_Ribbon has stored the ribbon; until
            // then nothing is done.
            if (myRibbonControl == null)
            {
                return;
            }

            // Adicionar is enabled from the selection alone, not from the permission, which is
            // checked only when the button is clicked. Any failure to find a button is swallowed.
            try
            {
                // Adicionar: requer almoxarifado selecionado
                myRibbonControl
                    .CALTARIX_FindBarButtonItemByName("barButtonItem_Produtos_Adicionar")
                    .Enabled = caltarixFiltro_Almoxarifado_searchLookUpEdit.Almoxarifado != null;

                // Remover: requer ao menos um produto selecionado na grade
                myRibbonControl
                    .CALTARIX_FindBarButtonItemByName("barButtonItem_Produtos_Remover")
                    .Enabled = gridView_Produtos.CALTARIX_Pegar_Chaves("prod_pkey").Count > 0;
            }
            catch
            {
                // O Ribbon pode não estar disponível no momento da inicialização
            }
        }

        // Método que é chamado pelo Master para criar o Ribbon
        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            // Grupo Produtos
            RibbonPageGroup objRibbonPageGroup = objRibbonPage.CALTARIX_Criar_Grupo(
                "Produtos"
                , "ribbonPageGroup_Produtos");
            objRibbonPageGroup.Tag = "##";

            // The item names given here must match the names Gerenciar_Ribbon looks up, or those
            // buttons are never enabled or disabled.
            objRibbonPageGroup
                .CALTARIX_Criar_Botao(
                    "Adicionar"
                    , "barButtonItem_Produtos_Adicionar"
                    , Icones_16.Novo
                    , Icones_32.Novo)
                .ItemClick += (s, e) =>
                {
                    Adicionar();
                };
            objRibbonPageGroup
                .CALTARIX_Criar_Botao(
                    "Remover"
                    , "barButtonItem_Produtos_Remover"
                    , Icones_16.Excluir
                    , Icones_32.Excluir)
                .ItemClick += (s, e) =>
                {
                    Remover();
                };

            // Grupo de Fechar
            RibbonPageGroup objRibbonPageGroup_Fechar = Funcoes_RibbonControl.Criar_Grupo(
                objRibbonPage
                , "Fechar"
                , "ribbonPageGroup_Fechar");
            objRibbonPageGroup_Fechar.Tag = "##";
            objRibbonPageGroup_Fechar
                .CALTARIX_Criar_Botao_Fechar()
                .ItemClick += (s, e) =>
                {
                    // Closes the hosting form, if there is one.
                    FindForm()?.Close();
                };

            // Armazena o ribbon para uso posterior
            myRibbonControl = objRibbonPage.Ribbon;

            // Must follow the assignment above. Before it, Gerenciar_Ribbon returns without doing
            // anything, so this call sets the initial button state.
            Gerenciar_Ribbon();
        }
    }
}
