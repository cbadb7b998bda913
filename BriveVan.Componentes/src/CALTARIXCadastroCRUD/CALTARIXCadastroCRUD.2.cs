/*---------------------------------------------------------------------------
  Description ......... : Componente para cadastro básico, contendo botões Ribbon de operações:
                         * Primeiro
                         * Próximo
                         * Anterior
                         * Último
                         * Novo
                         * Editar
                         * Salvar
                         * Duplicar
                         * Deletar
                         * Desfazer
----------------------------------------------------------------------------*/
using CALTARIX.Winforms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BriveVan.Componentes.Idiomas;
using BriveVan.Global.GlobalUtil;
using BriveVan.Global;
using System.ComponentModel;

namespace BriveVan.Componentes.CALTARIXCadastroCRUD
{
    /// <summary>
    /// Drives a record screen as a small state machine on a DevExpress ribbon. CALTARIX_Inicializar
    /// must run first, because every button field is null until then. Each click goes through
    /// _On_Clique_Botao. That method raises CALTARIX_Estado_Mudou_Antes, then the operation's own
    /// event, then sets the Enabled flags for the new state. Last, it assigns
    /// CALTARIX_Estado_Atual, which raises CALTARIX_Estado_Mudou_Depois.
    /// </summary>
    public class CALTARIXCadastroCRUD : System.ComponentModel.Component
    {
        #region Atributos do componente 
        /// <summary>
        /// Found through FindForm in _Criar_Ribbon. It is used for the closing confirmation and for
        /// the Fechar button.
        /// </summary>
        private Form myRibbonForm = null;
        private RibbonControl myRibbonControl = null;

        /// <summary>
        /// Changed only through the CALTARIX_Estado_Atual setter. The FormClosing handler reads it,
        /// and so does the Desfazer branch, to decide what undo means.
        /// </summary>
        private eStatus_Cadastro myEstado_Atual = eStatus_Cadastro.Descarregado;

        // Botões do Ribbon
        private BarButtonItem myBarButtonItem_Buscar = null;
        /// <summary>
        /// These stay null until _Criar_Ribbon runs. The _On_Estado_* methods and
        /// CALTARIX_Executar_Clique_Botao dereference them without checks, except for Duplicar, so
        /// using the component before CALTARIX_Inicializar throws NullReferenceException.
        /// </summary>
        private BarButtonItem myBarButtonItem_Novo = null;
        private BarButtonItem myBarButtonItem_Editar = null;
        private BarButtonItem myBarButtonItem_Salvar = null;
        private BarButtonItem myBarButtonItem_Excluir = null;
        private BarButtonItem myBarButtonItem_Desfazer = null;
        private BarButtonItem myBarButtonItem_Duplicar = null;
        private BarButtonItem myBarButtonItem_Primeiro = null;
        private BarButtonItem myBarButtonItem_Ultimo = null;
        private BarButtonItem myBarButtonItem_Anterior = null;
        private BarButtonItem myBarButtonItem_Proximo = null;

        /// <summary>
        /// InitializeComponent leaves this null, so Dispose skips it unless something assigns a
        /// container later.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Eventos
        /// <summary>
        /// Raised for every button, navigation included. A handler that sets Cancelar to true stops
        /// the whole operation: no further event fires and the state stays as it was.
        /// </summary>
        public event EventHandler<CALTARIXCad_Estado_Antes_EventArgs> CALTARIX_Estado_Mudou_Antes;   // Disparado antes q o componente altere o estado
        /// <summary>
        /// Raised from the state setter, so it follows every transition, including navigation that
        /// loads a record.
        /// </summary>
        public event EventHandler<CALTARIXCad_Estado_Depois_EventArgs> CALTARIX_Estado_Mudou_Depois; // Disparado após o componente alterar o estado
        public event EventHandler<EventArgs> CALTARIX_Descarregar;
        public event EventHandler<EventArgs> CALTARIX_Carregar_Tela;
        public event EventHandler<EventArgs> CALTARIX_Novo;
        public event EventHandler<EventArgs> CALTARIX_Editar;
        public event EventHandler<EventArgs> CALTARIX_Desfazer;
        /// <summary>
        /// The handler reports the outcome through Sucesso and chooses whether the screen is
        /// reloaded. Without Sucesso set to true, the state does not move.
        /// </summary>
        public event EventHandler<CALTARIX_Salvar_EventArgs> CALTARIX_Salvar;
        public event EventHandler<EventArgs> CALTARIX_Excluir;
        public event EventHandler<EventArgs> CALTARIX_Duplicar;
        /// <summary>
        /// The handler must set Carregado_Com_Sucesso to true for the component to move to
        /// Carregado. CALTARIX_Executar_Procurar resets the flag to false before raising.
        /// </summary>
        public event EventHandler<CALTARIXCad_Busca_EventArgs> CALTARIX_Procurar;
		/// <summary>
		/// Raised only by CALTARIX_Executar_Alreraismo, never by a button.
		/// </summary>
		public event EventHandler<CALTARIXCad_Alreraismo_EventArgs> CALTARIX_Alreraizar;
        #endregion

