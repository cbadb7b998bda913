/*
 * Builds a record-screen toolbar on a DevExpress ribbon and runs a small state machine that the
 * host form follows through events. Every ribbon click goes through _On_Clique_Botao. It raises a
 * cancellable "before" event, then the action event for the host, then sets which buttons are
 * enabled, and last stores the new state, whose setter raises the "after" event. Searches and
 * screen loads share one path: a search handler reports success in its arguments, and the
 * component then raises the load event and moves to Carregado. CALTARIX_Inicializar must run
 * first, because every other path touches the buttons it creates. Three small EventArgs classes
 * carry state, the pressed button and a cancel flag, or an origin text with a dictionary.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace BriveVan.Componentes.CALTARIXCadastroCRUD;

/// <summary>
/// Ribbon toolbar for a record screen. It keeps the screen state, enables the buttons to match that
/// state, and raises events so the host form can do the actual loading, saving and deleting. Call
/// CALTARIX_Inicializar before using any other member, because the buttons stay null until it runs.
/// </summary>
public class CALTARIXCadastroCRUD : Component
{
    #region Enums
    /// <summary>
    /// The states kept in myEstado_Atual. Novo and Editando are the only states in which closing
    /// the form asks for confirmation and in which Salvar and Desfazer are enabled.
    /// </summary>
    public enum eStatus_Cadastro
    {
        Descarregado = 0,
        Carregado = 1,
        Editando = 2,
        Novo = 3,
        Carregando = 4
    }
    /// <summary>
    /// Identifies the button passed to _On_Clique_Botao and reported to
    /// CALTARIX_Estado_Mudou_Antes. The arrows map as _Criar_Ribbon wires them: Seta_Cima to first,
    /// Seta_Baixo to last, Seta_Esquerda to previous and Seta_Direita to next.
    /// </summary>
    public enum eBotao
    {
        Nenhum = -1,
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
    #endregion
    #region Eventos
    /// <summary>
    /// Raised before every button action with the current state and the button. When any handler
    /// leaves Cancelar true, no action event runs and the dispatcher returns false.
    /// </summary>
    public event EventHandler<CALTARIXCad_Estado_Antes_EventArgs>? CALTARIX_Estado_Mudou_Antes;
    public event EventHandler<CALTARIXCad_Estado_Depois_EventArgs>? CALTARIX_Estado_Mudou_Depois;
    public event EventHandler<EventArgs>? CALTARIX_Descarregar;
    public event EventHandler<EventArgs>? CALTARIX_Carregar_Tela;
    public event EventHandler<EventArgs>? CALTARIX_Novo;
    public event EventHandler<EventArgs>? CALTARIX_Editar;
    public event EventHandler<EventArgs>? CALTARIX_Desfazer;
    /// <summary>
    /// Only a handler that sets Sucesso moves the screen to Carregado. Otherwise the state and
    /// buttons stay as they were in Novo or Editando.
    /// </summary>
    public event EventHandler<CALTARIX_Salvar_EventArgs>? CALTARIX_Salvar;
    public event EventHandler<EventArgs>? CALTARIX_Excluir;
    public event EventHandler<EventArgs>? CALTARIX_Duplicar;
    /// <summary>
    /// A handler sets Carregado_Com_Sucesso to true when it found a record, which then triggers the
    /// load path.
    /// </summary>
    public event EventHandler<CALTARIXCad_Busca_EventArgs>? CALTARIX_Procurar;
    /// <summary>
    /// Raised only from CALTARIX_Executar_Alreraismo.
    /// </summary>
    public event EventHandler<CALTARIXCad_Alreraismo_EventArgs>? CALTARIX_Alreraizar;
    #endregion
    #region Privados
    /// <summary>
    /// The form that holds the ribbon. The close button and the FormClosing prompt both use it.
    /// </summary>
    private System.Windows.Forms.Form myRibbonForm;
    private DevExpress.XtraBars.Ribbon.RibbonControl myRibbonControl;
    /// <summary>
    /// Written only through the CALTARIX_Estado_Atual setter, so every change raises
    /// CALTARIX_Estado_Mudou_Depois.
    /// </summary>
    private eStatus_Cadastro myEstado_Atual = eStatus_Cadastro.Descarregado;
    /// <summary>
    /// The button fields are assigned in _Criar_Ribbon, and the state methods toggle their Enabled
    /// flags.
    /// </summary>
    private DevExpress.XtraBars.BarButtonItem myBarButtonItem_Buscar;
    private DevExpress.XtraBars.BarButtonItem myBarButtonItem_Novo;
    private DevExpress.XtraBars.BarButtonItem myBarButtonItem_Editar;
    private DevExpress.XtraBars.BarButtonItem myBarButtonItem_Salvar;
    private DevExpress.XtraBars.BarButtonItem myBarButtonItem_Excluir;
    private DevExpress.XtraBars.BarButtonItem myBarButtonItem_Desfazer;
    private DevExpress.XtraBars.BarButtonItem myBarButtonItem_Duplicar;
    private DevExpress.XtraBars.BarButtonItem myBarButtonItem_Primeiro;
    private DevExpress.XtraBars.BarButtonItem myBarButtonItem_Ultimo;
    private DevExpress.XtraBars.BarButtonItem myBarButtonItem_Anterior;
    private DevExpress.XtraBars.BarButtonItem myBarButtonItem_Proximo;
    private IContainer components;
    #endregion
    #region Properties
    [Browsable(false)]
    public eStatus_Cadastro CALTARIX_Estado_Atual
    {
        get
        {
            return myEstado_Atual;
        }
        private set
        {
            // CALTARIX_Estado_Mudou_Depois is raised on every assignment, even when the state does
            // not change.
            myEstado_Atual = value;
            var args = new CALTARIXCad_Estado_Depois_EventArgs(myEstado_Atual);
            CALTARIX_Estado_Mudou_Depois?.Invoke(this, args);
        }
    }

    /// <summary>
    /// False in every state other than Carregado, Editando and Novo included.
    /// </summary>
    [Browsable(false)]
    public bool Carregado
    {
        get
        {
            return myEstado_Atual == eStatus_Cadastro.Carregado;
        }
    }
    #endregion
    public CALTARIXCadastroCRUD()
    {
        InitializeComponent();
    }

    public CALTARIXCadastroCRUD(IContainer container)
    {
        // Adding the component to the container lets the container dispose it together with the
        // form's other components.
        container.Add(this);
        InitializeComponent();
    }

    #region Metodos
    /// <summary>
    /// Every call creates another set of buttons and attaches another FormClosing handler, so call
    /// it once per ribbon. It ends in Descarregado, after the host has handled
    /// CALTARIX_Descarregar.
    /// </summary>
    public void CALTARIX_Inicializar(DevExpress.XtraBars.Ribbon.RibbonControl objRibbonControl)
    {
        // Stored before _Criar_Ribbon, because that method reads the field to find the form and to
        // create the buttons.
        myRibbonControl = objRibbonControl;
        _Criar_Ribbon();
        // Runs after the buttons exist, because _On_Estado_Descarregado sets their Enabled flags.
        _On_Descarregar();
    }
    private void _Criar_Ribbon()
    {
        // FindForm returns null when the ribbon is not placed on a form, so the next line then
        // throws. The ribbon must already be on its form.
        myRibbonForm = myRibbonControl.FindForm();
        myRibbonForm.StartPosition = FormStartPosition.CenterScreen;
        // With KeyPreview set, the form receives key events before its focused control does.
        myRibbonForm.KeyPreview = true;
        myRibbonForm.FormClosing += (s, e) => {
            // Only a user close or an unspecified reason asks the question. Closes for other
            // reasons, such as application exit or Windows shutdown, go through without a prompt.
            if (e.CloseReason == CloseReason.None || e.CloseReason == CloseReason.UserClosing)
            {
                if (myEstado_Atual == eStatus_Cadastro.Editando || myEstado_Atual == eStatus_Cadastro.Novo)
                {
                    // Only a No answer cancels the close. Any other answer lets the form close and
                    // discards the unsaved input.
                    if (BriveVan.Global.GlobalUtil.Mensagem.Exibir_Pergunta_Sim_Nao(Idiomas.Idioma.EVRANOCadastro_Mensagem_Fechar) == BriveVan.Global.GlobalUtil.Mensagem.WindowsDialogResult.No)
                    {
                        e.Cancel = true;
                    }
                }
            }
        };
        // The ImageIndex and LargeImageIndex values below index into these two collections.
        myRibbonControl.Images = CALTARIX.Winforms.Util.Criar_ImageCollection_16();
        myRibbonControl.LargeImages = CALTARIX.Winforms.Util.Criar_ImageCollection_32();

        DevExpress.XtraBars.Ribbon.RibbonPage objRibPag;
        // A first page already on the ribbon is reused and renamed, so the buttons join that page
        // rather than a new one.
        if (myRibbonControl.Pages.Count > 0)
        {
            objRibPag = myRibbonControl.Pages[0];
            objRibPag.Text = Idiomas.Idioma.Titulo_Pagina_Cadastro;
        }
        else
        {
            objRibPag = new DevExpress.XtraBars.Ribbon.RibbonPage(Idiomas.Idioma.Titulo_Pagina_Cadastro);
            myRibbonControl.Pages.Add(objRibPag);
        }
        // The name is built from the localized title, so it changes with the active language.
        objRibPag.Name = $"RibbonPage_{Idiomas.Idioma.Titulo_Pagina_Cadastro}";

        DevExpress.XtraBars.Ribbon.RibbonPageGroup objRibGro;
        objRibGro = new DevExpress.XtraBars.Ribbon.RibbonPageGroup(Idiomas.Idioma.Titulo_Pagina_Cadastro_Grupo_CRUD);
        objRibGro.Name = $"RibbonPageGroup_{Idiomas.Idioma.Titulo_Pagina_Cadastro_Grupo_CRUD}";
        objRibGro.AllowTextClipping = false;
        objRibPag.Groups.Add(objRibGro);

        // CreateButton adds the item to the ribbon's Items, and the link added to the group is
        // what shows it. The order of the ItemLinks.Add calls sets the order of the buttons in the
        // group.
        myBarButtonItem_Buscar = myRibbonControl.Items.CreateButton(Idiomas.Idioma.Titulo_Botao_Procurar);
        myBarButtonItem_Buscar.ImageIndex = 137;
        myBarButtonItem_Buscar.LargeImageIndex = 137;
        objRibGro.ItemLinks.Add(myBarButtonItem_Buscar);
        // Mouse clicks also go through _On_Clique_Botao, so the before event and the ribbon lock
        // apply to them as well.
        myBarButtonItem_Buscar.ItemClick += (s, e) =>
        {
            _On_Clique_Botao(eBotao.Buscar);
        };

        // Novo
        myBarButtonItem_Novo = myRibbonControl.Items.CreateButton(Idiomas.Idioma.Titulo_Botao_Novo);
        myBarButtonItem_Novo.ImageIndex = 3;
        myBarButtonItem_Novo.LargeImageIndex = 3;
        objRibGro.ItemLinks.Add(myBarButtonItem_Novo);
        myBarButtonItem_Novo.ItemClick += (s, e) =>
        {
            _On_Clique_Botao(eBotao.Novo);
        };

        // Editar
        myBarButtonItem_Editar = myRibbonControl.Items.CreateButton(Idiomas.Idioma.Titulo_Botao_Editar);
        myBarButtonItem_Editar.ImageIndex = 1;
        myBarButtonItem_Editar.LargeImageIndex = 1;
        objRibGro.ItemLinks.Add(myBarButtonItem_Editar);
        myBarButtonItem_Editar.ItemClick += (s, e) =>
        {
            _On_Clique_Botao(eBotao.Editar);
        };

        // Salvar
        myBarButtonItem_Salvar = myRibbonControl.Items.CreateButton(Idiomas.Idioma.Titulo_Botao_Salvar);
        myBarButtonItem_Salvar.ImageIndex = 4;
        myBarButtonItem_Salvar.LargeImageIndex = 4;
        objRibGro.ItemLinks.Add(myBarButtonItem_Salvar);
        myBarButtonItem_Salvar.ItemClick += (s, e) =>
        {
            _On_Clique_Botao(eBotao.Salvar);
        };

        // Excluir
        myBarButtonItem_Excluir = myRibbonControl.Items.CreateButton(Idiomas.Idioma.Titulo_Botao_Excluir);
        myBarButtonItem_Excluir.ImageIndex = 7;
        myBarButtonItem_Excluir.LargeImageIndex = 7;
        objRibGro.ItemLinks.Add(myBarButtonItem_Excluir);
        myBarButtonItem_Excluir.ItemClick += (s, e) =>
        {
            _On_Clique_Botao(eBotao.Excluir);
        };


        // Desfazer
        myBarButtonItem_Desfazer = myRibbonControl.Items.CreateButton(Idiomas.Idioma.Titulo_Botao_Desfazer);
        myBarButtonItem_Desfazer.ImageIndex = 17;
        myBarButtonItem_Desfazer.LargeImageIndex = 17;
        objRibGro.ItemLinks.Add(myBarButtonItem_Desfazer);
        myBarButtonItem_Desfazer.ItemClick += (s, e) =>
        {
            _On_Clique_Botao(eBotao.Desfazer);
        };

        // Novo Com Base no Atual
        myBarButtonItem_Duplicar = myRibbonControl.Items.CreateButton(Idiomas.Idioma.Titulo_Botao_Duplicar);
        myBarButtonItem_Duplicar.ImageIndex = 13;
        myBarButtonItem_Duplicar.LargeImageIndex = 13;
        objRibGro.ItemLinks.Add(myBarButtonItem_Duplicar);
        myBarButtonItem_Duplicar.ItemClick += (s, e) =>
        {
            _On_Clique_Botao(eBotao.Duplicar);
        };

        // Grupo Navegacao
        DevExpress.XtraBars.Ribbon.RibbonPageGroup objRibGro_Nav;
        objRibGro_Nav = new DevExpress.XtraBars.Ribbon.RibbonPageGroup(Idiomas.Idioma.Titulo_Pagina_Cadastro_Grupo_Navegacao);
        objRibGro_Nav.Name = $"RibbonPageGroup_{Idiomas.Idioma.Titulo_Pagina_Cadastro_Grupo_Navegacao}";
        objRibGro_Nav.AllowTextClipping = false;
        objRibPag.Groups.Add(objRibGro_Nav);
        // Primeiro
        myBarButtonItem_Primeiro = myRibbonControl.Items.CreateButton(Idiomas.Idioma.Titulo_Botao_Primeiro);
        myBarButtonItem_Primeiro.ImageIndex = 157;
        myBarButtonItem_Primeiro.LargeImageIndex = 157;
        objRibGro_Nav.ItemLinks.Add(myBarButtonItem_Primeiro);
        myBarButtonItem_Primeiro.ItemClick += (s, e) =>
        {
            // The Primeiro button sends Seta_Cima, which the dispatcher turns into a Primeiro
            // search.
            _On_Clique_Botao(eBotao.Seta_Cima);
        };
        // Ultimo
        myBarButtonItem_Ultimo = myRibbonControl.Items.CreateButton(Idiomas.Idioma.Titulo_Botao_Ultimo);
        myBarButtonItem_Ultimo.ImageIndex = 156;
        myBarButtonItem_Ultimo.LargeImageIndex = 156;
        objRibGro_Nav.ItemLinks.Add(myBarButtonItem_Ultimo);
        myBarButtonItem_Ultimo.ItemClick += (s, e) =>
        {
            _On_Clique_Botao(eBotao.Seta_Baixo);
        };
        // Anterior
        myBarButtonItem_Anterior = myRibbonControl.Items.CreateButton(Idiomas.Idioma.Titulo_Botao_Anterior);
        myBarButtonItem_Anterior.ImageIndex = 158;
        myBarButtonItem_Anterior.LargeImageIndex = 158;
        objRibGro_Nav.ItemLinks.Add(myBarButtonItem_Anterior);
        myBarButtonItem_Anterior.ItemClick += (s, e) =>
        {
            _On_Clique_Botao(eBotao.Seta_Esquerda);
        };

        // Proximo
        myBarButtonItem_Proximo = myRibbonControl.Items.CreateButton(Idiomas.Idioma.Titulo_Botao_Proximo);
        myBarButtonItem_Proximo.ImageIndex = 159;
        myBarButtonItem_Proximo.LargeImageIndex = 159;
        objRibGro_Nav.ItemLinks.Add(myBarButtonItem_Proximo);
        myBarButtonItem_Proximo.ItemClick += (s, e) =>
        {
            _On_Clique_Botao(eBotao.Seta_Direita);
        };


        // Grupo Fechar
        DevExpress.XtraBars.Ribbon.RibbonPageGroup objRibGro_Fech;
        objRibGro_Fech = new DevExpress.XtraBars.Ribbon.RibbonPageGroup(Idiomas.Idioma.Titulo_Pagina_Cadastro_Grupo_Fechar);
        objRibGro_Fech.Name = $"RibbonPageGroup_{Idiomas.Idioma.Titulo_Pagina_Cadastro_Grupo_Fechar}";
        objRibGro_Fech.AllowTextClipping = false;
        objRibPag.Groups.Add(objRibGro_Fech);
        // Fechar
        var BarButtonItem_Fechar = myRibbonControl.Items.CreateButton(Idiomas.Idioma.Titulo_Botao_Fechar);
        BarButtonItem_Fechar.ImageIndex = 2;
        BarButtonItem_Fechar.LargeImageIndex = 2;
        objRibGro_Fech.ItemLinks.Add(BarButtonItem_Fechar);
        BarButtonItem_Fechar.ItemClick += (s, e) =>
        {
            // Close raises FormClosing, so the prompt above runs for it when the reported reason
            // is None or UserClosing.
            myRibbonForm.Close();
        };
    }

    private void _On_Descarregar()
    {
        // The host clears the screen first. The buttons are set next, and the state change comes
        // last, so handlers of CALTARIX_Estado_Mudou_Depois see buttons that already match the new
        // state.
        CALTARIX_Descarregar?.Invoke(this, new EventArgs());
        _On_Estado_Descarregado();
        CALTARIX_Estado_Atual = eStatus_Cadastro.Descarregado;
    }

    /// <summary>
    /// Lets the host force the load path. It raises CALTARIX_Carregar_Tela, enables the Carregado
    /// buttons and sets Carregado, with no before event and no way to cancel.
    /// </summary>
    public void CALTARIX_Executar_Evento_CALTARIX_Carregar_Tela()
    {
        _On_Carregar();
    }

    private void _On_Carregar()
    {
        // The host fills the screen before the buttons and the state change.
        CALTARIX_Carregar_Tela?.Invoke(this, new EventArgs());
        _On_Estado_Carregado();
        CALTARIX_Estado_Atual = eStatus_Cadastro.Carregado;
    }

    /// <summary>
    /// Code can trigger only Novo and Editar, and only while their button is enabled. For example,
    /// Editar returns the dispatcher's result in Carregado but returns false in Novo, because
    /// _On_Estado_Novo disables it. Any other button returns false without raising events.
    /// </summary>
    public bool CALTARIX_Executar_Clique_Botao(eBotao Botao_Pressionado)
    {
        if ((Botao_Pressionado == eBotao.Novo) && myBarButtonItem_Novo.Enabled == true)
        {
            return _On_Clique_Botao(Botao_Pressionado);
        }
        if ((Botao_Pressionado == eBotao.Editar) && myBarButtonItem_Editar.Enabled == true)
        {
            return _On_Clique_Botao(Botao_Pressionado);
        }
        return false;
    }

    private bool _On_Clique_Botao(eBotao Botao_Pressionado)
    {
        // The ribbon stays disabled while the handlers run, so no second click can start another
        // action. The finally block turns it back on even when a handler throws.
        myRibbonControl.Enabled = false;
        try
        {
        // The state is captured before any action, so handlers see the state the click started
        // from.
        var antes = new CALTARIXCad_Estado_Antes_EventArgs(myEstado_Atual, Botao_Pressionado);
        CALTARIX_Estado_Mudou_Antes?.Invoke(this, antes);
        if (!antes.Cancelar)
        {
            // The checks are separate ifs, but at most one can match, because the argument holds a
            // single button.
            if ((Botao_Pressionado == eBotao.Novo))
            {
                CALTARIX_Novo?.Invoke(this, new EventArgs());
                _On_Estado_Novo();
                CALTARIX_Estado_Atual = eStatus_Cadastro.Novo;
            }
            if ((Botao_Pressionado == eBotao.Editar))
            {
                CALTARIX_Editar?.Invoke(this, new EventArgs());
                _On_Estado_Editar();
                CALTARIX_Estado_Atual = eStatus_Cadastro.Editando;
            }
            // The next state comes from the current one. From Novo it goes through
            // _On_Descarregar, which also raises CALTARIX_Descarregar, and from Editando it
            // reloads through _On_Carregar. In any other state only CALTARIX_Desfazer is raised.
            if ((Botao_Pressionado == eBotao.Desfazer))
            {
                CALTARIX_Desfazer?.Invoke(this, new EventArgs());
                if (CALTARIX_Estado_Atual == eStatus_Cadastro.Novo)
                {
                    _On_Descarregar();
                }
                else if (CALTARIX_Estado_Atual == eStatus_Cadastro.Editando)
                {
                    _On_Carregar();
                }
            }
            if ((Botao_Pressionado == eBotao.Salvar))
            {
                // Sucesso and the reload flag are read only after all the CALTARIX_Salvar handlers
                // have returned.
                var evt = new CALTARIX_Salvar_EventArgs();
                CALTARIX_Salvar?.Invoke(this, evt);
                if (evt.Sucesso)
                {
                    // When the handler asks for it, the screen is reloaded through
                    // CALTARIX_Carregar_Tela. Otherwise only the buttons and the state change.
                    if (!evt.Disparar_Evento_CALTARIX_Carregar_Tela)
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
            // Excluir always ends in Descarregado once the event returns, because its plain
            // EventArgs cannot cancel. To veto a delete, set Cancelar in
            // CALTARIX_Estado_Mudou_Antes.
            if ((Botao_Pressionado == eBotao.Excluir))
            {
                CALTARIX_Excluir?.Invoke(this, new EventArgs());
                _On_Estado_Descarregado();
                CALTARIX_Estado_Atual = eStatus_Cadastro.Descarregado;
            }
            // The host prepares the copy in CALTARIX_Duplicar, and the screen then follows the
            // Novo rules. A later Desfazer therefore goes to Descarregado, not back to the
            // original record.
            if ((Botao_Pressionado == eBotao.Duplicar))
            {
                CALTARIX_Duplicar?.Invoke(this, new EventArgs());
                _On_Estado_Novo();
                CALTARIX_Estado_Atual = eStatus_Cadastro.Novo;
            }
            // The navigation buttons change nothing by themselves. The state moves only when a
            // search handler reports success.
            if ((Botao_Pressionado == eBotao.Seta_Esquerda))
            {
                CALTARIX_Executar_Procurar(new CALTARIXCad_Busca_EventArgs() { Origem_Solicitacao = CALTARIXCad_Busca_EventArgs.eModo_Busca.Anterior });
            }
            if ((Botao_Pressionado == eBotao.Seta_Direita))
            {
                CALTARIX_Executar_Procurar(new CALTARIXCad_Busca_EventArgs() { Origem_Solicitacao = CALTARIXCad_Busca_EventArgs.eModo_Busca.Proximo });
            }
            if ((Botao_Pressionado == eBotao.Seta_Cima))
            {
                CALTARIX_Executar_Procurar(new CALTARIXCad_Busca_EventArgs() { Origem_Solicitacao = CALTARIXCad_Busca_EventArgs.eModo_Busca.Primeiro });
            }
            if ((Botao_Pressionado == eBotao.Seta_Baixo))
            {
                CALTARIX_Executar_Procurar(new CALTARIXCad_Busca_EventArgs() { Origem_Solicitacao = CALTARIXCad_Busca_EventArgs.eModo_Busca.Ultimo });
            }
            if ((Botao_Pressionado == eBotao.Buscar))
            {
                // The Buscar button uses the Tecla_F3 search mode.
                CALTARIX_Executar_Procurar(new CALTARIXCad_Busca_EventArgs() { Origem_Solicitacao = CALTARIXCad_Busca_EventArgs.eModo_Busca.Tecla_F3 });
            }
            // True only means the action was not cancelled in CALTARIX_Estado_Mudou_Antes. A
            // failed save still returns true.
            myRibbonControl.Enabled = true;
            return true;
        }
        // Reached only when Cancelar was set. No action event ran, and the state and buttons are
        // unchanged.
        myRibbonControl.Enabled = true;
        return false;
        }
        finally
        {
            myRibbonControl.Enabled = true;
        }
    }

    /// <summary>
    /// With no record loaded, only Novo, the navigation buttons and the search button are enabled.
    /// </summary>
    private void _On_Estado_Descarregado()
    {
        myBarButtonItem_Novo.Enabled = true;
        myBarButtonItem_Editar.Enabled = false;
        myBarButtonItem_Salvar.Enabled = false;
        myBarButtonItem_Excluir.Enabled = false;
        myBarButtonItem_Desfazer.Enabled = false;
        if (myBarButtonItem_Duplicar is not null) myBarButtonItem_Duplicar.Enabled = false;
        myBarButtonItem_Primeiro.Enabled = true;
        myBarButtonItem_Ultimo.Enabled = true;
        myBarButtonItem_Anterior.Enabled = true;
        myBarButtonItem_Proximo.Enabled = true;
        myBarButtonItem_Buscar.Enabled = true;
    }

    /// <summary>
    /// With a record loaded, everything except Salvar and Desfazer is enabled.
    /// </summary>
    private void _On_Estado_Carregado()
    {
        myBarButtonItem_Novo.Enabled = true;
        myBarButtonItem_Editar.Enabled = true;
        myBarButtonItem_Salvar.Enabled = false;
        myBarButtonItem_Excluir.Enabled = true;
        myBarButtonItem_Desfazer.Enabled = false;
        if (myBarButtonItem_Duplicar is not null) myBarButtonItem_Duplicar.Enabled = true;
        myBarButtonItem_Primeiro.Enabled = true;
        myBarButtonItem_Ultimo.Enabled = true;
        myBarButtonItem_Anterior.Enabled = true;
        myBarButtonItem_Proximo.Enabled = true;
        myBarButtonItem_Buscar.Enabled = true;
    }

    /// <summary>
    /// Only Salvar and Desfazer are enabled, so the user must save or undo before navigating,
    /// searching or starting another record. _On_Estado_Editar sets the same flags.
    /// </summary>
    private void _On_Estado_Novo()
    {
        myBarButtonItem_Novo.Enabled = false;
        myBarButtonItem_Editar.Enabled = false;
        myBarButtonItem_Salvar.Enabled = true;
        myBarButtonItem_Excluir.Enabled = false;
        myBarButtonItem_Desfazer.Enabled = true;
        if (myBarButtonItem_Duplicar is not null) myBarButtonItem_Duplicar.Enabled = false;
        myBarButtonItem_Primeiro.Enabled = false;
        myBarButtonItem_Ultimo.Enabled = false;
        myBarButtonItem_Anterior.Enabled = false;
        myBarButtonItem_Proximo.Enabled = false;
        myBarButtonItem_Buscar.Enabled = false;
    }

    /// <summary>
    /// Uses the same flags as _On_Estado_Novo. Only the stored state tells the two apart, and
    /// Desfazer relies on that to choose between unloading and reloading.
    /// </summary>
    private void _On_Estado_Editar()
    {
        myBarButtonItem_Novo.Enabled = false;
        myBarButtonItem_Editar.Enabled = false;
        myBarButtonItem_Salvar.Enabled = true;
        myBarButtonItem_Excluir.Enabled = false;
        myBarButtonItem_Desfazer.Enabled = true;
        if (myBarButtonItem_Duplicar is not null) myBarButtonItem_Duplicar.Enabled = false;
        myBarButtonItem_Primeiro.Enabled = false;
        myBarButtonItem_Ultimo.Enabled = false;
        myBarButtonItem_Anterior.Enabled = false;
        myBarButtonItem_Proximo.Enabled = false;
        myBarButtonItem_Buscar.Enabled = false;
    }

    /// <summary>
    /// A direct call neither raises CALTARIX_Estado_Mudou_Antes nor checks which buttons are
    /// enabled.
    /// </summary>
    public void CALTARIX_Executar_Procurar(CALTARIXCad_Busca_EventArgs Evt)
    {
        // The flag is reset before raising the event, so args that an earlier call left true
        // cannot trigger a load without a handler confirming it again.
        Evt.Carregado_Com_Sucesso = false;
        // With several handlers, each sees the value left by the one before it. The value after
        // the last handler decides.
        CALTARIX_Procurar?.Invoke(this, Evt);
        if (Evt.Carregado_Com_Sucesso)
        {
            // A successful search always ends in Carregado, whatever the previous state was.
            _On_Carregar();
        }
    }

    /// <summary>
    /// This only passes the origin and dictionary to the CALTARIX_Alreraizar handlers. The state
    /// does not change.
    /// </summary>
    public void CALTARIX_Executar_Alreraismo(string Origem, Dictionary<string, object> Dicionario)
    {
        // The handlers get the same Dictionary instance the caller passed, so entries they add or
        // change are visible to the caller afterwards.
        var ev = new CALTARIXCad_Alreraismo_EventArgs(Origem, Dicionario);
        CALTARIX_Alreraizar?.Invoke(this, ev);
    }
    #endregion

    protected override void Dispose(bool disposing)
    {
        // Follows the standard Component dispose pattern: the container is disposed only on an
        // explicit Dispose, not from a finalizer.
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
    }
}

/// <summary>
/// Carries an origin text and a dictionary of named values from CALTARIX_Executar_Alreraismo to its
/// handlers.
/// </summary>
public class CALTARIXCad_Alreraismo_EventArgs : EventArgs
{
    public string Origem { get; } = string.Empty;
    public CALTARIXCad_Alreraismo_EventArgs(string Origem, Dictionary<string, object> Dicionario)
    {
        this.Origem = Origem;
        this.Dicionario = Dicionario;
    }

    public Dictionary<string, object> Dicionario { get; }
}

/// <summary>
/// Cancelar is its only writable member. The dispatcher reads it once, after all handlers of
/// CALTARIX_Estado_Mudou_Antes have run.
/// </summary>
public class CALTARIXCad_Estado_Antes_EventArgs : EventArgs
{
    public CALTARIXCad_Estado_Antes_EventArgs(CALTARIXCadastroCRUD.eStatus_Cadastro _Status_Cadastro, CALTARIXCadastroCRUD.eBotao _Botao_Pressionado)
    {
        Status_Cadastro = _Status_Cadastro;
        Botao_Pressionado = _Botao_Pressionado;
    }

    public CALTARIXCadastroCRUD.eStatus_Cadastro Status_Cadastro { get; }
    public bool Cancelar { get; set; }
    public CALTARIXCadastroCRUD.eBotao Botao_Pressionado { get; }
}

/// <summary>
/// Carries the state that was just stored, and is created in the CALTARIX_Estado_Atual setter on
/// every assignment.
/// </summary>
public class CALTARIXCad_Estado_Depois_EventArgs : EventArgs
{
    public CALTARIXCad_Estado_Depois_EventArgs(CALTARIXCadastroCRUD.eStatus_Cadastro _Status_Cadastro)
    {
        Status_Cadastro = _Status_Cadastro;
    }

    public CALTARIXCadastroCRUD.eStatus_Cadastro Status_Cadastro { get; }
}
