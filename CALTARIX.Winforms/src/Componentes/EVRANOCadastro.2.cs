using CALTARIX.Exceptions;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using static CALTARIX.Winforms.Idiomas.Idioma;
using EVRANO.Funcoes;

namespace CALTARIX.Winforms.Componentes
{
    /// <summary>
    /// Reusable component that drives a record-maintenance screen. It builds the CRUD and Close
    /// ribbon buttons, keeps the screen state (eStatus_Cadastro) and, on each state change, enables
    /// the buttons, locks or clears the fields and resets validation marks. The host form supplies
    /// the data work through the Buscar, Carregar, ProximoCodigo, Validar, Validar_Codigo, Salvar
    /// and Excluir events.
    /// </summary>
    public class EVRANOCadastro : Component
    {
        // TAG definida para campos de texto
        const string cntTAG_Validar = "#V#";
        /// <summary>
        /// Tag marker for controls that, together with all their children, are skipped when fields
        /// are locked, cleared or validated.
        /// </summary>
        const string cntTAG_Ignorar_Campo = "#I#";

        // Lista de controles validados, por padrão todos os campos de texto são validados mas alguns de forma diferenciada, pode-se remove-los da lista
        private List<Control> myControles_Validados = new List<Control>();

        /// <summary>
        /// Shows the error icons beside invalid fields. All errors are cleared at the start of
        /// every full validation run.
        /// </summary>
        private DXErrorProvider myDXErrorProvider = new DXErrorProvider();
        #region Vinculações
        // Controles vinculados
        private XtraForm myXtraForm_Controlado = null;
        private RibbonForm myRibbonForm_Controlado = null;
        private RibbonControl myRibbonControl_Controlado = null;
        private TextEdit myTextEdit_Codigo = null;

        // Estados do cadastro
        public enum eStatus_Cadastro { Descarregado, Visualizando, Editando, Novo, Carregando }
        /// <summary>
        /// The screen starts unloaded. The setter of Estado_Cadastro refreshes the buttons, but
        /// this field does not.
        /// </summary>
        private eStatus_Cadastro myEstado_Cadastro_Atual = eStatus_Cadastro.Descarregado;

        // Botões da Barra de ferramentas
        private BarButtonItem myBarButtonItem_Novo = null;
        private BarButtonItem myBarButtonItem_Editar = null;
        private BarButtonItem myBarButtonItem_Salvar = null;
        private BarButtonItem myBarButtonItem_Excluir = null;
        private BarButtonItem myBarButtonItem_Desfazer = null;
        #endregion
        #region Propriedades do componente
        /// <summary>
        /// When true, the form moves to the top-left corner the first time it is activated.
        /// </summary>
        private bool myForm_Posicao_Zero = true;
        private bool myPermitir_Alterar_Codigo = false;
        /// <summary>
        /// Zero means the code has no fixed length. A positive value sets MaxLength and the
        /// zero-fill length.
        /// </summary>
        private int myTamanho_Codigo = 0;
        /// <summary>
        /// Cleared on every Limpar_Campos, so it only holds a key while a record is shown or being
        /// edited.
        /// </summary>
        private string myChave = string.Empty;
        private Keys myTecla_Atalho_Buscar = Keys.F3;
        #endregion
        #region Flags de Controle
        /// <summary>
        /// Starts true on each validation run. Any Validating handler that finds an empty field
        /// sets it to false.
        /// </summary>
        private bool myFlag_Sucesso_Validacao = false;
        /// <summary>
        /// While true, objControle_Validating accepts every field and adds no error. It is set only
        /// around the reset calls in Verificar_Estado_Cadastro.
        /// </summary>
        private bool myFlag_Resetar_Indicador_Validacao = false;
        /// <summary>
        /// Makes the one-time positioning and focus in the Activated handler run only once.
        /// </summary>
        private bool myFlag_Form_Inicializado = false;
        #endregion

        private IContainer components = null;

        /// <summary>
        /// Designer constructor. There are no subcomponents to build here.
        /// </summary>
        public EVRANOCadastro()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Registers with the designer container so the component is disposed together with the
        /// form.
        /// </summary>
        public EVRANOCadastro(IContainer container)
        {
            container.Add(this);
            InitializeComponent();
        }

        #region Métodos Públicos de controle do Componente
        /// <summary>
        /// Limpa todas mensagens de erro do DXErrorProvider
        /// </summary>
        public void Limpar_Erros()
        {
            // Removes every error icon that the provider has placed on the form.
            myDXErrorProvider.ClearErrors();
        }
        #endregion
        #region Propriedades usadas no designer
        [Browsable(true)]
        [DefaultValue(Keys.F3)]
        public Keys Tecla_Atalho_Buscar
        {
            get { return myTecla_Atalho_Buscar; }
            set { myTecla_Atalho_Buscar = value; }
        }

        [Browsable(true)]
        [DefaultValue(0)]
        public int Tamanho_Codigo
        {
            // Read when TextEdit_Codigo is assigned, so it must be set before that property for
            // MaxLength to match.
            get { return myTamanho_Codigo; }
            set { myTamanho_Codigo = value; }
        }

        [Browsable(false)]
        public string Chave
        {
            get { return myChave; }
            set { myChave = value; }
        }

        [Browsable(true)]
        [DefaultValue(false)]
        public bool Permitir_Alterar_Codigo
        {
            get { return myPermitir_Alterar_Codigo; }
            set { myPermitir_Alterar_Codigo = value; }
        }

        [Browsable(true)]
        [DefaultValue(true)]
        public bool Form_Posicao_Zero
        {
            get { return myForm_Posicao_Zero; }
            set { myForm_Posicao_Zero = value; }
        }

        [Browsable(true)]
        [DefaultValue(null)]
        public TextEdit TextEdit_Codigo
        {
            get { return myTextEdit_Codigo; }
            set
            {
                // Subscribes the Enter/shortcut handlers. Assigning the same editor again adds the
                // handlers a second time.
                myTextEdit_Codigo = value;
                if (myTextEdit_Codigo != null)
                {
                    // Copies the length at this moment. A later change to Tamanho_Codigo does not
                    // update MaxLength.
                    myTextEdit_Codigo.Properties.MaxLength = myTamanho_Codigo;
                    myTextEdit_Codigo.KeyPress += myTextEdit_Codigo_KeyPress;
                    myTextEdit_Codigo.KeyDown += myTextEdit_Codigo_KeyDown;
                }
            }
        }

