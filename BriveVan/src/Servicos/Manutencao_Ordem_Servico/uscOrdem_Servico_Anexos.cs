/*
 * Shows a service order's attachments in a repository browser and keeps the order's attachment
 * records in step with the files the browser uploads or deletes. Either Carregar overload stores
 * the order and hands its attachment list to _Carregar. _Carregar resolves the repository root
 * from the ERP_REPOS_ANEXO_ORDEM_SERVICO parameter, and only when that gives a non-blank path does
 * it swap the message panel for the browser, fill the browser and point it at the order's folder.
 * The upload, delete and reload handlers all work on myOrdem_Servico, so a Carregar call has to
 * come first. Each handler opens its own connection from the logon connection string.
 */
#region USINGS

using CALTARIX;
using CALTARIX.Exceptions.SQL_Server;
using CALTARIX.Extensions;
using CALTARIX.IO;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Repositorio;
using BriveVan.Negocios.Servicos.Ordem_Servico;
using BriveVan.Objetos;
using BriveVan.Objetos.Repositorio;
using clsSessao = BriveVan.Objetos.clsSessao;
using BriveVan.Servicos.Manutencao_Ordem_Servico;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BriveVan.Componentes.CALTARIXRepositorioAnexos;

#endregion

namespace BriveVan.Servicos.Manutencao_Ordem_Servico
{
    public class uscOrdem_Servico_Anexos : XtraUserControl
    {
        #region COMPONENTES
        /// <summary>
        /// Browser control; _Carregar sets its CALTARIX_Caminho_Completo to the order's folder, and
        /// the upload handler stores that folder as each new record's Caminho.
        /// </summary>
        private CALTARIXRepositorioAnexos caltarixRepositorioAnexos;
        private LayoutControl layoutControl_Anexos;
        private LayoutControlGroup Root;
        private LayoutControlItem layoutControlItem_Anexos;
        private BriveVan.Componentes.CALTARIXPainelMensagem.CALTARIXPainelMensagem caltarixPainelMensagem;
        private LayoutControlItem layoutControlItem_Mensagem;
        private IContainer components = null;
        #endregion

        #region PROPRIEDADES
        /// <summary>
        /// Order whose attachments are shown; set by both Carregar overloads and used as the owner
        /// for inserts, lookups and reloads.
        /// </summary>
        private clsOrdem_Servico myOrdem_Servico { get; set; }
        /// <summary>
        /// Attachment base folder, the repository root followed by ANEXOS\OS\.
        /// </summary>
        private string myCaminho_Base_Anexos = string.Empty;
        #endregion

        public uscOrdem_Servico_Anexos()
        {
            this.InitializeComponent();
            this.Inicializar_Componentes();
            this.caltarixRepositorioAnexos.CALTARIX_Upload += CaltarixRepositorioAnexos_CALTARIX_Upload;
            this.caltarixRepositorioAnexos.CALTARIX_Excluir += CaltarixRepositorioAnexos_CALTARIX_Excluir;
            // Reload reads the attachments again from the database with a fresh connection,
            // through the first Carregar overload.
            this.caltarixRepositorioAnexos.CALTARIX_Recarregar += (s, e) => 
            {
                ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                this.Carregar(objConexao, myOrdem_Servico);
                objConexao.Fechar();
            };
        }

