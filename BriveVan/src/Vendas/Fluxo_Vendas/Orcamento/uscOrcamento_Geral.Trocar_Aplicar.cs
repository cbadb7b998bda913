/*
 * Pushes header edits made on the quote screen (client, branch and other fields) into the quote
 * held in myOrcamento, then reloads the screen from it. Client and branch swaps go through Trocar,
 * which runs the swap under a busy indicator and shows any error. When the swap asks for
 * repricing, Trocar lists the items whose unit price changes and asks the user before calling
 * Confirmar_Troca. Aplicar and Aplicar_Com_Avisos run other edits the same way and can raise
 * CALTARIX_Itens_Recalculados. The myCarregando flag makes these handlers do nothing while the
 * screen itself is loading.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CALTARIX;
using CALTARIX.Exceptions;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using BriveVan.Negocios.Vendas;
using BriveVan.Negocios.Vendas.Orcamento;
using BriveVan.Componentes.Filtros;

namespace BriveVan.Vendas.Fluxo_Vendas.Orcamento
{   
    public partial class uscOrcamento_Geral : XtraUserControl    
    {   
     /// <summary>
     /// Reloads the movement-type lookup, restricted to sales-order types of the selected branch.
     /// </summary>
     private void Carregar_Tipo_Movimento()
     {
         if (caltarixFiltro_Filial_searchLookUpEdit.Filial == null)
         {
             // With no branch the lookup is emptied, because its filter needs a branch.
             caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Limpar();
             return;
         }

         // The previous myCarregando value is kept and restored in finally rather than reset to
         // false, so a reload nested in a larger load leaves the outer flag set.
         bool bCarregando_Aux = myCarregando;
         myCarregando = true;

         ConexaoSqlClient cnn = null;
         try
         {
             cnn = new ConexaoSqlClient(Util.Logon.String_Conexao);
             caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Filtros.Tipo = BriveVan.Negocios.Fiscal.Tipo_Movimento.Manutencao_Tipos_Movimento_Filtro.eMV_Tipo.Para_Pedido_Venda;
             caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Filtros.Filial = caltarixFiltro_Filial_searchLookUpEdit.Filial;
             caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Carregar(cnn, false);
         }
         catch (Exception ex)
         {
             // Ends the busy indicator before the error is shown.
             Util.Trabalho.Descansar();
             Util.Erros.Processar_Erro(ex, null);
         }
         finally
         {
             myCarregando = bCarregando_Aux;
             // cnn stays null if the constructor threw, so it is closed only when it exists and is
             // open.
             if (cnn != null && cnn.Estado_Conexao == ConnectionState.Open)
             {
                 cnn.Fechar();
             }
         }

     }
     private void Carregar_Cliente()
     {
         // The buttons follow the selected client even during loading or read-only mode, before
         // the guard below.
         simpleButton_Cliente_Detalhar.Enabled = caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Cliente != null;
         simpleButton_Central.Enabled = caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Cliente != null;
         simpleButton_Limite.Enabled = caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Cliente != null;

         if (myCarregando || !myEditavel || myOrcamento == null)
         {
             return;
         }

         // A cleared client is passed to Definir_Cliente as an empty ID, not skipped.
         string sCliente = caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Cliente == null ? string.Empty : caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Cliente.ID.Trim();

         // The lambda fits the Acao_Troca shape: it fills the swap result through out and returns
         // an Exception, or null on success.
         Trocar((out Venda_Documento<Orcamento_Item>.Troca_Cabecalho tm) => myOrcamento.Definir_Cliente(sCliente, out tm));
     }
     private void Trocar_Filial()
     {        
         // Unlike the client, a cleared branch is ignored rather than sent as empty.
         if (myCarregando || !myEditavel || myOrcamento == null || caltarixFiltro_Filial_searchLookUpEdit.Filial == null)
         {
             return;
         }

         string sFilial = caltarixFiltro_Filial_searchLookUpEdit.Filial.ID.Trim();

         Trocar((out Venda_Documento<Orcamento_Item>.Troca_Cabecalho tm) => myOrcamento.Definir_Filial(sFilial, out tm));
     }
     private void Trocar(Acao_Troca acao)
     {
         // Executa a ação de troca e a reprecificação opcional (Pede_Reprecificacao);
         // as notificações e a recarga da tela ficam aqui.
         List<string> Mensagens = new List<string>();   
         try
         {
             Util.Trabalho.Iniciar(true);
             Venda_Documento<Orcamento_Item>.Troca_Cabecalho tmOut;
             // Business failures come back as a returned Exception; only thrown ones reach the
             // catch below.
             Exception ex = acao(out tmOut);
             Util.Trabalho.Descansar();

             if (ex != null)
             {
                 // On error the screen is reloaded from the quote, which discards the rejected
                 // input, and no warnings are shown.
                 Exibir_Erro(ex);
                 _Carregar();
                 return;
             }

             Mensagens.AddRange(tmOut.Avisos);

             if (tmOut.Pede_Reprecificacao)
             {
                 // Only changes flagged Muda are listed, one per line as code, description, old
                 // and new unit price with four decimals. For example, two such items give the
                 // prompt "2 itens mudam".
                 List<string> listaMudanca = tmOut.Mudancas.Where(m => m.Muda).Select(m => string.Format("{0} - {1}: de {2:N4} para {3:N4}", m.Item.Item.Produto_Codigo.Trim(), m.Item.Item.Descricao_Produto.Trim(), m.Unitario_Antes, m.Unitario_Depois)).ToList();

                 bool reprecifica = Util.Mensagem.Exibir_Pergunta_Sim_Nao_Longa(
                     string.Format("Com a troca, {0} {1} de preço pela lista:", listaMudanca.Count, listaMudanca.Count == 1 ? "item muda" : "itens mudam")
                     + Environment.NewLine + Environment.NewLine
                     + string.Join(Environment.NewLine, listaMudanca)
                     + Environment.NewLine + Environment.NewLine
                     + "Deseja reprecificar os itens? Respondendo Não, a troca é desfeita.") == DialogResult.Yes;

                 Util.Trabalho.Iniciar(true);
                 // Confirmar_Troca is called with either answer. The prompt tells the user that
                 // answering No undoes the swap.
                 ex = myOrcamento.Confirmar_Troca(reprecifica, out List<string> avisos);
                 Util.Trabalho.Descansar();

                 if (ex != null)
                 {
                     Exibir_Erro(ex);
                 }
                 // When repricing is refused, the swap's own warnings are dropped and only those
                 // from Confirmar_Troca are shown.
                 if (!reprecifica)
                 {
                     Mensagens.Clear();
                 }
                 Mensagens.AddRange(avisos);
             }
             // The reload and the recalculation event happen even if Confirmar_Troca returned an
             // error.
             _Carregar();
             CALTARIX_Itens_Recalculados?.Invoke(this, EventArgs.Empty);
             if (Mensagens.Count > 0)
             {
                 Util.Mensagem.Exibir_Mensagem_Longa(
                 string.Join(Environment.NewLine + Environment.NewLine, Mensagens),
                 MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
             }
         }
         catch (Exception ex)
         {
             Util.Trabalho.Descansar();
             Util.Erros.Processar_Erro(ex, null);
         }
     }

     /// <summary>
     /// Ação que devolve avisos;
     /// quando há avisos, exibe-os após recarregar a tela.
     /// </summary>
     private delegate Exception Acao_Com_Avisos(out List<string> avisos);

     /// <summary>
     /// Runs an action that also returns warnings, and shows them after Aplicar has reloaded the
     /// screen.
     /// </summary>
     private void Aplicar_Com_Avisos(Acao_Com_Avisos acao, bool bRecalcula)
     {
         if (myCarregando || myOrcamento == null)
         {
             return;
         }

         List<string> avisos = new List<string>();
         // Aplicar runs the lambda synchronously, so avisos holds the action's list on return. If
         // Aplicar skipped it, avisos stays the empty list.
         Aplicar(() => acao(out avisos), bRecalcula);

         // Warnings are shown even when the action also returned an error.
         if (avisos != null && avisos.Count > 0)
         {
             Util.Mensagem.Exibir_Mensagem_Longa(
                 string.Join(Environment.NewLine, avisos),
                 MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
         }
     }

     /// <summary>
     /// Unlike the swap handlers, this does not check myEditavel.
     /// </summary>
     private void Aplicar(Func<Exception> acao, bool bRecalcula)
     {
         if (myCarregando || myOrcamento == null)
         {
             return;
         }

         try
         {
             Util.Trabalho.Iniciar(true);
             Exception e = acao();
             Util.Trabalho.Descansar();

             if (e != null)
             {
                 Exibir_Erro(e);
             }

             // The screen is reloaded after success and after failure alike.
             _Carregar();

             // Listeners are told the items changed only on success and only when the caller asked
             // for it.
             if (e == null)
             {
                 if (bRecalcula)
                 {
                     CALTARIX_Itens_Recalculados?.Invoke(this, EventArgs.Empty);
                 }
             }
         }
         catch (Exception ex)
         {
             Util.Trabalho.Descansar();
             Util.Erros.Processar_Erro(ex, null);
         }
     }

     /// <summary>
     /// Hands the change straight to Alterar_Cabecalho, with no busy indicator, reload or error
     /// handling.
     /// </summary>
     private void Alterar(Action<BriveVan.Objetos.clsOrcamento> alteracao)
     {
         if (myCarregando || myOrcamento == null)
         {
             return;
         }
         myOrcamento.Alterar_Cabecalho(alteracao);
     }

     private static string Chave(ComboBoxEdit combo)
     {
         // Returns the trimmed key of the selected item, or an empty string when nothing is
         // selected or no key is found.
         return (combo.SelectedItem == null ? string.Empty : Dicionario.Pegar_Chave(combo.SelectedItem) ?? string.Empty).Trim();
     }
     /// <summary>
     /// Reads a numeric field, returning 0 for null, DBNull or text that does not parse as a
     /// decimal in the current culture, such as "abc".
     /// </summary>
     private static decimal Valor(TextEdit campo)
     {
         if (campo.EditValue == null || campo.EditValue.Equals(DBNull.Value))
         {
             return 0;
         }
         else if (!decimal.TryParse(Convert.ToString(campo.EditValue), out decimal vl))
         {
             return 0;
         }
         else
         {
             return vl;
         }
     }
     /// <summary>
     /// MensagemInformativa_Exception is shown as a plain information message. Any other exception
     /// goes to the general error handler.
     /// </summary>
     private static void Exibir_Erro(Exception ex)
     {
         if (ex is MensagemInformativa_Exception)
         {
             Util.Mensagem.Exibir_Informacao(ex.Message);
         }
         else
         {
             Util.Erros.Processar_Erro(ex, null);
         }
     }
     /// <summary>
     /// Shows the export fields only while the export box is checked. The currency combo is
     /// editable only when exporting on an editable screen.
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


         comboBoxEdit_Moeda.ReadOnly = !checkEdit_Exportacao.Checked || !myEditavel;

         if (checkEdit_Exportacao.Checked)
         {
             // While exporting, the currency combo becomes a validated control labeled with the
             // quotation label's text.
             caltarixValidacao.CALTARIX_Adicionar_Controle(comboBoxEdit_Moeda, labelControl_EX_Cotacao.Text);
             caltarixValidacao.CALTARIX_Executar_Validacao(false);
         }
         else
         {
             // Leaving export clears the currency and removes it from validation, so an empty
             // combo no longer fails validation.
             comboBoxEdit_Moeda.SelectedIndex = -1;            
             caltarixValidacao.CALTARIX_Remover_Controle(comboBoxEdit_Moeda);
             caltarixValidacao.CALTARIX_Executar_Validacao(false);
         }

         Ajustar_Valores_Moeda();
     }
     /// <summary>
     /// When the quote is currency-linked, freight, insurance and DA are typed in the export fields
     /// and the local ones are read-only; otherwise it is the reverse. Does nothing when the screen
     /// is not editable.
     /// </summary>
     private void Ajustar_Valores_Moeda()
     {
         if (!myEditavel)
         {
             return;
         }
         bool bMoedaLigada = myOrcamento != null && myOrcamento.Moeda_Ligada;
         textEdit_Frete.ReadOnly = bMoedaLigada;
         textEdit_Seguro.ReadOnly = bMoedaLigada;
         textEdit_DA.ReadOnly = bMoedaLigada;
         textEdit_EX_Frete.ReadOnly = !bMoedaLigada;
         textEdit_EX_Seguro.ReadOnly = !bMoedaLigada;
         textEdit_EX_DA.ReadOnly = !bMoedaLigada;

     }

    #region Disposed
    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        // Disposes the designer's component container before the base control.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    #endregion
    }
}
