using System;
using System.Data;
using System.Windows.Forms;
using CALTARIX.Extensions;
using BriveVan.Componentes.Extensoes;


namespace BriveVan.Estoque.Kardex
{
    /// <summary>
    /// Ficha de estoque de um Produto.
    /// </summary>
    public partial class uscManutencao_Kardex_Ficha : UserControl
    {
        #region Variáveis Pessoais

        /// <summary>
        /// True after the first call to Carregar.
        /// </summary>
        public bool Carregado { get; set; } = false;

        /// <summary>
        /// Form Pai.
        /// </summary>
        private Form myOwner;

        /// <summary>
        /// Controle de listagem das movimentações da ficha de estoque de um produto.
        /// </summary>
        uscManutencao_Kardex_Ficha_Listagem myUscListagem = new uscManutencao_Kardex_Ficha_Listagem();

        /// <summary>
        /// Controle de listagem dos empenhos de um produto.
        /// </summary>
        BriveVan._Especifico.AZ.Consulta_Estoque.uscSaldo_Estoque myAZ_Saldo_Estoque;
        /// <summary>
        /// Created in the constructor for every customization, unlike myAZ_Saldo_Estoque.
        /// </summary>
        uscManutencao_Kardex_Ficha_Empenhos myUscEmpenhos;

        #endregion


        #region Eventos Públicos

        /// <summary>
        /// Disparado ao carregar o produto nesta user control.
        /// </summary>
        public event EventHandler<EventArgs> CALTARIX_Carregou_Produto;

        /// <summary>
        /// Disparado ao descarregar o produto nesta user control.
        /// </summary>
        public event EventHandler<EventArgs> CALTARIX_Descarregou_Produto;

        #endregion


        #region Propriedades Públicas

        /// <summary>
        /// Produto atual que está sendo exibido.
        /// </summary>
        public BriveVan.Objetos.clsProduto CALTARIX_Produto { get => this.caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Produto; }

        #endregion


        #region Construtor

