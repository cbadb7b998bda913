using System.Windows.Forms;
using BriveVan.Objetos;

namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
    public partial class uscNota_Fiscal_Propria_Item_Detalhe : DevExpress.XtraEditors.XtraUserControl
    {
        uscNota_Fiscal_Propria_Item_Identificacao myUscIdentificacao    = new uscNota_Fiscal_Propria_Item_Identificacao();
        uscNota_Fiscal_Propria_Item_Complemento   myUscComplemento      = new uscNota_Fiscal_Propria_Item_Complemento();
        uscNF_Propria_Item_ICMS                   myUscICMS             = new uscNF_Propria_Item_ICMS();

        public uscNota_Fiscal_Propria_Item_Detalhe()
        {
            InitializeComponent();
            // Must run after InitializeComponent, since the host panels are created there.
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            Adicionar_Bloco(panelControl_Identificacao, myUscIdentificacao);
            Adicionar_Bloco(panelControl_Complemento, myUscComplemento);
            Adicionar_Bloco(panelControl_ICMS, myUscICMS);

            // Only the ICMS block is locked; the identification and supplementary blocks stay
            // editable, and the other tax tabs hold no block at all.
            myUscICMS.Bloquear(true);
        }

        private void Adicionar_Bloco(Control objPainel, Control objBloco)
        {
            objBloco.Dock = DockStyle.Fill;
            objPainel.Controls.Add(objBloco);
        }

        /// <summary>
        /// Fills each hosted block from the same item; tabs without a block show nothing.
        /// </summary>
        public void Carregar(clsNota_Fiscal_Propria_Item objItem)
        {
            myUscIdentificacao.Carregar(objItem);
            myUscComplemento.Carregar(objItem);
            myUscICMS.Carregar(objItem);
        }
    }
}
