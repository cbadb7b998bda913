/*
 * Shows and maintains the file attachments of one supplier. A form docks a user control that reads
 * a repository parameter, resolves it to a local repository unit and fills an attachment-list
 * control with the supplier's attachment records. When no repository resolves, a message panel
 * stands in place of the list, and on a first load upload and delete stay disabled. The list
 * control raises upload, delete and reload events, and the handlers keep the supplier's attachment
 * records in step: they insert one record per uploaded file, delete the record matched by path, or
 * reload everything. Fornecedor must be set before Carregar.
 */
#region ================================================== NAMESPACES ==================================================

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.CALTARIXPainelMensagem;
using BriveVan.Objetos;
using CALTARIX.Extensions;
using static BriveVan.Util.Mensagem;
using static BriveVan.Util;
using CALTARIX.Resources;
using BriveVan._Util.Seguranca;

#endregion

namespace BriveVan.Cadastros.Compras.Manutencao_Fornecedores
{
    #region ================================================== frmCad_Fornecedor_Anexos ==================================================

    /// <summary>
    /// Form that only hosts the attachment control filling its client area; callers pass the
    /// supplier through Carregar.
    /// </summary>
    public class frmCad_Fornecedor_Anexos : XtraForm
    {
        #region ================================================== VARIAVEIS ==================================================

        private uscCad_Fornecedor_Anexos myAnexos = new uscCad_Fornecedor_Anexos();

        private IContainer components = null;

        #endregion

        #region ================================================== CONSTRUTOR ==================================================

        public frmCad_Fornecedor_Anexos()
        {
            InitializeComponent();

            Inicializar_Componentes();
        }

        #endregion

        #region ================================================== METODOS ==================================================

        private void Inicializar_Componentes()
        {
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_1_Imagem_16(false);
            this.CALTARIX_Ajustar_Icone(Icones_SVG.Anexo_1);

            // Fill docking makes the control follow the 900x528 client size set in
            // InitializeComponent.
            myAnexos.Dock = DockStyle.Fill;

            Controls.Add(myAnexos);
        }

        // CARREGAR //

        public void Carregar(clsFornecedor objFornecedor)
        {
            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Logon.String_Conexao);

            // The supplier must be assigned before the control loads, since its Carregar reads
            // Fornecedor.ID to build the folder path.
            myAnexos.Fornecedor = objFornecedor;

            // The control's Carregar reports failure by returning an Exception instead of
            // throwing; the value is not read here.
            myAnexos.Carregar();

            objConexao.Fechar();
        }

        #endregion

        #region ================================================== DESIGNER ==================================================

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            SuspendLayout();

            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(900, 528);
            Name = "frmCad_Fornecedor_Anexos";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Anexos do Fornecedor";