        #region construtores
        public CALTARIXCadastroCRUD()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Adding itself to the container lets the container dispose it together with its owner. A
        /// null container throws here, before InitializeComponent runs.
        /// </summary>
        public CALTARIXCadastroCRUD(System.ComponentModel.IContainer container)
        {
            container.Add(this);

            InitializeComponent();
        }
        #endregion

        /// <summary>
        /// Inicializar os dados
        /// </summary>
        /// <param name="objRibbonControl"></param>
        public void CALTARIX_Inicializar(RibbonControl objRibbonControl)
        {
            // The ribbon must already sit on a form, because _Criar_Ribbon calls FindForm on it.
            myRibbonControl = objRibbonControl;

            // The buttons must exist before _On_Descarregar sets their Enabled flags. Each call
            // builds another set of groups and buttons and attaches another FormClosing handler.
            _Criar_Ribbon();
            // Raises CALTARIX_Descarregar and then CALTARIX_Estado_Mudou_Depois with Descarregado,
            // so handlers attached before this call see the starting state.
            _On_Descarregar();
        }

        #region Ribbon
        private void _Criar_Ribbon()
        {
            // FindForm returns null when the ribbon has no parent form, and the next line would
            // then throw.
            myRibbonForm = myRibbonControl.FindForm();
            myRibbonForm.StartPosition = FormStartPosition.CenterScreen;
            // With KeyPreview on, the form receives key events before the focused control does.
            myRibbonForm.KeyPreview = true;

            // Asks for confirmation before the form closes while a record is unsaved.
            myRibbonForm.FormClosing +=
                delegate (object s, FormClosingEventArgs e)
                {
                    // Only a user close or an unspecified reason reaches the question. Closes from
                    // Windows shutdown, the task manager, an MDI parent or Application.Exit pass
                    // straight through.
                    if (e.CloseReason != CloseReason.None && e.CloseReason != CloseReason.UserClosing)
                        return;

                    // Asks only in Editando or Novo. Answering No cancels the close. Answering Yes
                    // closes without raising CALTARIX_Desfazer or CALTARIX_Salvar, so unsaved host
                    // data is dropped silently.
                    if (myEstado_Atual == eStatus_Cadastro.Editando || myEstado_Atual == eStatus_Cadastro.Novo)
                    {
                        if (GlobalUtil.Mensagem.Exibir_Pergunta_Sim_Nao(Idioma.EVRANOCadastro_Mensagem_Fechar) == GlobalUtil.Mensagem.WindowsDialogResult.No)
                            e.Cancel = true;
                    }
                };

            // The collections are assigned before any button is created, so the ImageIndex and
            // LargeImageIndex values below are resolved against these two collections.
            myRibbonControl.Images = Util.Criar_ImageCollection_16();
            myRibbonControl.LargeImages = Util.Criar_ImageCollection_32();

            #region RibbonPage
            RibbonPage objRibbonPage_Cadastro;

            // A page already on the ribbon, for example one added in the designer, is reused and
            // retitled. Otherwise a new page is created.
            if (myRibbonControl.Pages.Count > 0)
            {
                objRibbonPage_Cadastro = myRibbonControl.Pages[0];
                objRibbonPage_Cadastro.Text = Idioma.Titulo_Pagina_Cadastro;
            }
            else
            {
                objRibbonPage_Cadastro = new RibbonPage(Idioma.Titulo_Pagina_Cadastro);
                myRibbonControl.Pages.Add(objRibbonPage_Cadastro);
            }

            // The name comes from the localized title, so it differs from one language to another.
            objRibbonPage_Cadastro.Name = string.Format("RibbonPage_{0}", Idioma.Titulo_Pagina_Cadastro);
            #endregion

            #region Ribbon Group CRUD
            RibbonPageGroup objRibbonPageGroup_CRUD = new RibbonPageGroup(Idioma.Titulo_Pagina_Cadastro_Grupo_CRUD);
            objRibbonPageGroup_CRUD.Name = string.Format("RibbonPageGroup_{0}", Idioma.Titulo_Pagina_Cadastro_Grupo_CRUD);
            objRibbonPageGroup_CRUD.AllowTextClipping = false;

            objRibbonPage_Cadastro.Groups.Add(objRibbonPageGroup_CRUD);

            #region Buscar
            // CreateButton registers the item in the ribbon's Items. The link added to the group
            // decides the visual order: Buscar, Novo, Editar, Salvar, Excluir, Desfazer, Duplicar.
            myBarButtonItem_Buscar = myRibbonControl.Items.CreateButton(Idioma.Titulo_Botao_Procurar);
            myBarButtonItem_Buscar.ImageIndex = 137;
            myBarButtonItem_Buscar.LargeImageIndex = 137;
            objRibbonPageGroup_CRUD.ItemLinks.Add(myBarButtonItem_Buscar);
            // Every ribbon click funnels into _On_Clique_Botao, and its bool result is discarded
            // here.
            myBarButtonItem_Buscar.ItemClick += delegate (object s, ItemClickEventArgs e)
            {
                _On_Clique_Botao(eBotao.Buscar);
            };
            #endregion

            #region Novo ...
            myBarButtonItem_Novo = myRibbonControl.Items.CreateButton(Idioma.Titulo_Botao_Novo);
            myBarButtonItem_Novo.ImageIndex = 3;
            myBarButtonItem_Novo.LargeImageIndex = 3;
            objRibbonPageGroup_CRUD.ItemLinks.Add(myBarButtonItem_Novo);
            myBarButtonItem_Novo.ItemClick += delegate (object s, ItemClickEventArgs e)
            {
                _On_Clique_Botao(eBotao.Novo);
            };
            #endregion

            #region Editar
            myBarButtonItem_Editar = myRibbonControl.Items.CreateButton(Idioma.Titulo_Botao_Editar);
            myBarButtonItem_Editar.ImageIndex = 1;
            myBarButtonItem_Editar.LargeImageIndex = 1;
            objRibbonPageGroup_CRUD.ItemLinks.Add(myBarButtonItem_Editar);
            myBarButtonItem_Editar.ItemClick += delegate (object s, ItemClickEventArgs e)
            {
                _On_Clique_Botao(eBotao.Editar);
            };
            #endregion

            #region Salvar
            myBarButtonItem_Salvar = myRibbonControl.Items.CreateButton(Idioma.Titulo_Botao_Salvar);
            myBarButtonItem_Salvar.ImageIndex = 4;
            myBarButtonItem_Salvar.LargeImageIndex = 4;
            objRibbonPageGroup_CRUD.ItemLinks.Add(myBarButtonItem_Salvar);
            myBarButtonItem_Salvar.ItemClick += delegate (object s, ItemClickEventArgs e)
            {
                _On_Clique_Botao(eBotao.Salvar);
            };
            #endregion

            #region Excluir
            myBarButtonItem_Excluir = myRibbonControl.Items.CreateButton(Idioma.Titulo_Botao_Excluir);
            myBarButtonItem_Excluir.ImageIndex = 7;
            myBarButtonItem_Excluir.LargeImageIndex = 7;
            objRibbonPageGroup_CRUD.ItemLinks.Add(myBarButtonItem_Excluir);
            myBarButtonItem_Excluir.ItemClick += delegate (object s, ItemClickEventArgs e)
            {
                _On_Clique_Botao(eBotao.Excluir);
            };
            #endregion

            #region Desfazer
            myBarButtonItem_Desfazer = myRibbonControl.Items.CreateButton(Idioma.Titulo_Botao_Desfazer);
            myBarButtonItem_Desfazer.ImageIndex = 17;
            myBarButtonItem_Desfazer.LargeImageIndex = 17;
            objRibbonPageGroup_CRUD.ItemLinks.Add(myBarButtonItem_Desfazer);
            myBarButtonItem_Desfazer.ItemClick += delegate (object s, ItemClickEventArgs e)
            {
                _On_Clique_Botao(eBotao.Desfazer);
            };
            #endregion

            #region Duplicar
            myBarButtonItem_Duplicar = myRibbonControl.Items.CreateButton(Idioma.Titulo_Botao_Duplicar);
            myBarButtonItem_Duplicar.ImageIndex = 13;
            myBarButtonItem_Duplicar.LargeImageIndex = 13;
            objRibbonPageGroup_CRUD.ItemLinks.Add(myBarButtonItem_Duplicar);
            myBarButtonItem_Duplicar.ItemClick += delegate (object s, ItemClickEventArgs e)
            {
                _On_Clique_Botao(eBotao.Duplicar);
            };
            #endregion
            #endregion

            #region Ribbon Group - Navegação
            RibbonPageGroup objRibbonPageGroup_Navegacao = new RibbonPageGroup(Idioma.Titulo_Pagina_Cadastro_Grupo_Navegacao);
            objRibbonPageGroup_Navegacao.Name = string.Format("RibbonPageGroup_{0}", Idioma.Titulo_Pagina_Cadastro_Grupo_Navegacao);
            objRibbonPageGroup_Navegacao.AllowTextClipping = false;

            objRibbonPage_Cadastro.Groups.Add(objRibbonPageGroup_Navegacao);

            #region Primeiro
            // The navigation buttons map to arrow-named eBotao values. Primeiro maps to Seta_Cima,
            // Ultimo to Seta_Baixo, Anterior to Seta_Esquerda and Proximo to Seta_Direita.
            // _On_Clique_Botao then turns each one into the matching eModo_Busca.
            myBarButtonItem_Primeiro = myRibbonControl.Items.CreateButton(Idioma.Titulo_Botao_Primeiro);

            myBarButtonItem_Primeiro.ImageIndex = 157;
            myBarButtonItem_Primeiro.LargeImageIndex = 157;

            objRibbonPageGroup_Navegacao.ItemLinks.Add(myBarButtonItem_Primeiro);

            myBarButtonItem_Primeiro.ItemClick +=
                delegate (object e, ItemClickEventArgs s)
                {
                    _On_Clique_Botao(eBotao.Seta_Cima);
                };
            #endregion

            #region Último
            myBarButtonItem_Ultimo = myRibbonControl.Items.CreateButton(Idioma.Titulo_Botao_Ultimo);

            myBarButtonItem_Ultimo.ImageIndex = 156;
            myBarButtonItem_Ultimo.LargeImageIndex = 156;

            objRibbonPageGroup_Navegacao.ItemLinks.Add(myBarButtonItem_Ultimo);

            myBarButtonItem_Ultimo.ItemClick +=
                delegate (object e, ItemClickEventArgs s)
                {
                    _On_Clique_Botao(eBotao.Seta_Baixo);
                };
            #endregion

            #region Anterior
            myBarButtonItem_Anterior = myRibbonControl.Items.CreateButton(Idioma.Titulo_Botao_Anterior);

            myBarButtonItem_Anterior.ImageIndex = 158;
            myBarButtonItem_Anterior.LargeImageIndex = 158;

            objRibbonPageGroup_Navegacao.ItemLinks.Add(myBarButtonItem_Anterior);

            myBarButtonItem_Anterior.ItemClick +=
                delegate (object e, ItemClickEventArgs s)
                {
                    _On_Clique_Botao(eBotao.Seta_Esquerda);
                };
            #endregion

            #region Próximo
            myBarButtonItem_Proximo = myRibbonControl.Items.CreateButton(Idioma.Titulo_Botao_Proximo);

            myBarButtonItem_Proximo.ImageIndex = 159;
            myBarButtonItem_Proximo.LargeImageIndex = 159;
            objRibbonPageGroup_Navegacao.ItemLinks.Add(myBarButtonItem_Proximo);

            myBarButtonItem_Proximo.ItemClick +=
                delegate (object e, ItemClickEventArgs s)
                {
                    _On_Clique_Botao(eBotao.Seta_Direita);
                };
            #endregion
            #endregion

            #region Ribbon Group - Fechar
            // The Fechar button is kept only in a local variable, so none of the _On_Estado_*
            // methods ever disables it.
            RibbonPageGroup objRibbonPageGroup_Fechar = new RibbonPageGroup(Idioma.Titulo_Pagina_Cadastro_Grupo_Fechar);
            objRibbonPageGroup_Fechar.Name = string.Format("RibbonPageGroup_{0}", Idioma.Titulo_Pagina_Cadastro_Grupo_Fechar);
            objRibbonPageGroup_Fechar.AllowTextClipping = false;

            objRibbonPage_Cadastro.Groups.Add(objRibbonPageGroup_Fechar);

            BarButtonItem objFechar = myRibbonControl.Items.CreateButton(Idioma.Titulo_Botao_Fechar);
            objFechar.ImageIndex = 2;
            objFechar.LargeImageIndex = 2;
            objRibbonPageGroup_Fechar.ItemLinks.Add(objFechar);
            objFechar.ItemClick +=
                delegate (object e, ItemClickEventArgs s)
                {
                    // Close raises the form's FormClosing, where the handler above may ask for
                    // confirmation and cancel.
                    myRibbonForm.Close();
                };
            #endregion
        }
        #endregion

