/*
 * Shows five text fields for a fiscal note: driver name, driver RG, quality certificate, our order
 * and the client's order. Carregar copies the note object's values into the fields, and
 * Atualizar_Objeto copies the edited text back into the same properties. Bloquear hands all five
 * editors to a shared helper so they can be locked or unlocked together. The designer creates
 * every editor read-only and outside the tab order.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using BriveVan.Global;
using BriveVan.Objetos;

namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
	public class uscNota_Fiscal_Propria_Transporte_Complemento : XtraUserControl
	{
		
		#region - Métodos - Privados -
		#endregion
		
		#region - Métodos - Públicos - 
		public uscNota_Fiscal_Propria_Transporte_Complemento()
		{
			// The editors exist only after InitializeComponent runs, so the length limits must be
			// set after this call.
			InitializeComponent();

			this.textEdit_Motorista.Properties.MaxLength = 60;
			this.textEdit_Motorista_RG.Properties.MaxLength = 20;
			this.textEdit_Certificado_Qualidade.Properties.MaxLength = 60;
			this.textEdit_Nosso_Pedido.Properties.MaxLength = 120;
			this.textEdit_Pedido_Cliente.Properties.MaxLength = 120;
		}
		
		/// <summary>
		/// The same flag and all five editors go to UtilNota_Fiscal_Propria.Travar, so this form's
		/// fields follow the same locking rule as the note's other sections.
		/// </summary>
		public void Bloquear(bool bBloquear)
		{
			UtilNota_Fiscal_Propria.Travar(bBloquear,
				this.textEdit_Motorista,
				this.textEdit_Motorista_RG,
				this.textEdit_Certificado_Qualidade,
				this.textEdit_Nosso_Pedido,
				this.textEdit_Pedido_Cliente);
		}

		/// <summary>
		/// Driver name and RG go into Transporte_Gravado, so that object must be non-null or this
		/// throws. The other three values are stored on the note itself.
		/// </summary>
		public void Atualizar_Objeto(clsNota_Fiscal_Propria objNota_Fiscal_Propria)
		{
			objNota_Fiscal_Propria.Transporte_Gravado.Motorista_Nome = this.textEdit_Motorista.Text;
			objNota_Fiscal_Propria.Transporte_Gravado.Motorista_RG = this.textEdit_Motorista_RG.Text;
			objNota_Fiscal_Propria.Certificado_Qualidade = this.textEdit_Certificado_Qualidade.Text;
			objNota_Fiscal_Propria.Nosso_Pedido = this.textEdit_Nosso_Pedido.Text;			
			objNota_Fiscal_Propria.Pedido_Cliente = this.textEdit_Pedido_Cliente.Text;
		}
		/// <summary>
		/// This is the reverse of Atualizar_Objeto and needs the same non-null Transporte_Gravado.
		/// </summary>
		public void Carregar(clsNota_Fiscal_Propria objNota_Fiscal_Propria)
		{
			 
			this.textEdit_Motorista.Text = objNota_Fiscal_Propria.Transporte_Gravado.Motorista_Nome;
			this.textEdit_Motorista_RG.Text = objNota_Fiscal_Propria.Transporte_Gravado.Motorista_RG;
			this.textEdit_Certificado_Qualidade.Text = objNota_Fiscal_Propria.Certificado_Qualidade;
			this.textEdit_Nosso_Pedido.Text = objNota_Fiscal_Propria.Nosso_Pedido;
			this.textEdit_Pedido_Cliente.Text = objNota_Fiscal_Propria.Pedido_Cliente;
		}

		#endregion
		
		#region - Métodos - Auto Gerados -

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.textEdit_Motorista = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Motorista_RG = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Certificado_Qualidade = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Nosso_Pedido = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Pedido_Cliente = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Motorista = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Motorista_RG = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Certificado_Qualidade = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Certificado = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Nosso_Pedido = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Pedido_Cliente = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Motorista.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Motorista_RG.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Certificado_Qualidade.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nosso_Pedido.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Pedido_Cliente.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Motorista)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Motorista_RG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Certificado_Qualidade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Certificado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Nosso_Pedido)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Pedido_Cliente)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.textEdit_Motorista);
            this.layoutControl1.Controls.Add(this.textEdit_Motorista_RG);
            this.layoutControl1.Controls.Add(this.textEdit_Certificado_Qualidade);
            this.layoutControl1.Controls.Add(this.textEdit_Nosso_Pedido);
            this.layoutControl1.Controls.Add(this.textEdit_Pedido_Cliente);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(980, 72);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // textEdit_Motorista
            // 
            this.textEdit_Motorista.Location = new System.Drawing.Point(151, 2);
            this.textEdit_Motorista.Name = "textEdit_Motorista";
            this.textEdit_Motorista.Properties.ReadOnly = true;
            this.textEdit_Motorista.Size = new System.Drawing.Size(547, 20);
            this.textEdit_Motorista.StyleController = this.layoutControl1;
            this.textEdit_Motorista.TabIndex = 4;
            this.textEdit_Motorista.TabStop = false;
            // 
            // textEdit_Motorista_RG
            // 
            this.textEdit_Motorista_RG.Location = new System.Drawing.Point(725, 2);
            this.textEdit_Motorista_RG.Name = "textEdit_Motorista_RG";
            this.textEdit_Motorista_RG.Properties.ReadOnly = true;
            this.textEdit_Motorista_RG.Size = new System.Drawing.Size(253, 20);
            this.textEdit_Motorista_RG.StyleController = this.layoutControl1;
            this.textEdit_Motorista_RG.TabIndex = 5;
            this.textEdit_Motorista_RG.TabStop = false;
            // 
            // textEdit_Certificado_Qualidade
            // 
            this.textEdit_Certificado_Qualidade.Location = new System.Drawing.Point(151, 26);
            this.textEdit_Certificado_Qualidade.Name = "textEdit_Certificado_Qualidade";
            this.textEdit_Certificado_Qualidade.Properties.ReadOnly = true;
            this.textEdit_Certificado_Qualidade.Size = new System.Drawing.Size(547, 20);
            this.textEdit_Certificado_Qualidade.StyleController = this.layoutControl1;
            this.textEdit_Certificado_Qualidade.TabIndex = 6;
            this.textEdit_Certificado_Qualidade.TabStop = false;
            // 
            // textEdit_Nosso_Pedido
            // 
            this.textEdit_Nosso_Pedido.Location = new System.Drawing.Point(151, 50);
            this.textEdit_Nosso_Pedido.Name = "textEdit_Nosso_Pedido";
            this.textEdit_Nosso_Pedido.Properties.ReadOnly = true;
            this.textEdit_Nosso_Pedido.Size = new System.Drawing.Size(337, 20);
            this.textEdit_Nosso_Pedido.StyleController = this.layoutControl1;
            this.textEdit_Nosso_Pedido.TabIndex = 7;
            this.textEdit_Nosso_Pedido.TabStop = false;
            // 
            // textEdit_Pedido_Cliente
            // 
            this.textEdit_Pedido_Cliente.Location = new System.Drawing.Point(584, 50);
            this.textEdit_Pedido_Cliente.Name = "textEdit_Pedido_Cliente";
            this.textEdit_Pedido_Cliente.Properties.ReadOnly = true;
            this.textEdit_Pedido_Cliente.Size = new System.Drawing.Size(394, 20);
            this.textEdit_Pedido_Cliente.StyleController = this.layoutControl1;
            this.textEdit_Pedido_Cliente.TabIndex = 8;
            this.textEdit_Pedido_Cliente.TabStop = false;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Motorista,
            this.layoutControlItem_Motorista_RG,
            this.layoutControlItem_Certificado_Qualidade,
            this.emptySpaceItem_Certificado,
            this.layoutControlItem_Nosso_Pedido,
            this.layoutControlItem_Pedido_Cliente});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(980, 72);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Motorista
            // 
            this.layoutControlItem_Motorista.Control = this.textEdit_Motorista;
            this.layoutControlItem_Motorista.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Motorista.Name = "layoutControlItem_Motorista";
            this.layoutControlItem_Motorista.Size = new System.Drawing.Size(700, 24);
            this.layoutControlItem_Motorista.Text = "Motorista:";
            this.layoutControlItem_Motorista.TextSize = new System.Drawing.Size(137, 13);
            // 
            // layoutControlItem_Motorista_RG
            // 
            this.layoutControlItem_Motorista_RG.Control = this.textEdit_Motorista_RG;
            this.layoutControlItem_Motorista_RG.Location = new System.Drawing.Point(700, 0);
            this.layoutControlItem_Motorista_RG.Name = "layoutControlItem_Motorista_RG";
            this.layoutControlItem_Motorista_RG.Size = new System.Drawing.Size(280, 24);
            this.layoutControlItem_Motorista_RG.Text = "RG:";
            this.layoutControlItem_Motorista_RG.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Motorista_RG.TextSize = new System.Drawing.Size(18, 13);
            this.layoutControlItem_Motorista_RG.TextToControlDistance = 5;
            // 
            // layoutControlItem_Certificado_Qualidade
            // 
            this.layoutControlItem_Certificado_Qualidade.Control = this.textEdit_Certificado_Qualidade;
            this.layoutControlItem_Certificado_Qualidade.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Certificado_Qualidade.Name = "layoutControlItem_Certificado_Qualidade";
            this.layoutControlItem_Certificado_Qualidade.Size = new System.Drawing.Size(700, 24);
            this.layoutControlItem_Certificado_Qualidade.Text = "Nº Certificado de Qualidade:";
            this.layoutControlItem_Certificado_Qualidade.TextSize = new System.Drawing.Size(137, 13);
            // 
            // emptySpaceItem_Certificado
            // 
            this.emptySpaceItem_Certificado.Location = new System.Drawing.Point(700, 24);
            this.emptySpaceItem_Certificado.Name = "emptySpaceItem_Certificado";
            this.emptySpaceItem_Certificado.Size = new System.Drawing.Size(280, 24);
            // 
            // layoutControlItem_Nosso_Pedido
            // 
            this.layoutControlItem_Nosso_Pedido.Control = this.textEdit_Nosso_Pedido;
            this.layoutControlItem_Nosso_Pedido.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem_Nosso_Pedido.Name = "layoutControlItem_Nosso_Pedido";
            this.layoutControlItem_Nosso_Pedido.Size = new System.Drawing.Size(490, 24);
            this.layoutControlItem_Nosso_Pedido.Text = "Nosso Pedido:";
            this.layoutControlItem_Nosso_Pedido.TextSize = new System.Drawing.Size(137, 13);
            // 
            // layoutControlItem_Pedido_Cliente
            // 
            this.layoutControlItem_Pedido_Cliente.Control = this.textEdit_Pedido_Cliente;
            this.layoutControlItem_Pedido_Cliente.Location = new System.Drawing.Point(490, 48);
            this.layoutControlItem_Pedido_Cliente.Name = "layoutControlItem_Pedido_Cliente";
            this.layoutControlItem_Pedido_Cliente.Size = new System.Drawing.Size(490, 24);
            this.layoutControlItem_Pedido_Cliente.Text = "Pedido do Cliente:";
            this.layoutControlItem_Pedido_Cliente.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Pedido_Cliente.TextSize = new System.Drawing.Size(87, 13);
            this.layoutControlItem_Pedido_Cliente.TextToControlDistance = 5;
            // 
            // uscNota_Fiscal_Propria_Transporte_Complemento
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "uscNota_Fiscal_Propria_Transporte_Complemento";
            this.Size = new System.Drawing.Size(980, 72);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Motorista.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Motorista_RG.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Certificado_Qualidade.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nosso_Pedido.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Pedido_Cliente.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Motorista)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Motorista_RG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Certificado_Qualidade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Certificado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Nosso_Pedido)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Pedido_Cliente)).EndInit();
            this.ResumeLayout(false);

		}
        
		#endregion

		#region - Atributos - Auto Gerados -
		private IContainer components;
        private LayoutControl layoutControl1;
        private LayoutControlGroup Root;
        private TextEdit textEdit_Motorista;
        private TextEdit textEdit_Motorista_RG;
        private TextEdit textEdit_Certificado_Qualidade;
        private TextEdit textEdit_Nosso_Pedido;
        private TextEdit textEdit_Pedido_Cliente;
        private LayoutControlItem layoutControlItem_Motorista;
        private LayoutControlItem layoutControlItem_Motorista_RG;
        private LayoutControlItem layoutControlItem_Certificado_Qualidade;
        /// <summary>
        /// Fills the 280-pixel gap to the right of the certificate row so the grid keeps all three
        /// rows 980 pixels wide.
        /// </summary>
        private EmptySpaceItem emptySpaceItem_Certificado;
        private LayoutControlItem layoutControlItem_Nosso_Pedido;
        private LayoutControlItem layoutControlItem_Pedido_Cliente;

		#endregion
		#endregion 
    }
}
