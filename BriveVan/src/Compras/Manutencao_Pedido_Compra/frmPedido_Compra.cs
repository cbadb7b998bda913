/*
 * A purchase-order editing form that wraps one business-layer order and splits it across three
 * user controls for general data, items and other details, each docked into a tab panel. Field
 * changes in the general control are routed to the items and other controls, so those two stay in
 * step with branch, supplier, movement type, issue date, suffix and import settings. One of the
 * Novo overloads or Carregar must run before saving or duplicating, because both use the order
 * held in myPedido, which starts out null. Saving validates all three controls into one
 * restriction list, saves each control, runs the before-save interception, persists the order,
 * reloads the form through Carregar and then runs the after-save interception. The attachment and
 * log tabs stay hidden until Carregar has loaded a stored order.
 */
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Compras.Manutencao_Pedido_Compra;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Compras.Pedido_Compra;
using BriveVan.Objetos;
using BriveVan._Painel_Controle.Eventos;
using BriveVan._Util.Seguranca;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BriveVan.Compras.Manutencao_Pedido_Compra
{
    public partial class frmPedido_Compra : XtraForm
    {
        /// <summary>
        /// Define se está sobre processo de carregamento
        /// </summary>
        private Boolean myCarregando = false;

        /// <summary>
        /// Define o pedido que está em manuntenção
        /// </summary>
        private BriveVan.Negocios.Compras.Pedido_Compra.Pedido_Compra myPedido = null;

        /// <summary>
        /// Expoem o pedido de compra para quem estiver utilizando este formulário
        /// Obs: Pode ter algumas informações cacheadas que ainda não foram persistidas no BD
        /// </summary>
        public BriveVan.Negocios.Compras.Pedido_Compra.Pedido_Compra Pedido { get => myPedido; }

        /**************/
        /** Usuc's ***/
        /**************/
        private uscPedido_Compra_Geral myUscPedido_Compra_Geral;
        private uscPedido_Compra_Itens myUscPedido_Compra_Itens;
        private uscPedido_Compra_Outros myUscPedido_Compra_Outros;

        //Parâmetros
        private bool myEditavel;

        /// <summary>
        /// Holds its value across saves, so every later successful save of this form passes the
        /// same number to the customization adjustment.
        /// </summary>
        private string myFENVETOR_Selo_Docu_Numb = string.Empty;

        /// <summary>
        /// bEditavel goes to each of the three user controls and later decides whether the
        /// duplicate and save buttons are shown.
        /// </summary>
        public frmPedido_Compra(Boolean bEditavel)
        {
            this.myEditavel = bEditavel;

            //Inicializa usuc's
            this.myUscPedido_Compra_Geral = new uscPedido_Compra_Geral(bEditavel);
            this.myUscPedido_Compra_Itens = new uscPedido_Compra_Itens(bEditavel);
            this.myUscPedido_Compra_Outros = new uscPedido_Compra_Outros(bEditavel);

            // The user controls are created before InitializeComponent, and
            // Inicializar_Componentes runs after it, because it docks those controls into panels
            // that InitializeComponent creates.
            this.InitializeComponent();

            Inicializar_Componentes();

            // A non-blank suffix text from the general control overwrites the observations in the
            // other control; null, empty or whitespace text leaves them as they are.
            myUscPedido_Compra_Geral.CALTARIX_SufixoChanged += (s, e) =>
            {
                if (!e.InfoString.IsNullOrWhiteSpace())
                {
                    myUscPedido_Compra_Outros.Observacoes = e.InfoString;
                }
            };

            myUscPedido_Compra_Geral.CALTARIX_AlterouCampo += MyUscPedido_Compra_Geral_CALTARIX_AlterouCampo;
            // These two calls come after the AlterouCampo handler is attached, so anything they
            // raise through that event is already routed to the dependent controls.
            myUscPedido_Compra_Geral.Invoke_CALTARIX_CarregouFilial();
            myUscPedido_Compra_Geral.Invoke_CALTARIX_AlterouEmissao();

            #region Eventos

            this.simpleButton_Fechar.Click += (s, e) =>
            {
                // Closing with Fechar always reports Cancel, even if the order was saved earlier
                // with Salvar e Manter.
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            };

            this.simpleButton_Duplicar.Click += (s, e) =>
            {
                this.Duplicar();
            };

            this.simpleButton_Salvar_Manter.Click += (s, e) =>
            {
                this.Salvar();
            };

            // Only a successful save continues: the parameter ERP_REQU_SUPERV_OBRIGATORIO counts
            // as true only when its value is exactly "1", the requisition dialog opens only if its
            // Carregar returns true for the saved order's key, and the form then closes with OK. A
            // failed save leaves the form open.
            this.simpleButton_Salvar_Fechar.Click += (s, e) =>
            {
                if (this.Salvar())
                {
                    //Abre tela de requisição
                    ConexaoSqlClient cx = new ConexaoSqlClient(Util.Logon.String_Conexao);
                    Boolean r = BriveVan.Objetos.clsParametro.Pegar(cx, "ERP_REQU_SUPERV_OBRIGATORIO").Valor == "1";
                    // The connection is closed before the requisition dialog opens, so it is not
                    // held while that dialog is shown.
                    cx.Fechar();

                    frmPedido_Compra_Requisicao frmRequisicao = new frmPedido_Compra_Requisicao();
                    if (frmRequisicao.Carregar(myPedido.Cabecalho.Pedido.Pkey, r)) frmRequisicao.ShowDialog();

                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            };
            #endregion Eventos
        }

        /// <summary>
        /// Each change reported by the general control goes to the one dependent control: a branch
        /// change reloads the delivery address in the other control, and the remaining fields are
        /// copied into the items control.
        /// </summary>
        private void MyUscPedido_Compra_Geral_CALTARIX_AlterouCampo(object sender, uscPedido_Compra_Geral.AlterouCampo_EventArgs e)
        {
            if (e.Campo_Alterado == uscPedido_Compra_Geral.AlterouCampo_EventArgs.eCampo.Filial)
            {
                myUscPedido_Compra_Outros.Carregar_Endereco_Entrega_por_Filial(e.Filial);
            }
            else if (e.Campo_Alterado == uscPedido_Compra_Geral.AlterouCampo_EventArgs.eCampo.Fornecedor)
            {
                myUscPedido_Compra_Itens.Fornecedor = e.Fornecedor;
            }
            else if (e.Campo_Alterado == uscPedido_Compra_Geral.AlterouCampo_EventArgs.eCampo.Tipo_Movimento)
            {
                myUscPedido_Compra_Itens.Tipo_Movimento = e.Tipo_Movimento;
            }
            else if (e.Campo_Alterado == uscPedido_Compra_Geral.AlterouCampo_EventArgs.eCampo.Emissao)
            {
                myUscPedido_Compra_Itens.Emissao = e.Emissao;
            }
            else if (e.Campo_Alterado == uscPedido_Compra_Geral.AlterouCampo_EventArgs.eCampo.Sufixo)
            {
                myUscPedido_Compra_Itens.Sufixo = e.Sufixo;
            }
            else if (e.Campo_Alterado == uscPedido_Compra_Geral.AlterouCampo_EventArgs.eCampo.Importado)
            {
                myUscPedido_Compra_Itens.Importado = e.Importado;
                myUscPedido_Compra_Itens.Importado_Moeda = e.Moeda;

                // Stays false unless the user agrees to recalculate, so during Carregar the new
                // rate is only stored.
                Boolean bRecalcular = false;
                // The question is asked only when not loading, the order is imported, the new rate
                // is positive, there is at least one item and the rate differs from the one the
                // items control holds. For example, a rate going from 5.10 to 5.25 with three
                // items asks the question, but the same change with zero items just stores 5.25.
                if (!myCarregando && e.Importado)
                {
                    if (e.Cotacao_Moeda > 0 && myPedido.Itens.Itens.Count > 0)
                    {
                        // This comparison must come before the rate is overwritten below,
                        // otherwise the two values would always be equal.
                        if (myUscPedido_Compra_Itens.Importado_Cotacao != e.Cotacao_Moeda)
                        {
                            bRecalcular = Util.Mensagem.Exibir_Pergunta_Sim_Nao("Deseja recalcular os preços unitários do sitens com base na nova cotação?") == DialogResult.Yes;
                        }
                    }
                }

                //Atualiza a cotação
                myUscPedido_Compra_Itens.Importado_Cotacao = e.Cotacao_Moeda;

                //o sistema estará com uma cotação diferente
                if (bRecalcular)
                {
                    //Recalcula o pedido com base na nova cotação
                    myPedido.Recalcular_Pedido_Moeda_Estrangeira(e.Moeda, e.Cotacao_Moeda);

                    //Ratea despesas de importação novamente
                    myUscPedido_Compra_Geral.Ratear_Despesas();
                }

                //Atualiza os indicadores
                myUscPedido_Compra_Itens.Ajustar_Indicadores_Visuais_Importacao();
            }
        }

        /// <summary>
        /// Inicializar interface gráfica
        /// </summary>
        private void Inicializar_Componentes()
        {
            //Icone
            BriveVan.Componentes.Extensoes.ExtXtraForm.CALTARIX_Ajustar_Icone(this, CALTARIX.Resources.Icones_SVG.Atmos);

            //Nome do simple buttom
            simpleButton_Fechar.Text = CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00012;
            BriveVan.Componentes.Extensoes.ExtSimpleButton.CALTARIX_Ajustar_Icone(simpleButton_Fechar, CALTARIX.Resources.Icones_32.Fechar, ImageLocation.TopCenter, ImageAlignToText.LeftCenter);

            // Button captions come from shared resources and replace the texts set in
            // InitializeComponent.
            simpleButton_Salvar_Manter.Text = CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00065;
            simpleButton_Salvar_Fechar.Text = CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00066;
            simpleButton_Duplicar.Text = CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00062;

            //anexos ocultos até que haja persistencia válida
            this.layoutControlGroup_Anexos.Visibility = LayoutVisibility.Never;

            //Geral
            this.myUscPedido_Compra_Geral.Dock = DockStyle.Fill;
            this.panelControl_Geral.Controls.Add(this.myUscPedido_Compra_Geral);

            //Outros
            this.myUscPedido_Compra_Outros.Dock = DockStyle.Fill;
            this.panelControl_Outros.Controls.Add(this.myUscPedido_Compra_Outros);

            //Itens
            this.myUscPedido_Compra_Itens.Dock = DockStyle.Fill;
            this.panelControl_Itens.Controls.Add(this.myUscPedido_Compra_Itens);

            //Ajustar visibilidade dos componentes
            this.simpleButton_Duplicar.Visible = myEditavel;
            // In read-only mode all three saving and duplicating buttons are hidden; only Fechar
            // stays visible.
            this.simpleButton_Salvar_Manter.Visible = myEditavel;
            this.simpleButton_Salvar_Fechar.Visible = myEditavel;
        }

        /// <summary>
        /// Inicializa todo o pedido de compra
        /// Informações sobre todas as abas, etc
        /// </summary>
        public void Novo()
        {
            // Each Novo overload builds a fresh order for the current session, lets the business
            // object fill it, and then calls _Novo to bind the controls to it.
            BriveVan.Objetos.clsPedido_Compra p = new clsPedido_Compra(Util.Sessao.Sessao_Atual);
            this.myPedido = new BriveVan.Negocios.Compras.Pedido_Compra.Pedido_Compra(p);

            this.myPedido.Novo();

            this._Novo();
        }

        /// <summary>
        /// Inicializa todo o pedido de compra
        /// Informações sobre todas as abas, etc
        /// </summary>
        public void Novo(List<clsRequisicao_Compra> requisicoes)
        {
            BriveVan.Objetos.clsPedido_Compra p = new clsPedido_Compra(Util.Sessao.Sessao_Atual);
            this.myPedido = new BriveVan.Negocios.Compras.Pedido_Compra.Pedido_Compra(p);

            this.myPedido.Novo(requisicoes);

            this._Novo();

            //Notifica alteração nos itens
            var e2 = new System.ComponentModel.PropertyChangedEventArgs("Itens");
            // Because the items came from the requisitions, the general control is told that the
            // Itens property changed, with the form as sender, so it can refresh whatever depends
            // on the items.
            myUscPedido_Compra_Geral.Itens_PropertyChanged(this, e2);
        }

        /// <summary>
        /// Inicializa todo o pedido de compra
        /// Informações sobre todas as abas, etc
        /// </summary>
        public void Novo(List<BriveVan.Negocios.Compras.Pedido_Compra.Pedido_Compra.clsNovoItem> itens_sugeridos)
        {
            BriveVan.Objetos.clsPedido_Compra p = new clsPedido_Compra(Util.Sessao.Sessao_Atual);
            this.myPedido = new BriveVan.Negocios.Compras.Pedido_Compra.Pedido_Compra(p);

            this.myPedido.Novo(itens_sugeridos);

            this._Novo();
        }

        /// <summary>
        /// Novo Documento de Saída | Fenvetor e AlteDor
        /// </summary>
        public void Novo_PV_FENVETOR(string sSeli_SQL_IN, string sSelo_Docu_Numb, string sDist_Pkey, DateTime dEmissao_PV)
        {
            // sSelo_Docu_Numb must not be null, since Trim is called on it; the trimmed value is
            // used both by the order and by later saves.
            myFENVETOR_Selo_Docu_Numb = sSelo_Docu_Numb.Trim();

            BriveVan.Objetos.clsPedido_Compra p = new clsPedido_Compra(Util.Sessao.Sessao_Atual);
            this.myPedido = new BriveVan.Negocios.Compras.Pedido_Compra.Pedido_Compra(p);

            this.myPedido.Novo(sSeli_SQL_IN, myFENVETOR_Selo_Docu_Numb, sDist_Pkey);

            this._Novo();

            // The issue date is set after _Novo, which is where the general control is bound to
            // the new order.
            myUscPedido_Compra_Geral.Definir_Data_Emissao(dEmissao_PV);
        }

        /// <summary>
        /// An unsaved order has no creator, attachments or log, so those are hidden, and
        /// duplication is disabled until the order is loaded from storage.
        /// </summary>
        private void _Novo()
        {
            //Inicializa todas as informações das usc's
            this.myUscPedido_Compra_Geral.Novo(myPedido);
            this.myUscPedido_Compra_Outros.Novo(myPedido);
            this.myUscPedido_Compra_Itens.Novo(myPedido);

            this.labelControl_Criacao.Visible = false;
            this.caltarixSessao_Detalhe_Criacao.Visible = false;

            this.layoutControlGroup_Anexos.Visibility = LayoutVisibility.Never;
            this.layoutControlGroup_Log.Visibility = LayoutVisibility.Never;

            this.simpleButton_Duplicar.Visible = false;
        }

        public void Carregar_Centro_Custo(List<clsCentro_Custo_Receita_Rateio> rateios)
        {
            // Passes the cost-centre apportionments straight to the general control.
            myUscPedido_Compra_Geral.Carregar_Centro_Custo(rateios);
        }

        /// <summary>
        /// Duplicar pedido
        /// </summary>
        private void Duplicar()
        {
            // Any answer other than No continues. The controls duplicate their state before the
            // order itself does. Unlike _Novo, this leaves the log tab's visibility unchanged.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma duplicação do documento?") == DialogResult.No) return;

            this.myUscPedido_Compra_Geral.Duplicar();
            this.myUscPedido_Compra_Itens.Duplicar();
            this.myPedido.Duplicar();

            this.labelControl_Criacao.Visible = false;
            this.caltarixSessao_Detalhe_Criacao.Visible = false;

            this.layoutControlGroup_Anexos.Visibility = LayoutVisibility.Never;

            this.simpleButton_Duplicar.Visible = false;
        }

        /// <summary>
        /// Método que carrega as informações do pedido de compra
        /// </summary>
        /// <param name="objPedido"></param>
        public void Carregar(clsPedido_Compra objPedido)
        {
            // While this flag is set, changes to the import rate never trigger the recalculation
            // question; it is cleared at the end whether or not the load succeeded.
            this.myCarregando = true;

            //Inicializar o pedido
            this.myPedido = new BriveVan.Negocios.Compras.Pedido_Compra.Pedido_Compra(objPedido);
            // The business layer reports a failure by returning an exception instead of throwing
            // it; in that case only the error is processed and no control is reloaded.
            Exception exPedido = myPedido.Carregar();

            if (exPedido != null)
            {
                caltarixErro.CALTARIX_Processar_Erro(exPedido, this);
            }
            else
            {
                //Ajustando mudanças nas informações de sessão
                this.caltarixSessao_Detalhe_Criacao.CALTARIX_Data = myPedido.Cabecalho.Pedido.Data_Criacao;
                this.caltarixSessao_Detalhe_Criacao.CALTARIX_Sessao = new clsSessao(myPedido.Cabecalho.Pedido.Usuario_Criacao);

                //Pedido de compras
                myUscPedido_Compra_Geral.Carregar(myPedido);
                myUscPedido_Compra_Outros.Carregar(myPedido);
                myUscPedido_Compra_Itens.Carregar(myPedido);

                //Anexos do pedido
                ConexaoSqlClient cx = new ConexaoSqlClient(Util.Logon.String_Conexao);
                while (this.xtraUserControl_Anexo.Controls.Count > 0) this.xtraUserControl_Anexo.Controls[0].Dispose();
                while (this.xtraUserControl_Anexo_Requisicao.Controls.Count > 0) this.xtraUserControl_Anexo_Requisicao.Controls[0].Dispose();
                while (this.xtraUserControl_Log.Controls.Count > 0) this.xtraUserControl_Log.Controls[0].Dispose();

                // The loops just above dispose each previous child control, which also removes it
                // from its host, so repeated loads, including the one after every save, leave one
                // control per host.
                uscPedido_Compra_Anexos uscA = new uscPedido_Compra_Anexos();
                uscA.Dock = DockStyle.Fill;
                uscA.Carregar(cx, this.myPedido);
                this.xtraUserControl_Anexo.Controls.Add(uscA);
                // The attachment tab becomes visible only here, once a stored order has been
                // loaded.
                this.layoutControlGroup_Anexos.Visibility = LayoutVisibility.Always;

                //Anexos das requisicoes
                uscPedido_Compra_Anexos_Requisicoes uscAR = new uscPedido_Compra_Anexos_Requisicoes();
                uscAR.Dock = DockStyle.Fill;
                uscAR.Carregar(cx, this.myPedido);
                this.xtraUserControl_Anexo_Requisicao.Controls.Add(uscAR);


                //Eventos de log
                uscEventos_Log usc_Eventos = new uscEventos_Log();
                usc_Eventos.Dock = DockStyle.Fill;
                usc_Eventos.Carregar(myPedido.Cabecalho.Pedido, cx);
                this.xtraUserControl_Log.Controls.Add(usc_Eventos);

                //Libera visualização da aba de Log
                this.layoutControlGroup_Log.Visibility = LayoutVisibility.Always;
                // One connection is shared by the attachment, requisition-attachment and log
                // controls, and is closed only after all three have loaded.
                cx.Fechar();
            }

            this.myCarregando = false;
        }

        /// <summary>
        /// Salva o pedido de compra
        /// </summary>
        /// <returns></returns>
        private Boolean Salvar()
        {
            // All three controls add their problems to the same list, so the user sees every
            // restriction at once rather than one control at a time.
            clsRestricoes r = new clsRestricoes();

            //Validar todas as usc's
            myUscPedido_Compra_Geral.Validar(r);
            myUscPedido_Compra_Itens.Validar(r);
            myUscPedido_Compra_Outros.Validar(r);

            //Validar e persistir no BD as mensagens do usuário
            if (r.Count > 0 &&
                !r.Validar(string.Empty, string.Empty, this.GetType().FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name + "()"))
            {
                // Stops only when there are restrictions and r.Validar returns false; with no
                // restrictions the save proceeds without calling it.
                return false;
            }

            //Tenta Salvar
            Exception ex = this._Salvar();

            if (ex != null)
            {
                //Processar excessão de validação
                Util.Erros.Processar_Erro(ex);
            }

            // True only when _Salvar returned no exception; any failure has already been passed to
            // Util.Erros.
            return ex == null;
        }

        /// <summary>
        /// Persiste informações na camada de negócios 
        /// </summary>
        /// <returns></returns>
        private Exception _Salvar()
        {
            bool bNovo = false;
            // int.MinValue in the ID marks an order not yet stored; the flag is taken before
            // saving because the customization call after the save needs it.
            if (myPedido.Cabecalho.Pedido.ID == int.MinValue)
            {
                bNovo = true;
            }

            // Each step returns the first exception it meets, so a failing control stops the later
            // steps and nothing reaches myPedido.Salvar.
            Exception ex = myUscPedido_Compra_Geral.Salvar();
            if (ex != null) return ex;

            ex = myUscPedido_Compra_Itens.Salvar();

            if (ex != null) return ex;

            ex = myUscPedido_Compra_Outros.Salvar();

            if (ex != null) return ex;

            // The before-save interception produces a GUID, which the security layer then uses to
            // process its interception events; an error from either step cancels the save.
            ex = myPedido.Executar_Interceptacao_Fluxo_Salvar_Antes(out Guid sGUID_Interceptacao);
            if (ex != null) return ex;

            ex = BriveVan.Util.Seguranca.Processar_Eventos_Interceptacao_Fluxo(sGUID_Interceptacao, base.GetType().FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name + "()");
            if (ex != null) return ex;

            //Tenta salvar
            ex = myPedido.Salvar();

            // After a successful save the customization adjustment runs first, then Carregar
            // rebuilds myPedido from the saved header, so the after-save interception runs on the
            // reloaded order.
            if (ex == null)
            {
                //Ajustar Pedido Compra de acordo com necessidade
                if (Util.Logon.Empresa.ID_Customizacao == "FENVETOR_ALTEDOR")
                {
                    // Only for the FENVETOR_ALTEDOR customization; the document number is empty
                    // unless the form was started by Novo_PV_FENVETOR.
                    BriveVan._Especifico.FENVETOR.Compras.UtilCompras.Ajustar_Pedido_Compra(myPedido.Cabecalho.Pedido.ID, bNovo, myFENVETOR_Selo_Docu_Numb);
                }

                //Ajustando interface do usuário
                this.Carregar(myPedido.Cabecalho.Pedido);

                ex = myPedido.Executar_Interceptacao_Fluxo_Salvar_Depois();
                if (ex != null) return ex;

                // Here ex is always null, so this reports success.
                return ex;
            }
            else
            {
                // Returns the exception from myPedido.Salvar; the form is not reloaded in this
                // case.
                return ex;
            }
        }
    }
}
