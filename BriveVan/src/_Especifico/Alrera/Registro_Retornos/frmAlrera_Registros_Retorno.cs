/*
 * Shows a window with a hamburger-style accordion menu on the left and a content container filling
 * the rest. The single menu item, "Posição de Estoque", loads a `uscPosicao_Estoque` panel into
 * the container. The constructor builds the controls, selects that item and shows its panel
 * straight away. `Carregar_Painel` swaps panels: it clears the container, loads the stock panel's
 * data only on first display, then docks and adds the panel between the container's
 * `CALTARIX_Trabalho_Iniciar` and `CALTARIX_Trabalho_Descansar` calls.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraBars.Navigation;
using BriveVan.Componentes.Extensoes;

namespace BriveVan._Especifico.Alrera.Registro_Retornos
{
    public class frmAlrera_Registros_Retorno : DevExpress.XtraBars.FluentDesignSystem.FluentDesignForm
    {
        private DevExpress.XtraBars.FluentDesignSystem.FluentDesignFormContainer fluentDesignFormContainer;
        private DevExpress.XtraBars.Navigation.AccordionControl accordionControl;
        private DevExpress.XtraBars.FluentDesignSystem.FluentDesignFormControl fluentDesignFormControl1;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement1;
        private DevExpress.XtraBars.FluentDesignSystem.FluentFormDefaultManager fluentFormDefaultManager1;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Estoque;
        /// <summary>
        /// One instance is kept for the form's lifetime, so its data and state carry over between
        /// menu clicks.
        /// </summary>
        private uscPosicao_Estoque myUscPosicao_Estoque = new uscPosicao_Estoque();
        private System.ComponentModel.IContainer components = null;

        public frmAlrera_Registros_Retorno()
        {
            // `InitializeComponent` must run first, because the lines after it use the accordion
            // and container fields it creates.
            this.InitializeComponent();
            this.Inicializar_Componentes();

            this.accordionControlElement_Estoque.Click += (s, e) =>
            {
                this.Carregar_Painel(this.myUscPosicao_Estoque);
            };
        }

        private void Inicializar_Componentes()
        {
            this.accordionControl.SelectedElement = this.accordionControlElement_Estoque;
            this.Carregar_Painel(this.myUscPosicao_Estoque);
        }

        private void Carregar_Painel(UserControl control)
        {
            this.fluentDesignFormContainer.CALTARIX_Trabalho_Iniciar();
            // Clearing the container removes the previous panel without disposing it, so the
            // cached instance can be added back later.
            this.fluentDesignFormContainer.Controls.Clear();

            if (control is uscPosicao_Estoque)
            {
                // A null `Tag` marks a panel that has never loaded. Setting it to an empty string
                // afterwards makes `Carregar` run once per form instance.
                if (this.myUscPosicao_Estoque.Tag == null)
                {
                    this.myUscPosicao_Estoque.Carregar();
                    this.myUscPosicao_Estoque.Tag = string.Empty;
                }
            }
            
            control.Dock = DockStyle.Fill;
            this.fluentDesignFormContainer.Controls.Add(control);

            this.fluentDesignFormContainer.CALTARIX_Trabalho_Descansar();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.fluentDesignFormContainer = new DevExpress.XtraBars.FluentDesignSystem.FluentDesignFormContainer();
            this.accordionControl = new DevExpress.XtraBars.Navigation.AccordionControl();
            this.accordionControlElement1 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Estoque = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.fluentDesignFormControl1 = new DevExpress.XtraBars.FluentDesignSystem.FluentDesignFormControl();
            this.fluentFormDefaultManager1 = new DevExpress.XtraBars.FluentDesignSystem.FluentFormDefaultManager(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.accordionControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fluentDesignFormControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fluentFormDefaultManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // fluentDesignFormContainer
            // 
            this.fluentDesignFormContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fluentDesignFormContainer.Location = new System.Drawing.Point(162, 31);
            this.fluentDesignFormContainer.Name = "fluentDesignFormContainer";
            this.fluentDesignFormContainer.Size = new System.Drawing.Size(950, 612);
            this.fluentDesignFormContainer.TabIndex = 0;
            // 
            // accordionControl
            // 
            this.accordionControl.AllowItemSelection = true;
            this.accordionControl.Dock = System.Windows.Forms.DockStyle.Left;
            this.accordionControl.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.accordionControlElement1});
            this.accordionControl.Location = new System.Drawing.Point(0, 31);
            this.accordionControl.Name = "accordionControl";
            this.accordionControl.ScrollBarMode = DevExpress.XtraBars.Navigation.ScrollBarMode.Touch;
            this.accordionControl.Size = new System.Drawing.Size(162, 612);
            this.accordionControl.TabIndex = 1;
            this.accordionControl.ViewType = DevExpress.XtraBars.Navigation.AccordionControlViewType.HamburgerMenu;
            // 
            // accordionControlElement1
            // 
            this.accordionControlElement1.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.accordionControlElement_Estoque});
            this.accordionControlElement1.Expanded = true;
            this.accordionControlElement1.Name = "accordionControlElement1";
            this.accordionControlElement1.Text = "Opções";
            // 
            // accordionControlElement_Estoque
            // 
            this.accordionControlElement_Estoque.Name = "accordionControlElement_Estoque";
            this.accordionControlElement_Estoque.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_Estoque.Text = "Posição de Estoque";
            // 
            // fluentDesignFormControl1
            // 
            this.fluentDesignFormControl1.FluentDesignForm = this;
            this.fluentDesignFormControl1.Location = new System.Drawing.Point(0, 0);
            this.fluentDesignFormControl1.Manager = this.fluentFormDefaultManager1;
            this.fluentDesignFormControl1.Name = "fluentDesignFormControl1";
            this.fluentDesignFormControl1.Size = new System.Drawing.Size(1112, 31);
            this.fluentDesignFormControl1.TabIndex = 2;
            this.fluentDesignFormControl1.TabStop = false;
            // 
            // fluentFormDefaultManager1
            // 
            this.fluentFormDefaultManager1.Form = this;
            // 
            // frmAlrera_Registros_Retorno
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1112, 643);
            this.ControlContainer = this.fluentDesignFormContainer;
            this.Controls.Add(this.fluentDesignFormContainer);
            this.Controls.Add(this.accordionControl);
            this.Controls.Add(this.fluentDesignFormControl1);
            this.FluentDesignFormControl = this.fluentDesignFormControl1;
            this.Name = "frmAlrera_Registros_Retorno";
            this.NavigationControl = this.accordionControl;
            this.Text = "Retornos de Cortes e Sobras";
            ((System.ComponentModel.ISupportInitialize)(this.accordionControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fluentDesignFormControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fluentFormDefaultManager1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
