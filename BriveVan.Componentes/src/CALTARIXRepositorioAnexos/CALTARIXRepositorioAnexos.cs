/*
 * Keeps the attachment list in memory and shows it in one grid that switches between a detail view
 * and an icon view. The screen fills the list with CALTARIX_Adicionar and shows it with
 * CALTARIX_Carregar. The toolbar and double-clicks then drive Enviar, Baixar and Excluir, which
 * read the selection through Selecionados. Sending and the Atualizar button only raise events, so
 * the list changes after them only when the screen refills it. Excluir removes deleted files from
 * the list itself and redraws the grid. Sending uses CALTARIX_Caminho_Completo, while copying and
 * deleting use each file's own Local.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.WinExplorer;
using BriveVan.Componentes.Repositorio;
using BriveVan.Global;

namespace BriveVan.Componentes.CALTARIXRepositorioAnexos
{
    /// <summary>
    /// The attachments of a record, kept in one folder of the repository (CALTARIX_Caminho_Completo): the screen adds the
    /// files its records name (CALTARIX_Adicionar, then CALTARIX_Carregar) and the control lists them, sends new files to the
    /// folder (CALTARIX_Upload tells the screen which ones arrived), copies files out and deletes them once the screen
    /// agrees (CALTARIX_Excluir, which the screen may cancel).
    /// </summary>
    public class CALTARIXRepositorioAnexos : XtraUserControl
    {
        /// <summary>One attachment: its folder in the repository (Local), its name without and its extension with the dot.</summary>
        public class clsArquivo
        {
            public string Nome { get; set; } = string.Empty;
            public string Extensao { get; set; } = string.Empty;
            public string Local { get; set; } = string.Empty;
            /// <summary>The screen's own key of the record behind the file.</summary>
            public object Tag { get; set; }
            /// <summary>
            /// Text shown in the Arquivo column and the name used to copy and delete, e.g. Nome
            /// "nota" and Extensao ".pdf" give "nota.pdf".
            /// </summary>
            public string Arquivo => Nome + Extensao;
        }

        public class CALTARIX_Upload_EventArgs : EventArgs
        {
            /// <summary>
            /// Every file picked in the dialog, with its bare name and full local path.
            /// </summary>
            public List<UtilRepositorio.clsArquivo> Arquivos { get; set; }
        }

        public class CALTARIX_Excluir_EventArgs : EventArgs
        {
            public clsArquivo Arquivo { get; set; }
            /// <summary>Set by the screen to keep the file; Cancelar_Exception says why.</summary>
            public bool Cancelar { get; set; } = false;
            /// <summary>
            /// Sent to the error handler when Cancelar is set; left null, the file is kept without
            /// any message.
            /// </summary>
            public Exception Cancelar_Exception { get; set; }
        }

        public event EventHandler<CALTARIX_Upload_EventArgs> CALTARIX_Upload;
        public event EventHandler<CALTARIX_Excluir_EventArgs> CALTARIX_Excluir;
        /// <summary>
        /// Raised by the Atualizar button and after a send; the control refills nothing by itself.
        /// </summary>
        public event EventHandler<EventArgs> CALTARIX_Recarregar;

        /// <summary>
        /// The files the grid shows; the grid gets a copy on each CALTARIX_Carregar, so changes
        /// appear only after that call.
        /// </summary>
        private readonly List<clsArquivo> myArquivos = new List<clsArquivo>();
        private readonly ToolStrip toolStrip_Acoes = new ToolStrip { Dock = DockStyle.Top, Name = "toolStrip_Acoes" };
        private readonly ToolStripButton toolStripButton_Upload = new ToolStripButton("Enviar");
        private readonly ToolStripButton toolStripButton_Download = new ToolStripButton("Baixar");
        private readonly ToolStripButton toolStripButton_Excluir = new ToolStripButton("Excluir");
        private readonly GridControl gridControl_Arquivos = new GridControl { Dock = DockStyle.Fill, Name = "gridControl_Arquivos" };
        /// <summary>
        /// Created in the constructor because it must be bound to gridControl_Arquivos; it is the
        /// detail view and the first main view.
        /// </summary>
        private readonly GridView gridView_Arquivos;
        private readonly WinExplorerView winExplorerView_Arquivos = new WinExplorerView();

        /// <summary>The extra-large icons choice of the view styles: checked while that style shows.</summary>
        [Browsable(false)]
        public BarCheckItem CALTARIX_BarCheckItem_View_Icone_Extra_Grande { get; } = new BarCheckItem { Caption = "Ícones Extra Grandes", Name = "barCheckItem_View_Icone_Extra_Grande" };

        /// <summary>
        /// Folder that Enviar sends new files to; downloads and deletes use each file's own Local
        /// instead.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string CALTARIX_Caminho_Completo { get; set; } = string.Empty;

        /// <summary>Sends the chosen files at once, without the upload manager's confirmation.</summary>
        [DefaultValue(false)]
        public bool CALTARIX_Modo_Rapido { get; set; } = false;

        [DefaultValue(true)]
        public bool CALTARIX_Habilitar_Upload { get => toolStripButton_Upload.Enabled; set => toolStripButton_Upload.Enabled = value; }

        [DefaultValue(true)]
        public bool CALTARIX_Habilitar_Download { get => toolStripButton_Download.Enabled; set => toolStripButton_Download.Enabled = value; }

        [DefaultValue(true)]
        public bool CALTARIX_Habilitar_Excluir { get => toolStripButton_Excluir.Enabled; set => toolStripButton_Excluir.Enabled = value; }

        [DefaultValue(true)]
        public bool CALTARIX_Exibir_Toolbar { get => toolStrip_Acoes.Visible; set => toolStrip_Acoes.Visible = value; }

        public CALTARIXRepositorioAnexos()
        {
            // Both views bind the column Arquivo to clsArquivo.Arquivo and allow several selected
            // rows, so Selecionados works the same in either, and a double-click in either view
            // downloads.
            gridView_Arquivos = new GridView(gridControl_Arquivos);
            gridControl_Arquivos.MainView = gridView_Arquivos;
            gridView_Arquivos.OptionsBehavior.Editable = false;
            gridView_Arquivos.OptionsSelection.MultiSelect = true;
            gridView_Arquivos.Columns.AddVisible("Arquivo", "Arquivo");
            gridView_Arquivos.Columns.AddVisible("Local", "Local");
            gridView_Arquivos.DoubleClick += (s, e) => Baixar();
            winExplorerView_Arquivos.OptionsSelection.MultiSelect = true;
            winExplorerView_Arquivos.ColumnSet.TextColumn = winExplorerView_Arquivos.Columns.AddVisible("Arquivo", "Arquivo");
            winExplorerView_Arquivos.DoubleClick += (s, e) => Baixar();

            toolStripButton_Upload.Click += (s, e) => Enviar();
            toolStripButton_Download.Click += (s, e) => Baixar();
            toolStripButton_Excluir.Click += (s, e) => Excluir();
            // Atualizar has no field of its own, so it stays enabled whatever the
            // CALTARIX_Habilitar_* properties say.
            toolStrip_Acoes.Items.AddRange(new ToolStripItem[] { toolStripButton_Upload, toolStripButton_Download, toolStripButton_Excluir,
                                                                 new ToolStripButton("Atualizar", null, (s, e) => CALTARIX_Recarregar?.Invoke(this, EventArgs.Empty)) });

            // The Fill grid is added before the Top toolbar so the toolbar takes the top edge and
            // the grid fills what remains.
            Controls.Add(gridControl_Arquivos);
            Controls.Add(toolStrip_Acoes);
            Size = new System.Drawing.Size(480, 300);
        }

        public void CALTARIX_Limpar()
        {
            // Clearing and reloading at once leaves the grid empty right away.
            myArquivos.Clear();
            CALTARIX_Carregar();
        }

        public void CALTARIX_Adicionar(clsArquivo objArquivo)
        {
            // Duplicates are not checked; the file shows only after CALTARIX_Carregar.
            myArquivos.Add(objArquivo);
        }

        /// <summary>Shows the files added so far.</summary>
        public void CALTARIX_Carregar()
        {
            // Setting null first makes the grid drop its old binding; the ToList copy keeps later
            // Adicionar calls out of the grid until the next load.
            gridControl_Arquivos.DataSource = null;
            gridControl_Arquivos.DataSource = myArquivos.ToList();
        }

        public void CALTARIX_Exibir_Painel_Busca(bool bExibir)
        {
            // Only the detail view gets the find panel; the icon view is left as it is.
            gridView_Arquivos.OptionsFind.AlwaysVisible = bExibir;
        }

        /// <summary>Turns sending and deleting on or off together.</summary>
        public void CALTARIX_Habilitar_Edicao(bool bHabilitar)
        {
            CALTARIX_Habilitar_Upload = bHabilitar;
            CALTARIX_Habilitar_Excluir = bHabilitar;
        }

        /// <summary>
        /// Shows the files as icons in the given style (Content: the detail grid); objItem is the view choice that
        /// stays checked.
        /// </summary>
        public void CALTARIX_Setar_Estilo_Explorer(WinExplorerViewStyle eEstilo, BarCheckItem objItem)
        {
            if (eEstilo == WinExplorerViewStyle.Content)
            {
                gridControl_Arquivos.MainView = gridView_Arquivos;
            }
            else
            {
                winExplorerView_Arquivos.OptionsView.Style = eEstilo;
                gridControl_Arquivos.MainView = winExplorerView_Arquivos;
            }

            if (objItem != null) { objItem.Checked = true; }
            // Passing null or any other item unchecks the extra-large item; passing that item
            // leaves it checked.
            if (objItem != CALTARIX_BarCheckItem_View_Icone_Extra_Grande) { CALTARIX_BarCheckItem_View_Icone_Extra_Grande.Checked = false; }
        }

        private List<clsArquivo> Selecionados()
        {
            // The cast fits both GridView and WinExplorerView; OfType drops handles whose row is
            // not a clsArquivo.
            ColumnView objVista = (ColumnView)gridControl_Arquivos.MainView;
            return objVista.GetSelectedRows().Select(h => objVista.GetRow(h)).OfType<clsArquivo>().ToList();
        }

        private void Enviar()
        {
            using (OpenFileDialog objDialogo = new OpenFileDialog { Multiselect = true })
            {
                // Cancelling the dialog sends nothing and raises no event.
                if (objDialogo.ShowDialog(this) != DialogResult.OK) { return; }

                // For example C:\docs\nota.pdf gives Arquivo "nota.pdf", with the full path kept
                // in Arquivo_Completo.
                List<UtilRepositorio.clsArquivo> listArquivos = objDialogo.FileNames
                    .Select(f => new UtilRepositorio.clsArquivo { Arquivo = System.IO.Path.GetFileName(f), Arquivo_Completo = f }).ToList();

                UtilRepositorio.Upload(CALTARIX_Caminho_Completo, listArquivos, CALTARIX_Modo_Rapido);

                // Both events come after Upload returns and carry every chosen file; myArquivos is
                // not touched, so new files show only once the screen reloads.
                CALTARIX_Upload?.Invoke(this, new CALTARIX_Upload_EventArgs { Arquivos = listArquivos });
                CALTARIX_Recarregar?.Invoke(this, EventArgs.Empty);
            }
        }

        private void Baixar()
        {
            List<clsArquivo> listArquivos = Selecionados();
            // The double-click handlers reach here even when the Baixar button is disabled, so the
            // switch is checked again; an empty selection asks for no folder.
            if (listArquivos.Count == 0 || !CALTARIX_Habilitar_Download) { return; }

            using (FolderBrowserDialog objDialogo = new FolderBrowserDialog())
            {
                if (objDialogo.ShowDialog(this) != DialogResult.OK) { return; }

                foreach (clsArquivo objArquivo in listArquivos)
                {
                    Exception ex = CALTARIX.IO.Repositorio.Download_Arquivo(objArquivo.Local, objArquivo.Arquivo, objDialogo.SelectedPath);
                    // The first failed copy is reported and ends the loop, so the files after it
                    // are not copied.
                    if (ex != null) { GlobalUtil.Erros.Processar_Erro(ex); return; }
                }
            }
        }

        private void Excluir()
        {
            List<clsArquivo> listArquivos = Selecionados();
            if (listArquivos.Count == 0) { return; }
            // One question covers the whole selection.
            if (GlobalUtil.Mensagem.Exibir_Pergunta_Sim_Nao("Excluir os arquivos selecionados?") != GlobalUtil.Mensagem.WindowsDialogResult.Yes) { return; }

            foreach (clsArquivo objArquivo in listArquivos)
            {
                CALTARIX_Excluir_EventArgs objArgs = new CALTARIX_Excluir_EventArgs { Arquivo = objArquivo };
                CALTARIX_Excluir?.Invoke(this, objArgs);

                // A cancelled file yields the screen's Cancelar_Exception; otherwise the result of
                // deleting it from its own Local folder.
                Exception ex = objArgs.Cancelar ? objArgs.Cancelar_Exception : CALTARIX.IO.Repositorio.Excluir_Arquivo(objArquivo.Local, objArquivo.Arquivo);
                if (ex != null) { GlobalUtil.Erros.Processar_Erro(ex); continue; }
                // A file that failed stays in the list, as does one cancelled without an
                // exception.
                if (!objArgs.Cancelar) { myArquivos.Remove(objArquivo); }
            }

            // Redraws once after the loop, so every deleted file leaves the grid together.
            CALTARIX_Carregar();
        }
    }
}
