/*
 * Works out a substitution base and value from four values the caller sets and one rate typed in
 * the dialog. Each property setter writes its editor, and every input editor's EditValueChanged
 * reruns Calcular, so the two read-only result editors are recomputed whenever any input changes.
 * Calcular reads every input back through Valor, which turns a null editor value into zero. After
 * OK the caller reads the results through the properties, which read straight from the editors, so
 * the form keeps no numbers of its own.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Fiscal.Diversos.Formacao_ICMS_ST
{
    /// <summary>
    /// "Auxílio Cálculo ICMS-ST" of a note item (uscNota_Fiscal_Propria_Inclusao_Item_Detalhe): from
    /// the products total, the origin ICMS rate, the MVA (IVA) and the IPI rate (purchase-order item
    /// dialog) the caller passes, and the destination's internal rate typed here, works out the ST
    /// base (total plus IPI, plus MVA) and the ST
    /// value (destination rate on that base less the origin ICMS on the total). OK hands back IVA,
    /// Base_ICMS_ST and Valor_ICMS_ST.
    /// </summary>
    public class frmICMS_ST : XtraForm
    {
        private readonly TextEdit textEdit_Total_Produtos = new TextEdit { Name = "textEdit_Total_Produtos" };
        private readonly TextEdit textEdit_Aliquota_Origem = new TextEdit { Name = "textEdit_Aliquota_Origem" };
        private readonly TextEdit textEdit_IVA = new TextEdit { Name = "textEdit_IVA" };
        private readonly TextEdit textEdit_IPI = new TextEdit { Name = "textEdit_IPI" };
        /// <summary>
        /// No property sets this rate, so the user always types it here.
        /// </summary>
        private readonly TextEdit textEdit_Aliquota_Destino = new TextEdit { Name = "textEdit_Aliquota_Destino" };
        private readonly TextEdit textEdit_Base_ICMS_ST = new TextEdit { Name = "textEdit_Base_ICMS_ST" };
        private readonly TextEdit textEdit_Valor_ICMS_ST = new TextEdit { Name = "textEdit_Valor_ICMS_ST" };
        private readonly SimpleButton simpleButton_OK = new SimpleButton();
        private readonly SimpleButton simpleButton_Cancelar = new SimpleButton();

        public frmICMS_ST()
        {
            Text = "Auxílio Cálculo ICMS-ST";
            Name = "frmICMS_ST";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(360, 280);

            int iTopo = 12;
            // Each row is 30 pixels, with the label at x 12 and the editor at x 190. After the
            // seven rows iTopo is 12 + 7 × 30 = 222, and the buttons below use that value.
            foreach (var oCampo in new[] {
                Tuple.Create("Total dos Produtos", textEdit_Total_Produtos),
                Tuple.Create("Alíquota ICMS Origem (%)", textEdit_Aliquota_Origem),
                Tuple.Create("IVA / MVA (%)", textEdit_IVA),
                Tuple.Create("IPI (%)", textEdit_IPI),
                Tuple.Create("Alíquota Interna Destino (%)", textEdit_Aliquota_Destino),
                Tuple.Create("Base ICMS-ST", textEdit_Base_ICMS_ST),
                Tuple.Create("Valor ICMS-ST", textEdit_Valor_ICMS_ST) })
            {
                Controls.Add(new LabelControl { Text = oCampo.Item1, Location = new Point(12, iTopo + 3) });
                oCampo.Item2.Location = new Point(190, iTopo);
                oCampo.Item2.Size = new Size(155, 20);
                // Every editor, results included, gets the same call with true and a two-decimal
                // format string.
                oCampo.Item2.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
                Controls.Add(oCampo.Item2);
                iTopo += 30;
            }

            // The results follow the inputs; they are not typed.
            textEdit_Base_ICMS_ST.Properties.ReadOnly = true;
            textEdit_Valor_ICMS_ST.Properties.ReadOnly = true;
            // Only the five inputs are wired up. Calcular writes the two result editors, which are
            // not in this list, so a recalculation never triggers another one.
            foreach (TextEdit oEntrada in new[] { textEdit_Total_Produtos, textEdit_Aliquota_Origem, textEdit_IVA, textEdit_IPI, textEdit_Aliquota_Destino })
            {
                // When the caller sets several properties in turn, each setter causes a partial
                // recalculation, and the last one reflects all the inputs.
                oEntrada.EditValueChanged += (s, e) => Calcular();
            }

            simpleButton_OK.Text = "OK";
            simpleButton_OK.Location = new Point(190, iTopo + 6);
            simpleButton_OK.Size = new Size(75, 26);
            // OK closes the dialog through its DialogResult alone, and the caller then reads the
            // result properties.
            simpleButton_OK.DialogResult = DialogResult.OK;
            simpleButton_Cancelar.Text = "Cancelar";
            simpleButton_Cancelar.Location = new Point(270, iTopo + 6);
            simpleButton_Cancelar.Size = new Size(75, 26);
            simpleButton_Cancelar.DialogResult = DialogResult.Cancel;
            Controls.Add(simpleButton_OK);
            Controls.Add(simpleButton_Cancelar);
            AcceptButton = simpleButton_OK;
            CancelButton = simpleButton_Cancelar;
        }

        public decimal Aliquota_ICMS_Origem
        {
            get { return Valor(textEdit_Aliquota_Origem); }
            set { textEdit_Aliquota_Origem.EditValue = value; }
        }

        public decimal IVA
        {
            get { return Valor(textEdit_IVA); }
            set { textEdit_IVA.EditValue = value; }
        }

        public decimal IPI_Percentual
        {
            get { return Valor(textEdit_IPI); }
            set { textEdit_IPI.EditValue = value; }
        }

        public decimal Total_Produtos
        {
            get { return Valor(textEdit_Total_Produtos); }
            set { textEdit_Total_Produtos.EditValue = value; }
        }

        /// <summary>
        /// These read whatever the result editors last received from Calcular.
        /// </summary>
        public decimal Base_ICMS_ST => Valor(textEdit_Base_ICMS_ST);

        public decimal Valor_ICMS_ST => Valor(textEdit_Valor_ICMS_ST);

        private void Calcular()
        {
            // The base is rounded to two places before the value is taken from it. Example: a
            // total of 1000 with IPI 10 and IVA 40 gives 1000 × 1.10 × 1.40 = 1540.00.
            decimal dBase = Math.Round(Total_Produtos * (1 + IPI_Percentual / 100) * (1 + IVA / 100), 2);
            textEdit_Base_ICMS_ST.EditValue = dBase;
            // Destination rate on the base, less origin rate on the bare total without IPI.
            // Continuing the example with destination 18 and origin 12: 1540 × 18 / 100 = 277.20,
            // minus 1000 × 12 / 100 = 120, gives 157.20. Nothing clamps the result, so a larger
            // origin amount gives a negative value.
            textEdit_Valor_ICMS_ST.EditValue = Math.Round(dBase * Valor(textEdit_Aliquota_Destino) / 100 - Total_Produtos * Aliquota_ICMS_Origem / 100, 2);
        }

        private static decimal Valor(TextEdit oCampo)
        {
            // A null EditValue, from an editor never filled, reads as 0.
            return Convert.ToDecimal(oCampo.EditValue ?? 0);
        }
    }
}
