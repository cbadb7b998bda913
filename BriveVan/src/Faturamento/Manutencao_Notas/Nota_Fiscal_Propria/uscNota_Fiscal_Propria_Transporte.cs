/*
 * Hosts four sub-controls for a note's transport data (carrier, volumes, complement and export),
 * each docked to fill its own fixed-height panel in the designer layout. Calls from the owner fan
 * out to the sections: loading sends the same header record to all four, while locking and writing
 * back reach three of them. Carregar reads the header from a business note object and routes
 * through Carregar_Memoria.
 */
using System.Windows.Forms;

namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
    public partial class uscNota_Fiscal_Propria_Transporte : DevExpress.XtraEditors.XtraUserControl
    {
        public uscNota_Fiscal_Propria_Transporte()
        {
            InitializeComponent();
            // Must follow InitializeComponent, which creates the host panels that the sections are
            // added to.
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            Adicionar_Bloco(panelControl_Transportadora, myUscTransportadora);
            Adicionar_Bloco(panelControl_Volumes, myUscVolumes);
            Adicionar_Bloco(panelControl_Complemento, myUscComplemento);
            Adicionar_Bloco(panelControl_Exportacao, myUscExportacao);
        }

        private void Adicionar_Bloco(Control objPainel, Control objBloco)
        {
            // Fill docking makes each section take its panel's size, whose height the layout items
            // fix.
            objBloco.Dock = DockStyle.Fill;
            objPainel.Controls.Add(objBloco);
        }

        public void Bloquear(bool bBloquear)
        {
            myUscTransportadora.Bloquear(bBloquear);
            myUscVolumes.Bloquear(bBloquear);
            myUscComplemento.Bloquear(bBloquear);
        }

        public void Atualizar_Objeto(BriveVan.Objetos.clsNota_Fiscal_Propria objNota_Fiscal_Propria)
        {
            myUscTransportadora.Atualizar_Objeto(objNota_Fiscal_Propria);
            myUscVolumes.Atualizar_Objeto(objNota_Fiscal_Propria);
            myUscComplemento.Atualizar_Objeto(objNota_Fiscal_Propria);
        }

        public void Carregar(BriveVan.Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria objNota_Fiscal)
        {
            // Passing null clears any in-memory weight source left by an earlier Carregar_Memoria
            // call.
            Carregar_Memoria(objNota_Fiscal.Cabecalho.Nota_Fiscal, null);
        }

        /// <summary>
        /// Loads the sections from a header record held in memory (a note being included); the
        /// volumes section then takes its weights from fPesos (gross, net) instead of the database.
        /// </summary>
        public void Carregar_Memoria(BriveVan.Objetos.clsNota_Fiscal_Propria objNota, System.Func<System.Tuple<decimal, decimal>> fPesos)
        {
            // Set before the volumes section loads, so that its Carregar can see it.
            myUscVolumes.Pesos_Memoria = fPesos;
            myUscTransportadora.Carregar(objNota);
            myUscVolumes.Carregar(objNota);
            myUscComplemento.Carregar(objNota);
            myUscExportacao.Carregar(objNota);
        }
    }
}
