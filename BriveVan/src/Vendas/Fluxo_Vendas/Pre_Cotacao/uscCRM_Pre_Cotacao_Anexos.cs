/*
 * Shows and manages the attachments of one pre-quote. Carregar stores the pre-quote, loads its
 * attachment rows and hands them to _Carregar. _Carregar turns a parameter into a repository path;
 * if that works, the attachment panel replaces the message panel and is filled with the rows. The
 * constructor wires the repository component's upload, delete and reload events. Upload inserts a
 * row for each file, delete looks the row up before removing it, and reload runs Carregar again.
 * All handlers read myCRM_Pre_Cotacao, which only Carregar sets, so Carregar must run before any
 * of these events.
 */
using CALTARIX;
using CALTARIX.Extensions;
using CALTARIX.IO;
using BriveVan.Componentes.CALTARIXRepositorioAnexos;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Vendas.Pre_Cotacao;
using BriveVan.Objetos;
using BriveVan.Objetos.Repositorio;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using static BriveVan.Componentes.CALTARIXRepositorioAnexos.CALTARIXRepositorioAnexos;

namespace BriveVan.Vendas.Fluxo_Vendas.Pre_Cotacao
{
    public class uscCRM_Pre_Cotacao_Anexos : DevExpress.XtraEditors.XtraUserControl
    {
        CALTARIXRepositorioAnexos caltarixRepositorioAnexos;
        LayoutControl layoutControl_Anexos;
        LayoutControlGroup Root;
        LayoutControlItem layoutControlItem_Anexos;
        BriveVan.Componentes.CALTARIXPainelMensagem.CALTARIXPainelMensagem caltarixPainelMensagem;
        LayoutControlItem layoutControlItem_Mensagem;
        /// <summary>
        /// Folder under the resolved repository unit that holds every pre-quote's subfolder; set in
        /// _Carregar.
        /// </summary>
        string myCaminho_Base_Anexos = string.Empty;
        /// <summary>
        /// Null until Carregar runs; the handlers take the pre-quote and its ID from here.
        /// </summary>
        clsCRM_Pre_Cotacao myCRM_Pre_Cotacao { get; set; }

        //Início - Área de variáveis do Windows Form Designer
        System.ComponentModel.IContainer components = null;

        public uscCRM_Pre_Cotacao_Anexos()
        {
            // The designer fields must exist before Inicializar_Componentes and the event
            // subscriptions below use them.
            this.InitializeComponent();
            this.Inicializar_Componentes();

            caltarixRepositorioAnexos.CALTARIX_Upload += this.CaltarixRepositorioAnexos_CALTARIX_Upload;
            caltarixRepositorioAnexos.CALTARIX_Excluir += this.CaltarixRepositorioAnexos_CALTARIX_Excluir;

            //Vincular Botão Recarregar
            caltarixRepositorioAnexos.CALTARIX_Recarregar += (s, e) =>
            {
                // Reload opens its own connection, reloads the last pre-quote given to Carregar,
                // then closes the connection.
                var conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                this.Carregar(conexao, this.myCRM_Pre_Cotacao);
                conexao.Fechar();
            };
        }

        /// <summary>
        /// Reports failure back to the component through e.Cancelar and e.Cancelar_Exception, both
        /// when the row is missing and when any exception is thrown.
        /// </summary>
        private void CaltarixRepositorioAnexos_CALTARIX_Excluir(object sender, CALTARIX_Excluir_EventArgs e)
        {
            try
            {
                var conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                var objAnexo = new clsCRM_Pre_Cotacao_Anexo(Util.Sessao.Sessao_Atual, conexao);
                // The lookup only needs the pre-quote ID, so a bare pre-quote with a null session
                // is built instead of reusing the loaded one.
                objAnexo.CRM_Pre_Cotacao = new clsCRM_Pre_Cotacao((BriveVan.Objetos.clsSessao)null) { ID = this.myCRM_Pre_Cotacao.ID };
                objAnexo.Arquivo = e.Arquivo.Nome;
                objAnexo.Caminho = e.Arquivo.Local;
                objAnexo.Extensao = e.Arquivo.Extensao;
                // Finds the row from the pre-quote ID, name, path and extension set above; only a
                // found row is deleted.
                if (objAnexo.Carregar_Por_Caminho())
                {
                    objAnexo.Excluir();
                    conexao.Fechar();
                }
                else
                {
                    conexao.Fechar();
                    e.Cancelar = true;
                    e.Cancelar_Exception = new Exception($"Anexo não localizado!");
                    return;
                }
            }
            catch (Exception ex)
            {
                e.Cancelar = true;
                e.Cancelar_Exception = ex;
            }
        }

