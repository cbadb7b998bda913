/*
 * Maintains, per storage location chosen in a lookup, the list of products linked to it for
 * consumption requisitions, shown in a grid with an eligibility flag. Carregar runs a one-time
 * setup that reads the user's edit permission, loads the lookup and wires its value change to
 * Atualizar_Grid, which reloads the grid from a stored procedure and then rewrites the summary
 * label. Criar_Ribbon builds the Add, Remove and Close buttons and stores the ribbon; until then
 * Gerenciar_Ribbon does nothing. Adicionar and Remover check permission, ask for confirmation,
 * write through clsAlmoxarifado_Requisicao_Produto and then reload the grid.
 */
#region << Using's >> 
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Windows;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using System.ComponentModel;
using System.Linq;
using CALTARIX.Resources;
using DevExpress.XtraBars.Ribbon;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.CALTARIXFormularios;
using BriveVan.Componentes.Filtros;
using BriveVan.Global.IoC;
using BriveVan.Objetos;
using CALTARIX;
#endregion

namespace BriveVan.Estoque.Requisicao_Consumo
{
    [ToolboxItem(false)]
    public partial class uscManutencao_Requisicao_Consumo_Produtos : UserControl
    {
        #region << Constantes >>
        /// <summary>
        /// Permission key: read once into myPode_Alterar at setup and passed again to the
        /// restriction check when that flag is false.
        /// </summary>
        private const string cntDiretiva = "DRTV_REQCONS_PRODUTOS_ALMX";
        /// <summary>
        /// Filter handed to the product search dialog in Adicionar, so the dialog only offers
        /// products matching it.
        /// </summary>
        private const string cntWhere_Elegiveis = "prod_consumo_proprio = 1 AND prod_type = '2'";
        #endregion
        #region << Controles >>
        /// <summary>
        /// Stays null until Criar_Ribbon runs; Gerenciar_Ribbon returns at once while it is null.
        /// </summary>
        private RibbonControl myRibbonControl;
        private PanelControl panelControl_Topo;
        private LabelControl labelControl_Almoxarifado;
        private CALTARIXFiltro_Almoxarifado_searchLookUpEdit caltarixFiltro_Almoxarifado_searchLookUpEdit;
        private LabelControl labelControl_Resumo;
        private GridControl gridControl_Produtos;
        private GridView gridView_Produtos;
        private GridColumn gridColumn_Elegivel;
        private GridColumn gridColumn_Codigo;
        private GridColumn gridColumn_Descricao;
        private GridColumn gridColumn_UN;
        private GridColumn gridColumn_Pkey;
        #endregion
        #region << Variáveis >>
        /// <summary>
        /// Guards Inicializar_Componentes so the lookup's EditValueChanged handler is attached only
        /// once, however often Carregar is called.
        /// </summary>
        private bool myCarregado = false;
        /// <summary>
        /// Cached at setup; stays false if the permission query throws, which sends every change
        /// through the restriction check.
        /// </summary>
        private bool myPode_Alterar = false;
        /// <summary>
        /// Taken from the second result table of the grid query and used only by the summary shown
        /// when no row in the grid is flagged eligible.
        /// </summary>
        private int myQtde_Elegiveis = 0;
        #endregion
        #region << Construtor >>
        public uscManutencao_Requisicao_Consumo_Produtos()
        {
            InitializeComponent();
            // Both selection and focus changes re-evaluate the Remove button, which depends on the
            // keys the view returns.
            this.gridView_Produtos.SelectionChanged += (s, e) => { Gerenciar_Ribbon(); };
            this.gridView_Produtos.FocusedRowChanged += (s, e) => { Gerenciar_Ribbon(); };
        }
        #endregion
        #region << Procedimentos Privados >>
        private void Inicializar_Componentes()
        {
            ExtGridView.CALTARIX_Ajustar_UI(this.gridView_Produtos, new ExtGridView.GridView_Atributos
            {
                Editavel = DefaultBoolean.True,
                Quebrar_Linha_Header = DefaultBoolean.False,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.False,
                Exibir_Indicador_Registro = DefaultBoolean.True,
                Exibir_Linhas_Horizontais = DefaultBoolean.False,
                Exibir_Linhas_Verticais = DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DefaultBoolean.False,
                Exibir_Rodape = DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DefaultBoolean.True,
                Exibir_Checkbox_Selecao = true,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true
            });

            // The connection is opened only for setup and closed in finally whether or not the
            // permission read or lookup load fails.
            ConexaoSqlClient conexao = null;
            try
            {
                conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                // If this throws, the lookup is not loaded, but the grid refresh below still runs
                // and clears the grid because no location is selected.
                this.myPode_Alterar = Util.Seguranca.Possui_Acesso(conexao, cntDiretiva);
                this.caltarixFiltro_Almoxarifado_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = false;
                this.caltarixFiltro_Almoxarifado_searchLookUpEdit.CALTARIX_Carregar(conexao, new CALTARIXFiltro_Almoxarifado_searchLookUpEdit.Filtros
                {
                    Requisicao_Consumo = clsAlmoxarifado.eObr_Almx.Sim
                });
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                if (conexao != null && conexao.Estado_Conexao == ConnectionState.Open)
                    conexao.Fechar();
            }

            // Called explicitly before the handler is attached, so the initial load happens
            // exactly once here and later loads come only from lookup changes.
            this.Atualizar_Grid();

            this.caltarixFiltro_Almoxarifado_searchLookUpEdit.Controle_SearchLookUpEdit.EditValueChanged += (s, e) =>
            {
                this.Atualizar_Grid();
            };
        }
        #endregion
        #region << Procedimentos Públicos >>
        public void Carregar()
        {
            // Later calls skip setup and only refresh button states.
            if (!this.myCarregado)
                this.Inicializar_Componentes();
            this.myCarregado = true;
            this.Gerenciar_Ribbon();
        }

