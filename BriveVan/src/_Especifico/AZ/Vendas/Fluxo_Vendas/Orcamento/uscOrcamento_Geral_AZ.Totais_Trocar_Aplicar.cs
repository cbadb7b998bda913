/*
 * Fills the totals panel of a quote-editing control, loads the branch-dependent series and
 * movement-type lists, and runs header changes and other actions on the quote held in myOrcamento.
 * The myCarregando flag is raised while controls are filled from code, so change handlers that
 * check it ignore those fills. Each action wrapper shows a busy indicator, reports errors, reloads
 * the screen with _Carregar and may raise CALTARIX_Itens_Recalculados. Client and branch changes
 * use a two-phase flow: the change runs first, and if prices would change the user is asked before
 * Confirmar_Troca keeps or undoes it.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.IO;
using BriveVan.Componentes.Extensoes;
using BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria;
using BriveVan.Global;
using BriveVan.Negocios.Fiscal.Tipo_Movimento;
using BriveVan.Negocios.Vendas;
using BriveVan.Negocios.Vendas.Orcamento;
using BriveVan.Objetos;
using BriveVan.Vendas.Fluxo_Vendas;
using DevExpress.XtraEditors;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using static BriveVan.Util;
using Erros = BriveVan.Util.Erros;

namespace BriveVan._Especifico.AZ.Vendas.Fluxo_Vendas.Orcamento
{
    public partial class uscOrcamento_Geral_AZ : DevExpress.XtraEditors.XtraUserControl
    {
        private void Mostrar_Totais(Venda_Totais totais, CALTARIX.ConexaoSqlClient objConexao)
        {
            // The previous flag value is saved and restored rather than reset to false, so a call
            // made during an outer load leaves that load still marked as loading.
            bool jaCarregando = myCarregando;
            myCarregando = true;
            try
            {
                System.Action<TextEdit, decimal> atribuir = UtilNota_Fiscal_Propria.Exibir_Valor;
                atribuir(textEdit_ICMS_BC, totais.ICMS_Valor_Base);
                atribuir(textEdit_ICMS_Valor, totais.ICMS_Valor);
                atribuir(textEdit_ICMS_ST_BC, totais.ICMS_ST_Valor_Base);
                atribuir(textEdit_ICMS_ST_Valor, totais.ICMS_ST_Valor);
                atribuir(textEdit_IPI_Valor, totais.IPI_Valor);
                atribuir(textEdit_IBS_Valor, totais.IBS_Valor);
                atribuir(textEdit_CBS_Valor, totais.CBS_Valor);
                atribuir(textEdit_DIFAL_Valor, totais.DIFAL_Valor);
                atribuir(textEdit_ISS_Valor, totais.ISS_Valor);
                atribuir(textEdit_ISS_Retido_Valor, totais.ISS_Retido_Valor);
                atribuir(textEdit_Frete, totais.Frete);
                atribuir(textEdit_Desconto, totais.Desconto);
                atribuir(textEdit_DA, totais.Despesas_Acessorias);
                atribuir(textEdit_Seguro, totais.Seguro);
                atribuir(textEdit_Total_Produtos, totais.Total_Produtos);
                atribuir(textEdit_Total_Servicos, totais.Total_Servicos);
                atribuir(textEdit_Total_Geral, totais.Total);
            }
            finally
            {
                myCarregando = jaCarregando;
            }

            // The longer title appears only when the totals were calculated rather than read, the
            // quote already has an ID (not int.MinValue) and has no pending changes. This means a
            // saved quote is being shown with taxes calculated today.
            string sTitulo = totais.Origem == Negocios.Vendas.Venda_Totais.eOrigem.Calculo
                && myOrcamento.Cabecalho.Orcamento.ID != int.MinValue
                && !myOrcamento.Alterado
                    ? "Impostos e Totais (cálculo de hoje: orçamento gravado sem os impostos)"
                    : "Impostos e Totais";

            bool bExibindoMoeda = false;
            decimal dTotalMoeda = 0;

            // The foreign-currency total is shown only when the currency is switched on and the
            // rate is positive. An error from Total_Moeda or a missing currency hides the field
            // without any message.
            if (myOrcamento.Moeda_Ligada && myOrcamento.Cotacao > 0)
            {
                Exception exMoeda = myOrcamento.Total_Moeda(out dTotalMoeda, objConexao);
                clsMoeda moedaEstrangeira = myOrcamento.Cabecalho.Orcamento.Moeda_Estrangeira;

                if (exMoeda == null && moedaEstrangeira != null)
                {
                    labelControl_Total_Moeda.Text = "Total em " + moedaEstrangeira.Descricao.Trim() + ":";
                    // Right-aligns the label 5 pixels before the field, so a field at Left 300
                    // with a label 120 wide puts the label at Left 175.
                    labelControl_Total_Moeda.Left = textEdit_Total_Moeda.Left - labelControl_Total_Moeda.Width - 5;
                    UtilNota_Fiscal_Propria.Exibir_Valor(textEdit_Total_Moeda, dTotalMoeda);
                    bExibindoMoeda = true;
                }
            }

            labelControl_Total_Moeda.Visible = bExibindoMoeda;
            textEdit_Total_Moeda.Visible = bExibindoMoeda;

            layoutControlGroup4.Text = sTitulo;
        }

        private void Abrir_Resumo_Tributos()
        {
            if (myOrcamento != null)
                frmVenda_Resumo_Tributos.Exibir(myOrcamento);
        }

        /// <summary>
        /// Returns the 14 calculated-total fields, including the currency total. Freight, discount,
        /// accessory expenses and insurance are not in this list, although Mostrar_Totais also
        /// writes them.
        /// </summary>
        private System.Collections.Generic.IEnumerable<DevExpress.XtraEditors.TextEdit> Campos_Totais()
        {
            return new[]
            {
                textEdit_ICMS_BC, textEdit_ICMS_Valor,
                textEdit_ICMS_ST_BC, textEdit_ICMS_ST_Valor,
                textEdit_IPI_Valor,
                textEdit_IBS_Valor, textEdit_CBS_Valor,
                textEdit_DIFAL_Valor,
                textEdit_ISS_Valor, textEdit_ISS_Retido_Valor,
                textEdit_Total_Produtos, textEdit_Total_Servicos, textEdit_Total_Geral,
                textEdit_Total_Moeda
            };
        }

        #region Carga de combos e filtros

        /// <summary>
        /// With no branch selected, the series list and value are cleared without opening a
        /// connection. Otherwise the list is rebuilt for that branch with the "&lt;NÃO
        /// DEFINIDO&gt;" text passed to the loader, while myCarregando is held up so the reload
        /// does not count as a user change.
        /// </summary>
        private void Carregar_Serie()
        {
            if (caltarixFiltro_Filial_searchLookUpEdit.Filial == null)
            {
                comboBoxEdit_Serie.Properties.Items.Clear();
                comboBoxEdit_Serie.EditValue = null;
                return;
            }

            bool jaCarregando = myCarregando;
            myCarregando = true;
            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(Logon.String_Conexao);

                comboBoxEdit_Serie.Properties.Items.Clear();

                comboBoxEdit_Serie.CALTARIX_Carregar_Serie_Fiscal(objConexao,
                    caltarixFiltro_Filial_searchLookUpEdit.Filial, false, "<NÃO DEFINIDO>");
            }
            catch (Exception ex)
            {
                // The busy indicator is ended before the error is processed so that any error
                // dialog is not shown under it.
                Trabalho.Descansar();
                Erros.Processar_Erro(ex);
            }
            finally
            {
                myCarregando = jaCarregando;
                // The connection is closed only if it was opened; a failure in the constructor
                // leaves it null.
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// The filter type and branch must be set before CALTARIX_Carregar so the lookup loads only
        /// the movement types for quotes of that branch.
        /// </summary>
        private void Carregar_Tipo_Movimento()
        {
            if (caltarixFiltro_Filial_searchLookUpEdit.Filial == null)
            {
                caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Limpar();
                return;
            }

            bool jaCarregando = myCarregando;
            myCarregando = true;
            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(Logon.String_Conexao);

                caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Filtros.Tipo = Negocios.Fiscal.Tipo_Movimento.Manutencao_Tipos_Movimento_Filtro.eMV_Tipo.Para_Orcamento;
                caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Filtros.Filial = caltarixFiltro_Filial_searchLookUpEdit.Filial;
                caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Carregar(objConexao, false);
            }
            catch (Exception ex)
            {
                Trabalho.Descansar();
                Erros.Processar_Erro(ex);
            }
            finally
            {
                myCarregando = jaCarregando;
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    objConexao.Fechar();
            }
        }
        #endregion

        #region Trocas que estouram itens (cliente, filial)

        /// <summary>
        /// The detail, central and limit buttons follow whether a client is selected, even during
        /// loads. The change itself is skipped while loading, in read-only mode or with no quote.
        /// </summary>
        private void Carregar_Cliente()
        {
            simpleButton_Cliente_Detalhar.Enabled = caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Cliente != null;
            simpleButton_Central.Enabled = caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Cliente != null;
            simpleButton_Limite.Enabled = caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Cliente != null;

            if (myCarregando || !myEditavel || myOrcamento == null)
                return;

            // A cleared client is passed as an empty ID instead of being ignored.
            string sCliente = caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Cliente == null
                ? string.Empty
                : caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Cliente.ID.Trim();

            Trocar(delegate(out Venda_Documento<Orcamento_Item>.Troca_Cabecalho resultado)
            {
                return AlterarCliente(sCliente, out resultado);
            });
        }

        /// <summary>
        /// Unlike the client change, clearing the branch does nothing to the quote.
        /// </summary>
        private void Trocar_Filial()
        {
            if (myCarregando || !myEditavel || myOrcamento == null || caltarixFiltro_Filial_searchLookUpEdit.Filial == null)
                return;

            string sFilial = caltarixFiltro_Filial_searchLookUpEdit.Filial.ID.Trim();

            Trocar(delegate(out Venda_Documento<Orcamento_Item>.Troca_Cabecalho resultado)
            {
                return AlterarFilial(sFilial, out resultado);
            });
        }

        /// <summary>
        /// Runs a client or branch change and collects warnings from both phases to show once at
        /// the end.
        /// </summary>
        private void Trocar(Acao_Troca acao)
        {
            List<string> lstAvisosPrimeiraFase = new List<string>();
            try
            {
                Trabalho.Iniciar(true);
                Venda_Documento<Orcamento_Item>.Troca_Cabecalho resultado;
                Exception ex = acao.Invoke(out resultado);
                Trabalho.Descansar();

                // After a failed first phase the screen is reloaded from the quote, which discards
                // the value the user just picked in the control.
                if (ex != null)
                {
                    Exibir_Erro(ex);
                    _Carregar();
                    return;
                }

                lstAvisosPrimeiraFase.AddRange(resultado.Avisos);

                // Only items whose unit price changes are listed, with four decimals, for example
                // "X1 - Item: de 10.0000 para 12.5000". Answering No undoes the change.
                if (resultado.Pede_Reprecificacao)
                {
                    List<string> lstDiferencas = resultado.Mudancas
                        .Where(m => m.Muda)
                        .Select(m => string.Format("{0} - {1}: de {2:N4} para {3:N4}",
                            m.Item.Item.Produto_Codigo.Trim(), m.Item.Item.Descricao_Produto.Trim(),
                            m.Unitario_Antes, m.Unitario_Depois))
                        .ToList();

                    bool bRepricar = Mensagem.Exibir_Pergunta_Sim_Nao_Longa(
                        string.Format("Com a troca, {0} {1} de preço pela lista:", lstDiferencas.Count, lstDiferencas.Count == 1 ? "item muda" : "itens mudam")
                        + Environment.NewLine + Environment.NewLine + string.Join(Environment.NewLine, lstDiferencas)
                        + Environment.NewLine + Environment.NewLine + "Deseja reprecificar os itens? Respondendo Não, a troca é desfeita.")
                        == System.Windows.Forms.DialogResult.Yes;

                    Trabalho.Iniciar(true);
                    List<string> lstAvisosFase;
                    // Confirmar_Troca is called for both answers, with the answer telling it
                    // whether to reprice or undo. An error is shown, but the reload below still
                    // runs.
                    ex = this.myOrcamento.Confirmar_Troca(bRepricar, out lstAvisosFase, null);
                    Trabalho.Descansar();

                    if (ex != null)
                        Exibir_Erro(ex);

                    // When the change is undone, the first-phase warnings no longer apply and are
                    // dropped, but the second-phase warnings are kept.
                    if (!bRepricar)
                        lstAvisosPrimeiraFase.Clear();

                    lstAvisosPrimeiraFase.AddRange(lstAvisosFase);
                }

                // The reload and the recalculated-items event happen after any successful first
                // phase, whether or not repricing was accepted.
                _Carregar();
                CALTARIX_Itens_Recalculados?.Invoke(this, EventArgs.Empty);

                // Warnings are separated by blank lines and shown in a single dialog.
                if (lstAvisosPrimeiraFase.Count > 0)
                    Mensagem.Exibir_Mensagem_Longa(string.Join(Environment.NewLine + Environment.NewLine, lstAvisosPrimeiraFase),
                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            }
            catch (Exception ex)
            {
                Trabalho.Descansar();
                Erros.Processar_Erro(ex);
            }
        }
        #endregion

        #region Operações de pedido
        /// <summary>
        /// The lambda fills avisos through the action's out parameter, so the warnings are read
        /// only after Aplicar returns. If Aplicar exits early, the list stays empty and no dialog
        /// appears.
        /// </summary>
        private void Aplicar_Com_Avisos(Acao_Com_Avisos acao, bool bRecalcula)
        {
            if (myCarregando || myOrcamento == null)
                return;

            List<string> avisos = new List<string>();
            Aplicar(() => acao(out avisos), bRecalcula);

            if (avisos != null && avisos.Count > 0)
                Mensagem.Exibir_Mensagem_Longa(
                    string.Join(Environment.NewLine, avisos),
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Exclamation);
        }

        /// <summary>
        /// An error from the action is shown, but the screen is still reloaded so the controls
        /// match the quote. The recalculated event is raised only when there is no error and
        /// bRecalcula is true.
        /// </summary>
        private void Aplicar(Func<Exception> acao, bool bRecalcula)
        {
            if (myCarregando || myOrcamento == null)
            {
                return;
            }

            try
            {
                Trabalho.Iniciar(true);
                Exception ex = acao();
                Trabalho.Descansar();
                if (ex != null)
                {
                    Exibir_Erro(ex);
                }
                _Carregar();
                
                if ((ex == null) && bRecalcula)
                    CALTARIX_Itens_Recalculados?.Invoke(this, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                Trabalho.Descansar();
                Erros.Processar_Erro(ex);
            }
        }

        /// <summary>
        /// Sends the header change straight to the quote, with no busy indicator, reload or error
        /// handling here.
        /// </summary>
        private void Alterar(Action<clsOrcamento> alteracao)
        {
            if (myCarregando || myOrcamento == null)
                return;

            myOrcamento.Alterar_Cabecalho(alteracao);
        }
        #endregion
        #region Auxiliares

        /// <summary>
        /// Returns the trimmed dictionary key of the selected item, or an empty string when nothing
        /// is selected or the key is null.
        /// </summary>
        private static string Chave(ComboBoxEdit combo)
        {
            if (combo.SelectedItem == null) return string.Empty;
            return (Dicionario.Pegar_Chave(combo.SelectedItem) ?? string.Empty).Trim();
        }

        /// <summary>
        /// A null, DBNull or unparsable value counts as zero; "abc" gives 0. The value is converted
        /// to text and parsed with the current culture.
        /// </summary>
        private static decimal Valor(TextEdit campo)
        {
            if (campo.EditValue == null || campo.EditValue.Equals(DBNull.Value))
                return 0;
            decimal d;
            return decimal.TryParse(Convert.ToString(campo.EditValue), out d) ? d : 0;
        }

        /// <summary>
        /// Informative exceptions are shown as plain information messages. All other exceptions go
        /// through the general error processing.
        /// </summary>
        private static void Exibir_Erro(Exception ex)
        {
            if (ex is MensagemInformativa_Exception)
                Mensagem.Exibir_Informacao(ex.Message);
            else
                Erros.Processar_Erro(ex);
        }




        #endregion

        /// <summary>
        /// The export fields are visible only when export is checked. The currency combo is
        /// editable only when export is checked and the control is editable.
        /// </summary>
        private void Ajustar_Exportacao()
        {
            labelControl_EX_Cotacao.Visible = checkEdit_Exportacao.Checked;
            labelControl_EX_DA.Visible = checkEdit_Exportacao.Checked;
            labelControl_EX_Frete.Visible = checkEdit_Exportacao.Checked;
            labelControl_EX_Seguro.Visible = checkEdit_Exportacao.Checked;

            textEdit_EX_Cotacao.Visible = checkEdit_Exportacao.Checked;
            textEdit_EX_DA.Visible = checkEdit_Exportacao.Checked;
            textEdit_EX_Frete.Visible = checkEdit_Exportacao.Checked;
            textEdit_EX_Seguro.Visible = checkEdit_Exportacao.Checked;

            comboBoxEdit_Moeda.Properties.ReadOnly = (!checkEdit_Exportacao.Checked || !myEditavel);

            if (checkEdit_Exportacao.Checked)
            {
                // While export is on, the currency combo is required by validation, using the rate
                // label's text as its caption.
                caltarixValidacao.CALTARIX_Adicionar_Controle(this.comboBoxEdit_Moeda, this.labelControl_EX_Cotacao.Text);
                caltarixValidacao.CALTARIX_Executar_Validacao(false);
            }
            else
            {
                // Turning export off clears the currency selection and removes the combo from
                // validation before revalidating.
                this.comboBoxEdit_Moeda.SelectedIndex = -1;
                caltarixValidacao.CALTARIX_Remover_Controle(comboBoxEdit_Moeda);
                caltarixValidacao.CALTARIX_Executar_Validacao(false);
            }

            Ajustar_Valores_Moeda();
        }

        /// <summary>
        /// In read-only mode the ReadOnly states are left as they are. Otherwise the local and
        /// foreign freight, insurance and accessory fields are mutually exclusive: with the
        /// currency on, only the foreign ones can be edited.
        /// </summary>
        private void Ajustar_Valores_Moeda()
        {
            if (!myEditavel)
            {
                return;
            }

            bool moedaLigada = myOrcamento != null && myOrcamento.Moeda_Ligada;

            this.textEdit_Frete.Properties.ReadOnly = moedaLigada;
            this.textEdit_Seguro.Properties.ReadOnly = moedaLigada;
            this.textEdit_DA.Properties.ReadOnly = moedaLigada;

            this.textEdit_EX_Frete.Properties.ReadOnly = !moedaLigada;
            this.textEdit_EX_Seguro.Properties.ReadOnly = !moedaLigada;
            this.textEdit_EX_DA.Properties.ReadOnly = !moedaLigada;
        }

        /// <summary> 
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
