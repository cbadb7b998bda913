/*
 * Shows and edits two financial parameters for credit vouchers: the validity rule for new vouchers
 * and whether a voucher must be used in full. Loading reads both parameters through one SQL
 * connection and sets the radio groups while a loading flag is raised, so the change handlers do
 * not write the values straight back. After that, each radio change saves its parameter at once.
 * Choosing day-based validity first opens a number dialog through Alterar_Dias, and a cancelled or
 * failed save puts the radio back on the last saved option. The days box is read-only and changes
 * only by double-click while day-based validity is saved.
 */
using CALTARIX;
using BriveVan.Componentes.CALTARIXFormularios;
using BriveVan.Global;
using BriveVan.Objetos;
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace BriveVan._Painel_Controle.Parametros.Financeiro
{
	public class uscFinanceiro_Vale_Credito : DevExpress.XtraEditors.XtraUserControl
	{
		/// <summary>
		/// True while values are being set from code. Alterar_Validade and Alterar_Uso return at
		/// once while it is set, because assigning EditValue raises the same EditValueChanged
		/// events that a user click does.
		/// </summary>
		bool myCarregando;
		/// <summary>
		/// Last saved validity option: "N" (undefined), "0" (no validity) or "D" (days). A new
		/// selection is compared against it to skip no-op changes, and the radio is restored from
		/// it when a change is rejected.
		/// </summary>
		private string myValidade_Atual = "N";

		public uscFinanceiro_Vale_Credito()
		{
			// The designer controls must exist before Inicializar_Componentes wires events and
			// loads values into them.
			InitializeComponent();

			Inicializar_Componentes();
		}

		void Inicializar_Componentes ()
		{
			// Docking is set before the design-time check so the control also fills its host in
			// the designer.
			Dock = System.Windows.Forms.DockStyle.Fill;

			// In the designer, loading and event wiring stop here, so no connection is opened.
			if (LicenseManager.UsageMode == LicenseUsageMode.Designtime)
				return;

			// Raised before the handlers are attached and before Carregar fills the controls, so
			// the initial values are not saved back as user changes.
			myCarregando = true;

			// The days value can only change through the dialog opened on double-click, never by
			// typing.
			textEdit_Dias.ReadOnly = true;
			textEdit_Dias.TabStop = false;

			// False tells Alterar_Dias this is not part of a validity change, so it does nothing
			// unless day-based validity is already saved.
			textEdit_Dias.DoubleClick += (s, e) => Alterar_Dias(false);

			radioGroup_Validade.EditValueChanged += (s, e) => Alterar_Validade();
			radioGroup_Uso.EditValueChanged += (s, e) => Alterar_Uso();

			ConexaoSqlClient p_objConexao = null;

			try
			{
				p_objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

				Carregar(p_objConexao);
			}
			catch (Exception ex)
			{
				// A load failure is reported, and any control that Carregar had not reached keeps
				// its designer default ("N" or "0").
				Util.Erros.Processar_Erro(ex);
			}
			finally
			{
				// The connection is closed only if it reached the open state. The loading flag is
				// cleared in every case so that later user changes are saved.
				if (p_objConexao != null && p_objConexao.Estado_Conexao == ConnectionState.Open)
					p_objConexao.Fechar();

				myCarregando = false;
			}
		}

		void Carregar (ConexaoSqlClient p_objConexao)
		{
			int p_intDias;

			// Maps the stored text to an option: empty, non-numeric or negative text gives "N",
			// zero gives "0", and a positive count gives "D". For example, "30" selects "D" with
			// 30 in the days box, while "" selects "N" with 0. This is the reverse of what
			// Alterar_Validade and Alterar_Dias write.
			if (!int.TryParse(clsParametro.Pegar(p_objConexao, "ERP_FINANC_VALE_CREDITO_VALIDADE", string.Empty).Valor.Trim(), out p_intDias) || p_intDias < 0)
				myValidade_Atual = "N";
			else if (p_intDias == 0)
				myValidade_Atual = "0";
			else
				myValidade_Atual = "D";

			radioGroup_Validade.EditValue = myValidade_Atual;

			// p_intDias is shown only for "D"; for "N" it may hold a negative number or the
			// TryParse default, so 0 is shown instead.
			textEdit_Dias.EditValue = ((myValidade_Atual == "D") ? p_intDias : 0);
			textEdit_Dias.Enabled = (myValidade_Atual == "D");

			// Only the exact trimmed text "1" selects integral use; any other stored value is
			// shown as partial, "0".
			radioGroup_Uso.EditValue = ((clsParametro.Pegar(p_objConexao, "ERP_FINANC_VALE_CREDITO_USO_INTEGRAL", "0").Valor.Trim() == "1") ? "1" : "0");
		}

		void Alterar_Validade ()
		{
			if (myCarregando)
				return;

			// A cleared selection counts as "N".
			string p_strValidade = (radioGroup_Validade.EditValue ?? "N").ToString();

			// The values are equal when _Posicionar_Validade restores the old option or the user
			// reselects it, and nothing is saved then.
			if (p_strValidade == myValidade_Atual)
				return;

			try
			{
				if (p_strValidade == "D")
				{
					// myValidade_Atual still holds the previous option here, so Alterar_Dias is
					// called with true to skip its "D"-only check. If the dialog is cancelled or
					// the count is below 1, nothing was saved and the radio goes back to the saved
					// option.
					if (!Alterar_Dias(true))
					{
						_Posicionar_Validade(myValidade_Atual);

						return;
					}
				}
				else
				{
					// "0" is saved for no validity and an empty string for undefined; Carregar
					// reads the empty string back as "N" because it fails int parsing.
					UtilParametros.Atualizar_Parametro(null, "ERP_FINANC_VALE_CREDITO_VALIDADE", (p_strValidade == "0") ? "0" : string.Empty, true);

					// The days box is reset because the saved value no longer holds a day count.
					textEdit_Dias.EditValue = 0;
				}

				// The saved option is updated only after the parameter write succeeds, so the
				// catch below can restore the radio to what is actually stored.
				myValidade_Atual = p_strValidade;
				// The days box, and with it the double-click, is enabled only while "D" is the
				// saved option.
				textEdit_Dias.Enabled = (p_strValidade == "D");
			}
			catch (Exception ex)
			{
				Util.Trabalho.Descansar();

				Util.Erros.Processar_Erro(ex);

				// Reverting uses the option from before this change, because myValidade_Atual was
				// not updated when the write threw.
				_Posicionar_Validade(myValidade_Atual);
			}
		}

		/// <summary>
		/// Asks for a day count, saves it as the validity parameter, and returns true only when a
		/// count of at least 1 was saved. p_bTroca_Validade is true when called while switching to
		/// "D" from another option.
		/// </summary>
		bool Alterar_Dias (bool p_bTroca_Validade)
		{
			// A double-click while undefined or no validity is saved does nothing.
			if (!p_bTroca_Validade && myValidade_Atual != "D")
				return false;

			// The dialog starts from the current box value, which is 0 when coming from another
			// option.
			decimal p_decDias = Convert.ToDecimal(textEdit_Dias.EditValue ?? 0);

			// A false result from the dialog leaves the stored parameter unchanged.
			if (!(new CALTARIXFormularios()).CALTARIX_Exibir_Janela_Numero("Dias de validade do vale crédito", ref p_decDias, true, false))
				return false;

			// Fractional input is rounded half away from zero: 2.5 becomes 3, and 0.4 becomes 0,
			// which the check below rejects.
			int p_intDias = (int)System.Math.Round(p_decDias, 0, MidpointRounding.AwayFromZero);

			// Zero is refused because "0" is its own option, no validity, and the message points
			// the user to that option.
			if (p_intDias < 1)
			{
				Util.Trabalho.Descansar();

				XtraMessageBox.Show("Informe pelo menos 1 dia. Para o vale sem validade, escolha \"Sem validade\".", "Vale Crédito", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

				return false;
			}

			// Written as plain digits such as "30", so Carregar parses it back as the "D" option.
			UtilParametros.Atualizar_Parametro(null, "ERP_FINANC_VALE_CREDITO_VALIDADE", p_intDias.ToString(), true);

			textEdit_Dias.EditValue = p_intDias;

			return true;
		}

		void Alterar_Uso ()
		{
			if (myCarregando)
				return;

			try
			{
				// Stores "1" only when the integral option is selected; a null or any other value
				// is stored as "0".
				UtilParametros.Atualizar_Parametro(null, "ERP_FINANC_VALE_CREDITO_USO_INTEGRAL", (radioGroup_Uso.EditValue ?? "0").ToString() == "1" ? "1" : "0", true);
			}
			catch (Exception ex)
			{
				Util.Trabalho.Descansar();

				Util.Erros.Processar_Erro(ex);
			}
		}

		/// <summary>
		/// Selects a validity option from code without saving it.
		/// </summary>
		void _Posicionar_Validade (string p_strValidade)
		{
			// The previous flag value is restored rather than reset to false, so a call made
			// during loading leaves the control still loading.
			bool p_bCarregando = myCarregando;

			myCarregando = true;

			try
			{
				radioGroup_Validade.EditValue = p_strValidade;
			}
			finally
			{
				myCarregando = p_bCarregando;
			}
		}

		private System.ComponentModel.IContainer components = null;

		private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
		private DevExpress.XtraEditors.RadioGroup radioGroup_Validade;
		private DevExpress.XtraEditors.TextEdit textEdit_Dias;
		private DevExpress.XtraEditors.RadioGroup radioGroup_Uso;
		private DevExpress.XtraEditors.LabelControl labelControl_Ajuda;
		private DevExpress.XtraLayout.LayoutControlGroup Root;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Validade;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Dias;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Uso;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Ajuda;

		/// <summary>
		/// Disposes the designer component container, if one was created, before the base control
		/// cleanup.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();

			base.Dispose(disposing);
		}

		private void InitializeComponent ()
		{
			this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
			this.radioGroup_Validade = new DevExpress.XtraEditors.RadioGroup();
			this.textEdit_Dias = new DevExpress.XtraEditors.TextEdit();
			this.radioGroup_Uso = new DevExpress.XtraEditors.RadioGroup();
			this.labelControl_Ajuda = new DevExpress.XtraEditors.LabelControl();
			this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem_Validade = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem_Dias = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem_Uso = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem_Ajuda = new DevExpress.XtraLayout.LayoutControlItem();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radioGroup_Validade.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Dias.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radioGroup_Uso.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Validade)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Dias)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Uso)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Ajuda)).BeginInit();
			this.layoutControl_Principal.SuspendLayout();
			this.SuspendLayout();
			//
			// layoutControl_Principal
			//
			this.layoutControl_Principal.Controls.Add(this.radioGroup_Validade);
			this.layoutControl_Principal.Controls.Add(this.textEdit_Dias);
			this.layoutControl_Principal.Controls.Add(this.radioGroup_Uso);
			this.layoutControl_Principal.Controls.Add(this.labelControl_Ajuda);
			this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
			this.layoutControl_Principal.Name = "layoutControl_Principal";
			this.layoutControl_Principal.Root = this.Root;
			this.layoutControl_Principal.Size = new System.Drawing.Size(700, 400);
			this.layoutControl_Principal.TabIndex = 0;
			this.layoutControl_Principal.Text = "layoutControl_Principal";
			//
			// radioGroup_Validade
			//
			this.radioGroup_Validade.Location = new System.Drawing.Point(2, 19);
			this.radioGroup_Validade.Name = "radioGroup_Validade";
			// Designer default only; Carregar overwrites it from the stored parameter.
			this.radioGroup_Validade.EditValue = "N";
			// The item values "N", "0" and "D" are the strings that Carregar, Alterar_Validade and
			// myValidade_Atual compare against, so changing them requires changing those
			// comparisons.
			this.radioGroup_Validade.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
				new DevExpress.XtraEditors.Controls.RadioGroupItem("N", "Não definida: cada emissão pede a validade"),
				new DevExpress.XtraEditors.Controls.RadioGroupItem("0", "Sem validade"),
				new DevExpress.XtraEditors.Controls.RadioGroupItem("D", "Dias a partir da emissão")});
			this.radioGroup_Validade.Size = new System.Drawing.Size(496, 89);
			this.radioGroup_Validade.StyleController = this.layoutControl_Principal;
			this.radioGroup_Validade.TabIndex = 1;
			//
			// textEdit_Dias
			//
			this.textEdit_Dias.Location = new System.Drawing.Point(502, 19);
			this.textEdit_Dias.Name = "textEdit_Dias";
			this.textEdit_Dias.Properties.Appearance.Options.UseTextOptions = true;
			// The day count is shown right-aligned.
			this.textEdit_Dias.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.textEdit_Dias.Size = new System.Drawing.Size(196, 20);
			this.textEdit_Dias.StyleController = this.layoutControl_Principal;
			this.textEdit_Dias.TabIndex = 2;
			//
			// radioGroup_Uso
			//
			this.radioGroup_Uso.Location = new System.Drawing.Point(2, 129);
			this.radioGroup_Uso.Name = "radioGroup_Uso";
			this.radioGroup_Uso.EditValue = "0";
			// The values "0" and "1" are the stored texts of the integral-use parameter, as read
			// in Carregar and written in Alterar_Uso.
			this.radioGroup_Uso.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
				new DevExpress.XtraEditors.Controls.RadioGroupItem("0", "Parcial: paga parte da compra e o saldo continua no vale"),
				new DevExpress.XtraEditors.Controls.RadioGroupItem("1", "Integral: usado inteiro, numa compra de valor igual ou maior")});
			this.radioGroup_Uso.Size = new System.Drawing.Size(696, 69);
			this.radioGroup_Uso.StyleController = this.layoutControl_Principal;
			this.radioGroup_Uso.TabIndex = 3;
			//
			// labelControl_Ajuda
			//
			this.labelControl_Ajuda.Location = new System.Drawing.Point(2, 204);
			this.labelControl_Ajuda.Name = "labelControl_Ajuda";
			this.labelControl_Ajuda.Text = "A validade e o uso são gravados em cada vale na emissão: mudar aqui vale só para os vales novos. O vale nunca dá troco.";
			this.labelControl_Ajuda.Size = new System.Drawing.Size(696, 194);
			this.labelControl_Ajuda.StyleController = this.layoutControl_Principal;
			this.labelControl_Ajuda.TabIndex = 4;
			//
			// Root
			//
			this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.Root.GroupBordersVisible = false;
			this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
				this.layoutControlItem_Validade,
				this.layoutControlItem_Dias,
				this.layoutControlItem_Uso,
				this.layoutControlItem_Ajuda});
			this.Root.Name = "Root";
			this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.Root.Size = new System.Drawing.Size(700, 400);
			this.Root.TextVisible = false;
			//
			// layoutControlItem_Validade
			//
			this.layoutControlItem_Validade.Control = this.radioGroup_Validade;
			this.layoutControlItem_Validade.Location = new System.Drawing.Point(0, 0);
			// The fixed 500 by 110 size keeps the validity options at a set width, with the days
			// item placed beside them at x 500.
			this.layoutControlItem_Validade.MaxSize = new System.Drawing.Size(500, 110);
			this.layoutControlItem_Validade.MinSize = new System.Drawing.Size(500, 110);
			this.layoutControlItem_Validade.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem_Validade.Name = "layoutControlItem_Validade";
			this.layoutControlItem_Validade.Size = new System.Drawing.Size(500, 110);
			this.layoutControlItem_Validade.Text = "Validade do vale novo";
			this.layoutControlItem_Validade.TextLocation = DevExpress.Utils.Locations.Top;
			this.layoutControlItem_Validade.TextSize = new System.Drawing.Size(150, 13);
			//
			// layoutControlItem_Dias
			//
			this.layoutControlItem_Dias.Control = this.textEdit_Dias;
			this.layoutControlItem_Dias.Location = new System.Drawing.Point(500, 0);
			this.layoutControlItem_Dias.MaxSize = new System.Drawing.Size(0, 110);
			this.layoutControlItem_Dias.MinSize = new System.Drawing.Size(50, 110);
			this.layoutControlItem_Dias.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem_Dias.Name = "layoutControlItem_Dias";
			this.layoutControlItem_Dias.Size = new System.Drawing.Size(200, 110);
			this.layoutControlItem_Dias.Text = "Dias (duplo clique altera)";
			this.layoutControlItem_Dias.TextLocation = DevExpress.Utils.Locations.Top;
			this.layoutControlItem_Dias.TextSize = new System.Drawing.Size(150, 13);
			//
			// layoutControlItem_Uso
			//
			this.layoutControlItem_Uso.Control = this.radioGroup_Uso;
			this.layoutControlItem_Uso.Location = new System.Drawing.Point(0, 110);
			// A maximum width of 0 lets the item stretch horizontally while its height stays at
			// 90.
			this.layoutControlItem_Uso.MaxSize = new System.Drawing.Size(0, 90);
			this.layoutControlItem_Uso.MinSize = new System.Drawing.Size(50, 90);
			this.layoutControlItem_Uso.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem_Uso.Name = "layoutControlItem_Uso";
			this.layoutControlItem_Uso.Size = new System.Drawing.Size(700, 90);
			this.layoutControlItem_Uso.Text = "Uso do vale";
			this.layoutControlItem_Uso.TextLocation = DevExpress.Utils.Locations.Top;
			this.layoutControlItem_Uso.TextSize = new System.Drawing.Size(150, 13);
			//
			// layoutControlItem_Ajuda
			//
			this.layoutControlItem_Ajuda.Control = this.labelControl_Ajuda;
			// The help text takes the remaining area, from y 200 to the bottom of the 700 by 400
			// layout, with no caption.
			this.layoutControlItem_Ajuda.Location = new System.Drawing.Point(0, 200);
			this.layoutControlItem_Ajuda.Name = "layoutControlItem_Ajuda";
			this.layoutControlItem_Ajuda.Size = new System.Drawing.Size(700, 200);
			this.layoutControlItem_Ajuda.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem_Ajuda.TextVisible = false;
			//
			// uscFinanceiro_Vale_Credito
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.layoutControl_Principal);
			this.Name = "uscFinanceiro_Vale_Credito";
			this.Size = new System.Drawing.Size(700, 400);
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Ajuda)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Uso)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Dias)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Validade)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radioGroup_Uso.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Dias.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radioGroup_Validade.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
			this.layoutControl_Principal.ResumeLayout(false);
			this.ResumeLayout(false);
		}

	}
}
