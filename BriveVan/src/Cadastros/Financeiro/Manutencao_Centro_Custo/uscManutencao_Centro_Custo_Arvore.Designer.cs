namespace BriveVan.Cadastros.Financeiro.Manutencao_Centro_Custo
{
    partial class uscManutencao_Centro_Custo_Arvore
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraTreeList.TreeList treeList;
        private DevExpress.XtraEditors.LabelControl labelControl_Informativo;
        private DevExpress.XtraEditors.PanelControl panelControl_Comandos;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Colunas;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Imprimir;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Expandir;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Recolher;
        private DevExpress.XtraEditors.RadioGroup radioGroup_Situacao;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscManutencao_Centro_Custo_Arvore));
            this.treeList = new DevExpress.XtraTreeList.TreeList();
            this.labelControl_Informativo = new DevExpress.XtraEditors.LabelControl();
            this.panelControl_Comandos = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton_Colunas = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Imprimir = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Expandir = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Recolher = new DevExpress.XtraEditors.SimpleButton();
            this.radioGroup_Situacao = new DevExpress.XtraEditors.RadioGroup();
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Comandos)).BeginInit();
            this.panelControl_Comandos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Situacao.Properties)).BeginInit();
            this.SuspendLayout();

            // =================================================================
            // treeList
            // =================================================================
            this.treeList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeList.Location = new System.Drawing.Point(0, 78);
            this.treeList.Name = "treeList";
            this.treeList.Size = new System.Drawing.Size(860, 372);
            this.treeList.TabIndex = 2;

            // =================================================================
            // labelControl_Informativo
            // =================================================================
            this.labelControl_Informativo.Appearance.Options.UseTextOptions = true;
            this.labelControl_Informativo.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl_Informativo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl_Informativo.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl_Informativo.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelControl_Informativo.Location = new System.Drawing.Point(0, 0);
            this.labelControl_Informativo.Name = "labelControl_Informativo";
            this.labelControl_Informativo.Padding = new System.Windows.Forms.Padding(6);
            this.labelControl_Informativo.Size = new System.Drawing.Size(860, 40);
            this.labelControl_Informativo.TabIndex = 0;
            this.labelControl_Informativo.Text = "Dá um duplo clique em um Centro de Custo para Alterar ele.\r\n\r\nPara alterar agrup" +
    "amento, Arraste os Centros de Custo ou use Menu do Botão Direito do Mouse sobre o" +
    " Centro.";

            // =================================================================
            // panelControl_Comandos
            // =================================================================
            this.panelControl_Comandos.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Comandos.Controls.Add(this.simpleButton_Colunas);
            this.panelControl_Comandos.Controls.Add(this.simpleButton_Imprimir);
            this.panelControl_Comandos.Controls.Add(this.simpleButton_Expandir);
            this.panelControl_Comandos.Controls.Add(this.simpleButton_Recolher);
            this.panelControl_Comandos.Controls.Add(this.radioGroup_Situacao);
            this.panelControl_Comandos.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Comandos.Location = new System.Drawing.Point(0, 40);
            this.panelControl_Comandos.Name = "panelControl_Comandos";
            this.panelControl_Comandos.Padding = new System.Windows.Forms.Padding(2);
            this.panelControl_Comandos.Size = new System.Drawing.Size(860, 38);
            this.panelControl_Comandos.TabIndex = 1;

            // =================================================================
            // simpleButton_Colunas
            // =================================================================
            this.simpleButton_Colunas.Dock = System.Windows.Forms.DockStyle.Left;
            this.simpleButton_Colunas.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Colunas.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Colunas.ImageOptions.SvgImage")));
            this.simpleButton_Colunas.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Colunas.Location = new System.Drawing.Point(542, 2);
            this.simpleButton_Colunas.Name = "simpleButton_Colunas";
            this.simpleButton_Colunas.Size = new System.Drawing.Size(100, 34);
            this.simpleButton_Colunas.TabIndex = 4;
            this.simpleButton_Colunas.Text = "Colunas";

            // =================================================================
            // simpleButton_Imprimir
            // =================================================================
            this.simpleButton_Imprimir.Dock = System.Windows.Forms.DockStyle.Left;
            this.simpleButton_Imprimir.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Imprimir.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Imprimir.ImageOptions.SvgImage")));
            this.simpleButton_Imprimir.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Imprimir.Location = new System.Drawing.Point(442, 2);
            this.simpleButton_Imprimir.Name = "simpleButton_Imprimir";
            this.simpleButton_Imprimir.Size = new System.Drawing.Size(100, 34);
            this.simpleButton_Imprimir.TabIndex = 3;
            this.simpleButton_Imprimir.Text = "Imprimir";

            // =================================================================
            // simpleButton_Expandir
            // =================================================================
            this.simpleButton_Expandir.Dock = System.Windows.Forms.DockStyle.Left;
            this.simpleButton_Expandir.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Expandir.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Expandir.ImageOptions.SvgImage")));
            this.simpleButton_Expandir.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Expandir.Location = new System.Drawing.Point(342, 2);
            this.simpleButton_Expandir.Name = "simpleButton_Expandir";
            this.simpleButton_Expandir.Size = new System.Drawing.Size(100, 34);
            this.simpleButton_Expandir.TabIndex = 2;
            this.simpleButton_Expandir.Text = "Expandir";

            // =================================================================
            // simpleButton_Recolher
            // =================================================================
            this.simpleButton_Recolher.Dock = System.Windows.Forms.DockStyle.Left;
            this.simpleButton_Recolher.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Recolher.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Recolher.ImageOptions.SvgImage")));
            this.simpleButton_Recolher.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Recolher.Location = new System.Drawing.Point(242, 2);
            this.simpleButton_Recolher.Name = "simpleButton_Recolher";
            this.simpleButton_Recolher.Size = new System.Drawing.Size(100, 34);
            this.simpleButton_Recolher.TabIndex = 1;
            this.simpleButton_Recolher.Text = "Recolher";

            // =================================================================
            // radioGroup_Situacao
            // =================================================================
            this.radioGroup_Situacao.Dock = System.Windows.Forms.DockStyle.Left;
            this.radioGroup_Situacao.EditValue = "ATIVOS";
            this.radioGroup_Situacao.Location = new System.Drawing.Point(2, 2);
            this.radioGroup_Situacao.Name = "radioGroup_Situacao";
            this.radioGroup_Situacao.Properties.Columns = 2;
            this.radioGroup_Situacao.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("ATIVOS", "Só Ativos"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("TODOS", "Todos")});
            this.radioGroup_Situacao.Size = new System.Drawing.Size(240, 34);
            this.radioGroup_Situacao.TabIndex = 0;

            // =================================================================
            // uscManutencao_Centro_Custo_Arvore
            // =================================================================
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.treeList);
            this.Controls.Add(this.panelControl_Comandos);
            this.Controls.Add(this.labelControl_Informativo);
            this.Name = "uscManutencao_Centro_Custo_Arvore";
            this.Size = new System.Drawing.Size(860, 450);
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Comandos)).EndInit();
            this.panelControl_Comandos.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Situacao.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