        /// <summary>
        /// Search shortcut (F3 by default). The host chooses a key in Buscar, and then Carregar
        /// loads it. The screen switches to Visualizando only when both report success.
        /// </summary>
        private void myTextEdit_Codigo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == myTecla_Atalho_Buscar)
            {
                //Executar o disparo as avisar que será executado a busca do código
                EVRANOCadastro_BuscarEventArgs args = new EVRANOCadastro_BuscarEventArgs(EVRANOCadastro_BuscarEventArgs.eOrigem_Disparo_Busca.Via_Tecla_Atalho);
                OnBuscarEvent(args);
                //Em caso de sucesso passar a chave a ser buscada
                if (args.Sucesso)
                {
                    EVRANOCadastro_CarregarEventArgs objCarregarEventArgs = new EVRANOCadastro_CarregarEventArgs();
                    objCarregarEventArgs.Chave_Buscada = args.Chave_Buscada;
                    OnCarregarEvent(objCarregarEventArgs);
                    if (objCarregarEventArgs.Sucesso)
                    {
                        // Refreshes the ribbon and locks the fields for viewing.
                        Estado_Cadastro = eStatus_Cadastro.Visualizando;
                    }
                }
            }
        }

        [Browsable(false)]
        public eStatus_Cadastro Estado_Cadastro
        {
            // Changing the state here does not save or discard any data. Only the buttons and
            // fields react.
            get { return myEstado_Cadastro_Atual; }
            set
            {
                myEstado_Cadastro_Atual = value;
                // Before the ribbon is attached, only the value is stored. The buttons are synced
                // later by Inicializar_RibbonControl or ParentChanged.
                if (myRibbonControl_Controlado != null) Verificar_Estado_Cadastro();
            }
        }

        [Browsable(true)]
        [DefaultValue(null)]
        public RibbonControl RibbonControl_Controlado
        {
            // Assigning a ribbon builds its page and buttons. Replacing one resets the old ribbon
            // to a single default page so the CRUD page is not left behind on it.
            get { return myRibbonControl_Controlado; }
            set
            {
                //em caso de existir um anterior limpar os dados que eventualmente já foram setados
                if (myRibbonControl_Controlado != null)
                {
                    myRibbonControl_Controlado.Pages.Clear();
                    RibbonPage objRibbonPage_Padrao = new RibbonPage("ribbonPage1");
                    myRibbonControl_Controlado.Pages.Add(objRibbonPage_Padrao);
                }
                //Setar
                myRibbonControl_Controlado = value;

                //Inicializar
                if (myRibbonControl_Controlado != null)
                {
                    // The button fields are created only here. Verificar_Estado_Cadastro
                    // dereferences them whenever a ribbon is set.
                    Inicializar_RibbonControl();
                }
            }
        }
        #endregion
        #region Disparos de eventos
        /// <summary>
        /// Disparar o eventos relacionado aos botões CRUD
        /// Podendo ser cancelada a ação através da property Cancelar
        /// </summary>
        public event EventHandler<EVRANOCadastro_BotoesGridEventArgs> CliqueBotao;
        /// <summary>
        /// Disparo do eventos relacionado aos botões CRUD
        /// </summary>
        protected void OnCliqueBotaoEvent(EVRANOCadastro_BotoesGridEventArgs e)
        {
            // The clicked button is passed as sender rather than this component, so handlers can
            // tell the buttons apart. Setting Cancelar stops the rest of the click.
            CliqueBotao?.Invoke(e.BotaoClicado, e);
        }
        /// <summary>
        /// Evento para obter o próximo código da seqüência.
        /// </summary>
        public event EventHandler<EVRANOCadastro_ProximoCodigoEventArgs> ProximoCodigo;
        /// <summary>
        /// Evento para obter o próximo código da seqüência.
        /// </summary>
        protected void OnProximoCodigoEvent(EVRANOCadastro_ProximoCodigoEventArgs e)
        {
            if (this.ProximoCodigo != null)
            {
                // With no subscriber, Proximo_Codigo stays empty and the code is typed and
                // zero-filled instead.
                ProximoCodigo(this, e);
            }
        }
        /// <summary>
        /// Disparar o eventos relacionado ao botão salvar
        /// Podendo ser setado se é ou não permitido executar a ação, caso não seja passado os componentes seram validados
        /// Também pode se direcionar se ele exibia ou não mensagem mesmo sendo permitido a operação
        /// </summary>
        public event EventHandler<EVRANOCadastro_AcaoEventArgs> Salvar;
        /// <summary>
        /// Disparo do eventos relacionado ao botão salvar
        /// </summary>
        protected void OnSalvarEvent(EVRANOCadastro_AcaoEventArgs e)
        {
            // The handler does the actual persisting and reports the result through Sucesso and
            // Exibir_Mensagens.
            if (this.Salvar != null) this.Salvar(this, e);
        }
        /// <summary>
        /// Disparar o eventos relacionado ao botão excluir
        /// Podendo ser setado se é ou não permitido executar a ação, caso não seja passado os componentes seram validados
        /// Também pode se direcionar se ele exibia ou não mensagem mesmo sendo permitido a operação
        /// </summary>
        public event EventHandler<EVRANOCadastro_AcaoEventArgs> Excluir;
        /// <summary>
        /// Disparo do eventos relacionado ao botão excluir
        /// </summary>
        protected void OnExcluirEvent(EVRANOCadastro_AcaoEventArgs e)
        {
            if (this.Excluir != null) this.Excluir(this, e);
        }
        /// <summary>
        /// Disparar o eventos relacionado ao botão salvar/excluir
        /// Seria uma validação dos componentes
        /// </summary>
        public event EventHandler<EVRANOCadastro_AcaoEventArgs> Validar;
        /// <summary>
        /// Disparo do eventos relacionado ao botão salvar/excluir
        /// </summary>
        protected void OnValidarEvent(EVRANOCadastro_AcaoEventArgs e)
        {
            // Runs before the field checks, with Sucesso preset to true. A handler that sets false
            // aborts validation before any field is examined.
            if (this.Validar != null) this.Validar(this, e);
        }
        /// <summary>
        /// Disparar o eventos relacionado ao botão salvar (necessário a property=1)
        /// Podendo ser setado se é ou não permitido executar a ação
        /// Também pode se direcionar se ele exibia ou não mensagem mesmo sendo permitido a operação
        /// </summary>
        public event EventHandler<EVRANOCadastro_AcaoEventArgs> Validar_Codigo;
        /// <summary>
        /// Disparo do eventos relacionado ao botão salvar  (necessário a property=1)
        /// </summary>
        protected void OnValidar_CodigoEvent(EVRANOCadastro_AcaoEventArgs e)
        {
            // Raised on Save only when Permitir_Alterar_Codigo is true, to reject a code that is
            // already in use.
            if (this.Validar_Codigo != null) this.Validar_Codigo(this, e);
        }
        /// <summary>
        /// Disparar o eventos relacionado a busca do código no cadastro
        /// </summary>
        public event EventHandler<EVRANOCadastro_CarregarEventArgs> Carregar;
        /// <summary>
        /// Disparo do eventos relacionado a busca do código no cadastro
        /// </summary>
        protected void OnCarregarEvent(EVRANOCadastro_CarregarEventArgs e)
        {
            // The handler loads the record for Chave_Buscada and sets Sucesso when it is found.
            if (this.Carregar != null) this.Carregar(this, e);
        }
        /// <summary>
        /// Disparo do eventos ao obter um Enter em no campo e em tamanho maior que zero, ou ao inserir a tecla de atalho
        /// Pode ser passada a informação para continuar com a operação ou fazer alguma restrição
        /// </summary>
        public event EventHandler<EVRANOCadastro_BuscarEventArgs> Buscar;
        /// <summary>
        /// Disparo do eventos ao obter um Enter em no campo e em tamanho maior que zero
        /// Pode ser passada a informação para continuar com a operação ou fazer alguma restrição
        /// </summary>
        protected void OnBuscarEvent(EVRANOCadastro_BuscarEventArgs e)
        {
            // Raised by Enter with a non-blank code or by the shortcut key. Sucesso decides
            // whether loading continues.
            if (this.Buscar != null) this.Buscar(this, e);
        }

        /// <summary>
        /// Disparo do eventos ao ser efetuado alguma validação dos campos
        /// </summary>
        public event EventHandler<EVRANOCadastro_ValidandoCampoEventArgs> ValidandoCampo;
        /// <summary>
        /// Disparo do eventos ao ser efetuado alguma validação dos campos
        /// </summary>
        protected void OnValidandoCampoEvent(EVRANOCadastro_ValidandoCampoEventArgs e)
        {
            // Raised for each required field. The handler can change the message, the icon and the
            // kind of check (eTipo_Validacao).
            if (this.ValidandoCampo != null) this.ValidandoCampo(this, e);
        }
        #endregion
        #region Inicialização RibbonControl
        /// <summary>
        /// Métodos para construção dos botões da barra de ferramentas
        /// </summary>
        private void Inicializar_RibbonControl()
        {
            // Builds the Cadastro page with the CRUD group (Novo, Editar, Salvar, Excluir,
            // Desfazer) and the Fechar group. It then syncs the buttons to the current state.
            if (myRibbonControl_Controlado == null) return;

            // The ImageIndex values below index into these collections, so both sets must keep the
            // same order.
            myRibbonControl_Controlado.Images = Util.Criar_ImageCollection_16();
            myRibbonControl_Controlado.LargeImages = Util.Criar_ImageCollection_32();

            // The host form is found only once the ribbon has a parent. FormClosing and Activated
            // are hooked from there.
            myRibbonControl_Controlado.ParentChanged += myRibbonControl_Controlado_ParentChanged;

            //Ribbon Page Cadastro
            RibbonPage objRibbonPage_Cadastro;
            // Reuses the first existing page, such as the designer's default one, and renames it
            // instead of adding a second page.
            if (myRibbonControl_Controlado.Pages.Count > 0)
            {
                objRibbonPage_Cadastro = myRibbonControl_Controlado.Pages[0] as RibbonPage;
                objRibbonPage_Cadastro.Text = CALTARIX.Winforms.Idiomas.Idioma.Titulo_Pagina_Cadastro;

            }
            else objRibbonPage_Cadastro = new RibbonPage(CALTARIX.Winforms.Idiomas.Idioma.Titulo_Pagina_Cadastro);
            objRibbonPage_Cadastro.Name = string.Format("RibbonPage_{0}", CALTARIX.Winforms.Idiomas.Idioma.Titulo_Pagina_Cadastro);

            myRibbonControl_Controlado.Pages.Add(objRibbonPage_Cadastro);

            //Grupo CRUD
            RibbonPageGroup objRibbonPageGroup_CRUD = new RibbonPageGroup(CALTARIX.Winforms.Idiomas.Idioma.Titulo_Pagina_Cadastro_Grupo_CRUD);
            objRibbonPageGroup_CRUD.Name = string.Format("RibbonPageGroup_{0}", CALTARIX.Winforms.Idiomas.Idioma.Titulo_Pagina_Cadastro_Grupo_CRUD);
            objRibbonPageGroup_CRUD.AllowTextClipping = false;

            objRibbonPage_Cadastro.Groups.Add(objRibbonPageGroup_CRUD);

            //Botão Novo
            myBarButtonItem_Novo = myRibbonControl_Controlado.Items.CreateButton(Idiomas.Idioma.Titulo_Botao_Novo);
            myBarButtonItem_Novo.ImageIndex = 3;
            myBarButtonItem_Novo.LargeImageIndex = 3;

            objRibbonPageGroup_CRUD.ItemLinks.Add(myBarButtonItem_Novo);
            myBarButtonItem_Novo.ItemClick += myBarButtonItem_Novo_ItemClick;

            //Botão Editar
            myBarButtonItem_Editar = myRibbonControl_Controlado.Items.CreateButton(Idiomas.Idioma.Titulo_Botao_Editar);
            myBarButtonItem_Editar.ImageIndex = 1;
            myBarButtonItem_Editar.LargeImageIndex = 1;

            objRibbonPageGroup_CRUD.ItemLinks.Add(myBarButtonItem_Editar);
            myBarButtonItem_Editar.ItemClick += myBarButtonItem_Editar_ItemClick;

            //Botão Salvar
            myBarButtonItem_Salvar = myRibbonControl_Controlado.Items.CreateButton(Idiomas.Idioma.Titulo_Botao_Salvar);
            myBarButtonItem_Salvar.ImageIndex = 4;
            myBarButtonItem_Salvar.LargeImageIndex = 4;

            objRibbonPageGroup_CRUD.ItemLinks.Add(myBarButtonItem_Salvar);
            myBarButtonItem_Salvar.ItemClick += myBarButtonItem_Salvar_ItemClick;

            //Botão Excluir
            myBarButtonItem_Excluir = myRibbonControl_Controlado.Items.CreateButton(Idiomas.Idioma.Titulo_Botao_Excluir);
            myBarButtonItem_Excluir.ImageIndex = 7;
            myBarButtonItem_Excluir.LargeImageIndex = 7;

            objRibbonPageGroup_CRUD.ItemLinks.Add(myBarButtonItem_Excluir);
            myBarButtonItem_Excluir.ItemClick += myBarButtonItem_Excluir_ItemClick;

            //Botão Desfazer
            myBarButtonItem_Desfazer = myRibbonControl_Controlado.Items.CreateButton(Idiomas.Idioma.Titulo_Botao_Desfazer);
            myBarButtonItem_Desfazer.ImageIndex = 17;
            myBarButtonItem_Desfazer.LargeImageIndex = 17;

            objRibbonPageGroup_CRUD.ItemLinks.Add(myBarButtonItem_Desfazer);
            myBarButtonItem_Desfazer.ItemClick += myBarButtonItem_Desfazer_ItemClick;


            //Grupo Fechar
            RibbonPageGroup objRibbonPageGroup_Fechar = new RibbonPageGroup(CALTARIX.Winforms.Idiomas.Idioma.Titulo_Pagina_Cadastro_Grupo_Fechar);
            objRibbonPageGroup_Fechar.Name = string.Format("RibbonPageGroup_{0}", CALTARIX.Winforms.Idiomas.Idioma.Titulo_Pagina_Cadastro_Grupo_Fechar);
            objRibbonPageGroup_Fechar.AllowTextClipping = false;

            objRibbonPage_Cadastro.Groups.Add(objRibbonPageGroup_Fechar);

            //Botão Fechar
            BarButtonItem myBarButtonItem_Fechar = myRibbonControl_Controlado.Items.CreateButton(Idiomas.Idioma.Titulo_Botao_Fechar);
            myBarButtonItem_Fechar.ImageIndex = 2;
            myBarButtonItem_Fechar.LargeImageIndex = 2;

            objRibbonPageGroup_Fechar.ItemLinks.Add(myBarButtonItem_Fechar);
            myBarButtonItem_Fechar.ItemClick += myBarButtonItem_Fechar_ItemClick;

            //Verificar o estado das barras de ferramentas e mudar a propriedade visible
            Verificar_Estado_Cadastro();
        }

        private void myRibbonControl_Controlado_ParentChanged(object sender, EventArgs e)
        {
            // If the ribbon's form is not a RibbonForm, this is null and the next line throws.
            myRibbonForm_Controlado = myRibbonControl_Controlado.FindForm() as RibbonForm;

            //Captar o evento FormClosing
            myRibbonForm_Controlado.KeyPreview = true;
            myRibbonForm_Controlado.FormClosing += myRibbonForm_Controlado_FormClosing;

            myRibbonForm_Controlado.Activated += myRibbonForm_Controlado_Activated;
            Verificar_Estado_Cadastro();
        }

        private void myRibbonForm_Controlado_Activated(object sender, EventArgs e)
        {
            // Activated fires every time the form regains focus. The flag limits this setup to the
            // first time.
            if (!myFlag_Form_Inicializado)
            {
                if (myForm_Posicao_Zero)
                {
                    myRibbonForm_Controlado.Top = 0;
                    myRibbonForm_Controlado.Left = 0;
                }

                if (myTextEdit_Codigo != null) myTextEdit_Codigo.Focus();

                myFlag_Form_Inicializado = true;
            }
        }

        private void myRibbonForm_Controlado_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Asks only for user or unspecified closes. Closes from Windows shutdown or an owner
            // close never prompt.
            if (e.CloseReason == CloseReason.None || e.CloseReason == CloseReason.UserClosing)
            {
                // Only the states with unsaved input ask for confirmation. Answering No keeps the
                // form open.
                if (myEstado_Cadastro_Atual == eStatus_Cadastro.Editando || myEstado_Cadastro_Atual == eStatus_Cadastro.Novo)
                {
                    if (XtraMessageBox.Show(CALTARIX.Winforms.Idiomas.Idioma.EVRANOCadastro_Mensagem_Fechar, myRibbonForm_Controlado.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) e.Cancel = true;
                }
            }

        }

        /// <summary>
        /// Applies the current state to buttons and fields. Descarregado: only Novo is enabled, and
        /// fields are locked and cleared. Editando and Novo: Salvar and Desfazer are enabled and
        /// fields are unlocked. Visualizando: Novo, Editar and Excluir are enabled and fields are
        /// locked.
        /// </summary>
        private void Verificar_Estado_Cadastro()
        {
            if (myRibbonControl_Controlado == null) return;
            if (myEstado_Cadastro_Atual == eStatus_Cadastro.Descarregado)
            {
                //Os botões CRUD seria Criar/Salvar/Desfazer para novo registro,  do zero

                //Botão Novo habilitado
                myBarButtonItem_Novo.Enabled = true;
                //Botão Editar desabilitado
                myBarButtonItem_Editar.Enabled = false;
                //Botão Salvar desabilitado
                myBarButtonItem_Salvar.Enabled = false;
                //Botão Excluir desabilitado
                myBarButtonItem_Excluir.Enabled = false;
                //Botão Desfazer desabilitado
                myBarButtonItem_Desfazer.Enabled = false;
                //Resetar o estado de erro dos campos
                myFlag_Resetar_Indicador_Validacao = true;
                // With the reset flag set, this pass only clears the error icons without marking
                // anything. The flag must be cleared right after, or later saves would never mark
                // a field.
                _Executar_Validar_Cadastro(false, string.Empty);
                myFlag_Resetar_Indicador_Validacao = false;
                //Bloquear os campos
                Bloquear_Campos(true);
                //Limpar os campos
                Limpar_Campos();
                // The code field stays usable here, so the user can type a code to look up or
                // create.
                if (myTextEdit_Codigo != null)
                {
                    myTextEdit_Codigo.Enabled = true;
                    myTextEdit_Codigo.Focus();
                }
            }
            else if (myEstado_Cadastro_Atual == eStatus_Cadastro.Editando)
            {
                //Os botões CRUD seria Salvar/Desfazer para atualização de um registro já existente

                //Botão Novo desabilitado
                myBarButtonItem_Novo.Enabled = false;
                //Botão Editar desabilitado
                myBarButtonItem_Editar.Enabled = false;
                //Botão Salvar habilitado
                myBarButtonItem_Salvar.Enabled = true;
                //Botão Excluir desabilitado
                myBarButtonItem_Excluir.Enabled = false;
                //Botão Desfazer habilitado
                myBarButtonItem_Desfazer.Enabled = true;

                //Desbloquear os campos
                Bloquear_Campos(false);
                //Verificar se TextEdit está ativado e será alterado
                if (myTextEdit_Codigo != null)
                {
                    // When the code is fixed, it is disabled during edit so the record key cannot
                    // change.
                    if (myPermitir_Alterar_Codigo)
                    {
                        //Habilita
                        myTextEdit_Codigo.Enabled = true;
                        myTextEdit_Codigo.Focus();
                    }
                    else
                    {
                        //Desabilitar para escrita
                        myTextEdit_Codigo.Enabled = false;

                    }
                }
            }
            else if (myEstado_Cadastro_Atual == eStatus_Cadastro.Novo)
            {
                //Os botões CRUD seria Criar/Salvar/Desfazer para novo registro, já verificado que não existe podendo ser criado 

                //Botão Novo desabilitado
                myBarButtonItem_Novo.Enabled = false;
                //Botão Editar desabilitado
                myBarButtonItem_Editar.Enabled = false;
                //Botão Salvar habilitado
                myBarButtonItem_Salvar.Enabled = true;
                //Botão Excluir desabilitado
                myBarButtonItem_Excluir.Enabled = false;
                //Botão Desfazer habilitado
                myBarButtonItem_Desfazer.Enabled = true;
                //Desbloquear os campos
                Bloquear_Campos(false);
                //Limpar os campos
                Limpar_Campos();
            }
            else if (myEstado_Cadastro_Atual == eStatus_Cadastro.Visualizando)
            {
                //Os botões CRUD seria Editar/Excluir para registro já existente

                //Botão Novo habilitado
                myBarButtonItem_Novo.Enabled = true;
                //Botão Editar habilitado
                myBarButtonItem_Editar.Enabled = true;
                //Botão Salvar desabilitado
                myBarButtonItem_Salvar.Enabled = false;
                //Botão Excluir habilitado
                myBarButtonItem_Excluir.Enabled = true;
                //Botão Desfazer desabilitado
                myBarButtonItem_Desfazer.Enabled = false;
                //Resetar o estado de erro dos campos
                myFlag_Resetar_Indicador_Validacao = true;
                // Same icon reset as in Descarregado, so errors left over from a failed save
                // disappear once the record is shown.
                _Executar_Validar_Cadastro(false, string.Empty);
                myFlag_Resetar_Indicador_Validacao = false;
                //Bloquear os campos
                Bloquear_Campos(true);
                if (myTextEdit_Codigo != null)
                {
                    // Keeps the code field enabled so typing a new code drops the current record
                    // (see KeyPress).
                    myTextEdit_Codigo.Enabled = true;
                    myTextEdit_Codigo.Focus();
                }
            }
        }

        private void myBarButtonItem_Fechar_ItemClick(object sender, ItemClickEventArgs e)
        {
            eBotoes objBotaoClicado = eBotoes.Btn_Fechar;
            EVRANOCadastro_BotoesGridEventArgs args = new EVRANOCadastro_BotoesGridEventArgs(sender, objBotaoClicado);
            OnCliqueBotaoEvent(args);

            if (!args.Cancelar)
            {
                // Closing still goes through FormClosing, so unsaved input prompts again there.
                myRibbonForm_Controlado.Close();
            }
        }

        private void myBarButtonItem_Excluir_ItemClick(object sender, ItemClickEventArgs e)
        {
            eBotoes objBotaoClicado = eBotoes.Btn_Excluir;
            EVRANOCadastro_BotoesGridEventArgs args = new EVRANOCadastro_BotoesGridEventArgs(sender, objBotaoClicado);
            OnCliqueBotaoEvent(args);

            if (args.Cancelar) return;

            EVRANOCadastro_AcaoEventArgs argsAcao = new EVRANOCadastro_AcaoEventArgs();
            OnExcluirEvent(argsAcao);
            // After a delete the screen returns to Descarregado, which clears the fields.
            if (argsAcao.Sucesso) Estado_Cadastro = eStatus_Cadastro.Descarregado;
            if (argsAcao.Exibir_Mensagens)
            {
                if (argsAcao.Sucesso)
                    XtraMessageBox.Show(CALTARIX.Winforms.Idiomas.Idioma.EVRANOCadastro_Mensagem_Registro_Excluido, myRibbonForm_Controlado.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                else
                    XtraMessageBox.Show(CALTARIX.Winforms.Idiomas.Idioma.EVRANOCadastro_Mensagem_Registro_Nao_Excluido, myRibbonForm_Controlado.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Save order: fill or zero-fill the code, check for a repeated code, validate the required
        /// fields, raise CliqueBotao, then raise Salvar. On success the screen moves to
        /// Visualizando.
        /// </summary>
        private void myBarButtonItem_Salvar_ItemClick(object sender, ItemClickEventArgs e)
        {
            //Obter o próximo código
            Ajustar_Proximo_Codigo();

            //Ao clicar no botão Salvar, há uma validação afim de verificar se a chave existe em um cadastro de forma a caso exista executar a sua troca por outra chave
            if (myPermitir_Alterar_Codigo)
            {
                EVRANOCadastro_AcaoEventArgs args = new EVRANOCadastro_AcaoEventArgs();
                OnValidar_CodigoEvent(args);
                // Save is stopped here whenever Sucesso is false. The message is shown only when
                // the handler asks for it.
                if (!args.Sucesso)
                {
                    //Adição de message box para mostrar que o codigo já está em uso, por padrão fica desativado
                    if (args.Exibir_Mensagens)
                    {
                        XtraMessageBox.Show(CALTARIX.Winforms.Idiomas.Idioma.EVRANOCadastro_Mensagem_Codigo_Repetido, myRibbonForm_Controlado.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    return;
                }
            }
            //Caso os componentes não esteja validados (campos obrigatórios não preenchidos)
            //Efetuar a validação de caso exista algum componente lookupedit/numeric/dateedit/memo/textedit isModified for igual a false, fazer um check para verificar se está preenchido e exibir o aviso
            if (!_Executar_Validar_Cadastro(true, CALTARIX.Winforms.Idiomas.Idioma.EVRANOCadastro_Mensagem_Registro_Validar_Salvar))
            {
                return;
            }

            eBotoes objBotaoClicado = eBotoes.Btn_Salvar;
            EVRANOCadastro_BotoesGridEventArgs argsCliqueBotao = new EVRANOCadastro_BotoesGridEventArgs(sender, objBotaoClicado);
            OnCliqueBotaoEvent(argsCliqueBotao);

            if (argsCliqueBotao.Cancelar) return;

            EVRANOCadastro_AcaoEventArgs argsSalvar = new EVRANOCadastro_AcaoEventArgs();
            OnSalvarEvent(argsSalvar);
            if (argsSalvar.Sucesso) Estado_Cadastro = eStatus_Cadastro.Visualizando;
            if (argsSalvar.Exibir_Mensagens)
            {
                if (argsSalvar.Sucesso)
                    XtraMessageBox.Show(CALTARIX.Winforms.Idiomas.Idioma.EVRANOCadastro_Mensagem_Registro_Salvo, myRibbonForm_Controlado.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                else
                    XtraMessageBox.Show(CALTARIX.Winforms.Idiomas.Idioma.EVRANOCadastro_Mensagem_Registro_Nao_Salvo, myRibbonForm_Controlado.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void myBarButtonItem_Editar_ItemClick(object sender, ItemClickEventArgs e)
        {
            eBotoes objBotaoClicado = eBotoes.Btn_Editar;
            EVRANOCadastro_BotoesGridEventArgs args = new EVRANOCadastro_BotoesGridEventArgs(sender, objBotaoClicado);
            OnCliqueBotaoEvent(args);

            if (args.Cancelar) return;

            // Unlocks the fields. The code field stays enabled only if Permitir_Alterar_Codigo is
            // true.
            Estado_Cadastro = eStatus_Cadastro.Editando;
            //Pular para o próximo campo
            if (myTextEdit_Codigo != null)
            {
                // Moves focus from the code field to the next field in tab order.
                myTextEdit_Codigo.Parent.SelectNextControl(myTextEdit_Codigo, true, false, false, true);
            }
        }

        /// <summary>
        /// Novo from Descarregado with a typed code: try to load it, or offer to create it. With no
        /// code: take the next code and start a new record. It does nothing in Editando or Novo.
        /// </summary>
        private void myBarButtonItem_Novo_ItemClick(object sender, ItemClickEventArgs e)
        {
            eBotoes objBotaoClicado = eBotoes.Btn_Novo;
            EVRANOCadastro_BotoesGridEventArgs args = new EVRANOCadastro_BotoesGridEventArgs(sender, objBotaoClicado);

            OnCliqueBotaoEvent(args);
            if (args.Cancelar) return;

            if (myEstado_Cadastro_Atual == eStatus_Cadastro.Descarregado || myEstado_Cadastro_Atual == eStatus_Cadastro.Visualizando)
            {
                if (myTextEdit_Codigo != null)
                {
                    //2021-04-20 de modo a segundo vez clicado não deva ter algum problema com a validação ao clicar na seguda vez, irei limpar o campo de código
                    if (myEstado_Cadastro_Atual == eStatus_Cadastro.Visualizando)
                    {
                        // Coming from a shown record, the code is cleared so this click always
                        // starts a fresh record through the no-code branch.
                        myTextEdit_Codigo.Text = string.Empty;
                    }
                    //Verificar se possui o código
                    if (myTextEdit_Codigo.Text != string.Empty)
                    {
                        //Buscar pelo código digitado porém quando retornar negativo, preencher o campo código com o código fornecido
                        EVRANOCadastro_CarregarEventArgs objCarregarEventArgs = new EVRANOCadastro_CarregarEventArgs();
                        // The typed code is trimmed but not zero-filled here. The Enter path
                        // zero-fills before it arrives.
                        objCarregarEventArgs.Chave_Buscada = myTextEdit_Codigo.Text.Trim();
                        OnCarregarEvent(objCarregarEventArgs);
                        if (!objCarregarEventArgs.Sucesso)
                        {
                            //Exibir a pergunta se deseja criar
                            if (XtraMessageBox.Show(CALTARIX.Winforms.Idiomas.Idioma.EVRANOCadastro_Mensagem_Registro_Novo, myRibbonForm_Controlado.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                //Pular para o próximo campo
                                myTextEdit_Codigo.Parent.SelectNextControl(myTextEdit_Codigo, true, false, false, true);
                                // Fields are cleared by the Novo state, but the typed code field
                                // is kept.
                                Estado_Cadastro = eStatus_Cadastro.Novo;
                            }
                            else
                            {
                                //não fazer nada o componente está preenchido com erro de leitura do campo chave
                            }
                        }
                        else // se localizado muda para o estado visualizando
                        {
                            //Pular para o próximo campo
                            myTextEdit_Codigo.Parent.SelectNextControl(myTextEdit_Codigo, true, false, false, true);
                            Estado_Cadastro = eStatus_Cadastro.Visualizando;
                        }
                    }
                    else
                    {
                        //Não conter o código então criar novo
                        //Buscar o próximo código através do evento baixo
                        Ajustar_Proximo_Codigo();

                        //Pular para o próximo campo
                        myTextEdit_Codigo.Parent.SelectNextControl(myTextEdit_Codigo, true, false, false, true);
                        Estado_Cadastro = eStatus_Cadastro.Novo;
                    }
                }
                else //não existir o myTextEdit_Codigo apenas mudar o estado do form
                {
                    Estado_Cadastro = eStatus_Cadastro.Novo;
                }
            }
            else //Em qualquer estado exceto o acima listado não executar o comando de novo
            {
            }
        }

        private void myBarButtonItem_Desfazer_ItemClick(object sender, ItemClickEventArgs e)
        {
            eBotoes objBotaoClicado = eBotoes.Btn_Desfazer;
            EVRANOCadastro_BotoesGridEventArgs args = new EVRANOCadastro_BotoesGridEventArgs(sender, objBotaoClicado);

            OnCliqueBotaoEvent(args);
            if (args.Cancelar) return;

            // Desfazer discards a new record by clearing the screen. For an edit, it returns to
            // viewing, which locks the fields but does not reload any values.
            if (myEstado_Cadastro_Atual == eStatus_Cadastro.Novo) Estado_Cadastro = eStatus_Cadastro.Descarregado;
            else if (myEstado_Cadastro_Atual == eStatus_Cadastro.Editando) Estado_Cadastro = eStatus_Cadastro.Visualizando;
        }
        #endregion

        /// <summary>
        /// Sets ReadOnly on editors below the form, except the code field and anything tagged #I#.
        /// It does nothing until the form is known.
        /// </summary>
        private void Bloquear_Campos(bool bBloquar)
        {
            if (myRibbonForm_Controlado == null) return;
            foreach (Control objControle in myRibbonForm_Controlado.Controls)
            {
                if (objControle.Tag != null)
                    if (objControle.Tag.ToString().IndexOf(cntTAG_Ignorar_Campo) >= 0) continue;

                Bloquear_Campos_Recursivo(bBloquar, objControle);
            }
        }

        private void Bloquear_Campos_Recursivo(bool bBloquear, Control objControle)
        {
            // Matched by Name, so any control that shares the code field's name is also skipped.
            if (myTextEdit_Codigo != null)
                if (objControle.Name == myTextEdit_Codigo.Name) return;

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
            // Recurses into containers such as panels and groups.
            foreach (Control objControleInterno in objControle.Controls)
            {
                if (objControleInterno.Tag != null)
                    if (objControleInterno.Tag.ToString().IndexOf(cntTAG_Ignorar_Campo) >= 0) continue;

                Bloquear_Campos_Recursivo(bBloquear, objControleInterno);
            }
        }

        /// <summary>
        /// Empties editors, grids and composite fields below the form and resets Chave. The code
        /// field keeps its text.
        /// </summary>
        private void Limpar_Campos()
        {
            if (myRibbonForm_Controlado == null) return;

            // Chave is the host's record key, so an unloaded screen must not carry the previous
            // record's key.
            myChave = string.Empty;

            foreach (Control objControle in myRibbonForm_Controlado.Controls)
            {
                if (objControle.Tag != null)
                    if (objControle.Tag.ToString().IndexOf(cntTAG_Ignorar_Campo) >= 0) continue;

                Limpar_Campos_Recursivo(objControle);
            }
        }

        private void Limpar_Campos_Recursivo(Control objControl)
        {
            if (myTextEdit_Codigo != null)
                if (objControl.Name == myTextEdit_Codigo.Name) return;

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
            foreach (Control objControleInterno in objControl.Controls)
            {
                if (objControleInterno.Tag != null)
                    if (objControleInterno.Tag.ToString().IndexOf(cntTAG_Ignorar_Campo) >= 0) continue;

                Limpar_Campos_Recursivo(objControleInterno);
            }
        }



        /// <summary>
        /// Adicionar um controle que será validado no evento salvar ou excluir, estarão como padrão do sistema TextEdit os controles desse tipo
        /// </summary>
        /// <param name="objControl"></param>
        public void Adicionar_Controle_Validado(Control objControl)
        {
            // O TAG deve ser definido para indicar que o Text Edit que deve ser validado
            objControl.Tag = cntTAG_Validar;
            // Overwrites any existing Tag, so a control that also carried #I# loses it.
            myControles_Validados.Add(objControl);
        }

        /// <summary>
        /// Remover um controle que será validado no evento salvar ou excluir, estarão como padrão do sistema TextEdit os controles desse tipo
        /// </summary>
        /// <param name="objControl"></param>
        public void Remover_Controle_Validado(Control objControl)
        {
            // O TAG deve ser definido para indicar que o Text Edit que deve ser validado
            objControl.Tag = string.Empty;
            myControles_Validados.Remove(objControl);
        }



        /// <summary>
        /// Realizar um outro método para que possa executar o serviço de NOVO independente da janela
        /// </summary>
        public void Executar_Novo()
        {
            // A null event-args value is passed. The handlers never read it.
            myBarButtonItem_Novo_ItemClick(myBarButtonItem_Novo, null);
        }
        /// <summary>
        ///  Realizar um outro método para que possa executar o serviço de EDITAR independente da janela
        /// </summary>
        public void Executar_Editar()
        {
            myBarButtonItem_Editar_ItemClick(myBarButtonItem_Editar, null);
        }
        /// <summary>
        ///  Realizar um outro método para que possa executar o serviço de SALVAR independente da janela
        /// </summary>
        public void Executar_Salvar()
        {
            myBarButtonItem_Salvar_ItemClick(myBarButtonItem_Salvar, null);
        }
        /// <summary>
        ///  Realizar um outro método para que possa executar o serviço de EXCLUIR independente da janela
        /// </summary>
        public void Executar_Excluir()
        {
            // Runs the same steps as a click, including CliqueBotao and any messages.
            myBarButtonItem_Excluir_ItemClick(myBarButtonItem_Excluir, null);
        }

        /// <summary>
        /// Executar o Carregar/buscar o código no cadastro 
        /// </summary>
        public void Executar_Carregar()
        {
            // Raises Carregar with an empty key. The handler must choose the record itself, for
            // example from a grid.
            EVRANOCadastro_CarregarEventArgs objCarregarEventArgs = new EVRANOCadastro_CarregarEventArgs();
            objCarregarEventArgs.Chave_Buscada = string.Empty;
            OnCarregarEvent(objCarregarEventArgs);
            if (objCarregarEventArgs.Sucesso)
            {
                Estado_Cadastro = eStatus_Cadastro.Visualizando;
            }

        }

        /// <summary>
        /// Executar Setar_Form_Controlado para suportar um XtraForm
        /// Executar Setar_Form_Controlado para suportar um RibbonForm
        /// </summary>
        /// <param name="objForm_Controlado"></param>
        public void Setar_Form_Controlado(Form objForm_Controlado)
        {
            // Throws when a ribbon is already attached, because the ribbon supplies its own form
            // through ParentChanged.
            if (myRibbonControl_Controlado != null)
            {
                throw Erros.Traduzir_Erro(new CALTARIX.Exceptions.EVRANOCadastro.SetarFormConflito_Exception());
            }
            myRibbonForm_Controlado = objForm_Controlado as RibbonForm;
            // The XtraForm is used only for validation, since locking and clearing read only
            // myRibbonForm_Controlado.
            if (myRibbonControl_Controlado == null) myXtraForm_Controlado = objForm_Controlado as XtraForm;
        }

        /// <summary>
        /// Executar método para validar se os componentes marcados para validação estão realmente preenchidos senão exibir o aviso
        /// </summary>
        /// <returns></returns>
        public bool Executar_Validar_Cadastro()
        {
            return _Executar_Validar_Cadastro(true, CALTARIX.Winforms.Idiomas.Idioma.EVRANOCadastro_Mensagem_Registro_Validar);
        }
        /// <summary>
        /// Se bExibir_Mensagem_Aviso == true exibir mensagem de aviso sobre o erro nos campos
        /// </summary>
        /// <param name="bExibir_Mensagem_Aviso"></param>
        /// <returns></returns>
        public bool Executar_Validar_Cadastro(bool bExibir_Mensagem_Aviso)
        {
            return _Executar_Validar_Cadastro(bExibir_Mensagem_Aviso, CALTARIX.Winforms.Idiomas.Idioma.EVRANOCadastro_Mensagem_Registro_Validar);
        }
        /// <summary>
        /// Se bExibir_Mensagem_Aviso == true exibir mensagem de aviso sobre o erro nos campos
        /// </summary>
        /// <param name="bExibir_Mensagem_Aviso"></param>
        /// <returns></returns>
        public bool Executar_Validar_Cadastro(bool bExibir_Mensagem_Aviso, string sMensagem_Aviso)
        {
            return _Executar_Validar_Cadastro(bExibir_Mensagem_Aviso, sMensagem_Aviso);
        }

        /// <summary>
        /// Returns false when no form is known or the Validar handler vetoes. Otherwise it forces
        /// validation on every #V# control and returns whether all of them passed.
        /// </summary>
        private bool _Executar_Validar_Cadastro(bool bExibir_Mensagem_Aviso, string sMensagem_Aviso)
        {
            Control.ControlCollection objControlCollection = null;
            if (myRibbonForm_Controlado == null && myXtraForm_Controlado == null)
            {
                return false;
            }

            if (myRibbonForm_Controlado != null) objControlCollection = myRibbonForm_Controlado.Controls;
            else if (myXtraForm_Controlado != null) objControlCollection = myXtraForm_Controlado.Controls;

            EVRANOCadastro_AcaoEventArgs argsValidar = new EVRANOCadastro_AcaoEventArgs();
            argsValidar.Exibir_Mensagens = bExibir_Mensagem_Aviso;
            argsValidar.Sucesso = true;
            OnValidarEvent(argsValidar);
            if (!argsValidar.Sucesso)
            {
                if (argsValidar.Exibir_Mensagens)
                {
                    if (myRibbonForm_Controlado != null) XtraMessageBox.Show(sMensagem_Aviso, myRibbonForm_Controlado.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    else if (myXtraForm_Controlado != null) XtraMessageBox.Show(sMensagem_Aviso, myXtraForm_Controlado.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    else XtraMessageBox.Show(sMensagem_Aviso, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                // A veto from Validar skips the field checks, so no error icons are set.
                return false;
            }

            //Setar o controle de que a validação está correta inicialmente porém opção de quando um componente obtiver o erro ele mudará o estado
            myFlag_Sucesso_Validacao = true;
            myDXErrorProvider.ClearErrors();

            foreach (Control objControle in objControlCollection)
            {
                if (objControle.Tag != null)
                    if (objControle.Tag.ToString().IndexOf(cntTAG_Ignorar_Campo) >= 0) continue;

                _Executar_Validar_Recursivo(objControle);
            }

            if (!myFlag_Sucesso_Validacao && bExibir_Mensagem_Aviso)
            {
                if (myRibbonForm_Controlado != null) XtraMessageBox.Show(sMensagem_Aviso, myRibbonForm_Controlado.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                else if (myXtraForm_Controlado != null) XtraMessageBox.Show(sMensagem_Aviso, myXtraForm_Controlado.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                else XtraMessageBox.Show(sMensagem_Aviso, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return myFlag_Sucesso_Validacao;
        }

        /// <summary>
        /// For each #V# control, it hooks objControle_Validating and then forces DoValidate so the
        /// handler runs now. For composite controls, the inner TextEdit is validated. It then
        /// recurses, skipping #I# subtrees.
        /// </summary>
        private void _Executar_Validar_Recursivo(Control objControle)
        {
            if (objControle.Tag != null)
            {
                if (objControle.Tag.ToString().IndexOf(cntTAG_Validar) >= 0)
                {

                    if (objControle is CALTARIXTextEditNumero)
                    {
                        //Validações do CALTARIX
                        (objControle as CALTARIXTextEditNumero).Controle_TextEdit.Validating += objControle_Validating;
                        (objControle as CALTARIXTextEditNumero).Controle_TextEdit.CausesValidation = false;
                    }
                    else if (objControle is CALTARIXPersistencia_Simples)
                    {
                        //Validações da persistência simples
                        (objControle as CALTARIXPersistencia_Simples).CALTARIX_Controle_TextEdit_Descricao.Validating += objControle_Validating;
                        (objControle as CALTARIXPersistencia_Simples).CALTARIX_Controle_TextEdit_Descricao.CausesValidation = false;
                    }
                    else
                    {
                        //Validação avançada para todos os controles com os tags certos
                        objControle.Validating += objControle_Validating;
                        // Each run adds another subscription to the same handler, so a control may
                        // be checked several times in one pass.
                        objControle.CausesValidation = false;
                    }

                    //Também seria necessario efetuar uma varrida para controles específicos que não obtém o CausesValidade = true


                    if (objControle is SearchLookUpEdit)
                    {
                        //DevExpress dá dois certs mas o sistema as vezes gera isModified=falso quando deveria ter configurado como true, para estar certo, iremos setar como TRUE para forçar o validate
                        (objControle as SearchLookUpEdit).IsModified = true;
                        (objControle as SearchLookUpEdit).DoValidate();
                    }
                    else if (objControle is TimeEdit)
                    {
                        //DevExpress dá dois certs mas o sistema as vezes gera isModified=falso quando deveria ter configurado como true, para estar certo, iremos setar como TRUE para forçar o validate
                        (objControle as TimeEdit).IsModified = true;
                        (objControle as TimeEdit).DoValidate();
                    }
                    else if (objControle is TextEdit)
                    {
                        //DevExpress dá dois certs mas o sistema as vezes gera isModified=falso quando deveria ter configurado como true, para estar certo, iremos setar como TRUE para forçar o validate
                        (objControle as TextEdit).IsModified = true;
                        (objControle as TextEdit).DoValidate();
                    }
                    else if (objControle is MemoEdit)
                    {
                        //DevExpress dá dois certs mas o sistema as vezes gera isModified=falso quando deveria ter configurado como true, para estar certo, iremos setar como TRUE para forçar o validate
                        (objControle as MemoEdit).IsModified = true;
                        (objControle as MemoEdit).DoValidate();
                    }
                    else if (objControle is CALTARIXTextEditNumero)
                    {
                        //DevExpress dá dois certs mas o sistema as vezes gera isModified=falso quando deveria ter configurado como true, para estar certo, iremos setar como TRUE para forçar o validate
                        (objControle as CALTARIXTextEditNumero).Controle_TextEdit.IsModified = true;
                        (objControle as CALTARIXTextEditNumero).Controle_TextEdit.DoValidate();
                    }
                    else if (objControle is CALTARIXPersistencia_Simples)
                    {
                        //Validações CALTARIX
                        //DevExpress dá dois certs mas o sistema as vezes gera isModified=falso quando deveria ter configurado como true, para estar certo, iremos setar como TRUE para forçar o validate
                        (objControle as CALTARIXPersistencia_Simples).CALTARIX_Controle_TextEdit_Descricao.IsModified = true;
                        (objControle as CALTARIXPersistencia_Simples).CALTARIX_Controle_TextEdit_Descricao.DoValidate();
                    }
                    else if (objControle is RadioGroup)
                    {
                        //DevExpress dá dois certs mas o sistema as vezes gera isModified=falso quando deveria ter configurado como true, para estar certo, iremos setar como TRUE para forçar o validate
                        (objControle as RadioGroup).IsModified = true;
                        (objControle as RadioGroup).DoValidate();
                    }
                }
            }
            foreach (Control objControleInterno in objControle.Controls)
            {
                if (objControleInterno.Tag != null)
                    if (objControleInterno.Tag.ToString().IndexOf(cntTAG_Ignorar_Campo) >= 0) continue;

                _Executar_Validar_Recursivo(objControleInterno);
            }
        }

        /// <summary>
        /// Decides whether one required field is filled. A failure sets e.Cancel, lowers the
        /// success flag and places the error icon.
        /// </summary>
        private void objControle_Validating(object sender, CancelEventArgs e)
        {
            if (myFlag_Resetar_Indicador_Validacao)
            {
                // Reset pass: accept the field without touching the error provider.
                e.Cancel = false;
            }
            else
            {
                EVRANOCadastro_ValidandoCampoEventArgs argsValidando = new EVRANOCadastro_ValidandoCampoEventArgs();

                //Verificar se o controle validado deverá ser o componente pai

                if ((sender as Control).Parent != null)
                {
                    // For composite controls, the host handler receives the outer control rather
                    // than the inner editor that raised Validating.
                    if ((sender as Control).Parent is CALTARIXPersistencia_Simples)
                    {
                        argsValidando.Controle_Validado = (sender as Control).Parent;
                    }
                    else if ((sender as Control).Parent is CALTARIXTextEditNumero)
                    {
                        argsValidando.Controle_Validado = (sender as Control).Parent;
                    }
                    else
                    {
                        argsValidando.Controle_Validado = sender as Control;
                    }
                }
                else
                {
                    argsValidando.Controle_Validado = sender as Control;
                }

                argsValidando.Mensagem_de_Erro = CALTARIX.Winforms.Idiomas.Idioma.EVRANOCadastro_Msg_Validacao_Campo;
                argsValidando.Tipo_Validacao = EVRANOCadastro_ValidandoCampoEventArgs.eTipo_Validacao.Validar_e_Exibir_Mensagem;

                OnValidandoCampoEvent(argsValidando);

                if (argsValidando.Tipo_Validacao == EVRANOCadastro_ValidandoCampoEventArgs.eTipo_Validacao.Validar_e_Exibir_Mensagem)
                {
                    // A handler that blanks the message gets the default text back, so the icon
                    // always has text.
                    if (string.IsNullOrWhiteSpace(argsValidando.Mensagem_de_Erro))
                    {
                        argsValidando.Mensagem_de_Erro = CALTARIX.Winforms.Idiomas.Idioma.EVRANOCadastro_Msg_Validacao_Campo;
                    }

                    if (sender is SearchLookUpEdit)
                    {
                        SearchLookUpEdit objTemp = sender as SearchLookUpEdit;
                        //Verificar se o componente está vázio, e o flag ModificaFlag é o mesmo de teve algum movimento...
                        if (objTemp.EditValue == null)
                        {
                            e.Cancel = true;
                            myFlag_Sucesso_Validacao = false;
                            myDXErrorProvider.SetIconAlignment(objTemp, argsValidando.Posicao_Icone_Erro);
                            myDXErrorProvider.SetError(objTemp, argsValidando.Mensagem_de_Erro, argsValidando.Tipo_Erro);
                        }
                    }
                    else if (sender is TimeEdit)
                    {
                        TimeEdit objTemp = sender as TimeEdit;
                        //Verificar se o componente está vázio, e o flag ModificaFlag é o mesmo de teve algum movimento...
                        if (objTemp.Time.ToString("HH:mm") == "00:00")
                        {
                            e.Cancel = true;
                            myFlag_Sucesso_Validacao = false;
                            myDXErrorProvider.SetIconAlignment(objTemp, argsValidando.Posicao_Icone_Erro);
                            myDXErrorProvider.SetError(objTemp, argsValidando.Mensagem_de_Erro, argsValidando.Tipo_Erro);
                        }
                    }
                    else if (sender is TextEdit)
                    {
                        TextEdit objTemp = sender as TextEdit;

                        //Verificar se é o campo numeric do componente CALTARIX
                        if (objTemp.Parent is CALTARIXTextEditNumero)
                        {
                            double dValor;
                            if (!double.TryParse(objTemp.Text, NumberStyles.Any, CultureInfo.CurrentCulture, out dValor) || dValor <= 0)
                            {
                                e.Cancel = true;
                                myFlag_Sucesso_Validacao = false;
                                myDXErrorProvider.SetIconAlignment(objTemp, argsValidando.Posicao_Icone_Erro);
                                myDXErrorProvider.SetError(objTemp, argsValidando.Mensagem_de_Erro, argsValidando.Tipo_Erro);
                            }
                        }
                        else if (objTemp.Parent is CALTARIXPersistencia_Simples)
                        {
                            // A composite field counts as filled only when its primary key is set,
                            // whatever the description text shows.
                            if (string.IsNullOrWhiteSpace((objTemp.Parent as CALTARIXPersistencia_Simples).CALTARIX_Chave_Primaria))
                            {
                                e.Cancel = true;
                                myFlag_Sucesso_Validacao = false;
                                myDXErrorProvider.SetIconAlignment(objTemp, argsValidando.Posicao_Icone_Erro);
                                myDXErrorProvider.SetError(objTemp, argsValidando.Mensagem_de_Erro, argsValidando.Tipo_Erro);
                            }
                        }
                        else
                        {
                            //Verificar se o componente está vázio, e o flag ModificaFlag é o mesmo de teve algum movimento...
                            if (string.IsNullOrWhiteSpace(objTemp.Text))
                            {
                                e.Cancel = true;
                                myFlag_Sucesso_Validacao = false;
                                myDXErrorProvider.SetIconAlignment(objTemp, argsValidando.Posicao_Icone_Erro);
                                myDXErrorProvider.SetError(objTemp, argsValidando.Mensagem_de_Erro, argsValidando.Tipo_Erro);
                            }
                        }
                    }

                    else if (sender is MemoEdit)
                    {
                        MemoEdit objTemp = sender as MemoEdit;
                        //Verificar se o componente está vázio, e o flag ModificaFlag é o mesmo de teve algum movimento...
                        if (string.IsNullOrWhiteSpace(objTemp.Text))
                        {
                            e.Cancel = true;
                            myFlag_Sucesso_Validacao = false;
                            myDXErrorProvider.SetIconAlignment(objTemp, argsValidando.Posicao_Icone_Erro);
                            myDXErrorProvider.SetError(objTemp, argsValidando.Mensagem_de_Erro, argsValidando.Tipo_Erro);
                        }
                    }
                    else if (sender is RadioGroup)
                    {
                        RadioGroup objTemp = sender as RadioGroup;
                        //Verificar se o componente está vázio, e o flag ModificaFlag é o mesmo de teve algum movimento...
                        if (objTemp.SelectedIndex == -1)
                        {
                            e.Cancel = true;
                            myFlag_Sucesso_Validacao = false;
                            myDXErrorProvider.SetIconAlignment(objTemp, argsValidando.Posicao_Icone_Erro);
                            myDXErrorProvider.SetError(objTemp, argsValidando.Mensagem_de_Erro, argsValidando.Tipo_Erro);
                        }
                    }
                }
                else if (argsValidando.Tipo_Validacao == EVRANOCadastro_ValidandoCampoEventArgs.eTipo_Validacao.Apenas_Exibir_Mensagem)
                {
                    // Marks the field as failed without checking its value. The host decided the
                    // error.
                    myFlag_Sucesso_Validacao = false;
                    myDXErrorProvider.SetIconAlignment((sender as Control), argsValidando.Posicao_Icone_Erro);
                    myDXErrorProvider.SetError((sender as Control), argsValidando.Mensagem_de_Erro, argsValidando.Tipo_Erro);
                }
                else if (argsValidando.Tipo_Validacao == EVRANOCadastro_ValidandoCampoEventArgs.eTipo_Validacao.Cancelar_Validacao)
                {
                    // ErrorType.None clears the icon on this field but leaves the overall result
                    // as it is.
                    myDXErrorProvider.SetError((sender as Control), argsValidando.Mensagem_de_Erro, ErrorType.None);
                }
            }
        }

        /// <summary>
        /// When ProximoCodigo returns a code, that code is used and the field is locked. Otherwise
        /// the field is unlocked and its text is zero-filled to Tamanho_Codigo when that is
        /// positive. It does nothing without a code field.
        /// </summary>
        private void Ajustar_Proximo_Codigo()
        {
            if (myTextEdit_Codigo == null) return;

            EVRANOCadastro_ProximoCodigoEventArgs argsProximoCodigo = new EVRANOCadastro_ProximoCodigoEventArgs();
            OnProximoCodigoEvent(argsProximoCodigo);

            if (!string.IsNullOrWhiteSpace(argsProximoCodigo.Proximo_Codigo))
            {
                myTextEdit_Codigo.Text = argsProximoCodigo.Proximo_Codigo.Trim();
                myTextEdit_Codigo.Enabled = false;
            }
            else
            {
                myTextEdit_Codigo.Enabled = true;
                if (myTamanho_Codigo > 0)
                {
                    myTextEdit_Codigo.Text = Texto.Preencher_Zeros(myTextEdit_Codigo.Text, myTamanho_Codigo);
                }
            }
        }

        /// <summary>
        /// Método para tratar o enter do campo Código
        /// </summary>
        private void myTextEdit_Codigo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Handled only while unloaded or viewing. In Novo and Editando, keys type normally.
            if (myEstado_Cadastro_Atual == eStatus_Cadastro.Descarregado || myEstado_Cadastro_Atual == eStatus_Cadastro.Visualizando)
            {
                //Verificar se é a tecla Enter
                if (e.KeyChar == (char)Keys.Enter)
                {
                    if (!string.IsNullOrWhiteSpace(myTextEdit_Codigo.Text))
                    {
                        //Executar o disparo as avisar que será executado a busca do código
                        EVRANOCadastro_BuscarEventArgs args = new EVRANOCadastro_BuscarEventArgs(EVRANOCadastro_BuscarEventArgs.eOrigem_Disparo_Busca.Via_Tecla_Enter);
                        // Zero-fills the code and writes it back, so Buscar and the later lookup
                        // use the same key.
                        if (myTamanho_Codigo > 0)
                        {
                            args.Chave_Buscada = Texto.Preencher_Zeros(myTextEdit_Codigo.Text.Trim(), myTamanho_Codigo);
                            myTextEdit_Codigo.Text = args.Chave_Buscada;
                        }
                        else args.Chave_Buscada = myTextEdit_Codigo.Text.Trim();

                        OnBuscarEvent(args);
                        if (args.Sucesso)
                        {
                            // Continues through Novo, which loads the code or offers to create it.
                            Executar_Novo();
                        }
                    }
                    else
                    {
                        // Enter on an empty code starts a new record with the next code.
                        Executar_Novo();
                    }
                }
                else
                {
                    //Alguma alteração verificar se antes era visualizando para descarregado
                    if (myEstado_Cadastro_Atual == eStatus_Cadastro.Visualizando)
                    {
                        // Any other key while viewing drops the shown record, which clears the
                        // fields but keeps the code being typed.
                        Estado_Cadastro = eStatus_Cadastro.Descarregado;
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
        }

        #region Botões CRUD Grid.
        /// <summary>
        /// Identifies the clicked button in CliqueBotao.
        /// </summary>
        public enum eBotoes { Btn_Novo, Btn_Editar, Btn_Salvar, Btn_Excluir, Btn_Desfazer, Btn_Fechar }
        #endregion
    }
}
