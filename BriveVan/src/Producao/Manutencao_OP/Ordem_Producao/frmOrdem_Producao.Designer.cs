namespace BriveVan.Producao.Manutencao_OP.Ordem_Producao
{
    partial class frmOrdem_Producao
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOrdem_Producao));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.panelControl_Apontamentos = new DevExpress.XtraEditors.PanelControl();
            this.panelControl_Anexos = new DevExpress.XtraEditors.PanelControl();
            this.panelControl_Descritivo = new DevExpress.XtraEditors.PanelControl();
            this.panelControl_Componentes = new DevExpress.XtraEditors.PanelControl();
            this.panelControl_Qualidade = new DevExpress.XtraEditors.PanelControl();
            this.panelControl_Ficha_Tecnica = new DevExpress.XtraEditors.PanelControl();
            this.panelControl_Log = new DevExpress.XtraEditors.PanelControl();
            this.panelControl_Programacao = new DevExpress.XtraEditors.PanelControl();
            this.panelControl_Geral = new DevExpress.XtraEditors.PanelControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.tabbedControlGroup = new DevExpress.XtraLayout.TabbedControlGroup();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_MP = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Producao = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Qualidade = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Apontamentos = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Ficha_Tecnica = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Anexos = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Log = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.panelControl_Botoes = new DevExpress.XtraEditors.PanelControl();
            this.dropDownButton_Imprimir = new DevExpress.XtraEditors.DropDownButton();
            this.labelControl_Criacao = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton_Salvar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Fechar = new DevExpress.XtraEditors.SimpleButton();
            this.svgImageCollection = new DevExpress.Utils.SvgImageCollection(this.components);
            this.caltarixSessao_Detalhe_Criacao = new BriveVan.Componentes.CALTARIXSessaoDetalhe.CALTARIXSessaoDetalhe();
            this.caltarixErro = new BriveVan.Componentes.CALTARIXErro.caltarixErro(this.components);
            this.caltarixCustomRPT = new BriveVan.Componentes.CALTARIXCustomRPT.CALTARIXCustomRPT(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Apontamentos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Anexos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Descritivo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Componentes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Qualidade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Ficha_Tecnica)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Log)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Programacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Geral)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_MP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Producao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Qualidade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Apontamentos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Ficha_Tecnica)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Anexos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Log)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Botoes)).BeginInit();
            this.panelControl_Botoes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.panelControl_Apontamentos);
            this.layoutControl1.Controls.Add(this.panelControl_Anexos);
            this.layoutControl1.Controls.Add(this.panelControl_Descritivo);
            this.layoutControl1.Controls.Add(this.panelControl_Componentes);
            this.layoutControl1.Controls.Add(this.panelControl_Qualidade);
            this.layoutControl1.Controls.Add(this.panelControl_Ficha_Tecnica);
            this.layoutControl1.Controls.Add(this.panelControl_Log);
            this.layoutControl1.Controls.Add(this.panelControl_Programacao);
            this.layoutControl1.Controls.Add(this.panelControl_Geral);
            resources.ApplyResources(this.layoutControl1, "layoutControl1");
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(214, 1362, 650, 400);
            this.layoutControl1.Root = this.Root;
            // 
            // panelControl_Apontamentos
            // 
            resources.ApplyResources(this.panelControl_Apontamentos, "panelControl_Apontamentos");
            this.panelControl_Apontamentos.Name = "panelControl_Apontamentos";
            // 
            // panelControl_Anexos
            // 
            resources.ApplyResources(this.panelControl_Anexos, "panelControl_Anexos");
            this.panelControl_Anexos.Name = "panelControl_Anexos";
            // 
            // panelControl_Descritivo
            // 
            resources.ApplyResources(this.panelControl_Descritivo, "panelControl_Descritivo");
            this.panelControl_Descritivo.Name = "panelControl_Descritivo";
            // 
            // panelControl_Componentes
            // 
            resources.ApplyResources(this.panelControl_Componentes, "panelControl_Componentes");
            this.panelControl_Componentes.Name = "panelControl_Componentes";
            // 
            // panelControl_Qualidade
            // 
            resources.ApplyResources(this.panelControl_Qualidade, "panelControl_Qualidade");
            this.panelControl_Qualidade.Name = "panelControl_Qualidade";
            // 
            // panelControl_Ficha_Tecnica
            // 
            resources.ApplyResources(this.panelControl_Ficha_Tecnica, "panelControl_Ficha_Tecnica");
            this.panelControl_Ficha_Tecnica.Name = "panelControl_Ficha_Tecnica";
            // 
            // panelControl_Log
            // 
            resources.ApplyResources(this.panelControl_Log, "panelControl_Log");
            this.panelControl_Log.Name = "panelControl_Log";
            // 
            // panelControl_Programacao
            // 
            resources.ApplyResources(this.panelControl_Programacao, "panelControl_Programacao");
            this.panelControl_Programacao.Name = "panelControl_Programacao";
            // 
            // panelControl_Geral
            // 
            this.panelControl_Geral.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            resources.ApplyResources(this.panelControl_Geral, "panelControl_Geral");
            this.panelControl_Geral.Name = "panelControl_Geral";
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.tabbedControlGroup});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(1093, 555);
            this.Root.TextVisible = false;
            // 
            // tabbedControlGroup
            // 
            this.tabbedControlGroup.Location = new System.Drawing.Point(0, 0);
            this.tabbedControlGroup.Name = "tabbedControlGroup";
            this.tabbedControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.tabbedControlGroup.SelectedTabPage = this.layoutControlGroup1;
            this.tabbedControlGroup.Size = new System.Drawing.Size(1093, 555);
            this.tabbedControlGroup.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup1,
            this.layoutControlGroup_MP,
            this.layoutControlGroup3,
            this.layoutControlGroup_Producao,
            this.layoutControlGroup_Qualidade,
            this.layoutControlGroup_Apontamentos,
            this.layoutControlGroup_Ficha_Tecnica,
            this.layoutControlGroup_Anexos,
            this.layoutControlGroup_Log});
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup1.CaptionImageOptions.SvgImage")));
            this.layoutControlGroup1.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(1083, 515);
            resources.ApplyResources(this.layoutControlGroup1, "layoutControlGroup1");
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.panelControl_Geral;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(1083, 515);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlGroup_MP
            // 
            this.layoutControlGroup_MP.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup_MP.CaptionImageOptions.SvgImage")));
            this.layoutControlGroup_MP.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.layoutControlGroup_MP.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
            this.layoutControlGroup_MP.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_MP.Name = "layoutControlGroup_MP";
            this.layoutControlGroup_MP.Size = new System.Drawing.Size(1083, 515);
            resources.ApplyResources(this.layoutControlGroup_MP, "layoutControlGroup_MP");
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.panelControl_Componentes;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(1083, 515);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup3.CaptionImageOptions.SvgImage")));
            this.layoutControlGroup3.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem4});
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Size = new System.Drawing.Size(1083, 515);
            resources.ApplyResources(this.layoutControlGroup3, "layoutControlGroup3");
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.panelControl_Descritivo;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(1083, 515);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlGroup_Producao
            // 
            this.layoutControlGroup_Producao.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup_Producao.CaptionImageOptions.SvgImage")));
            this.layoutControlGroup_Producao.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.layoutControlGroup_Producao.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2});
            this.layoutControlGroup_Producao.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Producao.Name = "layoutControlGroup_Producao";
            this.layoutControlGroup_Producao.Size = new System.Drawing.Size(1083, 515);
            resources.ApplyResources(this.layoutControlGroup_Producao, "layoutControlGroup_Producao");
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.panelControl_Programacao;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(1083, 515);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlGroup_Qualidade
            // 
            this.layoutControlGroup_Qualidade.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup_Qualidade.CaptionImageOptions.SvgImage")));
            this.layoutControlGroup_Qualidade.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.layoutControlGroup_Qualidade.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem9});
            this.layoutControlGroup_Qualidade.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Qualidade.Name = "layoutControlGroup_Qualidade";
            this.layoutControlGroup_Qualidade.Size = new System.Drawing.Size(1083, 515);
            resources.ApplyResources(this.layoutControlGroup_Qualidade, "layoutControlGroup_Qualidade");
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.panelControl_Qualidade;
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(1083, 515);
            this.layoutControlItem9.TextVisible = false;
            // 
            // layoutControlGroup_Apontamentos
            // 
            this.layoutControlGroup_Apontamentos.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup_Apontamentos.CaptionImageOptions.SvgImage")));
            this.layoutControlGroup_Apontamentos.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.layoutControlGroup_Apontamentos.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem6});
            this.layoutControlGroup_Apontamentos.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Apontamentos.Name = "layoutControlGroup_Apontamentos";
            this.layoutControlGroup_Apontamentos.Size = new System.Drawing.Size(1083, 515);
            resources.ApplyResources(this.layoutControlGroup_Apontamentos, "layoutControlGroup_Apontamentos");
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.panelControl_Apontamentos;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(1083, 515);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlGroup_Ficha_Tecnica
            // 
            this.layoutControlGroup_Ficha_Tecnica.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup_Ficha_Tecnica.CaptionImageOptions.SvgImage")));
            this.layoutControlGroup_Ficha_Tecnica.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.layoutControlGroup_Ficha_Tecnica.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem5});
            this.layoutControlGroup_Ficha_Tecnica.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Ficha_Tecnica.Name = "layoutControlGroup_Ficha_Tecnica";
            this.layoutControlGroup_Ficha_Tecnica.Size = new System.Drawing.Size(1083, 515);
            resources.ApplyResources(this.layoutControlGroup_Ficha_Tecnica, "layoutControlGroup_Ficha_Tecnica");
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.panelControl_Ficha_Tecnica;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(1083, 515);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlGroup_Anexos
            // 
            this.layoutControlGroup_Anexos.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup_Anexos.CaptionImageOptions.SvgImage")));
            this.layoutControlGroup_Anexos.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.layoutControlGroup_Anexos.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem8});
            this.layoutControlGroup_Anexos.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Anexos.Name = "layoutControlGroup_Anexos";
            this.layoutControlGroup_Anexos.Size = new System.Drawing.Size(1083, 515);
            resources.ApplyResources(this.layoutControlGroup_Anexos, "layoutControlGroup_Anexos");
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.panelControl_Anexos;
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(1083, 515);
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlGroup_Log
            // 
            this.layoutControlGroup_Log.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup_Log.CaptionImageOptions.SvgImage")));
            this.layoutControlGroup_Log.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.layoutControlGroup_Log.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem7});
            this.layoutControlGroup_Log.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Log.Name = "layoutControlGroup_Log";
            this.layoutControlGroup_Log.Size = new System.Drawing.Size(1083, 515);
            resources.ApplyResources(this.layoutControlGroup_Log, "layoutControlGroup_Log");
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.panelControl_Log;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(1083, 515);
            this.layoutControlItem7.TextVisible = false;
            // 
            // panelControl_Botoes
            // 
            this.panelControl_Botoes.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Botoes.Controls.Add(this.dropDownButton_Imprimir);
            this.panelControl_Botoes.Controls.Add(this.labelControl_Criacao);
            this.panelControl_Botoes.Controls.Add(this.caltarixSessao_Detalhe_Criacao);
            this.panelControl_Botoes.Controls.Add(this.simpleButton_Salvar);
            this.panelControl_Botoes.Controls.Add(this.simpleButton_Fechar);
            resources.ApplyResources(this.panelControl_Botoes, "panelControl_Botoes");
            this.panelControl_Botoes.Name = "panelControl_Botoes";
            // 
            // dropDownButton_Imprimir
            // 
            this.dropDownButton_Imprimir.Appearance.Options.UseTextOptions = true;
            this.dropDownButton_Imprimir.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.dropDownButton_Imprimir.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.dropDownButton_Imprimir.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("dropDownButton_Imprimir.ImageOptions.SvgImage")));
            this.dropDownButton_Imprimir.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            resources.ApplyResources(this.dropDownButton_Imprimir, "dropDownButton_Imprimir");
            this.dropDownButton_Imprimir.Name = "dropDownButton_Imprimir";
            // 
            // labelControl_Criacao
            // 
            resources.ApplyResources(this.labelControl_Criacao, "labelControl_Criacao");
            this.labelControl_Criacao.Name = "labelControl_Criacao";
            // 
            // simpleButton_Salvar
            // 
            resources.ApplyResources(this.simpleButton_Salvar, "simpleButton_Salvar");
            this.simpleButton_Salvar.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("simpleButton_Salvar.Appearance.Font")));
            this.simpleButton_Salvar.Appearance.Options.UseFont = true;
            this.simpleButton_Salvar.Name = "simpleButton_Salvar";
            // 
            // simpleButton_Fechar
            // 
            resources.ApplyResources(this.simpleButton_Fechar, "simpleButton_Fechar");
            this.simpleButton_Fechar.Name = "simpleButton_Fechar";
            // 
            // svgImageCollection
            // 
            this.svgImageCollection.Add("inserttreeview", "image://svgimages/dashboards/inserttreeview.svg");
            // 
            // caltarixSessao_Detalhe_Criacao
            // 
            resources.ApplyResources(this.caltarixSessao_Detalhe_Criacao, "caltarixSessao_Detalhe_Criacao");
            this.caltarixSessao_Detalhe_Criacao.CALTARIX_Data = new System.DateTime(((long)(0)));
            this.caltarixSessao_Detalhe_Criacao.CALTARIX_Sessao = null;
            this.caltarixSessao_Detalhe_Criacao.Name = "caltarixSessao_Detalhe_Criacao";
            // 
            // frmOrdem_Producao
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.panelControl_Botoes);
            this.Name = "frmOrdem_Producao";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Apontamentos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Anexos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Descritivo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Componentes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Qualidade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Ficha_Tecnica)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Log)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Programacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Geral)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_MP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Producao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Qualidade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Apontamentos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Ficha_Tecnica)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Anexos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Log)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Botoes)).EndInit();
            this.panelControl_Botoes.ResumeLayout(false);
            this.panelControl_Botoes.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_MP;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Producao;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Ficha_Tecnica;
        private DevExpress.XtraEditors.PanelControl panelControl_Programacao;
        private DevExpress.XtraEditors.PanelControl panelControl_Descritivo;
        private DevExpress.XtraEditors.PanelControl panelControl_Componentes;
        private DevExpress.XtraEditors.PanelControl panelControl_Geral;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.PanelControl panelControl_Ficha_Tecnica;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private BriveVan.Componentes.CALTARIXErro.caltarixErro caltarixErro;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Apontamentos;
        private DevExpress.XtraEditors.PanelControl panelControl_Apontamentos;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraEditors.PanelControl panelControl_Log;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Log;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraEditors.PanelControl panelControl_Botoes;
        private DevExpress.XtraEditors.LabelControl labelControl_Criacao;
        private BriveVan.Componentes.CALTARIXSessaoDetalhe.CALTARIXSessaoDetalhe caltarixSessao_Detalhe_Criacao;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Salvar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Fechar;
        private DevExpress.Utils.SvgImageCollection svgImageCollection;
        private DevExpress.XtraEditors.DropDownButton dropDownButton_Imprimir;
        private BriveVan.Componentes.CALTARIXCustomRPT.CALTARIXCustomRPT caltarixCustomRPT;
        private DevExpress.XtraEditors.PanelControl panelControl_Anexos;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Anexos;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Qualidade;
        private DevExpress.XtraEditors.PanelControl panelControl_Qualidade;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
    }
}
