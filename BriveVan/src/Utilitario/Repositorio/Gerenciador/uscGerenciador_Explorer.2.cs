/*
 * Browses a repository as a folder tree beside a file listing that can be shown either as an
 * explorer-style icon/tile view or as a detail grid. Carregar clears the tree and refills it on a
 * background worker while a progress panel replaces the tree. When the load finishes, the
 * previously focused node is focused again and the click handler lists that folder's files.
 * Criar_Ribbon must be called with a host ribbon page before the handlers that look up ribbon
 * buttons by name run; Gerenciar_Ribbon enables those buttons from the focused node's type.
 * Upload, new folder and delete folder work out a path from the focused node's repository and
 * directory IDs, and the tree is reloaded afterwards; new HTML file opens an editor instead.
 */
using CALTARIX.Extensions;
using CALTARIX.Funcoes;
using CALTARIX.IO;
using CALTARIX.Winforms.Util;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Util;
using BriveVan.Objetos.Repositorio;
using BriveVan.Utilitario.Repositorio.Editor_HTML;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Svg;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.WinExplorer;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraTreeList;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using static UtilGerenciador;

namespace BriveVan.Utilitario.Repositorio.Gerenciador
{
    /// <summary>
    /// Gerenciador de arquivos do Repositório
    /// </summary>
    public partial class uscGerenciador_Explorer : XtraUserControl
    {
        #region Atributos

        /// <summary>
        /// TreeList node Id (the tree's own node Id, not the folder ID column) of the focused node.
        /// Carregar saves it before clearing the tree, and RunWorkerCompleted looks it up again to
        /// restore focus. It stays 0 until a reload runs while a node is focused.
        /// </summary>
        int focusedID = 0;
        /// <summary>
        /// Files gathered by the latest drop. Grid_DragDrop replaces this list on every drop, and
        /// the timer tick passes it to Upload in quick mode.
        /// </summary>
        private List<clsArquivo> myArquivos_Dropped = new List<clsArquivo>();
        /// <summary>
        /// File-type icon collection at 256x256, built once in Inicializar_Componentes. It is
        /// shared by every explorer image slot and by the thumbnail fallback, which indexes it with
        /// the colImageIndex value.
        /// </summary>
        private SvgImageCollection mySvgImageCollection;

        #endregion Atributos

        #region Construtor

