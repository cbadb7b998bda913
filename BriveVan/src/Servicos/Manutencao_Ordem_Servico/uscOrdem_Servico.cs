/*
 * Hosts a service-order editor as a tabbed control. It owns one business order object, hands it to
 * five child tabs (general, diagnosis, items, billing and custom fields), and builds an
 * attachments tab only when a load succeeds. Novo or Carregar must run first, because Validar and
 * Salvar work on the order those calls set. Saving validates every tab into one restriction set,
 * has the tabs write into the order, then saves the order. On success it either reloads the saved
 * order or raises CALTARIX_Fechar with OK. The Geral tab's Cliente and Garantia changes are
 * forwarded to the items and billing tabs.
 */
using BriveVan.Objetos;
using BriveVan.Componentes.Extensoes;
using System;

using System.Reflection;
using System.Windows.Forms;

namespace BriveVan.Servicos.Manutencao_Ordem_Servico
{
    public partial class uscOrdem_Servico : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// The order being edited. Novo and Carregar replace it with a new instance, and that same
        /// instance is passed to every child tab.
        /// </summary>
        private Negocios.Servicos.Ordem_Servico.Ordem_Servico myOrdem_Servico;
        /// <summary>
        /// Child tabs are created once per instance, placed into their panels by
        /// Inicializar_Componentes, and reused by every later Novo or Carregar.
        /// </summary>
        uscOrdem_Servico_Geral myUscOrdem_Servico_Geral = new uscOrdem_Servico_Geral();
        uscOrdem_Servico_Diagnostico myUscOrdem_Servico_Diagnostico = new uscOrdem_Servico_Diagnostico();
        uscOrdem_Servico_Itens myUscOrdem_Servico_Itens = new uscOrdem_Servico_Itens();
        uscOrdem_Servico_Dicionario myUscOrdem_Servico_Dicionario = new uscOrdem_Servico_Dicionario();
        uscOrdem_Servico_Faturamento myUscOrdem_Servico_Faturamento = new uscOrdem_Servico_Faturamento();

        /// <summary>
        /// Raised with DialogResult.Cancel by the close button and with DialogResult.OK after a
        /// successful save-and-close. When no handler is attached, nothing happens.
        /// </summary>
        public event EventHandler<FecharEventArgs> CALTARIX_Fechar;
        
        public uscOrdem_Servico()
        {
            // Must run before Inicializar_Componentes, which sets captions on the designer's
            // buttons and adds children into the designer's panels.
            this.InitializeComponent();
            this.Inicializar_Componentes();

            // Keeps the dependent tabs in step with the Geral tab. Cliente goes to both Itens and
            // Faturamento, and Garantia goes only to Itens.
            myUscOrdem_Servico_Geral.PropertyChanged+=((s,e)=>
            {
                if (e.PropertyName == "Cliente")
                {
                    // The Geral control must raise "Cliente" with
                    // CALTARIX_PropertyChangedEventArgs<clsCliente>; with any other args type the
                    // "as" cast yields null and reading NovoValor throws.
                    var propertyArgs = e as CALTARIX_PropertyChangedEventArgs<clsCliente>;
                    myUscOrdem_Servico_Itens.Cliente = propertyArgs.NovoValor;
                    myUscOrdem_Servico_Faturamento.Cliente = propertyArgs.NovoValor;
                }
                else if (e.PropertyName == "Garantia")
                {
                    // "Garantia" must likewise arrive as CALTARIX_PropertyChangedEventArgs<bool>.
                    var propertyArgs = e as CALTARIX_PropertyChangedEventArgs<bool>;
                    myUscOrdem_Servico_Itens.Garantia = propertyArgs.NovoValor;
                }
            });

            // Closing skips validation and saving and only notifies the host with Cancel.
            this.simpleButton_Fechar.Click += ((s, e) => {
                var args = new FecharEventArgs(DialogResult.Cancel);
                this.CALTARIX_Fechar?.Invoke(this, args);
            });
            // Salvar(false) keeps the control open and reloads the order; Salvar(true) raises the
            // close event instead.
            this.simpleButton_Salvar_Manter.Click += ((s, e) => this.Salvar(false));
            this.simpleButton_Salvar_Fechar.Click += ((s, e) => this.Salvar(true));
        }

