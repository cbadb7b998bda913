using System;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using DevExpress.Utils;

namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
    /// <summary>
    /// User Control de Operação de Impostos da Nota Fiscal Propria.
    /// </summary>
    public partial class uscNota_Fiscal_Propria_Impostos_Operacao : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Construtor da interface uscNota_Fiscal_Propria_Impostos_Operacao.
        /// </summary>
        public uscNota_Fiscal_Propria_Impostos_Operacao()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because it configures the editors created there.
            Inicializar_Componentes();
        }

        /// <summary>
        /// Método de Inicialização dos componentes do form.
        /// </summary>
        private void Inicializar_Componentes()
        {
            textEdit_Despesas_Importacao.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
            textEdit_IE_ST.Properties.MaxLength = 20;
        }

        /// <summary>
        /// Bloquear os edits da Nota
        /// </summary>
        public void Bloquear(bool bBloquear)
        {
            // Only these two editors are toggled; the other fields stay read-only as set in the
            // designer.
            UtilNota_Fiscal_Propria.Travar(bBloquear, textEdit_IE_ST, textEdit_Despesas_Importacao);

        }

        /// <summary>
        /// Método para atualizar os dados do objeto de acordo com os edits do form do Item Detalhe
        /// </summary> 
        public void Atualizar_Objeto(clsNota_Fiscal_Propria objNota_Fiscal_Propria)
        {
            objNota_Fiscal_Propria.IE_ST = textEdit_IE_ST.Text;

            // An empty field has a null EditValue, which is saved as zero instead of failing the
            // conversion.
            objNota_Fiscal_Propria.Total_Despesas_Importacao = Convert.ToDecimal(textEdit_Despesas_Importacao.EditValue ?? 0);
        }

        /// <summary>
        /// Método de carregamento dos dados da nota de entrada própria.
        /// </summary>
        public void Carregar(clsNota_Fiscal_Propria objNota_Fiscal_Propria)
        {
            textEdit_Serie.Text = objNota_Fiscal_Propria.Serie_Fiscal != null ? objNota_Fiscal_Propria.Serie_Fiscal.Nome.Trim() : string.Empty;
            textEdit_IE_ST.Text = objNota_Fiscal_Propria.IE_ST.Trim();

            var sNatureza = objNota_Fiscal_Propria.CFOPs_Consolidados;
            // The separator is added only when a nature exists, so an invoice without one shows
            // just the consolidated CFOPs.
            if (objNota_Fiscal_Propria.Natureza_Operacao != string.Empty)
            {
                sNatureza += " - " + objNota_Fiscal_Propria.Natureza_Operacao;
            }
            textEdit_Natureza.Text = sNatureza;

            var objTipo_Movimento = objNota_Fiscal_Propria.Tipo_Movimento;
            // A missing movement type leaves the field blank; otherwise it shows code and name
            // joined by a dash.
            textEdit_Tipo_Movimento.Text = objTipo_Movimento != null ? objTipo_Movimento.Codigo.Trim() + " - " + objTipo_Movimento.Nome.Trim() : string.Empty;

            UtilNota_Fiscal_Propria.Exibir_Valor(textEdit_Despesas_Importacao, objNota_Fiscal_Propria.Total_Despesas_Importacao);
        }
    }
}
