/*
 * Shows four tax amounts of a fiscal note in read-only, right-aligned fields. The constructor
 * builds the layout and then gives every field the same numeric mask, and Carregar copies the
 * note's values into them each time it is called.
 */
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;
using BriveVan.Faturamento.Manutencao_Notas;
using BriveVan.Objetos;
using DevExpress.XtraEditors;

namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
    public partial class uscNota_Fiscal_Propria_Impostos_IBSCBS : DevExpress.XtraEditors.XtraUserControl
    {
        public uscNota_Fiscal_Propria_Impostos_IBSCBS()
        {
            InitializeComponent();

            // Must follow InitializeComponent, because the four text edits it formats are only
            // created there.
            Inicializar_Componentes();
        }

        #region Metodos

        private void Inicializar_Componentes()
        {
            foreach (var tb in new[] { textEdit_BC_IBSCBS, textEdit_CBS, textEdit_IBS_UF, textEdit_IBS_Municipio })
            {
                tb.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
            }
        }

        public void Carregar(clsNota_Fiscal_Propria objNota_Fiscal_Propria)
        {
            // The note is dereferenced without a check, so the caller must pass a non-null object.
            UtilNota_Fiscal_Propria.Exibir_Valor(textEdit_BC_IBSCBS, objNota_Fiscal_Propria.IBSCBS_Valor_Base);
            UtilNota_Fiscal_Propria.Exibir_Valor(textEdit_CBS, objNota_Fiscal_Propria.CBS_Valor);
            UtilNota_Fiscal_Propria.Exibir_Valor(textEdit_IBS_UF, objNota_Fiscal_Propria.IBS_UF_Valor);
            UtilNota_Fiscal_Propria.Exibir_Valor(textEdit_IBS_Municipio, objNota_Fiscal_Propria.IBS_Municipio_Valor);
        }

        #endregion
    }
}
