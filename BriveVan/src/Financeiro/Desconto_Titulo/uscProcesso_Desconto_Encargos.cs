using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Financeiro.Desconto_Titulo
{
    /// <summary>
    /// Written from its caller (frmProcesso_Desconto, "Encargos"): the monthly interest rate and the totals of
    /// interest and of fees of a discount process. "Aplicar" on the rate, or "Ratear" on a total (the button or
    /// Enter), hands the typed value to the caller's action (CALTARIX_Aplicar_Taxa, CALTARIX_Ratear_Juros,
    /// CALTARIX_Ratear_Encargos), which recomputes the titles; the caller shows back the rate (none once the
    /// interest no longer follows one) and the totals with Mostrar_Taxa and Mostrar_Totais.
    /// </summary>
    public class uscProcesso_Desconto_Encargos : XtraUserControl
    {
        private readonly ButtonEdit buttonEdit_Taxa = new ButtonEdit();
        private readonly ButtonEdit buttonEdit_Juros = new ButtonEdit();
        private readonly ButtonEdit buttonEdit_Encargos = new ButtonEdit();

        public Action<decimal> CALTARIX_Aplicar_Taxa { get; set; }
        public Action<decimal> CALTARIX_Ratear_Juros { get; set; }
        public Action<decimal> CALTARIX_Ratear_Encargos { get; set; }

        public uscProcesso_Desconto_Encargos()
        {
            TableLayoutPanel tableLayoutPanel = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 6, RowCount = 1 };
            for (int i = 0; i < 3; i++)
            {
                tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110));
                tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33));
            }
            uscProcesso_Desconto_Operacao.Adicionar(tableLayoutPanel, "Taxa ao mês (%)", buttonEdit_Taxa, 0, 0);
            uscProcesso_Desconto_Operacao.Adicionar(tableLayoutPanel, "Total de juros", buttonEdit_Juros, 2, 0);
            uscProcesso_Desconto_Operacao.Adicionar(tableLayoutPanel, "Total de encargos", buttonEdit_Encargos, 4, 0);
            Controls.Add(tableLayoutPanel);

            Ligar(buttonEdit_Taxa, "Aplicar", "#,##0.0000", () => CALTARIX_Aplicar_Taxa);
            Ligar(buttonEdit_Juros, "Ratear", "#,###,###,##0.00", () => CALTARIX_Ratear_Juros);
            Ligar(buttonEdit_Encargos, "Ratear", "#,###,###,##0.00", () => CALTARIX_Ratear_Encargos);
        }

        // The button or Enter commits the typed value and hands it to the caller's action.
        private static void Ligar(ButtonEdit objCampo, string sBotao, string sMascara, Func<Action<decimal>> funcAcao)
        {
            objCampo.CALTARIX_Ajustar_Campo_Numerico(true, sMascara);
            objCampo.Properties.Buttons.Clear();
            objCampo.Properties.Buttons.Add(new EditorButton(ButtonPredefines.Glyph) { Caption = sBotao });

            Action actExecutar = () =>
            {
                objCampo.DoValidate();
                funcAcao()?.Invoke(objCampo.CALTARIX_ToDecimal(0.0M));
            };
            objCampo.ButtonClick += (s, e) => actExecutar();
            objCampo.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) actExecutar(); };
        }

        /// <summary>Shows the monthly rate; null (interest typed or split) leaves the field empty.</summary>
        public void Mostrar_Taxa(decimal? dTaxa_Mensal)
        {
            buttonEdit_Taxa.EditValue = dTaxa_Mensal;
        }

        public void Mostrar_Totais(decimal dTotal_Juros, decimal dTotal_Encargos)
        {
            buttonEdit_Juros.EditValue = dTotal_Juros;
            buttonEdit_Encargos.EditValue = dTotal_Encargos;
        }
    }
}
