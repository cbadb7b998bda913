/*
 * Gives an administrator a three-pane view of the Chat: users on the left, then the chosen user's
 * conversations, then the messages of the chosen conversation, plus actions to block or unblock a
 * user and open a message attachment. Loading cascades in one direction: Carregar_Usuarios leads
 * to Usuario_Escolhido, which calls Carregar_Conversas, which calls Limpar_Mensagens unless the
 * open conversation is kept; picking a conversation runs Conversa_Escolhida, and
 * Carregar_Anteriores prepends older pages. The fields myUsuario, myConversa, myMensagens and
 * myInicio_Conversa hold the current selection and are read by Atualizar_Botoes and
 * Atualizar_Situacao. Every Chat_Administracao call reports failure through a returned Exception
 * and runs between Util.Trabalho.Iniciar and Descansar.
 */
using DevExpress.Spreadsheet;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using BriveVan.Idiomas;
using BriveVan.Componentes.CALTARIXFormularios;
using BriveVan.Chat;
using BriveVan.Negocios.Chat;
using BriveVan.Componentes.Extensoes;

namespace BriveVan._Painel_Controle.Administracao_Chat
{
    /// <summary>Janela do administrador para ver e administrar as conversas do Chat: "Administração / Chat"</summary>
    public class frmChat_Administracao : RibbonForm
    {
        #region [ DESIGNER ]

        /// <summary>
        /// Disposed in Dispose only when not null; InitializeComponent as shown never assigns it,
        /// so the null check is what keeps Dispose from failing.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon_Principal;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Bloquear;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Desbloquear;
        /// <summary>
        /// Its Checked value is passed to Listar_Usuarios, and toggling it reloads the user list.
        /// </summary>
        private DevExpress.XtraBars.BarCheckItem barCheckItem_Inativos;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Atualizar;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Anteriores;
        /// <summary>
        /// Its caption is rebuilt by Atualizar_Situacao each time a user is chosen, and emptied
        /// when no user is focused.
        /// </summary>
        private DevExpress.XtraBars.BarStaticItem barStaticItem_Situacao;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Fechar;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Abrir_Arquivo;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Fechar;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Usuario;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Lista;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Conversa;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private SplitContainerControl splitContainerControl_Principal;
        private GroupControl groupControl_Usuarios;
        /// <summary>
        /// Its DataSource is replaced with myUsuarios on every reload, so the grid rows and that
        /// list are the same objects.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl_Usuarios;
        private GridView gridView_Usuarios;
        private GridColumn gridColumn_Usu_Nome;
        private GridColumn gridColumn_Usu_Situacao;
        private GridColumn gridColumn_Usu_Conversas;
        private GridColumn gridColumn_Usu_Ultimo_Sinal;
        private GridColumn gridColumn_Usu_Bloqueio_Motivo;
        private SplitContainerControl splitContainerControl_Conversa;
        private GroupControl groupControl_Conversas;
        private DevExpress.XtraGrid.GridControl gridControl_Conversas;
        private GridView gridView_Conversas;
        private GridColumn gridColumn_Conv_Descricao;
        private GridColumn gridColumn_Conv_Mensagens;
        private GridColumn gridColumn_Conv_Ultima_Data;
        private GridColumn gridColumn_Conv_Participantes;
        private GroupControl groupControl_Mensagens;
        /// <summary>
        /// Bound to myMensagens; Carregar_Anteriores adds rows by changing that same list rather
        /// than rebinding.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl_Mensagens;
        private GridView gridView_Mensagens;
        private GridColumn gridColumn_Msg_Data;
        private GridColumn gridColumn_Msg_Remetente;
        private GridColumn gridColumn_Msg_Texto;
        private GridColumn gridColumn_Msg_Situacao;
        /// <summary>
        /// Shows Texto_Original as delivered by the data layer; this form never fills or changes
        /// it.
        /// </summary>
        private GridColumn gridColumn_Msg_Original;
        private GridColumn gridColumn_Msg_Arquivo;

        #endregion

        #region [ PUBLIC ]

        /// <summary>Valida a permissão do usuário e abre a janela</summary>
        internal static void Abrir()
        {
            // The permission key is registered here and is checked only later, by Validar.
            BriveVan._Util.Seguranca.clsRestricoes objRestricoes = new BriveVan._Util.Seguranca.clsRestricoes();
            objRestricoes.Adicionar(BriveVan._Util.Seguranca.clsRestricoes.eTipo_Informativo.Permissao_Para_Adm_Acessos, "DRTV_CHAT_ADMINISTRAR");
            // Validar returns false when permission is missing, and the window is then not opened.
            // The method's full name is passed to identify the caller.
            if (!objRestricoes.Validar(string.Empty, string.Empty, typeof(frmChat_Administracao).FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "()")) { return; }

            // A new window is created on each successful call and opened as an MDI child of
            // Util.FormularioMDI.
            frmChat_Administracao objNovo = new frmChat_Administracao();
            objNovo.MdiParent = Util.FormularioMDI;
            objNovo.Show();
        }

        #endregion

        // Constantes
        private const int cntPagina = 200;

        // Variáveis
        private List<Chat_Admin_Usuario> myUsuarios = new List<Chat_Admin_Usuario>();
        /// <summary>
        /// The user focused in the user grid, or null when none is. Atualizar_Botoes,
        /// Atualizar_Situacao and Carregar_Conversas all read it, so it must be set before they
        /// run.
        /// </summary>
        private Chat_Admin_Usuario myUsuario;
        /// <summary>
        /// Bound to the conversation grid; replaced by a new list on each Carregar_Conversas call.
        /// </summary>
        private List<Chat_Admin_Conversa> myConversas = new List<Chat_Admin_Conversa>();
        /// <summary>
        /// The conversation whose messages are shown. It is set only in Conversa_Escolhida, after
        /// the reading record and the message fetch both succeed, and reset to null by
        /// Limpar_Mensagens.
        /// </summary>
        private Chat_Admin_Conversa myConversa;
        /// <summary>
        /// Messages of myConversa ordered oldest to newest. Index 0 is the paging cursor for
        /// Carregar_Anteriores, and the list instance is the grid's data source.
        /// </summary>
        private List<Chat_Admin_Mensagem> myMensagens = new List<Chat_Admin_Mensagem>();
        /// <summary>
        /// True when there are no older messages to fetch; it disables "Mensagens anteriores". It
        /// starts true because no conversation is open.
        /// </summary>
        private bool myInicio_Conversa = true;
        /// <summary>
        /// IDs of conversations whose reading was already recorded while this window is open, so
        /// selecting one again does not record it twice.
        /// </summary>
        private HashSet<int> myLidas = new HashSet<int>();
        /// <summary>
        /// While true, the grids' FocusedRowChanged handlers do nothing, so rebinding a grid and
        /// restoring its focus does not trigger loads midway. The caller then runs the selection
        /// logic once itself.
        /// </summary>
        private bool myCarregando;

