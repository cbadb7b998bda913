/*
 * Validates and receives the deposit (sinal) of a sales order, looks up the porte pendency for an
 * order's note, and supports invoicing from solicitations through stored procedures on the shared
 * myConexao. _Conferir_Sinal has to run before _Receber_Sinal, because it fills the Sinal_Troca,
 * Sinal_Assinatura and Sinal_Somente_Troca fields of the Simulacao that the receipt and its event
 * read. _Receber_Sinal wraps the lock, the title writing, the cleanup and the event in one
 * transaction. The solicitation helpers all send the procedures the same deduplicated XML list of
 * solicitation ids built by _Xml_Solicitacoes. Several methods hand errors back as a returned
 * Exception instead of throwing, and return null on success.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Negocios.Faturamento.Caixa;
using BriveVan.Objetos;
using BriveVan.Objetos.Eventos;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Security;
using System.Text;

namespace BriveVan.Negocios.Faturamento.Faturar
{
    public partial class Faturamento_Pedido : ClasseBaseConexao
    {
        #region Sinal de pedido
        /*---------------------------------------------------------------------+
        | Valida o recebimento do sinal de um pedido. Sem controle de caixa, sem
        | duplicata, com parcela a prazo ou com o sinal fora do combinado, o
        | recebimento é recusado.
        +--------------------------------------------------------------------*/
        private void _Conferir_Sinal(Simulacao s)
        {
            var ptBR = System.Globalization.CultureInfo.GetCultureInfo("pt-BR");
            Titulos_Simulados t = s.Titulos;
            // When t is null this is an empty string, but the next line throws at once, so the
            // number only ever reaches messages for a non-null t.
            string sNumero = t == null ? string.Empty : t.Pedido_Numero;
            if (t == null) { throw new MensagemInformativa_Exception("Os dados do pedido para receber o sinal não foram localizados. Atualize a lista e tente de novo."); }
            if (!t.Controle_Caixa) { throw new MensagemInformativa_Exception("O pedido " + sNumero + " está com sinal a receber, e o recebimento de sinal precisa do controle de caixa. Cadastre as estações em Painel de Controle > Estações de Caixa."); }
            /*-----------------------------------------------------------------+
            | Sinal pago só com troca: sem parcela, não há valor a receber no
            | caixa nem nota fiscal, e a condição fica sem parcelas.
            +-----------------------------------------------------------------*/
            var procCarregar = new Stored_Procedure("sp_Negocios_Faturamento_Pedido_Sinal_Carregar");
            // Only the first entry of s.Pedidos is loaded, so the deposit checks work on a single
            // order.
            procCarregar.Adicionar_Parametro("@selo_id", SqlDbType.Int, s.Pedidos[0]);
            myConexao.Carregar_Stored_Procedure(procCarregar);
            // Expects at least one row; an empty result makes the row indexer throw, and that
            // exception leaves this method.
            var sinalDados = procCarregar.Retorno_DataSet.Tables[0].Rows[0];
            decimal combinado = Convert.ToDecimal(sinalDados["valor_combinado"]);
            s.Sinal_Troca = Convert.ToDecimal(sinalDados["troca"]);
            // The signature is kept on the simulation so that _Receber_Sinal can pass it to the
            // lock procedure later.
            s.Sinal_Assinatura = Convert.ToInt32(sinalDados["assinatura"]);
            // A trade-only deposit (no installments, positive trade credit) returns early, before
            // the duplicata, installment and agreed-value checks, so none of those rules apply to
            // it.
            if (Convert.ToInt32(sinalDados["parcelas"]) == 0 && s.Sinal_Troca > 0)
            {
                s.Sinal_Somente_Troca = true;
                // Clearing the installments and setting Gerar_Parcelas to false and Total_Caixa to
                // 0 leaves nothing for the cashier to collect and no title to generate.
                t.Parcelas.Clear();
                t.Gerar_Parcelas = false;
                t.Total_Caixa = 0;
                // Earlier warnings and simulation notes are dropped, so the user sees only the
                // trade-only explanation.
                s.Avisos.Clear();
                s.Informacoes_Simulacao.Clear();
                s.Informacoes_Simulacao.Add("Sinal pago só com troca (" + s.Sinal_Troca.ToString("N2", ptBR) + "): não há valor a receber no caixa nem nota fiscal.");
                s.Avisos.Add("O sinal do pedido " + sNumero + " é pago só com troca (" + s.Sinal_Troca.ToString("N2", ptBR) + "), sem nota fiscal e sem título. Depois do recebimento, o pedido fica sem liberação e sem parcelas, e o restante é redefinido no balcão ou no Redefinir Condição de Pagto.");
                return;
            }
            /*-----------------------------------------------------------------+
            | Se o tipo de movimento do pedido nem gera duplicata, o sinal não
            | tem onde virar título a receber.
            +-----------------------------------------------------------------*/
            if (!t.Gera_Duplicata) { throw new MensagemInformativa_Exception("O pedido " + sNumero + " está com sinal a receber, mas o tipo de movimento dele não gera duplicata, e o sinal não tem como virar título a receber. Confira o tipo de movimento do pedido."); }
            /*-----------------------------------------------------------------+
            | Parcela a prazo impede o recebimento do sinal no caixa (o sinal é
            | à vista)
            +-----------------------------------------------------------------*/
            if (t.Parcelas.Any(p => !p.Recebida_No_Caixa)) { throw new MensagemInformativa_Exception("O pedido " + sNumero + " está com sinal a receber e tem parcela a prazo. O sinal só é recebido à vista. Refaça o sinal no balcão."); }
            // Even when every installment is cash-desk, the receipt still needs generated
            // installments and a positive cash total. Example: a single cash installment with
            // Total_Caixa 0 is rejected here.
            if (!t.Gerar_Parcelas || t.Parcelas.Count == 0 || t.Total_Caixa <= 0) { throw new MensagemInformativa_Exception("O pedido " + sNumero + " está com sinal a receber, mas não tem parcela à vista com valor nem crédito de troca. Refaça o sinal no balcão."); }
            /*-----------------------------------------------------------------+
            | O sinal combinado no balcão precisa bater com o total à vista de
            | hoje, com tolerância de 0,05.
            +-----------------------------------------------------------------*/
            if (Convert.ToInt32(sinalDados["sem_valor"]) == 0 && combinado > 0 && Math.Abs(combinado - t.Total_Caixa) > 0.05M)
            {
                // Reached only when sem_valor is 0, an agreed value exists and it differs from
                // Total_Caixa by more than 0.05. Example: agreed 100,00 against 100,04 passes
                // (difference 0,04), while 100,06 fails (difference 0,06).
                throw new MensagemInformativa_Exception("O sinal combinado no pedido " + sNumero + " é de " + combinado.ToString("N2", ptBR) + ", e pelo total liberado hoje ele seria de " + t.Total_Caixa.ToString("N2", ptBR) + ". Confira o pedido e a liberação e, se for o caso, refaça o sinal no balcão.");
            }
            // The simulation notes are replaced, but Avisos is not cleared on this path, so the
            // warning below is added after any warnings already there.
            s.Informacoes_Simulacao.Clear();
            s.Informacoes_Simulacao.Add("Recebimento de sinal de " + t.Total_Caixa.ToString("N2", ptBR) + " no caixa: não gera nota fiscal.");
            s.Avisos.Add("O recebimento do sinal de " + t.Total_Caixa.ToString("N2", ptBR) + " do pedido " + sNumero + " não gera nota fiscal. Depois dele, o pedido fica sem liberação e sem parcelas, e o restante é redefinido no balcão ou no Redefinir Condição de Pagto.");
        }


        /*---------------------------------------------------------------------+
        | Recebe o sinal do pedido numa transação: trava o pedido pela assinatura
        | da simulação, grava os títulos recebidos no caixa, limpa a liberação e
        | as parcelas e registra o evento. Erro 50000 do SQL volta como mensagem.
        +--------------------------------------------------------------------*/
        private Exception _Receber_Sinal(Simulacao s, string sFonte, out Resultado_Faturamento resultado)
        {
            // Set to null first, so any return other than success leaves the caller without a
            // result.
            resultado = null;
            Titulos_Simulados t = s.Titulos;
            // Except in the trade-only case, a cash receipt must exist before anything runs. This
            // check returns before any transaction is opened.
            if (t == null || (t.Recebimento == null && !s.Sinal_Somente_Troca)) { return new MensagemInformativa_Exception("O recebimento do sinal no caixa não foi informado. Nada foi gravado."); }
            // The transaction depth is recorded before Begin so the rollback loop in the catch
            // unwinds only the levels opened from here on, including any that stay open after a
            // failure further down.
            int iContador_Inicial = myConexao.Contador_Transacoes;
            try
            {
                myConexao.Transacao_Begin();
                /*-------------------------------------------------------------+
                | Trava o pedido pela assinatura da simulação
                +-------------------------------------------------------------*/
                var procTravar = new Stored_Procedure("sp_Negocios_Faturamento_Pedido_Sinal_Travar");
                // Guid.Parse runs inside the try, so a malformed order key comes back as the
                // returned exception after the rollback.
                procTravar.Adicionar_Parametro("@selo_pkey", SqlDbType.UniqueIdentifier, System.Guid.Parse(t.Pedido_Pkey));
                procTravar.Adicionar_Parametro("@assinatura", SqlDbType.Int, s.Sinal_Assinatura);
                myConexao.Executar_Stored_Procedure(procTravar);
                // In the trade-only case this empty instance is kept, so the event can still read
                // its counters.
                Titulos_Gravados tg = new Titulos_Gravados();
                if (!s.Sinal_Somente_Troca)
                {
                    // Both amount arguments are Total_Base, the released total, not Total_Caixa.
                    tg = _Gravar_Titulos(string.Empty, s, t.Total_Base, t.Total_Base);
                    // A run that generates no title, or none received at the cash desk, counts as
                    // a failure and undoes the lock as well.
                    if (tg.Gerados == 0 || tg.Recebidos_Caixa == 0) { throw new MensagemInformativa_Exception("O título do sinal não foi gerado. Nada foi gravado."); }
                }
                var procLimpar = new Stored_Procedure("sp_Negocios_Faturamento_Pedido_Sinal_Limpar");
                procLimpar.Adicionar_Parametro("@selo_pkey", SqlDbType.UniqueIdentifier, System.Guid.Parse(t.Pedido_Pkey));
                myConexao.Carregar_Stored_Procedure(procLimpar);
                // The cleanup procedure returns counts of the installments removed and the release
                // items zeroed. They are passed to the event only and do not affect control flow.
                var pedidoSinal = procLimpar.Retorno_DataSet.Tables[0].Rows[0];
                var r = new Resultado_Faturamento { Nota_ID = 0, Sinal = true, Simulacao = s, Titulos = tg };
                // The event is written on myConexao before the commit, so a failure while
                // recording it also rolls back the lock and the titles.
                _Registrar_Evento_Sinal(r, Convert.ToInt32(pedidoSinal["parcelas"]), Convert.ToInt32(pedidoSinal["itens"]), sFonte);
                myConexao.Transacao_Commit(false);
                // resultado is assigned only after the commit succeeds.
                resultado = r;
                return null;
            }
            catch (Exception e)
            {
                // Rollback errors are swallowed so the original exception, not a rollback failure,
                // reaches the caller.
                try { while (myConexao.Contador_Transacoes > iContador_Inicial) { myConexao.Transacao_Rollback(); } } catch { }
                // The SqlException is looked for on the exception itself and one level into
                // InnerException, not deeper.
                SqlException pedidoSinalConflito = e as SqlException ?? e.InnerException as SqlException;
                // SQL Server gives errors raised with a message text the number 50000, so messages
                // raised by the procedures reach the user as informative messages instead of
                // technical errors.
                if (pedidoSinalConflito != null && pedidoSinalConflito.Number == 50000)
                {
                    return new MensagemInformativa_Exception(pedidoSinalConflito.Message);
                }
                return e;
            }
        }


        /*---------------------------------------------------------------------+
        | Evento do recebimento do sinal: o valor, as formas e o que foi limpo.
        +--------------------------------------------------------------------*/
        private void _Registrar_Evento_Sinal(Resultado_Faturamento r, int iParcelas_Apagadas, int iItens_Liberacao, string sFonte)
        {
            var ptBR = System.Globalization.CultureInfo.GetCultureInfo("pt-BR");
            Simulacao s = r.Simulacao;
            Titulos_Simulados t = s.Titulos;
            /*-----------------------------------------------------------------+
            | Com troca, o evento descreve também a troca.
            +-----------------------------------------------------------------*/
            var lFormas = t.Recebimento == null ? new List<string>() : t.Recebimento.Recebidos().Select(l => l.Tipo.Nome + " " + l.Valor_Recebido.ToString("N2", ptBR) + (l.Cartao && l.Parcelas > 1 ? string.Format(" em {0}x", l.Parcelas) : string.Empty)).ToList();
            // Trade credit is listed as one more form, after the cash forms. Example: one card
            // receipt of 150 in 3 installments plus a 20 trade gives a card entry ending in
            // "150,00 em 3x" followed by "troca 20,00".
            if (s.Sinal_Troca > 0) { lFormas.Add("troca " + s.Sinal_Troca.ToString("N2", ptBR)); }
            // The forms are joined with " / ". When there are no receipts and no trade, the result
            // is an empty string.
            string sFormas = string.Join(" / ", lFormas);
            // Amounts are formatted in pt-BR (1234.5 becomes "1.234,50") and counters in the
            // invariant culture. The trade-only description leaves out the value because
            // Total_Caixa was set to 0 for it.
            BriveVan.Global.GlobalUtil.Seguranca.Registrar_Evento(myConexao, eEventos.Pedido_Venda_Sinal_Recebido, sFonte, t.Pedido_Numero, s.Pedidos[0].ToString(System.Globalization.CultureInfo.InvariantCulture), s.Sinal_Somente_Troca
                ? "Sinal do pedido " + t.Pedido_Numero + " pago só com troca (" + sFormas + ")"
                : "Sinal de " + t.Total_Caixa.ToString("N2", ptBR) + " recebido no pedido " + t.Pedido_Numero + " (" + sFormas + ")", null,
                new KeyValuePair<string, string>("Pedido", t.Pedido_Numero),
                new KeyValuePair<string, string>("Valor", t.Total_Caixa.ToString("N2", ptBR)),
                new KeyValuePair<string, string>("Total_Liberado", t.Total_Base.ToString("N2", ptBR)),
                new KeyValuePair<string, string>("Formas", sFormas),
                new KeyValuePair<string, string>("Titulos_Gerados", r.Titulos.Gerados.ToString(System.Globalization.CultureInfo.InvariantCulture)),
                new KeyValuePair<string, string>("Titulos_Recebidos_Caixa", r.Titulos.Recebidos_Caixa.ToString(System.Globalization.CultureInfo.InvariantCulture)),
                new KeyValuePair<string, string>("Titulos_Quitados", r.Titulos.Quitados.ToString(System.Globalization.CultureInfo.InvariantCulture)),
                new KeyValuePair<string, string>("Parcelas_Apagadas", iParcelas_Apagadas.ToString(System.Globalization.CultureInfo.InvariantCulture)),
                new KeyValuePair<string, string>("Itens_Liberacao_Zerada", iItens_Liberacao.ToString(System.Globalization.CultureInfo.InvariantCulture)),
                new KeyValuePair<string, string>("Filial", s.Filial),
                new KeyValuePair<string, string>("Cliente", s.Cliente));
        }
        #endregion
