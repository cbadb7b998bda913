/*
 * Drives a data-entry form's record lifecycle from a DevExpress ribbon. It builds a page of Novo,
 * Editar, Salvar, Excluir, Desfazer and Fechar buttons on the assigned RibbonControl, and each
 * state change through Estado_Cadastro re-runs Verificar_Estado_Cadastro, which enables buttons,
 * locks or clears editors and resets error icons. Loading, searching, saving and deleting are left
 * to the host through events: a button click first raises CliqueBotao, which can cancel it, and
 * then the matching event, whose Sucesso result picks the next state. Editors are found by walking
 * the form's control tree, and Tag markers decide which controls each walk skips or validates.
 * Locking, clearing and the close prompt need the ribbon control to sit on a RibbonForm;
 * Setar_Form_Controlado links a form without this component's ribbon.
 */
using System; 
using CALTARIX; 
using System.Collections.Generic;
using System.ComponentModel; 
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using CALTARIX.Funcoes;
using CALTARIX.Exceptions;
using CALTARIX.Winforms.Idiomas;
using System.ComponentModel.Design;
 
namespace CALTARIX.Winforms.Componentes
{
    public partial class EVRANOCadastro : System.ComponentModel.Component
    {
        #region **** Constantes ****
        /// <summary>
        /// Tag marker for a required field. It is matched as a substring of Tag.ToString(), and
        /// only controls carrying it get a Validating handler and a forced validation in
        /// _Executar_Validar_Recursivo.
        /// </summary>
        private const string cntTAG_Validar = "#V#";
        /// <summary>
        /// Tag marker that excludes a control and its whole subtree from the lock, clear and
        /// validation walks. It is matched as a substring, so a Tag of "x#I#y" also counts.
        /// </summary>
        private const string cntTAG_Ignorar_Campo = "#I#";
        #endregion

        #region **** Enums ****

        /// <summary>
        /// Record state that drives the buttons and fields. Verificar_Estado_Cadastro has branches
        /// for Descarregado, Visualizando, Editando and Novo; Carregando has none, so setting it
        /// leaves the buttons and fields as they were.
        /// </summary>
        public enum eStatus_Cadastro
        {
            Descarregado,
            Visualizando,
            Editando,
            Novo,
            Carregando
        }

        /// <summary>
        /// Identifies which ribbon button raised CliqueBotao, so one handler can tell the clicks
        /// apart and cancel a chosen one.
        /// </summary>
        public enum eBotoes
        {
            Btn_Novo,
            Btn_Editar,
            Btn_Salvar,
            Btn_Excluir,
            Btn_Desfazer,
            Btn_Fechar
        }

        #endregion

        #region **** declarações ****

        /// <summary>
        /// Set by Setar_Form_Controlado. Only _Executar_Validar_Cadastro reads it, and only when no
        /// RibbonForm is linked.
        /// </summary>
        private XtraForm myXtraForm_Controlado = default(XtraForm);
        /// <summary>
        /// Form whose controls are locked, cleared and validated. It is set when the ribbon control
        /// gets a parent, or by Setar_Form_Controlado; while it is null, Bloquear_Campos and
        /// Limpar_Campos do nothing.
        /// </summary>
        private RibbonForm myRibbonForm_Controlado = default(RibbonForm);
        private RibbonControl myRibbonControl_Controlado = default(RibbonControl);
        private TextEdit myTextEdit_Codigo = default(TextEdit);
        /// <summary>
        /// Current record state. It starts as Descarregado, and writes through Estado_Cadastro
        /// refresh the ribbon and the fields.
        /// </summary>
        private eStatus_Cadastro myEstado_Cadastro_Atual = eStatus_Cadastro.Descarregado;
        /// <summary>
        /// The five button fields below are created in Inicializar_RibbonControl.
        /// Verificar_Estado_Cadastro dereferences them, so it depends on its own guard that a
        /// ribbon control has been assigned.
        /// </summary>
        private BarButtonItem myBarButtonItem_Novo;
        private BarButtonItem myBarButtonItem_Editar;
        private BarButtonItem myBarButtonItem_Salvar;
        private BarButtonItem myBarButtonItem_Excluir;
        private BarButtonItem myBarButtonItem_Desfazer;
        /// <summary>
        /// Kept in step with the Tag markers by Adicionar_Controle_Validado and
        /// Remover_Controle_Validado. The validation walk itself finds controls by their Tag.
        /// </summary>
        private List<Control> myControles_Validados = new List<Control>();
        private bool myPermitir_Alterar_Codigo = false;
        private int myTamanho_Codigo = 0;
        /// <summary>
        /// Holds the error icons set by objControle_Validating. They are cleared at the start of
        /// each full validation pass and by Limpar_Erros.
        /// </summary>
        private DXErrorProvider myDXErrorProvider = new DXErrorProvider();
        /// <summary>
        /// Result shared between _Executar_Validar_Cadastro and objControle_Validating: set true
        /// before the control walk, and set false by any field that fails while the walk forces
        /// validation.
        /// </summary>
        private bool myFlag_Sucesso_Validacao = false;
        /// <summary>
        /// When true, objControle_Validating accepts every field without checking.
        /// Verificar_Estado_Cadastro sets it around a silent validation pass so that the pass
        /// clears icons and attaches handlers without marking any field.
        /// </summary>
        private bool myFlag_Resetar_Indicador_Validacao = false;
        /// <summary>
        /// Makes the first-activation setup in myRibbonForm_Controlado_Activated run only once per
        /// component.
        /// </summary>
        private bool myFlag_Form_Inicializado = false;
        private bool myForm_Posicao_Zero = true;
        /// <summary>
        /// Record key exposed to the host. Limpar_Campos resets it to empty whenever the fields are
        /// cleared.
        /// </summary>
        private string myChave = string.Empty;
        /// <summary>
        /// Key that starts a search from the code box through myTextEdit_Codigo_KeyDown; it
        /// defaults to F3.
        /// </summary>
        private Keys myTecla_Atalho_Buscar = Keys.F3;
        #endregion

        public EVRANOCadastro() : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Designer constructor: adding the component to the container ties its disposal to the
        /// container's.
        /// </summary>
        public EVRANOCadastro(IContainer container)
        {
            container.Add(this);
            InitializeComponent();
        }

        /// <summary>
        /// Removes every error icon set by field validation without changing the record state.
        /// </summary>
        public void Limpar_Erros()
        {
            myDXErrorProvider.ClearErrors();
        }

        #region **** Propriedades ****

        /// <summary>
        /// Changing this takes effect at the next key press, because KeyDown compares against the
        /// stored value on each event.
        /// </summary>
        [Browsable(true), DefaultValue(Keys.F3)]
        public Keys Tecla_Atalho_Buscar
        {
            get { return myTecla_Atalho_Buscar; }
            set { myTecla_Atalho_Buscar = value; }
        }

        /// <summary>
        /// Maximum code length. It is copied into the code box's MaxLength only when
        /// TextEdit_Codigo is assigned, so this must be set first. When it is above zero, codes are
        /// also passed through Texto.Preencher_Zeros with this length before searches and saves.
        /// </summary>
        [Browsable(true), DefaultValue(0)]
        public int Tamanho_Codigo
        {
            get { return myTamanho_Codigo; }
            set { myTamanho_Codigo = value; }
        }
                
        /// <summary>
        /// Hidden from the property grid because it holds runtime data. Limpar_Campos resets it.
        /// </summary>
        [Browsable(false)]
        public string Chave
        {
            get { return myChave; }
            set { myChave = value; }
        }

        /// <summary>
        /// When false, the code box is disabled in Editando. When true, the box stays editable in
        /// Editando, and Salvar raises Validar_Codigo before saving.
        /// </summary>
        [Browsable(true), DefaultValue(false)]
        public bool Permitir_Alterar_Codigo
        {
            get { return myPermitir_Alterar_Codigo; }
            set { myPermitir_Alterar_Codigo = value; }
        }

