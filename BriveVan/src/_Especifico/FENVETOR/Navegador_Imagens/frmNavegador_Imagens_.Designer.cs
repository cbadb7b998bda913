namespace BriveVan._Especifico.FENVETOR.Navegador_Imagens
{
    partial class frmNavegador_Imagens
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
            this.fluentDesignFormContainer_Container = new DevExpress.XtraBars.FluentDesignSystem.FluentDesignFormContainer();
            this.accordionControl_Menu = new DevExpress.XtraBars.Navigation.AccordionControl();
            this.accordionControlElement1 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Grid = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Config = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.fluentDesignFormControl1 = new DevExpress.XtraBars.FluentDesignSystem.FluentDesignFormControl();
            ((System.ComponentModel.ISupportInitialize)(this.accordionControl_Menu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fluentDesignFormControl1)).BeginInit();
            this.SuspendLayout();
            // 
            // fluentDesignFormContainer_Container
            // 
            this.fluentDesignFormContainer_Container.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fluentDesignFormContainer_Container.Location = new System.Drawing.Point(48, 31);
            this.fluentDesignFormContainer_Container.Name = "fluentDesignFormContainer_Container";
            this.fluentDesignFormContainer_Container.Size = new System.Drawing.Size(1107, 633);
            this.fluentDesignFormContainer_Container.TabIndex = 0;
            // 
            // accordionControl_Menu
            // 
            this.accordionControl_Menu.Dock = System.Windows.Forms.DockStyle.Left;
            this.accordionControl_Menu.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.accordionControlElement1});
            this.accordionControl_Menu.Location = new System.Drawing.Point(0, 31);
            this.accordionControl_Menu.Name = "accordionControl_Menu";
            this.accordionControl_Menu.OptionsMinimizing.State = DevExpress.XtraBars.Navigation.AccordionControlState.Normal;
            this.accordionControl_Menu.ScrollBarMode = DevExpress.XtraBars.Navigation.ScrollBarMode.Default;
            this.accordionControl_Menu.Size = new System.Drawing.Size(48, 633);
            this.accordionControl_Menu.TabIndex = 1;
            this.accordionControl_Menu.ViewType = DevExpress.XtraBars.Navigation.AccordionControlViewType.HamburgerMenu;
            // 
            // accordionControlElement1
            // 
            this.accordionControlElement1.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.accordionControlElement_Grid,
            this.accordionControlElement_Config});
            this.accordionControlElement1.Expanded = true;
            this.accordionControlElement1.Name = "accordionControlElement1";
            this.accordionControlElement1.Text = "Opções";
            // 
            // accordionControlElement_Grid
            // 
            this.accordionControlElement_Grid.Name = "accordionControlElement_Grid";
            this.accordionControlElement_Grid.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_Grid.Text = "Navegador";
            // 
            // accordionControlElement_Config
            // 
            this.accordionControlElement_Config.Name = "accordionControlElement_Config";
            this.accordionControlElement_Config.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_Config.Text = "Parâmetros";
            // 
            // fluentDesignFormControl1
            // 
            this.fluentDesignFormControl1.FluentDesignForm = this;
            this.fluentDesignFormControl1.Location = new System.Drawing.Point(0, 0);
            this.fluentDesignFormControl1.Name = "fluentDesignFormControl1";
            this.fluentDesignFormControl1.Size = new System.Drawing.Size(1155, 31);
            this.fluentDesignFormControl1.TabIndex = 2;
            this.fluentDesignFormControl1.TabStop = false;
            // 
            // frmNavegador_Imagens
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1155, 664);
            this.ControlContainer = this.fluentDesignFormContainer_Container;
            this.Controls.Add(this.fluentDesignFormContainer_Container);
            this.Controls.Add(this.accordionControl_Menu);
            this.Controls.Add(this.fluentDesignFormControl1);
            this.FluentDesignFormControl = this.fluentDesignFormControl1;
            this.Name = "frmNavegador_Imagens";
            this.NavigationControl = this.accordionControl_Menu;
            this.Text = "Navegador de Imagens";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            ((System.ComponentModel.ISupportInitialize)(this.accordionControl_Menu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fluentDesignFormControl1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraBars.FluentDesignSystem.FluentDesignFormContainer fluentDesignFormContainer_Container;
        private DevExpress.XtraBars.Navigation.AccordionControl accordionControl_Menu;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement1;
        private DevExpress.XtraBars.FluentDesignSystem.FluentDesignFormControl fluentDesignFormControl1;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Grid;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Config;
    }
}
