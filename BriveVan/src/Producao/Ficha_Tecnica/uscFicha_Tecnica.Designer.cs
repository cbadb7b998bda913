namespace BriveVan.Producao.Ficha_Tecnica
{
    partial class uscFicha_Tecnica
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscFicha_Tecnica));
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.xtraUserControl_OndeUsado = new DevExpress.XtraEditors.XtraUserControl();
            this.xtraUserControl_Resumo = new DevExpress.XtraEditors.XtraUserControl();
            this.xtraUserControl_Rotas = new DevExpress.XtraEditors.XtraUserControl();
            this.simpleButton_Detalhes = new DevExpress.XtraEditors.SimpleButton();
            this.caltarixFiltro_Produto_Persistencia_Single = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Produto_Persistencia_Single();
            this.xtraUserControl_Estrutura = new DevExpress.XtraEditors.XtraUserControl();
            this.xtraUserControl_Estrutura_Explodida = new DevExpress.XtraEditors.XtraUserControl();
            this.xtraUserControl_Comparar = new DevExpress.XtraEditors.XtraUserControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.tabbedControlGroup_Tab = new DevExpress.XtraLayout.TabbedControlGroup();
            this.layoutControlGroup_Estrutura = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Estrutura_Explodida = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Rota = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Resumo = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_OndeUsado = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Comparar = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup_Tab)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Estrutura)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Estrutura_Explodida)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Rota)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Resumo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_OndeUsado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Comparar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.xtraUserControl_OndeUsado);
            this.layoutControl_Principal.Controls.Add(this.xtraUserControl_Resumo);
            this.layoutControl_Principal.Controls.Add(this.xtraUserControl_Rotas);
            this.layoutControl_Principal.Controls.Add(this.simpleButton_Detalhes);
            this.layoutControl_Principal.Controls.Add(this.caltarixFiltro_Produto_Persistencia_Single);
            this.layoutControl_Principal.Controls.Add(this.xtraUserControl_Estrutura);
            this.layoutControl_Principal.Controls.Add(this.xtraUserControl_Estrutura_Explodida);
            this.layoutControl_Principal.Controls.Add(this.xtraUserControl_Comparar);
            resources.ApplyResources(this.layoutControl_Principal, "layoutControl_Principal");
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(415, 399, 650, 400);
            this.layoutControl_Principal.Root = this.Root;
            // 
            // xtraUserControl_OndeUsado
            // 
            resources.ApplyResources(this.xtraUserControl_OndeUsado, "xtraUserControl_OndeUsado");
            this.xtraUserControl_OndeUsado.Name = "xtraUserControl_OndeUsado";
            // 
            // xtraUserControl_Resumo
            // 
            resources.ApplyResources(this.xtraUserControl_Resumo, "xtraUserControl_Resumo");
            this.xtraUserControl_Resumo.Name = "xtraUserControl_Resumo";
            // 
            // xtraUserControl_Rotas
            // 
            resources.ApplyResources(this.xtraUserControl_Rotas, "xtraUserControl_Rotas");
            this.xtraUserControl_Rotas.Name = "xtraUserControl_Rotas";
            // 
            // simpleButton_Detalhes
            // 
            resources.ApplyResources(this.simpleButton_Detalhes, "simpleButton_Detalhes");
            this.simpleButton_Detalhes.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Detalhes.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Detalhes.ImageOptions.SvgImage")));
            this.simpleButton_Detalhes.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Detalhes.Name = "simpleButton_Detalhes";
            this.simpleButton_Detalhes.StyleController = this.layoutControl_Principal;
            // 
            // caltarixFiltro_Produto_Persistencia_Single
            // 
            this.caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Complemento_WHERE = "";
            this.caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Filial_Interceptacao = "";
            this.caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Produto = null;
            this.caltarixFiltro_Produto_Persistencia_Single.CALTARIX_ReadOnly = false;
            resources.ApplyResources(this.caltarixFiltro_Produto_Persistencia_Single, "caltarixFiltro_Produto_Persistencia_Single");
            this.caltarixFiltro_Produto_Persistencia_Single.Name = "caltarixFiltro_Produto_Persistencia_Single";
            // 
            // xtraUserControl_Estrutura
            // 
            resources.ApplyResources(this.xtraUserControl_Estrutura, "xtraUserControl_Estrutura");
            this.xtraUserControl_Estrutura.Name = "xtraUserControl_Estrutura";
            // 
            // xtraUserControl_Estrutura_Explodida
            // 
            resources.ApplyResources(this.xtraUserControl_Estrutura_Explodida, "xtraUserControl_Estrutura_Explodida");
            this.xtraUserControl_Estrutura_Explodida.Name = "xtraUserControl_Estrutura_Explodida";
            // 
            // xtraUserControl_Comparar
            // 
            resources.ApplyResources(this.xtraUserControl_Comparar, "xtraUserControl_Comparar");
            this.xtraUserControl_Comparar.Name = "xtraUserControl_Comparar";
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup1,
            this.tabbedControlGroup_Tab});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(1106, 618);
            this.Root.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.AppearanceGroup.Font = ((System.Drawing.Font)(resources.GetObject("layoutControlGroup1.AppearanceGroup.Font")));
            this.layoutControlGroup1.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3,
            this.layoutControlItem1});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(1106, 53);
            resources.ApplyResources(this.layoutControlGroup1, "layoutControlGroup1");
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.caltarixFiltro_Produto_Persistencia_Single;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(0, 26);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(104, 26);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(998, 26);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.simpleButton_Detalhes;
            this.layoutControlItem1.Location = new System.Drawing.Point(998, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(102, 26);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(102, 26);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(102, 26);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.TextVisible = false;
            // 
            // tabbedControlGroup_Tab
            // 
            this.tabbedControlGroup_Tab.Location = new System.Drawing.Point(0, 53);
            this.tabbedControlGroup_Tab.Name = "tabbedControlGroup_Tab";
            this.tabbedControlGroup_Tab.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.tabbedControlGroup_Tab.SelectedTabPage = this.layoutControlGroup_Estrutura;
            this.tabbedControlGroup_Tab.Size = new System.Drawing.Size(1106, 565);
            this.tabbedControlGroup_Tab.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup_Estrutura,
            this.layoutControlGroup_Estrutura_Explodida,
            this.layoutControlGroup_Rota,
            this.layoutControlGroup_Resumo,
            this.layoutControlGroup_OndeUsado,
            this.layoutControlGroup_Comparar});
            // 
            // layoutControlGroup_Estrutura
            // 
            this.layoutControlGroup_Estrutura.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.layoutControlGroup_Estrutura.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2});
            this.layoutControlGroup_Estrutura.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Estrutura.Name = "layoutControlGroup_Estrutura";
            this.layoutControlGroup_Estrutura.Size = new System.Drawing.Size(1100, 533);
            resources.ApplyResources(this.layoutControlGroup_Estrutura, "layoutControlGroup_Estrutura");
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.xtraUserControl_Estrutura;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(1100, 533);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlGroup_Estrutura_Explodida
            // 
            this.layoutControlGroup_Estrutura_Explodida.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup_Estrutura_Explodida.CaptionImageOptions.SvgImage")));
            this.layoutControlGroup_Estrutura_Explodida.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.layoutControlGroup_Estrutura_Explodida.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem7});
            this.layoutControlGroup_Estrutura_Explodida.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Estrutura_Explodida.Name = "layoutControlGroup_Estrutura_Explodida";
            this.layoutControlGroup_Estrutura_Explodida.Size = new System.Drawing.Size(1100, 533);
            resources.ApplyResources(this.layoutControlGroup_Estrutura_Explodida, "layoutControlGroup_Estrutura_Explodida");
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.xtraUserControl_Estrutura_Explodida;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(1100, 533);
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlGroup_Rota
            // 
            this.layoutControlGroup_Rota.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup_Rota.CaptionImageOptions.SvgImage")));
            this.layoutControlGroup_Rota.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.layoutControlGroup_Rota.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem4});
            this.layoutControlGroup_Rota.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Rota.Name = "layoutControlGroup_Rota";
            this.layoutControlGroup_Rota.Size = new System.Drawing.Size(1100, 533);
            resources.ApplyResources(this.layoutControlGroup_Rota, "layoutControlGroup_Rota");
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.xtraUserControl_Rotas;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(1100, 533);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlGroup_Resumo
            // 
            this.layoutControlGroup_Resumo.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup_Resumo.CaptionImageOptions.SvgImage")));
            this.layoutControlGroup_Resumo.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.layoutControlGroup_Resumo.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem5});
            this.layoutControlGroup_Resumo.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Resumo.Name = "layoutControlGroup_Resumo";
            this.layoutControlGroup_Resumo.Size = new System.Drawing.Size(1100, 533);
            resources.ApplyResources(this.layoutControlGroup_Resumo, "layoutControlGroup_Resumo");
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.xtraUserControl_Resumo;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(1100, 533);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlGroup_OndeUsado
            // 
            this.layoutControlGroup_OndeUsado.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup_OndeUsado.CaptionImageOptions.SvgImage")));
            this.layoutControlGroup_OndeUsado.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            resources.ApplyResources(this.layoutControlGroup_OndeUsado, "layoutControlGroup_OndeUsado");
            this.layoutControlGroup_OndeUsado.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem6});
            this.layoutControlGroup_OndeUsado.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_OndeUsado.Name = "layoutControlGroup_OndeUsado";
            this.layoutControlGroup_OndeUsado.Size = new System.Drawing.Size(1100, 533);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.xtraUserControl_OndeUsado;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(1100, 533);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlGroup_Comparar
            // 
            this.layoutControlGroup_Comparar.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup_Comparar.CaptionImageOptions.SvgImage")));
            this.layoutControlGroup_Comparar.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.layoutControlGroup_Comparar.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem8});
            this.layoutControlGroup_Comparar.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Comparar.Name = "layoutControlGroup_Comparar";
            this.layoutControlGroup_Comparar.Size = new System.Drawing.Size(1100, 533);
            resources.ApplyResources(this.layoutControlGroup_Comparar, "layoutControlGroup_Comparar");
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.xtraUserControl_Comparar;
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(1100, 533);
            this.layoutControlItem8.TextVisible = false;
            // 
            // uscFicha_Tecnica
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl_Principal);
            this.Name = "uscFicha_Tecnica";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup_Tab)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Estrutura)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Estrutura_Explodida)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Rota)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Resumo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_OndeUsado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Comparar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Estrutura;
        private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup_Tab;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Estrutura;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Produto_Persistencia_Single caltarixFiltro_Produto_Persistencia_Single;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Detalhes;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Estrutura_Explodida;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Estrutura_Explodida;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Rota;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Rotas;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Resumo;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Resumo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_OndeUsado;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_OndeUsado;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Comparar;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Comparar;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
    }
}