        #region Eventos Públicos
        /// <summary>
        /// Executar os eventos do componente
        /// </summary>
        public void CALTARIX_Executar_Evento_CALTARIX_Carregar_Tela()
        {
			// Lets the host move to Carregado after it has loaded a record by its own means. Like
			// the other paths, it raises CALTARIX_Carregar_Tela first.
			_On_Carregar();
		}

		/// <summary>
		/// Shared by every path that reaches Carregado except a save with
		/// Disparar_Evento_CALTARIX_Carregar_Tela false. The host reloads its screen in
		/// CALTARIX_Carregar_Tela before the buttons and state change.
		/// </summary>
		private void _On_Carregar()
        {
            // Processar os eventos da tela ...
            CALTARIX_Carregar_Tela?.Invoke(this, new EventArgs());

            // Buttons are set before the state property, so CALTARIX_Estado_Mudou_Depois handlers
            // already see the final Enabled flags.
            _On_Estado_Carregado();
            CALTARIX_Estado_Atual = eStatus_Cadastro.Carregado;
        }

		/// <summary>
		/// Executar ação para o botão selecionado via código do fonte do form pai
		/// </summary>
		/// <param name="Botao_Pressionado">Botão a ser pressionado</param>
		/// <returns>True se o botão está habilitado e o método foi executado</returns>
		public bool CALTARIX_Executar_Clique_Botao(eBotao Botao_Pressionado)
        {
            // Executar o método via programa apenas para Novo ou Editar ...
            if (Botao_Pressionado == eBotao.Novo && myBarButtonItem_Novo.Enabled)
            {
                // Only Novo and Editar can be triggered from code, and only while their button is
                // enabled. For example, in Editando the Novo button is disabled, so the call
                // returns false and raises no event. Any other button, Salvar included, returns
                // false at once.
                return _On_Clique_Botao(Botao_Pressionado);
            }
            else if (Botao_Pressionado == eBotao.Editar && myBarButtonItem_Editar.Enabled)
            {
                return _On_Clique_Botao(Botao_Pressionado);
            }
            else
                return false;
        }

