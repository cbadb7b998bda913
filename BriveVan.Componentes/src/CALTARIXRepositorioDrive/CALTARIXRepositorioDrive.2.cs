/*
 * Shows a repository's folders in a tree on the left and, on the right, the files of the focused
 * folder or an "all files" view. The tree is filled in one of two ways.
 * CALTARIX_Carregar_Pasta_Full loads every folder under one base path at once.
 * CALTARIX_Carregar_Unidade_OnDemand lists units under a root, and their subfolders are fetched
 * when a folder is focused. Each node stores six values in the designer column order: Pasta,
 * ID_Pasta, Tipo, Caminho_Sem_Unidade, ID_Repositorio, Unidade_Completa. Focus changes and the
 * ribbon handlers read these values. Each public load stores its arguments from its first call,
 * and Refresh replays them.
 */
using CALTARIX.Extensions;
using CALTARIX.IO;
using CALTARIX.IO.Zip;
using CALTARIX.Resources.Packs;
using CALTARIX.Winforms;
using CALTARIX.Winforms.Extensions;
using BriveVan.Componentes.CALTARIXDownload.Download;
using BriveVan.Componentes.CALTARIXErro;
using BriveVan.Componentes.CALTARIXFormularios;
using BriveVan.Componentes.CALTARIXRepositorioAnexos;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Idiomas;
using BriveVan.Componentes.Imagens;
using BriveVan.Global.GlobalUtil;
using BriveVan.Objetos.Repositorio;
using DevExpress.Charts.Native;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace BriveVan.Componentes.CALTARIXRepositorioDrive
{
    public partial class CALTARIXRepositorioDrive : XtraUserControl
    {
        /// <summary>
        /// These values are written into each node's Tipo column, and every handler branches on
        /// them. ROOT is the top node, UNIDADE is a repository unit and DIRETORIO is a real folder
        /// row.
        /// </summary>
        private const string cntTipo_Root = "ROOT";
        private const string cntTipo_Unidade = "UNIDADE";
        private const string cntTipo_Diretorio = "DIRETORIO";
        /// <summary>
        /// Both "all files" node kinds show every file below a path. ALL fills the shared
        /// attachments list read-only. ALL_GRID swaps in the separate uscAll_Files control instead.
        /// </summary>
        private const string cntTipo_All_Files_Tipado = "ALL";
        private const string cntTipo_All_Files_Grid_Simples = "ALL_GRID";
        /// <summary>
        /// Records which public load built the current tree, so Recarregar_Pastas and the button
        /// rules know which root behaviour applies.
        /// </summary>
        private enum eModo
        {
            Pasta_Full,
            Unidade_OnDemand
        }
        /// <summary>
        /// Until a load method runs, this holds Pasta_Full, because that is the enum's first
        /// member.
        /// </summary>
        private eModo Modo
        {
            get;
            set;
        }
        /// <summary>
        /// Showing the full header panel hides the short one, and hiding it shows the short one, so
        /// exactly one of the two is visible after any set.
        /// </summary>
        public bool CALTARIX_Exibir_Painel_Logotipo
        {
            get => panelControl_Painel.Visible;
            set
            {
                panelControl_Painel.Visible = value;
                panelControl_Painel_Short.Visible = !value;
            }
        }
        public bool CALTARIX_Exibir_Logotipo_CALTARIX
        {
            get => svgImageBox_Logo_CALTARIX.Visible;
            set => svgImageBox_Logo_CALTARIX.Visible = value;
        }
        /// <summary>
        /// These are set only while myCaminho_Base_Completo is still empty, so later full loads
        /// keep the first base path whatever argument they pass.
        /// </summary>
        private string myCaminho_Base_Completo = string.Empty;
        private string myCaminho_Base_Sem_Unidade = string.Empty;
        /// <summary>
        /// int.MinValue marks that no on-demand load has run yet. After the first call it holds -1
        /// (all units) or the unit number that was requested.
        /// </summary>
        private int myUnidade = int.MinValue;
        /// <summary>
        /// Each is captured on the first call of its load method only, and Recarregar_Pastas passes
        /// it back on refresh.
        /// </summary>
        private Util.CaregarUnidadeParams? myUnidadeParametros = null;
        private Util.CaregarPastaParams? myPastasParametros = null;

        /// <summary>
        /// One attachments list and one grid control are kept for the control's lifetime. They are
        /// moved in and out of xtraUserControl_Arquivos rather than recreated.
        /// </summary>
        private CALTARIXRepositorioAnexos.CALTARIXRepositorioAnexos myCaltarixRepositorioAnexos = new CALTARIXRepositorioAnexos.CALTARIXRepositorioAnexos();
        private uscAll_Files myUscAll_Files = new uscAll_Files();

        /// <summary>
        /// When false, focusing the ROOT node loads no file list. The on-demand load always resets
        /// it to false, because its root node has empty ids and paths.
        /// </summary>
        public bool CALTARIX_Permitir_Navegar_Root { get; set; } = false;
        public CALTARIXRepositorioDrive()
        {
            InitializeComponent();

            Inicializar_Componentes();

            // The open and closed folder icons are swapped only for DIRETORIO nodes. Root, unit
            // and all-files nodes keep the icon set when they were created.
            treeList_Pastas.AfterExpand += (s, e) =>
            {
                if (e.Node["Tipo"].ToString() == cntTipo_Diretorio)
                    e.Node.ImageIndex = svgImageCollection.CALTARIX_GetImageIndex("open");
            };

            treeList_Pastas.AfterCollapse += (s, e) =>
            {
                if (e.Node["Tipo"].ToString() == cntTipo_Diretorio)
                    e.Node.ImageIndex = svgImageCollection.CALTARIX_GetImageIndex("actions_folderclose");
            };

            // Every change of focus refreshes the button states and the right-hand panel, and may
            // lazily load the node's children.
            treeList_Pastas.FocusedNodeChanged += (s, e) => treeList_Carregar_Node(e.Node);

            // When the attachments list asks to reload, the currently focused node is loaded
            // again, so its file list is read fresh.
            myCaltarixRepositorioAnexos.CALTARIX_Recarregar += (s, e) => treeList_Carregar_Node(treeList_Pastas.FocusedNode);

            barButtonItem_Refresh.ItemClick += (s, e) =>
            {
                Recarregar_Pastas();
            };
            barButtonItem_Nova_Pasta.ItemClick += (s, e) =>
            {
                var sPast = treeList_Pastas.FocusedNode;
                // A click that reaches this handler on a node that cannot hold a new folder only
                // re-evaluates the button states. Such nodes are the all-files kinds and, in
                // on-demand mode, the root.
                if (sPast == null)
                    Gerenciar_Botoes();
                else if (sPast["Tipo"].ToString() != cntTipo_Diretorio &&
                        sPast["Tipo"].ToString() != cntTipo_Unidade &&
                        sPast["Tipo"].ToString() != cntTipo_Root)
                    Gerenciar_Botoes();
                else if (sPast["Tipo"].ToString() == cntTipo_Root && Modo == eModo.Unidade_OnDemand)
                    Gerenciar_Botoes();
                else
                {
                    // The target is the unit prefix plus the path without unit. For a unit node
                    // with Unidade_Completa "#2:\" and an empty path, the new folder "Docs" is
                    // checked and created as "#2:\Docs\".
                    var sCaminho_Completo = $"{sPast["Unidade_Completa"]}{sPast["Caminho_Sem_Unidade"]}";

                    CALTARIXFormularios.CALTARIXFormularios forms = new CALTARIXFormularios.CALTARIXFormularios();
                    string sNovoNome = "Nova Pasta";

                    // The prompt repeats until the user cancels or picks a name not in use.
                    // Because sNovoNome is passed by ref, the next prompt shows the rejected name
                    // for editing.
                    while (true)
                    {
                        // Returning on cancel leaves the tree untouched.
                        if (!forms.CALTARIX_Exibir_Janela_TextEdit(sCaminho_Completo, String.Empty, true, ref sNovoNome))
                            return;

                        // The existence check and the creation both append a trailing backslash,
                        // so both use the same path form.
                        if (Diretorio.Existe($"{sCaminho_Completo}{sNovoNome}\\"))
                        {
                            Mensagem.Exibir_Aviso($"Já existe uma pasta com o nome de '{sNovoNome}'");
                        }
                        else
                        {
                            Diretorio.Criar($"{sCaminho_Completo}{sNovoNome}\\");

                            // A new folder under the root or a unit reloads the whole tree for the
                            // current mode. Under a directory, only that directory's children are
                            // reloaded.
                            if (sPast["Tipo"].ToString() == cntTipo_Root || sPast["Tipo"].ToString() == cntTipo_Unidade)
                                Recarregar_Pastas();
                            else
                                _Carregar_Pasta_Sob_Demanda(sPast);
                            break;
                        }
                    }
                }
            };
            barButtonItem_Renomear.ItemClick += (s, e) =>
            {
                var sPast = treeList_Pastas.FocusedNode;
                if (sPast == null)
                    Gerenciar_Botoes();
                else if (sPast["Tipo"].ToString() != cntTipo_Diretorio)
                    Gerenciar_Botoes();
                else
                {
                    // Rename works on the database ids of the folder and its repository, not on
                    // the displayed path. Only the current name is offered for editing.
                    var sIDPasta = sPast["ID_Pasta"].ToString();
                    var sIDRepositorio = sPast["ID_Repositorio"].ToString();
                    var sPasta = sPast["Pasta"].ToString();

                    CALTARIXFormularios.CALTARIXFormularios forms = new CALTARIXFormularios.CALTARIXFormularios();

                    if (!forms.CALTARIX_Exibir_Janela_TextEdit("RENOMEAR PASTA", String.Empty, true, ref sPasta))
                        return;

                    // Diretorio.Renomear reports failure by returning an exception instead of
                    // throwing it. A name clash in the same parent gets a friendly warning, and
                    // any other error goes to Erros.Processar_Erro.
                    var retorno = Diretorio.Renomear(sIDRepositorio, sIDPasta, sPasta);

                    if (retorno != null)
                    {
                        if (retorno is CALTARIX.Exceptions.IO.DiretorioJaExiste_Exception)
                            Mensagem.Exibir_Aviso($"Já existe uma pasta com o nome de '{sPasta}' neste mesmo local");
                        else
                            Erros.Processar_Erro(retorno);
                    }
                    else
                    {
                        // The node's stored path is rebuilt from the old path, the old name and
                        // the trimmed new name. The name column is updated only after that,
                        // because Pegar_Novo_Caminho still needs the old name.
                        sPast["Caminho_Sem_Unidade"] = CALTARIX.IO.Util.Pegar_Novo_Caminho(sPast["Caminho_Sem_Unidade"].ToString(),
                                                                               sPast["Pasta"].ToString(),
                                                                               sPasta.Trim());
                        sPast["Pasta"] = sPasta.Trim();
                        // The children are queried again so they carry paths read fresh from the
                        // database. Then the file list is reloaded for the new location.
                        _Carregar_Pasta_Sob_Demanda(sPast);
                        treeList_Carregar_Node(sPast);
                    }
                }
            };
            barButtonItem_Excluir.ItemClick += (s, e) =>
            {
                var sPast = treeList_Pastas.FocusedNode;
                if (sPast == null)
                    Gerenciar_Botoes();
                else if (sPast["Tipo"].ToString() != cntTipo_Diretorio)
                    Gerenciar_Botoes();
                else
                {
                    // Answering No leaves everything unchanged.
                    if (Mensagem.Exibir_Pergunta_Sim_Nao("Confirma a exclusão da pasta?") == Mensagem.WindowsDialogResult.No)
                        return;
                    string sUnidadeCompleta = sPast["Unidade_Completa"].ToString();
                    string sCaminhoSemUnidade = sPast["Caminho_Sem_Unidade"].ToString();
                    // Delete is addressed by the full path (unit prefix plus path without unit),
                    // unlike rename, which uses ids. A CaminhoNaoVazio_Exception means the folder
                    // or a subfolder still holds files.
                    var retorno = Diretorio.Excluir($"{sUnidadeCompleta}{sCaminhoSemUnidade}");

                    if(retorno != null)
                    {
                        if (retorno is CALTARIX.Exceptions.IO.CaminhoNaoVazio_Exception)
                            Mensagem.Exibir_Aviso($"A pasta não pode ser excluída porque ela ou alguma subpasta possui arquivos. Somente pastas sem arquivos podem ser excluídas.");
                        else
                            Erros.Processar_Erro(retorno);
                    }
                    else
                    {
                        // After a successful delete the whole tree is rebuilt from the stored
                        // parameters, so focus does not stay on the removed node.
                        Recarregar_Pastas();
                    }
                }
            };
        }

        /// <summary>
        /// Replays the last load using only stored state: the first base path and folder
        /// parameters, or the first unit and unit parameters. Arguments given to later public calls
        /// are not used here.
        /// </summary>
        private void Recarregar_Pastas()
        {
            if (Modo == eModo.Pasta_Full)
            {
                CALTARIX_Carregar_Pasta_Full(myCaminho_Base_Completo, myPastasParametros!);
            }
            else if (Modo == eModo.Unidade_OnDemand)
            {
                CALTARIX_Carregar_Unidade_OnDemand(myUnidade, myUnidadeParametros);
            }
        }

        /// <summary>
        /// Rename and delete apply only to directories. A new folder can also go under a unit node,
        /// or under the root in full mode. With no focused node, all three are disabled.
        /// </summary>
        private void Gerenciar_Botoes()
        {
            var sPast = treeList_Pastas.FocusedNode;

            bool bEditarExcluir = true;
            bool bNovaPasta = true;
            if (sPast == null)
            {
                bEditarExcluir = false;
                bNovaPasta = false;
            }
            else
            {
                bEditarExcluir = sPast["Tipo"].ToString() == cntTipo_Diretorio;

                bNovaPasta = sPast["Tipo"].ToString() == cntTipo_Diretorio ||
                             sPast["Tipo"].ToString() == cntTipo_Unidade ||
                             (sPast["Tipo"].ToString() == cntTipo_Root && Modo == eModo.Pasta_Full);
            }

            barButtonItem_Nova_Pasta.Enabled = bNovaPasta;
            barButtonItem_Renomear.Enabled = bEditarExcluir;
            barButtonItem_Excluir.Enabled = bEditarExcluir;
        }

        /// <summary>
        /// Sets up the image list, the tree appearance and the initial right-hand panel.
        /// Gerenciar_Botoes runs here while nothing is focused, so the three folder buttons start
        /// disabled.
        /// </summary>
        private void Inicializar_Componentes()
        {
            svgImageCollection.ImageSize = new System.Drawing.Size(20, 20);
            svgImageCollection.Add("Root", (DevExpress.Utils.Svg.SvgImage)_861609_Technology_And_Hardware_SVG._861609_022_cloud_computing);

            treeList_Pastas.SelectImageList = svgImageCollection;

            treeList_Pastas.OptionsBehavior.Editable = false;
            treeList_Pastas.OptionsBehavior.EnableFiltering = false;
            treeList_Pastas.OptionsBehavior.AllowExpandOnDblClick = true;
            treeList_Pastas.OptionsSelection.EnableAppearanceFocusedCell = false;
            treeList_Pastas.OptionsView.ShowAutoFilterRow = false;

            treeList_Pastas.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
            treeList_Pastas.OptionsView.ShowColumns = false;
            treeList_Pastas.OptionsView.ShowHorzLines = false;
            treeList_Pastas.OptionsView.ShowIndicator = false;
            treeList_Pastas.OptionsView.ShowTreeLines = DevExpress.Utils.DefaultBoolean.False;
            treeList_Pastas.OptionsView.ShowVertLines = false;

            Gerenciar_Botoes();

            // The short header starts hidden, so the full header shows until
            // CALTARIX_Exibir_Painel_Logotipo is set to false.
            panelControl_Painel_Short.Visible = false;
            myUscAll_Files.Dock = DockStyle.Fill;
            myCaltarixRepositorioAnexos.Dock = DockStyle.Fill;
            // The attachments list is configured once here: no search panel, quick mode, downloads
            // allowed. Upload and delete are toggled later for each node by
            // CALTARIX_Carregar_Arquivos.
            myCaltarixRepositorioAnexos.CALTARIX_Exibir_Painel_Busca(false);
            myCaltarixRepositorioAnexos.CALTARIX_Modo_Rapido = true;
            myCaltarixRepositorioAnexos.CALTARIX_Habilitar_Download = true;
            // The attachments list is the initial occupant of the file panel.
            // treeList_Carregar_Node may later replace it with the grid control and put it back.
            xtraUserControl_Arquivos.Controls.Add(myCaltarixRepositorioAnexos);


        }

        /// <summary>
        /// Builds the whole folder tree under one base path. Errors from validation or loading are
        /// caught and passed to caltarixErro with this control, so callers see no exception.
        /// </summary>
        public void CALTARIX_Carregar_Pasta_Full(string sCaminho_Base_Completo, Util.CaregarPastaParams parametros)
        {
            this.CALTARIX_Trabalho_Iniciar();
            Modo = eModo.Pasta_Full;

            // The parameters are kept from the first call only. A refresh therefore reuses the
            // options given when the control was first loaded.
            if (myPastasParametros == null)
                myPastasParametros = parametros;

            try
            {
                if (myCaminho_Base_Completo.IsNullOrWhiteSpace())
                {
                    // A trailing backslash is added so that later concatenations such as base +
                    // name work. "#1:\Docs" becomes "#1:\Docs\".
                    if (!sCaminho_Base_Completo.EndsWith("\\"))
                        sCaminho_Base_Completo += "\\";

                    myCaminho_Base_Completo = sCaminho_Base_Completo;
                    myCaminho_Base_Sem_Unidade = Diretorio.Pegar_Caminho(sCaminho_Base_Completo);

                    // If Diretorio.Pegar_Caminho gives an empty or blank path, the load is aborted
                    // here with an error, before any query runs.
                    if (string.IsNullOrWhiteSpace(myCaminho_Base_Sem_Unidade))
                        throw new Exception("O caminho " + sCaminho_Base_Completo + " é inválido.");
                }

                // treeList_Carregar_Pasta_Full returns null on success. Its failures are thrown,
                // and any returned exception is rethrown here so that both reach the same catch.
                var g = treeList_Carregar_Pasta_Full(parametros);

                if (g != null)
                    throw g;
            }
            catch(Exception rEx)
            {
                // The catch calls Trabalho_Descansar, and the call after the try block runs again
                // on every path.
                this.CALTARIX_Trabalho_Descansar();
                caltarixErro caltarixErro_ = new caltarixErro();
                caltarixErro_.CALTARIX_Processar_Erro(rEx, this);
            }
            this.CALTARIX_Trabalho_Descansar();
        }

        /// <summary>
        /// -1 means every unit in Repositorio_Pool.
        /// </summary>
        public void CALTARIX_Carregar_Unidade_OnDemand(Util.CaregarUnidadeParams parametros)
        {
            CALTARIX_Carregar_Unidade_OnDemand(-1, parametros);
        }

        /// <summary>
        /// Builds a root node with one child per repository unit. Only the top-level folders of
        /// each unit are loaded; deeper levels load when a folder gains focus.
        /// </summary>
        public void CALTARIX_Carregar_Unidade_OnDemand(int iUnidade, Util.CaregarUnidadeParams parametros)
        {
            this.CALTARIX_Trabalho_Iniciar();
            Modo = eModo.Unidade_OnDemand;

            // The unit and its parameters are stored only on the first call. A later call with
            // another unit shows that unit, but Refresh returns to the first one.
            if (myUnidadeParametros == null)
            {
                myUnidadeParametros = parametros;
                myUnidade = iUnidade;
            }

            CALTARIX_Permitir_Navegar_Root = false;

            try
            {
                // Only -1 or a positive unit number passes this check. For example, 0 and -5 are
                // rejected, while 3 adds the filter rpool_index_unidade = 3 to the query.
                if (iUnidade < -1 || iUnidade == 0)
                    throw new Exception($"A unidade {iUnidade} é inválida.");

                var retorno = treeList_Carregar_Unidade(iUnidade, parametros);

                if(retorno != null)
                    throw retorno;
            }
            catch(Exception rEx)
            {
                this.CALTARIX_Trabalho_Descansar();
                caltarixErro caltarixErro_ = new caltarixErro();
                caltarixErro_.CALTARIX_Processar_Erro(rEx, this);
            }
            
            this.CALTARIX_Trabalho_Descansar();
        }

        /// <summary>
        /// Fills the shared attachments list with the files for one node and returns null on
        /// success. Failures are rethrown after the list's work state is ended. It uses two
        /// connections: one from the logon connection string, and the repository-specific one that
        /// it resolves.
        /// </summary>
        private Exception CALTARIX_Carregar_Arquivos(string sDiret_ID, string sCaminho_Sem_Unidade, string sTipo, string sRpool_ID, string sUnidade_Completa)
        {
            myCaltarixRepositorioAnexos.CALTARIX_Trabalho_Iniciar();
            CALTARIX.ConexaoSqlClient? oConexao = null;

            try
            {
                oConexao = new CALTARIX.ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                // Files are stored per repository, so the query runs on the connection for this
                // node's ID_Repositorio, not on the main one.
                var oCon = CALTARIX.IO.Repositorio.Pegar_Conexao_Por_ID(oConexao, sRpool_ID);

                StringBuilder sql = new StringBuilder();
                // An ALL node matches files in every directory whose logical path starts with the
                // node's path, so it also covers nested folders. That is why the directory path is
                // selected too.
                if (sTipo == cntTipo_All_Files_Tipado)
                {
                    sql.AppendLine(@"SELECT arqui_id, arqui_nome, arqui_extensao, diret_caminho_logico");
                    sql.AppendLine(@"FROM _Arquivo");
                    sql.AppendLine(@"INNER JOIN _Diretorio ON arqui_diret_id = diret_id");
                    sql.AppendLine(@"WHERE");
                    sql.AppendLine(@"    diret_caminho_logico like '" + sCaminho_Sem_Unidade?.Replace("'", "''") + "%'");
                }
                else
                {
                    // Other node kinds list only the files whose directory id equals the node's
                    // ID_Pasta, which means direct children only.
                    sql.AppendLine(@"SELECT arqui_id, arqui_nome, arqui_extensao");
                    sql.AppendLine(@"FROM _Arquivo");
                    sql.AppendLine(@"WHERE");
                    sql.AppendLine(@"    arqui_diret_id = '" + sDiret_ID?.Replace("'", "''") + "'");
                }
                
                sql.AppendLine(@"ORDER BY arqui_nome");

                var dSet = oCon.Carregar_DataSet(sql.ToString());

                oCon.Fechar();

                myCaltarixRepositorioAnexos.Enabled = true;
                // The list is enabled and cleared before adding, so a node with no files ends with
                // an empty, enabled list.
                myCaltarixRepositorioAnexos.CALTARIX_Limpar();

                foreach (DataRow row in dSet.Tables[0].Rows)
                {
                    CALTARIXRepositorioAnexos.CALTARIXRepositorioAnexos.clsArquivo arquivo = new();
                    arquivo.Extensao = row["arqui_extensao"].ToString();
                    // With ALL, each file's location comes from its own directory row, for example
                    // "#2:\" + "\Docs\Sub\". Otherwise every file shares the focused node's
                    // location.
                    if(sTipo == cntTipo_All_Files_Tipado)
                        arquivo.Local = string.Format("{0}{1}", sUnidade_Completa, row["diret_caminho_logico"]);
                    else
                        arquivo.Local = sUnidade_Completa + sCaminho_Sem_Unidade;
                    arquivo.Nome = row["arqui_nome"].ToString();
                    // The file id is kept in Tag, so later actions on the list can find the
                    // database row.
                    arquivo.Tag = row["arqui_id"].ToString();

                    myCaltarixRepositorioAnexos.CALTARIX_Adicionar(arquivo);
                }

                // The list's own path is always the node's location. For ALL this is the root of
                // the search, not each file's folder.
                myCaltarixRepositorioAnexos.CALTARIX_Caminho_Completo = sUnidade_Completa + sCaminho_Sem_Unidade;
                // The combined ALL view spans many folders, so uploading into it and deleting from
                // it are switched off. Single-folder views switch both back on.
                if (sTipo == cntTipo_All_Files_Tipado)
                {
                    myCaltarixRepositorioAnexos.CALTARIX_Habilitar_Excluir = false;
                    myCaltarixRepositorioAnexos.CALTARIX_Habilitar_Upload = false;
                }
                else
                {
                    myCaltarixRepositorioAnexos.CALTARIX_Habilitar_Excluir = true;
                    myCaltarixRepositorioAnexos.CALTARIX_Habilitar_Upload = true;
                }    
                myCaltarixRepositorioAnexos.CALTARIX_Carregar();

                myCaltarixRepositorioAnexos.CALTARIX_Trabalho_Descansar();
                return null;
            }
            catch
            {
                myCaltarixRepositorioAnexos.CALTARIX_Trabalho_Descansar();
                throw;
            }
            finally
            {
                // Whether the query succeeded or failed, the main connection is closed here if it
                // is still open.
                if (oConexao != null && oConexao.Estado_Conexao == ConnectionState.Open)
                    oConexao.Fechar();
            }
        }

        /// <summary>
        /// Handles a newly focused node. It decides what the right-hand panel shows, then fetches
        /// children for a directory that has none yet.
        /// </summary>
        private void treeList_Carregar_Node(DevExpress.XtraTreeList.Nodes.TreeListNode node)
        {
            Gerenciar_Botoes();
            
            bool bGerarConjuntoArquivos = true;

            // With no focused node, only the button states are refreshed and the panel is left as
            // it was.
            if (node == null)
                return;

            // File lists load for directories, ALL nodes and the root when
            // CALTARIX_Permitir_Navegar_Root is true. Unit nodes, ALL_GRID nodes and a root that
            // may not be browsed load no list.
            if(node["Tipo"].ToString() == cntTipo_Root && !CALTARIX_Permitir_Navegar_Root)
                bGerarConjuntoArquivos = false;
            else if(node["Tipo"].ToString() == cntTipo_Unidade)
                bGerarConjuntoArquivos = false;
            else if (node["Tipo"].ToString() == cntTipo_All_Files_Grid_Simples)
                bGerarConjuntoArquivos = false;

            Gerenciar_Botoes();

            var sUnidadeCompleta = node["Unidade_Completa"].ToString();
            var sIDRepositorio = node["ID_Repositorio"].ToString();
            

            if (bGerarConjuntoArquivos)
            {
                var sIDPasta = node["ID_Pasta"].ToString();
                var sTipo = node["Tipo"].ToString();
                var sCaminhoSemUnidade = node["Caminho_Sem_Unidade"].ToString();

                // If the grid control currently fills the panel, it is replaced by the attachments
                // list before that list is filled.
                if (xtraUserControl_Arquivos.Controls.Count == 0 ||
                    !(xtraUserControl_Arquivos.Controls[0] is CALTARIXRepositorioAnexos.CALTARIXRepositorioAnexos))
                {
                    xtraUserControl_Arquivos.Controls.Clear();
                    xtraUserControl_Arquivos.Controls.Add(myCaltarixRepositorioAnexos);
                }


                // Exceptions thrown by CALTARIX_Carregar_Arquivos are not caught here. Only a
                // returned exception goes to caltarixErro, shown against the file panel.
                var retorno = CALTARIX_Carregar_Arquivos(sIDPasta, sCaminhoSemUnidade, sTipo, sIDRepositorio, sUnidadeCompleta);

                if (retorno != null)
                {
                    var caltarixErro_ = new CALTARIXErro.caltarixErro();
                    caltarixErro_.CALTARIX_Processar_Erro(retorno, xtraUserControl_Arquivos);
                }
            }
            else
            {
                // The attachments list is cleared and disabled once, when leaving a file view.
                // CALTARIX_Carregar_Arquivos enables it again.
                if (myCaltarixRepositorioAnexos.Enabled)
                {
                    myCaltarixRepositorioAnexos.CALTARIX_Limpar();
                    myCaltarixRepositorioAnexos.Enabled = false;
                }

                // An ALL_GRID node shows the grid control instead, loaded with the unit's
                // repository id and unit prefix.
                if (node["Tipo"].ToString() == cntTipo_All_Files_Grid_Simples)
                {
                    if (xtraUserControl_Arquivos.Controls.Count == 0 ||
                        !(xtraUserControl_Arquivos.Controls[0] is uscAll_Files))
                    {
                        xtraUserControl_Arquivos.Controls.Clear();
                        xtraUserControl_Arquivos.Controls.Add(myUscAll_Files);
                    }
                    myUscAll_Files.CALTARIX_Trabalho_Iniciar();
                    myUscAll_Files.Carregar(sIDRepositorio, sUnidadeCompleta);
                    myUscAll_Files.CALTARIX_Trabalho_Descansar();
                }
            }

            // A directory with no children may just not have been expanded yet, so it is queried.
            // In full mode this also runs for leaf folders and adds nothing when none exist.
            if(node != null && node["Tipo"].ToString() == cntTipo_Diretorio && !node.HasChildren)
            {
                _Carregar_Pasta_Sob_Demanda(node);
            }
        }

        /// <summary>
        /// Replaces the children of one node with its direct subfolders from the node's repository,
        /// and then expands it. Children inherit the parent's repository id and unit prefix. It
        /// returns null, or throws after closing the unbound load.
        /// </summary>
        private Exception _Carregar_Pasta_Sob_Demanda(TreeListNode nodePai)
        {
            treeList_Pastas.BeginUnboundLoad();

            // Existing children are cleared first, so calling this again after a create or rename
            // does not duplicate nodes.
            if (nodePai.HasChildren)
                nodePai.Nodes.Clear();

            CALTARIX.ConexaoSqlClient? oConexao = null;

            try
            {
                oConexao = new CALTARIX.ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                var oCon = CALTARIX.IO.Repositorio.Pegar_Conexao_Por_ID(oConexao, nodePai["ID_Repositorio"].ToString());

                StringBuilder sql = new StringBuilder();
                sql.AppendLine(@"SELECT *");
                sql.AppendLine(@"FROM _Diretorio");
                sql.AppendLine(@"WHERE");
                // Only direct children are read, through diret_pai_diret_id, so each level costs
                // one query.
                sql.AppendLine(@$"    diret_pai_diret_id = '{Convert.ToString(nodePai["ID_Pasta"]).Replace("'", "''")}' ");
                sql.AppendLine(@"ORDER BY diret_caminho_logico");

                var dSet = oCon.Carregar_DataSet(sql.ToString());



                Dictionary<string, TreeListNode> dicPai = new();

                foreach (DataRow row in dSet.Tables[0].Rows)
                {
                    // The values follow the tree's column order: name, id, Tipo, logical path,
                    // repository id, unit prefix.
                    object[] vals = new object[] { row["diret_nome"].ToString(),
                                                    row["diret_id"].ToString(),
                                                    cntTipo_Diretorio,
                                                    row["diret_caminho_logico"],
                                                    nodePai["ID_Repositorio"].ToString(),
                                                    nodePai["Unidade_Completa"].ToString()
                                                    };

                    var node = treeList_Pastas.AppendNode(vals, nodePai);
                    node.ImageIndex = svgImageCollection.CALTARIX_GetImageIndex("actions_folderclose");
                    node.SelectImageIndex = svgImageCollection.CALTARIX_GetImageIndex("open");
                }

                oCon.Fechar();

                // Expanding here runs the AfterExpand handler, which sets the parent's open icon.
                nodePai.Expand();

                treeList_Pastas.EndUnboundLoad();

                return null;
            }
            catch
            {
                treeList_Pastas.EndUnboundLoad();
                throw;
            }
            finally
            {
                if (oConexao != null && oConexao.Estado_Conexao == ConnectionState.Open)
                    oConexao.Fechar();
            }
        }

        /// <summary>
        /// Clears the tree and rebuilds it from one base path: a root node for the base folder,
        /// every folder below it, and optional all-files nodes. It returns null, or throws after
        /// closing the unbound load.
        /// </summary>
        private Exception? treeList_Carregar_Pasta_Full(Util.CaregarPastaParams parametros)
        {
            treeList_Pastas.BeginUnboundLoad();
            treeList_Pastas.Nodes.Clear();
            int image = 0;
            CALTARIX.ConexaoSqlClient? oConexao = null;

            try
            {
                oConexao = new CALTARIX.ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                // The unit is read from the stored base path without its separator. The unit
                // prefix is rebuilt as "#n:\", so unit 4 gives "#4:\".
                var sUnidade = Diretorio.Pegar_Unidade(myCaminho_Base_Completo,
                                                       Diretorio.ePegar_Unidade_Formato.Sem_Separador);

                var sUnidadeCompleta = $"#{sUnidade}:\\";

                BriveVan.Objetos.Repositorio.clsRepositorio_Local repo = new BriveVan.Objetos.Repositorio.clsRepositorio_Local(GlobalUtil.Sessao.Sessao_Atual, oConexao);
                // The unit text is converted to an int to look up the repository. Text that is not
                // a number makes Convert.ToInt32 throw, and the load ends in the caller's catch.
                repo.Unidade = Convert.ToInt32(sUnidade);
                repo.Carregar_Por_Unidade();
                var oCon = CALTARIX.IO.Repositorio.Pegar_Conexao_Por_ID(oConexao, repo.ID);

                BriveVan.Objetos.Repositorio.clsDiretorio diret2 = new BriveVan.Objetos.Repositorio.clsDiretorio(GlobalUtil.Sessao.Sessao_Atual, oCon);

                // If the base folder has no directory row yet, it is created and looked up again,
                // so the root node gets a folder id.
                if (!diret2.Carregar_Por_Caminho_Logico(myCaminho_Base_Sem_Unidade))
                {
                    Diretorio.Criar(myCaminho_Base_Completo + "\\");
                    diret2.Carregar_Por_Caminho_Logico(myCaminho_Base_Sem_Unidade);
                }

                // The root node keeps the full base path as its caption and the base folder's own
                // id, so new folders can be created directly under it.
                object[] vals = new object[] { myCaminho_Base_Completo,
                                               diret2.ID,
                                               cntTipo_Root,
                                               Diretorio.Pegar_Caminho(myCaminho_Base_Completo),
                                               repo.ID,
                                               sUnidadeCompleta};

                var nownode = treeList_Pastas.AppendNode(vals, null);
                image = svgImageCollection.CALTARIX_GetImageIndex("weather_cloudy");
                nownode.ImageIndex = image;
                nownode.SelectImageIndex = image;

                StringBuilder sql = new StringBuilder();

                sql.AppendLine(@"SELECT *");
                sql.AppendLine(@"FROM _Diretorio");
                sql.AppendLine(@"WHERE");
                // This selects every folder whose path starts with the base path, except the base
                // itself. Sorting by path puts each parent before its children, so parents are
                // already in dicPai when their children arrive.
                sql.AppendLine(@"    diret_caminho_logico LIKE '" + myCaminho_Base_Sem_Unidade.Replace("'", "''") + "%'");
                sql.AppendLine(@"    AND diret_caminho_logico <> '" + myCaminho_Base_Sem_Unidade.Replace("'", "''") + "'");
                sql.AppendLine(@"ORDER BY diret_caminho_logico");

                var dSet = oCon.Carregar_DataSet(sql.ToString());

                Dictionary<string, TreeListNode> dicPai = new();

                // A folder whose parent is blank, or whose parent is not among the loaded rows
                // (for example the base folder itself), is hung under the root node.
                foreach (DataRow row in dSet.Tables[0].Rows)
                {
                    TreeListNode pai;

                    if (row["diret_pai_diret_id"].ToString().IsNullOrWhiteSpace())
                    {
                        pai = nownode;
                    }
                    else
                    {
                        if (dicPai.ContainsKey(row["diret_pai_diret_id"].ToString()))
                            pai = dicPai[row["diret_pai_diret_id"].ToString()];
                        else
                            pai = nownode;
                    }

                    object[] valss = new object[] { row["diret_nome"].ToString(), row["diret_id"].ToString(), cntTipo_Diretorio, row["diret_caminho_logico"], repo.ID, sUnidadeCompleta };
                    var node = treeList_Pastas.AppendNode(valss, pai);
                    node.ImageIndex = svgImageCollection.CALTARIX_GetImageIndex("actions_folderclose");
                    node.SelectImageIndex = svgImageCollection.CALTARIX_GetImageIndex("open");

                    // Each node is registered by its diret_id so later rows can attach to it. A
                    // repeated id would make Dictionary.Add throw and end the load.
                    dicPai.Add(row["diret_id"].ToString(), node);
                }

                oCon.Fechar();

                nownode.Expand();

                // In full mode the all-files nodes are added at the top level, beside the root
                // node rather than under it. They use the base path as their search prefix.
                if (parametros.CALTARIX_Adicionar_Opcao_Todos_os_Arquivos_Tipado)
                {
                    object[] valss = new object[] { Idioma.CALTARIXRepositorioDrive_All_Files, string.Empty, cntTipo_All_Files_Tipado, Diretorio.Pegar_Caminho(myCaminho_Base_Completo), repo.ID, sUnidadeCompleta };
                    var node = treeList_Pastas.AppendNode(valss, null);
                    image = svgImageCollection.CALTARIX_GetImageIndex("actions_zoom");
                    node.ImageIndex = image;
                    node.SelectImageIndex = image;
                }

                if (parametros.CALTARIX_Adicionar_Opcao_Todos_os_Arquivos_Grid_Simples)
                {
                    // Ensures the grid control exists before a node that will show it is added.
                    if (myUscAll_Files == null)
                        myUscAll_Files = new();

                    object[] valss = new object[] { Idioma.CALTARIXRepositorioDrive_All_Files, string.Empty, cntTipo_All_Files_Grid_Simples, Diretorio.Pegar_Caminho(myCaminho_Base_Completo), repo.ID, sUnidadeCompleta };
                    var node = treeList_Pastas.AppendNode(valss, null);
                    image = svgImageCollection.CALTARIX_GetImageIndex("actions_zoom");
                    node.ImageIndex = image;
                    node.SelectImageIndex = image;
                }

                treeList_Pastas.EndUnboundLoad();

                return null;
            }
            catch
            {
                treeList_Pastas.EndUnboundLoad();
                throw;
            }
            finally
            {
                if (oConexao != null && oConexao.Estado_Conexao == ConnectionState.Open)
                    oConexao.Fechar();
            }
        }
        /// <summary>
        /// Clears the tree and builds a root node, one node per repository pool unit, and the
        /// top-level folders of each unit. It returns null, or throws after closing the unbound
        /// load.
        /// </summary>
        private Exception? treeList_Carregar_Unidade(int iUnidade, Util.CaregarUnidadeParams parametros)
        {
            treeList_Pastas.BeginUnboundLoad();
            treeList_Pastas.Nodes.Clear();
            int image = 0;
            CALTARIX.ConexaoSqlClient? oConexao = null;

            try
            {
                oConexao = new CALTARIX.ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                // The root here has empty id, path, repository and unit values. That is why root
                // browsing is turned off in this mode and why new folders are not allowed at this
                // root.
                object[] vals = new object[] { Idioma.CALTARIXRepositorioDrive_Root,
                                               string.Empty,
                                               cntTipo_Root,
                                               string.Empty,
                                               string.Empty,
                                               string.Empty};

                var root = treeList_Pastas.AppendNode(vals, null);
                image = svgImageCollection.CALTARIX_GetImageIndex("bo_address");
                root.ImageIndex = image;
                root.SelectImageIndex = image;

                StringBuilder sql = new StringBuilder();

                sql.AppendLine(@"SELECT rpool_id, rpool_label, rpool_index_unidade ");
                sql.AppendLine(@"FROM Repositorio_Pool");
                // -1 leaves the query unfiltered, so every unit is listed in unit order.
                if (iUnidade != -1)
                {
                    sql.AppendLine($"WHERE rpool_index_unidade = {iUnidade}");
                }
                sql.AppendLine(@"ORDER BY rpool_index_unidade");

                var rpool = oConexao.Carregar_DataSet(sql.ToString());

                foreach (DataRow row in rpool.Tables[0].Rows)
                {
                    // A pool row labelled "Arquivos" with index 2 gives the caption "Arquivos
                    // (#2:)" and the unit prefix "#2:\". Its ID_Pasta is empty.
                    vals = new object[] { $"{row["rpool_label"]} (#{row["rpool_index_unidade"]}:)",
                                          string.Empty,
                                          cntTipo_Unidade,
                                          string.Empty,
                                          row["rpool_id"].ToString(),
                                          $"#{row["rpool_index_unidade"]}:\\"};
                    
                    var unidade = treeList_Pastas.AppendNode(vals, root);
                    image = svgImageCollection.CALTARIX_GetImageIndex("weather_cloudy");
                    unidade.ImageIndex = image;
                    unidade.SelectImageIndex = image;

                    // Folders are read from each unit's own repository connection, while the pool
                    // list came from the main connection.
                    var oCon = CALTARIX.IO.Repositorio.Pegar_Conexao_Por_ID(oConexao, row["rpool_id"].ToString());

                    sql = new StringBuilder();
                    sql.AppendLine(@"SELECT *");
                    sql.AppendLine(@"FROM _Diretorio");
                    sql.AppendLine(@"WHERE");
                    // Only folders with no parent are loaded here. Deeper folders are added by
                    // _Carregar_Pasta_Sob_Demanda when a folder gains focus.
                    sql.AppendLine(@"    diret_pai_diret_id IS NULL");
                    sql.AppendLine(@"ORDER BY diret_caminho_logico");

                    var dSet = oCon.Carregar_DataSet(sql.ToString());

                    Dictionary<string, TreeListNode> dicPai = new();

                    foreach (DataRow r in dSet.Tables[0].Rows)
                    {
                        object[] valss = new object[] { r["diret_nome"].ToString(),
                                                        r["diret_id"].ToString(),
                                                        cntTipo_Diretorio,
                                                        r["diret_caminho_logico"],
                                                        row["rpool_id"].ToString(),
                                                        $"#{row["rpool_index_unidade"]}:\\",};
                        var node = treeList_Pastas.AppendNode(valss, unidade);
                        node.ImageIndex = svgImageCollection.CALTARIX_GetImageIndex("actions_folderclose");
                        node.SelectImageIndex = svgImageCollection.CALTARIX_GetImageIndex("open");
                    }

                    // Each repository connection is closed inside the loop, after its folders are
                    // read.
                    oCon.Fechar();

                    // Expanding a unit is optional, while the root is always expanded so the units
                    // are visible.
                    if (parametros.CALTARIX_Expandir_Unidade)
                        unidade.Expand();

                    // In this mode each unit gets its own all-files nodes as children. Their path
                    // is empty, so the ALL query matches every directory in that unit.
                    if (parametros.CALTARIX_Adicionar_Opcao_Todos_os_Arquivos_Tipado)
                    {
                        object[] valss = new object[] { Idioma.CALTARIXRepositorioDrive_All_Files,
                                                              string.Empty,
                                                              cntTipo_All_Files_Tipado,
                                                              string.Empty,
                                                              row["rpool_id"].ToString(),
                                                              $"#{row["rpool_index_unidade"]}:\\",};

                        var node = treeList_Pastas.AppendNode(valss, unidade);
                        image = svgImageCollection.CALTARIX_GetImageIndex("actions_zoom");
                        node.ImageIndex = image;
                        node.SelectImageIndex = image;
                    }

                    if (parametros.CALTARIX_Adicionar_Opcao_Todos_os_Arquivos_Grid_Simples)
                    {
                        if (myUscAll_Files == null)
                            myUscAll_Files = new();

                        object[] valss = new object[] { Idioma.CALTARIXRepositorioDrive_All_Files,
                                                              string.Empty,
                                                              cntTipo_All_Files_Grid_Simples,
                                                              string.Empty,
                                                              row["rpool_id"].ToString(),
                                                              $"#{row["rpool_index_unidade"]}:\\",};
                        var node = treeList_Pastas.AppendNode(valss, unidade);
                        image = svgImageCollection.CALTARIX_GetImageIndex("actions_zoom");
                        node.ImageIndex = image;
                        node.SelectImageIndex = image;
                    }
                }

                // The root is expanded only after all units are added.
                root.Expand();

                treeList_Pastas.EndUnboundLoad();

                return null;
            }
            catch
            {
                treeList_Pastas.EndUnboundLoad();
                throw;
            }
            finally
            {
                if (oConexao != null && oConexao.Estado_Conexao == ConnectionState.Open)
                    oConexao.Fechar();
            }
        }
    }
}
