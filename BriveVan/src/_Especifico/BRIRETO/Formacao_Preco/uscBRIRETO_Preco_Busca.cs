/*
 * Shows a price simulation for the product picked in the product search, as an extra tab. The
 * factory makes the tab only when the pricing feature is on. Construction loads the branch, state
 * and branch-dependent lists, then clears myCarregando. From then on, each filter change or new
 * product runs Calcular, which builds a Venda_BRIRETO_Simulacao, shows its price and detail, and
 * stores it in mySimulacao. Detalhar recalculates and opens the detailed formation from that
 * stored simulation.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using DevExpress.Utils;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using BriveVan.Componentes.CALTARIXFormularios.Busca.Produtos;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Filtros;
using BriveVan.Negocios.Vendas;
using BriveVan.Negocios.Fiscal.Tipo_Movimento;
using BriveVan.Objetos;

namespace BriveVan._Especifico.BRIRETO.Formacao_Preco
{
	/// <summary>
	/// The search form uses this tab through the contract's title, the static factory and
	/// CALTARIX_Carregar, which receives each newly selected product.
	/// </summary>
	public class uscBRIRETO_Preco_Busca : XtraUserControl, frmBuscar_Produto.IAba_Especifica
	{
		#region "Contrato de aba específica"

		public string CALTARIX_Titulo
		{
			get { return "BRIRETO - Preço"; }
		}

		/// <summary>
		/// Returns null when the BRIRETO pricing is not enabled, so no tab instance is created.
		/// </summary>
		public static frmBuscar_Produto.IAba_Especifica Criar()
		{
			if (!Venda_BRIRETO_Formacao_Preco.Especifico)
				return null;

			return new uscBRIRETO_Preco_Busca();
		}

		#endregion

		#region "Construtor / Inicialização"

		/// <summary>
		/// Starts true and is cleared only at the end of Inicializar_Componentes. While it is true,
		/// Calcular returns at once and the branch handler does nothing.
		/// </summary>
		private bool myCarregando = true;
		/// <summary>
		/// Empty means no product. CALTARIX_Carregar sets it, and Calcular and Detalhar read it.
		/// </summary>
		private string myProduto_ID = string.Empty;
		/// <summary>
		/// The last simulation that Calcular stored. Every call of Calcular first resets it to
		/// null, and Detalhar reads it after recalculating.
		/// </summary>
		private Venda_BRIRETO_Simulacao mySimulacao;

		public uscBRIRETO_Preco_Busca()
		{
			InitializeComponent();
			Inicializar_Componentes();

            // Only this handler checks the loading flag itself. Reloading the branch's movement
            // types and lists here would otherwise trigger a second round of recalculation during
            // startup.
            caltarixFiltro_Filial_searchLookUpEdit.CALTARIX_Controle_SearchLookUpEdit.EditValueChanged += delegate(object s, EventArgs e)
            {
                if (myCarregando)
                    return;

                Carregar_Filial();
                Calcular();
            };

			// These handlers call Calcular directly. Calcular checks the loading flag itself, so
			// the refills inside Carregar_Filial do not trigger it.
			caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Controle_SearchLookUpEdit.EditValueChanged += delegate(object s, EventArgs e) { Calcular(); };
			comboBoxEdit_UF.SelectedIndexChanged += delegate(object s, EventArgs e) { Calcular(); };
			comboBoxEdit_Lista.SelectedIndexChanged += delegate(object s, EventArgs e) { Calcular(); };
			radioGroup_Cliente.SelectedIndexChanged += delegate(object s, EventArgs e) { Calcular(); };
			simpleButton_Detalhar.Click += delegate(object s, EventArgs e) { Detalhar(); };
		}

		private void Inicializar_Componentes()
		{
			labelControl_Aviso.Text = "Valores padrão: procedure <b>sp_Negocios_Venda_BRIRETO_Formacao_Preco_Base</b>.";
			labelControl_Produto.Text = string.Empty;
			labelControl_Preco.Text = string.Empty;
			labelControl_Detalhe.Text = string.Empty;
			simpleButton_Detalhar.Enabled = false;
			// Index 0 is the "Contribuinte" item, so the tab starts by pricing for a taxpayer
			// customer.
			radioGroup_Cliente.SelectedIndex = 0;

			ConexaoSqlClient objConexao = null;

			try
			{
				// One connection serves the branch, state and branch-dependent loads. It is closed
				// in finally only if still open.
				objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

				caltarixFiltro_Filial_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = false;
				caltarixFiltro_Filial_searchLookUpEdit.CALTARIX_Carregar(objConexao);
				// The logged-in branch is preselected so that Carregar_Filial below loads its
				// movement types and lists.
				caltarixFiltro_Filial_searchLookUpEdit.Filial = Util.Logon.Filial_Atual;

				caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = false;

				comboBoxEdit_UF.CALTARIX_Carregar_UF(objConexao, false);
				// "SP" is preselected as the destination state.
				comboBoxEdit_UF.CALTARIX_Posicionar_Item("SP");

				// The shared connection is passed in, so Carregar_Filial neither opens nor closes
				// a connection of its own here.
				Carregar_Filial(objConexao);
			}
			catch (Exception ex)
			{
				Util.Trabalho.Descansar();
				Util.Erros.Processar_Erro(ex);
			}
			finally
			{
				if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
					objConexao.Fechar();
			}

			// Cleared even when loading failed, because the catch above does not rethrow. Later
			// edits then recalculate normally.
			myCarregando = false;
		}

		private void Carregar_Filial(ConexaoSqlClient objConexao = null)
		{
			// Holds the loading flag raised while the movement type and list combos are refilled,
			// so their change events skip Calcular. The caller's value comes back in finally, so
			// the branch handler computes once afterwards.
			bool objCarregandoOriginal = myCarregando;
			myCarregando = true;
			bool tempConexaoCriada = false;

			try
			{
				// With no branch, movement types and lists are emptied. The return still runs
				// finally, which restores the flag.
				if (caltarixFiltro_Filial_searchLookUpEdit.Filial == null)
				{
					caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Limpar();
					comboBoxEdit_Lista.Properties.Items.Clear();
					return;
				}

				if (objConexao == null)
				{
					objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
					tempConexaoCriada = true;
				}

				// Only outbound movement types of the chosen branch are offered.
				caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Filtros.Tipo = Manutencao_Tipos_Movimento_Filtro.eMV_Tipo.Saida;
				caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Filtros.Filial = caltarixFiltro_Filial_searchLookUpEdit.Filial;
				caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Carregar(objConexao, false);

				// Read before the items are cleared, so the same list number is reselected if the
				// new branch has it. Otherwise the first item is chosen, or -1 when there are no
				// lists.
				string objListaSelecionada = Lista_Escolhida().ToString();
				List<Venda_Lista_Preco> objListas;
				// A simulation object used here only to read the branch's price lists. Failure
				// comes back as a returned exception rather than a throw.
				Exception objError = new Venda_BRIRETO_Simulacao(Util.Sessao.Sessao_Atual, objConexao)
				{
					Filial_ID = caltarixFiltro_Filial_searchLookUpEdit.Filial.ID
				}.Listas(out objListas);

				if (objError != null)
				{
					Util.Trabalho.Descansar();
					Util.Erros.Processar_Erro(objError);
					// On this error the list combo keeps its previous items, because the clear
					// below is skipped.
					return;
				}

				comboBoxEdit_Lista.Properties.Items.Clear();

				foreach (Venda_Lista_Preco objLista in objListas)
				{
					// The item key is the list number as text, and Lista_Escolhida parses it back
					// to an int.
					comboBoxEdit_Lista.CALTARIX_Adicionar_Item(objLista.Numero.ToString(), objLista.ToString());
				}

				// For example, if list 3 was selected and the new branch offers lists 1 and 3,
				// list 3 stays selected. If the branch offers only 1 and 2, the first item is
				// chosen. On an empty combo, Lista_Escolhida yields 1, so "1" is sought.
				comboBoxEdit_Lista.CALTARIX_Posicionar_Item(objListaSelecionada, comboBoxEdit_Lista.Properties.Items.Count > 0 ? 0 : -1);
			}
			catch (Exception ex)
			{
				Util.Trabalho.Descansar();
				Util.Erros.Processar_Erro(ex);
			}
			finally
			{
				myCarregando = objCarregandoOriginal;

				// Closes the connection only if this method opened it. A connection passed in
				// stays the caller's to close.
				if (tempConexaoCriada && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
					objConexao.Fechar();
			}
		}

		/// <summary>
		/// Falls back to list 1 when nothing is selected or the key is not an integer.
		/// </summary>
		private int Lista_Escolhida()
		{
			// A null key becomes empty text, which fails the parse. So key "2" gives 2, while no
			// selection or key "A" gives 1.
			string objLista = Dicionario.Pegar_Chave(comboBoxEdit_Lista.SelectedItem) ?? string.Empty;
			int result;

			if (!int.TryParse(objLista, out result))
				return 1;

			return result;
		}

		#endregion

		#region "Busca / Cálculo"

		/// <summary>
		/// Entry point the search form calls with the selected product. It recalculates immediately
		/// with the current filters.
		/// </summary>
		public void CALTARIX_Carregar(clsProduto objProduto)
		{
			// A null product or key becomes empty, which Calcular treats as no product and clears
			// the result.
			myProduto_ID = objProduto == null ? string.Empty : (objProduto.Pkey ?? string.Empty);
			Calcular();
		}

		private void Calcular()
		{
			if (myCarregando)
				return;

			// Drops the previous result before any early return, so Detalhar never opens figures
			// from earlier filter values.
			mySimulacao = null;
			simpleButton_Detalhar.Enabled = false;
			labelControl_Preco.Text = string.Empty;
			labelControl_Detalhe.Text = string.Empty;

			if (myProduto_ID.IsNullOrWhiteSpace() || caltarixFiltro_Filial_searchLookUpEdit.Filial == null)
				return;

			// A destination state is required. Without one the result stays cleared and nothing is
			// queried.
			Dicionario objUF = comboBoxEdit_UF.CALTARIX_Pegar_Item();

			if (objUF == null)
				return;

			ConexaoSqlClient objConexao = null;

			try
			{
				// Busy state begins here. It is ended right after the calculation or in the catch,
				// so an error message never appears while the control is still busy.
				Util.Trabalho.Iniciar(true);
				objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

				// With no movement type selected, an empty ID is sent. Contribuinte is false only
				// for index 1 ("Não contribuinte"), so index 0, or -1 when nothing is selected,
				// prices as a taxpayer.
				Venda_BRIRETO_Simulacao objSimulacao = new Venda_BRIRETO_Simulacao(Util.Sessao.Sessao_Atual, objConexao)
				{
					Filial_ID = caltarixFiltro_Filial_searchLookUpEdit.Filial.ID,
					Tipo_Movimento_ID = caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Tipo_Movimento == null ? string.Empty : (caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Tipo_Movimento.Pkey ?? string.Empty),
					Produto_ID = myProduto_ID,
					UF_Destino = Dicionario.Pegar_Chave(objUF),
					Lista = Lista_Escolhida(),
					Contribuinte = radioGroup_Cliente.SelectedIndex != 1
				};

				Exception objError = objSimulacao.Calcular();
				// Ends the busy state before any error message is shown.
				Util.Trabalho.Descansar();

				if (objError != null)
				{
					// Informative errors are shown inline in the detail label instead of going
					// through the error handler.
					if (objError is MensagemInformativa_Exception)
						labelControl_Detalhe.Text = objError.Message;
					else
						Util.Erros.Processar_Erro(objError);

					return;
				}

				// Kept even when Motivo causes the early return below. In that case the price
				// stays blank and the button stays disabled.
				mySimulacao = objSimulacao;
				// The product label is refreshed once the calculation succeeds, even when a Motivo
				// then blocks the price. The early returns above leave the previous product text
				// in place.
				labelControl_Produto.Text = "<b>" + objSimulacao.Produto_Codigo + "</b> " + objSimulacao.Produto_Descricao;

				if (!objSimulacao.Motivo.IsNullOrWhiteSpace())
				{
					labelControl_Detalhe.Text = objSimulacao.Motivo;
					return;
				}

				// Assumes at least one formation line. The first line supplies the figures with
				// and without DIFAL and the rate.
				Venda_BRIRETO_Formacao_Preco.Linha objLinha = objSimulacao.Formacao.Linhas[0];
				// The headline price is the simulation's Preco, while the detail line takes both
				// variants from the first formation line. N2 and N4 follow the current culture, so
				// a rate of 4 prints with four decimals, such as 4,0000 under pt-BR.
				labelControl_Preco.Text = string.Format("R$ {0:N2}", objSimulacao.Preco);
				labelControl_Detalhe.Text = string.Format("Sem DIFAL <b>R$ {0:N2}</b>. Com DIFAL <b>R$ {1:N2}</b> ({2:N4}%). ", objLinha.Preco_Sem_DIFAL, objLinha.Preco_Com_DIFAL, objLinha.DIFAL) + (objSimulacao.Contribuinte ? "Contribuinte recebe o preço sem DIFAL." : "Não contribuinte recebe o preço com DIFAL.");
				// The button is enabled only on this path, where a price was computed with no
				// Motivo.
				simpleButton_Detalhar.Enabled = true;
			}
			catch (Exception ex)
			{
				Util.Trabalho.Descansar();
				Util.Erros.Processar_Erro(ex);
			}
			finally
			{
				// Calcular always opens its own connection, so it is closed here whether the
				// calculation succeeded, returned early or threw.
				if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
					objConexao.Fechar();
			}
		}

		private void Detalhar()
		{
			// Recalculates first so the detail view reflects the current filters. It opens nothing
			// when that calculation yields no simulation or no formation.
			Calcular();

			// After Calcular, mySimulacao can be null, or set without a formation. Both cases
			// return without opening anything.
			if (mySimulacao == null || mySimulacao.Formacao == null)
				return;

			// The owning form, the formation, a caption built from the product code and the
			// product key are passed to the consultation window.
			frmFormacao_Preco_BRIRETO.Exibir_Consulta(FindForm(), mySimulacao.Formacao, "Produto " + mySimulacao.Produto_Codigo, myProduto_ID);
		}

		#endregion

		#region "Designer"

		private IContainer components;
		private LayoutControl layoutControl1;
		private LayoutControlGroup Root;
		private LabelControl labelControl_Produto;
		private CALTARIXFiltro_Filial_searchLookUpEdit caltarixFiltro_Filial_searchLookUpEdit;
		private CALTARIXFiltro_Tipo_Movimento_searchLookUpEdit caltarixFiltro_Tipo_Movimento_searchLookUpEdit;
		private ComboBoxEdit comboBoxEdit_UF;
		private ComboBoxEdit comboBoxEdit_Lista;
		private RadioGroup radioGroup_Cliente;
		private LabelControl labelControl_Preco;
		private LabelControl labelControl_Detalhe;
		private SimpleButton simpleButton_Detalhar;
		private LabelControl labelControl_Aviso;
		private LayoutControlItem layoutControlItem_Produto;
		private LayoutControlItem layoutControlItem_Filial;
		private LayoutControlItem layoutControlItem_Tipo_Movimento;
		private LayoutControlItem layoutControlItem_UF;
		private LayoutControlItem layoutControlItem_Lista;
		private LayoutControlItem layoutControlItem_Cliente;
		private LayoutControlItem layoutControlItem_Preco;
		private LayoutControlItem layoutControlItem_Detalhe;
		private LayoutControlItem layoutControlItem_Detalhar;
		private EmptySpaceItem emptySpaceItem_Detalhar;
		private LayoutControlItem layoutControlItem_Aviso;
		private EmptySpaceItem emptySpaceItem_Rodape;

		/// <summary>
		/// The components container is disposed only on an explicit Dispose and not during
		/// finalization, and the base control is disposed in both cases.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();

			base.Dispose(disposing);
		}

		/// <summary>
		/// All editors sit in one LayoutControl that fills the tab, stacked as rows in filter
		/// order. A footer empty space pushes the notice label to the bottom. The radio items are
		/// "C" at index 0 and "N" at index 1, which Calcular relies on.
		/// </summary>
		private void InitializeComponent()
		{
			layoutControl1 = new LayoutControl();
			labelControl_Produto = new LabelControl();
			caltarixFiltro_Filial_searchLookUpEdit = new CALTARIXFiltro_Filial_searchLookUpEdit();
			caltarixFiltro_Tipo_Movimento_searchLookUpEdit = new CALTARIXFiltro_Tipo_Movimento_searchLookUpEdit();
			comboBoxEdit_UF = new ComboBoxEdit();
			comboBoxEdit_Lista = new ComboBoxEdit();
			radioGroup_Cliente = new RadioGroup();
			labelControl_Preco = new LabelControl();
			labelControl_Detalhe = new LabelControl();
			simpleButton_Detalhar = new SimpleButton();
			labelControl_Aviso = new LabelControl();
			Root = new LayoutControlGroup();
			layoutControlItem_Produto = new LayoutControlItem();
			layoutControlItem_Filial = new LayoutControlItem();
			layoutControlItem_Tipo_Movimento = new LayoutControlItem();
			layoutControlItem_UF = new LayoutControlItem();
			layoutControlItem_Lista = new LayoutControlItem();
			layoutControlItem_Cliente = new LayoutControlItem();
			layoutControlItem_Preco = new LayoutControlItem();
			layoutControlItem_Detalhe = new LayoutControlItem();
			layoutControlItem_Detalhar = new LayoutControlItem();
			emptySpaceItem_Detalhar = new EmptySpaceItem();
			layoutControlItem_Aviso = new LayoutControlItem();
			emptySpaceItem_Rodape = new EmptySpaceItem();
			((ISupportInitialize)layoutControl1).BeginInit();
			layoutControl1.SuspendLayout();
			((ISupportInitialize)comboBoxEdit_UF.Properties).BeginInit();
			((ISupportInitialize)comboBoxEdit_Lista.Properties).BeginInit();
			((ISupportInitialize)radioGroup_Cliente.Properties).BeginInit();
			((ISupportInitialize)Root).BeginInit();
			((ISupportInitialize)layoutControlItem_Produto).BeginInit();
			((ISupportInitialize)layoutControlItem_Filial).BeginInit();
			((ISupportInitialize)layoutControlItem_Tipo_Movimento).BeginInit();
			((ISupportInitialize)layoutControlItem_UF).BeginInit();
			((ISupportInitialize)layoutControlItem_Lista).BeginInit();
			((ISupportInitialize)layoutControlItem_Cliente).BeginInit();
			((ISupportInitialize)layoutControlItem_Preco).BeginInit();
			((ISupportInitialize)layoutControlItem_Detalhe).BeginInit();
			((ISupportInitialize)layoutControlItem_Detalhar).BeginInit();
			((ISupportInitialize)emptySpaceItem_Detalhar).BeginInit();
			((ISupportInitialize)layoutControlItem_Aviso).BeginInit();
			((ISupportInitialize)emptySpaceItem_Rodape).BeginInit();
			SuspendLayout();
			// 
			// layoutControl1
			// 
			layoutControl1.Controls.Add(labelControl_Produto);
			layoutControl1.Controls.Add(caltarixFiltro_Filial_searchLookUpEdit);
			layoutControl1.Controls.Add(caltarixFiltro_Tipo_Movimento_searchLookUpEdit);
			layoutControl1.Controls.Add(comboBoxEdit_UF);
			layoutControl1.Controls.Add(comboBoxEdit_Lista);
			layoutControl1.Controls.Add(radioGroup_Cliente);
			layoutControl1.Controls.Add(labelControl_Preco);
			layoutControl1.Controls.Add(labelControl_Detalhe);
			layoutControl1.Controls.Add(simpleButton_Detalhar);
			layoutControl1.Controls.Add(labelControl_Aviso);
			layoutControl1.Dock = DockStyle.Fill;
			layoutControl1.Location = new Point(0, 0);
			layoutControl1.Name = "layoutControl1";
			layoutControl1.Root = Root;
			layoutControl1.Size = new Size(700, 420);
			layoutControl1.TabIndex = 0;
			layoutControl1.Text = "layoutControl1";
			// 
			// labelControl_Produto
			// 
			labelControl_Produto.AllowHtmlString = true;
			labelControl_Produto.AutoSizeMode = LabelAutoSizeMode.Vertical;
			labelControl_Produto.Location = new Point(12, 12);
			labelControl_Produto.Name = "labelControl_Produto";
			labelControl_Produto.Size = new Size(676, 13);
			labelControl_Produto.StyleController = layoutControl1;
			labelControl_Produto.TabIndex = 10;
			labelControl_Produto.Text = "Produto";
			// 
			// caltarixFiltro_Filial_searchLookUpEdit
			// 
			caltarixFiltro_Filial_searchLookUpEdit.Filial = null;
			caltarixFiltro_Filial_searchLookUpEdit.Location = new Point(117, 29);
			caltarixFiltro_Filial_searchLookUpEdit.Margin = new Padding(2);
			caltarixFiltro_Filial_searchLookUpEdit.Name = "caltarixFiltro_Filial_searchLookUpEdit";
			caltarixFiltro_Filial_searchLookUpEdit.Size = new Size(571, 20);
			caltarixFiltro_Filial_searchLookUpEdit.TabIndex = 0;
			// 
			// caltarixFiltro_Tipo_Movimento_searchLookUpEdit
			// 
			caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Opcao_Selecionada = default(CALTARIXFiltro_Tipo_Movimento_searchLookUpEdit.eOpcao_Selecionada);
			caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Permitir_Opcao_Buscar = true;
			caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = false;
			caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_ReadOnly = false;
			caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Tipo_Movimento = null;
			caltarixFiltro_Tipo_Movimento_searchLookUpEdit.Location = new Point(117, 53);
			caltarixFiltro_Tipo_Movimento_searchLookUpEdit.Margin = new Padding(2);
			caltarixFiltro_Tipo_Movimento_searchLookUpEdit.Name = "caltarixFiltro_Tipo_Movimento_searchLookUpEdit";
			caltarixFiltro_Tipo_Movimento_searchLookUpEdit.Size = new Size(571, 20);
			caltarixFiltro_Tipo_Movimento_searchLookUpEdit.TabIndex = 1;
			// 
			// comboBoxEdit_UF
			// 
			comboBoxEdit_UF.Location = new Point(117, 77);
			comboBoxEdit_UF.Name = "comboBoxEdit_UF";
			comboBoxEdit_UF.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
			comboBoxEdit_UF.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
			comboBoxEdit_UF.Size = new Size(571, 20);
			comboBoxEdit_UF.StyleController = layoutControl1;
			comboBoxEdit_UF.TabIndex = 2;
			// 
			// comboBoxEdit_Lista
			// 
			comboBoxEdit_Lista.Location = new Point(117, 101);
			comboBoxEdit_Lista.Name = "comboBoxEdit_Lista";
			comboBoxEdit_Lista.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
			comboBoxEdit_Lista.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
			comboBoxEdit_Lista.Size = new Size(571, 20);
			comboBoxEdit_Lista.StyleController = layoutControl1;
			comboBoxEdit_Lista.TabIndex = 3;
			// 
			// radioGroup_Cliente
			// 
			radioGroup_Cliente.Location = new Point(117, 125);
			radioGroup_Cliente.Name = "radioGroup_Cliente";
			radioGroup_Cliente.Properties.Items.AddRange(new RadioGroupItem[]
			{
				new RadioGroupItem("C", "Contribuinte"),
				new RadioGroupItem("N", "Não contribuinte")
			});
			radioGroup_Cliente.Size = new Size(571, 25);
			radioGroup_Cliente.StyleController = layoutControl1;
			radioGroup_Cliente.TabIndex = 4;
			// 
			// labelControl_Preco
			// 
			labelControl_Preco.Appearance.FontSizeDelta = 8;
			labelControl_Preco.Appearance.FontStyleDelta = FontStyle.Bold;
			labelControl_Preco.Appearance.Options.UseFont = true;
			labelControl_Preco.AutoSizeMode = LabelAutoSizeMode.Vertical;
			labelControl_Preco.Location = new Point(12, 162);
			labelControl_Preco.Name = "labelControl_Preco";
			labelControl_Preco.Size = new Size(676, 27);
			labelControl_Preco.StyleController = layoutControl1;
			labelControl_Preco.TabIndex = 11;
			labelControl_Preco.Text = "Preço";
			// 
			// labelControl_Detalhe
			// 
			labelControl_Detalhe.AllowHtmlString = true;
			labelControl_Detalhe.AutoSizeMode = LabelAutoSizeMode.Vertical;
			labelControl_Detalhe.Location = new Point(12, 193);
			labelControl_Detalhe.Name = "labelControl_Detalhe";
			labelControl_Detalhe.Size = new Size(676, 13);
			labelControl_Detalhe.StyleController = layoutControl1;
			labelControl_Detalhe.TabIndex = 12;
			labelControl_Detalhe.Text = "Detalhe";
			// 
			// simpleButton_Detalhar
			// 
			simpleButton_Detalhar.Location = new Point(12, 210);
			simpleButton_Detalhar.Name = "simpleButton_Detalhar";
			simpleButton_Detalhar.Size = new Size(150, 22);
			simpleButton_Detalhar.StyleController = layoutControl1;
			simpleButton_Detalhar.TabIndex = 5;
			simpleButton_Detalhar.Text = "Detalhar Preço";
			// 
			// labelControl_Aviso
			// 
			labelControl_Aviso.AllowHtmlString = true;
			labelControl_Aviso.Appearance.ForeColor = SystemColors.GrayText;
			labelControl_Aviso.Appearance.Options.UseForeColor = true;
			labelControl_Aviso.AutoSizeMode = LabelAutoSizeMode.Vertical;
			labelControl_Aviso.Location = new Point(12, 395);
			labelControl_Aviso.Name = "labelControl_Aviso";
			labelControl_Aviso.Size = new Size(676, 13);
			labelControl_Aviso.StyleController = layoutControl1;
			labelControl_Aviso.TabIndex = 13;
			labelControl_Aviso.Text = "Aviso";
			// 
			// Root
			// 
			Root.EnableIndentsWithoutBorders = DefaultBoolean.True;
			Root.GroupBordersVisible = false;
			Root.Items.AddRange(new BaseLayoutItem[]
			{
				layoutControlItem_Produto,
				layoutControlItem_Filial,
				layoutControlItem_Tipo_Movimento,
				layoutControlItem_UF,
				layoutControlItem_Lista,
				layoutControlItem_Cliente,
				layoutControlItem_Preco,
				layoutControlItem_Detalhe,
				layoutControlItem_Detalhar,
				emptySpaceItem_Detalhar,
				emptySpaceItem_Rodape,
				layoutControlItem_Aviso
			});
			Root.Name = "Root";
			Root.Size = new Size(700, 420);
			Root.TextVisible = false;
			// 
			// layoutControlItem_Produto
			// 
			layoutControlItem_Produto.Control = labelControl_Produto;
			layoutControlItem_Produto.Location = new Point(0, 0);
			layoutControlItem_Produto.Name = "layoutControlItem_Produto";
			layoutControlItem_Produto.Size = new Size(680, 17);
			layoutControlItem_Produto.TextSize = new Size(0, 0);
			layoutControlItem_Produto.TextVisible = false;
			// 
			// layoutControlItem_Filial
			// 
			layoutControlItem_Filial.Control = caltarixFiltro_Filial_searchLookUpEdit;
			layoutControlItem_Filial.Location = new Point(0, 17);
			layoutControlItem_Filial.Name = "layoutControlItem_Filial";
			layoutControlItem_Filial.Size = new Size(680, 24);
			layoutControlItem_Filial.Text = "Filial:";
			layoutControlItem_Filial.TextSize = new Size(93, 13);
			// 
			// layoutControlItem_Tipo_Movimento
			// 
			layoutControlItem_Tipo_Movimento.Control = caltarixFiltro_Tipo_Movimento_searchLookUpEdit;
			layoutControlItem_Tipo_Movimento.Location = new Point(0, 41);
			layoutControlItem_Tipo_Movimento.Name = "layoutControlItem_Tipo_Movimento";
			layoutControlItem_Tipo_Movimento.Size = new Size(680, 24);
			layoutControlItem_Tipo_Movimento.Text = "Tipo de Movimento:";
			layoutControlItem_Tipo_Movimento.TextSize = new Size(93, 13);
			// 
			// layoutControlItem_UF
			// 
			layoutControlItem_UF.Control = comboBoxEdit_UF;
			layoutControlItem_UF.Location = new Point(0, 65);
			layoutControlItem_UF.Name = "layoutControlItem_UF";
			layoutControlItem_UF.Size = new Size(680, 24);
			layoutControlItem_UF.Text = "UF de Destino:";
			layoutControlItem_UF.TextSize = new Size(93, 13);
			// 
			// layoutControlItem_Lista
			// 
			layoutControlItem_Lista.Control = comboBoxEdit_Lista;
			layoutControlItem_Lista.Location = new Point(0, 89);
			layoutControlItem_Lista.Name = "layoutControlItem_Lista";
			layoutControlItem_Lista.Size = new Size(680, 24);
			layoutControlItem_Lista.Text = "Lista de Preço:";
			layoutControlItem_Lista.TextSize = new Size(93, 13);
			// 
			// layoutControlItem_Cliente
			// 
			layoutControlItem_Cliente.Control = radioGroup_Cliente;
			layoutControlItem_Cliente.Location = new Point(0, 113);
			layoutControlItem_Cliente.Name = "layoutControlItem_Cliente";
			layoutControlItem_Cliente.Size = new Size(680, 29);
			layoutControlItem_Cliente.Text = "Cliente:";
			layoutControlItem_Cliente.TextSize = new Size(93, 13);
			// 
			// layoutControlItem_Preco
			// 
			layoutControlItem_Preco.Control = labelControl_Preco;
			layoutControlItem_Preco.Location = new Point(0, 142);
			layoutControlItem_Preco.Name = "layoutControlItem_Preco";
			layoutControlItem_Preco.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 10, 2);
			layoutControlItem_Preco.Size = new Size(680, 39);
			layoutControlItem_Preco.TextSize = new Size(0, 0);
			layoutControlItem_Preco.TextVisible = false;
			// 
			// layoutControlItem_Detalhe
			// 
			layoutControlItem_Detalhe.Control = labelControl_Detalhe;
			layoutControlItem_Detalhe.Location = new Point(0, 181);
			layoutControlItem_Detalhe.Name = "layoutControlItem_Detalhe";
			layoutControlItem_Detalhe.Size = new Size(680, 17);
			layoutControlItem_Detalhe.TextSize = new Size(0, 0);
			layoutControlItem_Detalhe.TextVisible = false;
			// 
			// layoutControlItem_Detalhar
			// 
			layoutControlItem_Detalhar.Control = simpleButton_Detalhar;
			layoutControlItem_Detalhar.Location = new Point(0, 198);
			layoutControlItem_Detalhar.MaxSize = new Size(154, 26);
			layoutControlItem_Detalhar.MinSize = new Size(154, 26);
			layoutControlItem_Detalhar.Name = "layoutControlItem_Detalhar";
			layoutControlItem_Detalhar.Size = new Size(154, 26);
			layoutControlItem_Detalhar.SizeConstraintsType = SizeConstraintsType.Custom;
			layoutControlItem_Detalhar.TextSize = new Size(0, 0);
			layoutControlItem_Detalhar.TextVisible = false;
			// 
			// emptySpaceItem_Detalhar
			// 
			emptySpaceItem_Detalhar.AllowHotTrack = false;
			emptySpaceItem_Detalhar.Location = new Point(154, 198);
			emptySpaceItem_Detalhar.Name = "emptySpaceItem_Detalhar";
			emptySpaceItem_Detalhar.Size = new Size(526, 26);
			emptySpaceItem_Detalhar.TextSize = new Size(0, 0);
			// 
			// emptySpaceItem_Rodape
			// 
			emptySpaceItem_Rodape.AllowHotTrack = false;
			emptySpaceItem_Rodape.Location = new Point(0, 224);
			emptySpaceItem_Rodape.Name = "emptySpaceItem_Rodape";
			emptySpaceItem_Rodape.Size = new Size(680, 159);
			emptySpaceItem_Rodape.TextSize = new Size(0, 0);
			// 
			// layoutControlItem_Aviso
			// 
			layoutControlItem_Aviso.Control = labelControl_Aviso;
			layoutControlItem_Aviso.Location = new Point(0, 383);
			layoutControlItem_Aviso.Name = "layoutControlItem_Aviso";
			layoutControlItem_Aviso.Size = new Size(680, 17);
			layoutControlItem_Aviso.TextSize = new Size(0, 0);
			layoutControlItem_Aviso.TextVisible = false;
			// 
			// uscBRIRETO_Preco_Busca
			// 
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(layoutControl1);
			Name = "uscBRIRETO_Preco_Busca";
			Size = new Size(700, 420);
			((ISupportInitialize)layoutControl1).EndInit();
			layoutControl1.ResumeLayout(false);
			((ISupportInitialize)comboBoxEdit_UF.Properties).EndInit();
			((ISupportInitialize)comboBoxEdit_Lista.Properties).EndInit();
			((ISupportInitialize)radioGroup_Cliente.Properties).EndInit();
			((ISupportInitialize)Root).EndInit();
			((ISupportInitialize)layoutControlItem_Produto).EndInit();
			((ISupportInitialize)layoutControlItem_Filial).EndInit();
			((ISupportInitialize)layoutControlItem_Tipo_Movimento).EndInit();
			((ISupportInitialize)layoutControlItem_UF).EndInit();
			((ISupportInitialize)layoutControlItem_Lista).EndInit();
			((ISupportInitialize)layoutControlItem_Cliente).EndInit();
			((ISupportInitialize)layoutControlItem_Preco).EndInit();
			((ISupportInitialize)layoutControlItem_Detalhe).EndInit();
			((ISupportInitialize)layoutControlItem_Detalhar).EndInit();
			((ISupportInitialize)emptySpaceItem_Detalhar).EndInit();
			((ISupportInitialize)layoutControlItem_Aviso).EndInit();
			((ISupportInitialize)emptySpaceItem_Rodape).EndInit();
			ResumeLayout(false);
		}

		#endregion
	}
}