        /// <summary>
        /// Método que controla os cliques dos botões
        /// </summary>
        /// <param name="Botao_Pressionado">Botão pressionado</param>
        /// <returns>True se a ação da troca de estado foi concluída com sucesso</returns>
        private bool _On_Clique_Botao(eBotao Botao_Pressionado)
        {
            // Desabilitar o ribbon ...
            myRibbonControl.Enabled = false;
            // The ribbon stays disabled while host handlers run, for example a modal dialog, so
            // the user cannot start a second operation meanwhile. The finally block re-enables it
            // even when a handler throws; the exception still propagates.
            try
            {
            
            // Disparar o evento antes de mudar o estado, para verificar se pode ...
            CALTARIXCad_Estado_Antes_EventArgs Evt = new CALTARIXCad_Estado_Antes_EventArgs(myEstado_Atual, Botao_Pressionado);
            // The arguments carry the state being left and the button, so one handler can veto per
            // state and button pair.
            CALTARIX_Estado_Mudou_Antes?.Invoke(this, Evt);

            // Se não ocorrer um cancelamento da troca de estado ...
            if (!Evt.Cancelar)
            {
                #region Executar a rotina específica ao estado ...
                // Each branch raises the host event first, then sets the buttons, then assigns the
                // state. Handlers of CALTARIX_Novo therefore still see the old state, such as
                // Carregado, and the old buttons.
                if (Botao_Pressionado == eBotao.Novo)
                {
                    CALTARIX_Novo?.Invoke(this, new EventArgs());

                    _On_Estado_Novo();

                    CALTARIX_Estado_Atual = eStatus_Cadastro.Novo;
                }
                else if (Botao_Pressionado == eBotao.Editar)
                {
                    CALTARIX_Editar?.Invoke(this, new EventArgs());

                    _On_Estado_Editar();

                    CALTARIX_Estado_Atual = eStatus_Cadastro.Editando;

                }
                else if (Botao_Pressionado == eBotao.Desfazer)
                {
                    // Raised before the state checks below, so the handler still sees Novo or
                    // Editando in CALTARIX_Estado_Atual.
                    CALTARIX_Desfazer?.Invoke(this, new EventArgs());

                    // Undo depends on the state being left. Novo returns to Descarregado (raising
                    // CALTARIX_Descarregar). Editando reloads via CALTARIX_Carregar_Tela so the
                    // host can discard its edits. In other states only CALTARIX_Desfazer fires.
                    if (CALTARIX_Estado_Atual == eStatus_Cadastro.Novo)
                    {
                        _On_Descarregar();
                    }
                    else if (CALTARIX_Estado_Atual == eStatus_Cadastro.Editando)
                    {
                        _On_Carregar();
                    }
                }
                else if (Botao_Pressionado == eBotao.Salvar)
                {
                    // When no handler sets Sucesso to true, the state stays Novo or Editando with
                    // Salvar still enabled, so the user can correct the data and save again.
                    CALTARIX_Salvar_EventArgs objEvtSalvar = new CALTARIX_Salvar_EventArgs();

                    CALTARIX_Salvar?.Invoke(this, objEvtSalvar);

                    if (objEvtSalvar.Sucesso)
                    {
                        // The host chooses whether to re-read the screen after saving. When the
                        // flag is false, only buttons and state change and CALTARIX_Carregar_Tela
                        // is not raised.
                        if (objEvtSalvar.Disparar_Evento_CALTARIX_Carregar_Tela == false)
                        {
                            _On_Estado_Carregado();
                            CALTARIX_Estado_Atual = eStatus_Cadastro.Carregado;
                        }
                        else
                        {
                            _On_Carregar();
                        }

                    }
                }
                #region Deletar
                else if (Botao_Pressionado == eBotao.Excluir)
                {
                    // Delete has no success flag. After CALTARIX_Excluir returns, the state is
                    // always Descarregado.
                    CALTARIX_Excluir?.Invoke(this, new EventArgs());

                    // Runs even if the host did not actually delete, because the component
                    // receives no result from CALTARIX_Excluir.
                    _On_Estado_Descarregado();
                    CALTARIX_Estado_Atual = eStatus_Cadastro.Descarregado;
                }
                #endregion
                #region Duplicar
                else if (Botao_Pressionado == eBotao.Duplicar)
                {
                    // The host copies the current record into the screen in its handler. The state
                    // then becomes Novo, so a later Desfazer goes to Descarregado rather than back
                    // to the record that was copied.
                    CALTARIX_Duplicar?.Invoke(this, new EventArgs());

                    _On_Estado_Novo();
                    CALTARIX_Estado_Atual = eStatus_Cadastro.Novo;
                }
                #endregion
                #region Ir para o registro anterior
                else if (Botao_Pressionado == eBotao.Seta_Esquerda)
                {
                    // Navigation changes state only when the CALTARIX_Procurar handler reports
                    // Carregado_Com_Sucesso. Otherwise the current state and buttons stay as they
                    // were.
                    CALTARIX_Executar_Procurar(new CALTARIXCad_Busca_EventArgs { Origem_Solicitacao = CALTARIXCad_Busca_EventArgs.eModo_Busca.Anterior });
                }
                #endregion
                #region Ir para o próximo registro
                else if (Botao_Pressionado == eBotao.Seta_Direita)
                {
                    // Navigation buttons are enabled only in Descarregado and Carregado, yet
                    // CALTARIX_Estado_Mudou_Antes still runs first and can veto.
                    CALTARIX_Executar_Procurar(new CALTARIXCad_Busca_EventArgs { Origem_Solicitacao = CALTARIXCad_Busca_EventArgs.eModo_Busca.Proximo });
                }
                #endregion
                #region Ir para o primeiro registro
                else if (Botao_Pressionado == eBotao.Seta_Cima)
                {
                    CALTARIX_Executar_Procurar(new CALTARIXCad_Busca_EventArgs { Origem_Solicitacao = CALTARIXCad_Busca_EventArgs.eModo_Busca.Primeiro });
                }
                #endregion
                #region Ir para o último registro
                else if (Botao_Pressionado == eBotao.Seta_Baixo)
                {
                    CALTARIX_Executar_Procurar(new CALTARIXCad_Busca_EventArgs { Origem_Solicitacao = CALTARIXCad_Busca_EventArgs.eModo_Busca.Ultimo });
                }
                #endregion
                #region Buscar
                else if (Botao_Pressionado == eBotao.Buscar)
                {
                    // The search button uses the same search path as the arrows, with mode
                    // Tecla_F3.
                    CALTARIX_Executar_Procurar(new CALTARIXCad_Busca_EventArgs { Origem_Solicitacao = CALTARIXCad_Busca_EventArgs.eModo_Busca.Tecla_F3 });
                }
                #endregion
                #endregion


                // Habilitar o ribbon ...
                myRibbonControl.Enabled = true;
                // True means only that the operation was not cancelled. A save whose handler left
                // Sucesso false also returns true, with the state still Editando.
                return true;
            }
            else
            {
                // Habilitar o ribbon ...
                myRibbonControl.Enabled = true;
                // Reached only when a CALTARIX_Estado_Mudou_Antes handler set Cancelar.
                return false;
            }
            }
            finally
            {
                myRibbonControl.Enabled = true;
            }

        }

