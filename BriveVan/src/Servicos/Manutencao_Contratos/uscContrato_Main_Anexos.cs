/*
 * Shows a contract's attachments in a repository browser component and keeps the contract's
 * attachment rows in the database in step with uploads and deletions made there. Either Carregar
 * overload stores the contract, opens a connection and passes the attachment list to _Carregar.
 * _Carregar works out the repository folder from a parameter and a local repository record. If no
 * folder resolves, the message panel stays in place of the browser. The upload, delete and reload
 * handlers all read myContrato, so they depend on an earlier Carregar call having set it.
 */
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Componentes.CALTARIXPainelMensagem;
using BriveVan.Componentes.CALTARIXRepositorioAnexos;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Repositorio;
using BriveVan.Negocios.Servicos.Contrato;
using BriveVan.Objetos;
using BriveVan.Objetos.Repositorio;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace BriveVan.Servicos.Manutencao_Contratos
{
    /// <summary>
    /// User control that pairs a repository browser with a fallback message panel; only one of the
    /// two layout items is visible at a time.
    /// </summary>
    public class uscContrato_Main_Anexos : XtraUserControl
    {
        /// <summary>
        /// Browser that lists, uploads and deletes files; its Upload, Excluir and Recarregar events
        /// are wired to this control in the constructor.
        /// </summary>
        private BriveVan.Componentes.CALTARIXRepositorioAnexos.CALTARIXRepositorioAnexos caltarixRepositorioAnexos;
        private DevExpress.XtraLayout.LayoutControl layoutControl_Anexos;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Anexos;
        private BriveVan.Componentes.CALTARIXPainelMensagem.CALTARIXPainelMensagem caltarixPainelMensagem;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Mensagem;
        /// <summary>
        /// Contract currently shown, set by both Carregar overloads and read by every repository
        /// event handler.
        /// </summary>
        private clsContrato myContrato { get; set; }
        /// <summary>
        /// Folder root plus "ANEXOS\CONTRATOS\", filled by _Carregar once a repository resolves;
        /// each contract's own folder sits beneath it.
        /// </summary>
        private string myCaminho_Base_Anexos = string.Empty;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Construtor
        /// </summary>
        public uscContrato_Main_Anexos()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because it changes the layout items created
            // there; it starts with the message shown and the browser hidden.
            Inicializar_Componentes();
            this.caltarixRepositorioAnexos.CALTARIX_Upload += this.CaltarixRepositorioAnexos_CALTARIX_Upload;
            this.caltarixRepositorioAnexos.CALTARIX_Excluir += this.CaltarixRepositorioAnexos_CALTARIX_Excluir;
            // Reload always goes through Carregar(clsContrato), which queries the attachments from
            // the database again, even when the control was first filled from a Contrato.
            this.caltarixRepositorioAnexos.CALTARIX_Recarregar += delegate (object s, System.EventArgs e)
            {
                this.Carregar(myContrato);
            };
        }

        /// <summary>
        /// Evento para excluir um arquivo de anexo
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CaltarixRepositorioAnexos_CALTARIX_Excluir(object sender, CALTARIXRepositorioAnexos.CALTARIX_Excluir_EventArgs e)
        {
            try
            {
                //Criar objeto para conexao do banco de dados
                ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                //Carregar por caminho
                clsContrato_Anexo objAnexo = new clsContrato_Anexo(Util.Sessao.Sessao_Atual, objConexao);
                // A bare contract carrying only the ID is enough here, since the lookup matches on
                // contract ID plus file name, path and extension.
                objAnexo.Contrato = new clsContrato(null) { ID = myContrato.ID };
                objAnexo.Arquivo = e.Arquivo.Nome;
                objAnexo.Caminho = e.Arquivo.Local;
                objAnexo.Extensao = e.Arquivo.Extensao;
                // A false result means no row matches this file, so the deletion is refused
                // instead of removing a row.
                if (objAnexo.Carregar_Por_Caminho())
                {
                    //Excluir do banco de dados
                    objAnexo.Excluir();
                    objConexao.Fechar();
                }
                else
                {
                    objConexao.Fechar();
                    // Cancelar and Cancelar_Exception are how this handler reports back to the
                    // component that the deletion should not go ahead, and why.
                    e.Cancelar = true;
                    e.Cancelar_Exception = new Exception("Anexo não localizado!");
                }
            }
            catch (Exception exception)
            {
                // Any failure, including opening the connection or running the delete, is reported
                // through the same cancel flags.
                e.Cancelar = true;
                e.Cancelar_Exception = exception;
            }
        }

        /// <summary>
        /// Evento de upload de arquivos
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CaltarixRepositorioAnexos_CALTARIX_Upload(object sender, CALTARIXRepositorioAnexos.CALTARIX_Upload_EventArgs e)
        {
            //Verificar se possui alguem
            if (e.Arquivos == null)
                return;
            //Criar objeto para conexao do banco de dados
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            //Percorrer os arquivos que vao ser enviados
            List<string> resultado = new List<string>();
            // Files whose transfer did not succeed are skipped silently; only successful ones get
            // a database row.
            foreach (UtilRepositorio.clsArquivo arquivo in e.Arquivos)
            {
                if (arquivo.Sucesso)
                {
                    string nome_arquivo;
                    string extensao;
                    //Apenas nomes e caminhos
                    CALTARIX.IO.Diretorio.Pegar_Arquivo_e_Extensao(arquivo.Arquivo, out nome_arquivo, out extensao);
                    //Salvar anexo no banco
                    clsContrato_Anexo objAnexo = new clsContrato_Anexo(Util.Sessao.Sessao_Atual, objConexao);
                    objAnexo.Contrato = myContrato;
                    objAnexo.Arquivo = nome_arquivo;
                    objAnexo.Extensao = extensao;
                    // Every row from one upload gets the component's current folder, which
                    // _Carregar set to the base folder plus the contract ID.
                    objAnexo.Caminho = caltarixRepositorioAnexos.CALTARIX_Caminho_Completo;
                    try
                    {
                        // A duplicate-key error is swallowed below, so a file that is already
                        // registered counts as a success.
                        objAnexo.Inserir();
                    }
                    catch (CALTARIX.Exceptions.SQL_Server.ChaveDuplicada_Exception) { }
                    catch (Exception ex)
                    {
                        // Any other error leaves the file in the repository without a row; the
                        // file name and the reason are collected for a single warning.
                        resultado.Add(nome_arquivo + extensao + " - " + ex.Message);
                    }
                }
            }
            objConexao.Fechar();
            // One message lists every file that failed, one per line, after the connection is
            // closed.
            if (resultado.Count > 0)
                Util.Mensagem.Exibir_Aviso("Os anexos abaixo subiram para o repositório, mas não foram registrados no contrato:" + System.Environment.NewLine + System.Environment.NewLine + string.Join(System.Environment.NewLine, resultado));
        }

        /// <summary>
        /// Inicializar os componentes
        /// </summary>
        private void Inicializar_Componentes()
        {
            // Default state until _Carregar finds a repository: unavailable message visible,
            // browser hidden.
            layoutControlItem_Mensagem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            layoutControlItem_Anexos.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }

        /// <summary>
        /// Carregar os componentes
        /// </summary>
        /// <param name="objContrato"></param>
        public void Carregar(clsContrato objContrato)
        {
            //Iniciar
            this.CALTARIX_Trabalho_Iniciar();
            //Criar objeto para conexao do banco de dados
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            //Salvar objeto
            myContrato = objContrato;
            //Carregar anexos do contrato
            Contrato_Anexos objAnexos = new Contrato_Anexos(Util.Sessao.Sessao_Atual, objConexao);
            // Loads the contract's attachment rows with this connection before _Carregar reuses
            // the same connection for the repository lookup.
            objAnexos.Carregar(myContrato);
            //Continuar
            this._Carregar(objConexao, objAnexos);
            //Fechar
            objConexao.Fechar();
            //Ocioso
            this.CALTARIX_Trabalho_Descansar();
        }

        /// <summary>
        /// Carregar os componentes
        /// </summary>
        /// <param name="objContrato"></param>
        public void Carregar(Contrato objContrato)
        {
            //Iniciar
            this.CALTARIX_Trabalho_Iniciar();
            //Salvar objeto
            myContrato = objContrato.Cabecalho.Contrato;
            //Criar objeto para conexao do banco de dados
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            //Continuar
            this._Carregar(objConexao, objContrato.Anexos);
            //Fechar
            objConexao.Fechar();
            //Ocioso
            this.CALTARIX_Trabalho_Descansar();
        }

        /// <summary>
        /// Méodo que vai continuar o carregamento do contrato
        /// </summary>
        /// <param name="objConexao"></param>
        /// <param name="objAnexos"></param>
        private void _Carregar(ConexaoSqlClient objConexao, Contrato_Anexos objAnexos)
        {
            //Carregar caminho do repositório
            string caminho = clsParametro.Pegar(objConexao, "ERP_REPOS_ANEXO_CONTRATO", "").Valor;
            // The parameter holds the ID of a local repository record. An empty value skips the
            // lookup, and a record that fails to load also blanks the path, so the message panel
            // stays visible in both cases.
            if (!caminho.IsNullOrWhiteSpace())
            {
                clsRepositorio_Local objRepositorio = new clsRepositorio_Local(Util.Sessao.Sessao_Atual, objConexao);
                objRepositorio.ID = caminho;
                if (objRepositorio.Carregar())
                    caminho = objRepositorio.Unidade_Completa;
                else
                    caminho = string.Empty;
            }
            //Continuar
            if (!caminho.IsNullOrWhiteSpace())
            {
                //Exibir
                layoutControlItem_Mensagem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                // Only once a folder is known does the browser replace the message panel.
                layoutControlItem_Anexos.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                //Salvar local base do anexo
                myCaminho_Base_Anexos = caminho + "ANEXOS\\CONTRATOS\\";
                //Limpar anexos
                caltarixRepositorioAnexos.CALTARIX_Limpar();
                //Percorrer os anexos
                foreach (clsContrato_Anexo anexo in objAnexos.Anexos)
                {
                    //Criar um novo object
                    CALTARIXRepositorioAnexos.clsArquivo novo_anexo = new CALTARIXRepositorioAnexos.clsArquivo();
                    novo_anexo.Extensao = anexo.Extensao;
                    novo_anexo.Local = anexo.Caminho;
                    novo_anexo.Nome = anexo.Arquivo;
                    // Tag keeps the database ID of the attachment row beside each listed file.
                    novo_anexo.Tag = anexo.ID;
                    //Adicionar
                    caltarixRepositorioAnexos.CALTARIX_Adicionar(novo_anexo);
                }
                // These settings are applied before CALTARIX_Carregar so that the refresh uses
                // them.
                caltarixRepositorioAnexos.CALTARIX_Exibir_Painel_Busca(false);
                // Upload and delete are turned off in the designer and only turned on here, so
                // changes are possible only after a repository resolves.
                caltarixRepositorioAnexos.CALTARIX_Habilitar_Excluir = true;
                caltarixRepositorioAnexos.CALTARIX_Modo_Rapido = true;
                // Folder for this contract. For example, a root of "X:\REPOS\" and contract ID 57
                // give "X:\REPOS\ANEXOS\CONTRATOS\57\". The plain concatenation assumes
                // Unidade_Completa ends with a separator.
                caltarixRepositorioAnexos.CALTARIX_Caminho_Completo = string.Format("{0}{1}\\", myCaminho_Base_Anexos, myContrato.ID);
                caltarixRepositorioAnexos.CALTARIX_Habilitar_Upload = true;
                caltarixRepositorioAnexos.CALTARIX_Habilitar_Download = true;
                //Force reload
                caltarixRepositorioAnexos.CALTARIX_Carregar();
            }
        }


        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned by InitializeComponent, so it stays null and only the
            // base disposal runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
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
            // uscPedido_Compra_Anexos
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

        #endregion
    }
}
