/*
 * Configuration window whose hamburger-style accordion on the left swaps user controls into one
 * content container. The constructor builds the layout first. It then wires the menu items: the
 * test item calls Util_Gerador.Novo, and every other item passes one of the panel fields to
 * Carregar_Painel. Each panel is created once as a field and reused, so it keeps its state between
 * switches. Carregar_Painel empties the container, loads some panels the first time they are
 * shown, then docks and adds the chosen one.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraBars.Navigation;
using BriveVan.Componentes.Extensoes;

namespace BriveVan._Especifico.ZALVEREN.Gerador
{
    public class frmConfigurador_ZALVEREN : DevExpress.XtraBars.FluentDesignSystem.FluentDesignForm
    {
        private DevExpress.XtraBars.FluentDesignSystem.FluentDesignFormContainer fluentDesignFormContainer;
        private DevExpress.XtraBars.Navigation.AccordionControl accordionControl1;
        private DevExpress.XtraBars.FluentDesignSystem.FluentDesignFormControl fluentDesignFormControl1;
        private AccordionControlElement accordionControlElement1;
        private DevExpress.XtraBars.FluentDesignSystem.FluentFormDefaultManager fluentFormDefaultManager1;
        private AccordionControlElement accordionControlElement_Testar;

        /// <summary>
        /// Each panel field is created once with the form and passed by reference on every click,
        /// so switching away and back shows the same instance with its previous contents.
        /// </summary>
        private uscZALVEREN_Lista_Preco_Cliente myLista_Preco_Cliente = new uscZALVEREN_Lista_Preco_Cliente();
        private AccordionControlElement accordionControlElement_Preco;
        private AccordionControlElement accordionControlElement2;
        private AccordionControlElement accordionControlElement_Config_Alreraizada;
        private AccordionControlElement accordionControlElement_Config_Transmissao;
        private AccordionControlElement accordionControlElement_Fechamentos;

        private uscConfigurador_ZALVEREN_Fechamentos myLista_Fechamentos = new uscConfigurador_ZALVEREN_Fechamentos();

        private System.ComponentModel.IContainer components = null;

        public frmConfigurador_ZALVEREN()
        {
            // The menu element fields stay null until InitializeComponent creates them, so the
            // Click subscriptions below must come after this call or they would throw
            // NullReferenceException.
            InitializeComponent();

            Inicializar_Componentes();

            // Unlike the other items, this one does not change the container; it only calls
            // Util_Gerador.Novo.
            accordionControlElement_Testar.Click += delegate (object s, EventArgs e)
            {
                Util_Gerador.Novo();
            };

            accordionControlElement_Preco.Click += delegate (object s, EventArgs e)
            {
                Carregar_Painel(myLista_Preco_Cliente);
            };

            accordionControlElement_Fechamentos.Click += delegate (object s, EventArgs e)
            {
                Carregar_Painel(myLista_Fechamentos);
            };

            accordionControlElement_Config_Alreraizada.Click += delegate (object s, EventArgs e)
            {
                Carregar_Painel(myConfigurador_ZALVEREN_Alreraizada);
            };


            accordionControlElement_Config_Transmissao.Click += delegate (object s, EventArgs e)
            {
                Carregar_Painel(myConfigurador_ZALVEREN_Transmissao);
            };

            accordionControlElement_Config_Transporte.Click += delegate (object s, EventArgs e)
            {
                Carregar_Painel(myConfigurador_ZALVEREN_Transporte);
            };

            accordionControlElement_Config_Alreraizada_OE.Click += delegate (object s, EventArgs e)
            {
                Carregar_Painel(myConfigurador_ZALVEREN_Alreraizada_OE);
            };

            accordionControlElement_Config_Redonda.Click += delegate (object s, EventArgs e)
            {
                Carregar_Painel(myConfigurador_ZALVEREN_Redonda);
            };

            accordionControlElement_Config_Conjugada.Click += delegate (object s, EventArgs e)
            {
                Carregar_Painel(myConfigurador_ZALVEREN_Conjugada);
            };

            accordionControlElement_Taliscas.Click += delegate (object s, EventArgs e)
            {
                Carregar_Painel(myConfigurador_ZALVEREN_Taliscas_Guias);
            };

            accordionControlElement_Listagem.Click += delegate (object s, EventArgs e)
            {
                Carregar_Painel(myUscGerador_ZALVEREN_Listagem);
            };

            accordionControlElement_Config_Transp_Borracha.Click += delegate (object s, EventArgs e)
            {
                Carregar_Painel(myConfigurador_ZALVEREN_Transp_Borracha);
            };
        }

        /// <summary>
        /// Field initializers run before the constructor body, so these instances already exist
        /// when the handlers above are attached, even though they are declared after the
        /// constructor.
        /// </summary>
        private uscConfigurador_ZALVEREN_Alreraizada myConfigurador_ZALVEREN_Alreraizada = new uscConfigurador_ZALVEREN_Alreraizada();
        private uscConfigurador_ZALVEREN_Transmissao myConfigurador_ZALVEREN_Transmissao = new uscConfigurador_ZALVEREN_Transmissao();
        private uscConfigurador_ZALVEREN_Transporte myConfigurador_ZALVEREN_Transporte = new uscConfigurador_ZALVEREN_Transporte();
        private uscConfigurador_ZALVEREN_Alreraizada_OE myConfigurador_ZALVEREN_Alreraizada_OE = new uscConfigurador_ZALVEREN_Alreraizada_OE();
        private uscConfigurador_ZALVEREN_Redonda myConfigurador_ZALVEREN_Redonda = new uscConfigurador_ZALVEREN_Redonda();
        private uscConfigurador_ZALVEREN_Conjugada myConfigurador_ZALVEREN_Conjugada = new uscConfigurador_ZALVEREN_Conjugada();
        private uscConfigurador_ZALVEREN_Transp_Borracha myConfigurador_ZALVEREN_Transp_Borracha = new uscConfigurador_ZALVEREN_Transp_Borracha();
        private uscConfigurador_ZALVEREN_Taliscas_Guias myConfigurador_ZALVEREN_Taliscas_Guias = new uscConfigurador_ZALVEREN_Taliscas_Guias();

        private AccordionControlElement accordionControlElement_Config_Transporte;
        private AccordionControlElement accordionControlElement_Config_Alreraizada_OE;
        private AccordionControlElement accordionControlElement_Config_Redonda;
        private AccordionControlElement accordionControlElement_Config_Conjugada;
        private AccordionControlElement accordionControlElement_Taliscas;
        private AccordionControlElement accordionControlElement3;
        private AccordionControlElement accordionControlElement_Listagem;

        private uscGerador_ZALVEREN_Listagem myUscGerador_ZALVEREN_Listagem = new uscGerador_ZALVEREN_Listagem();
        private AccordionControlElement accordionControlElement_Config_Transp_Borracha;

        private void Inicializar_Componentes()
        {

        }

        /// <summary>
        /// Shows one panel by replacing the container's contents. The type checks pick which field
        /// to load. This works because each handler passes that same field instance, so checking
        /// the argument's type and then using the field refers to one object.
        /// </summary>
        private void Carregar_Painel(UserControl control)
        {
            fluentDesignFormContainer.CALTARIX_Trabalho_Iniciar();
            // Controls.Clear only detaches the previous panel without disposing it, so its field
            // instance stays usable for the next switch.
            fluentDesignFormContainer.Controls.Clear();

            // Tag serves as a loaded-once flag: null means Carregar has not run yet. For example,
            // the first click on the price list finds Tag null, runs Carregar and sets Tag to
            // String.Empty. A later click finds Tag non-null and shows the already loaded data
            // without reloading.
            if (control is uscZALVEREN_Lista_Preco_Cliente)
            {
                if (myLista_Preco_Cliente.Tag == null)
                {
                    myLista_Preco_Cliente.Carregar();
                    myLista_Preco_Cliente.Tag = String.Empty;
                }
            }
            else if (control is uscConfigurador_ZALVEREN_Fechamentos)
            {
                if (myLista_Fechamentos.Tag == null)
                {
                    myLista_Fechamentos.Carregar();
                    myLista_Fechamentos.Tag = String.Empty;
                }
            }
            else if (control is uscConfigurador_ZALVEREN_Taliscas_Guias)
            {
                if (myConfigurador_ZALVEREN_Taliscas_Guias.Tag == null)
                {
                    myConfigurador_ZALVEREN_Taliscas_Guias.Carregar();
                    myConfigurador_ZALVEREN_Taliscas_Guias.Tag = String.Empty;
                }
            }else if (control is uscGerador_ZALVEREN_Listagem)
            {
                // This panel has no Tag guard, so Carregar runs every time the listing is shown.
                myUscGerador_ZALVEREN_Listagem.Carregar();
            }

            // Panels that match none of the branches above are shown as they are, with no Carregar
            // call.
            control.Dock = DockStyle.Fill;
            fluentDesignFormContainer.Controls.Add(control);
            // Closes the pair opened by CALTARIX_Trabalho_Iniciar at the start, once the new panel
            // is in place.
            fluentDesignFormContainer.CALTARIX_Trabalho_Descansar();
        }

        /// <summary>
        /// components owns fluentFormDefaultManager1, which was constructed with it, so disposing
        /// the container releases that manager before the base form disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds three expanded groups: Opções, Configurações and Outros. BeginInit and
        /// SuspendLayout hold back layout until every property is set. The Fill container is added
        /// before the Left-docked accordion, so it takes only the space the accordion leaves.
        /// ControlContainer and NavigationControl tie the container and accordion to the fluent
        /// form.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConfigurador_ZALVEREN));
            this.fluentDesignFormContainer = new DevExpress.XtraBars.FluentDesignSystem.FluentDesignFormContainer();
            this.accordionControl1 = new DevExpress.XtraBars.Navigation.AccordionControl();
            this.accordionControlElement1 = new AccordionControlElement();
            this.accordionControlElement_Testar = new AccordionControlElement();
            this.accordionControlElement_Preco = new AccordionControlElement();
            this.accordionControlElement_Fechamentos = new AccordionControlElement();
            this.accordionControlElement_Taliscas = new AccordionControlElement();
            this.accordionControlElement2 = new AccordionControlElement();
            this.accordionControlElement_Config_Alreraizada = new AccordionControlElement();
            this.accordionControlElement_Config_Transmissao = new AccordionControlElement();
            this.accordionControlElement_Config_Transporte = new AccordionControlElement();
            this.accordionControlElement_Config_Redonda = new AccordionControlElement();
            this.accordionControlElement_Config_Alreraizada_OE = new AccordionControlElement();
            this.accordionControlElement_Config_Conjugada = new AccordionControlElement();
            this.accordionControlElement_Config_Transp_Borracha = new AccordionControlElement();
            this.accordionControlElement3 = new AccordionControlElement();
            this.accordionControlElement_Listagem = new AccordionControlElement();
            this.fluentDesignFormControl1 = new DevExpress.XtraBars.FluentDesignSystem.FluentDesignFormControl();
            this.fluentFormDefaultManager1 = new DevExpress.XtraBars.FluentDesignSystem.FluentFormDefaultManager(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.accordionControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fluentDesignFormControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fluentFormDefaultManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // fluentDesignFormContainer
            // 
            this.fluentDesignFormContainer.Dock = DockStyle.Fill;
            this.fluentDesignFormContainer.Location = new System.Drawing.Point(210, 31);
            this.fluentDesignFormContainer.Name = "fluentDesignFormContainer";
            this.fluentDesignFormContainer.Size = new System.Drawing.Size(705, 610);
            this.fluentDesignFormContainer.TabIndex = 0;
            // 
            // accordionControl1
            // 
            this.accordionControl1.AllowItemSelection = true;
            this.accordionControl1.Dock = DockStyle.Left;
            this.accordionControl1.Elements.AddRange(new AccordionControlElement[] {
            this.accordionControlElement1,
            this.accordionControlElement2,
            this.accordionControlElement3});
            this.accordionControl1.Location = new System.Drawing.Point(0, 31);
            this.accordionControl1.Name = "accordionControl1";
            this.accordionControl1.ScrollBarMode = ScrollBarMode.Touch;
            this.accordionControl1.Size = new System.Drawing.Size(210, 610);
            this.accordionControl1.TabIndex = 1;
            this.accordionControl1.ViewType = AccordionControlViewType.HamburgerMenu;
            // 
            // accordionControlElement1
            // 
            this.accordionControlElement1.Elements.AddRange(new AccordionControlElement[] {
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
            this.accordionControlElement_Testar.Style = ElementStyle.Item;
            this.accordionControlElement_Testar.Text = "Testar Gerador";
            // 
            // accordionControlElement_Preco
            // 
            this.accordionControlElement_Preco.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Preco.ImageOptions.SvgImage")));
            this.accordionControlElement_Preco.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.accordionControlElement_Preco.Name = "accordionControlElement_Preco";
            this.accordionControlElement_Preco.Style = ElementStyle.Item;
            this.accordionControlElement_Preco.Text = "Lista de Preço por Cliente";
            // 
            // accordionControlElement_Fechamentos
            // 
            this.accordionControlElement_Fechamentos.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Fechamentos.ImageOptions.SvgImage")));
            this.accordionControlElement_Fechamentos.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.accordionControlElement_Fechamentos.Name = "accordionControlElement_Fechamentos";
            this.accordionControlElement_Fechamentos.Style = ElementStyle.Item;
            this.accordionControlElement_Fechamentos.Text = "Tipos de Fechamento";
            // 
            // accordionControlElement_Taliscas
            // 
            this.accordionControlElement_Taliscas.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Taliscas.ImageOptions.SvgImage")));
            this.accordionControlElement_Taliscas.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.accordionControlElement_Taliscas.Name = "accordionControlElement_Taliscas";
            this.accordionControlElement_Taliscas.Style = ElementStyle.Item;
            this.accordionControlElement_Taliscas.Text = "Taliscas, Guias e Sanfonas";
            // 
            // accordionControlElement2
            // 
            this.accordionControlElement2.Elements.AddRange(new AccordionControlElement[] {
            this.accordionControlElement_Config_Alreraizada,
            this.accordionControlElement_Config_Transmissao,
            this.accordionControlElement_Config_Transporte,
            this.accordionControlElement_Config_Redonda,
            this.accordionControlElement_Config_Alreraizada_OE,
            this.accordionControlElement_Config_Conjugada,
            this.accordionControlElement_Config_Transp_Borracha});
            this.accordionControlElement2.Expanded = true;
            this.accordionControlElement2.Name = "accordionControlElement2";
            this.accordionControlElement2.Text = "Configurações";
            // 
            // accordionControlElement_Config_Alreraizada
            // 
            this.accordionControlElement_Config_Alreraizada.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Config_Alreraizada.ImageOptions.SvgImage")));
            this.accordionControlElement_Config_Alreraizada.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.accordionControlElement_Config_Alreraizada.Name = "accordionControlElement_Config_Alreraizada";
            this.accordionControlElement_Config_Alreraizada.Style = ElementStyle.Item;
            this.accordionControlElement_Config_Alreraizada.Text = "Alreraizada";
            // 
            // accordionControlElement_Config_Transmissao
            // 
            this.accordionControlElement_Config_Transmissao.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Config_Transmissao.ImageOptions.SvgImage")));
            this.accordionControlElement_Config_Transmissao.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.accordionControlElement_Config_Transmissao.Name = "accordionControlElement_Config_Transmissao";
            this.accordionControlElement_Config_Transmissao.Style = ElementStyle.Item;
            this.accordionControlElement_Config_Transmissao.Text = "Transmissão";
            // 
            // accordionControlElement_Config_Transporte
            // 
            this.accordionControlElement_Config_Transporte.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Config_Transporte.ImageOptions.SvgImage")));
            this.accordionControlElement_Config_Transporte.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.accordionControlElement_Config_Transporte.Name = "accordionControlElement_Config_Transporte";
            this.accordionControlElement_Config_Transporte.Style = ElementStyle.Item;
            this.accordionControlElement_Config_Transporte.Text = "Transporte";
            // 
            // accordionControlElement_Config_Redonda
            // 
            this.accordionControlElement_Config_Redonda.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Config_Redonda.ImageOptions.SvgImage")));
            this.accordionControlElement_Config_Redonda.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.accordionControlElement_Config_Redonda.Name = "accordionControlElement_Config_Redonda";
            this.accordionControlElement_Config_Redonda.Style = ElementStyle.Item;
            this.accordionControlElement_Config_Redonda.Text = "Correia Redonda";
            // 
            // accordionControlElement_Config_Alreraizada_OE
            // 
            this.accordionControlElement_Config_Alreraizada_OE.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Config_Alreraizada_OE.ImageOptions.SvgImage")));
            this.accordionControlElement_Config_Alreraizada_OE.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.accordionControlElement_Config_Alreraizada_OE.Name = "accordionControlElement_Config_Alreraizada_OE";
            this.accordionControlElement_Config_Alreraizada_OE.Style = ElementStyle.Item;
            this.accordionControlElement_Config_Alreraizada_OE.Text = "Alreraizada OE";
            // 
            // accordionControlElement_Config_Conjugada
            // 
            this.accordionControlElement_Config_Conjugada.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Config_Conjugada.ImageOptions.SvgImage")));
            this.accordionControlElement_Config_Conjugada.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.accordionControlElement_Config_Conjugada.Name = "accordionControlElement_Config_Conjugada";
            this.accordionControlElement_Config_Conjugada.Style = ElementStyle.Item;
            this.accordionControlElement_Config_Conjugada.Text = "Conjugada";
            // 
            // accordionControlElement_Config_Transp_Borracha
            // 
            this.accordionControlElement_Config_Transp_Borracha.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Config_Transp_Borracha.ImageOptions.SvgImage")));
            this.accordionControlElement_Config_Transp_Borracha.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.accordionControlElement_Config_Transp_Borracha.Name = "accordionControlElement_Config_Transp_Borracha";
            this.accordionControlElement_Config_Transp_Borracha.Style = ElementStyle.Item;
            this.accordionControlElement_Config_Transp_Borracha.Text = "Transporte Borracha";
            // 
            // accordionControlElement3
            // 
            this.accordionControlElement3.Elements.AddRange(new AccordionControlElement[] {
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
            this.accordionControlElement_Listagem.Style = ElementStyle.Item;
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
            // frmConfigurador_ZALVEREN
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(915, 641);
            this.ControlContainer = this.fluentDesignFormContainer;
            this.Controls.Add(this.fluentDesignFormContainer);
            this.Controls.Add(this.accordionControl1);
            this.Controls.Add(this.fluentDesignFormControl1);
            this.FluentDesignFormControl = this.fluentDesignFormControl1;
            this.Name = "frmConfigurador_ZALVEREN";
            this.NavigationControl = this.accordionControl1;
            this.Text = "Configurador de Produtos (ZALVEREN)";
            ((System.ComponentModel.ISupportInitialize)(this.accordionControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fluentDesignFormControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fluentFormDefaultManager1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
