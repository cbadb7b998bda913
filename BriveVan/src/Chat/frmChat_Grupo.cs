/*
 * Shows the members of one chat group in a modal dialog. When the form is shown, it fetches the
 * group name and members on a background task and draws each member as an HTML-template tile. The
 * logged-in user's own entry in that list sets the role. The owner gets Add and Rename buttons and
 * a per-tile menu to give or take ownership or remove someone. Any member gets Leave. Every change
 * goes through Executar, which sets the busy flag, runs the transport call off the UI thread,
 * shows any error and, on success, reloads the list from the server, so the screen always mirrors
 * what the server returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Tile;
using BriveVan.Global;
using Chat_Participante = BriveVan.Negocios.Chat.Chat_Participante;

namespace BriveVan.Chat
{
    // ════════════════════════════════════════════════════════════════════════════
    // Participantes do grupo. Acessível a qualquer participante: o dono adiciona,
    // renomeia, remove pessoas e entrega/retoma a posse do grupo; os demais
    // participantes só visualizam a lista e podem sair.
    // ════════════════════════════════════════════════════════════════════════════
    public partial class frmChat_Grupo : XtraForm
    {
        /// <summary>
        /// Group conversation being shown. Mostrar sets it before ShowDialog; while it is zero,
        /// Recarregar returns without fetching anything.
        /// </summary>
        private int myConversa_ID;

        /// <summary>
        /// Last non-blank group name the server returned. It is used in the title, as the prefilled
        /// text when renaming, in the leave confirmation and as context for the add-people picker.
        /// </summary>
        private string myNome_Grupo = string.Empty;

        /// <summary>
        /// Members exactly as last returned by Listar_Participantes. Mostrar_Menu finds the clicked
        /// tile's member here, and Adicionar passes these IDs to the picker. Every reload replaces
        /// the whole list, so a reference taken from it can go stale after the next reload.
        /// </summary>
        private List<Chat_Participante> myParticipantes = new List<Chat_Participante>();

        // O usuário logado é o dono do grupo — define o que a própria pessoa pode
        // fazer aqui (adicionar, renomear, sair).
        private bool myDono;

        // O usuário logado faz parte do grupo.
        private bool myParticipa;

        // Enquanto uma operação remota está em curso as ações ficam travadas, para
        // um duplo clique não disparar a mesma operação duas vezes.
        private bool myOcupado;

        // ════════════════════════════════════════════════════════════════════════
        // Construtor
        // Prepara o gabarito dos cartões e as interações da tela.
        // ════════════════════════════════════════════════════════════════════════
        public frmChat_Grupo()
        {
            // InitializeComponent must come first: the template, the click handler and the resize
            // handler below all attach to controls it creates. In the template, each ${...}
            // placeholder takes a field of Chat_Item_Pessoa, and each dx-class placeholder adds
            // that field's text as a CSS class. Presenca_Classe picks one of presenca-0 to
            // presenca-3 for the presence dot; any other value leaves the dot with no colour. A
            // Dono_Classe of oculto hides the badge, while visivel has no rule, so the badge shows
            // as normal. The classes marcado, desmarcado and lista only change the check-mark
            // circle.
            InitializeComponent();

            // Um cartão por participante.
            tileView_Participantes.TileHtmlTemplate.Set(
                "<div class=\"item\" dx-class=\"{Selecao_Classe}\">\r\n" +
                "    <div class=\"marca\">✓</div>\r\n" +
                "    <div class=\"avatar\">${Iniciais}</div>\r\n" +
                "    <div class=\"meio\">\r\n" +
                "        <div class=\"linha-nome\">\r\n" +
                "            <div class=\"ponto\" dx-class=\"{Presenca_Classe}\"></div>\r\n" +
                "            <div class=\"nome\">${Nome}</div>\r\n" +
                "            <div class=\"dono\" dx-class=\"{Dono_Classe}\">${Dono}</div>\r\n" +
                "        </div>\r\n" +
                "        <div class=\"previa\">${Detalhe}</div>\r\n" +
                "    </div>\r\n" +
                "</div>",

                "\r\n" +
                ".item{\r\n" +
                "    display: flex;\r\n" +
                "    flex-direction: row;\r\n" +
                "    align-items: center;\r\n" +
                "    padding: 6px 8px;\r\n" +
                "    border-radius: 4px;\r\n" +
                "    font-family: 'Segoe UI';\r\n" +
                "    font-size: 9.75pt;\r\n" +
                "    color: @WindowText;\r\n" +
                "}\r\n" +
                ".item:hover{\r\n" +
                "    background-color: @HotTrackedColor/0.5;\r\n" +
                "}\r\n" +
                ".marcado{\r\n" +
                "    background-color: @Primary/0.12;\r\n" +
                "}\r\n" +
                ".marca{\r\n" +
                "    width: 18px;\r\n" +
                "    height: 18px;\r\n" +
                "    border-radius: 9px;\r\n" +
                "    margin-right: 8px;\r\n" +
                "    display: flex;\r\n" +
                "    align-items: center;\r\n" +
                "    justify-content: center;\r\n" +
                "    font-size: 8pt;\r\n" +
                "    color: @White;\r\n" +
                "    border: 1px solid @WindowText/0.35;\r\n" +
                "}\r\n" +
                ".marcado .marca{\r\n" +
                "    background-color: @Primary;\r\n" +
                "    border: 1px solid @Primary;\r\n" +
                "}\r\n" +
                ".desmarcado .marca{\r\n" +
                "    color: @Window;\r\n" +
                "}\r\n" +
                ".lista .marca{\r\n" +
                "    display: none;\r\n" +
                "}\r\n" +
                ".avatar{\r\n" +
                "    width: 32px;\r\n" +
                "    height: 32px;\r\n" +
                "    border-radius: 16px;\r\n" +
                "    margin-right: 8px;\r\n" +
                "    display: flex;\r\n" +
                "    align-items: center;\r\n" +
                "    justify-content: center;\r\n" +
                "    font-family: 'Segoe UI Semibold';\r\n" +
                "    font-size: 9pt;\r\n" +
                "    color: @White;\r\n" +
                "    background-color: @Primary/0.85;\r\n" +
                "}\r\n" +
                ".meio{\r\n" +
                "    flex-grow: 1;\r\n" +
                "    display: flex;\r\n" +
                "    flex-direction: column;\r\n" +
                "    overflow: hidden;\r\n" +
                "}\r\n" +
                ".linha-nome{\r\n" +
                "    display: flex;\r\n" +
                "    flex-direction: row;\r\n" +
                "    align-items: center;\r\n" +
                "}\r\n" +
                ".nome{\r\n" +
                "    white-space: nowrap;\r\n" +
                "    overflow: hidden;\r\n" +
                "    text-overflow: ellipsis;\r\n" +
                "}\r\n" +
                ".dono{\r\n" +
                "    margin-left: 6px;\r\n" +
                "    padding: 0px 6px;\r\n" +
                "    border-radius: 8px;\r\n" +
                "    font-size: 7.5pt;\r\n" +
                "    color: @White;\r\n" +
                "    background-color: @Primary/0.85;\r\n" +
                "}\r\n" +
                ".previa{\r\n" +
                "    font-size: 8.25pt;\r\n" +
                "    color: @DisabledText;\r\n" +
                "    white-space: nowrap;\r\n" +
                "    overflow: hidden;\r\n" +
                "    text-overflow: ellipsis;\r\n" +
                "}\r\n" +
                ".ponto{\r\n" +
                "    width: 8px;\r\n" +
                "    height: 8px;\r\n" +
                "    border-radius: 4px;\r\n" +
                "    margin-right: 5px;\r\n" +
                "}\r\n" +
                ".presenca-0{\r\n" +
                "    background-color: #8A8886;\r\n" +
                "}\r\n" +
                ".presenca-1{\r\n" +
                "    background-color: #6BB700;\r\n" +
                "}\r\n" +
                ".presenca-2{\r\n" +
                "    background-color: #FFAA44;\r\n" +
                "}\r\n" +
                ".presenca-3{\r\n" +
                "    background-color: #C4314B;\r\n" +
                "}\r\n" +
                ".oculto{\r\n" +
                "    display: none;\r\n" +
                "}");

            // Clique num cartão abre o menu de tratamento da própria pessoa.
            tileView_Participantes.HtmlElementMouseClick += (s, e) =>
                Mostrar_Menu(e.Row as Chat_Item_Pessoa);

            // O cartão acompanha a largura do grid.
            gridControl_Participantes.Resize += (s, e) => Ajustar_Largura();

            // These buttons stay hidden until Recarregar has worked out the role: Add and Rename
            // appear only for the owner, and Leave for any member. Each handler starts its async
            // method and does not await the returned Task.
            simpleButton_Adicionar.Click += (s, e) => Adicionar();
            simpleButton_Renomear.Click += (s, e) => Renomear();
            simpleButton_Sair.Click += (s, e) => Sair();

            // The load runs on Shown, not in the constructor, so it sees the myConversa_ID that
            // Mostrar set after construction. Because the call awaits, the empty dialog paints
            // first and fills in when the server replies.
            Shown += async (s, e) => await Recarregar();
        }

        // ════════════════════════════════════════════════════════════════════════
        // Mostrar
        // Abre a tela, modal, para o grupo informado.
        // ════════════════════════════════════════════════════════════════════════
        internal static void Mostrar(System.Windows.Forms.IWin32Window objDono, int iConversa_ID)
        {
            // ShowDialog does not dispose the form when it closes, so the using block disposes it
            // once the dialog returns.
            using (frmChat_Grupo frm = new frmChat_Grupo())
            {
                // Must be set before ShowDialog, because ShowDialog fires Shown, and Shown starts
                // the Recarregar that reads this field.
                frm.myConversa_ID = iConversa_ID;

                // Runs before the first paint, so the action buttons never flash visible before
                // the role is known.
                frm.Aplicar_Textos();

                // Blocks until the user closes the form, either with Fechar (the CancelButton, so
                // Esc also works) or by the Close that follows a successful leave.
                frm.ShowDialog(objDono);
            }
        }

        // ════════════════════════════════════════════════════════════════════════
        // Aplicar_Textos
        // Nomes fixos da tela — entram aqui a primeira vez que ela abre.
        // ════════════════════════════════════════════════════════════════════════
        private void Aplicar_Textos()
        {
            // Placeholder title. A successful Recarregar replaces it with the group title
            // formatted with the group name.
            Text = Idiomas.Mensagens_Telas.Chat__Menu_Participantes;

            simpleButton_Adicionar.Text = Idiomas.Mensagens_Telas.Chat__Grupo_Adicionar;
            simpleButton_Renomear.Text = Idiomas.Mensagens_Telas.Chat__Grupo_Renomear;
            simpleButton_Sair.Text = Idiomas.Mensagens_Telas.Chat__Grupo_Sair;
            // Fechar is never hidden. It is the only action open to someone who is not, or is no
            // longer, a member.
            simpleButton_Fechar.Text = Idiomas.Mensagens_Telas.Chat__Fechar;

            // As ações ficam ocultas até o retorno do servidor indicar o papel do
            // usuário no grupo.
            simpleButton_Adicionar.Visible = false;
            simpleButton_Renomear.Visible = false;
            simpleButton_Sair.Visible = false;
        }

        // ════════════════════════════════════════════════════════════════════════
        // Recarregar
        // Busca o grupo e monta a lista. Uma falha só mostra a mensagem.
        // ════════════════════════════════════════════════════════════════════════
        private async Task Recarregar()
        {
            // With no active chat context or no conversation there is nothing to fetch, so the
            // form keeps its placeholder texts, hidden actions and empty grid.
            if (!Chat_Contexto.Ativo || myConversa_ID == 0)
            {
                return;
            }

            // Read once on the UI thread. The background call and the later match for the user's
            // own entry then use the same ID, even if the context changes meanwhile.
            string sUsuario_ID = Chat_Contexto.Usuario_ID;
            int iConversa_ID = myConversa_ID;

            string sNome_Grupo = string.Empty;
            List<Chat_Participante> lstParticipantes = null;

            // The transport reports failure by returning an Exception rather than throwing. Null
            // means success, with the name and list filled through the out parameters. After the
            // await, execution continues on the UI thread, so the code below can touch controls.
            Exception objErro = await Task.Run(() =>
                Chat_Contexto.Transporte.Listar_Participantes(sUsuario_ID, iConversa_ID, out sNome_Grupo, out lstParticipantes));

            // The user may have closed the dialog while the call was running. Stopping here avoids
            // writing to controls that have already been disposed.
            if (IsDisposed)
            {
                return;
            }

            // On failure the previous list, role and buttons stay exactly as they were.
            if (objErro != null)
            {
                Mostrar_Erro(objErro);

                return;
            }

            // Replaced wholesale, so a member removed on the server disappears instead of
            // lingering from an older load.
            myParticipantes = lstParticipantes;

            // A blank name from the server keeps the previous one, so the title and prompts are
            // not emptied by a reply without a name.
            if (!string.IsNullOrWhiteSpace(sNome_Grupo))
            {
                myNome_Grupo = sNome_Grupo;
            }

            // Matches the user's own entry ignoring case. If the user is no longer in the list,
            // for example after being removed, objEu is null and both flags below become false,
            // which hides all three action buttons.
            Chat_Participante objEu = lstParticipantes.FirstOrDefault((Chat_Participante p) =>
                string.Equals(p.Usuario_ID, sUsuario_ID, StringComparison.OrdinalIgnoreCase));

            myParticipa = objEu != null;
            // Ownership needs membership. A member flagged as owner gives true and true, a plain
            // member gives false and true, and a missing user gives false and false.
            myDono = objEu != null && objEu.Dono;

            Text = string.Format(
                Idiomas.Mensagens_Telas.Chat__Grupo_Titulo,
                myNome_Grupo);

            // The hint is chosen by ownership only, so a non-member sees the same hint as a plain
            // member.
            labelControl_Dica.Text = myDono ? Idiomas.Mensagens_Telas.Chat__Grupo_Dica_Dono : Idiomas.Mensagens_Telas.Chat__Grupo_Dica_Membro;

            // Adicionar e renomear ficam com o dono; sair, com quem participa.
            simpleButton_Adicionar.Visible = myDono;
            simpleButton_Renomear.Visible = myDono;
            // Leave follows membership, not ownership, so an owner can leave too.
            simpleButton_Sair.Visible = myParticipa;

            // One tile item per member, in the server's order. The initials come from the display
            // name before the "you" suffix is added to the user's own name, so the suffix never
            // changes the avatar letters.
            List<Chat_Item_Pessoa> lst = lstParticipantes
                .Select((Chat_Participante p) =>
                {
                    // Same case-insensitive rule as the earlier match, so exactly the user's own
                    // tile gets the suffix.
                    bool eu = string.Equals(p.Usuario_ID, sUsuario_ID, StringComparison.OrdinalIgnoreCase);
                    string sNome = Chat_Contexto.Nome_Exibicao(p.Nome);

                    return new Chat_Item_Pessoa
                    {
                        Usuario_ID = p.Usuario_ID,
                        Nome = eu ? sNome + " (" + Idiomas.Mensagens_Telas.Chat__Grupo_Voce + ")" : sNome,
                        Iniciais = Chat_Contexto.Iniciais(sNome),

                        // Bloqueado tem precedência sobre a presença na linha
                        // debaixo do nome.
                        Detalhe = p.Bloqueado ? Idiomas.Mensagens_Telas.Chat__Bloqueado_Marca : Chat_Contexto.Texto_Presenca(p.Presenca),
                        Presenca_Classe = Chat_Contexto.Classe_Presenca(p.Presenca),

                        // O selo de dono só aparece no cartão do dono; a classe
                        // "oculto" do gabarito esconde-o nos demais.
                        Dono = Idiomas.Mensagens_Telas.Chat__Grupo_Dono,
                        Dono_Classe = p.Dono ? "visivel" : "oculto",
                        Eh_Dono = p.Dono
                    };
                })
                .ToList();

            // A new list each time, so the grid rebinds rather than editing rows in place.
            gridControl_Participantes.DataSource = lst;

            // Called after binding so the tile width fits the grid even if no resize event
            // follows.
            Ajustar_Largura();
        }

        // ════════════════════════════════════════════════════════════════════════
        // Mostrar_Menu
        // Abre o menu de tratamento da pessoa no cartão clicado.
        // ════════════════════════════════════════════════════════════════════════
        private void Mostrar_Menu(Chat_Item_Pessoa objItem)
        {
            // Só quem administra o grupo mexe nos participantes, e nunca com outra
            // operação em curso.
            if (objItem == null || !myDono || myOcupado)
            {
                // Plain members, non-members and clicks made while an operation is running get no
                // menu at all. Clicking a tile then does nothing.
                return;
            }

            // Used only to leave out Remove on the user's own tile. The ownership item is still
            // offered there.
            bool eu = string.Equals(objItem.Usuario_ID, Chat_Contexto.Usuario_ID, StringComparison.OrdinalIgnoreCase);

            // Finds the member behind the tile in the stored list. If no member matches, no menu
            // opens.
            Chat_Participante objParticipante = myParticipantes.FirstOrDefault((Chat_Participante p) =>
                p.Usuario_ID == objItem.Usuario_ID);

            if (objParticipante == null)
            {
                return;
            }

            // The menu always holds one ownership item, plus Remove for anyone else. An owner
            // clicking their own tile therefore sees only the take-ownership item.
            DXPopupMenu objMenu = new DXPopupMenu();

            // Posse do grupo: dá a quem não é dono, retira de quem é.
            if (!objParticipante.Dono)
            {
                DXMenuItem objTornarDono = new DXMenuItem(Idiomas.Mensagens_Telas.Chat__Grupo_Tornar_Dono);
                objTornarDono.Click += (s, e) => Definir_Dono(objParticipante, true);
                objMenu.Items.Add(objTornarDono);
            }
            else
            {
                DXMenuItem objTirarDono = new DXMenuItem(Idiomas.Mensagens_Telas.Chat__Grupo_Tirar_Dono);
                objTirarDono.Click += (s, e) => Definir_Dono(objParticipante, false);
                objMenu.Items.Add(objTirarDono);
            }

            // Remover, separado do anterior — não vale para a própria pessoa.
            if (!eu)
            {
                DXMenuItem objRemover = new DXMenuItem(Idiomas.Mensagens_Telas.Chat__Grupo_Remover)
                {
                    BeginGroup = true
                };

                objRemover.Click += (s, e) => Remover(objParticipante);

                objMenu.Items.Add(objRemover);
            }

            // The menu opens at the current mouse position, converted to grid client coordinates,
            // with the grid's look and menu manager.
            DevExpress.Utils.Menu.MenuManagerHelper.ShowMenu(
                objMenu,
                gridControl_Participantes.LookAndFeel,
                gridControl_Participantes.MenuManager,
                gridControl_Participantes,
                gridControl_Participantes.PointToClient(System.Windows.Forms.Control.MousePosition));
        }

        // ════════════════════════════════════════════════════════════════════════
        // Definir_Dono
        // Dá ou retoma a posse do grupo numa operação só.
        // ════════════════════════════════════════════════════════════════════════
        private async Task Definir_Dono(Chat_Participante objParticipante, bool bDono)
        {
            // Taken before the call, so the background action sends the values current at click
            // time.
            string sUsuario_ID = Chat_Contexto.Usuario_ID;
            int iSessao_ID = Chat_Contexto.Sessao_ID;

            // Executar returns false without sending anything if another operation is running. On
            // success the reload may change myDono and hide the owner actions.
            await Executar(() => Chat_Contexto.Transporte.Definir_Dono(sUsuario_ID, myConversa_ID, objParticipante.Usuario_ID, bDono, iSessao_ID));
        }

        // ════════════════════════════════════════════════════════════════════════
        // Remover
        // Tira a pessoa do grupo depois de confirmar em janela própria.
        // ════════════════════════════════════════════════════════════════════════
        private async Task Remover(Chat_Participante objParticipante)
        {
            string sMensagem = string.Format(
                    Idiomas.Mensagens_Telas.Chat__Grupo_Remover_Pergunta,
                    Chat_Contexto.Nome_Exibicao(objParticipante.Nome));

            // Any answer other than Yes, including closing the box, cancels without contacting the
            // server.
            if (XtraMessageBox.Show(this, sMensagem, GlobalUtil.Titulo_Sistema, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
            {
                return;
            }

            string sUsuario_ID = Chat_Contexto.Usuario_ID;
            int iSessao_ID = Chat_Contexto.Sessao_ID;

            // The removed member is gone from the screen only after Executar reloads from the
            // server.
            await Executar(() => Chat_Contexto.Transporte.Remover_Participante(sUsuario_ID, myConversa_ID, objParticipante.Usuario_ID, iSessao_ID));
        }

        // ════════════════════════════════════════════════════════════════════════
        // Adicionar
        // Pergunta quem são os novos participantes e os adiciona ao grupo.
        // ════════════════════════════════════════════════════════════════════════
        private async Task Adicionar()
        {
            // A false result means the picker was cancelled, and nothing is sent.
            if (!frmChat_Pessoas.Escolher_Para_Adicionar(
                    this,
                    myNome_Grupo,
                    myParticipantes.Select((Chat_Participante p) => p.Usuario_ID), out List<string> lstPessoas))
            {
                return;
            }

            string sUsuario_ID = Chat_Contexto.Usuario_ID;
            int iSessao_ID = Chat_Contexto.Sessao_ID;

            // The picked IDs go in one call. The tiles for them appear only through the reload
            // that follows success.
            await Executar(() => Chat_Contexto.Transporte.Adicionar_Participantes(sUsuario_ID, myConversa_ID, lstPessoas, iSessao_ID));
        }

        // ════════════════════════════════════════════════════════════════════════
        // Renomear
        // Troca o nome do grupo.
        // ════════════════════════════════════════════════════════════════════════
        private async Task Renomear()
        {
            // The current name is prefilled. The ref argument comes back holding the edited text.
            string sNome = myNome_Grupo;

            BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios objForm = new BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios();

            // A false result means the text window was cancelled, and the group keeps its name.
            if (!objForm.CALTARIX_Exibir_Janela_TextEdit(Idiomas.Mensagens_Telas.Chat__Grupo_Renomear, Idiomas.Mensagens_Telas.Chat__Grupo_Renomear_Instrucao, true, ref sNome, false))
            {
                return;
            }

            string sUsuario_ID = Chat_Contexto.Usuario_ID;
            int iSessao_ID = Chat_Contexto.Sessao_ID;

            // The new title comes from the reload, which keeps the previous name if the server
            // returns a blank one.
            await Executar(() => Chat_Contexto.Transporte.Renomear_Grupo(sUsuario_ID, myConversa_ID, sNome, iSessao_ID));
        }

        // ════════════════════════════════════════════════════════════════════════
        // Sair
        // Sai do grupo e fecha a tela.
        // ════════════════════════════════════════════════════════════════════════
        private async Task Sair()
        {
            string sMensagem = string.Format(
                    Idiomas.Mensagens_Telas.Chat__Grupo_Sair_Pergunta,
                    myNome_Grupo);

            // As in Remover, anything but Yes cancels.
            if (XtraMessageBox.Show(this, sMensagem, GlobalUtil.Titulo_Sistema, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
            {
                return;
            }

            string sUsuario_ID = Chat_Contexto.Usuario_ID;
            int iSessao_ID = Chat_Contexto.Sessao_ID;

            // The dialog closes only when the leave succeeded and the reload finished. After a
            // failure, or while another operation is running, it stays open.
            if (await Executar(() => Chat_Contexto.Transporte.Sair_Grupo(sUsuario_ID, myConversa_ID, iSessao_ID)))
            {
                Close();
            }
        }

        // ════════════════════════════════════════════════════════════════════════
        // Executar
        // Roda uma operação e atualiza a tela — tudo travado enquanto ela corre,
        // para duas ações em sequência nunca se sobreporem.
        // ════════════════════════════════════════════════════════════════════════
        private async Task<bool> Executar(Func<Exception> objAcao)
        {
            // Guards against overlap: a second call while one is running returns false without
            // running its action, and callers cannot tell this apart from a failure.
            if (myOcupado)
            {
                return false;
            }

            // Set before the first await, so a click handled during the await already sees the
            // form as busy.
            myOcupado = true;

            try
            {
                // The action runs on the thread pool and follows the transport rule: a null return
                // means success.
                Exception objErro = await Task.Run(objAcao);

                if (IsDisposed)
                {
                    // Returning false here also keeps Sair from calling Close on a form that is
                    // already disposed.
                    return false;
                }

                if (objErro != null)
                {
                    // The list is not reloaded after a failure, so the screen shows the state from
                    // before the attempt.
                    Mostrar_Erro(objErro);

                    return false;
                }

                // Recarrega com o que o servidor gravou de fato, em vez de só
                // remover o que acabou de ser mexido no cliente.
                await Recarregar();

                // True only after the reload has finished. myOcupado stays true throughout the
                // reload, so tile menus stay blocked until the new list is bound.
                return true;
            }
            finally
            {
                // In finally, so the busy flag is cleared on every exit: success, failure,
                // disposal or an exception thrown by the action.
                myOcupado = false;
            }
        }

        // ════════════════════════════════════════════════════════════════════════
        // Mostrar_Erro
        // Mostra o erro da operação.
        // ════════════════════════════════════════════════════════════════════════
        private static void Mostrar_Erro(Exception ex)
        {
            Util.Trabalho.Descansar();

            // Static and free of form state. The error goes to the shared handler with null as the
            // second argument.
            Util.Erros.Processar_Erro(ex, null);
        }

        // ════════════════════════════════════════════════════════════════════════
        // Ajustar_Largura
        // O cartão ocupa a largura do grid, menos a barra de rolagem, mantendo a
        // altura configurada.
        // ════════════════════════════════════════════════════════════════════════
        private void Ajustar_Largura()
        {
            // The tile takes the grid's client width minus the vertical scroll bar and a 4-pixel
            // margin, with a floor of 120. For example, a width of 474 and a scroll bar of 17 give
            // 474 - 17 - 4 = 453. A grid 100 wide would give a negative value, so the floor
            // applies and the tile is 120.
            int iLargura = Math.Max(
                120,
                gridControl_Participantes.ClientSize.Width - System.Windows.Forms.SystemInformation.VerticalScrollBarWidth - 4);

            System.Drawing.Size objTamanho = tileView_Participantes.OptionsTiles.ItemSize;

            // ItemSize is assigned only when the width really changes, so repeated Resize events
            // at the same width do not reset the tile options. The height from the designer, 44,
            // is kept.
            if (objTamanho.Width != iLargura)
            {
                tileView_Participantes.OptionsTiles.ItemSize = new System.Drawing.Size(iLargura, objTamanho.Height);
            }
        }
    }
}
