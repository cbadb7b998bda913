/*
 * Shows the tax and total figures of a sales order on this control and loads the series and
 * movement-type lists that depend on the chosen filial. Client and filial swaps, and other edits,
 * are passed to the order object, after which the screen is reloaded. The control also shows or
 * hides the export fields and decides whether freight, insurance and accessory expenses are typed
 * in local or foreign currency. The methods share the myCarregando flag. It is set to true while
 * controls are filled from code, so change handlers skip those updates, and its previous value is
 * restored afterward. Trocar handles header swaps that may ask to reprice items. Aplicar and
 * Aplicar_Com_Avisos run an action under the busy indicator, report any error, reload through
 * _Carregar and may raise CALTARIX_Itens_Recalculados.
 */
using CALTARIX;
using static CALTARIX.Dicionario;
using CALTARIX.Exceptions;
using CALTARIX.IO;
using BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria;
using BriveVan.Negocios.Fiscal.Tipo_Movimento;
using BriveVan.Negocios.Vendas;
using BriveVan.Negocios.Vendas.Pedidos;
using BriveVan.Objetos;
using BriveVan.Componentes.Extensoes;
using BriveVan.Vendas.Fluxo_Vendas;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace BriveVan._Especifico.AZ.Vendas.Fluxo_Vendas.Pedido_Venda
{
    public partial class uscPedido_Venda_Geral_AZ : DevExpress.XtraEditors.XtraUserControl
    {
        #region Totais

        /// <summary>
        /// Fills the read-only total fields from a Venda_Totais, sets the group title, and shows
        /// the foreign-currency total only when it can be computed; the connection is only passed
        /// on to Total_Moeda.
        /// </summary>
        private void Mostrar_Totais(Venda_Totais totais, ConexaoSqlClient objConexao)
        {
            // Keeps the caller's flag value instead of forcing false at the end, so a call made
            // while an outer load is running does not end that load early.
            bool lAnt = this.myCarregando;
            this.myCarregando = true;
            try
            {
                Action<DevExpress.XtraEditors.TextEdit, decimal> itensExibir = UtilNota_Fiscal_Propria.Exibir_Valor;

                itensExibir(this.textEdit_ICMS_BC, totais.ICMS_Valor_Base);
                itensExibir(this.textEdit_ICMS_Valor, totais.ICMS_Valor);
                itensExibir(this.textEdit_ICMS_ST_BC, totais.ICMS_ST_Valor_Base);
                itensExibir(this.textEdit_ICMS_ST_Valor, totais.ICMS_ST_Valor);
                itensExibir(this.textEdit_IPI_Valor, totais.IPI_Valor);
                itensExibir(this.textEdit_IBS_Valor, totais.IBS_Valor);
                itensExibir(this.textEdit_CBS_Valor, totais.CBS_Valor);
                itensExibir(this.textEdit_DIFAL_Valor, totais.DIFAL_Valor);
                itensExibir(this.textEdit_ISS_Valor, totais.ISS_Valor);
                itensExibir(this.textEdit_ISS_Retido_Valor, totais.ISS_Retido_Valor);
                itensExibir(this.textEdit_Frete, totais.Frete);
                itensExibir(this.textEdit_Desconto, totais.Desconto);
                itensExibir(this.textEdit_DA, totais.Despesas_Acessorias);
                itensExibir(this.textEdit_Seguro, totais.Seguro);
                itensExibir(this.textEdit_Total_Produtos, totais.Total_Produtos);
                itensExibir(this.textEdit_Total_Servicos, totais.Total_Servicos);
                itensExibir(this.textEdit_Total_Geral, totais.Total);
            }
            finally
            {
                this.myCarregando = lAnt;
            }

            // The longer title appears only when the totals come from a calculation, the order is
            // already saved (its ID is not int.MinValue) and has no unsaved change. It tells the
            // user the figures are today's calculation because the stored order has no taxes.
            string cTitulo = (totais.Origem == Venda_Totais.eOrigem.Calculo && this.myPedido.Cabecalho.Pedido.ID != int.MinValue && !this.myPedido.Alterado ?
                             "Impostos e Totais (cálculo de hoje: pedido gravado sem os impostos)" :
                             "Impostos e Totais");

            bool lMostrar = false;
            decimal dTotal_Moeda = decimal.Zero;
            // A currency that is switched on but has a zero or negative rate skips the foreign
            // total, so both of its controls stay hidden.
            if (this.myPedido.Moeda_Ligada && this.myPedido.Cotacao > decimal.Zero)
            {
                Exception exErro = this.myPedido.Total_Moeda(out dTotal_Moeda, objConexao);
                clsMoeda objMoeda = this.myPedido.Cabecalho.Pedido.Moeda_Estrangeira;
                // If Total_Moeda returns an error or the order has no foreign currency, lMostrar
                // stays false and the error is not shown to the user.
                if (exErro == null && objMoeda != null)
                {
                    this.labelControl_Total_Moeda.Text = "Total em " + objMoeda.Descricao.Trim() + ":";
                    // The label's width changes with the currency description, so it is
                    // right-aligned to end 5 pixels before the value box.
                    this.labelControl_Total_Moeda.Left = this.textEdit_Total_Moeda.Left - this.labelControl_Total_Moeda.Width - 5;
                    UtilNota_Fiscal_Propria.Exibir_Valor(this.textEdit_Total_Moeda, dTotal_Moeda);
                    lMostrar = true;
                }
            }
            this.labelControl_Total_Moeda.Visible = lMostrar;
            this.textEdit_Total_Moeda.Visible = lMostrar;

            this.layoutControlGroup4.Text = cTitulo;
        }

        /// <summary>
        /// Does nothing when no order is loaded, so the summary form always receives a non-null
        /// order.
        /// </summary>
        private void Abrir_Resumo_Tributos()
        {
            if (this.myPedido != null)
            {
                frmVenda_Resumo_Tributos.Exibir(this.myPedido);
            }
        }

        /// <summary>
        /// Lists the computed total fields plus the foreign-currency total. Frete, Desconto, DA and
        /// Seguro are shown by Mostrar_Totais but are not part of this set.
        /// </summary>
        private IEnumerable<DevExpress.XtraEditors.TextEdit> Campos_Totais()
        {
            return new[]
            {
                this.textEdit_ICMS_BC, this.textEdit_ICMS_Valor, this.textEdit_ICMS_ST_BC, this.textEdit_ICMS_ST_Valor, this.textEdit_IPI_Valor, this.textEdit_IBS_Valor, this.textEdit_CBS_Valor, this.textEdit_DIFAL_Valor, this.textEdit_ISS_Valor, this.textEdit_ISS_Retido_Valor, this.textEdit_Total_Produtos, this.textEdit_Total_Servicos, this.textEdit_Total_Geral, this.textEdit_Total_Moeda
            };
        }

        #endregion

        #region Carregamento dos filtros

        /// <summary>
        /// Refills the series combo for the selected filial. With no filial, it clears both the
        /// items and the selection and opens no connection.
        /// </summary>
        private void Carregar_Serie()
        {
            if (this.caltarixFiltro_Filial_searchLookUpEdit.Filial == null)
            {
                this.comboBoxEdit_Serie.Properties.Items.Clear();
                this.comboBoxEdit_Serie.EditValue = null;
                return;
            }

            bool lAnt = this.myCarregando;
            this.myCarregando = true;
            ConexaoSqlClient objConexao = null;
            try
            {
                // Opens a new connection on each call and closes it in finally only if it is still
                // open, so a failed open does not trigger a second error.
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                this.comboBoxEdit_Serie.Properties.Items.Clear();
                this.comboBoxEdit_Serie.CALTARIX_Carregar_Serie_Fiscal(objConexao, this.caltarixFiltro_Filial_searchLookUpEdit.Filial, false);
            }
            catch (Exception ex)
            {
                // Calls Descansar before reporting, as the other error paths in this control do
                // after Iniciar.
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                this.myCarregando = lAnt;
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }

        /// <summary>
        /// Loads outgoing ("Saida") movement types for the selected filial only. With no filial,
        /// the lookup is cleared.
        /// </summary>
        private void Carregar_Tipo_Movimento()
        {
            if (this.caltarixFiltro_Filial_searchLookUpEdit.Filial == null)
            {
                this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Limpar();
                return;
            }

            bool lAnt = this.myCarregando;
            this.myCarregando = true;
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                // Both filters must be set before CALTARIX_Carregar, which reads them while
                // loading.
                this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Filtros.Tipo = Manutencao_Tipos_Movimento_Filtro.eMV_Tipo.Saida;
                this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Filtros.Filial = this.caltarixFiltro_Filial_searchLookUpEdit.Filial;
                this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Carregar(objConexao);
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                this.myCarregando = lAnt;
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }

        /// <summary>
        /// Button states follow the client selection even during loading or when the order is
        /// read-only. Only the swap itself is skipped in those cases.
        /// </summary>
        private void Carregar_Cliente()
        {
            this.simpleButton_Cliente_Detalhar.Enabled = (this.caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Cliente != null);
            this.simpleButton_Central.Enabled = (this.caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Cliente != null);
            this.simpleButton_Limite.Enabled = (this.caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Cliente != null);

            if (this.myCarregando || !this.myEditavel || this.myPedido == null)
            {
                return;
            }

            // A cleared client becomes an empty ID, so Definir_Cliente is still called and can
            // remove the client from the order.
            string cCliente = (this.caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Cliente == null ? string.Empty : this.caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Cliente.ID.Trim());
            this.Trocar(delegate (out Venda_Documento<Pedido_Venda_Item>.Troca_Cabecalho falhas)
            {
                return this.myPedido.Definir_Cliente(cCliente, out falhas, null);
            });
        }

        /// <summary>
        /// Unlike the client swap, a cleared filial is ignored and the order keeps its current
        /// filial.
        /// </summary>
        private void Trocar_Filial()
        {
            if (this.myCarregando || !this.myEditavel || this.myPedido == null || this.caltarixFiltro_Filial_searchLookUpEdit.Filial == null)
            {
                return;
            }

            string cFilial = this.caltarixFiltro_Filial_searchLookUpEdit.Filial.ID.Trim();
            this.Trocar(delegate (out Venda_Documento<Pedido_Venda_Item>.Troca_Cabecalho falhas)
            {
                return this.myPedido.Definir_Filial(cFilial, out falhas, null);
            });
        }

        /// <summary>
        /// Runs a header swap and, if the swap changes list prices, asks the user whether to
        /// reprice. Confirmar_Troca then applies the swap or undoes it. The screen is reloaded and
        /// collected warnings are shown at the end.
        /// </summary>
        private void Trocar(Acao_Troca acao)
        {
            List<string> avisos = new List<string>();

            try
            {
                Util.Trabalho.Iniciar(true);
                Venda_Documento<Pedido_Venda_Item>.Troca_Cabecalho troca;
                Exception exErro = acao(out troca);
                Util.Trabalho.Descansar();

                // On failure the screen is reloaded from the order so the editors drop the value
                // the user just picked, and no event or warning follows.
                if (exErro != null)
                {
                    Exibir_Erro(exErro);
                    this._Carregar();
                    return;
                }

                avisos.AddRange(troca.Avisos);

                // Only items whose price actually changes are listed. For example, two changed
                // items give "2 itens mudam", each line showing code, description and the old and
                // new unit price with four decimals.
                if (troca.Pede_Reprecificacao)
                {
                    List<string> mudancas = troca.Mudancas.Where(m => m.Muda).Select(m => string.Format("{0} - {1}: de {2:N4} para {3:N4}", m.Item.Item.Produto_Codigo.Trim(), m.Item.Item.Descricao_Produto.Trim(), m.Unitario_Antes, m.Unitario_Depois)).ToList();
                    bool lAplica = Util.Mensagem.Exibir_Pergunta_Sim_Nao_Longa($"Com a troca, {mudancas.Count} {(mudancas.Count == 1 ? "item muda" : "itens mudam")} de preço pela lista:" + Environment.NewLine + Environment.NewLine + string.Join(Environment.NewLine, mudancas) + Environment.NewLine + Environment.NewLine + "Deseja reprecificar os itens? Respondendo Não, a troca é desfeita.") == DialogResult.Yes;
                    Util.Trabalho.Iniciar(true);
                    // Answering No passes false, which undoes the swap. The lines in comPreco are
                    // still added to the warnings in either case.
                    exErro = this.myPedido.Confirmar_Troca(lAplica, out List<string> comPreco, null);
                    Util.Trabalho.Descansar();
                    if (exErro != null)
                    {
                        Exibir_Erro(exErro);
                    }

                    // When the swap is undone, the warnings it produced no longer apply, so they
                    // are discarded before comPreco is added.
                    if (!lAplica)
                    {
                        avisos.Clear();
                    }

                    avisos.AddRange(comPreco);
                }

                this._Carregar();
                // Raised after any swap that did not fail at the first step, including one whose
                // repricing was declined or failed in Confirmar_Troca.
                this.CALTARIX_Itens_Recalculados?.Invoke(this, EventArgs.Empty);
                if (avisos.Count > 0)
                {
                    // Warnings are separated by a blank line. Aplicar_Com_Avisos uses a single
                    // line break instead.
                    Util.Mensagem.Exibir_Mensagem_Longa(string.Join(Environment.NewLine + Environment.NewLine, avisos), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex);
            }
        }

        /// <summary>
        /// Wraps an action that returns warnings through an out parameter. The lambda writes them
        /// into the local list, which is read after Aplicar returns.
        /// </summary>
        private void Aplicar_Com_Avisos(Acao_Com_Avisos acao, bool bRecalcula)
        {
            if (this.myCarregando || this.myPedido == null)
            {
                return;
            }

            List<string> avisos = new List<string>();
            this.Aplicar(() => acao(out avisos), bRecalcula);
            // Warnings are shown even when the action returned an error, after the error message
            // and the reload. A null list from the action is tolerated.
            if (avisos != null && avisos.Count > 0)
            {
                Util.Mensagem.Exibir_Mensagem_Longa(string.Join(Environment.NewLine, avisos), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Runs a change on the order under the busy indicator. The screen is reloaded whether the
        /// change succeeded or not, so the editors always show the order's actual state.
        /// </summary>
        private void Aplicar(Func<Exception> acao, bool bRecalcula)
        {
            if (this.myCarregando || this.myPedido == null)
            {
                return;
            }

            try
            {
                Util.Trabalho.Iniciar(true);
                Exception exErro = acao();
                Util.Trabalho.Descansar();
                if (exErro != null)
                {
                    Exibir_Erro(exErro);
                }

                this._Carregar();
                // The recalculation event fires only on success and only when the caller asks for
                // it with bRecalcula.
                if (exErro == null)
                {
                    if (bRecalcula)
                    {
                        this.CALTARIX_Itens_Recalculados?.Invoke(this, EventArgs.Empty);
                    }
                }
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex);
            }
        }

        /// <summary>
        /// Passes a direct edit to the order header without reloading the screen or raising an
        /// event. It is skipped while loading or when there is no order.
        /// </summary>
        private void Alterar(Action<clsPedido_Venda> alteracao)
        {
            if (this.myCarregando || this.myPedido == null)
            {
                return;
            }

            this.myPedido.Alterar_Cabecalho(alteracao);
        }

        #endregion

        #region Utilidades

        /// <summary>
        /// Returns the trimmed dictionary key of the selected item, or an empty string when nothing
        /// is selected or the key is null.
        /// </summary>
        private static string Chave(DevExpress.XtraEditors.ComboBoxEdit combo)
        {
            if (combo.SelectedItem == null)
            {
                return string.Empty;
            }
            string cChave = Dicionario.Pegar_Chave(combo.SelectedItem) ?? string.Empty;
            return cChave.Trim();
        }

        /// <summary>
        /// Reads a number from an editor, returning zero for null, DBNull or text that does not
        /// parse. For example, "abc" gives 0. Both the conversion and the parse use the current
        /// culture.
        /// </summary>
        private static decimal Valor(DevExpress.XtraEditors.TextEdit campo)
        {
            if (campo.EditValue == null || campo.EditValue.Equals(DBNull.Value))
            {
                return decimal.Zero;
            }
            decimal dValor;
            return (decimal.TryParse(Convert.ToString(campo.EditValue), out dValor) ? dValor : decimal.Zero);
        }

        /// <summary>
        /// An informative exception is shown as a plain information message. Any other exception
        /// goes through the general error handler.
        /// </summary>
        private static void Exibir_Erro(Exception ex)
        {
            if (ex is MensagemInformativa_Exception)
            {
                Util.Mensagem.Exibir_Informacao(ex.Message);
            }
            else
            {
                Util.Erros.Processar_Erro(ex);
            }
        }

        #endregion

        #region Exportacao

        /// <summary>
        /// Shows the export rate, freight, insurance and expense fields only when the export box is
        /// checked. The currency combo is editable only when export is on and the control is
        /// editable.
        /// </summary>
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
            this.comboBoxEdit_Moeda.ReadOnly = (!this.checkEdit_Exportacao.Checked || !this.myEditavel);
            if (this.checkEdit_Exportacao.Checked)
            {
                // While export is on, the currency combo is validated under the rate label's
                // caption. Switching export off clears the currency and removes that rule, so a
                // hidden, empty combo cannot block validation.
                this.caltarixValidacao.CALTARIX_Adicionar_Controle(this.comboBoxEdit_Moeda, this.labelControl_EX_Cotacao.Text);
                this.caltarixValidacao.CALTARIX_Executar_Validacao(false);
            }
            else
            {
                this.comboBoxEdit_Moeda.SelectedIndex = -1;
                this.caltarixValidacao.CALTARIX_Remover_Controle(this.comboBoxEdit_Moeda);
                this.caltarixValidacao.CALTARIX_Executar_Validacao(false);
            }
            // Called last because leaving export changes the currency, which decides which value
            // fields can be edited.
            this.Ajustar_Valores_Moeda();
        }

        /// <summary>
        /// Makes exactly one of the two sets editable: the local freight, insurance and expense
        /// fields when no currency is on, or the export ones when it is. A read-only control leaves
        /// all of them as they are.
        /// </summary>
        private void Ajustar_Valores_Moeda()
        {
            if (!this.myEditavel)
            {
                return;
            }

            bool lMoeda = this.myPedido != null && this.myPedido.Moeda_Ligada;
            this.textEdit_Frete.ReadOnly = lMoeda;
            this.textEdit_Seguro.ReadOnly = lMoeda;
            this.textEdit_DA.ReadOnly = lMoeda;
            this.textEdit_EX_Frete.ReadOnly = !lMoeda;
            this.textEdit_EX_Seguro.ReadOnly = !lMoeda;
            this.textEdit_EX_DA.ReadOnly = !lMoeda;
        }

        #endregion

        /// <summary> 
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer's components container only when called from Dispose rather
            // than from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
