namespace BriveVan.Servicos.Manutencao_Contratos
{
    partial class uscContrato_Main
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscContrato_Main));
            this.accordionControl = new DevExpress.XtraBars.Navigation.AccordionControl();
            this.accordionControlElement1 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Vigencia = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Anexos = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.groupControl_Main = new DevExpress.XtraEditors.GroupControl();
            this.accordionControlElement_Geral = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            ((System.ComponentModel.ISupportInitialize)(this.accordionControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Main)).BeginInit();
            this.SuspendLayout();
            // 
            // accordionControl
            // 
            this.accordionControl.AllowItemSelection = true;
            this.accordionControl.Dock = System.Windows.Forms.DockStyle.Left;
            this.accordionControl.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.accordionControlElement1});
            this.accordionControl.Location = new System.Drawing.Point(0, 0);
            this.accordionControl.Name = "accordionControl";
            this.accordionControl.ScrollBarMode = DevExpress.XtraBars.Navigation.ScrollBarMode.Touch;
            this.accordionControl.Size = new System.Drawing.Size(170, 472);
            this.accordionControl.TabIndex = 6;
            this.accordionControl.ViewType = DevExpress.XtraBars.Navigation.AccordionControlViewType.HamburgerMenu;
            // 
            // accordionControlElement1
            // 
            this.accordionControlElement1.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.accordionControlElement_Geral,
            this.accordionControlElement_Vigencia,
            this.accordionControlElement_Anexos});
            this.accordionControlElement1.Expanded = true;
            this.accordionControlElement1.Name = "accordionControlElement1";
            this.accordionControlElement1.Text = "Contrato";
            // 
            // accordionControlElement_Vigencia
            // 
            this.accordionControlElement_Vigencia.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Vigencia.ImageOptions.SvgImage")));
            this.accordionControlElement_Vigencia.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.accordionControlElement_Vigencia.Name = "accordionControlElement_Vigencia";
            this.accordionControlElement_Vigencia.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_Vigencia.Text = "Vigências";
            // 
            // accordionControlElement_Anexos
            // 
            this.accordionControlElement_Anexos.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Anexos.ImageOptions.SvgImage")));
            this.accordionControlElement_Anexos.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.accordionControlElement_Anexos.Name = "accordionControlElement_Anexos";
            this.accordionControlElement_Anexos.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_Anexos.Text = "Anexos";
            // 
            // groupControl_Main
            // 
            this.groupControl_Main.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupControl_Main.AppearanceCaption.Options.UseFont = true;
            this.groupControl_Main.AppearanceCaption.Options.UseTextOptions = true;
            this.groupControl_Main.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.groupControl_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl_Main.Location = new System.Drawing.Point(170, 0);
            this.groupControl_Main.Name = "groupControl_Main";
            this.groupControl_Main.Size = new System.Drawing.Size(695, 472);
            this.groupControl_Main.TabIndex = 8;
            this.groupControl_Main.Text = "groupControl1";
            // 
            // accordionControlElement_Geral
            // 
            this.accordionControlElement_Geral.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement2.ImageOptions.SvgImage")));
            this.accordionControlElement_Geral.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.accordionControlElement_Geral.Name = "accordionControlElement_Geral";
            this.accordionControlElement_Geral.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_Geral.Text = "Detalhes";
            // 
            // uscContrato_Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupControl_Main);
            this.Controls.Add(this.accordionControl);
            this.Name = "uscContrato_Main";
            this.Size = new System.Drawing.Size(865, 472);
            ((System.ComponentModel.ISupportInitialize)(this.accordionControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Main)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraBars.Navigation.AccordionControl accordionControl;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement1;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Vigencia;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Anexos;
        private DevExpress.XtraEditors.GroupControl groupControl_Main;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Geral;
    }
}
