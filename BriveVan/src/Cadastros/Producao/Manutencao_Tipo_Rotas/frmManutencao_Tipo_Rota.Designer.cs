namespace BriveVan.Cadastros.Producao.Manutencao_Tipo_Rotas
{
    partial class frmManutencao_Tipo_Rota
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

        #region Código gerado pelo Designer de Windows Form

        /// <summary>
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            ribbon_Principal = new DevExpress.XtraBars.Ribbon.RibbonControl();
            ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            caltarixMenu_Navegacao_Manutencao_Tipo_Rota = new BriveVan.Componentes.CALTARIXMenu_Navegacao();
            ((System.ComponentModel.ISupportInitialize)ribbon_Principal).BeginInit();
            SuspendLayout();
            // 
            // ribbon_Principal
            // 
            ribbon_Principal.ExpandCollapseItem.Id = 0;
            ribbon_Principal.Items.AddRange(new DevExpress.XtraBars.BarItem[] { ribbon_Principal.ExpandCollapseItem });
            ribbon_Principal.Location = new System.Drawing.Point(0, 0);
            ribbon_Principal.MaxItemId = 1;
            ribbon_Principal.Name = "ribbon_Principal";
            ribbon_Principal.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] { ribbonPage_Principal });
            ribbon_Principal.Size = new System.Drawing.Size(860, 158);
            ribbon_Principal.StatusBar = ribbonStatusBar;
            // 
            // ribbonPage_Principal
            // 
            ribbonPage_Principal.Name = "ribbonPage_Principal";
            ribbonPage_Principal.Text = "Principal";
            // 
            // ribbonStatusBar
            // 
            ribbonStatusBar.Location = new System.Drawing.Point(0, 448);
            ribbonStatusBar.Name = "ribbonStatusBar";
            ribbonStatusBar.Ribbon = ribbon_Principal;
            ribbonStatusBar.Size = new System.Drawing.Size(860, 24);
            // 
            // caltarixMenu_Navegacao_Manutencao_Tipo_Rota
            // 
            caltarixMenu_Navegacao_Manutencao_Tipo_Rota.Dock = System.Windows.Forms.DockStyle.Fill;
            caltarixMenu_Navegacao_Manutencao_Tipo_Rota.Location = new System.Drawing.Point(0, 158);
            caltarixMenu_Navegacao_Manutencao_Tipo_Rota.Name = "caltarixMenu_Navegacao_Manutencao_Tipo_Rota";
            caltarixMenu_Navegacao_Manutencao_Tipo_Rota.Size = new System.Drawing.Size(860, 290);
            caltarixMenu_Navegacao_Manutencao_Tipo_Rota.TabIndex = 7;
            // 
            // frmManutencao_Tipo_Rota
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(860, 472);
            Controls.Add(caltarixMenu_Navegacao_Manutencao_Tipo_Rota);
            Controls.Add(ribbonStatusBar);
            Controls.Add(ribbon_Principal);
            Name = "frmManutencao_Tipo_Rota";
            Ribbon = ribbon_Principal;
            StatusBar = ribbonStatusBar;
            Text = "Tipo de Rota";
            ((System.ComponentModel.ISupportInitialize)ribbon_Principal).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private BriveVan.Componentes.CALTARIXMenu_Navegacao caltarixMenu_Navegacao_Manutencao_Tipo_Rota;
    }
}