            ResumeLayout(false);
        }

        #endregion
    }

    #endregion

    #region ================================================== uscCad_Fornecedor_Anexos ==================================================

    public class uscCad_Fornecedor_Anexos : DevExpress.XtraEditors.XtraUserControl
    {
        #region ================================================== INSTANCIAS ==================================================

        /// <summary>
        /// Designer-built parts: the layout holds two items, the attachment list on top and the
        /// message panel below, and the shown code keeps only one of them visible at a time.
        /// </summary>
        private LayoutControl layoutControl_Anexos;
        private BriveVan.Componentes.CALTARIXPainelMensagem.CALTARIXPainelMensagem caltarixPainelMensagem;
        private BriveVan.Componentes.CALTARIXRepositorioAnexos.CALTARIXRepositorioAnexos caltarixRepositorioAnexos;
        private LayoutControlGroup Root;
        private LayoutControlItem layoutControlItem_Anexos;
        private LayoutControlItem layoutControlItem_Mensagem;

        #endregion

        #region ================================================== PROPRIEDADES ==================================================

        /// <summary>
        /// Write-only from outside; set by the host before Carregar, read by the handlers to tie
        /// records to the supplier and by Carregar to name the folder.
        /// </summary>
        public clsFornecedor Fornecedor
        {
            private get; set;
        }

        #endregion

        #region ================================================== VARIÁVEIS ==================================================

        /// <summary>
        /// Repository unit plus the fixed ANEXOS\FORNECEDOR\ suffix; stays empty until a Carregar
        /// finds a repository.
        /// </summary>
        private string myCaminho_Base_Anexos = string.Empty;

        private IContainer components = null;

        #endregion

        #region ================================================== CONSTRUTOR ==================================================

        public uscCad_Fornecedor_Anexos()
        {
            InitializeComponent();

            Inicializar_Componentes();

            // The reload event simply runs Carregar again and discards its returned Exception.
            caltarixRepositorioAnexos.CALTARIX_Upload += CaltarixRepositorioAnexos_CALTARIX_Upload;
            caltarixRepositorioAnexos.CALTARIX_Excluir += CaltarixRepositorioAnexos_CALTARIX_Excluir;
            caltarixRepositorioAnexos.CALTARIX_Recarregar += (s, e) => Carregar();
        }

        #endregion

        #region ================================================== REPOSITORIO ==================================================

        /// <summary>
        /// Deletion handler: looks the record up by supplier ID, name, path and extension and
        /// deletes it; any other outcome is reported back through e.Cancelar and
        /// e.Cancelar_Exception.
        /// </summary>
        private void CaltarixRepositorioAnexos_CALTARIX_Excluir(object sender, BriveVan.Componentes.CALTARIXRepositorioAnexos.CALTARIXRepositorioAnexos.CALTARIX_Excluir_EventArgs e)
        {
            try
            {
                CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Logon.String_Conexao);

                clsFornecedor_Anexo objFornecedor_Anexo = new clsFornecedor_Anexo(Sessao.Sessao_Atual, objConexao);
                // A new supplier object carrying just the ID is attached for the lookup, in place
                // of the full Fornecedor.
                objFornecedor_Anexo.Fornecedor = new clsFornecedor(null) { ID = Fornecedor.ID };
                objFornecedor_Anexo.Arquivo = e.Arquivo.Nome;
                objFornecedor_Anexo.Caminho = e.Arquivo.Local;
                objFornecedor_Anexo.Extensao = e.Arquivo.Extensao;

                if (objFornecedor_Anexo.Carregar_Por_Caminho())
                {
                    objFornecedor_Anexo.Excluir();

                    objConexao.Fechar();
                }
                else
                {
                    objConexao.Fechar();

                    // A missing record also cancels, with its own exception, so the caller gets
                    // the same shape of failure as when an error is thrown.
                    e.Cancelar = true;
                    e.Cancelar_Exception = new Exception("Anexo não localizado!");
                }
            }
            catch (Exception ex)
            {
                e.Cancelar = true;
                e.Cancelar_Exception = ex;
            }
        }

        /// <summary>
        /// Upload handler: registers each file the control marks as Sucesso as an attachment record
        /// of the current supplier.
        /// </summary>
        private void CaltarixRepositorioAnexos_CALTARIX_Upload(object sender, BriveVan.Componentes.CALTARIXRepositorioAnexos.CALTARIXRepositorioAnexos.CALTARIX_Upload_EventArgs e)
        {
            if (e.Arquivos == null)
                return;

            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Logon.String_Conexao);

            List<string> lstFalhas = new List<string>();

            foreach (BriveVan.Componentes.Repositorio.UtilRepositorio.clsArquivo objArquivo in e.Arquivos)
            {
                // Files the control marks as failed are skipped without any message.
                if (objArquivo.Sucesso)
                {
                    String strArquivo, strExtensao;

                    // Name and extension are stored separately and joined again in the failure
                    // message.
                    CALTARIX.IO.Diretorio.Pegar_Arquivo_e_Extensao(objArquivo.Arquivo, out strArquivo, out strExtensao);

                    // GRAVAR ANEXO DO FORNECEDOR //

                    clsFornecedor_Anexo objFornecedor_Anexo = new clsFornecedor_Anexo(Sessao.Sessao_Atual, objConexao);
                    objFornecedor_Anexo.Fornecedor = Fornecedor;
                    objFornecedor_Anexo.Arquivo = strArquivo;
                    objFornecedor_Anexo.Extensao = strExtensao;
                    // Every record gets the control's current folder, which is the supplier folder
                    // set in Carregar, not a per-file path.
                    objFornecedor_Anexo.Caminho = caltarixRepositorioAnexos.CALTARIX_Caminho_Completo;

                    try
                    {
                        // A duplicate key means the file is already registered, so it is ignored
                        // and not counted as a failure; any other error is kept with the file name
                        // for the summary.
                        objFornecedor_Anexo.Inserir();
                    }
                    catch (CALTARIX.Exceptions.SQL_Server.ChaveDuplicada_Exception)
                    { }
                    catch (Exception ex)
                    {
                        lstFalhas.Add(strArquivo + strExtensao + " - " + ex.Message);
                    }
                }
            }

            // Closed once after the loop; all inserts share this connection.
            objConexao.Fechar();

            // One warning lists every failure, one per line, after all files are processed.
            if (lstFalhas.Count > 0)
                Exibir_Aviso("Os anexos abaixo subiram para o repositório, mas não foram registrados no fornecedor:" + Environment.NewLine + Environment.NewLine + string.Join(Environment.NewLine, lstFalhas));
        }

        #endregion

        #region ================================================== METODOS ==================================================

        private void Inicializar_Componentes()
        {
            // Start state: message shown and list hidden until Carregar finds a repository.
            layoutControlItem_Mensagem.Visibility = LayoutVisibility.Always;
            layoutControlItem_Anexos.Visibility = LayoutVisibility.Never;
        }

        // CARREGAR //

        public Exception Carregar()
        {
            // Declared outside the try so that finally can close it if an exception leaves it
            // open.
            CALTARIX.ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(Logon.String_Conexao);

                BriveVan.Negocios.Comum.Fornecedor.Fornecedor_Anexos objFornecedor_Anexo = new BriveVan.Negocios.Comum.Fornecedor.Fornecedor_Anexos(Sessao.Sessao_Atual, objConexao);
                objFornecedor_Anexo.Carregar(Fornecedor);

                // The parameter holds a repository ID, not a path; when it is missing the default
                // "" leaves the message panel in place.
                string strCaminhoRepositorio = BriveVan.Objetos.clsParametro.Pegar(objConexao, "ERP_REPOS_ANEXO_FORNECEDOR", "").Valor;

                // VALIDA ACESSO AO REPOSITORIO LOCAL //

                if (!strCaminhoRepositorio.IsNullOrWhiteSpace())
                {
                    BriveVan.Objetos.Repositorio.clsRepositorio_Local objRepositorio_Local = new BriveVan.Objetos.Repositorio.clsRepositorio_Local(
                        Sessao.Sessao_Atual,
                        objConexao
                        );

                    objRepositorio_Local.ID = strCaminhoRepositorio;

                    // If the ID does not load, the path is cleared, so a misconfigured ID behaves
                    // like a missing parameter.
                    if (objRepositorio_Local.Carregar())
                        strCaminhoRepositorio = objRepositorio_Local.Unidade_Completa;
                    else
                        strCaminhoRepositorio = string.Empty;
                }

                // With no path the visibility is left as it was, so after an earlier successful
                // load the list stays visible.
                if (!strCaminhoRepositorio.IsNullOrWhiteSpace())
                {
                    layoutControlItem_Mensagem.Visibility = LayoutVisibility.Never;
                    layoutControlItem_Anexos.Visibility = LayoutVisibility.Always;

                    // Nothing inserts a separator, so Unidade_Completa must end with a backslash;
                    // e.g. R:\REPO\ gives R:\REPO\ANEXOS\FORNECEDOR\ and, for supplier ID 15, a
                    // full path of R:\REPO\ANEXOS\FORNECEDOR\15\.
                    myCaminho_Base_Anexos = strCaminhoRepositorio + @"ANEXOS\FORNECEDOR\";

                    // Clearing first keeps repeated reloads from duplicating entries.
                    caltarixRepositorioAnexos.CALTARIX_Limpar();

                    foreach (BriveVan.Objetos.clsFornecedor_Anexo objAnexo in objFornecedor_Anexo.Anexos)
                    {
                        BriveVan.Componentes.CALTARIXRepositorioAnexos.CALTARIXRepositorioAnexos.clsArquivo objArquivo = new BriveVan.Componentes.CALTARIXRepositorioAnexos.CALTARIXRepositorioAnexos.clsArquivo();
                        objArquivo.Extensao = objAnexo.Extensao;
                        objArquivo.Local = objAnexo.Caminho;
                        objArquivo.Nome = objAnexo.Arquivo;
                        // The record ID rides in Tag, while the delete handler matches by path and
                        // name instead.
                        objArquivo.Tag = objAnexo.ID;

                        caltarixRepositorioAnexos.CALTARIX_Adicionar(objArquivo);
                    }

                    caltarixRepositorioAnexos.CALTARIX_Exibir_Painel_Busca(false);
                    caltarixRepositorioAnexos.CALTARIX_Habilitar_Excluir = true;
                    caltarixRepositorioAnexos.CALTARIX_Modo_Rapido = true;
                    // Upload and delete are switched on here only after a repository has resolved.
                    // The path must be set before CALTARIX_Carregar, so the control loads from the
                    // supplier folder.
                    caltarixRepositorioAnexos.CALTARIX_Caminho_Completo = myCaminho_Base_Anexos + Fornecedor.ID + @"\";
                    caltarixRepositorioAnexos.CALTARIX_Habilitar_Upload = true;
                    caltarixRepositorioAnexos.CALTARIX_Habilitar_Download = true;

                    caltarixRepositorioAnexos.CALTARIX_Carregar();
                }

                // Closed on the success path; the finally check then finds it closed and does
                // nothing.
                objConexao.Fechar();

                return null;
            }
            catch (Exception ex)
            {
                // Errors are returned, not thrown, and the UI is left as far as the load got.
                return ex;
            }
            finally
            {
                // Covers exceptions raised while the connection was still open.
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        // LIMPAR //

        public void Limpar()
        {
            // Empties the list and the path but keeps the visibility and enabled flags from the
            // last load.
            caltarixRepositorioAnexos.CALTARIX_Limpar();

            caltarixRepositorioAnexos.CALTARIX_Caminho_Completo = string.Empty;
        }

        // SALVAR //

        public void Salvar()
        {
        }

        // VALIDAR //

        public void Validar(clsRestricoes objRestricoes)
        {
        }

        #endregion

        #region ================================================== DESIGNER ==================================================

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer defaults describe the unavailable state, with upload and delete off and the
        /// path empty, and Carregar turns them on once a repository resolves; the list item is 255
        /// high at the top and the message item starts below it at y 255.
        /// </summary>
        private void InitializeComponent()
        {
            layoutControl_Anexos = new LayoutControl();
            Root = new LayoutControlGroup();
            caltarixPainelMensagem = new BriveVan.Componentes.CALTARIXPainelMensagem.CALTARIXPainelMensagem();
            caltarixRepositorioAnexos = new BriveVan.Componentes.CALTARIXRepositorioAnexos.CALTARIXRepositorioAnexos();
            layoutControlItem_Anexos = new LayoutControlItem();
            layoutControlItem_Mensagem = new LayoutControlItem();

            ((ISupportInitialize)(layoutControl_Anexos)).BeginInit();
            layoutControl_Anexos.SuspendLayout();
            ((ISupportInitialize)(Root)).BeginInit();
            ((ISupportInitialize)(layoutControlItem_Anexos)).BeginInit();
            ((ISupportInitialize)(layoutControlItem_Mensagem)).BeginInit();
            SuspendLayout();

            // layoutControl_Anexos

            layoutControl_Anexos.Controls.Add(caltarixPainelMensagem);
            layoutControl_Anexos.Controls.Add(caltarixRepositorioAnexos);
            layoutControl_Anexos.Dock = DockStyle.Fill;
            layoutControl_Anexos.Location = new Point(0, 0);
            layoutControl_Anexos.Name = "layoutControl_Anexos";
            layoutControl_Anexos.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(530, 382, 650, 400);
            layoutControl_Anexos.Root = Root;
            layoutControl_Anexos.Size = new Size(698, 511);
            layoutControl_Anexos.TabIndex = 12;
            layoutControl_Anexos.Text = "layoutControl1";

            // Root

            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new BaseLayoutItem[] { layoutControlItem_Anexos, layoutControlItem_Mensagem });
            Root.Name = "Root";
            Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            Root.Size = new Size(698, 511);
            Root.TextVisible = false;

            // caltarixPainelMensagem

            caltarixPainelMensagem.BackColor = SystemColors.Info;
            caltarixPainelMensagem.CALTARIX_Mensagem = "Recurso Indisponível. O serviço de repositório não está configurado ou disponível no servidor.";
            caltarixPainelMensagem.CALTARIX_Mensagem_Fonte = new Font("Tahoma", 8.25F);
            caltarixPainelMensagem.CALTARIX_Mensagem_ForeColor = Color.FromArgb(40, 40, 40);
            caltarixPainelMensagem.Location = new Point(2, 257);
            caltarixPainelMensagem.Margin = new System.Windows.Forms.Padding(2);
            caltarixPainelMensagem.Name = "caltarixPainelMensagem";
            caltarixPainelMensagem.Size = new Size(694, 252);
            caltarixPainelMensagem.TabIndex = 11;

            // caltarixRepositorioAnexos

            caltarixRepositorioAnexos.CALTARIX_Caminho_Completo = "";
            caltarixRepositorioAnexos.CALTARIX_Exibir_Toolbar = true;
            caltarixRepositorioAnexos.CALTARIX_Habilitar_Download = true;
            caltarixRepositorioAnexos.CALTARIX_Habilitar_Excluir = false;
            caltarixRepositorioAnexos.CALTARIX_Habilitar_Upload = false;
            caltarixRepositorioAnexos.CALTARIX_Modo_Rapido = false;
            caltarixRepositorioAnexos.Location = new Point(2, 2);
            caltarixRepositorioAnexos.Name = "caltarixRepositorioAnexos";
            caltarixRepositorioAnexos.Size = new Size(694, 251);
            caltarixRepositorioAnexos.TabIndex = 10;

            // layoutControlItem_Anexos

            layoutControlItem_Anexos.Control = caltarixRepositorioAnexos;
            layoutControlItem_Anexos.Location = new Point(0, 0);
            layoutControlItem_Anexos.Name = "layoutControlItem_Anexos";
            layoutControlItem_Anexos.Size = new Size(698, 255);
            layoutControlItem_Anexos.TextVisible = false;

            // layoutControlItem_Mensagem

            layoutControlItem_Mensagem.Control = caltarixPainelMensagem;
            layoutControlItem_Mensagem.Location = new Point(0, 255);
            layoutControlItem_Mensagem.Name = "layoutControlItem_Mensagem";
            layoutControlItem_Mensagem.Size = new Size(698, 256);
            layoutControlItem_Mensagem.TextVisible = false;

            // uscCad_Fornecedor_Anexos

            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(layoutControl_Anexos);
            Name = "uscCad_Fornecedor_Anexos";
            Size = new Size(698, 511);

            ((ISupportInitialize)(layoutControl_Anexos)).EndInit();
            layoutControl_Anexos.ResumeLayout(false);
            ((ISupportInitialize)(Root)).EndInit();
            ((ISupportInitialize)(layoutControlItem_Anexos)).EndInit();
            ((ISupportInitialize)(layoutControlItem_Mensagem)).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }

    #endregion
}
