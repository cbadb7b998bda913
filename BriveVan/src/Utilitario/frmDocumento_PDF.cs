using System;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraPdfViewer;

namespace BriveVan.Utilitario
{
    /// <summary>
    /// PDF viewer of the main window: opened empty from the Utilities ribbon ("Visualizar PDF", Program.cs, by name as an
    /// MDI child), where the user opens a file, or with a document made by the program (Abrir: e.g. the DANFSe of an NFS-e,
    /// UtilFaturamento).
    /// </summary>
    public class frmDocumento_PDF : XtraForm
    {
        private PdfViewer pdfViewer = new PdfViewer { Dock = DockStyle.Fill, Name = "pdfViewer" };
        private SimpleButton simpleButton_Abrir = new SimpleButton { Dock = DockStyle.Left, Width = 120, Text = "Abrir PDF...", Name = "simpleButton_Abrir" };

        public frmDocumento_PDF()
        {
            PanelControl panelControl_Opcoes = new PanelControl { Dock = DockStyle.Top, Height = 34, Padding = new Padding(4), Name = "panelControl_Opcoes" };
            panelControl_Opcoes.Controls.Add(simpleButton_Abrir);
            Controls.Add(pdfViewer);
            Controls.Add(panelControl_Opcoes);
            Name = "frmDocumento_PDF";
            Text = "Visualizar PDF";
            Size = new System.Drawing.Size(900, 700);

            simpleButton_Abrir.Click += (s, e) =>
            {
                using (OpenFileDialog objDialogo = new OpenFileDialog { Filter = "PDF (*.pdf)|*.pdf", Title = "Abrir PDF" })
                {
                    if (objDialogo.ShowDialog(this) != DialogResult.OK) return;
                    try
                    {
                        pdfViewer.LoadDocument(objDialogo.FileName);
                        Text = "Visualizar PDF - " + Path.GetFileName(objDialogo.FileName);
                    }
                    catch (Exception ex)
                    {
                        Util.Erros.Processar_Erro(ex, this);
                    }
                }
            };
        }

        /// <summary>
        /// Shows the document (the bytes of a PDF) under the title given, in the main window when there is one.
        /// </summary>
        public static void Abrir(byte[] arquivo, string sTitulo)
        {
            frmDocumento_PDF objForm = new frmDocumento_PDF();
            objForm.simpleButton_Abrir.Parent.Visible = false;
            objForm.pdfViewer.LoadDocument(new MemoryStream(arquivo));
            objForm.Text = sTitulo;
            if (Util.FormularioMDI != null) objForm.MdiParent = Util.FormularioMDI;
            objForm.Show();
            objForm.Activate();
        }
    }
}
