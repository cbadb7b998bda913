// Written from its caller frmVisualizador_Modelos: no part holds the model viewer's PDF panel. It shows one PDF media file
// of the model (modmd_arquivo_caminho) in the suite's PDF viewer.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace BriveVan.Qualidade.Modelos
{
    public class uscVisualizador_Modelos_PDF : XtraUserControl
    {
        private readonly DevExpress.XtraPdfViewer.PdfViewer pdfViewer = new DevExpress.XtraPdfViewer.PdfViewer { Dock = DockStyle.Fill, Name = "pdfViewer" };

        public uscVisualizador_Modelos_PDF()
        {
            Dock = DockStyle.Fill;
            Controls.Add(pdfViewer);
        }

        public void Carregar_Documento(string sArquivo)
        {
            try
            {
                pdfViewer.LoadDocument(sArquivo);
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex, null);
            }
        }
    }
}
