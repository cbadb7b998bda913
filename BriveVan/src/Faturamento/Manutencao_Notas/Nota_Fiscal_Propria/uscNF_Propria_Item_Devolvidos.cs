/*
 * Edits an invoice item's returned percentage and returned IPI value in two numeric fields. The
 * constructor builds and formats them. Carregar fills them from an item, Bloquear switches editing
 * on or off, and Atualizar_Dados copies their values back into a Dados record.
 */
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.DFe.Nota_Fiscal_Propria;

namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
    public partial class uscNF_Propria_Item_Devolvidos : DevExpress.XtraEditors.XtraUserControl
    {
        public uscNF_Propria_Item_Devolvidos()
        {
            InitializeComponent();
            // Must follow InitializeComponent, which creates the text edits this method formats.
            Inicializar_Componentes();  
        }

        private void Inicializar_Componentes()
        {
            textEdit_pDevol.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
            textEdit_vIPIDevol.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
        
            UtilNota_Fiscal_Propria.Ligar_Destaque(textEdit_pDevol, textEdit_vIPIDevol);
        }

        public void Bloquear(bool bBloquear)
        {
            foreach (var componente in new DevExpress.XtraEditors.TextEdit[] {textEdit_pDevol, textEdit_vIPIDevol })
            {
                componente.Properties.ReadOnly = bBloquear;
                // Locked fields also leave the tab order, so keyboard focus skips them.
                componente.TabStop = !bBloquear;
            }
        }

        public void Atualizar_Dados(Nota_Fiscal_Propria_Item_Gravacao.Dados objDados)
        {
            objDados.pDevol = UtilNota_Fiscal_Propria.Valor_Campo(textEdit_pDevol);
            objDados.vIPIDevol = UtilNota_Fiscal_Propria.Valor_Campo(textEdit_vIPIDevol);
        }

        public void Carregar(Objetos.clsNota_Fiscal_Propria_Item objItem)
        {
            // A null objItem throws here, before either field changes.
            textEdit_pDevol.EditValue = objItem.ImpostoDevol_pDevol;
            textEdit_vIPIDevol.EditValue = objItem.ImpostoDevol_vIPIDevol;
        }
    }
}
