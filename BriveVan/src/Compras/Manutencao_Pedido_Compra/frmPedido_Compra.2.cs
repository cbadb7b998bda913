using System;
using System.Collections.Generic;
using System.Windows.Forms;

using CALTARIX.Dominio.Sistema.Seguranca;
using CALTARIX.Extensions;
using CALTARIX.Resources.Extensions;

using DevExpress.Utils.Controls;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;

using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using BriveVan.Negocios.Compras.Pedido_Compra;

namespace BriveVan.Compras.Manutencao_Pedido_Compra
{
    /// <summary>
    /// Tela de Manutenção de Pedidos de Compra
    /// </summary>
    /// <remarks>
    /// <para><b>Modo de uso 1:</b>
    /// <code>
    /// frmPedido_Compra oForm = new frmPedido_Compra(true);
    /// oForm.Carregar(oPedido);
    /// oForm.ShowDialog();
    /// </code>
    /// </para>
    /// <para><b>Modo de uso 2:</b>
    /// <code>
    /// frmPedido_Compra oForm = new frmPedido_Compra(true);
    /// oForm.Novo();
    /// if (oForm.ShowDialog() == DialogResult.OK)
    /// {
    ///     //Ok
    /// }
    /// </code>
    /// </para>
    /// </remarks>
    public partial class frmPedido_Compra : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Referência ao objeto de negócios
        /// </summary>
        public BriveVan.Negocios.Compras.Pedido_Compra.Pedido_Compra Pedido { get { return myPedido; } }
        //Variáveis de classe - Privadas
        private Negocios.Compras.Pedido_Compra.Pedido_Compra myPedido = null;
        private bool myCarregando = false;
        private bool myEditavel = false;
        /// <summary>
        /// Trimmed in Novo_PV_FENVETOR. It stays empty for every other way of starting an order and
        /// is passed to the customer-specific adjustment after saving.
        /// </summary>
        private string myFENVETOR_Selo_Docu_Numb = string.Empty; //Número do Pedido de Venda (Orçamento).
        //Vincula os Componentes de Cada TAB
        private uscPedido_Compra_Geral myUscPedido_Compra_Geral;
        private uscPedido_Compra_Itens myUscPedido_Compra_Itens;
        private uscPedido_Compra_Outros myUscPedido_Compra_Outros;
        /// <summary>
        /// Construtor principal
        /// </summary>
        public frmPedido_Compra(bool bEditavel)
        {
            myEditavel = bEditavel;
            //Vincula os Componentes de Cada TAB
            myUscPedido_Compra_Geral = new uscPedido_Compra_Geral(myEditavel);
            myUscPedido_Compra_Itens = new uscPedido_Compra_Itens(myEditavel);
            myUscPedido_Compra_Outros = new uscPedido_Compra_Outros(myEditavel);
            InitializeComponent();
            Inicializar_Componentes();
            // A non-empty suffix text replaces the notes on the Outros tab. Null or whitespace
            // text leaves the notes unchanged.
            myUscPedido_Compra_Geral.CALTARIX_SufixoChanged += new EventHandler<BriveVan.Objetos.GenericoEventArgs>((s, e) =>
            {
                if (!e.InfoString.IsNullOrWhiteSpace())
                {
                    myUscPedido_Compra_Outros.Observacoes = e.InfoString;
                }
            });
            myUscPedido_Compra_Geral.CALTARIX_AlterouCampo += new EventHandler<uscPedido_Compra_Geral.AlterouCampo_EventArgs>(MyUscPedido_Compra_Geral_CALTARIX_AlterouCampo);
            // These are raised after the handlers are attached, so the Outros and Itens tabs get
            // the initial branch and issue date.
            myUscPedido_Compra_Geral.Invoke_CALTARIX_CarregouFilial();
            myUscPedido_Compra_Geral.Invoke_CALTARIX_AlterouEmissao();

            //Cancelar
            this.simpleButton_Fechar.Click += (s, e) =>
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();                                            
            };
            //Duplicar
            this.simpleButton_Duplicar.Click += (s, e) => this.Duplicar();
            //Salvar
            this.simpleButton_Salvar_Manter.Click += (s, e) => this.Salvar();
            //Salvar e Fechar
            this.simpleButton_Salvar_Fechar.Click += (s, e) => {
                if (Salvar())
                {

                    //SOMENTE CARREGA A REQUISIÇÃO PARA COMPOR O PEDIDO DE COMPRA                                     
                    CALTARIX.ConexaoSqlClient myCon = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                    // Parameter value "1" means the requisition dialog must require supervisor
                    // approval. Any other value, including empty, turns this off.
                    bool requisicaoSupervisor = BriveVan.Objetos.clsParametro.Pegar(myCon, "ERP_REQU_SUPERV_OBRIGATORIO").Valor == "1";
                    myCon.Fechar();

                    //Critério Fornecedor e Data para as Requisições selecionadas acima!!!
                    frmPedido_Compra_Requisicao myRequisicoes = new frmPedido_Compra_Requisicao();
                    // The requisition dialog is shown only when Carregar reports there is
                    // something to link. It uses the key of the order just saved, so it must run
                    // after Salvar succeeded.
                    if (myRequisicoes.Carregar(myPedido.Cabecalho.Pedido.Pkey, requisicaoSupervisor))
                        myRequisicoes.ShowDialog();


                    //Sair fechando o formulário (caberá ao chamador descarregar os dados de referência dessa tela)
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            };
          
        }

