/*
 * Modal dialog for a manual pallet movement: the user picks an optional client and a signed
 * quantity, and the caller reads Quantidade and Cliente after it closes. The Load handler attaches
 * the button handlers, sets the icons and replaces the designer's placeholder instructions. Ok
 * closes with DialogResult.OK only for a nonzero quantity, and Cancelar closes with Abort.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using CALTARIX.Winforms.Componentes;

using BriveVan.Objetos;
using BriveVan.Componentes.Filtros;

namespace BriveVan._Especifico.Calvorio
{
	public class frmControle_Palete_Novo : XtraForm
	{
		private SimpleButton simpleButton_Fechar;

		private SimpleButton simpleButton_OK;

		private CALTARIXPainelInfo evranoPainelInfo_Instrucoes;

		private CALTARIXFiltro_Cliente_Persistencia_Single uscFiltro_Cliente_Persistencia_Simples_Cliente;

		private LabelControl labelControl1;

		private CALTARIXTextEditNumero evranoTextEditNumero_Quantidade;

		private LabelControl labelControl2;

		public int Quantidade
		{
			get
			{
				// The field holds a decimal with two places, and the cast truncates toward zero,
				// so 2.75 gives 2 and -3.9 gives -3.
				return (int)this.evranoTextEditNumero_Quantidade.Valor;
			}
		}

		public clsCliente Cliente
		{
			get
			{
				// The designer sets this to null, and the instructions say that with no client the
				// movement belongs to the Cerâmica.
				return this.uscFiltro_Cliente_Persistencia_Simples_Cliente.CALTARIX_Cliente;
			}
		}

		private System.ComponentModel.IContainer components = null;

		public frmControle_Palete_Novo()
		{
			this.InitializeComponent();
		}

		private void frmControle_Palete_Novo_Load(object sender, System.EventArgs e)
		{
			this.simpleButton_OK.Click += new System.EventHandler(this.simpleButton_OK_Click);
			this.simpleButton_Fechar.Click += new System.EventHandler(this.simpleButton_Fechar_Click);
			this.Inicializar_Componentes();
		}

		private void simpleButton_Fechar_Click(object sender, System.EventArgs e)
		{
			// ControlBox is false, so this button and Ok are the only visible ways to close the
			// dialog.
			base.DialogResult = System.Windows.Forms.DialogResult.Abort;
			base.Close();
		}

		private void simpleButton_OK_Click(object sender, System.EventArgs e)
		{
			// Only zero is rejected; negative values pass because the instructions ask for them on
			// outgoing movements, and the form stays open after the warning.
			if (this.evranoTextEditNumero_Quantidade.Valor == decimal.Zero)
			{
				Util.Mensagem.Exibir_Aviso("A quantidade informada é inválida.");
				return;
			}
			base.DialogResult = System.Windows.Forms.DialogResult.OK;
			base.Close();
		}

		private void Inicializar_Componentes()
		{
			this.simpleButton_Fechar.Image = CALTARIX.Resources.Icones_16.Fechar;
			this.simpleButton_OK.Image = CALTARIX.Resources.Icones_16.Ok;
			this.evranoPainelInfo_Instrucoes.CALTARIX_Mensagem = " Preencha os dados do movimento manual, atentando para:\n\n ***Se não houver identificação do cliente, o movimento será da Cerâmica.\n\n ***Caso seja uma saída, digite uma quantidade negativa.";
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.simpleButton_Fechar = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
			this.evranoPainelInfo_Instrucoes = new CALTARIX.Winforms.Componentes.CALTARIXPainelInfo();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.evranoTextEditNumero_Quantidade = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.uscFiltro_Cliente_Persistencia_Simples_Cliente = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Cliente_Persistencia_Single();
			base.SuspendLayout();
			this.simpleButton_Fechar.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.simpleButton_Fechar.Location = new System.Drawing.Point(531, 203);
			this.simpleButton_Fechar.Name = "simpleButton_Fechar";
			this.simpleButton_Fechar.Size = new System.Drawing.Size(89, 30);
			this.simpleButton_Fechar.TabIndex = 2;
			this.simpleButton_Fechar.Text = "&Cancelar";
			this.simpleButton_OK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.simpleButton_OK.Location = new System.Drawing.Point(436, 203);
			this.simpleButton_OK.Name = "simpleButton_OK";
			this.simpleButton_OK.Size = new System.Drawing.Size(89, 30);
			this.simpleButton_OK.TabIndex = 1;
			this.simpleButton_OK.Text = "&Ok";
			this.evranoPainelInfo_Instrucoes.BackColor = System.Drawing.SystemColors.Info;
			this.evranoPainelInfo_Instrucoes.Dock = System.Windows.Forms.DockStyle.Top;
			this.evranoPainelInfo_Instrucoes.Location = new System.Drawing.Point(0, 0);
			this.evranoPainelInfo_Instrucoes.Margin = new System.Windows.Forms.Padding(2);
			this.evranoPainelInfo_Instrucoes.CALTARIX_Mensagem = "Preencha sua mensagem aqui";
			this.evranoPainelInfo_Instrucoes.Name = "evranoPainelInfo_Instrucoes";
			this.evranoPainelInfo_Instrucoes.Size = new System.Drawing.Size(632, 95);
			this.evranoPainelInfo_Instrucoes.TabIndex = 4;
			this.labelControl1.Location = new System.Drawing.Point(12, 112);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new System.Drawing.Size(37, 13);
			this.labelControl1.TabIndex = 6;
			this.labelControl1.Text = "Cliente:";
			this.evranoTextEditNumero_Quantidade.Location = new System.Drawing.Point(454, 162);
			this.evranoTextEditNumero_Quantidade.Margin = new System.Windows.Forms.Padding(2);
			this.evranoTextEditNumero_Quantidade.Mascara = "#,###,###,##0.00";
			this.evranoTextEditNumero_Quantidade.Name = "evranoTextEditNumero_Quantidade";
			this.evranoTextEditNumero_Quantidade.ReadOnly = false;
			this.evranoTextEditNumero_Quantidade.Size = new System.Drawing.Size(166, 20);
			this.evranoTextEditNumero_Quantidade.TabIndex = 7;
			this.evranoTextEditNumero_Quantidade.Valor = decimal.Zero;
			this.labelControl2.Location = new System.Drawing.Point(336, 165);
			this.labelControl2.Name = "labelControl2";
			this.labelControl2.Size = new System.Drawing.Size(113, 13);
			this.labelControl2.TabIndex = 6;
			this.labelControl2.Text = "Quantidade de Paletes:";
			this.uscFiltro_Cliente_Persistencia_Simples_Cliente.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.uscFiltro_Cliente_Persistencia_Simples_Cliente.CALTARIX_Cliente = null;
			this.uscFiltro_Cliente_Persistencia_Simples_Cliente.Location = new System.Drawing.Point(12, 131);
			this.uscFiltro_Cliente_Persistencia_Simples_Cliente.Name = "uscFiltro_Cliente_Persistencia_Simples_Cliente";
			this.uscFiltro_Cliente_Persistencia_Simples_Cliente.Size = new System.Drawing.Size(608, 20);
			this.uscFiltro_Cliente_Persistencia_Simples_Cliente.TabIndex = 5;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(632, 245);
			base.ControlBox = false;
			base.Controls.Add(this.simpleButton_Fechar);
			base.Controls.Add(this.evranoTextEditNumero_Quantidade);
			base.Controls.Add(this.simpleButton_OK);
			base.Controls.Add(this.labelControl2);
			base.Controls.Add(this.labelControl1);
			base.Controls.Add(this.uscFiltro_Cliente_Persistencia_Simples_Cliente);
			base.Controls.Add(this.evranoPainelInfo_Instrucoes);
			base.Name = "frmControle_Palete_Novo";
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Lançamento Manual de Movimento de Palete";
			base.Load += new System.EventHandler(this.frmControle_Palete_Novo_Load);
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