#region Pendência de porte sem grupo
        /*---------------------------------------------------------------------+
        | Avalia a pendência de porte da nota do pedido. Mais de uma solicitação
        | na mesma nota não entra na consulta e volta como motivo.
        +--------------------------------------------------------------------*/
        public Exception Pegar_Pendencia_Porte(Entradas objEntradas, Faturamento_Pedido.Simulacao s, out string sMotivo)
        {
            // Cleared up front so the caller gets an empty motive on failure paths.
            sMotivo = string.Empty;
            try
            {
                // Duplicate ids do not count: ids 5 and 5 give one distinct solicitation and go on
                // to the lookup, while 5 and 8 stop here with a motive and a null exception.
                if (objEntradas != null && objEntradas.Solicitacoes != null && objEntradas.Solicitacoes.Distinct().Count() > 1) { sMotivo = "várias solicitações na mesma nota"; return null; }
                // The group and split suggestions are thrown away; only the motive and any error
                // reach this caller.
                return _Avaliar_Pendencia(s, out sMotivo, out _, out _);
            }
            catch (Exception e)
            {
                return e;
            }
        }


        /*---------------------------------------------------------------------+
        | Consulta o motivo do porte e as sugestões de grupo e desmembramento.
        +--------------------------------------------------------------------*/
        private Exception _Avaliar_Pendencia(Faturamento_Pedido.Simulacao s, out string sMotivo, out bool bGrupo, out bool bDesmembrar)
        {
            // All outputs are reset first, so a failed lookup yields an empty motive and false for
            // both flags.
            sMotivo = string.Empty;
            bGrupo = false;
            bDesmembrar = false;
            try
            {
                var sbProdutos = new StringBuilder();
                // Each distinct product code is XML-escaped and wrapped in a p element. With no
                // items the parameter is an empty string.
                foreach (string sProduto in s.Itens.Select(i => i.Produto).Distinct()) { sbProdutos.Append("<p>").Append(SecurityElement.Escape(sProduto)).Append("</p>"); }
                var proc = new Stored_Procedure("sp_Negocios_Faturamento_Pedido_Pendencia_Porte");
                proc.Adicionar_Parametro("@Filial", SqlDbType.Char, s.Filial);
                proc.Adicionar_Parametro("@Serie", SqlDbType.Char, s.Serie);
                proc.Adicionar_Parametro("@Movimento", SqlDbType.Char, s.Tipo_Movimento);
                // The fragment has no root element, so the procedure receives a list of sibling p
                // elements.
                proc.Adicionar_Parametro("@Produtos", SqlDbType.Xml, sbProdutos.ToString());
                proc.Adicionar_Parametro("@Frete", SqlDbType.Money, s.Frete);
                proc.Adicionar_Parametro("@Desconto", SqlDbType.Money, s.Desconto);
                myConexao.Carregar_Stored_Procedure(proc);
                // Only the first row is read; an empty result throws, and that exception comes
                // back through the catch below.
                var porte = proc.Retorno_DataSet.Tables[0].Rows[0];
                sMotivo = porte["Motivo"].ToString().Trim();
                bGrupo = Convert.ToBoolean(porte["Grupo"]);
                bDesmembrar = Convert.ToBoolean(porte["Desmembrar"]);
                return null;
            }
            catch (Exception e)
            {
                return e;
            }
        }
