/*
 * Configurator window with a hamburger-style accordion menu on the left and a content container
 * filling the rest. Choosing the Perfis item swaps the profiles user control into the container
 * through Carregar_Painel. That control is created once with the form and reused on every click,
 * and its data is loaded only on its first display.
 */
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;
using DevExpress.XtraBars.FluentDesignSystem;
using DevExpress.XtraBars.Navigation;

namespace BriveVan._Especifico.FenbeVo.Gerador
{
    public partial class frmZALTAZO_Configurador : DevExpress.XtraBars.FluentDesignSystem.FluentDesignForm
    {
        private FluentDesignFormContainer fluentDesignFormContainer;
        private AccordionControl accordionControl1;
        private FluentDesignFormControl fluentDesignFormControl1;
        private AccordionControlElement accordionControlElement1;
        private FluentFormDefaultManager fluentFormDefaultManager1;
        private AccordionControlElement accordionControlElement_Testar;
        private AccordionControlElement accordionControlElement_Perfis;

        // userControls
        private uscZALTAZO_Configurador_Perfis myConfigurador_Perfis = new uscZALTAZO_Configurador_Perfis();

        public frmZALTAZO_Configurador()
        {
            InitializeComponent();
            Inicializar_Componentes();


            // Testar only calls Util_FenbeVo.Novo and leaves the current panel in place.
            this.accordionControlElement_Testar.Click += (s, e) => { Util_FenbeVo.Novo(); };
            this.accordionControlElement_Perfis.Click += (s, e) => { Carregar_Painel(myConfigurador_Perfis); };
        }

        #region Inicializar Componentes
        private void Inicializar_Componentes()
        {

        }
        #endregion

        /// <summary>
        /// Clears the container and docks the given control to fill it, between the
        /// CALTARIX_Trabalho_Iniciar and CALTARIX_Trabalho_Descansar calls. Tag marks the profiles
        /// control as loaded: null means Carregar has not run yet, and setting an empty string
        /// afterwards makes later clicks reuse the data already loaded.
        /// </summary>
        private void Carregar_Painel(UserControl control)
        {
            this.fluentDesignFormContainer.CALTARIX_Trabalho_Iniciar();

            this.fluentDesignFormContainer.Controls.Clear();

            if (control is uscZALTAZO_Configurador_Perfis)
            {
                if (myConfigurador_Perfis.Tag == null)
                {
                    myConfigurador_Perfis.Carregar();
                    myConfigurador_Perfis.Tag = string.Empty;
                }
            }

            control.Dock = DockStyle.Fill;
            this.fluentDesignFormContainer.Controls.Add(control);

            this.fluentDesignFormContainer.CALTARIX_Trabalho_Descansar();
        }
    }
}
