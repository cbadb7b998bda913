/*
 * Lists bases the user can add to the update queue, leaving out any already in the queue passed to
 * the constructor. With no server list, rows come from clsUpdater.Ler_Bases and are matched by
 * name, server and bank. With a server list, those lines are shown instead, matched by server and
 * bank only, and the version columns appear. Double click, Enter and the confirm action set up by
 * ExtXtraForm all end in Concluir. Concluir stores the chosen lines in Escolhidas and closes with
 * DialogResult.OK, so callers read Escolhidas after an OK result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;

using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace ValroZa.Updater
{
	/// <summary>
	/// Escolha de bases para colocar na fila de atualização.
	/// Sem servidor informado lê a lista de bases do sistema; informado, lê as bases deste servidor.
	/// </summary>
	public partial class frmUpdater_Fila_Escolher : XtraForm
	{
		/// <summary>Bases escolhidas para colocar na fila</summary>
		internal List<clsUpdater_Fila_Linha> Escolhidas { get; private set; } = new List<clsUpdater_Fila_Linha>();

		/// <summary>
		/// When null, the form runs in the classic mode that reads the system's bases. Otherwise it
		/// holds the rows to show.
		/// </summary>
		private readonly List<clsUpdater_Fila_Linha> myBases_Servidor;

		internal frmUpdater_Fila_Escolher(IEnumerable<clsUpdater_Fila_Linha> listNa_Fila)
			: this(listNa_Fila, null)
		{
		}

		internal frmUpdater_Fila_Escolher(IEnumerable<clsUpdater_Fila_Linha> listNa_Fila, List<clsUpdater_Fila_Linha> listBases_Servidor)
		{
			InitializeComponent();
			// Must be set before Inicializar_Componentes, which branches on it.
			myBases_Servidor = listBases_Servidor;

			Inicializar_Componentes(listNa_Fila);

			//
			// Duplo clique na célula escolhe a base da linha clicada
			//
			gridView_Bases.DoubleClick += (s, e) =>
				{
					GridHitInfo hit = gridView_Bases.CalcHitInfo(gridControl_Bases.PointToClient(Control.MousePosition));
					if (!hit.InRowCell)
					{
						return;
					}
					// A double click on any column other than these five is ignored, so it does
					// not close the form.
					if (hit.Column != gridColumn_Nome &&
						hit.Column != gridColumn_Servidor &&
						hit.Column != gridColumn_Banco &&
						hit.Column != gridColumn_Versao_Atual &&
						hit.Column != gridColumn_Versao_Disponivel)
					{
						return;
					}
					Escolher(gridView_Bases.GetRow(hit.RowHandle) as clsUpdater_Fila_Linha);
				};

			//
			// Enter escolhe a base do cursor
			//
			gridView_Bases.KeyDown += (s, e) =>
				{
					if (e.KeyCode != Keys.Enter)
					{
						return;
					}
					// Marks the key as handled so the grid does not also act on Enter while the
					// form is closing.
					e.Handled = true;
					Escolher(gridView_Bases.GetFocusedRow() as clsUpdater_Fila_Linha);
				};

			Shown += (s, e) =>
				{
					// BeginInvoke defers opening the find panel until the Shown handler has
					// returned.
					BeginInvoke((Action)(() => gridView_Bases.ShowFindPanel()));
				};
		}

		private void Inicializar_Componentes(IEnumerable<clsUpdater_Fila_Linha> listNa_Fila)
		{
			#region [ PROPRIEDADES ]

			var objPropriedades_Grid_View = new ExtGridView.GridView_Atributos
			{
				Editavel = DefaultBoolean.False,
				Quebrar_Linha_Header = DefaultBoolean.True,
				Quebrar_Linha_Row = false,
				Exibir_Auto_Filtro = DefaultBoolean.True,
				Exibir_Indicador_Registro = DefaultBoolean.True,
				Exibir_Linhas_Horizontais = DefaultBoolean.False,
				Exibir_Linhas_Verticais = DefaultBoolean.True,
				Exibir_Linhas_Zebradas = DefaultBoolean.True,
				Exibir_Rodape = DefaultBoolean.True,
				Exibir_Painel_Agrupamento = DefaultBoolean.True,
				Exibir_Checkbox_Selecao = true,
				Exibir_Foco_Na_Selecao = true,
				Exibir_Painel_Busca = true,
				Permitir_Filtrar_Coluna = true,
			};

			ExtGridView.CALTARIX_Ajustar_UI(gridView_Bases, objPropriedades_Grid_View);

			#endregion [ PROPRIEDADES ]

			if (myBases_Servidor == null)
			{
				//
				// Forma clássica: bases do banco do sistema
				//
				HashSet<string> listChaves = new HashSet<string>(listNa_Fila.Select(x => Chave(x)), StringComparer.OrdinalIgnoreCase);
				gridControl_Bases.DataSource = clsUpdater.Ler_Bases()
					.Select(x => new clsUpdater_Fila_Linha(x))
					.Where(x => !listChaves.Contains(Chave(x)))
					.ToList();
			}
			else
			{
				//
				// Bases informadas para este servidor
				//
				HashSet<string> listChaves = new HashSet<string>(listNa_Fila.Select(x => Chave_Servidor(x)), StringComparer.OrdinalIgnoreCase);
				gridControl_Bases.DataSource = myBases_Servidor
					.Where(x => !listChaves.Contains(Chave_Servidor(x)))
					.ToList();
				Text = "Bases deste Servidor";
				gridColumn_Nome.Visible = false;
				// The designer leaves both version columns hidden, and only this mode shows them.
				gridColumn_Versao_Atual.Visible = true;
				gridColumn_Versao_Disponivel.Visible = true;
			}

			ExtXtraForm.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(
				this,
				ExtXtraForm.eTP_Conf.Ok,
				() => Selecionar(),
				true);
		}

		private static string Chave(clsUpdater_Fila_Linha objLinha)
		{
			// Nome "X", Servidor "S" and Banco "B" give "X|S|B".
			return objLinha.Nome + "|" + objLinha.Servidor + "|" + objLinha.Banco;
		}

		private static string Chave_Servidor(clsUpdater_Fila_Linha objLinha)
		{
			return objLinha.Servidor + "|" + objLinha.Banco;
		}

		/// <summary>
		/// Escolhe as bases marcadas, ou a do cursor se nenhuma marcada
		/// </summary>
		private void Selecionar()
		{
			// Negative handles are group rows rather than data and are dropped. Rows that are not
			// clsUpdater_Fila_Linha become null and are dropped too.
			List<clsUpdater_Fila_Linha> listEscolhidas = gridView_Bases.GetSelectedRows()
				.Where(x => x >= 0)
				.Select(x => gridView_Bases.GetRow(x) as clsUpdater_Fila_Linha)
				.Where(x => x != null)
				.ToList();
			// With nothing ticked, the focused row stands in, so confirming still works after a
			// single click.
			if (listEscolhidas.Count == 0)
			{
				clsUpdater_Fila_Linha objFocada = gridView_Bases.GetFocusedRow() as clsUpdater_Fila_Linha;
				if (objFocada != null)
				{
					listEscolhidas.Add(objFocada);
				}
			}
			if (listEscolhidas.Count == 0)
			{
				Util.Mensagem.Exibir_Aviso(
					"Nenhuma base escolhida.\n\nMarque as bases na grade ou dê duplo clique numa delas.",
					this);
				return;
			}
			Concluir(listEscolhidas);
		}

		/// <summary>
		/// Escolhe a base da linha (duplo clique ou Enter)
		/// </summary>
		private void Escolher(clsUpdater_Fila_Linha objLinha)
		{
			if (objLinha == null)
			{
				return;
			}
			Concluir(new List<clsUpdater_Fila_Linha> { objLinha });
		}

		private void Concluir(List<clsUpdater_Fila_Linha> listEscolhidas)
		{
			// Replaces any earlier list rather than adding to it.
			Escolhidas = listEscolhidas;
			DialogResult = DialogResult.OK;
			Close();
		}
	}
}