        private void Inicializar_Componentes()
        {
            // Captions come from the shared language resources and replace the designer's Text
            // values.
            this.simpleButton_Fechar.Text = CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00012;
            this.simpleButton_Fechar.CALTARIX_Ajustar_Icone(CALTARIX.Resources.Icones_32.Fechar, DevExpress.XtraEditors.ImageLocation.MiddleLeft, DevExpress.XtraEditors.ImageAlignToText.RightCenter);

            this.simpleButton_Salvar_Manter.Text = CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00065;
            this.simpleButton_Salvar_Manter.CALTARIX_Ajustar_Icone(CALTARIX.Resources.Icones_32.Salvar, DevExpress.XtraEditors.ImageLocation.MiddleLeft, DevExpress.XtraEditors.ImageAlignToText.RightCenter);

            this.simpleButton_Salvar_Fechar.Text = CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00066;
            this.simpleButton_Salvar_Fechar.CALTARIX_Ajustar_Icone(CALTARIX.Resources.Icones_32.Salvar_e_Fechar, DevExpress.XtraEditors.ImageLocation.MiddleLeft, DevExpress.XtraEditors.ImageAlignToText.RightCenter);

            this.simpleButton_Revisao.Text = CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00062;
            this.simpleButton_Revisao.CALTARIX_Ajustar_Icone(CALTARIX.Resources.Icones_32.Copiar, DevExpress.XtraEditors.ImageLocation.MiddleLeft, DevExpress.XtraEditors.ImageAlignToText.RightCenter);

            // The attachments tab stays hidden until Carregar reaches its end, because only then
            // is its content built.
            this.layoutControlGroup_Anexos.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            // Each child fills its panel, and each panel is the sole item of one tab page.
            this.myUscOrdem_Servico_Geral.Dock = DockStyle.Fill;
            this.panelControl_Geral.Controls.Add(this.myUscOrdem_Servico_Geral);


            this.myUscOrdem_Servico_Diagnostico.Dock = DockStyle.Fill;
            this.panelControl_Diagnostico.Controls.Add(this.myUscOrdem_Servico_Diagnostico);

            this.myUscOrdem_Servico_Itens.Dock = DockStyle.Fill;
            this.panelControl_Itens.Controls.Add(this.myUscOrdem_Servico_Itens);

            this.myUscOrdem_Servico_Faturamento.Dock = DockStyle.Fill;
            this.panelControl_Faturamento.Controls.Add(this.myUscOrdem_Servico_Faturamento);

            // Dicionario is hosted on the "Campos Personalizados" tab through
            // panelControl_Extensao.
            this.myUscOrdem_Servico_Dicionario.Dock = DockStyle.Fill;
            this.panelControl_Extensao.Controls.Add(this.myUscOrdem_Servico_Dicionario);
        }

        public void Novo()
        {
            // Novo gives the order its new state first, so the children below receive an order
            // that is already initialised.
            this.myOrdem_Servico = new Negocios.Servicos.Ordem_Servico.Ordem_Servico();
            this.myOrdem_Servico.Novo();

            this.myUscOrdem_Servico_Geral.Novo(this.myOrdem_Servico);
            this.myUscOrdem_Servico_Diagnostico.Novo(this.myOrdem_Servico);
            this.myUscOrdem_Servico_Itens.Novo(this.myOrdem_Servico);
            this.myUscOrdem_Servico_Faturamento.Novo(this.myOrdem_Servico);
            this.myUscOrdem_Servico_Dicionario.Novo(this.myOrdem_Servico);

            // Hides the attachments tab again in case an earlier Carregar had shown it.
            this.layoutControlGroup_Anexos.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }

        /// <summary>
        /// Stops at the first non-null error and returns it, so tabs loaded before the failure
        /// already show the new order. It returns null only after the attachments tab is shown.
        /// </summary>
        public Exception Carregar(clsOrdem_Servico objOS)
        {
            this.myOrdem_Servico = new Negocios.Servicos.Ordem_Servico.Ordem_Servico();
            Exception erro = this.myOrdem_Servico.Carregar(objOS);
            if (erro != null)
                return erro;

            erro = this.myUscOrdem_Servico_Geral.Carregar(this.myOrdem_Servico);
            if (erro != null)
                return erro;

            erro = this.myUscOrdem_Servico_Diagnostico.Carregar(this.myOrdem_Servico);
            if (erro != null)
                return erro;

            erro = this.myUscOrdem_Servico_Itens.Carregar(this.myOrdem_Servico);
            if (erro != null)
                return erro;

            erro = this.myUscOrdem_Servico_Faturamento.Carregar(this.myOrdem_Servico);
            if (erro != null)
                return erro;

            // Unlike the other tabs, Dicionario receives the order through a property and then
            // loads with no argument, so the assignment must come first.
            this.myUscOrdem_Servico_Dicionario.Ordem_Servico = this.myOrdem_Servico;
            erro = this.myUscOrdem_Servico_Dicionario.Carregar();
            if (erro != null)
                return erro;

            // A connection is opened only for the attachments load. It is closed before the error
            // check, so it is closed whether or not that load returns an error.
            CALTARIX.ConexaoSqlClient myConexao = new CALTARIX.ConexaoSqlClient(BriveVan.Util.Logon.String_Conexao);
            uscOrdem_Servico_Anexos myUscOrdem_Servico_Anexos = new uscOrdem_Servico_Anexos();
            myUscOrdem_Servico_Anexos.Dock = DockStyle.Fill;

            erro = myUscOrdem_Servico_Anexos.Carregar(myConexao, this.myOrdem_Servico);
            myConexao.Fechar();

            if (erro != null)
                return erro;

            // Removes any attachments control from an earlier load, so only the newest one is
            // hosted.
            this.xtraUserControl_Anexo.Controls.Clear();
            this.xtraUserControl_Anexo.Controls.Add(myUscOrdem_Servico_Anexos);
            this.layoutControlGroup_Anexos.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

            return null;
        }

