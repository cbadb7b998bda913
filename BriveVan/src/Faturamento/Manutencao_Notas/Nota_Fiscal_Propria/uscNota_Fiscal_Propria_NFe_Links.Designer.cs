namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
    partial class uscNota_Fiscal_Propria_NFe_Links
    {
        /// <summary> 
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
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
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.memoEdit_QRCode = new DevExpress.XtraEditors.MemoEdit();
            this.simpleButton_Copiar_QRCode = new DevExpress.XtraEditors.SimpleButton();
            this.memoEdit_NFSe_URL = new DevExpress.XtraEditors.MemoEdit();
            this.simpleButton_Copiar_NFSe_URL = new DevExpress.XtraEditors.SimpleButton();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_QRCode = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Copiar_QRCode = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Copiar_QRCode_Acima = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem_Copiar_QRCode = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_NFSe_URL = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Copiar_NFSe_URL_Acima = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Copiar_NFSe_URL = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Copiar_NFSe_URL = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_QRCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_NFSe_URL.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_QRCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Copiar_QRCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Copiar_QRCode_Acima)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Copiar_QRCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_NFSe_URL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Copiar_NFSe_URL_Acima)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Copiar_NFSe_URL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Copiar_NFSe_URL)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.memoEdit_QRCode);
            this.layoutControl1.Controls.Add(this.simpleButton_Copiar_QRCode);
            this.layoutControl1.Controls.Add(this.memoEdit_NFSe_URL);
            this.layoutControl1.Controls.Add(this.simpleButton_Copiar_NFSe_URL);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(994, 60);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // memoEdit_QRCode
            // 
            this.memoEdit_QRCode.Location = new System.Drawing.Point(2, 18);
            this.memoEdit_QRCode.Name = "memoEdit_QRCode";
            this.memoEdit_QRCode.Properties.ReadOnly = true;
            this.memoEdit_QRCode.Size = new System.Drawing.Size(393, 40);
            this.memoEdit_QRCode.StyleController = this.layoutControl1;
            this.memoEdit_QRCode.TabIndex = 4;
            this.memoEdit_QRCode.TabStop = false;
            // 
            // simpleButton_Copiar_QRCode
            // 
            this.simpleButton_Copiar_QRCode.Enabled = false;
            this.simpleButton_Copiar_QRCode.Location = new System.Drawing.Point(399, 18);
            this.simpleButton_Copiar_QRCode.Name = "simpleButton_Copiar_QRCode";
            this.simpleButton_Copiar_QRCode.Size = new System.Drawing.Size(96, 22);
            this.simpleButton_Copiar_QRCode.StyleController = this.layoutControl1;
            this.simpleButton_Copiar_QRCode.TabIndex = 5;
            this.simpleButton_Copiar_QRCode.Text = "Copiar";
            // 
            // memoEdit_NFSe_URL
            // 
            this.memoEdit_NFSe_URL.Location = new System.Drawing.Point(499, 18);
            this.memoEdit_NFSe_URL.Name = "memoEdit_NFSe_URL";
            this.memoEdit_NFSe_URL.Properties.ReadOnly = true;
            this.memoEdit_NFSe_URL.Size = new System.Drawing.Size(393, 40);
            this.memoEdit_NFSe_URL.StyleController = this.layoutControl1;
            this.memoEdit_NFSe_URL.TabIndex = 6;
            this.memoEdit_NFSe_URL.TabStop = false;
            // 
            // simpleButton_Copiar_NFSe_URL
            // 
            this.simpleButton_Copiar_NFSe_URL.Enabled = false;
            this.simpleButton_Copiar_NFSe_URL.Location = new System.Drawing.Point(896, 18);
            this.simpleButton_Copiar_NFSe_URL.Name = "simpleButton_Copiar_NFSe_URL";
            this.simpleButton_Copiar_NFSe_URL.Size = new System.Drawing.Size(96, 22);
            this.simpleButton_Copiar_NFSe_URL.StyleController = this.layoutControl1;
            this.simpleButton_Copiar_NFSe_URL.TabIndex = 7;
            this.simpleButton_Copiar_NFSe_URL.Text = "Copiar";
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_QRCode,
            this.layoutControlItem_Copiar_QRCode,
            this.emptySpaceItem_Copiar_QRCode_Acima,
            this.emptySpaceItem_Copiar_QRCode,
            this.layoutControlItem_NFSe_URL,
            this.emptySpaceItem_Copiar_NFSe_URL_Acima,
            this.layoutControlItem_Copiar_NFSe_URL,
            this.emptySpaceItem_Copiar_NFSe_URL});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(994, 60);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_QRCode
            // 
            this.layoutControlItem_QRCode.Control = this.memoEdit_QRCode;
            this.layoutControlItem_QRCode.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_QRCode.Name = "layoutControlItem_QRCode";
            this.layoutControlItem_QRCode.Size = new System.Drawing.Size(397, 60);
            this.layoutControlItem_QRCode.Text = "QRCode NFC-e:";
            this.layoutControlItem_QRCode.TextLocation = DevExpress.Utils.Locations.Top;
            // 
            // layoutControlItem_Copiar_QRCode
            // 
            this.layoutControlItem_Copiar_QRCode.Control = this.simpleButton_Copiar_QRCode;
            this.layoutControlItem_Copiar_QRCode.Location = new System.Drawing.Point(397, 16);
            this.layoutControlItem_Copiar_QRCode.MaxSize = new System.Drawing.Size(100, 26);
            this.layoutControlItem_Copiar_QRCode.MinSize = new System.Drawing.Size(100, 26);
            this.layoutControlItem_Copiar_QRCode.Name = "layoutControlItem_Copiar_QRCode";
            this.layoutControlItem_Copiar_QRCode.Size = new System.Drawing.Size(100, 26);
            this.layoutControlItem_Copiar_QRCode.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Copiar_QRCode.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Copiar_QRCode.TextVisible = false;
            // 
            // emptySpaceItem_Copiar_QRCode_Acima
            // 
            this.emptySpaceItem_Copiar_QRCode_Acima.Location = new System.Drawing.Point(397, 0);
            this.emptySpaceItem_Copiar_QRCode_Acima.Name = "emptySpaceItem_Copiar_QRCode_Acima";
            this.emptySpaceItem_Copiar_QRCode_Acima.Size = new System.Drawing.Size(100, 16);
            // 
            // emptySpaceItem_Copiar_QRCode
            // 
            this.emptySpaceItem_Copiar_QRCode.Location = new System.Drawing.Point(397, 42);
            this.emptySpaceItem_Copiar_QRCode.Name = "emptySpaceItem_Copiar_QRCode";
            this.emptySpaceItem_Copiar_QRCode.Size = new System.Drawing.Size(100, 18);
            // 
            // layoutControlItem_NFSe_URL
            // 
            this.layoutControlItem_NFSe_URL.Control = this.memoEdit_NFSe_URL;
            this.layoutControlItem_NFSe_URL.Location = new System.Drawing.Point(497, 0);
            this.layoutControlItem_NFSe_URL.Name = "layoutControlItem_NFSe_URL";
            this.layoutControlItem_NFSe_URL.Size = new System.Drawing.Size(397, 60);
            this.layoutControlItem_NFSe_URL.Text = "URL NFS-e:";
            this.layoutControlItem_NFSe_URL.TextLocation = DevExpress.Utils.Locations.Top;
            // 
            // emptySpaceItem_Copiar_NFSe_URL_Acima
            // 
            this.emptySpaceItem_Copiar_NFSe_URL_Acima.Location = new System.Drawing.Point(894, 0);
            this.emptySpaceItem_Copiar_NFSe_URL_Acima.Name = "emptySpaceItem_Copiar_NFSe_URL_Acima";
            this.emptySpaceItem_Copiar_NFSe_URL_Acima.Size = new System.Drawing.Size(100, 16);
            // 
            // layoutControlItem_Copiar_NFSe_URL
            // 
            this.layoutControlItem_Copiar_NFSe_URL.Control = this.simpleButton_Copiar_NFSe_URL;
            this.layoutControlItem_Copiar_NFSe_URL.Location = new System.Drawing.Point(894, 16);
            this.layoutControlItem_Copiar_NFSe_URL.MaxSize = new System.Drawing.Size(100, 26);
            this.layoutControlItem_Copiar_NFSe_URL.MinSize = new System.Drawing.Size(100, 26);
            this.layoutControlItem_Copiar_NFSe_URL.Name = "layoutControlItem_Copiar_NFSe_URL";
            this.layoutControlItem_Copiar_NFSe_URL.Size = new System.Drawing.Size(100, 26);
            this.layoutControlItem_Copiar_NFSe_URL.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Copiar_NFSe_URL.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Copiar_NFSe_URL.TextVisible = false;
            // 
            // emptySpaceItem_Copiar_NFSe_URL
            // 
            this.emptySpaceItem_Copiar_NFSe_URL.Location = new System.Drawing.Point(894, 42);
            this.emptySpaceItem_Copiar_NFSe_URL.Name = "emptySpaceItem_Copiar_NFSe_URL";
            this.emptySpaceItem_Copiar_NFSe_URL.Size = new System.Drawing.Size(100, 18);
            // 
            // uscNota_Fiscal_Propria_NFe_Links
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "uscNota_Fiscal_Propria_NFe_Links";
            this.Size = new System.Drawing.Size(994, 60);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_QRCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_NFSe_URL.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_QRCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Copiar_QRCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Copiar_QRCode_Acima)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Copiar_QRCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_NFSe_URL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Copiar_NFSe_URL_Acima)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Copiar_NFSe_URL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Copiar_NFSe_URL)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.MemoEdit memoEdit_QRCode;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Copiar_QRCode;
        private DevExpress.XtraEditors.MemoEdit memoEdit_NFSe_URL;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Copiar_NFSe_URL;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_QRCode;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Copiar_QRCode;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Copiar_QRCode_Acima;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Copiar_QRCode;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_NFSe_URL;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Copiar_NFSe_URL_Acima;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Copiar_NFSe_URL;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Copiar_NFSe_URL;
    }
}