        /// <summary>
        /// Creates the controls, styles the three grids and wires every event; no data is fetched
        /// until the Shown event.
        /// </summary>
        public frmChat_Administracao()
        {
            // Must run first, since all the handlers below attach to controls it creates.
            this.InitializeComponent();

            // Only the message grid wraps long text. The conversation grid has no search panel.
            frmChat_Administracao.Ajustar_Grade(gridView_Usuarios, false, true);
            frmChat_Administracao.Ajustar_Grade(gridView_Conversas, false, false);
            frmChat_Administracao.Ajustar_Grade(gridView_Mensagens, true, true);

            // Both buttons share Alterar_Bloqueio, and the flag chooses between blocking and
            // unblocking.
            barButtonItem_Bloquear.ItemClick += (s, e) => Alterar_Bloqueio(true);
            barButtonItem_Desbloquear.ItemClick += (s, e) => Alterar_Bloqueio(false);
            // Reloads the whole list; the focused user and open conversation are kept when they
            // still exist.
            barButtonItem_Atualizar.ItemClick += (s, e) => Carregar_Usuarios();
            barButtonItem_Anteriores.ItemClick += (s, e) => Carregar_Anteriores();
            barButtonItem_Fechar.ItemClick += (s, e) => this.Close();
            // The task is not awaited. Errors come back as a returned Exception and are shown
            // inside Abrir_Arquivo.
            barButtonItem_Abrir_Arquivo.ItemClick += (s, e) => _ = Abrir_Arquivo();
            gridView_Mensagens.DoubleClick += (s, e) => _ = Abrir_Arquivo();
            // Only the buttons are refreshed, so Abrir arquivo follows whether the focused message
            // has a file.
            gridView_Mensagens.FocusedRowChanged += (s, e) => Atualizar_Botoes();
            barCheckItem_Inativos.CheckedChanged += (s, e) => Carregar_Usuarios();

            gridView_Usuarios.FocusedRowChanged += (s, e) =>
            {
                if (!myCarregando) Usuario_Escolhido();
            };
            gridView_Conversas.FocusedRowChanged += (s, e) =>
            {
                if (!myCarregando) Conversa_Escolhida();
            };
            // Clicking the row that already has focus raises no FocusedRowChanged, for example the
            // row focused while myCarregando was set. This handler loads it, and the same-ID check
            // in Conversa_Escolhida stops a double load when both events fire.
            gridView_Conversas.RowClick += (s, e) =>
            {
                // Negative row handles belong to non-data rows in DevExpress grids, such as group
                // rows, and are ignored.
                if (e.RowHandle >= 0) Conversa_Escolhida();
            };

            // Bloquear, Desbloquear, Anteriores and Abrir arquivo start disabled, since nothing is
            // selected yet.
            this.Atualizar_Botoes();
            // Loading waits until the window is shown, so the busy indicator and any error appear
            // over a visible window.
            this.Shown += (s, e) => Carregar_Usuarios();
        }
        /// <summary>Ajusta o visual de uma grade da janela</summary>
        /// <param name="objView">Grade do DevExpress que você quer ajustar</param>
        /// <param name="bQuebrar_Linha">Deixa o texto longo das células quebrar em várias linhas</param>
        /// <param name="bBusca">Mostra o painel de busca</param>
        private static void Ajustar_Grade(GridView objView, bool bQuebrar_Linha, bool bBusca)
        {
            // All three grids become read-only with no auto-filter row. The footer is turned on
            // because the designer places a count summary there.
            objView.CALTARIX_Ajustar_UI(new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = bQuebrar_Linha,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = bBusca,
                Permitir_Filtrar_Coluna = true
            });
        }

        #region [ USUÁRIOS ]

