/*
 * Shows a chart in a maximized modal dialog. CALTARIX_Exibir builds the form, which creates a
 * fill-docked ChartControl and passes it to the caller's callback to be populated. The chart is
 * then added to the form, Escape closes the dialog, and the form is disposed once ShowDialog
 * returns.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace BriveVan.Componentes
{
    public class frmCALTARIX_Grafico_Tela_Cheia : XtraForm
    {
        public static void CALTARIX_Exibir(string sTitulo, Action<DevExpress.XtraCharts.ChartControl> acaoMontar_Grafico)
        {
            // A null callback shows nothing; no form is created.
            if (acaoMontar_Grafico == null)
                return;

            using (var frm = new frmCALTARIX_Grafico_Tela_Cheia(sTitulo, acaoMontar_Grafico))
            {
                frm.ShowDialog();
            }
        }

        private DevExpress.XtraCharts.ChartControl myChart;

        private frmCALTARIX_Grafico_Tela_Cheia(string sTitulo, Action<DevExpress.XtraCharts.ChartControl> acaoMontar_Grafico)
        {
            this.Text = sTitulo;
            StartPosition = FormStartPosition.CenterScreen;
            WindowState = FormWindowState.Maximized;
            MinimizeBox = false;
            ShowInTaskbar = false;
            // KeyPreview lets the form's KeyDown handler see Escape even while the chart has
            // focus.
            KeyPreview = true;

            BriveVan.Componentes.Extensoes.ExtXtraForm.CALTARIX_Ajustar_Icone(this, CALTARIX.Resources.Icones_SVG.Atmos);

            myChart = new DevExpress.XtraCharts.ChartControl { Dock = DockStyle.Fill };

            // The callback runs before the chart joins Controls, so its series and settings are in
            // place when the chart first appears.
            acaoMontar_Grafico(myChart);

            Controls.Add(myChart);

            KeyDown += (s, e) =>
                {
                    if (e.KeyCode == Keys.Escape)
                        Close();
                };
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && myChart != null)
            {
                myChart.Dispose();
                // Clearing the field means a second Dispose call skips the chart.
                myChart = null;
            }

            base.Dispose(disposing);
        }
    }
}
