namespace BriveVan.Producao.Painel_OS_Interna
{
    partial class frmPainel_Configuracoes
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
            this.layoutControl_Config = new DevExpress.XtraLayout.LayoutControl();
            this.comboBoxEdit_Intervalo_Frames = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_Intervalo_Msg = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEdit_Mensagem = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Config)).BeginInit();
            this.layoutControl_Config.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Intervalo_Frames.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Intervalo_Msg.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Mensagem.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Config
            // 
            this.layoutControl_Config.Controls.Add(this.comboBoxEdit_Intervalo_Frames);
            this.layoutControl_Config.Controls.Add(this.comboBoxEdit_Intervalo_Msg);
            this.layoutControl_Config.Controls.Add(this.textEdit_Mensagem);
            this.layoutControl_Config.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Config.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Config.Name = "layoutControl_Config";
            this.layoutControl_Config.Root = this.Root;
            this.layoutControl_Config.Size = new System.Drawing.Size(856, 114);
            this.layoutControl_Config.TabIndex = 0;
            this.layoutControl_Config.Text = "layoutControl1";
            // 
            // comboBoxEdit_Intervalo_Frames
            // 
            this.comboBoxEdit_Intervalo_Frames.Location = new System.Drawing.Point(178, 60);
            this.comboBoxEdit_Intervalo_Frames.Name = "comboBoxEdit_Intervalo_Frames";
            this.comboBoxEdit_Intervalo_Frames.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Intervalo_Frames.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Intervalo_Frames.Size = new System.Drawing.Size(238, 20);
            this.comboBoxEdit_Intervalo_Frames.StyleController = this.layoutControl_Config;
            this.comboBoxEdit_Intervalo_Frames.TabIndex = 6;
            // 
            // comboBoxEdit_Intervalo_Msg
            // 
            this.comboBoxEdit_Intervalo_Msg.Location = new System.Drawing.Point(178, 36);
            this.comboBoxEdit_Intervalo_Msg.Name = "comboBoxEdit_Intervalo_Msg";
            this.comboBoxEdit_Intervalo_Msg.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Intervalo_Msg.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Intervalo_Msg.Size = new System.Drawing.Size(238, 20);
            this.comboBoxEdit_Intervalo_Msg.StyleController = this.layoutControl_Config;
            this.comboBoxEdit_Intervalo_Msg.TabIndex = 5;
            // 
            // textEdit_Mensagem
            // 
            this.textEdit_Mensagem.Location = new System.Drawing.Point(178, 12);
            this.textEdit_Mensagem.Name = "textEdit_Mensagem";
            this.textEdit_Mensagem.Size = new System.Drawing.Size(666, 20);
            this.textEdit_Mensagem.StyleController = this.layoutControl_Config;
            this.textEdit_Mensagem.TabIndex = 4;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.emptySpaceItem1,
            this.layoutControlItem2,
            this.emptySpaceItem3,
            this.layoutControlItem3});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(856, 114);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.textEdit_Mensagem;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(836, 24);
            this.layoutControlItem1.Text = "Mensagem do Painel:";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(163, 13);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 72);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(836, 22);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.comboBoxEdit_Intervalo_Msg;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(408, 24);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(408, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(408, 24);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.Text = "Tempo para Transição do Texto:";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(163, 13);
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.Location = new System.Drawing.Point(408, 24);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(428, 48);
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.comboBoxEdit_Intervalo_Frames;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(408, 24);
            this.layoutControlItem3.Text = "Tempo para Transição dos Blocos:";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(163, 13);
            // 
            // frmPainel_Configuracoes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(856, 114);
            this.Controls.Add(this.layoutControl_Config);
            this.Name = "frmPainel_Configuracoes";
            this.Text = "Configurações";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Config)).EndInit();
            this.layoutControl_Config.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Intervalo_Frames.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Intervalo_Msg.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Mensagem.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl_Config;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.TextEdit textEdit_Mensagem;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Intervalo_Msg;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Intervalo_Frames;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
    }
}
