/*
 * Builds the control panel window, a DevExpress tile or list view of administration items, each of
 * which opens its own maintenance screen. The constructor builds the designer controls, fills the
 * grid from an in-memory table of name, PNG image bytes and description, applies the saved
 * list/tile choice and fills the session labels. When the form is shown, a check button in the
 * find panel switches between list and tiles and stores the choice in the registry under one key.
 * A double-click on an item compares its displayed text with the same localized names used to
 * build the table, then opens the matching form while the busy indicator is running.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using CALTARIX;
using CALTARIX.Funcoes;
using CALTARIX.Resources;
using BriveVan.Componentes.Extensoes;
using BriveVan.Global;
using BriveVan.Idiomas;
using BriveVan.Utilitario.Repositorio.Manutencao;
using DevExpress.Data.Filtering;
using DevExpress.Utils.Svg;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.WinExplorer;

namespace BriveVan._Painel_Controle
{
	/// <summary>
	/// Painel de controle do sistema
	/// </summary>
	public class frmPainel_Controle : XtraForm
	{
		/// <summary>
		/// Registry key holding the list/tiles choice as "True" or "False"; it is read by
		/// _Pegar_Exibir_Lista and written by the find panel check button.
		/// </summary>
		private const string cntChave_Exibir_Lista = "frmPainel_Controle.Exibir_Lista";
		#region variaveis

		/// <summary>
		/// Owns svgImageCollection, so the Dispose override releases the collection with it.
		/// </summary>
		private IContainer components;
		private DevExpress.XtraGrid.GridControl gridControl_Painel;
		private WinExplorerView winExplorerView_Painel;
		private DevExpress.XtraEditors.Repository.RepositoryItemImageEdit repositoryItemImageEdit1;

		private DevExpress.XtraNavBar.NavBarControl navBarControl1;
		private DevExpress.XtraNavBar.NavBarGroup navBarGroup1;
		private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer1;

		/// <summary>
		/// These labels start with resource text that serves as a format template;
		/// Carregar_Informacoes replaces its {0} with session values.
		/// </summary>
		private LabelControl labelControl_Database;
		private LabelControl labelControl_Servidor;
		private LabelControl labelControl3;
		private LabelControl labelControl_Estacao;
		private LabelControl labelControl_Usuario;
		private LabelControl labelControl_Sys_User;
		/// <summary>
		/// Looked up by key in Pegar_Dados; every key used there is registered in
		/// InitializeComponent.
		/// </summary>
		private DevExpress.Utils.SvgImageCollection svgImageCollection;
		#endregion

		/// <summary>
		/// Construtor da classe
		/// </summary>
		public frmPainel_Controle()
		{
			// Must run first, because every following line uses controls it creates.
			InitializeComponent();

			winExplorerView_Painel.ItemDoubleClick += new WinExplorerViewItemDoubleClickEventHandler(winExplorerView_Painel_ItemDoubleClick);
			Shown += frmPainel_Controle_Shown;

			// Builds and binds the grid before the labels are formatted; both steps only read
			// values that already exist at construction time.
			Inicializar_Componentes();

			Carregar_Informacoes();
		}

		private void frmPainel_Controle_Shown(object sender, System.EventArgs e)
		{
			// The find panel is already set to stay visible, but it is shown here explicitly
			// before a button is added to its items.
			winExplorerView_Painel.ShowFindPanel();

			// The button's initial checked state comes from the same registry value
			// Inicializar_Grid already applied, so the button matches the style on screen.
			winExplorerView_Painel.FindPanelItems.AddCheckButton(
			"checkButton_Exibir_Lista",
			Mensagens_Telas.frmPainel_Controle___Exibir_Lista,
			_Pegar_Exibir_Lista(),
			(s, args) =>
			{
				// Only a CheckButton sender carries the Checked state needed below; any other
				// sender leaves the view and registry untouched.
				if (s is not CheckButton checkButton)
				{
					return;
				}

				_Aplicar_Visualizacao(checkButton.Checked);

				// The view has already switched at this point, so a failed registry write only
				// loses the saved choice for the next session; the exception is swallowed.
				try
				{
					BriveVan.Componentes.Util.Registro.Setar(cntChave_Exibir_Lista, checkButton.Checked.ToString());
				}
				catch { }
			});
		}
		/// <summary>
		/// Reads the saved choice. For example, "True" gives true (list view), while a missing
		/// value or text such as "abc" fails TryParse and gives false (tiles).
		/// </summary>
		private bool _Pegar_Exibir_Lista()
		{
			if (!bool.TryParse(BriveVan.Componentes.Util.Registro.Pegar(cntChave_Exibir_Lista), out var bResultado))
			{
				return false;
			}

			return bResultado;
		}
		private void _Aplicar_Visualizacao(bool bExibir_Lista)
		{
			// true selects List and false selects Tiles; both the startup path and the check
			// button go through here.
			winExplorerView_Painel.OptionsView.Style = bExibir_Lista ? WinExplorerViewStyle.List : WinExplorerViewStyle.Tiles;
		}
		private void winExplorerView_Painel_ItemDoubleClick(object sender, WinExplorerViewItemDoubleClickEventArgs e)
		{
			// The busy indicator starts before any form is built, and each branch stops it with
			// Descansar.
			Util.Trabalho.Iniciar(true);

			// Dispatch compares the clicked item's text with the same Mensagens_Telas names
			// written into the Nome column, so both sides change together when a name is renamed.
			// If two items shared a name, the first matching branch would win.
			if (e.ItemInfo.Text == Mensagens_Telas.frmPainel_Controle___Item_Usuarios_Grupos_Nome)
			{
				// This form is opened by namespace and type names passed as strings, which the
				// compiler does not check, so renaming that form or namespace means updating these
				// arguments.
				Util.Abrir_Formulario_Filho(ParentForm, "_Painel_Controle.Manutencao_Usuarios", "frmManutencao_Usuarios_Grupos", false);

				Util.Trabalho.Descansar();

				return;
			}
			else if (e.ItemInfo.Text == Mensagens_Telas.frmPainel_Controle___Item_Filiais_Nome)
			{
				// The branches' maintenance is frmFiliais, which loads the branches when it is shown.
				frmFiliais frmManutencao_Filiais = new frmFiliais();

				// Descansar comes before ShowDialog because ShowDialog blocks until the dialog
				// closes; otherwise the indicator would stay on for the whole session with the
				// dialog.
				Util.Trabalho.Descansar();

				frmManutencao_Filiais.ShowDialog();
				return;
			}
			else if (e.ItemInfo.Text == Mensagens_Telas.frmPainel_Controle___Item_Repositorio_Arquivos_Nome)
			{
				frmManutencao_Repositorios frmManutencao_Repositorios = new frmManutencao_Repositorios();

				Util.Trabalho.Descansar();

				frmManutencao_Repositorios.ShowDialog();
				return;
			}
			else if (e.ItemInfo.Text == Mensagens_Telas.frmPainel_Controle___Item_Templates_Email_Nome)
			{
				// Opened through the same string-based helper as the users and groups form, with
				// ParentForm as the parent.
				Util.Abrir_Formulario_Filho(ParentForm, "_Painel_Controle.Templates_Email", "frmManutencao_Templates", false);

				Util.Trabalho.Descansar();

				return;
			}
			else if (e.ItemInfo.Text == Mensagens_Telas.frmPainel_Controle___Item_Contas_Email_Nome)
			{
				frmEmail_Contas frmEmail_Contas = new frmEmail_Contas();

				Util.Trabalho.Descansar();

				frmEmail_Contas.ShowDialog();
				return;
			}
			else if (e.ItemInfo.Text == Mensagens_Telas.frmPainel_Controle___Item_Log_Eventos_Nome)
			{
				Util.Abrir_Formulario_Filho(ParentForm, "_Painel_Controle.Eventos", "frmPainel_Eventos", false);

				Util.Trabalho.Descansar();

				return;
			}
			else if (e.ItemInfo.Text == Mensagens_Telas.frmPainel_Controle___Item_Disparadores_Nome)
			{
				Util.Abrir_Formulario_Filho(ParentForm, "_Painel_Controle.Disparador", "frmManutencao_Disparadores", false);

				Util.Trabalho.Descansar();

				return;
			}
			else if (e.ItemInfo.Text == Mensagens_Telas.frmPainel_Controle___Item_Backup_Nome)
			{
				// These branches use Show, which returns at once, so the panel stays usable while
				// the form is open.
				Backup.frmConfiguracao_Backup frmBackup_Database = new Backup.frmConfiguracao_Backup();

				Util.Trabalho.Descansar();

				frmBackup_Database.Show();
				return;
			}
			else if (e.ItemInfo.Text == Mensagens_Telas.frmPainel_Controle___Item_Central_IA_Nome)
			{
				IA.frmCentral_IA frmCentral_IA = new IA.frmCentral_IA();

				Util.Trabalho.Descansar();

				frmCentral_IA.Show();
				return;
			}
			else if (e.ItemInfo.Text == Mensagens_Telas.frmPainel_Controle___Item_Base_Analitica_Nome)
			{
				// The base analytics form opens modally, so the panel waits until it closes.
				Analitico.frmBase_Analitica frm = new Analitico.frmBase_Analitica();

				Util.Trabalho.Descansar();

				frm.ShowDialog();
				return;
			}
			else if (e.ItemInfo.Text == Mensagens_Telas.frmPainel_Controle___Item_Direitos_Acesso_Nome)
			{
				Direitos_Usuario_Grupo.frmDireitos_Usuario_Grupo frmDireitos_Usuario_Grupo = new Direitos_Usuario_Grupo.frmDireitos_Usuario_Grupo();

				Util.Trabalho.Descansar();

				frmDireitos_Usuario_Grupo.Show();
				return;
			}
			else if (e.ItemInfo.Text == Mensagens_Telas.frmPainel_Controle___Item_Parametros_Nome)
			{
				Parametros.frmParametros frmParametros = new Parametros.frmParametros();

				Util.Trabalho.Descansar();

				frmParametros.ShowDialog();
				return;
			}
			else if (e.ItemInfo.Text == Mensagens_Telas.frmPainel_Controle___Item_Padroes_Codificacao_Nome)
			{
				Padrao_Codificacao_Barras.frmPadrao_Codificacao_Barras frmPadrao_Codificacao_Barras = new Padrao_Codificacao_Barras.frmPadrao_Codificacao_Barras();

				Util.Trabalho.Descansar();

				frmPadrao_Codificacao_Barras.ShowDialog();
				return;
			}
			else if (e.ItemInfo.Text == Mensagens_Telas.frmPainel_Controle___Item_Aprovadores_Compra_Nome)
			{
				frmAprovadores_Compra frmAprovadores_Compra = new frmAprovadores_Compra();

				Util.Trabalho.Descansar();

				frmAprovadores_Compra.ShowDialog();
				return;
			}
			else if (e.ItemInfo.Text == Mensagens_Telas.frmPainel_Controle___Item_Restricoes_Asalreraas_Nome)
			{
				Restricao_Asalreraa.frmManutencao_Restricao_Asalreraa frmManutencao_Restricao_Asalreraa = new Restricao_Asalreraa.frmManutencao_Restricao_Asalreraa();

				Util.Trabalho.Descansar();

				frmManutencao_Restricao_Asalreraa.ShowDialog();
				return;
			}
			else if (e.ItemInfo.Text == Mensagens_Telas.frmPainel_Controle___Item_Restricoes_Visibilidade_Nome)
			{
				Util.Abrir_Formulario_Filho(ParentForm, "_Painel_Controle.Restricao_Visibilidade", "frmManutencao_Restricao_Visibilidade", false);

				Util.Trabalho.Descansar();

				return;
			}
			else if (e.ItemInfo.Text == Mensagens_Telas.frmPainel_Controle___Item_Series_Fiscais_Nome)
			{
				Serie_Fiscal.frmManutencao_Series_Fiscais frmManutencao_Series_Fiscais = new Serie_Fiscal.frmManutencao_Series_Fiscais();

				Util.Trabalho.Descansar();

				frmManutencao_Series_Fiscais.ShowDialog();
				return;
			}
			else if (e.ItemInfo.Text == Mensagens_Telas.frmPainel_Controle___Item_Estacoes_Caixa_Nome)
			{
				Estacoes_Caixa.frmManutencao_Estacoes_Caixa frmManutencao_Estacoes_Caixa = new Estacoes_Caixa.frmManutencao_Estacoes_Caixa();

				Util.Trabalho.Descansar();

				frmManutencao_Estacoes_Caixa.ShowDialog();
				return;
			}
			else if (e.ItemInfo.Text == Mensagens_Telas.frmPainel_Controle___Item_Etiquetas_Nome)
			{
				Etiquetas.frmManutencao_Etiquetas frmManutencao_Etiquetas = new Etiquetas.frmManutencao_Etiquetas();
				// Opens as an MDI child of Util.FormularioMDI. Unlike the modal branches,
				// Descansar runs after Show, which does not block.
				frmManutencao_Etiquetas.MdiParent = Util.FormularioMDI;

				frmManutencao_Etiquetas.Show();

				Util.Trabalho.Descansar();

				return;
			}
			else if (e.ItemInfo.Text == Mensagens_Telas.frmPainel_Controle___Item_Chat_Nome)
			{
				// The indicator stops before Abrir, so nothing that Abrir does runs with the busy
				// state still on.
				Util.Trabalho.Descansar();

				Administracao_Chat.frmChat_Administracao.Abrir();
				return;
			}
			else if(e.ItemInfo.Text == Mensagens_Telas.frmPainel_Controle___Item_Modelos_Impressao_Nome)
			{
				// This is the last branch, so there is no return; falling through ends the method
				// in the same way.
				frmModelos_Impressao frm = new frmModelos_Impressao();

				Util.Trabalho.Descansar();

				frm.ShowDialog();
			}
		}
		/// <summary>
		/// Builds a fresh table of 21 panel items with Nome, Imagem (PNG bytes) and Descricao
		/// columns, and returns a copy sorted by Nome.
		/// </summary>
		private DataTable Pegar_Dados()
		{
			// Type.GetType with these names resolves to string and byte[], so the image column
			// stores raw bytes that the view decodes for display.
			DataTable dtMain = new DataTable
			{
				Columns =
				{
					{ "Nome", System.Type.GetType("System.String") },
					{ "Imagem", System.Type.GetType("System.Byte[]") },
					{ "Descricao", System.Type.GetType("System.String") }
				}
			};

			DataRow row = dtMain.NewRow();
			row["Nome"] = Mensagens_Telas.frmPainel_Controle___Item_Usuarios_Grupos_Nome;
			// The SVG is rendered at 48x48 and converted to PNG bytes, the same size as the
			// Icones_48 bitmaps used for the other items.
			row["Imagem"] = Imagens.Converter(ExtImage.CALTARIX_FromSVG(null, svgImageCollection["actions_user"], 48, 48), System.Drawing.Imaging.ImageFormat.Png);
			row["Descricao"] = Mensagens_Telas.frmPainel_Controle___Item_Usuarios_Grupos_Descricao;
			dtMain.Rows.Add(row);

			row = dtMain.NewRow();
			row["Nome"] = Mensagens_Telas.frmPainel_Controle___Item_Series_Fiscais_Nome;
			// Items with a ready-made Icones_48 bitmap skip SVG rendering and are converted to PNG
			// directly.
			row["Imagem"] = Imagens.Converter(Icones_48.Lista_2, System.Drawing.Imaging.ImageFormat.Png);
			row["Descricao"] = Mensagens_Telas.frmPainel_Controle___Item_Series_Fiscais_Descricao;
			dtMain.Rows.Add(row);

			row = dtMain.NewRow();
			row["Nome"] = Mensagens_Telas.frmPainel_Controle___Item_Filiais_Nome;
			row["Imagem"] = Imagens.Converter(ExtImage.CALTARIX_FromSVG(null, svgImageCollection["bo_address"], 48, 48), System.Drawing.Imaging.ImageFormat.Png);
			row["Descricao"] = Mensagens_Telas.frmPainel_Controle___Item_Filiais_Descricao;
			dtMain.Rows.Add(row);

			row = dtMain.NewRow();
			row["Nome"] = Mensagens_Telas.frmPainel_Controle___Item_Repositorio_Arquivos_Nome;
			row["Imagem"] = Imagens.Converter(Icones_48.Repositorio_Projeto, System.Drawing.Imaging.ImageFormat.Png);
			row["Descricao"] = Mensagens_Telas.frmPainel_Controle___Item_Repositorio_Arquivos_Descricao;
			dtMain.Rows.Add(row);

			row = dtMain.NewRow();
			row["Nome"] = Mensagens_Telas.frmPainel_Controle___Item_Templates_Email_Nome;
			row["Imagem"] = Imagens.Converter(ExtImage.CALTARIX_FromSVG(null, svgImageCollection["mailmerge"], 48, 48), System.Drawing.Imaging.ImageFormat.Png);
			row["Descricao"] = Mensagens_Telas.frmPainel_Controle___Item_Templates_Email_Descricao;
			dtMain.Rows.Add(row);

			//Contas Email
			row = dtMain.NewRow();
			row["Nome"] = Mensagens_Telas.frmPainel_Controle___Item_Contas_Email_Nome;
			row["Imagem"] = Imagens.Converter(ExtImage.CALTARIX_FromSVG(null, svgImageCollection["glyph_mail"], 48, 48), System.Drawing.Imaging.ImageFormat.Png);
			row["Descricao"] = Mensagens_Telas.frmPainel_Controle___Item_Contas_Email_Descricao;
			dtMain.Rows.Add(row);

			//Eventos 
			row = dtMain.NewRow();
			row["Nome"] = Mensagens_Telas.frmPainel_Controle___Item_Log_Eventos_Nome;
			row["Imagem"] = Imagens.Converter(ExtImage.CALTARIX_FromSVG(null, svgImageCollection["highimportance"], 48, 48), System.Drawing.Imaging.ImageFormat.Png);
			row["Descricao"] = Mensagens_Telas.frmPainel_Controle___Item_Log_Eventos_Descricao;
			dtMain.Rows.Add(row);

			//Disparadores
			row = dtMain.NewRow();
			row["Nome"] = Mensagens_Telas.frmPainel_Controle___Item_Disparadores_Nome;
			row["Imagem"] = Imagens.Converter(Icones_48.Disparador, System.Drawing.Imaging.ImageFormat.Png);
			row["Descricao"] = Mensagens_Telas.frmPainel_Controle___Item_Disparadores_Descricao;
			dtMain.Rows.Add(row);

			//Backup 
			row = dtMain.NewRow();
			row["Nome"] = Mensagens_Telas.frmPainel_Controle___Item_Backup_Nome;
			row["Imagem"] = Imagens.Converter(ExtImage.CALTARIX_FromSVG(null, svgImageCollection["actions_database"], 48, 48), System.Drawing.Imaging.ImageFormat.Png);
			row["Descricao"] = Mensagens_Telas.frmPainel_Controle___Item_Backup_Descricao;
			dtMain.Rows.Add(row);

			//Central IA
			row = dtMain.NewRow();
			row["Nome"] = Mensagens_Telas.frmPainel_Controle___Item_Central_IA_Nome;
			row["Imagem"] = Imagens.Converter(ExtImage.CALTARIX_FromSVG(null, svgImageCollection["ai"], 48, 48), System.Drawing.Imaging.ImageFormat.Png);
			row["Descricao"] = Mensagens_Telas.frmPainel_Controle___Item_Central_IA_Descricao;
			dtMain.Rows.Add(row);

			//Base_Analitica
			row = dtMain.NewRow();
			row["Nome"] = Mensagens_Telas.frmPainel_Controle___Item_Base_Analitica_Nome;
			row["Imagem"] = Imagens.Converter(ExtImage.CALTARIX_FromSVG(null, svgImageCollection["updatedataextract"], 48, 48), System.Drawing.Imaging.ImageFormat.Png);
			row["Descricao"] = Mensagens_Telas.frmPainel_Controle___Item_Base_Analitica_Descricao;
			dtMain.Rows.Add(row);

			//Direitos Acesso 
			row = dtMain.NewRow();
			row["Nome"] = Mensagens_Telas.frmPainel_Controle___Item_Direitos_Acesso_Nome;
			row["Imagem"] = Imagens.Converter(ExtImage.CALTARIX_FromSVG(null, svgImageCollection["bo_user"], 48, 48), System.Drawing.Imaging.ImageFormat.Png);
			row["Descricao"] = Mensagens_Telas.frmPainel_Controle___Item_Direitos_Acesso_Descricao;
			dtMain.Rows.Add(row);

			//Parametros
			row = dtMain.NewRow();
			row["Nome"] = Mensagens_Telas.frmPainel_Controle___Item_Parametros_Nome;
			row["Imagem"] = Imagens.Converter(ExtImage.CALTARIX_FromSVG(null, svgImageCollection["properties"], 48, 48), System.Drawing.Imaging.ImageFormat.Png);
			row["Descricao"] = Mensagens_Telas.frmPainel_Controle___Item_Parametros_Descricao;
			dtMain.Rows.Add(row);

			//Padroes Codificacao 
			row = dtMain.NewRow();
			row["Nome"] = Mensagens_Telas.frmPainel_Controle___Item_Padroes_Codificacao_Nome;
			row["Imagem"] = Imagens.Converter(ExtImage.CALTARIX_FromSVG(null, svgImageCollection["barcodeshowtext"], 48, 48), System.Drawing.Imaging.ImageFormat.Png);
			row["Descricao"] = Mensagens_Telas.frmPainel_Controle___Item_Padroes_Codificacao_Descricao;
			dtMain.Rows.Add(row);

			//Aprovador Compra
			row = dtMain.NewRow();
			row["Nome"] = Mensagens_Telas.frmPainel_Controle___Item_Aprovadores_Compra_Nome;
			row["Imagem"] = Imagens.Converter(ExtImage.CALTARIX_FromSVG(null, svgImageCollection["productquictopsalesperson"], 48, 48), System.Drawing.Imaging.ImageFormat.Png);
			row["Descricao"] = Mensagens_Telas.frmPainel_Controle___Item_Aprovadores_Compra_Descricao;
			dtMain.Rows.Add(row);

			//Restricao Asalreraa
			row = dtMain.NewRow();
			row["Nome"] = Mensagens_Telas.frmPainel_Controle___Item_Restricoes_Asalreraas_Nome;
			row["Imagem"] = Imagens.Converter(ExtImage.CALTARIX_FromSVG(null, svgImageCollection["bo_security_permission"], 48, 48), System.Drawing.Imaging.ImageFormat.Png);
			row["Descricao"] = Mensagens_Telas.frmPainel_Controle___Item_Restricoes_Asalreraas_Descricao;
			dtMain.Rows.Add(row);

			// This item uses the same icon as Restricoes Asalreraas and is told apart only by its
			// name and description.
			row = dtMain.NewRow();
			row["Nome"] = Mensagens_Telas.frmPainel_Controle___Item_Restricoes_Visibilidade_Nome;
			row["Imagem"] = Imagens.Converter(ExtImage.CALTARIX_FromSVG(null, svgImageCollection["bo_security_permission"], 48, 48), System.Drawing.Imaging.ImageFormat.Png);
			row["Descricao"] = Mensagens_Telas.frmPainel_Controle___Item_Restricoes_Visibilidade_Descricao;
			dtMain.Rows.Add(row);

			//Estacoes Caixa
			row = dtMain.NewRow();
			row["Nome"] = Mensagens_Telas.frmPainel_Controle___Item_Estacoes_Caixa_Nome;
			row["Imagem"] = Imagens.Converter(ExtImage.CALTARIX_FromSVG(null, svgImageCollection["electronics_desktopmac"], 48, 48), System.Drawing.Imaging.ImageFormat.Png);
			row["Descricao"] = Mensagens_Telas.frmPainel_Controle___Item_Estacoes_Caixa_Descricao;
			dtMain.Rows.Add(row);

			//Etiquetas
			row = dtMain.NewRow();
			row["Nome"] = Mensagens_Telas.frmPainel_Controle___Item_Etiquetas_Nome;
			row["Imagem"] = Imagens.Converter(ExtImage.CALTARIX_FromSVG(null, svgImageCollection["actions_label"], 48, 48), System.Drawing.Imaging.ImageFormat.Png);
			row["Descricao"] = Mensagens_Telas.frmPainel_Controle___Item_Etiquetas_Descricao;
			dtMain.Rows.Add(row);

			//Modelo Impressao
			row = dtMain.NewRow();
			row["Nome"] = Mensagens_Telas.frmPainel_Controle___Item_Modelos_Impressao_Nome;
			row["Imagem"] = Imagens.Converter(ExtImage.CALTARIX_FromSVG(null, svgImageCollection["print"], 48, 48), System.Drawing.Imaging.ImageFormat.Png);
			row["Descricao"] = Mensagens_Telas.frmPainel_Controle___Item_Modelos_Impressao_Descricao;
			dtMain.Rows.Add(row);

			//Chat
			row = dtMain.NewRow();
			row["Nome"] = Mensagens_Telas.frmPainel_Controle___Item_Chat_Nome;
			row["Imagem"] = Imagens.Converter(Icones_48.Chat, System.Drawing.Imaging.ImageFormat.Png);
			row["Descricao"] = Mensagens_Telas.frmPainel_Controle___Item_Chat_Descricao;
			dtMain.Rows.Add(row);

			// Rows are added in no particular order; sorting here makes the displayed order follow
			// the localized names, so it can differ from one language to another.
			DataView dataView = dtMain.DefaultView;
			dataView.Sort = "Nome ASC";

			// ToTable copies the rows in the view's sorted order into a new table, which is what
			// the grid is bound to.
			return dataView.ToTable();
		}
		/// <summary>
		/// Binds the item table to the WinExplorer view, maps its columns, sets up filtering,
		/// applies the saved style and fixes the item appearance.
		/// </summary>
		private void Inicializar_Grid()
		{
			gridControl_Painel.DataSource = Pegar_Dados();

			// One GridColumn object serves all four image sizes, so each view style shows the same
			// 48-pixel PNG and only one column needs configuring.
			winExplorerView_Painel.ColumnSet.ExtraLargeImageColumn = winExplorerView_Painel.ColumnSet.LargeImageColumn = winExplorerView_Painel.ColumnSet.SmallImageColumn = winExplorerView_Painel.ColumnSet.MediumImageColumn = new GridColumn();

			// The shared column reads the byte[] "Imagem" field filled in by Pegar_Dados.
			winExplorerView_Painel.ColumnSet.MediumImageColumn.FieldName = winExplorerView_Painel.ColumnSet.SmallImageColumn.FieldName = winExplorerView_Painel.ColumnSet.LargeImageColumn.FieldName = winExplorerView_Painel.ColumnSet.ExtraLargeImageColumn.FieldName = "Imagem";

			winExplorerView_Painel.ColumnSet.TextColumn = new GridColumn();
			winExplorerView_Painel.ColumnSet.TextColumn.FieldName = "Nome";

			winExplorerView_Painel.ColumnSet.DescriptionColumn = new GridColumn();
			winExplorerView_Painel.ColumnSet.DescriptionColumn.FieldName = "Descricao";

			// The image column is added once, since the same object is also the small, medium and
			// large image column.
			winExplorerView_Painel.Columns.AddRange(new[] {
				winExplorerView_Painel.ColumnSet.TextColumn,
				winExplorerView_Painel.ColumnSet.DescriptionColumn,
				winExplorerView_Painel.ColumnSet.ExtraLargeImageColumn
			});

			winExplorerView_Painel.ColumnSet.TextColumn.Visible = true;
			winExplorerView_Painel.ColumnSet.DescriptionColumn.Visible = true;

			// The find panel stays open without a close button, which keeps the list/tiles check
			// button added on Shown always reachable.
			winExplorerView_Painel.OptionsFind.AlwaysVisible = true;
			winExplorerView_Painel.OptionsFind.ShowCloseButton = false;
			// Typing filters out non-matching items instead of only highlighting them. For
			// example, "mail" keeps any item whose Nome or Descricao contains that text.
			winExplorerView_Painel.OptionsFind.Behavior = FindPanelBehavior.Filter;
			winExplorerView_Painel.OptionsFind.Condition = FilterCondition.Contains;
			winExplorerView_Painel.OptionsFind.FindFilterColumns = "Nome;Descricao";

			// The saved style is applied before the first refresh, so the panel opens directly in
			// list or tiles.
			_Aplicar_Visualizacao(_Pegar_Exibir_Lista());

			//Fonte em negrito 
			winExplorerView_Painel.Appearance.ItemNormal.Font = new System.Drawing.Font(winExplorerView_Painel.Appearance.ItemNormal.Font, System.Drawing.FontStyle.Bold);
			winExplorerView_Painel.Appearance.ItemHovered.Font = new System.Drawing.Font(winExplorerView_Painel.Appearance.ItemHovered.Font, System.Drawing.FontStyle.Bold);
			winExplorerView_Painel.Appearance.ItemPressed.Font = new System.Drawing.Font(winExplorerView_Painel.Appearance.ItemPressed.Font, System.Drawing.FontStyle.Bold);

			// Items are read-only, so a click selects and a double-click reaches ItemDoubleClick
			// instead of starting an edit.
			winExplorerView_Painel.OptionsBehavior.Editable = false;

			winExplorerView_Painel.RefreshData();
		}
		/// <summary>
		/// Fills each label's {0} placeholder with a session value. It only works once, because
		/// after the first call the placeholder is gone and a second string.Format would leave the
		/// text unchanged.
		/// </summary>
		private void Carregar_Informacoes()
		{
			labelControl_Usuario.Text = string.Format(labelControl_Usuario.Text, Util.Logon.Usuario_Logado.Nome);
			labelControl_Estacao.Text = string.Format(labelControl_Estacao.Text, System.Windows.Forms.SystemInformation.ComputerName);
			// The SQL server and database names come from the current logon, so the panel shows
			// which database the session is using.
			labelControl_Servidor.Text = string.Format(labelControl_Servidor.Text, Util.Logon.SQL_Servidor);
			labelControl_Database.Text = string.Format(labelControl_Database.Text, Util.Logon.SQL_Banco_Dados);
			labelControl_Sys_User.Text = string.Format(labelControl_Sys_User.Text, System.Security.Principal.WindowsIdentity.GetCurrent().Name);
		}
		/// <summary>
		/// Inicializa os componentes
		/// </summary>
		private void Inicializar_Componentes()
		{
			Inicializar_Grid();

			// The title joins the system title and the screen name, for example "System - Control
			// Panel".
			Text = string.Format("{0} - {1}", GlobalUtil.Titulo_Sistema, Mensagens_Telas.frmPainel_Controle___Text);
			// The window icon is built from a handle created from the 32-pixel Configuracoes
			// bitmap.
			Icon = System.Drawing.Icon.FromHandle(Icones_32.Configuracoes.GetHicon());
		}

		#region Windows
		/// <summary>
		/// Disposing the container releases the components it owns, including svgImageCollection.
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
		/// Designer-generated layout: most sizes and texts come from the form's resources, and the
		/// SVG keys registered at the end are the ones Pegar_Dados looks up by name.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPainel_Controle));
            this.gridControl_Painel = new DevExpress.XtraGrid.GridControl();
            this.winExplorerView_Painel = new DevExpress.XtraGrid.Views.WinExplorer.WinExplorerView();
            this.repositoryItemImageEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageEdit();
            this.navBarControl1 = new DevExpress.XtraNavBar.NavBarControl();
            this.navBarGroup1 = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroupControlContainer1 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.labelControl_Sys_User = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Database = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Servidor = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Estacao = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Usuario = new DevExpress.XtraEditors.LabelControl();
            this.svgImageCollection = new DevExpress.Utils.SvgImageCollection(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Painel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.winExplorerView_Painel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).BeginInit();
            this.navBarControl1.SuspendLayout();
            this.navBarGroupControlContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl_Painel
            // 
            resources.ApplyResources(this.gridControl_Painel, "gridControl_Painel");
            this.gridControl_Painel.MainView = this.winExplorerView_Painel;
            this.gridControl_Painel.Name = "gridControl_Painel";
            this.gridControl_Painel.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemImageEdit1});
            this.gridControl_Painel.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.winExplorerView_Painel});
            // 
            // winExplorerView_Painel
            // 
            this.winExplorerView_Painel.GridControl = this.gridControl_Painel;
            this.winExplorerView_Painel.Name = "winExplorerView_Painel";
            // 
            // repositoryItemImageEdit1
            // 
            resources.ApplyResources(this.repositoryItemImageEdit1, "repositoryItemImageEdit1");
            this.repositoryItemImageEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemImageEdit1.Buttons"))))});
            this.repositoryItemImageEdit1.Name = "repositoryItemImageEdit1";
            // 
            // navBarControl1
            // 
            this.navBarControl1.ActiveGroup = this.navBarGroup1;
            this.navBarControl1.Controls.Add(this.navBarGroupControlContainer1);
            resources.ApplyResources(this.navBarControl1, "navBarControl1");
            this.navBarControl1.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.navBarGroup1});
            this.navBarControl1.Name = "navBarControl1";
            this.navBarControl1.OptionsNavPane.ExpandedWidth = ((int)(resources.GetObject("resource.ExpandedWidth")));
            // 
            // navBarGroup1
            // 
            resources.ApplyResources(this.navBarGroup1, "navBarGroup1");
            this.navBarGroup1.ControlContainer = this.navBarGroupControlContainer1;
            this.navBarGroup1.Expanded = true;
            this.navBarGroup1.GroupClientHeight = 141;
            this.navBarGroup1.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.navBarGroup1.Name = "navBarGroup1";
            // 
            // navBarGroupControlContainer1
            // 
            this.navBarGroupControlContainer1.Controls.Add(this.labelControl_Sys_User);
            this.navBarGroupControlContainer1.Controls.Add(this.labelControl_Database);
            this.navBarGroupControlContainer1.Controls.Add(this.labelControl_Servidor);
            this.navBarGroupControlContainer1.Controls.Add(this.labelControl3);
            this.navBarGroupControlContainer1.Controls.Add(this.labelControl_Estacao);
            this.navBarGroupControlContainer1.Controls.Add(this.labelControl_Usuario);
            this.navBarGroupControlContainer1.Name = "navBarGroupControlContainer1";
            resources.ApplyResources(this.navBarGroupControlContainer1, "navBarGroupControlContainer1");
            // 
            // labelControl_Sys_User
            // 
            resources.ApplyResources(this.labelControl_Sys_User, "labelControl_Sys_User");
            this.labelControl_Sys_User.Name = "labelControl_Sys_User";
            // 
            // labelControl_Database
            // 
            resources.ApplyResources(this.labelControl_Database, "labelControl_Database");
            this.labelControl_Database.Name = "labelControl_Database";
            // 
            // labelControl_Servidor
            // 
            resources.ApplyResources(this.labelControl_Servidor, "labelControl_Servidor");
            this.labelControl_Servidor.Name = "labelControl_Servidor";
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // labelControl_Estacao
            // 
            resources.ApplyResources(this.labelControl_Estacao, "labelControl_Estacao");
            this.labelControl_Estacao.Name = "labelControl_Estacao";
            // 
            // labelControl_Usuario
            // 
            resources.ApplyResources(this.labelControl_Usuario, "labelControl_Usuario");
            this.labelControl_Usuario.Name = "labelControl_Usuario";
            // 
            // svgImageCollection
            // 
            this.svgImageCollection.Add("barcodeshowtext", "image://svgimages/reports/barcodeshowtext.svg");
            this.svgImageCollection.Add("productquictopsalesperson", "image://svgimages/outlook inspired/productquictopsalesperson.svg");
            this.svgImageCollection.Add("bo_security_permission", "image://svgimages/business objects/bo_security_permission.svg");
            this.svgImageCollection.Add("actions_user", "image://svgimages/icon builder/actions_user.svg");
            this.svgImageCollection.Add("bo_user", "image://svgimages/business objects/bo_user.svg");
            this.svgImageCollection.Add("bo_address", "image://svgimages/business objects/bo_address.svg");
            this.svgImageCollection.Add("properties", "image://svgimages/setup/properties.svg");
            this.svgImageCollection.Add("glyph_mail", "image://svgimages/outlook inspired/glyph_mail.svg");
            this.svgImageCollection.Add("mailmerge", "image://svgimages/outlook inspired/mailmerge.svg");
            this.svgImageCollection.Add("highimportance", "image://svgimages/scheduling/highimportance.svg");
            this.svgImageCollection.Add("electronics_desktopmac", "image://svgimages/icon builder/electronics_desktopmac.svg");
            this.svgImageCollection.Add("actions_label", "image://svgimages/icon builder/actions_label.svg");
            this.svgImageCollection.Add("print", "image://svgimages/spreadsheet/print.svg");
            this.svgImageCollection.Add("pivotgriddesigner", "image://svgimages/reports/pivotgriddesigner.svg");
            this.svgImageCollection.Add("actions_database", "image://svgimages/icon builder/actions_database.svg");
            this.svgImageCollection.Add("business_idea", "image://svgimages/icon builder/business_idea.svg");
            this.svgImageCollection.Add("ai", "image://svgimages/miscellaneous/ai.svg");
            this.svgImageCollection.Add("updatedataextract", "image://svgimages/dashboards/updatedataextract.svg");
            // 
            // frmPainel_Controle
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Painel);
            this.Controls.Add(this.navBarControl1);
            this.Name = "frmPainel_Controle";
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Painel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.winExplorerView_Painel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).EndInit();
            this.navBarControl1.ResumeLayout(false);
            this.navBarGroupControlContainer1.ResumeLayout(false);
            this.navBarGroupControlContainer1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