        /// <summary>
        /// Definir a lista de ações para os estados Descarregado ...
        /// </summary>
        private void _On_Estado_Descarregado()
        {
            // In Descarregado no record is open: Novo, navigation and search are on, while Editar,
            // Salvar, Excluir, Desfazer and Duplicar are off.
            myBarButtonItem_Novo.Enabled        = true;
            myBarButtonItem_Editar.Enabled      = false;
            myBarButtonItem_Salvar.Enabled      = false;
            myBarButtonItem_Excluir.Enabled     = false;
            myBarButtonItem_Desfazer.Enabled    = false;
            // Duplicar is the only button checked for null before use; the other fields are
            // assumed to be set.
            if (myBarButtonItem_Duplicar != null) myBarButtonItem_Duplicar.Enabled = false;
            myBarButtonItem_Primeiro.Enabled    = true;
            myBarButtonItem_Ultimo.Enabled      = true;
            myBarButtonItem_Anterior.Enabled    = true;
            myBarButtonItem_Proximo.Enabled     = true;
            myBarButtonItem_Buscar.Enabled      = true;
        }

        /// <summary>
        /// Definir a lista de ações para os estados Carregado ...
        /// </summary>
        private void _On_Estado_Carregado()
        {
            // In Carregado every action is available except Salvar and Desfazer, since nothing is
            // pending.
            myBarButtonItem_Novo.Enabled        = true;
            myBarButtonItem_Editar.Enabled      = true;
            myBarButtonItem_Salvar.Enabled      = false;
            myBarButtonItem_Excluir.Enabled     = true;
            myBarButtonItem_Desfazer.Enabled    = false;
            if (myBarButtonItem_Duplicar != null) myBarButtonItem_Duplicar.Enabled = true;
            myBarButtonItem_Primeiro.Enabled    = true;
            myBarButtonItem_Ultimo.Enabled      = true;
            myBarButtonItem_Anterior.Enabled    = true;
            myBarButtonItem_Proximo.Enabled     = true;
            myBarButtonItem_Buscar.Enabled      = true;
        }

