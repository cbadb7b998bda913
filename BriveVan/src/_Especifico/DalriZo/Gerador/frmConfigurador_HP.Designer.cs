namespace BriveVan._Especifico.DalriZo.Gerador
{
    partial class frmConfigurador_HP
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConfigurador_HP));
            this.fluentDesignFormContainer = new DevExpress.XtraBars.FluentDesignSystem.FluentDesignFormContainer();
            this.accordionControl1 = new DevExpress.XtraBars.Navigation.AccordionControl();
            this.accordionControlElement1 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Testar = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Preco = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Fechamentos = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Taliscas = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement2 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Config_Alreraizada = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Config_Transmissao = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Config_Transporte = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Config_Redonda = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Config_Alreraizada_OE = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Config_Conjugada = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement3 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Listagem = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.fluentDesignFormControl1 = new DevExpress.XtraBars.FluentDesignSystem.FluentDesignFormControl();
            this.fluentFormDefaultManager1 = new DevExpress.XtraBars.FluentDesignSystem.FluentFormDefaultManager(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.accordionControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fluentDesignFormControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fluentFormDefaultManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // fluentDesignFormContainer
            // 
            this.fluentDesignFormContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fluentDesignFormContainer.Location = new System.Drawing.Point(210, 31);
            this.fluentDesignFormContainer.Name = "fluentDesignFormContainer";
            this.fluentDesignFormContainer.Size = new System.Drawing.Size(705, 610);
            this.fluentDesignFormContainer.TabIndex = 0;
            // 
            // accordionControl1
            // 
            this.accordionControl1.AllowItemSelection = true;
            this.accordionControl1.Dock = System.Windows.Forms.DockStyle.Left;
            this.accordionControl1.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.accordionControlElement1,
            this.accordionControlElement2,
            this.accordionControlElement3});
            this.accordionControl1.Location = new System.Drawing.Point(0, 31);
            this.accordionControl1.Name = "accordionControl1";
            this.accordionControl1.ScrollBarMode = DevExpress.XtraBars.Navigation.ScrollBarMode.Touch;
            this.accordionControl1.Size = new System.Drawing.Size(210, 610);
            this.accordionControl1.TabIndex = 1;
            this.accordionControl1.ViewType = DevExpress.XtraBars.Navigation.AccordionControlViewType.HamburgerMenu;
            // 
            // accordionControlElement1
            // 
            this.accordionControlElement1.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.accordionControlElement_Testar,
            this.accordionControlElement_Preco,
            this.accordionControlElement_Fechamentos,
            this.accordionControlElement_Taliscas});
            this.accordionControlElement1.Expanded = true;
            this.accordionControlElement1.Name = "accordionControlElement1";
            this.accordionControlElement1.Text = "Opções";
            // 
            // accordionControlElement_Testar
            // 
            this.accordionControlElement_Testar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Testar.ImageOptions.SvgImage")));
            this.accordionControlElement_Testar.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.accordionControlElement_Testar.Name = "accordionControlElement_Testar";
            this.accordionControlElement_Testar.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_Testar.Text = "Testar Gerador";
            // 
            // accordionControlElement_Preco
            // 
            this.accordionControlElement_Preco.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Preco.ImageOptions.SvgImage")));
            this.accordionControlElement_Preco.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.accordionControlElement_Preco.Name = "accordionControlElement_Preco";
            this.accordionControlElement_Preco.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_Preco.Text = "Lista de Preço por Cliente";
            // 
            // accordionControlElement_Fechamentos
            // 
            this.accordionControlElement_Fechamentos.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Fechamentos.ImageOptions.SvgImage")));
            this.accordionControlElement_Fechamentos.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.accordionControlElement_Fechamentos.Name = "accordionControlElement_Fechamentos";
            this.accordionControlElement_Fechamentos.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_Fechamentos.Text = "Tipos de Fechamento";
            // 
            // accordionControlElement_Taliscas
            // 
            this.accordionControlElement_Taliscas.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Taliscas.ImageOptions.SvgImage")));
            this.accordionControlElement_Taliscas.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.accordionControlElement_Taliscas.Name = "accordionControlElement_Taliscas";
            this.accordionControlElement_Taliscas.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_Taliscas.Text = "Taliscas, Guias e Sanfonas";
            // 
            // accordionControlElement2
            // 
            this.accordionControlElement2.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.accordionControlElement_Config_Alreraizada,
            this.accordionControlElement_Config_Transmissao,
            this.accordionControlElement_Config_Transporte,
            this.accordionControlElement_Config_Redonda,
            this.accordionControlElement_Config_Alreraizada_OE,
            this.accordionControlElement_Config_Conjugada});
            this.accordionControlElement2.Expanded = true;
            this.accordionControlElement2.Name = "accordionControlElement2";
            this.accordionControlElement2.Text = "Configurações";
            // 
            // accordionControlElement_Config_Alreraizada
            // 
            this.accordionControlElement_Config_Alreraizada.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Config_Alreraizada.ImageOptions.SvgImage")));
            this.accordionControlElement_Config_Alreraizada.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.accordionControlElement_Config_Alreraizada.Name = "accordionControlElement_Config_Alreraizada";
            this.accordionControlElement_Config_Alreraizada.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_Config_Alreraizada.Text = "Alreraizada";
            // 
            // accordionControlElement_Config_Transmissao
            // 
            this.accordionControlElement_Config_Transmissao.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Config_Transmissao.ImageOptions.SvgImage")));
            this.accordionControlElement_Config_Transmissao.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.accordionControlElement_Config_Transmissao.Name = "accordionControlElement_Config_Transmissao";
            this.accordionControlElement_Config_Transmissao.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_Config_Transmissao.Text = "Transmissão";
            // 
            // accordionControlElement_Config_Transporte
            // 
            this.accordionControlElement_Config_Transporte.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Config_Transporte.ImageOptions.SvgImage")));
            this.accordionControlElement_Config_Transporte.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.accordionControlElement_Config_Transporte.Name = "accordionControlElement_Config_Transporte";
            this.accordionControlElement_Config_Transporte.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_Config_Transporte.Text = "Transporte";
            // 
            // accordionControlElement_Config_Redonda
            // 
            this.accordionControlElement_Config_Redonda.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Config_Redonda.ImageOptions.SvgImage")));
            this.accordionControlElement_Config_Redonda.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.accordionControlElement_Config_Redonda.Name = "accordionControlElement_Config_Redonda";
            this.accordionControlElement_Config_Redonda.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_Config_Redonda.Text = "Correia Redonda";
            // 
            // accordionControlElement_Config_Alreraizada_OE
            // 
            this.accordionControlElement_Config_Alreraizada_OE.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Config_Alreraizada_OE.ImageOptions.SvgImage")));
            this.accordionControlElement_Config_Alreraizada_OE.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.accordionControlElement_Config_Alreraizada_OE.Name = "accordionControlElement_Config_Alreraizada_OE";
            this.accordionControlElement_Config_Alreraizada_OE.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_Config_Alreraizada_OE.Text = "Alreraizada OE";
            // 
            // accordionControlElement_Config_Conjugada
            // 
            this.accordionControlElement_Config_Conjugada.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Config_Conjugada.ImageOptions.SvgImage")));
            this.accordionControlElement_Config_Conjugada.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.accordionControlElement_Config_Conjugada.Name = "accordionControlElement_Config_Conjugada";
            this.accordionControlElement_Config_Conjugada.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_Config_Conjugada.Text = "Conjugada";
            // 
            // accordionControlElement3
            // 
            this.accordionControlElement3.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.accordionControlElement_Listagem});
            this.accordionControlElement3.Expanded = true;
            this.accordionControlElement3.Name = "accordionControlElement3";
            this.accordionControlElement3.Text = "Outros";
            // 
            // accordionControlElement_Listagem
            // 
            this.accordionControlElement_Listagem.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Listagem.ImageOptions.SvgImage")));
            this.accordionControlElement_Listagem.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.accordionControlElement_Listagem.Name = "accordionControlElement_Listagem";
            this.accordionControlElement_Listagem.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_Listagem.Text = "Listagem de Produtos Gerados";
            // 
            // fluentDesignFormControl1
            // 
            this.fluentDesignFormControl1.FluentDesignForm = this;
            this.fluentDesignFormControl1.Location = new System.Drawing.Point(0, 0);
            this.fluentDesignFormControl1.Manager = this.fluentFormDefaultManager1;
            this.fluentDesignFormControl1.Name = "fluentDesignFormControl1";
            this.fluentDesignFormControl1.Size = new System.Drawing.Size(915, 31);
            this.fluentDesignFormControl1.TabIndex = 2;
            this.fluentDesignFormControl1.TabStop = false;
            // 
            // fluentFormDefaultManager1
            // 
            this.fluentFormDefaultManager1.Form = this;
            // 
            // frmConfigurador_HP
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(915, 641);
            this.ControlContainer = this.fluentDesignFormContainer;
            this.Controls.Add(this.fluentDesignFormContainer);
            this.Controls.Add(this.accordionControl1);
            this.Controls.Add(this.fluentDesignFormControl1);
            this.FluentDesignFormControl = this.fluentDesignFormControl1;
            this.Name = "frmConfigurador_HP";
            this.NavigationControl = this.accordionControl1;
            this.Text = "Configurador de Produtos";
            ((System.ComponentModel.ISupportInitialize)(this.accordionControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fluentDesignFormControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fluentFormDefaultManager1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraBars.FluentDesignSystem.FluentDesignFormContainer fluentDesignFormContainer;
        private DevExpress.XtraBars.Navigation.AccordionControl accordionControl1;
        private DevExpress.XtraBars.FluentDesignSystem.FluentDesignFormControl fluentDesignFormControl1;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement1;
        private DevExpress.XtraBars.FluentDesignSystem.FluentFormDefaultManager fluentFormDefaultManager1;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Testar;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Preco;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement2;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Config_Alreraizada;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Config_Transmissao;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Fechamentos;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Config_Transporte;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Config_Alreraizada_OE;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Config_Redonda;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Config_Conjugada;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Taliscas;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement3;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Listagem;
    }
}
