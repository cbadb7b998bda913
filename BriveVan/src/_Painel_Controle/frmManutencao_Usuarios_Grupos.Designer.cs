namespace BriveVan._Painel_Controle
{
    partial class frmManutencao_Usuarios_Grupos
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
            this.components = new System.ComponentModel.Container();
            this.ribbonControl_Principal = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Direitos = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Gerar_Token = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup_Acesso = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonStatusBar1 = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.xtraSaveFileDialog_Salvar = new DevExpress.XtraEditors.XtraSaveFileDialog(this.components);
            this.xtraUserControl_Grid = new DevExpress.XtraEditors.XtraUserControl();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Principal)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonControl_Principal
            // 
            this.ribbonControl_Principal.ExpandCollapseItem.Id = 0;
            this.ribbonControl_Principal.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl_Principal.ExpandCollapseItem,
            this.barButtonItem_Direitos,
            this.barButtonItem_Gerar_Token});
            this.ribbonControl_Principal.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl_Principal.MaxItemId = 3;
            this.ribbonControl_Principal.Name = "ribbonControl_Principal";
            this.ribbonControl_Principal.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage_Principal});
            this.ribbonControl_Principal.Size = new System.Drawing.Size(1012, 158);
            this.ribbonControl_Principal.StatusBar = this.ribbonStatusBar1;
            // 
            // barButtonItem_Direitos
            // 
            this.barButtonItem_Direitos.Caption = "Administrar Acessos";
            this.barButtonItem_Direitos.Id = 1;
            this.barButtonItem_Direitos.Name = "barButtonItem_Direitos";
            // 
            // barButtonItem_Gerar_Token
            // 
            this.barButtonItem_Gerar_Token.Caption = "Gerar Token de Acesso";
            this.barButtonItem_Gerar_Token.Id = 2;
            this.barButtonItem_Gerar_Token.Name = "barButtonItem_Gerar_Token";
            // 
            // ribbonPage_Principal
            // 
            this.ribbonPage_Principal.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup_Acesso});
            this.ribbonPage_Principal.Name = "ribbonPage_Principal";
            this.ribbonPage_Principal.Text = "Usuários e Grupos";
            // 
            // ribbonPageGroup_Acesso
            // 
            this.ribbonPageGroup_Acesso.ItemLinks.Add(this.barButtonItem_Direitos);
            this.ribbonPageGroup_Acesso.ItemLinks.Add(this.barButtonItem_Gerar_Token);
            this.ribbonPageGroup_Acesso.Name = "ribbonPageGroup_Acesso";
            this.ribbonPageGroup_Acesso.Text = "Acesso";
            // 
            // ribbonStatusBar1
            // 
            this.ribbonStatusBar1.Location = new System.Drawing.Point(0, 656);
            this.ribbonStatusBar1.Name = "ribbonStatusBar1";
            this.ribbonStatusBar1.Ribbon = this.ribbonControl_Principal;
            this.ribbonStatusBar1.Size = new System.Drawing.Size(1012, 24);
            // 
            // xtraSaveFileDialog_Salvar
            // 
            this.xtraSaveFileDialog_Salvar.FileName = "xtraSaveFileDialog1";
            // 
            // xtraUserControl_Grid
            // 
            this.xtraUserControl_Grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraUserControl_Grid.Location = new System.Drawing.Point(0, 158);
            this.xtraUserControl_Grid.Name = "xtraUserControl_Grid";
            this.xtraUserControl_Grid.Size = new System.Drawing.Size(1012, 498);
            this.xtraUserControl_Grid.TabIndex = 6;
            // 
            // frmManutencao_Usuarios_Grupos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1012, 680);
            this.Controls.Add(this.xtraUserControl_Grid);
            this.Controls.Add(this.ribbonStatusBar1);
            this.Controls.Add(this.ribbonControl_Principal);
            this.Name = "frmManutencao_Usuarios_Grupos";
            this.Ribbon = this.ribbonControl_Principal;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.StatusBar = this.ribbonStatusBar1;
            this.Text = "frmManutencao_Usuarios_Grupos";
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Principal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Direitos;
        private uscManutencao_Usuarios_Grupos_Grid myUscManutencao_Usuarios_Grupos_Grid = new uscManutencao_Usuarios_Grupos_Grid();
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Gerar_Token;
        private DevExpress.XtraEditors.XtraSaveFileDialog xtraSaveFileDialog_Salvar;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Grid;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Acesso;
    }
}
