/*
 * Sends edits to the header of a sales order (myPedido) through that order's methods, then reloads
 * the control from the order. Client and branch changes go through Trocar, which runs the change
 * behind a busy indicator. If item prices would change, it asks the user whether to reprice, and
 * then confirms or undoes the change through Confirmar_Troca. Other edits go through Aplicar
 * (optionally via Aplicar_Com_Avisos) or Alterar, each of which returns early while myCarregando
 * is set or myPedido is null. After Trocar or Aplicar, _Carregar refreshes the screen and
 * CALTARIX_Itens_Recalculados may be raised.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CALTARIX;
using BriveVan.Componentes;
using BriveVan.Negocios.Vendas;
using BriveVan.Negocios.Vendas.Pedidos;
using BriveVan.Objetos;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace BriveVan.Vendas.Fluxo_Vendas.Pedido_Venda
{
	public partial class uscPedido_Venda_Geral : XtraUserControl
	{
		private void Carregar_Cliente()
		{
			// These buttons are set before the early return, so they follow the client selection
			// even while loading or when the order is read-only.
			this.simpleButton_Cliente_Detalhar.Enabled = (this.caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Cliente != null);
			this.simpleButton_Central.Enabled = (this.caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Cliente != null);
			this.simpleButton_Limite.Enabled = (this.caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Cliente != null);
			if (this.myCarregando || !this.myEditavel || this.myPedido == null)
			{
				return;
			}
			// A cleared client is not skipped: it is passed to Definir_Cliente as an empty ID.
			string sCliente = this.caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Cliente == null ? string.Empty : this.caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Cliente.ID.Trim();
			this.Trocar((out Venda_Documento<Pedido_Venda_Item>.Troca_Cabecalho troca) => this.myPedido.Definir_Cliente(sCliente, out troca, null));
		}

		private void Trocar_Filial()
		{
			// Unlike the client case, a cleared branch is ignored and nothing is sent to the
			// order.
			if (this.myCarregando || !this.myEditavel || this.myPedido == null || this.caltarixFiltro_Filial_searchLookUpEdit.Filial == null)
			{
				return;
			}
			string sFilial = this.caltarixFiltro_Filial_searchLookUpEdit.Filial.ID.Trim();
			this.Trocar((out Venda_Documento<Pedido_Venda_Item>.Troca_Cabecalho troca) => this.myPedido.Definir_Filial(sFilial, out troca, null));
		}

		/// <summary>
		/// The action returns its failure as an Exception instead of throwing it. On failure the
		/// error is shown and _Carregar puts the screen back in line with the order, and no event
		/// or warnings follow.
		/// </summary>
		private void Trocar(uscPedido_Venda_Geral.Acao_Troca acao)
		{
			List<string> avisos = new List<string>();
			try
			{
				Util.Trabalho.Iniciar(true);
				Venda_Documento<Pedido_Venda_Item>.Troca_Cabecalho constroca;
				Exception ex = acao(out constroca);
				// The busy indicator is closed before any dialog, so it does not stay up behind
				// the repricing question.
				Util.Trabalho.Descansar();
				if (ex != null)
				{
					uscPedido_Venda_Geral.Exibir_Erro(ex);
					this._Carregar();
				}
				else
				{
					avisos.AddRange(constroca.Avisos);
					if (constroca.Pede_Reprecificacao)
					{
						// Only changes flagged Muda are listed, with prices to four decimals, e.g.
						// "P01 - Bolt: de 1.5000 para 1.7500" (separators follow the current
						// culture).
						List<string> mudancas = (from m in constroca.Mudancas
						where m.Muda
						select string.Format("{0} - {1}: de {2:N4} para {3:N4}", new object[]
						{
							m.Item.Item.Produto_Codigo.Trim(),
							m.Item.Item.Descricao_Produto.Trim(),
							m.Unitario_Antes,
							m.Unitario_Depois
						})).ToList<string>();
						// Yes keeps the change and reprices; No is passed as false to
						// Confirmar_Troca, which the message says undoes the change.
						bool bSim = Util.Mensagem.Exibir_Pergunta_Sim_Nao_Longa(string.Format("Com a troca, {0} {1} de preço pela lista:", mudancas.Count, (mudancas.Count == 1) ? "item muda" : "itens mudam") + Environment.NewLine + Environment.NewLine + string.Join(Environment.NewLine, mudancas) + Environment.NewLine + Environment.NewLine + "Deseja reprecificar os itens? Respondendo Não, a troca é desfeita.") == DialogResult.Yes;
						Util.Trabalho.Iniciar(true);
						List<string> avisosaplicar;
						ex = this.myPedido.Confirmar_Troca(bSim, out avisosaplicar, null);
						Util.Trabalho.Descansar();
						if (ex != null)
						{
							uscPedido_Venda_Geral.Exibir_Erro(ex);
						}
						// When the change is undone, its own warnings no longer apply, so only the
						// ones from Confirmar_Troca remain.
						if (!bSim)
						{
							avisos.Clear();
						}
						avisos.AddRange(avisosaplicar);
					}
					this._Carregar();
					EventHandler caltarix_Itens_Recalculados = this.CALTARIX_Itens_Recalculados;
					if (caltarix_Itens_Recalculados != null)
					{
						caltarix_Itens_Recalculados(this, EventArgs.Empty);
					}
					if (avisos.Count > 0)
					{
						// Warnings are separated by a blank line here, but by a single line break
						// in Aplicar_Com_Avisos.
						Util.Mensagem.Exibir_Mensagem_Longa(string.Join(Environment.NewLine + Environment.NewLine, avisos), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					}
				}
			}
			catch (Exception ex2)
			{
				// The indicator is closed here because a throw can occur after Iniciar and before
				// the normal Descansar.
				Util.Trabalho.Descansar();
				Util.Erros.Processar_Erro(ex2, null);
			}
		}

		/// <summary>
		/// The lambda captures avisos, so the action's out value replaces the empty list. If
		/// Aplicar returns early, the list stays empty and nothing is shown.
		/// </summary>
		private void Aplicar_Com_Avisos(uscPedido_Venda_Geral.Acao_Com_Avisos acao, bool bRecalcula)
		{
			if (this.myCarregando || this.myPedido == null)
			{
				return;
			}
			List<string> avisos = new List<string>();
			this.Aplicar(() => acao(out avisos), bRecalcula);
			// Checked for null because the action may set its out value to null.
			if (avisos != null && avisos.Count > 0)
			{
				Util.Mensagem.Exibir_Mensagem_Longa(string.Join(Environment.NewLine, avisos), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}

		private void Aplicar(Func<Exception> acao, bool bRecalcula)
		{
			if (this.myCarregando || this.myPedido == null)
			{
				return;
			}
			try
			{
				Util.Trabalho.Iniciar(true);
				Exception ex = acao();
				Util.Trabalho.Descansar();
				if (ex != null)
				{
					uscPedido_Venda_Geral.Exibir_Erro(ex);
				}
				// The screen is reloaded even after a failure, so fields the action rejected show
				// the order's values again.
				this._Carregar();
				// The recalculation event fires only on success and only when the caller asks for
				// it.
				if (ex == null && bRecalcula)
				{
					EventHandler caltarix_Itens_Recalculados = this.CALTARIX_Itens_Recalculados;
					if (caltarix_Itens_Recalculados != null)
					{
						caltarix_Itens_Recalculados(this, EventArgs.Empty);
					}
				}
			}
			catch (Exception ex2)
			{
				Util.Trabalho.Descansar();
				Util.Erros.Processar_Erro(ex2, null);
			}
		}

		private void Alterar(Action<clsPedido_Venda> alteracao)
		{
			if (this.myCarregando || this.myPedido == null)
			{
				return;
			}
			// Unlike Aplicar, this has no busy indicator, no reload and no error display here.
			this.myPedido.Alterar_Cabecalho(alteracao);
		}

		private static string Chave(ComboBoxEdit combo)
		{
			if (combo.SelectedItem == null)
			{
				return string.Empty;
			}
			// A null key from Dicionario.Pegar_Chave becomes an empty string, so callers always
			// receive a trimmed, non-null value.
			return (Dicionario.Pegar_Chave(combo.SelectedItem) ?? string.Empty).Trim();
		}

		private static decimal Valor(TextEdit campo)
		{
			if (campo.EditValue == null || campo.EditValue.Equals(DBNull.Value))
			{
				return 0m;
			}
			decimal dValor;
			// The text is parsed in the current culture. Null, DBNull or text that does not parse,
			// such as "abc", gives 0, the same as an empty field.
			if (!decimal.TryParse(Convert.ToString(campo.EditValue), out dValor))
			{
				return 0m;
			}
			return dValor;
		}

		private static void Exibir_Erro(Exception ex)
		{
			// This exception type is shown as a plain information message rather than going to the
			// general error handler.
			if (ex is CALTARIX.Exceptions.MensagemInformativa_Exception)
			{
				Util.Mensagem.Exibir_Informacao(ex.Message);
				return;
			}
			Util.Erros.Processar_Erro(ex, null);
		}

		private void Ajustar_Exportacao()
		{
			this.labelControl_EX_Cotacao.Visible = this.checkEdit_Exportacao.Checked;
			this.labelControl_EX_DA.Visible = this.checkEdit_Exportacao.Checked;
			this.labelControl_EX_Frete.Visible = this.checkEdit_Exportacao.Checked;
			this.labelControl_EX_Seguro.Visible = this.checkEdit_Exportacao.Checked;
			this.textEdit_EX_Cotacao.Visible = this.checkEdit_Exportacao.Checked;
			this.textEdit_EX_DA.Visible = this.checkEdit_Exportacao.Checked;
			this.textEdit_EX_Frete.Visible = this.checkEdit_Exportacao.Checked;
			this.textEdit_EX_Seguro.Visible = this.checkEdit_Exportacao.Checked;
			// The currency can be edited only when export is checked and the order is editable.
			this.comboBoxEdit_Moeda.ReadOnly = (!this.checkEdit_Exportacao.Checked || !this.myEditavel);
			if (this.checkEdit_Exportacao.Checked)
			{
				this.caltarixValidacao.CALTARIX_Adicionar_Controle(this.comboBoxEdit_Moeda, this.labelControl_EX_Cotacao.Text);
				this.caltarixValidacao.CALTARIX_Executar_Validacao(false);
			}
			else
			{
				// When export is turned off, the currency is cleared and dropped from validation.
				// Validation then runs again so its state reflects that.
				this.comboBoxEdit_Moeda.SelectedIndex = -1;
				this.caltarixValidacao.CALTARIX_Remover_Controle(this.comboBoxEdit_Moeda);
				this.caltarixValidacao.CALTARIX_Executar_Validacao(false);
			}
			this.Ajustar_Valores_Moeda();
		}

		private void Ajustar_Valores_Moeda()
		{
			// A read-only order returns early, so this never unlocks fields.
			if (!this.myEditavel)
			{
				return;
			}
			// With currency linked, the export freight, insurance and DA fields are editable and
			// the local ones are locked. Otherwise it is the other way round.
			bool bMoeda = this.myPedido != null && this.myPedido.Moeda_Ligada;
			this.textEdit_Frete.ReadOnly = bMoeda;
			this.textEdit_Seguro.ReadOnly = bMoeda;
			this.textEdit_DA.ReadOnly = bMoeda;
			this.textEdit_EX_Frete.ReadOnly = !bMoeda;
			this.textEdit_EX_Seguro.ReadOnly = !bMoeda;
			this.textEdit_EX_DA.ReadOnly = !bMoeda;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