        /// <summary>
        /// Método padrão. Método Construtor da Classe.
        /// </summary>
        /// <param name="owner">Form Pai</param>
        public uscManutencao_Kardex_Ficha(Form owner)
        {
            // Kept so the commitments control can be built with the same owner form.
            myOwner = owner;


            // Inicializa os componentes da ui
            InitializeComponent();


            // Inicializa os componentes de controle empenhos.
            this.myUscEmpenhos = new uscManutencao_Kardex_Ficha_Empenhos(this.myOwner);


            // Limpar_Indicadores touches myUscEmpenhos, so the empenhos control has to be created
            // before this handler can fire.
            this.caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Descarregar += (s, e) =>
            {
                CALTARIX.ConexaoSqlClient objCon = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                Limpar_Indicadores(objCon);
                objCon.Fechar();
            };

            this.caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Carregou += (s, e) =>
            {
                Util.Trabalho.Iniciar(true);
                this.Carregar_Produto();
                Util.Trabalho.Descansar();
            };

            // Captura o evento do botão de detalhes.
            this.simpleButton_Detalhes.Click += (s, e) =>
            {
                Util.Trabalho.Iniciar(true);
                // The button is enabled only while a product is loaded (see Carregar_Produto),
                // which makes Pkey available here.
                Util.Navegacao_Rapida.Abrir_Cadastro_Produto(this.caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Produto.Pkey);
                Util.Trabalho.Descansar();
            };

            // Evento disparado ao mudar o almoxarifado escolhido
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit.Controle_SearchLookUpEdit.EditValueChanged += (s, e) =>
            {
                // A warehouse change reloads the indicators but only clears the listing and
                // commitments. Those grids stay empty until the refresh button or the commitments
                // tab loads them again.
                Util.Trabalho.Iniciar(true);
                this.Carregar_Produto();
                this.myUscListagem.Limpar();
                // The new warehouse is passed on before clearing, so the next load of the
                // commitments uses it.
                this.myUscEmpenhos.Almoxarifado = this.caltarixFiltro_Almoxarifado_searchLookUpEdit.Almoxarifado;
                this.myUscEmpenhos.Limpar();
                Util.Trabalho.Descansar();
            };

            // Evento disparado ao alterar um mestre do grid
            this.myUscListagem.CALTARIX_Alterou_Registro += (s, e) =>
            {
                this.Atualizar_Grid();
            };

            // Evento do botão atualizar
            this.simpleButton_AtualizarGrid.Click += (s, e) =>
            {
                this.Atualizar_Grid();
            };

            // Evento do botão de alterar localização
            this.simpleButton_Alterar_Localizacao.Click += (s, e) =>
            {
                // Without a product key there is no record to update, so the click does nothing.
                if (this.caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Produto == null || this.caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Produto.Pkey.IsNullOrWhiteSpace()) return;
                
                String cValor = this.textEdit_Localizacao.Text;
                BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios objFormulario = new BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios();
                // The current location is passed by ref as the initial text. Cancelling the dialog
                // leaves everything unchanged.
                if (!objFormulario.CALTARIX_Exibir_Janela_TextEdit("Alterar a Localização", "Entre com a nova localização", true, ref cValor)) return;

                CALTARIX.ConexaoSqlClient objCon = null;
                try
                {
                    objCon = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                    // Trimmed once, so the saved value and the displayed value are identical.
                    cValor = cValor.Trim();

                    // A fresh object carrying only the key is enough to update the location.
                    BriveVan.Objetos.clsProduto objProduto = new Objetos.clsProduto(Util.Sessao.Sessao_Atual, objCon);
                    objProduto.Pkey = this.caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Produto.Pkey;
                    objProduto.Atualizar_Localizacao(cValor);

                    // Updated only after the save succeeds. If it throws, the box keeps the old
                    // value.
                    this.textEdit_Localizacao.Text = cValor;
                }
                catch(Exception err)
                {
                    Util.Erros.Processar_Erro(err);
                }
                finally
                {
                    // Closed only if the connection actually opened, since the constructor or the
                    // update may have failed first.
                    if (objCon != null && objCon.Estado_Conexao == ConnectionState.Open) objCon.Fechar();
                }

            };

            // Evento do tabbedcontrol que está sendo trocado
            this.tabbedControlGroup_Tab.SelectedPageChanged += (s, e) =>
            {
                // Verifica se foi selecionado o tab de empenhos, irá carregar os dados do grid do tab, se foi outro tab são processamentos desnecessários
                if (e.Page == this.layoutControlGroup_Empenhos)
                {
                    // Loading happens only when a product with a key is set. Otherwise the tab is
                    // emptied.
                    if (this.caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Produto != null && !this.caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Produto.Pkey.IsNullOrWhiteSpace())
                    {
                        CALTARIX.ConexaoSqlClient objCon = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                        // The warehouse is copied on every tab selection, so the commitments
                        // always follow the current filter.
                        this.myUscEmpenhos.Almoxarifado = this.caltarixFiltro_Almoxarifado_searchLookUpEdit.Almoxarifado;
                        this.myUscEmpenhos.Carregar(objCon, this.caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Produto);

                        objCon.Fechar();
                    }
                    else this.myUscEmpenhos.Limpar();
                }
                else if (e.Page == this.layoutControlGroup_AZ_Consolidado)
                {
                    // The AZ grid is loaded only when a product with a key is set. Otherwise it
                    // keeps its previous contents.
                    if (this.caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Produto != null && !this.caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Produto.Pkey.IsNullOrWhiteSpace()) this.myAZ_Saldo_Estoque.Carregar(this.caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Produto);
                }
                
            };
        }

        #endregion


        #region Métodos

        /// <summary>
        /// Inicializa os componentes.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // The AZ tab is hidden by default and shown only under the "AZ" customization below.
            this.layoutControlGroup_AZ_Consolidado.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            // Configuração da aba Listagem de Ficha do Kardex.
            this.Dock = DockStyle.Fill;
            {
                this.myUscListagem.Dock = DockStyle.Fill;
                this.xtraUserControl_Ficha.Controls.Add(this.myUscListagem);
            }


            // Configuração da aba Empenhos.
            this.myUscEmpenhos.Dock = DockStyle.Fill;
            this.xtraUserControl_Empenhos.Controls.Add(this.myUscEmpenhos);


            // Configuração aba AZ Consolidado
            if(Util.Logon.Empresa.ID_Customizacao == "AZ")
            {
                this.myAZ_Saldo_Estoque = new BriveVan._Especifico.AZ.Consulta_Estoque.uscSaldo_Estoque();
                this.myAZ_Saldo_Estoque.Dock = DockStyle.Fill;
                this.xtraUserControl_AZ_Consolidado.Controls.Add(this.myAZ_Saldo_Estoque);

                this.layoutControlGroup_AZ_Consolidado.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
            


            // Configura o Componente de período
            this.caltarixPeriodo.CALTARIX_Data_Inicial = DateTime.Now.AddDays((-30));
            this.caltarixPeriodo.CALTARIX_Data_Final = DateTime.Now;

            // Carrega os almoxarifados no filtro de almoxarifados
            CALTARIX.ConexaoSqlClient objCon = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit.CALTARIX_Carregar(objCon, null);
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit.Almoxarifado = Util.Logon.Filial_Atual.Almoxarifado_Padrao;

            // The screen starts in the cleared state, with the filters and buttons disabled until
            // a product is loaded.
            this.Limpar_Indicadores(objCon);
            objCon.Fechar();
        }


