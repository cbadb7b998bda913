/*
 * Builds one invoice item's detail screen by docking three child editors (identification,
 * complement, ICMS) into panels of the designer layout. It then passes load, lock and save calls
 * on to them. Carregar must run before Atualizar_Dados, because the save copies DIFAL values from
 * the item that Carregar stored. The remaining tax tab panels get no block here.
 */
using System.Windows.Forms;
using BriveVan.Objetos;

namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
    public partial class uscNota_Fiscal_Propria_Item_Detalhe : DevExpress.XtraEditors.XtraUserControl
    {
        uscNota_Fiscal_Propria_Item_Identificacao myUscIdentificacao    = new uscNota_Fiscal_Propria_Item_Identificacao();
        uscNota_Fiscal_Propria_Item_Complemento   myUscComplemento      = new uscNota_Fiscal_Propria_Item_Complemento();
        uscNF_Propria_Item_ICMS                   myUscICMS             = new uscNF_Propria_Item_ICMS();
        /// <summary>
        /// Set only by Carregar, so it is null until the first load.
        /// </summary>
        clsNota_Fiscal_Propria_Item               myItem;

        public uscNota_Fiscal_Propria_Item_Detalhe()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because the panels it fills are created there.
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            Adicionar_Bloco(panelControl_Identificacao, myUscIdentificacao);
            Adicionar_Bloco(panelControl_Complemento, myUscComplemento);
            Adicionar_Bloco(panelControl_ICMS, myUscICMS);

            // Locked once at construction, and Bloquear never unlocks it.
            myUscICMS.Bloquear(true);
        }

        private void Adicionar_Bloco(Control objPainel, Control objBloco)
        {
            // Fill docking makes each block resize with its panel as the layout stretches.
            objBloco.Dock = DockStyle.Fill;
            objPainel.Controls.Add(objBloco);
        }

        /// <summary>
        /// Locks the supplementary block; the identification block is read-only and the ICMS
        /// block stays locked.
        /// </summary>
        public void Bloquear(bool bBloquear)
        {
            myUscComplemento.Bloquear(bBloquear);
        }

        /// <summary>
        /// Every block writes its fields into the same save data. No block shows the DIFAL group,
        /// so it goes back as loaded.
        /// </summary>
        public void Atualizar_Dados(BriveVan.Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria_Item_Gravacao.Dados objDados)
        {
            // These are written before the blocks run, so any block that also sets these fields
            // would overwrite them.
            objDados.DIFAL_vBCUFDest = myItem.ICMS_DIFAL_vBCUFDest;
            objDados.DIFAL_pFCPUFDest = myItem.ICMS_DIFAL_pFCPUFDest;
            objDados.DIFAL_vFCPUFDest = myItem.ICMS_DIFAL_vFCPUFDest;
            objDados.DIFAL_vICMSUFDest = myItem.ICMS_DIFAL_vICMSUFDest;
            objDados.DIFAL_vICMSUFRemet = myItem.ICMS_DIFAL_vICMSUFRemet;

            myUscIdentificacao.Atualizar_Dados(objDados);
            myUscComplemento.Atualizar_Dados(objDados);
            myUscICMS.Atualizar_Dados(objDados);
        }

        public void Carregar(clsNota_Fiscal_Propria_Item objItem)
        {
            // Kept for Atualizar_Dados, which reads the DIFAL values from it.
            myItem = objItem;
            myUscIdentificacao.Carregar(objItem);
            myUscComplemento.Carregar(objItem);
            myUscICMS.Carregar(objItem);
        }
    }
}
