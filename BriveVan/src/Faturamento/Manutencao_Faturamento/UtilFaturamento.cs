using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Layout;
using CALTARIX.Extensions;

namespace BriveVan.Faturamento.Manutencao_Faturamento
{
    /// <summary>
    /// UtilFaturamento is static and has no fields, so the only state shared between calls is the
    /// database and the objects a caller passes in, such as Simulacao, Entradas and the connection.
    /// </summary>
    internal static class UtilFaturamento
    {
        /// <summary>O pedido ou a solicitação é do cliente inativo? Avisa, faz conferir o código, e só segue com o código certo.</summary>
        public static bool Validar_Cliente_Faturamento(List<int> listSelo_id, List<int> listSolbp_id, string sFonte)
        {
            // Asks the sales business layer which of the given orders or release requests belong
            // to an inactive customer; itens receives the restriction items found. The method
            // returns true when nothing is found, or when the user confirms and passes the code
            // check. It returns false on a lookup error or on any refusal.
            List<BriveVan.Objetos.clsRestricoes_Item> itens;
            Exception erro = new BriveVan.Negocios.Vendas.Pedidos.Funcoes(Util.Sessao.Sessao_Atual.ID, Util.Logon.String_Conexao).Validar_Cliente_Faturamento(listSelo_id, listSolbp_id, out itens);
            // On a lookup error the error is shown here and false is returned, so callers only
            // need the bool; itens is not read in that case.
            if (erro != null) { Util.Trabalho.Descansar(); Util.Erros.Processar_Erro(erro); return false; }
            if (itens.Count == 0) return true;

            // Release requests take precedence for the title. With listSolbp_id = {4, 7} the title
            // is "Solicitações de liberação 4, 7" even if orders were passed too. With no requests
            // the order IDs are used, and a null order list gives an empty ID part.
            string sTitulo = listSolbp_id != null && listSolbp_id.Count > 0 ? "Solicitações de liberação " + string.Join(", ", listSolbp_id) : "Pedidos de venda (ID) " + string.Join(", ", listSelo_id ?? new List<int>());
            System.Text.StringBuilder sMensagem = new System.Text.StringBuilder();
            sMensagem.AppendLine("Faturamento de cliente que não está ativo.");
            sMensagem.AppendLine();
            // Each item's Descricao becomes one line between the header and the closing sentence,
            // and the same text is used in the code prompt and in the critical confirmation.
            foreach (var item in itens) sMensagem.AppendLine(item.Descricao);
            sMensagem.AppendLine();
            sMensagem.Append("O faturamento só seguirá com o código abaixo digitado, e a liberação fica registrada.");

            BriveVan._Util.Seguranca.clsRestricoes objRestricoes = new BriveVan._Util.Seguranca.clsRestricoes();
            objRestricoes.Adicionar(itens);
            // bJa decides the order of the two checks below. When it is false, the code is asked
            // for before the critical confirmation; when it is true, the confirmation comes first
            // and the code afterwards.
            bool bJa = objRestricoes.Possui_Itens_Validados();

            Util.Trabalho.Descansar();
            // When no item is validated yet, a refused or cancelled code entry stops here and the
            // confirmation is never shown.
            if (!bJa && !objRestricoes.Validar(sTitulo, string.Empty, sFonte, sMensagem.ToString())) return false;

            BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios frm = new Componentes.CALTARIXFormularios.CALTARIXFormularios();
            // Declining this confirmation returns false whichever order is in use.
            if (!frm.CALTARIX_Exibir_Confirmacao_Critica("Faturamento de cliente inativo", sMensagem.ToString())) return false;
            // For bJa false the code was already accepted above, so the confirmation alone
            // decides; for bJa true this is the only place Validar runs.
            return !bJa || objRestricoes.Validar(sTitulo, string.Empty, sFonte, sMensagem.ToString());
        }

        /// <summary>Chama o faturamento.</summary>
        public static Exception Faturar(Form owner, List<int> listSelo_id, List<int> listSolbp_id, int iTipo_Emissao, string sFonte, out string sFiou_ID)
        { List<string> _; return _Faturar(owner, listSelo_id, listSolbp_id, iTipo_Emissao, sFonte, false, out sFiou_ID, out _); }

        /// <summary>Fatura um pedido sem janelas; o que precisa de tela volta como exceção.</summary>
        public static Exception Faturar_Em_Lote(int iSelo_ID, string sFonte, out string sFiou_ID, out List<string> avisos)
        { return _Faturar(null, new List<int>() { iSelo_ID }, null, 1, sFonte, true, out sFiou_ID, out avisos); }

        /// <summary>
        /// Shared body of both billing entry points. bLote forbids any window: every case that
        /// would need one comes back as Requer_Sistema_Anterior_Exception, carrying the reason. The
        /// method returns null both on success and when the user backs out of a prompt. sFiou_ID
        /// stays empty unless the new billing or the legacy runner fills it.
        /// </summary>
        private static Exception _Faturar(Form owner, List<int> listSelo_id, List<int> listSolbp_id, int iTipo_Emissao, string sFonte, bool bLote, out string sFiou_ID, out List<string> avisos)
        {
            sFiou_ID = string.Empty;
            avisos = new List<string>();
            // A non-empty request list wins over the order list, both for what is billed and for
            // which legacy screen is used.
            bool bSolic = (listSolbp_id != null && listSolbp_id.Count > 0);

            // bSeguir starts true, meaning "hand off to the legacy screens". It becomes false only
            // when the simulation runs cleanly and Pegar_Pendencia_Porte reports no reason, so a
            // disabled parameter or a Requer_Sistema_Anterior simulation result keeps the
            // hand-off, with sMotivo as the explanation.
            bool bSeguir = true;
            // Default reason, which survives only when the ERP_FAT_ATMOS parameter is not "1" and
            // is then the batch exception message.
            string sMotivo = "O ATMOS ainda não fatura este pedido.";
            // Declared outside the try so the finally can close the connection and the code after
            // it can read the billing result.
            BriveVan.Negocios.Faturamento.Faturar.Faturamento_Pedido.Resultado_Faturamento objResultado = null; CALTARIX.ConexaoSqlClient objX = null;
            try
            {
                // One connection serves the parameter read, the simulation, the balance check, the
                // cash-desk receipt and Faturar, and it stays open until the finally.
                objX = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                // Only the exact value "1", after trimming and with null treated as empty, turns
                // on the new billing; any other value skips the whole block and leaves bSeguir
                // true.
                if ((BriveVan.Objetos.clsParametro.Pegar(objX, "ERP_FAT_ATMOS", "0").Valor ?? string.Empty).Trim() == "1")
                {
                    // The billing object is bound to the current session and to this connection,
                    // and it is reused for every step below, down to Faturar.
                    var faturamento = new BriveVan.Negocios.Faturamento.Faturar.Faturamento_Pedido(Util.Sessao.Sessao_Atual, objX);
                    var entradas = new BriveVan.Negocios.Faturamento.Faturar.Faturamento_Pedido.Entradas();
                    // The lists are copied into entradas, so later changes to the caller's lists
                    // do not reach the billing object.
                    if (bSolic) entradas.Solicitacoes = new List<int>(listSolbp_id);
                    else entradas.Pedidos = new List<int>(listSelo_id);

                    Exception e;
                    // The voucher check applies only to a single order; several orders, or any
                    // request, go straight to the simulation.
                    if (!bSolic && listSelo_id.Count == 1)
                    {
                        // gera comes back true when the order's movement type produces a voucher
                        // instead of a note.
                        bool gera = false; e = faturamento.Pegar_Vale(listSelo_id, out gera);
                        if (e != null) return e;
                        // A voucher needs a name prompt, so batch mode refuses it instead of
                        // generating one.
                        if (gera && bLote) return new BriveVan.Negocios.Faturamento.Faturar.Faturamento_Pedido.Requer_Sistema_Anterior_Exception("O tipo de movimento do pedido gera vale.");
                        // The connection is closed before _Gerar_Vale, which opens its own; the
                        // finally then sees it closed and skips a second close.
                        if (gera) { objX.Fechar(); return _Gerar_Vale(owner, listSelo_id[0], sFonte); }
                    }

                    BriveVan.Negocios.Faturamento.Faturar.Faturamento_Pedido.Simulacao s = default;
                    // Simular fills s, and the later steps reuse s (Sinal, Titulos, Avisos)
                    // without simulating again.
                    e = faturamento.Simular(entradas, out s);
                    // A Requer_Sistema_Anterior result is not treated as an error here: its
                    // message becomes the hand-off reason and bSeguir stays true. Every other
                    // non-null exception aborts billing.
                    if (e is BriveVan.Negocios.Faturamento.Faturar.Faturamento_Pedido.Requer_Sistema_Anterior_Exception) sMotivo = e.Message;
                    else
                    {
                        if (e != null) return e;

                        // An order with a down payment is billed through _Receber_Sinal, which
                        // asks the user, receives at the cash desk and calls Faturar. The rest of
                        // this method, including automatic printing, is skipped.
                        if (s.Sinal)
                        {
                            if (bLote) return new BriveVan.Negocios.Faturamento.Faturar.Faturamento_Pedido.Requer_Sistema_Anterior_Exception("O pedido tem sinal a receber no caixa, que precisa da janela de recebimento.");
                            // objX stays open for _Receber_Sinal, because the finally closes it
                            // only after that call returns.
                            return _Receber_Sinal(owner, faturamento, s, entradas, objX, iTipo_Emissao, sFonte);
                        }

                        // sMotivo2 is a reason to hand off; string.Empty means nothing is pending
                        // and the new billing goes on.
                        string sMotivo2 = null; e = faturamento.Pegar_Pendencia_Porte(entradas, s, out sMotivo2);
                        if (e != null) return e;
                        bSeguir = sMotivo2 != string.Empty;
                        if (bSeguir) sMotivo = sMotivo2;
                        // In batch mode a cash-desk amount would need the receipt window, so it is
                        // turned back into a hand-off. Example: Total_Caixa 150.00 with no pending
                        // reason sets bSeguir true, and the batch caller gets the "parcela à
                        // vista" message.
                        if (!bSeguir && bLote && s.Titulos != null && s.Titulos.Total_Caixa > 0) { bSeguir = true; sMotivo = "O pedido tem parcela à vista a receber no caixa."; }
                    }

                    // Everything inside runs only on the new billing path, after a clean
                    // simulation.
                    if (!bSeguir)
                    {
                        if (bSolic)
                        {
                            List<BriveVan.Objetos.clsRestricoes_Item> itensSaldo = null;
                            // The balance check for release requests comes after the simulation
                            // and before any cash receipt.
                            e = BriveVan.Negocios.Faturamento.Faturar.Faturamento_Pedido.Validar_Saldo_Solicitacoes(listSolbp_id, out itensSaldo, objX);
                            if (e != null) return e;
                            // When some requests lack balance the user must pass Validar. Refusing
                            // returns null, so nothing is billed and no error is shown.
                            if (itensSaldo.Count > 0)
                            {
                                BriveVan._Util.Seguranca.clsRestricoes objRest = new BriveVan._Util.Seguranca.clsRestricoes();
                                objRest.Adicionar(itensSaldo);
                                Util.Trabalho.Descansar();
                                // The message argument is empty here, unlike the inactive-customer
                                // prompt, which passes its full text.
                                if (!objRest.Validar("Solicitações de liberação " + string.Join(", ", listSolbp_id), string.Empty, sFonte, ""))
                                    return null;
                                // Iniciar(true) is called again after the prompt, matching the
                                // Descansar before it.
                                Util.Trabalho.Iniciar(true);
                            }
                        }

                        // The cash-desk receipt happens before Faturar because Receber_No_Caixa
                        // stores its entries in entradas.Recebimento, and the same entradas object
                        // is then passed to Faturar.
                        if (s.Titulos != null && s.Titulos.Total_Caixa > 0)
                        {
                            bool cancel; e = Receber_No_Caixa(owner, faturamento, s, entradas, objX, out cancel);
                            if (e != null) return e;
                            // A cancelled receipt comes back as MensagemInformativa_Exception
                            // stating that no note was generated.
                            if (cancel) return new CALTARIX.Exceptions.MensagemInformativa_Exception("Recebimento cancelado. A nota não foi gerada.");
                            Util.Trabalho.Iniciar(true);
                        }

                        // Faturar gets the same entradas used for the simulation, now carrying the
                        // receipt entries when there was a cash amount.
                        e = faturamento.Faturar(entradas, iTipo_Emissao, sFonte, out objResultado);
                        if (e != null) return e;
                        // This is the only place the new path sets the note ID; the legacy branch
                        // below fills sFiou_ID through the runner's out parameter.
                        sFiou_ID = objResultado.Nota_ID.ToString();
                    }
                }
            }
            finally { if (objX != null && objX.Estado_Conexao == System.Data.ConnectionState.Open) objX.Fechar(); }

            // Reached when the new billing did not run or declined. Batch mode never opens the
            // legacy screens and returns sMotivo as the exception message instead.
            if (bSeguir)
            {
                if (bLote) return new BriveVan.Negocios.Faturamento.Faturar.Faturamento_Pedido.Requer_Sistema_Anterior_Exception(sMotivo);

                // O que este faturamento não atende segue pela tela do sistema anterior.
                List<string> chavesSelecionadas = bSolic
                    ? new List<int>(listSolbp_id).ConvertAll(x => x.ToString())
                    : new List<int>(listSelo_id).ConvertAll(x => x.ToString());

                // The keys are the IDs as strings; orders and requests go to different legacy
                // screens, and each of them sets sFiou_ID.
                if (!bSolic)
                    return LegacyUiRunner.Faturar_Pedido_Venda(owner, chavesSelecionadas, out sFiou_ID);

                return LegacyUiRunner.Faturar_Solicitacao(owner, chavesSelecionadas, out sFiou_ID);
            }

            // Warnings from the simulation come first, then those from billing. objResultado is
            // always set here, because bSeguir false means Faturar succeeded above.
            avisos = new List<string>(objResultado.Simulacao.Avisos); avisos.AddRange(objResultado.Avisos);
            // Batch callers receive the warnings through avisos, with no dialogs.
            if (bLote) return null;
            // Warnings are shown together with the new note ID before printing starts.
            if (avisos.Count > 0) { Util.Trabalho.Descansar(); Util.Mensagem.Exibir_Informacao_Longa("Nota gerada (ID " + objResultado.Nota_ID + "), com os avisos abaixo:\n\n" + string.Join("\n", avisos)); }
            // _Imprimir_NF_Automatico returns nothing and reports its problems to the user itself,
            // so printing does not change this method's result.
            _Imprimir_NF_Automatico(owner, objResultado.Nota_ID, sFonte);
            return null;
        }

