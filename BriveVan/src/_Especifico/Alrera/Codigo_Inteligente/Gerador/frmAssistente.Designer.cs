namespace BriveVan._Especifico.Alrera.Codigo_Inteligente.Gerador
{
    partial class frmAssistente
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAssistente));
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.xtraUserControl_Step = new DevExpress.XtraEditors.XtraUserControl();
            this.panelControl_Botoes = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton_Cancelar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Anterior = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Proximo = new DevExpress.XtraEditors.SimpleButton();
            this.xtraUserControl_Progresso = new DevExpress.XtraEditors.XtraUserControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Progresso = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Botoes = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Botoes)).BeginInit();
            this.panelControl_Botoes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Progresso)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Botoes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            this.layoutControl.Controls.Add(this.xtraUserControl_Step);
            this.layoutControl.Controls.Add(this.panelControl_Botoes);
            this.layoutControl.Controls.Add(this.xtraUserControl_Progresso);
            this.layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl.Location = new System.Drawing.Point(0, 0);
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(49, 379, 650, 400);
            this.layoutControl.Root = this.Root;
            this.layoutControl.Size = new System.Drawing.Size(952, 621);
            this.layoutControl.TabIndex = 0;
            this.layoutControl.Text = "layoutControl1";
            // 
            // xtraUserControl_Step
            // 
            this.xtraUserControl_Step.Location = new System.Drawing.Point(300, 2);
            this.xtraUserControl_Step.Name = "xtraUserControl_Step";
            this.xtraUserControl_Step.Size = new System.Drawing.Size(650, 560);
            this.xtraUserControl_Step.TabIndex = 6;
            // 
            // panelControl_Botoes
            // 
            this.panelControl_Botoes.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Botoes.Controls.Add(this.simpleButton_Cancelar);
            this.panelControl_Botoes.Controls.Add(this.simpleButton_Anterior);
            this.panelControl_Botoes.Controls.Add(this.simpleButton_Proximo);
            this.panelControl_Botoes.Location = new System.Drawing.Point(300, 566);
            this.panelControl_Botoes.Name = "panelControl_Botoes";
            this.panelControl_Botoes.Size = new System.Drawing.Size(650, 53);
            this.panelControl_Botoes.TabIndex = 5;
            // 
            // simpleButton_Cancelar
            // 
            this.simpleButton_Cancelar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Cancelar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Cancelar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Cancelar.ImageOptions.SvgImage")));
            this.simpleButton_Cancelar.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Cancelar.Location = new System.Drawing.Point(314, 9);
            this.simpleButton_Cancelar.Name = "simpleButton_Cancelar";
            this.simpleButton_Cancelar.Size = new System.Drawing.Size(105, 35);
            this.simpleButton_Cancelar.TabIndex = 1;
            this.simpleButton_Cancelar.Text = "Cancelar";
            // 
            // simpleButton_Anterior
            // 
            this.simpleButton_Anterior.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Anterior.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Anterior.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Anterior.ImageOptions.SvgImage")));
            this.simpleButton_Anterior.ImageOptions.SvgImageSize = new System.Drawing.Size(17, 17);
            this.simpleButton_Anterior.Location = new System.Drawing.Point(425, 9);
            this.simpleButton_Anterior.Name = "simpleButton_Anterior";
            this.simpleButton_Anterior.Size = new System.Drawing.Size(105, 35);
            this.simpleButton_Anterior.TabIndex = 0;
            this.simpleButton_Anterior.Text = "Anterior";
            // 
            // simpleButton_Proximo
            // 
            this.simpleButton_Proximo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Proximo.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.RightCenter;
            this.simpleButton_Proximo.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Proximo.ImageOptions.SvgImage")));
            this.simpleButton_Proximo.ImageOptions.SvgImageSize = new System.Drawing.Size(17, 17);
            this.simpleButton_Proximo.Location = new System.Drawing.Point(536, 9);
            this.simpleButton_Proximo.Name = "simpleButton_Proximo";
            this.simpleButton_Proximo.Size = new System.Drawing.Size(105, 35);
            this.simpleButton_Proximo.TabIndex = 0;
            this.simpleButton_Proximo.Text = "Próximo";
            // 
            // xtraUserControl_Progresso
            // 
            this.xtraUserControl_Progresso.Location = new System.Drawing.Point(2, 2);
            this.xtraUserControl_Progresso.Name = "xtraUserControl_Progresso";
            this.xtraUserControl_Progresso.Size = new System.Drawing.Size(294, 617);
            this.xtraUserControl_Progresso.TabIndex = 4;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Progresso,
            this.layoutControlItem_Botoes,
            this.layoutControlItem1});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(952, 621);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Progresso
            // 
            this.layoutControlItem_Progresso.Control = this.xtraUserControl_Progresso;
            this.layoutControlItem_Progresso.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Progresso.MaxSize = new System.Drawing.Size(298, 0);
            this.layoutControlItem_Progresso.MinSize = new System.Drawing.Size(298, 5);
            this.layoutControlItem_Progresso.Name = "layoutControlItem_Progresso";
            this.layoutControlItem_Progresso.Size = new System.Drawing.Size(298, 621);
            this.layoutControlItem_Progresso.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Progresso.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Progresso.TextVisible = false;
            // 
            // layoutControlItem_Botoes
            // 
            this.layoutControlItem_Botoes.Control = this.panelControl_Botoes;
            this.layoutControlItem_Botoes.Location = new System.Drawing.Point(298, 564);
            this.layoutControlItem_Botoes.MaxSize = new System.Drawing.Size(0, 57);
            this.layoutControlItem_Botoes.MinSize = new System.Drawing.Size(5, 57);
            this.layoutControlItem_Botoes.Name = "layoutControlItem_Botoes";
            this.layoutControlItem_Botoes.Size = new System.Drawing.Size(654, 57);
            this.layoutControlItem_Botoes.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Botoes.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Botoes.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.xtraUserControl_Step;
            this.layoutControlItem1.Location = new System.Drawing.Point(298, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(654, 564);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // frmAssistente
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(952, 621);
            this.Controls.Add(this.layoutControl);
            this.Name = "frmAssistente";
            this.Text = "Gerador de Código";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Botoes)).EndInit();
            this.panelControl_Botoes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Progresso)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Botoes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Progresso;
        private DevExpress.XtraEditors.PanelControl panelControl_Botoes;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Anterior;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Proximo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Progresso;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Botoes;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancelar;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Step;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
    }
}
