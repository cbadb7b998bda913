/*
 * A WinForms control that lists a product's attachments from a configured file repository and
 * keeps the product's attachment records matched to what users upload or delete there. Carregar
 * stores the product, loads its attachment records and hands them to _Carregar. _Carregar turns
 * the repository parameter into a local unit path. If that works, it swaps the "unavailable"
 * message panel for the repository component, fills the component and points it at a folder for
 * this product. The component's upload, delete and reload events insert records, remove records or
 * reload, each with its own connection. Carregar must have run before any of these events, since
 * every handler reads myProduto.
 */
using CALTARIX;
using CALTARIX.Extensions;
using CALTARIX.IO;
using BriveVan.Componentes.CALTARIXRepositorioAnexos;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Repositorio;
using BriveVan.Negocios.Fiscal;
using BriveVan.Negocios._Especifico.PRISAVEL;
using BriveVan.Objetos;
using BriveVan.Objetos.Fiscal;
using DevExpress.Utils;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Customization;
using DevExpress.XtraLayout.Utils;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace BriveVan._Especifico.Brivovo
{
    /// <summary>
    /// User Control para exibição de anexos do Produto
    /// </summary>
    public class uscProduto_Anexos : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Created in InitializeComponent. Its upload, delete and reload events are wired in the
        /// constructor.
        /// </summary>
        CALTARIXRepositorioAnexos caltarixRepositorioAnexos;

        #region [ _____ PROPRIEDADES [ INICIO ] _____ ]

        // --------------------
        // Propriedades       -
        // --------------------

        clsProduto myProduto { get; set; }
        /// <summary>
        /// Stays empty until _Carregar resolves a repository. After that it ends in ANEXOS\PRODUTO\
        /// with the unit path in front.
        /// </summary>
        string myCaminho_Base_Anexos = string.Empty;
        #endregion [ _____ PROPRIEDADES [ FIM ] _____ ]

        #region [ _____ MÉTODOS E FUNÇÕES [ INICIO ] _____ ]

        // --------------------
        // Métodos e Funções  -
        // --------------------
        public uscProduto_Anexos()
        {
            // Must run first, because Inicializar_Componentes and the event wiring use fields that
            // InitializeComponent creates. In the other order they would be null.
            InitializeComponent();

            Inicializar_Componentes();

            caltarixRepositorioAnexos.CALTARIX_Upload += CaltarixRepositorioAnexos_CALTARIX_Upload;
            caltarixRepositorioAnexos.CALTARIX_Excluir += CaltarixRepositorioAnexos_CALTARIX_Excluir;

            // Reload runs Carregar again for the product last passed to it, on a connection that
            // is opened and closed around that call.
            caltarixRepositorioAnexos.CALTARIX_Recarregar += (s, e) =>
            {
                // Recarregar pode afetar o banco, devo criar uma conexão nova e destruir logo mais
                var conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                Carregar(conexao, myProduto);

                conexao.Fechar();
            };
        }

        /// <summary>
        /// Looks up the record by the current product's key together with the file name, path and
        /// extension. If found, it deletes the record. If not found, or if anything throws, it sets
        /// Cancelar and puts the reason in Cancelar_Exception for the component.
        /// </summary>
        private void CaltarixRepositorioAnexos_CALTARIX_Excluir(object sender, CALTARIXRepositorioAnexos.CALTARIX_Excluir_EventArgs e)
        {
            try
            {
                var conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                var anexo = new clsProduto_Woo_Anexo(Util.Sessao.Sessao_Atual, conexao);
                // Only the key of the current product is copied into a new clsProduto for this
                // lookup.
                anexo.Produto = new clsProduto(null) { Pkey = myProduto.Pkey };
                anexo.Arquivo = e.Arquivo.Nome;
                anexo.Caminho = e.Arquivo.Local;
                anexo.Extensao = e.Arquivo.Extensao;

                if (anexo.Carregar_Por_Caminho())
                {
                    anexo.Excluir();
                    conexao.Fechar();
                }
                else
                {
                    conexao.Fechar();

                    e.Cancelar = true;
                    e.Cancelar_Exception = new Exception("Anexo não localizado!");
                }
            }
            catch (Exception ex)
            {
                e.Cancelar = true;
                e.Cancelar_Exception = ex;
            }        }

        private void CaltarixRepositorioAnexos_CALTARIX_Upload(object sender, CALTARIXRepositorioAnexos.CALTARIX_Upload_EventArgs e)
        {
            // A null file list means there is nothing to record, and no connection is opened.
            if (e.Arquivos is null)
                return;

            var conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

            var erros = new List<string>();

            foreach (var arquivo in e.Arquivos)
            {
                // Files that failed to upload get no record. Only successful ones are inserted.
                if (arquivo.Sucesso)
                {
                    // Splits the uploaded file name, so the name and the extension are stored in
                    // separate columns.
                    Diretorio.Pegar_Arquivo_e_Extensao(arquivo.Arquivo,
                                                        out string lsArquivo,
                                                        out string lsExtensao);
                    var anexo = new clsProduto_Woo_Anexo(Util.Sessao.Sessao_Atual, conexao);
                    anexo.Produto = myProduto;
                    anexo.Arquivo = lsArquivo;
                    anexo.Extensao = lsExtensao;
                    // The component's current folder, which _Carregar sets to the per-product
                    // folder.
                    anexo.Caminho = caltarixRepositorioAnexos.CALTARIX_Caminho_Completo;

                    // A duplicate-key error means the file is already registered, so it is ignored
                    // without a message. Any other error is collected with the file name and the
                    // message.
                    try { anexo.Inserir(); }
                    catch (CALTARIX.Exceptions.SQL_Server.ChaveDuplicada_Exception) { }
                    catch (Exception ex) { erros.Add(lsArquivo + lsExtensao + " - " + ex.Message); }
                }
            }

            conexao.Fechar();

            // Listed errors are for files that are in the repository but have no record on the
            // product, one per line.
            if (erros.Count > 0)
                Util.Mensagem.Exibir_Aviso("Os anexos abaixo subiram para o repositório, mas não foram registrados no produto:" + Environment.NewLine + Environment.NewLine + String.Join(Environment.NewLine, erros));
        }

        /// <summary>
        /// Inicializar os componentes
        /// </summary>
        private void Inicializar_Componentes()
        {
            // The control starts on the message panel. The attachment view appears only after
            // _Carregar finds a repository.
            layoutControlItem_Mensagem.Visibility = LayoutVisibility.Always;
            layoutControlItem_Anexos.Visibility = LayoutVisibility.Never;
        }

        /// <summary>
        /// Carregar os Itens
        /// </summary>
        public void Carregar(ConexaoSqlClient objConexao, clsProduto objProduto)
        {
            // Trabalho_Iniciar and Trabalho_Descansar bracket the whole load.
            this.CALTARIX_Trabalho_Iniciar();

            // The product is kept here for the event handlers and the folder path.
            myProduto = objProduto;

            var util = new Produto_Woo_Anexos(Util.Sessao.Sessao_Atual, objConexao);
            util.Carregar(myProduto);

            _Carregar(objConexao, util);

            this.CALTARIX_Trabalho_Descansar();
        }

        private void _Carregar(ConexaoSqlClient objConexao, Produto_Woo_Anexos objAnexos)
        {
            // The parameter holds a repository ID, not a path, and defaults to empty.
            string lsRepositorio = clsParametro.Pegar(objConexao, "ERP_REPOS_ANEXO_PRODUTO_WOOCOMMERCE", "").Valor;

            if (!lsRepositorio.IsNullOrWhiteSpace())
            {
                var objRepositorio = new BriveVan.Objetos.Repositorio.clsRepositorio_Local(Util.Sessao.Sessao_Atual, objConexao);
                objRepositorio.ID = lsRepositorio;

                // An ID that does not load clears the path, so the check below skips the setup.
                if (objRepositorio.Carregar())
                    lsRepositorio = objRepositorio.Unidade_Completa;
                else
                    lsRepositorio = string.Empty;
            }

            // When no repository resolves, nothing here changes. A first load stays on the message
            // panel, and a view shown by an earlier load stays shown.
            if (!lsRepositorio.IsNullOrWhiteSpace())
            {
                layoutControlItem_Mensagem.Visibility = LayoutVisibility.Never;
                layoutControlItem_Anexos.Visibility = LayoutVisibility.Always;

                // Joined without adding a separator, so Unidade_Completa must already end in one.
                // For example, X:\REPOS\ becomes X:\REPOS\ANEXOS\PRODUTO\.
                myCaminho_Base_Anexos = lsRepositorio + @"ANEXOS\PRODUTO\";

                // Clearing first stops a reload from adding each attachment twice.
                caltarixRepositorioAnexos.CALTARIX_Limpar();

                foreach (var anexo in objAnexos.Anexos)
                {
                    var arquivoBase = new CALTARIXRepositorioAnexos.clsArquivo();
                    arquivoBase.Extensao = anexo.Extensao;
                    arquivoBase.Local = anexo.Caminho;
                    arquivoBase.Nome = anexo.Arquivo;
                    // The record ID travels with each entry as its Tag.
                    arquivoBase.Tag = anexo.ID;

                    caltarixRepositorioAnexos.CALTARIX_Adicionar(arquivoBase);
                }

                caltarixRepositorioAnexos.CALTARIX_Exibir_Painel_Busca(false);
                caltarixRepositorioAnexos.CALTARIX_Habilitar_Excluir = true;
                caltarixRepositorioAnexos.CALTARIX_Modo_Rapido = true;

                // One folder per product key. For example, key 42 gives ...\ANEXOS\PRODUTO\42\.
                // The upload handler stores this same path as Caminho.
                caltarixRepositorioAnexos.CALTARIX_Caminho_Completo = myCaminho_Base_Anexos + myProduto.Pkey + @"\";
                caltarixRepositorioAnexos.CALTARIX_Habilitar_Upload = true;
                caltarixRepositorioAnexos.CALTARIX_Habilitar_Download = true;

                // Called after all settings are assigned, so the component loads with the
                // per-product folder and the upload and delete options on.
                caltarixRepositorioAnexos.CALTARIX_Carregar();
            }
        }
        #endregion [ _____ MÉTODOS E FUNÇÕES [ FIM ] _____ ]
        #region [ _____ AUTOMÁTICO [ INICIO ] _____ ]
        /// <summary>
        /// Holds designer components. Dispose releases them when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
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
        /// <summary>
        /// Layout host and items created in InitializeComponent. The two items are switched between
        /// Always and Never to show either the attachments or the message.
        /// </summary>
        DevExpress.XtraLayout.LayoutControl layoutControl_Anexos;
        DevExpress.XtraLayout.LayoutControlGroup Root;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Anexos;
        BriveVan.Componentes.CALTARIXPainelMensagem.CALTARIXPainelMensagem caltarixPainelMensagem;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Mensagem;

        #endregion
        #endregion
    }
}
