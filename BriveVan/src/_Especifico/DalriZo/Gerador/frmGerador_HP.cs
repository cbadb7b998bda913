/*
 * Runs a product-generator wizard in a DevExpress Fluent dialog. The user picks one of six belt
 * types in the left menu, which locks the other types, resets the shared CALTARIX_Retorno and
 * shows that type's first screen in the central container. Próximo and Anterior find the current
 * screen by its concrete type, ask it for the next Util_Retorno and apply it: they either swap in
 * a new screen with new button settings or, on Encerrar, store the generated product and close
 * with OK. CALTARIX_Retorno is the only wizard state shared by the handlers, and the container
 * holds one screen at a time.
 */
using CALTARIX.Dominio;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Global;
using BriveVan.Objetos;
using static BriveVan.Util;
using DevExpress.XtraBars.FluentDesignSystem;
using DevExpress.XtraEditors;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BriveVan._Especifico.DalriZo.Gerador
{
    /// <summary>
    /// Outcomes reach the caller through DialogResult: OK after an Encerrar result, Cancel from
    /// Cancelar, and Retry from a confirmed Reiniciar.
    /// </summary>
    public class frmGerador_HP : FluentDesignForm
    {
        #region Atributos

        /// <summary>
        /// Central area where the current wizard screen is shown. Proximo and Anterior identify the
        /// screen by the type of Controls[0], so nothing else should be added here.
        /// </summary>
        private FluentDesignFormContainer fluentDesignFormContainer;
        /// <summary>
        /// Left hamburger menu. Its only top-level element is the Tipos group that holds the six
        /// belt-type items.
        /// </summary>
        private DevExpress.XtraBars.Navigation.AccordionControl accordionControl_Opcoes;
        private FluentDesignFormControl fluentDesignFormControl1;
        /// <summary>
        /// Parent of the six type items. Desabilitar_Opcoes walks its Elements, so a new type item
        /// must go in this group and get a Click handler in the constructor.
        /// </summary>
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Tipos;
        private FluentFormDefaultManager fluentFormDefaultManager1;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Alreraizada;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Transmissao;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Transporte;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Redonda;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_OE;
        private PanelControl panelControl_Botoes;
        private SimpleButton simpleButton_Cancelar;
        private SimpleButton simpleButton_Anterior;
        private SimpleButton simpleButton_Proximo;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Conjugada;
        private SimpleButton simpleButton_Reiniciar;
        /// <summary>
        /// Usable before any type is picked, since its handler needs only CALTARIX_Cliente.
        /// </summary>
        private SimpleButton simpleButton_Historico_Cliente;
        /// <summary>
        /// Holds the last result from a wizard screen. It is null until a type is picked, and
        /// Resetar_Wizard replaces it on each pick.
        /// </summary>
        private Util_Gerador.Util_Retorno CALTARIX_Retorno { get; set; } = null;

        #region Propriedades

        /// <summary>
        /// Supplied by the caller before the form is shown. Here it is read only by the
        /// client-history button.
        /// </summary>
        public BriveVan.Objetos.clsCliente CALTARIX_Cliente { get; set; } = null;
        /// <summary>
        /// Set only when a screen returns Encerrar. Read by the caller after the dialog closes with
        /// OK.
        /// </summary>
        public BriveVan.Objetos.clsProduto CALTARIX_Produto_Gerado { get; set; } = null;

        #endregion

        /// <summary>
        /// One instance per belt type is created with the form, so a first screen keeps its state
        /// while the form is open. Later screens come from the Util_Retorno returned by each
        /// screen.
        /// </summary>
        private uscGerador_HP_Alreraizada_01 myAlreraizada_01 = new uscGerador_HP_Alreraizada_01();
        private uscGerador_HP_Transmissao_01 myTransmissao_01 = new uscGerador_HP_Transmissao_01();
        private uscGerador_HP_Transporte_01 myTransporte_01 = new uscGerador_HP_Transporte_01();
        private uscGerador_HP_Alreraizada_OE_01 myAlreraizada_OE_01 = new uscGerador_HP_Alreraizada_OE_01();
        private uscGerador_HP_Redonda_01 myAlreraizada_Redonda_01 = new uscGerador_HP_Redonda_01();
        private uscGerador_HP_Conjugada_01 myConjugada_01 = new uscGerador_HP_Conjugada_01();

        /// <summary>
        /// Container for non-visual components. Only fluentFormDefaultManager1 is created with it,
        /// and Dispose releases it.
        /// </summary>
        private IContainer components = null;

        #endregion
        #region Construtor
        /// <summary>
        /// Each belt-type item follows the same sequence. Lock the other types, build a fresh
        /// wizard state, load the first screen, then call Proximo. On the first pick the container
        /// is still empty, so Proximo skips the screen dispatch and shows the preset state as is.
        /// </summary>
        public frmGerador_HP()
        {
            // InitializeComponent creates the buttons and menu items, so it must run before
            // Inicializar_Componentes touches them and before any handler is attached.
            InitializeComponent();
            Inicializar_Componentes();

            // Carregar runs before the control is handed to the state object, so the first screen
            // is already populated when Proximo adds it to the container.
            accordionControlElement_Alreraizada.Click += (s, e) =>
            {
                Desabilitar_Opcoes((DevExpress.XtraBars.Navigation.AccordionControlElement)s);
                // Resetar_Wizard replaces CALTARIX_Retorno, so UserControl must be assigned after
                // it. Assigning it first would write into a null object on the first pick.
                Resetar_Wizard();
                this.myAlreraizada_01.Carregar();

                CALTARIX_Retorno.UserControl = this.myAlreraizada_01;
                // With the preset state this hides Anterior, shows Próximo captioned "Próximo",
                // and places myAlreraizada_01 in the container.
                Proximo();
            };

            // This handler and the ones that follow repeat the Alreraizada sequence, each with its
            // own first-screen field.
            accordionControlElement_Transmissao.Click += (s, e) =>
            {
                Desabilitar_Opcoes((DevExpress.XtraBars.Navigation.AccordionControlElement)s);
                Resetar_Wizard();
                this.myTransmissao_01.Carregar();

                CALTARIX_Retorno.UserControl = this.myTransmissao_01;
                Proximo();
            };

            accordionControlElement_Transporte.Click += (s, e) =>
            {
                Desabilitar_Opcoes((DevExpress.XtraBars.Navigation.AccordionControlElement)s);
                Resetar_Wizard();
                this.myTransporte_01.Carregar();

                CALTARIX_Retorno.UserControl = this.myTransporte_01;
                Proximo();
            };

            accordionControlElement_OE.Click += (s, e) =>
            {
                Desabilitar_Opcoes((DevExpress.XtraBars.Navigation.AccordionControlElement)s);
                Resetar_Wizard();
                this.myAlreraizada_OE_01.Carregar();

                CALTARIX_Retorno.UserControl = this.myAlreraizada_OE_01;
                Proximo();
            };

            accordionControlElement_Redonda.Click += (s, e) =>
            {
                Desabilitar_Opcoes((DevExpress.XtraBars.Navigation.AccordionControlElement)s);
                Resetar_Wizard();
                this.myAlreraizada_Redonda_01.Carregar();

                CALTARIX_Retorno.UserControl = this.myAlreraizada_Redonda_01;
                Proximo();
            };

            accordionControlElement_Conjugada.Click += (s, e) =>
            {
                Desabilitar_Opcoes((DevExpress.XtraBars.Navigation.AccordionControlElement)s);
                Resetar_Wizard();
                this.myConjugada_01.Carregar();

                CALTARIX_Retorno.UserControl = this.myConjugada_01;
                Proximo();
            };

            simpleButton_Cancelar.Click += (s, e) =>
            {
                // On cancel CALTARIX_Produto_Gerado is not assigned here. It stays at its initial
                // null unless an earlier Encerrar filled it.
                this.DialogResult = DialogResult.Cancel;
                // DialogResult is set before Close, so the result is already in place when the
                // caller reads it.
                this.Close();
            };

            simpleButton_Reiniciar.Click += (s, e) =>
            {
                // Answering No keeps the wizard as it is. Nothing is discarded.
                if (Mensagem.Exibir_Pergunta_Sim_Nao("Deseja descartar todas as alterações e reiniciar o gerador?") == DialogResult.No)
                    return;

                // Retry means "open the generator again from scratch". The form closes instead of
                // resetting itself, because the type options stay disabled after a pick.
                this.DialogResult = DialogResult.Retry;
                this.Close();
            };

            simpleButton_Anterior.Click += (s, e) =>
            {
                // The Anterior button becomes visible only through a screen result after a type is
                // picked, so CALTARIX_Retorno is set whenever this runs.
                Anterior();
            };

            simpleButton_Proximo.Click += (s, e) =>
            {
                // This is the same method the type handlers call. Here the container already holds
                // a screen, so that screen's own Proximo decides the next step.
                Proximo();
            };

            simpleButton_Historico_Cliente.Click += (s, e) =>
            {
                // CALTARIX_Cliente is set by the caller and may be left null. Without a client, an
                // error message is shown instead of opening the history.
                if (CALTARIX_Cliente == null)
                {
                    Mensagem.Exibir_Erro("Não há cliente disponível para histórico.");
                    return;
                }

                Util.Navegacao_Rapida.Abrir_Central_Informacoes_Cliente(CALTARIX_Cliente, true);
            };
        }

        #endregion

        #region Métodos Gerais

        /// <summary>
        /// Once a type is picked, every sibling in the Tipos group is disabled and stays so for the
        /// life of the form. The only way to switch type is Reiniciar, which closes the form. The
        /// clicked item is left enabled.
        /// </summary>
        private void Desabilitar_Opcoes(DevExpress.XtraBars.Navigation.AccordionControlElement itemIgnorado)
        {
            // Reiniciar first becomes visible here, on the first type pick, and nothing hides it
            // again.
            simpleButton_Reiniciar.Visible = true;

            // Elements holds only the group's direct children, which are the six type items. The
            // group element itself is not disabled.
            foreach (DevExpress.XtraBars.Navigation.AccordionControlElement item in accordionControlElement_Tipos.Elements)
            {
                if (item == itemIgnorado) continue;
                item.Enabled = false;
            }
        }

        public void Novo()
        {

        }

        /// <summary>
        /// Anterior, Próximo and Reiniciar stay hidden until a belt type is chosen. Before that,
        /// only Cancelar and the client history are usable.
        /// </summary>
        private void Inicializar_Componentes()
        {
            this.CALTARIX_Ajustar_Tela_Alreraa_Sem_Botao(false);
            // The build identifier is appended to the designer title, for example "Gerador de
            // Produtos - " followed by GlobalUtil.Compilacao.
            this.Text = this.Text + " - " + GlobalUtil.Compilacao;

            // Nothing is loaded yet, so navigation has nothing to act on. After a pick, each
            // applied result sets these buttons again.
            this.simpleButton_Anterior.Visible = false;
            this.simpleButton_Proximo.Visible = false;
            this.simpleButton_Reiniciar.Visible = false;

            // User Controls
            this.myAlreraizada_01.Dock = DockStyle.Fill;
            // Fill docking lets each first screen take the whole container area when it is added.
            // The same instances are reused if a type's first screen is shown again.
            this.myTransmissao_01.Dock = DockStyle.Fill;
            this.myTransporte_01.Dock = DockStyle.Fill;
            this.myAlreraizada_OE_01.Dock = DockStyle.Fill;
            this.myAlreraizada_Redonda_01.Dock = DockStyle.Fill;
            this.myConjugada_01.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Gives each new type selection a clean state. The Próximo caption is restored and
        /// Anterior hidden, since a screen's result may have changed both.
        /// </summary>
        private void Resetar_Wizard()
        {
            // UserControl is left unset here. Each type handler fills it right after this call.
            CALTARIX_Retorno = new Util_Gerador.Util_Retorno();
            CALTARIX_Retorno.Botao_Anterior_Visivel = false;
            CALTARIX_Retorno.Botao_Proximo_Visivel = true;
            CALTARIX_Retorno.Botao_Proximo_Text = "Próximo";
            // Avancar_ou_Retroceder makes the following Proximo call show UserControl with the
            // button settings set above.
            CALTARIX_Retorno.Acao = Util_Gerador.Util_Retorno.eAcao.Avancar_ou_Retroceder;
        }

        /// <summary>
        ///     Método chamado para retroceder o Wizard para a tela anterior.
        /// </summary>
        public void Anterior()
        {
            #region Disparar a ação Dependendo do Tipo de Tela

            // With an empty container nothing is dispatched and the last CALTARIX_Retorno is
            // applied below. Unlike Proximo, this method reads it without a null check, so it
            // depends on a type having been picked.
            if (fluentDesignFormContainer.Controls.Count > 0)
            {
                // The six first-screen types held in the form's fields are not listed. On one of
                // those screens, no branch matches and the previous result is applied again.
                if (fluentDesignFormContainer.Controls[0] is uscGerador_HP_Alreraizada_02) CALTARIX_Retorno = (fluentDesignFormContainer.Controls[0] as uscGerador_HP_Alreraizada_02).Anterior();
                else if (fluentDesignFormContainer.Controls[0] is uscGerador_HP_Transmissao_02) CALTARIX_Retorno = (fluentDesignFormContainer.Controls[0] as uscGerador_HP_Transmissao_02).Anterior();
                else if (fluentDesignFormContainer.Controls[0] is uscGerador_HP_Transporte_02) CALTARIX_Retorno = (fluentDesignFormContainer.Controls[0] as uscGerador_HP_Transporte_02).Anterior();
                else if (fluentDesignFormContainer.Controls[0] is uscGerador_HP_Transporte_03_Guia_01) CALTARIX_Retorno = (fluentDesignFormContainer.Controls[0] as uscGerador_HP_Transporte_03_Guia_01).Anterior();
                else if (fluentDesignFormContainer.Controls[0] is uscGerador_HP_Transporte_03_Guia_02) CALTARIX_Retorno = (fluentDesignFormContainer.Controls[0] as uscGerador_HP_Transporte_03_Guia_02).Anterior();
                else if (fluentDesignFormContainer.Controls[0] is uscGerador_HP_Transporte_04_Sanfona_01) CALTARIX_Retorno = (fluentDesignFormContainer.Controls[0] as uscGerador_HP_Transporte_04_Sanfona_01).Anterior();
                else if (fluentDesignFormContainer.Controls[0] is uscGerador_HP_Transporte_04_Sanfona_02) CALTARIX_Retorno = (fluentDesignFormContainer.Controls[0] as uscGerador_HP_Transporte_04_Sanfona_02).Anterior();
                else if (fluentDesignFormContainer.Controls[0] is uscGerador_HP_Transporte_05_Talisca_01) CALTARIX_Retorno = (fluentDesignFormContainer.Controls[0] as uscGerador_HP_Transporte_05_Talisca_01).Anterior();
                else if (fluentDesignFormContainer.Controls[0] is uscGerador_HP_Transporte_05_Talisca_02) CALTARIX_Retorno = (fluentDesignFormContainer.Controls[0] as uscGerador_HP_Transporte_05_Talisca_02).Anterior();
                else if (fluentDesignFormContainer.Controls[0] is uscGerador_HP_Alreraizada_OE_02) CALTARIX_Retorno = (fluentDesignFormContainer.Controls[0] as uscGerador_HP_Alreraizada_OE_02).Anterior();
                else if (fluentDesignFormContainer.Controls[0] is uscGerador_HP_Redonda_02) CALTARIX_Retorno = (fluentDesignFormContainer.Controls[0] as uscGerador_HP_Redonda_02).Anterior();
                else if (fluentDesignFormContainer.Controls[0] is uscGerador_HP_Conjugada_02) CALTARIX_Retorno = (fluentDesignFormContainer.Controls[0] as uscGerador_HP_Conjugada_02).Anterior();
            }

            #endregion

            // Only Avancar_ou_Retroceder swaps the screen. Any other action leaves the current
            // screen and buttons unchanged.
            if (CALTARIX_Retorno.Acao == Util_Gerador.Util_Retorno.eAcao.Avancar_ou_Retroceder)
            {
                // Anterior handles no Encerrar action, so going back never closes the form.
                this.simpleButton_Anterior.Visible = CALTARIX_Retorno.Botao_Anterior_Visivel;
                this.simpleButton_Proximo.Visible = CALTARIX_Retorno.Botao_Proximo_Visivel;
                this.simpleButton_Proximo.Text = CALTARIX_Retorno.Botao_Proximo_Text;

                // Controls.Clear removes a screen without disposing it, so a removed screen keeps
                // its state and can be added again if a later result returns it.
                fluentDesignFormContainer.Controls.Clear();
                fluentDesignFormContainer.Controls.Add(CALTARIX_Retorno.UserControl);
            }
        }

        /// <summary>
        ///     Método chamado para avançar o Wizard para a próxima tela.
        /// </summary>
        public void Proximo()
        {
            #region Disparar a ação Dependendo do Tipo de Tela

            // Only Controls[0] is examined. The container holds one screen at a time because it is
            // cleared before each Add.
            if (fluentDesignFormContainer.Controls.Count > 0)
            {
                // Each screen's Proximo returns the next Util_Retorno, which carries the next
                // screen, the button settings and the action. This chain covers every screen type
                // except the Conjugada ones.
                if (fluentDesignFormContainer.Controls[0] is uscGerador_HP_Alreraizada_01) CALTARIX_Retorno = (fluentDesignFormContainer.Controls[0] as uscGerador_HP_Alreraizada_01).Proximo();
                else if (fluentDesignFormContainer.Controls[0] is uscGerador_HP_Alreraizada_02) CALTARIX_Retorno = (fluentDesignFormContainer.Controls[0] as uscGerador_HP_Alreraizada_02).Proximo();
                else if (fluentDesignFormContainer.Controls[0] is uscGerador_HP_Transmissao_01) CALTARIX_Retorno = (fluentDesignFormContainer.Controls[0] as uscGerador_HP_Transmissao_01).Proximo();
                else if (fluentDesignFormContainer.Controls[0] is uscGerador_HP_Transmissao_02) CALTARIX_Retorno = (fluentDesignFormContainer.Controls[0] as uscGerador_HP_Transmissao_02).Proximo();
                else if (fluentDesignFormContainer.Controls[0] is uscGerador_HP_Transporte_01) CALTARIX_Retorno = (fluentDesignFormContainer.Controls[0] as uscGerador_HP_Transporte_01).Proximo();
                else if (fluentDesignFormContainer.Controls[0] is uscGerador_HP_Transporte_02) CALTARIX_Retorno = (fluentDesignFormContainer.Controls[0] as uscGerador_HP_Transporte_02).Proximo();
                else if (fluentDesignFormContainer.Controls[0] is uscGerador_HP_Transporte_03_Guia_01) CALTARIX_Retorno = (fluentDesignFormContainer.Controls[0] as uscGerador_HP_Transporte_03_Guia_01).Proximo();
                else if (fluentDesignFormContainer.Controls[0] is uscGerador_HP_Transporte_03_Guia_02) CALTARIX_Retorno = (fluentDesignFormContainer.Controls[0] as uscGerador_HP_Transporte_03_Guia_02).Proximo();
                else if (fluentDesignFormContainer.Controls[0] is uscGerador_HP_Transporte_04_Sanfona_01) CALTARIX_Retorno = (fluentDesignFormContainer.Controls[0] as uscGerador_HP_Transporte_04_Sanfona_01).Proximo();
                else if (fluentDesignFormContainer.Controls[0] is uscGerador_HP_Transporte_04_Sanfona_02) CALTARIX_Retorno = (fluentDesignFormContainer.Controls[0] as uscGerador_HP_Transporte_04_Sanfona_02).Proximo();
                else if (fluentDesignFormContainer.Controls[0] is uscGerador_HP_Transporte_05_Talisca_01) CALTARIX_Retorno = (fluentDesignFormContainer.Controls[0] as uscGerador_HP_Transporte_05_Talisca_01).Proximo();
                else if (fluentDesignFormContainer.Controls[0] is uscGerador_HP_Transporte_05_Talisca_02) CALTARIX_Retorno = (fluentDesignFormContainer.Controls[0] as uscGerador_HP_Transporte_05_Talisca_02).Proximo();
                else if (fluentDesignFormContainer.Controls[0] is uscGerador_HP_Alreraizada_OE_01) CALTARIX_Retorno = (fluentDesignFormContainer.Controls[0] as uscGerador_HP_Alreraizada_OE_01).Proximo();
                else if (fluentDesignFormContainer.Controls[0] is uscGerador_HP_Alreraizada_OE_02) CALTARIX_Retorno = (fluentDesignFormContainer.Controls[0] as uscGerador_HP_Alreraizada_OE_02).Proximo();
                else if (fluentDesignFormContainer.Controls[0] is uscGerador_HP_Redonda_01) CALTARIX_Retorno = (fluentDesignFormContainer.Controls[0] as uscGerador_HP_Redonda_01).Proximo();
                else if (fluentDesignFormContainer.Controls[0] is uscGerador_HP_Redonda_02) CALTARIX_Retorno = (fluentDesignFormContainer.Controls[0] as uscGerador_HP_Redonda_02).Proximo();

                // The Conjugada screens are matched in a separate chain after the others, tested
                // against the same Controls[0].
                if (fluentDesignFormContainer.Controls[0] is uscGerador_HP_Conjugada_01) CALTARIX_Retorno = (fluentDesignFormContainer.Controls[0] as uscGerador_HP_Conjugada_01).Proximo();
                else if (fluentDesignFormContainer.Controls[0] is uscGerador_HP_Conjugada_02) CALTARIX_Retorno = (fluentDesignFormContainer.Controls[0] as uscGerador_HP_Conjugada_02).Proximo();
            }

            #endregion

            // If no screen type matched, CALTARIX_Retorno keeps its previous value and that result
            // is applied again.
            if (CALTARIX_Retorno != null)
            {
                // Any Acao other than the two handled here changes nothing: the screen, the
                // buttons and the dialog stay as they are.
                if (CALTARIX_Retorno.Acao == Util_Gerador.Util_Retorno.eAcao.Avancar_ou_Retroceder)
                {
                    // Button visibility and the Próximo caption come from the screen's result, so
                    // a final screen can relabel or hide them.
                    this.simpleButton_Anterior.Visible = CALTARIX_Retorno.Botao_Anterior_Visivel;
                    this.simpleButton_Proximo.Visible = CALTARIX_Retorno.Botao_Proximo_Visivel;
                    this.simpleButton_Proximo.Text = CALTARIX_Retorno.Botao_Proximo_Text;

                    fluentDesignFormContainer.Controls.Clear();
                    fluentDesignFormContainer.Controls.Add(CALTARIX_Retorno.UserControl);
                }
                else if (CALTARIX_Retorno.Acao == Util_Gerador.Util_Retorno.eAcao.Encerrar)
                {
                    // The product is stored before DialogResult is set, so the caller finds it as
                    // soon as the modal call returns. Close then ends the dialog with OK.
                    CALTARIX_Produto_Gerado = CALTARIX_Retorno.Produto;
                    DialogResult = DialogResult.OK;
                    Close();
                }
            }
        }

        #endregion

        #region Designer

        /// <summary>
        /// Releases the components container. Child controls currently on the form are released by
        /// base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The container gets the space left by the 170-pixel accordion on the
        /// left, the 31-pixel title control on top and the 47-pixel button panel at the bottom. In
        /// the 942 by 550 client area that leaves 942 - 170 = 772 by 550 - 31 - 47 = 472, matching
        /// its size. The history button loads its icon from the resource key
        /// "simpleButton1.ImageOptions.SvgImage", so renaming the field must not change that key.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmGerador_HP));
            this.fluentDesignFormContainer = new FluentDesignFormContainer();
            this.accordionControl_Opcoes = new DevExpress.XtraBars.Navigation.AccordionControl();
            this.accordionControlElement_Tipos = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Alreraizada = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Transmissao = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Transporte = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Redonda = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_OE = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Conjugada = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.fluentDesignFormControl1 = new FluentDesignFormControl();
            this.fluentFormDefaultManager1 = new FluentFormDefaultManager(this.components);
            this.panelControl_Botoes = new PanelControl();
            this.simpleButton_Reiniciar = new SimpleButton();
            this.simpleButton_Cancelar = new SimpleButton();
            this.simpleButton_Anterior = new SimpleButton();
            this.simpleButton_Proximo = new SimpleButton();
            this.simpleButton_Historico_Cliente = new SimpleButton();
            ((ISupportInitialize)(this.accordionControl_Opcoes)).BeginInit();
            ((ISupportInitialize)(this.fluentDesignFormControl1)).BeginInit();
            ((ISupportInitialize)(this.fluentFormDefaultManager1)).BeginInit();
            ((ISupportInitialize)(this.panelControl_Botoes)).BeginInit();
            this.panelControl_Botoes.SuspendLayout();
            this.SuspendLayout();
            //
            // fluentDesignFormContainer
            //
            this.fluentDesignFormContainer.Dock = DockStyle.Fill;
            this.fluentDesignFormContainer.Location = new Point(170, 31);
            this.fluentDesignFormContainer.Name = "fluentDesignFormContainer";
            this.fluentDesignFormContainer.Size = new Size(772, 472);
            this.fluentDesignFormContainer.TabIndex = 0;
            //
            // accordionControl_Opcoes
            //
            this.accordionControl_Opcoes.AllowItemSelection = true;
            this.accordionControl_Opcoes.Dock = DockStyle.Left;
            this.accordionControl_Opcoes.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.accordionControlElement_Tipos});
            this.accordionControl_Opcoes.Location = new Point(0, 31);
            this.accordionControl_Opcoes.Name = "accordionControl_Opcoes";
            this.accordionControl_Opcoes.ScrollBarMode = DevExpress.XtraBars.Navigation.ScrollBarMode.Touch;
            this.accordionControl_Opcoes.Size = new Size(170, 472);
            this.accordionControl_Opcoes.TabIndex = 1;
            this.accordionControl_Opcoes.ViewType = DevExpress.XtraBars.Navigation.AccordionControlViewType.HamburgerMenu;
            //
            // accordionControlElement_Tipos
            //
            this.accordionControlElement_Tipos.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.accordionControlElement_Alreraizada,
            this.accordionControlElement_Transmissao,
            this.accordionControlElement_Transporte,
            this.accordionControlElement_Redonda,
            this.accordionControlElement_OE,
            this.accordionControlElement_Conjugada});
            this.accordionControlElement_Tipos.Expanded = true;
            this.accordionControlElement_Tipos.Name = "accordionControlElement_Tipos";
            this.accordionControlElement_Tipos.Text = "Tipo de Correia";
            //
            // accordionControlElement_Alreraizada
            //
            this.accordionControlElement_Alreraizada.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Alreraizada.ImageOptions.SvgImage")));
            this.accordionControlElement_Alreraizada.Name = "accordionControlElement_Alreraizada";
            this.accordionControlElement_Alreraizada.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_Alreraizada.Text = "Alreraizada";
            //
            // accordionControlElement_Transmissao
            //
            this.accordionControlElement_Transmissao.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Transmissao.ImageOptions.SvgImage")));
            this.accordionControlElement_Transmissao.Name = "accordionControlElement_Transmissao";
            this.accordionControlElement_Transmissao.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_Transmissao.Text = "Transmissão";
            //
            // accordionControlElement_Transporte
            //
            this.accordionControlElement_Transporte.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Transporte.ImageOptions.SvgImage")));
            this.accordionControlElement_Transporte.Name = "accordionControlElement_Transporte";
            this.accordionControlElement_Transporte.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_Transporte.Text = "Transporte";
            //
            // accordionControlElement_Redonda
            //
            this.accordionControlElement_Redonda.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Redonda.ImageOptions.SvgImage")));
            this.accordionControlElement_Redonda.Name = "accordionControlElement_Redonda";
            this.accordionControlElement_Redonda.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_Redonda.Text = "Correia Redonda";
            //
            // accordionControlElement_OE
            //
            this.accordionControlElement_OE.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_OE.ImageOptions.SvgImage")));
            this.accordionControlElement_OE.Name = "accordionControlElement_OE";
            this.accordionControlElement_OE.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_OE.Text = "Alreraizada OE";
            //
            // accordionControlElement_Conjugada
            //
            this.accordionControlElement_Conjugada.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Conjugada.ImageOptions.SvgImage")));
            this.accordionControlElement_Conjugada.Name = "accordionControlElement_Conjugada";
            this.accordionControlElement_Conjugada.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_Conjugada.Text = "Conjugada";
            //
            // fluentDesignFormControl1
            //
            this.fluentDesignFormControl1.FluentDesignForm = this;
            this.fluentDesignFormControl1.Location = new Point(0, 0);
            this.fluentDesignFormControl1.Manager = this.fluentFormDefaultManager1;
            this.fluentDesignFormControl1.Name = "fluentDesignFormControl1";
            this.fluentDesignFormControl1.Size = new Size(942, 31);
            this.fluentDesignFormControl1.TabIndex = 2;
            this.fluentDesignFormControl1.TabStop = false;
            //
            // fluentFormDefaultManager1
            //
            this.fluentFormDefaultManager1.Form = this;
            //
            // panelControl_Botoes
            //
            this.panelControl_Botoes.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.panelControl_Botoes.Controls.Add(this.simpleButton_Historico_Cliente);
            this.panelControl_Botoes.Controls.Add(this.simpleButton_Reiniciar);
            this.panelControl_Botoes.Controls.Add(this.simpleButton_Cancelar);
            this.panelControl_Botoes.Controls.Add(this.simpleButton_Anterior);
            this.panelControl_Botoes.Controls.Add(this.simpleButton_Proximo);
            this.panelControl_Botoes.Dock = DockStyle.Bottom;
            this.panelControl_Botoes.Location = new Point(0, 503);
            this.panelControl_Botoes.Name = "panelControl_Botoes";
            this.panelControl_Botoes.Size = new Size(942, 47);
            this.panelControl_Botoes.TabIndex = 6;
            //
            // simpleButton_Reiniciar
            //
            this.simpleButton_Reiniciar.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left)));
            this.simpleButton_Reiniciar.ImageOptions.ImageToTextAlignment = ImageAlignToText.LeftCenter;
            this.simpleButton_Reiniciar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Reiniciar.ImageOptions.SvgImage")));
            this.simpleButton_Reiniciar.ImageOptions.SvgImageSize = new Size(20, 20);
            this.simpleButton_Reiniciar.Location = new Point(117, 6);
            this.simpleButton_Reiniciar.Name = "simpleButton_Reiniciar";
            this.simpleButton_Reiniciar.Size = new Size(105, 36);
            this.simpleButton_Reiniciar.TabIndex = 2;
            this.simpleButton_Reiniciar.Text = "Reiniciar";
            //
            // simpleButton_Cancelar
            //
            this.simpleButton_Cancelar.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left)));
            this.simpleButton_Cancelar.ImageOptions.ImageToTextAlignment = ImageAlignToText.LeftCenter;
            this.simpleButton_Cancelar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Cancelar.ImageOptions.SvgImage")));
            this.simpleButton_Cancelar.ImageOptions.SvgImageSize = new Size(20, 20);
            this.simpleButton_Cancelar.Location = new Point(6, 6);
            this.simpleButton_Cancelar.Name = "simpleButton_Cancelar";
            this.simpleButton_Cancelar.Size = new Size(105, 36);
            this.simpleButton_Cancelar.TabIndex = 1;
            this.simpleButton_Cancelar.Text = "Cancelar";
            //
            // simpleButton_Anterior
            //
            this.simpleButton_Anterior.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Right)));
            this.simpleButton_Anterior.ImageOptions.ImageToTextAlignment = ImageAlignToText.LeftCenter;
            this.simpleButton_Anterior.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Anterior.ImageOptions.SvgImage")));
            this.simpleButton_Anterior.ImageOptions.SvgImageSize = new Size(17, 17);
            this.simpleButton_Anterior.Location = new Point(717, 6);
            this.simpleButton_Anterior.Name = "simpleButton_Anterior";
            this.simpleButton_Anterior.Size = new Size(105, 36);
            this.simpleButton_Anterior.TabIndex = 0;
            this.simpleButton_Anterior.Text = "Anterior";
            //
            // simpleButton_Proximo
            //
            this.simpleButton_Proximo.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Right)));
            this.simpleButton_Proximo.ImageOptions.ImageToTextAlignment = ImageAlignToText.RightCenter;
            this.simpleButton_Proximo.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Proximo.ImageOptions.SvgImage")));
            this.simpleButton_Proximo.ImageOptions.SvgImageSize = new Size(17, 17);
            this.simpleButton_Proximo.Location = new Point(828, 6);
            this.simpleButton_Proximo.Name = "simpleButton_Proximo";
            this.simpleButton_Proximo.Size = new Size(105, 36);
            this.simpleButton_Proximo.TabIndex = 0;
            this.simpleButton_Proximo.Text = "Próximo";
            //
            // simpleButton_Historico_Cliente
            //
            this.simpleButton_Historico_Cliente.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left)));
            this.simpleButton_Historico_Cliente.Appearance.Options.UseTextOptions = true;
            this.simpleButton_Historico_Cliente.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.simpleButton_Historico_Cliente.ImageOptions.ImageToTextAlignment = ImageAlignToText.LeftCenter;
            this.simpleButton_Historico_Cliente.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton1.ImageOptions.SvgImage")));
            this.simpleButton_Historico_Cliente.ImageOptions.SvgImageSize = new Size(20, 20);
            this.simpleButton_Historico_Cliente.Location = new Point(257, 6);
            this.simpleButton_Historico_Cliente.Name = "simpleButton_Historico_Cliente";
            this.simpleButton_Historico_Cliente.Size = new Size(105, 36);
            this.simpleButton_Historico_Cliente.TabIndex = 3;
            this.simpleButton_Historico_Cliente.Text = "Histórico do Cliente";
            //
            // frmGerador_HP
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(942, 550);
            this.ControlContainer = this.fluentDesignFormContainer;
            this.Controls.Add(this.fluentDesignFormContainer);
            this.Controls.Add(this.accordionControl_Opcoes);
            this.Controls.Add(this.panelControl_Botoes);
            this.Controls.Add(this.fluentDesignFormControl1);
            this.FluentDesignFormControl = this.fluentDesignFormControl1;
            this.Name = "frmGerador_HP";
            this.NavigationControl = this.accordionControl_Opcoes;
            this.Text = "Gerador de Produtos";
            ((ISupportInitialize)(this.accordionControl_Opcoes)).EndInit();
            ((ISupportInitialize)(this.fluentDesignFormControl1)).EndInit();
            ((ISupportInitialize)(this.fluentFormDefaultManager1)).EndInit();
            ((ISupportInitialize)(this.panelControl_Botoes)).EndInit();
            this.panelControl_Botoes.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
