/*
 * Asks where to save DANFE PDFs: the caller passes the number of chosen notes, shows the dialog
 * modally and, on OK, reads Caminho and Unificar. The path can be typed or picked with the folder
 * browser, and OK closes the dialog only once the trimmed path names an existing folder.
 */
using System.Windows.Forms;

namespace BriveVan.Faturamento.Manutencao_Notas
{
    /// <summary>
    /// Where the DANFE PDFs of the chosen notes are saved (uscManutencao_Nota_Propria_Sintetico): the folder and, when
    /// more than one note is chosen, whether they go into one file.
    /// </summary>
    public class frmDANFE_PDF_Disco : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Caminho reads this box trimmed on every access, so "  C:\Notas " is checked and returned
        /// as "C:\Notas".
        /// </summary>
        private DevExpress.XtraEditors.TextEdit textEdit_Caminho = new DevExpress.XtraEditors.TextEdit { Dock = DockStyle.Top, Name = "textEdit_Caminho" };
        private DevExpress.XtraEditors.CheckEdit checkEdit_Unificar = new DevExpress.XtraEditors.CheckEdit { Dock = DockStyle.Top, Name = "checkEdit_Unificar", Text = "Unificar em um só arquivo" };

        /// <summary>The folder chosen.</summary>
        public string Caminho => textEdit_Caminho.Text.Trim();

        /// <summary>All the notes in one PDF.</summary>
        public bool Unificar => checkEdit_Unificar.Checked;

        public frmDANFE_PDF_Disco(int iQuantidade_Notas)
        {
            Text = "DANFE em PDF";
            ClientSize = new System.Drawing.Size(520, 120);
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            var objPasta = new Button { Text = "Pasta...", Dock = DockStyle.Top };
            var objOk = new Button { Text = "OK", Dock = DockStyle.Right, Width = 90 };
            var objCancelar = new Button { Text = "Cancelar", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right, Width = 90 };
            var objBotoes = new Panel { Dock = DockStyle.Bottom, Height = 30 };
            objBotoes.Controls.Add(objOk);
            objBotoes.Controls.Add(objCancelar);
            // With a single note the box stays hidden and unchecked, so Unificar is false.
            checkEdit_Unificar.Visible = iQuantidade_Notas > 1;
            // Top-docked controls added later sit above earlier ones, so this order puts the path
            // box on top, then the Pasta button, then the checkbox.
            Controls.Add(checkEdit_Unificar);
            Controls.Add(objPasta);
            Controls.Add(textEdit_Caminho);
            Controls.Add(objBotoes);
            CancelButton = objCancelar;
            objPasta.Click += (s, e) =>
            {
                // Opens the browser at the folder already typed, and the box changes only when the
                // user confirms.
                using (FolderBrowserDialog objDialogo = new FolderBrowserDialog { SelectedPath = Caminho })
                    if (objDialogo.ShowDialog(this) == DialogResult.OK) textEdit_Caminho.Text = objDialogo.SelectedPath;
            };
            // OK has no DialogResult of its own, so the dialog stays open until the check below
            // passes.
            objOk.Click += (s, e) =>
            {
                // A blank path also fails here, because Directory.Exists returns false for an
                // empty string.
                if (!System.IO.Directory.Exists(Caminho))
                {
                    Util.Mensagem.Exibir_Aviso("Informe uma pasta existente.");
                    return;
                }
                DialogResult = DialogResult.OK;
                Close();
            };
        }
    }
}
