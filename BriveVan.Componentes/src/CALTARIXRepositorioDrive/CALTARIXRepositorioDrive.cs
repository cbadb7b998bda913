/*
 * Builds a folder tree over repository units, shows the files of the focused node in a side panel,
 * and offers new-folder, rename, delete and refresh buttons. A host loads the tree through one of
 * two entry points. CALTARIX_Carregar_Pasta_Full loads one base path with every folder below it at
 * once. CALTARIX_Carregar_Unidade_OnDemand loads one or all units, and subfolders are fetched as
 * nodes are focused. The mode and the parameters of the first load are kept, so refresh and the
 * folder buttons can rebuild the same tree. Every node carries six positional values, its Tipo
 * picks the enabled buttons and the file view, and upload and delete events of the file control
 * are re-raised by this control.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using CALTARIX.Extensions;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Componentes.CALTARIXRepositorioDrive
{
    /// <summary>
    /// Left panel holds the folder tree and its ribbon buttons, right panel hosts either the file
    /// list control or the simple grid control. All behaviour is wired in the constructor as
    /// lambdas over the designer controls.
    /// </summary>
    public class CALTARIXRepositorioDrive : DevExpress.XtraEditors.XtraUserControl
    {
        /***************************************/
        /* Parâmetros usados pelo mecanismo OnDemand*/
        private Util.CaregarUnidadeParams myUnidadeParametros;
        /***************************************/
        /* Parâmetros usados pelo mecanismo Full (entire path mode)*/
        private Util.CaregarPastaParams myPastasParametros;

        #region CALTARIX Public Properties/Constructor

        /// <summary>
        /// Wiring order matters: the designer controls and the hosted file control must exist
        /// before any handler below is attached, because every lambda dereferences them.
        /// </summary>
        public CALTARIXRepositorioDrive()
        {
            // Creates every designer field; every line after this depends on them being non-null.
            InitializeComponent();
            // Runs after the designer setup because it reconfigures treeList_Pastas and docks
            // myCaltarixRepositorioAnexos inside xtraUserControl_Arquivos.
            this.Inicializar_Componentes();

            /* Expandir node filho */
            this.treeList_Pastas.AfterExpand += new DevExpress.XtraTreeList.NodeEventHandler((s, e) =>
            {
                // Only DIRETORIO nodes switch to the open-folder icon; root, unit and ALL nodes
                // keep the icons set when they were appended.
                if (e.Node["Tipo"].ToString() == CALTARIXRepositorioDrive.cntTipo_Diretorio)
                {
                    // The index is looked up by key in svgImageCollection, so the "open" key
                    // registered in InitializeComponent must stay in place.
                    e.Node.ImageIndex = this.svgImageCollection.CALTARIX_GetImageIndex("open");
                }
            });
            /* Recolher node filho */
            this.treeList_Pastas.AfterCollapse += new DevExpress.XtraTreeList.NodeEventHandler((s, e) =>
            {
                // Mirror of the expand handler: a collapsed directory goes back to the
                // closed-folder icon, other node types are left alone.
                if (e.Node["Tipo"].ToString() == CALTARIXRepositorioDrive.cntTipo_Diretorio)
                {
                    e.Node.ImageIndex = this.svgImageCollection.CALTARIX_GetImageIndex("actions_folderclose");
                }
            });
            /* foco em node */
            this.treeList_Pastas.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler((s, e) =>
            {
                // Every focus change runs the full node load, including a change to no node, which
                // treeList_Carregar_Node handles by disabling the buttons.
                this.treeList_Carregar_Node(e.Node);
            });
            /* reload (recarregar) em node */
            this.myCaltarixRepositorioAnexos.CALTARIX_Recarregar += new EventHandler<EventArgs>((s, e) =>
            {
                // A reload request from the file control refreshes only the currently focused
                // node, not the whole tree.
                this.treeList_Carregar_Node(this.treeList_Pastas.FocusedNode);
            });

            //Botão upload
            this.myCaltarixRepositorioAnexos.CALTARIX_Upload += new EventHandler<CALTARIXRepositorioAnexos.CALTARIXRepositorioAnexos.CALTARIX_Upload_EventArgs>((s, e) =>
            {
                // Re-raised with this control as sender and the same event args, so hosts
                // subscribe here instead of on the inner control; the null-conditional call skips
                // the raise when nobody is subscribed.
                this.CALTARIX_Upload?.Invoke(this, e);
            });

            //Botão excluir
            this.myCaltarixRepositorioAnexos.CALTARIX_Excluir += new EventHandler<CALTARIXRepositorioAnexos.CALTARIXRepositorioAnexos.CALTARIX_Excluir_EventArgs>((s, e) =>
            {
                // Same forwarding as upload: the args object from the file control is passed
                // through unchanged.
                this.CALTARIX_Excluir?.Invoke(this, e);
            });

            /* Botões */
            this.barButtonItem_Refresh.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler((s, e) =>
            {
                // Rebuilds the whole tree in the current mode, using the base path or unit and
                // parameters stored by the first load.
                this.Recarregar_Pastas();
            });
            // New folder: prompts for a name under the focused node, creates it, then refreshes
            // the part of the tree that can show it.
            this.barButtonItem_Nova_Pasta.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler((s, e) =>
            {
                DevExpress.XtraTreeList.Nodes.TreeListNode node = this.treeList_Pastas.FocusedNode;
                // A null or ineligible node means the button state is out of date;
                // Gerenciar_Botoes re-syncs it and nothing is created.
                if (node == null)
                {
                    this.Gerenciar_Botoes();
                    return;
                }
                if (!this._Permite_Nova_Pasta(node))
                {
                    this.Gerenciar_Botoes();
                    return;
                }

                // Parent path is the unit prefix plus the logical path; with "#3:\" and "Docs\"
                // the folder would be created as "#3:\Docs\<name>\", and for a unit node the
                // logical path is empty, giving "#3:\<name>\".
                string caminho = $"{node["Unidade_Completa"]}{node["Caminho_Sem_Unidade"]}";

                CALTARIXFormularios.CALTARIXFormularios janela = new CALTARIXFormularios.CALTARIXFormularios();
                // Prefill for the prompt; because nome is passed by ref, a rejected name stays in
                // the box on the next round of the loop.
                string nome = "Nova Pasta";
                // Repeats the prompt until the folder is created, the user cancels, or an
                // exception ends the handler.
                while (true)
                {
                    if (!janela.CALTARIX_Exibir_Janela_TextEdit(caminho, string.Empty, true, ref nome, false))
                    {
                        return;
                    }
                    // A null result is treated as empty, and spaces are trimmed before validation,
                    // so "  Docs " is checked and created as "Docs".
                    nome = (nome ?? string.Empty).Trim();
                    string sValidar_Nome = CALTARIX.IO.Diretorio.Validar_Nome(nome);
                    // Validar_Nome returns a message; an empty or whitespace result means the name
                    // passed, anything else is shown and the prompt reopens.
                    if (!sValidar_Nome.IsNullOrWhiteSpace())
                    {
                        Global.GlobalUtil.Mensagem.Exibir_Aviso(sValidar_Nome);
                    }
                    else
                    {
                        try
                        {
                            // The existence check uses the same trailing-backslash path that Criar
                            // receives, so a duplicate is caught before creation and the user is
                            // asked again.
                            if (CALTARIX.IO.Diretorio.Existe($"{caminho}{nome}\\"))
                            {
                                Global.GlobalUtil.Mensagem.Exibir_Aviso($"Já existe uma pasta com o nome de '{nome}'");
                            }
                            else
                            {
                                CALTARIX.IO.Diretorio.Criar($"{caminho}{nome}\\");
                                // Leaving the loop only happens after a successful create, so the
                                // refresh below always follows a real change.
                                break;
                            }
                        }
                        catch (Exception ex)
                        {
                            // Any error from Existe or Criar is handed to the general error
                            // handler and the handler stops without touching the tree.
                            Global.GlobalUtil.Erros.Processar_Erro(ex);
                            return;
                        }
                    }
                }

                // The on-demand child loader parses ID_Pasta as a GUID, and unit nodes store an
                // empty ID_Pasta, so root and unit parents rebuild the whole tree while a
                // directory parent only reloads its own children.
                if (node["Tipo"].ToString() == CALTARIXRepositorioDrive.cntTipo_Root
                    || node["Tipo"].ToString() == CALTARIXRepositorioDrive.cntTipo_Unidade)
                {
                    this.Recarregar_Pastas();
                }
                else
                {
                    // Reloads the children of the directory node so the new folder appears under
                    // it; a returned exception is shown, null means success.
                    this._Exibir_Erro_Pasta(this._Carregar_Pasta_Sob_Demanda(node));
                }
            });
            // Rename: only the focused DIRETORIO node can be renamed, and the rename is done by
            // folder and repository IDs rather than by path.
            this.barButtonItem_Renomear.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler((s, e) =>
            {
                DevExpress.XtraTreeList.Nodes.TreeListNode node = this.treeList_Pastas.FocusedNode;
                if (node == null)
                {
                    this.Gerenciar_Botoes();
                    return;
                }
                // Same rule as Gerenciar_Botoes: units, root and ALL nodes are never renamed.
                if (node["Tipo"].ToString() != CALTARIXRepositorioDrive.cntTipo_Diretorio)
                {
                    this.Gerenciar_Botoes();
                    return;
                }

                string sDiret_ID = node["ID_Pasta"].ToString();
                string sRpool_ID = node["ID_Repositorio"].ToString();
                string nome = node["Pasta"].ToString();
                CALTARIXFormularios.CALTARIXFormularios janela = new CALTARIXFormularios.CALTARIXFormularios();
                // The prompt opens with the current name; cancelling leaves folder and node
                // unchanged.
                if (!janela.CALTARIX_Exibir_Janela_TextEdit("RENOMEAR PASTA", string.Empty, true, ref nome, false))
                {
                    return;
                }
                nome = (nome ?? string.Empty).Trim();

                // Renomear returns the failure instead of throwing it; null means the rename
                // succeeded.
                Exception ex_renomear = CALTARIX.IO.Diretorio.Renomear(sRpool_ID, sDiret_ID, nome);
                if (ex_renomear != null)
                {
                    // Two expected failures become warnings and anything else goes to the general
                    // error handler; every failure returns before the node is changed.
                    if (ex_renomear is CALTARIX.Exceptions.IO.DiretorioJaExiste_Exception)
                    {
                        Global.GlobalUtil.Mensagem.Exibir_Aviso($"Já existe uma pasta com o nome de '{nome}' neste mesmo local");
                    }
                    else if (ex_renomear is CALTARIX.Exceptions.IO.CaminhoFormatoInvalido_Exception)
                    {
                        Global.GlobalUtil.Mensagem.Exibir_Aviso(ex_renomear.Message);
                    }
                    else
                    {
                        Global.GlobalUtil.Erros.Processar_Erro(ex_renomear);
                    }
                    return;
                }
                else
                {
                    // The new logical path is built from the old path, the old name and the new
                    // name, so this line must run before the next one overwrites Pasta with the
                    // new name.
                    node["Caminho_Sem_Unidade"] = CALTARIX.IO.Util.Pegar_Novo_Caminho(node["Caminho_Sem_Unidade"].ToString(), node["Pasta"].ToString(), nome);
                    node["Pasta"] = nome;
                }

                // Children still hold logical paths with the old prefix, so they are reloaded from
                // the database first, then the node's own files are reloaded with its new path.
                this._Exibir_Erro_Pasta(this._Carregar_Pasta_Sob_Demanda(node));
                this.treeList_Carregar_Node(node);
            });
            // Delete: only the focused DIRETORIO node can be deleted, after a yes/no confirmation.
            this.barButtonItem_Excluir.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler((s, e) =>
            {
                DevExpress.XtraTreeList.Nodes.TreeListNode node = this.treeList_Pastas.FocusedNode;
                if (node == null)
                {
                    this.Gerenciar_Botoes();
                    return;
                }
                // Same guard as rename; other node types only re-sync the buttons.
                if (node["Tipo"].ToString() != CALTARIXRepositorioDrive.cntTipo_Diretorio)
                {
                    this.Gerenciar_Botoes();
                    return;
                }

                /* Excluir pasta */
                if (Global.GlobalUtil.Mensagem.Exibir_Pergunta_Sim_Nao(@"Confirma a exclusão da pasta?") == Global.GlobalUtil.Mensagem.WindowsDialogResult.No)
                {
                    return;
                }
                string sDir_p_Excluir;
                // The full path is built the same way as for new folders: unit prefix followed by
                // the logical path.
                sDir_p_Excluir = node["Unidade_Completa"].ToString();
                sDir_p_Excluir += node["Caminho_Sem_Unidade"].ToString();

                Exception ex_renomear = CALTARIX.IO.Diretorio.Excluir(sDir_p_Excluir); //Se tiver arquivos abaixo, vai dar erro
                // Excluir also returns its failure instead of throwing; null means the folder is
                // gone.
                if (ex_renomear != null)
                {
                    // A folder with files in it or below it fails with CaminhoNaoVazio and gets an
                    // explanatory warning; any other error goes to the general handler.
                    if (ex_renomear is CALTARIX.Exceptions.IO.CaminhoNaoVazio_Exception)
                    {
                        Global.GlobalUtil.Mensagem.Exibir_Aviso("A pasta não pode ser excluída porque ela ou alguma subpasta possui arquivos. Somente pastas sem arquivos podem ser excluídas.");
                    }
                    else
                    {
                        Global.GlobalUtil.Erros.Processar_Erro(ex_renomear);
                    }
                    return;
                }
                else
                {
                    // On success the whole tree is rebuilt, which drops the deleted node and moves
                    // focus off it.
                    this.Recarregar_Pastas();
                }
            });

        }
        #endregion

        #region CALTARIX Private Functions 
        /// <summary>
        /// Dispatches on Modo with the base path or unit and the parameters stored by the first
        /// load, so a refresh always rebuilds the tree the host first asked for.
        /// </summary>
        private void Recarregar_Pastas()
        {
            if (this.Modo == eModo.Pasta_Full)
            {
                this.CALTARIX_Carregar_Pasta_Full(this.myCaminho_Base_Completo, this.myPastasParametros);
            }
            else if (this.Modo == eModo.Unidade_OnDemand)
            {
                this.CALTARIX_Carregar_Unidade_OnDemand(this.myUnidade, this.myUnidadeParametros);
            }
        }
        /// <summary>
        /// Folder creation rule: DIRETORIO and UNIDADE nodes always allow it, ROOT only in
        /// Pasta_Full mode where the root maps to a real base folder; ALL and ALL_GRID nodes never
        /// do.
        /// </summary>
        private bool _Permite_Nova_Pasta(DevExpress.XtraTreeList.Nodes.TreeListNode node)
        {
            string sTipo = node["Tipo"].ToString();

            if (sTipo == CALTARIXRepositorioDrive.cntTipo_Diretorio
                   || sTipo == CALTARIXRepositorioDrive.cntTipo_Unidade)
            {
                return true;
            }
            else if (sTipo == CALTARIXRepositorioDrive.cntTipo_Root
                     && this.Modo == eModo.Pasta_Full)
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// Recomputes the three folder buttons from the focused node each time; a null focus
        /// disables all three.
        /// </summary>
        private void Gerenciar_Botoes()
        {
            DevExpress.XtraTreeList.Nodes.TreeListNode node = this.treeList_Pastas.FocusedNode;

            bool habilitar_Renomear = true;
            bool habilitar_Excluir = true;
            bool habilitar_Criar = true;

            if (node == null)
            {
                habilitar_Renomear = false;
                habilitar_Excluir = false;
                habilitar_Criar = false;
            }
            else
            {
                //Somente diretorios podem ser renomeados/excluidos, **criação**:"Unidade"/"Root"/"Diretorio"
                habilitar_Renomear = (node["Tipo"].ToString() == CALTARIXRepositorioDrive.cntTipo_Diretorio);
                habilitar_Excluir = (node["Tipo"].ToString() == CALTARIXRepositorioDrive.cntTipo_Diretorio);
                // Uses the same rule as the new-folder handler, so the button state and the
                // handler's guard cannot disagree.
                habilitar_Criar = this._Permite_Nova_Pasta(node);
            }

            this.barButtonItem_Nova_Pasta.Enabled = habilitar_Criar;
            this.barButtonItem_Renomear.Enabled = habilitar_Renomear;
            this.barButtonItem_Excluir.Enabled = habilitar_Excluir;
        }
        #endregion


        /// <summary>
        /// Usado somente para "Carregar_Pasta_Full" - usar Node.Item("Unidade_Completa")
        /// </summary>
        private string myCaminho_Base_Completo = string.Empty;

        /// <summary>
        /// Usado somente para "Carregar_Pasta_Full" - usar Node.Item("Unidade_Completa")
        /// </summary>
        private string myCaminho_Base_Sem_Unidade = string.Empty;

        /// <summary>
        /// Usado somente para o modo "Carregar_Unidade_OnDemand"
        /// </summary>
        private int myUnidade = int.MinValue; // #0:\ #-1: All

        /// <summary>
        /// Obtém o caminho completo da pasta atual selecionada. (Gênerico: "#0:\..." do caltarixDrive ou "D:\..." do net uploader - Permitindo utilizar quaisquer dos dois controles)
        /// </summary>
        public string CALTARIX_Pasta_Atual
        {
            // Returns the path the file control got in CALTARIX_Carregar_Arquivos (unit prefix
            // plus logical path); focusing an ALL_GRID, unit or root node without file listing
            // does not change it.
            get { return this.myCaltarixRepositorioAnexos.CALTARIX_Caminho_Completo; }
        }

        /// <summary>
        /// Controle de exibição de arquivos
        /// </summary>
        private Componentes.CALTARIXRepositorioAnexos.CALTARIXRepositorioAnexos myCaltarixRepositorioAnexos = new Componentes.CALTARIXRepositorioAnexos.CALTARIXRepositorioAnexos();


        /// <summary>
        /// Controle de exibição de arquivos (grid simples)
        /// </summary>
        private uscAll_Files myUscAll_Files = new uscAll_Files();

        /// <summary>
        /// Modo de exibição da árvore de pastas
        /// </summary>
        private enum eModo
        {
            /// <summary>
            /// Este modo carrega todas as pastas filhas, traz o caminho completo da unidade e diretorio.
            /// <para>O parâmetro desta opção é myCaminho_Base_Completo</para>
            /// </summary>
            Pasta_Full,

            /// <summary>
            /// Este modo carrega caminho da unidade, carrega as pastas filhas de diretorio apenas sob demanda (há, mesmo as mostrando com o símbolo +).
            /// </summary>
            Unidade_OnDemand
        }

        /// <summary>
        /// Set by each public load method before loading; until then it holds the enum default,
        /// Pasta_Full.
        /// </summary>
        private eModo Modo { get; set; }
        /// <summary>
        /// Controla se o nó "Root" pode ser navegado.
        /// <para>Se caso for true, ao clicar no nó root o Repositório de Arquivos exibirá os arquivos da pasta raiz.</para>
        /// </summary>
        public bool CALTARIX_Permitir_Navegar_Root { get; set; }
        /// <summary>
        /// The getter reports the full header panel; the setter shows exactly one of the full and
        /// the short panel.
        /// </summary>
        public bool CALTARIX_Exibir_Painel_Logotipo
        {
            get
            {
                return this.panelControl_Painel.Visible;
            }
            set
            {
                // The short panel is hidden in Inicializar_Componentes, so the full header is the
                // layout until this is set to false.
                this.panelControl_Painel.Visible = value;
                this.panelControl_Painel_Short.Visible = !value;
            }
        }

        /// <summary>
        /// Toggles only the logo inside the full header panel; it has no effect while the short
        /// panel is shown.
        /// </summary>
        public bool CALTARIX_Exibir_Logotipo_CALTARIX
        {
            get
            {
                return this.svgImageBox_Logo_CALTARIX.Visible;
            }
            set
            {
                this.svgImageBox_Logo_CALTARIX.Visible = value;
            }
        }
        /// <summary>
        /// Ao efetuar um upload para o drive CALTARIX
        /// </summary>
        public event EventHandler<Componentes.CALTARIXRepositorioAnexos.CALTARIXRepositorioAnexos.CALTARIX_Upload_EventArgs> CALTARIX_Upload;

        /// <summary>
        /// Ao excluir o arquivo selecionado
        /// </summary>
        public event EventHandler<Componentes.CALTARIXRepositorioAnexos.CALTARIXRepositorioAnexos.CALTARIX_Excluir_EventArgs> CALTARIX_Excluir;


        #region Private Functions

        /// <summary>
        /// Carrega os arquivos de determinada pasta (repositório interno). sUnidade_Completa: #0:\ (#-1:\ all files)
        /// <para>Retorna nulo se não ocorrer um erro</para>
        /// </summary>
        private Exception CALTARIX_Carregar_Arquivos(string sDiret_ID, string sCaminho_Sem_Unidade, string sTipo, string sRpool_ID, string sUnidade_Completa)
        {
            // Start of the busy state; it is ended on both the success and the catch path, and
            // exceptions are returned, not thrown, so callers can pass the result to
            // _Exibir_Erro_Pasta.
            this.myCaltarixRepositorioAnexos.CALTARIX_Trabalho_Iniciar();
            CALTARIX.ConexaoSqlClient MyConexao_Leitura = null;
            CALTARIX.ConexaoSqlClient MyConexaoTrabalho = null;
            try
            {
                // A reading connection from the logon string is used only to resolve the
                // repository ID to its own working connection; an unknown ID gives null and
                // becomes UnidadeInexistente.
                MyConexao_Leitura = new CALTARIX.ConexaoSqlClient(Global.GlobalUtil.Logon.String_Conexao);
                MyConexaoTrabalho = CALTARIX.IO.Repositorio.Pegar_Conexao_Por_ID(MyConexao_Leitura, sRpool_ID);
                if (MyConexaoTrabalho == null)
                {
                    throw new CALTARIX.Exceptions.IO.UnidadeInexistente_Exception("Repositório ID " + sRpool_ID + " inexistente");
                }

                CALTARIX.Stored_Procedure SP;
                // The ALL node lists every file below a logical path, any other node lists the
                // files of one folder by its GUID; an empty or malformed ID makes Guid.Parse
                // throw, which ends up as the returned exception.
                if (sTipo == cntTipo_All_Files_Tipado) //@diret_caminho_logico
                {
                    SP = new CALTARIX.Stored_Procedure("_sp_CALTARIXRepositorioDrive_Pegar_Arquivos_Abaixo");
                    SP.Adicionar_Parametro("@diret_caminho_logico", System.Data.SqlDbType.VarChar, sCaminho_Sem_Unidade);
                }
                else
                {
                    SP = new CALTARIX.Stored_Procedure("_sp_CALTARIXRepositorioDrive_Pegar_Arquivos_Pasta");
                    SP.Adicionar_Parametro("@arqui_diret_id", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(sDiret_ID));
                }
                MyConexaoTrabalho.Carregar_Stored_Procedure(SP);
                DataSet ds = SP.Retorno_DataSet;

                //Exibir tudo no caltarixRepositorioAnexos
                this.myCaltarixRepositorioAnexos.Enabled = true;
                // The list is cleared before refilling so files of the previously focused node
                // never remain.
                this.myCaltarixRepositorioAnexos.CALTARIX_Limpar();
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    Componentes.CALTARIXRepositorioAnexos.CALTARIXRepositorioAnexos.clsArquivo arquivo = new Componentes.CALTARIXRepositorioAnexos.CALTARIXRepositorioAnexos.clsArquivo();
                    arquivo.Extensao = dr["arqui_extensao"].ToString();
                    // ALL rows come from many folders, so each file's Local is built per row from
                    // the unit prefix and that row's diret_caminho_logico; in the single-folder
                    // case every file shares the node's path.
                    if (sTipo == cntTipo_All_Files_Tipado) //@diret_caminho_logico
                    {
                        arquivo.Local = string.Format("{0}{1}", sUnidade_Completa, dr["diret_caminho_logico"]);
                    }
                    else
                    {
                        arquivo.Local = sUnidade_Completa + sCaminho_Sem_Unidade;
                    }
                    arquivo.Nome = dr["arqui_nome"].ToString();
                    // The file ID is kept as a string in Tag.
                    arquivo.Tag = dr["arqui_id"].ToString();
                    this.myCaltarixRepositorioAnexos.CALTARIX_Adicionar(arquivo);
                }
                // Set after the list is filled; this value is what CALTARIX_Pasta_Atual reports.
                this.myCaltarixRepositorioAnexos.CALTARIX_Caminho_Completo = sUnidade_Completa + sCaminho_Sem_Unidade;

                // The ALL view spans many folders, so upload and delete are switched off there and
                // switched back on for every single-folder view.
                if (sTipo == cntTipo_All_Files_Tipado)
                {
                    this.myCaltarixRepositorioAnexos.CALTARIX_Habilitar_Excluir = false;
                    this.myCaltarixRepositorioAnexos.CALTARIX_Habilitar_Upload = false;
                }
                else
                {
                    this.myCaltarixRepositorioAnexos.CALTARIX_Habilitar_Excluir = true;
                    this.myCaltarixRepositorioAnexos.CALTARIX_Habilitar_Upload = true;
                }

                // Called only after the list, the path and both flags are set.
                this.myCaltarixRepositorioAnexos.CALTARIX_Carregar();
                this.myCaltarixRepositorioAnexos.CALTARIX_Trabalho_Descansar();
                return null;
            }
            catch (Exception ex)
            {
                this.myCaltarixRepositorioAnexos.CALTARIX_Trabalho_Descansar();
                return ex;
            }
            finally
            {
                // The finally block closes each connection only if it is open, which covers
                // success, a returned exception and a working connection that was never obtained.
                if (MyConexao_Leitura != null && MyConexao_Leitura.Estado_Conexao == ConnectionState.Open)
                {
                    MyConexao_Leitura.Fechar();
                }
                if (MyConexaoTrabalho != null && MyConexaoTrabalho.Estado_Conexao == ConnectionState.Open)
                {
                    MyConexaoTrabalho.Fechar();
                }
            }
        }

        /// <summary>
        /// Exibe uma janela com erro das funções de manipulação de pastas.
        /// </summary>
        private void _Exibir_Erro_Pasta(Exception ex)
        {
            // A null argument does nothing, so calls can be wrapped directly around methods that
            // return null on success.
            if (ex == null)
            {
                return;
            }
            // Ends the busy state before showing the error, which is displayed relative to the
            // file panel host.
            this.CALTARIX_Trabalho_Descansar();
            Componentes.CALTARIXErro.caltarixErro caltarixErro = new Componentes.CALTARIXErro.caltarixErro();
            caltarixErro.CALTARIX_Processar_Erro(ex, this.xtraUserControl_Arquivos);
        }
        /// <summary>
        /// Main reaction to focus: syncs the buttons, puts the right control in the file panel and
        /// loads it, then loads children of leaf directories.
        /// </summary>
        private void treeList_Carregar_Node(DevExpress.XtraTreeList.Nodes.TreeListNode node)
        {
            // Runs before the null check so that losing focus still disables the buttons.
            this.Gerenciar_Botoes();

            bool exibirArquivos = true;
            /*
                cntTipo_Root: Todos os arquivos do repositório
                cntTipo_Unidade: Todos os arquivos da unidade
                cntTipo_Diretorio: Arquivos do diretório
            */
            if (node == null)
            {
                return;
            }
            // Root shows files only when CALTARIX_Permitir_Navegar_Root is set. Unit nodes never
            // show files, and ALL_GRID nodes use the separate grid below.
            if (node["Tipo"].ToString() == CALTARIXRepositorioDrive.cntTipo_Root
                && this.CALTARIX_Permitir_Navegar_Root == false)
            {
                exibirArquivos = false;
            }
            else if (node["Tipo"].ToString() == CALTARIXRepositorioDrive.cntTipo_Unidade)
            {
                exibirArquivos = false;
            }
            else if (node["Tipo"].ToString() == CALTARIXRepositorioDrive.cntTipo_All_Files_Grid_Simples)
            {
                exibirArquivos = false;
            }

            this.Gerenciar_Botoes();

            // Unit prefix and repository ID are read before branching because the ALL_GRID grid
            // needs them too.
            string sUnidade_Completa = node["Unidade_Completa"].ToString();
            string sRpool_ID = node["ID_Repositorio"].ToString();
            if (exibirArquivos)
            {
                string sDiret_ID = node["ID_Pasta"].ToString();
                string sTipo = node["Tipo"].ToString();
                string sCaminho_Sem_Unidade = node["Caminho_Sem_Unidade"].ToString();

                // The host shows one control at a time; it is only swapped when its first child is
                // not already the file control, so moving between folders keeps the same instance
                // and its settings.
                if (this.xtraUserControl_Arquivos.Controls.Count == 0 || this.xtraUserControl_Arquivos.Controls[0] is Componentes.CALTARIXRepositorioAnexos.CALTARIXRepositorioAnexos == false)
                {
                    this.xtraUserControl_Arquivos.Controls.Clear();
                    this.xtraUserControl_Arquivos.Controls.Add(this.myCaltarixRepositorioAnexos);
                }
                // Errors from loading files are shown but the method continues, so a leaf
                // directory still gets its children loaded below.
                this._Exibir_Erro_Pasta(this.CALTARIX_Carregar_Arquivos(sDiret_ID, sCaminho_Sem_Unidade, sTipo, sRpool_ID, sUnidade_Completa));
            }
            else
            {
                // Leaving a file view clears and disables the file control once;
                // CALTARIX_Carregar_Arquivos enables it again on the next successful listing.
                if (this.myCaltarixRepositorioAnexos.Enabled == true)
                {
                    this.myCaltarixRepositorioAnexos.CALTARIX_Limpar();
                    this.myCaltarixRepositorioAnexos.Enabled = false;
                }

                // ALL_GRID swaps in the grid control and loads it by repository, unit and path;
                // root and unit nodes keep whatever control is hosted, cleared and disabled.
                if (node["Tipo"].ToString() == cntTipo_All_Files_Grid_Simples)
                {
                    if (this.xtraUserControl_Arquivos.Controls.Count == 0 || this.xtraUserControl_Arquivos.Controls[0] is uscAll_Files == false)
                    {
                        this.xtraUserControl_Arquivos.Controls.Clear();
                        this.xtraUserControl_Arquivos.Controls.Add(this.myUscAll_Files);
                    }

                    this.myUscAll_Files.CALTARIX_Trabalho_Iniciar();
                    this.myUscAll_Files.Carregar(sRpool_ID, sUnidade_Completa, node["Caminho_Sem_Unidade"].ToString());
                    this.myUscAll_Files.CALTARIX_Trabalho_Descansar();
                }
            }

            // Directories without child nodes are queried on each focus; in Unidade_OnDemand mode
            // this is how deeper levels appear, and a folder with no subfolders is queried again
            // each time it gets focus.
            if (node != null && node["Tipo"].ToString() == cntTipo_Diretorio)
            {
                if (!node.HasChildren)
                {
                    this._Exibir_Erro_Pasta(this._Carregar_Pasta_Sob_Demanda(node));
                }
            }
        }

        /// <summary>
        /// Limpa os nós filhos do node passado e carrega as pastas abaixo dele
        /// <para>Retorna nulo se não ocorrer erro, do contrário o erro.</para>
        /// </summary>
        private Exception _Carregar_Pasta_Sob_Demanda(DevExpress.XtraTreeList.Nodes.TreeListNode nodePai)
        {
            // Tree updates are batched between BeginUnboundLoad and EndUnboundLoad, and
            // EndUnboundLoad runs on both the success and the error path.
            treeList_Pastas.BeginUnboundLoad();

            // Existing children are removed first, so a reload replaces the subtree instead of
            // duplicating it.
            if (nodePai.HasChildren)
            {
                nodePai.Nodes.Clear();
            }

            CALTARIX.ConexaoSqlClient MyConexao_Leitura = null;
            CALTARIX.ConexaoSqlClient MyConexaoTrabalho = null;
            try
            {

                MyConexao_Leitura = new CALTARIX.ConexaoSqlClient(Global.GlobalUtil.Logon.String_Conexao);
                // The working connection comes from the parent's repository ID, like in
                // CALTARIX_Carregar_Arquivos.
                MyConexaoTrabalho = CALTARIX.IO.Repositorio.Pegar_Conexao_Por_ID(MyConexao_Leitura, nodePai["ID_Repositorio"].ToString());

                if (MyConexaoTrabalho == null)
                {
                    throw new CALTARIX.Exceptions.IO.UnidadeInexistente_Exception($"Repositório ID {nodePai["ID_Repositorio"]} inexistente");
                }

                CALTARIX.Stored_Procedure SP = new CALTARIX.Stored_Procedure("_sp_CALTARIXRepositorioDrive_Pegar_Pastas_Filhas");
                // The parent's ID_Pasta must be a folder GUID; unit nodes store an empty string,
                // so called on a unit this ends in a returned FormatException.
                SP.Adicionar_Parametro("@diret_pai_diret_id", SqlDbType.UniqueIdentifier, Guid.Parse(nodePai["ID_Pasta"].ToString()));
                MyConexaoTrabalho.Carregar_Stored_Procedure(SP);
                DataSet ds = SP.Retorno_DataSet;

                foreach (DataRow dr in ds.Tables[0].Rows)
                {

                    // Positional values follow the column order: children take name, ID and
                    // logical path from the row, and inherit repository ID and unit prefix from
                    // the parent.
                    object[] values = new object[6];
                    values[0] = dr["diret_nome"].ToString();
                    values[1] = dr["diret_id"].ToString();
                    values[2] = cntTipo_Diretorio;
                    values[3] = dr["diret_caminho_logico"];
                    values[4] = nodePai["ID_Repositorio"].ToString();
                    values[5] = nodePai["Unidade_Completa"].ToString();
                    DevExpress.XtraTreeList.Nodes.TreeListNode n = this.treeList_Pastas.AppendNode(values, nodePai);
                    n.ImageIndex = this.svgImageCollection.CALTARIX_GetImageIndex("actions_folderclose");
                    n.SelectImageIndex = svgImageCollection.CALTARIX_GetImageIndex("open");
                }
                // Expanding fires AfterExpand, which gives a directory parent the open-folder
                // icon.
                nodePai.Expand();
                treeList_Pastas.EndUnboundLoad();
                return null;
            }
            catch (Exception ex)
            {
                treeList_Pastas.EndUnboundLoad();
                return ex;
            }
            finally
            {
                if (MyConexao_Leitura != null && MyConexao_Leitura.Estado_Conexao == ConnectionState.Open)
                {
                    MyConexao_Leitura.Fechar();
                }
                if (MyConexaoTrabalho != null && MyConexaoTrabalho.Estado_Conexao == ConnectionState.Open)
                {
                    MyConexaoTrabalho.Fechar();
                }
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Base path and parameters are stored only while the fields are still empty or null, so
        /// later calls, refresh included, keep the first base path; the tree itself is built with
        /// this call's parametros.
        /// </summary>
        public void CALTARIX_Carregar_Pasta_Full(string sCaminho_Base_Completo, Util.CaregarPastaParams parametros)
        {
            this.CALTARIX_Trabalho_Iniciar();
            this.Modo = eModo.Pasta_Full;
            if (this.myPastasParametros == null)
            {
                this.myPastasParametros = parametros;
            }

            try
            {
                /* Redefinir possivelmente:
                    myCaminho_Base_Completo
                    myCaminho_Base_Sem_Unidade */

                if (this.myCaminho_Base_Completo.IsNullOrWhiteSpace())
                {
                    // The base path is normalized to end in a backslash, e.g. "#1:\Docs" becomes
                    // "#1:\Docs\", before the logical part is extracted.
                    if (!sCaminho_Base_Completo.EndsWith(@"\"))
                    {
                        sCaminho_Base_Completo += @"\";
                    }
                    this.myCaminho_Base_Completo = sCaminho_Base_Completo;
                    this.myCaminho_Base_Sem_Unidade = CALTARIX.IO.Diretorio.Pegar_Caminho(sCaminho_Base_Completo);
                    // A path that yields no logical part is rejected before the tree is cleared.
                    if (string.IsNullOrWhiteSpace(this.myCaminho_Base_Sem_Unidade))
                    {
                        throw new Exception("O caminho " + sCaminho_Base_Completo + " é inválido.");
                    }
                }

                // The loader rethrows instead of returning its errors, so failures reach the catch
                // below either way.
                Exception eReturn = this.treeList_Carregar_Pasta_Full(parametros);
                if (eReturn != null)
                {
                    throw eReturn;
                }

            }
            catch (Exception ex)
            {
                // Errors here are shown relative to the whole control rather than to the file
                // panel.
                this.CALTARIX_Trabalho_Descansar();
                Componentes.CALTARIXErro.caltarixErro caltarixErro = new Componentes.CALTARIXErro.caltarixErro();
                caltarixErro.CALTARIX_Processar_Erro(ex, this);
            }

            this.CALTARIX_Trabalho_Descansar();
        }

        /// <summary>
        /// Shortcut that loads every unit by passing -1.
        /// </summary>
        public void CALTARIX_Carregar_Unidade_OnDemand(Util.CaregarUnidadeParams parametros)
        {
            this.CALTARIX_Carregar_Unidade_OnDemand(iUnidade: -1, parametros);
        }

        /// <summary>
        /// Carrega todas as unidades ou a requerida NA PRIMEIRA CAMADA. As demais camadas são Carregar Sob Demanda (diretorios já contém o símbolo de +)
        /// </summary>
        /// <param name="iUnidade">-1 (por padrão) traz todas as unidades</param>
        public void CALTARIX_Carregar_Unidade_OnDemand(int iUnidade, Util.CaregarUnidadeParams parametros)
        {
            this.CALTARIX_Trabalho_Iniciar();
            this.Modo = eModo.Unidade_OnDemand;

            // The first call stores the parameters and the unit; refresh reuses them, and later
            // calls with other values do not replace them.
            if (this.myUnidadeParametros == null)
            {
                this.myUnidadeParametros = parametros;
                this.myUnidade = iUnidade;
            }

            // Root navigation is forced off because the on-demand root node has no repository or
            // path to list files from.
            this.CALTARIX_Permitir_Navegar_Root = false;
            try
            {
                // -1 means all units and positive numbers one unit; 0 or anything below -1, e.g.
                // -5, is rejected before the tree is cleared.
                if (iUnidade < -1 || iUnidade == 0)
                {
                    throw new Exception(string.Format("A unidade {0} é inválida.", iUnidade));
                }

                // Errors from the loader are rethrown and shown through the catch below, relative
                // to the whole control.
                Exception eReturn = this.treeList_Carregar_Unidade(iUnidade, parametros);
                if (eReturn != null)
                {
                    throw eReturn;
                }
            }
            catch (Exception ex)
            {
                this.CALTARIX_Trabalho_Descansar();
                Componentes.CALTARIXErro.caltarixErro caltarixErro = new Componentes.CALTARIXErro.caltarixErro();
                caltarixErro.CALTARIX_Processar_Erro(ex, this);
            }
            this.CALTARIX_Trabalho_Descansar();

        }

        #endregion

        #region Inicializar / Carregar Componentes

        /// <summary>
        /// Runtime setup that the designer does not cover: icon size, an extra icon, tree behaviour
        /// and the hosted file control.
        /// </summary>
        private void Inicializar_Componentes()
        {
            //collection image
            this.svgImageCollection.ImageSize = new System.Drawing.Size(20, 20);
            // Adds a "Root" icon key next to the keys registered in InitializeComponent.
            this.svgImageCollection.Add("Root", (DevExpress.Utils.Svg.SvgImage)CALTARIX.Resources.Packs.TechnologyAndHardwareSvgIcons._861609_022_cloud_computing);

            //Tree List
            this.treeList_Pastas.SelectImageList = this.svgImageCollection;
            // The tree is read-only with no filtering, double-click expands, and the focus is not
            // drawn per cell; the view options repeat the designer's values.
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

            // Runs while the tree is still empty, so all three folder buttons start disabled.
            this.Gerenciar_Botoes();
            this.panelControl_Painel_Short.Visible = false;

            /*******************************/
            this.myUscAll_Files.Dock = DockStyle.Fill;
            // The file control fills the host, hides its search panel, runs with
            // CALTARIX_Modo_Rapido and download enabled, and is the first hosted control.
            this.myCaltarixRepositorioAnexos.Dock = DockStyle.Fill;
            this.myCaltarixRepositorioAnexos.CALTARIX_Exibir_Painel_Busca(false);
            this.myCaltarixRepositorioAnexos.CALTARIX_Modo_Rapido = true;
            this.myCaltarixRepositorioAnexos.CALTARIX_Habilitar_Download = true;
            this.xtraUserControl_Arquivos.Controls.Add(this.myCaltarixRepositorioAnexos);
            /*******************************/

        }

        /// <summary>
        /// Clears the tree and rebuilds it from the stored base path: a root node for the base
        /// folder, every folder below it, and the optional ALL nodes at top level.
        /// </summary>
        private Exception treeList_Carregar_Pasta_Full(Util.CaregarPastaParams parametros)
        {
            // Clearing happens inside the batch, and errors are rethrown only after EndUnboundLoad
            // has run.
            this.treeList_Pastas.BeginUnboundLoad();
            this.treeList_Pastas.Nodes.Clear();
            int image = 0;
            CALTARIX.ConexaoSqlClient MyConexao_Leitura = null;
            CALTARIX.ConexaoSqlClient MyConexaoTrabalho = null;
            try
            {
                MyConexao_Leitura = new CALTARIX.ConexaoSqlClient(Global.GlobalUtil.Logon.String_Conexao);

                // Only the unit number is taken from the base path and used for the node prefix,
                // so unit "7" gives "#7:\".
                string sUnidade = CALTARIX.IO.Diretorio.Pegar_Unidade(this.myCaminho_Base_Completo, CALTARIX.IO.Diretorio.ePegar_Unidade_Formato.Apenas_Numero);
                string dc = "#" + sUnidade + ":\\";

                // The repository record is loaded by unit number through the reading connection,
                // and its ID then gives the working connection.
                Objetos.Repositorio.clsRepositorio_Local clsRepLocal = new Objetos.Repositorio.clsRepositorio_Local(Global.GlobalUtil.Sessao.Sessao_Atual, MyConexao_Leitura);
                clsRepLocal.Unidade = Convert.ToInt32(sUnidade);
                clsRepLocal.Carregar_Por_Unidade();

                MyConexaoTrabalho = CALTARIX.IO.Repositorio.Pegar_Conexao_Por_ID(MyConexao_Leitura, clsRepLocal.ID);
                if (MyConexaoTrabalho == null)
                {
                    throw new CALTARIX.Exceptions.IO.UnidadeInexistente_Exception(dc);
                }
                Objetos.Repositorio.clsDiretorio clsDir = new Objetos.Repositorio.clsDiretorio(Global.GlobalUtil.Sessao.Sessao_Atual, MyConexaoTrabalho);
                // If the base folder's logical path is not found it is created and loaded again,
                // so the root gets a folder ID to list files and create folders under.
                if (!clsDir.Carregar_Por_Caminho_Logico(this.myCaminho_Base_Sem_Unidade))
                {
                    CALTARIX.IO.Diretorio.Criar(this.myCaminho_Base_Completo + @"\");
                    clsDir.Carregar_Por_Caminho_Logico(this.myCaminho_Base_Sem_Unidade);
                }

                //ROOT
                object[] values = new object[6];
                // The root shows the full base path as its text and stores the base folder ID, so
                // files can be listed and folders created from the root.
                values[0] = this.myCaminho_Base_Completo;
                values[1] = clsDir.ID;
                values[2] = CALTARIXRepositorioDrive.cntTipo_Root;
                values[3] = CALTARIX.IO.Diretorio.Pegar_Caminho(this.myCaminho_Base_Completo);
                values[4] = clsRepLocal.ID;
                values[5] = dc;
                DevExpress.XtraTreeList.Nodes.TreeListNode nodeRoot = this.treeList_Pastas.AppendNode(values, null);
                image = this.svgImageCollection.CALTARIX_GetImageIndex("weather_cloudy");
                nodeRoot.ImageIndex = image;
                nodeRoot.SelectImageIndex = image;

                // One query returns every folder below the base path; the hierarchy is rebuilt
                // here rather than by nested queries.
                CALTARIX.Stored_Procedure SP = new CALTARIX.Stored_Procedure("_sp_CALTARIXRepositorioDrive_Pegar_Pastas_Abaixo");
                SP.Adicionar_Parametro("@diret_caminho_logico", System.Data.SqlDbType.VarChar, myCaminho_Base_Sem_Unidade);
                MyConexaoTrabalho.Carregar_Stored_Procedure(SP);
                DataSet ds = SP.Retorno_DataSet;

                // Maps diret_id to its node; a row whose parent is empty or not mapped yet is put
                // under the root, so parents must come before their children in the result, and a
                // repeated diret_id makes Add throw and abort the load.
                Dictionary<string, DevExpress.XtraTreeList.Nodes.TreeListNode> nodePais = new Dictionary<string, DevExpress.XtraTreeList.Nodes.TreeListNode>();

                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    DevExpress.XtraTreeList.Nodes.TreeListNode nodePai;
                    if (dr["diret_pai_diret_id"].ToString().IsNullOrWhiteSpace())
                    {

                        nodePai = nodeRoot;
                    }
                    else if (nodePais.ContainsKey(dr["diret_pai_diret_id"].ToString()))
                    {
                        nodePai = nodePais[dr["diret_pai_diret_id"].ToString()];
                    }
                    else
                    {
                        nodePai = nodeRoot;
                    }

                    object[] values2 = new object[6];
                    values2[0] = dr["diret_nome"].ToString();
                    values2[1] = dr["diret_id"].ToString();
                    values2[2] = CALTARIXRepositorioDrive.cntTipo_Diretorio;
                    values2[3] = dr["diret_caminho_logico"]; //diret_caminho_logico
                    values2[4] = clsRepLocal.ID;
                    values2[5] = dc;
                    DevExpress.XtraTreeList.Nodes.TreeListNode n = this.treeList_Pastas.AppendNode(values2, nodePai);

                    n.ImageIndex = svgImageCollection.CALTARIX_GetImageIndex("actions_folderclose");
                    n.SelectImageIndex = svgImageCollection.CALTARIX_GetImageIndex("open");

                    nodePais.Add(dr["diret_id"].ToString(), n);
                }
                // Only the root is expanded; deeper folders start collapsed.
                nodeRoot.Expand();


                // Optional ALL node appended at top level next to the root, with an empty ID and
                // the base logical path, listing every file below the base folder in the file
                // control.
                if (parametros.CALTARIX_Adicionar_Opcao_Todos_os_Arquivos_Tipado) //Tipado
                {

                    object[] values4 = new object[6];
                    values4[0] = Idiomas.Idioma.CALTARIXRepositorioDrive_All_Files;
                    values4[1] = string.Empty;
                    values4[2] = cntTipo_All_Files_Tipado;
                    values4[3] = CALTARIX.IO.Diretorio.Pegar_Caminho(this.myCaminho_Base_Completo);
                    values4[4] = clsRepLocal.ID;
                    values4[5] = dc;
                    DevExpress.XtraTreeList.Nodes.TreeListNode node_all = this.treeList_Pastas.AppendNode(values4, null);
                    image = this.svgImageCollection.CALTARIX_GetImageIndex("actions_zoom");
                    node_all.ImageIndex = image;
                    node_all.SelectImageIndex = image;
                }

                // Optional ALL_GRID node, also at top level with the base logical path, shown in
                // the simple grid control instead of the file control.
                if (parametros.CALTARIX_Adicionar_Opcao_Todos_os_Arquivos_Grid_Simples) //Grid Simples (exibe dentro de um userControl para evitar overloads ;)
                {
                    if (this.myUscAll_Files == null)
                    {
                        this.myUscAll_Files = new uscAll_Files();
                    }

                    object[] values3 = new object[6];
                    values3[0] = Idiomas.Idioma.CALTARIXRepositorioDrive_All_Files;
                    values3[1] = string.Empty;
                    values3[2] = cntTipo_All_Files_Grid_Simples;
                    values3[3] = CALTARIX.IO.Diretorio.Pegar_Caminho(this.myCaminho_Base_Completo);
                    values3[4] = clsRepLocal.ID;
                    values3[5] = dc;
                    DevExpress.XtraTreeList.Nodes.TreeListNode node_all = this.treeList_Pastas.AppendNode(values3, null);
                    image = this.svgImageCollection.CALTARIX_GetImageIndex("actions_zoom");
                    node_all.ImageIndex = image;
                    node_all.SelectImageIndex = image;
                }

                // Closes the batch only after every node, including the optional ALL nodes, has
                // been appended.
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
                if (MyConexao_Leitura != null && MyConexao_Leitura.Estado_Conexao == ConnectionState.Open)
                {
                    MyConexao_Leitura.Fechar();
                }
                if (MyConexaoTrabalho != null && MyConexaoTrabalho.Estado_Conexao == ConnectionState.Open)
                {
                    MyConexaoTrabalho.Fechar();
                }
            }
        }


        /// <summary>
        /// Descrição: Busca a unidade ou não (se caso a iUnidade for -1)  (Modo OnDemand)
        /// </summary>
        private Exception treeList_Carregar_Unidade(int iUnidade, Util.CaregarUnidadeParams parametros)
        {
            // Builds the on-demand tree: an empty root, one node per unit from Repositorio_Pool,
            // each unit's folders, and optional ALL nodes per unit; errors are rethrown after
            // EndUnboundLoad.
            this.treeList_Pastas.BeginUnboundLoad();
            this.treeList_Pastas.Nodes.Clear();
            int image = 0;
            CALTARIX.ConexaoSqlClient MyConexao_Leitura = null;
            try
            {
                MyConexao_Leitura = new CALTARIX.ConexaoSqlClient(Global.GlobalUtil.Logon.String_Conexao);

                // The root carries only its label and type; with no repository, ID or path it
                // cannot list files, and no folders can be created under it.
                object[] values = new object[6];
                values[0] = Idiomas.Idioma.CALTARIXRepositorioDrive_Root;
                values[1] = string.Empty;
                values[2] = CALTARIXRepositorioDrive.cntTipo_Root;
                values[3] = string.Empty;
                values[4] = string.Empty;
                values[5] = string.Empty;
                DevExpress.XtraTreeList.Nodes.TreeListNode nodeRoot = this.treeList_Pastas.AppendNode(values, null);
                image = this.svgImageCollection.CALTARIX_GetImageIndex("bo_address");
                nodeRoot.ImageIndex = image;
                nodeRoot.SelectImageIndex = image;

                // The query lists units by index; -1 leaves out the WHERE line, and e.g. 3 gives
                // WHERE rpool_index_unidade = 3, so at most the matching units are loaded.
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("SELECT rpool_id, rpool_label, rpool_index_unidade ");
                sb.AppendLine("FROM Repositorio_Pool");
                if (iUnidade != -1)
                {
                    sb.AppendLine($"WHERE rpool_index_unidade = {iUnidade}");
                }
                sb.AppendLine("ORDER BY rpool_index_unidade");
                DataSet ds = MyConexao_Leitura.Carregar_DataSet(sb.ToString());

                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    //unidade
                    object[] values_u = new object[6];
                    // Unit text combines label and index, e.g. label "Arquivos" with index 2 shows
                    // "Arquivos (#2:)" and stores "#2:\" as prefix; ID_Pasta and the path stay
                    // empty.
                    values_u[0] = $"{dr["rpool_label"]} (#{dr["rpool_index_unidade"]}:)";
                    values_u[1] = string.Empty;
                    values_u[2] = CALTARIXRepositorioDrive.cntTipo_Unidade;
                    values_u[3] = string.Empty;
                    values_u[4] = dr["rpool_id"].ToString();
                    values_u[5] = $@"#{dr["rpool_index_unidade"]}:\";
                    DevExpress.XtraTreeList.Nodes.TreeListNode n_unidade = this.treeList_Pastas.AppendNode(values_u, nodeRoot);
                    image = this.svgImageCollection.CALTARIX_GetImageIndex("weather_cloudy");
                    n_unidade.ImageIndex = image;
                    n_unidade.SelectImageIndex = image;

                    // Each unit gets its own working connection, closed in the inner finally right
                    // after its folders are fetched and before nodes are added; the reading
                    // connection stays open for the whole loop.
                    CALTARIX.ConexaoSqlClient MyConexaoTrabalho = null;
                    DataSet ds_dir;
                    try
                    {
                        MyConexaoTrabalho = CALTARIX.IO.Repositorio.Pegar_Conexao_Por_ID(MyConexao_Leitura, dr["rpool_id"].ToString());
                        CALTARIX.Stored_Procedure SP = new CALTARIX.Stored_Procedure("_sp_CALTARIXRepositorioDrive_Pegar_Pastas_Filhas");
                        MyConexaoTrabalho.Carregar_Stored_Procedure(SP);
                        ds_dir = SP.Retorno_DataSet;
                    }
                    finally
                    {
                        if (MyConexaoTrabalho != null && MyConexaoTrabalho.Estado_Conexao == ConnectionState.Open)
                        {
                            MyConexaoTrabalho.Fechar();
                        }
                    }

                    // Every returned row becomes a DIRETORIO node directly under the unit, taking
                    // repository ID and prefix from the unit row.
                    foreach (DataRow dr_dir in ds_dir.Tables[0].Rows)
                    {
                        DevExpress.XtraTreeList.Nodes.TreeListNode nodePai;
                        nodePai = n_unidade;

                        object[] values2 = new object[6];
                        values2[0] = dr_dir["diret_nome"].ToString();
                        values2[1] = dr_dir["diret_id"].ToString();
                        values2[2] = CALTARIXRepositorioDrive.cntTipo_Diretorio;
                        values2[3] = dr_dir["diret_caminho_logico"]; //diret_caminho_logico
                        values2[4] = dr["rpool_id"].ToString();
                        values2[5] = $@"#{dr["rpool_index_unidade"]}:\";
                        DevExpress.XtraTreeList.Nodes.TreeListNode n = this.treeList_Pastas.AppendNode(values2, nodePai);

                        n.ImageIndex = svgImageCollection.CALTARIX_GetImageIndex("actions_folderclose");
                        n.SelectImageIndex = svgImageCollection.CALTARIX_GetImageIndex("open");
                    }

                    // Units are expanded only when the parameters ask for it.
                    if (parametros.CALTARIX_Expandir_Unidade)
                    {
                        n_unidade.Expand();
                    }

                    // The ALL node is a child of each unit here, with an empty path and the unit's
                    // repository and prefix.
                    if (parametros.CALTARIX_Adicionar_Opcao_Todos_os_Arquivos_Tipado) //Adicionar nó que lista todos arquivos tipados no repositório
                    {
                        object[] values4 = new object[6];
                        values4[0] = Idiomas.Idioma.CALTARIXRepositorioDrive_All_Files;
                        values4[1] = string.Empty;
                        values4[2] = cntTipo_All_Files_Tipado;
                        values4[3] = string.Empty;
                        values4[4] = dr["rpool_id"].ToString();
                        values4[5] = $@"#{dr["rpool_index_unidade"]}:\";
                        DevExpress.XtraTreeList.Nodes.TreeListNode node_all = this.treeList_Pastas.AppendNode(values4, n_unidade);
                        image = this.svgImageCollection.CALTARIX_GetImageIndex("actions_zoom");
                        node_all.ImageIndex = image;
                        node_all.SelectImageIndex = image;
                    }
                    // The ALL_GRID node is likewise a child of each unit and is shown in the
                    // simple grid control.
                    if (parametros.CALTARIX_Adicionar_Opcao_Todos_os_Arquivos_Grid_Simples) //Grid Simples (exibe dentro de um userControl para evitar overloads ;)
                    {
                        if (this.myUscAll_Files == null)
                        {
                            this.myUscAll_Files = new uscAll_Files();
                        }

                        object[] values3 = new object[6];
                        values3[0] = Idiomas.Idioma.CALTARIXRepositorioDrive_All_Files;
                        values3[1] = string.Empty;
                        values3[2] = cntTipo_All_Files_Grid_Simples;
                        values3[3] = string.Empty;
                        values3[4] = dr["rpool_id"].ToString();
                        values3[5] = $@"#{dr["rpool_index_unidade"]}:\";
                        DevExpress.XtraTreeList.Nodes.TreeListNode node_all = this.treeList_Pastas.AppendNode(values3, n_unidade);
                        image = this.svgImageCollection.CALTARIX_GetImageIndex("actions_zoom");
                        node_all.ImageIndex = image;
                        node_all.SelectImageIndex = image;
                    }
                }
                // The root is always expanded so the unit nodes are visible after loading.
                nodeRoot.Expand();
                treeList_Pastas.EndUnboundLoad();
                return null;
            }
            catch
            {
                treeList_Pastas.EndUnboundLoad();
                // The batch is closed before rethrowing so the tree is not left in unbound-load
                // state.
                throw;
            }
            finally
            {
                if (MyConexao_Leitura != null && MyConexao_Leitura.Estado_Conexao == ConnectionState.Open)
                {
                    MyConexao_Leitura.Fechar();
                }
            }
        }

        /// <summary>
        /// Top node in both modes; file listing from it depends on CALTARIX_Permitir_Navegar_Root,
        /// and folder creation under it only happens in Pasta_Full mode.
        /// </summary>
        private const string cntTipo_Root = "ROOT";


        /// <summary>
        /// One node per repository unit in on-demand mode; it never lists files, allows new
        /// folders, and cannot be renamed or deleted.
        /// </summary>
        private const string cntTipo_Unidade = "UNIDADE";


        /// <summary>
        /// The only type that can be renamed or deleted, switches icon on expand and collapse, and
        /// loads its children when focused without any.
        /// </summary>
        private const string cntTipo_Diretorio = "DIRETORIO";


        /// <summary>
        /// Lists every file below a logical path in the file control, with upload and delete
        /// switched off.
        /// </summary>
        private const string cntTipo_All_Files_Tipado = "ALL";


        /// <summary>
        /// Grid Simples, exibe os arquivos dentro da unidade, ignora as pastas e sub pastas ;)
        /// </summary>
        private const string cntTipo_All_Files_Grid_Simples = "ALL_GRID";

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Container for designer components, disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Icons are looked up by key: "open", "actions_folderclose", "weather_cloudy",
        /// "actions_zoom" and "bo_address" from the designer, plus "Root" added at runtime.
        /// </summary>
        private DevExpress.Utils.SvgImageCollection svgImageCollection;
        private DevExpress.XtraEditors.PanelControl panelControl_Painel;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SvgImageBox svgImageBox_Logo_CALTARIX;
        private DevExpress.XtraEditors.SvgImageBox svgImageBox1;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        /// <summary>
        /// Public field, so code outside this class can reach the tree directly.
        /// </summary>
        public DevExpress.XtraTreeList.TreeList treeList_Pastas;
        /// <summary>
        /// The six columns, in order Pasta, ID_Pasta, Tipo, Caminho_Sem_Unidade, ID_Repositorio and
        /// Unidade_Completa, fix the positions of the value arrays passed to AppendNode, while
        /// node["..."] reads them by field name.
        /// </summary>
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn2;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn3;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn4;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn5;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn6;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
        /// <summary>
        /// Enabled state of the new-folder, rename and delete buttons is set only by
        /// Gerenciar_Botoes.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Nova_Pasta;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        /// <summary>
        /// Host panel that holds one of the two file controls at a time, swapped in
        /// treeList_Carregar_Node.
        /// </summary>
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Arquivos;
        /// <summary>
        /// Compact header inside the tree panel, shown only when CALTARIX_Exibir_Painel_Logotipo is
        /// false.
        /// </summary>
        private DevExpress.XtraEditors.PanelControl panelControl_Painel_Short;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.SvgImageBox svgImageBox2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Renomear;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Refresh;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Excluir;

        /// <summary>
        /// Disposes the designer container when disposing is true, then lets the base class release
        /// the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: registers the icon keys used by GetImageIndex, defines the tree columns
        /// that give node values their field names, and places the header panels, ribbon buttons
        /// and split container.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CALTARIXRepositorioDrive));
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem3 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem4 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
            this.svgImageCollection = new DevExpress.Utils.SvgImageCollection(this.components);
            this.panelControl_Painel = new DevExpress.XtraEditors.PanelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.svgImageBox_Logo_CALTARIX = new DevExpress.XtraEditors.SvgImageBox();
            this.svgImageBox1 = new DevExpress.XtraEditors.SvgImageBox();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.treeList_Pastas = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn3 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn4 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn5 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn6 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Nova_Pasta = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Renomear = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Refresh = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.panelControl_Painel_Short = new DevExpress.XtraEditors.PanelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.svgImageBox2 = new DevExpress.XtraEditors.SvgImageBox();
            this.xtraUserControl_Arquivos = new DevExpress.XtraEditors.XtraUserControl();
            this.barButtonItem_Excluir = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Painel)).BeginInit();
            this.panelControl_Painel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageBox_Logo_CALTARIX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel1)).BeginInit();
            this.splitContainerControl1.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel2)).BeginInit();
            this.splitContainerControl1.Panel2.SuspendLayout();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeList_Pastas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Painel_Short)).BeginInit();
            this.panelControl_Painel_Short.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // svgImageCollection
            // 
            this.svgImageCollection.Add("open", "image://svgimages/actions/open.svg");
            this.svgImageCollection.Add("actions_folderclose", "image://svgimages/icon builder/actions_folderclose.svg");
            this.svgImageCollection.Add("weather_cloudy", "image://svgimages/icon builder/weather_cloudy.svg");
            this.svgImageCollection.Add("actions_zoom", "image://svgimages/icon builder/actions_zoom.svg");
            this.svgImageCollection.Add("bo_address", "image://svgimages/business objects/bo_address.svg");
            // 
            // panelControl_Painel
            // 
            this.panelControl_Painel.Controls.Add(this.labelControl2);
            this.panelControl_Painel.Controls.Add(this.labelControl1);
            this.panelControl_Painel.Controls.Add(this.svgImageBox_Logo_CALTARIX);
            this.panelControl_Painel.Controls.Add(this.svgImageBox1);
            this.panelControl_Painel.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Painel.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Painel.Name = "panelControl_Painel";
            this.panelControl_Painel.Size = new System.Drawing.Size(889, 34);
            this.panelControl_Painel.TabIndex = 14;
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.labelControl2.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelControl2.Location = new System.Drawing.Point(135, 2);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(565, 30);
            this.labelControl2.TabIndex = 3;
            this.labelControl2.Text = "Solução integrada para gestão, armazenamento e versionamento de arquivos.";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.labelControl1.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelControl1.Location = new System.Drawing.Point(40, 2);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(95, 30);
            this.labelControl1.TabIndex = 2;
            this.labelControl1.Text = "CALTARIX Drive |";
            // 
            // svgImageBox_Logo_CALTARIX
            // 
            this.svgImageBox_Logo_CALTARIX.Dock = System.Windows.Forms.DockStyle.Right;
            this.svgImageBox_Logo_CALTARIX.Location = new System.Drawing.Point(746, 2);
            this.svgImageBox_Logo_CALTARIX.Name = "svgImageBox_Logo_CALTARIX";
            this.svgImageBox_Logo_CALTARIX.Padding = new System.Windows.Forms.Padding(5);
            this.svgImageBox_Logo_CALTARIX.Size = new System.Drawing.Size(141, 30);
            this.svgImageBox_Logo_CALTARIX.SizeMode = DevExpress.XtraEditors.SvgImageSizeMode.Stretch;
            this.svgImageBox_Logo_CALTARIX.SvgImage = global::BriveVan.Componentes.Properties.Resources.CALTARIX_Full_Rect_Color;
            this.svgImageBox_Logo_CALTARIX.TabIndex = 1;
            this.svgImageBox_Logo_CALTARIX.Text = "svgImageBox2";
            // 
            // svgImageBox1
            // 
            this.svgImageBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.svgImageBox1.Location = new System.Drawing.Point(2, 2);
            this.svgImageBox1.Name = "svgImageBox1";
            this.svgImageBox1.Size = new System.Drawing.Size(38, 30);
            this.svgImageBox1.SizeMode = DevExpress.XtraEditors.SvgImageSizeMode.Squeeze;
            this.svgImageBox1.SvgImage = global::BriveVan.Componentes.Properties.Resources.device_electronic_folder_svgrepo_com;
            this.svgImageBox1.TabIndex = 0;
            this.svgImageBox1.Text = "svgImageBox1";
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.Location = new System.Drawing.Point(0, 34);
            this.splitContainerControl1.Name = "splitContainerControl1";
            // 
            // splitContainerControl1.Panel1
            // 
            this.splitContainerControl1.Panel1.Controls.Add(this.treeList_Pastas);
            this.splitContainerControl1.Panel1.Controls.Add(this.ribbonControl1);
            this.splitContainerControl1.Panel1.Controls.Add(this.panelControl_Painel_Short);
            this.splitContainerControl1.Panel1.Text = "Panel1";
            // 
            // splitContainerControl1.Panel2
            // 
            this.splitContainerControl1.Panel2.Controls.Add(this.xtraUserControl_Arquivos);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new System.Drawing.Size(889, 491);
            this.splitContainerControl1.SplitterPosition = 261;
            this.splitContainerControl1.TabIndex = 15;
            // 
            // treeList_Pastas
            // 
            this.treeList_Pastas.Caption = "Estrutura de Pastas";
            this.treeList_Pastas.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1,
            this.treeListColumn2,
            this.treeListColumn3,
            this.treeListColumn4,
            this.treeListColumn5,
            this.treeListColumn6});
            this.treeList_Pastas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeList_Pastas.Location = new System.Drawing.Point(0, 85);
            this.treeList_Pastas.Name = "treeList_Pastas";
            this.treeList_Pastas.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.treeList_Pastas.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
            this.treeList_Pastas.OptionsView.ShowColumns = false;
            this.treeList_Pastas.OptionsView.ShowHorzLines = false;
            this.treeList_Pastas.OptionsView.ShowIndicator = false;
            this.treeList_Pastas.OptionsView.ShowTreeLines = DevExpress.Utils.DefaultBoolean.False;
            this.treeList_Pastas.OptionsView.ShowVertLines = false;
            this.treeList_Pastas.Size = new System.Drawing.Size(261, 406);
            this.treeList_Pastas.TabIndex = 10;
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
            this.treeListColumn2.Caption = "ID_Pasta";
            this.treeListColumn2.FieldName = "ID_Pasta";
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
            this.treeListColumn4.Caption = "Caminho_Sem_Unidade";
            this.treeListColumn4.FieldName = "Caminho_Sem_Unidade";
            this.treeListColumn4.Name = "treeListColumn4";
            // 
            // treeListColumn5
            // 
            this.treeListColumn5.Caption = "ID_Repositorio";
            this.treeListColumn5.FieldName = "ID_Repositorio";
            this.treeListColumn5.Name = "treeListColumn5";
            // 
            // treeListColumn6
            // 
            this.treeListColumn6.Caption = "Unidade_Completa";
            this.treeListColumn6.FieldName = "Unidade_Completa";
            this.treeListColumn6.Name = "treeListColumn6";
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.AllowMinimizeRibbon = false;
            this.ribbonControl1.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl1.ExpandCollapseItem.Id = 0;
            this.ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl1.ExpandCollapseItem,
            this.ribbonControl1.SearchEditItem,
            this.barButtonItem_Nova_Pasta,
            this.barButtonItem_Renomear,
            this.barButtonItem_Refresh,
            this.barButtonItem_Excluir});
            this.ribbonControl1.Location = new System.Drawing.Point(0, 28);
            this.ribbonControl1.MaxItemId = 26;
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.ribbonControl1.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2019;
            this.ribbonControl1.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Hide;
            this.ribbonControl1.ShowQatLocationSelector = false;
            this.ribbonControl1.ShowToolbarCustomizeItem = false;
            this.ribbonControl1.Size = new System.Drawing.Size(261, 57);
            this.ribbonControl1.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl1.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // barButtonItem_Nova_Pasta
            // 
            this.barButtonItem_Nova_Pasta.Id = 20;
            this.barButtonItem_Nova_Pasta.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Nova_Pasta.ImageOptions.SvgImage")));
            this.barButtonItem_Nova_Pasta.Name = "barButtonItem_Nova_Pasta";
            toolTipTitleItem1.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("resource.SvgImage")));
            toolTipTitleItem1.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            toolTipTitleItem1.Text = "Nova Pasta";
            toolTipItem1.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            toolTipItem1.Text = "Criar nova pasta dentro do local atual";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.barButtonItem_Nova_Pasta.SuperTip = superToolTip1;
            // 
            // barButtonItem_Renomear
            // 
            this.barButtonItem_Renomear.Id = 22;
            this.barButtonItem_Renomear.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Renomear.ImageOptions.SvgImage")));
            this.barButtonItem_Renomear.Name = "barButtonItem_Renomear";
            toolTipTitleItem2.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("resource.SvgImage1")));
            toolTipTitleItem2.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            toolTipTitleItem2.Text = "Renomear";
            toolTipItem2.Text = "Renomear a pasta selecionada";
            superToolTip2.Items.Add(toolTipTitleItem2);
            superToolTip2.Items.Add(toolTipItem2);
            this.barButtonItem_Renomear.SuperTip = superToolTip2;
            // 
            // barButtonItem_Refresh
            // 
            this.barButtonItem_Refresh.Id = 23;
            this.barButtonItem_Refresh.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Refresh.ImageOptions.SvgImage")));
            this.barButtonItem_Refresh.Name = "barButtonItem_Refresh";
            toolTipTitleItem3.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("resource.SvgImage2")));
            toolTipTitleItem3.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            toolTipTitleItem3.Text = "Atualizar";
            toolTipItem3.Text = "Recarregar a estrutura de pastas";
            superToolTip3.Items.Add(toolTipTitleItem3);
            superToolTip3.Items.Add(toolTipItem3);
            this.barButtonItem_Refresh.SuperTip = superToolTip3;
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1,
            this.ribbonPageGroup2});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "Principal";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Refresh);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "ribbonPageGroup1";
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem_Nova_Pasta);
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem_Renomear);
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem_Excluir);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.Text = "ribbonPageGroup2";
            // 
            // panelControl_Painel_Short
            // 
            this.panelControl_Painel_Short.Controls.Add(this.labelControl3);
            this.panelControl_Painel_Short.Controls.Add(this.svgImageBox2);
            this.panelControl_Painel_Short.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Painel_Short.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Painel_Short.Name = "panelControl_Painel_Short";
            this.panelControl_Painel_Short.Size = new System.Drawing.Size(261, 28);
            this.panelControl_Painel_Short.TabIndex = 12;
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl3.Appearance.Options.UseFont = true;
            this.labelControl3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.labelControl3.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelControl3.Location = new System.Drawing.Point(40, 2);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(95, 24);
            this.labelControl3.TabIndex = 3;
            this.labelControl3.Text = "CALTARIX Drive";
            // 
            // svgImageBox2
            // 
            this.svgImageBox2.Dock = System.Windows.Forms.DockStyle.Left;
            this.svgImageBox2.Location = new System.Drawing.Point(2, 2);
            this.svgImageBox2.Name = "svgImageBox2";
            this.svgImageBox2.Size = new System.Drawing.Size(38, 24);
            this.svgImageBox2.SizeMode = DevExpress.XtraEditors.SvgImageSizeMode.Squeeze;
            this.svgImageBox2.SvgImage = global::BriveVan.Componentes.Properties.Resources.device_electronic_folder_svgrepo_com;
            this.svgImageBox2.TabIndex = 1;
            this.svgImageBox2.Text = "svgImageBox2";
            // 
            // xtraUserControl_Arquivos
            // 
            this.xtraUserControl_Arquivos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraUserControl_Arquivos.Location = new System.Drawing.Point(0, 0);
            this.xtraUserControl_Arquivos.Name = "xtraUserControl_Arquivos";
            this.xtraUserControl_Arquivos.Size = new System.Drawing.Size(618, 491);
            this.xtraUserControl_Arquivos.TabIndex = 15;
            // 
            // barButtonItem_Excluir
            // 
            this.barButtonItem_Excluir.Id = 25;
            this.barButtonItem_Excluir.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem1.ImageOptions.SvgImage")));
            this.barButtonItem_Excluir.Name = "barButtonItem_Excluir";
            toolTipTitleItem4.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("resource.SvgImage3")));
            toolTipTitleItem4.Text = "Excluir";
            toolTipItem4.Text = "Excluir a pasta selecionada (necessário que esteja vazia, sem arquivos)";
            superToolTip4.Items.Add(toolTipTitleItem4);
            superToolTip4.Items.Add(toolTipItem4);
            this.barButtonItem_Excluir.SuperTip = superToolTip4;
            // 
            // CALTARIXRepositorioDrive
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainerControl1);
            this.Controls.Add(this.panelControl_Painel);
            this.Name = "CALTARIXRepositorioDrive";
            this.Size = new System.Drawing.Size(889, 525);
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Painel)).EndInit();
            this.panelControl_Painel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.svgImageBox_Logo_CALTARIX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel1)).EndInit();
            this.splitContainerControl1.Panel1.ResumeLayout(false);
            this.splitContainerControl1.Panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel2)).EndInit();
            this.splitContainerControl1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeList_Pastas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Painel_Short)).EndInit();
            this.panelControl_Painel_Short.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.svgImageBox2)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