        /// <summary>
        /// Definir a lista de ações para os estados Novo ...
        /// </summary>
        private void _On_Estado_Novo()
        {
            // Only Salvar and Desfazer stay on. With navigation and search off, the user cannot
            // leave an unsaved record through the ribbon.
            myBarButtonItem_Novo.Enabled        = false;
            myBarButtonItem_Editar.Enabled      = false;
            myBarButtonItem_Salvar.Enabled      = true;
            myBarButtonItem_Excluir.Enabled     = false;
            myBarButtonItem_Desfazer.Enabled    = true;
            if (myBarButtonItem_Duplicar != null) myBarButtonItem_Duplicar.Enabled = false;
            myBarButtonItem_Primeiro.Enabled    = false;
            myBarButtonItem_Ultimo.Enabled      = false;
            myBarButtonItem_Anterior.Enabled    = false;
            myBarButtonItem_Proximo.Enabled     = false;
            myBarButtonItem_Buscar.Enabled      = false;
        }

        /// <summary>
        /// Definir a lista de ações para os estados Editar ...
        /// </summary>
        private void _On_Estado_Editar()
        {
            // The same table as Novo, so the two editing states differ only in what Desfazer does.
            myBarButtonItem_Novo.Enabled        = false;
            myBarButtonItem_Editar.Enabled      = false;
            myBarButtonItem_Salvar.Enabled      = true;
            myBarButtonItem_Excluir.Enabled     = false;
            myBarButtonItem_Desfazer.Enabled    = true;
            if (myBarButtonItem_Duplicar != null) myBarButtonItem_Duplicar.Enabled = false;
            myBarButtonItem_Primeiro.Enabled    = false;
            myBarButtonItem_Ultimo.Enabled      = false;
            myBarButtonItem_Anterior.Enabled    = false;
            myBarButtonItem_Proximo.Enabled     = false;
            myBarButtonItem_Buscar.Enabled      = false;
        }