        /// <summary>
        /// Wires all event handlers and then runs Inicializar_Componentes. The ribbon is not built
        /// here, so the host must call Criar_Ribbon before focus changes or drags reach handlers
        /// that look up its buttons.
        /// </summary>
        public uscGerenciador_Explorer()
        {
            InitializeComponent();

            backgroundWorker_Menu.DoWork += delegate (object sender, DoWorkEventArgs ee)
            {
                // Runs on the worker thread while the tree is in the unbound-load mode that
                // Carregar opened after clearing the nodes.
                treeList_Carregar(this);
            };
            backgroundWorker_Menu.RunWorkerCompleted += delegate (object sender, RunWorkerCompletedEventArgs ee)
            {
                // Back on the UI thread, this closes the unbound load opened in Carregar; the two
                // calls must stay paired.
                treeList_Pastas.EndUnboundLoad();
                Exibir_Painel_Progesso(false);

                // Restores focus by the saved node Id; the null check covers an Id that no node
                // has after the reload.
                treeList_Pastas.FocusedNode = treeList_Pastas.FindNodeByID(focusedID);
                if (treeList_Pastas.FocusedNode != null)
                    treeList_Pastas.FocusedNode.Expand();

                // Reuses the click handler to list the refocused folder's files, or to clear the
                // listing when the focused node is not a folder. That handler ignores both
                // arguments.
                TreeList_Pastas_Click(sender, ee);
            };

            timerDrop.Tick += delegate (object sender, EventArgs e)
            {
                // Disabling first makes the timer a one-shot, so the upload runs once, about 100
                // ms after the drop, outside the DragDrop handler.
                timerDrop.Enabled = false;
                if (myArquivos_Dropped.Count > 0)
                    Upload(myArquivos_Dropped, true);
            };

            gridView_Detalhe.CustomColumnDisplayText += GridView_Detalhe_CustomColumnDisplayText;

            gridView_Detalhe.FocusedRowChanged += delegate (object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
            {
                Gerenciar_Ribbon();
            };

            // Both grids take drops through the same handlers, because Setar_Estilo_Explorer shows
            // only one of them at a time.
            gridControl_Detalhe.DragEnter += Grid_DragEnter;
            gridControl_Detalhe.DragDrop += Grid_DragDrop;

            gridControl_Explorer.DragEnter += Grid_DragEnter;
            gridControl_Explorer.DragDrop += Grid_DragDrop;

            winExplorerView.GetThumbnailImage += WinExplorerView_GetThumbnailImage;

            treeList_Pastas.Click += TreeList_Pastas_Click;
            // Ribbon button states depend only on the focused tree node, so they are re-evaluated
            // whenever it changes.
            treeList_Pastas.FocusedNodeChanged += delegate (object sender, FocusedNodeChangedEventArgs e)
            {
                Gerenciar_Ribbon();
            };

            Inicializar_Componentes();
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Necessário para exibição de thumbnail no GridControl (Visualização em Blocos)
        /// </summary>
        private void WinExplorerView_GetThumbnailImage(object sender, ThumbnailImageEventArgs e)
        {
            Image img = null;
            // The event supplies an index into the data source, so the row is read directly from
            // the bound DataTable. The cast assumes the view exposes its source as a DataView.
            DataTable _DataTable = ((DataView)winExplorerView.DataSource).Table;
            // A non-null Thumbnail byte array is converted to an image; otherwise the file-type
            // icon at colImageIndex is rendered from the shared SVG collection at 256x256.
            if (_DataTable.Rows[e.DataSourceIndex]["Thumbnail"].Equals(DBNull.Value) == false)
            {
                img = CALTARIX.Funcoes.Imagens.Converter((byte[])_DataTable.Rows[e.DataSourceIndex]["Thumbnail"]);
            }
            else
            {
                int index = Convert.ToInt32(_DataTable.Rows[e.DataSourceIndex]["colImageIndex"]);

                img = mySvgImageCollection.GetImage(index, new Size(256, 256));
            }

            e.ThumbnailImage = img;
        }

        private void Grid_DragDrop(object sender, DragEventArgs e)
        {
            // Each drop starts a new list, so files from an earlier drop that has not yet been
            // uploaded are replaced, not merged.
            myArquivos_Dropped = new List<clsArquivo>();

            // FileDrop data is an array of full paths. Arquivo keeps only the file name and
            // Arquivo_Completo the whole path, so docs\a.pdf gives a.pdf and docs\a.pdf.
            string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
            foreach (string file in files)
            {
                clsArquivo item = new clsArquivo();
                item.Arquivo = Path.GetFileName(file);
                item.Arquivo_Completo = file;
                item.Resultado = string.Empty;

                myArquivos_Dropped.Add(item);
            }

            // The upload is deferred to timerDrop's tick instead of running inside the drop event.
            timerDrop.Enabled = true;
        }

        private void Grid_DragEnter(object sender, DragEventArgs e)
        {
            // The Upload button's enabled state, set by Gerenciar_Ribbon, is the gate, so drops
            // are refused unless a folder node is focused. Only file-list data gets Copy; any
            // other data keeps the default effect.
            if (myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Upload").Enabled == false)
                e.Effect = DragDropEffects.None;
            else
            {
                if (e.Data.GetDataPresent(DataFormats.FileDrop))
                    e.Effect = DragDropEffects.Copy;
            }
        }

        private void GridView_Detalhe_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            // Turns raw byte counts into larger units with two decimals. Values from 1024 up to
            // 1048575 show as KB, and 1048576 and above show as MB. For example, 1536 gives 1.50
            // KB and 3145728 gives 3.00 MB. Values under 1024 keep the designer's "{0:N2}  B"
            // format.
            if (e.Column.FieldName == "Tamanho")
            {
                decimal _Tamanho = Convert.ToDecimal(e.Value);
                if (_Tamanho >= 1024 && _Tamanho < (1024 * 1024))
                    e.DisplayText = (_Tamanho / 1024).ToString("N2") + " KB";
                else if (_Tamanho >= (1024 * 1024))
                    e.DisplayText = ((_Tamanho / 1024) / 1024).ToString("N2") + " MB";
            }
        }

        /// <summary>
        /// Efetua a inicialização dos componentes da tela
        /// </summary>
        private void Inicializar_Componentes()
        {
            // Built before anything reads it, since TreeList_Pastas_Click and the thumbnail
            // handler both use this collection.
            mySvgImageCollection = Imagem.Criar_SvgImageCollection_FileTypes(256, 256);

            winExplorerView.ExtraLargeImages = mySvgImageCollection;
            winExplorerView.Images = mySvgImageCollection;
            winExplorerView.LargeImages = mySvgImageCollection;
            winExplorerView.MediumImages = mySvgImageCollection;
            winExplorerView.SmallImages = mySvgImageCollection;

            // Starts in Tiles with the explorer shown and the detail grid hidden;
            // Setar_Estilo_Explorer later swaps these two layout items.
            winExplorerView.OptionsView.Style = WinExplorerViewStyle.Tiles;

            layoutControlItem_Explorer.Visibility = LayoutVisibility.Always;
            layoutControlItem_Grid.Visibility = LayoutVisibility.Never;

            // Tree node images are picked by index into this list, so the order of these four
            // additions matters.
            SvgImageCollection treeListImages = new SvgImageCollection();
            treeListImages.ImageSize = new Size(20, 20);
            treeListImages.Add(CALTARIX.Resources.Packs._861609_Technology_And_Hardware_SVG._861609_019_data_share);
            treeListImages.Add(CALTARIX.Resources.Packs._861609_Technology_And_Hardware_SVG._861609_022_cloud_computing);
            treeListImages.Add(CALTARIX.Resources.Packs._456840_Folders_SVG._037_folder_13);
            treeListImages.Add(CALTARIX.Resources.Packs._456840_Folders_SVG._050_folder);
            treeList_Pastas.SelectImageList = treeListImages;

            treeList_Pastas.OptionsBehavior.Editable                = false;
            treeList_Pastas.OptionsBehavior.EnableFiltering         = false;
            treeList_Pastas.OptionsBehavior.AllowExpandOnDblClick   = true;

            treeList_Pastas.OptionsSelection.EnableAppearanceFocusedCell = false;
            treeList_Pastas.OptionsView.ShowAutoFilterRow = false;
            treeList_Pastas.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
            treeList_Pastas.OptionsView.ShowColumns     = false;
            treeList_Pastas.OptionsView.ShowHorzLines   = false;
            treeList_Pastas.OptionsView.ShowIndicator   = false;
            treeList_Pastas.OptionsView.ShowTreeLines   = DevExpress.Utils.DefaultBoolean.False;
            treeList_Pastas.OptionsView.ShowVertLines   = false;

            // Settings bag that CALTARIX_Ajustar_UI applies to the detail grid in one call.
            ExtGridView.GridView_Atributos _GridView_Atributos = new ExtGridView.GridView_Atributos();
            _GridView_Atributos.Editavel = DefaultBoolean.False;
            _GridView_Atributos.Quebrar_Linha_Header = DefaultBoolean.True;
            _GridView_Atributos.Quebrar_Linha_Row = false;
            _GridView_Atributos.Exibir_Auto_Filtro = DefaultBoolean.False;
            _GridView_Atributos.Exibir_Indicador_Registro = DefaultBoolean.False;
            _GridView_Atributos.Exibir_Linhas_Horizontais = DefaultBoolean.False;
            _GridView_Atributos.Exibir_Linhas_Verticais = DefaultBoolean.False;
            _GridView_Atributos.Exibir_Linhas_Zebradas = DefaultBoolean.False;
            _GridView_Atributos.Exibir_Rodape = DefaultBoolean.True;
            _GridView_Atributos.Exibir_Painel_Agrupamento = DefaultBoolean.False;
            _GridView_Atributos.Exibir_Checkbox_Selecao = true;
            _GridView_Atributos.Exibir_Foco_Na_Selecao = true;
            gridView_Detalhe.CALTARIX_Ajustar_UI(_GridView_Atributos);
            // Row multi-select with checkboxes; the column appearance is applied first by
            // CALTARIX_Ajustar_UI.
            gridView_Detalhe.OptionsSelection.MultiSelect = true;
            gridView_Detalhe.OptionsSelection.MultiSelectMode = GridMultiSelectMode.RowSelect;
            gridView_Detalhe.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;

            // Thumbnails are requested through GetThumbnailImage with asynchronous loading turned
            // on.
            winExplorerView.OptionsImageLoad.AsyncLoad = true;

            // Delay, in milliseconds, between a drop and the start of its upload.
            timerDrop.Interval = 100;
        }

        /// <summary>
        /// Carregar Arquivos/Pastas do Diretório selecionado
        /// </summary>
        private void TreeList_Pastas_Click(object sender, EventArgs e)
        {
            // By index, the tree columns are Pasta, ID, Tipo and ID_Repositorio. Only a node whose
            // Tipo is DIRETORIO gets its files listed; any other node, or no node, clears both
            // grids.
            if (treeList_Pastas.FocusedNode != null && treeList_Pastas.FocusedNode[2].ToString() == "DIRETORIO")
            {
                Util.Trabalho.Iniciar(true);
                // Opens the main connection from the logon string and uses it to get the
                // connection of the repository whose ID is in column 3. The folder is then loaded
                // there by its ID from column 1.
                CALTARIX.ConexaoSqlClient _cnxBD = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                CALTARIX.ConexaoSqlClient _cnxBD_Repositorio = CALTARIX.IO.Repositorio.Pegar_Conexao_Por_ID(_cnxBD, treeList_Pastas.FocusedNode[3].ToString());
                clsDiretorio _clsDiretorio = new clsDiretorio(Util.Sessao.Sessao_Atual, _cnxBD_Repositorio);
                _clsDiretorio.ID = treeList_Pastas.FocusedNode[1].ToString();

                // The grids are rebound only when the folder loads; otherwise they keep the data
                // they already had.
                if (_clsDiretorio.Carregar() == true)
                {
                    DataSet _DataSet = BriveVan.Componentes.Util.Repositorio.Pegar_Arquivos(_cnxBD_Repositorio, _clsDiretorio, true);

                    // The image collections are assigned again before binding. Both grids get the
                    // same first table, so switching views needs no reload.
                    winExplorerView.ExtraLargeImages = mySvgImageCollection;
                    winExplorerView.Images = mySvgImageCollection;
                    winExplorerView.LargeImages = mySvgImageCollection;
                    winExplorerView.MediumImages = mySvgImageCollection;
                    winExplorerView.SmallImages = mySvgImageCollection;

                    gridControl_Explorer.DataSource = _DataSet.Tables[0];
                    gridControl_Detalhe.DataSource = _DataSet.Tables[0];
                }

                // Pairs with Util.Trabalho.Iniciar above.
                Util.Trabalho.Descansar();
            }
            else
            {
                Limpar_Listagem_Arquivos();
            }
        }

        /// <summary>
        /// Exibir painel de progresso.
        /// </summary>
        public void Exibir_Painel_Progesso(bool bVisivel)
        {
            // The progress panel and the tree trade places, so exactly one of the two layout items
            // is visible at a time.
            if (bVisivel == false)
            {
                layoutControlItem_Menu.Visibility = LayoutVisibility.Always;
                layoutControlItem_ProgressPanel.Visibility = LayoutVisibility.Never;
            }
            else
            {
                layoutControlItem_ProgressPanel.Visibility = LayoutVisibility.Always;
                layoutControlItem_Menu.Visibility = LayoutVisibility.Never;
            }
        }

        /// <summary>
        /// Efeua a limpeza da listagem de arquivos da Pasta
        /// </summary>
        private void Limpar_Listagem_Arquivos()
        {
            // Clears both views together, since they share one table.
            gridControl_Explorer.DataSource = null;
            gridControl_Detalhe.DataSource = null;
        }

        /// <summary>
        /// Efetua a carga da estrutura de pastas
        /// </summary>
        public void Carregar()
        {
            // Calls made while a load is running are ignored, so refreshes, uploads and folder
            // changes never start a second worker.
            if (backgroundWorker_Menu.IsBusy == false)
            {
                Exibir_Painel_Progesso(true);
                Limpar_Listagem_Arquivos();

                //Definir item a ser selecionado após carregamento do menu
                if (treeList_Pastas.FocusedNode != null)
                    focusedID = treeList_Pastas.FocusedNode.Id;
                // Order matters here. The focused Id is captured before ClearNodes discards the
                // nodes, and BeginUnboundLoad is matched by EndUnboundLoad in RunWorkerCompleted.
                treeList_Pastas.BeginUnboundLoad();
                treeList_Pastas.ClearNodes();
                backgroundWorker_Menu.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Validar habilitar componentes do Ribbon
        /// </summary>
        private void Gerenciar_Ribbon()
        {
            // Folder actions are enabled only for a focused node whose ID is not ROOT. New folder
            // is allowed on any such node, while delete, upload and new file also need a DIRETORIO
            // node. Grid_DragEnter reads the Upload state set here.
            if (treeList_Pastas.FocusedNode != null &&
                treeList_Pastas.FocusedNode[1].ToString() != "ROOT")
            {
                //Novo Diretório
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Nova_Pasta").Enabled = true;

                //Excluir Diretório
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Excluir_Pasta").Enabled =
                    (treeList_Pastas.FocusedNode[2].ToString() == "DIRETORIO");

                //Upload
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Upload").Enabled =
                    (treeList_Pastas.FocusedNode[2].ToString() == "DIRETORIO");

                myRibbonControl.CALTARIX_FindBarSubItemByName("barSubItem_Novo").Enabled =
                    (treeList_Pastas.FocusedNode[2].ToString() == "DIRETORIO");
            }
            else
            {
                // With no node, or with the ROOT node, all four items are disabled.
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Nova_Pasta").Enabled = false;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Excluir_Pasta").Enabled = false;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Upload").Enabled = false;
                myRibbonControl.CALTARIX_FindBarSubItemByName("barSubItem_Novo").Enabled = false;
            }
        }

        #region Ribbon

        /// <summary>
        /// Host ribbon, set by Criar_Ribbon; every lookup of a button by name goes through it.
        /// </summary>
        DevExpress.XtraBars.Ribbon.RibbonControl myRibbonControl = null;
        /// <summary>
        /// The seven view check items act as a radio group, which Setar_Estilo_Explorer maintains.
        /// </summary>
        DevExpress.XtraBars.BarCheckItem myBarCheckItem_View_Blocos = null;
        DevExpress.XtraBars.BarCheckItem myBarCheckItem_View_Lista = null;
        DevExpress.XtraBars.BarCheckItem myBarCheckItem_View_Icone_Pequeno = null;
        DevExpress.XtraBars.BarCheckItem myBarCheckItem_View_Icone_Medio = null;
        DevExpress.XtraBars.BarCheckItem myBarCheckItem_View_Icone_Grande = null;
        DevExpress.XtraBars.BarCheckItem myBarCheckItem_View_Icone_Extra_Grande = null;
        DevExpress.XtraBars.BarCheckItem myBarCheckItem_View_Icone_Detalhes = null;

        /// <summary>
        /// Efetua a criação do Ribbon Control de acordo com a tela carregada.
        /// </summary>
        public void Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        {
            // Gerenciar_Ribbon and Grid_DragEnter find buttons through this control by the names
            // given below, so renaming a button here breaks those lookups.
            myRibbonControl = objRibbonPage.Ribbon;

            #region Repositório

            DevExpress.XtraBars.Ribbon.RibbonPageGroup objRibbonPageGroup_Repositorio = objRibbonPage.Criar_Grupo("Repositório", "ribbonPageGroup_Repositorio");
            objRibbonPageGroup_Repositorio.Tag = "##"; //Impede que a ferramenta Favoritos identifique o botão

            //Atualizar Registro
            DevExpress.XtraBars.BarButtonItem _objBotao_Atualizar = objRibbonPageGroup_Repositorio.CALTARIX_Criar_Botao_Atualizar();
            // Refresh reloads the whole folder tree.
            _objBotao_Atualizar.ItemClick += delegate
            {
                Carregar();
            };
            #endregion

            #region Pastas

            DevExpress.XtraBars.Ribbon.RibbonPageGroup objRibbonPageGroup_Pastas = objRibbonPage.Criar_Grupo("Pastas", "ribbonPageGroup_Pastas");
            objRibbonPageGroup_Pastas.Tag = "##"; //Impede que a ferramenta Favoritos identifique o botão

            DevExpress.XtraBars.BarButtonItem _objBotao_NovaPasta = objRibbonPageGroup_Pastas.CALTARIX_Criar_Botao("Nova Pasta", "barButtonItem_Nova_Pasta", CALTARIX.Resources.Packs._456840_Folders_SVG._042_folder_8);
            _objBotao_NovaPasta.ItemClick += new ItemClickEventHandler(ObjBotao_Nova_Pasta_ItemClick);

            DevExpress.XtraBars.BarButtonItem _objBotao_ExcluirPasta = objRibbonPageGroup_Pastas.CALTARIX_Criar_Botao("Excluir Pasta", "barButtonItem_Excluir_Pasta", CALTARIX.Resources.Packs._456840_Folders_SVG._034_folder_16);
            _objBotao_ExcluirPasta.ItemClick += new ItemClickEventHandler(ObjBotao_Excluir_Pasta_ItemClick);

            #endregion Pastas

            #region Arquivos

            DevExpress.XtraBars.Ribbon.RibbonPageGroup objRibbonPageGroup_Arquivos = objRibbonPage.Criar_Grupo("Arquivos", "ribbonPageGroup_Arquivos");
            objRibbonPageGroup_Arquivos.Tag = "##"; //Impede que a ferramenta Favoritos identifique o botão

            DevExpress.XtraBars.BarButtonItem _objBotao_Upload = objRibbonPageGroup_Arquivos.CALTARIX_Criar_Botao("Efetuar Upload", "barButtonItem_Upload", CALTARIX.Resources.Packs._332141_Cloud_SVG._332141_cloud_computing_4);
            _objBotao_Upload.ItemClick += new ItemClickEventHandler(ObjBotao_Upload_ItemClick);

            // The HTML button is created in the group and then added to the New File sub-item,
            // which Gerenciar_Ribbon enables only on folders. Unlike the other buttons, it is
            // created with tem_favorito set to false.
            DevExpress.XtraBars.BarButtonItem _objBotao_tpArquivo_HTML = objRibbonPageGroup_Arquivos.CALTARIX_Criar_Botao("Formato Interno Nativo - HTML", "barButtonItem_Novo_HTML", CALTARIX.Resources.Icones_Svg_FileTypes.HTM, tem_favorito: false);
            _objBotao_tpArquivo_HTML.ItemClick += new ItemClickEventHandler(ObjBotao_Novo_HTML_ItemClick);

            DevExpress.XtraBars.BarSubItem _objBotao_Novo_Arquivo = objRibbonPageGroup_Arquivos.CALTARIX_Criar_BarSubItem("Novo \r\nArquivo", "barSubItem_Novo", CALTARIX.Resources.Icones_Svg_FileTypes.GENERICO_DESCONHECIDO);
            _objBotao_Novo_Arquivo.AddItem(_objBotao_tpArquivo_HTML);

            #endregion

            #region Visualização

            DevExpress.XtraBars.Ribbon.RibbonPageGroup objRibbonPageGroup_View = objRibbonPage.Criar_Grupo("Visualização", "ribbonPageGroup_View");
            objRibbonPageGroup_View.Tag = "##"; //Impede que a ferramenta Favoritos identifique o botão

            myBarCheckItem_View_Blocos = objRibbonPageGroup_View.CALTARIX_Criar_BarCheckItem("Blocos", "barCheckItem_View_Blocos", false, CALTARIX.Resources.Icones_ExplorerView_16.Tiles);
            // Each handler acts only when its item becomes checked. Setar_Estilo_Explorer's
            // unchecking raises CheckedChanged with Checked false on the other items, which these
            // handlers ignore, so there is no loop.
            myBarCheckItem_View_Blocos.CheckedChanged += delegate (object sender, ItemClickEventArgs e)
            {
                BarCheckItem bar = (BarCheckItem)sender;
                if (bar.Checked == true)
                    Setar_Estilo_Explorer(WinExplorerViewStyle.Tiles, bar);
            };

            myBarCheckItem_View_Lista = objRibbonPageGroup_View.CALTARIX_Criar_BarCheckItem("Lista", "barCheckItem_View_Lista", false, CALTARIX.Resources.Icones_ExplorerView_16.List);
            myBarCheckItem_View_Lista.CheckedChanged += delegate (object sender, ItemClickEventArgs e)
            {

                BarCheckItem bar = (BarCheckItem)sender;
                if (bar.Checked == true)
                    Setar_Estilo_Explorer(WinExplorerViewStyle.List, bar);
            };

            myBarCheckItem_View_Icone_Pequeno = objRibbonPageGroup_View.CALTARIX_Criar_BarCheckItem("Ícones Pequenos", "barCheckItem_View_Icone_Pequeno", false, CALTARIX.Resources.Icones_ExplorerView_16.Small);
            myBarCheckItem_View_Icone_Pequeno.CheckedChanged += delegate (object sender, ItemClickEventArgs e)
            {
                BarCheckItem bar = (BarCheckItem)sender;
                if (bar.Checked == true)
                    Setar_Estilo_Explorer(WinExplorerViewStyle.Small, bar);
            };

            myBarCheckItem_View_Icone_Medio = objRibbonPageGroup_View.CALTARIX_Criar_BarCheckItem("Ícones Médios", "barCheckItem_View_Icone_Medio", false, CALTARIX.Resources.Icones_ExplorerView_16.Medium);
            myBarCheckItem_View_Icone_Medio.CheckedChanged += delegate (object sender, ItemClickEventArgs e)
            {
                BarCheckItem bar = (BarCheckItem)sender;
                if (bar.Checked == true)
                    Setar_Estilo_Explorer(WinExplorerViewStyle.Medium, bar);
            };

            myBarCheckItem_View_Icone_Grande = objRibbonPageGroup_View.CALTARIX_Criar_BarCheckItem("Ícones Grandes", "barCheckItem_View_Icone_Grande", false, CALTARIX.Resources.Icones_ExplorerView_16.Large);
            myBarCheckItem_View_Icone_Grande.CheckedChanged += delegate (object sender, ItemClickEventArgs e)
            {
                BarCheckItem bar = (BarCheckItem)sender;
                if (bar.Checked == true)
                    Setar_Estilo_Explorer(WinExplorerViewStyle.Large, bar);
            };

            myBarCheckItem_View_Icone_Extra_Grande = objRibbonPageGroup_View.CALTARIX_Criar_BarCheckItem("Ícones Extra Grandes", "barCheckItem_View_Icone_Extra_Grande", false, CALTARIX.Resources.Icones_ExplorerView_16.ExtraLarge);
            myBarCheckItem_View_Icone_Extra_Grande.CheckedChanged += delegate (object sender, ItemClickEventArgs e)
            {
                BarCheckItem bar = (BarCheckItem)sender;
                if (bar.Checked == true)
                    Setar_Estilo_Explorer(WinExplorerViewStyle.ExtraLarge, bar);
            };

            myBarCheckItem_View_Icone_Detalhes = objRibbonPageGroup_View.CALTARIX_Criar_BarCheckItem("Detalhes", "barCheckItem_View_Detalhes", false, CALTARIX.Resources.Icones_ExplorerView_16.Content);
            // Detalhes is checked before its handler is attached, so no style change runs here.
            // The layout stays as Inicializar_Componentes set it until the user picks a view.
            myBarCheckItem_View_Icone_Detalhes.Checked = true;
            myBarCheckItem_View_Icone_Detalhes.CheckedChanged += delegate (object sender, ItemClickEventArgs e)
            {
                BarCheckItem bar = (BarCheckItem)sender;
                if (bar.Checked == true)
                    Setar_Estilo_Explorer(WinExplorerViewStyle.Content, bar);
            };
            #endregion

            #region Fechar

            DevExpress.XtraBars.Ribbon.RibbonPageGroup _objRibbonPageGroup_Fechar = objRibbonPage.Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
            _objRibbonPageGroup_Fechar.Tag = "##"; //Impede que a ferramenta Favoritos identifique o botão

            //Botão Fechar
            DevExpress.XtraBars.BarButtonItem _objBotao_Fechar = _objRibbonPageGroup_Fechar.Criar_Botao("Fechar", "barButtonItem_Fechar", CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Cancelar, CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Cancelar);
            _objBotao_Fechar.ItemClick += delegate (object e, ItemClickEventArgs s)
            {
                // Closes the form that hosts this control.
                this.ParentForm.Close();
            };

            #endregion
        }

        /// <summary>
        /// Efetua a criação de um arquivo HTML.
        /// </summary>
        private void ObjBotao_Novo_HTML_ItemClick(object sender, ItemClickEventArgs e)
        {
            //Validar Seleção do Item
            if (treeList_Pastas.FocusedNode == null || treeList_Pastas.FocusedNode[3].ToString().IsNullOrWhiteSpace())
                return;

            // Only a folder can receive a new file; repository nodes return without a message.
            if (treeList_Pastas.FocusedNode[2].ToString() != "DIRETORIO")
                return;

            //Preencher dados para criação
            string str1 = treeList_Pastas.FocusedNode[3].ToString();
            // Column 1 holds the directory ID and column 3 the repository ID; together they give
            // the folder's full path.
            string str2 = treeList_Pastas.FocusedNode[1].ToString();
            string str3 = CALTARIX.IO.Diretorio.Pegar_Caminho_Completo(str1, str2);

            string _strNomeNovoArquivo = string.Empty;
            // Continues only when the dialog is confirmed, and ".cpdhtml" is appended to the name,
            // so "manual" becomes manual.cpdhtml in that path. frm.Carregar reports failure by
            // returning an exception, and the editor is shown non-modally without reloading the
            // tree.
            if (caltarixFormularios.CALTARIX_Exibir_Janela_TextEdit("Novo Arquivo Nativo HTML", "Informe o nome do arquivo. Caso um arquivo já existente seja informado ele será aberto para edição.", true, ref _strNomeNovoArquivo) == true)
            {
                frmEditor_HTML frm = new frmEditor_HTML();
                Exception _Exception = frm.Carregar(str3, _strNomeNovoArquivo + ".cpdhtml");
                if (_Exception == null)
                {
                    frm.Show();
                }
                else
                {
                    Util.Erros.Processar_Erro(_Exception);
                }
            }
        }

        /// <summary>
        /// Efetua o upload de arquivos para o Diretório selecionado
        /// </summary>
        private void ObjBotao_Upload_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The button passes no file list and normal mode, while the drop path calls Upload
            // with the dropped list and quick mode.
            Upload();
        }

        /// <summary>
        /// Efetua o upload de arquivos para o Diretório selecionado
        /// </summary>
        private void Upload(List<clsArquivo> myArquivos = null, bool bModo_Rapido = false)
        {
            //Validar Seleção do Item
            if (treeList_Pastas.FocusedNode == null || treeList_Pastas.FocusedNode[3].ToString().IsNullOrWhiteSpace())
                return;

            // Same guard as the other folder actions: a focused DIRETORIO node with a repository
            // ID.
            if (treeList_Pastas.FocusedNode[2].ToString() != "DIRETORIO")
                return;

            string str1 = treeList_Pastas.FocusedNode[3].ToString();
            string str2 = treeList_Pastas.FocusedNode[1].ToString();
            string str3 = CALTARIX.IO.Diretorio.Pegar_Caminho_Completo(str1, str2);

            // After the upload call returns, the tree is reloaded, which clears the listing and
            // rebinds it when the worker finishes.
            UtilRepositorio.Upload(str3, myArquivos, bModo_Rapido);

            Carregar();
        }

        /// <summary>
        /// Efetua a exclusão do Diretório selecionado
        /// </summary>
        private void ObjBotao_Excluir_Pasta_ItemClick(object sender, ItemClickEventArgs e)
        {
            //Validar Seleção do Item
            if (treeList_Pastas.FocusedNode == null || treeList_Pastas.FocusedNode[3].ToString().IsNullOrWhiteSpace())
                return;

            if (treeList_Pastas.FocusedNode[2].ToString() != "DIRETORIO")
                return;

            string str1 = treeList_Pastas.FocusedNode[3].ToString();
            string str2 = treeList_Pastas.FocusedNode[1].ToString();
            string str3 = CALTARIX.IO.Diretorio.Pegar_Caminho_Completo(str1, str2);
            // An empty resolved path stops the deletion here.
            if (str3.IsNullOrWhiteSpace())
                return;

            //Validar se há arquivos dentro do diretório
            if (CALTARIX.IO.Diretorio.Possui_Arquivos(str3))
            {
                Util.Mensagem.Exibir_Aviso("A pasta ou uma de suas sub-pastas (caso existam) possuem um ou mais arquivos. Somente pastas vazias podem ser excluídas.", this);
                return;
            }
            else
            {
                // Answering No to the confirmation cancels the deletion.
                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00024, this) == DialogResult.No)
                    return;

                try
                {
                    // A failure can come back as a returned exception or be thrown; both go to
                    // Processar_Erro, and only success reloads the tree.
                    Exception _Exception = CALTARIX.IO.Diretorio.Excluir(str3);
                    if (_Exception != null)
                        Util.Erros.Processar_Erro(_Exception);
                    else
                        Carregar();
                }
                catch (Exception _Exception)
                {
                    Util.Erros.Processar_Erro(_Exception);
                }
            }
        }

