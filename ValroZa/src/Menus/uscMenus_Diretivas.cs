/*
 * Lists the directives of one menu, or the ones with no menu when Sem_Menu is set, in a read-only
 * grid with ribbon buttons to add, change and delete them. Carregar stores the menu and the
 * enabled flag, then Atualizar fetches the rows through myDiretivas and Gerenciar_Ribbon enables
 * the buttons from that flag and the focused row. Nova and Alterar hand a directive to Abrir,
 * which opens the edit dialog and, on OK, reloads with the saved ID focused and raises
 * CALTARIX_Alterado. Excluir reloads the directive, asks for a typed confirmation, deletes it,
 * then reloads and raises the same event. Until Carregar runs, every action returns at once.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;

using DevExpress.XtraBars;

using BriveVan.Componentes.Extensoes;

using ValroZa.Updater;

namespace ValroZa.Menus
{
	/// <summary>
	/// Painel das diretivas dentro de cada menu, mais as diretivas sem menu na aba própria.
	/// </summary>
	public partial class uscMenus_Diretivas : DevExpress.XtraEditors.XtraUserControl
	{
		#region [ Variáveis Locais ]
		/// <summary>
		/// A single data-access object serves listing, loading and deletion for the life of the
		/// control.
		/// </summary>
		private clsMenus_Diretivas myDiretivas = new clsMenus_Diretivas();
		private Guid? myMenu = null;
		private string myMenu_Nome = string.Empty;
		/// <summary>
		/// Gates every action and the grid's contents; it stays false until Carregar is called.
		/// </summary>
		private bool myHabilitado = false;
		#endregion

		#region [ Construtores ]
		public uscMenus_Diretivas()
		{
			InitializeComponent();

			BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos attrGrid = new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos();
			attrGrid.Editavel = DevExpress.Utils.DefaultBoolean.False;
			attrGrid.Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True;
			attrGrid.Quebrar_Linha_Row = false;
			attrGrid.Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False;
			attrGrid.Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False;
			attrGrid.Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True;
			attrGrid.Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False;
			attrGrid.Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True;
			attrGrid.Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True;
			attrGrid.Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False;
			attrGrid.Exibir_Checkbox_Selecao = false;
			attrGrid.Exibir_Foco_Na_Selecao = true;
			attrGrid.Exibir_Painel_Busca = true;
			ExtGridView.CALTARIX_Ajustar_UI(gridView_Diretivas, attrGrid);

			barButtonItem_Nova.ItemClick += (s, e) => Nova();
			barButtonItem_Alterar.ItemClick += (s, e) => Alterar();
			barButtonItem_Excluir.ItemClick += (s, e) => Excluir();

			// The hit test at the cursor limits editing to clicks on a row cell, so
			// double-clicking a header or empty space does nothing.
			gridView_Diretivas.DoubleClick += (s, e) => { if (gridView_Diretivas.CalcHitInfo(gridControl_Diretivas.PointToClient(Control.MousePosition)).InRowCell) { Alterar(); } };
			gridView_Diretivas.FocusedRowChanged += (s, e) => Gerenciar_Ribbon();

			// myHabilitado is still false here, so all three buttons start disabled.
			Gerenciar_Ribbon();
		}
		#endregion

		#region [ Propriedade ]
		/// <summary>
		/// Hidden from the designer, so it is set in code; when true, Listar gets null and new
		/// directives get a null Menu_ID, whatever myMenu holds.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool Sem_Menu { get; set; }
		#endregion

		#region [ Público ]
		/// <summary>
		/// Carrega as diretivas do menu informado (ou as sem menu, se <b>gMenu</b> for nulo e
		/// <b>Sem_Menu</b> estiver marcado).
		/// </summary>
		internal void Carregar(Guid? gMenu, string sMenu_Nome, bool bHabilitado)
		{
			myMenu = gMenu;
			myMenu_Nome = sMenu_Nome ?? string.Empty;
			// With bHabilitado true, gMenu null and Sem_Menu false, the result is false: the grid
			// is cleared and no button works.
			myHabilitado = bHabilitado && (Sem_Menu || gMenu.HasValue);

			Atualizar(null);
		}
		#endregion

		#region [ Eventos de Interface ]
		/// <summary>
		/// Informa que a lista de diretivas foi alterada.
		/// </summary>
		public event EventHandler CALTARIX_Alterado;
		#endregion

		#region [ Interface ]
		/// <summary>
		/// Recarrega a grade. Em <b>sFoco</b> vem o identificador da diretiva que fica focada depois.
		/// </summary>
		private void Atualizar(string sFoco)
		{
			// Clearing the source keeps the previous menu's rows from staying on screen while
			// disabled.
			if (!myHabilitado)
			{
				gridControl_Diretivas.DataSource = null;
				Gerenciar_Ribbon();
				return;
			}

			try
			{
				gridControl_Diretivas.DataSource = myDiretivas.Listar(Sem_Menu ? null : myMenu);

				if (!string.IsNullOrEmpty(sFoco))
				{
					// A negative handle means the ID was not found, and focus is then left
					// wherever the grid placed it.
					int nLinha = gridView_Diretivas.LocateByValue("atmdr_id", sFoco);
					if (nLinha >= 0)
					{
						gridView_Diretivas.FocusedRowHandle = nLinha;
					}
				}
			}
			catch (Exception ex)
			{
				// Emptying the grid after a failed read means Alterar and Excluir find no focused
				// row to act on.
				gridControl_Diretivas.DataSource = null;
				Util.Mensagem.Exibir_Erro("Não foi possível ler as diretivas. " + ex.Message, this);
			}

			Gerenciar_Ribbon();
		}

		private void Gerenciar_Ribbon()
		{
			// GetFocusedDataRow is null when the grid is empty, so Alterar and Excluir are both
			// disabled then.
			bool bHa_Linha = myHabilitado && gridView_Diretivas.GetFocusedDataRow() != null;

			barButtonItem_Nova.Enabled = myHabilitado;
			barButtonItem_Alterar.Enabled = bHa_Linha;
			barButtonItem_Excluir.Enabled = bHa_Linha;
		}

		private string Diretiva_Focada()
		{
			System.Data.DataRow oLinha = gridView_Diretivas.GetFocusedDataRow();
			// This trimmed text is the key passed to Carregar_Diretiva.
			return oLinha == null ? null : oLinha["atmdr_id"].ToString().Trim();
		}

		private void Nova()
		{
			if (!myHabilitado)
			{
				return;
			}

			clsMenus_Diretiva obj = new clsMenus_Diretiva();
			obj.Menu_ID = Sem_Menu ? null : myMenu;

			Abrir(obj, true);
		}

		private void Alterar()
		{
			string sDiretiva = Diretiva_Focada();
			if (!myHabilitado || sDiretiva == null)
			{
				return;
			}

			clsMenus_Diretiva obj;
			try
			{
				// The directive is read fresh from the store, not from the grid row; null means it
				// was deleted after the grid was loaded.
				obj = myDiretivas.Carregar_Diretiva(sDiretiva);
			}
			catch (Exception ex)
			{
				Util.Mensagem.Exibir_Erro("Não foi possível ler a diretiva. " + ex.Message, this);
				return;
			}

			if (obj == null)
			{
				Util.Mensagem.Exibir_Aviso("A diretiva " + sDiretiva + " não existe mais: outro técnico a excluiu.", this);
				Atualizar(null);
				return;
			}

			Abrir(obj, false);
		}

		private void Abrir(clsMenus_Diretiva objDiretiva, bool bNova)
		{
			string sGravada;
			using (frmMenus_Diretiva frm = new frmMenus_Diretiva(objDiretiva, bNova))
			{
				if (frm.ShowDialog(this.FindForm()) != DialogResult.OK)
				{
					return;
				}

				// The ID is read before the using block disposes the form.
				sGravada = frm.Gravada.ID;
			}

			// A cancelled dialog returns above, so neither the reload nor the event happens.
			Atualizar(sGravada);
			CALTARIX_Alterado?.Invoke(this, EventArgs.Empty);
		}

		/// <summary>
		/// Exclusão pede SIM digitado, e avisa que, se o código do ATMOS ainda testa a diretiva, ninguém
		/// passa no teste depois dela.
		/// </summary>
		private void Excluir()
		{
			string sDiretiva = Diretiva_Focada();
			if (!myHabilitado || sDiretiva == null)
			{
				return;
			}

			clsMenus_Diretiva obj;
			try
			{
				obj = myDiretivas.Carregar_Diretiva(sDiretiva);
			}
			catch (Exception ex)
			{
				Util.Mensagem.Exibir_Erro("Não foi possível ler a diretiva. " + ex.Message, this);
				return;
			}

			if (obj == null)
			{
				// Unlike Alterar, a directive that has vanished only refreshes the grid, with no
				// message.
				Atualizar(null);
				return;
			}

			StringBuilder sbPergunta = new StringBuilder();
			sbPergunta.AppendLine("Diretiva " + obj.ID + (Sem_Menu ? " (sem menu):" : " do menu \"" + myMenu_Nome + "\":"));
			sbPergunta.AppendLine();
			sbPergunta.AppendLine(obj.Descrever());
			sbPergunta.AppendLine();
			sbPergunta.AppendLine("Excluída, ela some das bases na próxima atualização de cada uma, e as concessões a ela ficam sem efeito.");
			sbPergunta.AppendLine("Se o código do ATMOS ainda testa esta diretiva, ninguém passa no teste depois da exclusão. Confira no código antes.");

			bool bConfirmado;
			using (frmUpdater_Confirmacao frmConfirma = new frmUpdater_Confirmacao())
			{
				frmConfirma.Carregar("Para excluir a diretiva de todos os clientes, digite SIM.", sbPergunta.ToString().TrimEnd());
				// Deletion needs both an OK result and Resposta_Sim.
				bConfirmado = frmConfirma.ShowDialog(this.FindForm()) == DialogResult.OK && frmConfirma.Resposta_Sim;
			}
			if (!bConfirmado)
			{
				return;
			}

			try
			{
				myDiretivas.Excluir(obj);
			}
			catch (Exception ex)
			{
				// A clsMenus_Recusa is shown as a warning with its own message, any other
				// exception as an error; in both cases the grid is not reloaded and no event is
				// raised.
				if (ex is clsMenus_Recusa)
				{
					Util.Mensagem.Exibir_Aviso(ex.Message, this);
				}
				else
				{
					Util.Mensagem.Exibir_Erro("Não foi possível excluir a diretiva. " + ex.Message, this);
				}
				return;
			}

			Atualizar(null);
			CALTARIX_Alterado?.Invoke(this, EventArgs.Empty);
		}
		#endregion
	}
}
