/*
 * Turns a simulation of sales orders into a saved invoice inside one database transaction, then
 * applies the effects that follow from it. Faturar checks the connection and the emission type and
 * runs Simular. It may then divert to the deposit receipt or refuse billing-group cases. Otherwise
 * it calls _Gravar, the tax recalculation, the finalizing procedures, stock, lots, titles, the
 * optional group split and the event log in a fixed order, all on the shared myConexao. The
 * helpers pass data through the DataSets the stored procedures return and through the note key
 * that _Gravar produces. Failures are rolled back and returned as Exception values, not thrown.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Objetos;
using BriveVan.Objetos.Complexos;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using static CALTARIX.ConexaoSqlClient;
using System.Data;
using BriveVan.Objetos.Eventos;

namespace BriveVan.Negocios.Faturamento.Faturar
{
    #region Faturamento_Pedido

    /// <summary>
    /// Gera uma nota fiscal a partir de pedidos de venda: grava a nota e os itens,
    /// baixa o estoque, lança os lotes e os títulos e registra o evento.
    /// </summary>
    public partial class Faturamento_Pedido : ClasseBaseConexao
    {
        #region Método principal

        /// <summary>
        /// Returns null on success, with resultado filled in. On any failure it returns the
        /// exception instead. In that case resultado stays null, except where _Receber_Sinal sets
        /// it on the deposit path.
        /// </summary>
        public Exception Faturar(
            Entradas objEntradas,
            int iTipo_Emissao,
            string sFonte,
            out Resultado_Faturamento resultado)
        {
            // Set first so that every early return below leaves the out parameter null.
            resultado = null;

            // Every later step reads and writes through myConexao, so an absent or non-open
            // connection stops here before anything is simulated.
            if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
                return new MensagemInformativa_Exception("Não há conexão aberta para faturar.");

            // Only three emission types pass. The int received is compared with the numeric form
            // of each enum member, taken through GetHashCode.
            if (iTipo_Emissao != clsNota_Fiscal_Eletronica.eTipo_Emissao.Normal.GetHashCode() &&
                iTipo_Emissao != clsNota_Fiscal_Eletronica.eTipo_Emissao.Contingencia_SVC_AN.GetHashCode() &&
                iTipo_Emissao != clsNota_Fiscal_Eletronica.eTipo_Emissao.Contingencia_SVC_RS.GetHashCode())
                return new MensagemInformativa_Exception(
                    "O tipo de emissão informado não é válido. Use emissão normal, SVC-AN ou SVC-RS.");

            Simulacao objSimulacao;
            // The simulation is recomputed here from the inputs. Nothing has been written to the
            // database yet, so an error returns with no rollback needed.
            Exception erro = Simular(objEntradas, out objSimulacao);
            if (erro != null)
                return erro;

            // Receipt validation runs only when the simulation produced titles with a positive
            // cash total. A Total_Caixa of 0 skips it entirely.
            if (objSimulacao.Titulos != null && objSimulacao.Titulos.Total_Caixa > 0m)
            {
                erro = _Validar_Recebimento(objSimulacao, objEntradas.Recebimento);
                if (erro != null)
                    return erro;
            }

            // A deposit order never reaches note writing. The result and error of _Receber_Sinal
            // are returned as they are.
            if (objSimulacao.Sinal)
            {
                // When only an exchange remains and a cash receipt was still sent, the call
                // refuses rather than recording a receipt with nothing left to receive.
                if (objSimulacao.Sinal_Somente_Troca && objEntradas.Recebimento != null)
                    return new MensagemInformativa_Exception(
                        "As parcelas do sinal foram alteradas depois do recebimento no caixa, e o pedido não tem mais valor a receber. Nada foi gravado. Atualize a lista e confira o pedido.");

                return _Receber_Sinal(objSimulacao, sFonte, out resultado);
            }

            bool bGrupo;
            bool bMascarar;
            string sPendencia;
            // Yields a pending-reason string plus two flags. bGrupo drives the group memo, and
            // bMascarar drives the later split into group notes.
            erro = _Avaliar_Pendencia(objSimulacao, out sPendencia, out bGrupo, out bMascarar);
            if (erro != null)
                return erro;

            // The prefix is matched case-sensitively. Any reason starting with that text becomes a
            // Requer_Sistema_Anterior_Exception that embeds the reason.
            if (sPendencia.StartsWith("grupo de faturamento", StringComparison.Ordinal))
                return new Requer_Sistema_Anterior_Exception(
                    $"A nota cai no {sPendencia}, que o faturamento do ATMOS ainda não faz.");

            // For a return (devolução), either group flag is enough to refuse, even though the
            // same flags are accepted for a normal sale.
            if (objSimulacao.Devolucao && (bGrupo || bMascarar))
                return new Requer_Sistema_Anterior_Exception(
                    "A devolução com quantidade negativa cai num grupo de faturamento, que o faturamento do ATMOS ainda não faz para a devolução.");

            // The counter is captured before Begin. The catch block then unwinds only the
            // transactions opened from this point on and leaves any outer transaction open. For
            // example, with 1 outer transaction it rolls back until the count is 1 again.
            int iTransacoes = myConexao.Contador_Transacoes;
            try
            {
                myConexao.Transacao_Begin();

                // Evaluated once here and reused for the three request steps. _Gravar evaluates it
                // again to send @Sem_Redespacho.
                bool bRomaneio = _Tem_Solicitacoes(objEntradas);
                if (bRomaneio)
                    _Liberar_Solicitacoes(objEntradas);

                // Table 0, row 0 holds the new note's id and key. Every later step identifies the
                // note by that key.
                DataSet dt = _Gravar(objEntradas, objSimulacao, iTipo_Emissao, bGrupo);
                int iFiou_ID = Convert.ToInt32(dt.Tables[0].Rows[0]["fiou_id"]);
                string sFiou_Pkey = dt.Tables[0].Rows[0]["fiou_pkey"].ToString();

                // The request header needs the note key, so it can only be written after _Gravar.
                if (bRomaneio)
                    _Gravar_Cabecalho_Solicitacoes(sFiou_Pkey, objEntradas);

                // Keyed by Item_ID. A duplicate Item_ID makes ToDictionary throw, and the catch
                // rolls the whole note back.
                Dictionary<int, Item_Simulado> dicItem = objSimulacao.Itens.ToDictionary(i => i.Item_ID);
                List<Tuple<string, int, BriveVan.Negocios.Fiscal.Impostos.Calculo_Tributario_Item>> itens_calculo =
                    new List<Tuple<string, int, BriveVan.Negocios.Fiscal.Impostos.Calculo_Tributario_Item>>();
                // Each saved item row is paired with its simulated tax calculation through
                // seli_id. A seli_id missing from the simulation throws KeyNotFoundException,
                // which also rolls back.
                foreach (DataRow row in dt.Tables[1].Rows)
                {
                    int iItem_ID = Convert.ToInt32(row["seli_id"]);
                    itens_calculo.Add(Tuple.Create<string, int, BriveVan.Negocios.Fiscal.Impostos.Calculo_Tributario_Item>(
                        row["fiot_pkey"].ToString(),
                        Convert.ToInt32(row["fiot_id"]),
                        dicItem[iItem_ID].Calculo));
                }
                // Guards against the procedure saving a different number of items than were
                // simulated. For example, 3 simulated items and 2 saved rows throws here, inside
                // the try, so the note is undone.
                if (itens_calculo.Count != objSimulacao.Itens.Count)
                    throw new MensagemInformativa_Exception(
                        "A quantidade de itens gravados não confere com a simulação. Nada foi gravado.");

                // Writes the simulated calculation onto the saved note and items. Its re.Depois
                // totals are used later for the titles and for the returned result.
                Nota_Fiscal_Propria_Recalculo recalculo = new Nota_Fiscal_Propria_Recalculo(mySessao, myConexao);
                Nota_Fiscal_Propria_Recalculo.Resultado re = recalculo.Gravar_Calculo(
                    iFiou_ID, objSimulacao.Calculo, itens_calculo,
                    Nota_Fiscal_Propria_Recalculo.eObservacoes.Acrescentar);

                // The group memo is only written when the pending evaluation flagged a billing
                // group.
                if (bGrupo)
                {
                    Stored_Procedure sp_Memo = new Stored_Procedure("sp_Negocios_Faturamento_Pedido_Grupo_Memo");
                    sp_Memo.Adicionar_Parametro("@fiou_pkey", SqlDbType.Char, sFiou_Pkey);
                    myConexao.Executar_Stored_Procedure(sp_Memo);
                }

                // Finalization runs before masking, stock, lots and titles. Those later steps read
                // the note as finalized.
                Stored_Procedure sp_Finalizar = new Stored_Procedure("sp_Negocios_Faturamento_Pedido_Finalizar");
                sp_Finalizar.Adicionar_Parametro("@fiou_pkey", SqlDbType.Char, sFiou_Pkey);
                myConexao.Executar_Stored_Procedure(sp_Finalizar);

                _Mascarar(sFiou_Pkey);

                // Returns how many items got a stock movement linked to them. For a return, the
                // cost is not fixed from the note price.
                int iItens_Estoque = _Baixar_Estoque(sFiou_Pkey, objSimulacao.Devolucao);

                List<string> avisos_lote = new List<string>();
                // Automatic lot allocation is allowed only for sales, never for returns. Lot
                // warnings are collected into avisos_lote.
                int iLotes = _Lancar_Lotes(sFiou_Pkey, !objSimulacao.Devolucao, avisos_lote);
                if (bRomaneio)
                    iLotes += _Lancar_Lotes_Romaneio(sFiou_Pkey, objEntradas);

                // Titles are built from the retention-net total and the gross total of the
                // recalculation, not from the simulation totals.
                Titulos_Gravados titulos = _Gravar_Titulos(sFiou_Pkey, objSimulacao, re.Depois.Total_Liquido_Retencao, re.Depois.Total);

                // Shares avisos_lote, so both lot and participant warnings end up in the same
                // list.
                int iTitulos_Part = _Gerar_Financeiro_Participantes(sFiou_Pkey, avisos_lote);

                if (bRomaneio)
                    _Finalizar_Solicitacoes(sFiou_Pkey, objEntradas);

                _Interceptar_Fluxo_Apos(sFiou_Pkey);

                List<int> grupo_notas = new List<int>();
                // The split may replace both the note id and the key through ref. Everything after
                // this line, including the result and the event, refers to the note that the close
                // procedure returned.
                if (bMascarar)
                    _Desmembrar_Grupo(ref iFiou_ID, ref sFiou_Pkey, sFonte, grupo_notas);

                // Runs with the possibly replaced key and with the simulation's order list.
                Especificos_Apos especificos = _Rodar_Especificos_Apos(sFiou_Pkey, objSimulacao.Pedidos);

                // Built before the event is logged because _Registrar_Evento reads everything from
                // this object. Request ids are deduplicated with Distinct.
                Resultado_Faturamento resultado_faturamento = new Resultado_Faturamento()
                {
                    Nota_ID = iFiou_ID,
                    Nota_Pkey = sFiou_Pkey,
                    Notas_Grupo = grupo_notas,
                    Simulacao = objSimulacao,
                    Itens_Estoque = iItens_Estoque,
                    Lotes_Lancados = iLotes,
                    Avisos = avisos_lote,
                    Totais = re.Depois,
                    Titulos = titulos,
                    Titulos_Participantes = iTitulos_Part,
                    Especificos = especificos,
                    Solicitacoes = bRomaneio
                        ? objEntradas.Solicitacoes.Distinct().ToList()
                        : new List<int>()
                };

                // Logged inside the transaction before the commit. A failure here rolls back the
                // note as well.
                _Registrar_Evento(resultado_faturamento, iTipo_Emissao, sFonte);

                myConexao.Transacao_Commit(false);
                // resultado is assigned only after a successful commit, so a caller never sees a
                // result for a rolled-back note.
                resultado = resultado_faturamento;
                return null;
            }
            catch (Exception ex)
            {
                // Errors raised while rolling back are swallowed so that the original exception is
                // the one returned.
                try
                {
                    while (myConexao.Contador_Transacoes > iTransacoes)
                        myConexao.Transacao_Rollback();
                }
                catch { }

                // The SQL error may arrive directly or wrapped one level deep, so both the
                // exception and its InnerException are checked.
                Microsoft.Data.SqlClient.SqlException ex_sql = ex as Microsoft.Data.SqlClient.SqlException ?? ex.InnerException as Microsoft.Data.SqlClient.SqlException;
                // Erro 50000 é uma mensagem de negócio que a stored jogou de propósito.
                if (ex_sql != null && ex_sql.Number == 50000)
                    return new MensagemInformativa_Exception(ex_sql.Message);

                // Every other failure is returned unchanged, after the rollback above.
                return ex;
            }
        }

        #endregion

        #region Gravação da nota

        /// <summary>
        /// Grava a nota e os itens. A primeira tabela devolvida traz a nota e a
        /// segunda traz os itens gravados.
        /// </summary>
        private DataSet _Gravar(Entradas objEntradas, Simulacao s, int iTipo_Emissao, bool bGrupo)
        {
            // The order list is sent as an XML fragment of one <p> element per order id. Invariant
            // culture keeps the digits free of group separators.
            StringBuilder sbPedidos = new StringBuilder();
            foreach (int ped in s.Pedidos)
                sbPedidos.Append("<p>").Append(ped.ToString(System.Globalization.CultureInfo.InvariantCulture)).Append("</p>");

            // Items in the note carry n="1" and items kept out of the note carry n="0", with the
            // order quantity in q. For example, item 12 with quantity 3 inside the note becomes <i
            // id="12" q="3" n="1"/>.
            StringBuilder sbItens = new StringBuilder();
            foreach (Item_Simulado i in s.Itens)
                sbItens.Append("<i id=\"").Append(i.Item_ID.ToString(System.Globalization.CultureInfo.InvariantCulture))
                    .Append("\" q=\"").Append(i.Quantidade_Pedido.ToString(System.Globalization.CultureInfo.InvariantCulture))
                    .Append("\" n=\"1\"/>");
            foreach (Item_Simulado i in s.Itens_Fora_Da_Nota)
                sbItens.Append("<i id=\"").Append(i.Item_ID.ToString(System.Globalization.CultureInfo.InvariantCulture))
                    .Append("\" q=\"").Append(i.Quantidade_Pedido.ToString(System.Globalization.CultureInfo.InvariantCulture))
                    .Append("\" n=\"0\"/>");

            Stored_Procedure sp = new Stored_Procedure("sp_Negocios_Faturamento_Pedido_Gravar");
            sp.Adicionar_Parametro("@Pedidos", SqlDbType.Xml, sbPedidos.ToString());
            sp.Adicionar_Parametro("@Itens", SqlDbType.Xml, sbItens.ToString());
            sp.Adicionar_Parametro("@Filial", SqlDbType.Char, s.Filial);
            sp.Adicionar_Parametro("@Frete", SqlDbType.Money, s.Frete);
            sp.Adicionar_Parametro("@Seguro", SqlDbType.Money, s.Seguro);
            sp.Adicionar_Parametro("@Desconto", SqlDbType.Money, s.Desconto);
            sp.Adicionar_Parametro("@Despesas", SqlDbType.Money, s.Despesas_Acessorias);
            sp.Adicionar_Parametro("@Tipo_Emissao", SqlDbType.TinyInt, iTipo_Emissao);
            sp.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, _Usuario());
            // Set to true whenever the entry carries requests, the same condition Faturar uses for
            // the request steps.
            sp.Adicionar_Parametro("@Sem_Redespacho", SqlDbType.Bit, _Tem_Solicitacoes(objEntradas));
            sp.Adicionar_Parametro("@Memo_Grupo", SqlDbType.Bit, bGrupo);
            // The movement type is sent only for a return. A normal sale passes a database null.
            sp.Adicionar_Parametro("@Movimento_Devolucao", SqlDbType.Char, s.Devolucao ? (object)s.Tipo_Movimento : DBNull.Value);

            // Loaded as multiple result sets because the caller needs both the note table and the
            // item table.
            myConexao.Carregar_Stored_Procedure(sp, eTipo_Retorno_SP.MultiplosDataSets);

            DataSet ds = sp.Retorno_DataSet;
            // Requires at least two tables and a note row, since Faturar reads Tables[0].Rows[0]
            // and Tables[1] without further checks.
            if (ds == null || ds.Tables.Count < 2 || ds.Tables[0].Rows.Count == 0)
                throw new MensagemInformativa_Exception(
                    "A nota fiscal não foi gerada. A gravação não devolveu a nota.");

            return ds;
        }

        #endregion

        #region Evento de sessão

        /// <summary>
        /// Records the audit event for the billing. The reference is the order ids joined by "/"
        /// and the object is the final note key. The details are key/value pairs drawn from the
        /// result and the simulation.
        /// </summary>
        private void _Registrar_Evento(Resultado_Faturamento r, int iTipo_Emissao, string sFonte)
        {
            Simulacao s = r.Simulacao;
            Nota_Fiscal_Propria_Recalculo.Totais t = r.Totais;

            // Each item is summarized as product, quantity and unit price, for example "P1 2,0000
            // x 5,0000". N4 formatting follows the current culture.
            string sItens = string.Join("; ", s.Itens.Select(i =>
                i.Produto + " " + i.Quantidade.ToString("N4") + " x " + i.Unitario.ToString("N4")));

            // Empty lists are written as "Nenhuma" or "Nenhum" rather than an empty value. Parcels
            // are listed only when the simulation has titles with Gerar_Parcelas set, each as
            // sequence, dd/MM/yyyy date, value and payment type.
            BriveVan.Global.GlobalUtil.Seguranca.Registrar_Evento(
                myConexao,
                eEventos.Faturamento_Pedido_Faturado,
                sFonte,
                string.Join("/", s.Pedidos),
                r.Nota_Pkey,
                "Pedidos " + string.Join(", ", s.Pedidos) + " faturados",
                null,
                new KeyValuePair<string, string>("Nota_ID", r.Nota_ID.ToString()),
                new KeyValuePair<string, string>("Pedidos_ID", string.Join(",", s.Pedidos)),
                new KeyValuePair<string, string>("Solicitacoes",
                    r.Solicitacoes.Count == 0 ? "Nenhuma" : string.Join(",", r.Solicitacoes)),
                new KeyValuePair<string, string>("Notas_Grupo",
                    r.Notas_Grupo.Count == 0 ? "Nenhuma" : string.Join(",", r.Notas_Grupo)),
                new KeyValuePair<string, string>("Filial", s.Filial),
                new KeyValuePair<string, string>("Serie", s.Serie),
                new KeyValuePair<string, string>("Movimento", s.Tipo_Movimento_Codigo),
                new KeyValuePair<string, string>("Devolucao", s.Devolucao ? "Sim" : "Não"),
                new KeyValuePair<string, string>("Cliente", s.Cliente),
                new KeyValuePair<string, string>("Tipo_Emissao", iTipo_Emissao.ToString()),
                new KeyValuePair<string, string>("Itens", sItens),
                new KeyValuePair<string, string>("Itens_Fora_Da_Nota", s.Itens_Fora_Da_Nota.Count.ToString()),
                new KeyValuePair<string, string>("Itens_Estoque", r.Itens_Estoque.ToString()),
                new KeyValuePair<string, string>("Lotes_Lancados", r.Lotes_Lancados.ToString()),
                new KeyValuePair<string, string>("Titulos_Gerados", r.Titulos.Gerados.ToString()),
                new KeyValuePair<string, string>("Titulos_Valor", r.Titulos.Valor.ToString("N2")),
                new KeyValuePair<string, string>("Titulos_Ligados", r.Titulos.Ligados.ToString()),
                new KeyValuePair<string, string>("Titulos_Quitados", r.Titulos.Quitados.ToString()),
                new KeyValuePair<string, string>("Titulos_Recebidos_Caixa", r.Titulos.Recebidos_Caixa.ToString()),
                new KeyValuePair<string, string>("Titulos_Pagar_Participantes", r.Titulos_Participantes.ToString()),
                new KeyValuePair<string, string>("Mascara_Especifica", r.Especificos.Mascarada ? "Sim" : "Não"),
                new KeyValuePair<string, string>("OS_Encerradas", r.Especificos.OS_Encerradas.ToString()),
                new KeyValuePair<string, string>("Parcelas", s.Titulos == null || !s.Titulos.Gerar_Parcelas
                    ? "Nenhuma"
                    : string.Join("; ", s.Titulos.Parcelas.Select(p =>
                        string.Format("{0} {1:dd/MM/yyyy} {2:N2} {3}", p.Sequencia, p.Vencimento, p.Valor, p.Tipo_Pagamento_ID)))),
                new KeyValuePair<string, string>("Avisos_Gravacao", r.Avisos.Count == 0 ? "Nenhum" : string.Join(" ", r.Avisos)),
                new KeyValuePair<string, string>("Frete", s.Frete.ToString("N2")),
                new KeyValuePair<string, string>("Desconto", s.Desconto.ToString("N2")),
                new KeyValuePair<string, string>("Despesas_Acessorias", s.Despesas_Acessorias.ToString("N2")),
                new KeyValuePair<string, string>("Total", t.Total.ToString("N2")),
                new KeyValuePair<string, string>("ICMS", t.ICMS.ToString("N2")),
                new KeyValuePair<string, string>("ICMS_ST", t.ICMS_ST.ToString("N2")),
                new KeyValuePair<string, string>("IPI", t.IPI.ToString("N2")),
                new KeyValuePair<string, string>("Avisos", s.Avisos.Count == 0 ? "Nenhum" : string.Join(" ", s.Avisos)));
        }

        #endregion

        #region Estoque e lotes

        /// <summary>
        /// Moves stock for each item row the procedure returns for the note. It then links the
        /// resulting kardex entry to the note item and counts the links made.
        /// </summary>
        private int _Baixar_Estoque(string sFiou_Pkey, bool bDevolucao)
        {
            Stored_Procedure sp = new Stored_Procedure("sp_Negocios_Faturamento_Pedido_Estoque_Itens");
            sp.Adicionar_Parametro("@fiou_pkey", SqlDbType.Char, sFiou_Pkey);
            myConexao.Carregar_Stored_Procedure(sp, eTipo_Retorno_SP.MultiplosDataSets);

            DataTable dtItens = sp.Retorno_DataSet.Tables[0];
            // With no stock items, it returns 0 before fetching the server date.
            if (dtItens.Rows.Count == 0)
                return 0;

            // One server date is used for every movement of this note, so all the entries share
            // the same timestamp.
            DateTime dData = myConexao.Pegar_Data_Servidor();
            int iGravados = 0;
            // Movement types are cached by key, so each distinct type is loaded only once per
            // call.
            Dictionary<string, clsTipo_Movimento> dicMovimentos = new Dictionary<string, clsTipo_Movimento>();

            foreach (DataRow row in dtItens.Rows)
            {
                string sMovimento = row["fiou_moty_fkey"].ToString().Trim();
                if (!dicMovimentos.ContainsKey(sMovimento))
                {
                    clsTipo_Movimento objNovo = new clsTipo_Movimento(mySessao, myConexao) { Pkey = sMovimento };
                    objNovo.Carregar();
                    dicMovimentos[sMovimento] = objNovo;
                }
                clsTipo_Movimento objMovimento = dicMovimentos[sMovimento];

                clsProduto objProduto = new clsProduto(mySessao, myConexao) { Pkey = row["fiot_prod_fkey"].ToString().Trim() };
                clsAlmoxarifado objAlmoxarifado = new clsAlmoxarifado(mySessao, myConexao)
                {
                    ID = Convert.ToInt32(row["almx_id"]),
                    Pkey = row["almx_pkey"].ToString()
                };

                // Cost is fixed from the note's unit price only for a sale whose cost formula is
                // "@UNITARIO_NOTA". The price is rounded half away from zero, so 10.12345 becomes
                // 10.1235. Otherwise the warehouse average cost at the server date is used.
                bool bFixar_Custo = !bDevolucao && row["Formula_Custo"].ToString() == "@UNITARIO_NOTA";
                decimal dCusto = bFixar_Custo
                    ? Math.Round(Convert.ToDecimal(row["Preco"]), 4, MidpointRounding.AwayFromZero)
                    : objAlmoxarifado.Pegar_Custo_Medio(dData, objProduto);

                clsEmpenho_Origem objEmpenho = new clsEmpenho_Origem(mySessao, myConexao)
                {
                    Pedido_Venda_Item = new clsPedido_Venda_Item(mySessao, myConexao) { Pkey = row["seli_pkey"].ToString() }
                };
                clsKardex_Origem objOrigem = new clsKardex_Origem(mySessao, myConexao)
                {
                    Nota_Fiscal_Propria = new clsNota_Fiscal_Propria((clsSessao)null) { Pkey = sFiou_Pkey }
                };

                clsKardex objKardex;
                new clsEstoque(mySessao, myConexao).Movimentar(
                    false, dData, objMovimento, objAlmoxarifado, objProduto, objEmpenho, objOrigem,
                    row["Numero"].ToString(), Convert.ToDecimal(row["Quantidade"]), dCusto,
                    string.Empty, null, null, out objKardex);

                // An item whose movement produced no kardex id is neither linked nor counted.
                if (objKardex != null && !string.IsNullOrWhiteSpace(objKardex.ID))
                {
                    Stored_Procedure sp_Item = new Stored_Procedure("sp_Negocios_Nota_Fiscal_Propria_Forcar_Estoque_Gravar_Item");
                    sp_Item.Adicionar_Parametro("@fiot_pkey", SqlDbType.Char, row["fiot_pkey"].ToString());
                    sp_Item.Adicionar_Parametro("@kard_pkey", SqlDbType.Int, Convert.ToInt32(objKardex.ID));
                    sp_Item.Adicionar_Parametro("@Fixar_Custo", SqlDbType.Bit, bFixar_Custo);
                    // Custo is sent as 0 when the cost is not fixed.
                    sp_Item.Adicionar_Parametro("@Custo", SqlDbType.Decimal, bFixar_Custo ? dCusto : 0m);
                    myConexao.Carregar_Stored_Procedure(sp_Item, eTipo_Retorno_SP.MultiplosDataSets);

                    // Gravou 0 means the item already had a stock movement. The exception reaches
                    // Faturar and rolls everything back.
                    if (Convert.ToInt32(sp_Item.Retorno_DataSet.Tables[0].Rows[0]["Gravou"]) == 0)
                        throw new MensagemInformativa_Exception(string.Format(
                            "O item {0} da nota já tinha movimentação de estoque. Nada foi gravado.", row["fiot_sequ"]));

                    iGravados++;
                }
            }

            return iGravados;
        }

        /// <summary>
        /// Lots the procedure returned for an item are inserted as they are. Items without any lots
        /// get an automatic allocation from available lots, but only when that is both allowed and
        /// enabled by parameter. The return value is the number of lot rows inserted.
        /// </summary>
        private int _Lancar_Lotes(string sFiou_Pkey, bool bPermitir_Automatico, List<string> avisos)
        {
            // A parameter is considered on only when its trimmed value is exactly "1". A null
            // value counts as off.
            bool bModo_Serie = (clsParametro.Pegar(myConexao, "ESTOQUE_MODO_NUM_SERIE", "0").Valor ?? string.Empty).Trim() == "1";
            bool bAutomatico = bPermitir_Automatico &&
                (clsParametro.Pegar(myConexao, "ERP_FAT_LOTE_AUTOMATICO", "0").Valor ?? string.Empty).Trim() == "1";

            Stored_Procedure sp = new Stored_Procedure("sp_Negocios_Faturamento_Pedido_Lotes_Itens");
            sp.Adicionar_Parametro("@fiou_pkey", SqlDbType.Char, sFiou_Pkey);
            sp.Adicionar_Parametro("@Modo_Serie", SqlDbType.Bit, bModo_Serie);
            myConexao.Carregar_Stored_Procedure(sp, eTipo_Retorno_SP.MultiplosDataSets);

            // Table 0 holds the note's items with their kardex data, and table 1 holds the lots
            // informed for them.
            DataTable dtItens = sp.Retorno_DataSet.Tables[0];
            DataTable dtLotes = sp.Retorno_DataSet.Tables[1];

            int iLancados = 0;
            bool bInformados = false;

            foreach (DataRow item in dtItens.Rows)
            {
                string sFiot = item["fiot_pkey"].ToString();
                // The lots of one item are picked out of the shared lot table by fiot_pkey.
                List<DataRow> lotes_item = dtLotes.Rows.Cast<DataRow>()
                    .Where(l => l["fiot_pkey"].ToString() == sFiot)
                    .ToList();

                if (lotes_item.Count > 0)
                {
                    foreach (DataRow lote in lotes_item)
                    {
                        _Inserir_Lote(item, lote["Lote"].ToString(), Convert.ToDecimal(lote["Quantidade"]));
                        iLancados++;
                    }
                    // Marks that at least one item had informed lots, which is what enables the
                    // clean-up below.
                    bInformados = true;
                }
                else if (bAutomatico)
                {
                    Stored_Procedure sp_Disp = new Stored_Procedure("sp_Negocios_Faturamento_Pedido_Lotes_Disponiveis");
                    sp_Disp.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, item["kard_prod_fkey"].ToString());
                    sp_Disp.Adicionar_Parametro("@almx_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(item["kard_almx_fkey"].ToString()));
                    myConexao.Carregar_Stored_Procedure(sp_Disp, eTipo_Retorno_SP.MultiplosDataSets);

                    DataTable dtDisponiveis = sp_Disp.Retorno_DataSet.Tables[0];
                    // When no lot is available, the item is skipped without a warning.
                    if (dtDisponiveis.Rows.Count == 0)
                        continue;

                    // Fills the kardex quantity lot by lot in the order the procedure returns
                    // them. For example, needing 10 from balances 4 and 8 uses 4 and then 6.
                    // Balances 4 and 3 leave 3 unallocated, which produces the warning below.
                    decimal dRestante = Convert.ToDecimal(item["kard_qtde"]);
                    foreach (DataRow disponivel in dtDisponiveis.Rows)
                    {
                        if (dRestante <= 0m)
                            break;

                        decimal dSaldo = Convert.ToDecimal(disponivel["Saldo"]);
                        decimal dUsar = dSaldo >= dRestante ? dRestante : dSaldo;
                        _Inserir_Lote(item, disponivel["Lote"].ToString(), dUsar);
                        iLancados++;
                        dRestante -= dUsar;
                    }

                    if (dRestante > 0m)
                        avisos.Add(string.Format(
                            "O item {0} ficou com {1:#,##0.####} sem lote: os lotes do almoxarifado não tinham saldo suficiente.",
                            item["fiot_sequ"], dRestante));
                }
            }

            // The clean-up procedure runs only outside serial-number mode, and only when some item
            // had informed lots.
            if (!bModo_Serie && bInformados)
            {
                Stored_Procedure sp_Limpar = new Stored_Procedure("sp_Negocios_Faturamento_Pedido_Lotes_Limpar");
                sp_Limpar.Adicionar_Parametro("@fiou_pkey", SqlDbType.Char, sFiou_Pkey);
                myConexao.Executar_Stored_Procedure(sp_Limpar);
            }

            return iLancados;
        }

        /// <summary>
        /// Links one lot quantity to the item's kardex entry. The lot is found by product and
        /// trimmed number, and the movement date is the kardex date. Automatico is false even for
        /// automatic allocations.
        /// </summary>
        private void _Inserir_Lote(DataRow item, string sLote, decimal dQuantidade)
        {
            clsKardex objKardex = new clsKardex(mySessao, myConexao) { ID = item["kard_pkey"].ToString() };
            objKardex.Carregar();

            clsLote objLote = new clsLote(mySessao, myConexao)
            {
                Produto = new clsProduto(mySessao, myConexao) { Pkey = item["kard_prod_fkey"].ToString().Trim() },
                Numero = sLote.Trim()
            };
            objLote.Carregar();

            new clsKardex_Lote(mySessao, myConexao)
            {
                Kardex = objKardex,
                Lote = objLote,
                Data_Movimento = Convert.ToDateTime(item["kard_data"]),
                Quantidade = dQuantidade,
                Automatico = false
            }.Inserir();
        }

        #endregion

        #region Grupo de faturamento

        private void _Desmembrar_Grupo(ref int iFiou_ID, ref string sFiou_Pkey, string sFonte, List<int> notas_Grupo)
        {
            // The procedure splits the note into the group's notes and returns one row per
            // resulting note.
            Stored_Procedure sp = new Stored_Procedure("sp_Negocios_Faturamento_Pedido_Grupo_Desmembrar");
            sp.Adicionar_Parametro("@fiou_pkey", SqlDbType.Char, sFiou_Pkey);
            sp.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, _Usuario());
            myConexao.Carregar_Stored_Procedure(sp, eTipo_Retorno_SP.MultiplosDataSets);

            DataTable dtNotas = sp.Retorno_DataSet.Tables[0];
            // Each resulting note is recalculated with ICMS readjustment and without updating the
            // duplicates, then gets its memo.
            foreach (DataRow row in dtNotas.Rows)
            {
                Nota_Fiscal_Propria_Recalculo recalculo = new Nota_Fiscal_Propria_Recalculo(mySessao, myConexao);
                Nota_Fiscal_Propria_Recalculo.Resultado re;
                Exception erro = recalculo.Recalcular(
                    Convert.ToInt32(row["fiou_id"]),
                    new Nota_Fiscal_Propria_Recalculo.Parametros()
                    {
                        Reajustar_ICMS = true,
                        Observacoes = Nota_Fiscal_Propria_Recalculo.eObservacoes.Acrescentar,
                        Atualizar_Duplicatas = false,
                        Manter_Aliquota_ISS = true
                    },
                    sFonte,
                    out re);
                // A recalculation error is thrown rather than returned, so Faturar's catch rolls
                // back the split together with everything else.
                if (erro != null)
                    throw erro;

                Stored_Procedure sp_Memo = new Stored_Procedure("sp_Negocios_Faturamento_Pedido_Grupo_Memo");
                sp_Memo.Adicionar_Parametro("@fiou_pkey", SqlDbType.Char, row["fiou_pkey"].ToString());
                myConexao.Executar_Stored_Procedure(sp_Memo);
            }

            // The close procedure chooses the note that becomes the main one. Its id and key
            // overwrite the caller's variables through ref.
            Stored_Procedure sp_Fechar = new Stored_Procedure("sp_Negocios_Faturamento_Pedido_Grupo_Fechar");
            sp_Fechar.Adicionar_Parametro("@fiou_pkey", SqlDbType.Char, sFiou_Pkey);
            myConexao.Carregar_Stored_Procedure(sp_Fechar, eTipo_Retorno_SP.MultiplosDataSets);

            DataRow rowNota = sp_Fechar.Retorno_DataSet.Tables[0].Rows[0];
            iFiou_ID = Convert.ToInt32(rowNota["fiou_id"]);
            sFiou_Pkey = rowNota["fiou_pkey"].ToString();

            // The group list is filled only when the split produced more than one note. A single
            // note leaves it empty, and the event then logs "Nenhuma".
            if (dtNotas.Rows.Count > 1)
                notas_Grupo.AddRange(dtNotas.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["fiou_id"])));
        }

        #endregion

        #region Fluxo e usuário

        /// <summary>
        /// Runs the follow-up procedure only when the parameter, trimmed, equals that procedure
        /// name exactly (ordinal comparison). For any other value the method does nothing.
        /// </summary>
        private void _Interceptar_Fluxo_Apos(string sFiou_Pkey)
        {
            if (!string.Equals(
                    (clsParametro.Pegar(myConexao, "ERP_FAT_FIOU_CREATE_SP_FLUXO_APOS", string.Empty).Valor ?? string.Empty).Trim(),
                    "SP_FLUXO_NOTA_FISCAL_V01",
                    StringComparison.Ordinal))
                return;

            int iSessao;
            // The session id is sent as 0 when there is no session or its ID is not an integer.
            if (mySessao == null || !int.TryParse(mySessao.ID, out iSessao))
                iSessao = 0;

            Stored_Procedure sp = new Stored_Procedure("SP_FLUXO_NOTA_FISCAL_V01");
            sp.Adicionar_Parametro("@sessa_id", SqlDbType.Int, iSessao);
            sp.Adicionar_Parametro("@fiou_pkey", SqlDbType.Char, sFiou_Pkey);
            myConexao.Executar_Stored_Procedure(sp);
        }

        /// <summary>
        /// Returns the session user's ID, or an empty string when the session or user is missing or
        /// reading it throws.
        /// </summary>
        private string _Usuario()
        {
            try
            {
                return mySessao?.Usuario?.ID ?? string.Empty;
            }
            catch
            {
                return string.Empty;
            }
        }

        #endregion
    }

    #endregion
}