        private void CaltarixRepositorioAnexos_CALTARIX_Upload(object sender, CALTARIX_Upload_EventArgs e)
        {
            // Opens one connection for the whole batch and closes it once after the loop.
            if (e.Arquivos == null) return;
            var conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            var lErros = new List<string>();
            foreach (var clsArquivo in e.Arquivos)
            {
                // Files whose upload did not succeed are skipped here and are not listed in the
                // warning.
                if (clsArquivo.Sucesso)
                {
                    Diretorio.Pegar_Arquivo_e_Extensao(clsArquivo.Arquivo, out string sarquivo, out string sExtensao);
                    var objAnexo = new clsCRM_Pre_Cotacao_Anexo(Util.Sessao.Sessao_Atual, conexao);
                    objAnexo.CRM_Pre_Cotacao = this.myCRM_Pre_Cotacao;
                    objAnexo.Arquivo = sarquivo;
                    objAnexo.Extensao = sExtensao;
                    // This is the pre-quote folder that _Carregar set on the component, so each
                    // row records where its file was stored.
                    objAnexo.Caminho = this.caltarixRepositorioAnexos.CALTARIX_Caminho_Completo;
                    try
                    {
                        objAnexo.Inserir();
                    }
                    catch (CALTARIX.Exceptions.SQL_Server.ChaveDuplicada_Exception) { } //Se o registro já existir, não altera nada
                    catch (Exception ex)
                    {
                        // Errors are collected so that a single warning lists every failed file,
                        // after the connection is closed.
                        lErros.Add(sarquivo + sExtensao + " - " + ex.Message);
                    }
                }
            }
            conexao.Fechar();
            if (lErros.Count > 0) Util.Mensagem.Exibir_Aviso($"Os anexos abaixo subiram para o repositório, mas não foram registrados na pré-cotação:{Environment.NewLine}{Environment.NewLine}{String.Join(Environment.NewLine, lErros)}");
        }

        void Inicializar_Componentes()
        {
            // Starting state: the unavailability message is shown until _Carregar resolves a
            // repository path.
            this.layoutControlItem_Mensagem.Visibility = LayoutVisibility.Always;
            this.layoutControlItem_Anexos.Visibility = LayoutVisibility.Never;
        }

        public void Carregar(ConexaoSqlClient objConexao, clsCRM_Pre_Cotacao objCRM_Pre_Cotacao)
        {
            // Marks the control as busy for the load; CALTARIX_Trabalho_Descansar below ends it.
            this.CALTARIX_Trabalho_Iniciar();
            this.myCRM_Pre_Cotacao = objCRM_Pre_Cotacao;
            var objAnexos = new Pre_Cotacao_Anexos(Util.Sessao.Sessao_Atual, objConexao);
            objAnexos.Carregar(this.myCRM_Pre_Cotacao);

            this._Carregar(objConexao, objAnexos);

            this.CALTARIX_Trabalho_Descansar();
        }

        void _Carregar(ConexaoSqlClient objConexao, Pre_Cotacao_Anexos objAnexos)
        {
            #region - Pegar Caminho Global -

            // The parameter holds a repository ID, not a path; an empty default means no
            // repository is configured.
            var myCaminho_Global = clsParametro.Pegar(objConexao, "ERP_REPOS_ANEXO_PRE_COTACAO_VENDAS", string.Empty).Valor;

            #region - Localizar Repositório -

            if (!myCaminho_Global.IsNullOrWhiteSpace())
            {
                var objRepositorio_Local = new clsRepositorio_Local(Util.Sessao.Sessao_Atual, objConexao);
                objRepositorio_Local.ID = myCaminho_Global;
                // An ID that cannot be loaded clears the path, so the message panel stays visible.
                if (objRepositorio_Local.Carregar()) myCaminho_Global = objRepositorio_Local.Unidade_Completa;
                else myCaminho_Global = string.Empty;
            }

            #endregion

            #endregion

            #region - Exibir Painel do Repositório -

            // With no path, the panels keep their current visibility and the attachment list is
            // left untouched.
            if (!myCaminho_Global.IsNullOrWhiteSpace())
            {
                this.layoutControlItem_Mensagem.Visibility = LayoutVisibility.Never;
                this.layoutControlItem_Anexos.Visibility = LayoutVisibility.Always;

                // For example, a unit of X:\ gives X:\ANEXOS\PRE COTAÇÃO (VENDAS)\, and pre-quote
                // 15 then gets the X:\ANEXOS\PRE COTAÇÃO (VENDAS)\15\ subfolder below.
                myCaminho_Base_Anexos = myCaminho_Global + @"ANEXOS\PRE COTAÇÃO (VENDAS)\";
                #region - Carregar Anexos -
                // The list is cleared first so that a reload does not add the same files twice.
                caltarixRepositorioAnexos.CALTARIX_Limpar();
                foreach (var objAnexo in objAnexos.Anexos)
                {
                    CALTARIXRepositorioAnexos.clsArquivo objArquivo = new CALTARIXRepositorioAnexos.clsArquivo();
                    objArquivo.Extensao = objAnexo.Extensao;
                    objArquivo.Local = objAnexo.Caminho;
                    objArquivo.Nome = objAnexo.Arquivo;
                    // The row ID goes in Tag; the delete handler does not use it and finds the row
                    // by path instead.
                    objArquivo.Tag = objAnexo.ID;
                    caltarixRepositorioAnexos.CALTARIX_Adicionar(objArquivo);
                }
                #endregion

                caltarixRepositorioAnexos.CALTARIX_Exibir_Painel_Busca(false);
                caltarixRepositorioAnexos.CALTARIX_Habilitar_Excluir = true;
                caltarixRepositorioAnexos.CALTARIX_Modo_Rapido = true;
                // The upload handler reads this value back as Caminho for the rows it inserts.
                caltarixRepositorioAnexos.CALTARIX_Caminho_Completo = myCaminho_Base_Anexos + this.myCRM_Pre_Cotacao.ID + @"\";
                caltarixRepositorioAnexos.CALTARIX_Habilitar_Upload = true;
                caltarixRepositorioAnexos.CALTARIX_Habilitar_Download = true;
                // Called after every setting above has been applied.
                caltarixRepositorioAnexos.CALTARIX_Carregar();
            }

            #endregion
        }

        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the child controls go through
            // base.Dispose.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Stacks the repository item and the message item in the root group, each 241 pixels high,
        /// on a 802×482 layout.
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
            this.caltarixPainelMensagem.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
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
            // uscCRM_Pre_Cotacao_Anexos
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
