namespace BriveVan.Cadastros.Financeiro.Manutencao_Tipo_Movimento_Financeiro
{
    partial class frmManutencao_Tipo_Movimento_Financeiro
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ribbon_Principal = new DevExpress.XtraBars.Ribbon.RibbonControl();
            ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            caltarixMenu_Navegacao = new Componentes.CALTARIXMenu_Navegacao();
            ((System.ComponentModel.ISupportInitialize)ribbon_Principal).BeginInit();
            SuspendLayout();
            // ribbon_Principal
            ribbon_Principal.ExpandCollapseItem.Id = 0;
            ribbon_Principal.Items.AddRange(new DevExpress.XtraBars.BarItem[] { ribbon_Principal.ExpandCollapseItem });
            ribbon_Principal.Location = new System.Drawing.Point(0, 0);
            ribbon_Principal.MaxItemId = 1;
            ribbon_Principal.Name = "ribbon_Principal";
            ribbon_Principal.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] { ribbonPage_Principal });
            ribbon_Principal.Size = new System.Drawing.Size(1100, 158);
            ribbon_Principal.StatusBar = ribbonStatusBar;
            // ribbonPage_Principal
            ribbonPage_Principal.Name = "ribbonPage_Principal";
            ribbonPage_Principal.Text = "Principal";
            // ribbonStatusBar
            ribbonStatusBar.Location = new System.Drawing.Point(0, 576);
            ribbonStatusBar.Name = "ribbonStatusBar";
            ribbonStatusBar.Ribbon = ribbon_Principal;
            ribbonStatusBar.Size = new System.Drawing.Size(1100, 24);
            // caltarixMenu_Navegacao
            caltarixMenu_Navegacao.Dock = System.Windows.Forms.DockStyle.Fill;
            caltarixMenu_Navegacao.Location = new System.Drawing.Point(0, 158);
            caltarixMenu_Navegacao.Name = "caltarixMenu_Navegacao";
            caltarixMenu_Navegacao.Size = new System.Drawing.Size(1100, 418);
            caltarixMenu_Navegacao.TabIndex = 7;
            // frmManutencao_Tipo_Movimento_Financeiro
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1100, 600);
            Controls.Add(caltarixMenu_Navegacao);
            Controls.Add(ribbonStatusBar);
            Controls.Add(ribbon_Principal);
            Name = "frmManutencao_Tipo_Movimento_Financeiro";
            Ribbon = ribbon_Principal;
            StatusBar = ribbonStatusBar;
            Text = "Tipos de Movimento Financeiro";
            ((System.ComponentModel.ISupportInitialize)ribbon_Principal).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private Componentes.CALTARIXMenu_Navegacao caltarixMenu_Navegacao;
    }
}