        /// <summary>Cobra o sinal do pedido no caixa e grava o faturamento (recomeça).</summary>
        private static Exception _Receber_Sinal(Form owner, BriveVan.Negocios.Faturamento.Faturar.Faturamento_Pedido objFaturamento, BriveVan.Negocios.Faturamento.Faturar.Faturamento_Pedido.Simulacao s, BriveVan.Negocios.Faturamento.Faturar.Faturamento_Pedido.Entradas objEntradas, CALTARIX.ConexaoSqlClient objConexao, int iTipo_Emissao, string sFonte)
        {
            // The pt-BR culture makes "N2" print 1234.5 as 1.234,50 in both questions and in the
            // final message.
            System.Globalization.CultureInfo pt = System.Globalization.CultureInfo.GetCultureInfo("pt-BR");

            Util.Trabalho.Descansar();
            // Sinal_Somente_Troca picks the wording. A down payment paid only in exchange shows
            // Sinal_Troca and has no cash amount; otherwise Total_Caixa is the amount to receive.
            string sPerg = s.Sinal_Somente_Troca
                ? "O sinal deste pedido foi pago só com troca (" + s.Sinal_Troca.ToString("N2", pt) + "), sem valor a receber no caixa.\n\nConfirma RECEBIMENTO DO SINAL?"
                : "Sinal de " + s.Titulos.Total_Caixa.ToString("N2", pt) + " a receber no caixa.\n\nConfirma RECEBIMENTO DO SINAL?";
            // Any answer other than Yes returns null, so nothing is received and nothing is
            // billed.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(sPerg) != DialogResult.Yes) return null;
            Util.Trabalho.Iniciar(true);

            // The cash receipt runs only when there is a cash amount, so the exchange-only case
            // goes straight to Faturar.
            if (s.Titulos != null && s.Titulos.Total_Caixa > 0)
            {
                bool bCancel; Exception e = Receber_No_Caixa(owner, objFaturamento, s, objEntradas, objConexao, out bCancel);
                if (e != null) return e;
                if (bCancel) return new CALTARIX.Exceptions.MensagemInformativa_Exception("Recebimento cancelado. O sinal não foi recebido.");
                // Iniciar(true) is called again after the receipt window, matching the Descansar
                // done inside Receber_No_Caixa.
                Util.Trabalho.Iniciar(true);
            }

            BriveVan.Negocios.Faturamento.Faturar.Faturamento_Pedido.Resultado_Faturamento o;
            // Faturar is called with the same entradas, now holding the receipt entries, and its
            // result says whether a down payment was still recorded.
            Exception err = objFaturamento.Faturar(objEntradas, iTipo_Emissao, sFonte, out o);
            if (err != null) return err;
            // If the order no longer had a down payment when Faturar ran, a real note was issued,
            // and the message gives its ID so the user can check the list.
            if (!o.Sinal) return new CALTARIX.Exceptions.MensagemInformativa_Exception("O pedido não estava mais com sinal a receber, e foi faturado com a nota ID " + o.Nota_ID + ". Confira a lista.");

            Util.Trabalho.Descansar();
            // Pedido_Numero is read only when Titulos exists, and a null value falls back to an
            // empty string.
            string sPed = (s.Titulos != null ? s.Titulos.Pedido_Numero : string.Empty) ?? string.Empty;
            // In the cash case the amount shown is the value from the billing result
            // (o.Titulos.Valor), not the simulated Total_Caixa.
            Util.Mensagem.Exibir_Informacao((s.Sinal_Somente_Troca ? "Sinal do pedido " + sPed + " pago só com troca registrado." : "Sinal de " + o.Titulos.Valor.ToString("N2", pt) + " recebido no pedido " + sPed + ".")
                + "\n\nO pedido fica sem liberação e sem parcelas. O restante é definido depois, no balcão ou no Redefinir Condição de Pagto.");
            return null;
        }

        /// <summary>Sobe o DANFE logo depois de faturar.</summary>
        private static void _Imprimir_NF_Automatico(Form owner, int iFiou_ID, string sFonte)
        {
            // Runs after a successful interactive billing. It decides whether to print from the
            // note's own evaluation and shows its failures as dialogs instead of returning them.
            CALTARIX.ConexaoSqlClient objX = null;
            BriveVan.Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria_Emissao_Interna.Avaliacao objAval = null;
            try
            {
                // The evaluation uses its own connection, which the finally closes before
                // Imprimir_NF opens another one.
                objX = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                // A failed evaluation ends quietly, because the note already exists and can be
                // printed later.
                if (Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria_Emissao_Interna.Avaliar(objX, iFiou_ID, out objAval) != null) return;
                // Notes whose evaluation does not ask for automatic printing are left as they are,
                // with no message.
                if (!objAval.Imprime_Automatico) return;
                // Recusa with automatic printing on shows the evaluation's reason as a warning and
                // stops.
                if (objAval.Modo == Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria_Emissao_Interna.eModo.Recusa)
                {
                    Util.Trabalho.Descansar();
                    Util.Mensagem.Exibir_Aviso("A nota foi gerada, mas não foi impressa automaticamente.\n\n" + objAval.Motivo);
                    return;
                }
            }
            catch { return; }
            finally { if (objX != null && objX.Estado_Conexao == System.Data.ConnectionState.Open) objX.Fechar(); }

            // Printing goes through Imprimir_NF with a one-item list, so the same Recusa, legacy
            // and issue rules apply; its per-note lines are shown only when there are any.
            List<string> resultado;
            Exception erro = Imprimir_NF(owner, new List<int>() { iFiou_ID }, sFonte, out resultado);
            Util.Trabalho.Descansar();
            // An error leaves the note generated but unprinted, and the warning tells the user how
            // to try again.
            if (erro != null) { Util.Mensagem.Exibir_Aviso("A nota foi gerada, mas a impressão automática falhou. Para tentar de novo, marque a nota e use \"Imprimir NF\".\n\n" + erro.Message); return; }
            if (resultado.Count > 0) Util.Mensagem.Exibir_Informacao_Longa(string.Join("\n", resultado));
        }

        /// <summary>Imprime ou emite cada NF própria da lista, uma vez por nota.</summary>
        public static Exception Imprimir_NF(Form owner, List<int> listFiou_ID, string sFonte, out List<string> resultado)
        {
            // Fills resultado with at most one line per distinct note. An evaluation error, or an
            // issue error that is not informative, stops the loop and is returned; the lines
            // gathered so far stay in resultado.
            resultado = new List<string>();
            CALTARIX.ConexaoSqlClient objX = null;
            string sNumero = null;
            try
            {
                objX = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                // Duplicates are removed first, so {5, 5, 8} handles note 5 once and then note 8.
                foreach (int iFiou_ID in listFiou_ID.Distinct())
                {
                    BriveVan.Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria_Emissao_Interna.Avaliacao objAval;
                    Exception erro = BriveVan.Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria_Emissao_Interna.Avaliar(objX, iFiou_ID, out objAval);
                    // An evaluation error aborts the remaining notes.
                    if (erro != null) return erro;

                    // Recusa prints nothing, and the reason becomes that note's line.
                    if (objAval.Modo == Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria_Emissao_Interna.eModo.Recusa)
                    {
                        resultado.Add("Nota ID " + iFiou_ID + ": " + objAval.Motivo);
                        continue;
                    }

                    // Sistema_Anterior notes print through the legacy screen using the note's key.
                    // An error there is recorded as a line and the loop goes on.
                    if (objAval.Modo == Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria_Emissao_Interna.eModo.Sistema_Anterior)
                    {
                        Util.Trabalho.Descansar();
                        // Descansar before and Iniciar(true) after bracket the legacy window.
                        erro = LegacyUiRunner.Imprimir_NF(owner, objAval.Nota_Pkey);
                        if (erro != null)
                        {
                            resultado.Add("Nota ID " + iFiou_ID + ": " + erro.Message);
                        }
                        Util.Trabalho.Iniciar(true);
                        continue;
                    }

                    // Notes in any other mode are issued here, and sNumero receives the issued
                    // number.
                    erro = BriveVan.Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria_Emissao_Interna.Emitir(objX, iFiou_ID, sFonte, out sNumero);

                    // Informative results are collected per note and do not stop the loop; any
                    // other error is returned at once.
                    if (erro is CALTARIX.Exceptions.MensagemInformativa_Exception) { resultado.Add("Nota ID " + iFiou_ID + ": " + erro.Message); continue; }
                    if (erro != null) return erro;

                    // A successful issue adds a line with the number returned by Emitir.
                    resultado.Add("Nota ID " + iFiou_ID + ": emitida com o número " + sNumero + ".");
                }
                return null;
            }
            finally { if (objX != null && objX.Estado_Conexao == System.Data.ConnectionState.Open) objX.Fechar(); }
        }

        /// <summary>Gera o vale do pedido e oferece abrir o vale para imprimir.</summary>
        private static Exception _Gerar_Vale(Form owner, int iSelo_ID, string sFonte)
        {
            // The name prompt comes first; nothing touches the database until a name is given or
            // the blank-name question is answered Yes.
            Util.Trabalho.Descansar();

            string sNome = DevExpress.XtraEditors.XtraInputBox.Show(
                "Nome de quem retirou a mercadoria:",
                "Emissão de Vale", string.Empty);

            // Whitespace-only names count as blank. Any answer other than Yes cancels with an
            // informative message, and nothing is saved.
            if (string.IsNullOrWhiteSpace(sNome))
            {
                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(
                        "O nome de quem retirou a mercadoria não foi informado.\n\n" +
                        "Gerar o vale assim mesmo, como \"NOME NAO ESPECIFICADO\"?") != DialogResult.Yes)
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception("Emissão do vale cancelada. Nada foi gravado.");
                // The blank name is normalised to string.Empty before Gerar_Vale receives it.
                sNome = string.Empty;
            }

            Util.Trabalho.Iniciar(true);

            BriveVan.Negocios.Faturamento.Faturar.Faturamento_Pedido.Resultado_Vale objVale = null;
            Exception erro;

            CALTARIX.ConexaoSqlClient objX = null;
            try
            {
                objX = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                // The voucher is generated on a new connection, which is closed before any further
                // dialog.
                erro = new BriveVan.Negocios.Faturamento.Faturar.Faturamento_Pedido(
                    Util.Sessao.Sessao_Atual, objX).Gerar_Vale(iSelo_ID, sNome, sFonte, out objVale);
            }
            finally { if (objX != null && objX.Estado_Conexao == System.Data.ConnectionState.Open) objX.Fechar(); }

            // Errors are returned after the connection is closed, and objVale is read only when
            // there was no error.
            if (erro != null) return erro;

