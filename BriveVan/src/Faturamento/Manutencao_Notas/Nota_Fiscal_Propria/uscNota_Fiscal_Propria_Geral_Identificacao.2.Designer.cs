namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
	partial class uscNota_Fiscal_Propria_Geral_Identificacao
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

		#region Component Designer generated code

		
		
		private void InitializeComponent()
		{
			this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
			this.textEdit_Filial = new DevExpress.XtraEditors.TextEdit();
			this.textEdit_Numero = new DevExpress.XtraEditors.TextEdit();
			this.textEdit_Status = new DevExpress.XtraEditors.TextEdit();
			this.textEdit_Emissao = new DevExpress.XtraEditors.TextEdit();
			this.textEdit_Saida = new DevExpress.XtraEditors.TextEdit();
			this.textEdit_Impressao = new DevExpress.XtraEditors.TextEdit();
			this.textEdit_CFOPs = new DevExpress.XtraEditors.TextEdit();
			this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem_Filial = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem_Numero = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem_Status = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem_Emissao = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem_Saida = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem_Impressao = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem_CFOPs = new DevExpress.XtraLayout.LayoutControlItem();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
			this.layoutControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Filial.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Numero.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Status.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Emissao.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Saida.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Impressao.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_CFOPs.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Filial)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Numero)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Status)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Emissao)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Saida)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Impressao)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_CFOPs)).BeginInit();
			this.SuspendLayout();
			
			
			
			this.layoutControl1.Controls.Add(this.textEdit_Filial);
			this.layoutControl1.Controls.Add(this.textEdit_Numero);
			this.layoutControl1.Controls.Add(this.textEdit_Status);
			this.layoutControl1.Controls.Add(this.textEdit_Emissao);
			this.layoutControl1.Controls.Add(this.textEdit_Saida);
			this.layoutControl1.Controls.Add(this.textEdit_Impressao);
			this.layoutControl1.Controls.Add(this.textEdit_CFOPs);
			this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layoutControl1.Location = new System.Drawing.Point(0, 0);
			this.layoutControl1.Name = "layoutControl1";
			this.layoutControl1.Root = this.Root;
			this.layoutControl1.Size = new System.Drawing.Size(1000, 64);
			this.layoutControl1.TabIndex = 0;
			this.layoutControl1.Text = "layoutControl1";
			
			this.textEdit_Filial.Location = new System.Drawing.Point(2, 2);
			this.textEdit_Filial.Name = "textEdit_Filial";
			this.textEdit_Filial.Properties.ReadOnly = true;
			this.textEdit_Filial.Size = new System.Drawing.Size(996, 20);
			this.textEdit_Filial.StyleController = this.layoutControl1;
			this.textEdit_Filial.TabIndex = 4;
			this.textEdit_Filial.TabStop = false;
			
			this.textEdit_Numero.Location = new System.Drawing.Point(2, 42);
			this.textEdit_Numero.Name = "textEdit_Numero";
			this.textEdit_Numero.Properties.ReadOnly = true;
			this.textEdit_Numero.Size = new System.Drawing.Size(156, 20);
			this.textEdit_Numero.StyleController = this.layoutControl1;
			this.textEdit_Numero.TabIndex = 5;
			this.textEdit_Numero.TabStop = false;
			
			this.textEdit_Status.Location = new System.Drawing.Point(162, 42);
			this.textEdit_Status.Name = "textEdit_Status";
			this.textEdit_Status.Properties.ReadOnly = true;
			this.textEdit_Status.Size = new System.Drawing.Size(196, 20);
			this.textEdit_Status.StyleController = this.layoutControl1;
			this.textEdit_Status.TabIndex = 6;
			this.textEdit_Status.TabStop = false;
			
			this.textEdit_Emissao.Location = new System.Drawing.Point(362, 42);
			this.textEdit_Emissao.Name = "textEdit_Emissao";
			this.textEdit_Emissao.Properties.ReadOnly = true;
			this.textEdit_Emissao.Size = new System.Drawing.Size(146, 20);
			this.textEdit_Emissao.StyleController = this.layoutControl1;
			this.textEdit_Emissao.TabIndex = 7;
			this.textEdit_Emissao.TabStop = false;
			
			this.textEdit_Saida.Location = new System.Drawing.Point(512, 42);
			this.textEdit_Saida.Name = "textEdit_Saida";
			this.textEdit_Saida.Properties.ReadOnly = true;
			this.textEdit_Saida.Size = new System.Drawing.Size(146, 20);
			this.textEdit_Saida.StyleController = this.layoutControl1;
			this.textEdit_Saida.TabIndex = 8;
			this.textEdit_Saida.TabStop = false;
			
			this.textEdit_Impressao.Location = new System.Drawing.Point(662, 42);
			this.textEdit_Impressao.Name = "textEdit_Impressao";
			this.textEdit_Impressao.Properties.ReadOnly = true;
			this.textEdit_Impressao.Size = new System.Drawing.Size(146, 20);
			this.textEdit_Impressao.StyleController = this.layoutControl1;
			this.textEdit_Impressao.TabIndex = 9;
			this.textEdit_Impressao.TabStop = false;
			
			this.textEdit_CFOPs.Location = new System.Drawing.Point(812, 42);
			this.textEdit_CFOPs.Name = "textEdit_CFOPs";
			this.textEdit_CFOPs.Properties.ReadOnly = true;
			this.textEdit_CFOPs.Size = new System.Drawing.Size(186, 20);
			this.textEdit_CFOPs.StyleController = this.layoutControl1;
			this.textEdit_CFOPs.TabIndex = 10;
			this.textEdit_CFOPs.TabStop = false;
			
			this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.Root.GroupBordersVisible = false;
			this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlItem_Filial,
			this.layoutControlItem_Numero,
			this.layoutControlItem_Status,
			this.layoutControlItem_Emissao,
			this.layoutControlItem_Saida,
			this.layoutControlItem_Impressao,
			this.layoutControlItem_CFOPs});
			this.Root.Name = "Root";
			this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.Root.Size = new System.Drawing.Size(1000, 64);
			this.Root.TextVisible = false;
			
			this.layoutControlItem_Filial.Control = this.textEdit_Filial;
			this.layoutControlItem_Filial.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem_Filial.Name = "layoutControlItem_Filial";
			this.layoutControlItem_Filial.Size = new System.Drawing.Size(1000, 24);
			this.layoutControlItem_Filial.Text = "Filial:";
			
			this.layoutControlItem_Numero.Control = this.textEdit_Numero;
			this.layoutControlItem_Numero.Location = new System.Drawing.Point(0, 24);
			this.layoutControlItem_Numero.Name = "layoutControlItem_Numero";
			this.layoutControlItem_Numero.Size = new System.Drawing.Size(160, 40);
			this.layoutControlItem_Numero.Text = "Nº do Documento:";
			this.layoutControlItem_Numero.TextLocation = DevExpress.Utils.Locations.Top;
			
			this.layoutControlItem_Status.Control = this.textEdit_Status;
			this.layoutControlItem_Status.Location = new System.Drawing.Point(160, 24);
			this.layoutControlItem_Status.Name = "layoutControlItem_Status";
			this.layoutControlItem_Status.Size = new System.Drawing.Size(200, 40);
			this.layoutControlItem_Status.Text = "Status:";
			this.layoutControlItem_Status.TextLocation = DevExpress.Utils.Locations.Top;
			
			this.layoutControlItem_Emissao.Control = this.textEdit_Emissao;
			this.layoutControlItem_Emissao.Location = new System.Drawing.Point(360, 24);
			this.layoutControlItem_Emissao.Name = "layoutControlItem_Emissao";
			this.layoutControlItem_Emissao.Size = new System.Drawing.Size(150, 40);
			this.layoutControlItem_Emissao.Text = "Emissão:";
			this.layoutControlItem_Emissao.TextLocation = DevExpress.Utils.Locations.Top;
			
			this.layoutControlItem_Saida.Control = this.textEdit_Saida;
			this.layoutControlItem_Saida.Location = new System.Drawing.Point(510, 24);
			this.layoutControlItem_Saida.Name = "layoutControlItem_Saida";
			this.layoutControlItem_Saida.Size = new System.Drawing.Size(150, 40);
			this.layoutControlItem_Saida.Text = "Saída:";
			this.layoutControlItem_Saida.TextLocation = DevExpress.Utils.Locations.Top;
			
			this.layoutControlItem_Impressao.Control = this.textEdit_Impressao;
			this.layoutControlItem_Impressao.Location = new System.Drawing.Point(660, 24);
			this.layoutControlItem_Impressao.Name = "layoutControlItem_Impressao";
			this.layoutControlItem_Impressao.Size = new System.Drawing.Size(150, 40);
			this.layoutControlItem_Impressao.Text = "Impressão:";
			this.layoutControlItem_Impressao.TextLocation = DevExpress.Utils.Locations.Top;
			
			this.layoutControlItem_CFOPs.Control = this.textEdit_CFOPs;
			this.layoutControlItem_CFOPs.Location = new System.Drawing.Point(810, 24);
			this.layoutControlItem_CFOPs.Name = "layoutControlItem_CFOPs";
			this.layoutControlItem_CFOPs.Size = new System.Drawing.Size(190, 40);
			this.layoutControlItem_CFOPs.Text = "CFOPs Consolidados:";
			this.layoutControlItem_CFOPs.TextLocation = DevExpress.Utils.Locations.Top;
			
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.layoutControl1);
			this.Name = "uscNota_Fiscal_Propria_Geral_Identificacao";
			this.Size = new System.Drawing.Size(1000, 64);
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
			this.layoutControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Filial.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Numero.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Status.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Emissao.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Saida.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Impressao.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_CFOPs.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Filial)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Numero)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Status)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Emissao)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Saida)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Impressao)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_CFOPs)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private DevExpress.XtraLayout.LayoutControl layoutControl1;
		private DevExpress.XtraLayout.LayoutControlGroup Root;
		private DevExpress.XtraEditors.TextEdit textEdit_Filial;
		private DevExpress.XtraEditors.TextEdit textEdit_Numero;
		private DevExpress.XtraEditors.TextEdit textEdit_Status;
		private DevExpress.XtraEditors.TextEdit textEdit_Emissao;
		private DevExpress.XtraEditors.TextEdit textEdit_Saida;
		private DevExpress.XtraEditors.TextEdit textEdit_Impressao;
		private DevExpress.XtraEditors.TextEdit textEdit_CFOPs;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Filial;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Numero;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Status;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Emissao;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Saida;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Impressao;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_CFOPs;
	}
}
