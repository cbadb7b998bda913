/*
 * Browses a file repository: a folder tree rebuilt by a background worker on the left, and on the
 * right the files of the clicked folder, shown either in an explorer view or in a detail grid,
 * both bound to the same table. Carregar hides the tree, empties both grids, clears the nodes and
 * starts the worker. Its completion handler ends the unbound load, refocuses the remembered node
 * and reruns the tree click handler, which is what lists files again. Ribbon items made in
 * Criar_Ribbon drive reload, new folder, folder delete, upload, new HTML file and view style, and
 * Gerenciar_Ribbon enables them from the focused node. A file drop on either grid stores the paths
 * and reaches the same Upload method through a short timer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CALTARIX;
using CALTARIX.Extensions;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Svg;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using BriveVan.Componentes.CALTARIXFormularios;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos.Repositorio;
using BriveVan.Utilitario.Repositorio.Editor_HTML;
using DevExpress.XtraGrid.Views.WinExplorer;
using DevExpress.XtraSpreadsheet.Forms.Design;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList.Nodes;
using BriveVan.Objetos;
using CALTARIX.Resources;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Customization;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes.Operations;

namespace BriveVan.Utilitario.Repositorio.Gerenciador
{
    /// <summary>
    /// Repository browser with a folder tree on the left and files on the right, shown as explorer
    /// icons or as a detail grid. Criar_Ribbon must be called with the host page before use, since
    /// ribbon state and drag checks go through the ribbon it stores.
    /// </summary>
    public class uscGerenciador_Explorer : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Set only in Criar_Ribbon. Gerenciar_Ribbon and Grid_DragEnter look items up by name on
        /// this ribbon, so both need that call to have run first.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonControl myRibbonControl;
        /// <summary>
        /// Holds the 256x256 file-type icons built in Inicializar_Componentes. It fills every
        /// explorer size slot and is also the thumbnail fallback, indexed by the colImageIndex
        /// field.
        /// </summary>
        private DevExpress.Utils.SvgImageCollection mySvgImageCollection;
        /// <summary>
        /// The seven view items act as one radio group: Setar_Estilo_Explorer unchecks all of them
        /// except the sender. Each is created in Criar_Ribbon.
        /// </summary>
        private DevExpress.XtraBars.BarCheckItem myBarCheckItem_View_Blocos;
        private DevExpress.XtraBars.BarCheckItem myBarCheckItem_View_Lista;
        private DevExpress.XtraBars.BarCheckItem myBarCheckItem_View_Icone_Pequeno;
        private DevExpress.XtraBars.BarCheckItem myBarCheckItem_View_Icone_Medio;
        private DevExpress.XtraBars.BarCheckItem myBarCheckItem_View_Icone_Grande;
        private DevExpress.XtraBars.BarCheckItem myBarCheckItem_View_Icone_Extra_Grande;
        /// <summary>
        /// Maps to the Content style, which Setar_Estilo_Explorer turns into showing the detail
        /// grid. It is the one item created checked.
        /// </summary>
        private DevExpress.XtraBars.BarCheckItem myBarCheckItem_View_Icone_Detalhes;
        /// <summary>
        /// Node Id to refocus after a reload; see Carregar.
        /// </summary>
        private int focusedID = 0;

        /// <summary>
        /// Files from the last drop, waiting for timerDrop.
        /// </summary>
        private List<UtilGerenciador.clsArquivo> myArquivos_Dropped = new List<UtilGerenciador.clsArquivo>();

        /// <summary>
        /// Events are wired here rather than in the designer code, so InitializeComponent must come
        /// first because every handler attaches to controls it creates.
        /// </summary>
        public uscGerenciador_Explorer()
        {
            this.InitializeComponent();

            // Runs UtilGerenciador.treeList_Carregar off the UI thread. Carregar has already
            // cleared the tree and begun the unbound load.
            backgroundWorker_Menu.DoWork += (s, ee) =>
            {
                // The control itself is passed, so the helper reaches the tree and the other
                // public members through it.
                UtilGerenciador.treeList_Carregar(this);
            };

            // Raised on the UI thread once the worker finishes, so the tree can be touched here.
            // It closes the BeginUnboundLoad opened in Carregar, shows the tree again, refocuses
            // the node remembered in focusedID and reruns the click handler, because Carregar
            // emptied both file grids and nothing else refills them. If the remembered node is not
            // found, FocusedNode becomes null and the click handler leaves the grids empty.
            backgroundWorker_Menu.RunWorkerCompleted += (s, ee) =>
            {
                // RunWorkerCompleted is raised whether DoWork finished or threw, so the tree is
                // shown again even after a failed load.
                treeList_Pastas.EndUnboundLoad();
                this.Exibir_Painel_Progesso(false);

                // focusedID starts at 0, so a first reload with nothing focused looks up node Id
                // 0.
                this.treeList_Pastas.FocusedNode = this.treeList_Pastas.FindNodeByID(this.focusedID);
                if (this.treeList_Pastas.FocusedNode != null)
                {
                    // Expanding shows the restored folder's children, so the tree reopens where
                    // the user was.
                    this.treeList_Pastas.FocusedNode.Expand();
                }

                // The sender here is the worker, not the tree. The click handler reads only the
                // focused node and ignores its arguments.
                TreeList_Pastas_Click(s, ee);
            };

            // The drop handler only stores the paths and starts this timer, so the upload runs on
            // a later tick after DragDrop has returned. The timer is disabled first so each drop
            // uploads once. The list is not cleared afterwards, but only a new drop re-enables the
            // timer, and that drop replaces the list.
            timerDrop.Tick += (s, e) =>
            {
                timerDrop.Enabled = false;
                // A drop that carried no paths leaves the list empty, and nothing is uploaded.
                if (myArquivos_Dropped.Count > 0)
                {
                    this.Upload(myArquivos_Dropped, true);
                }
            };


            // Only the Tamanho column's text is rewritten. Its SortMode is Value, so sorting still
            // follows the raw byte count and not the text.
            gridView_Detalhe.CustomColumnDisplayText += GridView_Detalhe_CustomColumnDisplayText;
            gridView_Detalhe.FocusedRowChanged += (s, e) =>
            {
                // Row focus in the detail grid also refreshes the ribbon, although
                // Gerenciar_Ribbon reads only the tree's focused node.
                this.Gerenciar_Ribbon();
			};
			// Both grids share the drag handlers, so drops work in either view style.
			this.gridControl_Detalhe.DragEnter += new System.Windows.Forms.DragEventHandler(this.Grid_DragEnter);
			// The designer code sets AllowDrop true on both grids. These drag events are raised
			// only because of that setting.
			this.gridControl_Detalhe.DragDrop += new System.Windows.Forms.DragEventHandler(this.Grid_DragDrop);

			this.gridControl_Explorer.DragEnter += new System.Windows.Forms.DragEventHandler(this.Grid_DragEnter);
			this.gridControl_Explorer.DragDrop += new System.Windows.Forms.DragEventHandler(this.Grid_DragDrop);
			// Supplies each item's image. Inicializar_Componentes later turns on asynchronous
			// image loading for this view.
			winExplorerView.GetThumbnailImage += WinExplorerView_GetThumbnailImage;

			// The file list reloads on Click. A focus change alone, such as one from the keyboard,
			// only updates the ribbon.
			this.treeList_Pastas.Click += this.TreeList_Pastas_Click;
            treeList_Pastas.FocusedNodeChanged += (s, e) =>
            {
                Gerenciar_Ribbon();
            };




            // Must follow InitializeComponent, because it overrides the designer's settings.
            this.Inicializar_Componentes();
        }

        /// <summary>
        /// A stored Thumbnail image takes precedence. Rows without one fall back to the file-type
        /// icon at colImageIndex, drawn at 256x256 to match the collection built in
        /// Inicializar_Componentes. e.DataSourceIndex addresses rows of the bound table, not the
        /// order shown in the view. The cast expects the view to expose its source as a DataView.
        /// </summary>
        private void WinExplorerView_GetThumbnailImage(object sender, ThumbnailImageEventArgs e)
        {
            Image objImage_Anterior = null;
            // The table seen here is Tables[0] from Pegar_Arquivos, which TreeList_Pastas_Click
            // binds to both grids.
            DataTable objTable = ((DataView)this.winExplorerView.DataSource).Table;

            // A missing thumbnail arrives as DBNull from the DataTable.
            if (!objTable.Rows[e.DataSourceIndex]["Thumbnail"].Equals(DBNull.Value))
            {
                // When stored bytes exist they are converted to an Image, and the row's icon index
                // is not consulted.
                objImage_Anterior = CALTARIX.Funcoes.Imagens.Converter((byte[])objTable.Rows[e.DataSourceIndex]["Thumbnail"]);
            }
            else
            {
                // colImageIndex is the icon's position in mySvgImageCollection, the same index the
                // view's image-index columns use.
                int iImageIndex_Row = Convert.ToInt32(objTable.Rows[e.DataSourceIndex]["colImageIndex"]);
                // The SVG is rendered at the requested size, and the view then fits it using the
                // BestFit layout mode from the designer code.
                objImage_Anterior = mySvgImageCollection.GetImage(iImageIndex_Row, new Size(256, 256));
            }
            e.ThumbnailImage = objImage_Anterior;
        }

        /// <summary>
        /// Each drop replaces the pending list rather than adding to it. The display name is the
        /// last path segment, and the full path is kept for the upload.
        /// </summary>
        private void Grid_DragDrop(object sender, DragEventArgs e)
        {
            myArquivos_Dropped = new List<UtilGerenciador.clsArquivo>();

            // Grid_DragEnter sets Copy only when FileDrop data is present, so a drop that gets
            // here carries that format as an array of full paths.
            foreach (string sl in (string[])e.Data.GetData(DataFormats.FileDrop))
            {
                UtilGerenciador.clsArquivo objArquivo = new UtilGerenciador.clsArquivo();
                // For "dir\a.pdf" this gives "a.pdf", and the whole string goes into
                // Arquivo_Completo.
                objArquivo.Arquivo = System.IO.Path.GetFileName(sl);
                objArquivo.Arquivo_Completo = sl;
                // Resultado starts as an empty string, not null.
                objArquivo.Resultado = String.Empty;

                myArquivos_Dropped.Add(objArquivo);
            }

            timerDrop.Enabled = true;
        }

        private void Grid_DragEnter(object sender, DragEventArgs e)
        {
	        // Drops follow the upload button, which Gerenciar_Ribbon enables only for a focused
	        // DIRETORIO node other than ROOT. myRibbonControl is assigned in Criar_Ribbon, so that
	        // must have run before any drag reaches the grids.
	        if (!this.myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Upload").Enabled)
	        {
		        // Returning here keeps the no-drop cursor even when files are being dragged.
		        e.Effect = DragDropEffects.None;
		        return;
	        }

	        if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                // allow them to continue
                // (without this, the cursor stays a "NO" symbol
                e.Effect = DragDropEffects.Copy;
            }


        }

        /// <summary>
        /// Values under 1024 keep the column's "{0:N2}  B" format, and larger ones are rescaled
        /// with binary units. For example, 1536 shows "1.50 KB" and 3145728 (3 × 1048576) shows
        /// "3.00 MB". The separators come from the current culture.
        /// </summary>
        private void GridView_Detalhe_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            // Every other column keeps its designer display format.
            if (e.Column.FieldName == "Tamanho")
            {
                // Converting to decimal makes the divisions below keep their fractions for the N2
                // format.
                decimal iTamanho = Convert.ToDecimal(e.Value);

                // A value such as 512 matches neither branch, so the column's own format gives
                // "512.00  B".
                if (iTamanho >= 1024 && iTamanho < 1048576)
                {
                    e.DisplayText = (iTamanho / 1024).ToString("N2") + " KB";
                }
                else if (iTamanho >= 1048576)
                {
                    // Dividing twice by 1024 is the same as dividing by 1048576. There is no GB
                    // step, so 5368709120 shows "5,120.00 MB".
                    e.DisplayText = (iTamanho / 1024 / 1024).ToString("N2") + " MB";
                }
            }
        }

        /// <summary>
        /// All five size slots share one 256x256 collection, so every explorer style draws from the
        /// same icons, indexed by colImageIndex.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // The helper decides which icon sits at each index, so the colImageIndex values in the
            // file table must follow its order.
            mySvgImageCollection = BriveVan.Componentes.Util.Imagem.Criar_SvgImageCollection_FileTypes(256, 256);

            winExplorerView.ExtraLargeImages = mySvgImageCollection;
            winExplorerView.Images = mySvgImageCollection;
            winExplorerView.LargeImages = mySvgImageCollection;
            winExplorerView.MediumImages = mySvgImageCollection;
            winExplorerView.SmallImages = mySvgImageCollection;
            // The control therefore first shows tiles in the explorer view, while the ribbon's
            // Detalhes item starts checked.
            winExplorerView.OptionsView.Style = DevExpress.XtraGrid.Views.WinExplorer.WinExplorerViewStyle.Tiles;

            layoutControlItem_Explorer.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            layoutControlItem_Grid.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            // Position in this collection is the image index the tree uses, so reordering the Add
            // calls changes which icon an index shows.
            SvgImageCollection mySvgImageCollection_TreeList = new SvgImageCollection();
            // Sized for tree rows, and kept separate from the 256x256 file icons.
            mySvgImageCollection_TreeList.ImageSize = new Size(20, 20);
            mySvgImageCollection_TreeList.Add(CALTARIX.Resources.Packs.TechnologyAndHardwareSvgIcons._861609_019_data_share);
            mySvgImageCollection_TreeList.Add(CALTARIX.Resources.Packs.TechnologyAndHardwareSvgIcons._861609_022_cloud_computing);
            mySvgImageCollection_TreeList.Add(CALTARIX.Resources.Packs.FolderSvgPack._037_folder_13);
            mySvgImageCollection_TreeList.Add(CALTARIX.Resources.Packs.FolderSvgPack._050_folder);

            // Assigned as the select image list, so nodes show these icons through their select
            // image index.
            treeList_Pastas.SelectImageList = mySvgImageCollection_TreeList;
            // Several of these repeat the designer settings. Setting them here keeps the tree's
            // look fixed even if the designer values change.
            treeList_Pastas.OptionsBehavior.Editable = false;
            treeList_Pastas.OptionsBehavior.EnableFiltering = false;
            treeList_Pastas.OptionsBehavior.AllowExpandOnDblClick = true;
            treeList_Pastas.OptionsSelection.EnableAppearanceFocusedCell = false;
            treeList_Pastas.OptionsView.ShowAutoFilterRow = false;
            treeList_Pastas.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
            treeList_Pastas.OptionsView.ShowColumns = false;
            treeList_Pastas.OptionsView.ShowHorzLines = false;
            treeList_Pastas.OptionsView.ShowIndicator = false;
            treeList_Pastas.OptionsView.ShowTreeLines = DefaultBoolean.False;
            treeList_Pastas.OptionsView.ShowVertLines = false;

            // Passed to CALTARIX_Ajustar_UI, which applies all of these switches to the detail
            // view in a single call.
            ExtGridView.GridView_Atributos objFormato = new ExtGridView.GridView_Atributos()
            {
                Editavel = DefaultBoolean.False,
                Quebrar_Linha_Header = DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.False,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DefaultBoolean.False,
                Exibir_Linhas_Verticais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.False,
                Exibir_Rodape = DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Exibir_Checkbox_Selecao = true,
                Exibir_Foco_Na_Selecao = true,
            };

            gridView_Detalhe.CALTARIX_Ajustar_UI(objFormato);

            // Set after CALTARIX_Ajustar_UI so these values are the ones that remain.
            gridView_Detalhe.OptionsSelection.MultiSelect = true;
            gridView_Detalhe.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.RowSelect;

            // The designer already sets this. Repeating it after CALTARIX_Ajustar_UI makes sure
            // the hidden focus rectangle is the setting that remains.
            gridView_Detalhe.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;

            // Thumbnails come through WinExplorerView_GetThumbnailImage. With async loading, items
            // are drawn before their images are ready.
            winExplorerView.OptionsImageLoad.AsyncLoad = true;

	        // Sets a 100 ms delay between a drop and its upload.
	        timerDrop.Interval = 100;
		}

        /// <summary>
        /// Files are listed only for DIRETORIO nodes; any other node, or no focus, empties both
        /// grids. The main connection is opened only to look up the repository's own connection and
        /// is closed in finally if it is still open. Both grids are bound to the same table, so
        /// switching style needs no reload.
        /// </summary>
        private void TreeList_Pastas_Click(object sender, EventArgs e)
        {
            // Tipo, ID and ID_Repositorio come from hidden tree columns that the designer code
            // defines next to the visible Pasta column.
            if (this.treeList_Pastas.FocusedNode != null && this.treeList_Pastas.FocusedNode["Tipo"].ToString() == "DIRETORIO")
            {
                // Paired with Util.Trabalho.Descansar after the grids are bound.
                Util.Trabalho.Iniciar(true);
                ConexaoSqlClient objConexao_Principal = null;

                try
                {
                    objConexao_Principal = new ConexaoSqlClient(Util.Logon.String_Conexao);

                    // ID_Repositorio selects which repository's connection is returned. The files
                    // are then read through that connection, not through the main one.
                    ConexaoSqlClient objConexao_Local = CALTARIX.IO.Repositorio.Pegar_Conexao_Por_ID(objConexao_Principal, this.treeList_Pastas.FocusedNode["ID_Repositorio"].ToString());
                    BriveVan.Objetos.Repositorio.clsDiretorio objDiretorio_Atual = new BriveVan.Objetos.Repositorio.clsDiretorio(Util.Sessao.Sessao_Atual, objConexao_Local);
                    objDiretorio_Atual.ID = this.treeList_Pastas.FocusedNode["ID"].ToString();
                    // When Carregar returns false the grids are not rebound, so they keep whatever
                    // they showed before.
                    if (objDiretorio_Atual.Carregar())
                    {
                        // The final true is passed through to Pegar_Arquivos as given. Tables[0]
                        // is the file list that both grids show.
                        DataSet objDataSet_Arquivos = BriveVan.Componentes.Util.Repositorio.Pegar_Arquivos(objConexao_Local, objDiretorio_Atual, true);

                        // Reassigned before binding, so every explorer size slot points at the
                        // file-type collection for the new rows.
                        winExplorerView.ExtraLargeImages = mySvgImageCollection;
                        winExplorerView.Images = mySvgImageCollection;
                        winExplorerView.LargeImages = mySvgImageCollection;
                        winExplorerView.MediumImages = mySvgImageCollection;
                        winExplorerView.SmallImages = mySvgImageCollection;

                        gridControl_Explorer.DataSource = objDataSet_Arquivos.Tables[0];
                        gridControl_Detalhe.DataSource = objDataSet_Arquivos.Tables[0];
                    }

                    Util.Trabalho.Descansar();
                }
                finally
                {
                    // The variable is null when the constructor threw. The state check closes only
                    // a connection that is actually open.
                    if (objConexao_Principal != null && objConexao_Principal.Estado_Conexao == ConnectionState.Open)
                    {
                        objConexao_Principal.Fechar();
                    }
                }
            }
            else
            {
                // A non-DIRETORIO node shows no files, rather than leaving the previous folder's
                // list in place.
                this.Limpar_Listagem_Arquivos();
            }
        }

        /// <summary>
        /// The tree and the progress panel never show together; the tree stays hidden while the
        /// worker rebuilds it.
        /// </summary>
        public void Exibir_Painel_Progesso(bool bVisivel)
        {
            // Carregar calls this with true and RunWorkerCompleted with false. It is public, so
            // hosts can switch it too.
            if (!bVisivel)
            {
                layoutControlItem_Menu.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                layoutControlItem_ProgressPanel.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
            else
            {
                layoutControlItem_ProgressPanel.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                layoutControlItem_Menu.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
        }

        /// <summary>
        /// Unbinding both grids drops the shared table, so the explorer and detail views go blank
        /// together.
        /// </summary>
        private void Limpar_Listagem_Arquivos()
        {
            this.gridControl_Explorer.DataSource = null;
            this.gridControl_Detalhe.DataSource = null;
        }

        /// <summary>
        /// Does nothing while the worker is busy, so a reload requested during a running load is
        /// dropped rather than queued. The focused node is read before ClearNodes removes it. The
        /// BeginUnboundLoad here is ended only in RunWorkerCompleted.
        /// </summary>
        public void Carregar()
        {
            if (!this.backgroundWorker_Menu.IsBusy)
            {
                // The progress panel takes the tree's place before ClearNodes runs, so the emptied
                // tree is not shown.
                this.Exibir_Painel_Progesso(true);
                this.Limpar_Listagem_Arquivos();

                if (this.treeList_Pastas.FocusedNode != null)
                {
                    // This is the tree's internal node Id, not the "ID" column. Restoring focus
                    // after the reload relies on the rebuilt tree giving the same folder the same
                    // node Id. If no node is focused, the value from the previous load is kept.
                    this.focusedID = this.treeList_Pastas.FocusedNode.Id;
                }

                // Groups the node changes made while clearing and rebuilding into one unbound
                // load.
                this.treeList_Pastas.BeginUnboundLoad();
                this.treeList_Pastas.ClearNodes();
                // RunWorkerAsync returns at once and the rebuild finishes later, so code that runs
                // right after Carregar sees an empty tree.
                this.backgroundWorker_Menu.RunWorkerAsync();
            }
        }

        /// <summary>
        /// With no focus, or on the ROOT node, every action is off. Any other node allows a new
        /// folder, but delete, upload and new file need a DIRETORIO node. Grid_DragEnter reads the
        /// upload state set here.
        /// </summary>
        private void Gerenciar_Ribbon()
        {
            // ROOT is tested on the ID column while the other checks use Tipo, so a ROOT node is
            // blocked whatever its Tipo.
            if (this.treeList_Pastas.FocusedNode != null && this.treeList_Pastas.FocusedNode["ID"].ToString() != "ROOT")
            {
                // Nova Pasta stays on for a non-DIRETORIO node too. ObjBotao_Nova_Pasta_ItemClick
                // then passes Criar_Pasta a null folder.
                this.myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Nova_Pasta").Enabled = true;
                this.myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Excluir_Pasta").Enabled = this.treeList_Pastas.FocusedNode["Tipo"].ToString() == "DIRETORIO";
                this.myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Upload").Enabled = this.treeList_Pastas.FocusedNode["Tipo"].ToString() == "DIRETORIO";
                // The whole Novo submenu, and with it the HTML item inside it, follows the same
                // DIRETORIO rule as upload.
                this.myRibbonControl.CALTARIX_FindBarSubItemByName("barSubItem_Novo").Enabled = this.treeList_Pastas.FocusedNode["Tipo"].ToString() == "DIRETORIO";
            }
            else
            {
                this.myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Nova_Pasta").Enabled = false;
                this.myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Excluir_Pasta").Enabled = false;
                this.myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Upload").Enabled = false;
                this.myRibbonControl.CALTARIX_FindBarSubItemByName("barSubItem_Novo").Enabled = false;
            }
        }

        /// <summary>
        /// Items are found later by the names given here, so renaming barButtonItem_Upload or the
        /// other names breaks the lookups in Gerenciar_Ribbon and Grid_DragEnter.
        /// </summary>
        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            this.myRibbonControl = objRibbonPage.Ribbon;

            //Ribbon : "Repositório"
            RibbonPageGroup objGrupo_Repositorio = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Repositório", "ribbonPageGroup_Repositorio");
            // All five groups get this same Tag value, and nothing in this control reads it.
            objGrupo_Repositorio.Tag = "##";

            BarButtonItem objBotao_Atualizar = objGrupo_Repositorio.CALTARIX_Criar_Botao_Atualizar();
            objBotao_Atualizar.ItemClick += (s, e) =>
            {
                // While a load is running, Carregar ignores this click.
                this.Carregar();
            };


            //Ribbon : "Pastas"
            RibbonPageGroup objGrupo_Pastas = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Pastas", "ribbonPageGroup_Pastas");
            objGrupo_Pastas.Tag = "##";

            BarButtonItem objBotao_Nova_Pasta = objGrupo_Pastas.CALTARIX_Criar_Botao("Nova Pasta", "barButtonItem_Nova_Pasta", CALTARIX.Resources.Packs.FolderSvgPack._042_folder_8);
            objBotao_Nova_Pasta.ItemClick += ObjBotao_Nova_Pasta_ItemClick;

            BarButtonItem objBotao_Excluir_Pasta = objGrupo_Pastas.CALTARIX_Criar_Botao("Excluir Pasta", "barButtonItem_Excluir_Pasta", CALTARIX.Resources.Packs.FolderSvgPack._034_folder_16);
            objBotao_Excluir_Pasta.ItemClick += ObjBotao_Excluir_Pasta_ItemClick;

            //Ribbon : "Arquivos"
            RibbonPageGroup objGrupo_Arquivos = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Arquivos", "ribbonPageGroup_Arquivos");
            objGrupo_Arquivos.Tag = "##";

            BarButtonItem objBotao_Upload = objGrupo_Arquivos.CALTARIX_Criar_Botao("Efetuar Upload", "barButtonItem_Upload", CALTARIX.Resources.Packs.CloudSvgResources._332141_cloud_computing_4);
            objBotao_Upload.ItemClick += ObjBotao_Upload_ItemClick;

            // The extra null and false arguments are passed as given, and the item is then placed
            // inside the Novo submenu below.
            BarButtonItem objBotao_Novo_HTML = objGrupo_Arquivos.CALTARIX_Criar_Botao("Formato Interno Nativo - HTML", "barButtonItem_Novo_HTML", Icones_Svg_FileTypes.HTM, null, false);
            objBotao_Novo_HTML.ItemClick += ObjBotao_Novo_HTML_ItemClick;

            // The caption's line break splits the label over two lines.
            BarLinkContainerItem objBotao_Novo_Arquivo = objGrupo_Arquivos.CALTARIX_Criar_BarSubItem("Novo \r\nArquivo", "barSubItem_Novo", Icones_Svg_FileTypes.GENERICO_DESCONHECIDO);
            objBotao_Novo_Arquivo.AddItem(objBotao_Novo_HTML);

            //Ribbon : "Visualização"
            RibbonPageGroup objGrupo_View = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Visualização", "ribbonPageGroup_View");
            objGrupo_View.Tag = "##";

            // Each view item is created unchecked. The initial style comes from
            // Inicializar_Componentes.
            myBarCheckItem_View_Blocos = objGrupo_View.CALTARIX_Criar_BarCheckItem("Blocos", "barCheckItem_View_Blocos", false, Icones_ExplorerView_16.Tiles, null);
            // Only the switch to checked acts. Setar_Estilo_Explorer unchecks the other items,
            // which raises their CheckedChanged with Checked false; ignoring that case keeps the
            // handlers from calling each other. Unchecking the active item by hand leaves no item
            // checked and the layout unchanged.
            myBarCheckItem_View_Blocos.CheckedChanged += (s, e) =>
            {
                if (((BarCheckItem)s).Checked)
                {
                    this.Setar_Estilo_Explorer(DevExpress.XtraGrid.Views.WinExplorer.WinExplorerViewStyle.Tiles, (BarCheckItem)s);
                }
            };

            myBarCheckItem_View_Lista = objGrupo_View.CALTARIX_Criar_BarCheckItem("Lista", "barCheckItem_View_Lista", false, Icones_ExplorerView_16.List, null);
            myBarCheckItem_View_Lista.CheckedChanged += (s, e) =>
            {
                if (((BarCheckItem)s).Checked)
                {
                    this.Setar_Estilo_Explorer(DevExpress.XtraGrid.Views.WinExplorer.WinExplorerViewStyle.List, (BarCheckItem)s);
                }
            };

            myBarCheckItem_View_Icone_Pequeno = objGrupo_View.CALTARIX_Criar_BarCheckItem("Ícones Pequenos", "barCheckItem_View_Icone_Pequeno", false, Icones_ExplorerView_16.Small, null);
            myBarCheckItem_View_Icone_Pequeno.CheckedChanged += (s, e) =>
            {
                if (((BarCheckItem)s).Checked)
                {
                    this.Setar_Estilo_Explorer(DevExpress.XtraGrid.Views.WinExplorer.WinExplorerViewStyle.Small, (BarCheckItem)s);
                }
            };

            myBarCheckItem_View_Icone_Medio = objGrupo_View.CALTARIX_Criar_BarCheckItem("Ícones Médios", "barCheckItem_View_Icone_Medio", false, Icones_ExplorerView_16.Medium, null);
            myBarCheckItem_View_Icone_Medio.CheckedChanged += (s, e) =>
            {
                if (((BarCheckItem)s).Checked)
                {
                    this.Setar_Estilo_Explorer(DevExpress.XtraGrid.Views.WinExplorer.WinExplorerViewStyle.Medium, (BarCheckItem)s);
                }
            };

            myBarCheckItem_View_Icone_Grande = objGrupo_View.CALTARIX_Criar_BarCheckItem("Ícones Grandes", "barCheckItem_View_Icone_Grande", false, Icones_ExplorerView_16.Large, null);
            myBarCheckItem_View_Icone_Grande.CheckedChanged += (s, e) =>
            {
                if (((BarCheckItem)s).Checked)
                {
                    this.Setar_Estilo_Explorer(DevExpress.XtraGrid.Views.WinExplorer.WinExplorerViewStyle.Large, (BarCheckItem)s);
                }
            };

            myBarCheckItem_View_Icone_Extra_Grande = objGrupo_View.CALTARIX_Criar_BarCheckItem("Ícones Extra Grandes", "barCheckItem_View_Icone_Extra_Grande", false, Icones_ExplorerView_16.ExtraLarge, null);
            myBarCheckItem_View_Icone_Extra_Grande.CheckedChanged += (s, e) =>
            {
                if (((BarCheckItem)s).Checked)
                {
                    this.Setar_Estilo_Explorer(DevExpress.XtraGrid.Views.WinExplorer.WinExplorerViewStyle.ExtraLarge, (BarCheckItem)s);
                }
            };

            myBarCheckItem_View_Icone_Detalhes = objGrupo_View.CALTARIX_Criar_BarCheckItem("Detalhes", "barCheckItem_View_Detalhes", false, Icones_ExplorerView_16.Content, null);
            // Checked is set before the handler is attached, so this does not call
            // Setar_Estilo_Explorer; the visible layout stays as Inicializar_Componentes left it.
            myBarCheckItem_View_Icone_Detalhes.Checked = true;
            myBarCheckItem_View_Icone_Detalhes.CheckedChanged += (s, e) =>
            {
                if (((BarCheckItem)s).Checked)
                {
                    this.Setar_Estilo_Explorer(DevExpress.XtraGrid.Views.WinExplorer.WinExplorerViewStyle.Content, (BarCheckItem)s);
                }
            };

            //Ribbon : "Fechar"
            RibbonPageGroup objGrupo_Fechar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            objGrupo_Fechar.Tag = "##";

            // Fechar uses the image-index form of Criar_Botao instead of an SVG.
            BarButtonItem objBotao_Fechar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao(objGrupo_Fechar, "Fechar", "barButtonItem_Fechar", CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Fechar, CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Fechar);
            // The lambda's parameter names are swapped, so e is the sender here. Neither parameter
            // is used.
            objBotao_Fechar.ItemClick += (e, s) =>
            {
                // Closes the whole form hosting this control, not just the control.
                this.ParentForm.Close();
            };
        }

        /// <summary>
        /// The name is typed without an extension and ".cpdhtml" is appended, so "Ata" opens
        /// "Ata.cpdhtml" in the chosen folder; per the prompt text, an existing name opens that
        /// file. Carregar returns null when the editor is ready and an error object otherwise. The
        /// editor opens modeless.
        /// </summary>
        private void ObjBotao_Novo_HTML_ItemClick(object sender, ItemClickEventArgs e)
        {
            // No focus, or a node without a repository id, ends the command without a message.
            if (this.treeList_Pastas.FocusedNode == null || this.treeList_Pastas.FocusedNode["ID_Repositorio"].ToString().IsNullOrWhiteSpace())
            {
                return;
            }

            if (this.treeList_Pastas.FocusedNode["Tipo"].ToString() != "DIRETORIO")
            {
                return;
            }

            string sIdRepositorio_Local = this.treeList_Pastas.FocusedNode["ID_Repositorio"].ToString();
            string sId_Diretorio = this.treeList_Pastas.FocusedNode["ID"].ToString();

            // Resolves the repository id and folder id to the folder path the editor works in.
            string sPath_Completo = CALTARIX.IO.Diretorio.Pegar_Caminho_Completo(sIdRepositorio_Local, sId_Diretorio);
            string sNome_Arquivo_Novo = String.Empty;

            // The typed name comes back through the ref string, and the editor opens only when
            // this returns true.
            if (caltarixFormularios.CALTARIX_Exibir_Janela_TextEdit("Novo Arquivo Nativo HTML", "Informe o nome do arquivo. Caso um arquivo já existente seja informado ele será aberto para edição.", true, ref sNome_Arquivo_Novo))
            {
                frmEditor_HTML objEditor = new frmEditor_HTML();

                // The extension is always appended, so typing "Ata.cpdhtml" yields
                // "Ata.cpdhtml.cpdhtml".
                var ret = objEditor.Carregar(sPath_Completo, $"{sNome_Arquivo_Novo}.cpdhtml");

                if (ret == null)
                {
                    // The tree and grids are not reloaded after the editor opens or later closes.
                    objEditor.Show();
                }
                else
                {
                    // When loading fails, the error goes to the shared handler and no window
                    // opens.
                    Util.Erros.Processar_Erro(ret);
                }
            }

        }

        private void ObjBotao_Upload_ItemClick(object sender, ItemClickEventArgs e)
        {
            // A null list and false select the button path in UtilRepositorio.Upload.
            this.Upload(null, false);
        }

        /// <summary>
        /// The button passes no list and bModo_Rapido false; a drop passes the dropped files with
        /// true. The tree is rebuilt afterwards whatever the outcome, and its completion relists
        /// the refocused folder.
        /// </summary>
        private void Upload(List<UtilGerenciador.clsArquivo> myArquivos = null, bool bModo_Rapido = false)
        {
	        // These guards matter for drops too, because the upload runs on a later timer tick and
	        // focus may have moved in between.
	        if (this.treeList_Pastas.FocusedNode == null || this.treeList_Pastas.FocusedNode["ID_Repositorio"].ToString().IsNullOrWhiteSpace())
	        {
		        return;
	        }

	        if (this.treeList_Pastas.FocusedNode["Tipo"].ToString() != "DIRETORIO")
	        {
		        return;
	        }

	        string sId_Repositorio = this.treeList_Pastas.FocusedNode["ID_Repositorio"].ToString();
	        string sId_Diretorio = this.treeList_Pastas.FocusedNode["ID"].ToString();

	        // The destination is taken from the node focused when the tick runs, not from the one
	        // focused when the files were dropped.
	        string sPath_Destino = CALTARIX.IO.Diretorio.Pegar_Caminho_Completo(sId_Repositorio, sId_Diretorio);

	        UtilRepositorio.Upload(sPath_Destino, myArquivos, bModo_Rapido);

	        this.Carregar();
        }

        /// <summary>
        /// The emptiness check, which per its message also covers sub-folders, runs before the
        /// confirmation so the user is not asked about a deletion that would be refused. Excluir
        /// returns null on success and an error object otherwise; thrown exceptions go to the same
        /// error handler. The tree reloads only on success.
        /// </summary>
        private void ObjBotao_Excluir_Pasta_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (this.treeList_Pastas.FocusedNode == null || this.treeList_Pastas.FocusedNode["ID_Repositorio"].ToString().IsNullOrWhiteSpace())
            {
                return;
            }

            if (this.treeList_Pastas.FocusedNode["Tipo"].ToString() != "DIRETORIO")
            {
                return;
            }

            string sId_Repositorio = this.treeList_Pastas.FocusedNode["ID_Repositorio"].ToString();
            string sId_Diretorio = this.treeList_Pastas.FocusedNode["ID"].ToString();

            // The delete works on this path, not on the ids.
            string sPath_Completo = CALTARIX.IO.Diretorio.Pegar_Caminho_Completo(sId_Repositorio, sId_Diretorio);

            // An empty path ends the command without a message.
            if (sPath_Completo.IsNullOrWhiteSpace())
            {
                return;
            }

            if (CALTARIX.IO.Diretorio.Possui_Arquivos(sPath_Completo))
            {
                Util.Mensagem.Exibir_Aviso("A pasta ou uma de suas sub-pastas (caso existam) possuem um ou mais arquivos. Somente pastas vazias podem ser excluídas.", this);
                return;
            }

            // Only a No answer cancels the deletion.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00024, this) == System.Windows.Forms.DialogResult.No)
            {
                return;
            }

            try
            {
                var ret = CALTARIX.IO.Diretorio.Excluir(sPath_Completo);
                if (ret != null)
                {
                    Util.Erros.Processar_Erro(ret);
                }
                else
                {
                    // Carregar remembers the deleted folder's node Id, so after the rebuild that
                    // Id may name a different node or no node at all.
                    this.Carregar();
                }
            }
            catch (Exception erro)
            {
                Util.Erros.Processar_Erro(erro);
            }
        }

        /// <summary>
        /// On a non-DIRETORIO node the directory passed to Criar_Pasta is null; on a DIRETORIO node
        /// it is that folder. The tree reloads only when Criar_Pasta returns a folder.
        /// </summary>
        private void ObjBotao_Nova_Pasta_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (this.treeList_Pastas.FocusedNode == null || this.treeList_Pastas.FocusedNode["ID_Repositorio"].ToString().IsNullOrWhiteSpace())
            {
                return;
            }

            // The repository object gets a null session and only its ID, and it is handed to
            // Criar_Pasta as it is.
            clsRepositorio_Local objRepositorio = new clsRepositorio_Local((BriveVan.Objetos.clsSessao)null);
            objRepositorio.ID = this.treeList_Pastas.FocusedNode["ID_Repositorio"].ToString();

            clsDiretorio objDiretorio_Atual = null;
            if (this.treeList_Pastas.FocusedNode["Tipo"].ToString() == "DIRETORIO")
            {
                objDiretorio_Atual = new clsDiretorio((BriveVan.Objetos.clsSessao)null);
                objDiretorio_Atual.ID = this.treeList_Pastas.FocusedNode["ID"].ToString();
            }
            else
            {
                objDiretorio_Atual = null;
            }

            // The same variable receives the result. A null result skips the reload.
            objDiretorio_Atual = UtilRepositorio.Criar_Pasta(objRepositorio, objDiretorio_Atual);
            if (objDiretorio_Atual != null)
            {
                this.Carregar();
            }
        }

        /// <summary>
        /// Content is not applied to winExplorerView; it swaps to the detail grid instead. Every
        /// other item is unchecked, so only the sender stays checked.
        /// </summary>
        private void Setar_Estilo_Explorer(DevExpress.XtraGrid.Views.WinExplorer.WinExplorerViewStyle style, BarCheckItem sender)
        {
            if (style == DevExpress.XtraGrid.Views.WinExplorer.WinExplorerViewStyle.Content)
            {
                layoutControlItem_Grid.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                layoutControlItem_Explorer.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
            else
            {
                layoutControlItem_Explorer.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                layoutControlItem_Grid.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

                // Only explorer styles reach this line, so the explorer view never receives
                // Content from this method.
                winExplorerView.OptionsView.Style = style;
            }

            if (!Object.ReferenceEquals(sender, myBarCheckItem_View_Blocos))
                myBarCheckItem_View_Blocos.Checked = false;

            if (!Object.ReferenceEquals(sender, myBarCheckItem_View_Lista))
                myBarCheckItem_View_Lista.Checked = false;

            if (!Object.ReferenceEquals(sender, myBarCheckItem_View_Icone_Pequeno))
                myBarCheckItem_View_Icone_Pequeno.Checked = false;

            if (!Object.ReferenceEquals(sender, myBarCheckItem_View_Icone_Medio))
                myBarCheckItem_View_Icone_Medio.Checked = false;

            if (!Object.ReferenceEquals(sender, myBarCheckItem_View_Icone_Grande))
                myBarCheckItem_View_Icone_Grande.Checked = false;

            if (!Object.ReferenceEquals(sender, myBarCheckItem_View_Icone_Extra_Grande))
                myBarCheckItem_View_Icone_Extra_Grande.Checked = false;

            if (!Object.ReferenceEquals(sender, myBarCheckItem_View_Icone_Detalhes))
                myBarCheckItem_View_Icone_Detalhes.Checked = false;
        }


        #region "COMPONENTS"

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private GridControl gridControl_Explorer;
        private WinExplorerView winExplorerView;
        /// <summary>
        /// Text column of the explorer view. The detail grid's Nome column binds the same colNome
        /// field.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colNome;
        private DevExpress.XtraGrid.Columns.GridColumn colDescricao;
        /// <summary>
        /// The explorer view groups by this column and sorts it in ascending order.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colGrupo;
        /// <summary>
        /// Used as the explorer view's large, medium and small image-index column. The thumbnail
        /// handler reads the same field for its fallback.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colImageIndex;
        private LayoutControlItem layoutControlItem_Explorer;
        /// <summary>
        /// Holds the tree. Exibir_Painel_Progesso swaps it with the progress panel item.
        /// </summary>
        private LayoutControlItem layoutControlItem_Menu;
        private SplitterItem splitterItem1;
        /// <summary>
        /// Public. Carregar checks IsBusy before starting it, and the constructor attaches its
        /// handlers.
        /// </summary>
        public System.ComponentModel.BackgroundWorker backgroundWorker_Menu;
        internal DevExpress.XtraWaitForm.ProgressPanel progressPanel_Menu;
        private LayoutControlItem layoutControlItem_ProgressPanel;
        public LayoutControl layoutControl_Principal;
        /// <summary>
        /// Public, so code handed this control, such as treeList_Carregar, can reach the tree.
        /// </summary>
        public DevExpress.XtraTreeList.TreeList treeList_Pastas;
        private TreeListColumn treeListColumn1;
        private TreeListColumn treeListColumn2;
        private PopupMenu navigationMenu;
        private RibbonPageGroup PageGroupViewLayouts;
        private RibbonPageGroup ribbonPageGroup1;
        private RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraGrid.Columns.GridColumn col_arqui_id;
        private DevExpress.XtraGrid.Columns.GridColumn col_diret_id;
        private DevExpress.XtraGrid.Columns.GridColumn col_arqui_extensao;
        private GridControl gridControl_Detalhe;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Detalhe;
        /// <summary>
        /// Hidden at start by Inicializar_Componentes, and shown only by the Detalhes view item.
        /// </summary>
        private LayoutControlItem layoutControlItem_Grid;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        /// <summary>
        /// Shows Ultima_Revisao through the "Rev {0:N0}" format, so a value of 3 reads "Rev 3".
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        /// <summary>
        /// Its cell text is rewritten by GridView_Detalhe_CustomColumnDisplayText, while its footer
        /// sums the separate Tamanho_MB field.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private TreeListColumn treeListColumn3;
        private TreeListColumn treeListColumn4;
        /// <summary>
        /// Its interval is set to 100 ms in Inicializar_Componentes. Only Grid_DragDrop enables it,
        /// and its first tick disables it again.
        /// </summary>
        private System.Windows.Forms.Timer timerDrop;
        /// <summary>
        /// Not visible. The thumbnail handler reads the Thumbnail field from the table directly,
        /// not through this column.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        /// <summary>
        /// Provides the text-entry dialog that asks for the new HTML file's name.
        /// </summary>
        private CALTARIXFormularios caltarixFormularios;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base Dispose also disposes the child controls, including the layout control with
            // its grids and tree.
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.gridControl_Detalhe = new DevExpress.XtraGrid.GridControl();
            this.gridView_Detalhe = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.progressPanel_Menu = new DevExpress.XtraWaitForm.ProgressPanel();
            this.treeList_Pastas = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn3 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn4 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.gridControl_Explorer = new DevExpress.XtraGrid.GridControl();
            this.winExplorerView = new DevExpress.XtraGrid.Views.WinExplorer.WinExplorerView();
            this.colNome = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescricao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGrupo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colImageIndex = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col_arqui_extensao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col_arqui_id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col_diret_id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Explorer = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Menu = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
            this.layoutControlItem_ProgressPanel = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Grid = new DevExpress.XtraLayout.LayoutControlItem();
            this.backgroundWorker_Menu = new System.ComponentModel.BackgroundWorker();
            this.navigationMenu = new DevExpress.XtraBars.PopupMenu();
            this.PageGroupViewLayouts = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.timerDrop = new System.Windows.Forms.Timer();
            this.caltarixFormularios = new BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Detalhe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Detalhe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeList_Pastas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Explorer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.winExplorerView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Explorer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Menu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ProgressPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.navigationMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.gridControl_Detalhe);
            this.layoutControl_Principal.Controls.Add(this.progressPanel_Menu);
            this.layoutControl_Principal.Controls.Add(this.treeList_Pastas);
            this.layoutControl_Principal.Controls.Add(this.gridControl_Explorer);
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(532, 258, 650, 400);
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(878, 614);
            this.layoutControl_Principal.TabIndex = 6;
            this.layoutControl_Principal.Text = "layoutControl1";
            // 
            // gridControl_Detalhe
            // 
            this.gridControl_Detalhe.AllowDrop = true;
            this.gridControl_Detalhe.Location = new System.Drawing.Point(202, 297);
            this.gridControl_Detalhe.MainView = this.gridView_Detalhe;
            this.gridControl_Detalhe.Name = "gridControl_Detalhe";
            this.gridControl_Detalhe.Size = new System.Drawing.Size(674, 315);
            this.gridControl_Detalhe.TabIndex = 28;
            this.gridControl_Detalhe.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Detalhe});
            // 
            // gridView_Detalhe
            // 
            this.gridView_Detalhe.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn4,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn5});
            this.gridView_Detalhe.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gridView_Detalhe.GridControl = this.gridControl_Detalhe;
            this.gridView_Detalhe.Name = "gridView_Detalhe";
            this.gridView_Detalhe.OptionsFind.AlwaysVisible = true;
            // 
            // gridColumn1
            // 
            this.gridColumn1.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.Caption = " ";
            this.gridColumn1.FieldName = "Icone";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.FixedWidth = true;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 40;
            // 
            // gridColumn4
            // 
            this.gridColumn4.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn4.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn4.Caption = "Revisão Atual";
            this.gridColumn4.DisplayFormat.FormatString = "Rev {0:N0}";
            this.gridColumn4.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn4.FieldName = "Ultima_Revisao";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.FixedWidth = true;
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 1;
            this.gridColumn4.Width = 70;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Nome";
            this.gridColumn2.FieldName = "colNome";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 2;
            this.gridColumn2.Width = 349;
            // 
            // gridColumn3
            // 
            this.gridColumn3.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn3.Caption = "Tipo";
            this.gridColumn3.FieldName = "arqui_extensao";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.FixedWidth = true;
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 3;
            this.gridColumn3.Width = 70;
            // 
            // gridColumn5
            // 
            this.gridColumn5.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn5.Caption = "Tamanho";
            this.gridColumn5.DisplayFormat.FormatString = "{0:N2}  B";
            this.gridColumn5.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn5.FieldName = "Tamanho";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.OptionsColumn.FixedWidth = true;
            this.gridColumn5.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            this.gridColumn5.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Tamanho_MB", "{0:N3} MB")});
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 4;
            this.gridColumn5.Width = 100;
            // 
            // progressPanel_Menu
            // 
            this.progressPanel_Menu.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.progressPanel_Menu.Appearance.Options.UseBackColor = true;
            this.progressPanel_Menu.Caption = "Por Favor, Aguarde";
            this.progressPanel_Menu.ContentAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.progressPanel_Menu.Description = "Carregando...";
            this.progressPanel_Menu.Location = new System.Drawing.Point(2, 2);
            this.progressPanel_Menu.Name = "progressPanel_Menu";
            this.progressPanel_Menu.Size = new System.Drawing.Size(186, 179);
            this.progressPanel_Menu.StyleController = this.layoutControl_Principal;
            this.progressPanel_Menu.TabIndex = 27;
            this.progressPanel_Menu.Text = "progressPanel1";
            this.progressPanel_Menu.WaitAnimationType = DevExpress.Utils.Animation.WaitingAnimatorType.Bars;
            // 
            // treeList_Pastas
            // 
            this.treeList_Pastas.Caption = "Estrutura de Repositórios";
            this.treeList_Pastas.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1,
            this.treeListColumn2,
            this.treeListColumn3,
            this.treeListColumn4});
            this.treeList_Pastas.Location = new System.Drawing.Point(2, 185);
            this.treeList_Pastas.Name = "treeList_Pastas";
            this.treeList_Pastas.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.treeList_Pastas.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
            this.treeList_Pastas.OptionsView.ShowCaption = true;
            this.treeList_Pastas.OptionsView.ShowColumns = false;
            this.treeList_Pastas.OptionsView.ShowHorzLines = false;
            this.treeList_Pastas.OptionsView.ShowIndicator = false;
            this.treeList_Pastas.OptionsView.ShowTreeLines = DevExpress.Utils.DefaultBoolean.False;
            this.treeList_Pastas.OptionsView.ShowVertLines = false;
            this.treeList_Pastas.Size = new System.Drawing.Size(186, 427);
            this.treeList_Pastas.TabIndex = 8;
            this.treeList_Pastas.TreeLevelWidth = 12;
            // 
            // treeListColumn1
            // 
            this.treeListColumn1.Caption = "Pasta";
            this.treeListColumn1.FieldName = "Pasta";
            this.treeListColumn1.Name = "treeListColumn1";
            this.treeListColumn1.Visible = true;
            this.treeListColumn1.VisibleIndex = 0;
            // 
            // treeListColumn2
            // 
            this.treeListColumn2.Caption = "ID";
            this.treeListColumn2.FieldName = "ID";
            this.treeListColumn2.Name = "treeListColumn2";
            // 
            // treeListColumn3
            // 
            this.treeListColumn3.Caption = "Tipo";
            this.treeListColumn3.FieldName = "Tipo";
            this.treeListColumn3.Name = "treeListColumn3";
            // 
            // treeListColumn4
            // 
            this.treeListColumn4.Caption = "ID_Repositorio";
            this.treeListColumn4.FieldName = "ID_Repositorio";
            this.treeListColumn4.Name = "treeListColumn4";
            // 
            // gridControl_Explorer
            // 
            this.gridControl_Explorer.AllowDrop = true;
            this.gridControl_Explorer.Location = new System.Drawing.Point(202, 2);
            this.gridControl_Explorer.MainView = this.winExplorerView;
            this.gridControl_Explorer.Name = "gridControl_Explorer";
            this.gridControl_Explorer.Size = new System.Drawing.Size(674, 291);
            this.gridControl_Explorer.TabIndex = 7;
            this.gridControl_Explorer.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.winExplorerView});
            // 
            // winExplorerView
            // 
            this.winExplorerView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.winExplorerView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colNome,
            this.colDescricao,
            this.colGrupo,
            this.colImageIndex,
            this.col_arqui_extensao,
            this.col_arqui_id,
            this.col_diret_id,
            this.gridColumn6});
            this.winExplorerView.ColumnSet.DescriptionColumn = this.colDescricao;
            this.winExplorerView.ColumnSet.GroupColumn = this.colGrupo;
            this.winExplorerView.ColumnSet.LargeImageIndexColumn = this.colImageIndex;
            this.winExplorerView.ColumnSet.MediumImageIndexColumn = this.colImageIndex;
            this.winExplorerView.ColumnSet.SmallImageIndexColumn = this.colImageIndex;
            this.winExplorerView.ColumnSet.TextColumn = this.colNome;
            this.winExplorerView.GridControl = this.gridControl_Explorer;
            this.winExplorerView.GroupCount = 1;
            this.winExplorerView.Name = "winExplorerView";
            this.winExplorerView.OptionsBehavior.Editable = false;
            this.winExplorerView.OptionsFind.AlwaysVisible = true;
            this.winExplorerView.OptionsSelection.AllowMarqueeSelection = true;
            this.winExplorerView.OptionsSelection.ItemSelectionMode = DevExpress.XtraGrid.Views.WinExplorer.IconItemSelectionMode.MultiSelect;
            this.winExplorerView.OptionsSelection.MultiSelect = true;
            this.winExplorerView.OptionsView.ImageLayoutMode = DevExpress.Utils.Drawing.ImageLayoutMode.BestFit;
            this.winExplorerView.OptionsView.ShowViewCaption = true;
            this.winExplorerView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colGrupo, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.winExplorerView.ViewCaption = "RR";
            // 
            // colNome
            // 
            this.colNome.Caption = "colNome";
            this.colNome.FieldName = "colNome";
            this.colNome.Name = "colNome";
            this.colNome.Visible = true;
            this.colNome.VisibleIndex = 0;
            // 
            // colDescricao
            // 
            this.colDescricao.Caption = "colDescricao";
            this.colDescricao.FieldName = "colDescricao";
            this.colDescricao.Name = "colDescricao";
            this.colDescricao.Visible = true;
            this.colDescricao.VisibleIndex = 0;
            // 
            // colGrupo
            // 
            this.colGrupo.Caption = "colGrupo";
            this.colGrupo.FieldName = "colGrupo";
            this.colGrupo.Name = "colGrupo";
            this.colGrupo.Visible = true;
            this.colGrupo.VisibleIndex = 0;
            // 
            // colImageIndex
            // 
            this.colImageIndex.Caption = "colImageIndex";
            this.colImageIndex.FieldName = "colImageIndex";
            this.colImageIndex.Name = "colImageIndex";
            this.colImageIndex.Visible = true;
            this.colImageIndex.VisibleIndex = 0;
            // 
            // col_arqui_extensao
            // 
            this.col_arqui_extensao.Caption = "arqui_extensao";
            this.col_arqui_extensao.FieldName = "arqui_extensao";
            this.col_arqui_extensao.Name = "col_arqui_extensao";
            this.col_arqui_extensao.Visible = true;
            this.col_arqui_extensao.VisibleIndex = 1;
            // 
            // col_arqui_id
            // 
            this.col_arqui_id.Caption = "arqui_id";
            this.col_arqui_id.FieldName = "arqui_id";
            this.col_arqui_id.Name = "col_arqui_id";
            this.col_arqui_id.Visible = true;
            this.col_arqui_id.VisibleIndex = 1;
            // 
            // col_diret_id
            // 
            this.col_diret_id.Caption = "diret_id";
            this.col_diret_id.FieldName = "diret_id";
            this.col_diret_id.Name = "col_diret_id";
            this.col_diret_id.Visible = true;
            this.col_diret_id.VisibleIndex = 1;
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "Thumbnail";
            this.gridColumn6.FieldName = "Thumbnail";
            this.gridColumn6.Name = "gridColumn6";
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Explorer,
            this.layoutControlItem_Menu,
            this.splitterItem1,
            this.layoutControlItem_ProgressPanel,
            this.layoutControlItem_Grid});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(878, 614);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Explorer
            // 
            this.layoutControlItem_Explorer.Control = this.gridControl_Explorer;
            this.layoutControlItem_Explorer.Location = new System.Drawing.Point(200, 0);
            this.layoutControlItem_Explorer.Name = "layoutControlItem_Explorer";
            this.layoutControlItem_Explorer.Size = new System.Drawing.Size(678, 295);
            this.layoutControlItem_Explorer.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Explorer.TextVisible = false;
            // 
            // layoutControlItem_Menu
            // 
            this.layoutControlItem_Menu.Control = this.treeList_Pastas;
            this.layoutControlItem_Menu.Location = new System.Drawing.Point(0, 183);
            this.layoutControlItem_Menu.MinSize = new System.Drawing.Size(104, 24);
            this.layoutControlItem_Menu.Name = "layoutControlItem_Menu";
            this.layoutControlItem_Menu.Size = new System.Drawing.Size(190, 431);
            this.layoutControlItem_Menu.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Menu.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Menu.TextVisible = false;
            // 
            // splitterItem1
            // 
            this.splitterItem1.AllowHotTrack = true;
            this.splitterItem1.Location = new System.Drawing.Point(190, 0);
            this.splitterItem1.Name = "splitterItem1";
            this.splitterItem1.Size = new System.Drawing.Size(10, 614);
            // 
            // layoutControlItem_ProgressPanel
            // 
            this.layoutControlItem_ProgressPanel.Control = this.progressPanel_Menu;
            this.layoutControlItem_ProgressPanel.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_ProgressPanel.MinSize = new System.Drawing.Size(54, 20);
            this.layoutControlItem_ProgressPanel.Name = "layoutControlItem_ProgressPanel";
            this.layoutControlItem_ProgressPanel.Size = new System.Drawing.Size(190, 183);
            this.layoutControlItem_ProgressPanel.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_ProgressPanel.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_ProgressPanel.TextVisible = false;
            // 
            // layoutControlItem_Grid
            // 
            this.layoutControlItem_Grid.Control = this.gridControl_Detalhe;
            this.layoutControlItem_Grid.Location = new System.Drawing.Point(200, 295);
            this.layoutControlItem_Grid.Name = "layoutControlItem_Grid";
            this.layoutControlItem_Grid.Size = new System.Drawing.Size(678, 319);
            this.layoutControlItem_Grid.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Grid.TextVisible = false;
            // 
            // navigationMenu
            // 
            this.navigationMenu.Name = "navigationMenu";
            // 
            // PageGroupViewLayouts
            // 
            this.PageGroupViewLayouts.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            this.PageGroupViewLayouts.Name = "PageGroupViewLayouts";
            this.PageGroupViewLayouts.Text = "Layouts";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "Layouts";
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.Text = "Layouts";
            // 
            // uscGerenciador_Explorer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl_Principal);
            this.Name = "uscGerenciador_Explorer";
            this.Size = new System.Drawing.Size(878, 614);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Detalhe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Detalhe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeList_Pastas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Explorer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.winExplorerView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Explorer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Menu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ProgressPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.navigationMenu)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #endregion
    }
}