        /// <summary>
        /// Fetches users with the inactive filter, fills each Situacao, rebinds the grid with focus
        /// events held back, restores the previous user's row and finally runs the user selection
        /// once.
        /// </summary>
        private void Carregar_Usuarios()
        {
            // The focused user's ID is taken before the reload so the same row can be focused
            // again in the new list.
            string sUsuario_ID = myUsuario?.Usuario_ID ?? string.Empty;

            // The fetch runs synchronously on the UI thread while the busy indicator is on.
            Util.Trabalho.Iniciar(true);
            Exception objErro = Chat_Administracao.Listar_Usuarios(this.barCheckItem_Inativos.Checked, out List<Chat_Admin_Usuario> lstNovo);
            Util.Trabalho.Descansar();
            if (objErro != null)
            {
                Util.Erros.Processar_Erro(objErro);
                // On failure the old list, the selection and the panes to the right stay as they
                // were.
                return;
            }

            // Situacao is computed here because the Situação column binds to it. A blocked user
            // who is also inactive shows Bloqueado.
            foreach (Chat_Admin_Usuario objUsuario in lstNovo)
            {
                // Bloqueado takes precedence over Inativo.
                objUsuario.Situacao = objUsuario.Bloqueado ? "Bloqueado" : objUsuario.Inativo ? "Inativo" : "Ativo";
            }

            myCarregando = true;
            try
            {
                myUsuarios = lstNovo;
                // The grid and myUsuarios share the same list, so later reads of either see the
                // same objects.
                this.gridControl_Usuarios.DataSource = this.myUsuarios;
                this.gridView_Usuarios.RefreshData();

                // When the user is no longer listed, for example an inactive user with the filter
                // off, the grid keeps its default focus and that user is the one selected.
                int iLinha = myUsuarios.FindIndex(u => u.Usuario_ID == sUsuario_ID);
                if (iLinha >= 0)
                {
                    this.gridView_Usuarios.FocusedRowHandle = this.gridView_Usuarios.GetRowHandle(iLinha);
                }
            }
            finally
            {
                myCarregando = false;
            }

            // Runs outside the myCarregando block so the user, the status text, the buttons and
            // the conversations update exactly once.
            Usuario_Escolhido();
        }
        /// <summary>
        /// The as-cast gives null when no row is focused or the focused row is not a user, for
        /// example a group row.
        /// </summary>
        private Chat_Admin_Usuario Usuario_Em_Foco()
        {
            return this.gridView_Usuarios.GetFocusedRow() as Chat_Admin_Usuario;
        }
        /// <summary>
        /// Makes the focused user current, refreshes the status text and buttons, and reloads that
        /// user's conversations. For a different user it passes null, so Carregar_Conversas clears
        /// the messages pane.
        /// </summary>
        private void Usuario_Escolhido()
        {
            Chat_Admin_Usuario objNovo = this.Usuario_Em_Foco();
            // When the same user is reloaded, for example after a block or unblock, the open
            // conversation is kept instead of being cleared.
            bool bMesmo_Usuario = objNovo != null && myUsuario != null && objNovo.Usuario_ID == myUsuario.Usuario_ID;

            // Assigned before the three calls below, since each of them reads myUsuario.
            myUsuario = objNovo;
            this.Atualizar_Situacao();
            this.Atualizar_Botoes();
            this.Carregar_Conversas(bMesmo_Usuario ? myConversa?.ID : default(int?));
        }
        /// <summary>
        /// Builds the status bar text. A user never blocked who never opened the Chat shows just
        /// the name followed by ": Nunca abriu o Chat".
        /// </summary>
        private void Atualizar_Situacao()
        {
            if (myUsuario == null)
            {
                barStaticItem_Situacao.Caption = string.Empty;
                return;
            }

            List<string> lstTexto = new List<string>();
            // Bloqueio_Data also remains after an unblock, so a date without Bloqueado describes
            // the last unblock.
            if (myUsuario.Bloqueado && myUsuario.Bloqueio_Data.HasValue)
            {
                lstTexto.Add($"Bloqueado no Chat em {myUsuario.Bloqueio_Data.Value:dd/MM/yyyy HH:mm} por {myUsuario.Bloqueio_Por}. Motivo: {myUsuario.Bloqueio_Motivo}");
            }
            else if (myUsuario.Bloqueio_Data.HasValue)
            {
                lstTexto.Add($"Desbloqueado no Chat em {myUsuario.Bloqueio_Data.Value:dd/MM/yyyy HH:mm} por {myUsuario.Bloqueio_Por}");
            }
            // The last-access part is added in every case, so the text is never only the name.
            lstTexto.Add(myUsuario.Ultimo_Sinal.HasValue ? $"Último acesso ao Chat: {myUsuario.Ultimo_Sinal.Value:dd/MM/yyyy HH:mm}" : "Nunca abriu o Chat");

            // Parts are joined with ". ", so a blocked user's text runs blocking note, then
            // reason, then last access.
            barStaticItem_Situacao.Caption = $"{myUsuario.Nome}: {string.Join(". ", lstTexto)}";
        }
        /// <summary>
        /// With a user selected exactly one of Bloquear and Desbloquear is enabled, depending on
        /// Bloqueado; with none selected both are disabled.
        /// </summary>
        private void Atualizar_Botoes()
        {
            this.barButtonItem_Bloquear.Enabled = myUsuario != null && !myUsuario.Bloqueado;
            this.barButtonItem_Desbloquear.Enabled = myUsuario != null && myUsuario.Bloqueado;
            // Enabled only while a conversation is open and older messages may still exist.
            this.barButtonItem_Anteriores.Enabled = myConversa != null && !myInicio_Conversa;

            // Read from the grid's focused row and not from a field, so it tracks the message
            // grid's current focus.
            Chat_Admin_Mensagem objMensagem = this.gridView_Mensagens.GetFocusedRow() as Chat_Admin_Mensagem;
            this.barButtonItem_Abrir_Arquivo.Enabled = objMensagem != null && objMensagem.Tem_Arquivo;
        }
        /// <summary>Abre o anexo da mensagem em foco</summary>
        private async Task Abrir_Arquivo()
        {
            // The focused row is read again here, since a double-click on the grid reaches this
            // method without the button's enabled check.
            Chat_Admin_Mensagem objMensagem = this.gridView_Mensagens.GetFocusedRow() as Chat_Admin_Mensagem;
            if (objMensagem == null || !objMensagem.Tem_Arquivo)
            {
                return;
            }

            // Filled through the out parameter inside the lambda; being a captured variable, its
            // value is visible after the await.
            Chat_Anexo_Local objLocal = null;
            // The ID is copied so the background task does not read from the grid row.
            var lMensagem_ID = objMensagem.ID;
            // The location lookup runs off the UI thread. The busy indicator covers only the
            // opening of the file.
            Exception objErro = await Task.Run(() => Chat_Arquivos.Pegar_Local_Administrador(lMensagem_ID, out objLocal));
            if (objErro == null)
            {
                Util.Trabalho.Iniciar(true);
                try
                {
                    // The finally block turns the busy indicator off even if opening throws.
                    objErro = await Chat_Anexos.Abrir(objLocal);
                }
                finally
                {
                    Util.Trabalho.Descansar();
                }
            }
            // A single error path serves both the location lookup and the opening of the file.
            if (objErro != null)
            {
                Util.Erros.Processar_Erro(objErro);
            }
        }
        /// <summary>
        /// Asks for confirmation, and when blocking also for a reason, then sends the change and
        /// reloads the user list. Cancelling any dialog ends the action with nothing sent.
        /// </summary>
        private void Alterar_Bloqueio(bool bBloquear)
        {
            if (myUsuario == null)
            {
                Util.Mensagem.Exibir_Aviso("Escolha o usuário na lista.", this);
                return;
            }

            // The dialogs and the request below all use this reference to the user chosen when the
            // action started.
            Chat_Admin_Usuario objUsuario = myUsuario;

            // Stays empty when unblocking, since a reason is asked for only when blocking.
            string sMotivo = string.Empty;
            if (bBloquear)
            {
                CALTARIXFormularios objForm = new CALTARIXFormularios();
                // Returns false when the dialog is cancelled; the typed reason comes back through
                // sMotivo by ref.
                if (!objForm.CALTARIX_Exibir_Janela_MemoEdit("Bloquear no Chat", $"Informe o motivo do bloqueio de {objUsuario.Nome}. O motivo aparece só para o administrador.", true, ref sMotivo))
                {
                    return;
                }
                // Confirmation is asked only after a reason is given, so cancelling here discards
                // the typed reason.
                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao($"Bloquear {objUsuario.Nome} no Chat? Na próxima checagem do sistema dele, ele deixa de enviar e de receber mensagens e sai da lista de contatos. O histórico fica guardado.", this) != DialogResult.Yes)
                {
                    return;
                }
            }
            else if (Util.Mensagem.Exibir_Pergunta_Sim_Nao($"Desbloquear {objUsuario.Nome} no Chat?", this) != DialogResult.Yes)
            {
                return;
            }

            Util.Trabalho.Iniciar(true);
            // Runs synchronously on the UI thread; an empty reason is sent when unblocking.
            Exception objErro = Chat_Administracao.Alterar_Bloqueio(objUsuario.Usuario_ID, bBloquear, sMotivo);
            Util.Trabalho.Descansar();
            if (objErro != null)
            {
                Util.Erros.Processar_Erro(objErro);
                // On failure no reload happens, so the grid keeps the state from before the
                // attempt.
                return;
            }