        /// <summary>
        /// Keeps the three tabs in sync: each field change raised by the Geral tab is pushed into
        /// the tab that depends on it. Only one field is handled per event, the first matching
        /// branch.
        /// </summary>
        private void MyUscPedido_Compra_Geral_CALTARIX_AlterouCampo(object sender, uscPedido_Compra_Geral.AlterouCampo_EventArgs e)
        {
            if (e.Campo_Alterado == uscPedido_Compra_Geral.AlterouCampo_EventArgs.eCampo.Filial)
                myUscPedido_Compra_Outros.Carregar_Endereco_Entrega_por_Filial(e.Filial);                
            else if (e.Campo_Alterado == uscPedido_Compra_Geral.AlterouCampo_EventArgs.eCampo.Fornecedor)
                myUscPedido_Compra_Itens.Fornecedor = e.Fornecedor;
            else if (e.Campo_Alterado == uscPedido_Compra_Geral.AlterouCampo_EventArgs.eCampo.Tipo_Movimento)
                myUscPedido_Compra_Itens.Tipo_Movimento = e.Tipo_Movimento;
            else if (e.Campo_Alterado == uscPedido_Compra_Geral.AlterouCampo_EventArgs.eCampo.Emissao)
                myUscPedido_Compra_Itens.Emissao = e.Emissao;
            else if (e.Campo_Alterado == uscPedido_Compra_Geral.AlterouCampo_EventArgs.eCampo.Sufixo)
                myUscPedido_Compra_Itens.Sufixo = e.Sufixo;
            else if (e.Campo_Alterado == uscPedido_Compra_Geral.AlterouCampo_EventArgs.eCampo.Importado)
            {
                myUscPedido_Compra_Itens.Importado = e.Importado;
                myUscPedido_Compra_Itens.Importado_Moeda = e.Moeda;
                bool bRecalcular = false;
                // While Carregar runs, myCarregando is true, so the rate coming from the stored
                // order is taken as is and prices are never recalculated or questioned during a
                // load.
                if (!myCarregando)
                {
                    // The question is asked only when all four hold: the order is imported, the
                    // new rate is positive, there is at least one item, and the rate differs from
                    // the one the Itens tab already holds. An order with no items or a zero rate
                    // never prompts.
                    if (e.Importado
                        && e.Cotacao_Moeda > 0M
                        && myPedido.Itens.Itens.Count > 0
                        && myUscPedido_Compra_Itens.Importado_Cotacao != e.Cotacao_Moeda)
                    {
                        bRecalcular = Util.Mensagem.Exibir_Pergunta_Sim_Nao("Deseja recalcular os preços unitários do sitens com base na nova cotação?") == System.Windows.Forms.DialogResult.Yes;
                    }
                }
                // The new rate is stored only after the comparison above. Moving this line earlier
                // would make the rates always equal and the question would never be asked.
                myUscPedido_Compra_Itens.Importado_Cotacao = e.Cotacao_Moeda;
                if (bRecalcular)
                {
                    // Prices are recalculated first and expenses are apportioned again after, so
                    // the apportionment uses the new unit prices.
                    myPedido.Recalcular_Pedido_Moeda_Estrangeira(e.Moeda, e.Cotacao_Moeda);
                    myUscPedido_Compra_Geral.Ratear_Despesas();
                }
                // Runs on every Importado change, whether or not prices were recalculated, so the
                // import indicators follow the current state.
                myUscPedido_Compra_Itens.Ajustar_Indicadores_Visuais_Importacao();
            }
        }

