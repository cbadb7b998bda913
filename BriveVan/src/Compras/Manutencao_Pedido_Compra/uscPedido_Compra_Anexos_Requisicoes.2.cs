/*
 * Shows, read-only, the files attached to the requisitions behind a purchase order. Carregar looks
 * up the configured attachment repository. If it resolves to a path, Carregar swaps the message
 * panel for the attachment list, fills the list from a stored procedure keyed by the order, and
 * limits it to downloads. If no repository resolves, the message panel saying the service is
 * unavailable stays in view, as Inicializar_Componentes left it.
 */
using System;
using System.Data;
using CALTARIX.Extensions;
using BriveVan.Componentes.CALTARIXPainelMensagem;
using BriveVan.Componentes.CALTARIXRepositorioAnexos;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Util;
using BriveVan.Negocios.Financeiro;
using BriveVan.Objetos;

namespace BriveVan.Compras.Manutencao_Pedido_Compra
{
    public class uscPedido_Compra_Anexos_Requisicoes : DevExpress.XtraEditors.XtraUserControl
    {
        private BriveVan.Componentes.CALTARIXRepositorioAnexos.CALTARIXRepositorioAnexos caltarixRepositorioAnexos;
        private DevExpress.XtraLayout.LayoutControl layoutControl_Anexos;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Anexos;
        private BriveVan.Componentes.CALTARIXPainelMensagem.CALTARIXPainelMensagem caltarixPainelMensagem;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Mensagem;
        private clsPedido_Compra myPedido_Compra { get; set; }
        private string myCaminho_Base_Anexos = String.Empty;        
        private System.ComponentModel.IContainer components = null;

        public uscPedido_Compra_Anexos_Requisicoes()
        {
            InitializeComponent();
            Inicializar_Componentes();
        }

        /// <summary>
        /// Starting state: the message is shown and the attachment list is hidden until Carregar
        /// finds a usable repository.
        /// </summary>
        private void Inicializar_Componentes()
        {
            layoutControlItem_Mensagem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            layoutControlItem_Anexos.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }

        public void Carregar(CALTARIX.ConexaoSqlClient objConexao, BriveVan.Negocios.Compras.Pedido_Compra.Pedido_Compra objPedido)
        {
            // The progress indicator started here is ended at the bottom of the method on both
            // paths, with or without a repository.
            this.CALTARIX_Trabalho_Iniciar();

            myPedido_Compra = objPedido.Cabecalho.Pedido;

            //Caso tenha um Repositório Padrão
            String myCaminho = BriveVan.Objetos.clsParametro.Pegar(objConexao, "ERP_REPOS_ANEXO_REQUISICAO_COMPRA", "").Valor;
            // The parameter holds a repository ID rather than a path. A blank ID skips the lookup.
            // An ID whose repository record fails to load becomes an empty path, so both cases end
            // with the message panel.
            if (!myCaminho.IsNullOrWhiteSpace())
            {
                Objetos.Repositorio.clsRepositorio_Local myRepositorio = new Objetos.Repositorio.clsRepositorio_Local(Util.Sessao.Sessao_Atual, objConexao);
                myRepositorio.ID = myCaminho;
                if (myRepositorio.Carregar())
                    myCaminho = myRepositorio.Unidade_Completa;
                else
                    myCaminho = String.Empty;
            }

            if (!myCaminho.IsNullOrWhiteSpace())
            {
                //Alteração da visibilidade do componente de mensagem
                layoutControlItem_Mensagem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutControlItem_Anexos.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

                // Joined with no separator, so the repository path must already end in one. For
                // example, X:\REPOS\ gives X:\REPOS\ANEXOS\PEDIDO DE COMPRA\.
                myCaminho_Base_Anexos = myCaminho + @"ANEXOS\PEDIDO DE COMPRA\";
                // Clearing first stops files from an earlier call from piling up when Carregar
                // runs again for another order.
                caltarixRepositorioAnexos.CALTARIX_Limpar();

                //Prepara o parametro
                CALTARIX.Stored_Procedure objProcedure = new CALTARIX.Stored_Procedure("sp_uscPedido_Compra_Anexos_Requisicoes_Carregar");
                objProcedure.Adicionar_Parametro("@requ_buyo_fkey", SqlDbType.Char, myPedido_Compra.Pkey, false);
                objConexao.Carregar_Stored_Procedure(objProcedure);
                // Each returned row becomes one file. The row's ID is kept in Tag, and each file
                // carries its own location from rqcan_caminho.
                foreach (DataRow objRow in objProcedure.Retorno_DataSet.Tables[0].Rows)
                {
                    CALTARIXRepositorioAnexos.clsArquivo myArquivo = new CALTARIXRepositorioAnexos.clsArquivo();
                    myArquivo.Extensao = objRow["rqcan_extensao"].ToString();
                    myArquivo.Local = objRow["rqcan_caminho"].ToString();
                    myArquivo.Nome = objRow["rqcan_arquivo"].ToString();
                    myArquivo.Tag = objRow["rqcan_id"].ToString();
                    caltarixRepositorioAnexos.CALTARIX_Adicionar(myArquivo);
                }

                // Search, delete and upload are switched off and download on, so users can only
                // view and download. These settings are applied before CALTARIX_Carregar displays
                // the files.
                caltarixRepositorioAnexos.CALTARIX_Exibir_Painel_Busca(false);
                caltarixRepositorioAnexos.CALTARIX_Habilitar_Excluir = false;
                caltarixRepositorioAnexos.CALTARIX_Modo_Rapido = true;
                caltarixRepositorioAnexos.CALTARIX_Caminho_Completo = String.Empty;
                caltarixRepositorioAnexos.CALTARIX_Habilitar_Upload = false;
                caltarixRepositorioAnexos.CALTARIX_Habilitar_Download = true;

                caltarixRepositorioAnexos.CALTARIX_Carregar();
            }
            this.CALTARIX_Trabalho_Descansar();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.layoutControl_Anexos = new DevExpress.XtraLayout.LayoutControl();
            this.caltarixPainelMensagem = new BriveVan.Componentes.CALTARIXPainelMensagem.CALTARIXPainelMensagem();
            this.caltarixRepositorioAnexos = new BriveVan.Componentes.CALTARIXRepositorioAnexos.CALTARIXRepositorioAnexos();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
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
            // caltarixPainelMensagem
            // 
            this.caltarixPainelMensagem.BackColor = System.Drawing.SystemColors.Info;
            this.caltarixPainelMensagem.CALTARIX_Mensagem = "Recurso Indisponível. O serviço de repositório não está configurado ou disponível no servidor.";
            this.caltarixPainelMensagem.CALTARIX_Mensagem_Fonte = new System.Drawing.Font("Tahoma", 8.25F);
            this.caltarixPainelMensagem.CALTARIX_Mensagem_ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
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
            // uscPedido_Compra_Anexos_Requisicoes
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
