namespace BriveVan.Utilitario.Bacen_SGS
{
    public partial class uscSGS_Menu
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

        #region Código gerado pelo Windows Form Designer

        /// <summary> 
        /// Método necessário para suporte do Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.accordionControl_Menu = new DevExpress.XtraBars.Navigation.AccordionControl();
            this.fluentDesignFormContainer_Main = new DevExpress.XtraBars.FluentDesignSystem.FluentDesignFormContainer();
            ((System.ComponentModel.ISupportInitialize)(this.accordionControl_Menu)).BeginInit();
            this.SuspendLayout();
            // 
            // accordionControl_Menu
            // 
            this.accordionControl_Menu.AllowItemSelection = true;
            this.accordionControl_Menu.Dock = System.Windows.Forms.DockStyle.Left;
            this.accordionControl_Menu.Location = new System.Drawing.Point(0, 0);
            this.accordionControl_Menu.Name = "accordionControl_Menu";
            this.accordionControl_Menu.ScrollBarMode = DevExpress.XtraBars.Navigation.ScrollBarMode.Auto;
            this.accordionControl_Menu.ShowFilterControl = DevExpress.XtraBars.Navigation.ShowFilterControl.Never;
            this.accordionControl_Menu.Size = new System.Drawing.Size(419, 512);
            this.accordionControl_Menu.TabIndex = 2;
            this.accordionControl_Menu.ViewType = DevExpress.XtraBars.Navigation.AccordionControlViewType.HamburgerMenu;
            // 
            // fluentDesignFormContainer_Main
            // 
            this.fluentDesignFormContainer_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fluentDesignFormContainer_Main.Location = new System.Drawing.Point(419, 0);
            this.fluentDesignFormContainer_Main.Name = "fluentDesignFormContainer_Main";
            this.fluentDesignFormContainer_Main.Size = new System.Drawing.Size(621, 512);
            this.fluentDesignFormContainer_Main.TabIndex = 3;
            // 
            // uscSGS_Menu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.fluentDesignFormContainer_Main);
            this.Controls.Add(this.accordionControl_Menu);
            this.Name = "uscSGS_Menu";
            this.Size = new System.Drawing.Size(1040, 512);
            ((System.ComponentModel.ISupportInitialize)(this.accordionControl_Menu)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraBars.Navigation.AccordionControl accordionControl_Menu;
        private DevExpress.XtraBars.FluentDesignSystem.FluentDesignFormContainer fluentDesignFormContainer_Main;

    }
}
