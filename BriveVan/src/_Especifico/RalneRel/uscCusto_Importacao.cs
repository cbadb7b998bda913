/*
 * Loads an import cost file, links its lines to the items of one invoice and writes their costs to
 * stock, through a DevExpress grid with three buttons and double-click. Abrir sets myNota_Fiscal
 * and calls Atualizar before showing the window. Each handler calls a Custo_Importacao operation
 * and passes its result to Tratar_Retorno, which decides whether to stop. If it goes on, Atualizar
 * reloads myLinhas from storage and rebinds the grid, status text and buttons. myLinhas is the
 * state the handlers share, and Abrir_Arquivo and Recalcular read its counts before acting.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BriveVan.Componentes.CALTARIXFormularios;
using BriveVan.Componentes.Extensoes;
using BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria;
using BriveVan.Negocios._Especifico.RALNEREL;
using BriveVan.Negocios.DFe.Nota_Fiscal_Propria;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;

namespace BriveVan._Especifico.RalneRel
{
	/// <summary>
	/// Links the cost lines of an import spreadsheet to the items of one invoice and writes their
	/// unit costs to stock. Every action is saved at once.
	/// </summary>
	public class uscCusto_Importacao : XtraUserControl
	{
		/// <summary>
		/// The invoice passed to every Custo_Importacao call. Only Abrir sets it, so a control
		/// built with the constructor alone keeps it null.
		/// </summary>
		private Nota_Fiscal_Propria myNota_Fiscal;
		private System.ComponentModel.IContainer components;
		private LayoutControl layoutControl1;
		private LayoutControlGroup Root;
		private SimpleButton simpleButton_Abrir;
		private SimpleButton simpleButton_Desfazer;
		private SimpleButton simpleButton_Recalcular;
		/// <summary>
		/// Read-only status box, written only by Atualizar with the linked count.
		/// </summary>
		private TextEdit textEdit_Situacao;
		private GridControl gridControl_Linhas;
		private GridView gridView_Linhas;
		private GridColumn gridColumn_ID;
		private GridColumn gridColumn_Item_Pkey;
		private GridColumn gridColumn_Item;
		private GridColumn gridColumn_Item_Codigo;
		private GridColumn gridColumn_Fatura;
		private GridColumn gridColumn_Part_Number;
		private GridColumn gridColumn_Descricao;
		private GridColumn gridColumn_Quantidade;
		private GridColumn gridColumn_Item_Quantidade;
		private GridColumn gridColumn_FOB;
		private GridColumn gridColumn_Agente_Carga;
		private GridColumn gridColumn_Armazenagem;
		private GridColumn gridColumn_GRH;
		private GridColumn gridColumn_Siscoserv;
		private GridColumn gridColumn_Desembaraco;
		private GridColumn gridColumn_Total_Geral;
		private GridColumn gridColumn_Custo_Atual;
		private GridColumn gridColumn_Custo_Novo;
		private LayoutControlItem layoutControlItem_Abrir;
		private LayoutControlItem layoutControlItem_Desfazer;
		private LayoutControlItem layoutControlItem_Recalcular;
		private EmptySpaceItem emptySpaceItem_Botoes;
		private LayoutControlItem layoutControlItem_Situacao;
		private LayoutControlItem layoutControlItem_Linhas;
		/// <summary>
		/// Starts empty so the counts work before anything is loaded.
		/// </summary>
		private List<Custo_Importacao.Linha> myLinhas = new List<Custo_Importacao.Linha>();

		public uscCusto_Importacao()
		{
			// InitializeComponent must run first, because Inicializar_Componentes configures
			// gridView_Linhas and subscribes to buttons it creates.
			InitializeComponent();
			Inicializar_Componentes();
		}

		private void Inicializar_Componentes()
		{
			// The grid is read-only. Links change only through the buttons and double-click.
			ExtGridView.CALTARIX_Ajustar_UI(gridView_Linhas, new ExtGridView.GridView_Atributos
			{
				Editavel = DefaultBoolean.False,
				Exibir_Auto_Filtro = DefaultBoolean.True,
				Exibir_Indicador_Registro = DefaultBoolean.False,
				Exibir_Linhas_Zebradas = DefaultBoolean.True,
				Exibir_Painel_Agrupamento = DefaultBoolean.False,
				Exibir_Rodape = DefaultBoolean.True
			});
			// Each handler that saves something calls Atualizar after the save succeeds, so the
			// grid shows the stored links rather than an edited copy.
			simpleButton_Abrir.Click += (s, e) => Abrir_Arquivo();
			simpleButton_Desfazer.Click += (s, e) => Desfazer_Vinculos();
			simpleButton_Recalcular.Click += (s, e) => Recalcular();
			gridView_Linhas.DoubleClick += (s, e) => Ligar_Linha();
		}

		/// <summary>
		/// Entry point. It builds the control for one invoice, loads the saved lines and shows them
		/// in a window. The control is disposed when the window closes.
		/// </summary>
		public static void Abrir(Nota_Fiscal_Propria objNota_Fiscal)
		{
			using (uscCusto_Importacao objControle = new uscCusto_Importacao())
			{
				objControle.myNota_Fiscal = objNota_Fiscal;
				Util.Trabalho.Iniciar(true);
				// If loading fails, no window is shown and the control is disposed.
				if (!objControle.Atualizar())
				{
					return;
				}
				CALTARIXFormularios objFormulario = new CALTARIXFormularios();
				// As the help text says, the unit cost written is Total_Geral divided by the item
				// quantity, for example 1,200.00 / 8 = 150.0000.
				objFormulario.CALTARIX_Exibir_Janela_UserControl("Recalcular Custo de Importação", "Abra o arquivo de custos do despacho (CSV separado por ponto e vírgula, com a linha de cabeçalho). As linhas se ligam sozinhas aos itens da nota pelo código do produto e a quantidade. A que ficar sem item se liga com duplo clique. O Recalcular grava o custo unitário (total geral / quantidade do item) no movimento de estoque de cada item e recalcula o custo médio. Os botões gravam na hora, sem depender do Salvar da nota.", objControle, new Size(1160, 680), new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10));
			}
		}

		/// <summary>
		/// Loads the lines of myNota_Fiscal, then updates the list, grid, status and buttons. If
		/// Tratar_Retorno rejects the load, it returns false before any of these change, so the old
		/// list stays on screen.
		/// </summary>
		private bool Atualizar()
		{
			List<Custo_Importacao.Linha> lstLinhas;
			if (!UtilNota_Fiscal_Propria.Tratar_Retorno(Custo_Importacao.Carregar(myNota_Fiscal, out lstLinhas)))
			{
				return false;
			}
			myLinhas = lstLinhas;
			// Binding the new list object makes the grid drop the previous rows, since myLinhas no
			// longer points to them.
			gridControl_Linhas.DataSource = myLinhas;
			// Runs on every reload so column widths follow the new content.
			gridView_Linhas.BestFitColumns();
			// Counted once and used both for the status text and for enabling Desfazer.
			int iLigadas = myLinhas.Count(x => x.Ligada);
			// Example: 5 lines, 3 linked, shows "3 de 5".
			textEdit_Situacao.Text = myLinhas.Count == 0 ? "Nenhum arquivo carregado" : string.Format("{0} de {1}", iLigadas, myLinhas.Count);
			// Undoing needs at least one link. Recalcular is enabled with any lines, linked or
			// not, and checks the links itself.
			simpleButton_Desfazer.Enabled = iLigadas > 0;
			simpleButton_Recalcular.Enabled = myLinhas.Count > 0;
			return true;
		}

		/// <summary>
		/// The steps run in order: pick a file, read it all, parse it, confirm the replacement,
		/// save with Importar, reload, then report counts. A step that fails ends the method, so
		/// later steps do not run.
		/// </summary>
		private void Abrir_Arquivo()
		{
			string sArquivo;
			List<string> lstConteudo;
			List<Custo_Importacao.Linha> lstNovas;
			int iLigadas, iSem_Item;
			string sMensagem;
			// The dialog is disposed as soon as its file name is read. Cancelling leaves myLinhas
			// and the saved links untouched.
			using (OpenFileDialog objDialogo = new OpenFileDialog())
			{
				objDialogo.Title = "Selecione o arquivo de custos da importação";
				objDialogo.Filter = "Arquivos CSV (*.csv)|*.csv|Todos os arquivos (*.*)|*.*";
				if (objDialogo.ShowDialog(this) != DialogResult.OK)
				{
					return;
				}
				sArquivo = objDialogo.FileName;
			}
			// The whole file is read before parsing, so it is closed again before
			// Interpretar_Arquivo runs.
			lstConteudo = new List<string>();
			try
			{
				// FileShare.ReadWrite lets the file be read while another program still has it
				// open for writing.
				using (FileStream objStream = new FileStream(sArquivo, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
				{
					// Encoding.Default is the system ANSI code page. A byte order mark at the
					// start of the file overrides it.
					using (StreamReader objLeitor = new StreamReader(objStream, Encoding.Default, true))
					{
						string sLinha;
						// ReadLine splits on CR, LF or CRLF and drops the terminators. An empty
						// file gives an empty lstConteudo, and Interpretar_Arquivo decides what
						// that means.
						while ((sLinha = objLeitor.ReadLine()) != null)
						{
							lstConteudo.Add(sLinha);
						}
					}
				}
			}
			catch (IOException ex)
			{
				// FileNotFoundException and DirectoryNotFoundException derive from IOException, so
				// they end up here too.
				Util.Mensagem.Exibir_Aviso("Não foi possível ler o arquivo:" + Environment.NewLine + Environment.NewLine + ex.Message);
				return;
			}
			// Parsing comes before the question, so the question can show the new line count. A
			// file that fails to parse never prompts and never touches the saved lines.
			if (!UtilNota_Fiscal_Propria.Tratar_Retorno(Custo_Importacao.Interpretar_Arquivo(lstConteudo, out lstNovas)))
			{
				return;
			}
			// Ask only when lines are already loaded. Importing replaces them and their links.
			// Stock cost changes only in Recalcular.
			if (myLinhas.Count > 0 && Util.Mensagem.Exibir_Pergunta_Sim_Nao(string.Format("O arquivo novo, com {0} linha(s), substitui as {1} linha(s) ", lstNovas.Count, myLinhas.Count) + "carregadas antes e os vínculos delas. O custo já gravado no estoque só muda no Recalcular. Continuar?") == DialogResult.No)
			{
				return;
			}
			Util.Trabalho.Iniciar(true);
			// Importar reports how many lines linked by themselves (iLigadas) and how many found
			// no item (iSem_Item). Both counts feed the closing message.
			if (!UtilNota_Fiscal_Propria.Tratar_Retorno(Custo_Importacao.Importar(myNota_Fiscal, lstNovas, out iLigadas, out iSem_Item)))
			{
				return;
			}
			Util.Trabalho.Iniciar(true);
			// The screen reloads from storage, not from lstNovas, so it shows the links Importar
			// actually saved.
			if (!Atualizar())
			{
				return;
			}
			// Example: 10 lines with 7 linked and 3 without an item gives "10 linha(s)
			// carregada(s), 7 ligada(s)…". Because 3 is above zero, the double-click hint for 3
			// lines is added.
			sMensagem = string.Format("{0} linha(s) carregada(s), {1} ligada(s) sozinha(s) aos itens da nota.", lstNovas.Count, iLigadas);
			if (iSem_Item > 0)
			{
				sMensagem = sMensagem + Environment.NewLine + Environment.NewLine + string.Format("{0} linha(s) ficaram sem item: dê duplo clique em cada uma para escolher o item.", iSem_Item);
			}
			Util.Mensagem.Exibir_Informacao(sMensagem);
		}

		/// <summary>
		/// Asks once, removes every link of the invoice through Desligar_Todas, then reloads. The
		/// Atualizar result is ignored because only Descansar follows it.
		/// </summary>
		private void Desfazer_Vinculos()
		{
			if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Desfazer o vínculo de todas as linhas com os itens da nota?") == DialogResult.No)
			{
				return;
			}
			Util.Trabalho.Iniciar(true);
			if (!UtilNota_Fiscal_Propria.Tratar_Retorno(Custo_Importacao.Desligar_Todas(myNota_Fiscal)))
			{
				return;
			}
			Util.Trabalho.Iniciar(true);
			Atualizar();
			Util.Trabalho.Descansar();
		}

		private void Ligar_Linha()
		{
			// GetFocusedRow returns the data object behind the focused row, which comes from
			// myLinhas.
			Custo_Importacao.Linha objLinha = gridView_Linhas.GetFocusedRow() as Custo_Importacao.Linha;
			// Null when no data row is focused, for example when the grid is empty.
			if (objLinha == null)
			{
				return;
			}
			Util.Trabalho.Iniciar(true);
			List<Custo_Importacao.Item_Livre> lstItens;
			if (!UtilNota_Fiscal_Propria.Tratar_Retorno(Custo_Importacao.Carregar_Itens_Livres(myNota_Fiscal, out lstItens)))
			{
				return;
			}
			// No free items means every item is already linked, so a line can only be relinked
			// after undoing.
			if (lstItens.Count == 0)
			{
				Util.Mensagem.Exibir_Aviso("Todos os itens da nota já estão ligados a uma linha do arquivo. Desfaça os vínculos para ligar de outro jeito.");
				return;
			}
			// The lambda below captures this local, so the chosen key is still readable after the
			// using block disposes objLista.
			string sItem_Pkey = string.Empty;
			int iIndice;
			using (uscCusto_Importacao_Itens objLista = new uscCusto_Importacao_Itens())
			{
				// The picker is filled before the window is created, so it opens with the list
				// already shown.
				objLista.Carregar(lstItens);
				CALTARIXFormularios objFormulario = new CALTARIXFormularios();
				objFormulario.CALTARIX_Formulario_Generico_Validar += (object s, CALTARIXFormularios.CALTARIX_Formulario_Generico_Validar_EventArgs e) =>
				{
					// An empty key means nothing is selected. The validation keeps the dialog open
					// until an item is chosen.
					sItem_Pkey = objLista.Item_Pkey_Selecionado;
					e.CALTARIX_Preenchido = sItem_Pkey != string.Empty;
					e.CALTARIX_Mensagem_Nao_Preenchimento = "Selecione um item no grid.";
				};
				// Relinking a linked line swaps its item for the chosen one.
				string sAtual = objLinha.Ligada ? string.Format(" Hoje ela está ligada ao item {0}, que é trocado pelo escolhido.", objLinha.Item) : string.Empty;
				// The key is checked again because cancelling skips validation and leaves it
				// empty.
				if (!objFormulario.CALTARIX_Exibir_Janela_UserControl("Ligar Linha ao Item da Nota", string.Format("Linha do part number {0}, quantidade {1:#,##0.00##}.{2} Escolha o item da nota. ", objLinha.Part_Number, objLinha.Quantidade, sAtual) + "Ao confirmar, a alteração é gravada na hora, sem depender do Salvar da nota.", objLista, new Size(820, 480), new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10)) || sItem_Pkey == string.Empty)
				{
					return;
				}
			}
			Util.Trabalho.Iniciar(true);
			// Saves the link by line ID and item key, not by row object.
			if (!UtilNota_Fiscal_Propria.Tratar_Retorno(Custo_Importacao.Ligar(myNota_Fiscal, objLinha.ID, sItem_Pkey)))
			{
				return;
			}
			// Keep the key, not the row object, because Atualizar replaces myLinhas with freshly
			// loaded rows. The focus is then found again by ID.
			int iLinha_ID = objLinha.ID;
			Util.Trabalho.Iniciar(true);
			if (!Atualizar())
			{
				return;
			}
			Util.Trabalho.Descansar();
			// FindIndex gives the index in the data source. GetRowHandle turns it into a row
			// handle, which can differ when the grid is sorted or filtered.
			iIndice = myLinhas.FindIndex(x => x.ID == iLinha_ID);
			if (iIndice >= 0)
			{
				gridView_Linhas.FocusedRowHandle = gridView_Linhas.GetRowHandle(iIndice);
			}
		}

		/// <summary>
		/// Runs in this order: check that no line is unlinked, ask for a critical confirmation with
		/// the count and invoice number, call Custo_Importacao.Recalcular with a log origin,
		/// reload, and report iRecalculados. Any refusal or failed call ends the method, so nothing
		/// later runs.
		/// </summary>
		private void Recalcular()
		{
			// Every line must be linked before costs are written. An empty list gives zero here,
			// but the button is disabled then by Atualizar.
			int iFaltam = myLinhas.Count(x => !x.Ligada);
			if (iFaltam > 0)
			{
				Util.Mensagem.Exibir_Aviso(string.Format("Todas as linhas do arquivo precisam estar ligadas a um item da nota. Faltam {0}: dê duplo clique em cada uma para escolher o item.", iFaltam));
				return;
			}
			CALTARIXFormularios objFormulario = new CALTARIXFormularios();
			// At this point every line is linked, so myLinhas.Count is also the number of linked
			// lines named in the message.
			if (!objFormulario.CALTARIX_Exibir_Confirmacao_Critica("Recalcular Custo de Importação", string.Format("O custo de {0} item(ns) da nota {1} será trocado no movimento de estoque pelo ", myLinhas.Count, myNota_Fiscal.Cabecalho.Nota_Fiscal.Numero) + "do arquivo, e o custo médio dos produtos será recalculado a partir da data da nota. A alteração fica registrada no log."))
			{
				return;
			}
			Util.Trabalho.Iniciar(true);
			int iRecalculados;
			// Full type name plus method name identify the origin in the log.
			if (!UtilNota_Fiscal_Propria.Tratar_Retorno(Custo_Importacao.Recalcular(myNota_Fiscal, GetType().FullName + ".Recalcular()", out iRecalculados)))
			{
				return;
			}
			Util.Trabalho.Iniciar(true);
			// The Atualizar result is ignored, and the summary is shown anyway because the
			// recalculation call has already succeeded.
			Atualizar();
			Util.Trabalho.Descansar();
			Util.Mensagem.Exibir_Informacao(string.Format("Custo de importação de {0} item(ns) recalculado.", iRecalculados));
		}

		/// <summary>
		/// components holds designer components that are not controls. Child controls in Controls
		/// are disposed by base.Dispose.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout: a 26-pixel top row of three 140-wide buttons, a 380-wide spacer and a
		/// 300-wide status item (3×140+380+300 = 1100), with the grid filling the remaining 494
		/// pixels below. The BeginInit/EndInit and Suspend/ResumeLayout pairs postpone layout until
		/// every property is set. ID and Item_Pkey get no Visible setting, so they stay hidden,
		/// while the other sixteen columns show in VisibleIndex order 0 to 15. The footer counts
		/// rows under Descrição and sums FOB, the five expense columns and Total Geral. The two
		/// cost columns have no sum.
		/// </summary>
		private void InitializeComponent()
		{
			layoutControl1 = new LayoutControl();
			simpleButton_Abrir = new SimpleButton();
			simpleButton_Desfazer = new SimpleButton();
			simpleButton_Recalcular = new SimpleButton();
			textEdit_Situacao = new TextEdit();
			gridControl_Linhas = new GridControl();
			gridView_Linhas = new GridView();
			gridColumn_ID = new GridColumn();
			gridColumn_Item_Pkey = new GridColumn();
			gridColumn_Item = new GridColumn();
			gridColumn_Item_Codigo = new GridColumn();
			gridColumn_Fatura = new GridColumn();
			gridColumn_Part_Number = new GridColumn();
			gridColumn_Descricao = new GridColumn();
			gridColumn_Quantidade = new GridColumn();
			gridColumn_Item_Quantidade = new GridColumn();
			gridColumn_FOB = new GridColumn();
			gridColumn_Agente_Carga = new GridColumn();
			gridColumn_Armazenagem = new GridColumn();
			gridColumn_GRH = new GridColumn();
			gridColumn_Siscoserv = new GridColumn();
			gridColumn_Desembaraco = new GridColumn();
			gridColumn_Total_Geral = new GridColumn();
			gridColumn_Custo_Atual = new GridColumn();
			gridColumn_Custo_Novo = new GridColumn();
			Root = new LayoutControlGroup();
			layoutControlItem_Abrir = new LayoutControlItem();
			layoutControlItem_Desfazer = new LayoutControlItem();
			layoutControlItem_Recalcular = new LayoutControlItem();
			emptySpaceItem_Botoes = new EmptySpaceItem();
			layoutControlItem_Situacao = new LayoutControlItem();
			layoutControlItem_Linhas = new LayoutControlItem();
			((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
			layoutControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)textEdit_Situacao.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)gridControl_Linhas).BeginInit();
			((System.ComponentModel.ISupportInitialize)gridView_Linhas).BeginInit();
			((System.ComponentModel.ISupportInitialize)Root).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem_Abrir).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem_Desfazer).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem_Recalcular).BeginInit();
			((System.ComponentModel.ISupportInitialize)emptySpaceItem_Botoes).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem_Situacao).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem_Linhas).BeginInit();
			SuspendLayout();
			// layoutControl1
			layoutControl1.Controls.Add(simpleButton_Abrir);
			layoutControl1.Controls.Add(simpleButton_Desfazer);
			layoutControl1.Controls.Add(simpleButton_Recalcular);
			layoutControl1.Controls.Add(textEdit_Situacao);
			layoutControl1.Controls.Add(gridControl_Linhas);
			layoutControl1.Dock = DockStyle.Fill;
			layoutControl1.Location = new Point(0, 0);
			layoutControl1.Name = "layoutControl1";
			layoutControl1.Root = Root;
			layoutControl1.Size = new Size(1100, 520);
			layoutControl1.TabIndex = 0;
			layoutControl1.Text = "layoutControl1";
			// simpleButton_Abrir
			simpleButton_Abrir.Location = new Point(2, 2);
			simpleButton_Abrir.Name = "simpleButton_Abrir";
			simpleButton_Abrir.Size = new Size(136, 22);
			simpleButton_Abrir.StyleController = layoutControl1;
			simpleButton_Abrir.TabIndex = 4;
			simpleButton_Abrir.Text = "Abrir Arquivo";
			// simpleButton_Desfazer
			simpleButton_Desfazer.Location = new Point(142, 2);
			simpleButton_Desfazer.Name = "simpleButton_Desfazer";
			simpleButton_Desfazer.Size = new Size(136, 22);
			simpleButton_Desfazer.StyleController = layoutControl1;
			simpleButton_Desfazer.TabIndex = 5;
			simpleButton_Desfazer.Text = "Desfazer Vínculos";
			// simpleButton_Recalcular
			simpleButton_Recalcular.Location = new Point(282, 2);
			simpleButton_Recalcular.Name = "simpleButton_Recalcular";
			simpleButton_Recalcular.Size = new Size(136, 22);
			simpleButton_Recalcular.StyleController = layoutControl1;
			simpleButton_Recalcular.TabIndex = 6;
			simpleButton_Recalcular.Text = "Recalcular";
			// textEdit_Situacao
			textEdit_Situacao.Location = new Point(802, 2);
			textEdit_Situacao.Name = "textEdit_Situacao";
			textEdit_Situacao.Properties.ReadOnly = true;
			textEdit_Situacao.Size = new Size(296, 22);
			textEdit_Situacao.StyleController = layoutControl1;
			textEdit_Situacao.TabIndex = 7;
			textEdit_Situacao.TabStop = false;
			// gridControl_Linhas
			gridControl_Linhas.Location = new Point(2, 28);
			gridControl_Linhas.MainView = gridView_Linhas;
			gridControl_Linhas.Name = "gridControl_Linhas";
			gridControl_Linhas.Size = new Size(1096, 490);
			gridControl_Linhas.TabIndex = 8;
			gridControl_Linhas.ViewCollection.AddRange(new BaseView[] { gridView_Linhas });
			// gridView_Linhas
			gridView_Linhas.Columns.AddRange(new GridColumn[] { gridColumn_ID, gridColumn_Item_Pkey, gridColumn_Item, gridColumn_Item_Codigo, gridColumn_Fatura, gridColumn_Part_Number, gridColumn_Descricao, gridColumn_Quantidade, gridColumn_Item_Quantidade, gridColumn_FOB, gridColumn_Agente_Carga, gridColumn_Armazenagem, gridColumn_GRH, gridColumn_Siscoserv, gridColumn_Desembaraco, gridColumn_Total_Geral, gridColumn_Custo_Atual, gridColumn_Custo_Novo });
			gridView_Linhas.GridControl = gridControl_Linhas;
			gridView_Linhas.Name = "gridView_Linhas";
			gridView_Linhas.OptionsView.ColumnAutoWidth = false;
			gridView_Linhas.OptionsView.ShowFooter = true;
			// gridColumn_ID
			gridColumn_ID.Caption = "Linha (chave)";
			gridColumn_ID.FieldName = "ID";
			gridColumn_ID.Name = "gridColumn_ID";
			gridColumn_ID.Width = 60;
			// gridColumn_Item_Pkey
			gridColumn_Item_Pkey.Caption = "Item (chave)";
			gridColumn_Item_Pkey.FieldName = "Item_Pkey";
			gridColumn_Item_Pkey.Name = "gridColumn_Item_Pkey";
			gridColumn_Item_Pkey.Width = 60;
			// gridColumn_Item
			gridColumn_Item.AppearanceCell.Options.UseTextOptions = true;
			gridColumn_Item.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
			gridColumn_Item.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_Item.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			gridColumn_Item.Caption = "Item NF";
			gridColumn_Item.FieldName = "Item";
			gridColumn_Item.Name = "gridColumn_Item";
			gridColumn_Item.Visible = true;
			gridColumn_Item.VisibleIndex = 0;
			gridColumn_Item.Width = 60;
			// gridColumn_Item_Codigo
			gridColumn_Item_Codigo.Caption = "Código NF";
			gridColumn_Item_Codigo.FieldName = "Item_Codigo";
			gridColumn_Item_Codigo.Name = "gridColumn_Item_Codigo";
			gridColumn_Item_Codigo.Visible = true;
			gridColumn_Item_Codigo.VisibleIndex = 1;
			gridColumn_Item_Codigo.Width = 100;
			// gridColumn_Fatura
			gridColumn_Fatura.Caption = "Fatura";
			gridColumn_Fatura.FieldName = "Fatura";
			gridColumn_Fatura.Name = "gridColumn_Fatura";
			gridColumn_Fatura.Visible = true;
			gridColumn_Fatura.VisibleIndex = 2;
			gridColumn_Fatura.Width = 90;
			// gridColumn_Part_Number
			gridColumn_Part_Number.Caption = "Part Number";
			gridColumn_Part_Number.FieldName = "Part_Number";
			gridColumn_Part_Number.Name = "gridColumn_Part_Number";
			gridColumn_Part_Number.Visible = true;
			gridColumn_Part_Number.VisibleIndex = 3;
			gridColumn_Part_Number.Width = 100;
			// gridColumn_Descricao
			gridColumn_Descricao.Caption = "Descrição";
			gridColumn_Descricao.FieldName = "Descricao";
			gridColumn_Descricao.Name = "gridColumn_Descricao";
			gridColumn_Descricao.Summary.AddRange(new GridSummaryItem[] { new GridColumnSummaryItem(SummaryItemType.Count, "Descricao", "{0} Registros encontrados") });
			gridColumn_Descricao.Visible = true;
			gridColumn_Descricao.VisibleIndex = 4;
			gridColumn_Descricao.Width = 240;
			// gridColumn_Quantidade
			gridColumn_Quantidade.AppearanceCell.Options.UseTextOptions = true;
			gridColumn_Quantidade.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			gridColumn_Quantidade.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_Quantidade.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
			gridColumn_Quantidade.Caption = "Qtde";
			gridColumn_Quantidade.DisplayFormat.FormatString = "#,##0.000#";
			gridColumn_Quantidade.DisplayFormat.FormatType = FormatType.Numeric;
			gridColumn_Quantidade.FieldName = "Quantidade";
			gridColumn_Quantidade.Name = "gridColumn_Quantidade";
			gridColumn_Quantidade.Visible = true;
			gridColumn_Quantidade.VisibleIndex = 5;
			gridColumn_Quantidade.Width = 70;
			// gridColumn_Item_Quantidade
			gridColumn_Item_Quantidade.AppearanceCell.Options.UseTextOptions = true;
			gridColumn_Item_Quantidade.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			gridColumn_Item_Quantidade.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_Item_Quantidade.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
			gridColumn_Item_Quantidade.Caption = "Qtde NF";
			gridColumn_Item_Quantidade.DisplayFormat.FormatString = "#,##0.000#";
			gridColumn_Item_Quantidade.DisplayFormat.FormatType = FormatType.Numeric;
			gridColumn_Item_Quantidade.FieldName = "Item_Quantidade";
			gridColumn_Item_Quantidade.Name = "gridColumn_Item_Quantidade";
			gridColumn_Item_Quantidade.Visible = true;
			gridColumn_Item_Quantidade.VisibleIndex = 6;
			gridColumn_Item_Quantidade.Width = 70;
			// gridColumn_FOB
			gridColumn_FOB.AppearanceCell.Options.UseTextOptions = true;
			gridColumn_FOB.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			gridColumn_FOB.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_FOB.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
			gridColumn_FOB.Caption = "FOB";
			gridColumn_FOB.DisplayFormat.FormatString = "N2";
			gridColumn_FOB.DisplayFormat.FormatType = FormatType.Numeric;
			gridColumn_FOB.FieldName = "FOB";
			gridColumn_FOB.Name = "gridColumn_FOB";
			gridColumn_FOB.Summary.AddRange(new GridSummaryItem[] { new GridColumnSummaryItem(SummaryItemType.Sum, "FOB", "{0:N2}") });
			gridColumn_FOB.Visible = true;
			gridColumn_FOB.VisibleIndex = 7;
			gridColumn_FOB.Width = 100;
			// gridColumn_Agente_Carga
			gridColumn_Agente_Carga.AppearanceCell.Options.UseTextOptions = true;
			gridColumn_Agente_Carga.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			gridColumn_Agente_Carga.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_Agente_Carga.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
			gridColumn_Agente_Carga.Caption = "Agente de Carga";
			gridColumn_Agente_Carga.DisplayFormat.FormatString = "N2";
			gridColumn_Agente_Carga.DisplayFormat.FormatType = FormatType.Numeric;
			gridColumn_Agente_Carga.FieldName = "Agente_Carga";
			gridColumn_Agente_Carga.Name = "gridColumn_Agente_Carga";
			gridColumn_Agente_Carga.Summary.AddRange(new GridSummaryItem[] { new GridColumnSummaryItem(SummaryItemType.Sum, "Agente_Carga", "{0:N2}") });
			gridColumn_Agente_Carga.Visible = true;
			gridColumn_Agente_Carga.VisibleIndex = 8;
			gridColumn_Agente_Carga.Width = 100;
			// gridColumn_Armazenagem
			gridColumn_Armazenagem.AppearanceCell.Options.UseTextOptions = true;
			gridColumn_Armazenagem.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			gridColumn_Armazenagem.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_Armazenagem.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
			gridColumn_Armazenagem.Caption = "Armazenagem";
			gridColumn_Armazenagem.DisplayFormat.FormatString = "N2";
			gridColumn_Armazenagem.DisplayFormat.FormatType = FormatType.Numeric;
			gridColumn_Armazenagem.FieldName = "Armazenagem";
			gridColumn_Armazenagem.Name = "gridColumn_Armazenagem";
			gridColumn_Armazenagem.Summary.AddRange(new GridSummaryItem[] { new GridColumnSummaryItem(SummaryItemType.Sum, "Armazenagem", "{0:N2}") });
			gridColumn_Armazenagem.Visible = true;
			gridColumn_Armazenagem.VisibleIndex = 9;
			gridColumn_Armazenagem.Width = 100;
			// gridColumn_GRH
			gridColumn_GRH.AppearanceCell.Options.UseTextOptions = true;
			gridColumn_GRH.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			gridColumn_GRH.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_GRH.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
			gridColumn_GRH.Caption = "GRH";
			gridColumn_GRH.DisplayFormat.FormatString = "N2";
			gridColumn_GRH.DisplayFormat.FormatType = FormatType.Numeric;
			gridColumn_GRH.FieldName = "GRH";
			gridColumn_GRH.Name = "gridColumn_GRH";
			gridColumn_GRH.Summary.AddRange(new GridSummaryItem[] { new GridColumnSummaryItem(SummaryItemType.Sum, "GRH", "{0:N2}") });
			gridColumn_GRH.Visible = true;
			gridColumn_GRH.VisibleIndex = 10;
			gridColumn_GRH.Width = 90;
			// gridColumn_Siscoserv
			gridColumn_Siscoserv.AppearanceCell.Options.UseTextOptions = true;
			gridColumn_Siscoserv.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			gridColumn_Siscoserv.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_Siscoserv.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
			gridColumn_Siscoserv.Caption = "Siscoserv";
			gridColumn_Siscoserv.DisplayFormat.FormatString = "N2";
			gridColumn_Siscoserv.DisplayFormat.FormatType = FormatType.Numeric;
			gridColumn_Siscoserv.FieldName = "Siscoserv";
			gridColumn_Siscoserv.Name = "gridColumn_Siscoserv";
			gridColumn_Siscoserv.Summary.AddRange(new GridSummaryItem[] { new GridColumnSummaryItem(SummaryItemType.Sum, "Siscoserv", "{0:N2}") });
			gridColumn_Siscoserv.Visible = true;
			gridColumn_Siscoserv.VisibleIndex = 11;
			gridColumn_Siscoserv.Width = 90;
			// gridColumn_Desembaraco
			gridColumn_Desembaraco.AppearanceCell.Options.UseTextOptions = true;
			gridColumn_Desembaraco.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			gridColumn_Desembaraco.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_Desembaraco.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
			gridColumn_Desembaraco.Caption = "Desembaraço";
			gridColumn_Desembaraco.DisplayFormat.FormatString = "N2";
			gridColumn_Desembaraco.DisplayFormat.FormatType = FormatType.Numeric;
			gridColumn_Desembaraco.FieldName = "Desembaraco";
			gridColumn_Desembaraco.Name = "gridColumn_Desembaraco";
			gridColumn_Desembaraco.Summary.AddRange(new GridSummaryItem[] { new GridColumnSummaryItem(SummaryItemType.Sum, "Desembaraco", "{0:N2}") });
			gridColumn_Desembaraco.Visible = true;
			gridColumn_Desembaraco.VisibleIndex = 12;
			gridColumn_Desembaraco.Width = 100;
			// gridColumn_Total_Geral
			gridColumn_Total_Geral.AppearanceCell.Options.UseTextOptions = true;
			gridColumn_Total_Geral.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			gridColumn_Total_Geral.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_Total_Geral.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
			gridColumn_Total_Geral.Caption = "Total Geral";
			gridColumn_Total_Geral.DisplayFormat.FormatString = "N2";
			gridColumn_Total_Geral.DisplayFormat.FormatType = FormatType.Numeric;
			gridColumn_Total_Geral.FieldName = "Total_Geral";
			gridColumn_Total_Geral.Name = "gridColumn_Total_Geral";
			gridColumn_Total_Geral.Summary.AddRange(new GridSummaryItem[] { new GridColumnSummaryItem(SummaryItemType.Sum, "Total_Geral", "{0:N2}") });
			gridColumn_Total_Geral.Visible = true;
			gridColumn_Total_Geral.VisibleIndex = 13;
			gridColumn_Total_Geral.Width = 110;
			// gridColumn_Custo_Atual
			gridColumn_Custo_Atual.AppearanceCell.Options.UseTextOptions = true;
			gridColumn_Custo_Atual.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			gridColumn_Custo_Atual.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_Custo_Atual.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
			gridColumn_Custo_Atual.Caption = "Custo Atual";
			gridColumn_Custo_Atual.DisplayFormat.FormatString = "#,##0.0000######";
			gridColumn_Custo_Atual.DisplayFormat.FormatType = FormatType.Numeric;
			gridColumn_Custo_Atual.FieldName = "Custo_Atual";
			gridColumn_Custo_Atual.Name = "gridColumn_Custo_Atual";
			gridColumn_Custo_Atual.Visible = true;
			gridColumn_Custo_Atual.VisibleIndex = 14;
			gridColumn_Custo_Atual.Width = 100;
			// gridColumn_Custo_Novo
			gridColumn_Custo_Novo.AppearanceCell.Options.UseTextOptions = true;
			gridColumn_Custo_Novo.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			gridColumn_Custo_Novo.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_Custo_Novo.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
			gridColumn_Custo_Novo.Caption = "Custo Novo";
			gridColumn_Custo_Novo.DisplayFormat.FormatString = "#,##0.0000######";
			gridColumn_Custo_Novo.DisplayFormat.FormatType = FormatType.Numeric;
			gridColumn_Custo_Novo.FieldName = "Custo_Novo";
			gridColumn_Custo_Novo.Name = "gridColumn_Custo_Novo";
			gridColumn_Custo_Novo.Visible = true;
			gridColumn_Custo_Novo.VisibleIndex = 15;
			gridColumn_Custo_Novo.Width = 100;
			// Root
			Root.EnableIndentsWithoutBorders = DefaultBoolean.True;
			Root.GroupBordersVisible = false;
			Root.Items.AddRange(new BaseLayoutItem[] { layoutControlItem_Abrir, layoutControlItem_Desfazer, layoutControlItem_Recalcular, emptySpaceItem_Botoes, layoutControlItem_Situacao, layoutControlItem_Linhas });
			Root.Name = "Root";
			Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			Root.Size = new Size(1100, 520);
			Root.TextVisible = false;
			// layoutControlItem_Abrir
			layoutControlItem_Abrir.Control = simpleButton_Abrir;
			layoutControlItem_Abrir.Location = new Point(0, 0);
			layoutControlItem_Abrir.Name = "layoutControlItem_Abrir";
			layoutControlItem_Abrir.Size = new Size(140, 26);
			layoutControlItem_Abrir.TextSize = new Size(0, 0);
			layoutControlItem_Abrir.TextVisible = false;
			// layoutControlItem_Desfazer
			layoutControlItem_Desfazer.Control = simpleButton_Desfazer;
			layoutControlItem_Desfazer.Location = new Point(140, 0);
			layoutControlItem_Desfazer.Name = "layoutControlItem_Desfazer";
			layoutControlItem_Desfazer.Size = new Size(140, 26);
			layoutControlItem_Desfazer.TextSize = new Size(0, 0);
			layoutControlItem_Desfazer.TextVisible = false;
			// layoutControlItem_Recalcular
			layoutControlItem_Recalcular.Control = simpleButton_Recalcular;
			layoutControlItem_Recalcular.Location = new Point(280, 0);
			layoutControlItem_Recalcular.Name = "layoutControlItem_Recalcular";
			layoutControlItem_Recalcular.Size = new Size(140, 26);
			layoutControlItem_Recalcular.TextSize = new Size(0, 0);
			layoutControlItem_Recalcular.TextVisible = false;
			// emptySpaceItem_Botoes
			emptySpaceItem_Botoes.Location = new Point(420, 0);
			emptySpaceItem_Botoes.Name = "emptySpaceItem_Botoes";
			emptySpaceItem_Botoes.Size = new Size(380, 26);
			// layoutControlItem_Situacao
			layoutControlItem_Situacao.Control = textEdit_Situacao;
			layoutControlItem_Situacao.Location = new Point(800, 0);
			layoutControlItem_Situacao.Name = "layoutControlItem_Situacao";
			layoutControlItem_Situacao.Size = new Size(300, 26);
			layoutControlItem_Situacao.Text = "Ligadas:";
			layoutControlItem_Situacao.TextAlignMode = TextAlignModeItem.AutoSize;
			// layoutControlItem_Linhas
			layoutControlItem_Linhas.Control = gridControl_Linhas;
			layoutControlItem_Linhas.Location = new Point(0, 26);
			layoutControlItem_Linhas.Name = "layoutControlItem_Linhas";
			layoutControlItem_Linhas.Size = new Size(1100, 494);
			layoutControlItem_Linhas.TextSize = new Size(0, 0);
			layoutControlItem_Linhas.TextVisible = false;
			// uscCusto_Importacao
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(layoutControl1);
			Name = "uscCusto_Importacao";
			Size = new Size(1100, 520);
			((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
			layoutControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)textEdit_Situacao.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)gridControl_Linhas).EndInit();
			((System.ComponentModel.ISupportInitialize)gridView_Linhas).EndInit();
			((System.ComponentModel.ISupportInitialize)Root).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem_Abrir).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem_Desfazer).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem_Recalcular).EndInit();
			((System.ComponentModel.ISupportInitialize)emptySpaceItem_Botoes).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem_Situacao).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem_Linhas).EndInit();
			ResumeLayout(false);
		}
	}
}
