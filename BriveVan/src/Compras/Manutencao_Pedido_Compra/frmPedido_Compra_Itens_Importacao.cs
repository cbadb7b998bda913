/*
 * Runs a modal dialog that reads purchase order item rows from a spreadsheet through the EDI
 * importer control, previews them in a grid and adds the error-free ones to the order. Exibir
 * fills the items, context and document, then Inicializar_Componentes loads the layouts and builds
 * the preview columns. Choosing a layout creates the importer once and loads that layout. Each
 * read raises CALTARIX_Iniciar, which opens the connection and prepares the context, then
 * CALTARIX_Validar for every row, then CALTARIX_Terminar, which closes the connection and binds
 * the rows. Incluir sends the ready rows to Importar_Itens and closes the dialog with OK.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using CALTARIX.Exceptions;
using BriveVan.Componentes.CALTARIXImportador;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Compras.Pedido_Compra;
using static BriveVan.Negocios.Compras.Pedido_Compra.Pedido_Compra_Importacao;

namespace BriveVan.Compras.Manutencao_Pedido_Compra
{
	/// <summary>
	/// Importa os itens de um pedido de compra lendo a planilha pelo roteiro do
	/// importador EDI.
	/// </summary>
	public class frmPedido_Compra_Itens_Importacao : XtraForm
	{
		/// <summary>
		/// Created only when a layout is first chosen, then reused for later layout changes.
		/// </summary>
		private CALTARIXImportador myUscImportador;
		/// <summary>
		/// Opened in CALTARIX_Iniciar and shared with Montar_Linha for every row until
		/// CALTARIX_Terminar closes it.
		/// </summary>
		private CALTARIX.ConexaoSqlClient myConexao;
		private Contexto myContexto;
		private Pedido_Compra_Itens myItens;
		private string myDocumento = string.Empty;
		/// <summary>
		/// Holds the result of Preparar for the current read; while false, the first row read ends
		/// the read.
		/// </summary>
		private bool myPreparado;
		/// <summary>
		/// Rows read so far, including rows with errors; the summary and Incluir count from this
		/// list.
		/// </summary>
		private List<Linha> myLinhas = new List<Linha>();
		/// <summary>
		/// Set only after Importar_Itens succeeds, and read by Exibir once the dialog has closed.
		/// </summary>
		private int myIncluidos;

		private System.ComponentModel.IContainer components;
		private LayoutControl layoutControl1;
		private LayoutControlGroup Root;
		private ComboBoxEdit comboBoxEdit_Layout;
		private XtraUserControl xtraUserControl_Main;
		private GridControl gridControl_Previa;
		private GridView gridView_Previa;
		private LabelControl labelControl_Resumo;
		private LayoutControlItem layoutControlItem_Layout;
		private EmptySpaceItem emptySpaceItem_Layout;
		private LayoutControlItem layoutControlItem_Main;
		private LayoutControlItem layoutControlItem_Previa;
		private LayoutControlItem layoutControlItem_Resumo;
		private BriveVan.Componentes.CALTARIXValidacao caltarixValidacao;
		private SplitterItem splitterItem1;

		public frmPedido_Compra_Itens_Importacao()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Returns false without showing anything when the items or the context are null, and also
		/// when the dialog closes without OK, which only a successful Incluir sets.
		/// </summary>
		public static bool Exibir(IWin32Window owner, Pedido_Compra_Itens itens, Contexto contexto, string sDocumento)
		{
			if (itens == null || contexto == null)
			{
				return false;
			}
			using (frmPedido_Compra_Itens_Importacao aFrame = new frmPedido_Compra_Itens_Importacao())
			{
				aFrame.myItens = itens;
				aFrame.myContexto = contexto;
				aFrame.myDocumento = sDocumento;
				aFrame.Text = "Importar Itens de Planilha - " + sDocumento;
				// Must run after myContexto is assigned, because the column setup reads
				// myContexto.Importado.
				aFrame.Inicializar_Componentes();
				if (aFrame.ShowDialog(owner) != DialogResult.OK)
				{
					return false;
				}
				Util.Mensagem.Exibir_Informacao(aFrame.myIncluidos == 1 ? "1 item incluído." : string.Format("{0} itens incluídos.", aFrame.myIncluidos));
				return true;
			}
		}

		private void Inicializar_Componentes()
		{
			this.CALTARIX_Ajustar_Icone(CALTARIX.Resources.Icones_SVG.Importar_1);
			// Incluir is passed as the action for the Ok button configuration.
			this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Ok, Incluir, true);

			// Short-lived connection used only to fill the layout list; it is closed right after.
			CALTARIX.ConexaoSqlClient aConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
			comboBoxEdit_Layout.CALTARIX_Carregar_EDI_Esquema(aConexao, "Compras - Itens");
			aConexao.Fechar();

			caltarixValidacao.CALTARIX_Adicionar_Controle(comboBoxEdit_Layout);
			caltarixValidacao.CALTARIX_Executar_Validacao(false);
			// Clearing the selection does nothing. Any other choice drops the previous preview and
			// summary before loading the new layout, so rows from another layout never mix.
			comboBoxEdit_Layout.EditValueChanged += (s, e) =>
			{
				if (comboBoxEdit_Layout.SelectedIndex == -1)
				{
					return;
				}
				if (myUscImportador == null)
				{
					xtraUserControl_Main.CALTARIX_Trabalho_Iniciar();
					Inicializar_Componente_Importador();
					xtraUserControl_Main.CALTARIX_Trabalho_Descansar();
				}
				myLinhas = new List<Linha>();
				gridControl_Previa.DataSource = myLinhas;
				Atualizar_Resumo();
				myUscImportador.Carregar(Convert.ToInt32(comboBoxEdit_Layout.CALTARIX_Pegar_Item().Chave));
			};

			gridView_Previa.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos
			{
				Editavel = DevExpress.Utils.DefaultBoolean.False,
				Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
				Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
				Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False
			});
			// With sorting off, the grid keeps the rows in the order they were read.
			gridView_Previa.OptionsCustomization.AllowSort = false;
			Adicionar_Coluna("Linha_Planilha", "Linha", null, 50);
			Adicionar_Coluna("Codigo_Planilha", "C\u00f3digo na Planilha", null, 120);
			Adicionar_Coluna("Produto_Codigo", "Produto", null, 110);
			Adicionar_Coluna("Descricao", "Descri\u00e7\u00e3o", null, 240);
			Adicionar_Coluna("Unidade", "UN", null, 40);
			Adicionar_Coluna("Quantidade", "Qtde", "#,##0.00##", 80);
			// The foreign-currency price column appears only for an imported order context.
			if (myContexto.Importado)
			{
				Adicionar_Coluna("Unitario_Moeda_Estrangeira", "Unit\u00e1rio na Moeda", "#,##0.00####", 100);
			}
			Adicionar_Coluna("Unitario", "Unit\u00e1rio", "#,##0.00####", 100);
			Adicionar_Coluna("IPI", "% IPI", "N2", 55);
			Adicionar_Coluna("ICMS", "% ICMS", "N2", 55);
			Adicionar_Coluna("Total", "Total", "N2", 90);
			// Adicionar_Coluna marks every formatted column as Numeric, so the date column has to
			// be switched to DateTime afterwards.
			GridColumn aColunaEntrega = Adicionar_Coluna("Entrega", "Entrega", "dd/MM/yyyy", 80);
			aColunaEntrega.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			Adicionar_Coluna("Documento_Atendido", "Documento Atendido", null, 110);
			Adicionar_Coluna("Numero_Peca", "Nº da Peça", null, 90);
			Adicionar_Coluna("Observacoes", "Observações", null, 160);
			Adicionar_Coluna("Aviso", "Aviso", null, 160);
			Adicionar_Coluna("Erro", "Erro (a linha fica de fora)", null, 320);
			// Error rows take the critical colour and skip the warning check; rows that are ok but
			// carry a non-empty Aviso take the warning colour. Negative handles are not data rows.
			gridView_Previa.RowStyle += (s, e) =>
			{
				if (e.RowHandle < 0)
				{
					return;
				}
				Linha aLinha = gridView_Previa.GetRow(e.RowHandle) as Linha;
				if (aLinha == null)
				{
					return;
				}
				if (!aLinha.Ok)
				{
					e.Appearance.ForeColor = DevExpress.LookAndFeel.DXSkinColors.ForeColors.Critical;
					return;
				}
				if (aLinha.Aviso != string.Empty)
				{
					e.Appearance.ForeColor = DevExpress.LookAndFeel.DXSkinColors.ForeColors.Warning;
				}
			};

			Atualizar_Resumo();
		}

		/// <summary>
		/// A null format leaves the default display; any format string makes the column Numeric.
		/// </summary>
		private GridColumn Adicionar_Coluna(string sCampo, string sTitulo, string sFormato, int iLargura)
		{
			GridColumn aColuna = gridView_Previa.Columns.AddField(sCampo);
			aColuna.Caption = sTitulo;
			aColuna.Width = iLargura;
			aColuna.Visible = true;
			if (sFormato != null)
			{
				aColuna.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
				aColuna.DisplayFormat.FormatString = sFormato;
			}
			return aColuna;
		}

		private void Inicializar_Componente_Importador()
		{
			myUscImportador = new CALTARIXImportador();
			myUscImportador.Dock = DockStyle.Fill;
			xtraUserControl_Main.Controls.Add(myUscImportador);

			myUscImportador.CALTARIX_Iniciar += (s, e) =>
			{
				myConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
				// A new list is created for each read. The grid stays bound to the previous list
				// until CALTARIX_Terminar rebinds it, so the preview is not updated while rows are
				// being read.
				myLinhas = new List<Linha>();
				// Preparar returns its failure instead of throwing, so the result is kept in
				// myPreparado and the error is shown once here.
				Exception aEx = myContexto.Preparar(myConexao);
				myPreparado = aEx == null;
				if (aEx != null)
				{
					Util.Erros.Processar_Erro(aEx);
				}
			};
			myUscImportador.CALTARIX_Terminar += (s, e) =>
			{
				// The connection is closed only if it is open. It lives from CALTARIX_Iniciar to
				// CALTARIX_Terminar, because Montar_Linha uses it for every row.
				if (myConexao != null && myConexao.Estado_Conexao == ConnectionState.Open)
				{
					myConexao.Fechar();
				}
				gridControl_Previa.DataSource = myLinhas;
				gridView_Previa.RefreshData();
				Atualizar_Resumo();
			};
			myUscImportador.CALTARIX_Validar += (s, e) => Ler_Linha(e);
		}

		/// <summary>
		/// Le uma linha da planilha e a monta. Erro encerra a leitura (o resumo
		/// conta so o que foi lido); linha com erro de dados vira uma linha de
		/// previa, para o usuario ver no grid. Um erro interno - que nao e dado
		/// da planilha - sai como o aviso padrao do sistema, e nao como o texto
		/// do item da previa.
		/// </summary>
		private void Ler_Linha(CALTARIXImportador.EDI_Validar_EventArgs e)
		{
			int iLinha = e.Linha.Numero + 1;
			if (!myPreparado)
			{
				e.Sucesso = false;
				e.Encerrar = true;
				e.Mensagem_Erro = string.Format("Linha {0}: a importação não foi preparada para o pedido.", iLinha);
				return;
			}
			// Values are keyed by field name, a repeated name keeps the last value, and a field
			// with no value becomes an empty string.
			Dictionary<string, string> dValores = new Dictionary<string, string>();
			foreach (CALTARIXImportador.EDI_Dado aDado in e.Linha.Registro)
			{
				dValores[aDado.Fieldname] = aDado.XLXS_Valor.FirstOrDefault() ?? string.Empty;
			}
			Linha aMontada;
			Exception aEx = Pedido_Compra_Importacao.Montar_Linha(iLinha, dValores, myContexto, myConexao, out aMontada);
			// The row that failed is not added to the preview, and the rows read before it stay.
			if (aEx != null)
			{
				e.Sucesso = false;
				e.Encerrar = true;
				e.Mensagem_Erro = string.Format("Linha {0}: {1}", iLinha, aEx.Message);
				if (!(aEx is MensagemInformativa_Exception))
				{
					Util.Erros.Processar_Erro(aEx);
				}
				return;
			}
			// Rows with data errors are still kept so they show in the preview; Sucesso mirrors Ok
			// and the read goes on.
			myLinhas.Add(aMontada);
			e.Sucesso = aMontada.Ok;
			if (!aMontada.Ok)
			{
				e.Mensagem_Erro = string.Format("Linha {0}: {1}", iLinha, aMontada.Erro);
			}
		}

		/// <summary>
		/// Example: 10 rows with 8 ok, 2 with errors and 3 of the ok ones with a warning give "10
		/// linha(s) lida(s): 8 pronta(s) para entrar e 2 com erro, que fica(m) de fora. 3 pronta(s)
		/// com aviso…". An empty list shows the instructions instead.
		/// </summary>
		private void Atualizar_Resumo()
		{
			int iProntas = myLinhas.Count(l => l.Ok);
			int iComErro = myLinhas.Count - iProntas;
			int iComAviso = myLinhas.Count(l => l.Ok && l.Aviso != string.Empty);
			if (myLinhas.Count == 0)
			{
				labelControl_Resumo.Text = "Escolha o layout, abra a planilha e use <b>Importar</b> para ler as linhas. Nada entra no pedido até o <b>Processar</b>.";
				return;
			}
			labelControl_Resumo.Text =
				string.Format("{0} linha(s) lida(s): <b>{1} pronta(s) para entrar</b>", myLinhas.Count, iProntas)
				+ (iComErro > 0 ? string.Format(" e <b>{0} com erro</b>, que fica(m) de fora.", iComErro) : ".")
				+ (iComAviso > 0 ? string.Format(" {0} pronta(s) com aviso (valor sugerido ou produto inativo), confira antes.", iComAviso) : string.Empty)
				+ " O Processar acrescenta as prontas ao pedido.";
		}

		/// <summary>
		/// With no ready row, the warning tells apart a spreadsheet not yet read from one where
		/// every row has an error. The whole list, error rows included, goes to Importar_Itens,
		/// which reports how many it added. On failure the dialog stays open.
		/// </summary>
		private void Incluir()
		{
			int iProntas = myLinhas.Count(l => l.Ok);
			if (iProntas == 0)
			{
				Util.Mensagem.Exibir_Aviso(myLinhas.Count == 0 ? "Leia a planilha primeiro, pelo Importar." : "Não há linha sem erro para incluir.");
				return;
			}
			int iComErro = myLinhas.Count - iProntas;
			string sMensagem = "Confirma a inclusão de " + (iProntas == 1 ? "1 item" : string.Format("{0} itens", iProntas)) + " em " + myDocumento + "?"
				+ (iComErro == 0 ? string.Empty : string.Format(" As {0} linha(s) com erro ficam de fora.", iComErro));
			if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(sMensagem) != DialogResult.Yes)
			{
				return;
			}

			// The busy indicator wraps only the call that writes the items.
			Util.Trabalho.Iniciar(true);
			int iIncluidos;
			Exception aEx = Pedido_Compra_Importacao.Importar_Itens(myItens, myLinhas, out iIncluidos);
			Util.Trabalho.Descansar();
			if (aEx != null)
			{
				if (aEx is MensagemInformativa_Exception)
				{
					Util.Mensagem.Exibir_Aviso_Longo(aEx.Message);
				}
				else
				{
					Util.Erros.Processar_Erro(aEx);
				}
				return;
			}
			myIncluidos = iIncluidos;
			DialogResult = DialogResult.OK;
			Close();
		}

		/// <summary>
		/// The components container also owns caltarixValidacao, so disposing it releases the
		/// validator.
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
		/// Lays out, from top to bottom, the layout combo, the importer area, a splitter, the
		/// preview grid and the summary label; AllowHtmlString lets the summary render its bold
		/// tags.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			layoutControl1 = new LayoutControl();
			comboBoxEdit_Layout = new ComboBoxEdit();
			xtraUserControl_Main = new XtraUserControl();
			gridControl_Previa = new GridControl();
			gridView_Previa = new GridView();
			labelControl_Resumo = new LabelControl();
			Root = new LayoutControlGroup();
			layoutControlItem_Layout = new LayoutControlItem();
			emptySpaceItem_Layout = new EmptySpaceItem();
			layoutControlItem_Main = new LayoutControlItem();
			layoutControlItem_Previa = new LayoutControlItem();
			layoutControlItem_Resumo = new LayoutControlItem();
			caltarixValidacao = new BriveVan.Componentes.CALTARIXValidacao(components);
			splitterItem1 = new SplitterItem();
			((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
			layoutControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)comboBoxEdit_Layout.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)gridControl_Previa).BeginInit();
			((System.ComponentModel.ISupportInitialize)gridView_Previa).BeginInit();
			((System.ComponentModel.ISupportInitialize)Root).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem_Layout).BeginInit();
			((System.ComponentModel.ISupportInitialize)emptySpaceItem_Layout).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem_Main).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem_Previa).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem_Resumo).BeginInit();
			((System.ComponentModel.ISupportInitialize)splitterItem1).BeginInit();
			SuspendLayout();

			layoutControl1.Controls.Add(comboBoxEdit_Layout);
			layoutControl1.Controls.Add(xtraUserControl_Main);
			layoutControl1.Controls.Add(gridControl_Previa);
			layoutControl1.Controls.Add(labelControl_Resumo);
			layoutControl1.Dock = DockStyle.Fill;
			layoutControl1.Location = new Point(0, 0);
			layoutControl1.Name = "layoutControl1";
			layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(1226, 376, 650, 400);
			layoutControl1.Root = Root;
			layoutControl1.Size = new Size(1180, 612);
			layoutControl1.TabIndex = 0;
			layoutControl1.Text = "layoutControl1";

			comboBoxEdit_Layout.Location = new Point(54, 12);
			comboBoxEdit_Layout.Name = "comboBoxEdit_Layout";
			comboBoxEdit_Layout.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			comboBoxEdit_Layout.Size = new Size(469, 20);
			comboBoxEdit_Layout.StyleController = layoutControl1;
			comboBoxEdit_Layout.TabIndex = 4;

			xtraUserControl_Main.Location = new Point(12, 36);
			xtraUserControl_Main.Name = "xtraUserControl_Main";
			xtraUserControl_Main.Size = new Size(1156, 311);
			xtraUserControl_Main.TabIndex = 5;

			gridControl_Previa.Location = new Point(12, 379);
			gridControl_Previa.MainView = gridView_Previa;
			gridControl_Previa.Name = "gridControl_Previa";
			gridControl_Previa.Size = new Size(1156, 204);
			gridControl_Previa.TabIndex = 6;
			gridControl_Previa.ViewCollection.AddRange(new BaseView[] { gridView_Previa });

			gridView_Previa.GridControl = gridControl_Previa;
			gridView_Previa.Name = "gridView_Previa";

			labelControl_Resumo.AllowHtmlString = true;
			labelControl_Resumo.AutoSizeMode = LabelAutoSizeMode.Vertical;
			labelControl_Resumo.Location = new Point(12, 587);
			labelControl_Resumo.Name = "labelControl_Resumo";
			labelControl_Resumo.Size = new Size(1156, 13);
			labelControl_Resumo.StyleController = layoutControl1;
			labelControl_Resumo.TabIndex = 7;
			labelControl_Resumo.Text = "Resumo";

			Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			Root.GroupBordersVisible = false;
			Root.Items.AddRange(new BaseLayoutItem[]
			{
				layoutControlItem_Layout,
				emptySpaceItem_Layout,
				layoutControlItem_Main,
				layoutControlItem_Previa,
				layoutControlItem_Resumo,
				splitterItem1
			});
			Root.Name = "Root";
			Root.Size = new Size(1180, 612);
			Root.TextVisible = false;

			layoutControlItem_Layout.Control = comboBoxEdit_Layout;
			layoutControlItem_Layout.Location = new Point(0, 0);
			layoutControlItem_Layout.Name = "layoutControlItem_Layout";
			layoutControlItem_Layout.Size = new Size(515, 24);
			layoutControlItem_Layout.Text = "Layout:";
			layoutControlItem_Layout.TextAlignMode = TextAlignModeItem.AutoSize;
			layoutControlItem_Layout.TextSize = new Size(37, 13);
			layoutControlItem_Layout.TextToControlDistance = 5;

			emptySpaceItem_Layout.Location = new Point(515, 0);
			emptySpaceItem_Layout.Name = "emptySpaceItem_Layout";
			emptySpaceItem_Layout.Size = new Size(645, 24);

			layoutControlItem_Main.Control = xtraUserControl_Main;
			layoutControlItem_Main.Location = new Point(0, 24);
			layoutControlItem_Main.Name = "layoutControlItem_Main";
			layoutControlItem_Main.Size = new Size(1160, 315);
			layoutControlItem_Main.TextVisible = false;

			layoutControlItem_Previa.Control = gridControl_Previa;
			layoutControlItem_Previa.Location = new Point(0, 349);
			layoutControlItem_Previa.Name = "layoutControlItem_Previa";
			layoutControlItem_Previa.Size = new Size(1160, 226);
			layoutControlItem_Previa.Text = "Prévia (o que vai entrar no pedido):";
			layoutControlItem_Previa.TextAlignMode = TextAlignModeItem.AutoSize;
			layoutControlItem_Previa.TextLocation = DevExpress.Utils.Locations.Top;
			layoutControlItem_Previa.TextSize = new Size(193, 13);
			layoutControlItem_Previa.TextToControlDistance = 5;

			layoutControlItem_Resumo.Control = labelControl_Resumo;
			layoutControlItem_Resumo.Location = new Point(0, 575);
			layoutControlItem_Resumo.Name = "layoutControlItem_Resumo";
			layoutControlItem_Resumo.Size = new Size(1160, 17);
			layoutControlItem_Resumo.TextVisible = false;

			caltarixValidacao.CALTARIX_ParentForm = null;

			splitterItem1.Location = new Point(0, 339);
			splitterItem1.Name = "splitterItem1";
			splitterItem1.Size = new Size(1160, 10);

			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(1180, 612);
			Controls.Add(layoutControl1);
			Name = "frmPedido_Compra_Itens_Importacao";
			Text = "Importar Itens de Planilha";
			((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
			layoutControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)comboBoxEdit_Layout.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)gridControl_Previa).EndInit();
			((System.ComponentModel.ISupportInitialize)gridView_Previa).EndInit();
			((System.ComponentModel.ISupportInitialize)Root).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem_Layout).EndInit();
			((System.ComponentModel.ISupportInitialize)emptySpaceItem_Layout).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem_Main).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem_Previa).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem_Resumo).EndInit();
			((System.ComponentModel.ISupportInitialize)splitterItem1).EndInit();
			ResumeLayout(false);
		}
	}
}
