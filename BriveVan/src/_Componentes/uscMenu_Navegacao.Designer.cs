namespace BriveVan._Componentes
{
    partial class uscMenu_Navegacao
    {
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraEditors.GroupControl groupControl_Main;
        private DevExpress.XtraEditors.PanelControl panelControl_Main;
        private DevExpress.XtraBars.Navigation.AccordionControl accordionControl_Menu;
        private DevExpress.XtraEditors.SplitterControl splitterControl1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupControl_Main = new DevExpress.XtraEditors.GroupControl();
            this.panelControl_Main = new DevExpress.XtraEditors.PanelControl();
            this.accordionControl_Menu = new DevExpress.XtraBars.Navigation.AccordionControl();
            this.splitterControl1 = new DevExpress.XtraEditors.SplitterControl();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Main)).BeginInit();
            this.groupControl_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Main)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.accordionControl_Menu)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl_Main
            // 
            this.groupControl_Main.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupControl_Main.AppearanceCaption.Options.UseFont = true;
            this.groupControl_Main.AppearanceCaption.Options.UseTextOptions = true;
            this.groupControl_Main.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.groupControl_Main.Controls.Add(this.panelControl_Main);
            this.groupControl_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl_Main.Location = new System.Drawing.Point(307, 0);
            this.groupControl_Main.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.groupControl_Main.Name = "groupControl_Main";
            this.groupControl_Main.Size = new System.Drawing.Size(733, 657);
            this.groupControl_Main.TabIndex = 35;
            // 
            // panelControl_Main
            // 
            this.panelControl_Main.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl_Main.Location = new System.Drawing.Point(3, 39);
            this.panelControl_Main.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.panelControl_Main.Name = "panelControl_Main";
            this.panelControl_Main.Size = new System.Drawing.Size(727, 615);
            this.panelControl_Main.TabIndex = 6;
            // 
            // accordionControl_Menu
            // 
            this.accordionControl_Menu.AllowItemSelection = true;
            this.accordionControl_Menu.Dock = System.Windows.Forms.DockStyle.Left;
            this.accordionControl_Menu.Location = new System.Drawing.Point(0, 0);
            this.accordionControl_Menu.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.accordionControl_Menu.Name = "accordionControl_Menu";
            this.accordionControl_Menu.Size = new System.Drawing.Size(290, 657);
            this.accordionControl_Menu.TabIndex = 20;
            this.accordionControl_Menu.ViewType = DevExpress.XtraBars.Navigation.AccordionControlViewType.HamburgerMenu;
            // 
            // splitterControl1
            // 
            this.splitterControl1.Location = new System.Drawing.Point(290, 0);
            this.splitterControl1.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.splitterControl1.Name = "splitterControl1";
            this.splitterControl1.Size = new System.Drawing.Size(17, 657);
            this.splitterControl1.TabIndex = 36;
            this.splitterControl1.TabStop = false;
            // 
            // uscMenu_Navegacao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 24F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupControl_Main);
            this.Controls.Add(this.splitterControl1);
            this.Controls.Add(this.accordionControl_Menu);
            this.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.Name = "uscMenu_Navegacao";
            this.Size = new System.Drawing.Size(1040, 657);
            this.Load += new System.EventHandler(this.uscMenu_Navegacao_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Main)).EndInit();
            this.groupControl_Main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Main)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.accordionControl_Menu)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
