/*
 * The form shows one screen at a time inside its container: the idle screen, the price list, order
 * maintenance or a sales document. Every ribbon click, handled F-key and close request becomes a
 * command for the CALTARIXFrenteLoja state machine, and the form changes nothing on its own. When
 * the state machine accepts a command it raises CALTARIX_Alterar_Estado, and that handler swaps
 * the visible control, creates, saves, opens or disposes the document, and applies the button
 * visibilities the event carries. A document comes either from Novo_Documento or from Detalhar,
 * which stages it in the _Aberto fields until the handler processes Abrir_Documento. The form also
 * gives the state machine two callbacks, one reporting whether the document is pending and one
 * deciding what happens to an order converted from a quote when the user leaves.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BriveVan.Negocios.Vendas.Frente_Loja;
using Util = BriveVan.Util;

namespace BriveVan._Frente_Loja
{
    /// <summary>
    /// Main counter form. CALTARIXFrenteLoja decides every screen change, and this form only
    /// carries out the state it reports through CALTARIX_Alterar_Estado.
    /// </summary>
    public class frmMain : DevExpress.XtraBars.FluentDesignSystem.FluentDesignForm
    {
        /// <summary>
        /// Only the Sair command sets this, so that FormClosing lets the close through.
        /// </summary>
        private bool myPode_Fechar;
        /// <summary>
        /// The document currently on screen, or the one kept behind the price list; null when there
        /// is none. Novo_Documento or the Abrir_Documento branch sets it, and only
        /// Descartar_Documento disposes it and sets it back to null.
        /// </summary>
        private uscFL_Documento myDocumento;
        /// <summary>
        /// Loaded by Novo_Documento or Detalhar on the first document request, then reused, and
        /// passed to every document that is created or opened.
        /// </summary>
        private Frente_Loja_Perfil myPerfil;
        /// <summary>
        /// Lasts for the life of the form, so the carrier warning shows at most once per session.
        /// </summary>
        private bool myAviso_Transportadora_Mostrado;
        /// <summary>
        /// Holds a document opened from maintenance until the state machine accepts
        /// Abrir_Documento. Detalhar disposes it if the command is refused.
        /// </summary>
        private uscFL_Documento myDocumento_Aberto;
        /// <summary>
        /// Describes the current document when it is an order converted from a quote, and is null
        /// otherwise. Confirmar_Saida_Convertido reads it, and Descartar_Documento clears it along
        /// with the document.
        /// </summary>
        private uscFL_Manutencao_Pedidos.Detalhar_EventArgs myConvertido;
        /// <summary>
        /// The staging counterpart of myConvertido. Detalhar fills it, and it moves to myConvertido
        /// only when Abrir_Documento is accepted.
        /// </summary>
        private uscFL_Manutencao_Pedidos.Detalhar_EventArgs myConvertido_Aberto;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.FluentDesignSystem.FluentDesignFormContainer fluentDesignFormContainer;
        private DevExpress.XtraBars.FluentDesignSystem.FluentDesignFormControl fluentDesignFormControl1;
        private DevExpress.XtraBars.FluentDesignSystem.FluentFormDefaultManager fluentFormDefaultManager1;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl_Cliente;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_F12_Fechar;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        /// <summary>
        /// Created in InitializeComponent on the components container, with its state set to
        /// Indefinido.
        /// </summary>
        private CALTARIXFrenteLoja caltarixFrenteLoja;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_F4_Lista_Preco;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_F12_Livre;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_F11_Manutencao;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_F2_Novo_Pedido;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_F3_Novo_Orcamento;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Documento;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_F9_Salvar;
        /// <summary>
        /// The three shared screens are built once with the form and reused. Carregar_Componente
        /// only detaches them, so whatever they hold stays in place between visits.
        /// </summary>
        private readonly uscFL_Livre myUsc_Livre = new uscFL_Livre();
        private readonly uscFL_Lista_Preco myUsc_Lista_Preco = new uscFL_Lista_Preco();
        private readonly uscFL_Manutencao_Pedidos myUsc_Manutencao_Pedidos = new uscFL_Manutencao_Pedidos();
        /// <summary>
        /// Only these keys go to the state machine. Every other key reaches the focused control
        /// untouched.
        /// </summary>
        private readonly List<Keys> myHandledKeys = new List<Keys>();
        /// <summary>
        /// Warnings returned when a counter document is opened. Detalhar replaces the list, and the
        /// Abrir_Documento branch shows it and then empties it.
        /// </summary>
        private List<string> myAvisos_Abertura = new List<string>();
        /// <summary>
        /// Each handler wired here only turns an input into a command or answers a callback. Screen
        /// changes happen in CaltarixFrenteLoja_CALTARIX_Alterar_Estado, after the state machine
        /// has accepted the command.
        /// </summary>
        public frmMain()
        {
            // Must run first: it creates caltarixFrenteLoja and the buttons that the handlers
            // below attach to.
            InitializeComponent();

            // Fills myHandledKeys and turns on KeyPreview before the KeyDown handler below can
            // ever run.
            Inicializar_Componentes();

            // For example, with a document on screen, the first click on the window's close box is
            // cancelled and sends Ir_Para_Livre. If the state machine reaches Em_Livre, the next
            // click closes the window.
            FormClosing += (s, e) =>
            {
                if (myPode_Fechar == true)
                    return;

                // From the idle screen the window closes at once.
                if (caltarixFrenteLoja.CALTARIX_Estado_Atual == CALTARIXFrenteLoja.eFL_Estado_Atual.Em_Livre)
                    return;

                // Anywhere else the first close only goes back to idle, so the state machine can
                // ask about a pending or converted document.
                e.Cancel = true;

                // Whether the screen actually goes back to idle is decided by the state machine,
                // for instance after it asks about a pending document.
                caltarixFrenteLoja.CALTARIX_Processar_Comando(CALTARIXFrenteLoja.eFL_Comandos.Ir_Para_Livre);
            };

            // Because KeyPreview is on, this runs before the focused child control sees the key.
            // F2 typed in the document's product field, for example, reaches here first.
            KeyDown += (s, e) =>
            {
                // Keys outside the six F-keys return at once, so typing in the child controls is
                // never affected.
                if (myHandledKeys.Contains(e.KeyCode) == false)
                    return;

                // Handled is set only when the state machine used the key, so a refused F-key
                // still reaches the control.
                if (caltarixFrenteLoja.CALTARIX_Gerenciar_Keys(e.KeyCode) == true)
                    e.Handled = true;
            };

            // Each ribbon button maps to exactly one command. Which buttons are visible at any
            // moment comes from the Visibility values applied at the end of the state handler.
            barButtonItem_Documento.ItemClick += (s, e) =>
            {
                caltarixFrenteLoja.CALTARIX_Processar_Comando(CALTARIXFrenteLoja.eFL_Comandos.Ir_Para_Documento);
            };

            barButtonItem_F2_Novo_Pedido.ItemClick += (s, e) =>
            {
                caltarixFrenteLoja.CALTARIX_Processar_Comando(CALTARIXFrenteLoja.eFL_Comandos.Novo_Pedido);
            };

            barButtonItem_F3_Novo_Orcamento.ItemClick += (s, e) =>
            {
                caltarixFrenteLoja.CALTARIX_Processar_Comando(CALTARIXFrenteLoja.eFL_Comandos.Novo_Orcamento);
            };

            barButtonItem_F4_Lista_Preco.ItemClick += (s, e) =>
            {
                caltarixFrenteLoja.CALTARIX_Processar_Comando(CALTARIXFrenteLoja.eFL_Comandos.Ir_Para_Lista_de_Preco);
            };

            barButtonItem_F9_Salvar.ItemClick += (s, e) =>
            {
                caltarixFrenteLoja.CALTARIX_Processar_Comando(CALTARIXFrenteLoja.eFL_Comandos.Salvar_Documento);
            };

            barButtonItem_F11_Manutencao.ItemClick += (s, e) =>
            {
                caltarixFrenteLoja.CALTARIX_Processar_Comando(CALTARIXFrenteLoja.eFL_Comandos.Ir_Para_Manutencao);
            };

            // Two buttons carry an F12 caption. Sair ends with Close through the state handler,
            // and Livre sends Ir_Para_Livre.
            barButtonItem_F12_Fechar.ItemClick += (s, e) =>
            {
                caltarixFrenteLoja.CALTARIX_Processar_Comando(CALTARIXFrenteLoja.eFL_Comandos.Sair);
            };

            barButtonItem_F12_Livre.ItemClick += (s, e) =>
            {
                caltarixFrenteLoja.CALTARIX_Processar_Comando(CALTARIXFrenteLoja.eFL_Comandos.Ir_Para_Livre);
            };

            // Messages and yes/no questions raised by the state machine are shown with this form
            // as their owner.
            caltarixFrenteLoja.CALTARIX_Exibir_Mensagem += (s, e) =>
            {
                Util.Mensagem.Exibir_Erro(e.Mensagem, this);
            };

            caltarixFrenteLoja.CALTARIX_Exibir_Pergunta += (s, e) =>
            {
                // The answer is written back into the event arguments, where the state machine can
                // read it once the event returns.
                e.Resultado = Util.Mensagem.Exibir_Pergunta_Sim_Nao(e.Mensagem, this);
            };

            caltarixFrenteLoja.CALTARIX_Alterar_Estado += CaltarixFrenteLoja_CALTARIX_Alterar_Estado;

            myUsc_Lista_Preco.CALTARIX_Produto_Escolhido += (s, e) =>
            {
                // The price list can be opened without a document, and then a chosen product has
                // nowhere to go.
                if (myDocumento == null)
                    return;
                // The document has to be back on screen before it receives the product.
                caltarixFrenteLoja.CALTARIX_Processar_Comando(CALTARIXFrenteLoja.eFL_Comandos.Ir_Para_Documento);
                myDocumento.Receber_Produto(e.Produto_ID);
            };

            // Reports not pending when there is no document.
            caltarixFrenteLoja.CALTARIX_Documento_Pendente = () => { return myDocumento != null && myDocumento.CALTARIX_Pendente == true; };
            // The tri-state result of Confirmar_Saida_Convertido goes straight back to the state
            // machine as its exit decision.
            caltarixFrenteLoja.CALTARIX_Confirmar_Saida_Documento = Confirmar_Saida_Convertido;

            // A double-click or detail request from the maintenance list reaches Detalhar with the
            // selected document's ID and flags.
            myUsc_Manutencao_Pedidos.CALTARIX_Detalhar += (s, e) =>
            {
                Detalhar(e);
            };

            // Without a document, Voltar does nothing, and the user leaves the price list through
            // the ribbon or the F-keys.
            myUsc_Lista_Preco.CALTARIX_Voltar += (s, e) =>
            {
                if (myDocumento == null)
                    return;
                caltarixFrenteLoja.CALTARIX_Processar_Comando(CALTARIXFrenteLoja.eFL_Comandos.Ir_Para_Documento);
            };

            // The state starts as Indefinido, so this first command puts the form on the idle
            // screen.
            caltarixFrenteLoja.CALTARIX_Processar_Comando(CALTARIXFrenteLoja.eFL_Comandos.Ir_Para_Livre);
        }
        /// <summary>
        /// Runs only for commands the state machine has accepted, with e.Comando naming which one.
        /// Sair and Salvar_Documento return early, and so does a failed Novo_Documento. Every other
        /// command falls through to the button visibility block at the end.
        /// </summary>
        private void CaltarixFrenteLoja_CALTARIX_Alterar_Estado(object sender, CALTARIXFrenteLoja.AlterarEstadoEventArgs e)
        {
            if (e.Comando == CALTARIXFrenteLoja.eFL_Comandos.Sair)
            {
                // Set before Close, otherwise FormClosing would cancel it and send the form back
                // to idle.
                myPode_Fechar = true;
                // Close raises FormClosing again, and this time the handler returns at its first
                // check, so the close is not cancelled.
                Close();
                return;
            }

            if (e.Comando == CALTARIXFrenteLoja.eFL_Comandos.Salvar_Documento)
            {
                // The maintenance list and the state machine are told only after a successful
                // save. The second argument is true for a quote.
                if (myDocumento != null && myDocumento.Salvar(out int iID) == true)
                {
                    // iID is the saved record's ID, which Salvar returns through its out
                    // parameter, so that the maintenance list can refresh or select it.
                    myUsc_Manutencao_Pedidos.CALTARIX_Documento_Salvo(iID, myDocumento.CALTARIX_Tipo_Documento == uscFL_Documento.eTipo_Documento.Orcamento);
                    // The state machine is told after the maintenance list, so its next state
                    // reflects a document that has already been saved.
                    caltarixFrenteLoja.CALTARIX_Documento_Salvo();
                }
                // Saving leaves the button visibility unchanged.
                return;
            }

            // Both new-document commands go through one call, and the bool picks a quote when the
            // command was Novo_Orcamento.
            if (e.Comando == CALTARIXFrenteLoja.eFL_Comandos.Novo_Pedido || e.Comando == CALTARIXFrenteLoja.eFL_Comandos.Novo_Orcamento)
            {
                // On failure Novo_Documento has already called CALTARIX_Documento_Encerrado, so
                // the buttons stay as they were.
                if (Novo_Documento(e.Comando == CALTARIXFrenteLoja.eFL_Comandos.Novo_Orcamento) == false)
                    return;
            }
            else if (e.Comando == CALTARIXFrenteLoja.eFL_Comandos.Abrir_Documento)
            {
                // Ownership passes from the staging fields to the current ones. Clearing _Aberto
                // stops Detalhar from disposing the document now on screen.
                myDocumento = myDocumento_Aberto;
                myDocumento_Aberto = null;
                myConvertido = myConvertido_Aberto;
                myConvertido_Aberto = null;
                // The staged document goes on screen only after it has been moved into
                // myDocumento, so Descartar_Documento can later find and dispose it.
                Carregar_Componente(myDocumento);
                // Puts the cursor in the product entry so the user can type at once.
                myDocumento.Focar_Produto();
                // The opening warnings are shown once, after the document is visible, and are then
                // discarded.
                if (myAvisos_Abertura.Count > 0)
                    Util.Mensagem.Exibir_Mensagem_Longa(string.Join(Environment.NewLine + Environment.NewLine, myAvisos_Abertura), MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Clear also runs when there were no warnings, so nothing carries over to the next
                // opening.
                myAvisos_Abertura.Clear();
            }
            else if (e.Comando == CALTARIXFrenteLoja.eFL_Comandos.Ir_Para_Documento)
            {
                // The same document instance is shown again, for example on the way back from the
                // price list, which did not dispose it.
                Carregar_Componente(myDocumento);
                myDocumento.Focar_Produto();
            }
            else if (e.Comando == CALTARIXFrenteLoja.eFL_Comandos.Ir_Para_Lista_de_Preco)
            {
                Carregar_Componente(myUsc_Lista_Preco);
                // The price list gets three values: whether a document exists, its client ID, and
                // its Encomenda flag. With no document the call becomes (false, null, false).
                myUsc_Lista_Preco.CALTARIX_Abrir(myDocumento != null, myDocumento?.CALTARIX_Cliente_ID, myDocumento?.CALTARIX_Encomenda == true);
                myUsc_Lista_Preco.Focus();
            }
            else if (e.Comando == CALTARIXFrenteLoja.eFL_Comandos.Ir_Para_Manutencao)
            {
                // Leaving for maintenance or idle disposes the document. Only the price list keeps
                // it alive for the way back.
                Descartar_Documento();
                Carregar_Componente(myUsc_Manutencao_Pedidos);
                // CALTARIX_Mostrar is called after the list is docked, each time maintenance is
                // entered.
                myUsc_Manutencao_Pedidos.CALTARIX_Mostrar();
            }
            else if (e.Comando == CALTARIXFrenteLoja.eFL_Comandos.Ir_Para_Livre)
            {
                // Reaching idle always drops the current document, so a new F2 or F3 starts from
                // scratch.
                Descartar_Documento();
                Carregar_Componente(myUsc_Livre);
            }
            else if (e.Comando == CALTARIXFrenteLoja.eFL_Comandos.Alternar_Aba_Documento && myDocumento != null)
            {
                // Alternar_Aba only switches tabs inside the document. With no document this
                // command changes nothing but the button visibilities below.
                myDocumento.Alternar_Aba();
            }

            // The state machine sends a visibility for every button with each state change, and
            // the form copies all eight of them.
            barButtonItem_Documento.Visibility = e.Botao_Documento_Visibility;
            barButtonItem_F2_Novo_Pedido.Visibility = e.Botao_Novo_Pedido_Visibility;
            barButtonItem_F3_Novo_Orcamento.Visibility = e.Botao_Novo_Orcamento_Visibility;
            barButtonItem_F4_Lista_Preco.Visibility = e.Botao_Lista_Preco_Visibility;
            barButtonItem_F9_Salvar.Visibility = e.Botao_Salvar_Visibility;
            barButtonItem_F11_Manutencao.Visibility = e.Botao_Manutencao_Pedidos_Visibility;
            barButtonItem_F12_Fechar.Visibility = e.Botao_Fechar_Visibility;
            barButtonItem_F12_Livre.Visibility = e.Botao_Livre_Visibility;
        }
        /// <summary>
        /// These six keys are the only ones the KeyDown handler passes to CALTARIX_Gerenciar_Keys.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // The form must see F-keys before the child controls that hold focus.
            KeyPreview = true;
            myHandledKeys.Add(Keys.F2);
            myHandledKeys.Add(Keys.F3);
            myHandledKeys.Add(Keys.F4);
            myHandledKeys.Add(Keys.F9);
            myHandledKeys.Add(Keys.F11);
            myHandledKeys.Add(Keys.F12);
        }
        /// <summary>
        /// Returns true only when the document has been created, docked and focused. On false the
        /// state machine has already been told through CALTARIX_Documento_Encerrado, in both the
        /// error path and the catch.
        /// </summary>
        private bool Novo_Documento(bool bOrcamento)
        {
            try
            {
                // Starts the busy indicator. Every path out of this method reaches Descansar,
                // either below or in the catch.
                Util.Trabalho.Iniciar(true);

                // The profile is loaded on first use and reused afterwards. A load error stops the
                // document from being created.
                Exception erro = myPerfil == null ? Frente_Loja_Perfil.Carregar(out myPerfil, null) : null;

                BriveVan.Negocios.Vendas.Pedidos.Pedido_Venda oPedido = null;
                BriveVan.Negocios.Vendas.Orcamento.Orcamento oOrcamento = null;
                List<string> aAvisos = new List<string>();
                // Only one business object gets filled. For bOrcamento true, Novo_Orcamento fills
                // oOrcamento and oPedido stays null. For false, it is the other way round.
                if (erro == null && bOrcamento == true)
                    erro = Frente_Loja_Documento.Novo_Orcamento(myPerfil, out oOrcamento, out aAvisos, null);
                else if (erro == null)
                    erro = Frente_Loja_Documento.Novo_Pedido(myPerfil, out oPedido, out aAvisos, null);

                // The busy indicator is ended before any message box is shown, on both the error
                // path and the success path.
                Util.Trabalho.Descansar();

                if (erro != null)
                {
                    // Informational exceptions show a plain notice instead of going through error
                    // handling.
                    if (erro is CALTARIX.Exceptions.MensagemInformativa_Exception)
                        Util.Mensagem.Exibir_Informacao(erro.Message);
                    else
                        Util.Erros.Processar_Erro(erro);

                    // Tells the state machine that no document came about, so it does not stay in
                    // a document state.
                    caltarixFrenteLoja.CALTARIX_Documento_Encerrado();

                    return false;
                }

                // The control is built through Criar_Documento so that its price list request is
                // wired, and then it is loaded with the new business object and the same profile.
                myDocumento = Criar_Documento();
                if (bOrcamento)
                    myDocumento.Novo_Orcamento(oOrcamento, myPerfil);
                else
                    myDocumento.Novo_Pedido(oPedido, myPerfil);
                Carregar_Componente(myDocumento);
                myDocumento.Focar_Produto();

                // The carrier warning is for orders only and goes ahead of the other warnings.
                if (bOrcamento == false && myAviso_Transportadora_Mostrado == false && myPerfil.Aviso_Transportadora != string.Empty)
                {
                    aAvisos.Insert(0, myPerfil.Aviso_Transportadora);
                    // The flag is set as soon as the warning is queued, so later orders in this
                    // session skip it even though it is shown only below.
                    myAviso_Transportadora_Mostrado = true;
                }
                // Warnings are joined with an empty line between them. For example, two warnings A
                // and B appear as A, a blank line, and then B, in a single box.
                if (aAvisos.Count > 0)
                    Util.Mensagem.Exibir_Mensagem_Longa(string.Join(Environment.NewLine + Environment.NewLine, aAvisos), MessageBoxButtons.OK, MessageBoxIcon.Warning);

                return true;
            }
            catch (Exception erro)
            {
                // The exception may come before the Descansar call in the try, so the busy
                // indicator is ended here too.
                Util.Trabalho.Descansar();

                Util.Erros.Processar_Erro(erro);

                caltarixFrenteLoja.CALTARIX_Documento_Encerrado();

                return false;
            }
        }

        /// <summary>
        /// Opens a document chosen in maintenance. Documents not made at the counter go to the
        /// Sales screens. Counter documents are built off screen and handed to the state machine
        /// through Abrir_Documento.
        /// </summary>
        private void Detalhar(uscFL_Manutencao_Pedidos.Detalhar_EventArgs e)
        {
            try
            {
                // Documents not made at the counter open read-only in the Sales screens and never
                // replace the current document.
                if (e.Balcao == false)
                {
                    string sTexto = e.Orcamento == true ? "orçamento" : "pedido";
                    Util.Mensagem.Exibir_Informacao("Este " + sTexto + " não foi feito na frente de loja. Ele abre só para consulta, na tela de " + (e.Orcamento == true ? "orçamentos" : "pedidos") + ". Para alterar, use a tela de " + (e.Orcamento == true ? "orçamentos" : "pedidos") + " de Vendas.");
                    Exception erro_aberto = e.Orcamento == true ? Util.Navegacao_Rapida.Detalhar_Tela_Orcamento(this, e.ID, false, out bool bCancelar) : Util.Navegacao_Rapida.Detalhar_Tela_Pedido_Venda(this, e.ID, false, out bCancelar);

                    Util.Trabalho.Descansar();

                    if (erro_aberto != null)
                        Util.Erros.Processar_Erro(erro_aberto);
                    return;
                }

                // From here the path matches Novo_Documento: the profile is loaded if needed, then
                // the business object, and only then the control.
                Util.Trabalho.Iniciar(true);

                Exception erro = myPerfil == null ? Frente_Loja_Perfil.Carregar(out myPerfil, null) : null;

                Frente_Loja_Documento.Abertura oAbertura = null;
                uscFL_Documento oDocumento = null;
                // oAbertura is filled by either opening call and carries the warnings copied into
                // myAvisos_Abertura below.
                if (erro == null && e.Orcamento == true)
                {
                    BriveVan.Negocios.Vendas.Orcamento.Orcamento oOrcamento = null;
                    erro = Frente_Loja_Documento.Abrir_Orcamento(myPerfil, e.ID, out oOrcamento, out oAbertura);
                    if (erro == null)
                    {
                        oDocumento = Criar_Documento();
                        oDocumento.Abrir_Orcamento(oOrcamento, myPerfil, oAbertura);
                    }
                }
                else if (erro == null)
                {
                    BriveVan.Negocios.Vendas.Pedidos.Pedido_Venda oPedido = null;
                    erro = Frente_Loja_Documento.Abrir_Pedido(myPerfil, e.ID, out oPedido, out oAbertura, null);
                    if (erro == null)
                    {
                        oDocumento = Criar_Documento();
                        oDocumento.Abrir_Pedido(oPedido, myPerfil, oAbertura);
                    }
                }

                // The busy indicator ends before any message or state change, whichever way the
                // open went.
                Util.Trabalho.Descansar();

                // On failure the current screen and document stay as they are.
                if (erro != null)
                {
                    if (erro is CALTARIX.Exceptions.MensagemInformativa_Exception)
                        Util.Mensagem.Exibir_Informacao(erro.Message);
                    else
                        Util.Erros.Processar_Erro(erro);

                    return;
                }

                // The document is only staged here. The state handler moves it to myDocumento if
                // Abrir_Documento is accepted.
                myDocumento_Aberto = oDocumento;
                // A new list is built, so later changes to oAbertura do not reach the warnings
                // waiting to be shown.
                myAvisos_Abertura = new List<string>(oAbertura.Avisos);
                // Kept only for an order converted from a quote. Confirmar_Saida_Convertido relies
                // on it.
                myConvertido_Aberto = (e.Convertido_Do_Orcamento == string.Empty) ? null : e;
                // If the state machine accepts, the handler takes myDocumento_Aberto and sets it
                // to null. Anything still staged afterwards was refused and is disposed here.
                caltarixFrenteLoja.CALTARIX_Processar_Comando(CALTARIXFrenteLoja.eFL_Comandos.Abrir_Documento);

                // Still non-null only when the state machine refused Abrir_Documento. In that case
                // the document built above is disposed without ever being shown.
                if (myDocumento_Aberto != null)
                {
                    myDocumento_Aberto.Dispose();
                    myDocumento_Aberto = null;
                }
                // Cleared whether or not the command was accepted, so no stale conversion data
                // waits for the next Detalhar.
                myConvertido_Aberto = null;
            }
            catch (Exception erro)
            {
                // Errors from building the document or from the state change end the busy
                // indicator and go to the common error handling.
                Util.Trabalho.Descansar();

                Util.Erros.Processar_Erro(erro);
            }
        }

        /// <summary>
        /// null means there is nothing to ask, false means stay in the order, and true means the
        /// exit may go ahead.
        /// </summary>
        private bool? Confirmar_Saida_Convertido()
        {
            // Returns null, meaning no question is needed, when there is no document or the
            // document was not converted from a quote.
            if (myDocumento == null || myConvertido == null)
                return null;

            // An order that must be closed cannot be kept open: the only choices are deleting it
            // or staying.
            if (myConvertido.Exige_Fechamento == true)
            {
                // Yes deletes the order. Since there is no option to keep it, this dialog offers
                // only Yes or No.
                DialogResult eResultado = Util.Mensagem.Exibir_Pergunta_Sim_Nao_Longa("O pedido " + myConvertido.Numero + " já foi gravado a partir do orçamento " + myConvertido.Convertido_Do_Orcamento + " e ainda não foi fechado. O tipo de pagamento das parcelas é obrigatório e é definido no fechamento (F9), por isso o pedido não pode ficar sem fechar." + Environment.NewLine + Environment.NewLine +
                                                       "Sim: excluir o pedido. O orçamento volta a ficar pendente." + Environment.NewLine +
                                                       "Não: continuar no pedido.");
                // No, or closing the dialog, returns false so the user stays in the order.
                if (eResultado != DialogResult.Yes)
                    return false;

                // Whether the exit goes ahead follows what CALTARIX_Excluir_Pedido returns.
                return myUsc_Manutencao_Pedidos.CALTARIX_Excluir_Pedido(myConvertido.ID, myConvertido.Numero, myConvertido.Cliente);
            }
            else
            {
                // This dialog has a third choice, because an order that does not require closing
                // may be kept and left.
                DialogResult eResultado = Util.Mensagem.Exibir_Pergunta_Sim_Nao_Cancelar_Longa("O pedido " + myConvertido.Numero + " já foi gravado a partir do orçamento " + myConvertido.Convertido_Do_Orcamento + " e ainda não foi fechado." + Environment.NewLine + Environment.NewLine +
                                                       "Sim: excluir o pedido. O orçamento volta a ficar pendente." + Environment.NewLine +
                                                       "Não: sair e manter o pedido, que pode ser fechado depois pelo Detalhes da Manutenção." + Environment.NewLine +
                                                       "Cancelar: continuar no pedido.");
                // No keeps the order and still leaves.
                if (eResultado == DialogResult.No)
                    return true;
                // Cancel, or closing the dialog, keeps the user in the order.
                if (eResultado != DialogResult.Yes)
                    return false;

                // As in the other branch, the exit goes ahead only when the deletion reports
                // success.
                return myUsc_Manutencao_Pedidos.CALTARIX_Excluir_Pedido(myConvertido.ID, myConvertido.Numero, myConvertido.Cliente);
            }
        }
        /// <summary>
        /// Every document is made here so that F4 inside it goes through the state machine.
        /// </summary>
        private uscFL_Documento Criar_Documento()
        {
            // Only the price list request is wired here. Other document events are not handled by
            // the form.
            uscFL_Documento oDocumento = new uscFL_Documento();
            oDocumento.CALTARIX_Abrir_Lista_Preco += (s, e) =>
            {
                caltarixFrenteLoja.CALTARIX_Processar_Comando(CALTARIXFrenteLoja.eFL_Comandos.Ir_Para_Lista_de_Preco);
            };
            return oDocumento;
        }
        /// <summary>
        /// Docks the given control as the only child of the container.
        /// </summary>
        private void Carregar_Componente(Control control)
        {
            // Clear removes the previous control without disposing it. The shared screens are
            // reused, and a document is disposed only in Descartar_Documento.
            fluentDesignFormContainer.Controls.Clear();
            // Fill makes the control take the whole container whatever its earlier Dock setting.
            control.Dock = DockStyle.Fill;
            fluentDesignFormContainer.Controls.Add(control);
        }
        /// <summary>
        /// Does nothing when there is no document, so the Manutencao and Livre branches can call it
        /// on every visit.
        /// </summary>
        private void Descartar_Documento()
        {
            if (myDocumento == null)
                return;
            // Removed from the container before Dispose. myConvertido is cleared with it because
            // it describes this document.
            fluentDesignFormContainer.Controls.Remove(myDocumento);
            myDocumento.Dispose();
            myDocumento = null;
            myConvertido = null;
        }
        /// <summary>
        /// components holds the form manager and the state machine, both created on it in
        /// InitializeComponent, so they are disposed with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the ribbon, the eight buttons and the container that Carregar_Componente fills.
        /// Button Ids run from 1 to 8 with MaxItemId 9, so a new button needs the next Id and a
        /// higher MaxItemId. The state machine starts here in Indefinido, which the constructor's
        /// first Ir_Para_Livre relies on.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            fluentDesignFormContainer = new DevExpress.XtraBars.FluentDesignSystem.FluentDesignFormContainer();
            fluentDesignFormControl1 = new DevExpress.XtraBars.FluentDesignSystem.FluentDesignFormControl();
            fluentFormDefaultManager1 = new DevExpress.XtraBars.FluentDesignSystem.FluentFormDefaultManager(components);
            ribbonControl_Cliente = new DevExpress.XtraBars.Ribbon.RibbonControl();
            barButtonItem_F12_Fechar = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem_F4_Lista_Preco = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem_F12_Livre = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem_F11_Manutencao = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem_F2_Novo_Pedido = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem_F3_Novo_Orcamento = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem_Documento = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem_F9_Salvar = new DevExpress.XtraBars.BarButtonItem();
            ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            caltarixFrenteLoja = new CALTARIXFrenteLoja(components);
            ((System.ComponentModel.ISupportInitialize)fluentDesignFormControl1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)fluentFormDefaultManager1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ribbonControl_Cliente).BeginInit();
            SuspendLayout();
            // 
            // fluentDesignFormContainer
            // 
            fluentDesignFormContainer.Dock = DockStyle.Fill;
            fluentDesignFormContainer.Location = new System.Drawing.Point(0, 114);
            fluentDesignFormContainer.Name = "fluentDesignFormContainer";
            fluentDesignFormContainer.Size = new System.Drawing.Size(1348, 597);
            fluentDesignFormContainer.TabIndex = 0;
            // 
            // fluentDesignFormControl1
            // 
            fluentDesignFormControl1.FluentDesignForm = this;
            fluentDesignFormControl1.Location = new System.Drawing.Point(0, 0);
            fluentDesignFormControl1.Manager = fluentFormDefaultManager1;
            fluentDesignFormControl1.Name = "fluentDesignFormControl1";
            fluentDesignFormControl1.Size = new System.Drawing.Size(1348, 31);
            fluentDesignFormControl1.TabIndex = 2;
            fluentDesignFormControl1.TabStop = false;
            // 
            // fluentFormDefaultManager1
            // 
            fluentFormDefaultManager1.Form = this;
            // 
            // ribbonControl_Cliente
            // 
            ribbonControl_Cliente.AllowMinimizeRibbon = false;
            ribbonControl_Cliente.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl_Cliente.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
            ribbonControl_Cliente.ExpandCollapseItem.Id = 0;
            ribbonControl_Cliente.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
                ribbonControl_Cliente.ExpandCollapseItem,
                ribbonControl_Cliente.SearchEditItem,
                barButtonItem_F12_Fechar,
                barButtonItem_F4_Lista_Preco,
                barButtonItem_F12_Livre,
                barButtonItem_F11_Manutencao,
                barButtonItem_F2_Novo_Pedido,
                barButtonItem_F3_Novo_Orcamento,
                barButtonItem_Documento,
                barButtonItem_F9_Salvar});
            ribbonControl_Cliente.Location = new System.Drawing.Point(0, 31);
            ribbonControl_Cliente.MaxItemId = 9;
            ribbonControl_Cliente.Name = "ribbonControl_Cliente";
            ribbonControl_Cliente.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
                ribbonPage_Principal});
            ribbonControl_Cliente.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl_Cliente.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl_Cliente.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl_Cliente.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl_Cliente.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl_Cliente.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Hide;
            ribbonControl_Cliente.ShowQatLocationSelector = false;
            ribbonControl_Cliente.ShowToolbarCustomizeItem = false;
            ribbonControl_Cliente.Size = new System.Drawing.Size(1348, 83);
            ribbonControl_Cliente.Toolbar.ShowCustomizeItem = false;
            ribbonControl_Cliente.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // barButtonItem_F12_Fechar
            // 
            barButtonItem_F12_Fechar.Caption = "[F12]\r\nSair";
            barButtonItem_F12_Fechar.Id = 1;
            barButtonItem_F12_Fechar.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButtonItem_F12_Fechar.ImageOptions.SvgImage");
            barButtonItem_F12_Fechar.Name = "barButtonItem_F12_Fechar";
            // 
            // barButtonItem_F4_Lista_Preco
            // 
            barButtonItem_F4_Lista_Preco.Caption = "[F4]\r\nLista de Preços";
            barButtonItem_F4_Lista_Preco.Id = 2;
            barButtonItem_F4_Lista_Preco.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButtonItem_F4_Lista_Preco.ImageOptions.SvgImage");
            barButtonItem_F4_Lista_Preco.Name = "barButtonItem_F4_Lista_Preco";
            // 
            // barButtonItem_F12_Livre
            // 
            barButtonItem_F12_Livre.Caption = "[F12]\r\nLivre";
            barButtonItem_F12_Livre.Id = 3;
            barButtonItem_F12_Livre.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButtonItem_F12_Livre.ImageOptions.SvgImage");
            barButtonItem_F12_Livre.Name = "barButtonItem_F12_Livre";
            // 
            // barButtonItem_F11_Manutencao
            // 
            barButtonItem_F11_Manutencao.Caption = "[F11]\r\nManutenção";
            barButtonItem_F11_Manutencao.Id = 4;
            barButtonItem_F11_Manutencao.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButtonItem_F11_Manutencao.ImageOptions.SvgImage");
            barButtonItem_F11_Manutencao.Name = "barButtonItem_F11_Manutencao";
            // 
            // barButtonItem_F2_Novo_Pedido
            // 
            barButtonItem_F2_Novo_Pedido.Caption = "[F2]\r\nNovo Pedido";
            barButtonItem_F2_Novo_Pedido.Id = 5;
            barButtonItem_F2_Novo_Pedido.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButtonItem_F2_Novo_Pedido.ImageOptions.SvgImage");
            barButtonItem_F2_Novo_Pedido.Name = "barButtonItem_F2_Novo_Pedido";
            // 
            // barButtonItem_F3_Novo_Orcamento
            // 
            barButtonItem_F3_Novo_Orcamento.Caption = "[F3]\r\nNovo Orçamento";
            barButtonItem_F3_Novo_Orcamento.Id = 6;
            barButtonItem_F3_Novo_Orcamento.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButtonItem_F3_Novo_Orcamento.ImageOptions.SvgImage");
            barButtonItem_F3_Novo_Orcamento.Name = "barButtonItem_F3_Novo_Orcamento";
            // 
            // barButtonItem_Documento
            // 
            barButtonItem_Documento.Caption = "Documento";
            barButtonItem_Documento.Id = 7;
            barButtonItem_Documento.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButtonItem_Documento.ImageOptions.SvgImage");
            barButtonItem_Documento.Name = "barButtonItem_Documento";
            // 
            // barButtonItem_F9_Salvar
            // 
            barButtonItem_F9_Salvar.Caption = "[F9]\r\nSalvar";
            barButtonItem_F9_Salvar.Id = 8;
            barButtonItem_F9_Salvar.Name = "barButtonItem_F9_Salvar";
            // 
            // ribbonPage_Principal
            // 
            ribbonPage_Principal.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
                ribbonPageGroup1});
            ribbonPage_Principal.Name = "ribbonPage_Principal";
            ribbonPage_Principal.Text = "Principal";
            // 
            // ribbonPageGroup1
            // 
            ribbonPageGroup1.ItemLinks.Add(barButtonItem_Documento);
            ribbonPageGroup1.ItemLinks.Add(barButtonItem_F2_Novo_Pedido);
            ribbonPageGroup1.ItemLinks.Add(barButtonItem_F3_Novo_Orcamento);
            ribbonPageGroup1.ItemLinks.Add(barButtonItem_F9_Salvar);
            ribbonPageGroup1.ItemLinks.Add(barButtonItem_F4_Lista_Preco);
            ribbonPageGroup1.ItemLinks.Add(barButtonItem_F11_Manutencao);
            ribbonPageGroup1.ItemLinks.Add(barButtonItem_F12_Livre);
            ribbonPageGroup1.ItemLinks.Add(barButtonItem_F12_Fechar);
            ribbonPageGroup1.Name = "ribbonPageGroup1";
            ribbonPageGroup1.Text = "ribbonPageGroup1";
            // 
            // caltarixFrenteLoja
            // 
            caltarixFrenteLoja.CALTARIX_Estado_Atual = CALTARIXFrenteLoja.eFL_Estado_Atual.Indefinido;
            // 
            // frmMain
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1348, 711);
            ControlContainer = fluentDesignFormContainer;
            Controls.Add(fluentDesignFormContainer);
            Controls.Add(ribbonControl_Cliente);
            Controls.Add(fluentDesignFormControl1);
            FluentDesignFormControl = fluentDesignFormControl1;
            FormBorderStyle = FormBorderStyle.FixedSingle;
            IconOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("frmMain.IconOptions.SvgImage");
            Name = "frmMain";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Frente de Loja";
            WindowState = FormWindowState.Maximized;
            ((System.ComponentModel.ISupportInitialize)fluentDesignFormControl1).EndInit();
            ((System.ComponentModel.ISupportInitialize)fluentFormDefaultManager1).EndInit();
            ((System.ComponentModel.ISupportInitialize)ribbonControl_Cliente).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
