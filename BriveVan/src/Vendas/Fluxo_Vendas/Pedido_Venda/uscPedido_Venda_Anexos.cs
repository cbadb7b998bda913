/*
 * Shows a sales order's attachments in a control that switches between two stacked layout items: a
 * message panel and an embedded document repository. Mostrar_Mensagem is the only way into message
 * mode, and Carregar is the only way into repository mode. Carregar works through its cases in
 * order: an unsaved order, the listed company customizations (which open an external drive
 * instead), a failed folder lookup, a missing connection id, and finally loading the folder. Until
 * Carregar reaches that last step, users see only the message set in the constructor.
 */
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Componentes.CALTARIXRepositorioDrive;
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BriveVan.Objetos;
using BriveVan.Componentes.CALTARIXPainelMensagem;
using BriveVan.Negocios.Vendas.Pedidos;

namespace BriveVan.Vendas.Fluxo_Vendas.Pedido_Venda
{
    /// <summary>
    /// Aba "Anexos" do pedido de venda, exibida com o componente de
    /// repositorio de documentos
    /// </summary>
    public class uscPedido_Venda_Anexos : XtraUserControl
    {
        private IContainer components = null;
        /// <summary>
        /// Embedded repository; it only becomes visible and loaded at the end of Carregar.
        /// </summary>
        private BriveVan.Componentes.CALTARIXRepositorioDrive.CALTARIXRepositorioDrive caltarixRepositorioDrive;
        private DevExpress.XtraLayout.LayoutControl layoutControl_Anexos;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Anexos;
        /// <summary>
        /// Shares the tab with the repository; Mostrar_Mensagem shows it and hides the repository.
        /// </summary>
        private BriveVan.Componentes.CALTARIXPainelMensagem.CALTARIXPainelMensagem caltarixPainelMensagem;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Mensagem;

        public uscPedido_Venda_Anexos()
        {
            InitializeComponent();
            // Starts in message mode, so the repository is only shown once Carregar reaches the
            // load step.
            Mostrar_Mensagem("Recurso Indisponível. O serviço de repositório não está configurado ou disponível no servidor.");
        }

        /// <summary>
        /// Updates the text and the visibility of both items together, so only one of the two items
        /// is shown at a time.
        /// </summary>
        private void Mostrar_Mensagem(string sMensagem)
        {
            this.caltarixPainelMensagem.CALTARIX_Mensagem = sMensagem;
            this.layoutControlItem_Mensagem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            this.layoutControlItem_Anexos.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }

        /// <summary>
        /// Empresas em que os anexos do pedido ficam no Drive proprio,
        /// aberto em outra janela via Util_Pedido.Exibir_Drive
        /// </summary>
        private static bool AZ()
        {
            // Exact, case-sensitive match on these five IDs.
            return Util.Logon.Empresa.ID_Customizacao == "AZ" ||
                    Util.Logon.Empresa.ID_Customizacao == "AZ_PERU" ||
                    Util.Logon.Empresa.ID_Customizacao == "AZ_CHILE" ||
                    Util.Logon.Empresa.ID_Customizacao == "AZ_MEXICO" ||
                    Util.Logon.Empresa.ID_Customizacao == "AZ_COLOMBIA";
        }

