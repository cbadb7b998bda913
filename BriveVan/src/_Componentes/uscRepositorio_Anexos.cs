/*
 * A user control that shows the folder tree of a file repository and the files in the selected
 * folder, and uploads files into that folder. The host sets Caminho_Completo and calls
 * CALTARIX_Carregar. treeList_Carregar then rebuilds the tree from a stored procedure, restores
 * the previous focus and calls TreeList_Pastas_Click. That handler binds the focused folder's file
 * table to both the explorer grid and the detail grid, so the two views share one DataTable.
 * Ribbon check items switch between the explorer styles and the detail grid. Files from the ribbon
 * button or from a drop go to the focused folder, and the tree is then reloaded.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;

using CALTARIX.Extensions;
using CALTARIX.IO;
using CALTARIX.Winforms;
using CALTARIX.Resources;

using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Utilitario.Repositorio;
using BriveVan.Utilitario.Repositorio.Gerenciador;
using BriveVan.Objetos.Repositorio;

namespace BriveVan._Componentes
{
    public partial class uscRepositorio_Anexos : XtraUserControl
    {
        /// <summary>
        /// The numeric order of these members must match the order of the keys added to
        /// myTreeList_ImageCollection in Inicializar_Componentes (0 REPOSITORIO, 1 UNIDADE, 2
        /// PASTA_CHEIA, 3 PASTA_VAZIA), because the casts are used directly as node image indexes.
        /// </summary>
        private enum eList_TreeListImage
        {
            Repositorio,
            Unidade,
            Pasta_Cheia,
            Pasta_Vazia
        }

        /// <summary>
        /// Small 20x20 SVG icons for the folder tree, built once in Inicializar_Componentes and
        /// addressed by index through eList_TreeListImage.
        /// </summary>
        private DevExpress.Utils.SvgImageCollection myTreeList_ImageCollection;

        #region Propriedades

        /// <summary>
        /// Write-only. A value that Diretorio.Possui_Formato_Valido rejects is not stored, so any
        /// earlier path stays in place, and the Upload button is disabled. A valid value does not
        /// enable anything itself; CALTARIX_Habilitar(true) has to be called separately.
        /// </summary>
        public string Caminho_Completo
        {
            set
            {
                if (Diretorio.Possui_Formato_Valido(value))
                    myCaminho_Completo = value;
                else
                    CALTARIX_Habilitar(false);
            }
        }

        #endregion

        #region Atributos

        private string myCaminho_Completo = string.Empty;
        /// <summary>
        /// Holds the files from the most recent drop until timerDrop fires. Each drop replaces the
        /// whole list.
        /// </summary>
        private List<UtilGerenciador.clsArquivo> myArquivos_Dropped = new List<UtilGerenciador.clsArquivo>();

        #endregion

        #region Construtores

        /// <summary>
        /// Event wiring comes before Inicializar_Componentes, so the Checked = true it sets on the
        /// Blocos item already reaches Setar_Estilo_Explorer.
        /// </summary>
        public uscRepositorio_Anexos()
        {
            InitializeComponent();

            this.treeList_Pastas.Click += TreeList_Pastas_Click;

            this.barButtonItem_Upload.ItemClick += (s, e) => { Upload(); };

            // Each view item acts only when it becomes checked. Setar_Estilo_Explorer unchecks the
            // other items, and their CheckedChanged events then fall through without calling it
            // again.
            this.barCheckItem_View_Blocos.CheckedChanged += (s, e) => { if (((DevExpress.XtraBars.BarCheckItem)s).Checked) Setar_Estilo_Explorer(DevExpress.XtraGrid.Views.WinExplorer.WinExplorerViewStyle.Tiles, (DevExpress.XtraBars.BarCheckItem)s); };
            this.barCheckItem_View_Lista.CheckedChanged += (s, e) => { if (((DevExpress.XtraBars.BarCheckItem)s).Checked) Setar_Estilo_Explorer(DevExpress.XtraGrid.Views.WinExplorer.WinExplorerViewStyle.List, (DevExpress.XtraBars.BarCheckItem)s); };
            this.barCheckItem_View_Icone_Pequeno.CheckedChanged += (s, e) => { if (((DevExpress.XtraBars.BarCheckItem)s).Checked) Setar_Estilo_Explorer(DevExpress.XtraGrid.Views.WinExplorer.WinExplorerViewStyle.Small, (DevExpress.XtraBars.BarCheckItem)s); };
            this.barCheckItem_View_Icone_Medio.CheckedChanged += (s, e) => { if (((DevExpress.XtraBars.BarCheckItem)s).Checked) Setar_Estilo_Explorer(DevExpress.XtraGrid.Views.WinExplorer.WinExplorerViewStyle.Medium, (DevExpress.XtraBars.BarCheckItem)s); };
            this.barCheckItem_View_Icone_Grande.CheckedChanged += (s, e) => { if (((DevExpress.XtraBars.BarCheckItem)s).Checked) Setar_Estilo_Explorer(DevExpress.XtraGrid.Views.WinExplorer.WinExplorerViewStyle.Large, (DevExpress.XtraBars.BarCheckItem)s); };
            this.barCheckItem_View_Detalhes.CheckedChanged += (s, e) => { if (((DevExpress.XtraBars.BarCheckItem)s).Checked) Setar_Estilo_Explorer(DevExpress.XtraGrid.Views.WinExplorer.WinExplorerViewStyle.Content, (DevExpress.XtraBars.BarCheckItem)s); };

            // The drop handler only collects paths and starts this 100 ms timer. The upload
            // therefore runs on a later tick, after DragDrop has returned. The timer is disabled
            // first so it fires once per drop.
            this.timerDrop.Tick += (s, e) =>
             {
                 this.timerDrop.Enabled = false;

                 if (myArquivos_Dropped.Count > 0)
                     Upload(myArquivos_Dropped);
             };

            this.gridView_Detalhe.CustomColumnDisplayText += GridView_Detalhe_CustomColumnDisplayText;

            this.gridControl_Detalhe.DragEnter += Grid_DragEnter;
            this.gridControl_Detalhe.DragDrop += Grid_DragDrop;

            this.gridControl_Explorer.DragEnter += Grid_DragEnter;
            this.gridControl_Explorer.DragDrop += Grid_DragDrop;

            Inicializar_Componentes();
        }

        #endregion

        #region Métodos

        private void Inicializar_Componentes()
        {
            // One 256x256 collection serves every explorer image size, and it also supplies the
            // Upload button's large icon through the "Upload_Arquivo" key added below.
            DevExpress.Utils.SvgImageCollection svg_image_collection = BriveVan.Componentes.Util.Imagem.Criar_SvgImageCollection_FileTypes(256, 256);
            svg_image_collection.ImageSize = new System.Drawing.Size(256, 256);
            svg_image_collection.Add("Upload_Arquivo", CALTARIX.Resources.Packs.CloudSvgResources._332141_cloud_computing_4);

            this.winExplorerView.ExtraLargeImages = svg_image_collection;
            this.winExplorerView.Images = svg_image_collection;
            this.winExplorerView.LargeImages = svg_image_collection;
            this.winExplorerView.MediumImages = svg_image_collection;
            this.winExplorerView.SmallImages = svg_image_collection;

            // The explorer starts in Tiles style with the detail grid hidden. This matches the
            // Blocos item that is checked later in this method.
            this.winExplorerView.OptionsView.Style = DevExpress.XtraGrid.Views.WinExplorer.WinExplorerViewStyle.Tiles;

            this.layoutControlItem_Explorer.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            this.layoutControlItem_Grid.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            this.ribbonControl_Anexo.Images = CALTARIX.Winforms.Util.Criar_ImageCollection_16();
            this.ribbonControl_Anexo.LargeImages = CALTARIX.Winforms.Util.Criar_ImageCollection_32();

            this.barButtonItem_Atualizar.ImageOptions.LargeImage = Icones_32.Atualizar;
            this.barButtonItem_Upload.ImageOptions.LargeImage = svg_image_collection.GetImage("Upload_Arquivo");

            this.barCheckItem_View_Blocos.ImageOptions.Image = Icones_ExplorerView_16.Tiles;
            this.barCheckItem_View_Lista.ImageOptions.Image = Icones_ExplorerView_16.List;
            this.barCheckItem_View_Icone_Pequeno.ImageOptions.Image = Icones_ExplorerView_16.Small;
            this.barCheckItem_View_Icone_Medio.ImageOptions.Image = Icones_ExplorerView_16.Medium;
            this.barCheckItem_View_Icone_Grande.ImageOptions.Image = Icones_ExplorerView_16.Large;
            this.barCheckItem_View_Detalhes.ImageOptions.Image = Icones_ExplorerView_16.Content;

            // Upload starts disabled, which also makes Grid_DragEnter refuse drops until the host
            // enables the control.
            CALTARIX_Habilitar(false);

            BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos myAtributos = new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos();
            myAtributos.Editavel = DevExpress.Utils.DefaultBoolean.False;
            myAtributos.Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True;
            myAtributos.Quebrar_Linha_Row = false;
            myAtributos.Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False;
            myAtributos.Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False;
            myAtributos.Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.False;
            myAtributos.Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False;
            myAtributos.Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.False;
            myAtributos.Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True;
            myAtributos.Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False;
            myAtributos.Exibir_Checkbox_Selecao = true;
            myAtributos.Exibir_Foco_Na_Selecao = true;

            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(this.gridView_Detalhe, myAtributos);

            this.gridView_Detalhe.OptionsSelection.MultiSelect = true;
            this.gridView_Detalhe.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.RowSelect;
            this.gridView_Detalhe.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;

            // This raises Blocos' CheckedChanged, which calls Setar_Estilo_Explorer with Tiles and
            // leaves every other view item unchecked.
            this.barCheckItem_View_Blocos.Checked = true;

            this.timerDrop.Interval = 100;

            // Keys are added in the order the eList_TreeListImage values expect; inserting or
            // reordering entries shifts every node icon.
            myTreeList_ImageCollection = new DevExpress.Utils.SvgImageCollection();
            myTreeList_ImageCollection.ImageSize = new System.Drawing.Size(20, 20);
            myTreeList_ImageCollection.Add("REPOSITORIO", CALTARIX.Resources.Packs.TechnologyAndHardwareSvgIcons._861609_019_data_share);
            myTreeList_ImageCollection.Add("UNIDADE", CALTARIX.Resources.Packs.TechnologyAndHardwareSvgIcons._861609_022_cloud_computing);
            myTreeList_ImageCollection.Add("PASTA_CHEIA", CALTARIX.Resources.Packs.FolderSvgPack._037_folder_13);
            myTreeList_ImageCollection.Add("PASTA_VAZIA", CALTARIX.Resources.Packs.FolderSvgPack._050_folder);

            this.treeList_Pastas.SelectImageList = myTreeList_ImageCollection;
            this.treeList_Pastas.OptionsBehavior.Editable = false;
            this.treeList_Pastas.OptionsBehavior.EnableFiltering = false;
            this.treeList_Pastas.OptionsBehavior.AllowExpandOnDblClick = true;
            this.treeList_Pastas.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.treeList_Pastas.OptionsView.ShowAutoFilterRow = false;
            this.treeList_Pastas.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
            this.treeList_Pastas.OptionsView.ShowColumns = false;
            this.treeList_Pastas.OptionsView.ShowHorzLines = false;
            this.treeList_Pastas.OptionsView.ShowIndicator = false;
            this.treeList_Pastas.OptionsView.ShowTreeLines = DevExpress.Utils.DefaultBoolean.False;
            this.treeList_Pastas.OptionsView.ShowVertLines = false;
            this.treeList_Pastas.OptionsSelection.EnableAppearanceFocusedCell = false;
        }

        public void CALTARIX_Habilitar(bool bHabilitar)
        {
            this.barButtonItem_Upload.Enabled = bHabilitar;
        }

        /// <summary>
        /// Makes the six check items act like a radio group. Content shows the detail grid and
        /// hides the explorer, leaving the explorer's last style as it was. Any other style shows
        /// the explorer in that style. Every item except the sender is then unchecked.
        /// </summary>
        private void Setar_Estilo_Explorer(DevExpress.XtraGrid.Views.WinExplorer.WinExplorerViewStyle style, DevExpress.XtraBars.BarCheckItem sender)
        {
            if (style == DevExpress.XtraGrid.Views.WinExplorer.WinExplorerViewStyle.Content)
            {
                this.layoutControlItem_Grid.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                this.layoutControlItem_Explorer.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
            else
            {
                this.layoutControlItem_Explorer.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                this.layoutControlItem_Grid.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

                this.winExplorerView.OptionsView.Style = style;
            }

            if (sender != barCheckItem_View_Blocos) barCheckItem_View_Blocos.Checked = false;
            if (sender != barCheckItem_View_Lista) barCheckItem_View_Lista.Checked = false;
            if (sender != barCheckItem_View_Icone_Pequeno) barCheckItem_View_Icone_Pequeno.Checked = false;
            if (sender != barCheckItem_View_Icone_Medio) barCheckItem_View_Icone_Medio.Checked = false;
            if (sender != barCheckItem_View_Icone_Grande) barCheckItem_View_Icone_Grande.Checked = false;
            if (sender != barCheckItem_View_Detalhes) barCheckItem_View_Detalhes.Checked = false;
        }

        /// <summary>
        /// Needs a focused folder, otherwise nothing happens. Column 1 of a node holds its full
        /// path: the drive prefix plus the logical path, or the whole Caminho_Completo for the
        /// root. The ribbon button passes no list and a drop passes the collected files. Afterwards
        /// the whole tree is rebuilt so folder icons and the file list reflect the new contents.
        /// </summary>
        private void Upload(List<UtilGerenciador.clsArquivo> myArquivos = null)
        {
            if (this.treeList_Pastas.FocusedNode == null)
                return;

            UtilRepositorio.Upload(this.treeList_Pastas.FocusedNode[1].ToString(), myArquivos, false);

            CALTARIX_Carregar();
        }

        /// <summary>
        /// Only unbinds the two grids; the folder tree and the stored path are left as they are.
        /// </summary>
        public void CALTARIX_Limpar()
        {
            this.gridControl_Explorer.DataSource = null;
            this.gridControl_Detalhe.DataSource = null;
        }

        /// <summary>
        /// Does nothing until a path has been accepted by Caminho_Completo. Util.Trabalho.Iniciar
        /// runs before the tree is rebuilt.
        /// </summary>
        public void CALTARIX_Carregar()
        {
            if (string.IsNullOrWhiteSpace(myCaminho_Completo))
                return;

            Util.Trabalho.Iniciar(true);

            treeList_Carregar();

            Util.Trabalho.Descansar();
        }

        #endregion

        #region Eventos

        /// <summary>
        /// Also called directly with null arguments at the end of treeList_Carregar. It reads the
        /// folder path from column 1 of the focused node. Both grids are bound to the first table
        /// of the result, and both are cleared when there is no result, no table or no focused
        /// node.
        /// </summary>
        private void TreeList_Pastas_Click(object sender, System.EventArgs e)
        {
            if (this.treeList_Pastas.FocusedNode != null)
            {
                DataSet myDataSet = BriveVan.Componentes.Util.Repositorio.Pegar_Arquivos(this.treeList_Pastas.FocusedNode[1].ToString(), true);

                if (myDataSet != null &&
                    myDataSet.Tables.Count > 0)
                {
                    this.gridControl_Explorer.DataSource = myDataSet.Tables[0];
                    this.gridControl_Detalhe.DataSource = myDataSet.Tables[0];
                }
                else
                {
                    this.gridControl_Explorer.DataSource = null;
                    this.gridControl_Detalhe.DataSource = null;
                }

                // Called only on the branch where a folder was focused and its files were
                // requested.
                Util.Trabalho.Descansar();
            }
            else
            {
                this.gridControl_Explorer.DataSource = null;
                this.gridControl_Detalhe.DataSource = null;
            }
        }

        /// <summary>
        /// Turns each dropped path into a clsArquivo with the bare name, the full path and an empty
        /// Resultado. Nothing is uploaded here; timerDrop does that.
        /// </summary>
        private void Grid_DragDrop(object sender, DragEventArgs e)
        {
            myArquivos_Dropped = new List<UtilGerenciador.clsArquivo>();

            string[] myArquivos = (string[])e.Data.GetData(DataFormats.FileDrop);

            foreach (string myArquivo in myArquivos)
            {
                UtilGerenciador.clsArquivo myArquivo_Tipo = new UtilGerenciador.clsArquivo();

                myArquivo_Tipo.Arquivo = Path.GetFileName(myArquivo);
                myArquivo_Tipo.Arquivo_Completo = myArquivo;

                myArquivo_Tipo.Resultado = string.Empty;

                myArquivos_Dropped.Add(myArquivo_Tipo);
            }

            timerDrop.Enabled = true;
        }

        private void Grid_DragEnter(object sender, DragEventArgs e)
        {
            // Drops are refused while the Upload button is disabled, which is the case until a
            // valid path has been set and CALTARIX_Habilitar(true) is called.
            if (barButtonItem_Upload.Enabled == false)
                e.Effect = DragDropEffects.None;
            else
            {
                // When the data holds no file list, Effect keeps the value it arrived with.
                if (e.Data.GetDataPresent(DataFormats.FileDrop))
                    e.Effect = DragDropEffects.Copy;
            }
        }

        /// <summary>
        /// Tamanho is a byte count. Values under 1024 keep the column's "{0:N2}  B" format. 1024 up
        /// to 1048575 are divided by 1024, so 2048 shows "2.00 KB". Values from 1048576 up are
        /// divided twice, so 3145728 shows "3.00 MB". The footer sum uses the separate Tamanho_MB
        /// field and is not affected.
        /// </summary>
        private void GridView_Detalhe_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            if (e.Column.FieldName == "Tamanho")
            {
                decimal myValor = System.Convert.ToDecimal(e.Value);

                if (myValor >= 1024 && myValor < 1048576)
                    e.DisplayText = ((decimal)(myValor / 1024)).ToString("N2") + " KB";
                else if (myValor >= 1048576)
                    e.DisplayText = ((decimal)(myValor / 1024 / 1024)).ToString("N2") + " MB";
            }
        }

        #endregion

        /// <summary>
        /// Rebuilds the whole tree. The root node is Caminho_Completo, and under it go the folders
        /// returned by _sp_uscRepositorio_Anexos_Pegar_Pastas for the logical part of that path.
        /// Child paths are the drive prefix (myCaminho_Cru) plus each row's logical path. Any
        /// exception is shown as a message and leaves whatever nodes were added.
        /// </summary>
        private void treeList_Carregar()
        {
            int myImageIndex = (int)eList_TreeListImage.Repositorio, myID_Procura = 0;
            string myCaminho_Cru = CALTARIX.IO.Diretorio.Pegar_Unidade(myCaminho_Completo, CALTARIX.IO.Diretorio.ePegar_Unidade_Formato.Completa);
            string myCaminho_Logico = CALTARIX.IO.Diretorio.Pegar_Caminho(this.myCaminho_Completo);

            // Only the node Id is kept. Because ClearNodes drops every node, focus is later
            // restored to whichever new node receives the same Id.
            if (treeList_Pastas.FocusedNode != null)
            {
                myID_Procura = treeList_Pastas.FocusedNode.Id;
            }

            treeList_Pastas.ClearNodes();
            // True only while BeginUnboundLoad is open, so the catch block closes the load exactly
            // once.
            bool myCarga_Aberta = false;

            try
            {
                this.treeList_Pastas.BeginUnboundLoad();
                myCarga_Aberta = true;

                DevExpress.XtraTreeList.Nodes.TreeListNode myNodePai = this.treeList_Pastas.Nodes.Add(myCaminho_Completo, myCaminho_Completo);

                myImageIndex = (int)eList_TreeListImage.Repositorio;
                myNodePai.ImageIndex = myImageIndex;
                myNodePai.SelectImageIndex = myImageIndex;
                myNodePai.StateImageIndex = myImageIndex;

                // This connection from the logon string is used only to find the connection that
                // owns Caminho_Completo, then it is closed. The folder query runs on the
                // connection it returns.
                CALTARIX.ConexaoSqlClient myConexao_Validacao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                CALTARIX.ConexaoSqlClient myConexao = CALTARIX.IO.Repositorio.Pegar_Conexao_Por_Caminho_Completo(myConexao_Validacao, myCaminho_Completo);
                myConexao_Validacao.Fechar();

                // Maps diret_id, as a string, to its tree node so each row can find its parent.
                // The root directory's ID is mapped to the root node.
                Dictionary<string, DevExpress.XtraTreeList.Nodes.TreeListNode> myPastas = new Dictionary<string, DevExpress.XtraTreeList.Nodes.TreeListNode>();

                clsDiretorio myDiretorio_Raiz = new clsDiretorio(Util.Sessao.Sessao_Atual, myConexao);

                // If the root cannot be loaded by its logical path, no folders are added and the
                // tree holds only the root node.
                if (myDiretorio_Raiz.Carregar_Por_Caminho_Logico(myCaminho_Logico))
                {
                    myPastas.Add(myDiretorio_Raiz.ID, myNodePai);

                    CALTARIX.Stored_Procedure mySP = new CALTARIX.Stored_Procedure("_sp_uscRepositorio_Anexos_Pegar_Pastas");
                    mySP.Adicionar_Parametro("@diret_caminho_logico", System.Data.SqlDbType.VarChar, myCaminho_Logico);

                    myConexao.Carregar_Stored_Procedure(mySP);

                    // Rows must list every parent before its children. A row whose
                    // diret_pai_diret_id is not yet in myPastas, or a repeated diret_id, throws
                    // and ends in the catch block.
                    foreach (DataRow myRow in mySP.Retorno_DataSet.Tables[0].Rows)
                    {
                        DevExpress.XtraTreeList.Nodes.TreeListNode myNodePasta = myPastas[myRow["diret_pai_diret_id"].ToString()];
                        DevExpress.XtraTreeList.Nodes.TreeListNode myNodeFilho = treeList_Pastas.AppendNode(new object[] { myRow["diret_nome"].ToString(), myCaminho_Cru + myRow["diret_caminho_logico"].ToString() }, myNodePasta);

                        // A folder counts as full if it has files directly or in any subfolder.
                        // For example, counts of 0 and 3 give Pasta_Cheia, and 0 and 0 give
                        // Pasta_Vazia.
                        if (Convert.ToInt32(myRow["Arquivos_Imediatos"].ToString()) > 0 ||
                            Convert.ToInt32(myRow["Arquivos_Em_Subpastas"].ToString()) > 0)
                            myImageIndex = (int)eList_TreeListImage.Pasta_Cheia;
                        else
                            myImageIndex = (int)eList_TreeListImage.Pasta_Vazia;

                        myNodeFilho.ImageIndex = myImageIndex;
                        myNodeFilho.SelectImageIndex = myImageIndex;
                        myNodeFilho.StateImageIndex = myImageIndex;

                        myPastas.Add(myRow["diret_id"].ToString(), myNodeFilho);
                    }
                }

                myConexao.Fechar();

                myNodePai.Expand(false);
                this.treeList_Pastas.EndUnboundLoad();
                myCarga_Aberta = false;

                // Restores the Id saved before ClearNodes and expands that node. It then loads its
                // files by calling the click handler.
                this.treeList_Pastas.FocusedNode = this.treeList_Pastas.FindNodeByID(myID_Procura);
                this.treeList_Pastas.FocusedNode.Expand(false);

                TreeList_Pastas_Click(null, null);
            }
            catch (Exception ex)
            {
                if (myCarga_Aberta)
                    this.treeList_Pastas.EndUnboundLoad();

                Util.Mensagem.Exibir_Erro($"Não foi possível inicializar a estrutura de pastas.\n\n{ex.Message}");
            }
        }
    }
}
