/*
 * Lists the fiscal-map rules stored for one movement type and drives the ribbon buttons that
 * create, view, duplicate, delete, import and test them. Each grid row carries the link key
 * mtex_pkey, the fiscal history id mtex_hifs_id and the tax fields shown by the designer columns.
 * The host must call Criar_Ribbon, which builds the buttons and stores the ribbon, and then
 * Carregar, which sets up the grid and filter once and raises myCarregado. After that, every
 * change in the movement-type filter reloads the grid through a stored procedure, and
 * Gerenciar_Ribbon re-enables buttons from the filter and the grid's focus and selection. Most
 * actions open a modal form keyed by a value from the focused row and reload the grid when it
 * returns OK, while deletion and import write to the database directly.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using CALTARIX;
using BriveVan.Componentes.CALTARIXFormularios;
using BriveVan.Componentes.Extensoes;
using BriveVan.Idiomas;
using BriveVan.Objetos;
using static BriveVan.Util;

namespace BriveVan.Fiscal.Mapa_Fiscal
{
    /// <summary>
    /// USERCONTROL Mapa_Fiscal_Regras
    /// </summary>
    [ToolboxItem(false)]
    public partial class uscMapa_Fiscal_Regras : UserControl
    {
        /// <summary>
        /// Controle RibbonControl que este objeto está associado.
        /// </summary>
        private RibbonControl myRibbonControl;

        /// <summary>
        /// Indica se o objeto foi carregado/inicializado.
        /// </summary>
        private bool myCarregado = false;

        /// <summary>
        /// Construtor da classe.
        /// </summary>
        public uscMapa_Fiscal_Regras()
        {
            // This must run before the handlers below, because they attach to grid and filter
            // controls that only exist once the designer code has created them.
            InitializeComponent();

            #region Atribuições de eventos
            // Dar um duplo clique no registro.
            gridView_Mapa.DoubleClick += (s, ee) => ObjBotao_Detalhar_Regra_ItemClick(s, null);

            // Algum registro do grid foi selecionado.
            gridView_Mapa.FocusedRowChanged += (s, e) => Gerenciar_Ribbon();

            // Algum registro do grid foi alterado.
            gridView_Mapa.SelectionChanged += (s, e) => Gerenciar_Ribbon();

            // Algum registro do grid foi alterado.
            gridView_Mapa.ColumnFilterChanged += (s, e) => Gerenciar_Ribbon();
            #endregion

            #region Atribuições de eventos (Filtros)
            // A filter change first reloads the rows and then updates the ribbon, so button states
            // are computed from the new data. Before Carregar has run, Atualizar_Grid returns at
            // once, so only the ribbon update has any effect.
            caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Controle_SearchLookUpEdit.EditValueChanged += (s, e) =>
            {
                Atualizar_Grid();
                Gerenciar_Ribbon();
            };
            #endregion
        }

        /// <summary>
        /// Inicializa os componentes deste objeto.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // Geral
            caltarixOpcoesGridView.CALTARIX_GridView_Controlado = gridView_Mapa;

            // The options strip keeps only the column chooser, export and print. Marking, editing,
            // expanding, collapsing and processing stay hidden, because this grid is read-only and
            // selection is handled through its own Sel column.
            caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Colunas = true;
            caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Desmarcar = false;
            caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Editar = false;
            caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Expandir = false;
            caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Exportar = true;
            caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Imprimir = true;
            caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Marcar = false;
            caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Processar = false;
            caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Recolher = false;

            // Atributos do grid
            ExtGridView.GridView_Atributos objAtributos = new ExtGridView.GridView_Atributos() 
            {
                Editavel = DefaultBoolean.False,
                Quebrar_Linha_Header = DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.True,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DefaultBoolean.True,
                Exibir_Linhas_Verticais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Rodape = DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DefaultBoolean.True,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true
            };
            // Applies the attribute set to the grid: not editable, wrapped headers, auto-filter
            // row, footer, group panel and search panel. The designer has already turned on the
            // auto-filter row and footer, so those two settings agree with it.
            gridView_Mapa.CALTARIX_Ajustar_UI(objAtributos);

            // Filtros
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            // Narrows the lookup so the user must choose one concrete movement type. The "all"
            // option and the grouped sale, purchase and return options are switched off, and
            // CALTARIX_Tipo_Movimento stays null until a real type is picked.
            caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = false;
            caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Filtros.Permitir_Opcao_Movimentos_Venda = false;
            caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Filtros.Permitir_Opcao_Movimentos_Devolucao_Venda = false;
            caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Filtros.Permitir_Opcao_Movimentos_Compra = false;
            caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Filtros.Permitir_Opcao_Movimentos_Compra_e_Devolucao = false;
            caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Filtros.Permitir_Opcao_Movimentos_Devolucao_Compra = false;
            caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Filtros.Permitir_Opcao_Movimentos_Venda_e_Devolucao = false;
            // Limits the list to movement types of the Saida kind.
            caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Filtros.Tipo = Negocios.Fiscal.Tipo_Movimento.Manutencao_Tipos_Movimento_Filtro.eMV_Tipo.Saida;
            // Fills the lookup using this connection. If filling it raises EditValueChanged,
            // Atualizar_Grid still does nothing, because myCarregado only becomes true after
            // Inicializar_Componentes returns.
            caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Carregar(objConexao, false);
            // This connection serves only to fill the filter list and is closed right after.
            // Atualizar_Grid opens its own connection each time it runs.
            objConexao.Fechar();

            // Gerencia o Ribbon
            Gerenciar_Ribbon();
        }

        /// <summary>
        /// Atualiza o grid com base no tipo de movimento selecionado.
        /// </summary>
        private void Atualizar_Grid()
        {
            // Stops any query until Carregar has finished the one-time setup, which guards against
            // filter events fired during construction or loading.
            if (!myCarregado)
            {
                return;
            }

            // With no movement type chosen there is no key for the stored procedure, so the grid
            // keeps whatever it showed before.
            if (caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Tipo_Movimento == null)
            {
                return;
            }

            // Inicia o "Trabalhando".
            gridControl_Mapa.CALTARIX_Trabalho_Iniciar();

            // Abre uma conexão para pegar os dados.
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

            // The procedure receives the selected movement type's Pkey as a Char parameter. Its
            // first result table is bound as-is, so its column names must match the FieldName
            // values set in the designer, such as Sel, mtex_pkey and mtex_hifs_id.
            Stored_Procedure objSP = new Stored_Procedure("sp_uscMapa_Fiscal_Regras_Atualizar_Grid");
            objSP.Adicionar_Parametro("@mtex_moty_fkey", SqlDbType.Char, caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Tipo_Movimento.Pkey, false);
            objConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.tpDataTable);
            
            // Carrega o grid.
            gridControl_Mapa.DataSource = objSP.Retorno_DataSet.Tables[0];
            // The connection is closed after binding. The DataTable is already filled at this
            // point, so the grid keeps its rows.
            objConexao.Fechar();

            // Termina o "Trabalhando".
            gridControl_Mapa.CALTARIX_Trabalho_Descansar();
        }

        /// <summary>
        /// Carrega os dados referentes a este objeto se os mesmos já não foram.
        /// </summary>
        public void Carregar()
        {
            // Inicializar_Componentes runs only on the first call, so calling Carregar again does
            // not reset the grid options or reload the filter list.
            if (!myCarregado)
            {
                Inicializar_Componentes();
            }

            // Setting the flag after initialization is what later allows Atualizar_Grid to query.
            // The grid stays empty until the filter value first changes.
            myCarregado = true;
        }

        /// <summary>
        /// Executa a importação de regras presentes no ValnoTra 5.0.
        /// </summary>
        private void Importar_Regras(String sMoty_Pkey, clsTipo_Movimento objTipo_Movimento_Destino)
        {
            // Abre uma conexão para pegar os dados.
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

            // Reads the rule links that belong to the source movement type key sMoty_Pkey. Every
            // row returned produces one new exception and one new link.
            Stored_Procedure objSP = new Stored_Procedure("sp_uscMapa_Fiscal_Regras_Pegar_Dados");
            // Starts the busy indicator here, and the matching Descansar comes after the loop. If
            // any Carregar or Salvar call throws, the indicator and the connection are left as
            // they are.
            Util.Trabalho.Iniciar(true);
            objSP.Adicionar_Parametro("@mtex_moty_fkey", SqlDbType.Char, sMoty_Pkey, false);
            objConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.tpDataTable);
            
            foreach (DataRow objRow in objSP.Retorno_DataSet.Tables[0].Rows)
            {
                // Each row builds its own link object that shares the method's single connection,
                // and all saves run without a transaction, so rows saved before a failure stay
                // saved.
                clsTipo_Movimento_Excecao_Fiscal objTipo_Movimento_Excecao_Fiscal = new clsTipo_Movimento_Excecao_Fiscal(Util.Sessao.Sessao_Atual, objConexao);
                objTipo_Movimento_Excecao_Fiscal.ID = objRow["mtex_pkey"].ToString();
                objTipo_Movimento_Excecao_Fiscal.Carregar();
                clsExcecao_Fiscal objNovaExcecao = objTipo_Movimento_Excecao_Fiscal.Excecao_Fiscal;
                objNovaExcecao.Carregar();
                // Clearing ID and Codigo and setting the placeholder name TEMP prepares the loaded
                // exception to be saved as a separate record. The link then points at that saved
                // instance.
                objNovaExcecao.ID = string.Empty;
                objNovaExcecao.Nome = "TEMP";
                objNovaExcecao.Codigo = string.Empty;
                objNovaExcecao.Salvar();
                objTipo_Movimento_Excecao_Fiscal.Excecao_Fiscal = objNovaExcecao;
                objTipo_Movimento_Excecao_Fiscal.ID = string.Empty;
                // A null destination leaves the copy on the movement type it was loaded with,
                // which is the Regras_Antigas case. Otherwise the copy is moved to the type passed
                // in.
                if (objTipo_Movimento_Destino != null)
                {
                    objTipo_Movimento_Excecao_Fiscal.Tipo_Movimento = objTipo_Movimento_Destino;
                }
                // Clearing the link's ID before this save mirrors what was done for the exception.
                // The ID it carries after Salvar is read on the next line.
                objTipo_Movimento_Excecao_Fiscal.Salvar();
                // The new exception is renamed to the new link's ID in upper case. This can only
                // happen after the link has been saved, which explains the order: save the
                // exception, save the link, rename, then save the exception again.
                objTipo_Movimento_Excecao_Fiscal.Excecao_Fiscal.Nome = objTipo_Movimento_Excecao_Fiscal.ID.ToUpper();
                objTipo_Movimento_Excecao_Fiscal.Excecao_Fiscal.Salvar();
            }

            objConexao.Fechar();
            Util.Trabalho.Descansar();
            // Reloads the grid for the filter's current type so the imported rules appear when
            // they belong to it.
            Atualizar_Grid();

            // Shows a short confirmation; the second argument is passed unchanged to
            // CALTARIX_Exibir_Toast.
            this.CALTARIX_Exibir_Toast("Mapa fiscal importado com sucesso.", 2);
        }

        /// <summary>
        /// Gerencia os botões do ribbon.
        /// </summary>
        private void Gerenciar_Ribbon()
        {
            // Any exception in this block is discarded and the buttons keep their previous state.
            // For example, if this runs before Criar_Ribbon has stored myRibbonControl, nothing
            // changes.
            try
            {
                // Collects the mtex_pkey values this extension returns for the grid's current
                // focus or selection. The Sel checkbox column is not read here, unlike in
                // ObjBotao_Excluir_Regra_ItemClick.
                var lstMapaFiscal_Pkey = gridView_Mapa.CALTARIX_Pegar_Chaves("mtex_pkey", false);
                // Creating, importing and copying need only a chosen movement type. Actions on a
                // specific rule depend on how many keys were found above.
                var blnTipoMovimento_Selecionado = caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Tipo_Movimento != null;

                // These names must match the second argument given to CALTARIX_Criar_Botao in
                // Criar_Ribbon, because lookup is by name. barButtonItem_Testar and the close
                // button are not managed here.
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Novo_Condicao").Enabled = blnTipoMovimento_Selecionado;
                // A single key enables the detail and duplicate buttons. For example, with three
                // rows selected, Count is 3, so only Excluir is enabled among the row-based
                // buttons.
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhar_Condicao").Enabled = lstMapaFiscal_Pkey.Count == 1;
                // Deletion is allowed for one or more keys. A confirmation of either kind follows
                // in the handler, depending on how many rows are checked.
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Excluir_Regra").Enabled = lstMapaFiscal_Pkey.Count >= 1;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Importar_Regras").Enabled = blnTipoMovimento_Selecionado;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Copiar_Regras").Enabled = blnTipoMovimento_Selecionado;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Duplicar_Condicao").Enabled = lstMapaFiscal_Pkey.Count == 1;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Duplicar_UF").Enabled = lstMapaFiscal_Pkey.Count == 1;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Duplicar_NCM").Enabled = lstMapaFiscal_Pkey.Count == 1;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhar").Enabled = lstMapaFiscal_Pkey.Count == 1;
            }
            catch { }
        }

        /// <summary>
        /// Cria os botões presentes no Ribbon reservados para este objeto.
        /// </summary>
        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            // Stores the ribbon that Gerenciar_Ribbon later searches by button name. This method
            // must run before those lookups can succeed.
            myRibbonControl = objRibbonPage.Ribbon;
            #region Condição
            // Each group below is created on the given page. Every button is registered with a
            // name and a click handler of this control.
            RibbonPageGroup ribbonPageGroup_Condicao = objRibbonPage.CALTARIX_Criar_Grupo("Condição", "ribbonPageGroup_Condicao");
            ribbonPageGroup_Condicao.Tag = "##";

            BarButtonItem barButtonItem_Novo_Condicao = ribbonPageGroup_Condicao.CALTARIX_Criar_Botao("Nova Condição de Regra", "barButtonItem_Novo_Condicao", CALTARIX.Resources.Icones_16.Novo, CALTARIX.Resources.Icones_32.Novo, null, true, false);
            barButtonItem_Novo_Condicao.ItemClick += new ItemClickEventHandler(this.ObjBotao_Nova_Condicao_ItemClick);
            BarButtonItem barButtonItem_Detalhar_Condicao = ribbonPageGroup_Condicao.CALTARIX_Criar_Botao("Detalhar Condição de Regra", "barButtonItem_Detalhar_Condicao", CALTARIX.Resources.Icones_16.Detalhar, CALTARIX.Resources.Icones_32.Detalhar, null, true, false);
            barButtonItem_Detalhar_Condicao.ItemClick += new ItemClickEventHandler(this.ObjBotao_Detalhar_Condicao_ItemClick);
            BarButtonItem barButtonItem_Excluir_Regra = ribbonPageGroup_Condicao.CALTARIX_Criar_Botao("Excluir Regra", "barButtonItem_Excluir_Regra", CALTARIX.Resources.Icones_16.Excluir, CALTARIX.Resources.Icones_32.Excluir, null, true, false);
            barButtonItem_Excluir_Regra.ItemClick += new ItemClickEventHandler(this.ObjBotao_Excluir_Regra_ItemClick);
            #endregion

            #region Importação
            RibbonPageGroup ribbonPageGroup_Importacao = objRibbonPage.CALTARIX_Criar_Grupo("Importação", "ribbonPageGroup_Importacao");
            ribbonPageGroup_Importacao.Tag = "##";

            // Both import buttons open the same selection flow, Trazer_Tela_Imprtacao_Regras. They
            // differ only in the eTipo_Importacao_Regras value passed.
            BarButtonItem barButtonItem_Importar_Regras = ribbonPageGroup_Importacao.CALTARIX_Criar_Botao("Importar Regras Antigas (ValnoTra 5.0)", "barButtonItem_Importar_Regras", CALTARIX.Resources.Icones_SVG.Importar_1, null, true, false);
            barButtonItem_Importar_Regras.ItemClick += new ItemClickEventHandler(this.ObjBotao_Importar_Regras_ItemClick);
            BarButtonItem barButtonItem_Copiar_Regras = ribbonPageGroup_Importacao.CALTARIX_Criar_Botao("Importar de Outro Tipo de Movimento", "barButtonItem_Copiar_Regras", CALTARIX.Resources.Icones_SVG.Importar_1, null, true, false);
            barButtonItem_Copiar_Regras.ItemClick += new ItemClickEventHandler(this.ObjBotao_Copiar_Regras_ItemClick);
            #endregion

            #region Duplicação
            // This group's name argument is the same string as the Importação group above. The
            // buttons it holds use their own distinct names, which is how Gerenciar_Ribbon finds
            // them.
            RibbonPageGroup ribbonPageGroup_Duplicação = objRibbonPage.CALTARIX_Criar_Grupo("Duplicação", "ribbonPageGroup_Importacao");
            ribbonPageGroup_Duplicação.Tag = "##";

            BarButtonItem barButtonItem_Duplicar_Condicao = ribbonPageGroup_Duplicação.CALTARIX_Criar_Botao("Duplicar Condição de Aplicação", "barButtonItem_Duplicar_Condicao", CALTARIX.Resources.Icones_16.Copiar, CALTARIX.Resources.Icones_32.Copiar, null, true, false);
            barButtonItem_Duplicar_Condicao.ItemClick += new ItemClickEventHandler(this.ObjBotao_Duplicar_Condicao_ItemClick);
            BarButtonItem barButtonItem_Duplicar_UF = ribbonPageGroup_Duplicação.CALTARIX_Criar_Botao("Duplicar Condição para UF", "barButtonItem_Duplicar_UF", CALTARIX.Resources.Icones_16.Copiar, CALTARIX.Resources.Icones_32.Copiar, null, true, false);
            barButtonItem_Duplicar_UF.ItemClick += new ItemClickEventHandler(this.ObjBotao_Duplicar_UF_ItemClick);
            BarButtonItem barButtonItem_Duplicar_NCM = ribbonPageGroup_Duplicação.CALTARIX_Criar_Botao("Duplicar Condição para NCM", "barButtonItem_Duplicar_NCM", CALTARIX.Resources.Icones_16.Copiar, CALTARIX.Resources.Icones_32.Copiar, null, true, false);
            barButtonItem_Duplicar_NCM.ItemClick += new ItemClickEventHandler(this.ObjBotao_Duplicar_NCM_ItemClick);
            #endregion

            #region Regra
            RibbonPageGroup ribbonPageGroup_Regra = objRibbonPage.CALTARIX_Criar_Grupo("Regra", "ribbonPageGroup_Regra");
            ribbonPageGroup_Regra.Tag = "##";

            BarButtonItem barButtonItem_Detalhar = ribbonPageGroup_Regra.CALTARIX_Criar_Botao("Detalhar Regra Fiscal", "barButtonItem_Detalhar", CALTARIX.Resources.Icones_16.Detalhar, CALTARIX.Resources.Icones_32.Detalhar, null, true, false);
            barButtonItem_Detalhar.ItemClick += new ItemClickEventHandler(this.ObjBotao_Detalhar_Regra_ItemClick);
            // The test button uses the SVG image registered in the designer's svgImageCollection
            // under the key insertequationcaption.
            BarButtonItem barButtonItem_Testar = ribbonPageGroup_Regra.CALTARIX_Criar_Botao("Testar Regras", "barButtonItem_Testar", svgImageCollection["insertequationcaption"], null, true, false);
            barButtonItem_Testar.ItemClick += new ItemClickEventHandler(this.ObjBotao_Testar_Regra_ItemClick);
            #endregion

            #region Fechar
            RibbonPageGroup ribbonPageGroup_Fechar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            ribbonPageGroup_Fechar.Tag = "##";
            BarButtonItem barButtonItem_Fechar = ribbonPageGroup_Fechar.CALTARIX_Criar_Botao_Fechar(null, true, false);
            // Closes the form that hosts this control.
            barButtonItem_Fechar.ItemClick += (e, s) => { ParentForm.Close(); };
            #endregion
        }

        private void ObjBotao_Testar_Regra_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Opens the test form for the movement type currently in the filter. No check is made
            // here, so the value passed can be null.
            frmMapa_Fiscal_Testar objFrm = new frmMapa_Fiscal_Testar();
            objFrm.Tipo_Movimento = caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Tipo_Movimento;
            objFrm.ShowDialog();
        }

        /// <summary>
        /// Executa o detalhamento de uma regra do Mapa Fiscal.
        /// </summary>
        /// <param name="sender">Objeto padrão.</param>
        /// <param name="e">Argumentos de evento.</param>
        private void ObjBotao_Detalhar_Regra_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Nenhum registro selecionado.
            if (gridView_Mapa.FocusedRowHandle < 0)
            {
                Util.Mensagem.Exibir_Aviso(Mensagens_Telas.frmMapa_Fiscal__NaoSelecionado);
                return;
            }

            // This also handles a double click on the grid, which calls it with null event args;
            // the args are never read. It opens the application form with the row's mtex_hifs_id
            // rather than mtex_pkey.
            frmMapa_Fiscal_Excecao_Aplicacao objFrmCadastroRegra_Aplicacao = new frmMapa_Fiscal_Excecao_Aplicacao();
            objFrmCadastroRegra_Aplicacao.ID = gridView_Mapa.GetRowCellValue(gridView_Mapa.FocusedRowHandle, "mtex_hifs_id").ToString();

            // Only an OK result reloads the grid; cancelling leaves it untouched.
            if (objFrmCadastroRegra_Aplicacao.ShowDialog() == DialogResult.OK)
            {
                Atualizar_Grid();
            }
        }

        /// <summary>
        /// Executa a duplicação de uma condição do Mapa Fiscal para NCM.
        /// </summary>
        /// <param name="sender">Objeto padrão.</param>
        /// <param name="e">Argumentos de evento.</param>
        private void ObjBotao_Duplicar_NCM_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Nenhum registro selecionado.
            if (gridView_Mapa.FocusedRowHandle < 0)
            {
                Util.Mensagem.Exibir_Aviso(Mensagens_Telas.frmMapa_Fiscal__NaoSelecionado);
                return;
            }

            // Opens the NCM duplication form for the focused row's mtex_pkey and reloads the grid
            // if it returns OK.
            frmMapa_Fiscal_Duplicar_NCM objFrm = new frmMapa_Fiscal_Duplicar_NCM();
            objFrm.ID = gridView_Mapa.GetRowCellValue(gridView_Mapa.FocusedRowHandle, "mtex_pkey").ToString();

            if (objFrm.ShowDialog() == DialogResult.OK)
            {
                Atualizar_Grid();
            }
        }

        /// <summary>
        /// Executa a duplicação de uma condição do Mapa Fiscal para UF.
        /// </summary>
        /// <param name="sender">Objeto padrão.</param>
        /// <param name="e">Argumentos de evento.</param>
        private void ObjBotao_Duplicar_UF_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Nenhum registro selecionado.
            if (gridView_Mapa.FocusedRowHandle < 0)
            {
                Util.Mensagem.Exibir_Aviso(Mensagens_Telas.frmMapa_Fiscal__NaoSelecionado);
                return;
            }

            // Opens the UF duplication form for the focused row's mtex_pkey and reloads the grid
            // if it returns OK.
            frmMapa_Fiscal_Duplicar_UF objFrm = new frmMapa_Fiscal_Duplicar_UF();
            objFrm.ID = gridView_Mapa.GetRowCellValue(gridView_Mapa.FocusedRowHandle, "mtex_pkey").ToString();

            if (objFrm.ShowDialog() == DialogResult.OK)
            {
                Atualizar_Grid();
            }
        }

        /// <summary>
        /// Executa a duplicação de uma condição do Mapa Fiscal.
        /// </summary>
        /// <param name="sender">Objeto padrão.</param>
        /// <param name="e">Argumentos de evento.</param>
        private void ObjBotao_Duplicar_Condicao_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Nenhum registro selecionado.
            if (gridView_Mapa.FocusedRowHandle < 0)
            {
                Util.Mensagem.Exibir_Aviso(Mensagens_Telas.frmMapa_Fiscal__NaoSelecionado);
                return;
            }

            // Uses the same form as ObjBotao_Detalhar_Condicao_ItemClick, with the same key and
            // movement type. Only Duplicar is true here, so the form works on a copy of the
            // focused condition.
            frmMapa_Fiscal_Excecao objFrm = new frmMapa_Fiscal_Excecao();
            objFrm.ID = gridView_Mapa.GetRowCellValue(gridView_Mapa.FocusedRowHandle, "mtex_pkey").ToString();
            objFrm.Tipo_Movimento = caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Tipo_Movimento;
            objFrm.Duplicar = true;

            if (objFrm.ShowDialog() == DialogResult.OK)
            {
                Atualizar_Grid();
            }
        }

        /// <summary>
        /// Executa a importação de regras de outro tipo de movimento.
        /// </summary>
        /// <param name="sender">Objeto padrão.</param>
        /// <param name="e">Argumentos de evento.</param>
        private void ObjBotao_Copiar_Regras_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Copies rules from another movement type. The copies are moved onto the type selected
            // in the filter.
            Trazer_Tela_Imprtacao_Regras(eTipo_Importacao_Regras.Regras_Novas);
        }

        /// <summary>
        /// Executa a importação de regras do ValnoTra 5.0.
        /// </summary>
        /// <param name="sender">Objeto padrão.</param>
        /// <param name="e">Argumentos de evento.</param>
        private void ObjBotao_Importar_Regras_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Imports rules with the Regras_Antigas option. The copies keep the movement type they
            // were loaded with.
            Trazer_Tela_Imprtacao_Regras(eTipo_Importacao_Regras.Regras_Antigas);
        }

        private enum eTipo_Importacao_Regras
        {
            Regras_Antigas,
            Regras_Novas
        }

        /// <summary>
        /// Exibe a janela de importação de regras.
        /// </summary>
        private void Trazer_Tela_Imprtacao_Regras(eTipo_Importacao_Regras eTipo_Importacao)
        {
            // Both import kinds require a chosen movement type, even though the Regras_Antigas
            // path never passes it on as a destination.
            if (caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Tipo_Movimento == null)
            {
                Mensagem.Exibir_Aviso(Mensagens_Telas.frmMapa_Fiscal__TipoMovimentoInvalido);
                return;
            }

            // Lists the movement types that can be chosen as a source. The list is filtered by the
            // @antigos bit set below.
            Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_frmMapa_Fiscal_Pegar_Movimentos");
            if (eTipo_Importacao == eTipo_Importacao_Regras.Regras_Antigas)
            {
                objSP.Adicionar_Parametro("@antigos", SqlDbType.Bit, true, false);
            }
            else if (eTipo_Importacao == eTipo_Importacao_Regras.Regras_Novas)
            {
                objSP.Adicionar_Parametro("@antigos", SqlDbType.Bit, false, false);
            }
            ConexaoSqlClient objCon;
            objCon = new ConexaoSqlClient(Logon.String_Conexao);
            objCon.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.tpDataTable);
            // An empty list closes the connection and shows a warning instead of the selection
            // dialog.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                String[] arrTipo_Movimento = new String[objSP.Retorno_DataSet.Tables[0].Rows.Count];
                Int32 iIndex = 0;
                foreach (DataRow objRow in objSP.Retorno_DataSet.Tables[0].Rows)
                {
                    // Each choice is shown as "moty_code - moty_desc". For example, a row with
                    // code V01 and description Venda appears as "V01 - Venda".
                    arrTipo_Movimento[iIndex] = string.Format("{0} - {1}", objRow["moty_code"].ToString(), objRow["moty_desc"].ToString());
                    iIndex++;
                }

                // The connection is closed before any dialog opens, so nothing stays open while
                // the user decides.
                objCon.Fechar();
                objSP = null;

                // If the user cancels the combo dialog, the method ends without importing.
                if (caltarixFormularios.CALTARIX_Exibir_Janela_ComboBoxEdit("Tipos de Movimento", "Selecione o Tipo de Movimento cujas regras fiscais serão importadas para o Mapa Fiscal.", true, arrTipo_Movimento, out Dicionario objItemSelecionado, true))
                {
                    if (eTipo_Importacao == eTipo_Importacao_Regras.Regras_Antigas)
                    {
                        // A No answer to either confirmation stops the method before anything is
                        // written.
                        if (Mensagem.Exibir_Pergunta_Sim_Nao("Confirma importação das regras do modelo anterior para o Mapa Fiscal?\n\nAtenção: As regras antigas não serão eliminadas e devem ser excluídas manualmente. Se houver mais de uma importação as mesmas serão duplicadas.") == DialogResult.No)
                        {
                            return;
                        }
                    }
                    else if (eTipo_Importacao == eTipo_Importacao_Regras.Regras_Novas)
                    {
                        if (Mensagem.Exibir_Pergunta_Sim_Nao("Confirma importação das regras existentes no movimento informado para este movimento selecionado atualmente?\n\nAtenção: Se houver mais de uma importação as mesmas serão duplicadas.") == DialogResult.No)
                        {
                            return;
                        }
                    }

                    if (eTipo_Importacao == eTipo_Importacao_Regras.Regras_Antigas)
                    {
                        // The source key is "01" followed by the first four characters of the
                        // chosen item's Chave. For example, a Chave starting with 0123 gives
                        // 010123. A Chave shorter than four characters makes Substring throw.
                        Importar_Regras(string.Format("01{0}", objItemSelecionado.Chave.Substring(0, 4)), null);
                    }
                    else if (eTipo_Importacao == eTipo_Importacao_Regras.Regras_Novas)
                    {
                        // Same source key as above, but the current filter type is passed so the
                        // copies are moved onto it.
                        Importar_Regras(string.Format("01{0}", objItemSelecionado.Chave.Substring(0, 4)), caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Tipo_Movimento);
                    }

                    // The grid is reloaded again after Importar_Regras returns.
                    Atualizar_Grid();
                }
            }
            else
            {
                // The connection is closed here because the branch above that closes it did not
                // run.
                objCon.Fechar();
                Mensagem.Exibir_Aviso("O tipo de movimento selecionado não possui regras antigas para importação.");
            }
        }

        /// <summary>
        /// Executa a exclusão de uma regra do Mapa Fiscal.
        /// </summary>
        /// <param name="sender">Objeto padrão.</param>
        /// <param name="e">Argumentos de evento.</param>
        private void ObjBotao_Excluir_Regra_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Pega os códigos selecionados
            var lstMapaFiscal_Pkey = CALTARIX.Winforms.Util.Funcoes_GridView.Pegar_Chaves(gridView_Mapa, "Sel", "mtex_pkey");

            // Valida se tem pelo menos um item selecionado.
            if (lstMapaFiscal_Pkey.Count <= 0)
            {
                Util.Mensagem.Exibir_Aviso(Mensagens_Telas.frmMapa_Fiscal__NaoSelecionado);
                return;
            }

            // One checked row needs a simple yes/no answer. Two or more require the stronger
            // critical confirmation, which states how many rules and their fiscal histories will
            // be removed.
            if (lstMapaFiscal_Pkey.Count == 1)
            {
                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma exclusão da regra selecionada? Atenção, não é possível desfazer essa operação.") == DialogResult.No)
                {
                    return;
                }
            }
            else
            {
                CALTARIXFormularios objFrm = new CALTARIXFormularios();
                if (!objFrm.CALTARIX_Exibir_Confirmacao_Critica("Exclusão de regras fiscais em lote", $"{lstMapaFiscal_Pkey.Count} regras do mapa fiscal serão excluídas, junto com os históricos fiscais delas. A exclusão não pode ser desfeita.")) return;
            }

            // Excluir os dados selecionados.
            Util.Trabalho.Iniciar(true);
            // The flag records whether a transaction is open, so the catch block rolls back only
            // between Transacao_Begin and a successful commit.
            ConexaoSqlClient objCon = null;
            Boolean blnTransacaoAtiva = false;

            try
            {
                objCon = new ConexaoSqlClient(Util.Logon.String_Conexao);

                // Inicia a transação
                objCon.Transacao_Begin();
                blnTransacaoAtiva = true;

                // Atualiza os dados
                String sSql = String.Empty;
                // Walks every data row by row handle, from 0 to DataRowCount - 1, and acts only on
                // rows whose Sel box is checked.
                for (Int32 i = 0; i <= gridView_Mapa.DataRowCount - 1; i++)
                {
                    if (Convert.ToBoolean(gridView_Mapa.GetRowCellValue(i, "Sel")))
                    {
                        // Exclui as condições do Mapa Fiscal
                        sSql = String.Format("DELETE FROM moviment_type_exception WHERE mtex_pkey = '{0}'", gridView_Mapa.GetRowCellValue(i, "mtex_pkey").ToString().Replace("'", "''"));
                        // The key is inserted into the SQL text with single quotes doubled, so an
                        // mtex_pkey value containing a quote keeps the literal intact.
                        objCon.Executar_Sql(sSql);

                        // Exclui o histórico fiscal que estava vinculada a esta regra(item de nota).
                        sSql = String.Format("DELETE FROM Historicos_Fiscais WHERE hifs_id = {0}", Convert.ToInt64(gridView_Mapa.GetRowCellValue(i, "mtex_hifs_id")));
                        // The history id goes through Convert.ToInt64, so it reaches the SQL text
                        // as a plain number. A null or non-numeric cell throws and triggers the
                        // rollback below.
                        objCon.Executar_Sql(sSql);
                    }
                }

                // Confirma a transação.
                objCon.Transacao_Commit(false);
                // Once the commit has succeeded, a later error no longer attempts a rollback.
                blnTransacaoAtiva = false;
            }
            catch (Exception ex)
            {
                // Cancela a transação.
                if (objCon != null && objCon.Estado_Conexao == System.Data.ConnectionState.Open)
                {
                    // Rolls back only if the connection is still open and a transaction was
                    // started. This undoes both kinds of DELETE for every row.
                    if (blnTransacaoAtiva) objCon.Transacao_Rollback();
                }
                Util.Trabalho.Descansar();

                // Processa o erro encontrado.
                Util.Erros.Processar_Erro(ex);
                // On failure the method returns before reloading the grid, so the deleted rows
                // stay visible. The finally block below still closes the connection.
                return;
            }
            finally
            {
                if (objCon != null && objCon.Estado_Conexao == System.Data.ConnectionState.Open)
                {
                    // Runs on both success and failure and closes the connection only if it is
                    // still open.
                    objCon.Fechar();
                }
            }

            // After a successful delete, the grid is reloaded and then the busy indicator started
            // before the transaction is cleared.
            Atualizar_Grid();
            Util.Trabalho.Descansar();
        }

        /// <summary>
        /// Executa o detalhamento de uma condição do Mapa Fiscal.
        /// </summary>
        /// <param name="sender">Objeto padrão.</param>
        /// <param name="e">Argumentos de evento.</param>
        private void ObjBotao_Detalhar_Condicao_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Nenhum registro selecionado.
            if (gridView_Mapa.FocusedRowHandle < 0)
            {
                Util.Mensagem.Exibir_Aviso(Mensagens_Telas.frmMapa_Fiscal__NaoSelecionado);
                return;
            }

            // Opens the condition form for editing the focused row's mtex_pkey. Duplicar is false,
            // so the form works on the existing condition instead of a copy.
            frmMapa_Fiscal_Excecao objFrmCadastroRegra = new frmMapa_Fiscal_Excecao();
            objFrmCadastroRegra.ID = gridView_Mapa.GetRowCellValue(gridView_Mapa.FocusedRowHandle, "mtex_pkey").ToString();
            objFrmCadastroRegra.Tipo_Movimento = caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Tipo_Movimento;
            objFrmCadastroRegra.Duplicar = false;

            if (objFrmCadastroRegra.ShowDialog() == DialogResult.OK)
            {
                Atualizar_Grid();
            }
        }

        /// <summary>
        /// Executa a inserção de uma nova regra no Mapa Fiscal.
        /// </summary>
        /// <param name="sender">Objeto padrão.</param>
        /// <param name="e">Argumentos de evento.</param>
        private void ObjBotao_Nova_Condicao_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Valida o tipo de movimento.
            if (caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Tipo_Movimento == null)
            {
                Util.Mensagem.Exibir_Aviso(Mensagens_Telas.frmMapa_Fiscal__TipoMovimentoInvalido);
                return;
            }

            // No ID is set, so the form starts a new condition for the current movement type.
            frmMapa_Fiscal_Excecao objFrmCadastroRegra = new frmMapa_Fiscal_Excecao();
            objFrmCadastroRegra.Tipo_Movimento = caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Tipo_Movimento;
            
            objFrmCadastroRegra.ShowDialog();

            // Reading the form's DialogResult after ShowDialog returns gives the same value
            // ShowDialog returned, so only OK reloads the grid.
            if (objFrmCadastroRegra.DialogResult == DialogResult.OK)
            {
                Atualizar_Grid();
            }
        }
    }
}
