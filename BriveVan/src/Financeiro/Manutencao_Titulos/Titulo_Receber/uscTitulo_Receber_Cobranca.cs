/*
 * Stacks a boleto panel above a CNAB panel in a one-column table and loads both for the same key.
 */
using CALTARIX.Exceptions.Std;
using System;
using System.Windows.Forms;

namespace BriveVan.Financeiro.Manutencao_Titulos.Titulo_Receber
{
    public partial class uscTitulo_Receber_Cobranca : DevExpress.XtraEditors.XtraUserControl
    {
        private readonly uscTitulo_Receber_Cobranca_Boleto myBoleto;
        private readonly uscTitulo_Receber_Cobranca_CNAB myCNAB;

        public uscTitulo_Receber_Cobranca(bool bEditavel)
        {
            myBoleto = new uscTitulo_Receber_Cobranca_Boleto(bEditavel) { Dock = DockStyle.Fill };
            myCNAB = new uscTitulo_Receber_Cobranca_CNAB() { Dock = DockStyle.Fill };

            var layout = new TableLayoutPanel()
            {
                Dock = DockStyle.Fill,
                ColumnCount = 1,
                RowCount = 2
            };

            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            // The boleto row is fixed at 240 pixels, and the CNAB row fills whatever height
            // remains.
            layout.RowStyles.Add(new RowStyle(SizeType.Absolute, 240));
            layout.RowStyles.Add(new RowStyle(SizeType.Percent, 100));

            layout.Controls.Add(myBoleto, 0, 0);
            layout.Controls.Add(myCNAB, 0, 1);

            Controls.Add(layout);
        }

        public Exception Carregar(string sTore_Pkey)
        {
            Exception exBoleto = myBoleto.Carregar(sTore_Pkey);
            Exception exCNAB = myCNAB.Carregar(sTore_Pkey);

            // Both loads run even when the first fails; if both fail, only the boleto exception is
            // returned.
            return exBoleto ?? exCNAB;
        }
    }
}
