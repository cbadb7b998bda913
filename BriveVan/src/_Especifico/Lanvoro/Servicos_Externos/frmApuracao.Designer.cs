namespace BriveVan._Especifico.Lanvoro.Servicos_Externos
{
  partial class frmApuracao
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

    private void InitializeComponent()
    {
      this.ribbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
      this.ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
      this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
      this.caltarixMenu_Navegacao = new BriveVan.Componentes.CALTARIXMenu_Navegacao();
      this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
      this.caltarixMenu_Navegacao_Filtro_Container_Principal = new BriveVan.Componentes.CALTARIXMenu_Navegacao_Filtro_Container();
      this.layoutControl_Filtro = new DevExpress.XtraLayout.LayoutControl();
      this.radioGroup_Situacao = new DevExpress.XtraEditors.RadioGroup();
      this.caltarixPeriodo_Apontamento = new BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo();
      this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
      this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
      this.layoutControlGroup_Situacao = new DevExpress.XtraLayout.LayoutControlGroup();
      this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlGroup_Periodo = new DevExpress.XtraLayout.LayoutControlGroup();
      this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
      this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
      this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
      this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
      ((System.ComponentModel.ISupportInitialize)(this.ribbon)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
      this.layoutControl_Principal.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel)).BeginInit();
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo)).BeginInit();
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.SuspendLayout();
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.SuspendLayout();
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Filtro)).BeginInit();
      this.layoutControl_Filtro.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Situacao.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Situacao)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Periodo)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
      this.SuspendLayout();
      // 
      // ribbon
      // 
      this.ribbon.ExpandCollapseItem.Id = 0;
      this.ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon.ExpandCollapseItem,
            this.ribbon.SearchEditItem});
      this.ribbon.Location = new System.Drawing.Point(0, 0);
      this.ribbon.MaxItemId = 1;
      this.ribbon.Name = "ribbon";
      this.ribbon.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage_Principal});
      this.ribbon.Size = new System.Drawing.Size(1099, 158);
      this.ribbon.StatusBar = this.ribbonStatusBar;
      // 
      // ribbonPage_Principal
      // 
      this.ribbonPage_Principal.Name = "ribbonPage_Principal";
      this.ribbonPage_Principal.Text = "Principal";
      // 
      // ribbonStatusBar
      // 
      this.ribbonStatusBar.Location = new System.Drawing.Point(0, 695);
      this.ribbonStatusBar.Name = "ribbonStatusBar";
      this.ribbonStatusBar.Ribbon = this.ribbon;
      this.ribbonStatusBar.Size = new System.Drawing.Size(1099, 24);
      // 
      // caltarixMenu_Navegacao
      // 
      this.caltarixMenu_Navegacao.Dock = System.Windows.Forms.DockStyle.Fill;
      this.caltarixMenu_Navegacao.Location = new System.Drawing.Point(2, 104);
      this.caltarixMenu_Navegacao.Name = "caltarixMenu_Navegacao";
      this.caltarixMenu_Navegacao.Size = new System.Drawing.Size(1095, 431);
      this.caltarixMenu_Navegacao.TabIndex = 8;
      // 
      // layoutControl_Principal
      // 
      this.layoutControl_Principal.Controls.Add(this.caltarixMenu_Navegacao_Filtro_Container_Principal);
      this.layoutControl_Principal.Controls.Add(this.caltarixMenu_Navegacao);
      this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
      this.layoutControl_Principal.Location = new System.Drawing.Point(0, 158);
      this.layoutControl_Principal.Name = "layoutControl_Principal";
      this.layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(664, 428, 650, 415);
      this.layoutControl_Principal.Root = this.Root;
      this.layoutControl_Principal.Size = new System.Drawing.Size(1099, 537);
      this.layoutControl_Principal.TabIndex = 9;
      this.layoutControl_Principal.Text = "layoutControl1";
      // 
      // caltarixMenu_Navegacao_Filtro_Container_Principal
      // 
      // 
      // caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel
      // 
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Controls.Add(this.layoutControl_Filtro);
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Location = new System.Drawing.Point(0, 0);
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Name = "InternalPanel";
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Size = new System.Drawing.Size(996, 94);
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.TabIndex = 3;
      // 
      // caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo
      // 
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Dock = System.Windows.Forms.DockStyle.Fill;
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Location = new System.Drawing.Point(0, 0);
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Name = "InternalPanel_panelControl_Fundo";
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Size = new System.Drawing.Size(1095, 98);
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.TabIndex = 6;
      // 
      // caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl
      // 
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Location = new System.Drawing.Point(2, 2);
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Name = "InternalPanel_xtraScrollableControl";
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.ScrollBarSmallChange = 3;
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Size = new System.Drawing.Size(996, 94);
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.TabIndex = 5;
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.Location = new System.Drawing.Point(2, 2);
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.Name = "caltarixMenu_Navegacao_Filtro_Container_Principal";
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.Size = new System.Drawing.Size(1095, 98);
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.TabIndex = 9;
      // 
      // layoutControl_Filtro
      // 
      this.layoutControl_Filtro.Controls.Add(this.radioGroup_Situacao);
      this.layoutControl_Filtro.Controls.Add(this.caltarixPeriodo_Apontamento);
      this.layoutControl_Filtro.Dock = System.Windows.Forms.DockStyle.Fill;
      this.layoutControl_Filtro.Location = new System.Drawing.Point(0, 0);
      this.layoutControl_Filtro.Name = "layoutControl_Filtro";
      this.layoutControl_Filtro.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(791, 290, 650, 400);
      this.layoutControl_Filtro.Root = this.layoutControlGroup1;
      this.layoutControl_Filtro.Size = new System.Drawing.Size(996, 94);
      this.layoutControl_Filtro.TabIndex = 0;
      this.layoutControl_Filtro.Text = "layoutControl1";
      // 
      // radioGroup_Situacao
      // 
      this.radioGroup_Situacao.EditValue = "TODOS";
      this.radioGroup_Situacao.Location = new System.Drawing.Point(5, 26);
      this.radioGroup_Situacao.MenuManager = this.ribbon;
      this.radioGroup_Situacao.Name = "radioGroup_Situacao";
      this.radioGroup_Situacao.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("TODOS", "Todos"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("PENDENTES", "Concluídos e Pendentes de Fechamento")});
      this.radioGroup_Situacao.Size = new System.Drawing.Size(240, 63);
      this.radioGroup_Situacao.StyleController = this.layoutControl_Filtro;
      this.radioGroup_Situacao.TabIndex = 5;
      // 
      // caltarixPeriodo_Apontamento
      // 
      this.caltarixPeriodo_Apontamento.CALTARIX_Data_Final = new System.DateTime(2013, 8, 19, 23, 59, 59, 0);
      this.caltarixPeriodo_Apontamento.CALTARIX_Data_Inicial = new System.DateTime(2013, 8, 19, 0, 0, 0, 0);
      this.caltarixPeriodo_Apontamento.CALTARIX_Exibir_Atalho = true;
      this.caltarixPeriodo_Apontamento.Location = new System.Drawing.Point(257, 28);
      this.caltarixPeriodo_Apontamento.Margin = new System.Windows.Forms.Padding(2);
      this.caltarixPeriodo_Apontamento.Name = "caltarixPeriodo_Apontamento";
      this.caltarixPeriodo_Apontamento.Size = new System.Drawing.Size(225, 44);
      this.caltarixPeriodo_Apontamento.TabIndex = 4;
      // 
      // layoutControlGroup1
      // 
      this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
      this.layoutControlGroup1.GroupBordersVisible = false;
      this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem1,
            this.layoutControlGroup_Situacao,
            this.layoutControlGroup_Periodo,
            this.emptySpaceItem2});
      this.layoutControlGroup1.Name = "Root";
      this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      this.layoutControlGroup1.Size = new System.Drawing.Size(996, 94);
      this.layoutControlGroup1.TextVisible = false;
      // 
      // emptySpaceItem1
      // 
      this.emptySpaceItem1.AllowHotTrack = false;
      this.emptySpaceItem1.Location = new System.Drawing.Point(489, 0);
      this.emptySpaceItem1.Name = "emptySpaceItem1";
      this.emptySpaceItem1.Size = new System.Drawing.Size(507, 79);
      this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
      // 
      // layoutControlGroup_Situacao
      // 
      this.layoutControlGroup_Situacao.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem4});
      this.layoutControlGroup_Situacao.Location = new System.Drawing.Point(0, 0);
      this.layoutControlGroup_Situacao.Name = "layoutControlGroup_Situacao";
      this.layoutControlGroup_Situacao.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      this.layoutControlGroup_Situacao.Size = new System.Drawing.Size(250, 94);
      this.layoutControlGroup_Situacao.Text = "Situação dos Apontamentos";
      // 
      // layoutControlItem4
      // 
      this.layoutControlItem4.Control = this.radioGroup_Situacao;
      this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
      this.layoutControlItem4.MaxSize = new System.Drawing.Size(244, 0);
      this.layoutControlItem4.MinSize = new System.Drawing.Size(244, 62);
      this.layoutControlItem4.Name = "layoutControlItem4";
      this.layoutControlItem4.Size = new System.Drawing.Size(244, 67);
      this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem4.TextVisible = false;
      // 
      // layoutControlGroup_Periodo
      // 
      this.layoutControlGroup_Periodo.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3});
      this.layoutControlGroup_Periodo.Location = new System.Drawing.Point(250, 0);
      this.layoutControlGroup_Periodo.Name = "layoutControlGroup_Periodo";
      this.layoutControlGroup_Periodo.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
      this.layoutControlGroup_Periodo.Size = new System.Drawing.Size(239, 79);
      this.layoutControlGroup_Periodo.Text = "Período Apontado";
      // 
      // layoutControlItem3
      // 
      this.layoutControlItem3.Control = this.caltarixPeriodo_Apontamento;
      this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
      this.layoutControlItem3.MaxSize = new System.Drawing.Size(229, 48);
      this.layoutControlItem3.MinSize = new System.Drawing.Size(229, 48);
      this.layoutControlItem3.Name = "layoutControlItem3";
      this.layoutControlItem3.Size = new System.Drawing.Size(229, 48);
      this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem3.TextVisible = false;
      // 
      // emptySpaceItem2
      // 
      this.emptySpaceItem2.AllowHotTrack = false;
      this.emptySpaceItem2.Location = new System.Drawing.Point(250, 79);
      this.emptySpaceItem2.Name = "emptySpaceItem2";
      this.emptySpaceItem2.Size = new System.Drawing.Size(746, 15);
      this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
      // 
      // Root
      // 
      this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
      this.Root.GroupBordersVisible = false;
      this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2});
      this.Root.Name = "Root";
      this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      this.Root.Size = new System.Drawing.Size(1099, 537);
      this.Root.TextVisible = false;
      // 
      // layoutControlItem1
      // 
      this.layoutControlItem1.Control = this.caltarixMenu_Navegacao;
      this.layoutControlItem1.Location = new System.Drawing.Point(0, 102);
      this.layoutControlItem1.Name = "layoutControlItem1";
      this.layoutControlItem1.Size = new System.Drawing.Size(1099, 435);
      this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem1.TextVisible = false;
      // 
      // layoutControlItem2
      // 
      this.layoutControlItem2.Control = this.caltarixMenu_Navegacao_Filtro_Container_Principal;
      this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
      this.layoutControlItem2.MaxSize = new System.Drawing.Size(0, 102);
      this.layoutControlItem2.MinSize = new System.Drawing.Size(104, 102);
      this.layoutControlItem2.Name = "layoutControlItem2";
      this.layoutControlItem2.Size = new System.Drawing.Size(1099, 102);
      this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem2.TextVisible = false;
      // 
      // frmApuracao
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(1099, 719);
      this.Controls.Add(this.layoutControl_Principal);
      this.Controls.Add(this.ribbonStatusBar);
      this.Controls.Add(this.ribbon);
      this.Name = "frmApuracao";
      this.Ribbon = this.ribbon;
      this.StatusBar = this.ribbonStatusBar;
      this.Text = "Serviços de Terceiros - Apuração";
      ((System.ComponentModel.ISupportInitialize)(this.ribbon)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
      this.layoutControl_Principal.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel)).EndInit();
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo)).EndInit();
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.ResumeLayout(false);
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.ResumeLayout(false);
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Filtro)).EndInit();
      this.layoutControl_Filtro.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Situacao.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Situacao)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Periodo)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    private DevExpress.XtraBars.Ribbon.RibbonControl ribbon;
    private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
    private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
    private BriveVan.Componentes.CALTARIXMenu_Navegacao caltarixMenu_Navegacao;
    private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
    private DevExpress.XtraLayout.LayoutControlGroup Root;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
    private BriveVan.Componentes.CALTARIXMenu_Navegacao_Filtro_Container caltarixMenu_Navegacao_Filtro_Container_Principal;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
    private DevExpress.XtraLayout.LayoutControl layoutControl_Filtro;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
    private BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo caltarixPeriodo_Apontamento;
    private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
    private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Periodo;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
    private DevExpress.XtraEditors.RadioGroup radioGroup_Situacao;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Situacao;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
  }
}