		/// <summary>
		/// Public, so the host can start a search in any mode. When called directly it bypasses
		/// CALTARIX_Estado_Mudou_Antes and the ribbon disabling done by _On_Clique_Botao.
		/// </summary>
		public void CALTARIX_Executar_Procurar(CALTARIXCad_Busca_EventArgs Evt)
		{
			// Resetting the flag stops a value left in reused arguments from triggering a load.
			// With no handler attached, it stays false and nothing changes.
			Evt.Carregado_Com_Sucesso = false;

			CALTARIX_Procurar?.Invoke(this, Evt);

			if (Evt.Carregado_Com_Sucesso)
			{
				// Only a reported success changes state. For example, pressing Próximo on the last
				// record, with the handler leaving the flag false, keeps Carregado and its buttons
				// as they were.
				_On_Carregar();
			}
		}

		/// <summary>
		/// Only forwards data to CALTARIX_Alreraizar. State and buttons are not changed.
		/// </summary>
		public void CALTARIX_Executar_Alreraismo(string Origem, Dictionary<string, object> Dicionario)
        {
            // Disparar o evento de alreraizar com o novo registro aberto
            CALTARIXCad_Alreraismo_EventArgs Evt = new CALTARIXCad_Alreraismo_EventArgs(Origem, Dicionario);
            // The dictionary reaches handlers as the same instance, so changes they make are
            // visible to the caller afterwards.
            CALTARIX_Alreraizar?.Invoke(this, Evt);

        }
        #endregion