        /// <summary>
        /// Carrega o produto atual nos indicadores dos componentes acima do tab.
        /// </summary>
        private void Carregar_Produto()
        {
            CALTARIX.ConexaoSqlClient objCon = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            // The timestamp comes from the database server, not the local clock, and marks when
            // the balances were read.
            this.simpleLabelItem_DataHora.Text = objCon.Pegar_Data_Servidor().ToString();

            if (this.caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Produto != null && !this.caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Produto.Pkey.IsNullOrWhiteSpace())
            {
                this.caltarixFiltro_Almoxarifado_searchLookUpEdit.Enabled = true;
                this.simpleButton_AtualizarGrid.Enabled = true;
                this.simpleButton_Detalhes.Enabled = true;
                this.caltarixPeriodo.Enabled = true;
                this.simpleButton_Alterar_Localizacao.Enabled = true;

                // Pega a localização do Produto
                BriveVan.Objetos.clsProduto objProduto = new BriveVan.Objetos.clsProduto(null, objCon);
                objProduto.Pkey = this.caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Produto.Pkey;
                // Only the Localizacao attribute is read for this product.
                objProduto.Carregar_Atributo(objProduto, "Localizacao");
                this.textEdit_Localizacao.Text = objProduto.Localizacao;

                // Carrega as informações dos saldos e preenche nos componentes da parte superior da tela.
                BriveVan.Negocios.Estoque.Resumo_Saldos.Resumo_Saldos objRegra = new BriveVan.Negocios.Estoque.Resumo_Saldos.Resumo_Saldos(
                    Util.Sessao.Sessao_Atual, objCon, this.caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Produto);
                if(this.caltarixFiltro_Almoxarifado_searchLookUpEdit.Almoxarifado != null)
                {
                    objRegra.Carregar_Saldo_Estoque(this.caltarixFiltro_Almoxarifado_searchLookUpEdit.Almoxarifado);
                }
                else
                {
                    objRegra.Carregar_Saldo_Estoque();
                }
                // The on-order and in-production balances are loaded without the warehouse filter.
                objRegra.Carregar_Saldo_Encomendado();
                objRegra.Carregar_Saldo_Em_Producao(true);

                // The format gives at least two and at most six decimals. For example, 1234.5
                // shows as 1,234.50 and 0.1234567 as 0.123457. The separators follow the current
                // culture.
                this.simpleLabelItem_Saldo_Empenhado.Text = objRegra.Saldo_Empenhado.ToString("#,###,##0.00####");
                this.simpleLabelItem_Saldo_Disponivel.Text = objRegra.Saldo_Disponivel.ToString("#,###,##0.00####");
                this.simpleLabelItem_Saldo_Fisico.Text = objRegra.Saldo_Fisico.ToString("#,###,##0.00####");
                this.simpleLabelItem_Saldo_Encomendado.Text = objRegra.Saldo_Encomendado.ToString("#,###,##0.00####");
                this.simpleLabelItem_Saldo_Em_Producao.Text = objRegra.Saldo_Em_Producao.ToString("#,###,##0.00####");
                this.simpleLabelItem_Saldo_Quarentena.Text = objRegra.Saldo_Quarentena.ToString("#,###,##0.00####");

                // Raised only after every balance label has been filled.
                this.CALTARIX_Carregou_Produto?.Invoke(this, new EventArgs());
            }
            else
            {
                this.Limpar_Indicadores(objCon);
            }

            objCon.Fechar();
        }


