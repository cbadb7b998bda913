/*
 * Opens the grid's item rows in a spreadsheet-style editor and sends the confirmed changes back to
 * the document. The document supplies the rules, columns and rows, and applies each batch of
 * differences through the callback. Alerts from every apply are gathered and shown together once
 * the window has closed. The return value tells the caller whether any change was applied.
 */
using BriveVan.Componentes.CALTARIXEdicaoPlanilha;
using BriveVan.Negocios.Edicao_Planilha;
using BriveVan.Negocios.Vendas;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BriveVan.Vendas.Fluxo_Vendas
{
    /// <summary>
    /// A janela de edição da grade de itens como planilha. Aplica pelo
    /// <see cref="Venda_Documento{TItem}.Aplicar_Planilha"/> do documento
    /// </summary>
    public static class Venda_Grade_Planilha
    {
        /// <summary>
        /// Shown as the window's instructions. It states that Ok only carries changes into the
        /// document, and that nothing is saved until Save.
        /// </summary>
        private const string cntInstrucoes = "Edite como no Excel: copie e cole, arraste para preencher, apague e desfaça. As células de fundo mais escuro estão travadas: pare o mouse sobre elas para ver o motivo. Os erros ficam marcados na célula e na lista abaixo da planilha. O Ok leva as alterações para o documento, que só é gravado no Salvar.";

        /// <summary>
        /// Abre a janela com as linhas da grade, aplica o que o operador confirmar e exibe os alertas do documento
        /// </summary>
        /// <param name="view">A view da grade, para as linhas</param>
        /// <param name="documento">Quem valida e grava, do documento aberto na tela</param>
        /// <returns>Se alguma alteração foi aplicada, para o documento recarregar a grade</returns>
        public static bool Exibir<TItem>(DevExpress.XtraGrid.Views.Grid.GridView view,
            Venda_Documento<TItem> documento) where TItem : class
        {
            // Returns false, meaning nothing was applied, so the caller has nothing to reload.
            if (view == null || documento == null) { return false; }
            List<Venda_Grade_Item> oItens = new List<Venda_Grade_Item>();
            for (int i = 0; i < view.DataRowCount; i++)
            {
                // Rows of any other type are skipped, so the sheet gets only item rows, in the
                // view's order.
                if (!(view.GetRow(i) is Venda_Grade_Item item)) { continue; }
                oItens.Add(item);
            }
            // Kept outside the callback so that alerts from every Ok accumulate and are shown
            // once, without repeats, after the window.
            List<string> alertas = new List<string>();
            using (CALTARIXEdicaoPlanilha planilha = new CALTARIXEdicaoPlanilha())
            {
                planilha.CALTARIX_Regras = documento.Regras_Planilha();
                // Called with the sheet's differences; the returned error list goes back to the
                // sheet.
                planilha.CALTARIX_Aplicar = (resultado) =>
                {
                    int iTotal = resultado.Diferencas.Count;
                    Util.Trabalho.Progresso.Iniciar("Aplicando as alterações da planilha...", iTotal, true);
                    List<Edicao_Planilha_Erro> erros = null;
                    List<string> lAlertas = null;
                    Exception erro = documento.Aplicar_Planilha(resultado, out erros,
                        out lAlertas, (iFeitas, iMaximo) =>
                        {
                            // The progress value is one past the completed count, so iFeitas 2 of
                            // iMaximo 5 shows "Aplicando 3 de 5...".
                            Util.Trabalho.Progresso.Atualizar(
                                "Aplicando " + (iFeitas + 1) + " de " + iMaximo + "...", iFeitas + 1);
                        });
                    Util.Trabalho.Descansar();
                    alertas.AddRange(lAlertas);
                    // A system error is processed, but the per-cell errors are still returned to
                    // the sheet.
                    if (erro != null) { Util.Erros.Processar_Erro(erro); }
                    return erros;
                };
                Util.Trabalho.Iniciar(true);
                // Rows are loaded only if the columns were read without error.
                Exception erroCarga = documento.Colunas_Planilha(out List<Edicao_Planilha_Coluna> oColunas);
                if (erroCarga == null)
                {
                    erroCarga = planilha.CALTARIX_Carregar(oColunas, documento.Linhas_Planilha(oItens));
                }
                Util.Trabalho.Descansar();
                if (erroCarga != null)
                {
                    // An informative message appears as a warning; any other error goes to error
                    // processing, and the window is never opened.
                    if (erroCarga is CALTARIX.Exceptions.MensagemInformativa_Exception)
                    {
                        Util.Mensagem.Exibir_Aviso(erroCarga.Message);
                    }
                    else
                    {
                        Util.Erros.Processar_Erro(erroCarga);
                    }
                    return false;
                }
                planilha.CALTARIX_Exibir_Janela("Editar Itens em Planilha", cntInstrucoes);
                if (alertas.Count > 0)
                {
                    Util.Trabalho.Descansar();
                    Util.Mensagem.Exibir_Aviso(string.Join(Environment.NewLine + Environment.NewLine, alertas.Distinct()));
                }
                // True when the sheet counted at least one applied change.
                return (planilha.CALTARIX_Alteracoes_Aplicadas > 0);
            }
        }
    }
}
