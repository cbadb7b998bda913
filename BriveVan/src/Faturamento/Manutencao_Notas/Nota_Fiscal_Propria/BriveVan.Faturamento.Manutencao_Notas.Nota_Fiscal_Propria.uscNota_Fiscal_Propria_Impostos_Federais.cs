/*
 * Shows a fiscal note's federal tax totals (PIS, COFINS, their ST variants, ISSQN, IPI and
 * returned IPI) in eleven read-only boxes laid out by the designer. The constructor first builds
 * the controls, then gives them all the same numeric setup. Carregar then copies the note's values
 * into the boxes, one property per box.
 */
using BriveVan.Objetos;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
    public partial class uscNota_Fiscal_Propria_Impostos_Federais : DevExpress.XtraEditors.XtraUserControl
    {
        public uscNota_Fiscal_Propria_Impostos_Federais()
        {
            InitializeComponent();
            // Must run after InitializeComponent, which creates the editors this step goes
            // through. Run earlier, every array element would be null.
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            foreach (var objTextEdit in new[] {
                textEdit_BC_PIS,
                textEdit_PIS, 
                textEdit_BC_COFINS,
                textEdit_COFINS,
                textEdit_BC_PIS_ST,
                textEdit_PIS_ST,
                textEdit_BC_COFINS_ST,
                textEdit_COFINS_ST,
                textEdit_ISSQN,
                textEdit_IPI,
                textEdit_IPI_Devolvido
            })
            {
                // Every box gets the same flag and the same two-decimal, thousands-grouped
                // pattern, so all totals look alike. A new box must also be added to this array.
                objTextEdit.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
            }
        }

        /// <summary>
        /// Only writes the boxes and keeps no reference to the note, so calling it again with
        /// another note overwrites all eleven values.
        /// </summary>
        public void Carregar(clsNota_Fiscal_Propria objNota_Fiscal_Propria)
        {
            UtilNota_Fiscal_Propria.Exibir_Valor(textEdit_BC_PIS, objNota_Fiscal_Propria.PIS_Valor_Base);
            UtilNota_Fiscal_Propria.Exibir_Valor(textEdit_PIS, objNota_Fiscal_Propria.PIS_Valor);
            UtilNota_Fiscal_Propria.Exibir_Valor(textEdit_BC_COFINS, objNota_Fiscal_Propria.COFINS_Valor_Base);
            UtilNota_Fiscal_Propria.Exibir_Valor(textEdit_COFINS, objNota_Fiscal_Propria.COFINS_Valor);
            UtilNota_Fiscal_Propria.Exibir_Valor(textEdit_BC_PIS_ST, objNota_Fiscal_Propria.PISST_vBC);   
            UtilNota_Fiscal_Propria.Exibir_Valor(textEdit_PIS_ST, objNota_Fiscal_Propria.PISST_vPIS);
            UtilNota_Fiscal_Propria.Exibir_Valor(textEdit_BC_COFINS_ST, objNota_Fiscal_Propria.COFINSST_vBC);
            UtilNota_Fiscal_Propria.Exibir_Valor(textEdit_COFINS_ST, objNota_Fiscal_Propria.COFINSST_vCOFINS);
            UtilNota_Fiscal_Propria.Exibir_Valor(textEdit_ISSQN, objNota_Fiscal_Propria.ISSQN_Valor);
            UtilNota_Fiscal_Propria.Exibir_Valor(textEdit_IPI, objNota_Fiscal_Propria.IPI_Valor);
            UtilNota_Fiscal_Propria.Exibir_Valor(textEdit_IPI_Devolvido, objNota_Fiscal_Propria.IPI_Devolvido);
        }
    }
}