        /// <summary>
        /// Efetua a criação de uma nova pasta ou subpasta, de acordo com a seleção do Diretório atual.
        /// </summary>
        private void ObjBotao_Nova_Pasta_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (treeList_Pastas.FocusedNode == null || treeList_Pastas.FocusedNode[3].ToString().IsNullOrWhiteSpace())
                return; //Não há lugar definido.

            // The repository comes from column 3. When the focused node is a folder, it is passed
            // as the directory with its ID from column 1; otherwise null is passed.
            clsRepositorio_Local _clsRepositorio_Local = new clsRepositorio_Local(null);
            _clsRepositorio_Local.ID = treeList_Pastas.FocusedNode[3].ToString();

            clsDiretorio _clsDiretorio;
            if (treeList_Pastas.FocusedNode[2].ToString() == "DIRETORIO")
            {
                _clsDiretorio = new clsDiretorio(null);
                _clsDiretorio.ID = treeList_Pastas.FocusedNode[1].ToString();
            }
            else
                _clsDiretorio = null;

            // A null result leaves the tree as it is; anything else triggers a reload.
            _clsDiretorio = UtilRepositorio.Criar_Pasta(_clsRepositorio_Local, _clsDiretorio);
            if (_clsDiretorio != null)
            {
                Carregar();
            }
        }

