/*
 * Dialog that changes one client's credit limit, or the default for new clients when no client ID
 * is given. The save button runs Salvar, which reads the value, refuses negatives and asks for
 * confirmation. It then calls Controle_Credito_Cliente.Alterar_Limite between
 * Util.Trabalho.Iniciar and Descansar, and closes with OK only on success. Every edit of the value
 * refreshes the range description label.
 */
using System;
using System.Windows.Forms;
using BriveVan._Util.Seguranca;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Financeiro.Controle_Credito;

namespace BriveVan.Financeiro.Controle_Credito
{
	/// <summary>
	/// Aumentar ou reduzir o limite de crédito de um cliente, informando a justificativa.
	/// </summary>
	public partial class frmControle_Credito_Alterar_Limite : DevExpress.XtraEditors.XtraForm
	{
		/// <summary>
		/// Empty means the default limit for new clients, as the parameterless constructor leaves
		/// it.
		/// </summary>
		private string myCliente_ID = string.Empty;

		public frmControle_Credito_Alterar_Limite()
		{
			InitializeComponent();

			ExtXtraForm.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(this, ExtXtraForm.eTP_Conf.Salvar, Salvar, false);
			ExtLabelControl.CALTARIX_Estilo_Informativo(labelControl_Informativo, ExtLabelControl.eTipo_Informativo.Informacao, ExtLabelControl.eEstilo_Informativo.Fundo_Destacado);
			ExtTextEdit.CALTARIX_Ajustar_Campo_Numerico(textEdit_Valor, true, "#,###,###,##0.00");

			textEdit_Valor.EditValueChanged += (object s, EventArgs e) =>
			{
				Descrever_Valor();
			};

			this.Shown += (object s, EventArgs e) =>
			{
				textEdit_Valor.Focus();
			};
		}

		public frmControle_Credito_Alterar_Limite(string sCliente_ID, string sCliente_Descricao, string sLimite_Atual): this()
		{
			myCliente_ID = sCliente_ID ?? string.Empty;

			textEdit_Cliente.Text = (string.IsNullOrWhiteSpace(myCliente_ID) ? "Padrão para os novos clientes" : sCliente_Descricao);
			textEdit_Atual.Text = sLimite_Atual;

			Descrever_Valor();
		}

		private decimal Valor()
		{
			decimal dResultado;

			// Empty or unparseable input counts as zero, so a blank field leads Salvar to the zero
			// confirmation, which turns credit control off.
			if ((textEdit_Valor.EditValue == null) || !decimal.TryParse(textEdit_Valor.EditValue.ToString(), out dResultado)) { return decimal.Zero; }

			return dResultado;
		}

		private void Descrever_Valor()
		{
			labelControl_Faixa.Text = Controle_Credito_Cliente.Descrever_Limite(Valor());
		}

		private void Salvar()
		{
			decimal dLimite = Valor();
			Exception oErro;

			if (dLimite < decimal.Zero) { Util.Mensagem.Exibir_Aviso("O limite não pode ser negativo. Informe zero para não controlar o crédito do cliente."); return; }
			// Zero gets its own warning; any other value is echoed with the same description shown
			// in the range label.
			if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(dLimite == decimal.Zero ? "Zerar o limite desliga o controle de crédito: a venda a prazo fica liberada sem limite." + Environment.NewLine + "Confirma?" : Controle_Credito_Cliente.Descrever_Limite(dLimite) + "." + Environment.NewLine + "Confirma o novo limite?") == System.Windows.Forms.DialogResult.No) { return; }

			try
			{
				Util.Trabalho.Iniciar(true);

				oErro = Controle_Credito_Cliente.Alterar_Limite(myCliente_ID, dLimite, memoEdit_Observacao.Text, null);
			}
			catch (Exception oEx)
			{
				// Thrown exceptions and returned errors reach the same handler below, and
				// Descansar always runs first.
				oErro = oEx;
			}
			finally
			{
				Util.Trabalho.Descansar();
			}

			if (oErro != null) { Util.Erros.Processar_Erro(oErro, null); return; }

			// OK is set only when there is no error, so the caller can tell a saved change from a
			// cancel.
			DialogResult = System.Windows.Forms.DialogResult.OK;

			Close();
		}
	}
}
