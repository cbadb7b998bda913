namespace BriveVan.Producao.Painel_OS_Interna {
  partial class frmPainel_OS_Interna {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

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

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
            this.layoutControl_Painel = new DevExpress.XtraLayout.LayoutControl();
            this.xtraUserControl_Mensagem = new DevExpress.XtraEditors.XtraUserControl();
            this.xtraUserControl_Conteudo = new DevExpress.XtraEditors.XtraUserControl();
            this.xtraUserControl_Relogio = new DevExpress.XtraEditors.XtraUserControl();
            this.xtraUserControl_Topo = new DevExpress.XtraEditors.XtraUserControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Topo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Relogio = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Conteudo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Mensagem = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleSeparator1 = new DevExpress.XtraLayout.SimpleSeparator();
            this.timer_Refresh = new System.Windows.Forms.Timer();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Painel)).BeginInit();
            this.layoutControl_Painel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Topo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Relogio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Conteudo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Mensagem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Painel
            // 
            this.layoutControl_Painel.Controls.Add(this.xtraUserControl_Mensagem);
            this.layoutControl_Painel.Controls.Add(this.xtraUserControl_Conteudo);
            this.layoutControl_Painel.Controls.Add(this.xtraUserControl_Relogio);
            this.layoutControl_Painel.Controls.Add(this.xtraUserControl_Topo);
            this.layoutControl_Painel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Painel.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Painel.Name = "layoutControl_Painel";
            this.layoutControl_Painel.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(423, 301, 650, 400);
            this.layoutControl_Painel.Root = this.Root;
            this.layoutControl_Painel.Size = new System.Drawing.Size(1013, 531);
            this.layoutControl_Painel.TabIndex = 0;
            this.layoutControl_Painel.Text = "layoutControl1";
            // 
            // xtraUserControl_Mensagem
            // 
            this.xtraUserControl_Mensagem.Location = new System.Drawing.Point(2, 427);
            this.xtraUserControl_Mensagem.Name = "xtraUserControl_Mensagem";
            this.xtraUserControl_Mensagem.Size = new System.Drawing.Size(1009, 102);
            this.xtraUserControl_Mensagem.TabIndex = 11;
            // 
            // xtraUserControl_Conteudo
            // 
            this.xtraUserControl_Conteudo.Location = new System.Drawing.Point(2, 86);
            this.xtraUserControl_Conteudo.Name = "xtraUserControl_Conteudo";
            this.xtraUserControl_Conteudo.Size = new System.Drawing.Size(1009, 337);
            this.xtraUserControl_Conteudo.TabIndex = 10;
            // 
            // xtraUserControl_Relogio
            // 
            this.xtraUserControl_Relogio.Location = new System.Drawing.Point(550, 2);
            this.xtraUserControl_Relogio.Name = "xtraUserControl_Relogio";
            this.xtraUserControl_Relogio.Size = new System.Drawing.Size(461, 78);
            this.xtraUserControl_Relogio.TabIndex = 9;
            // 
            // xtraUserControl_Topo
            // 
            this.xtraUserControl_Topo.Location = new System.Drawing.Point(2, 2);
            this.xtraUserControl_Topo.Name = "xtraUserControl_Topo";
            this.xtraUserControl_Topo.Size = new System.Drawing.Size(544, 78);
            this.xtraUserControl_Topo.TabIndex = 8;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Topo,
            this.layoutControlItem_Relogio,
            this.layoutControlItem_Conteudo,
            this.layoutControlItem_Mensagem,
            this.simpleSeparator1});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(1013, 531);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Topo
            // 
            this.layoutControlItem_Topo.Control = this.xtraUserControl_Topo;
            this.layoutControlItem_Topo.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Topo.Name = "layoutControlItem_Topo";
            this.layoutControlItem_Topo.Size = new System.Drawing.Size(548, 82);
            this.layoutControlItem_Topo.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Topo.TextVisible = false;
            // 
            // layoutControlItem_Relogio
            // 
            this.layoutControlItem_Relogio.Control = this.xtraUserControl_Relogio;
            this.layoutControlItem_Relogio.Location = new System.Drawing.Point(548, 0);
            this.layoutControlItem_Relogio.MaxSize = new System.Drawing.Size(0, 82);
            this.layoutControlItem_Relogio.MinSize = new System.Drawing.Size(5, 82);
            this.layoutControlItem_Relogio.Name = "layoutControlItem_Relogio";
            this.layoutControlItem_Relogio.Size = new System.Drawing.Size(465, 82);
            this.layoutControlItem_Relogio.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Relogio.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Relogio.TextVisible = false;
            // 
            // layoutControlItem_Conteudo
            // 
            this.layoutControlItem_Conteudo.Control = this.xtraUserControl_Conteudo;
            this.layoutControlItem_Conteudo.Location = new System.Drawing.Point(0, 84);
            this.layoutControlItem_Conteudo.Name = "layoutControlItem_Conteudo";
            this.layoutControlItem_Conteudo.Size = new System.Drawing.Size(1013, 341);
            this.layoutControlItem_Conteudo.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Conteudo.TextVisible = false;
            // 
            // layoutControlItem_Mensagem
            // 
            this.layoutControlItem_Mensagem.Control = this.xtraUserControl_Mensagem;
            this.layoutControlItem_Mensagem.Location = new System.Drawing.Point(0, 425);
            this.layoutControlItem_Mensagem.MaxSize = new System.Drawing.Size(0, 106);
            this.layoutControlItem_Mensagem.MinSize = new System.Drawing.Size(5, 106);
            this.layoutControlItem_Mensagem.Name = "layoutControlItem_Mensagem";
            this.layoutControlItem_Mensagem.Size = new System.Drawing.Size(1013, 106);
            this.layoutControlItem_Mensagem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Mensagem.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Mensagem.TextVisible = false;
            // 
            // simpleSeparator1
            // 
            this.simpleSeparator1.AllowHotTrack = false;
            this.simpleSeparator1.Location = new System.Drawing.Point(0, 82);
            this.simpleSeparator1.Name = "simpleSeparator1";
            this.simpleSeparator1.Size = new System.Drawing.Size(1013, 2);
            // 
            // timer_Refresh
            // 
            this.timer_Refresh.Interval = 120000;
            // 
            // frmPainel_OS_Interna
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1013, 531);
            this.ControlBox = false;
            this.Controls.Add(this.layoutControl_Painel);
            this.KeyPreview = true;
            this.Name = "frmPainel_OS_Interna";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Painel)).EndInit();
            this.layoutControl_Painel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Topo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Relogio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Conteudo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Mensagem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).EndInit();
            this.ResumeLayout(false);

    }

    #endregion

    private DevExpress.XtraLayout.LayoutControl layoutControl_Painel;
    private DevExpress.XtraLayout.LayoutControlGroup Root;
    private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Relogio;
    private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Topo;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Topo;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Relogio;
    private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Conteudo;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Conteudo;
    private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Mensagem;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Mensagem;
    private DevExpress.XtraLayout.SimpleSeparator simpleSeparator1;
    private System.Windows.Forms.Timer timer_Refresh;
  }
}