        /// <summary>
        /// Limpa os indicadores.
        /// </summary>
        private void Limpar_Indicadores(CALTARIX.ConexaoSqlClient objConexao)
        {
            // These controls stay disabled until Carregar_Produto finds a product with a key and
            // enables them again.
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit.Enabled = false;
            this.simpleButton_Detalhes.Enabled = false;
            this.simpleButton_AtualizarGrid.Enabled = false;
            this.caltarixPeriodo.Enabled = false;
            this.simpleButton_Alterar_Localizacao.Enabled = false;

            this.textEdit_Localizacao.Text = string.Empty;
            this.simpleLabelItem_Saldo_Empenhado.Text = " ";
            this.simpleLabelItem_Saldo_Disponivel.Text = " ";
            this.simpleLabelItem_Saldo_Fisico.Text = " ";
            this.simpleLabelItem_Saldo_Encomendado.Text = " ";
            this.simpleLabelItem_Saldo_Em_Producao.Text = " ";
            this.simpleLabelItem_Saldo_Quarentena.Text = " ";
            
            // This is also refreshed on clear, so the label always shows the server time of the
            // last load or clear.
            this.simpleLabelItem_DataHora.Text = objConexao.Pegar_Data_Servidor().ToString();


            // Limpa os usc's
            this.myUscListagem.Limpar();
            this.myUscEmpenhos.Limpar();
            if (this.myAZ_Saldo_Estoque != null) this.myAZ_Saldo_Estoque.Limpar();

            // Raised on every clear, including the initial one from Inicializar_Componentes and
            // whenever Carregar_Produto finds no product.
            this.CALTARIX_Descarregou_Produto?.Invoke(this, new EventArgs());
        }


        /// <summary>
        /// Método que carrega os componentes e faz as primeiras configurações na tela!
        /// </summary>
        public void Carregar()
        {
            // Se for a primeira vez que é Carregado!
            if (!Carregado)
            {
                // Inicializa todos os Componentes da Tela e parametriza todos os filtros.
                Inicializar_Componentes();
            }

            // Set after the first run, so later calls skip Inicializar_Componentes and do not add
            // the child controls to their containers twice.
            Carregado = true;

        }

        /// <summary>
        /// Carrega o produto de forma inicial conforme passado, o autombrimento do grid é condicional.
        /// </summary>
        /// <param name="objProduto"></param>
        /// <param name="bAutoAtualizarGrid"></param>
        public void Carregar_Produto(BriveVan.Objetos.clsProduto objProduto, bool bAutoAtualizarGrid = true)
        {
            this.caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Produto = objProduto;
            // The refresh button's Click handler calls Atualizar_Grid, so this takes the same path
            // as a user click.
            if (bAutoAtualizarGrid) this.simpleButton_AtualizarGrid.PerformClick();
        }


        /// <summary>
        /// Recarrega o grid.
        /// </summary>
        private void Atualizar_Grid()
        {
            // With no product there is nothing to list. The refresh button is disabled and no
            // connection is opened.
            if(this.caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Produto == null || this.caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Produto.Pkey.IsNullOrWhiteSpace())
            {
                this.simpleButton_AtualizarGrid.Enabled = false;
                return;
            } 


            CALTARIX.ConexaoSqlClient objCon = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);


            // Trabalho para a user control de empenho
            if (this.tabbedControlGroup_Tab.SelectedTabPage == this.layoutControlGroup_Empenhos) this.myUscEmpenhos.CALTARIX_Trabalho_Iniciar();


            // Recarrega o meu grid de listagem
            this.myUscListagem.Carregar(this.caltarixFiltro_Almoxarifado_searchLookUpEdit.Almoxarifado, this.caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Produto, this.caltarixPeriodo.CALTARIX_Data_Inicial, this.caltarixPeriodo.CALTARIX_Data_Final);

            // Carrega os registros de empenho na user control.
            if(this.tabbedControlGroup_Tab.SelectedTabPage == this.layoutControlGroup_Empenhos)
            {
                this.myUscEmpenhos.Carregar(objCon, this.caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Produto);
            }
            else if(this.tabbedControlGroup_Tab.SelectedTabPage == this.layoutControlGroup_AZ_Consolidado)
            {
                // myAZ_Saldo_Estoque exists only under the "AZ" customization. This branch is
                // reached only while that tab is selected, and the tab is visible only under the
                // same check in Inicializar_Componentes.
                this.myAZ_Saldo_Estoque.Carregar(this.caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Produto);
            }


            // Fecha a conexão e finaliza o trabalho para as user controls abertas
            objCon.Fechar();
            this.myUscListagem.CALTARIX_Trabalho_Descansar();
            this.myUscEmpenhos.CALTARIX_Trabalho_Descansar();


            // Habilita o botão de atualizar
            this.simpleButton_AtualizarGrid.Enabled = true;

        }


        /// <summary>
        /// Cria os botões da ribbon.
        /// </summary>
        public void Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        {
            DevExpress.XtraBars.Ribbon.RibbonPageGroup objGrupoFechar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            objGrupoFechar.Tag = "##";
            DevExpress.XtraBars.BarButtonItem objBt = objGrupoFechar.CALTARIX_Criar_Botao_Fechar();
            // Closes the form that hosts this control.
            objBt.ItemClick += (e, s) => { this.ParentForm.Close(); };
        }

        #endregion

    }
}
