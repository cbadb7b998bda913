/*
 * Builds the editor for the IBS and CBS group of a fiscal note item. The editor has a header
 * label, two amount fields (vBC and vIBS), each beside a read-only tag, and a tabbed area of seven
 * pages. InitializeComponent lays out the DevExpress layout tree first. Inicializar_Componentes
 * then nests one child control in each page's panel, formats the two amounts and registers them
 * with the validation component. That validation component belongs to the components container,
 * which Dispose releases.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
	/// <summary>
	/// The seven tab pages map one-to-one, in order, to the panels gIBSUF, gIBSMun, gCBS,
	/// gTribRegular, gIBSCredPres, gCBSCredPres and gTribCompraGov, and the UF page is selected
	/// when the control opens.
	/// </summary>
	public class uscNF_Propria_Item_IBSCBS_gIBSCBS : XtraUserControl
	{
		/// <summary>
		/// All seven child panels are built up front, and each one fills its own panel on a
		/// separate tab.
		/// </summary>
		private uscNF_Propria_Item_IBSCBS_gIBSCBS_gIBSUF myUscNF_Propria_Item_IBSCBS_gIBSCBS_gIBSUF;
		private uscNF_Propria_Item_IBSCBS_gIBSCBS_gIBSMun myUscNF_Propria_Item_IBSCBS_gIBSCBS_gIBSMun;
		private uscNF_Propria_Item_IBSCBS_gIBSCBS_gCBS myUscNF_Propria_Item_IBSCBS_gIBSCBS_gCBS;
		private uscNF_Propria_Item_IBSCBS_gIBSCBS_gTribRegular myUscNF_Propria_Item_IBSCBS_gIBSCBS_gTribRegular;
		private uscNF_Propria_Item_IBSCBS_gIBSCBS_gIBSCredPres myUscNF_Propria_Item_IBSCBS_gIBSCBS_gIBSCredPres;
		private uscNF_Propria_Item_IBSCBS_gIBSCBS_gCBSCredPres myUscNF_Propria_Item_IBSCBS_gIBSCBS_gCBSCredPres;
		private uscNF_Propria_Item_IBSCBS_gIBSCBS_gTribCompraGov myUscNF_Propria_Item_IBSCBS_gIBSCBS_gTribCompraGov;

		/// <summary>
		/// Docked to Fill, it parents every editor and panel and places them through the Root
		/// group, so the layout engine sizes those controls rather than their own Location and Size
		/// values.
		/// </summary>
		private LayoutControl layoutControl_Principal;
		private PanelControl panelControl_gIBSUF;
		/// <summary>
		/// A header banner with an SVG icon from the resources; its height grows with word wrap
		/// while its width spans the control.
		/// </summary>
		private LabelControl labelControl2;
		/// <summary>
		/// These two read-only boxes are skipped by Tab and only show the element names beside the
		/// amount fields.
		/// </summary>
		private TextEdit textEdit6;
		private TextEdit textEdit5;
		/// <summary>
		/// Editable vIBS amount; it sits at the right of the amount row, and a flexible empty space
		/// separates it from vBC.
		/// </summary>
		private TextEdit textEdit_vIBS;
		private TextEdit textEdit_vBC;
		private LayoutControlGroup Root;
		private LayoutControlItem layoutControlItem3;
		private LayoutControlItem layoutControlItem4;
		private EmptySpaceItem emptySpaceItem3;
		private LayoutControlItem layoutControlItem7;
		private LayoutControlItem layoutControlItem8;
		private TabbedControlGroup tabbedControlGroup1;
		private LayoutControlGroup layoutControlGroup2;
		private LayoutControlItem layoutControlItem10;
		private LayoutControlGroup layoutControlGroup5;
		private LayoutControlGroup layoutControlGroup6;
		private LayoutControlItem layoutControlItem16;
		/// <summary>
		/// This is created with the components container, so it is disposed together with it.
		/// </summary>
		private Componentes.CALTARIXValidacao caltarixValidacao;
		private PanelControl panelControl_gIBSMun;
		private LayoutControlItem layoutControlItem1;
		private PanelControl panelControl_gCBS;
		private LayoutControlItem layoutControlItem9;
		private LayoutControlGroup layoutControlGroup1;
		private PanelControl panelControl_gTribRegular;
		private LayoutControlItem layoutControlItem2;
		private LayoutControlGroup layoutControlGroup3;
		private PanelControl panelControl_gIBSCredPres;
		private LayoutControlItem layoutControlItem5;
		private PanelControl panelControl_gCBSCredPres;
		private LayoutControlGroup layoutControlGroup4;
		private LayoutControlItem layoutControlItem6;
		private PanelControl panelControl_gTribCompraGov;
		private LayoutControlGroup layoutControlGroup7;
		private LayoutControlItem layoutControlItem11;
		/// <summary>
		/// Holds caltarixValidacao, so disposing this container also releases the validation
		/// component.
		/// </summary>
		private IContainer components = null;

		/// <summary>
		/// InitializeComponent must run first, because Inicializar_Componentes adds children to
		/// panels that only exist after it.
		/// </summary>
		public uscNF_Propria_Item_IBSCBS_gIBSCBS()
		{
			InitializeComponent();
			Inicializar_Componentes();
		}

		/// <summary>
		/// Runs once per instance from the constructor, and a second call would add another set of
		/// children to each panel.
		/// </summary>
		private void Inicializar_Componentes()
		{
			// Each child is docked to Fill so it resizes with the tab that hosts its panel.
			myUscNF_Propria_Item_IBSCBS_gIBSCBS_gIBSUF = new uscNF_Propria_Item_IBSCBS_gIBSCBS_gIBSUF();
			myUscNF_Propria_Item_IBSCBS_gIBSCBS_gIBSUF.Dock = DockStyle.Fill;
			panelControl_gIBSUF.Controls.Add(myUscNF_Propria_Item_IBSCBS_gIBSCBS_gIBSUF);

			myUscNF_Propria_Item_IBSCBS_gIBSCBS_gIBSMun = new uscNF_Propria_Item_IBSCBS_gIBSCBS_gIBSMun();
			myUscNF_Propria_Item_IBSCBS_gIBSCBS_gIBSMun.Dock = DockStyle.Fill;
			panelControl_gIBSMun.Controls.Add(myUscNF_Propria_Item_IBSCBS_gIBSCBS_gIBSMun);

			myUscNF_Propria_Item_IBSCBS_gIBSCBS_gCBS = new uscNF_Propria_Item_IBSCBS_gIBSCBS_gCBS();
			myUscNF_Propria_Item_IBSCBS_gIBSCBS_gCBS.Dock = DockStyle.Fill;
			panelControl_gCBS.Controls.Add(myUscNF_Propria_Item_IBSCBS_gIBSCBS_gCBS);

			myUscNF_Propria_Item_IBSCBS_gIBSCBS_gTribRegular = new uscNF_Propria_Item_IBSCBS_gIBSCBS_gTribRegular();
			myUscNF_Propria_Item_IBSCBS_gIBSCBS_gTribRegular.Dock = DockStyle.Fill;
			panelControl_gTribRegular.Controls.Add(myUscNF_Propria_Item_IBSCBS_gIBSCBS_gTribRegular);

			myUscNF_Propria_Item_IBSCBS_gIBSCBS_gIBSCredPres = new uscNF_Propria_Item_IBSCBS_gIBSCBS_gIBSCredPres();
			myUscNF_Propria_Item_IBSCBS_gIBSCBS_gIBSCredPres.Dock = DockStyle.Fill;
			panelControl_gIBSCredPres.Controls.Add(myUscNF_Propria_Item_IBSCBS_gIBSCBS_gIBSCredPres);

			myUscNF_Propria_Item_IBSCBS_gIBSCBS_gCBSCredPres = new uscNF_Propria_Item_IBSCBS_gIBSCBS_gCBSCredPres();
			myUscNF_Propria_Item_IBSCBS_gIBSCBS_gCBSCredPres.Dock = DockStyle.Fill;
			panelControl_gCBSCredPres.Controls.Add(myUscNF_Propria_Item_IBSCBS_gIBSCBS_gCBSCredPres);

			myUscNF_Propria_Item_IBSCBS_gIBSCBS_gTribCompraGov = new uscNF_Propria_Item_IBSCBS_gIBSCBS_gTribCompraGov();
			myUscNF_Propria_Item_IBSCBS_gIBSCBS_gTribCompraGov.Dock = DockStyle.Fill;
			panelControl_gTribCompraGov.Controls.Add(myUscNF_Propria_Item_IBSCBS_gIBSCBS_gTribCompraGov);

			// Both amounts share one display pattern with digit grouping and two decimal places
			// always shown.
			textEdit_vBC.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
			// Under standard .NET custom formatting, this pattern shows 1234567.5 as 1,234,567.50
			// and zero as 0.00, with separators taken from the current culture.
			textEdit_vIBS.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");

			// Both amounts are registered as required numeric fields, so leaving either one blank
			// fails validation.
			caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_vBC, Componentes.CALTARIXValidacao.clsControle_Validado.eTextEdit_Numerico.Aceita_Qualquer_Numero, "");
			caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_vIBS, Componentes.CALTARIXValidacao.clsControle_Validado.eTextEdit_Numerico.Aceita_Qualquer_Numero, "");

			// This runs after both fields are registered, so the first validation pass covers
			// them.
			caltarixValidacao.CALTARIX_Executar_Validacao(false);
		}

		/// <summary>
		/// Only the designer container is disposed here; the nested children sit in the Controls
		/// tree and are disposed with it by the base call.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Managed parts are released only when disposing is true, which skips the finalizer
			// path, and the null check covers a failure before InitializeComponent created the
			// container.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			// Runs in every case, so the Controls tree, including the nested tab children, is torn
			// down even when components is null.
			base.Dispose(disposing);
		}

		/// <summary>
		/// Every layout item is wrapped in a BeginInit/EndInit pair and
		/// SuspendLayout/ResumeLayout(false), so the tree is arranged once after all properties are
		/// set. The seven panels share location (5, 78) and size 1101x552 because each fills its
		/// own tab page.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(uscNF_Propria_Item_IBSCBS_gIBSCBS));
			layoutControl_Principal = new LayoutControl();
			panelControl_gTribCompraGov = new PanelControl();
			panelControl_gIBSUF = new PanelControl();
			panelControl_gCBSCredPres = new PanelControl();
			panelControl_gIBSCredPres = new PanelControl();
			panelControl_gTribRegular = new PanelControl();
			panelControl_gCBS = new PanelControl();
			panelControl_gIBSMun = new PanelControl();
			labelControl2 = new LabelControl();
			textEdit6 = new TextEdit();
			textEdit5 = new TextEdit();
			textEdit_vIBS = new TextEdit();
			textEdit_vBC = new TextEdit();
			Root = new LayoutControlGroup();
			layoutControlItem3 = new LayoutControlItem();
			layoutControlItem4 = new LayoutControlItem();
			emptySpaceItem3 = new EmptySpaceItem();
			layoutControlItem7 = new LayoutControlItem();
			layoutControlItem8 = new LayoutControlItem();
			tabbedControlGroup1 = new TabbedControlGroup();
			layoutControlGroup2 = new LayoutControlGroup();
			layoutControlItem10 = new LayoutControlItem();
			layoutControlGroup5 = new LayoutControlGroup();
			layoutControlItem1 = new LayoutControlItem();
			layoutControlGroup6 = new LayoutControlGroup();
			layoutControlItem9 = new LayoutControlItem();
			layoutControlGroup1 = new LayoutControlGroup();
			layoutControlItem2 = new LayoutControlItem();
			layoutControlGroup3 = new LayoutControlGroup();
			layoutControlItem5 = new LayoutControlItem();
			layoutControlGroup4 = new LayoutControlGroup();
			layoutControlItem6 = new LayoutControlItem();
			layoutControlGroup7 = new LayoutControlGroup();
			layoutControlItem11 = new LayoutControlItem();
			layoutControlItem16 = new LayoutControlItem();
			caltarixValidacao = new Componentes.CALTARIXValidacao(components);
			((ISupportInitialize)layoutControl_Principal).BeginInit();
			layoutControl_Principal.SuspendLayout();
			((ISupportInitialize)panelControl_gTribCompraGov).BeginInit();
			((ISupportInitialize)panelControl_gIBSUF).BeginInit();
			((ISupportInitialize)panelControl_gCBSCredPres).BeginInit();
			((ISupportInitialize)panelControl_gIBSCredPres).BeginInit();
			((ISupportInitialize)panelControl_gTribRegular).BeginInit();
			((ISupportInitialize)panelControl_gCBS).BeginInit();
			((ISupportInitialize)panelControl_gIBSMun).BeginInit();
			((ISupportInitialize)textEdit6.Properties).BeginInit();
			((ISupportInitialize)textEdit5.Properties).BeginInit();
			((ISupportInitialize)textEdit_vIBS.Properties).BeginInit();
			((ISupportInitialize)textEdit_vBC.Properties).BeginInit();
			((ISupportInitialize)Root).BeginInit();
			((ISupportInitialize)layoutControlItem3).BeginInit();
			((ISupportInitialize)layoutControlItem4).BeginInit();
			((ISupportInitialize)emptySpaceItem3).BeginInit();
			((ISupportInitialize)layoutControlItem7).BeginInit();
			((ISupportInitialize)layoutControlItem8).BeginInit();
			((ISupportInitialize)tabbedControlGroup1).BeginInit();
			((ISupportInitialize)layoutControlGroup2).BeginInit();
			((ISupportInitialize)layoutControlItem10).BeginInit();
			((ISupportInitialize)layoutControlGroup5).BeginInit();
			((ISupportInitialize)layoutControlItem1).BeginInit();
			((ISupportInitialize)layoutControlGroup6).BeginInit();
			((ISupportInitialize)layoutControlItem9).BeginInit();
			((ISupportInitialize)layoutControlGroup1).BeginInit();
			((ISupportInitialize)layoutControlItem2).BeginInit();
			((ISupportInitialize)layoutControlGroup3).BeginInit();
			((ISupportInitialize)layoutControlItem5).BeginInit();
			((ISupportInitialize)layoutControlGroup4).BeginInit();
			((ISupportInitialize)layoutControlItem6).BeginInit();
			((ISupportInitialize)layoutControlGroup7).BeginInit();
			((ISupportInitialize)layoutControlItem11).BeginInit();
			((ISupportInitialize)layoutControlItem16).BeginInit();
			SuspendLayout();
			// 
			// layoutControl_Principal
			// 
			layoutControl_Principal.Controls.Add(panelControl_gTribCompraGov);
			layoutControl_Principal.Controls.Add(panelControl_gIBSUF);
			layoutControl_Principal.Controls.Add(panelControl_gCBSCredPres);
			layoutControl_Principal.Controls.Add(panelControl_gIBSCredPres);
			layoutControl_Principal.Controls.Add(panelControl_gTribRegular);
			layoutControl_Principal.Controls.Add(panelControl_gCBS);
			layoutControl_Principal.Controls.Add(panelControl_gIBSMun);
			layoutControl_Principal.Controls.Add(labelControl2);
			layoutControl_Principal.Controls.Add(textEdit6);
			layoutControl_Principal.Controls.Add(textEdit5);
			layoutControl_Principal.Controls.Add(textEdit_vIBS);
			layoutControl_Principal.Controls.Add(textEdit_vBC);
			layoutControl_Principal.Dock = DockStyle.Fill;
			layoutControl_Principal.Location = new Point(0, 0);
			layoutControl_Principal.Name = "layoutControl_Principal";
			layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(455, 330, 733, 576);
			layoutControl_Principal.Root = Root;
			layoutControl_Principal.Size = new Size(1111, 635);
			layoutControl_Principal.TabIndex = 1;
			layoutControl_Principal.Text = "layoutControl1";
			// 
			// panelControl_gTribCompraGov
			// 
			panelControl_gTribCompraGov.Location = new Point(5, 78);
			panelControl_gTribCompraGov.Name = "panelControl_gTribCompraGov";
			panelControl_gTribCompraGov.Size = new Size(1101, 552);
			panelControl_gTribCompraGov.TabIndex = 245;
			// 
			// panelControl_gIBSUF
			// 
			panelControl_gIBSUF.Location = new Point(5, 78);
			panelControl_gIBSUF.Name = "panelControl_gIBSUF";
			panelControl_gIBSUF.Size = new Size(1101, 552);
			panelControl_gIBSUF.TabIndex = 238;
			// 
			// panelControl_gCBSCredPres
			// 
			panelControl_gCBSCredPres.Location = new Point(5, 78);
			panelControl_gCBSCredPres.Name = "panelControl_gCBSCredPres";
			panelControl_gCBSCredPres.Size = new Size(1101, 552);
			panelControl_gCBSCredPres.TabIndex = 244;
			// 
			// panelControl_gIBSCredPres
			// 
			panelControl_gIBSCredPres.Location = new Point(5, 78);
			panelControl_gIBSCredPres.Name = "panelControl_gIBSCredPres";
			panelControl_gIBSCredPres.Size = new Size(1101, 552);
			panelControl_gIBSCredPres.TabIndex = 243;
			// 
			// panelControl_gTribRegular
			// 
			panelControl_gTribRegular.Location = new Point(5, 78);
			panelControl_gTribRegular.Name = "panelControl_gTribRegular";
			panelControl_gTribRegular.Size = new Size(1101, 552);
			panelControl_gTribRegular.TabIndex = 242;
			// 
			// panelControl_gCBS
			// 
			panelControl_gCBS.Location = new Point(5, 78);
			panelControl_gCBS.Name = "panelControl_gCBS";
			panelControl_gCBS.Size = new Size(1101, 552);
			panelControl_gCBS.TabIndex = 241;
			// 
			// panelControl_gIBSMun
			// 
			panelControl_gIBSMun.Location = new Point(5, 78);
			panelControl_gIBSMun.Name = "panelControl_gIBSMun";
			panelControl_gIBSMun.Size = new Size(1101, 552);
			panelControl_gIBSMun.TabIndex = 239;
			// 
			// labelControl2
			// 
			labelControl2.Appearance.BackColor = SystemColors.Info;
			labelControl2.Appearance.Options.UseBackColor = true;
			labelControl2.Appearance.Options.UseTextOptions = true;
			labelControl2.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			labelControl2.AutoSizeMode = LabelAutoSizeMode.Vertical;
			labelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			labelControl2.ImageAlignToText = ImageAlignToText.LeftCenter;
			labelControl2.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("labelControl2.ImageOptions.SvgImage");
			labelControl2.ImageOptions.SvgImageSize = new Size(16, 16);
			labelControl2.Location = new Point(2, 2);
			labelControl2.Name = "labelControl2";
			labelControl2.Size = new Size(1107, 22);
			labelControl2.StyleController = layoutControl_Principal;
			labelControl2.TabIndex = 234;
			labelControl2.Text = "ID UB15 - Grupo de Informações do IBS e da CBS <gIBSCBS>";
			// 
			// textEdit6
			// 
			textEdit6.EditValue = "<vBC>";
			textEdit6.Location = new Point(229, 28);
			textEdit6.Name = "textEdit6";
			textEdit6.Properties.Appearance.Options.UseTextOptions = true;
			textEdit6.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			textEdit6.Properties.ReadOnly = true;
			textEdit6.Size = new Size(51, 20);
			textEdit6.StyleController = layoutControl_Principal;
			textEdit6.TabIndex = 226;
			textEdit6.TabStop = false;
			// 
			// textEdit5
			// 
			textEdit5.EditValue = "<vIBS>";
			textEdit5.Location = new Point(1059, 28);
			textEdit5.Name = "textEdit5";
			textEdit5.Properties.Appearance.Options.UseTextOptions = true;
			textEdit5.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			textEdit5.Properties.ReadOnly = true;
			textEdit5.Size = new Size(50, 20);
			textEdit5.StyleController = layoutControl_Principal;
			textEdit5.TabIndex = 225;
			textEdit5.TabStop = false;
			// 
			// textEdit_vIBS
			// 
			textEdit_vIBS.Location = new Point(968, 28);
			textEdit_vIBS.Name = "textEdit_vIBS";
			textEdit_vIBS.Size = new Size(87, 20);
			textEdit_vIBS.StyleController = layoutControl_Principal;
			textEdit_vIBS.TabIndex = 222;
			// 
			// textEdit_vBC
			// 
			textEdit_vBC.Location = new Point(149, 28);
			textEdit_vBC.Name = "textEdit_vBC";
			textEdit_vBC.Size = new Size(76, 20);
			textEdit_vBC.StyleController = layoutControl_Principal;
			textEdit_vBC.TabIndex = 221;
			// 
			// Root
			// 
			Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			Root.GroupBordersVisible = false;
			Root.Items.AddRange(new BaseLayoutItem[] { layoutControlItem3, layoutControlItem4, emptySpaceItem3, layoutControlItem7, layoutControlItem8, tabbedControlGroup1, layoutControlItem16 });
			Root.Name = "Root";
			Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			Root.Size = new Size(1111, 635);
			Root.TextVisible = false;
			// 
			// layoutControlItem3
			// 
			layoutControlItem3.Control = textEdit_vBC;
			layoutControlItem3.Location = new Point(0, 26);
			layoutControlItem3.MaxSize = new Size(227, 24);
			layoutControlItem3.MinSize = new Size(227, 24);
			layoutControlItem3.Name = "layoutControlItem3";
			layoutControlItem3.Size = new Size(227, 24);
			layoutControlItem3.SizeConstraintsType = SizeConstraintsType.Custom;
			layoutControlItem3.Text = "Base de cálculo do IBS e CBS:";
			layoutControlItem3.TextAlignMode = TextAlignModeItem.AutoSize;
			layoutControlItem3.TextSize = new Size(142, 13);
			layoutControlItem3.TextToControlDistance = 5;
			// 
			// layoutControlItem4
			// 
			layoutControlItem4.Control = textEdit_vIBS;
			layoutControlItem4.Location = new Point(899, 26);
			layoutControlItem4.MaxSize = new Size(158, 24);
			layoutControlItem4.MinSize = new Size(158, 24);
			layoutControlItem4.Name = "layoutControlItem4";
			layoutControlItem4.Size = new Size(158, 24);
			layoutControlItem4.SizeConstraintsType = SizeConstraintsType.Custom;
			layoutControlItem4.Text = "Valor do IBS:";
			layoutControlItem4.TextAlignMode = TextAlignModeItem.AutoSize;
			layoutControlItem4.TextSize = new Size(62, 13);
			layoutControlItem4.TextToControlDistance = 5;
			// 
			// emptySpaceItem3
			// 
			emptySpaceItem3.Location = new Point(282, 26);
			emptySpaceItem3.Name = "emptySpaceItem3";
			emptySpaceItem3.Size = new Size(617, 24);
			// 
			// layoutControlItem7
			// 
			layoutControlItem7.Control = textEdit5;
			layoutControlItem7.Location = new Point(1057, 26);
			layoutControlItem7.MaxSize = new Size(54, 24);
			layoutControlItem7.MinSize = new Size(54, 24);
			layoutControlItem7.Name = "layoutControlItem7";
			layoutControlItem7.Size = new Size(54, 24);
			layoutControlItem7.SizeConstraintsType = SizeConstraintsType.Custom;
			layoutControlItem7.TextVisible = false;
			// 
			// layoutControlItem8
			// 
			layoutControlItem8.Control = textEdit6;
			layoutControlItem8.Location = new Point(227, 26);
			layoutControlItem8.MaxSize = new Size(55, 24);
			layoutControlItem8.MinSize = new Size(55, 24);
			layoutControlItem8.Name = "layoutControlItem8";
			layoutControlItem8.Size = new Size(55, 24);
			layoutControlItem8.SizeConstraintsType = SizeConstraintsType.Custom;
			layoutControlItem8.TextVisible = false;
			// 
			// tabbedControlGroup1
			// 
			tabbedControlGroup1.Location = new Point(0, 50);
			tabbedControlGroup1.Name = "tabbedControlGroup1";
			tabbedControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			tabbedControlGroup1.SelectedTabPage = layoutControlGroup2;
			tabbedControlGroup1.Size = new Size(1111, 585);
			tabbedControlGroup1.TabPages.AddRange(new BaseLayoutItem[] { layoutControlGroup2, layoutControlGroup5, layoutControlGroup6, layoutControlGroup1, layoutControlGroup3, layoutControlGroup4, layoutControlGroup7 });
			// 
			// layoutControlGroup2
			// 
			layoutControlGroup2.Items.AddRange(new BaseLayoutItem[] { layoutControlItem10 });
			layoutControlGroup2.Location = new Point(0, 0);
			layoutControlGroup2.Name = "layoutControlGroup2";
			layoutControlGroup2.Size = new Size(1105, 556);
			layoutControlGroup2.Text = "IBS para a UF";
			// 
			// layoutControlItem10
			// 
			layoutControlItem10.Control = panelControl_gIBSUF;
			layoutControlItem10.Location = new Point(0, 0);
			layoutControlItem10.Name = "layoutControlItem10";
			layoutControlItem10.Size = new Size(1105, 556);
			layoutControlItem10.TextVisible = false;
			// 
			// layoutControlGroup5
			// 
			layoutControlGroup5.Items.AddRange(new BaseLayoutItem[] { layoutControlItem1 });
			layoutControlGroup5.Location = new Point(0, 0);
			layoutControlGroup5.Name = "layoutControlGroup5";
			layoutControlGroup5.Size = new Size(1105, 556);
			layoutControlGroup5.Text = "IBS para o Município";
			// 
			// layoutControlItem1
			// 
			layoutControlItem1.Control = panelControl_gIBSMun;
			layoutControlItem1.Location = new Point(0, 0);
			layoutControlItem1.Name = "layoutControlItem1";
			layoutControlItem1.Size = new Size(1105, 556);
			layoutControlItem1.TextVisible = false;
			// 
			// layoutControlGroup6
			// 
			layoutControlGroup6.Items.AddRange(new BaseLayoutItem[] { layoutControlItem9 });
			layoutControlGroup6.Location = new Point(0, 0);
			layoutControlGroup6.Name = "layoutControlGroup6";
			layoutControlGroup6.Size = new Size(1105, 556);
			layoutControlGroup6.Text = "CBS";
			// 
			// layoutControlItem9
			// 
			layoutControlItem9.Control = panelControl_gCBS;
			layoutControlItem9.Location = new Point(0, 0);
			layoutControlItem9.Name = "layoutControlItem9";
			layoutControlItem9.Size = new Size(1105, 556);
			layoutControlItem9.TextVisible = false;
			// 
			// layoutControlGroup1
			// 
			layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] { layoutControlItem2 });
			layoutControlGroup1.Location = new Point(0, 0);
			layoutControlGroup1.Name = "layoutControlGroup1";
			layoutControlGroup1.Size = new Size(1105, 556);
			layoutControlGroup1.Text = "Tributação Regular";
			// 
			// layoutControlItem2
			// 
			layoutControlItem2.Control = panelControl_gTribRegular;
			layoutControlItem2.Location = new Point(0, 0);
			layoutControlItem2.Name = "layoutControlItem2";
			layoutControlItem2.Size = new Size(1105, 556);
			layoutControlItem2.TextVisible = false;
			// 
			// layoutControlGroup3
			// 
			layoutControlGroup3.Items.AddRange(new BaseLayoutItem[] { layoutControlItem5 });
			layoutControlGroup3.Location = new Point(0, 0);
			layoutControlGroup3.Name = "layoutControlGroup3";
			layoutControlGroup3.Size = new Size(1105, 556);
			layoutControlGroup3.Text = "Crédito Presumido ref IBS";
			// 
			// layoutControlItem5
			// 
			layoutControlItem5.Control = panelControl_gIBSCredPres;
			layoutControlItem5.Location = new Point(0, 0);
			layoutControlItem5.Name = "layoutControlItem5";
			layoutControlItem5.Size = new Size(1105, 556);
			layoutControlItem5.TextVisible = false;
			// 
			// layoutControlGroup4
			// 
			layoutControlGroup4.Items.AddRange(new BaseLayoutItem[] { layoutControlItem6 });
			layoutControlGroup4.Location = new Point(0, 0);
			layoutControlGroup4.Name = "layoutControlGroup4";
			layoutControlGroup4.Size = new Size(1105, 556);
			layoutControlGroup4.Text = "Crédito Presumido ref a CBS";
			// 
			// layoutControlItem6
			// 
			layoutControlItem6.Control = panelControl_gCBSCredPres;
			layoutControlItem6.Location = new Point(0, 0);
			layoutControlItem6.Name = "layoutControlItem6";
			layoutControlItem6.Size = new Size(1105, 556);
			layoutControlItem6.TextVisible = false;
			// 
			// layoutControlGroup7
			// 
			layoutControlGroup7.Items.AddRange(new BaseLayoutItem[] { layoutControlItem11 });
			layoutControlGroup7.Location = new Point(0, 0);
			layoutControlGroup7.Name = "layoutControlGroup7";
			layoutControlGroup7.Size = new Size(1105, 556);
			layoutControlGroup7.Text = "Compras Governamentais";
			// 
			// layoutControlItem11
			// 
			layoutControlItem11.Control = panelControl_gTribCompraGov;
			layoutControlItem11.Location = new Point(0, 0);
			layoutControlItem11.Name = "layoutControlItem11";
			layoutControlItem11.Size = new Size(1105, 556);
			layoutControlItem11.TextVisible = false;
			// 
			// layoutControlItem16
			// 
			layoutControlItem16.Control = labelControl2;
			layoutControlItem16.Location = new Point(0, 0);
			layoutControlItem16.Name = "layoutControlItem16";
			layoutControlItem16.Size = new Size(1111, 26);
			layoutControlItem16.TextVisible = false;
			// 
			// caltarixValidacao
			// 
			caltarixValidacao.CALTARIX_ParentForm = null;
			// 
			// uscNF_Propria_Item_IBSCBS_gIBSCBS
			// 
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(layoutControl_Principal);
			Name = "uscNF_Propria_Item_IBSCBS_gIBSCBS";
			Size = new Size(1111, 635);
			((ISupportInitialize)layoutControl_Principal).EndInit();
			layoutControl_Principal.ResumeLayout(false);
			((ISupportInitialize)panelControl_gTribCompraGov).EndInit();
			((ISupportInitialize)panelControl_gIBSUF).EndInit();
			((ISupportInitialize)panelControl_gCBSCredPres).EndInit();
			((ISupportInitialize)panelControl_gIBSCredPres).EndInit();
			((ISupportInitialize)panelControl_gTribRegular).EndInit();
			((ISupportInitialize)panelControl_gCBS).EndInit();
			((ISupportInitialize)panelControl_gIBSMun).EndInit();
			((ISupportInitialize)textEdit6.Properties).EndInit();
			((ISupportInitialize)textEdit5.Properties).EndInit();
			((ISupportInitialize)textEdit_vIBS.Properties).EndInit();
			((ISupportInitialize)textEdit_vBC.Properties).EndInit();
			((ISupportInitialize)Root).EndInit();
			((ISupportInitialize)layoutControlItem3).EndInit();
			((ISupportInitialize)layoutControlItem4).EndInit();
			((ISupportInitialize)emptySpaceItem3).EndInit();
			((ISupportInitialize)layoutControlItem7).EndInit();
			((ISupportInitialize)layoutControlItem8).EndInit();
			((ISupportInitialize)tabbedControlGroup1).EndInit();
			((ISupportInitialize)layoutControlGroup2).EndInit();
			((ISupportInitialize)layoutControlItem10).EndInit();
			((ISupportInitialize)layoutControlGroup5).EndInit();
			((ISupportInitialize)layoutControlItem1).EndInit();
			((ISupportInitialize)layoutControlGroup6).EndInit();
			((ISupportInitialize)layoutControlItem9).EndInit();
			((ISupportInitialize)layoutControlGroup1).EndInit();
			((ISupportInitialize)layoutControlItem2).EndInit();
			((ISupportInitialize)layoutControlGroup3).EndInit();
			((ISupportInitialize)layoutControlItem5).EndInit();
			((ISupportInitialize)layoutControlGroup4).EndInit();
			((ISupportInitialize)layoutControlItem6).EndInit();
			((ISupportInitialize)layoutControlGroup7).EndInit();
			((ISupportInitialize)layoutControlItem11).EndInit();
			((ISupportInitialize)layoutControlItem16).EndInit();
			ResumeLayout(false);
		}
	}
}