            // The reload keeps the same user focused, which refreshes the buttons, the status text
            // and the open conversation.
            this.Carregar_Usuarios();
        }

        #endregion

        #region [ CONVERSAS / MENSAGENS ]

        /// <summary>
        /// Reloads the conversations of myUsuario and refocuses the one whose ID is passed. For
        /// example, with ID 15 still listed, row 15 is focused again and its messages stay on
        /// screen. With null, or 15 no longer listed, the messages pane is cleared.
        /// </summary>
        private void Carregar_Conversas(int? iManter_Conversa_ID)
        {
            // With no user, the conversation grid is bound to an empty list and is cleared.
            List<Chat_Admin_Conversa> lstNovo = new List<Chat_Admin_Conversa>();
            if (myUsuario != null)
            {
                Util.Trabalho.Iniciar(true);
                // The out argument replaces the empty list created above.
                Exception objErro = Chat_Administracao.Listar_Conversas(myUsuario.Usuario_ID, out lstNovo);
                Util.Trabalho.Descansar();
                if (objErro != null)
                {
                    Util.Erros.Processar_Erro(objErro);
                    // After an error the grid shows an empty list instead of stale conversations.
                    lstNovo = new List<Chat_Admin_Conversa>();
                }
            }
            foreach (Chat_Admin_Conversa objConversa in lstNovo)
            {
                // Descricao feeds the Conversa column, the messages group caption and the reading
                // record in Conversa_Escolhida.
                objConversa.Descricao = frmChat_Administracao.Descrever(objConversa);
            }

            myCarregando = true;
            try
            {
                myConversas = lstNovo;
                this.gridControl_Conversas.DataSource = this.myConversas;
                this.gridView_Conversas.RefreshData();

                // The caption names the user whose conversations are listed, or falls back to
                // plain "Conversas" when none is selected.
                this.groupControl_Conversas.Text = myUsuario == null ? "Conversas" : $"Conversas de {myUsuario.Nome}";

                // -1 when no ID is to be kept or it is not in the new list; in both cases focus is
                // left where the grid put it.
                int iLinha = iManter_Conversa_ID.HasValue ? myConversas.FindIndex(c => c.ID == iManter_Conversa_ID.Value) : -1;
                if (iLinha >= 0)
                {
                    this.gridView_Conversas.FocusedRowHandle = this.gridView_Conversas.GetRowHandle(iLinha);
                }
            }
            finally
            {
                myCarregando = false;
            }

            // Messages stay on screen only when the kept conversation is still in the new list.
            // Otherwise myConversa is reset.
            if (!iManter_Conversa_ID.HasValue || !myConversas.Any(c => c.ID == iManter_Conversa_ID.Value))
            {
                this.Limpar_Mensagens();
            }
        }
        /// <summary>
        /// Builds the text shown for a conversation. For example, a group named "Equipe" that the
        /// user left becomes "Equipe (saiu)". A system conversation uses the localized
        /// Chat__Sistema_Nome, and any other type becomes "Com " plus the other user's name.
        /// </summary>
        private static string Descrever(Chat_Admin_Conversa objConversa)
        {
            switch (objConversa.Tipo)
            {
                case Chat_Tipo_Conversa.Grupo:
                    return objConversa.Saiu ? $"{objConversa.Nome_Grupo} (saiu)" : objConversa.Nome_Grupo;
                case Chat_Tipo_Conversa.Sistema:
                    return Mensagens_Telas.Chat__Sistema_Nome;
                default:
                    return $"Com {objConversa.Outro_Usuario_Nome}";
            }
        }
        /// <summary>
        /// Opens the focused conversation: records the reading once per conversation per window,
        /// fetches the newest page of messages, binds it and focuses the last row.
        /// </summary>
        private void Conversa_Escolhida()
        {
            Chat_Admin_Conversa objNovo = this.gridView_Conversas.GetFocusedRow() as Chat_Admin_Conversa;
            // Ignores focus on the conversation already shown. This also absorbs the second event
            // when RowClick and FocusedRowChanged fire together.
            if (objNovo == null || (myConversa != null && objNovo.ID == myConversa.ID))
            {
                return;
            }

            // The reading is recorded before the messages are fetched, and a failed record stops
            // the conversation from being shown. The ID joins myLidas only after success, so a
            // failure is retried on the next selection.
            if (!myLidas.Contains(objNovo.ID))
            {
                Util.Trabalho.Iniciar(true);
                // The conversation description, the viewed user's name and the participants are
                // all sent with the record.
                Exception objErro1 = Chat_Administracao.Registrar_Leitura(objNovo.ID, objNovo.Descricao, myUsuario?.Nome ?? string.Empty, objNovo.Participantes);
                Util.Trabalho.Descansar();
                if (objErro1 != null)
                {
                    Util.Erros.Processar_Erro(objErro1);
                    return;
                }

                myLidas.Add(objNovo.ID);
            }

            Util.Trabalho.Iniciar(true);
            // With no starting message ID, the newest page is returned.
            Exception objErro2 = Chat_Administracao.Listar_Mensagens(objNovo.ID, default, frmChat_Administracao.cntPagina, out List<Chat_Admin_Mensagem> lstMensagens);
            Util.Trabalho.Descansar();
            if (objErro2 != null)
            {
                Util.Erros.Processar_Erro(objErro2);
                return;
            }

            // State changes only after both calls succeed, so an error leaves the previous
            // conversation on screen.
            myConversa = objNovo;
            // A page shorter than cntPagina means the oldest message has been reached. With 200
            // per page, 137 returned sets this to true, while exactly 200 leaves it false and the
            // next request may return 0.
            myInicio_Conversa = lstMensagens.Count < frmChat_Administracao.cntPagina;
            // Runs before binding so the Mensagem and Situação columns already have their text.
            frmChat_Administracao.Preparar_Mensagens(lstMensagens);
            myMensagens = lstMensagens;
            // A new list is bound, which replaces any pages loaded earlier for another
            // conversation.
            this.gridControl_Mensagens.DataSource = this.myMensagens;
            this.gridView_Mensagens.RefreshData();

            this.groupControl_Mensagens.Text = $"Mensagens: {objNovo.Descricao}";
            // A lista vai da mais antiga para a mais nova: foca a mais nova, no fim da lista
            if (myMensagens.Count > 0)
            {
                this.gridView_Mensagens.FocusedRowHandle = this.gridView_Mensagens.GetRowHandle(myMensagens.Count - 1);
            }

            // Still needed when the page is empty, since then no focus change raises the grid's
            // handler.
            this.Atualizar_Botoes();
        }
        /// <summary>
        /// Prepends the page of messages older than the oldest one loaded. It does nothing when no
        /// conversation is open, the start was already reached, or no message is loaded to serve as
        /// the cursor.
        /// </summary>
        private void Carregar_Anteriores()
        {
            if (myConversa == null || myInicio_Conversa || myMensagens.Count == 0)
            {
                return;
            }

            Util.Trabalho.Iniciar(true);
            // The oldest loaded message, at index 0, is the cursor for the previous page. The
            // returned page must also run from oldest to newest for InsertRange at 0 to keep the
            // order.
            Exception objErro = Chat_Administracao.Listar_Mensagens(myConversa.ID, myMensagens[0].ID, frmChat_Administracao.cntPagina, out List<Chat_Admin_Mensagem> lstMensagens);
            Util.Trabalho.Descansar();
            if (objErro != null)
            {
                Util.Erros.Processar_Erro(objErro);
                return;
            }

            // Same rule as for the first page; an empty page sets it to true and disables the
            // button.
            myInicio_Conversa = lstMensagens.Count < frmChat_Administracao.cntPagina;
            frmChat_Administracao.Preparar_Mensagens(lstMensagens);
            // Inserting into the bound list keeps older messages on top, and RefreshData alone
            // shows them without rebinding.
            myMensagens.InsertRange(0, lstMensagens);
            this.gridView_Mensagens.RefreshData();
            if (lstMensagens.Count > 0)
            {
                // Focuses the newest message of the inserted page, the one just before the
                // previous oldest. With 200 inserted, focus goes to index 199 and the old first
                // row moves to index 200.
                this.gridView_Mensagens.FocusedRowHandle = this.gridView_Mensagens.GetRowHandle(lstMensagens.Count - 1);
            }

            this.Atualizar_Botoes();
        }
        /// <summary>
        /// Empties the messages pane and resets the paging state; Carregar_Conversas calls it when
        /// the kept conversation is gone.
        /// </summary>
        private void Limpar_Mensagens()
        {
            // Clearing myConversa is required: otherwise picking the same conversation again would
            // hit the same-ID early return in Conversa_Escolhida and nothing would load.
            myConversa = null;
            myInicio_Conversa = true;
            // A new list is created and bound, leaving the previous list's contents as they were.
            myMensagens = new List<Chat_Admin_Mensagem>();
            this.gridControl_Mensagens.DataSource = this.myMensagens;
            this.gridView_Mensagens.RefreshData();
            this.groupControl_Mensagens.Text = "Mensagens";
            this.Atualizar_Botoes();
        }
        /// <summary>Preenche o texto de exibição das mensagens e a situação de edição e exclusão</summary>
        private static void Preparar_Mensagens(List<Chat_Admin_Mensagem> lstMensagens)
        {
            // Each message is changed in place, so the caller's list holds the display values
            // afterwards.
            foreach (Chat_Admin_Mensagem objMensagem in lstMensagens)
            {
                // Messages of Tipo 2 get their display text from Chat_Contexto.Texto_Aviso, built
                // from the sender. All others show Texto as stored.
                objMensagem.Exibicao = objMensagem.Tipo == 2 ? Chat_Contexto.Texto_Aviso(objMensagem.Texto, objMensagem.Remetente_ID, objMensagem.Remetente_Nome) : objMensagem.Texto;

                List<string> lstTexto = new List<string>();
                if (objMensagem.Data_Edicao.HasValue) lstTexto.Add($"Editada em {objMensagem.Data_Edicao.Value:dd/MM/yyyy HH:mm}");
                if (objMensagem.Data_Exclusao.HasValue) lstTexto.Add($"Apagada em {objMensagem.Data_Exclusao.Value:dd/MM/yyyy HH:mm}");
                // Empty when the message was neither edited nor deleted. Both notes appear, joined
                // by ". ", when both dates exist.
                objMensagem.Situacao = string.Join(". ", lstTexto);
            }
        }

        #endregion

        #region [ DISPOSE / DESIGNER ]

        /// <summary>
        /// Disposes the container when disposing is true, then lets the base form dispose its own
        /// resources.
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
        /// Lays out the ribbon with four groups, the status bar and two nested splitters: users on
        /// the left, conversations and messages on the right. Column FieldName values must match
        /// property names of the bound types; Situacao, Descricao and Exibicao are filled by this
        /// form, and the columns never set Visible start hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.ribbon_Principal = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Bloquear = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Desbloquear = new DevExpress.XtraBars.BarButtonItem();
            this.barCheckItem_Inativos = new DevExpress.XtraBars.BarCheckItem();
            this.barButtonItem_Atualizar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Anteriores = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItem_Situacao = new DevExpress.XtraBars.BarStaticItem();
            this.barButtonItem_Fechar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Abrir_Arquivo = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup_Usuario = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup_Lista = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup_Conversa = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup_Fechar = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.splitContainerControl_Principal = new DevExpress.XtraEditors.SplitContainerControl();
            this.groupControl_Usuarios = new DevExpress.XtraEditors.GroupControl();
            this.gridControl_Usuarios = new DevExpress.XtraGrid.GridControl();
            this.gridView_Usuarios = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Usu_Nome = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Usu_Situacao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Usu_Conversas = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Usu_Ultimo_Sinal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Usu_Bloqueio_Motivo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.splitContainerControl_Conversa = new DevExpress.XtraEditors.SplitContainerControl();
            this.groupControl_Conversas = new DevExpress.XtraEditors.GroupControl();
            this.gridControl_Conversas = new DevExpress.XtraGrid.GridControl();
            this.gridView_Conversas = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Conv_Descricao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Conv_Mensagens = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Conv_Ultima_Data = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Conv_Participantes = new DevExpress.XtraGrid.Columns.GridColumn();
            this.groupControl_Mensagens = new DevExpress.XtraEditors.GroupControl();
            this.gridControl_Mensagens = new DevExpress.XtraGrid.GridControl();
            this.gridView_Mensagens = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Msg_Data = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Msg_Remetente = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Msg_Texto = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Msg_Situacao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Msg_Original = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Msg_Arquivo = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Principal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Principal.Panel1)).BeginInit();
            this.splitContainerControl_Principal.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Principal.Panel2)).BeginInit();
            this.splitContainerControl_Principal.Panel2.SuspendLayout();
            this.splitContainerControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Usuarios)).BeginInit();
            this.groupControl_Usuarios.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Usuarios)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Usuarios)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Conversa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Conversa.Panel1)).BeginInit();
            this.splitContainerControl_Conversa.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Conversa.Panel2)).BeginInit();
            this.splitContainerControl_Conversa.Panel2.SuspendLayout();
            this.splitContainerControl_Conversa.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Conversas)).BeginInit();
            this.groupControl_Conversas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Conversas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Conversas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Mensagens)).BeginInit();
            this.groupControl_Mensagens.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Mensagens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Mensagens)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbon_Principal
            // 
            this.ribbon_Principal.ApplicationIcon = global::BriveVan.Properties.Resources.Atmos_1_24x24;
            this.ribbon_Principal.ExpandCollapseItem.Id = 0;
            this.ribbon_Principal.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon_Principal.ExpandCollapseItem,
            this.barButtonItem_Bloquear,
            this.barButtonItem_Desbloquear,
            this.barCheckItem_Inativos,
            this.barButtonItem_Atualizar,
            this.barButtonItem_Anteriores,
            this.barStaticItem_Situacao,
            this.barButtonItem_Fechar,
            this.barButtonItem_Abrir_Arquivo});
            this.ribbon_Principal.Location = new System.Drawing.Point(0, 0);
            this.ribbon_Principal.MaxItemId = 9;
            this.ribbon_Principal.Name = "ribbon_Principal";
            this.ribbon_Principal.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage_Principal});
            this.ribbon_Principal.Size = new System.Drawing.Size(1280, 143);
            this.ribbon_Principal.StatusBar = this.ribbonStatusBar;
            // 
            // barButtonItem_Bloquear
            // 
            this.barButtonItem_Bloquear.Caption = "Bloquear no Chat";
            this.barButtonItem_Bloquear.Id = 1;
            this.barButtonItem_Bloquear.Name = "barButtonItem_Bloquear";
            // 
            // barButtonItem_Desbloquear
            // 
            this.barButtonItem_Desbloquear.Caption = "Desbloquear";
            this.barButtonItem_Desbloquear.Id = 2;
            this.barButtonItem_Desbloquear.Name = "barButtonItem_Desbloquear";
            // 
            // barCheckItem_Inativos
            // 
            this.barCheckItem_Inativos.Caption = "Mostrar usuários inativos";
            this.barCheckItem_Inativos.Id = 3;
            this.barCheckItem_Inativos.Name = "barCheckItem_Inativos";
            // 
            // barButtonItem_Atualizar
            // 
            this.barButtonItem_Atualizar.Caption = "Atualizar";
            this.barButtonItem_Atualizar.Id = 4;
            this.barButtonItem_Atualizar.Name = "barButtonItem_Atualizar";
            // 
            // barButtonItem_Anteriores
            // 
            this.barButtonItem_Anteriores.Caption = "Mensagens anteriores";
            this.barButtonItem_Anteriores.Id = 5;
            this.barButtonItem_Anteriores.Name = "barButtonItem_Anteriores";
            // 
            // barStaticItem_Situacao
            // 
            this.barStaticItem_Situacao.Id = 6;
            this.barStaticItem_Situacao.Name = "barStaticItem_Situacao";
            // 
            // barButtonItem_Fechar
            // 
            this.barButtonItem_Fechar.Caption = "Fechar";
            this.barButtonItem_Fechar.Id = 7;
            this.barButtonItem_Fechar.Name = "barButtonItem_Fechar";
            // 
            // barButtonItem_Abrir_Arquivo
            // 
            this.barButtonItem_Abrir_Arquivo.Caption = "Abrir arquivo";
            this.barButtonItem_Abrir_Arquivo.Id = 8;
            this.barButtonItem_Abrir_Arquivo.Name = "barButtonItem_Abrir_Arquivo";
            // 
            // ribbonPage_Principal
            // 
            this.ribbonPage_Principal.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup_Usuario,
            this.ribbonPageGroup_Lista,
            this.ribbonPageGroup_Conversa,
            this.ribbonPageGroup_Fechar});
            this.ribbonPage_Principal.Name = "ribbonPage_Principal";
            this.ribbonPage_Principal.Text = "Principal";
            // 
            // ribbonPageGroup_Usuario
            // 
            this.ribbonPageGroup_Usuario.ItemLinks.Add(this.barButtonItem_Bloquear);
            this.ribbonPageGroup_Usuario.ItemLinks.Add(this.barButtonItem_Desbloquear);
            this.ribbonPageGroup_Usuario.Name = "ribbonPageGroup_Usuario";
            this.ribbonPageGroup_Usuario.Text = "Usuário";
            // 
            // ribbonPageGroup_Lista
            // 
            this.ribbonPageGroup_Lista.ItemLinks.Add(this.barCheckItem_Inativos);
            this.ribbonPageGroup_Lista.ItemLinks.Add(this.barButtonItem_Atualizar);
            this.ribbonPageGroup_Lista.Name = "ribbonPageGroup_Lista";
            this.ribbonPageGroup_Lista.Text = "Lista";
            // 
            // ribbonPageGroup_Conversa
            // 
            this.ribbonPageGroup_Conversa.ItemLinks.Add(this.barButtonItem_Anteriores);
            this.ribbonPageGroup_Conversa.ItemLinks.Add(this.barButtonItem_Abrir_Arquivo);
            this.ribbonPageGroup_Conversa.Name = "ribbonPageGroup_Conversa";
            this.ribbonPageGroup_Conversa.Text = "Conversa";
            // 
            // ribbonPageGroup_Fechar
            // 
            this.ribbonPageGroup_Fechar.ItemLinks.Add(this.barButtonItem_Fechar);
            this.ribbonPageGroup_Fechar.Name = "ribbonPageGroup_Fechar";
            this.ribbonPageGroup_Fechar.Text = "Fechar";
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.ItemLinks.Add(this.barStaticItem_Situacao);
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 689);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon_Principal;
            this.ribbonStatusBar.Size = new System.Drawing.Size(1280, 31);
            // 
            // splitContainerControl_Principal
            // 
            this.splitContainerControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl_Principal.Location = new System.Drawing.Point(0, 143);
            this.splitContainerControl_Principal.Name = "splitContainerControl_Principal";
            this.splitContainerControl_Principal.Panel1.Controls.Add(this.groupControl_Usuarios);
            this.splitContainerControl_Principal.Panel1.Text = "Panel1";
            this.splitContainerControl_Principal.Panel2.Controls.Add(this.splitContainerControl_Conversa);
            this.splitContainerControl_Principal.Panel2.Text = "Panel2";
            this.splitContainerControl_Principal.Size = new System.Drawing.Size(1280, 546);
            this.splitContainerControl_Principal.SplitterPosition = 320;
            this.splitContainerControl_Principal.TabIndex = 0;
            // 
            // groupControl_Usuarios
            // 
            this.groupControl_Usuarios.Controls.Add(this.gridControl_Usuarios);
            this.groupControl_Usuarios.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl_Usuarios.Location = new System.Drawing.Point(0, 0);
            this.groupControl_Usuarios.Name = "groupControl_Usuarios";
            this.groupControl_Usuarios.Size = new System.Drawing.Size(320, 546);
            this.groupControl_Usuarios.TabIndex = 0;
            this.groupControl_Usuarios.Text = "Usuários";
            // 
            // gridControl_Usuarios
            // 
            this.gridControl_Usuarios.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Usuarios.Location = new System.Drawing.Point(2, 23);
            this.gridControl_Usuarios.MainView = this.gridView_Usuarios;
            this.gridControl_Usuarios.Name = "gridControl_Usuarios";
            this.gridControl_Usuarios.Size = new System.Drawing.Size(316, 521);
            this.gridControl_Usuarios.TabIndex = 0;
            this.gridControl_Usuarios.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Usuarios});
            // 
            // gridView_Usuarios
            // 
            this.gridView_Usuarios.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Usu_Nome,
            this.gridColumn_Usu_Situacao,
            this.gridColumn_Usu_Conversas,
            this.gridColumn_Usu_Ultimo_Sinal,
            this.gridColumn_Usu_Bloqueio_Motivo});
            this.gridView_Usuarios.GridControl = this.gridControl_Usuarios;
            this.gridView_Usuarios.Name = "gridView_Usuarios";
            this.gridView_Usuarios.OptionsView.ShowFooter = true;
            // 
            // gridColumn_Usu_Nome
            // 
            this.gridColumn_Usu_Nome.Caption = "Usuário";
            this.gridColumn_Usu_Nome.FieldName = "Nome";
            this.gridColumn_Usu_Nome.Name = "gridColumn_Usu_Nome";
            this.gridColumn_Usu_Nome.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "Nome", "{0} Registros encontrados")});
            this.gridColumn_Usu_Nome.Visible = true;
            this.gridColumn_Usu_Nome.VisibleIndex = 0;
            this.gridColumn_Usu_Nome.Width = 170;
            // 
            // gridColumn_Usu_Situacao
            // 
            this.gridColumn_Usu_Situacao.Caption = "Situação";
            this.gridColumn_Usu_Situacao.FieldName = "Situacao";
            this.gridColumn_Usu_Situacao.Name = "gridColumn_Usu_Situacao";
            this.gridColumn_Usu_Situacao.Visible = true;
            this.gridColumn_Usu_Situacao.VisibleIndex = 1;
            this.gridColumn_Usu_Situacao.Width = 80;
            // 
            // gridColumn_Usu_Conversas
            // 
            this.gridColumn_Usu_Conversas.Caption = "Conversas";
            this.gridColumn_Usu_Conversas.FieldName = "Conversas";
            this.gridColumn_Usu_Conversas.Name = "gridColumn_Usu_Conversas";
            this.gridColumn_Usu_Conversas.Visible = true;
            this.gridColumn_Usu_Conversas.VisibleIndex = 2;
            this.gridColumn_Usu_Conversas.Width = 60;
            // 
            // gridColumn_Usu_Ultimo_Sinal
            // 
            this.gridColumn_Usu_Ultimo_Sinal.Caption = "Último acesso ao Chat";
            this.gridColumn_Usu_Ultimo_Sinal.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.gridColumn_Usu_Ultimo_Sinal.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Usu_Ultimo_Sinal.FieldName = "Ultimo_Sinal";
            this.gridColumn_Usu_Ultimo_Sinal.Name = "gridColumn_Usu_Ultimo_Sinal";
            this.gridColumn_Usu_Ultimo_Sinal.Width = 110;
            // 
            // gridColumn_Usu_Bloqueio_Motivo
            // 
            this.gridColumn_Usu_Bloqueio_Motivo.Caption = "Motivo do bloqueio";
            this.gridColumn_Usu_Bloqueio_Motivo.FieldName = "Bloqueio_Motivo";
            this.gridColumn_Usu_Bloqueio_Motivo.Name = "gridColumn_Usu_Bloqueio_Motivo";
            this.gridColumn_Usu_Bloqueio_Motivo.Width = 200;
            // 
            // splitContainerControl_Conversa
            // 
            this.splitContainerControl_Conversa.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl_Conversa.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl_Conversa.Name = "splitContainerControl_Conversa";
            this.splitContainerControl_Conversa.Panel1.Controls.Add(this.groupControl_Conversas);
            this.splitContainerControl_Conversa.Panel1.Text = "Panel1";
            this.splitContainerControl_Conversa.Panel2.Controls.Add(this.groupControl_Mensagens);
            this.splitContainerControl_Conversa.Panel2.Text = "Panel2";
            this.splitContainerControl_Conversa.Size = new System.Drawing.Size(950, 546);
            this.splitContainerControl_Conversa.SplitterPosition = 360;
            this.splitContainerControl_Conversa.TabIndex = 0;
            // 
            // groupControl_Conversas
            // 
            this.groupControl_Conversas.Controls.Add(this.gridControl_Conversas);
            this.groupControl_Conversas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl_Conversas.Location = new System.Drawing.Point(0, 0);
            this.groupControl_Conversas.Name = "groupControl_Conversas";
            this.groupControl_Conversas.Size = new System.Drawing.Size(360, 546);
            this.groupControl_Conversas.TabIndex = 0;
            this.groupControl_Conversas.Text = "Conversas";
            // 
            // gridControl_Conversas
            // 
            this.gridControl_Conversas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Conversas.Location = new System.Drawing.Point(2, 23);
            this.gridControl_Conversas.MainView = this.gridView_Conversas;
            this.gridControl_Conversas.Name = "gridControl_Conversas";
            this.gridControl_Conversas.Size = new System.Drawing.Size(356, 521);
            this.gridControl_Conversas.TabIndex = 0;
            this.gridControl_Conversas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Conversas});
            // 
            // gridView_Conversas
            // 
            this.gridView_Conversas.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Conv_Descricao,
            this.gridColumn_Conv_Mensagens,
            this.gridColumn_Conv_Ultima_Data,
            this.gridColumn_Conv_Participantes});
            this.gridView_Conversas.GridControl = this.gridControl_Conversas;
            this.gridView_Conversas.Name = "gridView_Conversas";
            this.gridView_Conversas.OptionsView.ShowFooter = true;
            // 
            // gridColumn_Conv_Descricao
            // 
            this.gridColumn_Conv_Descricao.Caption = "Conversa";
            this.gridColumn_Conv_Descricao.FieldName = "Descricao";
            this.gridColumn_Conv_Descricao.Name = "gridColumn_Conv_Descricao";
            this.gridColumn_Conv_Descricao.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "Descricao", "{0} Registros encontrados")});
            this.gridColumn_Conv_Descricao.Visible = true;
            this.gridColumn_Conv_Descricao.VisibleIndex = 0;
            this.gridColumn_Conv_Descricao.Width = 170;
            // 
            // gridColumn_Conv_Mensagens
            // 
            this.gridColumn_Conv_Mensagens.Caption = "Mensagens";
            this.gridColumn_Conv_Mensagens.FieldName = "Mensagens";
            this.gridColumn_Conv_Mensagens.Name = "gridColumn_Conv_Mensagens";
            this.gridColumn_Conv_Mensagens.Visible = true;
            this.gridColumn_Conv_Mensagens.VisibleIndex = 1;
            this.gridColumn_Conv_Mensagens.Width = 70;
            // 
            // gridColumn_Conv_Ultima_Data
            // 
            this.gridColumn_Conv_Ultima_Data.Caption = "Última mensagem";
            this.gridColumn_Conv_Ultima_Data.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.gridColumn_Conv_Ultima_Data.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Conv_Ultima_Data.FieldName = "Ultima_Data";
            this.gridColumn_Conv_Ultima_Data.Name = "gridColumn_Conv_Ultima_Data";
            this.gridColumn_Conv_Ultima_Data.Visible = true;
            this.gridColumn_Conv_Ultima_Data.VisibleIndex = 2;
            this.gridColumn_Conv_Ultima_Data.Width = 110;
            // 
            // gridColumn_Conv_Participantes
            // 
            this.gridColumn_Conv_Participantes.Caption = "Participantes";
            this.gridColumn_Conv_Participantes.FieldName = "Participantes";
            this.gridColumn_Conv_Participantes.Name = "gridColumn_Conv_Participantes";
            this.gridColumn_Conv_Participantes.Width = 250;
            // 
            // groupControl_Mensagens
            // 
            this.groupControl_Mensagens.Controls.Add(this.gridControl_Mensagens);
            this.groupControl_Mensagens.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl_Mensagens.Location = new System.Drawing.Point(0, 0);
            this.groupControl_Mensagens.Name = "groupControl_Mensagens";
            this.groupControl_Mensagens.Size = new System.Drawing.Size(580, 546);
            this.groupControl_Mensagens.TabIndex = 0;
            this.groupControl_Mensagens.Text = "Mensagens";
            // 
            // gridControl_Mensagens
            // 
            this.gridControl_Mensagens.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Mensagens.Location = new System.Drawing.Point(2, 23);
            this.gridControl_Mensagens.MainView = this.gridView_Mensagens;
            this.gridControl_Mensagens.Name = "gridControl_Mensagens";
            this.gridControl_Mensagens.Size = new System.Drawing.Size(576, 521);
            this.gridControl_Mensagens.TabIndex = 0;
            this.gridControl_Mensagens.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Mensagens});
            // 
            // gridView_Mensagens
            // 
            this.gridView_Mensagens.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Msg_Data,
            this.gridColumn_Msg_Remetente,
            this.gridColumn_Msg_Texto,
            this.gridColumn_Msg_Arquivo,
            this.gridColumn_Msg_Situacao,
            this.gridColumn_Msg_Original});
            this.gridView_Mensagens.GridControl = this.gridControl_Mensagens;
            this.gridView_Mensagens.Name = "gridView_Mensagens";
            this.gridView_Mensagens.OptionsView.ShowFooter = true;
            // 
            // gridColumn_Msg_Data
            // 
            this.gridColumn_Msg_Data.Caption = "Data";
            this.gridColumn_Msg_Data.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.gridColumn_Msg_Data.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Msg_Data.FieldName = "Data";
            this.gridColumn_Msg_Data.Name = "gridColumn_Msg_Data";
            this.gridColumn_Msg_Data.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "Data", "{0} Registros encontrados")});
            this.gridColumn_Msg_Data.Visible = true;
            this.gridColumn_Msg_Data.VisibleIndex = 0;
            this.gridColumn_Msg_Data.Width = 100;
            // 
            // gridColumn_Msg_Remetente
            // 
            this.gridColumn_Msg_Remetente.Caption = "Remetente";
            this.gridColumn_Msg_Remetente.FieldName = "Remetente_Nome";
            this.gridColumn_Msg_Remetente.Name = "gridColumn_Msg_Remetente";
            this.gridColumn_Msg_Remetente.Visible = true;
            this.gridColumn_Msg_Remetente.VisibleIndex = 1;
            this.gridColumn_Msg_Remetente.Width = 120;
            // 
            // gridColumn_Msg_Texto
            // 
            this.gridColumn_Msg_Texto.Caption = "Mensagem";
            this.gridColumn_Msg_Texto.FieldName = "Exibicao";
            this.gridColumn_Msg_Texto.Name = "gridColumn_Msg_Texto";
            this.gridColumn_Msg_Texto.Visible = true;
            this.gridColumn_Msg_Texto.VisibleIndex = 2;
            this.gridColumn_Msg_Texto.Width = 300;
            // 
            // gridColumn_Msg_Situacao
            // 
            this.gridColumn_Msg_Situacao.Caption = "Situação";
            this.gridColumn_Msg_Situacao.FieldName = "Situacao";
            this.gridColumn_Msg_Situacao.Name = "gridColumn_Msg_Situacao";
            this.gridColumn_Msg_Situacao.Visible = true;
            this.gridColumn_Msg_Situacao.VisibleIndex = 4;
            this.gridColumn_Msg_Situacao.Width = 130;
            // 
            // gridColumn_Msg_Original
            // 
            this.gridColumn_Msg_Original.Caption = "Texto antes da edição";
            this.gridColumn_Msg_Original.FieldName = "Texto_Original";
            this.gridColumn_Msg_Original.Name = "gridColumn_Msg_Original";
            this.gridColumn_Msg_Original.Visible = true;
            this.gridColumn_Msg_Original.VisibleIndex = 5;
            this.gridColumn_Msg_Original.Width = 200;
            // 
            // gridColumn_Msg_Arquivo
            // 
            this.gridColumn_Msg_Arquivo.Caption = "Arquivo";
            this.gridColumn_Msg_Arquivo.FieldName = "Arquivo";
            this.gridColumn_Msg_Arquivo.Name = "gridColumn_Msg_Arquivo";
            this.gridColumn_Msg_Arquivo.Visible = true;
            this.gridColumn_Msg_Arquivo.VisibleIndex = 3;
            this.gridColumn_Msg_Arquivo.Width = 180;
            // 
            // frmChat_Administracao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1280, 720);
            this.Controls.Add(this.splitContainerControl_Principal);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon_Principal);
            this.Name = "frmChat_Administracao";
            this.Ribbon = this.ribbon_Principal;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Administração do Chat";
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Usuarios)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Usuarios)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Usuarios)).EndInit();
            this.groupControl_Usuarios.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Conversas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Conversas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Conversas)).EndInit();
            this.groupControl_Conversas.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Mensagens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Mensagens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Mensagens)).EndInit();
            this.groupControl_Mensagens.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Conversa.Panel1)).EndInit();
            this.splitContainerControl_Conversa.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Conversa.Panel2)).EndInit();
            this.splitContainerControl_Conversa.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Conversa)).EndInit();
            this.splitContainerControl_Conversa.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Principal.Panel1)).EndInit();
            this.splitContainerControl_Principal.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Principal.Panel2)).EndInit();
            this.splitContainerControl_Principal.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Principal)).EndInit();
            this.splitContainerControl_Principal.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
