/*
 * A DevExpress user control that shows and manages the files attached to one employee. Carregar
 * reads the employee's attachment rows, resolves a repository root through a parameter and a
 * local-repository record, and fills the repository component; while no root resolves, the message
 * panel is shown instead. Uploads and deletions made in the repository component come back as
 * events, and the handlers mirror them into attachment rows through their own connections, while
 * the reload event reruns Carregar. Funcionario must be set before Carregar or either handler
 * runs, because each reads its ID.
 */
namespace BriveVan.Cadastros.CRM.Manutencao_Funcionarios.Funcionario
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    using CALTARIX;
    using CALTARIX.Extensions;
    using CALTARIX.Winforms;
    using BriveVan.Componentes.CALTARIXRepositorioAnexos;
    using BriveVan.Negocios.Comum.Produto;
    using BriveVan.Objetos;
    using BriveVan.Objetos.Repositorio;
    using static BriveVan.Util;
    using DevExpress.XtraEditors;

    using static BriveVan.Componentes.CALTARIXRepositorioAnexos.CALTARIXRepositorioAnexos;

    public class uscFuncionario_Anexos : XtraUserControl
    {
        private DevExpress.XtraLayout.LayoutControl layoutControl_Anexos;
        private BriveVan.Componentes.CALTARIXPainelMensagem.CALTARIXPainelMensagem caltarixPainelMensagem;
        private BriveVan.Componentes.CALTARIXRepositorioAnexos.CALTARIXRepositorioAnexos caltarixRepositorioAnexos;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Anexos;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Mensagem;

        /// <summary>
        /// Write-only from outside; holds the employee whose ID keys the attachment rows and the
        /// upload folder.
        /// </summary>
        public clsFuncionario Funcionario { private get; set; }
        /// <summary>
        /// Set by Carregar to the repository root plus ANEXOS\FUNCIONARIO\, e.g. root D:\REPO\
        /// gives D:\REPO\ANEXOS\FUNCIONARIO\ and employee 42 then uploads to
        /// D:\REPO\ANEXOS\FUNCIONARIO\42\.
        /// </summary>
        string myCaminho_Base_Anexos = string.Empty;

        private IContainer components = null;

        public uscFuncionario_Anexos()
        {
            this.InitializeComponent();
            this.Inicializar_Componentes();

            // Subscribed after InitializeComponent, since the repository component is created
            // there.
            this.caltarixRepositorioAnexos.CALTARIX_Upload += this.CaltarixRepositorioAnexos_CALTARIX_Upload;
            this.caltarixRepositorioAnexos.CALTARIX_Excluir += this.CaltarixRepositorioAnexos_CALTARIX_Excluir;
            this.caltarixRepositorioAnexos.CALTARIX_Recarregar += (s, e) => this.Carregar();
        }

        /// <summary>
        /// Finds the attachment row by employee ID, name, path and extension, and deletes it; on a
        /// missing row or any exception it sets Cancelar and Cancelar_Exception on the event args
        /// instead of throwing.
        /// </summary>
        private void CaltarixRepositorioAnexos_CALTARIX_Excluir(object sender, CALTARIX_Excluir_EventArgs e)
        {
            try
            {
                ConexaoSqlClient oCone = new ConexaoSqlClient(Logon.String_Conexao);
                clsFuncionario_Anexo objAnexo = new clsFuncionario_Anexo(Sessao.Sessao_Atual, oCone);

                // A bare employee object carrying only the ID is enough for the lookup by path.
                objAnexo.Funcionario = new clsFuncionario((BriveVan.Objetos.clsSessao)null) { ID = this.Funcionario.ID };
                objAnexo.Arquivo = e.Arquivo.Nome;
                objAnexo.Caminho = e.Arquivo.Local;
                objAnexo.Extensao = e.Arquivo.Extensao;

                if (objAnexo.Carregar_Por_Caminho())
                {
                    objAnexo.Excluir();

                    oCone.Fechar();
                    return;
                }
                else
                {
                    oCone.Fechar();

                    e.Cancelar = true;
                    e.Cancelar_Exception = new Exception("Anexo não localizado!");
                    return;
                }
            }
            catch (Exception ex)
            {
                e.Cancelar = true;
                e.Cancelar_Exception = ex;
                return;
            }
        }

        private void CaltarixRepositorioAnexos_CALTARIX_Upload(object sender, CALTARIX_Upload_EventArgs e)
        {
            // A null file list means nothing was uploaded, so no connection is opened.
            if (e.Arquivos == null) return;

            ConexaoSqlClient conexao = new ConexaoSqlClient(Logon.String_Conexao);
            List<string> arquivosFalha = new List<string>();

            foreach (BriveVan.Componentes.Repositorio.UtilRepositorio.clsArquivo arquivo in e.Arquivos)
            {
                // Only files the component reports as successfully uploaded get a row.
                if (arquivo.Sucesso)
                {
                    CALTARIX.IO.Diretorio.Pegar_Arquivo_e_Extensao(arquivo.Arquivo, out string nomeArquivo, out string extensao);
                    clsFuncionario_Anexo objAnexo = new clsFuncionario_Anexo(Sessao.Sessao_Atual, conexao);

                    objAnexo.Funcionario = Funcionario;
                    objAnexo.Arquivo = nomeArquivo;
                    objAnexo.Extensao = extensao;
                    // The folder stored is the per-employee path Carregar gave the component.
                    objAnexo.Caminho = this.caltarixRepositorioAnexos.CALTARIX_Caminho_Completo;

                    try
                    {
                        objAnexo.Inserir();
                    }
                    catch (CALTARIX.Exceptions.SQL_Server.ChaveDuplicada_Exception)
                    {
                    }
                    catch (Exception ex)
                    {
                        // Other failures are collected so one warning can list them all after the
                        // loop.
                        arquivosFalha.Add(nomeArquivo + extensao + " - " + ex.Message);
                    }
                }
            }
            conexao.Fechar();

            // Shown only when at least one insert failed, one file per line.
            if (arquivosFalha.Count > 0)
                Mensagem.Exibir_Aviso("Os anexos abaixo subiram para o repositório, mas não foram registrados no funcionário:" + Environment.NewLine + Environment.NewLine + string.Join(Environment.NewLine, arquivosFalha));
        }

        void Inicializar_Componentes()
        {
            // Starting state: the message panel shows and the repository stays hidden until
            // Carregar resolves a root.
            this.layoutControlItem_Mensagem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            this.layoutControlItem_Anexos.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }

        /// <summary>
        /// Returns the exception instead of throwing it, and null on success.
        /// </summary>
        public Exception Carregar()
        {
            ConexaoSqlClient conexao = null;

            try
            {
                conexao = new ConexaoSqlClient(Logon.String_Conexao);

                BriveVan.Negocios.Comum.Funcionario.Funcionario_Anexos negAnexos = new BriveVan.Negocios.Comum.Funcionario.Funcionario_Anexos(Sessao.Sessao_Atual, conexao);
                negAnexos.Carregar(this.Funcionario);

                // The parameter holds the ID of a local repository record, with an empty default
                // when unset.
                string caminho = clsParametro.Pegar(conexao, "ERP_REPOS_ANEXO_FUNCIONARIO", "").Valor;

                if (!caminho.IsNullOrWhiteSpace())
                {
                    clsRepositorio_Local oRepositorio = new clsRepositorio_Local(Sessao.Sessao_Atual, conexao) { ID = caminho };

                    // Unidade_Completa is concatenated directly, so it must end with a path
                    // separator; if the record does not load, the path is cleared and the panel
                    // toggle below is skipped.
                    if (oRepositorio.Carregar())
                        caminho = oRepositorio.Unidade_Completa;
                    else
                        caminho = string.Empty;
                }

                // With no root the visibility is left as it was, so the message panel set at
                // construction stays in view.
                if (!caminho.IsNullOrWhiteSpace())
                {
                    this.layoutControlItem_Mensagem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    this.layoutControlItem_Anexos.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

                    myCaminho_Base_Anexos = caminho + @"ANEXOS\FUNCIONARIO\";

                    // Cleared first so a reload from CALTARIX_Recarregar does not list files
                    // twice.
                    this.caltarixRepositorioAnexos.CALTARIX_Limpar();

                    foreach (clsFuncionario_Anexo objAnexo in negAnexos.Anexos)
                    {
                        CALTARIXRepositorioAnexos.clsArquivo oArquivo = new CALTARIXRepositorioAnexos.clsArquivo();

                        oArquivo.Extensao = objAnexo.Extensao;
                        oArquivo.Local = objAnexo.Caminho;
                        oArquivo.Nome = objAnexo.Arquivo;
                        // The row ID travels with each listed file in Tag.
                        oArquivo.Tag = objAnexo.ID;

                        this.caltarixRepositorioAnexos.CALTARIX_Adicionar(oArquivo);
                    }

                    this.caltarixRepositorioAnexos.CALTARIX_Exibir_Painel_Busca(false);
                    this.caltarixRepositorioAnexos.CALTARIX_Habilitar_Excluir = true;
                    this.caltarixRepositorioAnexos.CALTARIX_Modo_Rapido = true;

                    // Each employee gets a subfolder named by their ID.
                    this.caltarixRepositorioAnexos.CALTARIX_Caminho_Completo = this.myCaminho_Base_Anexos + this.Funcionario.ID + "\\";
                    this.caltarixRepositorioAnexos.CALTARIX_Habilitar_Upload = true;
                    this.caltarixRepositorioAnexos.CALTARIX_Habilitar_Download = true;

                    // Called after every option is set, so the load uses the per-employee path and
                    // flags.
                    this.caltarixRepositorioAnexos.CALTARIX_Carregar();
                }

                conexao.Fechar();

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                // Covers the exception path, where the close above was skipped.
                if (conexao != null && conexao.Estado_Conexao == ConnectionState.Open)
                    conexao.Fechar();
            }
        }

        /// <summary>
        /// Empties the list and path; the panel visibility set by Carregar is left unchanged.
        /// </summary>
        public void Limpar()
        {
            this.caltarixRepositorioAnexos.CALTARIX_Limpar();
            this.caltarixRepositorioAnexos.CALTARIX_Caminho_Completo = string.Empty;
        }

        /// <summary>
        /// Returns at once; attachment rows are already written by the upload and delete handlers
        /// as each event occurs.
        /// </summary>
        public void Salvar()
        {
            return;
        }

        /// <summary>
        /// Returns at once without reading objRestricoes.
        /// </summary>
        public void Validar(BriveVan._Util.Seguranca.clsRestricoes objRestricoes)
        {
            return;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Upload and delete start disabled here and are enabled only by Carregar once a repository
        /// root resolves.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl_Anexos = new DevExpress.XtraLayout.LayoutControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.caltarixPainelMensagem = new BriveVan.Componentes.CALTARIXPainelMensagem.CALTARIXPainelMensagem();
            this.caltarixRepositorioAnexos = new BriveVan.Componentes.CALTARIXRepositorioAnexos.CALTARIXRepositorioAnexos();
            this.layoutControlItem_Anexos = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Mensagem = new DevExpress.XtraLayout.LayoutControlItem();
            ((ISupportInitialize)(this.layoutControl_Anexos)).BeginInit();
            this.layoutControl_Anexos.SuspendLayout();
            ((ISupportInitialize)(this.Root)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem_Anexos)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem_Mensagem)).BeginInit();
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
            this.layoutControl_Anexos.Size = new Size(698, 511);
            this.layoutControl_Anexos.TabIndex = 12;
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
            this.Root.Size = new Size(698, 511);
            this.Root.TextVisible = false;
            // 
            // caltarixPainelMensagem
            // 
            this.caltarixPainelMensagem.BackColor = SystemColors.Info;
            this.caltarixPainelMensagem.CALTARIX_Mensagem = "Recurso Indisponível. O serviço de repositório não está configurado ou disponível no servidor.";
            this.caltarixPainelMensagem.CALTARIX_Mensagem_Fonte = new Font("Tahoma", 8.25F);
            this.caltarixPainelMensagem.CALTARIX_Mensagem_ForeColor = Color.FromArgb(40, 40, 40);
            this.caltarixPainelMensagem.Location = new Point(2, 257);
            this.caltarixPainelMensagem.Margin = new Padding(2);
            this.caltarixPainelMensagem.Name = "caltarixPainelMensagem";
            this.caltarixPainelMensagem.Size = new Size(694, 252);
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
            this.caltarixRepositorioAnexos.Size = new Size(694, 251);
            this.caltarixRepositorioAnexos.TabIndex = 10;
            // 
            // layoutControlItem_Anexos
            // 
            this.layoutControlItem_Anexos.Control = this.caltarixRepositorioAnexos;
            this.layoutControlItem_Anexos.Location = new Point(0, 0);
            this.layoutControlItem_Anexos.Name = "layoutControlItem_Anexos";
            this.layoutControlItem_Anexos.Size = new Size(698, 255);
            this.layoutControlItem_Anexos.TextVisible = false;
            // 
            // layoutControlItem_Mensagem
            // 
            this.layoutControlItem_Mensagem.Control = this.caltarixPainelMensagem;
            this.layoutControlItem_Mensagem.Location = new Point(0, 255);
            this.layoutControlItem_Mensagem.Name = "layoutControlItem_Mensagem";
            this.layoutControlItem_Mensagem.Size = new Size(698, 256);
            this.layoutControlItem_Mensagem.TextVisible = false;
            // 
            // uscFuncionario_Anexos
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl_Anexos);
            this.Name = "uscCad_Produto_Anexos";
            this.Size = new Size(698, 511);
            ((ISupportInitialize)(this.layoutControl_Anexos)).EndInit();
            this.layoutControl_Anexos.ResumeLayout(false);
            ((ISupportInitialize)(this.Root)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem_Anexos)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem_Mensagem)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
