/*
 * Shows a contract in a left hamburger menu whose three items each swap one of three persistent
 * panels into the central group box. Carregar stores the contract, clears every panel's Tag so
 * each reloads from the new contract on its next display, then opens the Vigências panel.
 * Carregar_Painel empties the box, captions it from the clicked element, loads the panel once if
 * its Tag is null, and docks it to fill.
 */
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Servicos.Contrato;
using System;
using System.Windows.Forms;

namespace BriveVan.Servicos.Manutencao_Contratos
{
    public partial class uscContrato_Main : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Null until Carregar runs, so a menu click before then hands null to the panel's
        /// Carregar.
        /// </summary>
        private Negocios.Servicos.Contrato.Contrato myContrato = null;
        //utilizados para guardar o estado e não precisar ficar recriando a todo momento
        private uscContrato_Geral myContrato_Geral = new uscContrato_Geral();
        private uscContrato_Main_Vigencias myContrato_Vigencias = new uscContrato_Main_Vigencias();
        private uscContrato_Main_Anexos myContrato_Anexos = new uscContrato_Main_Anexos();
        public uscContrato_Main()
        {
            InitializeComponent();
            Inicializar_Componentes();

            // Each lambda passes the clicked element as sender, which Carregar_Painel casts to
            // read the caption text.
            this.accordionControlElement_Geral.Click += (s, e) => { Carregar_Painel(s, myContrato_Geral); };
            this.accordionControlElement_Vigencia.Click += (s, e) => { Carregar_Painel(s, myContrato_Vigencias); };
            this.accordionControlElement_Anexos.Click += (s, e) => { Carregar_Painel(s, myContrato_Anexos); };
        }

        private void Inicializar_Componentes()
        {

        }

        public void Carregar(Negocios.Servicos.Contrato.Contrato contrato)
        {
            this.myContrato = contrato;
            // Clearing all three Tags marks every panel stale, not only the one shown next, so
            // each reloads with the new contract when opened.
            myContrato_Geral.Tag = null;
            myContrato_Vigencias.Tag = null;
            myContrato_Anexos.Tag = null;
            // Selecting in code only highlights the item; the explicit call below is what shows
            // the panel and captions it "Vigências".
            this.accordionControl.SelectedElement = this.accordionControlElement_Vigencia;
            this.Carregar_Painel(this.accordionControlElement_Vigencia, myContrato_Vigencias);
        }

        private void Carregar_Painel(object sender, UserControl control)
        {
            groupControl_Main.CALTARIX_Trabalho_Iniciar();
            groupControl_Main.Controls.Clear();
            // The sender must be an AccordionControlElement, since any other sender makes the
            // as-cast null and this line throws.
            groupControl_Main.Text = (sender as DevExpress.XtraBars.Navigation.AccordionControlElement).Text;

            // Only these three types get loaded; any other UserControl would be added as is.
            if (control is uscContrato_Geral)
            {
                //Inicializar o controle
                if (myContrato_Geral.Tag == null)
                {
                    myContrato_Geral.Carregar(this.myContrato);
                    // Tag works as a "loaded" flag: once non-null, later clicks reuse the panel
                    // without calling Carregar again, so it keeps its contract until Carregar is called again.
                    myContrato_Geral.Tag = String.Empty;
                }
            }
            else if (control is uscContrato_Main_Vigencias)
            {
                //Inicializar o controle
                if (myContrato_Vigencias.Tag == null)
                {
                    myContrato_Vigencias.Carregar(this.myContrato);
                    myContrato_Vigencias.Tag = String.Empty;
                }
            }
            else if (control is uscContrato_Main_Anexos)
            {
                //Inicializar o controle
                if (myContrato_Anexos.Tag == null)
                {
                    myContrato_Anexos.Carregar(this.myContrato);
                    myContrato_Anexos.Tag = String.Empty;
                }
            }


            // Controls.Clear above detaches the previous panel without disposing it, which is why
            // the panels keep their state between switches.
            control.Dock = DockStyle.Fill;
            groupControl_Main.Controls.Add(control);
            groupControl_Main.CALTARIX_Trabalho_Descansar();
        }
    }
}
