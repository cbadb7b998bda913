namespace BriveVan._Especifico.ZALVEREN.Gerador
{
    partial class frmGerador_ZALVEREN
    {
        System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGerador_ZALVEREN));
            this.fluentDesignFormContainer = new DevExpress.XtraBars.FluentDesignSystem.FluentDesignFormContainer();
            this.accordionControl_Opcoes = new DevExpress.XtraBars.Navigation.AccordionControl();
            this.accordionControlElement_Tipos = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Alreraizada = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Transmissao = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Transporte = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Redonda = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_OE = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Conjugada = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Transp_Borracha = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.fluentDesignFormControl1 = new DevExpress.XtraBars.FluentDesignSystem.FluentDesignFormControl();
            this.fluentFormDefaultManager1 = new DevExpress.XtraBars.FluentDesignSystem.FluentFormDefaultManager(this.components);
            this.panelControl_Botoes = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton_Reiniciar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Cancelar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Anterior = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Proximo = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.accordionControl_Opcoes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fluentDesignFormControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fluentFormDefaultManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Botoes)).BeginInit();
            this.panelControl_Botoes.SuspendLayout();
            this.SuspendLayout();
            // 
            // fluentDesignFormContainer
            // 
            this.fluentDesignFormContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fluentDesignFormContainer.Location = new System.Drawing.Point(170, 31);
            this.fluentDesignFormContainer.Name = "fluentDesignFormContainer";
            this.fluentDesignFormContainer.Size = new System.Drawing.Size(772, 472);
            this.fluentDesignFormContainer.TabIndex = 0;
            // 
            // accordionControl_Opcoes
            // 
            this.accordionControl_Opcoes.AllowItemSelection = true;
            this.accordionControl_Opcoes.Dock = System.Windows.Forms.DockStyle.Left;
            this.accordionControl_Opcoes.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[1] {
            this.accordionControlElement_Tipos});
            this.accordionControl_Opcoes.Location = new System.Drawing.Point(0, 31);
            this.accordionControl_Opcoes.Name = "accordionControl_Opcoes";
            this.accordionControl_Opcoes.ScrollBarMode = DevExpress.XtraBars.Navigation.ScrollBarMode.Touch;
            this.accordionControl_Opcoes.Size = new System.Drawing.Size(170, 519);
            this.accordionControl_Opcoes.TabIndex = 1;
            this.accordionControl_Opcoes.ViewType = DevExpress.XtraBars.Navigation.AccordionControlViewType.HamburgerMenu;
            // 
            // accordionControlElement_Tipos
            // 
            this.accordionControlElement_Tipos.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[7] {
            this.accordionControlElement_Alreraizada,
            this.accordionControlElement_Transmissao,
            this.accordionControlElement_Transporte,
            this.accordionControlElement_Redonda,
            this.accordionControlElement_OE,
            this.accordionControlElement_Conjugada,
            this.accordionControlElement_Transp_Borracha});
            this.accordionControlElement_Tipos.Expanded = true;
            this.accordionControlElement_Tipos.Name = "accordionControlElement_Tipos";
            this.accordionControlElement_Tipos.Text = "Tipo de Correia";
            // 
            // accordionControlElement_Alreraizada
            // 
            this.accordionControlElement_Alreraizada.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Alreraizada.ImageOptions.SvgImage")));
            this.accordionControlElement_Alreraizada.Name = "accordionControlElement_Alreraizada";
            this.accordionControlElement_Alreraizada.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_Alreraizada.Text = "Alreraizada";
            // 
            // accordionControlElement_Transmissao
            // 
            this.accordionControlElement_Transmissao.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Transmissao.ImageOptions.SvgImage")));
            this.accordionControlElement_Transmissao.Name = "accordionControlElement_Transmissao";
            this.accordionControlElement_Transmissao.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_Transmissao.Text = "Transmissão";
            // 
            // accordionControlElement_Transporte
            // 
            this.accordionControlElement_Transporte.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Transporte.ImageOptions.SvgImage")));
            this.accordionControlElement_Transporte.Name = "accordionControlElement_Transporte";
            this.accordionControlElement_Transporte.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_Transporte.Text = "Transporte";
            // 
            // accordionControlElement_Redonda
            // 
            this.accordionControlElement_Redonda.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Redonda.ImageOptions.SvgImage")));
            this.accordionControlElement_Redonda.Name = "accordionControlElement_Redonda";
            this.accordionControlElement_Redonda.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_Redonda.Text = "Correia Redonda";
            // 
            // accordionControlElement_OE
            // 
            this.accordionControlElement_OE.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_OE.ImageOptions.SvgImage")));
            this.accordionControlElement_OE.Name = "accordionControlElement_OE";
            this.accordionControlElement_OE.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_OE.Text = "Alreraizada OE";
            // 
            // accordionControlElement_Conjugada
            // 
            this.accordionControlElement_Conjugada.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Conjugada.ImageOptions.SvgImage")));
            this.accordionControlElement_Conjugada.Name = "accordionControlElement_Conjugada";
            this.accordionControlElement_Conjugada.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_Conjugada.Text = "Conjugada";
            // 
            // accordionControlElement_Transp_Borracha
            // 
            this.accordionControlElement_Transp_Borracha.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Transp_Borracha.ImageOptions.SvgImage")));
            this.accordionControlElement_Transp_Borracha.Name = "accordionControlElement_Transp_Borracha";
            this.accordionControlElement_Transp_Borracha.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_Transp_Borracha.Text = "Transporte Borracha";
            // 
            // fluentDesignFormControl1
            // 
            this.fluentDesignFormControl1.FluentDesignForm = this;
            this.fluentDesignFormControl1.Location = new System.Drawing.Point(0, 0);
            this.fluentDesignFormControl1.Manager = this.fluentFormDefaultManager1;
            this.fluentDesignFormControl1.Name = "fluentDesignFormControl1";
            this.fluentDesignFormControl1.Size = new System.Drawing.Size(942, 31);
            this.fluentDesignFormControl1.TabIndex = 2;
            this.fluentDesignFormControl1.TabStop = false;
            // 
            // fluentFormDefaultManager1
            // 
            this.fluentFormDefaultManager1.Form = this;
            // 
            // panelControl_Botoes
            // 
            this.panelControl_Botoes.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Botoes.Controls.Add(this.simpleButton_Reiniciar);
            this.panelControl_Botoes.Controls.Add(this.simpleButton_Cancelar);
            this.panelControl_Botoes.Controls.Add(this.simpleButton_Anterior);
            this.panelControl_Botoes.Controls.Add(this.simpleButton_Proximo);
            this.panelControl_Botoes.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl_Botoes.Location = new System.Drawing.Point(170, 503);
            this.panelControl_Botoes.Name = "panelControl_Botoes";
            this.panelControl_Botoes.Size = new System.Drawing.Size(772, 47);
            this.panelControl_Botoes.TabIndex = 6;
            // 
            // simpleButton_Reiniciar
            // 
            this.simpleButton_Reiniciar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.simpleButton_Reiniciar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Reiniciar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Reiniciar.ImageOptions.SvgImage")));
            this.simpleButton_Reiniciar.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Reiniciar.Location = new System.Drawing.Point(117, 6);
            this.simpleButton_Reiniciar.Name = "simpleButton_Reiniciar";
            this.simpleButton_Reiniciar.Size = new System.Drawing.Size(105, 36);
            this.simpleButton_Reiniciar.TabIndex = 2;
            this.simpleButton_Reiniciar.Text = "Reiniciar";
            // 
            // simpleButton_Cancelar
            // 
            this.simpleButton_Cancelar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.simpleButton_Cancelar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Cancelar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Cancelar.ImageOptions.SvgImage")));
            this.simpleButton_Cancelar.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Cancelar.Location = new System.Drawing.Point(6, 6);
            this.simpleButton_Cancelar.Name = "simpleButton_Cancelar";
            this.simpleButton_Cancelar.Size = new System.Drawing.Size(105, 36);
            this.simpleButton_Cancelar.TabIndex = 1;
            this.simpleButton_Cancelar.Text = "Cancelar";
            // 
            // simpleButton_Anterior
            // 
            this.simpleButton_Anterior.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Anterior.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Anterior.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Anterior.ImageOptions.SvgImage")));
            this.simpleButton_Anterior.ImageOptions.SvgImageSize = new System.Drawing.Size(17, 17);
            this.simpleButton_Anterior.Location = new System.Drawing.Point(547, 6);
            this.simpleButton_Anterior.Name = "simpleButton_Anterior";
            this.simpleButton_Anterior.Size = new System.Drawing.Size(105, 36);
            this.simpleButton_Anterior.TabIndex = 0;
            this.simpleButton_Anterior.Text = "Anterior";
            // 
            // simpleButton_Proximo
            // 
            this.simpleButton_Proximo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Proximo.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.RightCenter;
            this.simpleButton_Proximo.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Proximo.ImageOptions.SvgImage")));
            this.simpleButton_Proximo.ImageOptions.SvgImageSize = new System.Drawing.Size(17, 17);
            this.simpleButton_Proximo.Location = new System.Drawing.Point(658, 6);
            this.simpleButton_Proximo.Name = "simpleButton_Proximo";
            this.simpleButton_Proximo.Size = new System.Drawing.Size(105, 36);
            this.simpleButton_Proximo.TabIndex = 0;
            this.simpleButton_Proximo.Text = "Próximo";
            // 
            // frmGerador_ZALVEREN
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(942, 550);
            this.ControlContainer = this.fluentDesignFormContainer;
            this.Controls.Add(this.fluentDesignFormContainer);
            this.Controls.Add(this.panelControl_Botoes);
            this.Controls.Add(this.accordionControl_Opcoes);
            this.Controls.Add(this.fluentDesignFormControl1);
            this.FluentDesignFormControl = this.fluentDesignFormControl1;
            this.Name = "frmGerador_ZALVEREN";
            this.NavigationControl = this.accordionControl_Opcoes;
            this.Text = "Gerador de Produtos (ZALVEREN)";
            ((System.ComponentModel.ISupportInitialize)(this.accordionControl_Opcoes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fluentDesignFormControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fluentFormDefaultManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Botoes)).EndInit();
            this.panelControl_Botoes.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private DevExpress.XtraBars.FluentDesignSystem.FluentDesignFormContainer fluentDesignFormContainer;
        private DevExpress.XtraBars.Navigation.AccordionControl accordionControl_Opcoes;
        private DevExpress.XtraBars.FluentDesignSystem.FluentDesignFormControl fluentDesignFormControl1;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Tipos;
        private DevExpress.XtraBars.FluentDesignSystem.FluentFormDefaultManager fluentFormDefaultManager1;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Alreraizada;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Transmissao;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Transporte;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Redonda;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_OE;
        private DevExpress.XtraEditors.PanelControl panelControl_Botoes;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancelar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Anterior;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Proximo;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Conjugada;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Reiniciar;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Transp_Borracha;
    }
}
