/*
 * Edits the municipal IBS group of an invoice item. The percentage and amount fields are always
 * registered with the validation component. Three checkboxes each govern one block of fields:
 * deferral, tax refund, and rate reduction. When a box is checked, its fields become editable and
 * are registered for validation. When it is unchecked, they become read-only, are set to zero and
 * are dropped from validation. Every checkbox change reruns the same state method.
 */
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using System.Windows.Forms;

namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
    public partial class uscNF_Propria_Item_IBSCBS_gIBSCBS_gIBSMun : DevExpress.XtraEditors.XtraUserControl
    {
        public uscNF_Propria_Item_IBSCBS_gIBSCBS_gIBSMun()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it uses the designer's controls; the handlers
            // are attached only afterwards, so the first state setup comes from the explicit call
            // inside it, not from an event.
            Inicializar_Componentes();

            // Nos Eventos de mudança dos CheckEdits chamamos a lógica de estado
            checkEdit_gDif.EditValueChanged += (s, e) => Ajustar_Indicadores_Visuais();
            checkEdit_gDevTrib.EditValueChanged += (s, e) => Ajustar_Indicadores_Visuais();
            checkEdit_gRed.EditValueChanged += (s, e) => Ajustar_Indicadores_Visuais();
        }

        private void Inicializar_Componentes()
        {
            // Máscaras iniciais
            textEdit_pIBSMun.CALTARIX_Ajustar_Campo_Numerico(true, "##0.0000");
            textEdit_vIBSMun.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");

            // As with the municipal pair above, percentages get the four-decimal mask and amounts
            // the grouped two-decimal mask.
            textEdit_pDif.CALTARIX_Ajustar_Campo_Numerico(true, "##0.0000");
            textEdit_vDif.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");

            textEdit_vDevTrib.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");

            textEdit_pRedAliq.CALTARIX_Ajustar_Campo_Numerico(true, "##0.0000");
            textEdit_pAliqEfet.CALTARIX_Ajustar_Campo_Numerico(true, "##0.0000");

            // Derives the starting read-only state, zeroes and validation membership from the
            // checkboxes' current values before the two fixed fields are registered.
            Ajustar_Indicadores_Visuais();
            caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_pIBSMun, CALTARIXValidacao.clsControle_Validado.eTextEdit_Numerico.Aceita_Maior_Zero, "");
            caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_vIBSMun, CALTARIXValidacao.clsControle_Validado.eTextEdit_Numerico.Aceita_Maior_Zero, "");

            caltarixValidacao.CALTARIX_Executar_Validacao(false);
        }
        /// <summary>
        /// Recomputes all three groups on every call. For example, unchecking gDif while gRed is
        /// checked zeroes pDif and vDif, makes them read-only and removes them from validation, and
        /// also registers pRedAliq and pAliqEfet again.
        /// </summary>
        private void Ajustar_Indicadores_Visuais()
        {
            // 1. gDif
            textEdit_pDif.ReadOnly = !checkEdit_gDif.Checked;
            textEdit_vDif.ReadOnly = !checkEdit_gDif.Checked;
            if (checkEdit_gDif.Checked)
            {
                caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_pDif, CALTARIXValidacao.clsControle_Validado.eTextEdit_Numerico.Aceita_Maior_Zero, "");
                caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_vDif, CALTARIXValidacao.clsControle_Validado.eTextEdit_Numerico.Aceita_Maior_Zero, "");
            }
            else
            {
                // Zeroing ensures a group that no longer applies keeps no leftover value.
                textEdit_pDif.EditValue = 0m;
                textEdit_vDif.EditValue = 0m;
                caltarixValidacao.CALTARIX_Remover_Controle(textEdit_pDif);
                caltarixValidacao.CALTARIX_Remover_Controle(textEdit_vDif);
            }

            // 2. gDevTrib
            textEdit_vDevTrib.ReadOnly = !checkEdit_gDevTrib.Checked;
            if (checkEdit_gDevTrib.Checked)
            {
                caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_vDevTrib, CALTARIXValidacao.clsControle_Validado.eTextEdit_Numerico.Aceita_Maior_Zero, "");
            }
            else
            {
                textEdit_vDevTrib.EditValue = 0m;
                caltarixValidacao.CALTARIX_Remover_Controle(textEdit_vDevTrib);
            }

            // 3. gRed
            textEdit_pRedAliq.ReadOnly = !checkEdit_gRed.Checked;
            textEdit_pAliqEfet.ReadOnly = !checkEdit_gRed.Checked;
            if (checkEdit_gRed.Checked)
            {
                caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_pRedAliq, CALTARIXValidacao.clsControle_Validado.eTextEdit_Numerico.Aceita_Maior_Zero, "");
                caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_pAliqEfet, CALTARIXValidacao.clsControle_Validado.eTextEdit_Numerico.Aceita_Maior_Zero, "");
            }
            else
            {
                textEdit_pRedAliq.EditValue = 0m;
                textEdit_pAliqEfet.EditValue = 0m;
                caltarixValidacao.CALTARIX_Remover_Controle(textEdit_pRedAliq);
                caltarixValidacao.CALTARIX_Remover_Controle(textEdit_pAliqEfet);
            }

            // Runs validation once, after all three groups are settled, so it sees the final set
            // of registered fields.
            caltarixValidacao.CALTARIX_Executar_Validacao(false);
        }
    }
}