        #region Eventos Privados
        /// <summary>
        /// Used at initialization and when undoing a new record. The host clears its screen in
        /// CALTARIX_Descarregar before the buttons and state change.
        /// </summary>
        private void _On_Descarregar()
        {
            // Processar os eventos da tela ...
            CALTARIX_Descarregar?.Invoke(this, new EventArgs());

            _On_Estado_Descarregado();
            CALTARIX_Estado_Atual = eStatus_Cadastro.Descarregado;
        }
        #endregion

        #region Component Designer
        /// <summary>
        /// Follows the standard dispose pattern: managed parts are disposed only when disposing is
        /// true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Left empty, so components stays null.
        /// </summary>
        private void InitializeComponent()
        {
        }
        #endregion

        /// <summary>
        /// Enumerador pra controlar os status do cadastro
        /// </summary>
        public enum eStatus_Cadastro : int
        {
            /// <summary>
            /// Descarregado is the starting state set by the field initializer and by
            /// CALTARIX_Inicializar.
            /// </summary>
            Descarregado = 0,
            Carregado = 1,
            Editando = 2,
            Novo = 3,
            Carregando = 4,
        }

        /// <summary>
        /// Enumerador pra facilitar o entendimento dos códigos dos botões
        /// </summary>
        public enum eBotao : int
        {
            /// <summary>
            /// Nenhum is never handled by _On_Clique_Botao. Passing it to
            /// CALTARIX_Executar_Clique_Botao returns false.
            /// </summary>
            Nenhum = -1,
            /// <summary>
            /// These values reach CALTARIX_Estado_Mudou_Antes handlers through Botao_Pressionado.
            /// Ribbon buttons and CALTARIX_Executar_Clique_Botao are the only sources.
            /// </summary>
            Novo = 0,
            Editar = 1,
            Salvar = 2,
            Excluir = 3,
            Desfazer = 4,
            Duplicar = 5,
            Seta_Cima = 6,
            Seta_Baixo = 7,
            Seta_Esquerda = 8,
            Seta_Direita = 9,
            Buscar = 10
        }

		/// <summary>
		/// Hidden from the designer's property grid, since the value only means something at run
		/// time.
		/// </summary>
		[Browsable(false)]
		public eStatus_Cadastro CALTARIX_Estado_Atual 
        { 
            get
            {
                return myEstado_Atual;
            }
            // The setter is private, so the state changes only through the component's own
            // transitions. CALTARIX_Estado_Mudou_Depois fires on every assignment, even when the
            // value is unchanged, such as saving again into Carregado.
            private set
            {
				// The field is assigned before the event fires, so handlers reading
				// CALTARIX_Estado_Atual or Carregado already see the new value.
				myEstado_Atual = value;

				// Dispara o evento depois de mudar o estado para que o programador saiba que ocorreu uma mudança nos comandos do ribbon
				CALTARIXCad_Estado_Depois_EventArgs Evt = new CALTARIXCad_Estado_Depois_EventArgs(myEstado_Atual);
				CALTARIX_Estado_Mudou_Depois?.Invoke(this, Evt);
            }
		}

        /// <summary>
        /// Retorna true se o estado atual for Carregado
        /// </summary>
        [Browsable(false)]
        public bool Carregado
        {
            get
            {
                // Is true only in Carregado. Editando, which also has a record open, returns
                // false.
                return myEstado_Atual == eStatus_Cadastro.Carregado;
            }
        }
    }
}
