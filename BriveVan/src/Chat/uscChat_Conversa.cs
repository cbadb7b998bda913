/*
 * Shows one chat conversation and handles its input. It loads pages of messages through
 * Chat_Contexto.Transporte and turns each one into a Chat_Item_Mensagem row drawn by an HTML tile
 * template. The user can send text and files, reply, react, edit, delete, search and open
 * attachments. Most of the shared state hangs off myAlvo and myMensagens: each asynchronous path
 * captures myAlvo before awaiting and drops its result if a later Abrir has replaced it.
 * myCarregando lets only one page load run at a time; a request for news that arrives during a
 * load sets myBuscar_De_Novo, and the running load calls Receber_Novidade again when it ends.
 * Abrir must run first, since most methods return at once while myAlvo is null, and read marks go
 * to the server only while Exibindo is true.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Tile;

namespace BriveVan.Chat
{
    /// <summary>
    ///     Conversa aberta: mensagens, envio de texto e anexos, busca,
    ///     e leitura marcada enquanto a conversa esta em tela.
    /// </summary>
    public partial class uscChat_Conversa : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Raised by the back, window and close buttons with EventArgs.Empty; apart from raising
        /// them the control does nothing on these clicks.
        /// </summary>
        public event EventHandler CALTARIX_Voltar_Solicitado;
        public event EventHandler CALTARIX_Janela_Solicitada;
        public event EventHandler CALTARIX_Fechar_Solicitado;
        /// <summary>
        /// Raised only after the server has accepted a read mark in Marcar_Lida_Se_Preciso; a
        /// failed mark raises nothing.
        /// </summary>
        public event EventHandler CALTARIX_Leitura_Marcada;
        /// <summary>
        /// Raised when Atualizar_Participantes finds a different group name, after objAlvo.Titulo
        /// and the title label already hold the new name.
        /// </summary>
        public event EventHandler CALTARIX_Titulo_Alterado;

        public uscChat_Conversa()
        {
            InitializeComponent();
            // The template binds each ${Field} and dx-class {Field} to the Chat_Item_Mensagem
            // property of the same name. Montar and Aplicar_Texto therefore only fill strings, and
            // the CSS classes decide which parts of a bubble show.
            tileView_Mensagens.TileHtmlTemplate.Set(cntTemplate_Mensagem, cntEstilo_Mensagem);
            simpleButton_Voltar.Click += (s, e) => CALTARIX_Voltar_Solicitado?.Invoke(this, EventArgs.Empty);
            simpleButton_Janela.Click += (s, e) => CALTARIX_Janela_Solicitada?.Invoke(this, EventArgs.Empty);
            // The returned Task is not awaited; Enviar ignores a second click while myEnviando is
            // set, so double clicks do not send twice.
            simpleButton_Enviar.Click += (s, e) => Enviar();
            simpleButton_Emoji.Click += (s, e) => Abrir_Emojis();
            // Escolher_Arquivos checks Pode_Anexar before opening the dialog, so the button does
            // nothing while editing, sending or read-only.
            simpleButton_Anexar.Click += (s, e) => Escolher_Arquivos();
            //foto colada, arquivo solto e pasta entram como pendentes
            foreach (System.Windows.Forms.Control objControle in new System.Windows.Forms.Control[] { gridControl_Mensagens, panelControl_Entrada, memoEdit_Texto })
            {
                // Dropping is enabled on the list, the input panel and the editor, so a file
                // released over any of them reaches Arquivos_DragDrop.
                objControle.AllowDrop = true;
                objControle.DragEnter += Arquivos_DragEnter;
                objControle.DragDrop += Arquivos_DragDrop;
            }
            // The KeyDown handler tries Ctrl+F, then file or image paste, then Enter, Escape and
            // Up, in that order. The first that applies stops the others.
            memoEdit_Texto.KeyDown += new System.Windows.Forms.KeyEventHandler(MemoEdit_Texto_KeyDown);
            // The tile width follows the grid width, so bubbles reflow when the window is resized.
            gridControl_Mensagens.Resize += (s, e) => Ajustar_Largura();
            // One handler serves every click inside a bubble; it tells elements apart by their
            // HTML id.
            tileView_Mensagens.HtmlElementMouseClick += new TileViewHtmlElementMouseEventHandler(TileView_Mensagens_HtmlElementMouseClick);
            simpleButton_Fechar.Click += (s, e) => CALTARIX_Fechar_Solicitado?.Invoke(this, EventArgs.Empty);
            labelControl_Editando.Click += (s, e) => Cancelar_Faixa();
            simpleButton_Mais.Click += (s, e) => Mostrar_Menu_Mais();
            memoEdit_Texto.KeyPress += new System.Windows.Forms.KeyPressEventHandler(MemoEdit_Texto_KeyPress);
            // Ctrl+F also opens the search while the message list has focus, not only from the
            // editor.
            gridControl_Mensagens.KeyDown += (s, e) => Atalho_Busca(e);
            textEdit_Busca.KeyDown += new System.Windows.Forms.KeyEventHandler(TextEdit_Busca_KeyDown);
            // The "previous" button passes +1 and the "next" button passes -1 to Navegar_Busca,
            // which moves myBusca_Indice within the order in which Procurar_Mensagens returned the
            // hits.
            simpleButton_Busca_Anterior.Click += (s, e) => Navegar_Busca(1);
            simpleButton_Busca_Proxima.Click += (s, e) => Navegar_Busca(-1);
            simpleButton_Busca_Fechar.Click += (s, e) => Fechar_Busca();
        }

        /// <summary>
        /// Called at the start of every Abrir, so every caption and tooltip is read from
        /// Mensagens_Telas again each time a conversation opens.
        /// </summary>
        private void Aplicar_Textos()
        {
            simpleButton_Voltar.ToolTip = BriveVan.Idiomas.Mensagens_Telas.Chat__Voltar;
            simpleButton_Janela.Text = BriveVan.Idiomas.Mensagens_Telas.Chat__Janela;
            simpleButton_Janela.ToolTip = BriveVan.Idiomas.Mensagens_Telas.Chat__Janela_Dica;
            simpleButton_Fechar.ImageOptions.SvgImage = BriveVan.Chat.Chat_Imagens.Fechar;
            simpleButton_Fechar.ToolTip = BriveVan.Idiomas.Mensagens_Telas.Chat__Fechar_Dica;
            simpleButton_Emoji.ToolTip = BriveVan.Idiomas.Mensagens_Telas.Chat__Emoji_Dica;
            simpleButton_Anexar.ToolTip = BriveVan.Idiomas.Mensagens_Telas.Chat__Anexar_Dica;
            simpleButton_Enviar.Text = BriveVan.Idiomas.Mensagens_Telas.Chat__Enviar;
            memoEdit_Texto.Properties.NullValuePrompt = BriveVan.Idiomas.Mensagens_Telas.Chat__Digite;
            labelControl_Somente_Leitura.Text = BriveVan.Idiomas.Mensagens_Telas.Chat__Sistema_Somente_Leitura;
            // Atualizar_Faixa overwrites this label with the reply preview when a reply starts,
            // and Enviar_Arquivos overwrites it with upload progress.
            labelControl_Editando.Text = BriveVan.Idiomas.Mensagens_Telas.Chat__Editando;
            simpleButton_Mais.ToolTip = BriveVan.Idiomas.Mensagens_Telas.Chat__Mais_Dica;
            textEdit_Busca.Properties.NullValuePrompt = BriveVan.Idiomas.Mensagens_Telas.Chat__Menu_Procurar;
            simpleButton_Busca_Anterior.ToolTip = BriveVan.Idiomas.Mensagens_Telas.Chat__Busca_Anterior_Dica;
            simpleButton_Busca_Proxima.ToolTip = BriveVan.Idiomas.Mensagens_Telas.Chat__Busca_Proxima_Dica;
            simpleButton_Busca_Fechar.ToolTip = BriveVan.Idiomas.Mensagens_Telas.Chat__Busca_Fechar_Dica;
        }

        /// <summary>
        ///     Em janela propria somem a seta de voltar, o botao de janela e o fechar.
        /// </summary>
        internal void Configurar_Para_Janela(bool bJanela)
        {
            simpleButton_Voltar.Visible = !bJanela;
            simpleButton_Janela.Visible = !bJanela;
            simpleButton_Fechar.Visible = !bJanela;
        }

        #region carga

        /// <summary>
        /// Page size for Buscar. A page that comes back with at least this many rows sets
        /// myTem_Anteriores, which adds the clickable "older messages" row at the top.
        /// </summary>
        private const int cntPagina = 50;
        /// <summary>
        /// Ajustar_Altura_Entrada adds these to the height of the pending-file buttons. For
        /// example, with the edit strip showing and no files the panel is 74 + 18 = 92 pixels.
        /// </summary>
        private const int cntAltura_Entrada = 74, cntAltura_Editando = 18;
        /// <summary>
        /// Once myPendentes holds 10 files, each extra file is refused and its temporary copy
        /// deleted, but the refusal message is added only once per call.
        /// </summary>
        private const int cntMax_Anexos = 10;
        /// <summary>
        /// Reply previews in the strip are cut to 80 characters and then get "...".
        /// </summary>
        private const int cntPrevia = 80;
        /// <summary>
        /// These strings are used both as HTML element ids, which the click handler compares with
        /// e.ElementId, and as dx-class values, which match the CSS classes of the same name.
        /// </summary>
        private const string cntId_Anexo_Imagem = "anexo-imagem";
        private const string cntId_Anexo_Arquivo = "anexo-arquivo";
        private const string cntId_Citacao = "citacao";
        /// <summary>
        /// Current target, replaced only by Abrir. Awaiting methods compare it with their captured
        /// copy to detect a switch of conversation.
        /// </summary>
        private Chat_Alvo myAlvo;
        /// <summary>
        /// Kept oldest first: Carregar_Anteriores inserts at index 0 and Receber_Novidade appends.
        /// The first ID serves as the "before" cursor and the last ID as the "after" cursor.
        /// </summary>
        private List<Negocios.Chat.Chat_Mensagem> myMensagens = new List<Negocios.Chat.Chat_Mensagem>();
        /// <summary>
        /// Files waiting to be sent. Removing one from here is always paired with
        /// Chat_Anexos.Apagar_Temporario on its path.
        /// </summary>
        private List<Arquivo_Pendente> myPendentes = new List<Arquivo_Pendente>();
        /// <summary>
        /// Rows bound to the grid and rebuilt by Montar. Row 0 may be the "anteriores" row with ID
        /// 0, so row indexes can be one ahead of myMensagens.
        /// </summary>
        private List<Chat_Item_Mensagem> myItens = new List<Chat_Item_Mensagem>();
        /// <summary>
        /// Filled by Atualizar_Participantes and read for mentions, "seen" marks and the
        /// blocked-contact check; it is empty until that first load ends.
        /// </summary>
        private List<Negocios.Chat.Chat_Participante> myParticipantes = new List<Negocios.Chat.Chat_Participante>();
        /// <summary>
        /// myTem_Anteriores shows the older-page row and myCarregando blocks overlapping page
        /// loads. myBuscar_De_Novo keeps a news request made during a load. myParticipa turns false
        /// when the current user is missing from a group's member list.
        /// </summary>
        private bool myTem_Anteriores, myCarregando, myBuscar_De_Novo, myParticipa = true;
        /// <summary>
        /// myEnviando guards both Enviar and Enviar_Arquivos, mySalvando guards Salvar_Edicao, and
        /// myExibindo is written through the Exibindo property.
        /// </summary>
        private bool myEnviando, myExibindo, mySalvando;
        /// <summary>
        /// Highest message ID already sent as read. It is set before the server call and set back
        /// to 0 if the call fails, so the next attempt tries again.
        /// </summary>
        private long myUltima_Marcada;
        /// <summary>
        /// In practice only one of myEditando and myRespondendo is set: Iniciar_Edicao clears
        /// myRespondendo, and Iniciar_Resposta cancels any open edit.
        /// </summary>
        private Negocios.Chat.Chat_Mensagem myEditando;
        private Negocios.Chat.Chat_Mensagem myRespondendo;

        /// <summary>
        /// Reactions offered in the context menu. The heart carries the U+FE0F emoji variation
        /// selector, and each entry is compared by exact string with Reacoes_Minhas to show the
        /// check mark.
        /// </summary>
        private static readonly string[] cntReacoes = new string[] { "👍", "❤\uFE0F", "😂", "😮", "😢", "🙏" };
        /// <summary>
        /// Static and shared by every menu built by Mostrar_Menu.
        /// </summary>
        private static readonly System.Drawing.Font cntFonte_Reacao = new System.Drawing.Font("Segoe UI Emoji", 14f);

        /// <summary>
        /// Caminho is the full path, used for the case-insensitive duplicate check and for upload.
        /// Nome is the bare file name shown on the button and sent. Tamanho is the byte count read
        /// from FileInfo when the file was added.
        /// </summary>
        private sealed class Arquivo_Pendente
        {
            internal string Caminho;
            internal string Nome;
            internal long Tamanho;
        }

        /// <summary>
        ///     Abre a conversa e carrega a ultima pagina.
        /// </summary>
        internal async Task Abrir(Chat_Alvo objAlvo)
        {
            // With chat off or no target, nothing changes and the previous conversation stays on
            // screen.
            if (!Chat_Contexto.Ativo || objAlvo == null)
                return;
            Aplicar_Textos();
            // Runs while myAlvo still points at the old conversation, so the old edit text is
            // cleared from the editor.
            Cancelar_Edicao();
            // Assigning the new target first makes any still-running work for the old one drop its
            // results at its next target check.
            myAlvo = objAlvo;
            myMensagens = new List<Negocios.Chat.Chat_Mensagem>();
            myTem_Anteriores = false;
            myUltima_Marcada = 0;
            myBuscar_De_Novo = false;
            myParticipantes = new List<Negocios.Chat.Chat_Participante>();
            myParticipa = true;
            // Clears the search highlight so it does not carry over to the new conversation.
            myDestaque_ID = 0;
            Cancelar_Resposta();
            // Deletes the temporary copies of files left pending in the previous conversation.
            Limpar_Arquivos();
            Fechar_Busca();
            labelControl_Titulo.Text = objAlvo.Titulo;
            labelControl_Presenca.Text = string.Empty;
            memoEdit_Texto.Properties.MaxLength = Chat_Contexto.Parametros.Texto_Limite;
            // Runs with an empty participant list: a system conversation becomes read-only now,
            // while group and block states are settled later by Atualizar_Participantes.
            Aplicar_Somente_Leitura();
            myItens = new List<Chat_Item_Mensagem>();
            // Binding an empty list clears the old bubbles while the new page downloads.
            gridControl_Mensagens.DataSource = myItens;
            // Set before the first await, so a Receber_Novidade arriving during the load only sets
            // myBuscar_De_Novo.
            myCarregando = true;
            List<Negocios.Chat.Chat_Mensagem> lstMensagens;
            try
            {
                //conversa direta nova nasce no servidor so agora, ao ser aberta
                if (objAlvo.Conversa_ID == 0 && !string.IsNullOrWhiteSpace(objAlvo.Outro_Usuario_ID))
                {
                    // A direct conversation not yet on the server is created here; the values are
                    // copied to locals so the background lambda does not read shared state.
                    string sUsuario_ID = Chat_Contexto.Usuario_ID;
                    int iSessao_ID = Chat_Contexto.Sessao_ID;
                    int iConversa_ID = 0;
                    var exAbrir = await Task.Run(
                        () => Chat_Contexto.Transporte.Abrir_Conversa_Direta(
                              sUsuario_ID, objAlvo.Outro_Usuario_ID, iSessao_ID, out iConversa_ID));
                    if (exAbrir != null)
                    {
                        Mostrar_Erro(exAbrir);
                        return;
                    }
                    // The new ID is written into the target object itself, so Buscar and every
                    // later call see it.
                    objAlvo.Conversa_ID = iConversa_ID;
                }
                // Another Abrir may have taken over while the conversation was being created; its
                // load wins.
                if (myAlvo != objAlvo)
                    return;
                // Both cursors null ask for the newest page.
                lstMensagens = await Buscar(null, null);
                if (lstMensagens == null || myAlvo != objAlvo)
                    return;
                myMensagens = lstMensagens;
                // With cntPagina 50, a page of 50 rows shows the older-messages row and a page of
                // 49 does not.
                myTem_Anteriores = lstMensagens.Count >= cntPagina;
                // Montar(true) rebuilds every row and scrolls to the last one.
                Montar(true);
                // Does nothing while the conversation is not on screen; the Exibindo setter marks
                // it later.
                await Marcar_Lida_Se_Preciso();
            }
            finally
            {
                // Cleared on every exit, including the early returns above, unless a newer
                // Abrir has taken over the load.
                if (myAlvo == objAlvo)
                    myCarregando = false;
            }
            // Past this point the load flag is free, so the steps below can start their own loads.
            if (myAlvo != objAlvo)
                return;
            // System conversations have no participants to load.
            if (objAlvo.Tipo != Negocios.Chat.Chat_Tipo_Conversa.Sistema)
                await Atualizar_Participantes();
            // mensagem marcada na busca, aberta do meio e em destaque
            if (objAlvo.Mensagem_ID != null && myAlvo == objAlvo)
                await Ir_Para_Mensagem(objAlvo.Mensagem_ID.Value);
            // A new message pushed during the load is fetched now, as only the IDs after the last
            // loaded one.
            if (myBuscar_De_Novo)
            {
                myBuscar_De_Novo = false;
                await Receber_Novidade();
            }
        }

        /// <summary>
        ///     Sistema e grupo fora ou bloqueado ficam so de leitura.
        /// </summary>
        private void Aplicar_Somente_Leitura()
        {
            // Three reasons make the conversation read-only: it is a system conversation, it is a
            // group the user has left, or it is a direct conversation whose other member is
            // blocked.
            bool bSistema = myAlvo != null && myAlvo.Tipo == Negocios.Chat.Chat_Tipo_Conversa.Sistema;
            bool bGrupoOff = myAlvo != null && myAlvo.Tipo == Negocios.Chat.Chat_Tipo_Conversa.Grupo && !myParticipa;
            // conversa direta com o outro participante bloqueado
            var objBloqueio = myAlvo != null && myAlvo.Tipo == Negocios.Chat.Chat_Tipo_Conversa.Conversa
                              ? myParticipantes.FirstOrDefault(p => p.Bloqueado &&
                                    !string.Equals(p.Usuario_ID, Chat_Contexto.Usuario_ID,
                                                   System.StringComparison.OrdinalIgnoreCase)) : null;
            bool bBloqueada = objBloqueio != null;
            // For a left group or a blocked contact, any open edit, reply strip and pending files
            // are dropped, because they could not be sent.
            if (bGrupoOff || bBloqueada)
            {
                //sem escrever nem gravar faixa de resposta ou pendentes que nao sairiam
                Cancelar_Edicao();
                Cancelar_Resposta();
                Limpar_Arquivos();
            }
            // The read-only notice names the blocked contact; otherwise it shows the group or
            // system text.
            if (bBloqueada)
                labelControl_Somente_Leitura.Text
                    = string.Format(BriveVan.Idiomas.Mensagens_Telas.Chat__Contato_Bloqueado,
                                    Chat_Contexto.Nome_Exibicao(objBloqueio.Nome));
            else labelControl_Somente_Leitura.Text
                    = bGrupoOff ? BriveVan.Idiomas.Mensagens_Telas.Chat__Grupo_Fora
                                : BriveVan.Idiomas.Mensagens_Telas.Chat__Sistema_Somente_Leitura;
            // Pode_Anexar, Pode_Interagir and Focar_Entrada all read panelControl_Entrada.Visible,
            // so hiding it also turns off attachments, replies, reactions and focus.
            panelControl_Entrada.Visible = !(bSistema || bGrupoOff || bBloqueada);
            labelControl_Somente_Leitura.Visible = bSistema || bGrupoOff || bBloqueada;
        }

        /// <summary>
        ///     Recarrega os participantes; em grupo atualiza o nome no titulo e a contagem.
        /// </summary>
        internal async Task Atualizar_Participantes()
        {
            // Nothing to list before the conversation exists on the server (ID 0) or for a system
            // conversation.
            if (myAlvo == null || myAlvo.Tipo == Negocios.Chat.Chat_Tipo_Conversa.Sistema
                || myAlvo.Conversa_ID == 0)
                return;
            var objAlvo = myAlvo;
            string sUsuario_ID = Chat_Contexto.Usuario_ID, sNome_Grupo = string.Empty;
            List<Negocios.Chat.Chat_Participante> lstParticipantes = null;
            // The out values are captured by the lambda and can be read once the awaited task
            // completes.
            var ex = await Task.Run(() => Chat_Contexto.Transporte.Listar_Participantes(
                                          sUsuario_ID, objAlvo.Conversa_ID, out sNome_Grupo, out lstParticipantes));
            // A result for a replaced target is dropped before the error check, so a stale failure
            // is never shown.
            if (myAlvo != objAlvo)
                return;
            if (ex != null)
                return;
            // Replaced only on success; after a failed call the previous list stays in use.
            myParticipantes = lstParticipantes;
            // visto e quem, repintado sem precisar receber mensagem
            Aplicar_Visto(true);
            // Direct conversations only need the blocked-contact check; the presence label belongs
            // to Definir_Presenca.
            if (objAlvo.Tipo != Negocios.Chat.Chat_Tipo_Conversa.Grupo)
            {
                Aplicar_Somente_Leitura();
                return;
            }
            // The user counts as a member only if their ID appears in the returned list, compared
            // without case.
            myParticipa = lstParticipantes.Any(p => string.Equals(p.Usuario_ID, sUsuario_ID,
                                               System.StringComparison.OrdinalIgnoreCase));
            // A rename on the server updates the target's title and raises
            // CALTARIX_Titulo_Alterado.
            if (!string.IsNullOrWhiteSpace(sNome_Grupo) && sNome_Grupo != objAlvo.Titulo)
            {
                objAlvo.Titulo = sNome_Grupo;
                labelControl_Titulo.Text = sNome_Grupo;
                CALTARIX_Titulo_Alterado?.Invoke(this, EventArgs.Empty);
            }
            // One member uses the singular text; for example, 3 members format
            // Chat__Participantes_N with 3.
            labelControl_Presenca.Text = lstParticipantes.Count == 1
                    ? BriveVan.Idiomas.Mensagens_Telas.Chat__Participantes_1
                    : string.Format(BriveVan.Idiomas.Mensagens_Telas.Chat__Participantes_N, lstParticipantes.Count);
            // Runs last, so myParticipa and the new list decide whether the group is now
            // read-only.
            Aplicar_Somente_Leitura();
        }

        /// <summary>
        ///     Busca so as mensagens novas depois da ultima; nao recarrega.
        /// </summary>
        internal async Task Receber_Novidade()
        {
            // Until Abrir has a server ID there is nothing to poll.
            if (myAlvo == null || myAlvo.Conversa_ID == 0)
                return;
            // The pending request is not lost: whichever load holds the flag calls this method
            // again when it ends.
            if (myCarregando)
            {
                //busca pedida enquanto ela baixa nao se perde;
                myBuscar_De_Novo = true;
                return;
            }
            var objAlvo = myAlvo;
            myCarregando = true;
            long lUltimo_ID;
            List<Negocios.Chat.Chat_Mensagem> lstNovas;
            try
            {
                // With no messages loaded the cursor is 0, so the server is asked for everything
                // after ID 0.
                lUltimo_ID = myMensagens.Count == 0 ? 0 : myMensagens[myMensagens.Count - 1].ID;
                lstNovas = await Buscar(null, lUltimo_ID);
                if (lstNovas == null || lstNovas.Count == 0 || myAlvo != objAlvo)
                    return;
                // A message can already be present, for example after a jump with
                // Ir_Para_Mensagem; the set keeps each ID once.
                var hsExibidas = new HashSet<long>(myMensagens.Select(m => m.ID));
                myMensagens.AddRange(lstNovas.Where(m => !hsExibidas.Contains(m.ID)));
                // Rebuilds every row and scrolls to the end; the reading position is not kept
                // here.
                Montar(true);
                await Marcar_Lida_Se_Preciso();
            }
            finally
            {
                // A newer Abrir owns the flag once it has replaced myAlvo.
                if (myAlvo == objAlvo)
                    myCarregando = false;
            }
            // Repeats until no request came in during the fetch; each round asks only for IDs
            // above the newest one.
            if (myBuscar_De_Novo)
            {
                myBuscar_De_Novo = false;
                await Receber_Novidade();
            }
        }

        /// <summary>
        ///     Legenda de presenca na barra de cima, a frase vai depois.
        /// </summary>
        internal void Definir_Presenca(Negocios.Chat.Chat_Presenca ePresenca, string sFrase)
        {
            // Only direct conversations show presence. For any other type the label is emptied,
            // including a group's member count.
            if (myAlvo == null || myAlvo.Tipo != Negocios.Chat.Chat_Tipo_Conversa.Conversa)
            {
                labelControl_Presenca.Text = string.Empty;
                return;
            }
            string sTexto = Chat_Contexto.Texto_Presenca(ePresenca);
            // For a phrase such as " in a meeting ", the label becomes the presence text, then " ·
            // ", then "in a meeting".
            if (!string.IsNullOrWhiteSpace(sFrase))
                sTexto += " · " + sFrase.Trim();
            // Assigned only when the text differs, so repeated presence updates with the same
            // content leave the label alone.
            if (labelControl_Presenca.Text != sTexto)
                labelControl_Presenca.Text = sTexto;
        }

        internal void Focar_Entrada()
        {
            // When the input panel is hidden (read-only), focus stays where it is.
            if (panelControl_Entrada.Visible)
                memoEdit_Texto.Focus();
        }

        /// <summary>
        ///     Com a conversa em tela, marca lida a ultima mensagem ainda nao marcada.
        /// </summary>
        private async Task Marcar_Lida_Se_Preciso()
        {
            // Needs the conversation on screen, a server ID and at least one message.
            if (!myExibindo || myAlvo == null || myAlvo.Conversa_ID == 0 || myMensagens.Count == 0)
                return;
            // The newest loaded message stands for everything before it.
            long lUltimo_ID = myMensagens[myMensagens.Count - 1].ID;
            // For example, if the last ID is 120 and 120 is already marked, no call is made.
            if (lUltimo_ID <= myUltima_Marcada)
                return;
            // Written before the await, so a second call for the same ID during the request
            // returns at once.
            myUltima_Marcada = lUltimo_ID;
            string sUsuario_ID = Chat_Contexto.Usuario_ID;
            int iConversa_ID = myAlvo.Conversa_ID;
            var ex = await Task.Run(() => Chat_Contexto.Transporte.Marcar_Lida(sUsuario_ID, iConversa_ID, lUltimo_ID));
            if (ex != null)
            {
                // Resetting to 0 lets the next call resend the mark.
                myUltima_Marcada = 0;
                return;
            }
            CALTARIX_Leitura_Marcada?.Invoke(this, EventArgs.Empty);
        }

        #endregion
        #region editar, apagar e reagir

        /// <summary>
        /// Only normal messages (Tipo 1), not deleted, sent by the current user, outside system
        /// conversations and within the edit window. For example, with Edicao_Minutos 15 a message
        /// sent at 10:00 can be changed until just before 10:15 server time.
        /// </summary>
        private bool Pode_Alterar(Negocios.Chat.Chat_Mensagem objMensagem)
        {
            if (objMensagem == null || objMensagem.Apagada || objMensagem.Tipo != 1)
                return false;
            if (myAlvo == null || myAlvo.Tipo == Negocios.Chat.Chat_Tipo_Conversa.Sistema)
                return false;
            if (!string.Equals(objMensagem.Remetente_ID, Chat_Contexto.Usuario_ID,
                               System.StringComparison.OrdinalIgnoreCase))
                return false;
            // Uses the server clock, so a wrong local clock neither opens nor closes the window.
            return Chat_Contexto.Agora_Servidor < objMensagem.Data.AddMinutes(Chat_Contexto.Parametros.Edicao_Minutos);
        }

        /// <summary>
        /// Reactions and replies work on anyone's normal message, but only while the input panel is
        /// visible.
        /// </summary>
        private bool Pode_Interagir(Negocios.Chat.Chat_Mensagem objMensagem)
        {
            if (objMensagem == null || objMensagem.Apagada || objMensagem.Tipo != 1)
                return false;
            if (myAlvo == null || myAlvo.Tipo == Negocios.Chat.Chat_Tipo_Conversa.Sistema)
                return false;
            return panelControl_Entrada.Visible;
        }

        /// <summary>
        ///     Menu do botao direito na mensagem: reacoes, responder, anexo, copiar, editar e apagar.
        /// </summary>
        private void Mostrar_Menu(long lMensagem_ID)
        {
            // The menu works on the copy in myMensagens; a deleted message or an ID that is not
            // loaded gets no menu.
            var objMensagem = myMensagens.FirstOrDefault(m => m.ID == lMensagem_ID);
            if (objMensagem == null || objMensagem.Apagada)
                return;
            var objMenu = new DevExpress.Utils.Menu.DXPopupMenu();
            bool bInteragir = Pode_Interagir(objMensagem);
            if (bInteragir)
            {
                // Reactions the user already gave show a check mark; clicking one calls
                // Alternar_Reacao, so the same click adds or removes it.
                foreach (string sReacao in cntReacoes)
                {
                    var objReacao = new DevExpress.Utils.Menu.DXMenuItem(
                        objMensagem.Reacoes_Minhas.Contains(sReacao) ? sReacao + "  ✓" : sReacao);
                    objReacao.Appearance.Font = cntFonte_Reacao;
                    objReacao.Appearance.Options.UseFont = true;
                    objReacao.AppearanceHovered.Font = cntFonte_Reacao;
                    objReacao.AppearanceHovered.Options.UseFont = true;
                    objReacao.Click += (s, e) => Reagir(objMensagem, sReacao);
                    objMenu.Items.Add(objReacao);
                }
                var objResponder = new DevExpress.Utils.Menu.DXMenuItem(BriveVan.Idiomas.Mensagens_Telas.Chat__Menu_Responder)
                { BeginGroup = true };
                objResponder.Click += (s, e) => Iniciar_Resposta(objMensagem);
                objMenu.Items.Add(objResponder);
            }
            // bSeparar records whether a group of items is already above, so the next group starts
            // with a separator.
            bool bSeparar = bInteragir;
            if (objMensagem.Anexo != null)
            {
                var objAbrir = new DevExpress.Utils.Menu.DXMenuItem(BriveVan.Idiomas.Mensagens_Telas.Chat__Menu_Abrir)
                { BeginGroup = bSeparar };
                objAbrir.Click += (s, e) => Abrir_Anexo(objMensagem.ID, false);
                objMenu.Items.Add(objAbrir);
                var objSalvar = new DevExpress.Utils.Menu.DXMenuItem(BriveVan.Idiomas.Mensagens_Telas.Chat__Menu_Salvar_Como);
                objSalvar.Click += (s, e) => Abrir_Anexo(objMensagem.ID, true);
                objMenu.Items.Add(objSalvar);
                bSeparar = true;
            }
            // "Copy" appears only when there is text; an attachment-only message has none.
            if (!string.IsNullOrEmpty(objMensagem.Texto))
            {
                var objCopiar = new DevExpress.Utils.Menu.DXMenuItem(BriveVan.Idiomas.Mensagens_Telas.Chat__Menu_Copiar)
                { BeginGroup = bSeparar };
                objCopiar.Click += (s, e) => Copiar(objMensagem);
                objMenu.Items.Add(objCopiar);
            }
            // Edit and delete share Pode_Alterar's rules, including the time window checked when
            // the menu opens.
            if (Pode_Alterar(objMensagem))
            {
                var objEditar = new DevExpress.Utils.Menu.DXMenuItem(BriveVan.Idiomas.Mensagens_Telas.Chat__Menu_Editar)
                { BeginGroup = true };
                objEditar.Click += (s, e) => Iniciar_Edicao(objMensagem);
                objMenu.Items.Add(objEditar);
                var objApagar = new DevExpress.Utils.Menu.DXMenuItem(BriveVan.Idiomas.Mensagens_Telas.Chat__Menu_Apagar);
                objApagar.Click += (s, e) => Apagar(objMensagem);
                objMenu.Items.Add(objApagar);
            }
            // The menu opens at the mouse position converted to grid coordinates.
            DevExpress.Utils.Menu.MenuManagerHelper.ShowMenu(
                objMenu, gridControl_Mensagens.LookAndFeel, gridControl_Mensagens.MenuManager, gridControl_Mensagens,
                gridControl_Mensagens.PointToClient(System.Windows.Forms.Control.MousePosition));
        }

        private static void Copiar(Negocios.Chat.Chat_Mensagem objMensagem)
        {
            try
            {
                // The clipboard can be held by another program; in that case the copy silently
                // does nothing.
                if (!string.IsNullOrEmpty(objMensagem.Texto))
                    System.Windows.Forms.Clipboard.SetText(objMensagem.Texto);
            }
            catch (Exception)
            {
                // Clipboard em uso por outro programa
            }
        }

        private void Iniciar_Edicao(Negocios.Chat.Chat_Mensagem objMensagem)
        {
            // The window is checked again because it may have closed since the menu opened.
            if (!Pode_Alterar(objMensagem))
                return;
            // A reply strip is dropped because an edit cannot also be a reply.
            myRespondendo = null;
            myEditando = objMensagem;
            Atualizar_Faixa();
            // The editor takes the message text, and from now on Enviar saves the edit instead of
            // sending.
            memoEdit_Texto.EditValue = objMensagem.Texto;
            memoEdit_Texto.Focus();
            // Puts the caret after the last character, ready for typing.
            memoEdit_Texto.SelectionStart = (objMensagem.Texto ?? string.Empty).Length;
        }

        private void Cancelar_Edicao()
        {
            if (myEditando == null)
                return;
            // Clearing the editor also throws away whatever was typed during the edit.
            myEditando = null;
            Atualizar_Faixa();
            memoEdit_Texto.EditValue = null;
        }

        private void Iniciar_Resposta(Negocios.Chat.Chat_Mensagem objMensagem)
        {
            if (!Pode_Interagir(objMensagem))
                return;
            // Cancelling the edit empties the editor, so the reply starts from a blank box.
            if (myEditando != null)
                Cancelar_Edicao();
            myRespondendo = objMensagem;
            Atualizar_Faixa();
            Focar_Entrada();
        }

        private void Cancelar_Resposta()
        {
            if (myRespondendo == null)
                return;
            myRespondendo = null;
            Atualizar_Faixa();
        }

        private void Cancelar_Faixa()
        {
            // Escape and clicks on the strip close an edit first; a reply is cancelled only when
            // no edit is open.
            if (myEditando != null)
            {
                Cancelar_Edicao();
                return;
            }
            Cancelar_Resposta();
        }

        private void Atualizar_Faixa()
        {
            bool bFaixa = myEditando != null || myRespondendo != null;
            if (myEditando != null)
                labelControl_Editando.Text = BriveVan.Idiomas.Mensagens_Telas.Chat__Editando;
            else if (myRespondendo != null)
            {
                // Line breaks become spaces. A message with no text but a file shows the
                // attachment preview, and text over 80 characters, for example 100, is cut to 80
                // plus "...".
                string sPrevia = (myRespondendo.Texto ?? string.Empty).Replace("\r", " ").Replace("\n", " ").Trim();
                if (sPrevia.Length == 0 && myRespondendo.Anexo != null)
                    sPrevia = Chat_Contexto.Previa_Anexo(myRespondendo.Anexo.Nome,
                                                         myRespondendo.Anexo.Imagem);
                if (sPrevia.Length > cntPrevia)
                    sPrevia = sPrevia.Substring(0, cntPrevia) + "...";
                labelControl_Editando.Text = string.Format(BriveVan.Idiomas.Mensagens_Telas.Chat__Respondendo,
                                                           Chat_Contexto.Primeiro_Nome(myRespondendo.Remetente_Nome), sPrevia);
            }
            // The strip is shown only while editing or replying; Enviar_Arquivos also uses it for
            // progress and clears it through Atualizar_Faixa.
            labelControl_Editando.Visible = bFaixa;
            // The panel height changes by cntAltura_Editando when the strip appears or disappears.
            Ajustar_Altura_Entrada();
            // During an edit the send button says "save".
            simpleButton_Enviar.Text = myEditando != null ? BriveVan.Idiomas.Mensagens_Telas.Chat__Salvar
                                                          : BriveVan.Idiomas.Mensagens_Telas.Chat__Enviar;
        }

        private async Task Reagir(Negocios.Chat.Chat_Mensagem objMensagem, string sEmoji)
        {
            string sUsuario_ID = Chat_Contexto.Usuario_ID;
            // The server toggles the reaction; the current state is not sent.
            var ex = await Task.Run(
                  () => Chat_Contexto.Transporte.Alternar_Reacao(sUsuario_ID, objMensagem.ID, sEmoji));
            if (ex != null)
            {
                Mostrar_Erro(ex);
                return;
            }
            // so esta mensagem volta do banco, nada muda de lugar
            await Atualizar_Mensagens(new[] { objMensagem.ID });
        }

        private async Task Salvar_Edicao()
        {
            // mySalvando blocks a second save while one is running.
            if (mySalvando || myEditando == null)
                return;
            var objMensagem = myEditando;
            string sTexto = (memoEdit_Texto.Text ?? string.Empty).Trim();
            // Texts are compared after trimming, so "hello " over "hello" counts as unchanged and
            // ends the edit without a server call.
            if (sTexto == (objMensagem.Texto ?? string.Empty).Trim())
            {
                Cancelar_Edicao();
                return;
            }
            mySalvando = true;
            simpleButton_Enviar.Enabled = false;
            try
            {
                string sUsuario_ID = Chat_Contexto.Usuario_ID;
                int iSessao_ID = Chat_Contexto.Sessao_ID;
                // Mentions are worked out again from the new text; outside groups Mencoes_Do_Texto
                // returns null.
                var lstMencoes = Mencoes_Do_Texto(sTexto);
                var ex = await Task.Run(() => Chat_Contexto.Transporte.Editar_Mensagem(
                                              sUsuario_ID, objMensagem.ID, sTexto, lstMencoes, iSessao_ID));
                if (ex != null)
                {
                    Mostrar_Erro(ex);
                    return;
                }
                // Ends the edit before the refresh; mySalvando is still true, so
                // Atualizar_Mensagens does not try to cancel it again.
                Cancelar_Edicao();
                await Atualizar_Mensagens(new[] { objMensagem.ID });
            }
            finally
            {
                mySalvando = false;
                simpleButton_Enviar.Enabled = true;
                Focar_Entrada();
            }
        }

        private async Task Apagar(Negocios.Chat.Chat_Mensagem objMensagem)
        {
            if (!Pode_Alterar(objMensagem))
                return;
            // Deletion needs a Yes in the confirmation dialog.
            if (DevExpress.XtraEditors.XtraMessageBox.Show(FindForm(), BriveVan.Idiomas.Mensagens_Telas.Chat__Apagar_Pergunta,
                    Global.GlobalUtil.Titulo_Sistema, System.Windows.Forms.MessageBoxButtons.YesNo,
                    System.Windows.Forms.MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
                return;
            string sUsuario_ID = Chat_Contexto.Usuario_ID;
            int iSessao_ID = Chat_Contexto.Sessao_ID;
            var ex = await Task.Run(
                () => Chat_Contexto.Transporte.Apagar_Mensagem(sUsuario_ID, objMensagem.ID, iSessao_ID));
            if (ex != null)
            {
                Mostrar_Erro(ex);
                return;
            }
            // Deleting the message being edited also closes the edit and empties the editor.
            if (myEditando != null && myEditando.ID == objMensagem.ID)
                Cancelar_Edicao();
            // The row is refetched and Aplicar_Texto shows the deleted text in place of the
            // content.
            await Atualizar_Mensagens(new[] { objMensagem.ID });
        }

        /// <summary>
        ///     Repinta so a linha, sem recarregar a conversa e
        ///     sem sair do lugar que o usuario esta lendo. Mensagem apagada
        ///     ou alterada por fora cancela a edicao aberta nela.
        /// </summary>
        internal async Task Atualizar_Mensagens(System.Collections.Generic.IEnumerable<long> lstIDs)
        {
            // A null list or a target without a server ID returns at once.
            if (myAlvo == null || myAlvo.Conversa_ID == 0 || lstIDs == null)
                return;
            var objAlvo = myAlvo;
            bool bRepintar = false;
            // Duplicates are removed, and the IDs are fetched one at a time in the given order.
            foreach (long lID in lstIDs.Distinct().ToList())
            {
                // Messages that are not loaded are skipped; they arrive fresh when their page
                // loads.
                if (!myMensagens.Any(m => m.ID == lID))
                    continue;
                string sUsuario_ID = Chat_Contexto.Usuario_ID;
                Negocios.Chat.Chat_Mensagem objNova = null;
                var ex = await Task.Run(() => Chat_Contexto.Transporte.Pegar_Mensagem(sUsuario_ID, lID, out objNova));
                // A failed fetch, a missing message or a switch of conversation skips that ID
                // without a message.
                if (ex != null || objNova == null || myAlvo != objAlvo)
                    continue;
                // The index is looked up again after the await because myMensagens may have been
                // replaced or grown meanwhile.
                int iPosicao = myMensagens.FindIndex(m => m.ID == lID);
                if (iPosicao < 0)
                    continue;
                myMensagens[iPosicao] = objNova;
                // The row object is updated in place, so its position in the grid stays the same.
                var objItem = myItens.FirstOrDefault(i => i.ID == lID);
                if (objItem != null)
                {
                    Aplicar_Texto(objItem, objNova);
                    bRepintar = true;
                }
                // An edit is cancelled when someone else deleted or changed the message, but not
                // during this user's own save.
                if (myEditando != null && myEditando.ID == lID && !mySalvando
                    && (objNova.Apagada || objNova.Texto != myEditando.Texto))
                    Cancelar_Edicao();
            }
            // One refresh at the end covers all changed rows.
            if (bRepintar)
                gridControl_Mensagens.RefreshDataSource();
        }

        private void Mostrar_Menu_Mais()
        {
            // Only conversations that exist on the server get the menu.
            if (myAlvo == null || myAlvo.Conversa_ID == 0)
                return;
            var objMenu = new DevExpress.Utils.Menu.DXPopupMenu();
            var objProcurar = new DevExpress.Utils.Menu.DXMenuItem(BriveVan.Idiomas.Mensagens_Telas.Chat__Menu_Procurar + " (Ctrl+F)");
            objProcurar.Click += (s, e) => Abrir_Busca();
            objMenu.Items.Add(objProcurar);
            // Group management is offered only to current members.
            if (myAlvo.Tipo == Negocios.Chat.Chat_Tipo_Conversa.Grupo && myParticipa)
            {
                var objParticipantes = new DevExpress.Utils.Menu.DXMenuItem(BriveVan.Idiomas.Mensagens_Telas.Chat__Menu_Participantes)
                { BeginGroup = true };
                objParticipantes.Click += (s, e) => Abrir_Participantes();
                objMenu.Items.Add(objParticipantes);
            }
            DevExpress.Utils.Menu.MenuManagerHelper.ShowMenu(
                objMenu, gridControl_Mensagens.LookAndFeel, gridControl_Mensagens.MenuManager, simpleButton_Mais,
                new System.Drawing.Point(0, simpleButton_Mais.Height));
        }

        private async Task Abrir_Participantes()
        {
            if (myAlvo == null || myAlvo.Tipo != Negocios.Chat.Chat_Tipo_Conversa.Grupo)
                return;
            // When frmChat_Grupo.Mostrar returns, participants are reloaded so the title, count
            // and membership reflect any changes.
            frmChat_Grupo.Mostrar(FindForm(), myAlvo.Conversa_ID);
            await Atualizar_Participantes();
        }

        #endregion
        #region montagem da lista e html
        /// <summary>
        /// Largest number of hits asked from Procurar_Mensagens.
        /// </summary>
        private const int cntBusca_Qtde = 200;
        /// <summary>
        /// Blocks a second search while one is running.
        /// </summary>
        private bool myProcurando;
        /// <summary>
        /// ID of the highlighted message, 0 for none. Montar and Definir_Destaque turn it into the
        /// "destaque" class.
        /// </summary>
        private long myDestaque_ID;
        /// <summary>
        /// Hit IDs in server order; the index is -1 until the first move and the text is the last
        /// searched one.
        /// </summary>
        private List<long> myBusca_IDs = new List<long>();
        private int myBusca_Indice = -1;
        private string myBusca_Texto = string.Empty;

        /// <summary>
        /// Each row holds a day chip, the bubble and two hidden divs, one for the "anteriores" link
        /// and one for notice text. The Lado value, bound as a class on .linha, decides which of
        /// these shows. The ids citacao, anexo-imagem and anexo-arquivo match the constants used by
        /// the click handler.
        /// </summary>
        private const string cntTemplate_Mensagem =
            "<div class=\"linha\" dx-class=\"{Lado}\">\r\n" +
            "    <div class=\"dia\" dx-class=\"{Dia_Classe}\">${Dia}</div>\r\n" +
            "    <div class=\"bloco\" dx-class=\"{Destaque_Classe}\">\r\n" +
            "        <div class=\"balao\" dx-class=\"{Mencao_Classe}\">\r\n" +
            "            <div class=\"nome\" dx-class=\"{Nome_Classe}\">${Nome}</div>\r\n" +
            "            <div id=\"citacao\" class=\"citacao\" dx-class=\"{Citacao_Classe}\">${Citacao}</div>\r\n" +
            "            <img id=\"anexo-imagem\" class=\"anexo-imagem\" dx-class=\"{Imagem_Classe}\" src=\"${Miniatura}\"/>\r\n" +
            "            <div id=\"anexo-arquivo\" class=\"anexo-arquivo\" dx-class=\"{Arquivo_Classe}\">\r\n" +
            "                <div class=\"anexo-extensao\">${Arquivo_Extensao}</div>\r\n" +
            "                <div class=\"anexo-dados\">\r\n" +
            "                    <div class=\"anexo-nome\">${Arquivo_Nome}</div>\r\n" +
            "                    <div class=\"anexo-tamanho\">${Arquivo_Tamanho}</div>\r\n" +
            "                </div>\r\n" +
            "            </div>\r\n" +
            "            <div class=\"texto\" dx-class=\"{Texto_Classe}\">${Texto}</div>\r\n" +
            "            <div class=\"reacoes\" dx-class=\"{Reacoes_Classe}\">${Reacoes}</div>\r\n" +
            "            <div class=\"rodape\">\r\n" +
            "                <div class=\"editada\" dx-class=\"{Editada_Classe}\">${Editada}</div>\r\n" +
            "                <div class=\"hora\">${Hora}</div>\r\n" +
            "                <div class=\"visto\" dx-class=\"{Visto_Classe}\">${Visto}</div>\r\n" +
            "            </div>\r\n" +
            "        </div>\r\n" +
            "    </div>\r\n" +
            "    <div class=\"link-anteriores\">${Texto}</div>\r\n" +
            "    <div class=\"aviso-texto\">${Texto}</div>\r\n" +
            "</div>";

        private const string cntEstilo_Mensagem =
            "\r\n" +
            ".linha{\r\n" +
            "    display: flex;\r\n" +
            "    flex-direction: column;\r\n" +
            "    padding: 2px 6px;\r\n" +
            "    font-family: 'Segoe UI';\r\n" +
            "    font-size: 9.75pt;\r\n" +
            "    color: @WindowText;\r\n" +
            "}\r\n" +
            ".dia{\r\n" +
            "    align-self: center;\r\n" +
            "    margin: 8px 0px 4px 0px;\r\n" +
            "    padding: 2px 10px;\r\n" +
            "    border-radius: 10px;\r\n" +
            "    font-size: 8.25pt;\r\n" +
            "    color: @DisabledText;\r\n" +
            "    background-color: @WindowText/0.06;\r\n" +
            "}\r\n" +
            ".bloco{\r\n" +
            "    display: flex;\r\n" +
            "    flex-direction: row;\r\n" +
            "}\r\n" +
            ".enviada .bloco{\r\n" +
            "    justify-content: flex-end;\r\n" +
            "}\r\n" +
            ".recebida .bloco{\r\n" +
            "    justify-content: flex-start;\r\n" +
            "}\r\n" +
            ".balao{\r\n" +
            "    max-width: 82%;\r\n" +
            "    padding: 6px 10px 4px 10px;\r\n" +
            "    border-radius: 8px;\r\n" +
            "    display: flex;\r\n" +
            "    flex-direction: column;\r\n" +
            "}\r\n" +
            ".enviada .balao{\r\n" +
            "    background-color: @HighlightAlternate/0.18;\r\n" +
            "}\r\n" +
            ".recebida .balao{\r\n" +
            "    background-color: @Window;\r\n" +
            "    border: 1px solid @WindowText/0.12;\r\n" +
            "}\r\n" +
            ".nome{\r\n" +
            "    font-size: 8.25pt;\r\n" +
            "    font-family: 'Segoe UI Semibold';\r\n" +
            "    color: @Primary;\r\n" +
            "    padding-bottom: 2px;\r\n" +
            "}\r\n" +
            ".texto{\r\n" +
            "    white-space: pre-line;\r\n" +
            "    user-select: text;\r\n" +
            "}\r\n" +
            ".apagada{\r\n" +
            "    font-style: italic;\r\n" +
            "    color: @DisabledText;\r\n" +
            "}\r\n" +
            ".rodape{\r\n" +
            "    display: flex;\r\n" +
            "    flex-direction: row;\r\n" +
            "    justify-content: flex-end;\r\n" +
            "    padding-top: 2px;\r\n" +
            "}\r\n" +
            ".editada{\r\n" +
            "    font-size: 7.5pt;\r\n" +
            "    color: @DisabledText;\r\n" +
            "    padding-right: 6px;\r\n" +
            "}\r\n" +
            ".hora{\r\n" +
            "    font-size: 7.5pt;\r\n" +
            "    color: @DisabledText;\r\n" +
            "}\r\n" +
            ".citacao{\r\n" +
            "    margin-bottom: 4px;\r\n" +
            "    padding: 2px 6px;\r\n" +
            "    border-left: 3px solid @Primary/0.6;\r\n" +
            "    border-radius: 2px;\r\n" +
            "    font-size: 8.25pt;\r\n" +
            "    color: @DisabledText;\r\n" +
            "    background-color: @WindowText/0.05;\r\n" +
            "    white-space: nowrap;\r\n" +
            "    overflow: hidden;\r\n" +
            "    text-overflow: ellipsis;\r\n" +
            "}\r\n" +
            ".citacao:hover{\r\n" +
            "    background-color: @HotTrackedColor/0.5;\r\n" +
            "}\r\n" +
            ".reacoes{\r\n" +
            "    margin-top: 4px;\r\n" +
            "    font-size: 9pt;\r\n" +
            "}\r\n" +
            ".visto{\r\n" +
            "    font-size: 7.5pt;\r\n" +
            "    color: @DisabledText;\r\n" +
            "    padding-left: 6px;\r\n" +
            "}\r\n" +
            ".recebida .mencao{\r\n" +
            "    border-left: 3px solid @Primary;\r\n" +
            "}\r\n" +
            ".destaque .balao{\r\n" +
            "    border: 2px solid @Primary;\r\n" +
            "}\r\n" +
            ".link-anteriores{\r\n" +
            "    display: none;\r\n" +
            "}\r\n" +
            ".aviso-texto{\r\n" +
            "    display: none;\r\n" +
            "}\r\n" +
            ".aviso .bloco{\r\n" +
            "    display: none;\r\n" +
            "}\r\n" +
            ".aviso .aviso-texto{\r\n" +
            "    display: flex;\r\n" +
            "    align-self: center;\r\n" +
            "    margin: 4px 0px;\r\n" +
            "    padding: 2px 10px;\r\n" +
            "    font-size: 8.25pt;\r\n" +
            "    font-style: italic;\r\n" +
            "    color: @DisabledText;\r\n" +
            "}\r\n" +
            ".anteriores .dia{\r\n" +
            "    display: none;\r\n" +
            "}\r\n" +
            ".anteriores .bloco{\r\n" +
            "    display: none;\r\n" +
            "}\r\n" +
            ".anteriores .link-anteriores{\r\n" +
            "    display: flex;\r\n" +
            "    align-self: center;\r\n" +
            "    margin: 6px 0px;\r\n" +
            "    padding: 4px 12px;\r\n" +
            "    border-radius: 12px;\r\n" +
            "    font-size: 8.25pt;\r\n" +
            "    color: @Primary;\r\n" +
            "    border: 1px solid @Primary/0.4;\r\n" +
            "}\r\n" +
            ".anteriores .link-anteriores:hover{\r\n" +
            "    background-color: @HotTrackedColor/0.9;\r\n" +
            "    color: @HotTrackedForeColor;\r\n" +
            "}\r\n" +
            ".anexo-imagem{\r\n" +
            "    margin-bottom: 4px;\r\n" +
            "    border-radius: 4px;\r\n" +
            "}\r\n" +
            ".anexo-arquivo{\r\n" +
            "    display: flex;\r\n" +
            "    flex-direction: row;\r\n" +
            "    align-items: center;\r\n" +
            "    margin-bottom: 4px;\r\n" +
            "    padding: 6px 8px;\r\n" +
            "    border-radius: 6px;\r\n" +
            "    border: 1px solid @WindowText/0.12;\r\n" +
            "    background-color: @WindowText/0.04;\r\n" +
            "}\r\n" +
            ".anexo-arquivo:hover{\r\n" +
            "    background-color: @HotTrackedColor/0.5;\r\n" +
            "}\r\n" +
            ".anexo-extensao{\r\n" +
            "    margin-right: 8px;\r\n" +
            "    padding: 4px 6px;\r\n" +
            "    border-radius: 4px;\r\n" +
            "    font-size: 7.5pt;\r\n" +
            "    font-family: 'Segoe UI Semibold';\r\n" +
            "    color: @Window;\r\n" +
            "    background-color: @Primary;\r\n" +
            "}\r\n" +
            ".anexo-dados{\r\n" +
            "    display: flex;\r\n" +
            "    flex-direction: column;\r\n" +
            "}\r\n" +
            ".anexo-nome{\r\n" +
            "    font-size: 9pt;\r\n" +
            "}\r\n" +
            ".anexo-tamanho{\r\n" +
            "    font-size: 7.5pt;\r\n" +
            "    color: @DisabledText;\r\n" +
            "}\r\n" +
            ".oculto{\r\n" +
            "    display: none;\r\n" +
            "}";

        /// <summary>
        /// Tile width is the grid client width minus the scroll bar width minus 8, never below 120.
        /// For example, a 340-pixel grid with a 17-pixel scroll bar gives 315.
        /// </summary>
        private void Ajustar_Largura()
        {
            int iLargura = Math.Max(120, gridControl_Mensagens.ClientSize.Width
                                         - System.Windows.Forms.SystemInformation.VerticalScrollBarWidth - 8);
            var objTamanho = tileView_Mensagens.OptionsTiles.ItemSize;
            // The size is assigned only when the width actually changed; the height is kept.
            if (objTamanho.Width != iLargura)
                tileView_Mensagens.OptionsTiles.ItemSize = new System.Drawing.Size(iLargura, objTamanho.Height);
        }

        /// <summary>
        ///     Clique na bolha: anteriores carrega mais, direito abre o menu,
        ///     anexo abre o arquivo e citacao vai para a mensagem respondida.
        /// </summary>
        private void TileView_Mensagens_HtmlElementMouseClick(object sender, TileViewHtmlElementMouseEventArgs e)
        {
            // e.Row is the bound Chat_Item_Mensagem.
            var objItem = e.Row as Chat_Item_Mensagem;
            if (objItem == null)
                return;
            // Any click on the older-messages row loads the previous page.
            if (objItem.Lado == "anteriores")
            {
                Carregar_Anteriores();
                return;
            }
            // Notices have no menu and no actions.
            if (objItem.Lado == "aviso")
                return;
            // A right click anywhere on the bubble opens the menu, before any element check.
            if (e.MouseArgs.Button == System.Windows.Forms.MouseButtons.Right)
            {
                Mostrar_Menu(objItem.ID);
                return;
            }
            // ParentHasId also catches clicks on the extension, name and size divs inside the file
            // box.
            if (e.ElementId == cntId_Anexo_Imagem || e.ElementId == cntId_Anexo_Arquivo || e.ParentHasId(cntId_Anexo_Arquivo))
            {
                var objMensagem = myMensagens.FirstOrDefault(m => m.ID == objItem.ID);
                if (objMensagem != null && objMensagem.Anexo != null && !objMensagem.Apagada)
                    Abrir_Anexo(objMensagem.ID, false);
                return;
            }
            // A click on the quote jumps to the quoted message, loading its page if needed.
            if (objItem.Resposta_ID != null && (e.ElementId == cntId_Citacao || e.ParentHasId(cntId_Citacao)))
                Ir_Para_Mensagem(objItem.Resposta_ID.Value);
        }

        private bool Atalho_Busca(System.Windows.Forms.KeyEventArgs e)
        {
            // Only Ctrl+F, with no Alt or Shift. Returning true tells MemoEdit_Texto_KeyDown to
            // stop.
            if (e.KeyCode != System.Windows.Forms.Keys.F || !e.Control || e.Alt || e.Shift)
                return false;
            e.SuppressKeyPress = true;
            e.Handled = true;
            Abrir_Busca();
            return true;
        }

        private void Abrir_Busca()
        {
            // Searching needs a server ID, which Procurar also checks.
            if (myAlvo == null || myAlvo.Conversa_ID == 0)
                return;
            panelControl_Busca.Visible = true;
            textEdit_Busca.Focus();
            // The previous text is selected, so typing replaces it.
            textEdit_Busca.SelectAll();
        }
        private void Fechar_Busca()
        {
            // Clears the results and removes the highlight through Definir_Destaque(0).
            panelControl_Busca.Visible = false;
            myBusca_IDs = new List<long>();
            myBusca_Indice = -1;
            myBusca_Texto = string.Empty;
            labelControl_Busca_Posicao.Text = string.Empty;
            Definir_Destaque(0);
        }
        private void TextEdit_Busca_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Escape closes the search and returns focus to the editor.
            if (e.KeyCode == System.Windows.Forms.Keys.Escape)
            {
                e.SuppressKeyPress = true;
                Fechar_Busca();
                Focar_Entrada();
                return;
            }
            if (e.KeyCode != System.Windows.Forms.Keys.Return)
                return;
            e.SuppressKeyPress = true;
            // The text is trimmed before comparing and searching.
            string sTexto = System.Convert.ToString(textEdit_Busca.EditValue ?? string.Empty).Trim();
            // Enter com o mesmo texto so anda para o proximo
            if (sTexto == myBusca_Texto && myBusca_IDs.Count > 0)
            {
                Navegar_Busca(1);
                return;
            }
            // A new or different text starts a new server search.
            Procurar(sTexto);
        }

        private async Task Procurar(string sTexto)
        {
            if (myProcurando || myAlvo == null || myAlvo.Conversa_ID == 0)
                return;
            // Under 2 characters no search is made and the position label is cleared.
            if (sTexto.Length < 2)
            {
                labelControl_Busca_Posicao.Text = string.Empty;
                return;
            }
            var objAlvo = myAlvo;
            myProcurando = true;
            try
            {
                string sUsuario_ID = Chat_Contexto.Usuario_ID;
                List<Negocios.Chat.Chat_Mensagem_Encontrada> lstEncontradas = null;
                // The conversation ID comes from the captured target, not myAlvo.
                var ex = await Task.Run(() => Chat_Contexto.Transporte.Procurar_Mensagens(
                                              sUsuario_ID, (int)objAlvo.Conversa_ID, sTexto, cntBusca_Qtde, out lstEncontradas));
                // Results for a conversation that is no longer open are dropped.
                if (myAlvo != objAlvo)
                    return;
                if (ex != null)
                {
                    labelControl_Busca_Posicao.Text = string.Empty;
                    return;
                }
                // Search state changes only on success; after an error the old hits stay.
                myBusca_Texto = sTexto;
                myBusca_IDs = lstEncontradas.Select(m => m.Mensagem_ID).ToList();
                myBusca_Indice = -1;
                // With no hits the label says so and the highlight is cleared.
                if (myBusca_IDs.Count == 0)
                {
                    labelControl_Busca_Posicao.Text = BriveVan.Idiomas.Mensagens_Telas.Chat__Busca_Sem_Resultado;
                    Definir_Destaque(0);
                    return;
                }
            }
            finally
            {
                // The flag is released before navigating, so the jump can start its own load.
                myProcurando = false;
            }
            // The index is -1 here, so a step of 1 moves to the first hit.
            await Navegar_Busca(1);
        }

        /// <summary>    Anda iPasso posicoes na lista de achados, sem passar das pontas.</summary>
        private async Task Navegar_Busca(int iPasso)
        {
            if (myBusca_IDs.Count == 0)
                return;
            // The index is clamped to the list ends. For example, with 5 hits at index 4, a step
            // of +1 stays at 4 and returns; from -1, a step of -1 lands on 0.
            int iAlvo = Math.Max(0, Math.Min(myBusca_IDs.Count - 1, myBusca_Indice + iPasso));
            if (iAlvo == myBusca_Indice)
                return;
            myBusca_Indice = iAlvo;
            // The label shows a 1-based position, for example 3 and 5 for the third of five hits.
            labelControl_Busca_Posicao.Text = string.Format(
                BriveVan.Idiomas.Mensagens_Telas.Chat__Busca_Posicao, iAlvo + 1, myBusca_IDs.Count);
            await Ir_Para_Mensagem(myBusca_IDs[iAlvo]);
        }

        /// <summary>    Abre a pagina em volta da mensagem se ela nao esta carregada.</summary>
        internal async Task Ir_Para_Mensagem(long lMensagem_ID)
        {
            // Requires a conversation with a server ID.
            if (myAlvo == null || myAlvo.Conversa_ID == 0)
                return;
            int iAlvo;
            // A message that is not loaded replaces the whole list with a window around it.
            if (!myMensagens.Any(m => m.ID == lMensagem_ID))
            {
                // While another load runs, the jump is dropped.
                if (myCarregando)
                    return;
                var objAlvo = myAlvo;
                myCarregando = true;
                try
                {
                    // as duas metades em volta da mensagem; so aplicadas se a conversa ainda e a mesma
                    var lstPagina = await Buscar(lMensagem_ID + 1, null);
                    // lAntes_ID = ID + 1 asks for the page just before ID + 1, which takes in the
                    // target itself.
                    if (lstPagina == null || myAlvo != objAlvo)
                        return;
                    // lDepois_ID = ID asks for the page after the target.
                    var lstMais = await Buscar(null, lMensagem_ID);
                    if (lstMais == null || myAlvo != objAlvo)
                        return;
                    // Older half first, then newer, keeping oldest-first order. For target 500
                    // that is the rows up to 500, then those after it.
                    myMensagens = lstPagina.Concat(lstMais).ToList();
                    // Only the older half decides whether the older-messages row shows.
                    myTem_Anteriores = lstPagina.Count >= cntPagina;
                }
                finally
                {
                    // A newer Abrir owns the flag once it has replaced myAlvo.
                    if (myAlvo == objAlvo)
                        myCarregando = false;
                }
                // News requested during the jump is fetched now; the call is not awaited, so the
                // jump goes on at once.
                if (myBuscar_De_Novo)
                {
                    myBuscar_De_Novo = false;
                    Receber_Novidade();
                }
            }
            // Set before Montar, so the target row is built with the "destaque" class.
            myDestaque_ID = lMensagem_ID;
            // a posicao segue na mensagem do meio
            Montar(false);
            // Searches in myItens, whose index includes the possible older-messages row.
            iAlvo = myItens.FindIndex(i => i.ID == lMensagem_ID);
            if (iAlvo >= 0 && iAlvo < tileView_Mensagens.RowCount)
            {
                tileView_Mensagens.MakeRowVisible(iAlvo);
                // duas passadas do GRID: a primeira pode nem criar o HTML da bolha
                BeginInvoke(new Action(() =>
                {
                    // Runs later on the UI thread and gives up if another jump or Fechar_Busca has
                    // changed the highlight.
                    if (myDestaque_ID != lMensagem_ID)
                        return;
                    int iAtual = myItens.FindIndex(i => i.ID == lMensagem_ID);
                    if (iAtual >= 0 && iAtual < tileView_Mensagens.RowCount)
                        tileView_Mensagens.MakeRowVisible(iAtual);
                }));
            }
        }

        private void Definir_Destaque(long lMensagem_ID)
        {
            // Setting the same ID again does nothing and skips the refresh.
            if (myDestaque_ID == lMensagem_ID)
                return;
            myDestaque_ID = lMensagem_ID;
            foreach (var objItem in myItens)
                objItem.Destaque_Classe = lMensagem_ID != 0 && objItem.ID == lMensagem_ID ? "destaque" : "normal";
            gridControl_Mensagens.RefreshDataSource();
        }
        private void Mostrar_Erro(Exception ex)
        {
            // Same order as Mostrar_Aviso: Util.Trabalho.Descansar runs before the error goes to
            // Util.Erros.Processar_Erro.
            Util.Trabalho.Descansar();
            Util.Erros.Processar_Erro(ex);
        }

        #endregion
    }
}
