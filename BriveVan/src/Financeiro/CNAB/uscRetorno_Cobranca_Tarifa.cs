/*
 * A WinForms control that shows the fees of a collection return file and lets the user choose
 * whether to post them as a payable. Exibir loads the label and checkbox from the return's fee
 * data. While it runs, the myExibindo flag stops the change event, so only user edits raise
 * CALTARIX_Opcao_Alterada. Inicializar_Componentes must be called once after construction to
 * connect the checkbox and button to the two events, and a second call would subscribe the
 * handlers twice.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using BriveVan.Negocios.Financeiro.CNAB.Retorno;

namespace BriveVan.Financeiro.CNAB
{
	public class uscRetorno_Cobranca_Tarifa : DevExpress.XtraEditors.XtraUserControl
	{
		#region Formulário e Variáveis
		private LayoutControl layoutControl_Main;
		private LayoutControlGroup Root;
		private LabelControl labelControl_Total;
		private CheckEdit checkEdit_Lancar;
		private SimpleButton simpleButton_Parametros;
		private LayoutControlGroup layoutControlGroup_Tarifa;
		private LayoutControlItem layoutControlItem_Total;
		private LayoutControlItem layoutControlItem_Lancar;
		private LayoutControlItem layoutControlItem_Parametros;

		public bool Lancar_Titulo
		{
			get { return this.checkEdit_Lancar.Checked; }
		}

		/// <summary>
		/// True only while Exibir writes the controls, so the checkbox handler can tell its own
		/// changes from the user's.
		/// </summary>
		private bool myExibindo = false;

		private System.ComponentModel.IContainer components = null;

		public event EventHandler CALTARIX_Opcao_Alterada;
		public event EventHandler CALTARIX_Abrir_Parametros;

		#endregion Formulário e Variáveis

		public uscRetorno_Cobranca_Tarifa()
		{
			this.InitializeComponent();
		}

		public void Inicializar_Componentes()
		{
			// Repassa mudança na opção de lançamento para quem estiver assinando o evento
			this.checkEdit_Lancar.CheckedChanged += (s, e) =>
			{
				// Se não estiver carregando o retorno, aí sim repassa a alteração realizada
				if (!this.myExibindo)
					this.CALTARIX_Opcao_Alterada?.Invoke(this, EventArgs.Empty);
			};

			// Delega a abertura da janela de parâmetros para quem estiver assinando o evento
			this.simpleButton_Parametros.Click += (s, e) =>
			{
				this.CALTARIX_Abrir_Parametros?.Invoke(this, EventArgs.Empty);
			};
		}

		public void Exibir(Retorno_Cobranca objRetorno)
		{
			// Set before any control is touched. The finally below resets it even if formatting
			// throws, or later user clicks would be silently ignored.
			this.myExibindo = true;

			try
			{
				// Example: a fee with Total 5.00 over one day with 2 slips shows the total, then
				// that day's value, date and "2 boleto(s)" in parentheses, in the current
				// culture's currency.
				Tarifa_Retorno objTarifa = objRetorno?.Tarifa;

				// Arquivo de retorno sem tarifa: deixa tudo zerado para não lançar nada
				if (objTarifa == null || !objTarifa.Tem_Tarifa)
				{
					this.labelControl_Total.Text = string.Empty;
					this.checkEdit_Lancar.Checked = false;
					return;
				}

				// Mostra o total e o detalhamento por data de ocorrência
				this.labelControl_Total.Text = string.Format("Tarifas do arquivo: {0:C2}  (", objTarifa.Total)
											 + string.Join(", ", objTarifa.Dias.Select(d => string.Format("{0:C2} em {1:dd/MM/yyyy}, {2} boleto(s)", d.Valor, d.Data, d.Quantidade)))
											 + ")";

				// Carrega a opção na tela com a opção guardada na tarifa
				this.checkEdit_Lancar.Checked = objTarifa.Lancar_Titulo;
			}
			finally
			{
				this.myExibindo = false;
			}
		}

		/// <summary>
		/// ReadOnly keeps the checkbox state visible while blocking edits, whereas the button is
		/// disabled outright.
		/// </summary>
		public void Bloquear(bool bBloquear)
		{
			this.checkEdit_Lancar.ReadOnly = bBloquear;
			this.simpleButton_Parametros.Enabled = !bBloquear;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.layoutControl_Main = new LayoutControl();
			this.labelControl_Total = new LabelControl();
			this.checkEdit_Lancar = new CheckEdit();
			this.simpleButton_Parametros = new SimpleButton();
			this.Root = new LayoutControlGroup();
			this.layoutControlGroup_Tarifa = new LayoutControlGroup();
			this.layoutControlItem_Total = new LayoutControlItem();
			this.layoutControlItem_Lancar = new LayoutControlItem();
			this.layoutControlItem_Parametros = new LayoutControlItem();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl_Main)).BeginInit();
			this.layoutControl_Main.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit_Lancar.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Tarifa)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Total)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Lancar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Parametros)).BeginInit();
			this.SuspendLayout();
			// 
			// layoutControl_Main
			// 
			this.layoutControl_Main.Controls.Add(this.labelControl_Total);
			this.layoutControl_Main.Controls.Add(this.checkEdit_Lancar);
			this.layoutControl_Main.Controls.Add(this.simpleButton_Parametros);
			this.layoutControl_Main.Dock = DockStyle.Fill;
			this.layoutControl_Main.Location = new System.Drawing.Point(0, 0);
			this.layoutControl_Main.Name = "layoutControl_Main";
			this.layoutControl_Main.Root = this.Root;
			this.layoutControl_Main.Size = new System.Drawing.Size(1060, 90);
			this.layoutControl_Main.TabIndex = 0;
			this.layoutControl_Main.Text = "layoutControl_Main";
			// 
			// labelControl_Total
			// 
			this.labelControl_Total.AutoSizeMode = LabelAutoSizeMode.Vertical;
			this.labelControl_Total.Location = new System.Drawing.Point(7, 28);
			this.labelControl_Total.Name = "labelControl_Total";
			this.labelControl_Total.Size = new System.Drawing.Size(1046, 1);
			this.labelControl_Total.StyleController = this.layoutControl_Main;
			this.labelControl_Total.TabIndex = 0;
			// 
			// checkEdit_Lancar
			// 
			this.checkEdit_Lancar.Location = new System.Drawing.Point(7, 33);
			this.checkEdit_Lancar.Name = "checkEdit_Lancar";
			this.checkEdit_Lancar.Properties.Caption = "Lançar a tarifa como título a pagar";
			this.checkEdit_Lancar.Size = new System.Drawing.Size(918, 20);
			this.checkEdit_Lancar.StyleController = this.layoutControl_Main;
			this.checkEdit_Lancar.TabIndex = 1;
			// 
			// simpleButton_Parametros
			// 
			this.simpleButton_Parametros.Location = new System.Drawing.Point(929, 33);
			this.simpleButton_Parametros.Name = "simpleButton_Parametros";
			this.simpleButton_Parametros.Size = new System.Drawing.Size(124, 22);
			this.simpleButton_Parametros.StyleController = this.layoutControl_Main;
			this.simpleButton_Parametros.TabIndex = 2;
			this.simpleButton_Parametros.Text = "Parâmetros da Tarifa...";
			// 
			// Root
			// 
			this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.Root.GroupBordersVisible = false;
			this.Root.Items.AddRange(new BaseLayoutItem[] {
			this.layoutControlGroup_Tarifa});
			this.Root.Name = "Root";
			this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
			this.Root.Size = new System.Drawing.Size(1060, 90);
			this.Root.TextVisible = false;
			// 
			// layoutControlGroup_Tarifa
			// 
			this.layoutControlGroup_Tarifa.Items.AddRange(new BaseLayoutItem[] {
			this.layoutControlItem_Total,
			this.layoutControlItem_Lancar,
			this.layoutControlItem_Parametros});
			this.layoutControlGroup_Tarifa.Location = new System.Drawing.Point(0, 0);
			this.layoutControlGroup_Tarifa.Name = "layoutControlGroup_Tarifa";
			this.layoutControlGroup_Tarifa.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.layoutControlGroup_Tarifa.Size = new System.Drawing.Size(1056, 86);
			this.layoutControlGroup_Tarifa.Text = "Tarifa";
			// 
			// layoutControlItem_Total
			// 
			this.layoutControlItem_Total.Control = this.labelControl_Total;
			this.layoutControlItem_Total.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem_Total.Name = "layoutControlItem_Total";
			this.layoutControlItem_Total.Size = new System.Drawing.Size(1050, 5);
			this.layoutControlItem_Total.TextVisible = false;
			// 
			// layoutControlItem_Lancar
			// 
			this.layoutControlItem_Lancar.Control = this.checkEdit_Lancar;
			this.layoutControlItem_Lancar.Location = new System.Drawing.Point(0, 5);
			this.layoutControlItem_Lancar.Name = "layoutControlItem_Lancar";
			this.layoutControlItem_Lancar.Size = new System.Drawing.Size(922, 54);
			this.layoutControlItem_Lancar.TextVisible = false;
			// 
			// layoutControlItem_Parametros
			// 
			this.layoutControlItem_Parametros.Control = this.simpleButton_Parametros;
			this.layoutControlItem_Parametros.Location = new System.Drawing.Point(922, 5);
			this.layoutControlItem_Parametros.MaxSize = new System.Drawing.Size(128, 26);
			this.layoutControlItem_Parametros.MinSize = new System.Drawing.Size(128, 26);
			this.layoutControlItem_Parametros.Name = "layoutControlItem_Parametros";
			this.layoutControlItem_Parametros.Size = new System.Drawing.Size(128, 54);
			this.layoutControlItem_Parametros.SizeConstraintsType = SizeConstraintsType.Custom;
			this.layoutControlItem_Parametros.TextVisible = false;
			// 
			// uscRetorno_Cobranca_Tarifa
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.layoutControl_Main);
			this.Name = "uscRetorno_Cobranca_Tarifa";
			this.Size = new System.Drawing.Size(1060, 90);
			((System.ComponentModel.ISupportInitialize)(this.layoutControl_Main)).EndInit();
			this.layoutControl_Main.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.checkEdit_Lancar.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Tarifa)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Total)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Lancar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Parametros)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
