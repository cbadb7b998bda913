namespace BriveVan.Componentes.CALTARIXAnalytics
{
  partial class CALTARIXAnalytics
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CALTARIXAnalytics));
      this.svgImageCollection = new DevExpress.Utils.SvgImageCollection(this.components);
      this.panelControl_Header = new DevExpress.XtraEditors.PanelControl();
      this.labelControl_DataHora = new DevExpress.XtraEditors.LabelControl();
      this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
      this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
      this.svgImageBox_Logo_CALTARIX = new DevExpress.XtraEditors.SvgImageBox();
      this.svgImageBox1 = new DevExpress.XtraEditors.SvgImageBox();
      this.layoutControl_Detalhe = new DevExpress.XtraLayout.LayoutControl();
      this.textEdit_Observacoes = new DevExpress.XtraEditors.TextEdit();
      this.textEdit_Metrica = new DevExpress.XtraEditors.TextEdit();
      this.textEdit_Dimensao = new DevExpress.XtraEditors.TextEdit();
      this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
      this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
      this.accordionControl_Menu = new DevExpress.XtraBars.Navigation.AccordionControl();
      this.accordionControlElement_Periodos = new DevExpress.XtraBars.Navigation.AccordionControlElement();
      this.accordionControlElement_Anual = new DevExpress.XtraBars.Navigation.AccordionControlElement();
      this.accordionControlElement_Semestral = new DevExpress.XtraBars.Navigation.AccordionControlElement();
      this.accordionControlElement_Trimestral = new DevExpress.XtraBars.Navigation.AccordionControlElement();
      this.accordionControlElement_Bimestral = new DevExpress.XtraBars.Navigation.AccordionControlElement();
      this.accordionControlElement_Mensal = new DevExpress.XtraBars.Navigation.AccordionControlElement();
      this.accordionControlElement_Outros = new DevExpress.XtraBars.Navigation.AccordionControlElement();
      this.accordionControlElement_CurvaABC = new DevExpress.XtraBars.Navigation.AccordionControlElement();
      this.xtraUserControl1 = new DevExpress.XtraEditors.XtraUserControl();
      ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.panelControl_Header)).BeginInit();
      this.panelControl_Header.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.svgImageBox_Logo_CALTARIX)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.svgImageBox1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Detalhe)).BeginInit();
      this.layoutControl_Detalhe.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_Observacoes.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_Metrica.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_Dimensao.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.accordionControl_Menu)).BeginInit();
      this.SuspendLayout();
      // 
      // svgImageCollection
      // 
      this.svgImageCollection.Add("open", "image://svgimages/actions/open.svg");
      this.svgImageCollection.Add("actions_folderclose", "image://svgimages/icon builder/actions_folderclose.svg");
      this.svgImageCollection.Add("weather_cloudy", "image://svgimages/icon builder/weather_cloudy.svg");
      this.svgImageCollection.Add("actions_zoom", "image://svgimages/icon builder/actions_zoom.svg");
      this.svgImageCollection.Add("bo_address", "image://svgimages/business objects/bo_address.svg");
      // 
      // panelControl_Header
      // 
      this.panelControl_Header.Controls.Add(this.labelControl_DataHora);
      this.panelControl_Header.Controls.Add(this.labelControl2);
      this.panelControl_Header.Controls.Add(this.labelControl1);
      this.panelControl_Header.Controls.Add(this.svgImageBox_Logo_CALTARIX);
      this.panelControl_Header.Controls.Add(this.svgImageBox1);
      this.panelControl_Header.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelControl_Header.Location = new System.Drawing.Point(0, 0);
      this.panelControl_Header.Name = "panelControl_Header";
      this.panelControl_Header.Size = new System.Drawing.Size(1221, 34);
      this.panelControl_Header.TabIndex = 15;
      // 
      // labelControl_DataHora
      // 
      this.labelControl_DataHora.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.labelControl_DataHora.Appearance.Options.UseFont = true;
      this.labelControl_DataHora.Appearance.Options.UseTextOptions = true;
      this.labelControl_DataHora.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.labelControl_DataHora.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.labelControl_DataHora.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.labelControl_DataHora.Dock = System.Windows.Forms.DockStyle.Right;
      this.labelControl_DataHora.Location = new System.Drawing.Point(770, 2);
      this.labelControl_DataHora.Name = "labelControl_DataHora";
      this.labelControl_DataHora.Size = new System.Drawing.Size(308, 30);
      this.labelControl_DataHora.TabIndex = 4;
      this.labelControl_DataHora.Text = "Dados coletados às dd/MM/yyyy HH:mm ";
      // 
      // labelControl2
      // 
      this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.labelControl2.Appearance.Options.UseFont = true;
      this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.labelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.labelControl2.Dock = System.Windows.Forms.DockStyle.Left;
      this.labelControl2.Location = new System.Drawing.Point(163, 2);
      this.labelControl2.Name = "labelControl2";
      this.labelControl2.Size = new System.Drawing.Size(565, 30);
      this.labelControl2.TabIndex = 3;
      this.labelControl2.Text = "Solução integrada para análise gerencial e indicadores";
      // 
      // labelControl1
      // 
      this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.labelControl1.Appearance.Options.UseFont = true;
      this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.labelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.labelControl1.Dock = System.Windows.Forms.DockStyle.Left;
      this.labelControl1.Location = new System.Drawing.Point(40, 2);
      this.labelControl1.Name = "labelControl1";
      this.labelControl1.Size = new System.Drawing.Size(123, 30);
      this.labelControl1.TabIndex = 2;
      this.labelControl1.Text = "CALTARIX Analytics |";
      // 
      // svgImageBox_Logo_CALTARIX
      // 
      this.svgImageBox_Logo_CALTARIX.Dock = System.Windows.Forms.DockStyle.Right;
      this.svgImageBox_Logo_CALTARIX.Location = new System.Drawing.Point(1078, 2);
      this.svgImageBox_Logo_CALTARIX.Name = "svgImageBox_Logo_CALTARIX";
      this.svgImageBox_Logo_CALTARIX.Padding = new System.Windows.Forms.Padding(5);
      this.svgImageBox_Logo_CALTARIX.Size = new System.Drawing.Size(141, 30);
      this.svgImageBox_Logo_CALTARIX.SizeMode = DevExpress.XtraEditors.SvgImageSizeMode.Stretch;
      this.svgImageBox_Logo_CALTARIX.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("svgImageBox_Logo_CALTARIX.SvgImage")));
      this.svgImageBox_Logo_CALTARIX.TabIndex = 1;
      this.svgImageBox_Logo_CALTARIX.Text = "svgImageBox2";
      // 
      // svgImageBox1
      // 
      this.svgImageBox1.Dock = System.Windows.Forms.DockStyle.Left;
      this.svgImageBox1.Location = new System.Drawing.Point(2, 2);
      this.svgImageBox1.Name = "svgImageBox1";
      this.svgImageBox1.Size = new System.Drawing.Size(38, 30);
      this.svgImageBox1.SizeMode = DevExpress.XtraEditors.SvgImageSizeMode.Squeeze;
      this.svgImageBox1.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("svgImageBox1.SvgImage")));
      this.svgImageBox1.TabIndex = 0;
      this.svgImageBox1.Text = "svgImageBox1";
      // 
      // layoutControl_Detalhe
      // 
      this.layoutControl_Detalhe.Controls.Add(this.textEdit_Observacoes);
      this.layoutControl_Detalhe.Controls.Add(this.textEdit_Metrica);
      this.layoutControl_Detalhe.Controls.Add(this.textEdit_Dimensao);
      this.layoutControl_Detalhe.Dock = System.Windows.Forms.DockStyle.Top;
      this.layoutControl_Detalhe.Location = new System.Drawing.Point(0, 34);
      this.layoutControl_Detalhe.Name = "layoutControl_Detalhe";
      this.layoutControl_Detalhe.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1809, 71, 650, 400);
      this.layoutControl_Detalhe.Root = this.Root;
      this.layoutControl_Detalhe.Size = new System.Drawing.Size(1221, 52);
      this.layoutControl_Detalhe.TabIndex = 16;
      this.layoutControl_Detalhe.Text = "layoutControl1";
      // 
      // textEdit_Observacoes
      // 
      this.textEdit_Observacoes.Location = new System.Drawing.Point(422, 25);
      this.textEdit_Observacoes.Name = "textEdit_Observacoes";
      this.textEdit_Observacoes.Size = new System.Drawing.Size(792, 20);
      this.textEdit_Observacoes.StyleController = this.layoutControl_Detalhe;
      this.textEdit_Observacoes.TabIndex = 7;
      // 
      // textEdit_Metrica
      // 
      this.textEdit_Metrica.Location = new System.Drawing.Point(184, 25);
      this.textEdit_Metrica.Name = "textEdit_Metrica";
      this.textEdit_Metrica.Size = new System.Drawing.Size(234, 20);
      this.textEdit_Metrica.StyleController = this.layoutControl_Detalhe;
      this.textEdit_Metrica.TabIndex = 5;
      // 
      // textEdit_Dimensao
      // 
      this.textEdit_Dimensao.Location = new System.Drawing.Point(7, 25);
      this.textEdit_Dimensao.Name = "textEdit_Dimensao";
      this.textEdit_Dimensao.Size = new System.Drawing.Size(173, 20);
      this.textEdit_Dimensao.StyleController = this.layoutControl_Detalhe;
      this.textEdit_Dimensao.TabIndex = 4;
      // 
      // Root
      // 
      this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
      this.Root.GroupBordersVisible = false;
      this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem4});
      this.Root.Name = "Root";
      this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
      this.Root.Size = new System.Drawing.Size(1221, 52);
      this.Root.TextVisible = false;
      // 
      // layoutControlItem1
      // 
      this.layoutControlItem1.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
      this.layoutControlItem1.AppearanceItemCaption.Options.UseFont = true;
      this.layoutControlItem1.Control = this.textEdit_Dimensao;
      this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
      this.layoutControlItem1.MaxSize = new System.Drawing.Size(177, 42);
      this.layoutControlItem1.MinSize = new System.Drawing.Size(177, 42);
      this.layoutControlItem1.Name = "layoutControlItem1";
      this.layoutControlItem1.Size = new System.Drawing.Size(177, 42);
      this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.layoutControlItem1.Text = "Dimensão:";
      this.layoutControlItem1.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
      this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Top;
      this.layoutControlItem1.TextSize = new System.Drawing.Size(59, 13);
      this.layoutControlItem1.TextToControlDistance = 5;
      // 
      // layoutControlItem2
      // 
      this.layoutControlItem2.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
      this.layoutControlItem2.AppearanceItemCaption.Options.UseFont = true;
      this.layoutControlItem2.Control = this.textEdit_Metrica;
      this.layoutControlItem2.Location = new System.Drawing.Point(177, 0);
      this.layoutControlItem2.MaxSize = new System.Drawing.Size(238, 42);
      this.layoutControlItem2.MinSize = new System.Drawing.Size(238, 42);
      this.layoutControlItem2.Name = "layoutControlItem2";
      this.layoutControlItem2.Size = new System.Drawing.Size(238, 42);
      this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.layoutControlItem2.Text = "Métrica:";
      this.layoutControlItem2.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
      this.layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Top;
      this.layoutControlItem2.TextSize = new System.Drawing.Size(46, 13);
      this.layoutControlItem2.TextToControlDistance = 5;
      // 
      // layoutControlItem4
      // 
      this.layoutControlItem4.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
      this.layoutControlItem4.AppearanceItemCaption.Options.UseFont = true;
      this.layoutControlItem4.Control = this.textEdit_Observacoes;
      this.layoutControlItem4.Location = new System.Drawing.Point(415, 0);
      this.layoutControlItem4.Name = "layoutControlItem4";
      this.layoutControlItem4.Size = new System.Drawing.Size(796, 42);
      this.layoutControlItem4.Text = "Observações:";
      this.layoutControlItem4.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
      this.layoutControlItem4.TextLocation = DevExpress.Utils.Locations.Top;
      this.layoutControlItem4.TextSize = new System.Drawing.Size(76, 13);
      this.layoutControlItem4.TextToControlDistance = 5;
      // 
      // accordionControl_Menu
      // 
      this.accordionControl_Menu.AllowItemSelection = true;
      this.accordionControl_Menu.Dock = System.Windows.Forms.DockStyle.Left;
      this.accordionControl_Menu.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.accordionControlElement_Periodos,
            this.accordionControlElement_Outros});
      this.accordionControl_Menu.Location = new System.Drawing.Point(0, 86);
      this.accordionControl_Menu.Name = "accordionControl_Menu";
      this.accordionControl_Menu.Size = new System.Drawing.Size(107, 533);
      this.accordionControl_Menu.TabIndex = 17;
      // 
      // accordionControlElement_Periodos
      // 
      this.accordionControlElement_Periodos.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.accordionControlElement_Anual,
            this.accordionControlElement_Semestral,
            this.accordionControlElement_Trimestral,
            this.accordionControlElement_Bimestral,
            this.accordionControlElement_Mensal});
      this.accordionControlElement_Periodos.Expanded = true;
      this.accordionControlElement_Periodos.Name = "accordionControlElement_Periodos";
      this.accordionControlElement_Periodos.Text = "Período";
      // 
      // accordionControlElement_Anual
      // 
      this.accordionControlElement_Anual.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Anual.ImageOptions.SvgImage")));
      this.accordionControlElement_Anual.Name = "accordionControlElement_Anual";
      this.accordionControlElement_Anual.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
      this.accordionControlElement_Anual.Text = "Anual";
      // 
      // accordionControlElement_Semestral
      // 
      this.accordionControlElement_Semestral.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Semestral.ImageOptions.SvgImage")));
      this.accordionControlElement_Semestral.Name = "accordionControlElement_Semestral";
      this.accordionControlElement_Semestral.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
      this.accordionControlElement_Semestral.Text = "Semestral";
      // 
      // accordionControlElement_Trimestral
      // 
      this.accordionControlElement_Trimestral.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Trimestral.ImageOptions.SvgImage")));
      this.accordionControlElement_Trimestral.Name = "accordionControlElement_Trimestral";
      this.accordionControlElement_Trimestral.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
      this.accordionControlElement_Trimestral.Text = "Trimestral";
      // 
      // accordionControlElement_Bimestral
      // 
      this.accordionControlElement_Bimestral.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Bimestral.ImageOptions.SvgImage")));
      this.accordionControlElement_Bimestral.Name = "accordionControlElement_Bimestral";
      this.accordionControlElement_Bimestral.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
      this.accordionControlElement_Bimestral.Text = "Bimestral";
      // 
      // accordionControlElement_Mensal
      // 
      this.accordionControlElement_Mensal.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Mensal.ImageOptions.SvgImage")));
      this.accordionControlElement_Mensal.Name = "accordionControlElement_Mensal";
      this.accordionControlElement_Mensal.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
      this.accordionControlElement_Mensal.Text = "Mensal";
      // 
      // accordionControlElement_Outros
      // 
      this.accordionControlElement_Outros.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.accordionControlElement_CurvaABC});
      this.accordionControlElement_Outros.Expanded = true;
      this.accordionControlElement_Outros.Name = "accordionControlElement_Outros";
      this.accordionControlElement_Outros.Text = "Outros";
      // 
      // accordionControlElement_CurvaABC
      // 
      this.accordionControlElement_CurvaABC.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_CurvaABC.ImageOptions.SvgImage")));
      this.accordionControlElement_CurvaABC.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
      this.accordionControlElement_CurvaABC.Name = "accordionControlElement_CurvaABC";
      this.accordionControlElement_CurvaABC.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
      this.accordionControlElement_CurvaABC.Text = "Curva ABC";
      // 
      // xtraUserControl1
      // 
      this.xtraUserControl1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.xtraUserControl1.Location = new System.Drawing.Point(107, 86);
      this.xtraUserControl1.Name = "xtraUserControl1";
      this.xtraUserControl1.Size = new System.Drawing.Size(1114, 533);
      this.xtraUserControl1.TabIndex = 18;
      // 
      // CALTARIXAnalytics
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.xtraUserControl1);
      this.Controls.Add(this.accordionControl_Menu);
      this.Controls.Add(this.layoutControl_Detalhe);
      this.Controls.Add(this.panelControl_Header);
      this.Name = "CALTARIXAnalytics";
      this.Size = new System.Drawing.Size(1221, 619);
      ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.panelControl_Header)).EndInit();
      this.panelControl_Header.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.svgImageBox_Logo_CALTARIX)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.svgImageBox1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Detalhe)).EndInit();
      this.layoutControl_Detalhe.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_Observacoes.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_Metrica.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_Dimensao.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.accordionControl_Menu)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion

    private DevExpress.Utils.SvgImageCollection svgImageCollection;
    private DevExpress.XtraEditors.PanelControl panelControl_Header;
    private DevExpress.XtraEditors.LabelControl labelControl2;
    private DevExpress.XtraEditors.LabelControl labelControl1;
    private DevExpress.XtraEditors.SvgImageBox svgImageBox_Logo_CALTARIX;
    private DevExpress.XtraEditors.SvgImageBox svgImageBox1;
    private DevExpress.XtraLayout.LayoutControl layoutControl_Detalhe;
    private DevExpress.XtraLayout.LayoutControlGroup Root;
    private DevExpress.XtraEditors.TextEdit textEdit_Observacoes;
    private DevExpress.XtraEditors.TextEdit textEdit_Metrica;
    private DevExpress.XtraEditors.TextEdit textEdit_Dimensao;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
    private DevExpress.XtraEditors.LabelControl labelControl_DataHora;
    private DevExpress.XtraBars.Navigation.AccordionControl accordionControl_Menu;
    private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Periodos;
    private DevExpress.XtraEditors.XtraUserControl xtraUserControl1;
    private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Anual;
    private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Semestral;
    private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Trimestral;
    private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Bimestral;
    private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Mensal;
    private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Outros;
    private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_CurvaABC;
  }
}