        public void Atualizar_Grid()
        {
            clsAlmoxarifado objAlmx = this.caltarixFiltro_Almoxarifado_searchLookUpEdit.Almoxarifado;
            // With no location selected the grid is emptied and the summary cleared, so the Remove
            // button also ends up disabled.
            if (objAlmx == null)
            {
                this.gridControl_Produtos.DataSource = null;
                this.Atualizar_Resumo();
                return;
            }

            ConexaoSqlClient conexao = null;
            try
            {
                ExtControl.CALTARIX_Trabalho_Iniciar(this.gridControl_Produtos);
                conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                Stored_Procedure sp = new Stored_Procedure("sp_uscManutencao_Requisicao_Consumo_Produtos_Atualizar_Grid");
                // Guid.Parse throws for a key that is not a GUID; that lands in the catch like any
                // query error.
                sp.Adicionar_Parametro("@almx_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(objAlmx.Pkey));
                conexao.Carregar_Stored_Procedure(sp, ConexaoSqlClient.eTipo_Retorno_SP.Retorna_DataSet);
                // The procedure is expected to return two tables: the product rows first, then a
                // single row carrying the Qtde_Elegiveis count.
                this.gridControl_Produtos.DataSource = sp.Retorno_DataSet.Tables[0];
                this.myQtde_Elegiveis = Convert.ToInt32(sp.Retorno_DataSet.Tables[1].Rows[0]["Qtde_Elegiveis"]);
                this.gridView_Produtos.BestFitColumns();
            }
            catch (Exception ex)
            {
                ExtControl.CALTARIX_Trabalho_Descansar(this.gridControl_Produtos);
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                // Runs on success and failure alike: closes the connection, ends the busy state
                // and rewrites the summary from whatever table the grid now holds.
                if (conexao != null && conexao.Estado_Conexao == ConnectionState.Open)
                    conexao.Fechar();
                ExtControl.CALTARIX_Trabalho_Descansar(this.gridControl_Produtos);
                this.Atualizar_Resumo();
            }
        }

        private void Atualizar_Resumo()
        {
            DataTable dtProdutos = this.gridControl_Produtos.DataSource as DataTable;
            if (dtProdutos == null)
            {
                this.labelControl_Resumo.Text = string.Empty;
                this.Gerenciar_Ribbon();
                return;
            }

            // Counts rows whose Elegivel flag is false. Example: 10 rows, 3 false gives pendentes
            // = 3 and 7 eligible, so the restricted message shows 7 and the extra sentence shows
            // 3.
            int pendentes = dtProdutos.AsEnumerable().Count(r => !Convert.ToBoolean(r["Elegivel"]));
            string msg;
            // When no row is flagged eligible (including an empty table) the "all" message uses
            // the count from the query instead; with 10 rows all false it shows myQtde_Elegiveis
            // followed by the not-eligible sentence with 10.
            if (dtProdutos.Rows.Count - pendentes == 0)
                msg = string.Format(Idiomas.Mensagens_Telas.uscManutencao_Requisicao_Consumo_Produtos__Resumo_Todos, myQtde_Elegiveis);
            else
                msg = string.Format(Idiomas.Mensagens_Telas.uscManutencao_Requisicao_Consumo_Produtos__Resumo_Restrito, dtProdutos.Rows.Count - pendentes);
            // The not-eligible sentence is appended only when at least one row is flagged false.
            if (pendentes > 0)
                msg += " " + string.Format(Idiomas.Mensagens_Telas.uscManutencao_Requisicao_Consumo_Produtos__Resumo_Nao_Elegiveis, pendentes);
            this.labelControl_Resumo.Text = msg;
            this.Gerenciar_Ribbon();
        }

        /// <summary>
        /// Returns 0 both for an empty grid and for a grid with no eligible rows; Adicionar treats
        /// either as the first inclusion.
        /// </summary>
        private int Qtde_Elegiveis_Na_Relacao()
        {
            DataTable dtProdutos = this.gridControl_Produtos.DataSource as DataTable;
            if (dtProdutos == null)
                return 0;
            return dtProdutos.AsEnumerable().Count(r => Convert.ToBoolean(r["Elegivel"]));
        }

        private bool Validar_Diretiva(string sMetodo)
        {
            // A user holding the permission passes without any prompt.
            if (this.myPode_Alterar)
                return true;
            BriveVan._Util.Seguranca.clsRestricoes objRestricoes = new BriveVan._Util.Seguranca.clsRestricoes();
            objRestricoes.Adicionar(BriveVan._Util.Seguranca.clsRestricoes.eTipo_Informativo.Permissao_Para_Edicao, cntDiretiva);
            // Otherwise the decision is delegated to clsRestricoes, identified by the full type
            // name plus method, e.g. "...uscManutencao_Requisicao_Consumo_Produtos.Adicionar()".
            return objRestricoes.Validar(string.Empty, string.Empty, this.GetType().FullName + "." + sMetodo + "()");
        }

        private void Adicionar()
        {
            clsAlmoxarifado objAlmx = this.caltarixFiltro_Almoxarifado_searchLookUpEdit.Almoxarifado;
            if (objAlmx == null)
            {
                Util.Mensagem.Exibir_Aviso(Idiomas.Mensagens_Telas.uscManutencao_Requisicao_Consumo_Produtos__Selecione_Almoxarifado);
                return;
            }

            // Checked after the location test, so a missing location warns without touching
            // permissions.
            if (!this.Validar_Diretiva("Adicionar"))
                return;

            List<clsProduto> listProdutos;
            CALTARIXFormularios caltarixFormulario = new CALTARIXFormularios();
            // Cancelling the dialog or choosing nothing ends the operation before any confirmation
            // or database call.
            if (!caltarixFormulario.CALTARIX_Exibir_Buscar_Produto(out listProdutos, cntWhere_Elegiveis) || listProdutos == null || listProdutos.Count == 0)
                return;

            string sAlmx_Nome = this.caltarixFiltro_Almoxarifado_searchLookUpEdit.Controle_SearchLookUpEdit.Text.Trim();
            // Extra confirmation, naming the location and the number of picked products, only when
            // the grid has no eligible row yet.
            if (this.Qtde_Elegiveis_Na_Relacao() == 0)
            {
                DialogResult dr = Util.Mensagem.Exibir_Pergunta_Sim_Nao(string.Format(Idiomas.Mensagens_Telas.uscManutencao_Requisicao_Consumo_Produtos__Confirma_Primeira_Inclusao, sAlmx_Nome, listProdutos.Count));
                if (dr == DialogResult.No)
                    return;
            }

            DataTable dtIgnorados = null;
            ConexaoSqlClient conexao = null;
            try
            {
                Util.Trabalho.Iniciar(true);
                conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                // Returns the products that were not included; if this throws, dtIgnorados stays
                // null and no ignored-products warning appears.
                dtIgnorados = clsAlmoxarifado_Requisicao_Produto.Incluir(conexao, objAlmx, listProdutos.Select(p => p.Pkey));
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                if (conexao != null && conexao.Estado_Conexao == ConnectionState.Open)
                    conexao.Fechar();
                Util.Trabalho.Descansar();
            }

            // The grid is reloaded even after a failed insert, so it reflects what the database
            // actually holds.
            this.Atualizar_Grid();

            if (dtIgnorados != null && dtIgnorados.Rows.Count > 0)
            {
                // Warning shows the number of ignored products and one "code - description" line
                // per product.
                string sMotivos = Montar_Lista(dtIgnorados);
                Util.Mensagem.Exibir_Aviso(string.Format(Idiomas.Mensagens_Telas.uscManutencao_Requisicao_Consumo_Produtos__Ignorados, dtIgnorados.Rows.Count, sMotivos));
            }
        }

        private void Remover()
        {
            clsAlmoxarifado objAlmx = this.caltarixFiltro_Almoxarifado_searchLookUpEdit.Almoxarifado;
            // Keys that CALTARIX_Pegar_Chaves returns from the view's prod_pkey column; an empty
            // list stops the removal with a warning.
            List<string> listProd_Pkey = ExtGridView.CALTARIX_Pegar_Chaves(this.gridView_Produtos, gridColumn_Pkey.FieldName);
            if (objAlmx == null || listProd_Pkey.Count == 0)
            {
                Util.Mensagem.Exibir_Aviso(Idiomas.Mensagens_Telas.uscManutencao_Requisicao_Consumo_Produtos__Selecione_Produtos_Remover);
                return;
            }

            if (!this.Validar_Diretiva("Remover"))
                return;

            string sAlmx_Nome = this.caltarixFiltro_Almoxarifado_searchLookUpEdit.Controle_SearchLookUpEdit.Text.Trim();
            DataTable dtGrid = this.gridControl_Produtos.DataSource as DataTable;
            // Counts eligible rows that will stay after removal. Example: 5 eligible rows and 2 of
            // them chosen gives 3, so the normal confirmation is used; choosing all 5 gives 0 and
            // the "remove all" confirmation is shown.
            int iPendentesResta = dtGrid.AsEnumerable().Count(r => Convert.ToBoolean(r["Elegivel"]) && !listProd_Pkey.Contains(r["prod_pkey"].ToString()));
            string sFormatoMensagem = iPendentesResta == 0 ? Idiomas.Mensagens_Telas.uscManutencao_Requisicao_Consumo_Produtos__Confirma_Remover_Todos : Idiomas.Mensagens_Telas.uscManutencao_Requisicao_Consumo_Produtos__Confirma_Remover;
            // Both message formats receive the number of chosen products, then the location name.
            DialogResult dr = Util.Mensagem.Exibir_Pergunta_Sim_Nao(string.Format(sFormatoMensagem, listProd_Pkey.Count, sAlmx_Nome));
            if (dr == DialogResult.No)
                return;

            ConexaoSqlClient conexao = null;
            try
            {
                Util.Trabalho.Iniciar(true);
                conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                clsAlmoxarifado_Requisicao_Produto.Remover(conexao, objAlmx, listProd_Pkey);
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                if (conexao != null && conexao.Estado_Conexao == ConnectionState.Open)
                    conexao.Fechar();
                Util.Trabalho.Descansar();
            }

            // Reloaded regardless of whether the delete succeeded.
            this.Atualizar_Grid();
        }

        /// <summary>Lista "codigo - descricao" usada na mensagem pós-inclusão dos ignorados.</summary>
        private static string Montar_Lista(DataTable dtProdutos)
        {
            // Each row yields "code - description" with both parts trimmed, one per line; the
            // final TrimEnd drops the trailing newline, so two rows give exactly two lines.
            StringBuilder sb = new StringBuilder();
            foreach (DataRow r in dtProdutos.Rows)
                sb.AppendLine(r["prod_bar__code"].ToString().Trim() + " - " + r["prod_desc"].ToString().Trim());
            return sb.ToString().TrimEnd();
        }

        private void Gerenciar_Ribbon()
        {
            // Until Criar_Ribbon stores the ribbon there are no buttons to toggle.
            if (this.myRibbonControl == null)
                return;
            try
            {
                // The names looked up here must match the names given to the buttons in
                // Criar_Ribbon.
                this.myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Produtos_Adicionar").Enabled = this.caltarixFiltro_Almoxarifado_searchLookUpEdit.Almoxarifado != null;
                // Any exception from the lookups or property sets is discarded, leaving the
                // buttons in their previous state.
                this.myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Produtos_Remover").Enabled = ExtGridView.CALTARIX_Pegar_Chaves(this.gridView_Produtos, "prod_pkey").Count > 0;
            }
            catch { }
        }
        #endregion
        #region << Procedimentos Públicos >>
        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            // Tag "##" is set on both groups exactly as created here.
            RibbonPageGroup objRibbonPageGroup = ExtRibbonPage.CALTARIX_Criar_Grupo(objRibbonPage, "Produtos", "ribbonPageGroup_Produtos");
            objRibbonPageGroup.Tag = "##";

            BarButtonItem objBarButtonItem_Adicionar = objRibbonPageGroup.CALTARIX_Criar_Botao("Adicionar", "barButtonItem_Produtos_Adicionar", Icones_16.Novo, Icones_32.Novo);
            objBarButtonItem_Adicionar.ItemClick += (s, e) => this.Adicionar();

            BarButtonItem objBarButtonItem_Remover = objRibbonPageGroup.CALTARIX_Criar_Botao("Remover", "barButtonItem_Produtos_Remover", Icones_16.Excluir, Icones_32.Excluir);
            objBarButtonItem_Remover.ItemClick += (s, e) => this.Remover();

            RibbonPageGroup objGrupoFechar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            objGrupoFechar.Tag = "##";

            BarButtonItem objBarButtonItem_Fechar = objGrupoFechar.CALTARIX_Criar_Botao_Fechar();
            // Closes the hosting form; when the control sits in no form, the null-conditional call
            // does nothing.
            objBarButtonItem_Fechar.ItemClick += (s, e) => this.FindForm()?.Close();

            // Stored only after the buttons exist, so the call below can find and enable them
            // right away.
            this.myRibbonControl = objRibbonPage.Ribbon;
            this.Gerenciar_Ribbon();
        }
        #endregion
    }
}
