namespace BriveVan._Especifico.FENVETOR.Navegador_Imagens
{
    partial class uscNavegador_Imagens_Config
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
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.progressBarControl_Progresso = new DevExpress.XtraEditors.ProgressBarControl();
            this.textEdit_Caminho = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton_Indexar = new DevExpress.XtraEditors.SimpleButton();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Progresso = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl_Progresso.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Caminho.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Progresso)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.progressBarControl_Progresso);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Caminho);
            this.layoutControl_Principal.Controls.Add(this.simpleButton_Indexar);
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(826, 436);
            this.layoutControl_Principal.TabIndex = 0;
            this.layoutControl_Principal.Text = "layoutControl1";
            // 
            // progressBarControl_Progresso
            // 
            this.progressBarControl_Progresso.Location = new System.Drawing.Point(12, 38);
            this.progressBarControl_Progresso.Name = "progressBarControl_Progresso";
            this.progressBarControl_Progresso.Size = new System.Drawing.Size(802, 18);
            this.progressBarControl_Progresso.StyleController = this.layoutControl_Principal;
            this.progressBarControl_Progresso.TabIndex = 6;
            // 
            // textEdit_Caminho
            // 
            this.textEdit_Caminho.EditValue = "Z:\\CATÁLOGOS\\POR FORNECEDOR\\";
            this.textEdit_Caminho.Location = new System.Drawing.Point(74, 12);
            this.textEdit_Caminho.Name = "textEdit_Caminho";
            this.textEdit_Caminho.Size = new System.Drawing.Size(542, 20);
            this.textEdit_Caminho.StyleController = this.layoutControl_Principal;
            this.textEdit_Caminho.TabIndex = 5;
            // 
            // simpleButton_Indexar
            // 
            this.simpleButton_Indexar.Location = new System.Drawing.Point(620, 12);
            this.simpleButton_Indexar.Name = "simpleButton_Indexar";
            this.simpleButton_Indexar.Size = new System.Drawing.Size(194, 22);
            this.simpleButton_Indexar.StyleController = this.layoutControl_Principal;
            this.simpleButton_Indexar.TabIndex = 4;
            this.simpleButton_Indexar.Text = "Indexar Imagens";
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem1,
            this.emptySpaceItem2,
            this.layoutControlItem2,
            this.layoutControlItem1,
            this.layoutControlItem_Progresso});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(826, 436);
            this.Root.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 104);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(806, 312);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 64);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(806, 40);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.textEdit_Caminho;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(608, 26);
            this.layoutControlItem2.Text = "Pasta Base:";
            this.layoutControlItem2.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(57, 13);
            this.layoutControlItem2.TextToControlDistance = 5;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.simpleButton_Indexar;
            this.layoutControlItem1.Location = new System.Drawing.Point(608, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(198, 26);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(198, 26);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(198, 26);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem_Progresso
            // 
            this.layoutControlItem_Progresso.AppearanceItemCaption.Options.UseTextOptions = true;
            this.layoutControlItem_Progresso.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.layoutControlItem_Progresso.Control = this.progressBarControl_Progresso;
            this.layoutControlItem_Progresso.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem_Progresso.MaxSize = new System.Drawing.Size(0, 38);
            this.layoutControlItem_Progresso.MinSize = new System.Drawing.Size(97, 38);
            this.layoutControlItem_Progresso.Name = "layoutControlItem_Progresso";
            this.layoutControlItem_Progresso.Size = new System.Drawing.Size(806, 38);
            this.layoutControlItem_Progresso.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Progresso.Text = "Aguardando";
            this.layoutControlItem_Progresso.TextLocation = DevExpress.Utils.Locations.Bottom;
            this.layoutControlItem_Progresso.TextSize = new System.Drawing.Size(59, 13);
            // 
            // uscNavegador_Imagens_Config
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl_Principal);
            this.Name = "uscNavegador_Imagens_Config";
            this.Size = new System.Drawing.Size(826, 436);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl_Progresso.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Caminho.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Progresso)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Indexar;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraEditors.ProgressBarControl progressBarControl_Progresso;
        private DevExpress.XtraEditors.TextEdit textEdit_Caminho;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Progresso;
    }
}