#endregion
#region Solicitação para baixa separada do pedido

        /*---------------------------------------------------------------------+
        | Confere o saldo físico dos itens das solicitações. Cada item sem saldo
        | físico volta como restrição com a diretiva de liberar sem saldo físico.
        +--------------------------------------------------------------------*/
        public static Exception Validar_Saldo_Solicitacoes(List<int> listSolbp_id, out List<clsRestricoes_Item> restricoes, CALTARIX.ConexaoSqlClient objConexao)
        {
            // The list is created before anything else, so the caller gets a non-null, possibly
            // empty list even when an error is returned.
            restricoes = new List<clsRestricoes_Item>();
            try
            {
                // With no ids the procedure is not called, and success is reported with no
                // restrictions.
                if (listSolbp_id == null || listSolbp_id.Count == 0) { return null; }
                var proc = new Stored_Procedure("sp_Negocios_Faturamento_Solicitacao_Saldo");
                proc.Adicionar_Parametro("@Solicitacoes", SqlDbType.Xml, _Xml_Solicitacoes(listSolbp_id));
                objConexao.Carregar_Stored_Procedure(proc);
                foreach (DataRow row in proc.Retorno_DataSet.Tables[0].Rows)
                {
                    // Each returned row becomes one blocking restriction tied to the directive
                    // that allows release without physical stock. The quantities use string.Format
                    // with no provider, so they are formatted in the current thread culture with
                    // up to four decimals.
                    restricoes.Add(new clsRestricoes_Item
                    {
                        Situacao = clsRestricoes_Item.eRestricoes_Item_Tipo.Nao_Permitido,
                        Descricao = string.Format("Solicitação {0}, pedido {1}: o item {2} [{3}] {4} está sem saldo físico para faturar ({5:#,##0.####} no almoxarifado {6}, a solicitação pede {7:#,##0.####}). O tipo de movimento impede liberar sem saldo físico.",
                            row["solbi_solbp_id"], row["Pedido"], row["Item"], row["Codigo"], row["Descricao"], Convert.ToDecimal(row["Saldo_Fisico"]), row["Almoxarifado"], Convert.ToDecimal(row["Quantidade"])),
                        Diretiva = "DRTV_PV_LIBERAR_SEM_SALDO_FISICO"
                    });
                }
                // Rows from the procedure are the only source of restrictions, so an empty result
                // means every item has physical stock.
                return null;
            }
            catch (Exception e)
            {
                return e;
            }
        }
        /*---------------------------------------------------------------------+
        | Carrega das solicitações os pedidos, as quantidades a faturar, o frete,
        | o seguro e o desconto.
        +--------------------------------------------------------------------*/
        private Exception _Preparar_Solicitacoes(Entradas objEntradas)
        {
            var proc = new Stored_Procedure("sp_Negocios_Faturamento_Solicitacao_Carregar");
            proc.Adicionar_Parametro("@Solicitacoes", SqlDbType.Xml, _Xml_Solicitacoes(objEntradas.Solicitacoes));
            myConexao.Carregar_Stored_Procedure(proc);
            var ds = proc.Retorno_DataSet;
            // The result sets are read by position: 0 holds the items to invoice, 1 the totals and
            // 2 the solicitations that were found.
            var dtEncontrados = ds.Tables[2];
            // The found rows are compared with the distinct input ids. Example: ids 3, 3 and 9
            // expect 2 rows, and getting only 1 means a solicitation is gone.
            if (dtEncontrados.Rows.Count != objEntradas.Solicitacoes.Distinct().Count()) { return new MensagemInformativa_Exception("Uma ou mais solicitações não foram localizadas. Elas podem ter sido excluídas por outro usuário. Para resolver, atualize a lista."); }
            // Status 4, or a note key already filled in, means the solicitation is already
            // invoiced. The first one found stops the preparation.
            foreach (DataRow row in dtEncontrados.Rows) { if (Convert.ToInt32(row["solbp_situacao"]) == 4 || row["solbp_fiou_fkey"].ToString().Trim() != string.Empty) { return new MensagemInformativa_Exception(string.Format("A solicitação {0} já foi faturada. Para resolver, atualize a lista.", row["solbp_id"])); } }
            var dt = ds.Tables[0];
            if (dt.Rows.Count == 0) { return new MensagemInformativa_Exception("As solicitações não têm itens com quantidade para faturar."); }
            // The orders are distinct and sorted in ascending order, whatever order the item rows
            // came in.
            objEntradas.Pedidos = dt.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["selo_id"])).Distinct().OrderBy(x => x).ToList();
            // The quantities are keyed by order item id. A repeated id makes ToDictionary throw,
            // and since this method has no try, that exception and any procedure error leave it
            // thrown rather than returned.
            objEntradas.Quantidades = dt.Rows.Cast<DataRow>().ToDictionary(r => Convert.ToInt32(r["seli_id"]), r => Convert.ToDecimal(r["Quantidade"]));
            var rowTotal = ds.Tables[1].Rows[0];
            // The parameter defaults to "0" and is trimmed, so only the exact value "1" turns on
            // the partial-freight mode.
            string sFrete_Parcial = (BriveVan.Objetos.clsParametro.Pegar(this.myConexao, "ERP_FAT_FRETE_PARCIAL_VALOR", "0").Valor ?? string.Empty).Trim();
            // In that mode Frete is set to null instead of the freight total of the solicitations.
            objEntradas.Frete = sFrete_Parcial == "1" ? (decimal?)null : Convert.ToDecimal(rowTotal["Frete"]);
            objEntradas.Seguro = Convert.ToDecimal(rowTotal["Seguro"]);
            objEntradas.Desconto = Convert.ToDecimal(rowTotal["Desconto"]);
            return null;
        }


        /*---------------------------------------------------------------------+
        | Monta o xml das solicitações.
        +--------------------------------------------------------------------*/
        private static string _Xml_Solicitacoes(IEnumerable<int> solicitacoes)
        {
            var sb = new StringBuilder();
            // Ids are deduplicated and written with the invariant culture. Example: 7, 3, 7 gives
            // one s element for 7 and one for 3, and an empty input gives an empty string.
            foreach (int i in solicitacoes.Distinct()) { sb.Append("<s>").Append(i.ToString(System.Globalization.CultureInfo.InvariantCulture)).Append("</s>"); }
            return sb.ToString();
        }


        /*---------------------------------------------------------------------+
        | Diz se vieram solicitações nas entradas.
        +--------------------------------------------------------------------*/
        private static bool _Tem_Solicitacoes(Entradas objEntradas)
        {
            // Only checks that the list is non-empty; duplicate ids still count toward Count.
            return objEntradas != null && objEntradas.Solicitacoes != null && objEntradas.Solicitacoes.Count > 0;
        }


        /*---------------------------------------------------------------------+
        | Libera as solicitações.
        +--------------------------------------------------------------------*/
        private void _Liberar_Solicitacoes(Entradas objEntradas)
        {
            var proc = new Stored_Procedure("sp_Negocios_Faturamento_Solicitacao_Liberar");
            proc.Adicionar_Parametro("@Solicitacoes", SqlDbType.Xml, _Xml_Solicitacoes(objEntradas.Solicitacoes));
            // Like the other procedure helpers below, this opens no transaction of its own and
            // runs on whatever transaction is open on myConexao.
            myConexao.Executar_Stored_Procedure(proc);
        }
        /*---------------------------------------------------------------------+
        | Amarra o cabeçalho da nota às solicitações.
        +--------------------------------------------------------------------*/
        private void _Gravar_Cabecalho_Solicitacoes(string sFiou_Pkey, Entradas objEntradas)
        {
            var proc = new Stored_Procedure("sp_Negocios_Faturamento_Solicitacao_Cabecalho");
            proc.Adicionar_Parametro("@fiou_pkey", System.Data.SqlDbType.Char, sFiou_Pkey);
            proc.Adicionar_Parametro("@Solicitacoes", SqlDbType.Xml, _Xml_Solicitacoes(objEntradas.Solicitacoes));
            myConexao.Executar_Stored_Procedure(proc);
        }

        /*---------------------------------------------------------------------+
        | Lança os lotes do romaneio das solicitações nos itens da nota.
        | Devolve quantos lotes lançou.
        +--------------------------------------------------------------------*/
        private int _Lancar_Lotes_Romaneio(string sFiou_Pkey, Entradas objEntradas)
        {
            var proc = new Stored_Procedure("sp_Negocios_Faturamento_Solicitacao_Lotes_Romaneio");
            proc.Adicionar_Parametro("@fiou_pkey", SqlDbType.Char, sFiou_Pkey);
            proc.Adicionar_Parametro("@Solicitacoes", SqlDbType.Xml, _Xml_Solicitacoes(objEntradas.Solicitacoes));
            myConexao.Carregar_Stored_Procedure(proc);
            int iLotes = 0;
            foreach (DataRow row in proc.Retorno_DataSet.Tables[0].Rows)
            {
                // Each row is passed whole to _Inserir_Lote, along with its lot and quantity read
                // out of it.
                _Inserir_Lote(row, row["Lote"].ToString(), Convert.ToDecimal(row["Quantidade"]));
                iLotes++;
            }
            // The count equals the number of rows the procedure returned.
            return iLotes;
        }


        /*---------------------------------------------------------------------+
        | Encerra as solicitações ligadas à nota.
        +--------------------------------------------------------------------*/
        private void _Finalizar_Solicitacoes(string sFiou_Pkey, Entradas objEntradas)
        {
            var proc = new Stored_Procedure("sp_Negocios_Faturamento_Solicitacao_Finalizar");
            proc.Adicionar_Parametro("@fiou_pkey", System.Data.SqlDbType.Char, sFiou_Pkey);
            proc.Adicionar_Parametro("@Solicitacoes", SqlDbType.Xml, _Xml_Solicitacoes(objEntradas.Solicitacoes));
            // The current user from _Usuario is sent with the note key and the ids.
            proc.Adicionar_Parametro("@cuse_pkey", System.Data.SqlDbType.Char, _Usuario());
            myConexao.Executar_Stored_Procedure(proc);
        }


        /// <summary>
        /// Runs the masking procedure for a note key. Unlike the solicitation helpers around it, it
        /// takes only the note key and no solicitation list.
        /// </summary>
        private void _Mascarar(string sFiou_Pkey)
        {
            var proc = new Stored_Procedure("sp_Negocios_Faturamento_Pedido_Mascarar");
            proc.Adicionar_Parametro("@fiou_pkey", System.Data.SqlDbType.Char, sFiou_Pkey);
            myConexao.Executar_Stored_Procedure(proc);
        }
        #endregion
}
}