        /// <summary>
        /// Locks every editor and button inside objControle, so a tab shows the order for consultation only.
        /// </summary>
        internal static void Travar_Editores(Control objControle)
        {
            objControle.CALTARIX_Bloquear_Controles_TextEdit(true);
            objControle.CALTARIX_Bloquear_Controles_CheckEdit(true);
            objControle.CALTARIX_Bloquear_Controles_RadioGroup(true);
            objControle.CALTARIX_Bloquear_Controles_SimpleButton(true);
        }

        private bool Validar()
        {
            // Every tab adds its problems to this one shared set, and the final call below gives a
            // single verdict.
            var restricoes = new _Util.Seguranca.clsRestricoes();

            this.myUscOrdem_Servico_Geral.Validar(restricoes);
            this.myUscOrdem_Servico_Diagnostico.Validar(restricoes);
            this.myUscOrdem_Servico_Itens.Validar(restricoes);
            this.myUscOrdem_Servico_Faturamento.Validar(restricoes);
            this.myUscOrdem_Servico_Dicionario.Validar(restricoes);

            // The last text argument names the caller, for example
            // "BriveVan.Servicos.Manutencao_Ordem_Servico.uscOrdem_Servico.Validar()".
            return restricoes.Validar(string.Empty, string.Empty, this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "()", "", null);
        }

        private void Salvar(bool bFechar_Form)
        {
            // Starts the work indicator; the matching CALTARIX_Trabalho_Descansar at the end runs
            // on every path because _Salvar returns errors instead of throwing.
            this.CALTARIX_Trabalho_Iniciar();

            Exception erro = null;

            if (this.Validar())
            {
                erro = this._Salvar();
                if (erro != null)
                {
                    // MensagemInformativa_Exception is shown as a plain warning, while any other
                    // error goes to general error processing.
                    if (erro is CALTARIX.Exceptions.MensagemInformativa_Exception)
                        Util.Mensagem.Exibir_Aviso(erro.Message, this);
                    else
                        Util.Erros.Processar_Erro(erro, null);
                }
                else
                {
                    if (!bFechar_Form)
                    {
                        // Reloads from the saved header, which builds a fresh order object,
                        // reloads every tab and rebuilds the attachments tab.
                        erro = this.Carregar(this.myOrdem_Servico.Cabecalho.Ordem_Servico);
                        if (erro != null)
                            Util.Erros.Processar_Erro(erro, null);
                    }
                    else
                    {
                        // Only a save that returned null closes the control; a failed save keeps
                        // it open with the user's input.
                        var args = new FecharEventArgs(DialogResult.OK);
                        this.CALTARIX_Fechar?.Invoke(this, args);
                    }
                }
            }

            this.CALTARIX_Trabalho_Descansar();
        }

        /// <summary>
        /// Geral, Diagnostico and Dicionario write into the order first, and the order's own Salvar
        /// runs only if all three return null. A thrown exception is returned, not rethrown, so the
        /// caller always reaches CALTARIX_Trabalho_Descansar.
        /// </summary>
        private Exception _Salvar()
        {
            Exception erro = null;

            try
            {
                erro = this.myUscOrdem_Servico_Geral.Salvar();
                if (erro != null)
                    return erro;

                erro = this.myUscOrdem_Servico_Diagnostico.Salvar();
                if (erro != null)
                    return erro;

                erro = this.myUscOrdem_Servico_Dicionario.Salvar();
                if (erro != null)
                    return erro;

                // Runs only after all three tabs wrote without error. A null here means the whole
                // save succeeded.
                erro = this.myOrdem_Servico.Salvar();
            }
            catch (Exception ex)
            {
                erro = ex;
            }
            

            return erro;
        }
    }
}
