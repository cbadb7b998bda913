/*
 * A user control for browsing this machine's folders, with a path box above a list of entries.
 * Pressing Enter in the box, or double-clicking an entry, sends a path to Abrir. If the path is a
 * file, Abrir starts it with Process.Start. If it is a folder, Abrir lists ".." (when a parent
 * exists), then the subfolders with a trailing separator, then the files, and shows the folder's
 * full path in the box. The constructor begins at the user's profile folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ValroZa.Windows
{
    /// <summary>
    /// Missing from the first commit (frmPrincipal's "Explorer" panel under Utilitários, behind
    /// Acesso_Explorer): the folders and files of this station; a double click enters a folder or
    /// opens a file.
    /// </summary>
    public class uscExplorer : XtraUserControl
    {
        private readonly TextEdit textEdit_Pasta = new TextEdit { Name = "textEdit_Pasta", Dock = DockStyle.Top };
        private readonly ListBoxControl listBoxControl_Itens = new ListBoxControl { Name = "listBoxControl_Itens", Dock = DockStyle.Fill };

        public uscExplorer()
        {
            // The Fill list is added before the Top text box because docking handles the
            // last-added control first, so the box takes the top strip and the list fills the
            // rest.
            Controls.Add(listBoxControl_Itens);
            Controls.Add(textEdit_Pasta);
            textEdit_Pasta.KeyDown += (s, e) => { if (e.KeyCode == Keys.Return) Abrir(textEdit_Pasta.Text); };
            listBoxControl_Itens.DoubleClick += (s, e) =>
            {
                // The entry is combined with the shown path. "..", once passed through
                // DirectoryInfo, resolves to the parent folder, and a folder name's trailing
                // separator is accepted as it stands.
                if (listBoxControl_Itens.SelectedItem is string sNome) Abrir(Path.Combine(textEdit_Pasta.Text, sNome));
            };
            Abrir(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile));
        }

        internal void Abrir(string sCaminho)
        {
            try
            {
                if (File.Exists(sCaminho))
                {
                    Process.Start(sCaminho);
                    return;
                }
                DirectoryInfo objPasta = new DirectoryInfo(sCaminho);
                listBoxControl_Itens.Items.Clear();
                if (objPasta.Parent != null) listBoxControl_Itens.Items.Add("..");
                foreach (DirectoryInfo objFilha in objPasta.GetDirectories()) listBoxControl_Itens.Items.Add(objFilha.Name + Path.DirectorySeparatorChar);
                foreach (FileInfo objArquivo in objPasta.GetFiles()) listBoxControl_Itens.Items.Add(objArquivo.Name);
                // This is set last, from the normalised FullName, so later entries are combined
                // against the folder actually listed.
                textEdit_Pasta.Text = objPasta.FullName;
            }
            catch (Exception ex)
            {
                // Failures such as a missing path or denied access are reported through
                // Util.Mensagem.Exibir_Erro rather than escaping the event handler.
                Util.Mensagem.Exibir_Erro(ex.Message, this);
            }
        }
    }
}