        /// <summary>
        /// Setar estilo de exibição do Explorer
        /// </summary>
        private void Setar_Estilo_Explorer(WinExplorerViewStyle style, BarCheckItem sender)
        {
            // Content is the Detalhes choice, and it shows the detail grid without changing the
            // explorer style. Any other style shows the explorer and applies that style.
            if (style == WinExplorerViewStyle.Content)
            {
                layoutControlItem_Grid.Visibility = LayoutVisibility.Always;
                layoutControlItem_Explorer.Visibility = LayoutVisibility.Never;
            }
            else
            {
                layoutControlItem_Explorer.Visibility = LayoutVisibility.Always;
                layoutControlItem_Grid.Visibility = LayoutVisibility.Never;
                winExplorerView.OptionsView.Style = style;
            }

            // Unchecks every view item except the one that triggered the change, which keeps a
            // single item checked.
            if (sender != myBarCheckItem_View_Blocos)
                myBarCheckItem_View_Blocos.Checked = false;
            if (sender != myBarCheckItem_View_Lista)
                myBarCheckItem_View_Lista.Checked = false;
            if (sender != myBarCheckItem_View_Icone_Pequeno)
                myBarCheckItem_View_Icone_Pequeno.Checked = false;
            if (sender != myBarCheckItem_View_Icone_Medio)
                myBarCheckItem_View_Icone_Medio.Checked = false;
            if (sender != myBarCheckItem_View_Icone_Grande)
                myBarCheckItem_View_Icone_Grande.Checked = false;
            if (sender != myBarCheckItem_View_Icone_Extra_Grande)
                myBarCheckItem_View_Icone_Extra_Grande.Checked = false;
            if (sender != myBarCheckItem_View_Icone_Detalhes)
                myBarCheckItem_View_Icone_Detalhes.Checked = false;
        }

        #endregion

        #endregion
    }
}