        //Métodos de classe - Privados
        private void Inicializar_Componentes()
        {
            //Propriedades visuais
            this.CALTARIX_Ajustar_Icone(CALTARIX.Resources.Icones_SVG.Atmos);
            //Botões
            this.simpleButton_Fechar.Text = CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00012;
            this.simpleButton_Fechar.CALTARIX_Ajustar_Icone(CALTARIX.Resources.Icones_32.Fechar, DevExpress.XtraEditors.ImageLocation.TopCenter, DevExpress.XtraEditors.ImageAlignToText.LeftCenter);
            this.simpleButton_Salvar_Manter.Text = CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00065;
            this.simpleButton_Salvar_Fechar.Text = CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00066;
            this.simpleButton_Duplicar.Text = CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00062;
            //Abas de Seleção
            this.layoutControlGroup_Anexos.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            //Vincular os Controles com o que de fato efetua as Tarefas!
            this.myUscPedido_Compra_Geral.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl_Geral.Controls.Add(myUscPedido_Compra_Geral);
            this.myUscPedido_Compra_Outros.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl_Outros.Controls.Add(myUscPedido_Compra_Outros);
            this.myUscPedido_Compra_Itens.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl_Itens.Controls.Add(myUscPedido_Compra_Itens);

            //Verificar se o formulario é editavel
            //Arrumar os botões de salvar e duplicar para aparecerem apenas quando o formulario for editavel
            this.simpleButton_Duplicar.Visible = myEditavel;
            // Read-only mode hides every action that changes data. Only Fechar stays visible.
            this.simpleButton_Salvar_Manter.Visible = myEditavel;
            this.simpleButton_Salvar_Fechar.Visible = myEditavel;

        }
        /// <summary>
        /// Inicia novo pedido
        /// </summary>
        public void Novo()
        {
            // Each Novo overload builds a new business object for the current session and then
            // runs _Novo, so the tabs always point to the new object.
            clsPedido_Compra oPedido = new clsPedido_Compra(Util.Sessao.Sessao_Atual);
            myPedido = new Pedido_Compra(oPedido);
            myPedido.Novo();
            //Resto de código comum - Novo em qualquer forma
            _Novo();
        }
        /// <summary>
        /// Inicia novo pedido apartir de uma requisição - por hora apenas em manutenção de requisição de compra.
        /// </summary>
        /// <param name="requisicoes"></param>
        public void Novo(List<BriveVan.Objetos.clsRequisicao_Compra> requisicoes)
        {
            clsPedido_Compra oPedido = new clsPedido_Compra(Util.Sessao.Sessao_Atual);
            myPedido = new Pedido_Compra(oPedido);
            myPedido.Novo(requisicoes);
            //Resto de código comum - Novo em qualquer forma
            _Novo();
            //os itens precisam ser atualizados...          
            System.ComponentModel.PropertyChangedEventArgs e = new System.ComponentModel.PropertyChangedEventArgs("Itens");
            // Items from requisitions arrive after the Geral tab was loaded, so a "Itens" change
            // is raised by hand to update it.
            myUscPedido_Compra_Geral.Itens_PropertyChanged(this, e);
        }
        /// <summary>
        /// ** Novo no formato tradicional. ** Inicia novo pedido apartir de uma sugestão de compra executado pela rotina de logistica de compras. 
        /// </summary>
        /// <param name="itens_sugeridos"></param>
        public void Novo(List<Pedido_Compra.clsNovoItem> itens_sugeridos)
        {
            clsPedido_Compra oPedido = new clsPedido_Compra(Util.Sessao.Sessao_Atual);
            myPedido = new Pedido_Compra(oPedido);
            myPedido.Novo(itens_sugeridos);
            //Resto de código comum - Novo em qualquer forma
            _Novo();
        }
        /// <summary>
        /// Inicia novo pedido originado em um Documento de Origem do tipo Pedido de Venda
        /// </summary>
        public void Novo_PV_FENVETOR( string sSeli_SQL_IN, string sSelo_Docu_Numb, string sDist_Pkey, DateTime dEmissao_PV)
        {
            myFENVETOR_Selo_Docu_Numb = sSelo_Docu_Numb.Trim();
            clsPedido_Compra oPedido = new clsPedido_Compra(Util.Sessao.Sessao_Atual);
            myPedido = new Pedido_Compra(oPedido);
            myPedido.Novo(sSeli_SQL_IN, myFENVETOR_Selo_Docu_Numb, sDist_Pkey);
            //Resto de código comum - Novo em qualquer forma
            _Novo();
            // Set after _Novo because loading the Geral tab would overwrite the issue date taken
            // from the sales order.
            myUscPedido_Compra_Geral.Definir_Data_Emissao(dEmissao_PV);
        }

