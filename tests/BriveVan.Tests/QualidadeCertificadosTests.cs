/*
 * Tests quality screens with in-memory data by reaching their private grids, views and handlers
 * through reflection by field or method name. The certificates' list is put on a ribbon page,
 * initialised as its load would, bound to three rows and driven by row selection, with the print
 * and details buttons read from the ribbon. The model form's add and remove click handlers are
 * called directly, and the letters of its quota table are read back afterwards.
 */
using System.Data;
using System.Linq;
using System.Reflection;
using BriveVan.Componentes.Extensoes;
using BriveVan.Qualidade.Certificados;
using BriveVan.Qualidade.Modelos;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace BriveVan.Tests
{
    /// <summary>
    /// Quality certificates: the certificates' list (uscManutencao_Certificados_Sintetico, docked by
    /// frmManutencao_Certificados) opens the details of any selection, and prints only when the selected certificates
    /// share one linked document, so one report never mixes certificates of different documents.
    /// </summary>
    public class QualidadeCertificadosTests
    {
        static T Campo<T>(object objDono, string sNome)
        {
            // Only non-public instance fields are searched, so this fits the designer's private
            // control fields and the form's private tables.
            return (T)objDono.GetType().GetField(sNome, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(objDono);
        }

        [Fact]
        public void Certificados_so_imprimem_selecao_de_um_mesmo_documento()
        {
            using (var objRibbon = new RibbonControl())
            using (var usc = new uscManutencao_Certificados_Sintetico())
            {
                var objPagina = new RibbonPage("Principal");
                objRibbon.Pages.Add(objPagina);
                usc.Criar_Ribbon(objPagina);
                // What Carregar sets up before it reads the list from the server (check-box multi-selection).
                typeof(uscManutencao_Certificados_Sintetico).GetMethod("Inicializar_Componentes", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(usc, null);

                var dtCertificados = new DataTable();
                dtCertificados.Columns.Add("cerq_id");
                dtCertificados.Columns.Add("Documento");
                // Certificates 4 and 7 share one document and certificate 9 has another, so
                // selecting 9 as well mixes two documents.
                dtCertificados.Rows.Add("4", "NF 000010");
                dtCertificados.Rows.Add("7", "NF 000010");
                dtCertificados.Rows.Add("9", "NF 000011");
                Campo<GridControl>(usc, "gridControl_Sintetico").DataSource = dtCertificados;
                var objView = Campo<GridView>(usc, "gridView_Sintetico");
                var objImprimir = objRibbon.CALTARIX_FindBarButtonItemByName("barButtonItem_Imprimir");
                var objDetalhes = objRibbon.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes");

                objView.SelectRow(0);
                objView.SelectRow(1);
                // Two certificates of the same document may be printed together.
                Assert.True(objImprimir.Enabled);
                Assert.True(objDetalhes.Enabled);

                objView.SelectRow(2);
                // Once the third row is added, the selection spans two documents, so print turns
                // off while details stays on.
                Assert.False(objImprimir.Enabled);
                Assert.True(objDetalhes.Enabled);
            }
        }

        [Fact]
        public void Modelo_nova_cota_apos_remover_uma_toma_letra_livre()
        {
            using (var frm = new frmModelo())
            {
                frm.Show();
                MethodInfo adicionar = typeof(frmModelo).GetMethod("SimpleButton_Adicionar_Click", BindingFlags.Instance | BindingFlags.NonPublic);
                MethodInfo remover = typeof(frmModelo).GetMethod("SimpleButton_Remover_Click", BindingFlags.Instance | BindingFlags.NonPublic);
                // The form's private quota table is read by field, so the test sees the very rows
                // the handlers change.
                var dtCotas = Campo<DataTable>(frm, "myDt_Cotas");

                adicionar.Invoke(frm, new object[] { null, System.EventArgs.Empty });   // A
                adicionar.Invoke(frm, new object[] { null, System.EventArgs.Empty });   // B
                adicionar.Invoke(frm, new object[] { null, System.EventArgs.Empty });   // C
                // Focused row handle 1 is the second quota, B, which is the row the remove handler
                // acts on.
                Campo<GridView>(frm, "gridView_Cota").FocusedRowHandle = 1;
                remover.Invoke(frm, new object[] { null, System.EventArgs.Empty });     // B goes
                // After the removal this add gets D; it neither reuses the freed B nor repeats C.
                adicionar.Invoke(frm, new object[] { null, System.EventArgs.Empty });

                Assert.Equal(new[] { "A", "C", "D" }, dtCotas.Rows.Cast<DataRow>().Select(r => (string)r["id"]).ToArray());
            }
        }
    }
}
