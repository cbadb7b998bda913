/*
 * Runs a modal picker of chat contacts in two modes: naming and filling a new group, or adding
 * people to an existing group while hiding its current participants. Each static entry point
 * creates the form, calls Preparar and only then shows it, so mode and exclusions are set before
 * the Shown handler runs Carregar. Carregar fetches contacts off the UI thread and keeps the
 * usable ones in myContatos. Aplicar_Filtro rebuilds the tiles from them on each search change.
 * Tile clicks toggle IDs in myEscolhidos, which the entry points return once Confirmar accepts.
 */
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BriveVan.Chat {
	public partial class frmChat_Pessoas : XtraForm {
		/// <summary>
		/// Starts true but Preparar overwrites it; it decides whether a group name is required and
		/// which box gets focus.
		/// </summary>
		bool myNovo_Grupo = true;
		/// <summary>
		/// Replaced wholesale in Preparar; IDs compare case-insensitively, so a participant listed
		/// in other casing is still hidden.
		/// </summary>
		HashSet<string> myExcluir = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
		/// <summary>
		/// Holds chosen IDs apart from the visible tiles, so a pick survives a search that hides
		/// its tile and still counts and returns.
		/// </summary>
		readonly HashSet<string> myEscolhidos = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
		/// <summary>
		/// Stays empty until Carregar succeeds, so typing in the search box before then shows no
		/// tiles.
		/// </summary>
		List<BriveVan.Negocios.Chat.Chat_Contato> myContatos = new List<BriveVan.Negocios.Chat.Chat_Contato>();

		public frmChat_Pessoas() {
			InitializeComponent();
			// The dx-class bindings turn item fields into CSS classes: Selecao_Classe is set to
			// "marcado" or "desmarcado" to pick the check-mark style, and Presenca_Classe supplies
			// the class for the presence dot.
			tileView_Pessoas.TileHtmlTemplate.Set(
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
			// Any click inside a tile toggles it; Alternar ignores the event when the row is not a
			// Chat_Item_Pessoa.
			tileView_Pessoas.HtmlElementMouseClick += (s, e) => Alternar(e.Row as Chat_Item_Pessoa);
			gridControl_Pessoas.Resize += (s, e) => Ajustar_Largura();
			textEdit_Procurar.EditValueChanged += (s, e) => Aplicar_Filtro();
			simpleButton_OK.Click += (s, e) => Confirmar();
			// Loading waits for Shown rather than the constructor because Preparar runs after
			// construction but before ShowDialog.
			Shown += async (s, e) => await Carregar();
		}

		/// <summary>
		/// Returns false with an empty name and list on cancel; on OK the name is trimmed and the
		/// list holds every chosen ID.
		/// </summary>
		internal static bool Escolher_Novo_Grupo(IWin32Window objDono, out string sNome, out List<string> lstPessoas) {
			sNome = string.Empty;
			lstPessoas = new List<string>();
			using (frmChat_Pessoas obj = new frmChat_Pessoas()) {
				obj.Preparar(true, BriveVan.Idiomas.Mensagens_Telas.Chat__Pessoas_Titulo_Novo, null);
				if (obj.ShowDialog(objDono) != DialogResult.OK) {
					return false;
				}
				sNome = Convert.ToString(obj.textEdit_Nome.EditValue ?? string.Empty).Trim();
				lstPessoas = obj.myEscolhidos.ToList();
				return true;
			}
		}

		/// <summary>
		/// The current participants become the exclusion set, and the group name is formatted into
		/// the window title.
		/// </summary>
		internal static bool Escolher_Para_Adicionar(IWin32Window objDono, string sNome_Grupo, IEnumerable<string> lstParticipantes, out List<string> lstPessoas) {
			lstPessoas = new List<string>();
			using (frmChat_Pessoas obj = new frmChat_Pessoas()) {
				obj.Preparar(false, string.Format(BriveVan.Idiomas.Mensagens_Telas.Chat__Pessoas_Titulo_Adicionar, sNome_Grupo), lstParticipantes);
				if (obj.ShowDialog(objDono) != DialogResult.OK) {
					return false;
				}
				lstPessoas = obj.myEscolhidos.ToList();
				return true;
			}
		}

		/// <summary>
		/// Shrinks the top panel to fit only the search box when the name box is hidden: a 20-pixel
		/// box plus 8+4 padding gives 32.
		/// </summary>
		void Preparar(bool bNovo_Grupo, string sTitulo, IEnumerable<string> lstExcluir) {
			myNovo_Grupo = bNovo_Grupo;
			myExcluir = new HashSet<string>(lstExcluir ?? Enumerable.Empty<string>(), StringComparer.OrdinalIgnoreCase);
			Text = sTitulo;
			textEdit_Nome.Visible = bNovo_Grupo;
			if (!bNovo_Grupo) {
				panelControl_Topo.Height = textEdit_Procurar.Height + panelControl_Topo.Padding.Vertical;
			}
			textEdit_Nome.Properties.NullValuePrompt = BriveVan.Idiomas.Mensagens_Telas.Chat__Pessoas_Nome;
			textEdit_Procurar.Properties.NullValuePrompt = BriveVan.Idiomas.Mensagens_Telas.Chat__Pessoas_Procurar;
			simpleButton_OK.Text = bNovo_Grupo ? BriveVan.Idiomas.Mensagens_Telas.Chat__Pessoas_Criar : BriveVan.Idiomas.Mensagens_Telas.Chat__Pessoas_Adicionar;
			simpleButton_Cancelar.Text = BriveVan.Idiomas.Mensagens_Telas.Chat__Cancelar;
			// Sets the label to the zero-chosen text before any click.
			Atualizar_Contagem();
		}

		/// <summary>
		/// When the chat context is inactive the method returns and the list stays empty.
		/// </summary>
		async System.Threading.Tasks.Task Carregar() {
			if (!Chat_Contexto.Ativo) {
				return;
			}
			if (myNovo_Grupo) {
				textEdit_Nome.Focus();
			} else {
				textEdit_Procurar.Focus();
			}
			string sUsuario_ID = Chat_Contexto.Usuario_ID;
			List<BriveVan.Negocios.Chat.Chat_Contato> lstContatos = null;
			// The transport call runs on the thread pool and reports failure through its returned
			// exception, not by throwing.
			Exception objErro = await System.Threading.Tasks.Task.Run(() => Chat_Contexto.Transporte.Listar_Contatos(sUsuario_ID, out lstContatos));
			// The user may close the form during the await, so nothing is touched once it is
			// disposed.
			if (IsDisposed) {
				return;
			}
			if (objErro != null) {
				Util.Trabalho.Descansar();
				Util.Erros.Processar_Erro(objErro);
				return;
			}
			// Drops excluded IDs and blank names; the blank check also keeps the later
			// Nome.IndexOf from hitting a null.
			myContatos = lstContatos.Where(c => !myExcluir.Contains(c.Usuario_ID) && !string.IsNullOrWhiteSpace(c.Nome)).ToList();
			Aplicar_Filtro();
		}

		/// <summary>
		/// Matches the search text as a case-insensitive substring of the stored name, so "an"
		/// keeps both "Ana" and "Joana", then sorts by that stored name. Each tile shows the
		/// display form from Nome_Exibicao, and its check state is rebuilt from myEscolhidos.
		/// </summary>
		void Aplicar_Filtro() {
			string sProcurado = Convert.ToString(textEdit_Procurar.EditValue ?? string.Empty).Trim();
			List<Chat_Item_Pessoa> lstItens = myContatos
				.Where(c => sProcurado.Length == 0 || c.Nome.IndexOf(sProcurado, StringComparison.CurrentCultureIgnoreCase) >= 0)
				.OrderBy(c => c.Nome)
				.Select(c => {
					string sNome = Chat_Contexto.Nome_Exibicao(c.Nome);
					return new Chat_Item_Pessoa {
						Usuario_ID = c.Usuario_ID,
						Nome = sNome,
						Iniciais = Chat_Contexto.Iniciais(sNome),
						Detalhe = Chat_Contexto.Texto_Presenca(c.Presenca),
						Presenca_Classe = Chat_Contexto.Classe_Presenca(c.Presenca),
						Selecao_Classe = myEscolhidos.Contains(c.Usuario_ID) ? "marcado" : "desmarcado"
					};
				}).ToList();
			// A fresh list is bound each time, so tiles reflect the current filter and selections.
			gridControl_Pessoas.DataSource = lstItens;
			Ajustar_Largura();
		}

		/// <summary>
		/// The item's class changes in place, so the grid must refresh to redraw, and the count
		/// label updates with it.
		/// </summary>
		void Alternar(Chat_Item_Pessoa objItem) {
			if (objItem == null) {
				return;
			}
			if (myEscolhidos.Contains(objItem.Usuario_ID)) {
				myEscolhidos.Remove(objItem.Usuario_ID);
			} else {
				myEscolhidos.Add(objItem.Usuario_ID);
			}
			objItem.Selecao_Classe = myEscolhidos.Contains(objItem.Usuario_ID) ? "marcado" : "desmarcado";
			gridControl_Pessoas.RefreshDataSource();
			Atualizar_Contagem();
		}

		/// <summary>
		/// Picks one of three messages; for three people the N form is formatted with 3.
		/// </summary>
		void Atualizar_Contagem() {
			int iEscolhidos = myEscolhidos.Count;
			if (iEscolhidos == 0) {
				labelControl_Escolhidas.Text = BriveVan.Idiomas.Mensagens_Telas.Chat__Pessoas_Escolhidas_0;
			} else if (iEscolhidos == 1) {
				labelControl_Escolhidas.Text = BriveVan.Idiomas.Mensagens_Telas.Chat__Pessoas_Escolhidas_1;
			} else {
				labelControl_Escolhidas.Text = string.Format(BriveVan.Idiomas.Mensagens_Telas.Chat__Pessoas_Escolhidas_N, iEscolhidos);
			}
		}

		/// <summary>
		/// A trimmed name is required only in new-group mode, and at least one person must be
		/// chosen. Setting DialogResult closes the modal form with OK.
		/// </summary>
		void Confirmar() {
			if (myNovo_Grupo && Convert.ToString(textEdit_Nome.EditValue ?? string.Empty).Trim().Length == 0) {
				Util.Mensagem.Exibir_Aviso(BriveVan.Idiomas.Mensagens_Telas.Chat__Pessoas_Sem_Nome);
				textEdit_Nome.Focus();
				return;
			}
			if (myEscolhidos.Count == 0) {
				Util.Mensagem.Exibir_Aviso(BriveVan.Idiomas.Mensagens_Telas.Chat__Pessoas_Sem_Escolha);
				return;
			}
			DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Fits one tile per row to the grid width minus the vertical scrollbar and 4 pixels, never
		/// below 120: a 380-pixel client with a 17-pixel scrollbar gives 359. The size is only
		/// written when the width differs.
		/// </summary>
		void Ajustar_Largura() {
			int iLargura = Math.Max(120, gridControl_Pessoas.ClientSize.Width - SystemInformation.VerticalScrollBarWidth - 4);
			Size objTamanho = tileView_Pessoas.OptionsTiles.ItemSize;
			if (objTamanho.Width != iLargura) {
				tileView_Pessoas.OptionsTiles.ItemSize = new Size(iLargura, objTamanho.Height);
			}
		}
	}
}