        /// <summary>
        /// Finds the record by order ID plus the file's name, path and extension, then deletes it.
        /// If no record matches, or anything throws, it sets Cancelar and puts the reason in
        /// Cancelar_Exception for the browser.
        /// </summary>
        private void CaltarixRepositorioAnexos_CALTARIX_Excluir(object sender, CALTARIXRepositorioAnexos.CALTARIX_Excluir_EventArgs e)
        {
            try
            {
                ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                clsOrdem_Servico_Anexo objOrdem_Servico_Anexo = new clsOrdem_Servico_Anexo(Util.Sessao.Sessao_Atual, objConexao);
                // Only the ID is copied, onto a new order object built with a null session.
                objOrdem_Servico_Anexo.Ordem_Servico = new clsOrdem_Servico((clsSessao)null) { ID = myOrdem_Servico.ID };
                objOrdem_Servico_Anexo.Arquivo = e.Arquivo.Nome;
                objOrdem_Servico_Anexo.Caminho = e.Arquivo.Local;
                objOrdem_Servico_Anexo.Extensao = e.Arquivo.Extensao;
                if (objOrdem_Servico_Anexo.Carregar_Por_Caminho())
                {
                    objOrdem_Servico_Anexo.Excluir();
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
                e.Cancelar = true;
                e.Cancelar_Exception = ex;
            }
        }

        /// <summary>
        /// Registers each file the browser reports as uploaded. Files with Sucesso false are
        /// skipped, and a null list does nothing. A duplicate key is ignored, so a file that is
        /// already registered adds no error. Other insert failures are collected and shown in one
        /// warning after the connection is closed.
        /// </summary>
        private void CaltarixRepositorioAnexos_CALTARIX_Upload(object sender, CALTARIXRepositorioAnexos.CALTARIX_Upload_EventArgs e)
        {
            if (e.Arquivos == null)
                return;
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            List<string> list_Erros = new List<string>();
            foreach (UtilRepositorio.clsArquivo arquivo in e.Arquivos)
            {
                if (arquivo.Sucesso)
                {
                    // Splits the uploaded path into name and extension; both are stored separately
                    // and joined again for the error line.
                    Diretorio.Pegar_Arquivo_e_Extensao(arquivo.Arquivo, out string myArquivo, out string myExtensao);
                    clsOrdem_Servico_Anexo objOrdem_Servico_Anexo = new clsOrdem_Servico_Anexo(Util.Sessao.Sessao_Atual, objConexao);
                    objOrdem_Servico_Anexo.Ordem_Servico = myOrdem_Servico;
                    objOrdem_Servico_Anexo.Arquivo = myArquivo;
                    objOrdem_Servico_Anexo.Extensao = myExtensao;
                    // The stored path is the browser's current folder (the order folder set in
                    // _Carregar), not the uploaded file's own location.
                    objOrdem_Servico_Anexo.Caminho = this.caltarixRepositorioAnexos.CALTARIX_Caminho_Completo;
                    try
                    {
                        objOrdem_Servico_Anexo.Inserir();
                    }
                    catch (ChaveDuplicada_Exception)
                    {
                    }
                    catch (Exception ex)
                    {
                        list_Erros.Add($"{myArquivo+myExtensao} - " + ex.Message);
                    }
                }
            }
            objConexao.Fechar();

            // One line per failed file, formatted as name plus extension, a dash, then the
            // exception message.
            if (list_Erros.Count > 0)
                Util.Mensagem.Exibir_Aviso("Os anexos abaixo subiram para o repositório, mas não foram registrados na ordem de serviço:" + Environment.NewLine + Environment.NewLine + String.Join(Environment.NewLine, list_Erros));
        }

        #region INICIALIZAR COMPONENTES

        /// <summary>
        /// Starts on the message panel with the browser hidden; _Carregar reverses this only when a
        /// repository path resolves.
        /// </summary>
        private void Inicializar_Componentes()
        {
            this.layoutControlItem_Mensagem.Visibility = LayoutVisibility.Always;
            this.layoutControlItem_Anexos.Visibility = LayoutVisibility.Never;
        }

        #endregion


        /// <summary>
        /// Loads the order's attachments from the database, then fills the browser, with the busy
        /// state set around the work.
        /// </summary>
        public void Carregar(ConexaoSqlClient objConexao, clsOrdem_Servico objOrdem_Servico)
        {
            this.CALTARIX_Trabalho_Iniciar();        
            this.myOrdem_Servico = objOrdem_Servico;

            Ordem_Servico_Anexos objOrdem_Servico_Anexos = new Ordem_Servico_Anexos(Util.Sessao.Sessao_Atual, objConexao);
            objOrdem_Servico_Anexos.Carregar(myOrdem_Servico);

            _Carregar(objConexao, objOrdem_Servico_Anexos);

            this.CALTARIX_Trabalho_Descansar();
        }

        /// <summary>
        /// Uses the attachments already held by the order aggregate, with no query. Returns the
        /// exception instead of throwing, or null on success, and the finally block always ends the
        /// busy state.
        /// </summary>
        public Exception Carregar(ConexaoSqlClient objConexao, Ordem_Servico objOrdem_Servico)
        {
            try            
            {
                this.CALTARIX_Trabalho_Iniciar();
                this.myOrdem_Servico = objOrdem_Servico.Cabecalho.Ordem_Servico;

                _Carregar(objConexao, objOrdem_Servico.Anexos);

                return null;
            }
            catch (Exception e) 
            {
                return e;
            }
            finally
            {
                this.CALTARIX_Trabalho_Descansar();
            }
        }

        private void _Carregar(ConexaoSqlClient objConexao, Ordem_Servico_Anexos objAnexos)
        {
            // The parameter's value is used as the ID of a local repository record, not as a path.
            string myCaminho_Repositorio = clsParametro.Pegar(objConexao, "ERP_REPOS_ANEXO_ORDEM_SERVICO", "").Valor;
            if (!myCaminho_Repositorio.IsNullOrWhiteSpace())
            {
                clsRepositorio_Local objRepositorio_Local = new clsRepositorio_Local(Util.Sessao.Sessao_Atual, objConexao);
                objRepositorio_Local.ID = myCaminho_Repositorio;
                // A loaded record supplies the root drive path; a missing one blanks the path, so
                // the step below is skipped.
                if(objRepositorio_Local.Carregar())
                    myCaminho_Repositorio = objRepositorio_Local.Unidade_Completa;
                else
                    myCaminho_Repositorio = string.Empty;
            }

            // When the path is blank nothing changes: visibility and any earlier browser contents
            // stay as they were.
            if (!myCaminho_Repositorio.IsNullOrWhiteSpace())
            {
                this.layoutControlItem_Mensagem.Visibility = LayoutVisibility.Never;
                this.layoutControlItem_Anexos.Visibility = LayoutVisibility.Always;

                // Plain concatenation, so a root of R:\ gives R:\ANEXOS\OS\, and for order 42 the
                // browser folder becomes R:\ANEXOS\OS\42\.
                myCaminho_Base_Anexos = myCaminho_Repositorio + "ANEXOS\\OS\\";

                // Cleared first so that a reload does not list the same attachments twice.
                caltarixRepositorioAnexos.CALTARIX_Limpar();

                foreach (clsOrdem_Servico_Anexo objOrdem_Servico_Anexo in objAnexos.Anexos)
                {
                    var clsRepArquivo = new CALTARIXRepositorioAnexos.clsArquivo();
                    clsRepArquivo.Extensao = objOrdem_Servico_Anexo.Extensao;
                    clsRepArquivo.Local = objOrdem_Servico_Anexo.Caminho;
                    clsRepArquivo.Nome = objOrdem_Servico_Anexo.Arquivo;
                    // Tag carries the record ID of the attachment.
                    clsRepArquivo.Tag = objOrdem_Servico_Anexo.ID;

                    caltarixRepositorioAnexos.CALTARIX_Adicionar(clsRepArquivo);
                }

                // These settings are applied before CALTARIX_Carregar, which comes last. Upload
                // and delete, off in the designer, are switched on here.
                caltarixRepositorioAnexos.CALTARIX_Exibir_Painel_Busca(false);
                caltarixRepositorioAnexos.CALTARIX_Habilitar_Excluir = true;
                caltarixRepositorioAnexos.CALTARIX_Modo_Rapido = true;
                caltarixRepositorioAnexos.CALTARIX_Caminho_Completo = myCaminho_Base_Anexos + myOrdem_Servico.ID + "\\";
                caltarixRepositorioAnexos.CALTARIX_Habilitar_Upload = true;
                caltarixRepositorioAnexos.CALTARIX_Habilitar_Download = true;
                caltarixRepositorioAnexos.CALTARIX_Carregar();
            }
        }

        #region DESIGNER

        /// <summary>
        /// Disposes designer-created components before the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout stacks the browser above the message panel, each 241 pixels high;
        /// Inicializar_Componentes and _Carregar toggle which one is visible.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl_Anexos = new LayoutControl();
            this.Root = new LayoutControlGroup();
            this.caltarixPainelMensagem = new BriveVan.Componentes.CALTARIXPainelMensagem.CALTARIXPainelMensagem();
            this.caltarixRepositorioAnexos = new CALTARIXRepositorioAnexos();
            this.layoutControlItem_Anexos = new LayoutControlItem();
            this.layoutControlItem_Mensagem = new LayoutControlItem();
            ((ISupportInitialize)this.layoutControl_Anexos).BeginInit();
            this.layoutControl_Anexos.SuspendLayout();
            ((ISupportInitialize)this.Root).BeginInit();
            ((ISupportInitialize)this.layoutControlItem_Anexos).BeginInit();
            ((ISupportInitialize)this.layoutControlItem_Mensagem).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Anexos
            // 
            this.layoutControl_Anexos.Controls.Add(this.caltarixPainelMensagem);
            this.layoutControl_Anexos.Controls.Add(this.caltarixRepositorioAnexos);
            this.layoutControl_Anexos.Dock = DockStyle.Fill;
            this.layoutControl_Anexos.Location = new Point(0, 0);
            this.layoutControl_Anexos.Name = "layoutControl_Anexos";
            this.layoutControl_Anexos.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(530, 382, 650, 400);
            this.layoutControl_Anexos.Root = this.Root;
            this.layoutControl_Anexos.Size = new Size(802, 482);
            this.layoutControl_Anexos.TabIndex = 11;
            this.layoutControl_Anexos.Text = "layoutControl1";
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlItem_Anexos,
            this.layoutControlItem_Mensagem});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new Size(802, 482);
            this.Root.TextVisible = false;
            // 
            // caltarixPainelMensagem
            // 
            this.caltarixPainelMensagem.BackColor = SystemColors.Info;
            this.caltarixPainelMensagem.CALTARIX_Mensagem = "Recurso Indisponível. O serviço de repositório não está configurado ou disponível no servidor.";
            this.caltarixPainelMensagem.Location = new Point(2, 243);
            this.caltarixPainelMensagem.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixPainelMensagem.Name = "caltarixPainelMensagem";
            this.caltarixPainelMensagem.Size = new Size(798, 237);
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
            this.caltarixRepositorioAnexos.Location = new Point(2, 2);
            this.caltarixRepositorioAnexos.Name = "caltarixRepositorioAnexos";
            this.caltarixRepositorioAnexos.Size = new Size(798, 237);
            this.caltarixRepositorioAnexos.TabIndex = 10;
            // 
            // layoutControlItem_Anexos
            // 
            this.layoutControlItem_Anexos.Control = this.caltarixRepositorioAnexos;
            this.layoutControlItem_Anexos.Location = new Point(0, 0);
            this.layoutControlItem_Anexos.Name = "layoutControlItem_Anexos";
            this.layoutControlItem_Anexos.Size = new Size(802, 241);
            this.layoutControlItem_Anexos.TextSize = new Size(0, 0);
            this.layoutControlItem_Anexos.TextVisible = false;
            // 
            // layoutControlItem_Mensagem
            // 
            this.layoutControlItem_Mensagem.Control = this.caltarixPainelMensagem;
            this.layoutControlItem_Mensagem.Location = new Point(0, 241);
            this.layoutControlItem_Mensagem.Name = "layoutControlItem_Mensagem";
            this.layoutControlItem_Mensagem.Size = new Size(802, 241);
            this.layoutControlItem_Mensagem.TextSize = new Size(0, 0);
            this.layoutControlItem_Mensagem.TextVisible = false;
            // 
            // uscOrdem_Servico_Anexos
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl_Anexos);
            this.Name = "uscPedido_Compra_Anexos";
            this.Size = new Size(802, 482);
            ((ISupportInitialize)this.layoutControl_Anexos).EndInit();
            this.layoutControl_Anexos.ResumeLayout(false);
            ((ISupportInitialize)this.Root).EndInit();
            ((ISupportInitialize)this.layoutControlItem_Anexos).EndInit();
            ((ISupportInitialize)this.layoutControlItem_Mensagem).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
