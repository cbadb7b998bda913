/*
 * A WinForms control that lists, uploads and deletes a client's attachments, keeping one database
 * record per file stored in a network repository folder. Carregar reads the client's attachment
 * records and a repository parameter, then either leaves the "unavailable" message showing or
 * fills the repository component and points it at a folder for this client. The repository
 * component raises upload, delete and reload events that are handled here, and each handler opens
 * its own connection. Upload and delete are allowed only when Cliente has an ID and the CRUD
 * component, if one was assigned, is in the Editando state. Cliente must be set before Carregar or
 * any of the handlers run.
 */
using CALTARIX.Exceptions.SQL_Server;
using CALTARIX.Extensions;
using BriveVan.Idiomas;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace BriveVan.Cadastros.Vendas.Manutencao_Clientes.Cliente
{
    public class uscCad_Cliente_Anexos : DevExpress.XtraEditors.XtraUserControl
    {
        #region Propriedades
        /// <summary>
        /// Cliente que esta sendo manipulado
        /// </summary>
        public Objetos.clsCliente Cliente { private get; set; }

        /// <summary>
        /// Componente de cadastro que esta sendo manipulado
        /// </summary>
        public Componentes.CALTARIXCadastroCRUD.CALTARIXCadastroCRUD caltarixCadastroCRUD_Cliente
        {
            // The property can only be set. Each assignment adds a new state-change handler to the
            // given component, so edit rights are recomputed every time the client form changes
            // state.
            set
            {
                this.myCALTARIXCadastroCRUD_Cliente = value;
                this.myCALTARIXCadastroCRUD_Cliente.CALTARIX_Estado_Mudou_Depois += (object s, Componentes.CALTARIXCadastroCRUD.CALTARIXCad_Estado_Depois_EventArgs e) =>
                {
                    // Pode_Editar_Anexos reads CALTARIX_Estado_Atual, so moving the form into or
                    // out of Editando turns upload and delete on or off without a full reload.
                    this.caltarixRepositorioAnexos.CALTARIX_Habilitar_Edicao(Pode_Editar_Anexos());
                };
            }
        }
        /// <summary>
        /// Stays null until the property is set. Pode_Editar_Anexos treats null as editable, for
        /// flows that never attach a CRUD component.
        /// </summary>
        private Componentes.CALTARIXCadastroCRUD.CALTARIXCadastroCRUD myCALTARIXCadastroCRUD_Cliente;

        /// <summary>
        /// Onde fica o local raiz dos anexos no serviço de rede
        /// </summary>
        private string myCaminho_Base_Anexos = String.Empty;
        #endregion

        #region Construtores
        public uscCad_Cliente_Anexos()
        {
            // Must run first, because Inicializar_Componentes and the event subscriptions below
            // use the controls it creates.
            InitializeComponent();
            Inicializar_Componentes();

            this.caltarixRepositorioAnexos.CALTARIX_Upload += CaltarixRepositorioAnexos_CALTARIX_Upload;
            this.caltarixRepositorioAnexos.CALTARIX_Excluir += CaltarixRepositorioAnexos_CALTARIX_Excluir;
            // A reload request reruns Carregar. The Exception it returns is ignored here, so
            // reload failures are not shown.
            this.caltarixRepositorioAnexos.CALTARIX_Recarregar += (object s, EventArgs e) => Carregar();
        }
        #endregion

        #region Controladores de Eventos
        /// <summary>
        /// Controla a exclusão de anexos no repositório
        /// </summary>
        private void CaltarixRepositorioAnexos_CALTARIX_Excluir(object sender, Componentes.CALTARIXRepositorioAnexos.CALTARIXRepositorioAnexos.CALTARIX_Excluir_EventArgs e)
        {
            // Rebuilds the record key from the client ID and the file's name, folder and
            // extension, and finds the database row by that path. When no row matches, or anything
            // throws, the handler sets Cancelar and attaches an exception with the reason.
            try
            {
                //Abre a conexão
                CALTARIX.ConexaoSqlClient conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                //Pega os dados do banco
                Objetos.clsCliente_Anexo nota_Fiscal_Anexo = new Objetos.clsCliente_Anexo(Util.Sessao.Sessao_Atual, conexao);
                // Only the ID is needed for the lookup, so a client object without a session is
                // enough.
                nota_Fiscal_Anexo.Cliente = new Objetos.clsCliente((Objetos.clsSessao)null) { ID = Cliente.ID };
                nota_Fiscal_Anexo.Arquivo = e.Arquivo.Nome;
                nota_Fiscal_Anexo.Caminho = e.Arquivo.Local;
                nota_Fiscal_Anexo.Extensao = e.Arquivo.Extensao;

                //Tenta excluir
                if (nota_Fiscal_Anexo.Carregar_Por_Caminho())
                {
                    nota_Fiscal_Anexo.Excluir();
                    conexao.Fechar();
                }
                else
                {
                    conexao.Fechar();
                    // The not-found message goes back through Cancelar_Exception rather than being
                    // shown from here.
                    e.Cancelar = true;
                    e.Cancelar_Exception = new Exception(Mensagens_Telas.uscCad_Cliente_Anexos__Nao_Localizado);
                }
            }
            catch (Exception ex)
            {
                e.Cancelar = true;
                e.Cancelar_Exception = ex;
            }
        }

        /// <summary>
        /// Controla o upload de anexos lançados no repositório
        /// </summary>
        private void CaltarixRepositorioAnexos_CALTARIX_Upload(object sender, Componentes.CALTARIXRepositorioAnexos.CALTARIXRepositorioAnexos.CALTARIX_Upload_EventArgs e)
        {
            //Valida entrada
            if (e.Arquivos == null) return;

            //Abre a conexão
            CALTARIX.ConexaoSqlClient conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            // Collects one line per failed insert so that all failures appear together in a single
            // warning.
            List<string> naoRegistrados = new List<string>();

            //Percorre os arquivos
            foreach (Componentes.Repositorio.UtilRepositorio.clsArquivo arquivo in e.Arquivos)
            {
                //Processa somente os subidos com sucesso
                if (arquivo.Sucesso)
                {
                    //Separa o nome e extensão
                    CALTARIX.IO.Diretorio.Pegar_Arquivo_e_Extensao(arquivo.Arquivo, out string nomeArquivo, out string extensao);

                    //Insere no banco
                    Objetos.clsCliente_Anexo nota_Fiscal_Anexo = new Objetos.clsCliente_Anexo(Util.Sessao.Sessao_Atual, conexao);
                    nota_Fiscal_Anexo.Cliente = this.Cliente;
                    nota_Fiscal_Anexo.Arquivo = nomeArquivo;
                    nota_Fiscal_Anexo.Extensao = extensao;
                    // Stores the folder the component is pointed at. Carregar sets this to the
                    // client-specific folder.
                    nota_Fiscal_Anexo.Caminho = caltarixRepositorioAnexos.CALTARIX_Caminho_Completo;
                    try
                    {
                        nota_Fiscal_Anexo.Inserir();
                    }
                    catch (ChaveDuplicada_Exception)
                    {
                        //Arquivo existe no servidor, mas não tem na base de dados, não faz nada, eventualmente quando salvar o cadastro, o anexo é amarrado 
                        //e fica de acordo com a base de dados. Não é uma chave mesmo pois o anexo em si não tem chave 
                    }
                    catch (Exception ex)
                    {
                        // The line is the name joined directly to the extension, then " - " and
                        // the exception message.
                        naoRegistrados.Add(nomeArquivo + extensao + " - " + ex.Message);
                    }
                }
            }

            //Fecha a conexão
            conexao.Fechar();

            // Shown once, after the connection is closed: the header message, a blank line, then
            // one failed file per line.
            if (naoRegistrados.Count > 0) Util.Mensagem.Exibir_Aviso(Mensagens_Telas.uscCad_Cliente_Anexos__Nao_Registrados + Environment.NewLine + Environment.NewLine + String.Join(Environment.NewLine, naoRegistrados));
        }
        #endregion

        #region Métodos
        /// <summary>
        /// Inicializa os componetes na tela
        /// </summary>
        private void Inicializar_Componentes()
        {
            // This is the starting state: the message is visible and the repository is hidden
            // until Carregar resolves a repository path. The localized text replaces the designer
            // default.
            this.caltarixPainelMensagem.CALTARIX_Mensagem = Mensagens_Telas.uscCad_Cliente_Anexos__Recurso_Indisponivel;

            layoutControlItem_Mensagem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            layoutControlItem_Anexos.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }

        /// <summary>
        /// Carrega os dados na tela
        /// </summary>
        public Exception Carregar()
        {
            // Starts as null so that the finally block can tell whether a connection was ever
            // created.
            CALTARIX.ConexaoSqlClient conexao = null;
            try
            {
                //Abre a conexão
                conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                // Loads the records before the repository is resolved; they are used only if a
                // path is found.
                Negocios.Comum.Cliente.Cliente_Anexos cliente_Anexos = new Negocios.Comum.Cliente.Cliente_Anexos(Util.Sessao.Sessao_Atual, conexao);
                cliente_Anexos.Carregar(this.Cliente);

                //Retorna o caminho de base dos repositórios dos parametros
                string caminho_repositorio = Objetos.clsParametro.Pegar(conexao, "ERP_REPOS_ANEXO_CLIENTE", "").Valor;

                //Montagem das configurações
                if (!caminho_repositorio.IsNullOrWhiteSpace())
                {
                    //Retorna a unidade configurada
                    Objetos.Repositorio.clsRepositorio_Local repositorio_Local = new Objetos.Repositorio.clsRepositorio_Local(Util.Sessao.Sessao_Atual, conexao);
                    repositorio_Local.ID = caminho_repositorio;
                    // The parameter value is used as a repository ID. If it is not found, the path
                    // becomes empty and the message panel stays visible.
                    if (repositorio_Local.Carregar())
                        caminho_repositorio = repositorio_Local.Unidade_Completa;
                    else
                        caminho_repositorio = String.Empty;
                }

                //Alimenta o repositório de acordo com o que tem dentro da base de dados
                if (!caminho_repositorio.IsNullOrWhiteSpace())
                {
                    // Visibility changes only when a path resolves. With no path, the panels keep
                    // whatever state they already had.
                    layoutControlItem_Mensagem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    layoutControlItem_Anexos.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

                    //Inicializa o repositório
                    myCaminho_Base_Anexos = caminho_repositorio + "ANEXOS\\CLIENTE\\";
                    // Clearing first keeps a reload from listing the same entries twice.
                    caltarixRepositorioAnexos.CALTARIX_Limpar();
                    foreach (Objetos.clsCliente_Anexo cliente_Anexo in cliente_Anexos.Anexos)
                    {
                        Componentes.CALTARIXRepositorioAnexos.CALTARIXRepositorioAnexos.clsArquivo arquivo = new Componentes.CALTARIXRepositorioAnexos.CALTARIXRepositorioAnexos.clsArquivo();
                        arquivo.Extensao = cliente_Anexo.Extensao;
                        arquivo.Local = cliente_Anexo.Caminho;
                        arquivo.Nome = cliente_Anexo.Arquivo;
                        // The record ID travels with each entry in Tag.
                        arquivo.Tag = cliente_Anexo.ID;
                        caltarixRepositorioAnexos.CALTARIX_Adicionar(arquivo);
                    }

                    // Computed once and used for both delete and upload, so the two are always
                    // enabled together.
                    bool habilitarAlteracoes = Pode_Editar_Anexos();

                    caltarixRepositorioAnexos.CALTARIX_Exibir_Painel_Busca(false);
                    caltarixRepositorioAnexos.CALTARIX_Habilitar_Excluir = habilitarAlteracoes;
                    caltarixRepositorioAnexos.CALTARIX_Modo_Rapido = true;
                    // Plain concatenation, so Unidade_Completa must end with a separator. For
                    // example, "X:\" and client ID 42 give "X:\ANEXOS\CLIENTE\42\".
                    caltarixRepositorioAnexos.CALTARIX_Caminho_Completo = myCaminho_Base_Anexos + Cliente.ID + "\\";
                    caltarixRepositorioAnexos.CALTARIX_Habilitar_Upload = habilitarAlteracoes;
                    caltarixRepositorioAnexos.CALTARIX_Habilitar_Download = true;
                    // Runs after all settings are assigned, so the component loads using the final
                    // folder and permissions.
                    caltarixRepositorioAnexos.CALTARIX_Carregar();
                }

                //Fecha a conexão
                conexao.Fechar();
                // The connection is already closed on this path. The finally block closes it only
                // while it is still open, which is the case when an exception is thrown.
                return null;
            }
            catch (Exception ex)
            {
                // Failures are returned instead of thrown, so callers must check the result to see
                // errors.
                return ex;
            }
            finally
            {
                //Fecha a conexão
                if (!(conexao is null) && conexao.Estado_Conexao == ConnectionState.Open) conexao.Fechar();
            }
        }

        /// <summary>
        /// Limpa os dados exibidos na tela
        /// </summary>
        public void Limpar()
        {
            // Also clears the folder, so a later upload has no client folder until Carregar runs
            // again. Panel visibility is left unchanged.
            caltarixRepositorioAnexos.CALTARIX_Limpar();
            caltarixRepositorioAnexos.CALTARIX_Caminho_Completo = String.Empty;
        }

        /// <summary>
        /// Verifica se é possível alterar os anexos
        /// </summary>
        private bool Pode_Editar_Anexos()
        {
            //Valida entrada
            if (this.Cliente is null || this.Cliente.ID.IsNullOrWhiteSpace()) return false;

            //Mesmo sem inicializar, vamos liberar a edição, isso pq há casos em que etapa de anexos é obrigatória, só que o cliente é criado dentro da 
            //etapa por isso nunca é atificialmente "inicializado"
            if (this.myCALTARIXCadastroCRUD_Cliente is null) return true;

            //Decide como proceder
            return (myCALTARIXCadastroCRUD_Cliente.CALTARIX_Estado_Atual == Componentes.CALTARIXCadastroCRUD.CALTARIXCadastroCRUD.eStatus_Cadastro.Editando);
        }

        /// <summary>
        /// Salva os dados digitados na tela
        /// </summary>
        public void Salvar()
        {
            //Como os anexos são ações que interagem direto com o repositório, não é necessário fazer nenhuma implementação aqui
        }

        /// <summary>
        /// Valida os campos obrigatórios para o cadastro do cliente
        /// </summary>
        public void Validar(_Util.Seguranca.clsRestricoes objRestricoes)
        {

        }
        #endregion

        #region Componentes
        /// <summary>
        /// Stays null unless designer components are added. Dispose checks for null before
        /// releasing it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl_Anexos;
        private Componentes.CALTARIXPainelMensagem.CALTARIXPainelMensagem caltarixPainelMensagem;
        private Componentes.CALTARIXRepositorioAnexos.CALTARIXRepositorioAnexos caltarixRepositorioAnexos;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Anexos;
        /// <summary>
        /// Both items share the same layout. Inicializar_Componentes and Carregar switch between
        /// the message and the repository by setting Visibility to Always or Never.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Mensagem;

        /// <summary>
        /// Libera os recursos utilizados
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Always called, even when there are no designer components to release.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Monta os componentes da tela
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscCad_Cliente_Anexos));
            this.layoutControl_Anexos = new DevExpress.XtraLayout.LayoutControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.caltarixPainelMensagem = new Componentes.CALTARIXPainelMensagem.CALTARIXPainelMensagem();
            this.caltarixRepositorioAnexos = new Componentes.CALTARIXRepositorioAnexos.CALTARIXRepositorioAnexos();
            this.layoutControlItem_Anexos = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Mensagem = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Anexos)).BeginInit();
            this.layoutControl_Anexos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Anexos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Mensagem)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Anexos
            // 
            resources.ApplyResources(this.layoutControl_Anexos, "layoutControl_Anexos");
            this.layoutControl_Anexos.Controls.Add(this.caltarixPainelMensagem);
            this.layoutControl_Anexos.Controls.Add(this.caltarixRepositorioAnexos);
            this.layoutControl_Anexos.Name = "layoutControl_Anexos";
            this.layoutControl_Anexos.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(530, 382, 650, 400);
            this.layoutControl_Anexos.Root = this.Root;
            // 
            // Root
            // 
            resources.ApplyResources(this.Root, "Root");
            this.Root.BackgroundImageOptions.ImageKey = resources.GetString("Root.BackgroundImageOptions.ImageKey");
            this.Root.CaptionImageOptions.ImageKey = resources.GetString("Root.CaptionImageOptions.ImageKey");
            this.Root.ContentImageOptions.ImageKey = resources.GetString("Root.ContentImageOptions.ImageKey");
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Anexos,
            this.layoutControlItem_Mensagem});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(698, 511);
            this.Root.TextVisible = false;
            // 
            // caltarixPainelMensagem
            // 
            resources.ApplyResources(this.caltarixPainelMensagem, "caltarixPainelMensagem");
            this.caltarixPainelMensagem.BackColor = System.Drawing.SystemColors.Info;
            this.caltarixPainelMensagem.CALTARIX_Mensagem = "Recurso Indisponível. O serviço de repositório não está configurado ou disponível no servidor.";
            this.caltarixPainelMensagem.CALTARIX_Mensagem_Fonte = new System.Drawing.Font("Tahoma", 8.25F);
            this.caltarixPainelMensagem.CALTARIX_Mensagem_ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.caltarixPainelMensagem.Name = "caltarixPainelMensagem";
            // 
            // caltarixRepositorioAnexos
            // 
            resources.ApplyResources(this.caltarixRepositorioAnexos, "caltarixRepositorioAnexos");
            this.caltarixRepositorioAnexos.CALTARIX_Caminho_Completo = "";
            this.caltarixRepositorioAnexos.CALTARIX_Exibir_Toolbar = true;
            this.caltarixRepositorioAnexos.CALTARIX_Habilitar_Download = true;
            this.caltarixRepositorioAnexos.CALTARIX_Habilitar_Excluir = false;
            this.caltarixRepositorioAnexos.CALTARIX_Habilitar_Upload = false;
            this.caltarixRepositorioAnexos.CALTARIX_Modo_Rapido = false;
            this.caltarixRepositorioAnexos.Name = "caltarixRepositorioAnexos";
            // 
            // layoutControlItem_Anexos
            // 
            resources.ApplyResources(this.layoutControlItem_Anexos, "layoutControlItem_Anexos");
            this.layoutControlItem_Anexos.Control = this.caltarixRepositorioAnexos;
            this.layoutControlItem_Anexos.ImageOptions.ImageKey = resources.GetString("layoutControlItem_Anexos.ImageOptions.ImageKey");
            this.layoutControlItem_Anexos.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Anexos.Name = "layoutControlItem_Anexos";
            this.layoutControlItem_Anexos.Size = new System.Drawing.Size(698, 255);
            this.layoutControlItem_Anexos.TextVisible = false;
            // 
            // layoutControlItem_Mensagem
            // 
            resources.ApplyResources(this.layoutControlItem_Mensagem, "layoutControlItem_Mensagem");
            this.layoutControlItem_Mensagem.Control = this.caltarixPainelMensagem;
            this.layoutControlItem_Mensagem.ImageOptions.ImageKey = resources.GetString("layoutControlItem_Mensagem.ImageOptions.ImageKey");
            this.layoutControlItem_Mensagem.Location = new System.Drawing.Point(0, 255);
            this.layoutControlItem_Mensagem.Name = "layoutControlItem_Mensagem";
            this.layoutControlItem_Mensagem.Size = new System.Drawing.Size(698, 256);
            this.layoutControlItem_Mensagem.TextVisible = false;
            // 
            // uscCad_Cliente_Anexos
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl_Anexos);
            this.Name = "uscCad_Cliente_Anexos";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Anexos)).EndInit();
            this.layoutControl_Anexos.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Anexos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Mensagem)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
