/*
 * Shows the file attachments of a quality certificate inside a repository browser, with a message
 * panel shown instead when the repository location cannot be resolved. Carregar stores the
 * certificate, loads its attachment records and fills the browser with one entry per record,
 * pointing it at a folder for that certificate. The browser's upload, delete and reload events
 * come back to the handlers here. Each handler opens its own connection from the logon connection
 * string, so database rows follow the files: uploads insert rows, deletes remove the matching row,
 * and reload runs Carregar again. The handlers read myCertificado, so Carregar must run first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CALTARIX.Extensions;
using BriveVan.Componentes.Extensoes;
using static BriveVan.Componentes.CALTARIXRepositorioAnexos.CALTARIXRepositorioAnexos;

namespace BriveVan._Especifico.IXTEREL
{
    public class uscCertificado_Anexos : DevExpress.XtraEditors.XtraUserControl
    {
        private BriveVan.Componentes.CALTARIXRepositorioAnexos.CALTARIXRepositorioAnexos caltarixRepositorioAnexos;
        private DevExpress.XtraLayout.LayoutControl layoutControl_Anexos;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Anexos;

        /// <summary>
        /// Carregar sets this field, and the upload, delete and reload handlers read it.
        /// </summary>
        public clsCertificado_Qualidade_Doc myCertificado { get; set; }
        /// <summary>
        /// Holds the repository root plus a fixed subfolder; the certificate ID is appended to it
        /// when the browser's folder is set.
        /// </summary>
        private string myCaminho_Base_Anexos = string.Empty;

        private BriveVan.Componentes.CALTARIXPainelMensagem.CALTARIXPainelMensagem caltarixPainelMensagem;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Mensagem;

        private System.ComponentModel.IContainer components = null;

        public uscCertificado_Anexos()
        {
            InitializeComponent();
            Inicializar_Componentes();

            // The handlers are attached after both initialization steps, so the events are wired
            // before any Carregar call.
            caltarixRepositorioAnexos.CALTARIX_Upload += CaltarixRepositorioAnexos_CALTARIX_Upload;
            caltarixRepositorioAnexos.CALTARIX_Excluir += CaltarixRepositorioAnexos_CALTARIX_Excluir;
            // Reload rebuilds the list from the database for the current certificate, using a
            // connection opened and closed just for this.
            caltarixRepositorioAnexos.CALTARIX_Recarregar += (s, e) =>
            {
                CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                Carregar(objConexao, myCertificado);

                objConexao.Fechar();
            };
        }

        /// <summary>
        /// Tells the browser whether a delete went through by setting e.Cancelar and
        /// e.Cancelar_Exception when it did not.
        /// </summary>
        private void CaltarixRepositorioAnexos_CALTARIX_Excluir(object sender, CALTARIX_Excluir_EventArgs e)
        {
            try
            {
                CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                clsCertificado_Anexos objAnexo = new clsCertificado_Anexos(Util.Sessao.Sessao_Atual, objConexao);
                // The lookup needs only the certificate key plus the file name, folder and
                // extension, so the certificate here is a stub that holds just the ID and a null
                // session.
                objAnexo.Certificado = new clsCertificado_Qualidade_Doc((BriveVan.Objetos.clsSessao)null) { ID = myCertificado.ID };
                objAnexo.Arquivo = e.Arquivo.Nome;
                objAnexo.Caminho = e.Arquivo.Local;
                objAnexo.Extensao = e.Arquivo.Extensao;

                // When no row matches, the connection is closed and the delete is cancelled with a
                // "not found" exception.
                if (objAnexo.Carregar_Por_Caminho())
                {
                    objAnexo.Excluir();

                    objConexao.Fechar();
                }
                else
                {
                    objConexao.Fechar();
                    e.Cancelar = true;
                    e.Cancelar_Exception = new Exception("Anexo não localizado!");
                }
            }
            catch (Exception ex)
            {
                // Any exception raised while loading or deleting the row also cancels the delete
                // and passes that exception to the browser.
                e.Cancelar = true;
                e.Cancelar_Exception = ex;
            }
        }

        private void CaltarixRepositorioAnexos_CALTARIX_Upload(object sender, CALTARIX_Upload_EventArgs e)
        {
            // Files whose upload failed (Sucesso false) are skipped and get no row.
            if (e.Arquivos == null)
                return;

            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            List<string> mensagensErro = new List<string>();   // coleta os nomes que falharam

            foreach (Componentes.Repositorio.UtilRepositorio.clsArquivo objArquivo in e.Arquivos)
            {
                if (objArquivo.Sucesso) // arquivos que chegaram no servidor
                {
                    // The file name is split into a name and an extension so the row stores them
                    // as separate fields.
                    CALTARIX.IO.Diretorio.Pegar_Arquivo_e_Extensao(objArquivo.Arquivo, out string arquivo, out string extensao);

                    clsCertificado_Anexos objTexto = new clsCertificado_Anexos(Util.Sessao.Sessao_Atual, objConexao);
                    objTexto.Certificado = myCertificado;
                    objTexto.Arquivo = arquivo;
                    objTexto.Extensao = extensao;
                    // The recorded folder is the browser's current path, which _Carregar set to
                    // the base folder plus the certificate ID and a trailing backslash.
                    objTexto.Caminho = caltarixRepositorioAnexos.CALTARIX_Caminho_Completo;

                    try
                    {
                        objTexto.Inserir();
                    }
                    catch (CALTARIX.Exceptions.SQL_Server.ChaveDuplicada_Exception)
                    {
                        ;
                    }
                    catch (Exception ex)
                    {
                        // Any other failure is collected as name, extension and message, so a
                        // single warning after the loop lists them all.
                        mensagensErro.Add($"{arquivo}{extensao} - {ex.Message}");
                    }
                }
            }

            objConexao.Fechar();

            // The warning appears only when at least one row failed to insert.
            if (mensagensErro.Count > 0)
                Util.Mensagem.Exibir_Aviso(
                    "Os anexos abaixo subiram para o repositório, mas não foram registrados no certificado:" +
                    Environment.NewLine +
                    Environment.NewLine +
                    string.Join(Environment.NewLine, mensagensErro));

        }


        /// <summary>
        /// Starts with the message panel visible and the browser hidden; _Carregar swaps them only
        /// when the repository location resolves.
        /// </summary>
        private void Inicializar_Componentes()
        {
            layoutControlItem_Mensagem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            layoutControlItem_Anexos.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }

        public void Carregar(CALTARIX.ConexaoSqlClient objConexao, clsCertificado_Qualidade_Doc objCertificado)
        {
            // The loading work sits between the two CALTARIX_Trabalho calls, which must stay
            // paired around it.
            this.CALTARIX_Trabalho_Iniciar();

            myCertificado = objCertificado;
            Certificado_Anexos objAnexos = new Certificado_Anexos(Util.Sessao.Sessao_Atual, objConexao);
            objAnexos.Carregar(myCertificado);

            _Carregar(objConexao, objAnexos);

            this.CALTARIX_Trabalho_Descansar();
        }

        private void _Carregar(CALTARIX.ConexaoSqlClient objConexao, Certificado_Anexos objAnexos)
        {
            // The repository is looked up by this fixed key. The key is replaced by the
            // repository's Unidade_Completa when that record loads, or by an empty string when it
            // does not, and that result decides which panel is shown below.
            string repositorio_id = "C5AEC467-408B-4ECD-BA5B-E7A2F028D1D5";

            if (!repositorio_id.IsNullOrWhiteSpace())
            {
                BriveVan.Objetos.Repositorio.clsRepositorio_Local objRepositorio_Local = new BriveVan.Objetos.Repositorio.clsRepositorio_Local(Util.Sessao.Sessao_Atual, objConexao);

                objRepositorio_Local.ID = repositorio_id;
                if (objRepositorio_Local.Carregar())
                    repositorio_id = objRepositorio_Local.Unidade_Completa;
                else
                    repositorio_id = string.Empty;
            }

            if (!repositorio_id.IsNullOrWhiteSpace())
            {
                layoutControlItem_Mensagem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutControlItem_Anexos.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

                // For example, a certificate with ID 42 gets the browser path base +
                // "ANEXOS\CERTIFICADOS IXTEREL\" + "42\".
                myCaminho_Base_Anexos = repositorio_id + "ANEXOS\\CERTIFICADOS IXTEREL\\";
                // The list is cleared before entries are added, so a reload does not duplicate
                // them.
                caltarixRepositorioAnexos.CALTARIX_Limpar();

                foreach (clsCertificado_Anexos objAnexo in objAnexos.Anexos)
                {
                    Componentes.CALTARIXRepositorioAnexos.CALTARIXRepositorioAnexos.clsArquivo caltarixArquivo =
                        new Componentes.CALTARIXRepositorioAnexos.CALTARIXRepositorioAnexos.clsArquivo();

                    caltarixArquivo.Extensao = objAnexo.Extensao;
                    caltarixArquivo.Local = objAnexo.Caminho;
                    caltarixArquivo.Nome = objAnexo.Arquivo;
                    // Tag carries the database ID, so each displayed file stays tied to its
                    // attachment row.
                    caltarixArquivo.Tag = objAnexo.ID;

                    caltarixRepositorioAnexos.CALTARIX_Adicionar(caltarixArquivo);
                }

                caltarixRepositorioAnexos.CALTARIX_Exibir_Painel_Busca(false);
                // Delete and upload, both off in the designer defaults, are turned on only here,
                // that is, only once a repository location has been found.
                caltarixRepositorioAnexos.CALTARIX_Habilitar_Excluir = true;
                caltarixRepositorioAnexos.CALTARIX_Modo_Rapido = true;
                caltarixRepositorioAnexos.CALTARIX_Caminho_Completo = myCaminho_Base_Anexos + myCertificado.ID + "\\";
                caltarixRepositorioAnexos.CALTARIX_Habilitar_Upload = true;
                caltarixRepositorioAnexos.CALTARIX_Habilitar_Download = true;
                caltarixRepositorioAnexos.CALTARIX_Carregar();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// The designer places the browser in the top half and the message panel in the bottom
        /// half, each 241 pixels high in an 802 by 482 layout; which one the user sees depends on
        /// visibility, not position.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl_Anexos = new DevExpress.XtraLayout.LayoutControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.caltarixPainelMensagem = new BriveVan.Componentes.CALTARIXPainelMensagem.CALTARIXPainelMensagem();
            this.caltarixRepositorioAnexos = new BriveVan.Componentes.CALTARIXRepositorioAnexos.CALTARIXRepositorioAnexos();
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
            this.layoutControl_Anexos.Controls.Add(this.caltarixPainelMensagem);
            this.layoutControl_Anexos.Controls.Add(this.caltarixRepositorioAnexos);
            this.layoutControl_Anexos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Anexos.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Anexos.Name = "layoutControl_Anexos";
            this.layoutControl_Anexos.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(530, 382, 650, 400);
            this.layoutControl_Anexos.Root = this.Root;
            this.layoutControl_Anexos.Size = new System.Drawing.Size(802, 482);
            this.layoutControl_Anexos.TabIndex = 11;
            this.layoutControl_Anexos.Text = "layoutControl1";
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Anexos,
            this.layoutControlItem_Mensagem});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(802, 482);
            this.Root.TextVisible = false;
            // 
            // caltarixPainelMensagem
            // 
            this.caltarixPainelMensagem.BackColor = System.Drawing.SystemColors.Info;
            this.caltarixPainelMensagem.CALTARIX_Mensagem = "Recurso Indisponível. O serviço de repositório não está configurado ou disponível" +
                " no servidor.";
            this.caltarixPainelMensagem.CALTARIX_Mensagem_Fonte = new System.Drawing.Font("Tahoma", 8.25F);
            this.caltarixPainelMensagem.CALTARIX_Mensagem_ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.caltarixPainelMensagem.Location = new System.Drawing.Point(2, 243);
            this.caltarixPainelMensagem.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixPainelMensagem.Name = "caltarixPainelMensagem";
            this.caltarixPainelMensagem.Size = new System.Drawing.Size(798, 237);
            this.caltarixPainelMensagem.TabIndex = 11;
            // 
            // caltarixRepositorioAnexos
            // 
            this.caltarixRepositorioAnexos.CALTARIX_Caminho_Completo = "";
            this.caltarixRepositorioAnexos.CALTARIX_Exibir_Toolbar = true;
            this.caltarixRepositorioAnexos.CALTARIX_Habilitar_Download = true;
            this.caltarixRepositorioAnexos.CALTARIX_Habilitar_Excluir = false;
            this.caltarixRepositorioAnexos.CALTARIX_Habilitar_Upload = false;
            this.caltarixRepositorioAnexos.CALTARIX_Modo_Rapido = false;
            this.caltarixRepositorioAnexos.Location = new System.Drawing.Point(2, 2);
            this.caltarixRepositorioAnexos.Name = "caltarixRepositorioAnexos";
            this.caltarixRepositorioAnexos.Size = new System.Drawing.Size(798, 237);
            this.caltarixRepositorioAnexos.TabIndex = 10;
            // 
            // layoutControlItem_Anexos
            // 
            this.layoutControlItem_Anexos.Control = this.caltarixRepositorioAnexos;
            this.layoutControlItem_Anexos.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Anexos.Name = "layoutControlItem_Anexos";
            this.layoutControlItem_Anexos.Size = new System.Drawing.Size(802, 241);
            this.layoutControlItem_Anexos.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Anexos.TextVisible = false;
            // 
            // layoutControlItem_Mensagem
            // 
            this.layoutControlItem_Mensagem.Control = this.caltarixPainelMensagem;
            this.layoutControlItem_Mensagem.Location = new System.Drawing.Point(0, 241);
            this.layoutControlItem_Mensagem.Name = "layoutControlItem_Mensagem";
            this.layoutControlItem_Mensagem.Size = new System.Drawing.Size(802, 241);
            this.layoutControlItem_Mensagem.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Mensagem.TextVisible = false;
            // 
            // uscCertificado_Anexos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl_Anexos);
            this.Name = "uscPedido_Compra_Anexos";
            this.Size = new System.Drawing.Size(802, 482);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Anexos)).EndInit();
            this.layoutControl_Anexos.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Anexos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Mensagem)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