        /// <summary>
        /// When true, the form is moved to the screen's top-left corner on its first activation.
        /// </summary>
        [Browsable(true), DefaultValue(true)]
        public bool Form_Posicao_Zero
        {
            get { return myForm_Posicao_Zero; }
            set { myForm_Posicao_Zero = value; }
        }

        /// <summary>
        /// Assigning the code box copies myTamanho_Codigo into its MaxLength, where zero means no
        /// limit, and hooks the Enter and search-key handlers. The box is then excluded, by Name,
        /// from locking and clearing.
        /// </summary>
        [Browsable(true), DefaultValue(null)]
        public TextEdit TextEdit_Codigo
        {
            get { return myTextEdit_Codigo; }
            set
            {
                myTextEdit_Codigo = value;
                if (myTextEdit_Codigo != null)
                {
                    myTextEdit_Codigo.Properties.MaxLength = myTamanho_Codigo;
                    myTextEdit_Codigo.KeyPress += this.myTextEdit_Codigo_KeyPress;
                    myTextEdit_Codigo.KeyDown += this.myTextEdit_Codigo_KeyDown;
                }
            }
        }

        /// <summary>
        /// The search key raises Buscar in any state. If the search succeeds, the returned
        /// Chave_Buscada is passed to Carregar, and a successful load switches to Visualizando. A
        /// failed step ends the chain silently.
        /// </summary>
        private void myTextEdit_Codigo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == myTecla_Atalho_Buscar)
            {
                EVRANOCadastro_BuscarEventArgs objEventArgs = new EVRANOCadastro_BuscarEventArgs(EVRANOCadastro_BuscarEventArgs.eOrigem_Disparo_Busca.Via_Tecla_Atalho);
                OnBuscarEvent(objEventArgs);
                if (objEventArgs.Sucesso)
                {
                    EVRANOCadastro_CarregarEventArgs objCarregarEventArgs = new EVRANOCadastro_CarregarEventArgs();
                    objCarregarEventArgs.Chave_Buscada = objEventArgs.Chave_Buscada;
                    OnCarregarEvent(objCarregarEventArgs);
                    if (objCarregarEventArgs.Sucesso)
                    {
                        this.Estado_Cadastro = EVRANOCadastro.eStatus_Cadastro.Visualizando;
                    }
                }
            }
        }

        /// <summary>
        /// Hidden from the property grid. Setting a state stores it and, when a ribbon is linked,
        /// immediately reapplies the button, lock and clear rules. Without a ribbon the value is
        /// only recorded.
        /// </summary>
        [Browsable(false)]
        public eStatus_Cadastro Estado_Cadastro
        {
            get
            {
                return myEstado_Cadastro_Atual;
            }
            set
            {
                myEstado_Cadastro_Atual = value;
                if (myRibbonControl_Controlado != null)
                {
                    Verificar_Estado_Cadastro();
                }
            }
        }

        /// <summary>
        /// Replacing the ribbon control resets the old one to a single blank page before the new
        /// one is set up. Setting null only performs that reset.
        /// </summary>
        [Browsable(true), DefaultValue(null)]
        public RibbonControl RibbonControl_Controlado
        {
            get
            {
                return myRibbonControl_Controlado;
            }
            set
            {
                if (myRibbonControl_Controlado != null)
                {
                    myRibbonControl_Controlado.Pages.Clear();
                    RibbonPage objRibbonPage = new RibbonPage("ribbonPage1");
                    myRibbonControl_Controlado.Pages.Add(objRibbonPage);
                }
                myRibbonControl_Controlado = value;
                if (myRibbonControl_Controlado != null)
                {
                    Inicializar_RibbonControl();
                }
            }
        }
        #endregion

        #region **** Eventos ****

        /// <summary>
        /// Raised before every button action. A handler can set Cancelar to stop the action. The
        /// sender passed is e.BotaoClicado, not this component.
        /// </summary>
        public event EventHandler<EVRANOCadastro_BotoesGridEventArgs> CliqueBotao;
        protected void OnCliqueBotaoEvent(EVRANOCadastro_BotoesGridEventArgs e)
        {
            if (this.CliqueBotao != null)
                this.CliqueBotao(e.BotaoClicado, e);
        }

        /// <summary>
        /// Asked by Ajustar_Proximo_Codigo for a code. A nonblank Proximo_Codigo fills the code box
        /// and disables it.
        /// </summary>
        public event EventHandler<EVRANOCadastro_ProximoCodigoEventArgs> ProximoCodigo;
        protected void OnProximoCodigoEvent(EVRANOCadastro_ProximoCodigoEventArgs e)
        {
            if (this.ProximoCodigo != null)
                this.ProximoCodigo(this, e);
        }

        /// <summary>
        /// Raised by Salvar after all validation has passed. Sucesso switches to Visualizando, and
        /// Exibir_Mensagens chooses whether a result box is shown.
        /// </summary>
        public event EventHandler<EVRANOCadastro_AcaoEventArgs> Salvar;
        protected void OnSalvarEvent(EVRANOCadastro_AcaoEventArgs e)
        {
            if (this.Salvar != null)
                this.Salvar(this, e);
        }

        /// <summary>
        /// Raised by Excluir. Sucesso returns the form to Descarregado, which clears the fields.
        /// </summary>
        public event EventHandler<EVRANOCadastro_AcaoEventArgs> Excluir;
        protected void OnExcluirEvent(EVRANOCadastro_AcaoEventArgs e)
        {
            if (this.Excluir != null)
                this.Excluir(this, e);
        }

        /// <summary>
        /// Raised at the start of each validation pass with Sucesso already true and
        /// Exibir_Mensagens copied from the caller. Setting Sucesso false ends the pass before any
        /// field is checked.
        /// </summary>
        public event EventHandler<EVRANOCadastro_AcaoEventArgs> Validar;
        protected void OnValidarEvent(EVRANOCadastro_AcaoEventArgs e)
        {
            if (this.Validar != null)
                this.Validar(this, e);
        }

        /// <summary>
        /// Raised only when Permitir_Alterar_Codigo is true, before a save. Sucesso false stops the
        /// save, with the repeated-code message when Exibir_Mensagens is set.
        /// </summary>
        public event EventHandler<EVRANOCadastro_AcaoEventArgs> Validar_Codigo;
        protected void OnValidar_CodigoEvent(EVRANOCadastro_AcaoEventArgs e)
        {
            if (this.Validar_Codigo != null)
                this.Validar_Codigo(this, e);
        }

        /// <summary>
        /// Raised with the key to load: the typed code from Novo, the search result from the search
        /// key, or an empty key from Executar_Carregar. The handler must set Sucesso for the state
        /// to move to Visualizando.
        /// </summary>
        public event EventHandler<EVRANOCadastro_CarregarEventArgs> Carregar;
        protected void OnCarregarEvent(EVRANOCadastro_CarregarEventArgs e)
        {
            if (this.Carregar != null)
                this.Carregar(this, e);
        }

        /// <summary>
        /// Raised by the search key or by Enter in the code box. Via_Tecla_Enter searches come with
        /// Chave_Buscada filled in, and the handler must set Sucesso for the caller to go on.
        /// </summary>
        public event EventHandler<EVRANOCadastro_BuscarEventArgs> Buscar;
        protected void OnBuscarEvent(EVRANOCadastro_BuscarEventArgs e)
        {
            if (this.Buscar != null)
                this.Buscar(this, e);
        }

        /// <summary>
        /// Raised for each required field while it validates. The handler can replace the message,
        /// icon position and error type, or change Tipo_Validacao to force or suppress the error.
        /// </summary>
        public event EventHandler<EVRANOCadastro_ValidandoCampoEventArgs> ValidandoCampo;
        protected void OnValidandoCampoEvent(EVRANOCadastro_ValidandoCampoEventArgs e)
        {
            if (this.ValidandoCampo != null)
                this.ValidandoCampo(this, e);
        }

        #endregion

        #region **** Responsaveis pela Inicialização ****
        /// <summary>
        /// Builds the CRUD page on the ribbon: it reuses and renames the first page if there is
        /// one, adds a CRUD group of five buttons and a separate close group, and then applies the
        /// current state. The image indexes are positions in the collections assigned just below,
        /// with the same index used for small and large images.
        /// </summary>
        private void Inicializar_RibbonControl()
        {
            if (myRibbonControl_Controlado == null)
            {
                return;
            }

            myRibbonControl_Controlado.Images = Util.Criar_ImageCollection_16();
            myRibbonControl_Controlado.LargeImages = Util.Criar_ImageCollection_32();
            // The ribbon's form is only known once the ribbon has a parent, so the form's events
            // are hooked from this handler.
            myRibbonControl_Controlado.ParentChanged += this.myRibbonControl_Controlado_ParentChanged;

            RibbonPage objRibbonPage = default(RibbonPage);
            if (myRibbonControl_Controlado.Pages.Count > 0)
            {
                objRibbonPage = myRibbonControl_Controlado.Pages[0];
                objRibbonPage.Text = Idioma.Titulo_Pagina_Cadastro;
            }
            else
            {
                objRibbonPage = new RibbonPage(Idioma.Titulo_Pagina_Cadastro);
            }
            objRibbonPage.Name = string.Format("RibbonPage_{0}", Idioma.Titulo_Pagina_Cadastro);
            myRibbonControl_Controlado.Pages.Add(objRibbonPage);

            RibbonPageGroup objRibbonPageGroup_CRUD = new RibbonPageGroup(Idioma.Titulo_Pagina_Cadastro_Grupo_CRUD);
            objRibbonPageGroup_CRUD.Name = string.Format("RibbonPageGroup_{0}", Idioma.Titulo_Pagina_Cadastro_Grupo_CRUD);
            objRibbonPageGroup_CRUD.AllowTextClipping = false;
            objRibbonPage.Groups.Add(objRibbonPageGroup_CRUD);

            myBarButtonItem_Novo = myRibbonControl_Controlado.Items.CreateButton(Idioma.Titulo_Botao_Novo);            
            myBarButtonItem_Novo.ImageIndex = 3;
            myBarButtonItem_Novo.LargeImageIndex = 3;
            objRibbonPageGroup_CRUD.ItemLinks.Add(myBarButtonItem_Novo);
            myBarButtonItem_Novo.ItemClick += this.myBarButtonItem_Novo_ItemClick;

            myBarButtonItem_Editar = myRibbonControl_Controlado.Items.CreateButton(Idioma.Titulo_Botao_Editar);
            myBarButtonItem_Editar.ImageIndex = 1;
            myBarButtonItem_Editar.LargeImageIndex = 1;
            objRibbonPageGroup_CRUD.ItemLinks.Add(myBarButtonItem_Editar);
            myBarButtonItem_Editar.ItemClick += this.myBarButtonItem_Editar_ItemClick;

            myBarButtonItem_Salvar = myRibbonControl_Controlado.Items.CreateButton(Idioma.Titulo_Botao_Salvar);
            myBarButtonItem_Salvar.ImageIndex = 4;
            myBarButtonItem_Salvar.LargeImageIndex = 4;
            objRibbonPageGroup_CRUD.ItemLinks.Add(myBarButtonItem_Salvar);
            myBarButtonItem_Salvar.ItemClick += this.myBarButtonItem_Salvar_ItemClick;

            myBarButtonItem_Excluir = myRibbonControl_Controlado.Items.CreateButton(Idioma.Titulo_Botao_Excluir);
            myBarButtonItem_Excluir.ImageIndex = 7;
            myBarButtonItem_Excluir.LargeImageIndex = 7;
            objRibbonPageGroup_CRUD.ItemLinks.Add(myBarButtonItem_Excluir);
            myBarButtonItem_Excluir.ItemClick += this.myBarButtonItem_Excluir_ItemClick;

            myBarButtonItem_Desfazer = myRibbonControl_Controlado.Items.CreateButton(Idioma.Titulo_Botao_Desfazer);
            myBarButtonItem_Desfazer.ImageIndex = 17;
            myBarButtonItem_Desfazer.LargeImageIndex = 17;
            objRibbonPageGroup_CRUD.ItemLinks.Add(myBarButtonItem_Desfazer);
            myBarButtonItem_Desfazer.ItemClick += this.myBarButtonItem_Desfazer_ItemClick;

            RibbonPageGroup objRibbonPageGroup_Fechar = new RibbonPageGroup(Idioma.Titulo_Pagina_Cadastro_Grupo_Fechar);
            objRibbonPageGroup_Fechar.Name = string.Format("RibbonPageGroup_{0}", Idioma.Titulo_Pagina_Cadastro_Grupo_Fechar);
            objRibbonPageGroup_Fechar.AllowTextClipping = false;
            objRibbonPage.Groups.Add(objRibbonPageGroup_Fechar);

            // The close button is kept only in this local, so Verificar_Estado_Cadastro never
            // disables it; it stays enabled in every state.
            BarButtonItem objBarButtonItem_Fechar  = myRibbonControl_Controlado.Items.CreateButton(Idioma.Titulo_Botao_Fechar);
            objBarButtonItem_Fechar.ImageIndex = 2;
            objBarButtonItem_Fechar.LargeImageIndex = 2;
            objRibbonPageGroup_Fechar.ItemLinks.Add(objBarButtonItem_Fechar);
            objBarButtonItem_Fechar.ItemClick += this.myBarButtonItem_Fechar_ItemClick;

            // Applies the current state at once so that the new buttons start with the right
            // enabled flags.
            this.Verificar_Estado_Cadastro();
        }

        /// <summary>
        /// Runs when the ribbon is placed on a form. It looks up that form, turns on KeyPreview,
        /// hooks the close prompt and first-activation setup, and reapplies the state now that
        /// fields can be locked and cleared.
        /// </summary>
        private void myRibbonControl_Controlado_ParentChanged(object sender, EventArgs e)
        {
            myRibbonForm_Controlado = myRibbonControl_Controlado.FindForm() as RibbonForm;
            myRibbonForm_Controlado.KeyPreview = true;
            myRibbonForm_Controlado.FormClosing += this.myRibbonForm_Controlado_FormClosing;
            myRibbonForm_Controlado.Activated += this.myRibbonForm_Controlado_Activated;
            this.Verificar_Estado_Cadastro();
        }

        /// <summary>
        /// Runs its body only on the first activation, so later activations keep the user's
        /// position and focus.
        /// </summary>
        private void myRibbonForm_Controlado_Activated(object sender, EventArgs e)
        {
            if (!myFlag_Form_Inicializado)
            {
                if (myForm_Posicao_Zero)
                {
                    myRibbonForm_Controlado.Top = 0;
                    myRibbonForm_Controlado.Left = 0;
                }
                if (myTextEdit_Codigo != null)
                {
                    myTextEdit_Codigo.Focus();
                }
                myFlag_Form_Inicializado = true;
            }
        }

        /// <summary>
        /// Only closes started by the user, or with no reason given, prompt. Answering No while a
        /// new or edited record is open cancels the close; other close reasons and other states
        /// pass straight through.
        /// </summary>
        private void myRibbonForm_Controlado_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.None || e.CloseReason == CloseReason.UserClosing)
            {
                string sMensagem = string.Empty;
                if (myEstado_Cadastro_Atual == eStatus_Cadastro.Editando || myEstado_Cadastro_Atual == eStatus_Cadastro.Novo)
                {
                    if (XtraMessageBox.Show(Idioma.EVRANOCadastro_Mensagem_Fechar, myRibbonForm_Controlado.Text,
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        e.Cancel = true;
                    }
                }
            }
        }
        #endregion

        #region **** Rotinas Auxiliares ****
        /// <summary>
        /// Maps the current state to the UI. Descarregado enables only Novo, silently resets
        /// validation, then locks and clears. Editando enables Salvar and Desfazer and unlocks.
        /// Novo does the same but also clears. Visualizando enables Novo, Editar and Excluir and
        /// locks without clearing. The code box is unlocked and focused in Descarregado and
        /// Visualizando. In Editando, Permitir_Alterar_Codigo decides whether it is editable.
        /// </summary>
        private void Verificar_Estado_Cadastro()
        {
            if (myRibbonControl_Controlado == null)
            {
                return;
            }

            if (myEstado_Cadastro_Atual == eStatus_Cadastro.Descarregado)
            {
                myBarButtonItem_Novo.Enabled = true;
                myBarButtonItem_Editar.Enabled = false;
                myBarButtonItem_Salvar.Enabled = false;
                myBarButtonItem_Excluir.Enabled = false;
                myBarButtonItem_Desfazer.Enabled = false;
                // The flag makes every Validating call in this pass succeed, so the pass only
                // removes old icons and attaches handlers. If a Validar handler reports failure,
                // the pass ends before the icons are cleared.
                this.myFlag_Resetar_Indicador_Validacao = true;
                _Executar_Validar_Cadastro(false, string.Empty);
                this.myFlag_Resetar_Indicador_Validacao = false;
                this.Bloquear_Campos(true);
                // The code box is skipped by the clearing walk, so a code typed or found before
                // this state change stays visible.
                this.Limpar_Campos();
                if (this.myTextEdit_Codigo != null)
                {
                    this.myTextEdit_Codigo.Enabled = true;
                    this.myTextEdit_Codigo.Focus();
                }
            }
            else if (myEstado_Cadastro_Atual == eStatus_Cadastro.Editando)
            {
                myBarButtonItem_Novo.Enabled = false;
                myBarButtonItem_Editar.Enabled = false;
                myBarButtonItem_Salvar.Enabled = true;
                myBarButtonItem_Excluir.Enabled = false;
                myBarButtonItem_Desfazer.Enabled = true;
                this.Bloquear_Campos(false);
                if (this.myTextEdit_Codigo != null)
                {
                    if (myPermitir_Alterar_Codigo)
                    {
                        this.myTextEdit_Codigo.Enabled = true;
                        this.myTextEdit_Codigo.Focus();
                    }
                    else
                    {
                        this.myTextEdit_Codigo.Enabled = false;
                    }
                }
            }
            else if (myEstado_Cadastro_Atual == eStatus_Cadastro.Novo)
            {
                myBarButtonItem_Novo.Enabled = false;
                myBarButtonItem_Editar.Enabled = false;
                myBarButtonItem_Salvar.Enabled = true;
                myBarButtonItem_Excluir.Enabled = false;
                myBarButtonItem_Desfazer.Enabled = true;
                this.Bloquear_Campos(false);
                this.Limpar_Campos();
            }
            else if (myEstado_Cadastro_Atual == eStatus_Cadastro.Visualizando)
            {
                myBarButtonItem_Novo.Enabled = true;
                myBarButtonItem_Editar.Enabled = true;
                myBarButtonItem_Salvar.Enabled = false;
                myBarButtonItem_Excluir.Enabled = true;
                myBarButtonItem_Desfazer.Enabled = false;
                this.myFlag_Resetar_Indicador_Validacao = true;
                _Executar_Validar_Cadastro(false, string.Empty);
                this.myFlag_Resetar_Indicador_Validacao = false;
                this.Bloquear_Campos(true);
                if (this.myTextEdit_Codigo != null)
                {
                    this.myTextEdit_Codigo.Enabled = true;
                    this.myTextEdit_Codigo.Focus();
                }
            }
        }

        /// <summary>
        /// Closing goes through the form's normal FormClosing handling, so an unsaved Novo or
        /// Editando record still prompts.
        /// </summary>
        private void myBarButtonItem_Fechar_ItemClick(object sender, ItemClickEventArgs e)
        {
            eBotoes eBotao = eBotoes.Btn_Fechar;
            EVRANOCadastro_BotoesGridEventArgs objBotoesEventArgs = new EVRANOCadastro_BotoesGridEventArgs(sender, eBotao);
            this.OnCliqueBotaoEvent(objBotoesEventArgs);
            if (objBotoesEventArgs.Cancelar)
            {
                return;
            }

            myRibbonForm_Controlado.Close();
        }

        /// <summary>
        /// Excluir does not check the state itself; Verificar_Estado_Cadastro enables the button
        /// only in Visualizando. Executar_Excluir calls this handler directly and bypasses that
        /// check.
        /// </summary>
        private void myBarButtonItem_Excluir_ItemClick(object sender, ItemClickEventArgs e)
        {
            eBotoes eBotao = eBotoes.Btn_Excluir;
            EVRANOCadastro_BotoesGridEventArgs objBotoesEventArgs = new EVRANOCadastro_BotoesGridEventArgs(sender, eBotao);
            this.OnCliqueBotaoEvent(objBotoesEventArgs);
            if (objBotoesEventArgs.Cancelar)
            {
                return;
            }

            EVRANOCadastro_AcaoEventArgs objAcaoEventArgs = new EVRANOCadastro_AcaoEventArgs();
            this.OnExcluirEvent(objAcaoEventArgs);
            if (objAcaoEventArgs.Sucesso)
            {
                this.Estado_Cadastro = EVRANOCadastro.eStatus_Cadastro.Descarregado;
            }
            if (objAcaoEventArgs.Exibir_Mensagens)
            {
                if (objAcaoEventArgs.Sucesso)
                {
                    XtraMessageBox.Show(Idioma.EVRANOCadastro_Mensagem_Registro_Excluido, myRibbonForm_Controlado.Text,
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    XtraMessageBox.Show(Idioma.EVRANOCadastro_Mensagem_Registro_Nao_Excluido, myRibbonForm_Controlado.Text,
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Save order: ask for the next code, check the code if it can be edited, validate the
        /// fields, let CliqueBotao cancel, then raise Salvar. The CliqueBotao hook therefore runs
        /// only after validation has passed.
        /// </summary>
        private void myBarButtonItem_Salvar_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Runs before the checks so that a code supplied by the ProximoCodigo handler, or the
            // length adjustment, is what gets validated and saved.
            this.Ajustar_Proximo_Codigo();
            EVRANOCadastro_AcaoEventArgs objAcaoEventArgs_Validar_Codigo = default(EVRANOCadastro_AcaoEventArgs);
            // The duplicate-code check runs only when the code can be edited. A failed check stops
            // the save, and shows a message only when it also asks for messages.
            if (myPermitir_Alterar_Codigo)
            {
                objAcaoEventArgs_Validar_Codigo = new EVRANOCadastro_AcaoEventArgs();
                this.OnValidar_CodigoEvent(objAcaoEventArgs_Validar_Codigo);
                if (!objAcaoEventArgs_Validar_Codigo.Sucesso)
                {
                    if (objAcaoEventArgs_Validar_Codigo.Exibir_Mensagens)
                    {
                        XtraMessageBox.Show(Idioma.EVRANOCadastro_Mensagem_Codigo_Repetido, myRibbonForm_Controlado.Text,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    return;
                }
            }
            // Required-field validation with the save-specific warning. It shows its own message
            // box, so this handler only stops here.
            if (!_Executar_Validar_Cadastro(true, Idioma.EVRANOCadastro_Mensagem_Registro_Validar_Salvar))
            {
                return;
            }

            eBotoes eBotao = eBotoes.Btn_Salvar;
            EVRANOCadastro_BotoesGridEventArgs objBotoesEventArgs = new EVRANOCadastro_BotoesGridEventArgs(sender, eBotao);
            this.OnCliqueBotaoEvent(objBotoesEventArgs);
            if (objBotoesEventArgs.Cancelar)
            {
                return;
            }
            EVRANOCadastro_AcaoEventArgs objAcaoEventArgs = new EVRANOCadastro_AcaoEventArgs();
            this.OnSalvarEvent(objAcaoEventArgs);
            if (objAcaoEventArgs.Sucesso)
            {
                this.Estado_Cadastro = EVRANOCadastro.eStatus_Cadastro.Visualizando;
            }
            if (objAcaoEventArgs.Exibir_Mensagens)
            {
                if (objAcaoEventArgs.Sucesso)
                {
                    XtraMessageBox.Show(Idioma.EVRANOCadastro_Mensagem_Registro_Salvo, myRibbonForm_Controlado.Text,
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    XtraMessageBox.Show(Idioma.EVRANOCadastro_Mensagem_Registro_Nao_Salvo, myRibbonForm_Controlado.Text,
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// After switching to Editando, focus moves from the code box to its next sibling control
        /// in tab order, wrapping around. This overrides the focus that the state change may have
        /// put on the code box.
        /// </summary>
        private void myBarButtonItem_Editar_ItemClick(object sender, ItemClickEventArgs e)
        {
            eBotoes eBotao = eBotoes.Btn_Editar;
            EVRANOCadastro_BotoesGridEventArgs objBotoesEventArgs = new EVRANOCadastro_BotoesGridEventArgs(sender, eBotao);
            this.OnCliqueBotaoEvent(objBotoesEventArgs);
            if (objBotoesEventArgs.Cancelar)
            {
                return;
            }

            this.Estado_Cadastro = EVRANOCadastro.eStatus_Cadastro.Editando;
            if (this.myTextEdit_Codigo != null)
            {
                // SelectNextControl with forward true, tabStopOnly false, nested false and wrap
                // true: it picks the next direct child of the code box's parent, whether or not
                // that child is a tab stop.
                myTextEdit_Codigo.Parent.SelectNextControl(this.myTextEdit_Codigo, true, false, false, true);
            }
        }

        /// <summary>
        /// Novo only acts in Descarregado or Visualizando. With a code box, it either loads the
        /// typed code or starts a new record under the next code. Without one, it goes straight to
        /// Novo.
        /// </summary>
        private void myBarButtonItem_Novo_ItemClick(object sender, ItemClickEventArgs e)
        {
            eBotoes eBotao = eBotoes.Btn_Novo;
            EVRANOCadastro_BotoesGridEventArgs objBotoesEventArgs = new EVRANOCadastro_BotoesGridEventArgs(sender, eBotao);
            this.OnCliqueBotaoEvent(objBotoesEventArgs);
            if (objBotoesEventArgs.Cancelar)
            {
                return;
            }

            if ((myEstado_Cadastro_Atual == eStatus_Cadastro.Descarregado || myEstado_Cadastro_Atual == eStatus_Cadastro.Visualizando))
            {
                if (this.myTextEdit_Codigo != null)
                {
                    // From Visualizando the shown code is dropped, so the click always takes the
                    // empty-box branch and asks for a next code.
                    if (myEstado_Cadastro_Atual == eStatus_Cadastro.Visualizando)
                    {
                        this.myTextEdit_Codigo.Text = string.Empty;
                    }
                    // Example: in Descarregado with "15" typed, Carregar receives "15". If it
                    // loads, the state becomes Visualizando; otherwise the user is asked whether
                    // to create record "15", and Yes switches to Novo with "15" kept in the code
                    // box.
                    if (this.myTextEdit_Codigo.Text != string.Empty)
                    {
                        EVRANOCadastro_CarregarEventArgs objCarregarEventArgs = new EVRANOCadastro_CarregarEventArgs();
                        objCarregarEventArgs.Chave_Buscada = this.myTextEdit_Codigo.Text.Trim();
                        this.OnCarregarEvent(objCarregarEventArgs);
                        if (!objCarregarEventArgs.Sucesso)
                        {
                            if (XtraMessageBox.Show(Idioma.EVRANOCadastro_Mensagem_Registro_Novo, myRibbonForm_Controlado.Text,
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                myTextEdit_Codigo.Parent.SelectNextControl(this.myTextEdit_Codigo, true, false, false, true);
                                this.Estado_Cadastro = EVRANOCadastro.eStatus_Cadastro.Novo;
                            }
                        }
                        else
                        {
                            myTextEdit_Codigo.Parent.SelectNextControl(this.myTextEdit_Codigo, true, false, false, true);
                            this.Estado_Cadastro = EVRANOCadastro.eStatus_Cadastro.Visualizando;
                        }
                    }
                    else
                    {
                        // With an empty box, the ProximoCodigo handler may fill and disable the
                        // box before the record becomes Novo.
                        this.Ajustar_Proximo_Codigo();
                        myTextEdit_Codigo.Parent.SelectNextControl(this.myTextEdit_Codigo, true, false, false, true);
                        this.Estado_Cadastro = EVRANOCadastro.eStatus_Cadastro.Novo;
                    }
                }
                else
                {
                    this.Estado_Cadastro = EVRANOCadastro.eStatus_Cadastro.Novo;
                }
            }
        }

        /// <summary>
        /// Novo goes back to Descarregado, which clears the fields. Editando goes back to
        /// Visualizando, which only locks them again; this component does not reload the record, so
        /// any values to restore must come from a handler.
        /// </summary>
        private void myBarButtonItem_Desfazer_ItemClick(object sender, ItemClickEventArgs e)
        {
            eBotoes eBotao = eBotoes.Btn_Desfazer;
            EVRANOCadastro_BotoesGridEventArgs objBotoesEventArgs = new EVRANOCadastro_BotoesGridEventArgs(sender, eBotao);
            this.OnCliqueBotaoEvent(objBotoesEventArgs);
            if (objBotoesEventArgs.Cancelar)
            {
                return;
            }

            if (myEstado_Cadastro_Atual == eStatus_Cadastro.Novo)
            {
                this.Estado_Cadastro = EVRANOCadastro.eStatus_Cadastro.Descarregado;
            }
            else if (myEstado_Cadastro_Atual == eStatus_Cadastro.Editando)
            {
                this.Estado_Cadastro = EVRANOCadastro.eStatus_Cadastro.Visualizando;
            }
        }

        /// <summary>
        /// Sets or clears read-only on the form's editors. The walk starts at the form's top-level
        /// controls and skips any subtree tagged with the ignore marker.
        /// </summary>
        private void Bloquear_Campos(bool bBloquar)
        {
            if (myRibbonForm_Controlado == null)
            {
                return;
            }

            foreach (Control objControl in myRibbonForm_Controlado.Controls)
            {
                if (objControl.Tag == null || objControl.Tag.ToString().IndexOf(cntTAG_Ignorar_Campo) < 0)
                {
                    this.Bloquear_Campos_Recursivo(bBloquar, objControl);
                }
            }
        }

        /// <summary>
        /// Walks one control and its children. A control whose Name equals the code box's Name is
        /// skipped along with its children. Children of a handled editor are still visited.
        /// </summary>
        private void Bloquear_Campos_Recursivo(bool bBloquear, Control objControle)
        {
            if (myTextEdit_Codigo != null && objControle.Name == myTextEdit_Codigo.Name)
            {
                return;
            }
            
            if (objControle is TextEdit)
            {
                (objControle as TextEdit).Properties.ReadOnly = bBloquear;
            }
            else if (objControle is MemoEdit)
            {
                (objControle as MemoEdit).Properties.ReadOnly = bBloquear;
            }
            else if (objControle is SearchLookUpEdit)
            {
                (objControle as SearchLookUpEdit).Properties.ReadOnly = bBloquear;
            }
            else if (objControle is CALTARIXPersistencia_Simples)
            {
                (objControle as CALTARIXPersistencia_Simples).CALTARIX_ReadOnly = bBloquear;
            }

            foreach (Control objControl in objControle.Controls)
            {
                if (objControl.Tag == null || objControl.Tag.ToString().IndexOf(cntTAG_Ignorar_Campo) < 0)
                {
                    Bloquear_Campos_Recursivo(bBloquear, objControl);
                }
            }
        }

        /// <summary>
        /// Clears the record key and every editor outside ignore-tagged subtrees and the code box.
        /// Grids lose their DataSource, and the composite controls use their own clear method.
        /// </summary>
        private void Limpar_Campos()
        {
            if (myRibbonForm_Controlado == null)
            {
                return;
            }

            myChave = string.Empty;
            foreach (Control objControl in myRibbonForm_Controlado.Controls)
            {
                if (objControl.Tag == null || objControl.Tag.ToString().IndexOf(cntTAG_Ignorar_Campo) < 0)
                {
                    this.Limpar_Campos_Recursivo(objControl);
                }
            }
        }

        /// <summary>
        /// Same walk and the same code-box exclusion by Name as Bloquear_Campos_Recursivo.
        /// </summary>
        private void Limpar_Campos_Recursivo(Control objControl)
        {
            if (myTextEdit_Codigo != null && objControl.Name == myTextEdit_Codigo.Name)
            {
                return;
            }

            if (objControl is TextEdit)
            {
                (objControl as TextEdit).Text = string.Empty;
            }
            else if (objControl is MemoEdit)
            {
                (objControl as MemoEdit).Text = string.Empty;
            }
            else if (objControl is SearchLookUpEdit)
            {
                (objControl as SearchLookUpEdit).EditValue = null;
            }
            else if (objControl is GridControl)
            {
                (objControl as GridControl).DataSource = null;
            }
            else if (objControl is CALTARIXPersistencia_Simples)
            {
                (objControl as CALTARIXPersistencia_Simples).CALTARIX_Limpar();
            }

            foreach (Control objControl_Atual in objControl.Controls)
            {
                if (objControl_Atual.Tag == null || objControl_Atual.Tag.ToString().IndexOf(cntTAG_Ignorar_Campo) < 0)
                {
                    Limpar_Campos_Recursivo(objControl_Atual);
                }
            }
        }

        #endregion

        #region **** Responsaveis pela gestão dos eventos ****

        /// <summary>
        /// Overwrites the control's Tag with the validation marker, dropping any earlier Tag,
        /// including an ignore marker. The control is validated on the next validation pass.
        /// </summary>
        public void Adicionar_Controle_Validado(Control objControl)
        {
            objControl.Tag = cntTAG_Validar;
            myControles_Validados.Add(objControl);
        }

        /// <summary>
        /// Sets the Tag to empty, which removes both the validation and the ignore marker. A
        /// Validating handler already attached stays on the control.
        /// </summary>
        public void Remover_Controle_Validado(Control objControl)
        {
            objControl.Tag = string.Empty;
            myControles_Validados.Remove(objControl);
        }

        /// <summary>
        /// The Executar methods run the button handlers directly with null event arguments. The
        /// handlers never read the arguments, and the buttons' enabled state is not checked.
        /// </summary>
        public void Executar_Novo()
        {
            this.myBarButtonItem_Novo_ItemClick(myBarButtonItem_Novo, null);
        }

        public void Executar_Editar()
        {
            this.myBarButtonItem_Editar_ItemClick(myBarButtonItem_Editar, null);
        }

        public void Executar_Salvar()
        {
            this.myBarButtonItem_Salvar_ItemClick(myBarButtonItem_Salvar, null);
        }

        public void Executar_Excluir()
        {
            this.myBarButtonItem_Excluir_ItemClick(myBarButtonItem_Excluir, null);
        }

        /// <summary>
        /// Loads with an empty key, so the Carregar handler must find the record from its own
        /// context. Success switches to Visualizando.
        /// </summary>
        public void Executar_Carregar()
        {
            EVRANOCadastro_CarregarEventArgs objCarregarEventArgs = new EVRANOCadastro_CarregarEventArgs();
            objCarregarEventArgs.Chave_Buscada = string.Empty;
            this.OnCarregarEvent(objCarregarEventArgs);
            if (objCarregarEventArgs.Sucesso)
            {
                this.Estado_Cadastro = EVRANOCadastro.eStatus_Cadastro.Visualizando;
            }
        }

        /// <summary>
        /// Links a form for validation when no ribbon control is assigned; it throws if one already
        /// is. A form that is not a RibbonForm leaves myRibbonForm_Controlado null, so only
        /// validation, which also accepts the XtraForm, works with it.
        /// </summary>
        public void Setar_Form_Controlado(Form objForm_Controlado)
        {
            if (this.myRibbonControl_Controlado != null)
            {
                throw Erros.Traduzir_Erro(new CALTARIX.Exceptions.EVRANOCadastro.SetarFormConflito_Exception());
            }
            this.myRibbonForm_Controlado = objForm_Controlado as RibbonForm; 
            if (this.myRibbonControl_Controlado == null)
            {
                this.myXtraForm_Controlado = objForm_Controlado as XtraForm;
            }
        }

        /// <summary>
        /// Validates with the warning box shown and the general validation message.
        /// </summary>
        public bool Executar_Validar_Cadastro()
        {
            return _Executar_Validar_Cadastro(true, Idioma.EVRANOCadastro_Mensagem_Registro_Validar);
        }

        public bool Executar_Validar_Cadastro(bool bExibir_Mensagem_Aviso)
        {
            return _Executar_Validar_Cadastro(bExibir_Mensagem_Aviso, Idioma.EVRANOCadastro_Mensagem_Registro_Validar);
        }

        public bool Executar_Validar_Cadastro(bool bExibir_Mensagem_Aviso, string sMensagem_Aviso)
        {
            return _Executar_Validar_Cadastro(bExibir_Mensagem_Aviso, sMensagem_Aviso);
        }

        /// <summary>
        /// Returns false when no form is linked. Otherwise it raises Validar, then clears the icons
        /// and forces validation on every marked control, while objControle_Validating records
        /// failures in myFlag_Sucesso_Validacao. The message box is titled with the linked form's
        /// caption, and the result is true only if Validar and every field passed.
        /// </summary>
        private bool _Executar_Validar_Cadastro(bool bExibir_Mensagem_Aviso, string sMensagem_Aviso)
        {
            Control.ControlCollection objCollection_Controls = null;
            if (myRibbonForm_Controlado == null && myXtraForm_Controlado == null)
            {
                return false;
            }
            else if (myRibbonForm_Controlado != null)
            {
                objCollection_Controls = myRibbonForm_Controlado.Controls;
            }
            else if (myXtraForm_Controlado != null)
            {
                objCollection_Controls = myXtraForm_Controlado.Controls;
            }

            EVRANOCadastro_AcaoEventArgs objAcaoEventArgs = new EVRANOCadastro_AcaoEventArgs();
            objAcaoEventArgs.Exibir_Mensagens = bExibir_Mensagem_Aviso;
            objAcaoEventArgs.Sucesso = true;
            this.OnValidarEvent(objAcaoEventArgs);
            if (objAcaoEventArgs.Sucesso == false)
            {
                if (objAcaoEventArgs.Exibir_Mensagens)
                {
                    if (myRibbonForm_Controlado != null)
                    {
                        XtraMessageBox.Show(sMensagem_Aviso, myRibbonForm_Controlado.Text,
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else if (myXtraForm_Controlado != null)
                    {
                        XtraMessageBox.Show(sMensagem_Aviso, myXtraForm_Controlado.Text,
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        XtraMessageBox.Show(sMensagem_Aviso, string.Empty,
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                return false;
            }
            myFlag_Sucesso_Validacao = true;
            myDXErrorProvider.ClearErrors();
            // Walks the whole tree from the top-level controls. Because failures only set the
            // shared flag, every field is checked and marked, even after the first failure.
            foreach (Control objControl in objCollection_Controls)
            {
                if (objControl.Tag == null || objControl.Tag.ToString().IndexOf(cntTAG_Ignorar_Campo) < 0)
                {
                    this._Executar_Validar_Recursivo(objControl);
                }
            }
            if (!myFlag_Sucesso_Validacao)
            {
                if (bExibir_Mensagem_Aviso)
                {

                    if (myRibbonForm_Controlado != null)
                    {
                        XtraMessageBox.Show(sMensagem_Aviso, myRibbonForm_Controlado.Text,
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else if (myXtraForm_Controlado != null)
                    {
                        XtraMessageBox.Show(sMensagem_Aviso, myXtraForm_Controlado.Text,
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        XtraMessageBox.Show(sMensagem_Aviso, string.Empty,
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }

            return myFlag_Sucesso_Validacao;
        }

        /// <summary>
        /// For a marked control, it attaches the shared Validating handler and then forces a
        /// validation. The composite controls get the handler on their inner TextEdit instead of on
        /// themselves. Unmarked controls are only descended into.
        /// </summary>
        private void _Executar_Validar_Recursivo(Control objControle)
        {
            if (objControle.Tag != null && objControle.Tag.ToString().IndexOf(cntTAG_Validar) >= 0)
            {
                // The handler is removed before it is added because this walk runs on every state
                // refresh and save; without the removal, each pass would add one more subscription
                // and run the checks repeatedly.
                if (objControle is CALTARIXTextEditNumero)
                {
                    (objControle as CALTARIXTextEditNumero).Controle_TextEdit.Validating -= this.objControle_Validating;
                    (objControle as CALTARIXTextEditNumero).Controle_TextEdit.Validating += this.objControle_Validating;
                    (objControle as CALTARIXTextEditNumero).Controle_TextEdit.CausesValidation = false;
                }
                else if (objControle is CALTARIXPersistencia_Simples)
                {
                    (objControle as CALTARIXPersistencia_Simples).CALTARIX_Controle_TextEdit_Descricao.Validating -= this.objControle_Validating;
                    (objControle as CALTARIXPersistencia_Simples).CALTARIX_Controle_TextEdit_Descricao.Validating += this.objControle_Validating;
                    (objControle as CALTARIXPersistencia_Simples).CALTARIX_Controle_TextEdit_Descricao.CausesValidation = false;
                }
                else
                {
                    objControle.Validating -= this.objControle_Validating;
                    objControle.Validating += this.objControle_Validating;
                    // In WinForms, CausesValidation false on the editor means moving focus onto it
                    // does not validate the control being left.
                    objControle.CausesValidation = false;
                }

                // Marking the editor as modified before DoValidate makes DevExpress raise
                // Validating even when the user never changed it. SearchLookUpEdit and TimeEdit
                // derive from TextEdit, so they are tested before the TextEdit branch.
                if (objControle is SearchLookUpEdit)
                {
                    (objControle as SearchLookUpEdit).IsModified = true;
                    (objControle as SearchLookUpEdit).DoValidate();
                }
                else if (objControle is TimeEdit)
                {
                    (objControle as TimeEdit).IsModified = true;
                    (objControle as TimeEdit).DoValidate();
                }
                else if (objControle is TextEdit)
                {
                    (objControle as TextEdit).IsModified = true;
                    (objControle as TextEdit).DoValidate();
                }
                else if (objControle is MemoEdit)
                {
                    (objControle as MemoEdit).IsModified = true;
                    (objControle as MemoEdit).DoValidate();
                }
                else if (objControle is CALTARIXTextEditNumero)
                {
                    (objControle as CALTARIXTextEditNumero).Controle_TextEdit.IsModified = true;
                    (objControle as CALTARIXTextEditNumero).Controle_TextEdit.DoValidate();
                }
                else if (objControle is CALTARIXPersistencia_Simples)
                {
                    (objControle as CALTARIXPersistencia_Simples).CALTARIX_Controle_TextEdit_Descricao.IsModified = true;
                    (objControle as CALTARIXPersistencia_Simples).CALTARIX_Controle_TextEdit_Descricao.DoValidate();
                }
                else if (objControle is DevExpress.XtraEditors.RadioGroup)
                {
                    (objControle as DevExpress.XtraEditors.RadioGroup).IsModified = true;
                    (objControle as DevExpress.XtraEditors.RadioGroup).DoValidate();
                }
            }
            // Children are visited even under a marked control, except where a child's Tag holds
            // the ignore marker.
            foreach (Control objControl_Recursidado in objControle.Controls)
            {
                if (objControl_Recursidado.Tag == null || objControl_Recursidado.Tag.ToString().IndexOf(cntTAG_Ignorar_Campo) < 0)
                {
                    this._Executar_Validar_Recursivo(objControl_Recursidado);
                }
            }
        }

        /// <summary>
        /// Shared Validating handler for every marked field. It reports the field, with the
        /// composite parent substituted when there is one, through ValidandoCampo, then applies the
        /// default emptiness checks, forces an error, or suppresses it, depending on the
        /// Tipo_Validacao the handler leaves.
        /// </summary>
        private void objControle_Validating(object sender, CancelEventArgs e)
        {
            if (myFlag_Resetar_Indicador_Validacao)
            {
                e.Cancel = false;
                return;
            }

            EVRANOCadastro_ValidandoCampoEventArgs objEventArgs = new EVRANOCadastro_ValidandoCampoEventArgs();
            
            // When the sender is the inner TextEdit of a composite, the host receives the
            // composite as Controle_Validado, while the error icon still goes on the inner editor.
            if ((sender as Control).Parent != null)
            {
                if ((sender as Control).Parent is CALTARIXPersistencia_Simples)
                {
                    objEventArgs.Controle_Validado = (sender as Control).Parent;
                }
                else if ((sender as Control).Parent is CALTARIXTextEditNumero)
                {
                    objEventArgs.Controle_Validado = (sender as Control).Parent;
                }
                else
                {
                    objEventArgs.Controle_Validado = (sender as Control);
                }
            }
            else
            {
                objEventArgs.Controle_Validado = (sender as Control);
            }

            objEventArgs.Mensagem_de_Erro = Idioma.EVRANOCadastro_Msg_Validacao_Campo;
            objEventArgs.Tipo_Validacao = EVRANOCadastro_ValidandoCampoEventArgs.eTipo_Validacao.Validar_e_Exibir_Mensagem;

            this.OnValidandoCampoEvent(objEventArgs);

            // Default rules, each of which cancels, clears the shared flag and sets an icon:
            // SearchLookUpEdit needs a non-null EditValue, TimeEdit a time other than midnight, a
            // plain TextEdit or MemoEdit non-blank text, the key composite a primary key, and
            // RadioGroup a selected item.
            if (objEventArgs.Tipo_Validacao == EVRANOCadastro_ValidandoCampoEventArgs.eTipo_Validacao.Validar_e_Exibir_Mensagem)
            {
                // Restores the default text if the handler blanked the message, so the icon never
                // shows an empty error.
                if (string.IsNullOrWhiteSpace(objEventArgs.Mensagem_de_Erro))
                {
                    objEventArgs.Mensagem_de_Erro = Idioma.EVRANOCadastro_Msg_Validacao_Campo;
                }

                if (sender is SearchLookUpEdit)
                {
                    SearchLookUpEdit objControle = sender as SearchLookUpEdit;
                    if (objControle.EditValue == null)
                    {
                        e.Cancel = true;
                        myFlag_Sucesso_Validacao = false;
                        myDXErrorProvider.SetIconAlignment(objControle, objEventArgs.Posicao_Icone_Erro);
                        myDXErrorProvider.SetError(objControle, objEventArgs.Mensagem_de_Erro, objEventArgs.Tipo_Erro);
                        return;
                    }
                }
                else if (sender is TimeEdit)
                {
                    TimeEdit objControle = sender as TimeEdit;
                    // Only hours and minutes are compared, so 00:00:30 also fails, while 00:01
                    // passes.
                    if (objControle.Time.ToString("HH:mm") == "00:00")
                    {
                        e.Cancel = true;
                        myFlag_Sucesso_Validacao = false;
                        myDXErrorProvider.SetIconAlignment(objControle, objEventArgs.Posicao_Icone_Erro);
                        myDXErrorProvider.SetError(objControle, objEventArgs.Mensagem_de_Erro, objEventArgs.Tipo_Erro);
                        return;
                    }
                }
                else if (sender is TextEdit)
                {
                    TextEdit objControle = sender as TextEdit;
                    if (objControle.Parent is CALTARIXTextEditNumero)
                    {
                        // A numeric composite must hold a value above zero, so "0", "-2" and an
                        // empty box fail. The text is parsed with the current culture.
                        double dValor;
                        if (!double.TryParse(objControle.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out dValor) || dValor <= 0)
                        {
                            e.Cancel = true;
                            myFlag_Sucesso_Validacao = false;
                            myDXErrorProvider.SetIconAlignment(objControle, objEventArgs.Posicao_Icone_Erro);
                            myDXErrorProvider.SetError(objControle, objEventArgs.Mensagem_de_Erro, objEventArgs.Tipo_Erro);
                            return;
                        }
                    }
                    else if (objControle.Parent is CALTARIXPersistencia_Simples)
                    {
                        // This composite is judged by its primary key rather than the visible
                        // description text, so typed text without a selected key still fails.
                        if (string.IsNullOrWhiteSpace((objControle.Parent as CALTARIXPersistencia_Simples).CALTARIX_Chave_Primaria))
                        {
                            e.Cancel = true;
                            myFlag_Sucesso_Validacao = false;
                            myDXErrorProvider.SetIconAlignment(objControle, objEventArgs.Posicao_Icone_Erro);
                            myDXErrorProvider.SetError(objControle, objEventArgs.Mensagem_de_Erro, objEventArgs.Tipo_Erro);
                            return;
                        }
                    }
                    else if (string.IsNullOrWhiteSpace(objControle.Text))
                    {
                        e.Cancel = true;
                        myFlag_Sucesso_Validacao = false;
                        myDXErrorProvider.SetIconAlignment(objControle, objEventArgs.Posicao_Icone_Erro);
                        myDXErrorProvider.SetError(objControle, objEventArgs.Mensagem_de_Erro, objEventArgs.Tipo_Erro);
                        return;
                    }
                }
                else if (sender is MemoEdit)
                {
                    MemoEdit objControle = sender as MemoEdit;
                    if (string.IsNullOrWhiteSpace(objControle.Text))
                    {
                        e.Cancel = true;
                        myFlag_Sucesso_Validacao = false;
                        myDXErrorProvider.SetIconAlignment(objControle, objEventArgs.Posicao_Icone_Erro);
                        myDXErrorProvider.SetError(objControle, objEventArgs.Mensagem_de_Erro, objEventArgs.Tipo_Erro);
                        return;
                    }
                }
                else if (sender is DevExpress.XtraEditors.RadioGroup)
                {
                    DevExpress.XtraEditors.RadioGroup objControle = sender as DevExpress.XtraEditors.RadioGroup;
                    if (objControle.SelectedIndex == -1)
                    {
                        e.Cancel = true;
                        myFlag_Sucesso_Validacao = false;
                        myDXErrorProvider.SetIconAlignment(objControle, objEventArgs.Posicao_Icone_Erro);
                        myDXErrorProvider.SetError(objControle, objEventArgs.Mensagem_de_Erro, objEventArgs.Tipo_Erro);
                        return;
                    }
                }
            }
            else if (objEventArgs.Tipo_Validacao == EVRANOCadastro_ValidandoCampoEventArgs.eTipo_Validacao.Apenas_Exibir_Mensagem)
            {
                myFlag_Sucesso_Validacao = false;
                myDXErrorProvider.SetIconAlignment(sender as Control, objEventArgs.Posicao_Icone_Erro);
                myDXErrorProvider.SetError(sender as Control, objEventArgs.Mensagem_de_Erro, objEventArgs.Tipo_Erro);
            }
            else if (objEventArgs.Tipo_Validacao == EVRANOCadastro_ValidandoCampoEventArgs.eTipo_Validacao.Cancelar_Validacao)
            {
                myDXErrorProvider.SetError(sender as Control, objEventArgs.Mensagem_de_Erro, ErrorType.None);
            }
        }

        /// <summary>
        /// Asks the host for the next code. A nonblank answer is trimmed into the code box and
        /// locks it. Otherwise the box is unlocked, and when Tamanho_Codigo is above zero its text
        /// is passed through Texto.Preencher_Zeros. Any code in the box is overwritten when the
        /// host supplies one.
        /// </summary>
        private void Ajustar_Proximo_Codigo()
        {
            if (myTextEdit_Codigo == null)
            {
                return;
            }

            EVRANOCadastro_ProximoCodigoEventArgs objEventArgs = new EVRANOCadastro_ProximoCodigoEventArgs();
            this.OnProximoCodigoEvent(objEventArgs);
            if (!string.IsNullOrWhiteSpace(objEventArgs.Proximo_Codigo))
            {
                this.myTextEdit_Codigo.Text = objEventArgs.Proximo_Codigo.Trim();
                this.myTextEdit_Codigo.Enabled = false;
            }
            else
            {
                this.myTextEdit_Codigo.Enabled = true;
                if (myTamanho_Codigo > 0)
                {
                    this.myTextEdit_Codigo.Text = Texto.Preencher_Zeros(this.myTextEdit_Codigo.Text, myTamanho_Codigo);
                }
            }
        }

        /// <summary>
        /// Acts only in Descarregado or Visualizando. Enter searches with the typed code, or starts
        /// Novo when the box is blank. In Visualizando, any other key drops back to Descarregado,
        /// clearing the other fields before the new code is typed.
        /// </summary>
        private void myTextEdit_Codigo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((myEstado_Cadastro_Atual == eStatus_Cadastro.Descarregado || myEstado_Cadastro_Atual == eStatus_Cadastro.Visualizando))
            {
                // Keys.Enter is 13, so this compares the key character with a carriage return.
                if (e.KeyChar == Convert.ToChar(Keys.Enter))
                {
                    if (!string.IsNullOrWhiteSpace(this.myTextEdit_Codigo.Text))
                    {
                        EVRANOCadastro_BuscarEventArgs objEventArgs = new EVRANOCadastro_BuscarEventArgs(EVRANOCadastro_BuscarEventArgs.eOrigem_Disparo_Busca.Via_Tecla_Enter);
                        // With Tamanho_Codigo above zero, the trimmed text is passed through
                        // Texto.Preencher_Zeros, and the result is written back to the box so that
                        // Novo's Carregar step sees the same code that was searched for.
                        if (myTamanho_Codigo > 0)
                        {
                            objEventArgs.Chave_Buscada = Texto.Preencher_Zeros(this.myTextEdit_Codigo.Text.Trim(), myTamanho_Codigo);
                            myTextEdit_Codigo.Text = objEventArgs.Chave_Buscada;
                        }
                        else
                        {
                            objEventArgs.Chave_Buscada = this.myTextEdit_Codigo.Text.Trim();
                        }

                        this.OnBuscarEvent(objEventArgs);
                        if (objEventArgs.Sucesso)
                        {
                            // A successful search continues through the Novo path. From
                            // Descarregado that path loads the code in the box; from Visualizando
                            // it empties the box first and starts a new record.
                            this.Executar_Novo();
                        }
                    }
                    else
                    {
                        this.Executar_Novo();
                    }
                }
                else if (myEstado_Cadastro_Atual == eStatus_Cadastro.Visualizando)
                {
                    this.Estado_Cadastro = EVRANOCadastro.eStatus_Cadastro.Descarregado;
                }
            }
        }

        #endregion
    }
}
