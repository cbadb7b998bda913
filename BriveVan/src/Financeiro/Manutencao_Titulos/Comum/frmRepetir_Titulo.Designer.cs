namespace BriveVan.Financeiro.Manutencao_Titulos.Comum
{
    partial class frmRepetir_Titulo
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

        #region Código gerado pelo Designer de Componentes

        /// <summary>
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
			this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
			this.labelControl_Origem = new DevExpress.XtraEditors.LabelControl();
			this.uscOpcoes = new BriveVan.Financeiro.Manutencao_Titulos.Comum.uscRepetir_Titulo_Opcoes();
			this.uscPrevia = new BriveVan.Financeiro.Manutencao_Titulos.Comum.uscRepetir_Titulo_Previa();
			this.caltarixCaptcha = new BriveVan.Componentes.CALTARIXCaptcha.CALTARIXCaptcha();
			this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem_Origem = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem_Opcoes = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlGroup_Previa = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem_Previa = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem_Captcha = new DevExpress.XtraLayout.LayoutControlItem();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
			this.layoutControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Origem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Opcoes)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Previa)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Previa)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Captcha)).BeginInit();
			this.SuspendLayout();
			// 
			// layoutControl1
			// 
			this.layoutControl1.Controls.Add(this.labelControl_Origem);
			this.layoutControl1.Controls.Add(this.uscOpcoes);
			this.layoutControl1.Controls.Add(this.uscPrevia);
			this.layoutControl1.Controls.Add(this.caltarixCaptcha);
			this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layoutControl1.Location = new System.Drawing.Point(0, 0);
			this.layoutControl1.Name = "layoutControl1";
			this.layoutControl1.Root = this.Root;
			this.layoutControl1.Size = new System.Drawing.Size(900, 640);
			this.layoutControl1.TabIndex = 0;
			this.layoutControl1.Text = "layoutControl1";
			// 
			// labelControl_Origem
			// 
			this.labelControl_Origem.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControl_Origem.Location = new System.Drawing.Point(6, 6);
			this.labelControl_Origem.Name = "labelControl_Origem";
			this.labelControl_Origem.Size = new System.Drawing.Size(888, 32);
			this.labelControl_Origem.StyleController = this.layoutControl1;
			this.labelControl_Origem.TabIndex = 0;
			this.labelControl_Origem.Text = "Título de origem";
			// 
			// uscOpcoes
			// 
			this.uscOpcoes.Location = new System.Drawing.Point(4, 44);
			this.uscOpcoes.Name = "uscOpcoes";
			this.uscOpcoes.Size = new System.Drawing.Size(892, 190);
			this.uscOpcoes.TabIndex = 1;
			// 
			// uscPrevia
			// 
			this.uscPrevia.Location = new System.Drawing.Point(16, 271);
			this.uscPrevia.Name = "uscPrevia";
			this.uscPrevia.Size = new System.Drawing.Size(868, 221);
			this.uscPrevia.TabIndex = 2;
			// 
			// caltarixCaptcha
			// 
			this.caltarixCaptcha.Location = new System.Drawing.Point(4, 508);
			this.caltarixCaptcha.Name = "caltarixCaptcha";
			this.caltarixCaptcha.Size = new System.Drawing.Size(892, 128);
			this.caltarixCaptcha.TabIndex = 3;
			// 
			// Root
			// 
			this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
			this.Root.GroupBordersVisible = false;
			this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Origem,
            this.layoutControlItem_Opcoes,
            this.layoutControlGroup_Previa,
            this.layoutControlItem_Captcha});
			this.Root.Name = "Root";
			this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
			this.Root.Size = new System.Drawing.Size(900, 640);
			this.Root.TextVisible = false;
			// 
			// layoutControlItem_Origem
			// 
			this.layoutControlItem_Origem.Control = this.labelControl_Origem;
			this.layoutControlItem_Origem.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem_Origem.MaxSize = new System.Drawing.Size(0, 40);
			this.layoutControlItem_Origem.MinSize = new System.Drawing.Size(24, 40);
			this.layoutControlItem_Origem.Name = "layoutControlItem_Origem";
			this.layoutControlItem_Origem.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
			this.layoutControlItem_Origem.Size = new System.Drawing.Size(896, 40);
			this.layoutControlItem_Origem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem_Origem.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem_Origem.TextVisible = false;
			// 
			// layoutControlItem_Opcoes
			// 
			this.layoutControlItem_Opcoes.Control = this.uscOpcoes;
			this.layoutControlItem_Opcoes.Location = new System.Drawing.Point(0, 40);
			this.layoutControlItem_Opcoes.MaxSize = new System.Drawing.Size(0, 194);
			this.layoutControlItem_Opcoes.MinSize = new System.Drawing.Size(104, 194);
			this.layoutControlItem_Opcoes.Name = "layoutControlItem_Opcoes";
			this.layoutControlItem_Opcoes.Size = new System.Drawing.Size(896, 194);
			this.layoutControlItem_Opcoes.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem_Opcoes.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem_Opcoes.TextVisible = false;
			// 
			// layoutControlGroup_Previa
			// 
			this.layoutControlGroup_Previa.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Previa});
			this.layoutControlGroup_Previa.Location = new System.Drawing.Point(0, 234);
			this.layoutControlGroup_Previa.Name = "layoutControlGroup_Previa";
			this.layoutControlGroup_Previa.Size = new System.Drawing.Size(896, 270);
			this.layoutControlGroup_Previa.Text = "Prévia";
			// 
			// layoutControlItem_Previa
			// 
			this.layoutControlItem_Previa.Control = this.uscPrevia;
			this.layoutControlItem_Previa.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem_Previa.Name = "layoutControlItem_Previa";
			this.layoutControlItem_Previa.Size = new System.Drawing.Size(872, 225);
			this.layoutControlItem_Previa.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem_Previa.TextVisible = false;
			// 
			// layoutControlItem_Captcha
			// 
			this.layoutControlItem_Captcha.Control = this.caltarixCaptcha;
			this.layoutControlItem_Captcha.Location = new System.Drawing.Point(0, 504);
			this.layoutControlItem_Captcha.MaxSize = new System.Drawing.Size(0, 132);
			this.layoutControlItem_Captcha.MinSize = new System.Drawing.Size(104, 132);
			this.layoutControlItem_Captcha.Name = "layoutControlItem_Captcha";
			this.layoutControlItem_Captcha.Size = new System.Drawing.Size(896, 132);
			this.layoutControlItem_Captcha.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem_Captcha.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem_Captcha.TextVisible = false;
			// 
			// frmRepetir_Titulo
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(900, 640);
			this.Controls.Add(this.layoutControl1);
			this.Name = "frmRepetir_Titulo";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Repetir título";
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
			this.layoutControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Origem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Opcoes)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Previa)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Previa)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Captcha)).EndInit();
			this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.LabelControl labelControl_Origem;
        private uscRepetir_Titulo_Opcoes uscOpcoes;
        private uscRepetir_Titulo_Previa uscPrevia;
        private BriveVan.Componentes.CALTARIXCaptcha.CALTARIXCaptcha caltarixCaptcha;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Origem;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Opcoes;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Previa;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Previa;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Captcha;
    }
}
