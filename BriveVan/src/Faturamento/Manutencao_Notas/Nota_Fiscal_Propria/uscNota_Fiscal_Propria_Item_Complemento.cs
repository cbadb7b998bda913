/*
 * Shows and edits the extra data for one item of an own-issued invoice. Carregar fills the editors
 * from an item object, and Atualizar_Dados writes five of them back into a save object. Every
 * editor starts read-only from the designer, so the host must call Bloquear(false) before the user
 * can edit the fields or open the CEST lookup. That lookup runs a stored procedure, lists its rows
 * in a grid dialog and puts the chosen key into the CEST field.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using CALTARIX;

using BriveVan.Componentes.CALTARIXFormularios;
using BriveVan.Componentes.CALTARIXFormularios.Genericos;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.DFe.Nota_Fiscal_Propria;
using BriveVan.Objetos;

using DevExpress.XtraEditors;
using DevExpress.XtraLayout;

using static BriveVan.Util;

namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria;
public class uscNota_Fiscal_Propria_Item_Complemento : XtraUserControl {
	#region Variáveis

	// Opções da caixa de convo
	private const string cntSim = "SIM";
	/// <summary>
	/// Carregar shows these two texts, and Atualizar_Dados compares against cntNao, so changing
	/// either text changes what gets saved.
	/// </summary>
	private const string cntNao = "NÃO";

	#endregion

	#region Construtor

	public uscNota_Fiscal_Propria_Item_Complemento() {
		InitializeComponent();

		// Runs after InitializeComponent because it configures editors created there.
		Inicializar_Componentes();
	}

	#endregion

	#region Event Handlers

	private void Inicializar_Componentes() {
		// Lei da Transparência
		textEdit_Lei_Transparencia_Aliquota.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
		// The format gives two decimals with group separators, so a rate of 22.2 shows as 22.20.
		textEdit_Lei_Transparencia_Valor.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
		UtilNota_Fiscal_Propria.Ligar_Destaque(textEdit_Lei_Transparencia_Aliquota, textEdit_Lei_Transparencia_Valor);

		comboBoxEdit_Entra_Total.Properties.Items.AddRange(new object[] { cntSim, cntNao });
		// Hiding the text editor limits the value to SIM or NÃO, which Atualizar_Dados relies on.
		comboBoxEdit_Entra_Total.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;

		comboBoxEdit_Movimentou_Estoque.Properties.Items.AddRange(new object[] { cntSim, cntNao });
		comboBoxEdit_Movimentou_Estoque.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;

		// These limits only apply to typed input. Atualizar_Dados copies the text as it is, so
		// anything longer has to be cut here.
		textEdit_Pedido_Cliente.Properties.MaxLength = 15;
		textEdit_Item_Pedido.Properties.MaxLength = 6;
		buttonEdit_CEST.Properties.MaxLength = 9;
		textEdit_cBenef.Properties.MaxLength = 10;

		buttonEdit_CEST.Properties.Buttons[0].ToolTip = "Buscar CEST";
		// The lookup stays unavailable until Bloquear(false) is called.
		buttonEdit_CEST.Properties.Buttons[0].Enabled = false;
		// The handler ignores which button was pressed, which works because the designer adds a
		// single ellipsis button.
		buttonEdit_CEST.ButtonClick += delegate(object s, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e) {
			Buscar_CEST();
		};
	}

	/// <summary>
	/// Runs the CEST stored procedure, closes the connection, shows the rows in a modal grid, and
	/// on OK puts the chosen key into the field. Cancelling leaves the field as it was.
	/// </summary>
	private void Buscar_CEST() {
		// Se ReadOnly ou botão desalbilitado
		if (buttonEdit_CEST.Properties.ReadOnly || !buttonEdit_CEST.Properties.Buttons[0].Enabled) {
			return;
		}

		ConexaoSqlClient cnn = null;

		try {
			Trabalho.Iniciar();

			cnn = new ConexaoSqlClient(Logon.String_Conexao);
			Stored_Procedure sp = new Stored_Procedure("sp_uscNota_Fiscal_Propria_Item_Complemento_Buscar_CEST");

			// Carrega a stored procedure
			cnn.Carregar_Stored_Procedure(sp);

			// The grid is filled from sp.Retorno_DataSet after this, so the connection is not held
			// open while the dialog waits for the user.
			cnn.Fechar();

			frmGenerico_GridView frm_CEST = CALTARIXFormularios.CALTARIX_Pegar_Janela_GridView("CEST", "CEST", "CEST - Código Especificador da Substituição Tributária");
			frm_CEST.CALTARIX_Adicionar_Coluna("CEST", "CEST", 80, "", DevExpress.Utils.FormatType.Numeric, false);
			frm_CEST.CALTARIX_Adicionar_Coluna("NCM", "NCM", 90, "", DevExpress.Utils.FormatType.Numeric, false);
			frm_CEST.CALTARIX_Adicionar_Coluna("Descricao", "Descrição", "", DevExpress.Utils.FormatType.Numeric, false);

			// Carrega os dados no grid
			frm_CEST.CALTARIX_Carregar(sp.Retorno_DataSet);

			Trabalho.Descansar();

			// Busca o CEST
			if (frm_CEST.ShowDialog() == DialogResult.OK) {
				// Convert.ToString turns a null key into an empty string, so Trim cannot throw
				// here.
				buttonEdit_CEST.Text = Convert.ToString(frm_CEST.CALTARIX_Chave).Trim();
			}

			frm_CEST.Dispose();
		} catch (Exception ex) {
			// The busy indicator is cleared here too, because an exception can skip the call
			// before the dialog.
			Trabalho.Descansar();
			Erros.Processar_Erro(ex);
		} finally {
			// Fecha a conexão caso esteja aberta
			if (cnn is not null && cnn.Estado_Conexao == ConnectionState.Open) {
				cnn.Fechar();
			}
		}
	}

	#endregion

	#region Métodos

	/// <summary>
	/// Passing true makes the five fields read-only and disables the lookup. Passing false does the
	/// opposite.
	/// </summary>
	public void Bloquear(bool bBloquear) {
		// Movimentou_Estoque is not passed here, so it keeps the read-only state set in the
		// designer.
		UtilNota_Fiscal_Propria.Travar(bBloquear, comboBoxEdit_Entra_Total, buttonEdit_CEST, textEdit_cBenef, textEdit_Pedido_Cliente, textEdit_Item_Pedido);

		// Buscar_CEST returns early when this button is disabled, so unlocking the fields alone
		// does not enable the lookup.
		buttonEdit_CEST.Properties.Buttons[0].Enabled = !bBloquear;
	}

	/// <summary>
	/// Only these five fields go back to objDados; stock movement and the transparency-law values
	/// are shown but never saved from here.
	/// </summary>
	public void Atualizar_Dados(Nota_Fiscal_Propria_Item_Gravacao.Dados objDados) {
		// Anything other than exactly NÃO counts as yes, so an empty combo saves the item as
		// entering the invoice total.
		objDados.Entra_Total_Nota = comboBoxEdit_Entra_Total.Text != cntNao;
		objDados.CEST = buttonEdit_CEST.Text;
		objDados.cBenef = textEdit_cBenef.Text;
		objDados.Pedido_Cliente = textEdit_Pedido_Cliente.Text;
		objDados.Item_Pedido_Cliente = textEdit_Item_Pedido.Text;
	}

	/// <summary>
	/// The rate shown is the sum of the federal, state and municipal rates, e.g. 4.20 + 18.00 +
	/// 0.00 shows 22.20; CEST and cBenef must not be null because Trim is called on them.
	/// </summary>
	public void Carregar(clsNota_Fiscal_Propria_Item objItem) {
		// Maps each flag to SIM or NÃO, which Atualizar_Dados turns back into a flag for
		// Entra_Total only.
		comboBoxEdit_Entra_Total.EditValue = objItem.Item_Entra_Total_Nota ? cntSim : cntNao;
		comboBoxEdit_Movimentou_Estoque.EditValue = objItem.Movimentou_Estoque ? cntSim : cntNao;
		buttonEdit_CEST.Text = objItem.CEST.Trim();
		textEdit_cBenef.Text = objItem.cBenef.Trim();
		// The item position goes to Item_Pedido and the order number to Pedido_Cliente.
		// Atualizar_Dados writes them back to Item_Pedido_Cliente and Pedido_Cliente.
		textEdit_Item_Pedido.Text = objItem.Posicao_Pedido_Compra_Cliente;
		textEdit_Pedido_Cliente.Text = objItem.Numero_Pedido_Cliente;

		// Lei da Transparência
		textEdit_Lei_Transparencia_Aliquota.EditValue = objItem.Lei_Transparencia_Aliquota_Federal
			+ objItem.Lei_Transparencia_Aliquota_Estadual
			+ objItem.Lei_Transparencia_Aliquota_Municipal;

		// The value is shown as stored and is not worked out from the summed rate above.
		textEdit_Lei_Transparencia_Valor.EditValue = objItem.Lei_Transparencia_Valor_Total;
	}

	#endregion

	#region Designer

	private IContainer components;
	private LayoutControl layoutControl1;
	private LayoutControlGroup Root;
	private ComboBoxEdit comboBoxEdit_Entra_Total;
	private ComboBoxEdit comboBoxEdit_Movimentou_Estoque;
	private ButtonEdit buttonEdit_CEST;
	private TextEdit textEdit_cBenef;
	private TextEdit textEdit_Item_Pedido;
	private TextEdit textEdit_Pedido_Cliente;
	private TextEdit textEdit_Lei_Transparencia_Aliquota;
	private TextEdit textEdit_Lei_Transparencia_Valor;
	private LayoutControlGroup layoutControlGroup_Outras;
	private LayoutControlItem layoutControlItem_Entra_Total;
	private LayoutControlItem layoutControlItem_Movimentou_Estoque;
	private LayoutControlItem layoutControlItem_CEST;
	private LayoutControlItem layoutControlItem_cBenef;
	private LayoutControlGroup layoutControlGroup_B2B;
	private LayoutControlItem layoutControlItem_Item_Pedido;
	private LayoutControlItem layoutControlItem_Pedido_Cliente;
	private LayoutControlGroup layoutControlGroup_Lei_Transparencia;
	private LayoutControlItem layoutControlItem_Lei_Transparencia_Aliquota;
	private LayoutControlItem layoutControlItem_Lei_Transparencia_Valor;

	protected override void Dispose(bool disposing) {
		if (disposing && components != null) {
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Lays out three groups side by side, 440 + 330 + 230 = 1000 pixels wide, matching the control
	/// width. Every editor is read-only and skipped by Tab until Bloquear unlocks it.
	/// </summary>
	private void InitializeComponent() {
		layoutControl1 = new LayoutControl();
		comboBoxEdit_Entra_Total = new ComboBoxEdit();
		comboBoxEdit_Movimentou_Estoque = new ComboBoxEdit();
		buttonEdit_CEST = new ButtonEdit();
		textEdit_cBenef = new TextEdit();
		textEdit_Item_Pedido = new TextEdit();
		textEdit_Pedido_Cliente = new TextEdit();
		textEdit_Lei_Transparencia_Aliquota = new TextEdit();
		textEdit_Lei_Transparencia_Valor = new TextEdit();
		Root = new LayoutControlGroup();
		layoutControlGroup_Outras = new LayoutControlGroup();
		layoutControlItem_Entra_Total = new LayoutControlItem();
		layoutControlItem_Movimentou_Estoque = new LayoutControlItem();
		layoutControlItem_CEST = new LayoutControlItem();
		layoutControlItem_cBenef = new LayoutControlItem();
		layoutControlGroup_B2B = new LayoutControlGroup();
		layoutControlItem_Item_Pedido = new LayoutControlItem();
		layoutControlItem_Pedido_Cliente = new LayoutControlItem();
		layoutControlGroup_Lei_Transparencia = new LayoutControlGroup();
		layoutControlItem_Lei_Transparencia_Aliquota = new LayoutControlItem();
		layoutControlItem_Lei_Transparencia_Valor = new LayoutControlItem();
		((ISupportInitialize)layoutControl1).BeginInit();
		layoutControl1.SuspendLayout();
		((ISupportInitialize)comboBoxEdit_Entra_Total.Properties).BeginInit();
		((ISupportInitialize)comboBoxEdit_Movimentou_Estoque.Properties).BeginInit();
		((ISupportInitialize)buttonEdit_CEST.Properties).BeginInit();
		((ISupportInitialize)textEdit_cBenef.Properties).BeginInit();
		((ISupportInitialize)textEdit_Item_Pedido.Properties).BeginInit();
		((ISupportInitialize)textEdit_Pedido_Cliente.Properties).BeginInit();
		((ISupportInitialize)textEdit_Lei_Transparencia_Aliquota.Properties).BeginInit();
		((ISupportInitialize)textEdit_Lei_Transparencia_Valor.Properties).BeginInit();
		((ISupportInitialize)Root).BeginInit();
		((ISupportInitialize)layoutControlGroup_Outras).BeginInit();
		((ISupportInitialize)layoutControlItem_Entra_Total).BeginInit();
		((ISupportInitialize)layoutControlItem_Movimentou_Estoque).BeginInit();
		((ISupportInitialize)layoutControlItem_CEST).BeginInit();
		((ISupportInitialize)layoutControlItem_cBenef).BeginInit();
		((ISupportInitialize)layoutControlGroup_B2B).BeginInit();
		((ISupportInitialize)layoutControlItem_Item_Pedido).BeginInit();
		((ISupportInitialize)layoutControlItem_Pedido_Cliente).BeginInit();
		((ISupportInitialize)layoutControlGroup_Lei_Transparencia).BeginInit();
		((ISupportInitialize)layoutControlItem_Lei_Transparencia_Aliquota).BeginInit();
		((ISupportInitialize)layoutControlItem_Lei_Transparencia_Valor).BeginInit();
		SuspendLayout();
		//
		// layoutControl1
		//
		layoutControl1.Controls.Add(comboBoxEdit_Entra_Total);
		layoutControl1.Controls.Add(comboBoxEdit_Movimentou_Estoque);
		layoutControl1.Controls.Add(buttonEdit_CEST);
		layoutControl1.Controls.Add(textEdit_cBenef);
		layoutControl1.Controls.Add(textEdit_Item_Pedido);
		layoutControl1.Controls.Add(textEdit_Pedido_Cliente);
		layoutControl1.Controls.Add(textEdit_Lei_Transparencia_Aliquota);
		layoutControl1.Controls.Add(textEdit_Lei_Transparencia_Valor);
		layoutControl1.Dock = DockStyle.Fill;
		layoutControl1.Location = new Point(0, 0);
		layoutControl1.Name = "layoutControl1";
		layoutControl1.Root = Root;
		layoutControl1.Size = new Size(1000, 68);
		layoutControl1.TabIndex = 0;
		layoutControl1.Text = "layoutControl1";
		//
		// comboBoxEdit_Entra_Total
		//
		comboBoxEdit_Entra_Total.Location = new Point(7, 41);
		comboBoxEdit_Entra_Total.Name = "comboBoxEdit_Entra_Total";
		comboBoxEdit_Entra_Total.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
		comboBoxEdit_Entra_Total.Properties.ReadOnly = true;
		comboBoxEdit_Entra_Total.Size = new Size(106, 20);
		comboBoxEdit_Entra_Total.StyleController = layoutControl1;
		comboBoxEdit_Entra_Total.TabIndex = 4;
		comboBoxEdit_Entra_Total.TabStop = false;
		//
		// comboBoxEdit_Movimentou_Estoque
		//
		comboBoxEdit_Movimentou_Estoque.Location = new Point(117, 41);
		comboBoxEdit_Movimentou_Estoque.Name = "comboBoxEdit_Movimentou_Estoque";
		comboBoxEdit_Movimentou_Estoque.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
		comboBoxEdit_Movimentou_Estoque.Properties.ReadOnly = true;
		comboBoxEdit_Movimentou_Estoque.Size = new Size(106, 20);
		comboBoxEdit_Movimentou_Estoque.StyleController = layoutControl1;
		comboBoxEdit_Movimentou_Estoque.TabIndex = 5;
		comboBoxEdit_Movimentou_Estoque.TabStop = false;
		//
		// buttonEdit_CEST
		//
		buttonEdit_CEST.Location = new Point(227, 41);
		buttonEdit_CEST.Name = "buttonEdit_CEST";
		buttonEdit_CEST.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis) });
		buttonEdit_CEST.Properties.ReadOnly = true;
		buttonEdit_CEST.Size = new Size(101, 20);
		buttonEdit_CEST.StyleController = layoutControl1;
		buttonEdit_CEST.TabIndex = 6;
		buttonEdit_CEST.TabStop = false;
		//
		// textEdit_cBenef
		//
		textEdit_cBenef.Location = new Point(332, 41);
		textEdit_cBenef.Name = "textEdit_cBenef";
		textEdit_cBenef.Properties.ReadOnly = true;
		textEdit_cBenef.Size = new Size(101, 20);
		textEdit_cBenef.StyleController = layoutControl1;
		textEdit_cBenef.TabIndex = 7;
		textEdit_cBenef.TabStop = false;
		//
		// textEdit_Item_Pedido
		//
		textEdit_Item_Pedido.Location = new Point(447, 41);
		textEdit_Item_Pedido.Name = "textEdit_Item_Pedido";
		textEdit_Item_Pedido.Properties.ReadOnly = true;
		textEdit_Item_Pedido.Size = new Size(96, 20);
		textEdit_Item_Pedido.StyleController = layoutControl1;
		textEdit_Item_Pedido.TabIndex = 8;
		textEdit_Item_Pedido.TabStop = false;
		//
		// textEdit_Pedido_Cliente
		//
		textEdit_Pedido_Cliente.Location = new Point(547, 41);
		textEdit_Pedido_Cliente.Name = "textEdit_Pedido_Cliente";
		textEdit_Pedido_Cliente.Properties.ReadOnly = true;
		textEdit_Pedido_Cliente.Size = new Size(216, 20);
		textEdit_Pedido_Cliente.StyleController = layoutControl1;
		textEdit_Pedido_Cliente.TabIndex = 9;
		textEdit_Pedido_Cliente.TabStop = false;
		//
		// textEdit_Lei_Transparencia_Aliquota
		//
		textEdit_Lei_Transparencia_Aliquota.Location = new Point(777, 41);
		textEdit_Lei_Transparencia_Aliquota.Name = "textEdit_Lei_Transparencia_Aliquota";
		textEdit_Lei_Transparencia_Aliquota.Properties.Appearance.Options.UseTextOptions = true;
		textEdit_Lei_Transparencia_Aliquota.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		textEdit_Lei_Transparencia_Aliquota.Properties.ReadOnly = true;
		textEdit_Lei_Transparencia_Aliquota.Size = new Size(86, 20);
		textEdit_Lei_Transparencia_Aliquota.StyleController = layoutControl1;
		textEdit_Lei_Transparencia_Aliquota.TabIndex = 10;
		textEdit_Lei_Transparencia_Aliquota.TabStop = false;
		//
		// textEdit_Lei_Transparencia_Valor
		//
		textEdit_Lei_Transparencia_Valor.Location = new Point(867, 41);
		textEdit_Lei_Transparencia_Valor.Name = "textEdit_Lei_Transparencia_Valor";
		textEdit_Lei_Transparencia_Valor.Properties.Appearance.Options.UseTextOptions = true;
		textEdit_Lei_Transparencia_Valor.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		textEdit_Lei_Transparencia_Valor.Properties.ReadOnly = true;
		textEdit_Lei_Transparencia_Valor.Size = new Size(126, 20);
		textEdit_Lei_Transparencia_Valor.StyleController = layoutControl1;
		textEdit_Lei_Transparencia_Valor.TabIndex = 11;
		textEdit_Lei_Transparencia_Valor.TabStop = false;
		//
		// Root
		//
		Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
		Root.GroupBordersVisible = false;
		Root.Items.AddRange(new BaseLayoutItem[] { layoutControlGroup_Outras, layoutControlGroup_B2B, layoutControlGroup_Lei_Transparencia });
		Root.Name = "Root";
		Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
		Root.Size = new Size(1000, 68);
		Root.TextVisible = false;
		//
		// layoutControlGroup_Outras
		//
		layoutControlGroup_Outras.AppearanceGroup.Font = new Font("Tahoma", 8.25f, FontStyle.Bold);
		layoutControlGroup_Outras.AppearanceGroup.Options.UseFont = true;
		layoutControlGroup_Outras.Items.AddRange(new BaseLayoutItem[] { layoutControlItem_Entra_Total, layoutControlItem_Movimentou_Estoque, layoutControlItem_CEST, layoutControlItem_cBenef });
		layoutControlGroup_Outras.Location = new Point(0, 0);
		layoutControlGroup_Outras.Name = "layoutControlGroup_Outras";
		layoutControlGroup_Outras.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
		layoutControlGroup_Outras.Size = new Size(440, 68);
		layoutControlGroup_Outras.Text = "Outras Informações";
		//
		// layoutControlItem_Entra_Total
		//
		layoutControlItem_Entra_Total.Control = comboBoxEdit_Entra_Total;
		layoutControlItem_Entra_Total.Location = new Point(0, 0);
		layoutControlItem_Entra_Total.Name = "layoutControlItem_Entra_Total";
		layoutControlItem_Entra_Total.Size = new Size(110, 40);
		layoutControlItem_Entra_Total.Text = "Compõe Total NF:";
		layoutControlItem_Entra_Total.TextAlignMode = TextAlignModeItem.AutoSize;
		layoutControlItem_Entra_Total.TextLocation = DevExpress.Utils.Locations.Top;
		//
		// layoutControlItem_Movimentou_Estoque
		//
		layoutControlItem_Movimentou_Estoque.Control = comboBoxEdit_Movimentou_Estoque;
		layoutControlItem_Movimentou_Estoque.Location = new Point(110, 0);
		layoutControlItem_Movimentou_Estoque.Name = "layoutControlItem_Movimentou_Estoque";
		layoutControlItem_Movimentou_Estoque.Size = new Size(110, 40);
		layoutControlItem_Movimentou_Estoque.Text = "Movimentou Estoque:";
		layoutControlItem_Movimentou_Estoque.TextAlignMode = TextAlignModeItem.AutoSize;
		layoutControlItem_Movimentou_Estoque.TextLocation = DevExpress.Utils.Locations.Top;
		//
		// layoutControlItem_CEST
		//
		layoutControlItem_CEST.Control = buttonEdit_CEST;
		layoutControlItem_CEST.Location = new Point(220, 0);
		layoutControlItem_CEST.Name = "layoutControlItem_CEST";
		layoutControlItem_CEST.Size = new Size(105, 40);
		layoutControlItem_CEST.Text = "Código CEST:";
		layoutControlItem_CEST.TextAlignMode = TextAlignModeItem.AutoSize;
		layoutControlItem_CEST.TextLocation = DevExpress.Utils.Locations.Top;
		//
		// layoutControlItem_cBenef
		//
		layoutControlItem_cBenef.Control = textEdit_cBenef;
		layoutControlItem_cBenef.Location = new Point(325, 0);
		layoutControlItem_cBenef.Name = "layoutControlItem_cBenef";
		layoutControlItem_cBenef.Size = new Size(105, 40);
		layoutControlItem_cBenef.Text = "Código cBenef:";
		layoutControlItem_cBenef.TextAlignMode = TextAlignModeItem.AutoSize;
		layoutControlItem_cBenef.TextLocation = DevExpress.Utils.Locations.Top;
		//
		// layoutControlGroup_B2B
		//
		layoutControlGroup_B2B.AppearanceGroup.Font = new Font("Tahoma", 8.25f, FontStyle.Bold);
		layoutControlGroup_B2B.AppearanceGroup.Options.UseFont = true;
		layoutControlGroup_B2B.Items.AddRange(new BaseLayoutItem[] { layoutControlItem_Item_Pedido, layoutControlItem_Pedido_Cliente });
		layoutControlGroup_B2B.Location = new Point(440, 0);
		layoutControlGroup_B2B.Name = "layoutControlGroup_B2B";
		layoutControlGroup_B2B.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
		layoutControlGroup_B2B.Size = new Size(330, 68);
		layoutControlGroup_B2B.Text = "Informação B2B";
		//
		// layoutControlItem_Item_Pedido
		//
		layoutControlItem_Item_Pedido.Control = textEdit_Item_Pedido;
		layoutControlItem_Item_Pedido.Location = new Point(0, 0);
		layoutControlItem_Item_Pedido.Name = "layoutControlItem_Item_Pedido";
		layoutControlItem_Item_Pedido.Size = new Size(100, 40);
		layoutControlItem_Item_Pedido.Text = "Nº Item PC:";
		layoutControlItem_Item_Pedido.TextAlignMode = TextAlignModeItem.AutoSize;
		layoutControlItem_Item_Pedido.TextLocation = DevExpress.Utils.Locations.Top;
		//
		// layoutControlItem_Pedido_Cliente
		//
		layoutControlItem_Pedido_Cliente.Control = textEdit_Pedido_Cliente;
		layoutControlItem_Pedido_Cliente.Location = new Point(100, 0);
		layoutControlItem_Pedido_Cliente.Name = "layoutControlItem_Pedido_Cliente";
		layoutControlItem_Pedido_Cliente.Size = new Size(220, 40);
		layoutControlItem_Pedido_Cliente.Text = "xPed - Pedido Compra / Doc Atendido:";
		layoutControlItem_Pedido_Cliente.TextAlignMode = TextAlignModeItem.AutoSize;
		layoutControlItem_Pedido_Cliente.TextLocation = DevExpress.Utils.Locations.Top;
		//
		// layoutControlGroup_Lei_Transparencia
		//
		layoutControlGroup_Lei_Transparencia.AppearanceGroup.Font = new Font("Tahoma", 8.25f, FontStyle.Bold);
		layoutControlGroup_Lei_Transparencia.AppearanceGroup.Options.UseFont = true;
		layoutControlGroup_Lei_Transparencia.Items.AddRange(new BaseLayoutItem[] { layoutControlItem_Lei_Transparencia_Aliquota, layoutControlItem_Lei_Transparencia_Valor });
		layoutControlGroup_Lei_Transparencia.Location = new Point(770, 0);
		layoutControlGroup_Lei_Transparencia.Name = "layoutControlGroup_Lei_Transparencia";
		layoutControlGroup_Lei_Transparencia.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
		layoutControlGroup_Lei_Transparencia.Size = new Size(230, 68);
		layoutControlGroup_Lei_Transparencia.Text = "Lei da Transparência (12.741/12)";
		//
		// layoutControlItem_Lei_Transparencia_Aliquota
		//
		layoutControlItem_Lei_Transparencia_Aliquota.Control = textEdit_Lei_Transparencia_Aliquota;
		layoutControlItem_Lei_Transparencia_Aliquota.Location = new Point(0, 0);
		layoutControlItem_Lei_Transparencia_Aliquota.Name = "layoutControlItem_Lei_Transparencia_Aliquota";
		layoutControlItem_Lei_Transparencia_Aliquota.Size = new Size(90, 40);
		layoutControlItem_Lei_Transparencia_Aliquota.Text = "Alíquota %:";
		layoutControlItem_Lei_Transparencia_Aliquota.TextAlignMode = TextAlignModeItem.AutoSize;
		layoutControlItem_Lei_Transparencia_Aliquota.TextLocation = DevExpress.Utils.Locations.Top;
		//
		// layoutControlItem_Lei_Transparencia_Valor
		//
		layoutControlItem_Lei_Transparencia_Valor.Control = textEdit_Lei_Transparencia_Valor;
		layoutControlItem_Lei_Transparencia_Valor.Location = new Point(90, 0);
		layoutControlItem_Lei_Transparencia_Valor.Name = "layoutControlItem_Lei_Transparencia_Valor";
		layoutControlItem_Lei_Transparencia_Valor.Size = new Size(130, 40);
		layoutControlItem_Lei_Transparencia_Valor.Text = "Valor:";
		layoutControlItem_Lei_Transparencia_Valor.TextAlignMode = TextAlignModeItem.AutoSize;
		layoutControlItem_Lei_Transparencia_Valor.TextLocation = DevExpress.Utils.Locations.Top;
		//
		// uscNota_Fiscal_Propria_Item_Complemento
		//
		AutoScaleDimensions = new SizeF(6f, 13f);
		AutoScaleMode = AutoScaleMode.Font;
		Controls.Add(layoutControl1);
		Name = "uscNota_Fiscal_Propria_Item_Complemento";
		Size = new Size(1000, 68);
		((ISupportInitialize)layoutControl1).EndInit();
		layoutControl1.ResumeLayout(false);
		((ISupportInitialize)comboBoxEdit_Entra_Total.Properties).EndInit();
		((ISupportInitialize)comboBoxEdit_Movimentou_Estoque.Properties).EndInit();
		((ISupportInitialize)buttonEdit_CEST.Properties).EndInit();
		((ISupportInitialize)textEdit_cBenef.Properties).EndInit();
		((ISupportInitialize)textEdit_Item_Pedido.Properties).EndInit();
		((ISupportInitialize)textEdit_Pedido_Cliente.Properties).EndInit();
		((ISupportInitialize)textEdit_Lei_Transparencia_Aliquota.Properties).EndInit();
		((ISupportInitialize)textEdit_Lei_Transparencia_Valor.Properties).EndInit();
		((ISupportInitialize)Root).EndInit();
		((ISupportInitialize)layoutControlGroup_Outras).EndInit();
		((ISupportInitialize)layoutControlItem_Entra_Total).EndInit();
		((ISupportInitialize)layoutControlItem_Movimentou_Estoque).EndInit();
		((ISupportInitialize)layoutControlItem_CEST).EndInit();
		((ISupportInitialize)layoutControlItem_cBenef).EndInit();
		((ISupportInitialize)layoutControlGroup_B2B).EndInit();
		((ISupportInitialize)layoutControlItem_Item_Pedido).EndInit();
		((ISupportInitialize)layoutControlItem_Pedido_Cliente).EndInit();
		((ISupportInitialize)layoutControlGroup_Lei_Transparencia).EndInit();
		((ISupportInitialize)layoutControlItem_Lei_Transparencia_Aliquota).EndInit();
		((ISupportInitialize)layoutControlItem_Lei_Transparencia_Valor).EndInit();
		ResumeLayout(false);
	}

	#endregion
}
