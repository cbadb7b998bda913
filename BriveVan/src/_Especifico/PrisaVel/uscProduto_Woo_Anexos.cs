/*
 * User control that lists and manages a product's attachments in a repository component. Carregar
 * stores the product and loads its attachment records, then _Carregar resolves the repository root
 * from the parameter ERP_REPOS_ANEXO_PRODUTO_WOOCOMMERCE. Without a usable root, the message panel
 * stays visible and the component stays hidden. With one, the component is filled with the records
 * and pointed at a per-product folder. Its upload, delete and reload events write back to the
 * database, each with its own connection, and all of them use the product stored by Carregar.
 */
using CALTARIX.Exceptions.SQL_Server;
using CALTARIX.Extensions;
using BriveVan.Componentes.Extensoes;
using DevExpress.Utils;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace BriveVan._Especifico.PrisaVel
{
    public class uscProduto_Woo_Anexos : DevExpress.XtraEditors.XtraUserControl
    {
        private BriveVan.Componentes.CALTARIXRepositorioAnexos.CALTARIXRepositorioAnexos caltarixRepositorioAnexos;
        private DevExpress.XtraLayout.LayoutControl layoutControl_Anexos;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Anexos;
        private BriveVan.Componentes.CALTARIXPainelMensagem.CALTARIXPainelMensagem caltarixPainelMensagem;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Mensagem;
        /// <summary>
        /// Product from the last Carregar call; every event handler reads it, so Carregar must have
        /// run before the component raises events.
        /// </summary>
        private BriveVan.Objetos.clsProduto myProduto { get; set; }
        /// <summary>
        /// Repository root plus ANEXOS\PRODUTO\; stays empty until _Carregar resolves a repository.
        /// </summary>
        private string myCaminho_Base_Anexos = string.Empty;
        private IContainer components = null;

        public uscProduto_Woo_Anexos()
        {
            InitializeComponent();
            Inicializar_Componentes();

            //Eventos
            caltarixRepositorioAnexos.CALTARIX_Upload += CaltarixRepositorioAnexos_CALTARIX_Upload;
            caltarixRepositorioAnexos.CALTARIX_Excluir += CaltarixRepositorioAnexos_CALTARIX_Excluir;
            // Opens a connection from the logon string, reloads the stored product and closes the
            // connection afterwards.
            caltarixRepositorioAnexos.CALTARIX_Recarregar += (s, e) =>
            {
                CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                this.Carregar(objConexao, myProduto);
                objConexao.Fechar();
            };
        }

        #region Componente de Anexos
        /// <summary>
        /// Looks the record up by product key, name, path and extension; when it is found, the
        /// record is deleted. When it is not found, or any exception occurs, the event is cancelled
        /// and the reason is passed back in Cancelar_Exception.
        /// </summary>
        private void CaltarixRepositorioAnexos_CALTARIX_Excluir(object sender, BriveVan.Componentes.CALTARIXRepositorioAnexos.CALTARIXRepositorioAnexos.CALTARIX_Excluir_EventArgs e)
        {
            try
            {
                CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                BriveVan.Objetos.clsProduto_Woo_Anexo objAnexo = new BriveVan.Objetos.clsProduto_Woo_Anexo(Util.Sessao.Sessao_Atual, objConexao);
                // Only the stored product's key is copied onto a new product object built with a
                // null session.
                objAnexo.Produto = new BriveVan.Objetos.clsProduto((BriveVan.Objetos.clsSessao)null) { Pkey = myProduto.Pkey };

                objAnexo.Arquivo = e.Arquivo.Nome;
                objAnexo.Caminho = e.Arquivo.Local;
                objAnexo.Extensao = e.Arquivo.Extensao;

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
                    return;
                }
            }
            catch (Exception ex)
            {
                e.Cancelar = true;
                e.Cancelar_Exception = ex;
            }
        }

        /// <summary>
        /// Registers each uploaded file whose Sucesso is true as an attachment of the product;
        /// files that failed to upload are skipped without notice. A duplicate-key error is
        /// ignored, so re-uploading a file that is already registered gives no warning. Other
        /// insert failures are collected and reported together after the loop.
        /// </summary>
        private void CaltarixRepositorioAnexos_CALTARIX_Upload(object sender, BriveVan.Componentes.CALTARIXRepositorioAnexos.CALTARIXRepositorioAnexos.CALTARIX_Upload_EventArgs e)
        {
            if (e.Arquivos == null) return;

            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            System.Collections.Generic.List<string> lstAnexos_Problema = new System.Collections.Generic.List<string>();

            foreach (BriveVan.Componentes.Repositorio.UtilRepositorio.clsArquivo objRepositorio in e.Arquivos)
            {
                if (objRepositorio.Sucesso)
                {
                    // Pega Nome do Arquivo e Extensão
                    CALTARIX.IO.Diretorio.Pegar_Arquivo_e_Extensao(objRepositorio.Arquivo, out string arquivoNome, out string arquivoextensao);

                    // Registrar
                    BriveVan.Objetos.clsProduto_Woo_Anexo objPedidoCom_Anexo = new BriveVan.Objetos.clsProduto_Woo_Anexo(Util.Sessao.Sessao_Atual, objConexao);

                    objPedidoCom_Anexo.Produto = myProduto;
                    objPedidoCom_Anexo.Arquivo = arquivoNome;
                    objPedidoCom_Anexo.Extensao = arquivoextensao;
                    // Location is the per-product folder set in _Carregar, for example root +
                    // ANEXOS\PRODUTO\42\ for product key 42.
                    objPedidoCom_Anexo.Caminho = caltarixRepositorioAnexos.CALTARIX_Caminho_Completo;

                    try { objPedidoCom_Anexo.Inserir(); }
                    catch (ChaveDuplicada_Exception) { }
                    catch (Exception ex)
                    {
                        lstAnexos_Problema.Add(arquivoNome + arquivoextensao + " - " + ex.Message);
                    }
                }
            }

            // One connection serves every insert and is closed once at the end.
            objConexao.Fechar();

            if (lstAnexos_Problema.Count > 0)
                Util.Mensagem.Exibir_Aviso("Os anexos abaixo subiram para o repositório, mas não foram registrados no produto:" + Environment.NewLine + Environment.NewLine + string.Join(Environment.NewLine, lstAnexos_Problema));
        }
        #endregion

        #region Inicializar
        /// <summary>
        /// Initial state: message shown and component hidden; only _Carregar swaps them, and only
        /// when a repository resolves.
        /// </summary>
        private void Inicializar_Componentes()
        {
            this.layoutControlItem_Mensagem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            this.layoutControlItem_Anexos.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }
        #endregion

        #region Métodos
        /// <summary>
        /// The connection belongs to the caller and is not closed here.
        /// </summary>
        public void Carregar(CALTARIX.ConexaoSqlClient objConexao, BriveVan.Objetos.clsProduto objProduto)
        {
            this.CALTARIX_Trabalho_Iniciar();

            myProduto = objProduto;

            BriveVan.Negocios._Especifico.PRISAVEL.Produto_Woo_Anexos objAnexos = new BriveVan.Negocios._Especifico.PRISAVEL.Produto_Woo_Anexos(Util.Sessao.Sessao_Atual, objConexao);
            objAnexos.Carregar(myProduto);

            _Carregar(objConexao, objAnexos);

            this.CALTARIX_Trabalho_Descansar();
        }

        private void _Carregar(CALTARIX.ConexaoSqlClient objConexao, BriveVan.Negocios._Especifico.PRISAVEL.Produto_Woo_Anexos objAnexos)
        {
            // The parameter holds a repository ID that defaults to empty, and the ID is resolved
            // to that repository's Unidade_Completa. A blank parameter, or an ID that fails to
            // load, leaves the path empty.
            string Caminho_Repositorio_Anexos = BriveVan.Objetos.clsParametro.Pegar(objConexao, "ERP_REPOS_ANEXO_PRODUTO_WOOCOMMERCE", "").Valor;

            if (!Caminho_Repositorio_Anexos.IsNullOrWhiteSpace())
            {
                BriveVan.Objetos.Repositorio.clsRepositorio_Local repositorio = new BriveVan.Objetos.Repositorio.clsRepositorio_Local(Util.Sessao.Sessao_Atual, objConexao);
                repositorio.ID = Caminho_Repositorio_Anexos;
                if (repositorio.Carregar())
                    Caminho_Repositorio_Anexos = repositorio.Unidade_Completa;
                else
                    Caminho_Repositorio_Anexos = string.Empty;
            }

            // An empty path changes nothing below, so the panels keep whatever visibility they had
            // before.
            if (!Caminho_Repositorio_Anexos.IsNullOrWhiteSpace())
            {
                this.layoutControlItem_Mensagem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                this.layoutControlItem_Anexos.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

                myCaminho_Base_Anexos = Caminho_Repositorio_Anexos + @"ANEXOS\PRODUTO\";

                // Cleared before re-adding, so reloading does not duplicate entries.
                this.caltarixRepositorioAnexos.CALTARIX_Limpar();

                foreach (BriveVan.Objetos.clsProduto_Woo_Anexo objAnexo in objAnexos.Anexos)
                {
                    BriveVan.Componentes.CALTARIXRepositorioAnexos.CALTARIXRepositorioAnexos.clsArquivo obj = new BriveVan.Componentes.CALTARIXRepositorioAnexos.CALTARIXRepositorioAnexos.clsArquivo();
                    obj.Extensao = objAnexo.Extensao;
                    obj.Local = objAnexo.Caminho;
                    obj.Nome = objAnexo.Arquivo;
                    // Tag keeps the record ID alongside the file data.
                    obj.Tag = objAnexo.ID;
                    this.caltarixRepositorioAnexos.CALTARIX_Adicionar(obj);
                }

                // InitializeComponent leaves upload and delete off; they are switched on only
                // here, once a repository was found.
                this.caltarixRepositorioAnexos.CALTARIX_Exibir_Painel_Busca(false);
                this.caltarixRepositorioAnexos.CALTARIX_Habilitar_Excluir = true;
                this.caltarixRepositorioAnexos.CALTARIX_Modo_Rapido = true;
                this.caltarixRepositorioAnexos.CALTARIX_Caminho_Completo = myCaminho_Base_Anexos + myProduto.Pkey.ToString() + @"\";
                this.caltarixRepositorioAnexos.CALTARIX_Habilitar_Upload = true;
                this.caltarixRepositorioAnexos.CALTARIX_Habilitar_Download = true;
                // Called last, after the folder and options are set.
                this.caltarixRepositorioAnexos.CALTARIX_Carregar();
            }
        }
        #endregion

        #region Dispose e Designer
        protected override void Dispose(bool disposing) { if (disposing && (components != null)) { components.Dispose(); } base.Dispose(disposing); }
        /// <summary>
        /// Stacks the repository component above the message panel in one layout; the visibility
        /// set later decides which of the two is seen.
        /// </summary>
        private void InitializeComponent() {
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
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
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
            this.caltarixPainelMensagem.CALTARIX_Mensagem = "Recurso Indisponível. O serviço de repositório não está configurado ou disponível " +
                "no servidor.";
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
