using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Faturamento.Invoice
{
    /// <summary>
    /// Management screen for Invoice logistics: packaging, weights and measures.
    /// Hosts the volume manager control used by Nota Fiscal Propria.
    /// </summary>
    public partial class frmInvoice_Volume : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// The Invoice object containing logistics aggregate (packages).
        /// </summary>
        public BriveVan.Objetos.clsInvoice Invoice { get; set; }

        /// <summary>
        /// Volume manager control (reused from Nota Fiscal Propria).
        /// </summary>
        private BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria.uscNota_Fiscal_Propria_Volumes myVolumes;

        /// <summary>
        /// Initializes the Invoice Volume management form.
        /// </summary>
        public frmInvoice_Volume()
        {
            InitializeComponent();
            // Runs after InitializeComponent, which creates the form this styling adjusts.
            Inicializar_Componentes();
        }

        /// <summary>
        /// Initializes visual components and styling.
        /// </summary>
        private void Inicializar_Componentes()
        {
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_1_Imagem_16(false);
            this.CALTARIX_Ajustar_Icone(CALTARIX.Resources.Icones_48.Caminhao_1);
        }

        /// <summary>
        /// Loads the volume manager into the form.
        /// Called after Invoice is set.
        /// </summary>
        public void Carregar()
        {
            // Create volume manager control
            myVolumes = new BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria.uscNota_Fiscal_Propria_Volumes(this.Invoice);
            // Fills the designer container, which the layout sizes to the whole form.
            myVolumes.Dock = DockStyle.Fill;
            // Invoice must be set before Carregar, since it is passed to the control's constructor
            // above. Each call creates and adds a new control.
            myVolumes.Carregar();

            // Add to form via the container
            xtraUserControl_Volume.Controls.Add(myVolumes);
        }
    }
}
