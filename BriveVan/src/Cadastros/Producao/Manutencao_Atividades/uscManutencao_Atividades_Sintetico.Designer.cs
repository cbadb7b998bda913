namespace BriveVan.Cadastros.Producao.Manutencao_Atividades
{
    partial class uscManutencao_Atividades_Sintetico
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscManutencao_Atividades_Sintetico));
            this.treeList = new DevExpress.XtraTreeList.TreeList();
            this.svgImageCollection = new DevExpress.Utils.SvgImageCollection(this.components);
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton_Colunas = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Imprimir = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Expandir = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Recolher = new DevExpress.XtraEditors.SimpleButton();
            this.radioGroup_Situacao = new DevExpress.XtraEditors.RadioGroup();
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Situacao.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // treeList
            // 
            resources.ApplyResources(this.treeList, "treeList");
            this.treeList.Name = "treeList";
            // 
            // svgImageCollection
            // 
            this.svgImageCollection.Add("bo_address", "image://svgimages/business objects/bo_address.svg");
            this.svgImageCollection.Add("bo_dashboard", "image://svgimages/business objects/bo_dashboard.svg");
            this.svgImageCollection.Add("bo_list", "image://svgimages/business objects/bo_list.svg");
            this.svgImageCollection.Add("snapinsertheader", "image://svgimages/snap/snapinsertheader.svg");
            this.svgImageCollection.Add("insertgroupfooter", "image://svgimages/snap/insertgroupfooter.svg");
            this.svgImageCollection.Add("security_visibility", "image://svgimages/icon builder/security_visibility.svg");
            this.svgImageCollection.Add("inserttreeview", "image://svgimages/dashboards/inserttreeview.svg");
            this.svgImageCollection.Add("actions_options", "image://svgimages/icon builder/actions_options.svg");
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.labelControl1.Appearance.Options.UseBackColor = true;
            this.labelControl1.Appearance.Options.UseTextOptions = true;
            this.labelControl1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.labelControl1.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.labelControl1.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("labelControl1.ImageOptions.SvgImage")));
            this.labelControl1.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            this.labelControl1.Name = "labelControl1";
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.simpleButton_Colunas);
            this.panelControl1.Controls.Add(this.simpleButton_Imprimir);
            this.panelControl1.Controls.Add(this.simpleButton_Expandir);
            this.panelControl1.Controls.Add(this.simpleButton_Recolher);
            this.panelControl1.Controls.Add(this.radioGroup_Situacao);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            // 
            // simpleButton_Colunas
            // 
            resources.ApplyResources(this.simpleButton_Colunas, "simpleButton_Colunas");
            this.simpleButton_Colunas.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Colunas.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Colunas.ImageOptions.SvgImage")));
            this.simpleButton_Colunas.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Colunas.Name = "simpleButton_Colunas";
            // 
            // simpleButton_Imprimir
            // 
            resources.ApplyResources(this.simpleButton_Imprimir, "simpleButton_Imprimir");
            this.simpleButton_Imprimir.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Imprimir.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Imprimir.ImageOptions.SvgImage")));
            this.simpleButton_Imprimir.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Imprimir.Name = "simpleButton_Imprimir";
            // 
            // simpleButton_Expandir
            // 
            resources.ApplyResources(this.simpleButton_Expandir, "simpleButton_Expandir");
            this.simpleButton_Expandir.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Expandir.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Expandir.ImageOptions.SvgImage")));
            this.simpleButton_Expandir.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Expandir.Name = "simpleButton_Expandir";
            // 
            // simpleButton_Recolher
            // 
            resources.ApplyResources(this.simpleButton_Recolher, "simpleButton_Recolher");
            this.simpleButton_Recolher.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Recolher.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Recolher.ImageOptions.SvgImage")));
            this.simpleButton_Recolher.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Recolher.Name = "simpleButton_Recolher";
            // 
            // radioGroup_Situacao
            // 
            resources.ApplyResources(this.radioGroup_Situacao, "radioGroup_Situacao");
            this.radioGroup_Situacao.Name = "radioGroup_Situacao";
            this.radioGroup_Situacao.Properties.ItemHorzAlignment = DevExpress.XtraEditors.RadioItemHorzAlignment.Near;
            this.radioGroup_Situacao.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetString("radioGroup_Situacao.Properties.Items"), resources.GetString("radioGroup_Situacao.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetString("radioGroup_Situacao.Properties.Items2"), resources.GetString("radioGroup_Situacao.Properties.Items3"))});
            // 
            // uscManutencao_Atividades_Sintetico
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.treeList);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.labelControl1);
            this.Name = "uscManutencao_Atividades_Sintetico";
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Situacao.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraTreeList.TreeList treeList;
        private DevExpress.Utils.SvgImageCollection svgImageCollection;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Recolher;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Imprimir;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Expandir;
        private DevExpress.XtraEditors.RadioGroup radioGroup_Situacao;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Colunas;
    }
}