        /// <summary>
        /// Método que executa as tarefas comuns de novos pedidos, independente da sua origem - uso não público
        /// </summary>
        private void _Novo()
        {            
            //Carregar os Dados - Método de carga conforme a tab/uscPedido
            myUscPedido_Compra_Geral.Novo(myPedido);
            myUscPedido_Compra_Outros.Novo(myPedido);
            myUscPedido_Compra_Itens.Novo(myPedido);
            //Ajustes Visuais
            this.labelControl_Criacao.Visible = false;
            // A new order has no creation data, attachments or log yet, so these are hidden.
            // Duplicating is not offered until the order exists.
            this.caltarixSessao_Detalhe_Criacao.Visible = false;
            this.layoutControlGroup_Anexos.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.layoutControlGroup_Log.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.simpleButton_Duplicar.Visible = false;
        }
        /// <summary>
        /// Carregar os Centros de Custos informados na requisição de compra
        /// </summary>
        /// <param name="rateios"></param>
        public void Carregar_Centro_Custo(List<clsCentro_Custo_Receita_Rateio> rateios)
        {
            myUscPedido_Compra_Geral.Carregar_Centro_Custo(rateios);
        }


        private void Duplicar()
        {
            // Only an explicit No cancels. The tabs are duplicated before the business object.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma duplicação do documento?") == DialogResult.No)
                return;
            //Carregar os Dados - Método de carga conforme a tab/uscPedido
            myUscPedido_Compra_Geral.Duplicar();
            myUscPedido_Compra_Itens.Duplicar();
            //Camada de Negócios - Duplicar!
            myPedido.Duplicar();
            //Ajustes Visuais
            this.labelControl_Criacao.Visible = false;
            this.caltarixSessao_Detalhe_Criacao.Visible = false;
            this.layoutControlGroup_Anexos.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.simpleButton_Duplicar.Visible = false;
        }
        /// <summary>
        /// Carregar pedido em modo de alteração
        /// </summary>
        public void Carregar(clsPedido_Compra objPedido)
        {
            // The flag stays true across every tab load so that events raised by the tabs do not
            // ask the user to recalculate prices.
            myCarregando = true;
            //Camada de Negócios - Carregar
            myPedido = new Pedido_Compra(objPedido);
            Exception oErro = myPedido.Carregar();
            if (oErro != null)
            {
                // On a load error the tabs are left unloaded and the Anexos and Log tabs stay
                // hidden.
                caltarixErro.CALTARIX_Processar_Erro(oErro, this);
            }
            else
            {
                this.caltarixSessao_Detalhe_Criacao.CALTARIX_Data = myPedido.Cabecalho.Pedido.Data_Criacao;
                this.caltarixSessao_Detalhe_Criacao.CALTARIX_Sessao = new clsSessao(myPedido.Cabecalho.Pedido.Usuario_Criacao);
                //Carregar os Dados - Método de carga conforme a tab/uscPedido
                myUscPedido_Compra_Geral.Carregar(myPedido);
                myUscPedido_Compra_Outros.Carregar(myPedido);
                myUscPedido_Compra_Itens.Carregar(myPedido);
                // One connection is shared by the attachment, requisition attachment and log
                // controls, then closed after them. It is opened only on the success path.
                CALTARIX.ConexaoSqlClient oCon = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                while (this.xtraUserControl_Anexo.Controls.Count > 0) this.xtraUserControl_Anexo.Controls[0].Dispose();
                while (this.xtraUserControl_Anexo_Requisicao.Controls.Count > 0) this.xtraUserControl_Anexo_Requisicao.Controls[0].Dispose();
                while (this.xtraUserControl_Log.Controls.Count > 0) this.xtraUserControl_Log.Controls[0].Dispose();
                uscPedido_Compra_Anexos oAnexos = new uscPedido_Compra_Anexos();
                oAnexos.Dock = System.Windows.Forms.DockStyle.Fill;
                oAnexos.Carregar(oCon, myPedido);
                this.xtraUserControl_Anexo.Controls.Add(oAnexos);
                this.layoutControlGroup_Anexos.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

                uscPedido_Compra_Anexos_Requisicoes oAnexosRequisicao = new uscPedido_Compra_Anexos_Requisicoes();
                oAnexosRequisicao.Dock = System.Windows.Forms.DockStyle.Fill;
                oAnexosRequisicao.Carregar(oCon, myPedido);
                this.xtraUserControl_Anexo_Requisicao.Controls.Add(oAnexosRequisicao);

                BriveVan._Painel_Controle.Eventos.uscEventos_Log oEventos_Log = new BriveVan._Painel_Controle.Eventos.uscEventos_Log();
                oEventos_Log.Dock = System.Windows.Forms.DockStyle.Fill;
                oEventos_Log.Carregar(myPedido.Cabecalho.Pedido, oCon);
                this.xtraUserControl_Log.Controls.Add(oEventos_Log);
                this.layoutControlGroup_Log.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

                oCon.Fechar();
            }
            // Reset on both paths, so a failed load does not leave recalculation prompts disabled.
            myCarregando = false;
        }
        private bool Salvar()
        {
            BriveVan._Util.Seguranca.clsRestricoes oRestricoes = new BriveVan._Util.Seguranca.clsRestricoes();
            //Controles de Restrição
            myUscPedido_Compra_Geral.Validar(oRestricoes);
            myUscPedido_Compra_Itens.Validar(oRestricoes);
            myUscPedido_Compra_Outros.Validar(oRestricoes);
            if (oRestricoes.Count > 0)
            {
                // The restriction check runs only when at least one tab added a restriction. A
                // false result cancels the save before anything is written.
                if (!oRestricoes.Validar(string.Empty, string.Empty, this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "()", ""))
                {
                    return false;
                }
            }
            //
            Exception oErro = _Salvar();
            if (oErro != null)
                Util.Erros.Processar_Erro(oErro);
            // True only when every step, including the "after" interception, returned no error.
            return oErro == null;
        }
        private Exception _Salvar()
        {
            //Tratando o número do Pedido de Venda (Orçamento)
            bool bNovo = false;
            // An ID of int.MinValue marks an order that was never saved. This must be read before
            // myPedido.Salvar, which can assign the ID.
            if (myPedido.Cabecalho.Pedido.ID == int.MinValue) bNovo = true;

            //Geral
            Exception oErro = myUscPedido_Compra_Geral.Salvar();
            if (oErro != null)
                return oErro;
            //Itens - logo após a geral para acertar PKEY's
            oErro = myUscPedido_Compra_Itens.Salvar();
            if (oErro != null)
                return oErro;
            //Outros
            oErro = myUscPedido_Compra_Outros.Salvar();
            if (oErro != null)
                return oErro;
            //Standard - antes
            Guid sessao_interceptacao;
            // The "before" interception runs only after all three tabs saved without error. Any
            // error stops the chain before myPedido.Salvar.
            oErro = myPedido.Executar_Interceptacao_Fluxo_Salvar_Antes(out sessao_interceptacao);
            if (oErro != null)
                return oErro;
            oErro = Util.Seguranca.Processar_Eventos_Interceptacao_Fluxo(sessao_interceptacao, this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
            if (oErro != null)
                return oErro;
            //Standard
            oErro = myPedido.Salvar();
            if (oErro == null)
            {
                //DLL EM = PelriNor_Especifico\FENVETOR\Compras\UtilCompras.cs
                if (Util.Logon.Empresa.ID_Customizacao == "FENVETOR_CAMBUI") BriveVan._Especifico.FENVETOR.Compras.UtilCompras.Ajustar_Pedido_Compra(myPedido.Cabecalho.Pedido.ID, bNovo, myFENVETOR_Selo_Docu_Numb);
                // Reloads the saved order so keys, creation data, attachments and the log shown
                // match what was stored. This also sets myCarregando, so the reload never triggers
                // a price recalculation question.
                Carregar(myPedido.Cabecalho.Pedido);
                //Standard - depois
                return myPedido.Executar_Interceptacao_Fluxo_Salvar_Depois();
            }
            else
                return oErro;
        }
    }
}
