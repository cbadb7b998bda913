/*
 * Shows an own invoice's operation data in read-only editors. The constructor builds the designer
 * controls, then formats the import-expenses editor as a number. Carregar copies the series, IE
 * ST, CFOPs with nature, movement type and import expenses from the invoice into those editors.
 */
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using DevExpress.XtraEditors;
using System;

namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
    public partial class uscNota_Fiscal_Propria_Impostos_Operacao : XtraUserControl
    {
        #region Construtor

        public uscNota_Fiscal_Propria_Impostos_Operacao()
        {
            InitializeComponent();

            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            // Must run after InitializeComponent so the editor exists; the mask shows two
            // decimals.
            textEdit_Despesas_Importacao.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
        }

        #endregion

        #region Métodos Públicos

        /// <summary>
        /// A null Serie_Fiscal or Tipo_Movimento leaves its field empty, but IE_ST is trimmed
        /// without a check, so it must not be null.
        /// </summary>
        public void Carregar(clsNota_Fiscal_Propria objNota_Fiscal_Propria)
        {
            textEdit_Serie.Text = objNota_Fiscal_Propria.Serie_Fiscal != null ? objNota_Fiscal_Propria.Serie_Fiscal.Nome.Trim() : string.Empty;
            textEdit_IE_ST.Text = objNota_Fiscal_Propria.IE_ST.Trim();
            String CFOPs_Consolidados = objNota_Fiscal_Propria.CFOPs_Consolidados;
            // CFOPs "5102" with nature "Venda" shows "5102 - Venda"; an empty nature shows only
            // "5102".
            if (objNota_Fiscal_Propria.Natureza_Operacao != string.Empty)
                CFOPs_Consolidados = CFOPs_Consolidados + " - " + objNota_Fiscal_Propria.Natureza_Operacao;
            textEdit_Natureza.Text = CFOPs_Consolidados;

            clsTipo_Movimento Tipo_Movimento = objNota_Fiscal_Propria.Tipo_Movimento;
            textEdit_Tipo_Movimento.Text = Tipo_Movimento != null ? Tipo_Movimento.Codigo.Trim() + " - " + Tipo_Movimento.Nome.Trim() : string.Empty;
            UtilNota_Fiscal_Propria.Exibir_Valor(textEdit_Despesas_Importacao, objNota_Fiscal_Propria.Total_Despesas_Importacao);
        }

        #endregion
    }
}
