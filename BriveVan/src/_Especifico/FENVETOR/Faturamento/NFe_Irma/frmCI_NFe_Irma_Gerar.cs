/*
 * Runs a modal batch editor that turns a list of CI ids into draft NF-e records through a business
 * object (myIrma), one draft per CI, and saves them all at once. The upper grid shows one row per
 * CI with editable series and movement type, and the lower grid shows the focused CI's items with
 * an editable unit price. Grid setters never change data directly: they queue a change that runs
 * after the editor closes, calls myIrma, then rebuilds both grids and the confirm button.
 * Processar runs any queued changes, checks that every row can be saved, saves through myIrma and
 * closes with OK. Preparar must succeed before the form is shown, which Abrir enforces.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CALTARIX;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Faturamento;
using BriveVan.Negocios._Especifico.FENVETOR;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace BriveVan._Especifico.FENVETOR.Faturamento.NFe_Irma
{
	/// <summary>
	/// Gera as NF-e coligadas das CIs escolhidas de uma vez: confere a série e o tipo de movimento de cada CI (vêm
	/// sugeridos pelas NF-e coligadas já feitas) e troca o que for preciso, vê os itens da CI em foco com o unitário
	/// editável e grava todas sem número. Este formulário só cria os rascunhos, transmitir continua na tela de sempre.
	/// </summary>
	public partial class frmCI_NFe_Irma_Gerar : XtraForm
	{
		/// <summary>
		/// Created in Preparar and shared with myIrma; the FormClosed handler closes it if it is
		/// still open.
		/// </summary>
		private CALTARIX.ConexaoSqlClient myConexao;
		private BriveVan.Negocios._Especifico.FENVETOR.CI_NFe_Irma myIrma;
		/// <summary>
		/// Rows bound to the upper grid and the exact batch sent to Processar. Queued changes check
		/// Contains against it to skip rows removed in the meantime.
		/// </summary>
		private readonly BindingList<Linha_CI> myLinhas = new BindingList<Linha_CI>();
		/// <summary>
		/// Filled only when Processar saves every row with none refused; while it stays empty,
		/// Abrir shows no toast.
		/// </summary>
		private string myResumo = string.Empty;
		/// <summary>
		/// True while a BeginInvoke of Aplicar_Trocas_Pendentes is waiting, so several edits in one
		/// cycle queue only one pass.
		/// </summary>
		private bool myTrocas_Agendadas;
		/// <summary>
		/// First-in, first-out queue of changes. Aplicar_Trocas_Pendentes takes them from index 0.
		/// </summary>
		private readonly List<Action> myTrocas_Pendentes = new List<Action>();

		/// <summary>
		/// Uma CI na grade: guarda os dados dela (Negocios), sua NF-e coligada (rascunho) e o que pode ir para a grade.
		/// A escolha (série, tipo de movimento ou unitário) sai por delegates: o formulário troca no Irma e refaz a grade.
		/// </summary>
		public class Linha_CI
		{
			/// <summary>
			/// Called with the row, the field name ("Serie" or "Tipo_Movimento") and the chosen
			/// value. The setters below pass the value here and store nothing themselves.
			/// </summary>
			private readonly Action<Linha_CI, string, string> Ao_Escolher;

			internal Linha_CI(BriveVan.Negocios._Especifico.FENVETOR.CI_NFe_Irma.Nota_CI objNota, Action<Linha_CI, string, string> objAo_Escolher)
			{
				Nota = objNota;
				Ao_Escolher = objAo_Escolher;
			}

			internal BriveVan.Negocios._Especifico.FENVETOR.CI_NFe_Irma.Nota_CI Nota { get; }

			/// <summary>
			/// Falls back to the id when the number is empty, so id 57 shows as "ID 57".
			/// </summary>
			public string CI_Numero { get => Nota.CI_Numero != string.Empty ? Nota.CI_Numero : $"ID {Nota.CI_ID}"; }

			/// <summary>
			/// DateTime.MinValue counts as no date and becomes an empty cell.
			/// </summary>
			public DateTime? CI_Data { get => Nota.CI_Data != DateTime.MinValue ? new DateTime?(Nota.CI_Data) : null; }

			public string Destinatario { get => Nota.Destinatario_Nome; }

			public string CI_Filial { get => Nota.CI_Filial; }

			/// <summary>
			/// Trim drops the leading or trailing space when either part is empty.
			/// </summary>
			public string Tipo_CI { get => (Nota.Tipo_Movimento_CI + " " + Nota.Tipo_Movimento_CI_Descricao).Trim(); }

			/// <summary>
			/// The cell only shows the new value after myIrma accepts it and the grid is refreshed.
			/// If myIrma refuses, the refresh brings back the old value.
			/// </summary>
			public string Serie { get => Nota.Serie; set => Ao_Escolher?.Invoke(this, "Serie", value); }

			public string Filial_Emissora { get => Nota.Filial_Emissora; }

			public string Tipo_Movimento { get => Nota.Tipo_Movimento; set => Ao_Escolher?.Invoke(this, "Tipo_Movimento", value); }

			/// <summary>
			/// Joins only the non-empty parts with ". ". Both set gives "Série: &lt;série&gt;.
			/// Tipo: &lt;tipo&gt;", and neither set gives an empty string.
			/// </summary>
			public string Origem
			{
				get
				{
					List<string> objPecas = new List<string>();
					if (Nota.Serie_Origem != string.Empty)
					{
						objPecas.Add($"Série: {Nota.Serie_Origem}");
					}
					if (Nota.Tipo_Movimento_Origem != string.Empty)
					{
						objPecas.Add($"Tipo: {Nota.Tipo_Movimento_Origem}");
					}
					return string.Join(". ", objPecas);
				}
			}

			/// <summary>
			/// Totals are read only from a draft that exists, is calculated and has Totais.
			/// Otherwise the four money columns show zero.
			/// </summary>
			private bool Calculada { get => Nota.Nota != null && Nota.Nota.Calculado && Nota.Nota.Totais != null; }

			public decimal Total_Produtos { get => Calculada ? Nota.Nota.Totais.Produtos : decimal.Zero; }

			public decimal ICMS { get => Calculada ? Nota.Nota.Totais.ICMS : decimal.Zero; }

			public decimal IPI { get => Calculada ? Nota.Nota.Totais.IPI : decimal.Zero; }

			public decimal Total_NFe { get => Calculada ? Nota.Nota.Totais.Total : decimal.Zero; }

			public string Pendencia { get => Nota.Pendencia_Texto; }
		}

		/// <summary>
		/// Um item da CI em foco na grade: o item do rascunho (Negocios) com o unitário editável.
		/// Os dados de produto vêm do Item_CI do Irma; o que pode ser digitado, do Item_Nota do Negocios.
		/// </summary>
		public class Linha_Item
		{
			/// <summary>
			/// Receives the row and the typed unit price. The Unitario setter forwards the value
			/// here instead of writing to Item_Nota.
			/// </summary>
			private readonly Action<Linha_Item, decimal> Ao_Digitar;

			internal Linha_Item(Linha_CI objLinha_CI, BriveVan.Negocios._Especifico.FENVETOR.CI_NFe_Irma.Item_CI objItem, Nota_Fiscal_Propria_Inclusao.Item_Nota objItem_Nota, Action<Linha_Item, decimal> objAo_Digitar)
			{
				Linha_Da_CI = objLinha_CI;
				Item = objItem;
				Item_Nota = objItem_Nota;
				Ao_Digitar = objAo_Digitar;
			}

			internal Linha_CI Linha_Da_CI { get; }

			internal BriveVan.Negocios._Especifico.FENVETOR.CI_NFe_Irma.Item_CI Item { get; }

			internal Nota_Fiscal_Propria_Inclusao.Item_Nota Item_Nota { get; }

			public int Sequencia { get => Item.Sequencia; }

			public string Produto { get => Item.Produto_Codigo; }

			public string Produto_ID { get => Item.Produto; }

			public string Descricao { get => Item_Nota.Descricao ?? string.Empty; }

			public decimal Quantidade { get => Item_Nota.Quantidade; }

			public decimal Unitario { get => Item_Nota.Unitario; set => Ao_Digitar?.Invoke(this, value); }

			public string Unitario_Origem { get => Item.Unitario_Origem; }

			/// <summary>
			/// Rounded to two decimals. For example, 3 × 1.2345 = 3.7035 shows as 3.70.
			/// </summary>
			public decimal Total { get => Math.Round(Item_Nota.Quantidade * Item_Nota.Unitario, 2); }

			/// <summary>
			/// Calculo may be null, so CFOP, CST_ICMS and ICMS show empty or zero until the item
			/// has been calculated.
			/// </summary>
			public string CFOP { get => Item_Nota.Calculo?.CFOP ?? string.Empty; }

			public string CST_ICMS { get => Item_Nota.Calculo?.CST_ICMS ?? string.Empty; }

			public decimal ICMS { get => Item_Nota.Calculo?.Saida_ICMS_Valor ?? decimal.Zero; }
		}

		/// <summary>
		/// Returns false when Preparar fails, without showing the form, or when the dialog ends
		/// without OK. It returns true only after a save.
		/// </summary>
		public static bool Abrir(Form owner, List<int> listCIs)
		{
			string sResumo;
			using (var objForm = new frmCI_NFe_Irma_Gerar())
			{
				if (!objForm.Preparar(listCIs))
				{
					return false;
				}
				if (objForm.ShowDialog(owner) != DialogResult.OK)
				{
					return false;
				}
				// Copied before the using block disposes the form. The toast is shown only with a
				// non-null owner and a non-empty summary.
				sResumo = objForm.myResumo;
			}
			if (owner != null && sResumo != string.Empty)
			{
				owner.CALTARIX_Exibir_Toast(sResumo, 2);
			}
			return true;
		}

		public frmCI_NFe_Irma_Gerar()
		{
			InitializeComponent();
			Inicializar_Componentes();
		}

		/// <summary>
		/// Registers Processar as the confirm button's action and limits editing to Serie,
		/// Tipo_Movimento and Unitario.
		/// </summary>
		private void Inicializar_Componentes()
		{
			this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Processar, Processar, true);
			labelControl_Instrucoes.CALTARIX_Estilo_Informativo(ExtLabelControl.eTipo_Informativo.Informacao, ExtLabelControl.eEstilo_Informativo.Fundo_Destacado);
			gridView_CIs.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos
			{
				Editavel = DevExpress.Utils.DefaultBoolean.True,
				Exibir_Checkbox_Selecao = false,
				Exibir_Painel_Busca = false,
				Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True
			});
			gridView_CIs.CALTARIX_Definir_Campos_Editaveis("Serie", "Tipo_Movimento");
			gridView_Itens.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos
			{
				Editavel = DevExpress.Utils.DefaultBoolean.True,
				Exibir_Checkbox_Selecao = false,
				Exibir_Painel_Busca = false,
				Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True
			});
			gridView_Itens.CALTARIX_Definir_Campos_Editaveis("Unitario");
			Configurar_Lista(repositoryItemLookUpEdit_Serie, "Serie");
			Configurar_Lista(repositoryItemLookUpEdit_Tipo, "Tipo_Movimento");
			Configurar_Lista(repositoryItemLookUpEdit_Tipo_Entrada, "Tipo_Movimento");
			Configurar_Lista(repositoryItemLookUpEdit_Tipo_Saida, "Tipo_Movimento");
			// Only the Tipo_Movimento column swaps editors per row. A CI whose Direcao_CI is "E"
			// gets the entry list, and any other value gets the exit list, so the dropdown offers
			// only types of the matching direction.
			gridView_CIs.CustomRowCellEditForEditing += (s, e) =>
			{
				if (e.Column.FieldName != "Tipo_Movimento")
				{
					return;
				}
				var objLinha = gridView_CIs.GetRow(e.RowHandle) as Linha_CI;
				if (objLinha != null)
				{
					e.RepositoryItem = objLinha.Nota.Direcao_CI == "E" ? repositoryItemLookUpEdit_Tipo_Entrada : repositoryItemLookUpEdit_Tipo_Saida;
				}
			};
			// Rows without a draft cannot be edited at all, so no change is ever queued for them
			// from the grid.
			gridView_CIs.ShowingEditor += (s, e) =>
			{
				var objLinha = gridView_CIs.GetFocusedRow() as Linha_CI;
				if (objLinha == null || objLinha.Nota.Nota == null)
				{
					e.Cancel = true;
				}
			};
			// Every focus change rebuilds the item grid from the newly focused row's draft.
			gridView_CIs.FocusedRowChanged += (s, e) => Carregar_Itens();
			simpleButton_Remover.Click += (s, e) => Remover_CI();
			FormClosed += (s, e) =>
			{
				if (myConexao != null && myConexao.Estado_Conexao == ConnectionState.Open)
				{
					myConexao.Fechar();
				}
			};
		}

		/// <summary>
		/// The lookup stores the property named by sCampo_Valor and shows only Descricao, with no
		/// header and an empty text when no value is chosen.
		/// </summary>
		private static void Configurar_Lista(RepositoryItemLookUpEdit objLista, string sCampo_Valor)
		{
			objLista.ValueMember = sCampo_Valor;
			objLista.DisplayMember = "Descricao";
			objLista.Columns.Clear();
			objLista.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Descricao", "Descrição"));
			objLista.ShowHeader = false;
			objLista.NullText = string.Empty;
		}

		// ////////////////////////////////////////////////////////////////////////
		private bool Preparar(List<int> listCIs)
		{
			try
			{
				Util.Trabalho.Iniciar(true);
				myConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
				myIrma = new BriveVan.Negocios._Especifico.FENVETOR.CI_NFe_Irma(Util.Sessao.Sessao_Atual, myConexao);
				Exception objError = myIrma.Preparar(listCIs, out List<BriveVan.Negocios._Especifico.FENVETOR.CI_NFe_Irma.Nota_CI> objNotas);
				if (objError != null)
				{
					Util.Trabalho.Descansar();
					Util.Erros.Processar_Erro(objError, null);
					return false;
				}
				repositoryItemLookUpEdit_Serie.DataSource = myIrma.Series;
				repositoryItemLookUpEdit_Tipo.DataSource = myIrma.Tipos_Movimento;
				// Filtered copies of Tipos_Movimento by Direcao "E" and "S", handed to the per-row
				// editor choice above.
				repositoryItemLookUpEdit_Tipo_Entrada.DataSource = myIrma.Tipos_Movimento.Where(t => t.Direcao == "E").ToList();
				repositoryItemLookUpEdit_Tipo_Saida.DataSource = myIrma.Tipos_Movimento.Where(t => t.Direcao == "S").ToList();
				foreach (var objNota in objNotas)
				{
					// The delegate only queues Trocar_Escolha, so the grid setter returns before
					// myIrma is called.
					myLinhas.Add(new Linha_CI(objNota, (l, sCampo, sValor) => Agendar_Troca(() => Trocar_Escolha(l, sCampo, sValor))));
				}
				gridControl_CIs.DataSource = myLinhas;
				gridView_CIs.BestFitColumns();
				Carregar_Itens();
				Ajustar_Processar();
				Util.Trabalho.Descansar();
				return true;
			}
			catch (Exception ex)
			{
				Util.Trabalho.Descansar();
				Util.Erros.Processar_Erro(ex, null);
				return false;
			}
		}

		private Linha_CI Linha_Focada()
		{
			return gridView_CIs.GetFocusedRow() as Linha_CI;
		}

		/// <summary>
		/// Mostra os itens da CI em foco abaixo da grade. Os itens daqui são os do próprio rascunho: trocar
		/// o unitário aqui é trocar o da NF-e que esta CI vai gerar.
		/// </summary>
		private void Carregar_Itens()
		{
			var objLinha = Linha_Focada();
			if (objLinha == null || objLinha.Nota.Nota == null)
			{
				gridControl_Itens.DataSource = null;
				labelControl_Itens.Text = "Itens da CI em foco";
				return;
			}
			var listLinhas = new List<Linha_Item>();
			foreach (var objItem in objLinha.Nota.Itens)
			{
				var objItem_Nota = objLinha.Nota.Nota.Itens.FirstOrDefault(i => i.Sequencia == objItem.Sequencia);
				if (objItem_Nota == null)
				{
					continue;
				}
				listLinhas.Add(new Linha_Item(objLinha, objItem, objItem_Nota, (i, dUnitario) => Agendar_Troca(() => Trocar_Unitario(i, dUnitario))));
			}
			gridControl_Itens.DataSource = listLinhas;
			labelControl_Itens.Text = $"Itens da CI {objLinha.CI_Numero}, {objLinha.Destinatario}";
		}

		/// <summary>
		/// The order matters: refresh the CI rows, rebuild the items for whichever row is now
		/// focused, then re-check the confirm button.
		/// </summary>
		private void Atualizar_Tela()
		{
			gridView_CIs.RefreshData();
			Carregar_Itens();
			Ajustar_Processar();
		}

		/// <summary>
		/// Enabled only with at least one row and every row having a draft with Pode_Gravar.
		/// Processar checks the same rule again.
		/// </summary>
		private void Ajustar_Processar()
		{
			var objProcessar = this.CALTARIX_Pegar_Botao_Confirmacao();
			if (objProcessar != null)
			{
				objProcessar.Enabled = myLinhas.Count > 0 && myLinhas.All(l => l.Nota.Nota != null && l.Nota.Pode_Gravar);
			}
		}

		// ////////////////////////////////////////////////////////////////////////
		/// <summary>
		/// Marca a troca para rodar assim que o WinForms terminar de fechar os editores: a troca refaz a grade
		/// inteira e algum editor aberto ainda completaria a edição em cima dela. Várias trocas marcadas no mesmo
		/// ciclo rodam juntas, na ordem em que chegaram. A Processar também roda as que ainda estiverem pendentes.
		/// </summary>
		private void Agendar_Troca(Action objTroca)
		{
			myTrocas_Pendentes.Add(objTroca);
			if (myTrocas_Agendadas || IsDisposed || !IsHandleCreated)
			{
				return;
			}
			myTrocas_Agendadas = true;
			BeginInvoke(new Action(Aplicar_Trocas_Pendentes));
		}

		/// <summary>
		/// The flag is cleared first, so a change queued while this runs schedules a new pass. If
		/// the form is disposed mid-loop, the remaining changes stay queued.
		/// </summary>
		private void Aplicar_Trocas_Pendentes()
		{
			myTrocas_Agendadas = false;
			while (myTrocas_Pendentes.Count > 0 && !IsDisposed)
			{
				var objTroca = myTrocas_Pendentes[0];
				myTrocas_Pendentes.RemoveAt(0);
				objTroca();
			}
		}

		/// <summary>
		/// A removed row, a row without a draft or an empty value only refreshes, which restores
		/// the cell. An unknown field name is ignored, and a value equal to the current one makes
		/// no call.
		/// </summary>
		private void Trocar_Escolha(Linha_CI objLinha, string sCampo, string sValor)
		{
			sValor = (sValor ?? string.Empty).Trim();
			if (objLinha == null || !myLinhas.Contains(objLinha) || objLinha.Nota.Nota == null || sValor == string.Empty)
			{
				Atualizar_Tela();
				return;
			}
			bool bSerie = sCampo == "Serie";
			if (!bSerie && sCampo != "Tipo_Movimento")
			{
				return;
			}
			// Igual ao que o Irma já tem: não refaz nada
			if ((bSerie ? objLinha.Serie : objLinha.Tipo_Movimento) == sValor)
			{
				return;
			}
			try
			{
				Util.Trabalho.Iniciar(true);
				// The busy indicator ends before refreshing or showing an error, so the flyout is
				// not hidden behind it.
				Exception objErro = bSerie ? myIrma.Definir_Serie(objLinha.Nota, sValor) : myIrma.Definir_Tipo_Movimento(objLinha.Nota, sValor);
				Util.Trabalho.Descansar();
				if (objErro != null)
				{
					// Recusada, a grade volta a mostrar o que o Irma tinha
					Atualizar_Tela();
					Util.Erros.Processar_Erro_Flyout(objErro, this);
					return;
				}
				Atualizar_Tela();
				// Offered only after myIrma accepts the change and the grid shows it.
				Aplicar_Nas_Outras(objLinha, bSerie, sValor);
			}
			catch (Exception ex)
			{
				Util.Trabalho.Descansar();
				Atualizar_Tela();
				Util.Erros.Processar_Erro(ex, null);
			}
		}

		/// <summary>
		/// Depois de uma troca gravada na CI em foco, oferece aplicar a mesma escolha às outras CIs do lote do mesmo
		/// tipo que ainda estão sem escolha. Uma pergunta só: se sim, aplica em todas; se não, fica do jeito que está.
		/// As recusadas ficam sem escolha e o aviso traz o motivo de cada uma.
		/// </summary>
		private void Aplicar_Nas_Outras(Linha_CI objOrigem, bool bSerie, string sValor)
		{
			// Candidates are the other rows that have a draft, the same CI movement type, and an
			// empty value in the field that was just changed.
			var listOutras = myLinhas.Where(l => l != objOrigem && l.Nota.Nota != null && l.Nota.Tipo_Movimento_CI == objOrigem.Nota.Tipo_Movimento_CI && (bSerie ? l.Serie : l.Tipo_Movimento) == string.Empty).ToList();
			if (listOutras.Count == 0)
			{
				return;
			}
			string sO_Que = bSerie ? "a série " + sValor : "o tipo de movimento " + sValor;
			// For example, three matching rows produce "…às outras 3 CI(s)…". Answering No leaves
			// them untouched.
			if (Util.Mensagem.Exibir_Pergunta_Sim_Nao($"Aplicar {sO_Que} também às outras {listOutras.Count} CI(s) do tipo {objOrigem.Tipo_CI} que estão sem escolha?", this) == DialogResult.No)
			{
				return;
			}
			var listRecusadas = new List<string>();
			try
			{
				Util.Trabalho.Iniciar(true);
				foreach (var objLinha in listOutras)
				{
					// A refusal does not stop the loop. Each refusal is collected as "CI <número>:
					// <mensagem>" and shown together at the end.
					Exception objErro = bSerie ? myIrma.Definir_Serie(objLinha.Nota, sValor) : myIrma.Definir_Tipo_Movimento(objLinha.Nota, sValor);
					if (objErro != null)
					{
						listRecusadas.Add($"CI {objLinha.CI_Numero}: {objErro.Message}");
					}
				}
				Util.Trabalho.Descansar();
			}
			catch (Exception ex)
			{
				Util.Trabalho.Descansar();
				Atualizar_Tela();
				Util.Erros.Processar_Erro(ex, null);
				return;
			}
			Atualizar_Tela();
			if (listRecusadas.Count > 0)
			{
				Util.Mensagem.Exibir_Aviso(string.Join(Environment.NewLine, listRecusadas), this);
			}
		}

		/// <summary>
		/// A typed value equal to the current unit price makes no call. The refresh runs before the
		/// error check, so the grid always shows what myIrma holds.
		/// </summary>
		private void Trocar_Unitario(Linha_Item objItem, decimal dUnitario)
		{
			var objLinha = objItem?.Linha_Da_CI;
			if (objLinha == null || !myLinhas.Contains(objLinha) || objLinha.Nota.Nota == null)
			{
				Atualizar_Tela();
				return;
			}
			if (dUnitario == objItem.Unitario)
			{
				return;
			}
			int iSequencia = objItem.Sequencia;
			try
			{
				Util.Trabalho.Iniciar(true);
				Exception objErro = myIrma.Definir_Unitario(objLinha.Nota, iSequencia, dUnitario);
				Util.Trabalho.Descansar();
				Atualizar_Tela();
				if (objErro != null)
				{
					Util.Erros.Processar_Erro_Flyout(objErro, this);
					return;
				}
				// A grade foi refeita: volta o foco para o mesmo item
				int iHandle = gridView_Itens.LocateByValue("Sequencia", iSequencia);
				if (iHandle >= 0)
				{
					gridView_Itens.FocusedRowHandle = iHandle;
				}
			}
			catch (Exception ex)
			{
				Util.Trabalho.Descansar();
				Atualizar_Tela();
				Util.Erros.Processar_Erro(ex, null);
			}
		}

		/// <summary>
		/// Only takes the row out of the batch, without calling myIrma. Changes still queued for it
		/// are dropped by the Contains check.
		/// </summary>
		private void Remover_CI()
		{
			var objLinha = Linha_Focada();
			if (objLinha == null)
			{
				Util.Mensagem.Exibir_Aviso("Posicione na CI que vai sair do lote.", this);
				return;
			}
			myLinhas.Remove(objLinha);
			Atualizar_Tela();
		}

		private void Processar()
		{
			// Posting open editors fires the setters, and Aplicar_Trocas_Pendentes then runs those
			// changes synchronously. Only after that are the rows validated.
			gridView_CIs.PostEditor();
			gridView_CIs.UpdateCurrentRow();
			gridView_Itens.PostEditor();
			gridView_Itens.UpdateCurrentRow();
			Aplicar_Trocas_Pendentes();
			if (myLinhas.Count == 0)
			{
				Util.Mensagem.Exibir_Aviso("Não há CI no lote.", this);
				return;
			}
			if (myLinhas.Any(l => l.Nota.Nota == null || !l.Nota.Pode_Gravar))
			{
				Util.Mensagem.Exibir_Aviso("Há CI com pendência no lote. Confira a coluna Pendência antes de processar.", this);
				return;
			}
			// Rows without a calculated draft would add zero, but the check above has already
			// stopped any row without a draft or with a pendency.
			decimal dTotal = myLinhas.Sum(l => l.Total_NFe);
			if (Util.Mensagem.Exibir_Pergunta_Sim_Nao($"Gravar {myLinhas.Count} NF-e coligada(s), {dTotal:N2} no total? Elas ficam sem número, para transmitir pela tela de sempre.", this) == DialogResult.No)
			{
				return;
			}
			List<BriveVan.Negocios._Especifico.FENVETOR.CI_NFe_Irma.Resultado_CI> listResultados = null;
			Exception objError;
			try
			{
				Util.Trabalho.Iniciar(true);
				// Passes this form's full type name plus ".Processar()" as a caller label.
				objError = myIrma.Processar(myLinhas.Select(l => l.Nota).ToList(), GetType().FullName + ".Processar()", out listResultados);
				Util.Trabalho.Descansar();
			}
			catch (Exception ex)
			{
				objError = ex;
				Util.Trabalho.Descansar();
			}
			// A returned error or an exception both end in a flyout. The form stays open and no
			// summary is set.
			if (objError != null)
			{
				Util.Erros.Processar_Erro_Flyout(objError, this);
				return;
			}
			var listOk = listResultados.Where(r => r.Gravou).ToList();
			var listRecusadas = listResultados.Where(r => !r.Gravou).ToList();
			// The toast text is produced only when no CI was refused. Otherwise the counts go into
			// the warning instead, for example "3 NF-e gerada(s) e 1 CI(s) recusada(s)…" followed
			// by one line per refusal.
			myResumo = listRecusadas.Count == 0 ? $"{listOk.Count} NF-e coligada(s) gerada(s), {listOk.Sum(r => r.NFe_Total):N2} no total." : string.Empty;
			var listAvisos = new List<string>();
			if (listRecusadas.Count > 0)
			{
				listAvisos.Add($"{listOk.Count} NF-e gerada(s) e {listRecusadas.Count} CI(s) recusada(s), que continuam na lista:");
				listAvisos.AddRange(listRecusadas.Select(r => $"CI {r.CI_Numero}: {r.Motivo}"));
			}
			// Alerts from saved NF-e are added too, one line per NF-e joined with spaces, so a
			// full save can still show a warning.
			foreach (var objResultado in listOk.Where(r => r.Alertas != null && r.Alertas.Count > 0))
			{
				listAvisos.Add($"CI {objResultado.CI_Numero}, NF-e ID {objResultado.NFe_ID}: {string.Join(" ", objResultado.Alertas)}");
			}
			if (listAvisos.Count > 0)
			{
				Util.Mensagem.Exibir_Aviso(string.Join(Environment.NewLine, listAvisos), this);
			}
			// The form closes with OK after any completed call to Processar, including when some
			// CIs were refused.
			DialogResult = DialogResult.OK;
			Close();
		}
	}
}
