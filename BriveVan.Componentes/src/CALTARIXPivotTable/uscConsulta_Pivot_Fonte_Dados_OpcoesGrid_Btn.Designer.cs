namespace BriveVan.Componentes.CALTARIXPivotTable
{
    partial class uscConsulta_Pivot_Fonte_Dados_OpcoesGrid_Btn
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscConsulta_Pivot_Fonte_Dados_OpcoesGrid_Btn));
            this.panelControl_Fundo = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton_BestFit = new DevExpress.XtraEditors.SimpleButton();
            this.checkButton_AutoWidth = new DevExpress.XtraEditors.CheckButton();
            this.checkButton_Zebrar = new DevExpress.XtraEditors.CheckButton();
            this.checkButton_LinhaHorizontal = new DevExpress.XtraEditors.CheckButton();
            this.checkButton_LinhaVertical = new DevExpress.XtraEditors.CheckButton();
            this.checkButton_Agrupamento = new DevExpress.XtraEditors.CheckButton();
            this.checkButton_Find = new DevExpress.XtraEditors.CheckButton();
            this.checkButton_AutoFiltro = new DevExpress.XtraEditors.CheckButton();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Fundo)).BeginInit();
            this.panelControl_Fundo.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelControl_Fundo
            // 
            this.panelControl_Fundo.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Fundo.Controls.Add(this.simpleButton_BestFit);
            this.panelControl_Fundo.Controls.Add(this.checkButton_AutoWidth);
            this.panelControl_Fundo.Controls.Add(this.checkButton_Zebrar);
            this.panelControl_Fundo.Controls.Add(this.checkButton_LinhaHorizontal);
            this.panelControl_Fundo.Controls.Add(this.checkButton_LinhaVertical);
            this.panelControl_Fundo.Controls.Add(this.checkButton_Agrupamento);
            this.panelControl_Fundo.Controls.Add(this.checkButton_Find);
            this.panelControl_Fundo.Controls.Add(this.checkButton_AutoFiltro);
            resources.ApplyResources(this.panelControl_Fundo, "panelControl_Fundo");
            this.panelControl_Fundo.Name = "panelControl_Fundo";
            // 
            // simpleButton_BestFit
            // 
            this.simpleButton_BestFit.Appearance.Options.UseTextOptions = true;
            this.simpleButton_BestFit.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.simpleButton_BestFit, "simpleButton_BestFit");
            this.simpleButton_BestFit.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_BestFit.ImageOptions.ImageToTextIndent = 5;
            this.simpleButton_BestFit.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.simpleButton_BestFit.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_BestFit.ImageOptions.SvgImage")));
            this.simpleButton_BestFit.ImageOptions.SvgImageSize = new System.Drawing.Size(18, 18);
            this.simpleButton_BestFit.Name = "simpleButton_BestFit";
            this.simpleButton_BestFit.TabStop = false;
            // 
            // checkButton_AutoWidth
            // 
            this.checkButton_AutoWidth.Appearance.Options.UseTextOptions = true;
            this.checkButton_AutoWidth.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.checkButton_AutoWidth, "checkButton_AutoWidth");
            this.checkButton_AutoWidth.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.checkButton_AutoWidth.ImageOptions.ImageToTextIndent = 5;
            this.checkButton_AutoWidth.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("checkButton_AutoWidth.ImageOptions.SvgImage")));
            this.checkButton_AutoWidth.ImageOptions.SvgImageSize = new System.Drawing.Size(18, 18);
            this.checkButton_AutoWidth.Name = "checkButton_AutoWidth";
            // 
            // checkButton_Zebrar
            // 
            this.checkButton_Zebrar.Appearance.Options.UseTextOptions = true;
            this.checkButton_Zebrar.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.checkButton_Zebrar, "checkButton_Zebrar");
            this.checkButton_Zebrar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.checkButton_Zebrar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("checkButton_Zebrar.ImageOptions.SvgImage")));
            this.checkButton_Zebrar.ImageOptions.SvgImageSize = new System.Drawing.Size(18, 18);
            this.checkButton_Zebrar.Name = "checkButton_Zebrar";
            // 
            // checkButton_LinhaHorizontal
            // 
            this.checkButton_LinhaHorizontal.Appearance.Options.UseTextOptions = true;
            this.checkButton_LinhaHorizontal.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.checkButton_LinhaHorizontal, "checkButton_LinhaHorizontal");
            this.checkButton_LinhaHorizontal.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.checkButton_LinhaHorizontal.ImageOptions.ImageToTextIndent = 5;
            this.checkButton_LinhaHorizontal.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("checkButton_LinhaHorizontal.ImageOptions.SvgImage")));
            this.checkButton_LinhaHorizontal.ImageOptions.SvgImageSize = new System.Drawing.Size(18, 18);
            this.checkButton_LinhaHorizontal.Name = "checkButton_LinhaHorizontal";
            // 
            // checkButton_LinhaVertical
            // 
            this.checkButton_LinhaVertical.Appearance.Options.UseTextOptions = true;
            this.checkButton_LinhaVertical.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.checkButton_LinhaVertical, "checkButton_LinhaVertical");
            this.checkButton_LinhaVertical.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.checkButton_LinhaVertical.ImageOptions.ImageToTextIndent = 5;
            this.checkButton_LinhaVertical.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("checkButton_LinhaVertical.ImageOptions.SvgImage")));
            this.checkButton_LinhaVertical.ImageOptions.SvgImageSize = new System.Drawing.Size(18, 18);
            this.checkButton_LinhaVertical.Name = "checkButton_LinhaVertical";
            // 
            // checkButton_Agrupamento
            // 
            this.checkButton_Agrupamento.Appearance.Options.UseTextOptions = true;
            this.checkButton_Agrupamento.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.checkButton_Agrupamento, "checkButton_Agrupamento");
            this.checkButton_Agrupamento.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.checkButton_Agrupamento.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("checkButton_Agrupamento.ImageOptions.SvgImage")));
            this.checkButton_Agrupamento.ImageOptions.SvgImageSize = new System.Drawing.Size(18, 18);
            this.checkButton_Agrupamento.Name = "checkButton_Agrupamento";
            // 
            // checkButton_Find
            // 
            this.checkButton_Find.Appearance.Options.UseTextOptions = true;
            this.checkButton_Find.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.checkButton_Find, "checkButton_Find");
            this.checkButton_Find.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.checkButton_Find.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("checkButton_Find.ImageOptions.SvgImage")));
            this.checkButton_Find.ImageOptions.SvgImageSize = new System.Drawing.Size(18, 18);
            this.checkButton_Find.Name = "checkButton_Find";
            // 
            // checkButton_AutoFiltro
            // 
            this.checkButton_AutoFiltro.Appearance.Options.UseTextOptions = true;
            this.checkButton_AutoFiltro.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.checkButton_AutoFiltro, "checkButton_AutoFiltro");
            this.checkButton_AutoFiltro.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.checkButton_AutoFiltro.ImageOptions.ImageToTextIndent = 0;
            this.checkButton_AutoFiltro.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("checkButton_AutoFiltro.ImageOptions.SvgImage")));
            this.checkButton_AutoFiltro.ImageOptions.SvgImageSize = new System.Drawing.Size(18, 18);
            this.checkButton_AutoFiltro.Name = "checkButton_AutoFiltro";
            // 
            // uscConsulta_Pivot_Fonte_Dados_OpcoesGrid_Btn
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelControl_Fundo);
            this.Name = "uscConsulta_Pivot_Fonte_Dados_OpcoesGrid_Btn";
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Fundo)).EndInit();
            this.panelControl_Fundo.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl_Fundo;
        private DevExpress.XtraEditors.CheckButton checkButton_AutoFiltro;
        private DevExpress.XtraEditors.CheckButton checkButton_LinhaVertical;
        private DevExpress.XtraEditors.CheckButton checkButton_Agrupamento;
        private DevExpress.XtraEditors.CheckButton checkButton_Find;
        private DevExpress.XtraEditors.CheckButton checkButton_Zebrar;
        private DevExpress.XtraEditors.CheckButton checkButton_LinhaHorizontal;
        private DevExpress.XtraEditors.CheckButton checkButton_AutoWidth;
        private DevExpress.XtraEditors.SimpleButton simpleButton_BestFit;
    }
}
