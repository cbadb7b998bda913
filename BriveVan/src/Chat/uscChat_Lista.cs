/*
 * Shows the chat side panel: a header with the status combo, a phrase box and a search box, above
 * three tab pages of HTML tiles for conversations, contacts and message search results. The host
 * pushes data in through Configurar, Exibir_Conversas and Exibir_Contatos. Each rebuild turns the
 * stored summaries into row items, filtered by the search text, and the templates bind those items
 * by property name. Clicks and double clicks on a tile become a Chat_Alvo raised through
 * CALTARIX_Conversa_Escolhida, except a right click on a conversation, which opens a menu.
 * Searching, pinning, muting, group creation and status changes run their transport call inside
 * Task.Run and update the controls once the await returns, with flags that block re-entry while a
 * load or search is under way.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Controls;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Tile;
using DevExpress.XtraGrid.Views.Tile.ViewInfo;
using DevExpress.XtraTab;
using static BriveVan.Util;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Chat;

namespace BriveVan.Chat
{
    /// <summary>
    /// Side panel with three tabs: conversations, contacts and message search. Choices leave the
    /// control only through its events, and all server calls go through Chat_Contexto.Transporte on
    /// a worker thread.
    /// </summary>
    public class uscChat_Lista : XtraUserControl
    {
        // Constantes

        private const int cntBusca_Qtde = 100;

        /// <summary>
        /// The order here must match the combo items built in Configurar, because the selected
        /// index of the combo is used directly as an index into this array. Reordering one list
        /// without the other saves the wrong status.
        /// </summary>
        private static readonly Chat_Status[] cntStatus =
        {
            Chat_Status.Disponivel,
            Chat_Status.Ausente,
            Chat_Status.Ocupado,
            Chat_Status.Invisivel
        };

        /// <summary>
        /// Each ${Name} inserts the value of the row property with that name, and each
        /// dx-class="{Name}" adds that property's value as an extra class. The conversation row
        /// item must therefore expose Iniciais, Nome, Previa, Hora, Nao_Lidas and the seven
        /// *_Classe properties.
        /// </summary>
        private const string cntTemplate_Conversa =
            "<div class=\"item\" dx-class=\"{Leitura_Classe}\">\r\n" +
            "    <div class=\"avatar\">${Iniciais}</div>\r\n" +
            "    <div class=\"meio\">\r\n" +
            "        <div class=\"linha-nome\">\r\n" +
            "            <div class=\"ponto\" dx-class=\"{Presenca_Classe}\"></div>\r\n" +
            "            <div class=\"nome\">${Nome}</div>\r\n" +
            "            <div class=\"marca-lista\" dx-class=\"{Fixada_Classe}\">📌</div>\r\n" +
            "            <div class=\"marca-lista\" dx-class=\"{Silenciada_Classe}\">🔕</div>\r\n" +
            "        </div>\r\n" +
            "        <div class=\"previa\">${Previa}</div>\r\n" +
            "    </div>\r\n" +
            "    <div class=\"fim\">\r\n" +
            "        <div class=\"hora\">${Hora}</div>\r\n" +
            "        <div class=\"linha-badge\">\r\n" +
            "            <div class=\"arroba\" dx-class=\"{Mencao_Classe}\">@</div>\r\n" +
            "            <div class=\"badge\" dx-class=\"{Badge_Classe}\">${Nao_Lidas}</div>\r\n" +
            "        </div>\r\n" +
            "    </div>\r\n" +
            "</div>";

        /// <summary>
        /// Search rows have no presence dot, badge or marks, so every value here is plain text
        /// taken from Chat_Item_Busca.
        /// </summary>
        private const string cntTemplate_Busca =
            "<div class=\"item\">\r\n" +
            "    <div class=\"avatar\">${Iniciais}</div>\r\n" +
            "    <div class=\"meio\">\r\n" +
            "        <div class=\"linha-nome\">\r\n" +
            "            <div class=\"nome\">${Conversa}</div>\r\n" +
            "        </div>\r\n" +
            "        <div class=\"previa\">${Texto}</div>\r\n" +
            "    </div>\r\n" +
            "    <div class=\"fim\">\r\n" +
            "        <div class=\"hora\">${Hora}</div>\r\n" +
            "    </div>\r\n" +
            "</div>";

        /// <summary>
        /// The second line of a contact tile shows Presenca_Texto, which already joins the presence
        /// text and the phrase, so Frase has no placeholder of its own.
        /// </summary>
        private const string cntTemplate_Contato =
            "<div class=\"item\">\r\n" +
            "    <div class=\"avatar\">${Iniciais}</div>\r\n" +
            "    <div class=\"meio\">\r\n" +
            "        <div class=\"linha-nome\">\r\n" +
            "            <div class=\"ponto\" dx-class=\"{Presenca_Classe}\"></div>\r\n" +
            "            <div class=\"nome\">${Nome}</div>\r\n" +
            "        </div>\r\n" +
            "        <div class=\"previa\">${Presenca_Texto}</div>\r\n" +
            "    </div>\r\n" +
            "</div>";

        private const string cntEstilo_Lista =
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
            ".nao-lida .nome{\r\n" +
            "    font-family: 'Segoe UI Semibold';\r\n" +
            "}\r\n" +
            ".previa{\r\n" +
            "    font-size: 8.25pt;\r\n" +
            "    color: @DisabledText;\r\n" +
            "    white-space: nowrap;\r\n" +
            "    overflow: hidden;\r\n" +
            "    text-overflow: ellipsis;\r\n" +
            "}\r\n" +
            ".nao-lida .previa{\r\n" +
            "    color: @WindowText;\r\n" +
            "}\r\n" +
            ".fim{\r\n" +
            "    display: flex;\r\n" +
            "    flex-direction: column;\r\n" +
            "    align-items: flex-end;\r\n" +
            "    margin-left: 6px;\r\n" +
            "}\r\n" +
            ".hora{\r\n" +
            "    font-size: 7.5pt;\r\n" +
            "    color: @DisabledText;\r\n" +
            "}\r\n" +
            ".badge{\r\n" +
            "    margin-top: 2px;\r\n" +
            "    min-width: 18px;\r\n" +
            "    height: 18px;\r\n" +
            "    padding: 0px 5px;\r\n" +
            "    border-radius: 9px;\r\n" +
            "    display: flex;\r\n" +
            "    align-items: center;\r\n" +
            "    justify-content: center;\r\n" +
            "    font-size: 7.5pt;\r\n" +
            "    color: @White;\r\n" +
            "    background-color: @Primary;\r\n" +
            "}\r\n" +
            ".badge-mudo{\r\n" +
            "    background-color: @DisabledText;\r\n" +
            "}\r\n" +
            ".marca-lista{\r\n" +
            "    margin-left: 4px;\r\n" +
            "    font-size: 8pt;\r\n" +
            "}\r\n" +
            ".linha-badge{\r\n" +
            "    display: flex;\r\n" +
            "    flex-direction: row;\r\n" +
            "    align-items: center;\r\n" +
            "}\r\n" +
            ".arroba{\r\n" +
            "    margin-top: 2px;\r\n" +
            "    margin-right: 4px;\r\n" +
            "    font-family: 'Segoe UI Semibold';\r\n" +
            "    font-size: 9pt;\r\n" +
            "    color: @Primary;\r\n" +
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
            "}";

        // Estado

        private bool myCarregando_Status;
        /// <summary>
        /// True only while Procurar_Mensagens waits for the server. A second Enter that arrives in
        /// that time is ignored.
        /// </summary>
        private bool myProcurando;
        /// <summary>
        /// Stays false until the first Exibir_Contatos call. It decides whether the contacts label
        /// says "loading" or "empty", and it is never set back to false.
        /// </summary>
        private bool myContatos_Carregados;

        /// <summary>
        /// The summaries last given to Exibir_Conversas, kept as the same list object.
        /// Definir_Preferencia later changes Fixada and Silenciada on these items and replaces the
        /// list with a reordered copy.
        /// </summary>
        private List<Chat_Conversa_Resumo> myConversas = new List<Chat_Conversa_Resumo>();
        /// <summary>
        /// Never null, because Exibir_Contatos swaps a null argument for an empty list.
        /// Pegar_Contato searches it directly.
        /// </summary>
        private List<Chat_Contato> myContatos = new List<Chat_Contato>();
        /// <summary>
        /// Maps a user ID to that user's presence. Only Exibir_Contatos fills it, and
        /// Aplicar_Filtro_Conversas reads it to colour the dot of individual conversations.
        /// </summary>
        private Dictionary<string, Chat_Presenca> myPresencas = new Dictionary<string, Chat_Presenca>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// The trimmed phrase last confirmed by the server, or the one given to Configurar.
        /// Gravar_Frase_Se_Mudou compares against it to decide whether to save.
        /// </summary>
        private string myFrase_Gravada = string.Empty;

        // Controles

        private IContainer components;
        private PanelControl panelControl_Topo;
        private PanelControl panelControl_Cabecalho;
        private LabelControl labelControl_Titulo;
        /// <summary>
        /// Its items carry the values 0 to 3 and image indexes 0 to 3, in the same order as
        /// cntStatus.
        /// </summary>
        private ImageComboBoxEdit imageComboBoxEdit_Status;
        private SimpleButton simpleButton_Fechar;
        private TextEdit textEdit_Frase;
        /// <summary>
        /// Every change filters conversations and contacts locally. Only Enter starts a server
        /// search of message text.
        /// </summary>
        private TextEdit textEdit_Procurar;
        private XtraTabControl xtraTabControl_Lista;
        private XtraTabPage xtraTabPage_Conversas;
        private GridControl gridControl_Conversas;
        private TileView tileView_Conversas;
        private TileViewColumn tileViewColumn_Conversas_ID;
        private TileViewColumn tileViewColumn_Conversas_Nome;
        private TileViewColumn tileViewColumn_Conversas_Iniciais;
        private TileViewColumn tileViewColumn_Conversas_Previa;
        private TileViewColumn tileViewColumn_Conversas_Hora;
        private TileViewColumn tileViewColumn_Conversas_Nao_Lidas;
        private TileViewColumn tileViewColumn_Conversas_Badge_Classe;
        private TileViewColumn tileViewColumn_Conversas_Leitura_Classe;
        private TileViewColumn tileViewColumn_Conversas_Presenca_Classe;
        private TileViewColumn tileViewColumn_Conversas_Mencao_Classe;
        private TileViewColumn tileViewColumn_Conversas_Fixada_Classe;
        private TileViewColumn tileViewColumn_Conversas_Silenciada_Classe;
        private LabelControl labelControl_Sem_Conversas;
        private XtraTabPage xtraTabPage_Contatos;
        private LabelControl labelControl_Sem_Contatos;
        private GridControl gridControl_Contatos;
        private TileView tileView_Contatos;
        private TileViewColumn tileViewColumn_Contatos_Usuario_ID;
        private TileViewColumn tileViewColumn_Contatos_Nome;
        private TileViewColumn tileViewColumn_Contatos_Iniciais;
        private TileViewColumn tileViewColumn_Contatos_Frase;
        private TileViewColumn tileViewColumn_Contatos_Presenca_Texto;
        private TileViewColumn tileViewColumn_Contatos_Presenca_Classe;
        private SimpleButton simpleButton_Novo_Grupo;
        private XtraTabPage xtraTabPage_Mensagens;
        private GridControl gridControl_Busca;
        private TileView tileView_Busca;
        private TileViewColumn tileViewColumn_Busca_ID;
        private TileViewColumn tileViewColumn_Busca_Conversa;
        private TileViewColumn tileViewColumn_Busca_Iniciais;
        private TileViewColumn tileViewColumn_Busca_Texto;
        private TileViewColumn tileViewColumn_Busca_Hora;
        private LabelControl labelControl_Busca;

        // Criação

        public uscChat_Lista()
        {
            // Must run first, because every statement below uses controls that InitializeComponent
            // creates.
            InitializeComponent();

            // All three lists share one style sheet. The class "oculto" is how the templates hide
            // a dot, badge, mark or "@" sign.
            tileView_Conversas.TileHtmlTemplate.Set(cntTemplate_Conversa, cntEstilo_Lista);
            tileView_Contatos.TileHtmlTemplate.Set(cntTemplate_Contato, cntEstilo_Lista);
            tileView_Busca.TileHtmlTemplate.Set(cntTemplate_Busca, cntEstilo_Lista);

            // The click arrives on an element of the tile's HTML, and e.Row is the row item bound
            // to that tile, a Chat_Item_Conversa here.
            tileView_Conversas.HtmlElementMouseClick += (s, e) =>
            {
                // The right button opens the pin and mute menu instead of opening the
                // conversation. Contacts and search rows have no menu.
                if (e.MouseArgs.Button == MouseButtons.Right)
                    Mostrar_Menu_Conversa(e.Row as Chat_Item_Conversa);
                else
                    Escolher(e.Row, false);
            };
            // Contact and search tiles open their target on a click with any mouse button.
            tileView_Contatos.HtmlElementMouseClick += (s, e) => Escolher(e.Row, false);
            tileView_Busca.HtmlElementMouseClick += (s, e) => Escolher(e.Row, false);

            // The message search grid gets the same double-click and width handling as the other
            // two grids, wired separately here.
            gridControl_Busca.DoubleClick += (s, e) => Duplo_Clique(gridControl_Busca, tileView_Busca);
            gridControl_Busca.Resize += (s, e) => Ajustar_Largura(gridControl_Busca, tileView_Busca);

            simpleButton_Novo_Grupo.Click += (s, e) => Criar_Grupo();

            textEdit_Procurar.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Keeps Enter from reaching the editor as a key press.
                    e.SuppressKeyPress = true;
                    // This is the only place a server search starts. A search shorter than two
                    // characters still switches to the messages tab and shows the instructions.
                    Procurar_Mensagens();
                }
            };

            // Duplo clique escolhe a linha (abre em uma janela independente)

            gridControl_Conversas.DoubleClick += (s, e) => Duplo_Clique(gridControl_Conversas, tileView_Conversas);
            gridControl_Contatos.DoubleClick += (s, e) => Duplo_Clique(gridControl_Contatos, tileView_Contatos);

            // A largura das linhas acompanha a do painel

            gridControl_Conversas.Resize += (s, e) => Ajustar_Largura(gridControl_Conversas, tileView_Conversas);
            gridControl_Contatos.Resize += (s, e) => Ajustar_Largura(gridControl_Contatos, tileView_Contatos);

            // Busca local

            textEdit_Procurar.EditValueChanged += (s, e) => Aplicar_Filtro();

            // Pede os contatos sempre que a aba é aberta

            xtraTabControl_Lista.SelectedPageChanged += (s, e) =>
            {
                // Contacts are requested every time the tab is selected, not only the first time.
                if (xtraTabControl_Lista.SelectedTabPage == xtraTabPage_Contatos)
                    CALTARIX_Contatos_Solicitados?.Invoke(this, EventArgs.Empty);
            };

            // Cabeçalho

            simpleButton_Fechar.Click += (s, e) => CALTARIX_Fechar_Solicitado?.Invoke(this, EventArgs.Empty);

            // Configurar's loading flag stops this handler from saving while the combo is being
            // filled.
            imageComboBoxEdit_Status.SelectedIndexChanged += (s, e) => Gravar_Status();

            textEdit_Frase.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter)
                {
                    e.SuppressKeyPress = true;
                    // Saving on Enter and on leaving the box both go through the same comparison,
                    // so pressing Enter and then tabbing away sends one save, not two.
                    Gravar_Frase_Se_Mudou();
                }
            };
            textEdit_Frase.Leave += (s, e) => Gravar_Frase_Se_Mudou();
        }

        // Eventos

        public event EventHandler<Chat_Abrir_EventArgs> CALTARIX_Conversa_Escolhida;
        public event EventHandler CALTARIX_Fechar_Solicitado;
        public event EventHandler CALTARIX_Contatos_Solicitados;

        // Sets

        internal void Configurar(Chat_Status eStatus, string sFrase)
        {
            // Every text comes from Idiomas. Configurar can be called again to refresh the texts,
            // because the combo items are cleared before they are added again.
            labelControl_Titulo.Text = Idiomas.Mensagens_Telas.Chat__Titulo;
            xtraTabPage_Conversas.Text = Idiomas.Mensagens_Telas.Chat__Aba_Conversas;
            xtraTabPage_Contatos.Text = Idiomas.Mensagens_Telas.Chat__Aba_Contatos;
            textEdit_Procurar.Properties.NullValuePrompt = Idiomas.Mensagens_Telas.Chat__Procurar;
            textEdit_Frase.Properties.NullValuePrompt = Idiomas.Mensagens_Telas.Chat__Frase;
            labelControl_Sem_Conversas.Text = Idiomas.Mensagens_Telas.Chat__Sem_Conversas;
            labelControl_Sem_Contatos.Text = Idiomas.Mensagens_Telas.Chat__Contatos_Carregando;
            // Until the first contact list arrives, the label shows the loading text.
            labelControl_Sem_Contatos.Visible = !myContatos_Carregados;
            simpleButton_Novo_Grupo.Text = Idiomas.Mensagens_Telas.Chat__Novo_Grupo;
            simpleButton_Novo_Grupo.ToolTip = Idiomas.Mensagens_Telas.Chat__Novo_Grupo_Dica;
            xtraTabPage_Mensagens.Text = Idiomas.Mensagens_Telas.Chat__Aba_Mensagens;
            labelControl_Busca.Text = Idiomas.Mensagens_Telas.Chat__Busca_Instrucao;

            simpleButton_Fechar.Text = Idiomas.Mensagens_Telas.Chat__Fechar;
            simpleButton_Fechar.ImageOptions.SvgImage = Chat_Imagens.Fechar;
            // The super tooltip repeats the button text as its title and adds the longer hint
            // below it.
            simpleButton_Fechar.CALTARIX_Criar_SuperToolTip(Idiomas.Mensagens_Telas.Chat__Fechar, null, Idiomas.Mensagens_Telas.Chat__Fechar_Dica);

            // While this flag is set, Gravar_Status returns at once. Setting SelectedIndex below
            // fires SelectedIndexChanged, and without the flag the incoming status would be sent
            // straight back to the server.
            myCarregando_Status = true;

            try
            {
                // The status images are created only once, on the first call, and later calls keep
                // the same image list.
                if (imageComboBoxEdit_Status.Properties.SmallImages == null)
                    imageComboBoxEdit_Status.Properties.SmallImages = Chat_Imagens.Criar_Bolinhas_Status();

                string[] cntOpcoes =
                {
                    Idiomas.Mensagens_Telas.Chat__Status_Disponivel,
                    Idiomas.Mensagens_Telas.Chat__Status_Ausente,
                    Idiomas.Mensagens_Telas.Chat__Status_Ocupado,
                    Idiomas.Mensagens_Telas.Chat__Status_Aparecer_Offline
                };

                imageComboBoxEdit_Status.Properties.Items.Clear();

                // Each item uses its position both as its value and as its image index, so image i
                // of Criar_Bolinhas_Status must belong to status i.
                for (int i = 0; i < cntOpcoes.Length; i++)
                    imageComboBoxEdit_Status.Properties.Items.Add(new ImageComboBoxItem(cntOpcoes[i], (object)i, i));

                // IndexOf returns -1 for a status missing from cntStatus, and the next line
                // replaces that with the first entry.
                int iPosicao = Array.IndexOf(cntStatus, eStatus);

                // A status that is not in cntStatus falls back to the first entry.
                imageComboBoxEdit_Status.SelectedIndex = iPosicao < 0 ? 0 : iPosicao;

                myFrase_Gravada = sFrase ?? string.Empty;
                // A blank phrase is shown as null so that NullValuePrompt appears instead of an
                // empty box.
                textEdit_Frase.EditValue = string.IsNullOrWhiteSpace(myFrase_Gravada) ? null : myFrase_Gravada;
            }
            finally
            {
                // Cleared in finally so that an exception while filling the combo cannot leave
                // status saving turned off for good.
                myCarregando_Status = false;
            }
        }

        /// <summary>
        /// Keeps the given list itself instead of a copy, then rebuilds the conversation tiles with
        /// the current search text.
        /// </summary>
        internal void Exibir_Conversas(List<Chat_Conversa_Resumo> lstConversas)
        {
            // A null list is treated as empty.
            myConversas = lstConversas ?? new List<Chat_Conversa_Resumo>();
            Aplicar_Filtro_Conversas();
        }

        internal void Exibir_Contatos(List<Chat_Contato> lstContatos)
        {
            myContatos = lstContatos ?? new List<Chat_Contato>();
            // Set before the filters run, so Aplicar_Filtro_Contatos already chooses the "empty"
            // text over "loading".
            myContatos_Carregados = true;

            // A new dictionary is built so users no longer in the list lose their dot. IDs match
            // without regard to case, and a repeated ID keeps the last contact's presence.
            myPresencas = new Dictionary<string, Chat_Presenca>(StringComparer.OrdinalIgnoreCase);

            foreach (Chat_Contato objContato in myContatos)
                myPresencas[objContato.Usuario_ID] = objContato.Presenca;

            // The contact tiles are rebuilt first, then the conversation tiles, because the
            // presence dots in conversations read the dictionary filled just above.
            Aplicar_Filtro_Contatos();

            // Atualiza a bolinha da presença nas conversas

            Aplicar_Filtro_Conversas();
        }

        /// <summary>
        /// Returns null when no contact matches, which is always the case before the first
        /// Exibir_Contatos call.
        /// </summary>
        internal Chat_Contato Pegar_Contato(string sUsuario_ID)
        {
            // Matches IDs without regard to case, the same rule as the presence dictionary.
            return myContatos.FirstOrDefault(c => string.Equals(c.Usuario_ID, sUsuario_ID, StringComparison.OrdinalIgnoreCase));
        }

        #region Filtro

        /// <summary>
        /// Runs on every change of the search text. Only the two local lists are rebuilt, and the
        /// message search results stay until the next Enter.
        /// </summary>
        private void Aplicar_Filtro()
        {
            Aplicar_Filtro_Conversas();
            Aplicar_Filtro_Contatos();
        }

        /// <summary>
        /// EditValue may be null when the box is empty, hence the fallback before Convert.ToString.
        /// </summary>
        private string Texto_Procurado()
        {
            // The text is trimmed, so a search made only of spaces counts as empty and shows all
            // rows.
            return Convert.ToString(textEdit_Procurar.EditValue ?? string.Empty).Trim();
        }

        /// <summary>
        /// A null text is searched as an empty string, so it matches only a blank search. For
        /// example, "ana" is found in "Mariana" and in "ANA".
        /// </summary>
        private static bool Contem(string sTexto, string sProcurado)
        {
            // A blank search matches everything. Otherwise the match is a substring test that
            // ignores case under the current culture.
            if (sProcurado.Length == 0) return true;

            return (sTexto ?? string.Empty).IndexOf(sProcurado, StringComparison.CurrentCultureIgnoreCase) >= 0;
        }

        /// <summary>
        /// Rebuilds the whole DataSource from myConversas in its current order. The filter tests
        /// only the display name, so text that appears only in the preview does not match.
        /// </summary>
        private void Aplicar_Filtro_Conversas()
        {
            string sProcurado = Texto_Procurado();

            List<Chat_Item_Conversa> lstItens = new List<Chat_Item_Conversa>();

            int iNao_Lidas_Total = 0;

            foreach (Chat_Conversa_Resumo objConversa in myConversas)
            {
                // The total counts every conversation, including those hidden by the current
                // filter, so typing in the search box never changes the tab count. For example,
                // unread counts of 3 and 4 give "(7)".
                iNao_Lidas_Total += objConversa.Nao_Lidas;

                // The displayed name depends on the type: Nome_Conversa receives both the group
                // name and the other user's display name, and the filter and the Alvo title below
                // reuse this same string.
                string sNome = Chat_Contexto.Nome_Conversa(objConversa.Tipo, objConversa.Nome_Grupo, Chat_Contexto.Nome_Exibicao(objConversa.Outro_Usuario_Nome));

                if (!Contem(sNome, sProcurado))
                    continue;

                string sPrevia = Chat_Contexto.Previa(objConversa);

                string sClassePresenca = "oculto";

                // The presence dot shows only for individual conversations whose other user is in
                // the contact list. Before contacts load, or for groups, it stays hidden.
                if (objConversa.Tipo == Chat_Tipo_Conversa.Individual && myPresencas.TryGetValue(objConversa.Outro_Usuario_ID, out Chat_Presenca ePresenca))
                    sClassePresenca = Chat_Contexto.Classe_Presenca(ePresenca);

                // Worked values: 150 unread shows "99+". With 0 unread the badge is hidden. A
                // muted conversation with 5 unread and no mentions gets "badge-mudo"; with 2
                // unread mentions it gets "badge" and shows "@". System conversations always show
                // the initial "A".
                lstItens.Add(new Chat_Item_Conversa
                {
                    ID = objConversa.ID,
                    Nome = sNome,
                    Iniciais = objConversa.Tipo == Chat_Tipo_Conversa.Sistema ? "A" : Chat_Contexto.Iniciais(sNome),
                    Previa = sPrevia,
                    Hora = Chat_Contexto.Hora_Curta(objConversa.Ultima_Data),
                    Nao_Lidas = objConversa.Nao_Lidas > 99 ? "99+" : objConversa.Nao_Lidas.ToString(),
                    Badge_Classe = objConversa.Nao_Lidas == 0 ? "oculto" : objConversa.Silenciada && objConversa.Mencoes_Nao_Lidas == 0 ? "badge-mudo" : "badge",
                    Fixada_Classe = objConversa.Fixada ? "visivel" : "oculto",
                    Silenciada_Classe = objConversa.Silenciada ? "visivel" : "oculto",
                    Leitura_Classe = objConversa.Nao_Lidas > 0 ? "nao-lida" : "lida",
                    Presenca_Classe = sClassePresenca,
                    Mencao_Classe = objConversa.Mencoes_Nao_Lidas > 0 ? "visivel" : "oculto",
                    Alvo = new Chat_Alvo()
                    {
                        Conversa_ID = objConversa.ID,
                        Tipo = objConversa.Tipo,
                        Titulo = sNome,
                        Outro_Usuario_ID = objConversa.Outro_Usuario_ID
                    }
                });
            }

            // Assigning a new list replaces all tiles at once, so the scroll position and focus do
            // not carry over from the old list.
            gridControl_Conversas.DataSource = lstItens;

            // The width is set again after each rebuild so the new tiles match the current panel
            // width without waiting for a resize.
            Ajustar_Largura(gridControl_Conversas, tileView_Conversas);

            // Shows only when there are no conversations at all. A filter that matches nothing
            // leaves the grid empty without this message.
            labelControl_Sem_Conversas.Visible = myConversas.Count == 0;

            // The tab title carries the unread total only when it is above zero, for example
            // "Conversas (7)".
            xtraTabPage_Conversas.Text = iNao_Lidas_Total > 0
                ? string.Format("{0} ({1})", Idiomas.Mensagens_Telas.Chat__Aba_Conversas, iNao_Lidas_Total)
                : Idiomas.Mensagens_Telas.Chat__Aba_Conversas;
        }

        /// <summary>
        /// The filter and the sort use the raw Nome, while the tile shows the name after
        /// Nome_Exibicao, so the visible order may differ from the displayed names' alphabetical
        /// order.
        /// </summary>
        private void Aplicar_Filtro_Contatos()
        {
            string sProcurado = Texto_Procurado();

            // Contacts with a blank name are dropped. Everyone not Offline comes first, then each
            // group is sorted by the raw name, not the display name.
            List<Chat_Item_Contato> lstItens = myContatos
                .Where(c => !string.IsNullOrWhiteSpace(c.Nome) && Contem(c.Nome, sProcurado))
                .OrderBy(c => c.Presenca == Chat_Presenca.Offline ? 1 : 0)
                .ThenBy(c => c.Nome)
                .Select(c =>
            {
                // The initials come from the displayed name, the same rule the conversation tiles
                // use.
                string sNome = Chat_Contexto.Nome_Exibicao(c.Nome);

                string sPresenca = Chat_Contexto.Texto_Presenca(c.Presenca);

                // Worked value: with a presence text P and a phrase F the line reads "P · F", and
                // with a blank phrase it reads just "P". Conversa_ID stays null when the contact
                // has no conversation yet.
                return new Chat_Item_Contato
                {
                    Usuario_ID = c.Usuario_ID,
                    Nome = sNome,
                    Iniciais = Chat_Contexto.Iniciais(sNome),
                    Frase = c.Frase,
                    Presenca_Texto = string.IsNullOrWhiteSpace(c.Frase) ? sPresenca : string.Format("{0} · {1}", sPresenca, c.Frase),
                    Presenca_Classe = Chat_Contexto.Classe_Presenca(c.Presenca),
                    Conversa_ID = c.Conversa_ID
                };
            }).ToList();

            gridControl_Contatos.DataSource = lstItens;

            Ajustar_Largura(gridControl_Contatos, tileView_Contatos);

            // The text is set on every rebuild even while the label is hidden, so it is already
            // correct when the list becomes empty.
            labelControl_Sem_Contatos.Text = myContatos_Carregados ? Idiomas.Mensagens_Telas.Chat__Contatos_Vazio :
                                                                     Idiomas.Mensagens_Telas.Chat__Contatos_Carregando;
            // Shows "loading" until the first contact list arrives, then "empty" whenever the
            // filter or the list leaves no rows.
            labelControl_Sem_Contatos.Visible = !myContatos_Carregados || lstItens.Count == 0;
        }

        /// <summary>
        /// Only search results use it, so a multi-line message shows as one line after the author's
        /// name.
        /// </summary>
        private static string Primeira_Linha(string sTexto)
        {
            // Turns every CR and LF into a space and trims the ends, so the whole text ends up on
            // one line. For example "a\r\nb" becomes "a  b", and null becomes an empty string.
            return (sTexto ?? string.Empty).Replace("\r", " ").Replace("\n", " ").Trim();
        }

        #endregion

        // Mensagens

        private async Task Procurar_Mensagens()
        {
            // When a search is already running or chat is inactive, the method returns before
            // switching tabs, so Enter does nothing visible.
            if (myProcurando || !Chat_Contexto.Ativo)
                return;

            string sTexto = Texto_Procurado();

            // The tab switches before the length check, so even a short or empty search brings the
            // messages tab forward.
            xtraTabControl_Lista.SelectedTabPage = xtraTabPage_Mensagens;

            // Fewer than two characters never reach the server. Old results are cleared and the
            // instructions come back, and the tab has already been switched above.
            if (sTexto.Length < 2)
            {
                gridControl_Busca.DataSource = null;
                labelControl_Busca.Text = Idiomas.Mensagens_Telas.Chat__Busca_Instrucao;
                labelControl_Busca.Visible = true;

                return;
            }

            // Blocks a second search from Enter while one is running. It is reset in finally, so
            // the error return and any exception also free it.
            myProcurando = true;

            // The old results stay in the grid below the "searching" text until the new list
            // replaces them.
            labelControl_Busca.Text = Idiomas.Mensagens_Telas.Chat__Busca_Procurando;
            labelControl_Busca.Visible = true;

            try
            {
                // Read on the UI thread so the pooled task does not touch Chat_Contexto for the
                // user ID.
                string sUsuario_ID = Chat_Contexto.Usuario_ID;
                // Filled through the out parameter inside the lambda. Because the lambda captures
                // this variable, its value is visible here after the await.
                List<Chat_Mensagem_Encontrada> lstEncontradas = null;

                // The user ID is read on the UI thread before the work moves to the pool. The
                // transport reports failure as a returned exception and fills the list through the
                // ref parameter. After the await, execution resumes on the UI thread, so the
                // controls can be updated.
                Exception ex = await Task.Run(() => Chat_Contexto.Transporte.Procurar_Mensagens(sUsuario_ID, null, sTexto, cntBusca_Qtde, out lstEncontradas));

                // On failure the label, already visible, shows the exception message, and the grid
                // is emptied so old results cannot be mistaken for new ones.
                if (ex != null)
                {
                    labelControl_Busca.Text = ex.Message;
                    gridControl_Busca.DataSource = null;

                    return;
                }

                // The request passes cntBusca_Qtde, which is 100, as the count, and the rows keep
                // the order in which the transport returned them.
                List<Chat_Item_Busca> lstItens = lstEncontradas.Select(m =>
                {
                    string sConversa = Chat_Contexto.Nome_Conversa(m.Tipo, m.Nome_Grupo, Chat_Contexto.Nome_Exibicao(m.Outro_Usuario_Nome));

                    // A message sent by the current user shows the localized "you" text, with the
                    // user ID compared without regard to case. Other authors show only their first
                    // name.
                    string sAutor = string.Equals(m.Remetente_ID, Chat_Contexto.Usuario_ID, StringComparison.OrdinalIgnoreCase) ? Idiomas.Mensagens_Telas.Chat__Voce : Chat_Contexto.Primeiro_Nome(m.Remetente_Nome);

                    // Alvo keeps Mensagem_ID, so a chosen result tells the handler which message
                    // to bring into view and not only which conversation to open.
                    return new Chat_Item_Busca
                    {
                        ID = m.Mensagem_ID,
                        Conversa = sConversa,
                        Iniciais = m.Tipo == Chat_Tipo_Conversa.Sistema ? "A" : Chat_Contexto.Iniciais(sConversa),
                        Texto = string.Format("{0}: {1}", sAutor, Primeira_Linha(m.Texto)),
                        Hora = Chat_Contexto.Hora_Curta(m.Data),
                        Alvo = new Chat_Alvo()
                        {
                            Conversa_ID = m.Conversa_ID,
                            Tipo = m.Tipo,
                            Titulo = sConversa,
                            Outro_Usuario_ID = m.Outro_Usuario_ID,
                            Mensagem_ID = m.Mensagem_ID
                        }
                    };
                }).ToList();

                gridControl_Busca.DataSource = lstItens;

                Ajustar_Largura(gridControl_Busca, tileView_Busca);

                // The "nothing found" text is always set but only shown when there are no rows.
                labelControl_Busca.Text = string.Format(Idiomas.Mensagens_Telas.Chat__Busca_Nada, sTexto);
                // Example: searching "ok" with no hits shows the formatted "nothing found" text
                // with "ok" in it, and any hit hides the label.
                labelControl_Busca.Visible = lstItens.Count == 0;
            }
            finally
            {
                myProcurando = false;
            }
        }

        /// <summary>
        /// Shared by all three grids. It runs on each resize and after each DataSource change, and
        /// only the width follows the panel, while the height keeps its value and ItemAutoHeight
        /// adjusts each tile.
        /// </summary>
        private static void Ajustar_Largura(GridControl objGrid, TileView objView)
        {
            // The tile width follows the client width minus the scroll bar width and a 4-pixel
            // margin, with 120 as the floor. For example, 338 - 17 - 4 = 317.
            int iLargura = Math.Max(120, objGrid.ClientSize.Width - SystemInformation.VerticalScrollBarWidth - 4);

            Size objTamanho = objView.OptionsTiles.ItemSize;

            // Assigns only when the width changed, so repeated resizes and reloads do not set the
            // same size again.
            if (objTamanho.Width != iLargura)
                objView.OptionsTiles.ItemSize = new Size(iLargura, objTamanho.Height);
        }

        /// <summary>
        /// bJanela is false for a single click and true for a double click, and it travels
        /// unchanged in Chat_Abrir_EventArgs.
        /// </summary>
        private void Escolher(object objLinha, bool bJanela)
        {
            Chat_Alvo objAlvo = null;

            // A conversation row passes its stored Alvo as it is. Search and contact rows build a
            // new one below.
            if (objLinha is Chat_Item_Conversa objConversa)
                objAlvo = objConversa.Alvo;

            // The search row's Alvo is copied field by field, so whoever handles the event gets
            // its own object and does not share the one held by the grid row.
            if (objLinha is Chat_Item_Busca objBusca)
                objAlvo = new Chat_Alvo()
                {
                    Conversa_ID = objBusca.Alvo.Conversa_ID,
                    Tipo = objBusca.Alvo.Tipo,
                    Titulo = objBusca.Alvo.Titulo,
                    Outro_Usuario_ID = objBusca.Alvo.Outro_Usuario_ID,
                    Mensagem_ID = objBusca.Alvo.Mensagem_ID
                };

            // A contact without a conversation gets Conversa_ID 0 and the Individual type, and the
            // handler is left to find or create the conversation with Outro_Usuario_ID.
            if (objLinha is Chat_Item_Contato objContato)
                objAlvo = new Chat_Alvo()
                {
                    Conversa_ID = objContato.Conversa_ID ?? 0,
                    Tipo = Chat_Tipo_Conversa.Individual,
                    Titulo = objContato.Nome,
                    Outro_Usuario_ID = objContato.Usuario_ID
                };

            // A null row, or a row of any other type, leaves objAlvo null and raises nothing.
            if (objAlvo != null)
                CALTARIX_Conversa_Escolhida?.Invoke(this, new Chat_Abrir_EventArgs(objAlvo, bJanela));
        }

        /// <summary>
        /// DoubleClick carries no mouse position, so the cursor position is read and hit-tested
        /// against the tiles here.
        /// </summary>
        private void Duplo_Clique(GridControl objGrid, TileView objView)
        {
            // Control.MousePosition is in screen coordinates, and CalcHitInfo needs coordinates
            // relative to the grid.
            Point objPonto = objGrid.PointToClient(Control.MousePosition);

            TileViewHitInfo objHit = objView.CalcHitInfo(objPonto);

            // A double click outside any tile gives a negative handle and is ignored.
            if (objHit == null || objHit.RowHandle < 0)
                return;

            // A double click passes true so the choice opens in its own window. A single click
            // passes false.
            Escolher(objView.GetRow(objHit.RowHandle), true);
        }

        #region Fixar / Silenciar

        /// <summary>
        /// Right clicks reach here from tileView_Conversas only. The row item gives only the ID,
        /// which is used to find the stored summary.
        /// </summary>
        private void Mostrar_Menu_Conversa(Chat_Item_Conversa objItem)
        {
            if (objItem == null || !Chat_Contexto.Ativo)
                return;

            // The menu acts on the stored summary, not on the display row, so the new values
            // survive the next rebuild of the list.
            var objConversa = myConversas.FirstOrDefault(c => c.ID == objItem.ID);

            // Returns without a menu when the summary is gone, for example when a new
            // Exibir_Conversas call replaced the list after the tile was drawn.
            if (objConversa == null)
                return;

            // A new menu is built on each right click, so its labels always match the current
            // Fixada and Silenciada values.
            DXPopupMenu objMenu = new DXPopupMenu();

            DXMenuItem objFixar = new DXMenuItem(objConversa.Fixada ? Idiomas.Mensagens_Telas.Chat__Menu_Desafixar : Idiomas.Mensagens_Telas.Chat__Menu_Fixar);

            // The handler negates the value at the moment of the click, so the label and the
            // action agree even if the menu stays open.
            objFixar.Click += (s, e) => Definir_Preferencia(objConversa, new bool?(!objConversa.Fixada), null);

            objMenu.Items.Add(objFixar);

            DXMenuItem objSilenciar = new DXMenuItem(objConversa.Silenciada ? Idiomas.Mensagens_Telas.Chat__Menu_Reativar : Idiomas.Mensagens_Telas.Chat__Menu_Silenciar);

            // Only the mute flag is sent. Passing null for the pin flag leaves it untouched both
            // on the server and in the local copy.
            objSilenciar.Click += (s, e) => Definir_Preferencia(objConversa, null, new bool?(!objConversa.Silenciada));

            objMenu.Items.Add(objSilenciar);

            // The menu opens at the cursor, converted to grid coordinates, with the grid's look
            // and feel and menu manager.
            MenuManagerHelper.ShowMenu(objMenu, gridControl_Conversas.LookAndFeel, gridControl_Conversas.MenuManager, gridControl_Conversas, gridControl_Conversas.PointToClient(Control.MousePosition));
        }

        private async Task Definir_Preferencia(Chat_Conversa_Resumo objConversa, bool? bFixada, bool? bSilenciada)
        {
            // Both values are read on the UI thread before the work moves to the pool, and the
            // lambda captures only these copies.
            string sUsuario_ID = Chat_Contexto.Usuario_ID;
            int iConversa_ID = objConversa.ID;

            // The transport reports failure as a returned exception instead of throwing it, so the
            // await here is not expected to raise.
            Exception ex = await Task.Run(() => Chat_Contexto.Transporte.Definir_Preferencia(sUsuario_ID, iConversa_ID, bFixada, bSilenciada));

            if (ex != null)
            {
                // The busy state ends before the error is shown, because Erros.Processar_Erro may
                // show a dialog.
                Trabalho.Descansar();
                Erros.Processar_Erro(ex);

                return;
            }

            // A null flag was not sent and stays as it is. The local copy changes only after the
            // server call succeeded.
            if (bFixada.HasValue) objConversa.Fixada = bFixada.Value;
            // When both flags are given, both are applied. The menu sends only one at a time.
            if (bSilenciada.HasValue) objConversa.Silenciada = bSilenciada.Value;

            // Reordena: fixadas no topo

            myConversas = myConversas.OrderByDescending(c => c.Fixada).ThenByDescending(c => c.Ultima_Mensagem_ID).ToList();

            // The list was reordered just above: pinned first, then by Ultima_Mensagem_ID from
            // highest to lowest. For example, pinned 5, unpinned 9 and pinned 7 end up as 7, 5, 9.
            // The tiles are then rebuilt under the current search text.
            Aplicar_Filtro_Conversas();
        }

        #endregion

        // Novo grupo

        private async Task Criar_Grupo()
        {
            // Does nothing while chat is inactive, before the people dialog opens.
            if (!Chat_Contexto.Ativo)
                return;

            // The dialog was cancelled, so nothing is created.
            if (!frmChat_Pessoas.Escolher_Novo_Grupo(FindForm(), out string sNome, out List<string> lstPessoas))
                return;

            string sUsuario_ID = Chat_Contexto.Usuario_ID;
            // The session ID is read on the UI thread with the user ID and passed to the server
            // together with the name and the chosen people.
            int iSessao_ID = Chat_Contexto.Sessao_ID;
            // Written by the out parameter inside the lambda. Because the variable is captured,
            // the ID returned by the server is readable here after the await.
            int iConversa_ID = 0;

            Exception ex = await Task.Run(() => Chat_Contexto.Transporte.Criar_Grupo(sUsuario_ID, sNome, lstPessoas, iSessao_ID, out iConversa_ID));

            if (ex != null)
            {
                // Same order as in Definir_Preferencia: the busy state ends before the error is
                // processed.
                Trabalho.Descansar();
                Erros.Processar_Erro(ex);

                // On failure no event is raised, so nothing opens for a group that was not
                // created.
                return;
            }

            // The new group opens in the panel under its trimmed name, using the ID the server
            // returned.
            CALTARIX_Conversa_Escolhida?.Invoke(this, new Chat_Abrir_EventArgs(new Chat_Alvo { Conversa_ID = iConversa_ID, Tipo = Chat_Tipo_Conversa.Grupo, Titulo = sNome.Trim() }, false));
        }

        // Status

        private void Gravar_Frase_Se_Mudou()
        {
            // Enter and Leave both end up here. The trimmed text is compared with the last phrase
            // the server accepted, so leaving the box without a change sends nothing.
            if (Convert.ToString(textEdit_Frase.EditValue ?? string.Empty).Trim() != myFrase_Gravada)
                Gravar_Status();
        }

        /// <summary>
        /// Reached from the combo's index change and from Gravar_Frase_Se_Mudou. The saved status
        /// is read from cntStatus by the combo's index.
        /// </summary>
        private async Task Gravar_Status()
        {
            // Nothing is sent while the panel is being filled, while chat is inactive, or when no
            // status is selected.
            if (myCarregando_Status || !Chat_Contexto.Ativo || imageComboBoxEdit_Status.SelectedIndex < 0)
                return;

            // Status and phrase are always saved together, so changing only the phrase also sends
            // the selected status again.
            Chat_Status eStatus = cntStatus[imageComboBoxEdit_Status.SelectedIndex];
            // The phrase is trimmed before it is sent, matching the comparison in
            // Gravar_Frase_Se_Mudou.
            string sFrase = Convert.ToString(textEdit_Frase.EditValue ?? string.Empty).Trim();

            string sUsuario_ID = Chat_Contexto.Usuario_ID;

            // Status and phrase travel in one call, and a failure is reported only by the returned
            // exception.
            Exception ex = await Task.Run(() => Chat_Contexto.Transporte.Alterar_Status(sUsuario_ID, eStatus, sFrase));

            // On failure the saved phrase keeps its old value, so a later Enter or leaving the box
            // tries the save again.
            if (ex != null)
                return;

            // The trimmed phrase that was sent becomes the new reference, so the next Leave
            // without edits sends nothing.
            myFrase_Gravada = sFrase;
        }

        #region Designer

        /// <summary>
        /// Disposes the components container when it exists. base.Dispose then releases the child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Controls docked to the same edge stack in reverse order of Controls.Add. In the top
        /// panel the header is added last and sits highest, then the phrase box, then the search
        /// box. On the conversations tab the new-group button sits above the empty label and the
        /// grid fills the rest, so changing the order of the Add calls changes the layout. Each
        /// BeginInit and SuspendLayout has a matching EndInit and ResumeLayout at the end.
        /// </summary>
        private void InitializeComponent()
        {
            panelControl_Topo = new PanelControl();
            panelControl_Cabecalho = new PanelControl();
            labelControl_Titulo = new LabelControl();
            imageComboBoxEdit_Status = new ImageComboBoxEdit();
            simpleButton_Fechar = new SimpleButton();
            textEdit_Frase = new TextEdit();
            textEdit_Procurar = new TextEdit();
            xtraTabControl_Lista = new XtraTabControl();
            xtraTabPage_Conversas = new XtraTabPage();
            gridControl_Conversas = new GridControl();
            tileView_Conversas = new TileView();
            tileViewColumn_Conversas_ID = new TileViewColumn();
            tileViewColumn_Conversas_Nome = new TileViewColumn();
            tileViewColumn_Conversas_Iniciais = new TileViewColumn();
            tileViewColumn_Conversas_Previa = new TileViewColumn();
            tileViewColumn_Conversas_Hora = new TileViewColumn();
            tileViewColumn_Conversas_Nao_Lidas = new TileViewColumn();
            tileViewColumn_Conversas_Badge_Classe = new TileViewColumn();
            tileViewColumn_Conversas_Leitura_Classe = new TileViewColumn();
            tileViewColumn_Conversas_Presenca_Classe = new TileViewColumn();
            tileViewColumn_Conversas_Mencao_Classe = new TileViewColumn();
            tileViewColumn_Conversas_Fixada_Classe = new TileViewColumn();
            tileViewColumn_Conversas_Silenciada_Classe = new TileViewColumn();
            labelControl_Sem_Conversas = new LabelControl();
            simpleButton_Novo_Grupo = new SimpleButton();
            xtraTabPage_Mensagens = new XtraTabPage();
            gridControl_Busca = new GridControl();
            tileView_Busca = new TileView();
            tileViewColumn_Busca_ID = new TileViewColumn();
            tileViewColumn_Busca_Conversa = new TileViewColumn();
            tileViewColumn_Busca_Iniciais = new TileViewColumn();
            tileViewColumn_Busca_Texto = new TileViewColumn();
            tileViewColumn_Busca_Hora = new TileViewColumn();
            labelControl_Busca = new LabelControl();
            xtraTabPage_Contatos = new XtraTabPage();
            labelControl_Sem_Contatos = new LabelControl();
            gridControl_Contatos = new GridControl();
            tileView_Contatos = new TileView();
            tileViewColumn_Contatos_Usuario_ID = new TileViewColumn();
            tileViewColumn_Contatos_Nome = new TileViewColumn();
            tileViewColumn_Contatos_Iniciais = new TileViewColumn();
            tileViewColumn_Contatos_Frase = new TileViewColumn();
            tileViewColumn_Contatos_Presenca_Texto = new TileViewColumn();
            tileViewColumn_Contatos_Presenca_Classe = new TileViewColumn();
            ((ISupportInitialize)panelControl_Topo).BeginInit();
            panelControl_Topo.SuspendLayout();
            ((ISupportInitialize)panelControl_Cabecalho).BeginInit();
            panelControl_Cabecalho.SuspendLayout();
            ((ISupportInitialize)imageComboBoxEdit_Status.Properties).BeginInit();
            ((ISupportInitialize)textEdit_Frase.Properties).BeginInit();
            ((ISupportInitialize)textEdit_Procurar.Properties).BeginInit();
            ((ISupportInitialize)xtraTabControl_Lista).BeginInit();
            xtraTabControl_Lista.SuspendLayout();
            ((ISupportInitialize)gridControl_Conversas).BeginInit();
            ((ISupportInitialize)tileView_Conversas).BeginInit();
            ((ISupportInitialize)gridControl_Contatos).BeginInit();
            ((ISupportInitialize)tileView_Contatos).BeginInit();
            ((ISupportInitialize)gridControl_Busca).BeginInit();
            ((ISupportInitialize)tileView_Busca).BeginInit();
            xtraTabPage_Conversas.SuspendLayout();
            xtraTabPage_Contatos.SuspendLayout();
            xtraTabPage_Mensagens.SuspendLayout();
            SuspendLayout();

            // panelControl_Topo

            panelControl_Topo.BorderStyle = BorderStyles.NoBorder;
            panelControl_Topo.Controls.Add(textEdit_Procurar);
            panelControl_Topo.Controls.Add(textEdit_Frase);
            panelControl_Topo.Controls.Add(panelControl_Cabecalho);
            panelControl_Topo.Dock = DockStyle.Top;
            panelControl_Topo.Location = new Point(0, 0);
            panelControl_Topo.Name = "panelControl_Topo";
            panelControl_Topo.Padding = new Padding(4);
            panelControl_Topo.Size = new Size(340, 84);
            panelControl_Topo.TabIndex = 0;

            // panelControl_Cabecalho

            panelControl_Cabecalho.BorderStyle = BorderStyles.NoBorder;
            panelControl_Cabecalho.Controls.Add(labelControl_Titulo);
            panelControl_Cabecalho.Controls.Add(imageComboBoxEdit_Status);
            panelControl_Cabecalho.Controls.Add(simpleButton_Fechar);
            panelControl_Cabecalho.Dock = DockStyle.Top;
            panelControl_Cabecalho.Location = new Point(4, 4);
            panelControl_Cabecalho.Name = "panelControl_Cabecalho";
            panelControl_Cabecalho.Size = new Size(332, 28);
            panelControl_Cabecalho.TabIndex = 0;

            // labelControl_Titulo

            labelControl_Titulo.Appearance.FontStyleDelta = FontStyle.Bold;
            labelControl_Titulo.Appearance.Options.UseFont = true;
            labelControl_Titulo.Appearance.Options.UseTextOptions = true;
            labelControl_Titulo.Appearance.TextOptions.VAlignment = VertAlignment.Center;
            labelControl_Titulo.AutoSizeMode = LabelAutoSizeMode.None;
            labelControl_Titulo.Dock = DockStyle.Fill;
            labelControl_Titulo.Location = new Point(0, 0);
            labelControl_Titulo.Name = "labelControl_Titulo";
            labelControl_Titulo.Size = new Size(126, 28);
            labelControl_Titulo.TabIndex = 0;
            labelControl_Titulo.Text = "Chat";

            // imageComboBoxEdit_Status

            imageComboBoxEdit_Status.Dock = DockStyle.Right;
            imageComboBoxEdit_Status.Location = new Point(126, 0);
            imageComboBoxEdit_Status.Name = "imageComboBoxEdit_Status";
            imageComboBoxEdit_Status.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            imageComboBoxEdit_Status.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            imageComboBoxEdit_Status.Size = new Size(130, 20);
            imageComboBoxEdit_Status.TabIndex = 1;
            imageComboBoxEdit_Status.TabStop = false;

            // simpleButton_Fechar

            simpleButton_Fechar.Dock = DockStyle.Right;
            simpleButton_Fechar.ImageOptions.ImageToTextAlignment = ImageAlignToText.LeftCenter;
            simpleButton_Fechar.ImageOptions.SvgImageSize = new Size(16, 16);
            simpleButton_Fechar.Location = new Point(256, 0);
            simpleButton_Fechar.Name = "simpleButton_Fechar";
            simpleButton_Fechar.PaintStyle = PaintStyles.Light;
            simpleButton_Fechar.Size = new Size(76, 28);
            simpleButton_Fechar.TabIndex = 2;
            simpleButton_Fechar.TabStop = false;
            simpleButton_Fechar.Text = "Fechar";

            // textEdit_Frase

            textEdit_Frase.Dock = DockStyle.Top;
            textEdit_Frase.Location = new Point(4, 32);
            textEdit_Frase.Name = "textEdit_Frase";
            textEdit_Frase.Properties.MaxLength = 100;
            textEdit_Frase.Size = new Size(332, 20);
            textEdit_Frase.TabIndex = 1;

            // textEdit_Procurar

            textEdit_Procurar.Dock = DockStyle.Top;
            textEdit_Procurar.Location = new Point(4, 56);
            textEdit_Procurar.Name = "textEdit_Procurar";
            textEdit_Procurar.Size = new Size(332, 20);
            textEdit_Procurar.TabIndex = 2;

            // xtraTabControl_Lista

            xtraTabControl_Lista.Dock = DockStyle.Fill;
            xtraTabControl_Lista.Location = new Point(0, 84);
            xtraTabControl_Lista.Name = "xtraTabControl_Lista";
            xtraTabControl_Lista.SelectedTabPage = xtraTabPage_Conversas;
            xtraTabControl_Lista.Size = new Size(340, 416);
            xtraTabControl_Lista.TabIndex = 1;
            xtraTabControl_Lista.TabPages.AddRange(new XtraTabPage[] { xtraTabPage_Conversas, xtraTabPage_Contatos, xtraTabPage_Mensagens });

            // xtraTabPage_Conversas

            xtraTabPage_Conversas.Controls.Add(gridControl_Conversas);
            xtraTabPage_Conversas.Controls.Add(labelControl_Sem_Conversas);
            xtraTabPage_Conversas.Controls.Add(simpleButton_Novo_Grupo);
            xtraTabPage_Conversas.Name = "xtraTabPage_Conversas";
            xtraTabPage_Conversas.Size = new Size(338, 391);
            xtraTabPage_Conversas.Text = "Conversas";

            // gridControl_Conversas

            gridControl_Conversas.Dock = DockStyle.Fill;
            gridControl_Conversas.Location = new Point(0, 0);
            gridControl_Conversas.MainView = tileView_Conversas;
            gridControl_Conversas.Name = "gridControl_Conversas";
            gridControl_Conversas.Size = new Size(338, 391);
            gridControl_Conversas.TabIndex = 0;
            gridControl_Conversas.TabStop = false;
            gridControl_Conversas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { tileView_Conversas });

            // tileView_Conversas

            tileView_Conversas.Columns.AddRange(new GridColumn[]
            {
                tileViewColumn_Conversas_ID,
                tileViewColumn_Conversas_Nome,
                tileViewColumn_Conversas_Iniciais,
                tileViewColumn_Conversas_Previa,
                tileViewColumn_Conversas_Hora,
                tileViewColumn_Conversas_Nao_Lidas,
                tileViewColumn_Conversas_Badge_Classe,
                tileViewColumn_Conversas_Leitura_Classe,
                tileViewColumn_Conversas_Presenca_Classe,
                tileViewColumn_Conversas_Mencao_Classe,
                tileViewColumn_Conversas_Fixada_Classe,
                tileViewColumn_Conversas_Silenciada_Classe
            });
            tileView_Conversas.GridControl = gridControl_Conversas;
            tileView_Conversas.Name = "tileView_Conversas";
            tileView_Conversas.OptionsBehavior.AllowSmoothScrolling = true;
            tileView_Conversas.OptionsHtmlTemplate.ItemAutoHeight = true;
            tileView_Conversas.OptionsTiles.ColumnCount = 1;
            tileView_Conversas.OptionsTiles.HighlightFocusedTileStyle = HighlightFocusedTileStyle.None;
            tileView_Conversas.OptionsTiles.IndentBetweenItems = 0;
            tileView_Conversas.OptionsTiles.ItemSize = new Size(314, 44);
            tileView_Conversas.OptionsTiles.Orientation = Orientation.Vertical;
            tileView_Conversas.OptionsTiles.VerticalContentAlignment = VertAlignment.Top;

            Configurar_Coluna(tileViewColumn_Conversas_ID, "ID", "tileViewColumn_Conversas_ID", 0);
            Configurar_Coluna(tileViewColumn_Conversas_Nome, "Nome", "tileViewColumn_Conversas_Nome", 1);
            Configurar_Coluna(tileViewColumn_Conversas_Iniciais, "Iniciais", "tileViewColumn_Conversas_Iniciais", 2);
            Configurar_Coluna(tileViewColumn_Conversas_Previa, "Previa", "tileViewColumn_Conversas_Previa", 3);
            Configurar_Coluna(tileViewColumn_Conversas_Hora, "Hora", "tileViewColumn_Conversas_Hora", 4);
            Configurar_Coluna(tileViewColumn_Conversas_Nao_Lidas, "Nao_Lidas", "tileViewColumn_Conversas_Nao_Lidas", 5);
            Configurar_Coluna(tileViewColumn_Conversas_Badge_Classe, "Badge_Classe", "tileViewColumn_Conversas_Badge_Classe", 6);
            Configurar_Coluna(tileViewColumn_Conversas_Leitura_Classe, "Leitura_Classe", "tileViewColumn_Conversas_Leitura_Classe", 7);
            Configurar_Coluna(tileViewColumn_Conversas_Presenca_Classe, "Presenca_Classe", "tileViewColumn_Conversas_Presenca_Classe", 8);
            Configurar_Coluna(tileViewColumn_Conversas_Mencao_Classe, "Mencao_Classe", "tileViewColumn_Conversas_Mencao_Classe", 9);
            Configurar_Coluna(tileViewColumn_Conversas_Fixada_Classe, "Fixada_Classe", "tileViewColumn_Conversas_Fixada_Classe", 10);
            Configurar_Coluna(tileViewColumn_Conversas_Silenciada_Classe, "Silenciada_Classe", "tileViewColumn_Conversas_Silenciada_Classe", 11);

            // labelControl_Sem_Conversas

            labelControl_Sem_Conversas.Appearance.Options.UseTextOptions = true;
            labelControl_Sem_Conversas.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            labelControl_Sem_Conversas.Appearance.TextOptions.WordWrap = WordWrap.NoWrap;
            labelControl_Sem_Conversas.AutoSizeMode = LabelAutoSizeMode.None;
            labelControl_Sem_Conversas.Dock = DockStyle.Top;
            labelControl_Sem_Conversas.Location = new Point(0, 0);
            labelControl_Sem_Conversas.Name = "labelControl_Sem_Conversas";
            labelControl_Sem_Conversas.Padding = new Padding(12);
            labelControl_Sem_Conversas.Size = new Size(338, 70);
            labelControl_Sem_Conversas.TabIndex = 1;
            labelControl_Sem_Conversas.Visible = false;

            // simpleButton_Novo_Grupo

            simpleButton_Novo_Grupo.Dock = DockStyle.Top;
            simpleButton_Novo_Grupo.Location = new Point(0, 0);
            simpleButton_Novo_Grupo.Name = "simpleButton_Novo_Grupo";
            simpleButton_Novo_Grupo.PaintStyle = PaintStyles.Light;
            simpleButton_Novo_Grupo.Size = new Size(338, 26);
            simpleButton_Novo_Grupo.TabIndex = 2;
            simpleButton_Novo_Grupo.TabStop = false;
            simpleButton_Novo_Grupo.Text = "+ Novo grupo";

            // xtraTabPage_Mensagens

            xtraTabPage_Mensagens.Controls.Add(gridControl_Busca);
            xtraTabPage_Mensagens.Controls.Add(labelControl_Busca);
            xtraTabPage_Mensagens.Name = "xtraTabPage_Mensagens";
            xtraTabPage_Mensagens.Size = new Size(338, 391);
            xtraTabPage_Mensagens.Text = "Mensagens";

            // gridControl_Busca

            gridControl_Busca.Dock = DockStyle.Fill;
            gridControl_Busca.Location = new Point(0, 50);
            gridControl_Busca.MainView = tileView_Busca;
            gridControl_Busca.Name = "gridControl_Busca";
            gridControl_Busca.Size = new Size(338, 341);
            gridControl_Busca.TabIndex = 0;
            gridControl_Busca.TabStop = false;
            gridControl_Busca.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { tileView_Busca });

            // tileView_Busca

            tileView_Busca.Columns.AddRange(new GridColumn[]
            {
                tileViewColumn_Busca_ID,
                tileViewColumn_Busca_Conversa,
                tileViewColumn_Busca_Iniciais,
                tileViewColumn_Busca_Texto,
                tileViewColumn_Busca_Hora
            });
            tileView_Busca.GridControl = gridControl_Busca;
            tileView_Busca.Name = "tileView_Busca";
            tileView_Busca.OptionsBehavior.AllowSmoothScrolling = true;
            tileView_Busca.OptionsHtmlTemplate.ItemAutoHeight = true;
            tileView_Busca.OptionsTiles.ColumnCount = 1;
            tileView_Busca.OptionsTiles.HighlightFocusedTileStyle = HighlightFocusedTileStyle.None;
            tileView_Busca.OptionsTiles.IndentBetweenItems = 0;
            tileView_Busca.OptionsTiles.ItemSize = new Size(314, 44);
            tileView_Busca.OptionsTiles.Orientation = Orientation.Vertical;
            tileView_Busca.OptionsTiles.VerticalContentAlignment = VertAlignment.Top;

            Configurar_Coluna(tileViewColumn_Busca_ID, "ID", "tileViewColumn_Busca_ID", 0);
            Configurar_Coluna(tileViewColumn_Busca_Conversa, "Conversa", "tileViewColumn_Busca_Conversa", 1);
            Configurar_Coluna(tileViewColumn_Busca_Iniciais, "Iniciais", "tileViewColumn_Busca_Iniciais", 2);
            Configurar_Coluna(tileViewColumn_Busca_Texto, "Texto", "tileViewColumn_Busca_Texto", 3);
            Configurar_Coluna(tileViewColumn_Busca_Hora, "Hora", "tileViewColumn_Busca_Hora", 4);

            // labelControl_Busca

            labelControl_Busca.Appearance.Options.UseTextOptions = true;
            labelControl_Busca.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            labelControl_Busca.Appearance.TextOptions.WordWrap = WordWrap.NoWrap;
            labelControl_Busca.AutoSizeMode = LabelAutoSizeMode.None;
            labelControl_Busca.Dock = DockStyle.Top;
            labelControl_Busca.Location = new Point(0, 0);
            labelControl_Busca.Name = "labelControl_Busca";
            labelControl_Busca.Padding = new Padding(12);
            labelControl_Busca.Size = new Size(338, 50);
            labelControl_Busca.TabIndex = 1;

            // xtraTabPage_Contatos

            xtraTabPage_Contatos.Controls.Add(gridControl_Contatos);
            xtraTabPage_Contatos.Controls.Add(labelControl_Sem_Contatos);
            xtraTabPage_Contatos.Name = "xtraTabPage_Contatos";
            xtraTabPage_Contatos.Size = new Size(338, 391);
            xtraTabPage_Contatos.Text = "Contatos";

            // labelControl_Sem_Contatos

            labelControl_Sem_Contatos.Appearance.Options.UseTextOptions = true;
            labelControl_Sem_Contatos.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            labelControl_Sem_Contatos.Appearance.TextOptions.WordWrap = WordWrap.NoWrap;
            labelControl_Sem_Contatos.AutoSizeMode = LabelAutoSizeMode.None;
            labelControl_Sem_Contatos.Dock = DockStyle.Top;
            labelControl_Sem_Contatos.Location = new Point(0, 0);
            labelControl_Sem_Contatos.Name = "labelControl_Sem_Contatos";
            labelControl_Sem_Contatos.Padding = new Padding(12);
            labelControl_Sem_Contatos.Size = new Size(338, 44);
            labelControl_Sem_Contatos.TabIndex = 1;

            // gridControl_Contatos

            gridControl_Contatos.Dock = DockStyle.Fill;
            gridControl_Contatos.Location = new Point(0, 0);
            gridControl_Contatos.MainView = tileView_Contatos;
            gridControl_Contatos.Name = "gridControl_Contatos";
            gridControl_Contatos.Size = new Size(338, 391);
            gridControl_Contatos.TabIndex = 0;
            gridControl_Contatos.TabStop = false;
            gridControl_Contatos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { tileView_Contatos });

            // tileView_Contatos

            tileView_Contatos.Columns.AddRange(new GridColumn[]
            {
                tileViewColumn_Contatos_Usuario_ID,
                tileViewColumn_Contatos_Nome,
                tileViewColumn_Contatos_Iniciais,
                tileViewColumn_Contatos_Frase,
                tileViewColumn_Contatos_Presenca_Texto,
                tileViewColumn_Contatos_Presenca_Classe
            });
            tileView_Contatos.GridControl = gridControl_Contatos;
            tileView_Contatos.Name = "tileView_Contatos";
            tileView_Contatos.OptionsBehavior.AllowSmoothScrolling = true;
            tileView_Contatos.OptionsHtmlTemplate.ItemAutoHeight = true;
            tileView_Contatos.OptionsTiles.ColumnCount = 1;
            tileView_Contatos.OptionsTiles.HighlightFocusedTileStyle = HighlightFocusedTileStyle.None;
            tileView_Contatos.OptionsTiles.IndentBetweenItems = 0;
            tileView_Contatos.OptionsTiles.ItemSize = new Size(314, 44);
            tileView_Contatos.OptionsTiles.Orientation = Orientation.Vertical;
            tileView_Contatos.OptionsTiles.VerticalContentAlignment = VertAlignment.Top;

            Configurar_Coluna(tileViewColumn_Contatos_Usuario_ID, "Usuario_ID", "tileViewColumn_Contatos_Usuario_ID", 0);
            Configurar_Coluna(tileViewColumn_Contatos_Nome, "Nome", "tileViewColumn_Contatos_Nome", 1);
            Configurar_Coluna(tileViewColumn_Contatos_Iniciais, "Iniciais", "tileViewColumn_Contatos_Iniciais", 2);
            Configurar_Coluna(tileViewColumn_Contatos_Frase, "Frase", "tileViewColumn_Contatos_Frase", 3);
            Configurar_Coluna(tileViewColumn_Contatos_Presenca_Texto, "Presenca_Texto", "tileViewColumn_Contatos_Presenca_Texto", 4);
            Configurar_Coluna(tileViewColumn_Contatos_Presenca_Classe, "Presenca_Classe", "tileViewColumn_Contatos_Presenca_Classe", 5);

            // uscChat_Lista

            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(xtraTabControl_Lista);
            Controls.Add(panelControl_Topo);
            Name = "uscChat_Lista";
            Size = new Size(340, 500);
            ((ISupportInitialize)panelControl_Topo).EndInit();
            panelControl_Topo.ResumeLayout(false);
            ((ISupportInitialize)panelControl_Cabecalho).EndInit();
            panelControl_Cabecalho.ResumeLayout(false);
            ((ISupportInitialize)imageComboBoxEdit_Status.Properties).EndInit();
            ((ISupportInitialize)textEdit_Frase.Properties).EndInit();
            ((ISupportInitialize)textEdit_Procurar.Properties).EndInit();
            ((ISupportInitialize)xtraTabControl_Lista).EndInit();
            xtraTabControl_Lista.ResumeLayout(false);
            ((ISupportInitialize)gridControl_Conversas).EndInit();
            ((ISupportInitialize)tileView_Conversas).EndInit();
            ((ISupportInitialize)gridControl_Contatos).EndInit();
            ((ISupportInitialize)tileView_Contatos).EndInit();
            ((ISupportInitialize)gridControl_Busca).EndInit();
            ((ISupportInitialize)tileView_Busca).EndInit();
            xtraTabPage_Conversas.ResumeLayout(false);
            xtraTabPage_Contatos.ResumeLayout(false);
            xtraTabPage_Mensagens.ResumeLayout(false);
            ResumeLayout(false);
        }

        /// <summary>
        /// FieldName must equal a property name on the row item class and the matching ${...} or
        /// {...} name in the HTML template. Otherwise the tile shows an empty value or a missing
        /// class.
        /// </summary>
        private static void Configurar_Coluna(TileViewColumn objColuna, string sCampo, string sNome, int iIndice)
        {
            // The caption is set to the field name as well, so each column is identified by its
            // bound property.
            objColuna.Caption = sCampo;
            objColuna.FieldName = sCampo;
            objColuna.Name = sNome;
            // Each column is made visible at the index the caller gives, which follows the order
            // of the columns in each view's AddRange list.
            objColuna.Visible = true;
            objColuna.VisibleIndex = iIndice;
        }

        #endregion
    }
}