        /// <summary>
        /// Returns the failure instead of throwing it. Null covers both a loaded folder and the
        /// cases that only show a message, so callers cannot tell those apart.
        /// </summary>
        public Exception Carregar(clsPedido_Venda objPedido, CALTARIX.ConexaoSqlClient objConexao = null)
        {
            // An ID of int.MinValue marks an order not yet saved, which has no folder to attach
            // to.
            if (objPedido == null ||
                objPedido.ID == int.MinValue)
            {
                Mostrar_Mensagem("Salve o pedido para anexar arquivos.");
                // Returns null here too, so to a caller this looks the same as a successful load.
                return null;
            }

            // Checked before the folder lookup, so these companies never query Pasta_Anexos and
            // the embedded repository stays hidden behind the message.
            if (AZ())
            {
                // The message stays in this tab while the drive is opened elsewhere.
                Mostrar_Mensagem("Nesta empresa os anexos do pedido ficam no Drive próprio, aberto em outra janela.");
                // The result of opening the external drive becomes this method's result.
                return Util_Pedido.Exibir_Drive(objPedido);
            }

            string sIdConexao;
            // Looks up the order's attachment folder connection. objConexao may be null and is
            // passed through unchanged.
            Exception objErro = BriveVan.Negocios.Vendas.Pedidos.Pedido_Venda.Pasta_Anexos(objPedido.ID, out sIdConexao, objConexao);
            if (objErro != null)
            {
                // The panels keep whatever state they had before this call.
                return objErro;
            }

            // A blank connection id means the service is not configured. The user sees a message
            // and no error is returned.
            if (sIdConexao.IsNullOrWhiteSpace())
            {
                Mostrar_Mensagem("O serviço de anexos de pedido de venda não está configurado no seu banco de dados.");
                return null;
            }

            // Does the reverse of Mostrar_Mensagem. The repository is made visible before its
            // folder starts loading.
            this.layoutControlItem_Mensagem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.layoutControlItem_Anexos.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

            // Asks for the "all files" option in the simple grid and not in the typed view.
            BriveVan.Componentes.CALTARIXRepositorioDrive.Util.CaregarPastaParams objParams = new BriveVan.Componentes.CALTARIXRepositorioDrive.Util.CaregarPastaParams();
            objParams.CALTARIX_Adicionar_Opcao_Todos_os_Arquivos_Grid_Simples = true;
            objParams.CALTARIX_Adicionar_Opcao_Todos_os_Arquivos_Tipado = false;

            // No try block surrounds this call, so anything it throws reaches the caller rather
            // than being returned.
            this.caltarixRepositorioDrive.CALTARIX_Carregar_Pasta_Full(sIdConexao, objParams);
            return null;
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on an explicit dispose, not when called from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Stacks two 802x241 items, with the repository on top at y 0 and the message at y 241.
        /// The default message text matches the one the constructor sets.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl_Anexos = new DevExpress.XtraLayout.LayoutControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.caltarixPainelMensagem = new BriveVan.Componentes.CALTARIXPainelMensagem.CALTARIXPainelMensagem();
            this.caltarixRepositorioDrive = new BriveVan.Componentes.CALTARIXRepositorioDrive.CALTARIXRepositorioDrive();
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
            this.layoutControl_Anexos.Controls.Add(this.caltarixRepositorioDrive);
            this.layoutControl_Anexos.Dock = DockStyle.Fill;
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
            this.caltarixPainelMensagem.CALTARIX_Mensagem = "Recurso Indisponível. O serviço de repositório não está configurado ou disponível no servidor.";
            this.caltarixPainelMensagem.CALTARIX_Mensagem_Fonte = new System.Drawing.Font("Tahoma", 8.25F);
            this.caltarixPainelMensagem.CALTARIX_Mensagem_ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.caltarixPainelMensagem.Location = new System.Drawing.Point(2, 243);
            this.caltarixPainelMensagem.Margin = new Padding(2);
            this.caltarixPainelMensagem.Name = "caltarixPainelMensagem";
            this.caltarixPainelMensagem.Size = new System.Drawing.Size(798, 237);
            this.caltarixPainelMensagem.TabIndex = 11;
            // 
            // caltarixRepositorioDrive
            // 
            this.caltarixRepositorioDrive.CALTARIX_Exibir_Logotipo_CALTARIX = false;
            this.caltarixRepositorioDrive.CALTARIX_Exibir_Painel_Logotipo = false;
            this.caltarixRepositorioDrive.CALTARIX_Permitir_Navegar_Root = true;
            this.caltarixRepositorioDrive.Location = new System.Drawing.Point(2, 2);
            this.caltarixRepositorioDrive.Name = "caltarixRepositorioDrive";
            this.caltarixRepositorioDrive.Size = new System.Drawing.Size(798, 237);
            this.caltarixRepositorioDrive.TabIndex = 10;
            // 
            // layoutControlItem_Anexos
            // 
            this.layoutControlItem_Anexos.Control = this.caltarixRepositorioDrive;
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
            // uscPedido_Venda_Anexos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl_Anexos);
            this.Name = "uscPedido_Venda_Anexos";
            this.Size = new System.Drawing.Size(802, 482);
            ((ISupportInitialize)(this.layoutControl_Anexos)).EndInit();
            this.layoutControl_Anexos.ResumeLayout(false);
            ((ISupportInitialize)(this.Root)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem_Anexos)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem_Mensagem)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
