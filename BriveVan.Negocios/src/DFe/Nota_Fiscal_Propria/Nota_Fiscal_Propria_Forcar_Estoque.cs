/*
 * Forces stock movements, in two steps, for the items of a note that have not yet produced one.
 * Preparar builds a read-only Previa without a transaction. Forcar re-reads the same items inside
 * a transaction, posts one movement per item through Movimentacao.Movimentar, links each kardex
 * entry back to its note item, and logs one security event. _Executar owns the connection and
 * transaction for both: it commits only when the delegate returns null and otherwise rolls back to
 * the entry depth, so one failing item undoes every item posted before it. _Custo and _Item share
 * the cost precedence, so the preview text matches the posted cost.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Global;
using BriveVan.Negocios.Estoque;
using BriveVan.Objetos;
using BriveVan.Objetos.Complexos;
using BriveVan.Objetos.Eventos;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace BriveVan.Negocios.DFe.Nota_Fiscal_Propria
{
    public static class Nota_Fiscal_Propria_Forcar_Estoque
    {
        /// <summary>
        /// Cost formula text on a movement type meaning the note item's price is used as the fixed
        /// cost.
        /// </summary>
        private const string cntUnitario_Nota = "@UNITARIO_NOTA";

        // Montagem da prévia, sem gravar nada e sem lock: lista os itens que ainda não
        // geraram movimento e o que cada um receberia de custo
        public static Exception Preparar(Nota_Fiscal_Propria objNota, out Previa objPrevia)
        {
            objPrevia = null;

            // Checked against the in-memory note before any connection is opened.
            Exception loExcecao_Situacao = _Conferir_Situacao(objNota);

            if (loExcecao_Situacao != null)
            {
                return loExcecao_Situacao;
            }

            Previa loPrevia = null;

            Exception loExcecao = _Executar(false, delegate (ConexaoSqlClient objConexao)
            {
                // Table 0 holds the note header and table 1 the items still without a movement.
                // False reads without the lock that Forcar asks for.
                DataSet loDS = _Ler_Itens(objConexao, objNota, false);

                if (loDS.Tables[0].Rows.Count == 0)
                {
                    return new MensagemInformativa_Exception("A nota não foi localizada. Ela pode ter sido excluída por outro usuário.");
                }

                if (loDS.Tables[1].Rows.Count == 0)
                {
                    return new MensagemInformativa_Exception("Todos os itens da nota já têm movimentação de estoque.");
                }

                loPrevia = new Previa()
                {
                    Numero = loDS.Tables[0].Rows[0]["Numero"].ToString(),
                    Emissao = Convert.ToDateTime(loDS.Tables[0].Rows[0]["Emissao"]),
                    Trava_Retroativo = _Trava_Retroativo(objConexao),
                    Itens = loDS.Tables[1].Rows.Cast<DataRow>().Select(_Item).ToList()
                };

                return null;
            });

            // Assigned from a local because an out parameter cannot be used inside an anonymous
            // method. On any failure objPrevia stays null.
            objPrevia = loPrevia;
            return loExcecao;
        }

        // Lança, numa transação, o movimento de estoque de cada item sem movimento, usando o
        // método de movimentação completo (Negocios.Estoque.Movimentacao.Movimentar). Se o tipo
        // de movimento não movimenta estoque, ele é forçado neste lançamento
        public static Exception Forcar(
            Nota_Fiscal_Propria objNota,
            clsAlmoxarifado objAlmoxarifado,
            string sFonte,
            out int iLancados,
            out List<string> lstCom_Lote)
        {
            iLancados = 0;
            lstCom_Lote = new List<string>();

            Exception loExcecao_Situacao = _Conferir_Situacao(objNota);

            if (loExcecao_Situacao != null)
            {
                return loExcecao_Situacao;
            }

            // int.MinValue is treated as an unset ID.
            if (objAlmoxarifado == null || string.IsNullOrWhiteSpace(objAlmoxarifado.Pkey) || objAlmoxarifado.ID == int.MinValue)
            {
                return new MensagemInformativa_Exception("Escolha o almoxarifado da movimentação.");
            }

            // Locals stand in for the out parameters inside the delegate, since C# forbids
            // capturing them. llstLote is the same list object as lstCom_Lote, while iLancados is
            // copied from liContados after _Executar returns, whatever the result.
            int liContados = 0;
            List<string> llstLote = lstCom_Lote;
            // Read before the connection opens. See _Usuario for the fallback text.
            string lsUsuario = _Usuario();

            Exception loExcecao = _Executar(true, delegate (ConexaoSqlClient objConexao)
            {
                // Re-reads with @Travar true inside the transaction, so items forced by someone
                // else since the preview are no longer listed. An empty list is reported instead
                // of posting twice.
                DataSet loDS = _Ler_Itens(objConexao, objNota, true);

                if (loDS.Tables[0].Rows.Count == 0)
                {
                    return new MensagemInformativa_Exception("A nota não foi localizada. Ela pode ter sido excluída por outro usuário.");
                }

                if (loDS.Tables[1].Rows.Count == 0)
                {
                    return new MensagemInformativa_Exception("Todos os itens da nota já têm movimentação de estoque. Outro usuário pode ter forçado agora há pouco.");
                }

                DataRow loNota = loDS.Tables[0].Rows[0];
                string lsNumero = loNota["Numero"].ToString();
                DateTime ldEmissao = Convert.ToDateTime(loNota["Emissao"]);
                // When the STOCK_LOCK_RETR parameter is "1", movements are not dated back to the
                // emission date.
                bool lbTrava = _Trava_Retroativo(objConexao);
                // Server time, formatted as day/month/year hour:minute, goes into every item's
                // history text.
                string lsQuando = objConexao.Pegar_Data_Servidor().ToString("dd/MM/yyyy HH:mm");

                List<string> llstItens = new List<string>();

                foreach (DataRow loItem in loDS.Tables[1].Rows)
                {
                    Item loInfo = _Item(loItem);

                    clsTipo_Movimento loTipo = new clsTipo_Movimento(GlobalUtil.Sessao.Sessao_Atual, objConexao) { Pkey = loItem["Moty_Pkey"].ToString() };
                    loTipo.Carregar();

                    // The flag is set on this loaded object, which is handed to Movimentar, so the
                    // type moves stock for this posting.
                    if (!loTipo.Movimenta_Estoque)
                    {
                        loTipo.Movimenta_Estoque = true;
                    }

                    bool lbFixar;
                    // lbFixar tells whether a cost is imposed on the movement or left open.
                    decimal ldCusto = _Custo(loItem, out lbFixar);

                    // Square brackets wrap the whole history note, and the cost rule text is the
                    // same one shown in the preview.
                    string lsHistorico = "[" +
                        "Movimento forçado pela manutenção da nota fiscal " + lsNumero + ", por " + lsUsuario + " em " + lsQuando +
                        ". Custo: " + loInfo.Regra_Custo +
                        (loInfo.Tipo_Forcado ? ". O tipo de movimento não movimenta estoque e foi forçado só neste lançamento" : string.Empty) +
                        "]";

                    Movimentacao.Parametros loParametros = new Movimentacao.Parametros();
                    loParametros.Produto_ID = loItem["Prod_Pkey"].ToString();
                    // A fresh almoxarifado object carries only the ID and Pkey of the chosen one.
                    loParametros.Almoxarifado = new clsAlmoxarifado(null) { ID = objAlmoxarifado.ID, Pkey = objAlmoxarifado.Pkey };
                    loParametros.Tipo_Movimento = loTipo;

                    // With the lock on, date and hour are left unset, and the event records this
                    // as the current date and time.
                    if (!lbTrava)
                    {
                        loParametros.Data_Movimento = ldEmissao;
                        loParametros.Hora_Movimento = ldEmissao;
                    }

                    loParametros.Quantidade = Convert.ToDecimal(loItem["Quantidade"]);
                    // decimal.MinValue goes in when no cost is fixed. The same item is then linked
                    // below with @Fixar_Custo false and @Custo 0.
                    loParametros.Custo = lbFixar ? ldCusto : decimal.MinValue;
                    loParametros.Documento = lsNumero;
                    loParametros.Observacoes = lsHistorico;

                    loParametros.Documento_Origem = new clsKardex_Origem(GlobalUtil.Sessao.Sessao_Atual, objConexao)
                    {
                        Nota_Fiscal_Propria = new clsNota_Fiscal_Propria(null) { Pkey = loNota["fiou_pkey"].ToString() }
                    };

                    // A returned error ends the delegate, and _Executar rolls back this item and
                    // every earlier one.
                    Exception loExcecao_Movimentar = new Movimentacao(GlobalUtil.Sessao.Sessao_Atual, objConexao).Movimentar(loParametros, out clsKardex loKardex);

                    if (loExcecao_Movimentar != null)
                    {
                        return loExcecao_Movimentar;
                    }

                    // A success with no kardex ID is also treated as a failure, since there would
                    // be nothing to link.
                    if (loKardex == null || string.IsNullOrWhiteSpace(loKardex.ID))
                    {
                        return new MensagemInformativa_Exception("O item [" + loInfo.Codigo + "] não foi lançado no estoque.");
                    }

                    Stored_Procedure SPLigar = new Stored_Procedure("sp_Negocios_Nota_Fiscal_Propria_Forcar_Estoque_Gravar_Item");
                    SPLigar.Adicionar_Parametro("@fiot_pkey", SqlDbType.Char, loItem["fiot_pkey"].ToString(), false);
                    // The kardex ID is a string that must parse as an int; otherwise
                    // Convert.ToInt32 throws and the whole posting is rolled back.
                    SPLigar.Adicionar_Parametro("@kard_pkey", SqlDbType.Int, Convert.ToInt32(loKardex.ID), false);
                    SPLigar.Adicionar_Parametro("@Fixar_Custo", SqlDbType.Bit, lbFixar, false);
                    SPLigar.Adicionar_Parametro("@Custo", SqlDbType.Decimal, lbFixar ? ldCusto : 0, false);
                    objConexao.Carregar_Stored_Procedure(SPLigar, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

                    // Gravou 0 means the procedure did not link the item; per the message, another
                    // user's movement got there first. Returning the message rolls back all items.
                    if (Convert.ToInt32(SPLigar.Retorno_DataSet.Tables[0].Rows[0]["Gravou"]) == 0)
                    {
                        return new MensagemInformativa_Exception("O item [" + loInfo.Codigo + "] foi movimentado por outro usuário enquanto esta gravação acontecia. Nada foi gravado.");
                    }

                    liContados++;

                    // Lot-controlled products are reported to the caller as
                    // "[code]-[description]".
                    if (loInfo.Produto_Com_Lote)
                    {
                        llstLote.Add("[" + loInfo.Codigo + "]-[" + loInfo.Descricao + "]");
                    }

                    // The quantity shows at least two and at most six decimals: 3 becomes 3.00 and
                    // 2.125 stays 2.125, with separators from the current culture.
                    llstItens.Add(string.Format("{0} {1} {2:#,###,##0.00####} ({3}{4})",
                        loInfo.Codigo, loInfo.Direcao, loInfo.Quantidade,
                        loInfo.Regra_Custo, loInfo.Tipo_Forcado ? ", tipo forçado" : string.Empty));
                }

                // One event for the whole note, written inside the transaction before the commit,
                // so a rollback also drops it.
                GlobalUtil.Seguranca.Registrar_Evento(objConexao, eEventos.Nota_Fiscal_Propria_Estoque_Forcado,
                    sFonte, lsNumero, loNota["fiou_pkey"].ToString().Trim(),
                    $"{liContados} item(ns) da nota {lsNumero} lançados no estoque à força", null,
                    new KeyValuePair<string, string>("Nota", lsNumero),
                    new KeyValuePair<string, string>("Almoxarifado", (objAlmoxarifado.Descricao + " (" + objAlmoxarifado.Pkey + ")").Trim()),
                    new KeyValuePair<string, string>("Data_Movimento", lbTrava ? "Data e hora atuais (movimento retroativo travado)" : ldEmissao.ToString("dd/MM/yyyy HH:mm")),
                    new KeyValuePair<string, string>("Itens", string.Join(" | ", llstItens)));

                return null;
            });

            iLancados = liContados;
            return loExcecao;
        }

        /// <summary>
        /// Builds the display Item from one item row. The rule text follows the same precedence as
        /// _Custo.
        /// </summary>
        private static Item _Item(DataRow dr)
        {
            bool lbFixar;
            decimal ldCusto = _Custo(dr, out lbFixar);

            string lsRegra;

            // The reference cost wins even when the type's formula is @UNITARIO_NOTA, matching
            // _Custo.
            if (dr["Custo_Referencia"] != DBNull.Value)
            {
                lsRegra = string.Format("{0:N4} do {1}", ldCusto, dr["Referencia"]);
            }
            else if (lbFixar)
            {
                lsRegra = string.Format("preço do item, {0:N4} (fórmula {1} do tipo)", ldCusto, cntUnitario_Nota);
            }
            else
            {
                lsRegra = "custo médio na data";
            }

            // Direcao "E" reads as Entrada; any other value, including empty, reads as Saída.
            // Tipo_Forcado is true when the row's type does not move stock.
            return new Item()
            {
                Codigo = dr["Codigo"].ToString(),
                Descricao = dr["Descricao"].ToString(),
                Quantidade = Convert.ToDecimal(dr["Quantidade"]),
                Direcao = dr["Direcao"].ToString() == "E" ? "Entrada" : "Saída",
                Tipo_Movimento = dr["Tipo_Movimento"].ToString(),
                Tipo_Forcado = !Convert.ToBoolean(dr["Movimenta_Estoque"]),
                Regra_Custo = lsRegra,
                Produto_Com_Lote = Convert.ToBoolean(dr["Produto_Com_Lote"])
            };
        }

        // Custo de referência explícito do item > fórmula @UNITARIO_NOTA do tipo (preço do item) > não fixar
        private static decimal _Custo(DataRow dr, out bool bFixar)
        {
            // Example: a reference cost of 10.12345 gives 10.1235 with bFixar true (four places,
            // midpoint away from zero). With no reference cost, formula @UNITARIO_NOTA and price
            // 7.5 give 7.5. Any other formula gives 0 with bFixar false.
            if (dr["Custo_Referencia"] != DBNull.Value)
            {
                bFixar = true;
                return Math.Round(Convert.ToDecimal(dr["Custo_Referencia"]), 4, MidpointRounding.AwayFromZero);
            }

            // The formula must equal the constant exactly; a difference in case or spacing falls
            // through to "not fixed".
            if (dr["Formula_Custo"].ToString() == cntUnitario_Nota)
            {
                bFixar = true;
                return Math.Round(Convert.ToDecimal(dr["Preco"]), 4, MidpointRounding.AwayFromZero);
            }

            bFixar = false;
            return 0;
        }

        private static DataSet _Ler_Itens(ConexaoSqlClient objConexao, Nota_Fiscal_Propria objNota, bool bTravar)
        {
            Stored_Procedure SP = new Stored_Procedure("sp_Negocios_Nota_Fiscal_Propria_Forcar_Estoque_Itens");
            // Uses the header's note ID, and bTravar is true only when called from Forcar's
            // transaction.
            SP.Adicionar_Parametro("@fiou_id", SqlDbType.Int, objNota.Cabecalho.Nota_Fiscal.ID, false);
            SP.Adicionar_Parametro("@Travar", SqlDbType.Bit, bTravar, false);
            objConexao.Carregar_Stored_Procedure(SP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            return SP.Retorno_DataSet;
        }

        private static Exception _Conferir_Situacao(Nota_Fiscal_Propria objNota)
        {
            // A null or unloaded note is refused before its header is read.
            if (objNota == null || !objNota.Carregado)
            {
                return new MensagemInformativa_Exception("A nota fiscal não está carregada.");
            }

            // Only notes awaiting printing or already printed qualify; every other situation is
            // refused.
            switch (objNota.Cabecalho.Nota_Fiscal.Situacao)
            {
                case clsNota_Fiscal_Propria.eNota_Propria_Situacao.Aguardando_Impressao:
                case clsNota_Fiscal_Propria.eNota_Propria_Situacao.Impressa:
                    return null;

                default:
                    return new MensagemInformativa_Exception("Só nota aguardando impressão ou impressa pode ter a movimentação de estoque forçada.");
            }
        }

        private static bool _Trava_Retroativo(ConexaoSqlClient objConexao)
        {
            // "0" is passed as the default value, so back-dating stays on unless the value trims
            // to exactly "1".
            return clsParametro.Pegar(objConexao, "STOCK_LOCK_RETR", "0").Valor.Trim() == "1";
        }

        private static string _Usuario()
        {
            // Falls back to the session ID when the user or the user's name is null or blank.
            string lsUsuario = GlobalUtil.Sessao.Sessao_Atual.Usuario?.Nome;

            return string.IsNullOrWhiteSpace(lsUsuario) ? "usuário da sessão " + GlobalUtil.Sessao.Sessao_Atual.ID : lsUsuario.Trim();
        }

        private static Exception _Executar(bool bTransacao, Func<ConexaoSqlClient, Exception> fnExecutar)
        {
            ConexaoSqlClient loConexao = null;
            int liTransacoes = 0;

            try
            {
                loConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                // Depth read right after the connection is created; _Desfazer unwinds down to it.
                liTransacoes = loConexao.Contador_Transacoes;

                if (bTransacao)
                {
                    loConexao.Transacao_Begin();
                }

                // The delegate returns business failures, and thrown errors go to the catch. When
                // bTransacao is true, both paths roll back.
                Exception loExcecao = fnExecutar(loConexao);

                if (bTransacao)
                {
                    if (loExcecao == null)
                    {
                        loConexao.Transacao_Commit(false);
                    }
                    else
                    {
                        _Desfazer(loConexao, liTransacoes);
                    }
                }

                return loExcecao;
            }
            catch (Exception ex)
            {
                // Rolls back only if the connection is still open. A failure while constructing
                // the connection leaves loConexao null.
                if (bTransacao && loConexao != null && loConexao.Estado_Conexao == ConnectionState.Open)
                {
                    _Desfazer(loConexao, liTransacoes);
                }

                return ex;
            }
            finally
            {
                // Closed whether or not a transaction was used.
                if (loConexao != null && loConexao.Estado_Conexao == ConnectionState.Open)
                {
                    loConexao.Fechar();
                }
            }
        }

        private static void _Desfazer(ConexaoSqlClient objConexao, int iNivel_Entrada)
        {
            // Rollback errors are swallowed so the caller gets the original failure.
            try
            {
                while (objConexao.Contador_Transacoes > iNivel_Entrada)
                {
                    objConexao.Transacao_Rollback();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// One item row, as shown in the preview. Setters are internal.
        /// </summary>
        public class Item
        {
            public string Codigo { get; internal set; } = string.Empty;
            public string Descricao { get; internal set; } = string.Empty;
            public decimal Quantidade { get; internal set; }
            public string Direcao { get; internal set; } = string.Empty;
            public string Tipo_Movimento { get; internal set; } = string.Empty;
            public bool Tipo_Forcado { get; internal set; }
            public string Regra_Custo { get; internal set; } = string.Empty;
            public bool Produto_Com_Lote { get; internal set; }
        }

        /// <summary>
        /// Trava_Retroativo lets the caller tell whether movements will take the emission date or
        /// the current date.
        /// </summary>
        public class Previa
        {
            public string Numero { get; internal set; } = string.Empty;
            public DateTime Emissao { get; internal set; } = DateTime.MinValue;
            public bool Trava_Retroativo { get; internal set; }
            public List<Item> Itens { get; internal set; } = new List<Item>();
        }
    }
}
