namespace BriveVan.Cadastros.Materiais.Manutencao_Grupo_Produtos
{
    [global::System.ComponentModel.ToolboxItem(false)]
    partial class uscManutencao_Grupo_Produtos_Sintetico
    {

        private global::DevExpress.Utils.SvgImageCollection svgImageCollection;
        private global::DevExpress.XtraEditors.LabelControl labelControl1;



        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private global::System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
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
            this.components = new global::System.ComponentModel.Container();
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(uscManutencao_Grupo_Produtos_Sintetico));
            this.treeList = new global::DevExpress.XtraTreeList.TreeList();
            this.svgImageCollection = new global::DevExpress.Utils.SvgImageCollection(this.components);
            this.labelControl1 = new global::DevExpress.XtraEditors.LabelControl();
            this.panelControl1 = new global::DevExpress.XtraEditors.PanelControl();
            this.simpleButton_Colunas = new global::DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Imprimir = new global::DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Expandir = new global::DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Recolher = new global::DevExpress.XtraEditors.SimpleButton();
            this.radioGroup_Situacao = new global::DevExpress.XtraEditors.RadioGroup();
            ((global::System.ComponentModel.ISupportInitialize)(this.treeList)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.radioGroup_Situacao.Properties)).BeginInit();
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
            this.svgImageCollection.Add("bo_category", "image://svgimages/business objects/bo_category.svg");
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.BackColor = global::System.Drawing.SystemColors.Info;
            this.labelControl1.Appearance.Options.UseBackColor = true;
            this.labelControl1.Appearance.Options.UseTextOptions = true;
            this.labelControl1.Appearance.TextOptions.WordWrap = global::DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.BorderStyle = global::DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl1.ImageAlignToText = global::DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.labelControl1.ImageOptions.SvgImage = ((global::DevExpress.Utils.Svg.SvgImage)(resources.GetObject("labelControl1.ImageOptions.SvgImage")));
            this.labelControl1.ImageOptions.SvgImageSize = new global::System.Drawing.Size(24, 24);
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
            this.simpleButton_Colunas.ImageOptions.ImageToTextAlignment = global::DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Colunas.ImageOptions.SvgImage = ((global::DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Colunas.ImageOptions.SvgImage")));
            this.simpleButton_Colunas.ImageOptions.SvgImageSize = new global::System.Drawing.Size(20, 20);
            this.simpleButton_Colunas.Name = "simpleButton_Colunas";
            // 
            // simpleButton_Imprimir
            // 
            resources.ApplyResources(this.simpleButton_Imprimir, "simpleButton_Imprimir");
            this.simpleButton_Imprimir.ImageOptions.ImageToTextAlignment = global::DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Imprimir.ImageOptions.SvgImage = ((global::DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Imprimir.ImageOptions.SvgImage")));
            this.simpleButton_Imprimir.ImageOptions.SvgImageSize = new global::System.Drawing.Size(20, 20);
            this.simpleButton_Imprimir.Name = "simpleButton_Imprimir";
            // 
            // simpleButton_Expandir
            // 
            resources.ApplyResources(this.simpleButton_Expandir, "simpleButton_Expandir");
            this.simpleButton_Expandir.ImageOptions.ImageToTextAlignment = global::DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Expandir.ImageOptions.SvgImage = ((global::DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Expandir.ImageOptions.SvgImage")));
            this.simpleButton_Expandir.ImageOptions.SvgImageSize = new global::System.Drawing.Size(20, 20);
            this.simpleButton_Expandir.Name = "simpleButton_Expandir";
            // 
            // simpleButton_Recolher
            // 
            resources.ApplyResources(this.simpleButton_Recolher, "simpleButton_Recolher");
            this.simpleButton_Recolher.ImageOptions.ImageToTextAlignment = global::DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Recolher.ImageOptions.SvgImage = ((global::DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Recolher.ImageOptions.SvgImage")));
            this.simpleButton_Recolher.ImageOptions.SvgImageSize = new global::System.Drawing.Size(20, 20);
            this.simpleButton_Recolher.Name = "simpleButton_Recolher";
            // 
            // radioGroup_Situacao
            // 
            resources.ApplyResources(this.radioGroup_Situacao, "radioGroup_Situacao");
            this.radioGroup_Situacao.Name = "radioGroup_Situacao";
            this.radioGroup_Situacao.Properties.ItemHorzAlignment = global::DevExpress.XtraEditors.RadioItemHorzAlignment.Near;
            this.radioGroup_Situacao.Properties.Items.AddRange(new global::DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new global::DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetString("radioGroup_Situacao.Properties.Items"), resources.GetString("radioGroup_Situacao.Properties.Items1")),
            new global::DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetString("radioGroup_Situacao.Properties.Items2"), resources.GetString("radioGroup_Situacao.Properties.Items3"))});
            // 
            // uscManutencao_Grupo_Produtos_Sintetico
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.treeList);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.labelControl1);
            this.Name = "uscManutencao_Grupo_Produtos_Sintetico";
            ((global::System.ComponentModel.ISupportInitialize)(this.treeList)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.radioGroup_Situacao.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private global::DevExpress.XtraTreeList.TreeList treeList;
        private global::DevExpress.XtraEditors.PanelControl panelControl1;
        private global::DevExpress.XtraEditors.SimpleButton simpleButton_Recolher;
        private global::DevExpress.XtraEditors.SimpleButton simpleButton_Imprimir;
        private global::DevExpress.XtraEditors.SimpleButton simpleButton_Expandir;
        private global::DevExpress.XtraEditors.RadioGroup radioGroup_Situacao;
        private global::DevExpress.XtraEditors.SimpleButton simpleButton_Colunas;
    }
}
