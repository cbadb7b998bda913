namespace BriveVan.Compras.Manutencao_Pedido_Compra
{
   partial class uscPedido_Compra_Anexos_Requisicoes
   {
      private System.ComponentModel.IContainer components = null;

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

      private BriveVan.Componentes.CALTARIXRepositorioAnexos.CALTARIXRepositorioAnexos caltarixRepositorioAnexos;
      private DevExpress.XtraLayout.LayoutControl layoutControl_Anexos;
      private DevExpress.XtraLayout.LayoutControlGroup Root;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Anexos;
      private BriveVan.Componentes.CALTARIXPainelMensagem.CALTARIXPainelMensagem caltarixPainelMensagem;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Mensagem;
   }
}