            Util.Trabalho.Descansar();
            // The result is null whether or not the user opens the voucher.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Vale " + objVale.Numero +
                " gerado.\n\nAbrir o vale para imprimir?") == DialogResult.Yes)
            {
                // The detail form is shown only if Carregar succeeds, and the using block disposes
                // it either way.
                using (BriveVan.Faturamento.Vale.frmVale_Detalhe tela = new BriveVan.Faturamento.Vale.frmVale_Detalhe())
                    if (tela.Carregar(objVale.Vale_ID))
                        tela.ShowDialog(owner);
            }

            return null;
        }

        /// <summary>Monta o recebimento no caixa do faturamento; quando a proposta pede classificação, abre a janela de recebimento.</summary>
        public static Exception Receber_No_Caixa(Form owner, BriveVan.Negocios.Faturamento.Faturar.Faturamento_Pedido objFaturamento, BriveVan.Negocios.Faturamento.Faturar.Faturamento_Pedido.Simulacao s, BriveVan.Negocios.Faturamento.Faturar.Faturamento_Pedido.Entradas objEntradas, CALTARIX.ConexaoSqlClient objConexao, out bool bCancelado)
        {
            // The default is not cancelled. bCancelado true with a null return means the user
            // backed out, while a returned Exception means a failure.
            bCancelado = false;

            // The open-cash-desk check runs only when the owner is the billing maintenance form;
            // other owners, including null, skip it.
            frmManutencao_Faturamento tela = owner as frmManutencao_Faturamento;
            // A closed cash desk counts as a cancellation, not as an error.
            if (tela != null && !tela.Validar_Caixa_Liberado()) { bCancelado = true; return null; }

            BriveVan.Negocios.Faturamento.Caixa.Recebimento_Caixa.Proposta objProposta;
            // The proposal is built from the simulation, and its Classificar flag chooses between
            // the receipt window and automatic entries.
            Exception erro = objFaturamento.Montar_Proposta_Recebimento(s, out objProposta);
            if (erro != null) return erro;

            BriveVan.Negocios.Faturamento.Caixa.Lancamentos_Recebimento lancamentos;
            // With Classificar the user fills in the receipt window; a null lancamentos with no
            // error means the window was closed without confirming.
            if (objProposta.Classificar)
            {
                Util.Trabalho.Descansar();
                erro = frmCaixa_Recebimento.Receber(owner, objProposta, out lancamentos);
                if (erro != null) return erro;
                if (lancamentos == null) { bCancelado = true; return null; }
            }
            else
            {
                // Without Classificar, the receipt forms are loaded on the caller's connection and
                // the entries are built from the proposal with no window.
                BriveVan.Negocios.Faturamento.Caixa.Formas_Recebimento formas;
                erro = BriveVan.Negocios.Faturamento.Caixa.Formas_Recebimento.Carregar(out formas, objConexao);
                if (erro != null) return erro;
                erro = BriveVan.Negocios.Faturamento.Caixa.Lancamentos_Recebimento.Montar(objProposta, formas, out lancamentos);
                if (erro != null) return erro;
                // Validar(false) checks the automatic entries before they are attached; a failure
                // there returns before objEntradas is touched.
                erro = lancamentos.Validar(false);
                if (erro != null) return erro;
            }

            // The entries ride on objEntradas, so they reach Faturar only if the caller passes
            // this same object on.
            objEntradas.Recebimento = lancamentos;
            return null;
        }

        /// <summary>Verifica, se o endereço do faturamento for diferente do cadastro do cliente, deve habilitar a opção de selecionar o endereço para entrega/retirada e proceder</summary>
        public static void Verificar_Endereco_Entrega(int iFiou_ID)
        {
            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                // indica se deve ser habilitado o recurso de selecionar o endereço de entrega
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                // Runs only when the ERP_FAT_NFE_ENTREGA_AUTO parameter is exactly "1"; any other
                // value, including the empty default, does nothing.
                if (BriveVan.Objetos.clsParametro.Pegar(objConexao, "ERP_FAT_NFE_ENTREGA_AUTO", "").Valor == "1")
                {
                    // The note's customer key drives the address lookup, and its quotes are
                    // doubled before it goes into the next query.
                    string sClient = objConexao.Pegar_Campo($@"SELECT fiou_cust_fkey FROM Fiscal_Document_Out WHERE fiou_id = {iFiou_ID}").ToString();
                    // Any saved address row for the customer is enough to open the form.
                    bool bExisteEndereco = Convert.ToInt32(objConexao.Pegar_Campo($"SELECT COUNT(0) FROM EVRANO_Cliente_Enderecos WHERE clend_cust_fkey = '" + sClient.Replace("'", "''") + "'")) > 0;
                    // With no saved addresses, the form opens only when the note's delivery
                    // address differs from the customer's after trimming and upper-casing.
                    if (!bExisteEndereco)
                    {
                        System.Text.StringBuilder strSQL = new System.Text.StringBuilder();
                        strSQL.AppendLine("SELECT");
                        strSQL.AppendLine("    CASE");
                        // Example: " Rua A 10 " and "RUA A 10" compare equal, so the query returns
                        // 0 and the form stays closed.
                        strSQL.AppendLine("        WHEN UPPER(LTRIM(RTRIM(f.fiou_deli_adrr))) <> UPPER(LTRIM(RTRIM(c.cust_deli_adrr)))");
                        strSQL.AppendLine("        THEN 1");
                        strSQL.AppendLine("        ELSE 0");
                        strSQL.AppendLine("    END AS OK");
                        strSQL.AppendLine("FROM Fiscal_Document_Out f");
                        strSQL.AppendLine("INNER JOIN Customer c ON c.cust_pkey = f.fiou_cust_fkey");
                        strSQL.AppendLine($"WHERE f.fiou_id = {iFiou_ID}");
                        // A result of 1 means the two addresses differ.
                        bExisteEndereco = Convert.ToInt32(objConexao.Pegar_Campo(strSQL.ToString())) == 1;
                    }

                    // The form is modal and is shown without an owner.
                    if (bExisteEndereco)
                    {
                        frmFaturamento_Enderecos tela = new frmFaturamento_Enderecos();
                        tela.Carregar(iFiou_ID);
                        tela.ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are shown here, so callers do not receive them.
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// Overload that unpacks a monitor grid row into the fields the main overload needs.
        /// </summary>
        internal static Exception Cancelar_Nota(Form myOwner, BriveVan.Negocios.DFe.Monitor.Monitor_GridCol item, out bool bCancelou)
        {
            return Cancelar_Nota(
                myOwner,
                item.GridCol_ID,
                item.GridCol_Modelo,
                item.GridCol_fiou_nfe_protocolo,
                item.GridCol_fiou_nfe_canc_protocolo,
                item.GridCol_fiex_nfe_protocolo_denegacao,
                out bCancelou
            );
        }

        /// <summary>
        /// Picks the cancellation route from the model and the protocols, checked in this order:
        /// authorized NF-e or NFC-e (event), authorized national NFS-e (event), denied (warning
        /// only), unauthorized DF-e (confirmation), and then the internal cancellation for
        /// everything left. bCancelou is set by whichever route runs.
        /// </summary>
        internal static Exception Cancelar_Nota(Form myOwner, int iFiou_ID, string sModelo, string sProtocolo, string sCanc_Protocolo, string sProtocolo_Denegacao, out bool bCancelou)
        {
            bCancelou = false;

            // Only models "55" and "65" count as DF-e here, and sTipoDoc is used in the denial
            // warning.
            bool bEh_DFe = (sModelo == "55" || sModelo == "65");
            string sTipoDoc = string.Empty;
            if (bEh_DFe)
            {
                if (sModelo == "55") sTipoDoc = "NF-e";
                else if (sModelo == "65") sTipoDoc = "NFC-e";
            }

            // NF-e/NFC-e autorizada: cancelamento por evento
            if (sCanc_Protocolo.IsNullOrWhiteSpace() && bEh_DFe && !sProtocolo.IsNullOrWhiteSpace())
            {
                // The event route needs an authorization protocol and no cancel protocol yet; a
                // note that has both falls through to the checks below.
                return _Cancelar_Por_Evento(myOwner, iFiou_ID, sModelo, out bCancelou);
            }

            // The series standard is queried only after the protocol checks pass, because && stops
            // at the first false operand.
            if (sModelo == "NFSE" && sCanc_Protocolo.IsNullOrWhiteSpace() && !sProtocolo.IsNullOrWhiteSpace() && Pegar_Padrao_NFSe(iFiou_ID) == "NACIONAL")
            {
                return _Cancelar_NFSe_Nacional_Por_Evento(myOwner, iFiou_ID, out bCancelou);
            }

            // Denied notes are not cancelled here. The warning is shown and null is returned with
            // bCancelou false.
            if (!sProtocolo_Denegacao.IsNullOrWhiteSpace())
            {
                Util.Mensagem.Exibir_Aviso("ATENÇÃO! A " + sTipoDoc + " em questão encontra-se DENEGADA, devendo permanecer no sistema após o cancelamento, nao havendo EXCLUSÃO. Nota fiscal denegada não pode ser cancelada.");
                return null;
            }

            // With no authorization protocol, DF-e notes need the user's confirmation; other
            // models go straight on.
            if (sProtocolo.IsNullOrWhiteSpace())
            {
                if (bEh_DFe)
                {
                    string sUF_Origem_NFe = Pegar_UF_Filial(iFiou_ID);
                    // A branch in one of these three UFs gets the plain-cancel wording, for
                    // example "SP", while "MG" or an empty UF gets the inutilização wording.
                    bool bSEFAZ_Nao_Pede_Inutilizacao = (sUF_Origem_NFe == "AC" || sUF_Origem_NFe == "BA" || sUF_Origem_NFe == "SP");

                    System.Text.StringBuilder strMsg = new System.Text.StringBuilder();
                    strMsg.AppendLine("Esta Nota Fiscal não possui protocolo da SEFAZ, indicando que não foi autorizada pelo fisco.");
                    strMsg.AppendLine();
                    strMsg.AppendLine("Antes de continuar, avalie se o correto é:");
                    strMsg.AppendLine("• Excluir a nota (somente se for a última emitida, permitindo reutilizar o número), ou");
                    if (bSEFAZ_Nao_Pede_Inutilizacao)
                        strMsg.AppendLine("• Cancelar a nota. Na UF da filial (" + sUF_Origem_NFe + ") não existe mais pedido de inutilização. O número fica como salto na sequência e a escrituração mantém a quebra.");
                    else
                        strMsg.AppendLine("• Inutilizar a numeração na SEFAZ (caso existam notas emitidas posteriormente).");
                    strMsg.AppendLine();
                    strMsg.AppendLine("Deseja prosseguir com o cancelamento?");

                    // Only No stops here; the method then returns null with bCancelou still false.
                    if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(strMsg.ToString()) == System.Windows.Forms.DialogResult.No)
                        return null;
                }
            }

            // Iniciar before and Descansar after bracket the internal cancellation.
            Util.Trabalho.Iniciar(true);
            // The source resolves to
            // "BriveVan.Faturamento.Manutencao_Faturamento.UtilFaturamento.Cancelar_Nota()".
            Exception objErro = Cancelar_Interno(iFiou_ID, typeof(UtilFaturamento).FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "()", out bCancelou);
            Util.Trabalho.Descansar();

            // The toast appears only when there was no error and the cancellation was recorded.
            if (objErro == null && bCancelou)
                Componentes.Extensoes.System_Windows_Forms__Control_Toast.CALTARIX_Exibir_Toast(myOwner, "Nota cancelada.", 2);

            return objErro;
        }

        /// <summary>
        /// Reads the NFS-e standard of the note's series, trimmed and upper-cased, so " nacional "
        /// becomes "NACIONAL". Convert.ToString turns a null result into an empty string.
        /// </summary>
        private static string Pegar_Padrao_NFSe(int iFiou_ID)
        {
            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                System.Text.StringBuilder strSQL = new System.Text.StringBuilder();
                strSQL.AppendLine("SELECT ISNULL(s.seri_padrao_nfse, '')");
                strSQL.AppendLine("FROM Fiscal_Document_Out f");
                strSQL.AppendLine("INNER JOIN Fiscal_Series s ON s.seri_pkey = f.fiou_seri");
                strSQL.AppendLine($"WHERE f.fiou_id = {iFiou_ID}");
                return Convert.ToString(objConexao.Pegar_Campo(strSQL.ToString())).Trim().ToUpperInvariant();
            }
            finally { if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open) objConexao.Fechar(); }
        }

        /// <summary>
        /// Same flow as _Cancelar_Por_Evento, except that the form gets true as its second
        /// argument. The pre-check must pass, and the national NFS-e sweep runs after the form
        /// closes.
        /// </summary>
        private static Exception _Cancelar_NFSe_Nacional_Por_Evento(Form myOwner, int iFiou_ID, out bool bCancelou)
        {
            bCancelou = false;
            Exception erroConferencia = Conferir_Cancelamento_Interno(iFiou_ID);
            if (erroConferencia != null) return erroConferencia;

            // The form is modal over myOwner, so the sweep below starts only after it closes.
            var frm_Canc = new Faturamento.Manutencao_Notas.frmNFe_Cancelamento(iFiou_ID, true);
            frm_Canc.ShowDialog(myOwner);
            // bCancelou becomes true once the form closes, whatever the user did in it; the sweep
            // decides what is actually cancelled in the database.
            bCancelou = true;
            // The stored procedure gets no parameters here, so this code does not narrow the sweep
            // to iFiou_ID.
            return Verificar_Evento_Cancelamento_NFSe_Nacional(myOwner);
        }

        /// <summary>
        /// The LEFT JOIN keeps a note without a matching site, which gives an empty UF.
        /// </summary>
        private static string Pegar_UF_Filial(int iFiou_ID)
        {
            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                System.Text.StringBuilder strSQL = new System.Text.StringBuilder();
                strSQL.AppendLine("SELECT ISNULL(s.site_stat, '')");
                strSQL.AppendLine("FROM Fiscal_Document_Out f");
                strSQL.AppendLine("LEFT JOIN Site s ON s.site_code = f.fiou_site");
                strSQL.AppendLine($"WHERE f.fiou_id = {iFiou_ID}");

                return Convert.ToString(objConexao.Pegar_Campo(strSQL.ToString())).Trim().ToUpperInvariant();
            }
            finally { if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open) objConexao.Fechar(); }
        }

        /// <summary>
        /// Shared by both NF-e and NFC-e cancellation entry points. The pre-check warnings are
        /// shown before the form opens, and a pre-check error means the form never opens.
        /// </summary>
        private static Exception _Cancelar_Por_Evento(Form myOwner, int iFiou_ID, string sModelo, out bool bCancelou)
        {
            bCancelou = false;

            Exception erroConferencia = Conferir_Cancelamento_Interno(iFiou_ID);
            if (erroConferencia != null) return erroConferencia;

            // false is passed as the form's second argument, where the national NFS-e route passes
            // true.
            var frm_Canc = new Faturamento.Manutencao_Notas.frmNFe_Cancelamento(iFiou_ID, false);
            frm_Canc.ShowDialog(myOwner);
            // bCancelou is set once the form closes, whatever the user chose inside it.
            bCancelou = true;

            // The sweep copies homologated cancellation events into the notes and runs the
            // internal cancellation for each.
            Exception erroVerificacao = Verificar_Evento_Cancelamento_NFe_NFCe(myOwner);

            // The NFC-e coupon is attempted only after a clean sweep.
            // Imprimir_Cupom_Cancelamento_NFCe also skips notes without a cancel protocol, so a
            // form closed without cancelling prints nothing.
            if (erroVerificacao == null && sModelo == "65")
                Imprimir_Cupom_Cancelamento_NFCe(iFiou_ID);

            return erroVerificacao;
        }

        /// <summary>Confere a nota e abre o cancelamento por evento da NF-e ou da NFC-e.</summary>
        internal static Exception Cancelar_Por_Evento(Form myOwner, int iFiou_ID, out bool bAbriu)
        {
            // Entry point from a single note ID. It reloads the model and protocols from the
            // database and rejects, before the form opens, anything the event route cannot handle.
            bAbriu = false;

            CALTARIX.ConexaoSqlClient objConexao = null;
            System.Data.DataRow objNota;
            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                System.Text.StringBuilder strSQL = new System.Text.StringBuilder();
                strSQL.AppendLine("SELECT");
                // RTRIM and ISNULL make NULL and blank values both compare equal to string.Empty
                // below.
                strSQL.AppendLine("    RTRIM(ISNULL(seri_modelo, '')) AS seri_modelo,");
                strSQL.AppendLine("    RTRIM(ISNULL(fiou_nfe_canc_protocolo, '')) AS fiou_nfe_canc_protocolo,");
                strSQL.AppendLine("    RTRIM(ISNULL(fiou_nfe_protocolo, '')) AS fiou_nfe_protocolo,");
                strSQL.AppendLine("    RTRIM(ISNULL(fiex_nfe_protocolo_denegacao, '')) AS fiex_nfe_protocolo_denegacao");
                strSQL.AppendLine("FROM Fiscal_Document_Out");
                strSQL.AppendLine("LEFT JOIN Fiscal_Series ON fiou_seri = seri_pkey");
                strSQL.AppendLine("LEFT JOIN Fiscal_Document_Out_Ex ON fiex_fiou_fkey = fiou_pkey");
                strSQL.AppendLine($"WHERE fiou_id = {iFiou_ID}");
                System.Data.DataSet dsNota = objConexao.Carregar_DataSet(strSQL.ToString());

                // No row means the note no longer exists, and this is returned as an informative
                // message.
                if (dsNota.Tables[0].Rows.Count == 0)
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception("A nota não foi localizada. Ela pode ter sido excluída por outro usuário.");

                // The row is copied out before the finally closes the connection; all checks below
                // use only this row.
                objNota = dsNota.Tables[0].Rows[0];
            }
            catch (Exception ex) { return ex; }
            finally { if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open) objConexao.Fechar(); }

            string sModelo = objNota["seri_modelo"].ToString();
            // The checks run in this order: model, already cancelled, denied, not authorized.
            if (sModelo != "55" && sModelo != "65")
                return new CALTARIX.Exceptions.MensagemInformativa_Exception("O cancelamento por evento só vale para a NF-e (modelo 55) e a NFC-e (modelo 65).");

            if (objNota["fiou_nfe_canc_protocolo"].ToString() != string.Empty)
            {
                // An already cancelled NFC-e is not an error: the user may reprint the
                // cancellation coupon and null is returned. An already cancelled NF-e comes back
                // as an informative message.
                if (sModelo == "65")
                {
                    if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("A NFC-e já está cancelada (protocolo de cancelamento " + objNota["fiou_nfe_canc_protocolo"] + ").\r\n\r\nDeseja imprimir o cupom de cancelamento?") == DialogResult.Yes)
                        Imprimir_Cupom_Cancelamento_NFCe(iFiou_ID);
                    return null;
                }
                return new CALTARIX.Exceptions.MensagemInformativa_Exception("A NF-e já está cancelada (protocolo de cancelamento " + objNota["fiou_nfe_canc_protocolo"] + ").");
            }

            // A denial protocol blocks cancellation even when an authorization protocol is
            // present.
            if (objNota["fiex_nfe_protocolo_denegacao"].ToString() != string.Empty)
                return new CALTARIX.Exceptions.MensagemInformativa_Exception("A nota foi denegada e não pode ser cancelada.");

            if (objNota["fiou_nfe_protocolo"].ToString() == string.Empty)
                return new CALTARIX.Exceptions.MensagemInformativa_Exception("A nota não foi autorizada (sem protocolo de autorização) e por isso não pode ser cancelada por evento.");

            // Passing every check leads to the same routine Cancelar_Nota uses, and bAbriu
            // reflects only that the form was opened.
            return _Cancelar_Por_Evento(myOwner, iFiou_ID, sModelo, out bAbriu);
        }

        /// <summary>Imprime o DANFE das notas, com os boletos conforme a configuração da série de cada uma.</summary>
        internal static Exception Imprimir_DANFE_Com_Boletos(List<int> listFiou_ID, bool bForcar_Boletos = false, BriveVan.Componentes.Util.Faturamento.Exportar_Documentos_Nota exportar_origem = null, bool bAplicar_Vias = false)
        {
            // These are defaults only; Pegar_Opcoes_Boletos overwrites both for each note.
            Componentes.Util.Faturamento.eBoletos_Impressao rbBoleto_NFe = default; Componentes.Util.Faturamento.eBoletos_Email rbEmail_NFe = default;

            CALTARIX.ConexaoSqlClient objX = null;
            Dictionary<Componentes.Util.Faturamento.eBoletos_Impressao, List<int>> dictImprimir;
            List<int> varias_vias, varias_vias_email;
            try
            {
                objX = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                dictImprimir = new Dictionary<Componentes.Util.Faturamento.eBoletos_Impressao, List<int>>();
                varias_vias = new List<int>();
                varias_vias_email = new List<int>();
                // Holds the notes with more than one print copy, filled only when bAplicar_Vias is
                // set; it splits the document-only group later.
                var setVarias_Vias = new System.Collections.Generic.HashSet<int>();

                // Groups the notes by print format. Example: note A with series Separados, B with
                // Nao_Definido and C with Somente_Documento land in Separados {A}, Tudo_Junto {B}
                // and Somente_Documento {C}.
                foreach (int iFiou_ID in listFiou_ID)
                {
                    if (bAplicar_Vias && Componentes.Util.Faturamento.Pegar_Vias_Impressao(objX, iFiou_ID) > 1)
                        setVarias_Vias.Add(iFiou_ID);

                    Exception erroBoletos2 = Componentes.Util.Faturamento.Pegar_Opcoes_Boletos(objX, iFiou_ID, out rbBoleto_NFe, out rbEmail_NFe);
                    // The first note whose options fail aborts everything before any boleto or
                    // print.
                    if (erroBoletos2 != null) return erroBoletos2;

                    // bNFe true makes an undefined series setting print DANFE and boletos
                    // together.
                    var fmtImprimir = _Formato_Boletos_Impressao(rbBoleto_NFe, bForcar_Boletos, true);
                    if (!dictImprimir.ContainsKey(fmtImprimir))
                        dictImprimir[fmtImprimir] = new List<int>();
                    dictImprimir[fmtImprimir].Add(iFiou_ID);

                    // Notes printed with boletos go to varias_vias. Document-only notes whose
                    // e-mail option wants boletos go to varias_vias_email, and the rest go to
                    // neither list.
                    if (fmtImprimir != Componentes.Util.Faturamento.eBoletos_Impressao.Somente_Documento)
                        varias_vias.Add(iFiou_ID);
                    else if (_Email_Pede_Boleto(rbEmail_NFe))
                        varias_vias_email.Add(iFiou_ID);
                }

                // The connection is closed early because nothing below uses objX; the finally
                // skips a closed connection.
                objX.Fechar();

                // Boleto generation runs before printing. Its errors do not stop printing and are
                // reported at the end; the two lists differ only in the second argument.
                Exception erroGiro1 = Financeiro.Manutencao_Titulos.Util_Financeiro_Boleto.Gerar_Boleto_Notas(varias_vias, true);
                Exception erroGiro2 = Financeiro.Manutencao_Titulos.Util_Financeiro_Boleto.Gerar_Boleto_Notas(varias_vias_email, false);
                // Keeps the first list's error, or else the second's.
                erroGiro1 = erroGiro1 ?? erroGiro2;

                BriveVan.Componentes.CALTARIXCrystalReports.CALTARIXCrystalPool.Modo objModo = new BriveVan.Componentes.CALTARIXCrystalReports.CALTARIXCrystalPool.Modo();
                objModo.Modo_Renderizacao = BriveVan.Componentes.CALTARIXCrystalReports.CALTARIXCrystalPool.Modo.eModo.Exibir_Visualizador_Crystal;

                List<int> grupo;
                // The print order is fixed: Tudo_Junto, then Separados, then the document-only
                // notes. An error in any group stops the groups after it.
                if (dictImprimir.TryGetValue(Componentes.Util.Faturamento.eBoletos_Impressao.Tudo_Junto, out grupo))
                {
                    Exception erro = Componentes.Util.Faturamento.DFe_NFe_Imprimir_DANFE_Com_Boletos(grupo, objModo, out _, false, exportar_origem, bAplicar_Vias);
                    if (erro != null) return erro;
                }

                if (dictImprimir.TryGetValue(Componentes.Util.Faturamento.eBoletos_Impressao.Separados, out grupo))
                {
                    // Differs from the Tudo_Junto call only in its fourth argument, which is true
                    // for Separados.
                    Exception erro = Componentes.Util.Faturamento.DFe_NFe_Imprimir_DANFE_Com_Boletos(grupo, objModo, out _, true, exportar_origem, bAplicar_Vias);
                    if (erro != null) return erro;
                }

                if (dictImprimir.TryGetValue(Componentes.Util.Faturamento.eBoletos_Impressao.Somente_Documento, out grupo))
                {
                    // Document-only notes with several copies go through the DANFE-with-boletos
                    // routine with extra flags; the rest print as a plain DANFE using their own
                    // mode object.
                    var grupo_varias = grupo.Where(x => setVarias_Vias.Contains(x)).ToList();
                    var grupo_comum = grupo.Where(x => !setVarias_Vias.Contains(x)).ToList();

                    if (grupo_varias.Count > 0)
                    {
                        Exception erro = Componentes.Util.Faturamento.DFe_NFe_Imprimir_DANFE_Com_Boletos(grupo_varias, objModo, out _, false, exportar_origem, true, true);
                        if (erro != null) return erro;
                    }

                    if (grupo_comum.Count > 0)
                    {
                        BriveVan.Componentes.CALTARIXCrystalReports.CALTARIXCrystalPool.Modo objModeComum = new BriveVan.Componentes.CALTARIXCrystalReports.CALTARIXCrystalPool.Modo();
                        objModeComum.Modo_Renderizacao = BriveVan.Componentes.CALTARIXCrystalReports.CALTARIXCrystalPool.Modo.eModo.Exibir_Visualizador_Crystal;

                        Exception erro = Componentes.Util.Faturamento.DFe_NFe_Imprimir_DANFE(grupo_comum, objModeComum, out _);
                        if (erro != null) return erro;
                    }
                }

                // Reached only after every group printed; a boleto failure becomes an informative
                // message because the DANFE did come out.
                if (erroGiro1 != null)
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception(
                        "O DANFE foi impresso, mas nem todos os boletos puderam ser gerados.\r\n\r\n" + erroGiro1.Message);

                return null;
            }
            catch (Exception ex) { return ex; }
            finally { if (objX != null && objX.Estado_Conexao == System.Data.ConnectionState.Open) objX.Fechar(); }
        }

        /// <summary>Formato de impressão dos boletos: forçado, o da série, ou o padrão quando a série não tem configuração.</summary>
        private static Componentes.Util.Faturamento.eBoletos_Impressao _Formato_Boletos_Impressao(Componentes.Util.Faturamento.eBoletos_Impressao objSerie, bool bForcar_Boletos, bool bNFe)
        {
            // Forcing boletos means the DANFE never prints alone: Separados stays Separados, and
            // every other value, including Somente_Documento and Nao_Definido, becomes Tudo_Junto.
            if (bForcar_Boletos)
            {
                if (objSerie != Componentes.Util.Faturamento.eBoletos_Impressao.Separados)
                    return Componentes.Util.Faturamento.eBoletos_Impressao.Tudo_Junto;
                else
                    return Componentes.Util.Faturamento.eBoletos_Impressao.Separados;
            }

            // Without forcing, only Nao_Definido is replaced, by Tudo_Junto when bNFe is true and
            // by Somente_Documento otherwise; any value set on the series is kept.
            if (objSerie == Componentes.Util.Faturamento.eBoletos_Impressao.Nao_Definido)
                return bNFe ? Componentes.Util.Faturamento.eBoletos_Impressao.Tudo_Junto : Componentes.Util.Faturamento.eBoletos_Impressao.Somente_Documento;
            else
                return objSerie;
        }

        /// <summary>Diz se a opção de e-mail da série pede boleto.</summary>
        private static bool _Email_Pede_Boleto(Componentes.Util.Faturamento.eBoletos_Email objEmail)
        {
            // Three of the e-mail options ask for boletos; any other value, such as Sem_Boletos,
            // gives false.
            return objEmail == Componentes.Util.Faturamento.eBoletos_Email.Tudo_Junto
                || objEmail == Componentes.Util.Faturamento.eBoletos_Email.Boletos_A_Parte
                || objEmail == Componentes.Util.Faturamento.eBoletos_Email.Cada_Boleto;
        }

        /// <summary>Lista as séries ativas de NF-e (55) e de NFS-e nacional com seri_print_boleto
        /// ou seri_send_boleto em branco.</summary>
        internal static Exception Conferir_Boletos_Series(CALTARIX.ConexaoSqlClient objConexao, out List<string> listPendentes)
        {
            // The list is filled only when ERP_FAT_ATMOS is "1" and the series table has the
            // seri_print_boleto column; otherwise it comes back empty with no error.
            listPendentes = new List<string>();
            try
            {
                if ((BriveVan.Objetos.clsParametro.Pegar(objConexao, "ERP_FAT_ATMOS", "0").Valor ?? string.Empty).Trim() != "1")
                    return null;

                // COL_LENGTH gives NULL for a missing column, so this returns 0 on databases
                // without it, and the query below, which names that column, is not run.
                const string SQL_EXISTE = "SELECT CASE WHEN COL_LENGTH('dbo.Fiscal_Series', 'seri_print_boleto') IS NULL THEN 0 ELSE 1 END";

                if (objConexao.Pegar_Campo(SQL_EXISTE).ToString() != "1")
                    return null;

                const string SQL = @"
SELECT seri_pkey, ISNULL(seri_name, '') AS seri_name, seri_modelo
FROM Fiscal_Series
WHERE ISNULL(seri_inativo, 0) = 0
  AND (seri_modelo = '55' OR (seri_modelo = 'NFSE' AND UPPER(LTRIM(RTRIM(ISNULL(seri_padrao_nfse, '')))) = 'NACIONAL'))
  AND (seri_print_boleto IS NULL OR seri_send_boleto IS NULL)
ORDER BY seri_pkey";

                // Each line reads "pkey - name (NF-e)", or "(NFS-e)" for the national NFS-e
                // series, for example "3 - Serie A (NF-e)".
                foreach (System.Data.DataRow objRow in objConexao.Carregar_DataSet(SQL).Tables[0].Rows)
                    listPendentes.Add(objRow["seri_pkey"].ToString().Trim() + " - " + objRow["seri_name"].ToString().Trim() + " (" + (objRow["seri_modelo"].ToString().Trim() == "55" ? "NF-e" : "NFS-e") + ")");

                return null;
            }
            catch (Exception ex) { return ex; }
        }

        /// <summary>
        /// Imprime o DANFSe da NFS-e nacional junto dos boletos.
        /// </summary>
        internal static Exception Imprimir_DANFSE_Com_Boletos(int iFiou_ID, BriveVan.Componentes.Util.Faturamento.Exportar_Documentos_Nota exportar_origem = null)
        {
            Componentes.Util.Faturamento.eBoletos_Impressao rbBoleto_NFe = default; Componentes.Util.Faturamento.eBoletos_Email rbEmail_NFe = default;
            CALTARIX.ConexaoSqlClient objX = null;
            try
            {
                objX = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                // A note without a series gives "" through the LEFT JOIN and ends at the
                // informative message below.
                string sPadrao = objX.Pegar_Campo($"SELECT ISNULL(seri_padrao_nfse, '') FROM Fiscal_Document_Out LEFT JOIN Fiscal_Series ON fiou_seri = seri_pkey WHERE fiou_id = {iFiou_ID}").ToString().Trim().ToUpper();

                Exception erroBoletos = Componentes.Util.Faturamento.Pegar_Opcoes_Boletos(objX, iFiou_ID, out rbBoleto_NFe, out rbEmail_NFe);
                // The connection is closed right after the options are read; none of the calls
                // below receives it.
                objX.Fechar();
                // The options error is checked before the standard, so it takes precedence.
                if (erroBoletos != null) return erroBoletos;

                if (sPadrao != "NACIONAL")
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception("O DANFSe com boletos está disponível só para a NFS-e nacional. Para esta nota, use o Imprimir DANFSe NFS-e e imprima os boletos pela Manutenção de Títulos.");

                // The format is forced here, so bExtendido is true only for a series set to
                // Separados; every other setting prints together.
                bool bExtendido = _Formato_Boletos_Impressao(rbBoleto_NFe, true, false) == Componentes.Util.Faturamento.eBoletos_Impressao.Separados;
                // The boleto error is held and reported only after the DANFSe printed.
                Exception erroGiro = Financeiro.Manutencao_Titulos.Util_Financeiro_Boleto.Gerar_Boleto_Notas(new List<int>() { iFiou_ID }, true);
                BriveVan.Componentes.CALTARIXCrystalReports.CALTARIXCrystalPool.Modo objModo = new BriveVan.Componentes.CALTARIXCrystalReports.CALTARIXCrystalPool.Modo();
                objModo.Modo_Renderizacao = BriveVan.Componentes.CALTARIXCrystalReports.CALTARIXCrystalPool.Modo.eModo.Exibir_Visualizador_Crystal;
                // A printing error is returned as is and hides any boleto error.
                Exception erroNFS = Componentes.Util.Faturamento.DFe_NFSe_Imprimir_DANFSe_Com_Boletos(iFiou_ID, objModo, out _, bExtendido, exportar_origem, false, false);
                if (erroNFS != null) return erroNFS;
                if (erroGiro != null)
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception(
                        "O DANFSe foi impresso, mas nem todos os boletos puderam ser gerados.\r\n\r\n" + erroGiro.Message);
                return null;
            }
            catch (Exception ex) { return ex; }
            finally { if (objX != null && objX.Estado_Conexao == System.Data.ConnectionState.Open) objX.Fechar(); }
        }

        /// <summary>
        /// Shows every cancellation warning in one dialog, separated by blank lines; a null or
        /// empty list shows nothing.
        /// </summary>
        private static void Exibir_Avisos_Cancelamento(List<string> listAvisos)
        {
            if (listAvisos == null || listAvisos.Count == 0) return;

            Util.Trabalho.Descansar();
            Util.Mensagem.Exibir_Aviso(string.Join(Environment.NewLine + Environment.NewLine, listAvisos));
        }

        /// <summary>Só a conferência, para os cancelamentos por evento.</summary>
        internal static Exception Conferir_Cancelamento_Interno(int iFiou_ID)
        {
            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                List<string> avisos;
                // Runs only the cancellation pre-check. Its warnings are shown when it passes and
                // dropped when it fails.
                Exception erro = new BriveVan.Negocios.Faturamento.Nota_Fiscal_Propria_Cancelamento(Util.Sessao.Sessao_Atual, objConexao).Conferir(iFiou_ID, out avisos);
                if (erro == null) Exibir_Avisos_Cancelamento(avisos);
                return erro;
            }
            catch (Exception ex) { return ex; }
            finally { if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open) objConexao.Fechar(); }
        }

        /// <summary>
        /// Cancels the note in the business layer on its own connection and passes sFonte through
        /// as the origin. bCancelou mirrors a null error, and the warnings are shown only in that
        /// case.
        /// </summary>
        internal static Exception Cancelar_Interno(int iFiou_ID, string sFonte, out bool bCancelou)
        {
            bCancelou = false;
            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                BriveVan.Negocios.Faturamento.Nota_Fiscal_Propria_Cancelamento.Resultado resultado;
                Exception erro = new BriveVan.Negocios.Faturamento.Nota_Fiscal_Propria_Cancelamento(Util.Sessao.Sessao_Atual, objConexao).Cancelar(iFiou_ID, sFonte, out resultado);
                bCancelou = (erro == null);
                if (erro == null && resultado != null) Exibir_Avisos_Cancelamento(resultado.Avisos);

                return erro;
            }
            catch (Exception ex) { return ex; }
            finally { if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open) objConexao.Fechar(); }
        }

        /// <summary>
        /// Prints the NFC-e cancellation coupon only when the note already has a cancel protocol in
        /// the database. Failures are shown to the user and never returned.
        /// </summary>
        private static void Imprimir_Cupom_Cancelamento_NFCe(int iFiou_ID)
        {
            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                // A blank or NULL cancel protocol means no cancellation is recorded, so nothing is
                // printed or shown.
                if (string.IsNullOrWhiteSpace(Convert.ToString(objConexao.Pegar_Campo($"SELECT fiou_nfe_canc_protocolo FROM Fiscal_Document_Out WHERE fiou_id = {iFiou_ID}"))))
                    return;

                // The coupon is printed on this method's connection, which the finally closes
                // afterwards.
                Exception erroCupom = BriveVan.Objetos.NFe.clsImpressao_NFCe.Imprimir_Cancelamento(Util.Sessao.Sessao_Atual, objConexao, iFiou_ID);
                if (erroCupom != null)
                {
                    Util.Trabalho.Descansar();
                    Util.Mensagem.Exibir_Aviso("A NFC-e foi cancelada, mas o cupom de cancelamento não foi impresso. Para tentar de novo, marque a nota e use \"Imprimir NFC-e\".\n\n" + erroCupom.Message);
                }
            }
            catch (System.Exception ex) { Util.Erros.Processar_Erro(ex); }
            finally { if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open) objConexao.Fechar(); }
        }

        /// <summary>Imprime o cupom das NFC-e (autorizada ou cancelada) e devolve em sAviso o resumo
        /// do que não saiu.</summary>
        internal static Exception Imprimir_NFCe(List<int> listFiou_ID, out string sAviso, bool bAplicar_Vias = false)
        {
            // sAviso stays empty when nothing was skipped or failed; a null or empty list returns
            // at once.
            sAviso = string.Empty;
            if (listFiou_ID == null || listFiou_ID.Count == 0) return null;

            System.Text.StringBuilder strPuladas = new System.Text.StringBuilder();
            System.Text.StringBuilder strFalhas = new System.Text.StringBuilder();
            int iImpressas = 0;

            CALTARIX.ConexaoSqlClient objX = null;
            try
            {
                objX = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                System.Text.StringBuilder strSQL = new System.Text.StringBuilder();
                strSQL.AppendLine("SELECT");
                strSQL.AppendLine("    fiou_id,");
                strSQL.AppendLine("    ISNULL(fiou_docu_numb, '') AS fiou_docu_numb,");
                strSQL.AppendLine("    ISNULL(seri_modelo, '') AS seri_modelo,");
                strSQL.AppendLine("    ISNULL(fiou_nfe_protocolo, '') AS fiou_nfe_protocolo,");
                strSQL.AppendLine("    ISNULL(fiou_nfe_canc_protocolo, '') AS fiou_nfe_canc_protocolo,");
                strSQL.AppendLine("    ISNULL(fiex_nfe_protocolo_denegacao, '') AS fiex_nfe_protocolo_denegacao");
                strSQL.AppendLine("FROM Fiscal_Document_Out");
                strSQL.AppendLine("LEFT JOIN Fiscal_Document_Out_Ex ON fiex_fiou_fkey = fiou_pkey");
                strSQL.AppendLine("LEFT JOIN Fiscal_Series ON fiou_seri = seri_pkey");
                // The IDs form an IN list, so {12, 40} becomes "IN (12,40)". IDs without a row
                // simply do not appear in the loop.
                strSQL.AppendLine("WHERE fiou_id IN (" + string.Join(",", listFiou_ID) + ")");
                System.Data.DataSet dsNotas = objX.Carregar_DataSet(strSQL.ToString());

                // Padding to 20 characters makes text order follow numeric order for digit
                // strings, so "3" (000…3) comes before "12" (000…12), where plain text order would
                // put "12" first.
                foreach (System.Data.DataRow objNota in dsNotas.Tables[0].AsEnumerable().OrderBy(x => CALTARIX.Funcoes.Texto.Pegar_Numeros(x["fiou_docu_numb"].ToString()).PadLeft(20, '0')))
                {
                    int iFiou_ID = Convert.ToInt32(objNota["fiou_id"]);
                    string sNumeroNota = objNota["fiou_docu_numb"].ToString().Trim();

                    // Notes that are not NFC-e are listed as skipped, not as failed.
                    if (objNota["seri_modelo"].ToString() != "65")
                    {
                        strPuladas.AppendLine(sNumeroNota + ": não é NFC-e.");
                        continue;
                    }

                    Exception erro;
                    // A cancel protocol takes precedence, so such a note gets the cancellation
                    // coupon even though it also has an authorization protocol.
                    if (!objNota["fiou_nfe_canc_protocolo"].ToString().IsNullOrWhiteSpace())
                        erro = BriveVan.Objetos.NFe.clsImpressao_NFCe.Imprimir_Cancelamento(Util.Sessao.Sessao_Atual, objX, iFiou_ID);
                    else if (!objNota["fiou_nfe_protocolo"].ToString().IsNullOrWhiteSpace()
                        && objNota["fiex_nfe_protocolo_denegacao"].ToString().IsNullOrWhiteSpace())
                    {
                        // The series copy count is used only with bAplicar_Vias, otherwise one
                        // copy. The loop stops at the first failed copy, so with 3 copies and a
                        // failing second copy one is printed and the error is reported.
                        int iVias = bAplicar_Vias ? Componentes.Util.Faturamento.Pegar_Vias_Impressao(objX, iFiou_ID) : 1;

                        erro = null;
                        for (int irec = 1; irec <= iVias && erro == null; irec++)
                            erro = BriveVan.Objetos.NFe.clsImpressao_NFCe.Imprimir(Util.Sessao.Sessao_Atual, objX, iFiou_ID);
                    }
                    else
                    {
                        // A note that is neither authorized nor cancelled, or that is denied, is
                        // skipped.
                        strPuladas.AppendLine(sNumeroNota + ": não está autorizada nem cancelada na SEFAZ.");
                        continue;
                    }

                    // A note counts as printed only when every one of its copies succeeded.
                    if (erro == null) iImpressas++;
                    else strFalhas.AppendLine(sNumeroNota + ": " + erro.Message);
                }

                // The summary lists the printed count, then the failures, then the skipped notes.
                if (strPuladas.Length > 0 || strFalhas.Length > 0)
                {
                    System.Text.StringBuilder strAviso = new System.Text.StringBuilder();
                    strAviso.AppendLine($"Cupons impressos: {iImpressas}.");
                    if (strFalhas.Length > 0)
                    {
                        strAviso.AppendLine();
                        strAviso.AppendLine("Não foi possível imprimir:");
                        strAviso.Append(strFalhas);
                    }
                    if (strPuladas.Length > 0)
                    {
                        strAviso.AppendLine();
                        strAviso.AppendLine("Puladas:");
                        strAviso.Append(strPuladas);
                    }
                    sAviso = strAviso.ToString();
                }

                return null;
            }
            catch (System.Exception ex) { return ex; }
            finally { if (objX != null && objX.Estado_Conexao == System.Data.ConnectionState.Open) objX.Fechar(); }
        }

        /// <summary>
        /// Sweeps the notes the stored procedure returns. For each one with a homologated
        /// cancellation event, it copies the event's protocol and time into the note and runs the
        /// internal cancellation, each note in its own transaction. Notes that fail are listed in
        /// one informative message, and the rest stay committed.
        /// </summary>
        internal static Exception Verificar_Evento_Cancelamento_NFe_NFCe(Form myOwner)
        {
            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                var objProcedure = new CALTARIX.Stored_Procedure("sp_UtilFaturamento_Verificar_Evento_Cancelamento_NFe_NFCe");
                objConexao.Carregar_Stored_Procedure(objProcedure);

                System.Text.StringBuilder strConfirmadas = new System.Text.StringBuilder();
                foreach (System.Data.DataRow objNota in objProcedure.Retorno_DataSet.Tables[0].Rows)
                {
                    int iFiou_ID = Convert.ToInt32(objNota["fiou_id"]);

                    System.Text.StringBuilder strEvento = new System.Text.StringBuilder();
                    strEvento.AppendLine("SELECT fiou_pkey, fiou_docu_numb, fdov_nProt, fdov_dhRegEvento");
                    strEvento.AppendLine("FROM Fiscal_Document_Out_Events");
                    strEvento.AppendLine("INNER JOIN Fiscal_Document_Out ON fdov_fiou_fkey = fiou_pkey");
                    strEvento.AppendLine($"WHERE fiou_id = {iFiou_ID}");
                    // Only events of this type, with these status codes and a protocol, are used;
                    // a note without one is left untouched and is not reported.
                    strEvento.AppendLine("    AND fdov_tpEvento = '110111'");
                    strEvento.AppendLine("    AND fdov_cStat IN ('135', '155')");
                    strEvento.AppendLine("    AND NOT fdov_nProt IS NULL");
                    System.Data.DataSet dsEvento = objConexao.Carregar_DataSet(strEvento.ToString());
                    if (dsEvento.Tables[0].Rows.Count == 0)
                        continue;

                    // If several events match, only the first row returned is used.
                    System.Data.DataRow objEvento = dsEvento.Tables[0].Rows[0];

                    // Cada nota em sua própria transação: a falha de uma não desfaz as outras.
                    Exception erro = null;
                    // The transaction depth before this note is remembered so the rollback below
                    // unwinds exactly the levels opened for it.
                    int iTransacoesAntes = objConexao.Contador_Transacoes;
                    try
                    {
                        objConexao.Transacao_Begin();

                        var objSQLEdit = new CALTARIX.SQLEdit();
                        // Quotes in the key are doubled before it enters the WHERE clause.
                        objSQLEdit.Edit("Fiscal_Document_Out", $"WHERE fiou_pkey = '{objEvento["fiou_pkey"].ToString().Replace("'", "''")}'", CALTARIX.SQLEdit.eType.Update);
                        objSQLEdit.Fd("fiou_nfe_situacao", @"101-Cancelamento de NF-e homologado");
                        objSQLEdit.Fd("fiou_nfe_canc_protocolo", objEvento["fdov_nProt"].ToString());
                        // The event's registration time is written as a date field.
                        objSQLEdit.Fd("fiou_nfe_canc_datetime", objEvento["fdov_dhRegEvento"].ToString(), CALTARIX.SQLEdit.eSQLEdit_DataType.Dat);
                        objSQLEdit.CreateSQL();
                        objConexao.Executar_Sql(objSQLEdit.SQL);

                        BriveVan.Negocios.Faturamento.Nota_Fiscal_Propria_Cancelamento.Resultado resultado;
                        // The source passed to Cancelar resolves to
                        // "BriveVan.Faturamento.Manutencao_Faturamento.UtilFaturamento.Verificar_Evento_Cancelamento_NFe_NFCe()".
                        erro = new BriveVan.Negocios.Faturamento.Nota_Fiscal_Propria_Cancelamento(Util.Sessao.Sessao_Atual, objConexao).Cancelar(iFiou_ID, typeof(UtilFaturamento).FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "()", out resultado);
                        // Cancelar runs inside the same transaction on the same connection, so its
                        // failure also rolls back the situation and protocol written just above.
                        if (erro != null)
                            throw erro;

                        // The commit ends this note's transaction before the next note starts.
                        objConexao.Transacao_Commit(false);
                    }
                    catch (Exception ex)
                    {
                        erro = ex;
                    }

                    if (erro == null)
                        continue;

                    try
                    {
                        // Rolls back to the depth recorded before this note. Rollback errors are
                        // ignored, so the sweep goes on with the next note.
                        while (objConexao.Contador_Transacoes > iTransacoesAntes)
                            objConexao.Transacao_Rollback();
                    }
                    catch { }

                    // Each failure adds one line with the note number and the error.
                    strConfirmadas.AppendLine("Nota " + objEvento["fiou_docu_numb"].ToString().Trim() + ": " + erro.Message);
                }

                // The message states that the cancellation is already homologated, so only the
                // local side is missing.
                if (strConfirmadas.Length > 0)
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception("O cancelamento foi homologado na SEFAZ, mas não foi possível concluir o cancelamento no sistema:\r\n\r\n" + strConfirmadas.ToString().TrimEnd());

                return null;
            }
            catch (Exception ex) { return ex; }
            finally { if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open) objConexao.Fechar(); }
        }

        /// <summary>
        /// Same sweep for the national NFS-e but without an event lookup. Every row the procedure
        /// returns is cancelled in its own transaction, and failures are rolled back and listed by
        /// note number.
        /// </summary>
        internal static Exception Verificar_Evento_Cancelamento_NFSe_Nacional(Form myOwner)
        {
            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                var objProcedure = new CALTARIX.Stored_Procedure("sp_UtilFaturamento_Verificar_Evento_Cancelamento_NFSe_Nacional");
                objConexao.Carregar_Stored_Procedure(objProcedure);

                System.Text.StringBuilder strConfirmadas = new System.Text.StringBuilder();
                foreach (System.Data.DataRow objNota in objProcedure.Retorno_DataSet.Tables[0].Rows)
                {
                    int iFiou_ID = Convert.ToInt32(objNota["fiou_id"]);

                    int iTransacoesAntes = objConexao.Contador_Transacoes;
                    try
                    {
                        objConexao.Transacao_Begin();

                        BriveVan.Negocios.Faturamento.Nota_Fiscal_Propria_Cancelamento.Resultado resultado;
                        // The origin string is built from the type name and this method's name, as
                        // in the NF-e sweep.
                        Exception erro = new BriveVan.Negocios.Faturamento.Nota_Fiscal_Propria_Cancelamento(Util.Sessao.Sessao_Atual, objConexao).Cancelar(iFiou_ID, typeof(UtilFaturamento).FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "()", out resultado);
                        if (erro != null)
                            throw erro;

                        objConexao.Transacao_Commit(false);
                    }
                    catch (Exception ex)
                    {
                        // Unwinds to the depth recorded for this note and ignores rollback errors.
                        try
                        {
                            while (objConexao.Contador_Transacoes > iTransacoesAntes)
                                objConexao.Transacao_Rollback();
                        }
                        catch { }

                        strConfirmadas.AppendLine("Nota " + objNota["fiou_docu_numb"].ToString().Trim() + ": " + ex.Message);
                    }
                }

                // Any failure returns one informative message; notes that succeeded stay
                // committed.
                if (strConfirmadas.Length > 0)
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception("O cancelamento da NFS-e foi registrado no Ambiente Nacional, mas não foi possível concluir o cancelamento no sistema:\r\n\r\n" + strConfirmadas.ToString().TrimEnd());

                return null;
            }
            catch (Exception ex) { return ex; }
            finally { if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open) objConexao.Fechar(); }
        }

        /// <summary>
        /// Envia na hora, pela conta de e-mail da série, o XML da nota com o DANFE (NF-e) ou o DANFSe
        /// (NFS-e nacional) e os boletos, e registra o envio.
        /// </summary>
        internal static Exception Enviar_Email_DFe_Alrerao(int iFiou_ID)
        {
            // Sends one note from the series mail account and records the manual send. It loads
            // note and series, checks the recipient, generates boletos when wanted, builds the
            // attachments, composes, sends and confirms. The first failing step returns its error;
            // a boleto generation error is reported only after a successful send.
            CALTARIX.ConexaoSqlClient objX = null;
            try
            {
                objX = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                System.Text.StringBuilder strSQL = new System.Text.StringBuilder();
                strSQL.AppendLine("SELECT");
                strSQL.AppendLine("    fiou_cust_fkey,");
                strSQL.AppendLine("    fiou_dist_fkey,");
                strSQL.AppendLine("    cust_nfe_mail,");
                strSQL.AppendLine("    cust_email_nfe,");
                strSQL.AppendLine("    ISNULL(cust_email_cobranca, '') AS cust_email_cobranca,");
                strSQL.AppendLine("    dist_nfe_mail,");
                strSQL.AppendLine("    fiou_site,");
                strSQL.AppendLine("    seri_modelo,");
                strSQL.AppendLine("    seri_padrao_nfse,");
                strSQL.AppendLine("    seri_emcon_id,");
                strSQL.AppendLine("    seri_emtpl_id,");
                strSQL.AppendLine("    ISNULL(seri_email_cc, '') AS seri_email_cc,");
                strSQL.AppendLine("    ISNULL(seri_email_cco, '') AS seri_email_cco,");
                strSQL.AppendLine("    cust_code,");
                strSQL.AppendLine("    dist_code,");
                strSQL.AppendLine("    fiou_docu_numb,");
                strSQL.AppendLine("    fiou_cust_desc,");
                strSQL.AppendLine("    fiou_date,");
                strSQL.AppendLine("    fiou_seri,");
                strSQL.AppendLine("    fiou_nfe_chave_acesso,");
                strSQL.AppendLine("    fiou_nfe_protocolo,");
                strSQL.AppendLine("    fiou_valu,");
                strSQL.AppendLine("    fiex_nfse_url,");
                strSQL.AppendLine("    site_desc,");
                strSQL.AppendLine("    ISNULL(fiou_nfe_xml_filename, '') AS fiou_nfe_xml_filename,");
                strSQL.AppendLine("    ISNULL(fiou_nfe_xml, '') AS fiou_nfe_xml");
                strSQL.AppendLine("FROM Fiscal_Document_Out");
                strSQL.AppendLine("INNER JOIN Customer ON fiou_cust_fkey = cust_pkey");
                strSQL.AppendLine("LEFT JOIN Distributor ON fiou_dist_fkey = dist_pkey");
                strSQL.AppendLine("LEFT JOIN Fiscal_Document_Out_Ex ON fiou_pkey = fiex_fiou_fkey");
                strSQL.AppendLine("INNER JOIN Fiscal_Series ON fiou_seri = seri_pkey");
                strSQL.AppendLine("INNER JOIN Site ON fiou_site = site_code");
                strSQL.AppendLine($"WHERE fiou_id = {iFiou_ID}");

                System.Data.DataSet dsDFe_Enviar_Email = objX.Carregar_DataSet(strSQL.ToString());
                // No row means the note, or one of its inner-joined records (customer, series or
                // site), is missing.
                if (dsDFe_Enviar_Email.Tables.Count == 0 || dsDFe_Enviar_Email.Tables[0].Rows.Count == 0)
                    return new System.Exception($"Não foi possível localizar a Nota Fiscal Própria. Registro não encontrado para fiou_id = {iFiou_ID}");

                // Conta + template
                System.Data.DataRow objRow = dsDFe_Enviar_Email.Tables[0].Rows[0];

                BriveVan.Objetos.clsEmail_Conta objEmail_Conta = new BriveVan.Objetos.clsEmail_Conta(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual, objX) { ID = objRow["seri_emcon_id"].ToString() };
                // A series without a mail account stops here, before anything is generated.
                if (String.IsNullOrWhiteSpace(objEmail_Conta.ID))
                    return new System.Exception($"Conta de Email de Envio (saída) inválida | Série Seri_Pkey: {objRow["fiou_seri"]}");
                objEmail_Conta.Carregar();

                BriveVan.Objetos.clsEmail_Template objEmail_Template = new BriveVan.Objetos.clsEmail_Template(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual, objX) { ID = objRow["seri_emtpl_id"].ToString() };
                // Sem template na série, vai o texto padrão
                if (String.IsNullOrWhiteSpace(objEmail_Template.ID))
                    objEmail_Template = null;
                else
                    objEmail_Template.Carregar();

                // Destinatário
                string sEmail = String.Empty;
                string sIdentificador_Destintario = string.Empty;
                // This customer key together with a filled distributor key sends to the
                // distributor's NF-e address; every other note goes to the customer's NF-e
                // address.
                if (objRow["fiou_cust_fkey"].ToString() == "01000000" && !objRow["fiou_dist_fkey"].Equals(DBNull.Value)) // fornecedor
                {
                    sEmail = objRow["dist_nfe_mail"].ToString();
                    sIdentificador_Destintario = String.Format("FORNECEDOR ({0})", objRow["dist_code"]);
                }
                else // cliente
                {
                    sEmail = objRow["cust_email_nfe"].ToString();
                    sIdentificador_Destintario = String.Format("CLIENTE ({0})", objRow["cust_code"]);
                }

                // Addresses are sanitised before validation. A missing or invalid address stops
                // here, before any boleto or attachment is made.
                sEmail = CALTARIX.Extensions.ExtString.CALTARIX_Sanitizar_Emails(sEmail);
                if (!CALTARIX.Extensions.ExtString.CALTARIX_Eh_Email_Valido(sEmail, true))
                    return new System.Exception($"O {sIdentificador_Destintario} não possui e-mail cadastrado para envio de nf-e ou ele é inválido. Vá até o seu cadastro e informe um e-mail válido.");

                List<string> listAnexo = new List<string>();
                Componentes.Util.Faturamento.eBoletos_Impressao rbBoleto_NFe = default; Componentes.Util.Faturamento.eBoletos_Email rbEmail_NFe = default;
                Exception erroBoletos = Componentes.Util.Faturamento.Pegar_Opcoes_Boletos(objX, iFiou_ID, out rbBoleto_NFe, out rbEmail_NFe);
                if (erroBoletos != null)
                    return erroBoletos;
                Exception erroGiro;
                // Boletos are generated only when the series e-mail option wants them, and their
                // error is held until after sending.
                if (_Email_Pede_Boleto(rbEmail_NFe))
                    erroGiro = Financeiro.Manutencao_Titulos.Util_Financeiro_Boleto.Gerar_Boleto_Notas(new List<int>() { iFiou_ID }, false);
                else
                    erroGiro = null;

                // DANFE em PDF somente para NF-e(55)
                string sDANFE_Temp = string.Empty;
                if (objRow["seri_modelo"].ToString() == "55") // NFe
                {
                    BriveVan.Componentes.CALTARIXCrystalReports.CALTARIXCrystalPool.Modo objModo = new BriveVan.Componentes.CALTARIXCrystalReports.CALTARIXCrystalPool.Modo();
                    objModo.Modo_Renderizacao = BriveVan.Componentes.CALTARIXCrystalReports.CALTARIXCrystalPool.Modo.eModo.Exportar_Modo_PDF_Unitario;
                    objModo.Exportacao_Caminho = string.Empty;

                    // listAnexo is replaced by the export's file list, and the first PDF in it is
                    // kept as the DANFE, or empty if there is none.
                    Exception erro = Componentes.Util.Faturamento.DFe_NFe_Imprimir_DANFE($@"fiou_id = {iFiou_ID}", objModo, out listAnexo);
                    if (erro != null)
                        return erro;

                    sDANFE_Temp = listAnexo.FirstOrDefault(x => System.IO.Path.GetExtension(x).ToLower() == @".pdf") ?? string.Empty;
                }

                // XML da nota gravado em arquivo temporário
                string sFilenameDFe = objRow["fiou_nfe_xml_filename"].ToString();

                string sXML_Temp;
                // Writes the stored XML to a temp file named by fiou_nfe_xml_filename; the XML is
                // attached whatever the model.
                Exception erroXML = Componentes.Util.Faturamento.Gravar_Xml_Temporario(objRow, "fiou_nfe_xml", sFilenameDFe, out sXML_Temp);
                if (erroXML != null)
                    return new System.Exception(@"Não foi possível salvar o XML da DF-e em um caminho temporário. Detalhes: " + erroXML.Message);

                listAnexo.Add(sXML_Temp);

                // NFS-e nacional: vai também o DANFSe em PDF
                if (objRow["seri_modelo"].ToString() == @"NFSE" && objRow["seri_padrao_nfse"].ToString() == "NACIONAL")
                {
                    // The PDF name follows the XML name in the temp folder, so "123.xml" gives
                    // "123.pdf".
                    string sPDF_Temp = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetFileNameWithoutExtension(sFilenameDFe) + @".pdf");
                    try
                    {
                        byte[] arquivoPDF;
                        Exception erroNFS = Componentes.Util.Faturamento.DFe_NFSe_Gerar_DANFSe(iFiou_ID, out arquivoPDF);
                        if (erroNFS != null)
                            return erroNFS;

                        System.IO.File.WriteAllBytes(sPDF_Temp, arquivoPDF);
                        listAnexo.Add(sPDF_Temp);
                        // The DANFSe PDF takes the DANFE's place, so the boleto export below can
                        // include it or replace it.
                        sDANFE_Temp = sPDF_Temp;
                    }
                    catch (Exception ex) { return ex; }
                }

                // Boletos da nota; quando eles já levam o documento, o DANFE avulso sai da lista
                List<string> listBoletos;
                bool bDocumentos_Boleto;
                // Options that do not ask for boletos are passed as Sem_Boletos.
                Exception erroDoc = Componentes.Util.Faturamento.DFe_Exportar_Boletos_Email(objX, iFiou_ID, _Email_Pede_Boleto(rbEmail_NFe) ? rbEmail_NFe : Componentes.Util.Faturamento.eBoletos_Email.Sem_Boletos, sDANFE_Temp, out listBoletos, out bDocumentos_Boleto);
                if (erroDoc != null) return erroDoc;
                // Remove does nothing when sDANFE_Temp is empty or not in the list.
                if (bDocumentos_Boleto)
                    listAnexo.Remove(sDANFE_Temp);

                listAnexo.AddRange(listBoletos);

                // Com boleto, o e-mail de cobrança do cliente também recebe
                if (listBoletos.Count > 0 && sIdentificador_Destintario.StartsWith($"CLIENTE"))
                {
                    string sEmail_Cobranca = CALTARIX.Extensions.ExtString.CALTARIX_Sanitizar_Emails(Convert.ToString(objRow["cust_email_cobranca"]));
                    if (CALTARIX.Extensions.ExtString.CALTARIX_Eh_Email_Valido(sEmail_Cobranca, true))
                        sEmail = CALTARIX.Extensions.ExtString.CALTARIX_Sanitizar_Emails(CALTARIX.Extensions.ExtString.CALTARIX_Merge_Emails(sEmail, sEmail_Cobranca));
                }

                string sAssunto;
                string sMensagem;
                // The template's subject and HTML body have their formulas resolved against the
                // note row with pt-BR formatting.
                if (objEmail_Template != null)
                {
                    sAssunto = Componentes.Util.Faturamento.DFe_Resolver_Formulas_Email(objRow, objEmail_Template.Assunto, "pt-BR");
                    sMensagem = Componentes.Util.Faturamento.DFe_Resolver_Formulas_Email(objRow, objEmail_Template.Corpo_HTML, "pt-BR");
                }
                else
                {
                    // The default subject carries the number and the branch name, and the access
                    // key line appears only for NF-e.
                    sAssunto = $@"DF-e {objRow["fiou_docu_numb"]} de {objRow["site_desc"]}";

                    System.Text.StringBuilder strBody = new System.Text.StringBuilder();
                    strBody.AppendLine("Prezado(a) Cliente,");
                    strBody.AppendLine(@"");
                    strBody.AppendLine(@"Segue a nota fiscal eletrônica referente aos dados abaixo:");
                    strBody.AppendLine(@"");
                    if (objRow["seri_modelo"].ToString() == "55") // NFe
                        strBody.AppendLine($"Chave de Acesso: {objRow["fiou_nfe_chave_acesso"]}");
                    strBody.AppendLine($"Protocolo: {objRow["fiou_nfe_protocolo"]}");
                    strBody.AppendLine($"Nota Fiscal: {objRow["fiou_docu_numb"]}");
                    strBody.AppendLine($@"Emissão: {objRow["fiou_date"]:dd/MM/yyyy}");
                    strBody.AppendLine($@"Emitente: {objRow["site_desc"]}");
                    strBody.AppendLine($@"Destinatário: {objRow["fiou_cust_desc"]}");
                    // The currency format here uses the current culture, not an explicit pt-BR
                    // culture.
                    strBody.AppendLine($@"Total da Nota: {Convert.ToDecimal(objRow["fiou_valu"]):C2}");
                    strBody.AppendLine(@"");
                    strBody.AppendLine(@"Por favor, verifique a nota fiscal em anexo e as informações acima. Em caso de dúvidas ou inconsistências, pedimos a gentileza de fazer contato imediato conosco.");
                    strBody.AppendLine(@"");
                    strBody.AppendLine(@"Atenciosamente");
                    strBody.AppendLine(objRow["site_desc"].ToString());
                    strBody.AppendLine(@"");
                    strBody.AppendLine(@"");
                    strBody.AppendLine(@"**Mensagem gerada automaticamente por ValnoTra 6.0**");

                    sMensagem = strBody.ToString();
                }

                // All SMTP settings, including SSL and StartTLS, come from the series mail
                // account.
                Chilkat.MailMan objMailMan_Outbox = new Chilkat.MailMan();
                objMailMan_Outbox.SmtpHost = objEmail_Conta.Host_SMTP;
                objMailMan_Outbox.SmtpUsername = objEmail_Conta.User;
                objMailMan_Outbox.SmtpPassword = objEmail_Conta.Password;
                objMailMan_Outbox.SmtpPort = objEmail_Conta.Porta_SMTP;
                objMailMan_Outbox.SmtpSsl = objEmail_Conta.UseSSL;
                objMailMan_Outbox.StartTLS = objEmail_Conta.StartTLS;

                Chilkat.Email objEmail = new Chilkat.Email();
                objEmail.Subject = sAssunto;
                objEmail.Body = sMensagem;
                objEmail.FromName = objEmail_Conta.Nome_Amigavel;
                objEmail.FromAddress = objEmail_Conta.From;
                // sEmail may hold several addresses, including the billing address merged above.
                objEmail.AddMultipleTo(sEmail);

                // Cópia e cópia oculta da série
                string sEmailCC = CALTARIX.Extensions.ExtString.CALTARIX_Sanitizar_Emails(objRow["seri_email_cc"].ToString());
                if (sEmailCC != string.Empty)
                    objEmail.AddMultipleCC(sEmailCC);
                string sEmailCCO = CALTARIX.Extensions.ExtString.CALTARIX_Sanitizar_Emails(objRow["seri_email_cco"].ToString());
                if (sEmailCCO != string.Empty)
                    objEmail.AddMultipleBcc(sEmailCCO);

                // Every file collected above is attached: DANFE or DANFSe (unless the boletos
                // carry the document), the XML, and the boletos.
                foreach (string sArquivo in listAnexo)
                    objEmail.AddFileAttachment(sArquivo);

                Exception erroEnvio = null;
                // A failed send keeps the library's error text as the exception message.
                if (!objMailMan_Outbox.SendEmail(objEmail))
                    erroEnvio = new System.Exception(objMailMan_Outbox.LastErrorText);

                // Closing the SMTP connection is best effort, and its errors are ignored.
                try
                {
                    objMailMan_Outbox.CloseSmtpConnection();
                }
                catch { }

                // The send is recorded only after it succeeded; a recording error is returned
                // instead of the boleto warning.
                if (erroEnvio == null)
                    erroEnvio = new BriveVan.Negocios.DFe.DFe_XML(Util.Sessao.Sessao_Atual.ID, Util.Logon.String_Conexao).Confirmar_Envio_Manual_de_Email(iFiou_ID);

                // Boleto problems are reported only when the send and its record both succeeded.
                if (erroEnvio == null && erroGiro != null)
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception("O e-mail foi enviado, mas nem todos os boletos puderam ser gerados.\r\n\r\n" + erroGiro.Message);

                return erroEnvio;
            }
            catch (Exception ex) { return ex; }
            finally { if (objX != null && objX.Estado_Conexao == System.Data.ConnectionState.Open) objX.Fechar(); }
        }

        /// <summary>
        /// Shows the DANFSe according to the series' NFS-e standard: NACIONAL renders locally,
        /// SONNER opens the city page, and any other standard goes through the XML viewer.
        /// Afterwards the user confirms and the note is marked as printed. bSeguir_Serie makes the
        /// national case follow the series boleto and copy settings.
        /// </summary>
        internal static Exception Imprimir_DANFSE(int iFiou_ID, bool bSeguir_Serie = false)
        {
            CALTARIX.ConexaoSqlClient objX = null;
            System.Exception erroGiro = null;
            try
            {
                // Iniciar here is matched by the Descansar in the finally, whatever path is taken.
                Util.Trabalho.Iniciar(true);
                objX = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                // A missing series gives "" and falls into the generic XML viewer branch.
                string sPadrao = objX.Pegar_Campo($"SELECT ISNULL(seri_padrao_nfse, '') FROM Fiscal_Document_Out LEFT JOIN Fiscal_Series ON fiou_seri = seri_pkey WHERE fiou_id = {iFiou_ID}").ToString().Trim().ToUpper();

                if (sPadrao == "NACIONAL")
                {
                    // When the series settings are not followed, only the document is produced,
                    // with no boletos.
                    Componentes.Util.Faturamento.eBoletos_Impressao fmtImprimir = Componentes.Util.Faturamento.eBoletos_Impressao.Somente_Documento;
                    bool bEnviarBoletoPosterior = false;
                    if (bSeguir_Serie)
                    {
                        Componentes.Util.Faturamento.eBoletos_Impressao rbBoleto_NFe2 = default; Componentes.Util.Faturamento.eBoletos_Email rbEmail_NFe2 = default;
                        Exception erroBoletos2 = Componentes.Util.Faturamento.Pegar_Opcoes_Boletos(objX, iFiou_ID, out rbBoleto_NFe2, out rbEmail_NFe2);
                        if (erroBoletos2 != null) return erroBoletos2;

                        // Not forced, NFS-e: an undefined series setting means document only.
                        fmtImprimir = _Formato_Boletos_Impressao(rbBoleto_NFe2, false, false);

                        // A document-only format whose e-mail option asks for boletos still
                        // generates them now, for a later send.
                        bEnviarBoletoPosterior = (fmtImprimir == Componentes.Util.Faturamento.eBoletos_Impressao.Somente_Documento && _Email_Pede_Boleto(rbEmail_NFe2));
                    }

                    // Any format with boletos generates them and prints the DANFSe with boletos;
                    // Separados turns on the extended layout flag.
                    if (fmtImprimir != Componentes.Util.Faturamento.eBoletos_Impressao.Somente_Documento)
                    {
                        erroGiro = Financeiro.Manutencao_Titulos.Util_Financeiro_Boleto.Gerar_Boleto_Notas(new List<int>() { iFiou_ID }, true);

                        BriveVan.Componentes.CALTARIXCrystalReports.CALTARIXCrystalPool.Modo objModo = new BriveVan.Componentes.CALTARIXCrystalReports.CALTARIXCrystalPool.Modo();
                        objModo.Modo_Renderizacao = BriveVan.Componentes.CALTARIXCrystalReports.CALTARIXCrystalPool.Modo.eModo.Exibir_Visualizador_Crystal;

                        Util.Trabalho.Descansar();
                        Exception erroNFS = Componentes.Util.Faturamento.DFe_NFSe_Imprimir_DANFSe_Com_Boletos(iFiou_ID, objModo, out _, fmtImprimir == Componentes.Util.Faturamento.eBoletos_Impressao.Separados, null, bSeguir_Serie);
                        if (erroNFS != null) return erroNFS;
                    }
                    else
                    {
                        if (bEnviarBoletoPosterior)
                            erroGiro = Financeiro.Manutencao_Titulos.Util_Financeiro_Boleto.Gerar_Boleto_Notas(new List<int>() { iFiou_ID }, false);

                        // More than one copy with bSeguir_Serie uses the report path; otherwise
                        // the PDF is generated and opened in the PDF viewer.
                        if (bSeguir_Serie && Componentes.Util.Faturamento.Pegar_Vias_Impressao(objX, iFiou_ID) > 1)
                        {
                            BriveVan.Componentes.CALTARIXCrystalReports.CALTARIXCrystalPool.Modo objModoVias = new BriveVan.Componentes.CALTARIXCrystalReports.CALTARIXCrystalPool.Modo();
                            objModoVias.Modo_Renderizacao = BriveVan.Componentes.CALTARIXCrystalReports.CALTARIXCrystalPool.Modo.eModo.Exibir_Visualizador_Crystal;

                            Util.Trabalho.Descansar();
                            Exception erroVias = Componentes.Util.Faturamento.DFe_NFSe_Imprimir_DANFSe_Com_Boletos(iFiou_ID, objModoVias, out _, false, null, true, true);
                            if (erroVias != null) return erroVias;
                        }
                        else
                        {
                            byte[] arquivo;
                            Exception erro = Componentes.Util.Faturamento.DFe_NFSe_Gerar_DANFSe(iFiou_ID, out arquivo);
                            if (erro != null) return erro;

                            string sNumeroNota = objX.Pegar_Campo($"SELECT ISNULL(fiou_docu_numb, '') FROM Fiscal_Document_Out WHERE fiou_id = {iFiou_ID}").ToString();
                            Util.Trabalho.Descansar();
                            // Leading zeros are dropped from the title, so "000123" shows as
                            // "NFS-e nº 123".
                            BriveVan.Utilitario.frmDocumento_PDF.Abrir(arquivo, "DANFSe - NFS-e nº " + sNumeroNota.TrimStart('0'));
                        }
                    }
                }
                else if (sPadrao == "SONNER")
                {
                    string sURL_NFSe;
                    // The link is built by the DFe layer, and an empty link returns the hint about
                    // the series URL field.
                    Exception erroLink = new BriveVan.Negocios.DFe.DFe_XML(Util.Sessao.Sessao_Atual.ID, Util.Logon.String_Conexao).Pegar_Link_URL(iFiou_ID, out sURL_NFSe);
                    if (erroLink != null) return erroLink;

                    if (sURL_NFSe.IsNullOrWhiteSpace())
                        return new Exception("Não foi possível montar o link da NFS-e. Confira o campo URL da série (ex.: https://www.nfe-cidades.com.br/documentos.action?senha=@CODIGO_VERIFICACAO) e se a nota já tem número e código de verificação.");

                    Util.Trabalho.Descansar();
                    // The link is opened through the shell, which starts the default handler for
                    // URLs.
                    System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo { FileName = sURL_NFSe, UseShellExecute = true });
                }
                else
                {
                    // The XML is serialised into the temp folder, and the viewer is given the temp
                    // folder joined with the stored filename.
                    string sFilename = objX.Pegar_Campo($"SELECT fiou_nfe_xml_filename FROM Fiscal_Document_Out WHERE fiou_id = {iFiou_ID}").ToString();

                    string sArq_Formatado = System.IO.Path.GetTempPath();
                    string sArq_XML_Formatado = System.IO.Path.Combine(sArq_Formatado, sFilename);

                    string sResultado = $"Não foi possível localizar a Nota Fiscal Própria. Registro não encontrado para fiou_id = {iFiou_ID}";
                    // The progress callback keeps only the last message in sResultado.
                    Exception erroSerializacao = Componentes.Util.Faturamento.Serializar_XML_DFe(new List<int>() { iFiou_ID }, sArq_Formatado, (fiou_id, bSucesso, sMensagem, iAtual, iTotal) => { sResultado = sMensagem; });
                    if (erroSerializacao != null) return erroSerializacao;

                    // The viewer opens in preview only, with no printing and no e-mail, using the
                    // "PAISAGEM" configuration.
                    Unimake.Unidanfe.UnidanfeServices.Execute(
                        new Unimake.Unidanfe.Configurations.UnidanfeConfiguration
                        {
                            Arquivo = sArq_XML_Formatado,
                            Visualizar = true,
                            Imprimir = false,
                            EnviaEmail = false,
                            Configuracao = "PAISAGEM"
                        }
                    );
                }
                Util.Trabalho.Descansar();
                // Only Yes sets fiou_nfe_danfe = 1; any other answer leaves the flag as it was.
                // The question is asked for every standard.
                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("O DANFSe foi impresso corretamente?") == System.Windows.Forms.DialogResult.Yes)
                    objX.Executar_Sql($"UPDATE Fiscal_Document_Out SET fiou_nfe_danfe = 1 WHERE fiou_id = {iFiou_ID}");

                // The boleto error comes last, as an informative message, because the DANFSe was
                // already produced.
                if (erroGiro != null)
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception("O DANFSe foi impresso, mas nem todos os boletos puderam ser gerados.\r\n\r\n" + erroGiro.Message);

                return null;
            }
            catch (Exception ex) { return ex; }
            finally { Util.Trabalho.Descansar(); if (objX != null && objX.Estado_Conexao == System.Data.ConnectionState.Open) objX.Fechar(); }
        }
    }
}
