namespace BriveVan.Producao.Manutencao_OP.Ordem_Producao
{
    partial class frmOrdem_Producao_Dividir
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
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.labelControl_Mapa = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton_Mapa = new DevExpress.XtraEditors.SimpleButton();
            this.checkEdit_Gerar_Programacao = new DevExpress.XtraEditors.CheckEdit();
            this.textEdit_Quantidade = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Mapa = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Mapa_Situacao = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Gerar_Programacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Quantidade.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Mapa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Mapa_Situacao)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.labelControl_Mapa);
            this.layoutControl1.Controls.Add(this.simpleButton_Mapa);
            this.layoutControl1.Controls.Add(this.checkEdit_Gerar_Programacao);
            this.layoutControl1.Controls.Add(this.textEdit_Quantidade);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1137, 59, 650, 400);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(544, 96);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // labelControl_Mapa
            // 
            this.labelControl_Mapa.Location = new System.Drawing.Point(206, 60);
            this.labelControl_Mapa.Name = "labelControl_Mapa";
            this.labelControl_Mapa.Size = new System.Drawing.Size(326, 20);
            this.labelControl_Mapa.StyleController = this.layoutControl1;
            this.labelControl_Mapa.TabIndex = 7;
            // 
            // simpleButton_Mapa
            // 
            this.simpleButton_Mapa.Location = new System.Drawing.Point(12, 60);
            this.simpleButton_Mapa.Name = "simpleButton_Mapa";
            this.simpleButton_Mapa.Size = new System.Drawing.Size(190, 22);
            this.simpleButton_Mapa.StyleController = this.layoutControl1;
            this.simpleButton_Mapa.TabIndex = 6;
            this.simpleButton_Mapa.Text = "Posições do Mapa de Unidades...";
            // 
            // checkEdit_Gerar_Programacao
            // 
            this.checkEdit_Gerar_Programacao.Location = new System.Drawing.Point(12, 36);
            this.checkEdit_Gerar_Programacao.Name = "checkEdit_Gerar_Programacao";
            this.checkEdit_Gerar_Programacao.Properties.Caption = "Se a OP de origem estiver programada, a OP de destino também deve ser programada.";
            this.checkEdit_Gerar_Programacao.Size = new System.Drawing.Size(520, 20);
            this.checkEdit_Gerar_Programacao.StyleController = this.layoutControl1;
            this.checkEdit_Gerar_Programacao.TabIndex = 5;
            // 
            // textEdit_Quantidade
            // 
            this.textEdit_Quantidade.Location = new System.Drawing.Point(170, 12);
            this.textEdit_Quantidade.Name = "textEdit_Quantidade";
            this.textEdit_Quantidade.Size = new System.Drawing.Size(100, 20);
            this.textEdit_Quantidade.StyleController = this.layoutControl1;
            this.textEdit_Quantidade.TabIndex = 4;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem1,
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.emptySpaceItem2,
            this.layoutControlItem_Mapa,
            this.layoutControlItem_Mapa_Situacao});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 0);
            this.Root.Size = new System.Drawing.Size(544, 96);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Mapa
            // 
            this.layoutControlItem_Mapa.Control = this.simpleButton_Mapa;
            this.layoutControlItem_Mapa.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem_Mapa.MaxSize = new System.Drawing.Size(194, 26);
            this.layoutControlItem_Mapa.MinSize = new System.Drawing.Size(194, 26);
            this.layoutControlItem_Mapa.Name = "layoutControlItem_Mapa";
            this.layoutControlItem_Mapa.Size = new System.Drawing.Size(194, 26);
            this.layoutControlItem_Mapa.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Mapa.TextVisible = false;
            // 
            // layoutControlItem_Mapa_Situacao
            // 
            this.layoutControlItem_Mapa_Situacao.Control = this.labelControl_Mapa;
            this.layoutControlItem_Mapa_Situacao.Location = new System.Drawing.Point(194, 48);
            this.layoutControlItem_Mapa_Situacao.Name = "layoutControlItem_Mapa_Situacao";
            this.layoutControlItem_Mapa_Situacao.Size = new System.Drawing.Size(330, 26);
            this.layoutControlItem_Mapa_Situacao.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 74);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(524, 12);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.textEdit_Quantidade;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(262, 24);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(262, 24);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(262, 24);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "Quantidade da OP de Destino:";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(146, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.checkEdit_Gerar_Programacao;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(524, 24);
            this.layoutControlItem2.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.Location = new System.Drawing.Point(262, 0);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(262, 24);
            // 
            // frmOrdem_Producao_Dividir
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(544, 96);
            this.Controls.Add(this.layoutControl1);
            this.Name = "frmOrdem_Producao_Dividir";
            this.Text = "Dividir Ordem de Produção";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Gerar_Programacao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Quantidade.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Mapa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Mapa_Situacao)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.TextEdit textEdit_Quantidade;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Gerar_Programacao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Mapa;
        private DevExpress.XtraEditors.LabelControl labelControl_Mapa;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Mapa;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Mapa_Situacao;
    }
}
