/*
 * Reads and writes a budget's technical-requirements questionnaire, which works only when the
 * Especifico_AZ flag is set. Answers live in campaign events: one event on the budget row with
 * yes/no answers, and one event per item row with free-text answers. Carregar reads the budget,
 * its answers, its items and their texts into a Questionario. Salvar writes that object back in
 * one transaction through _Gravar_Evento, which creates each missing event and then deletes and
 * rewrites the listed answers. Each public method works on a caller's connection or opens its own
 * and closes only that one. Carregar returns its errors, while Salvar rethrows errors that follow
 * a rollback.
 */
namespace BriveVan.Negocios.Vendas.Orcamento
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using CALTARIX;
    using CALTARIX.Exceptions;
    using static CALTARIX.Extensions.Extensoes;
    using BriveVan.Global;

    /// <summary>Questionário de requisitos técnicos do orçamento. As respostas são gravadas
    /// como eventos de campanha (SAC_Campanha_Evento): uma campanha para o orçamento e
    /// outra para os itens.</summary>
    public static class Orcamento_AZ_Questionario
    {
        /// <summary>Campanhas e perguntas (SAC_Campanha_Pergunta.scprs_id) do questionário.</summary>
        public const int cntCAMPANHA_CABECALHO = 3;
        /// <summary>
        /// The header campaign id goes to event creation for the budget row, and this items
        /// campaign id goes to event creation for each item row, both inside _Gravar_Evento.
        /// </summary>
        public const int cntCAMPANHA_ITENS = 2;
        /// <summary>
        /// These are yes/no questions of the header; together with cntDOCUMENTOS they are kept in
        /// Marcacoes, which stores a false answer as well as a true one.
        /// </summary>
        public static readonly int[] cntREQUISITOS = new[] { 28, 29, 30, 31, 32 };
        public static readonly int[] cntDOCUMENTOS = new[] { 39, 40, 41, 42, 43 };
        /// <summary>
        /// This is a single-choice group: only the id answered true is loaded into Inspecao. Its
        /// first member is the same id as cntINSPECAO_NAO, so that option is one of the four
        /// choices.
        /// </summary>
        public static readonly int[] cntINSPECAO = new[] { 36, 33, 34, 35 };
        /// <summary>
        /// This is also single-choice and is loaded into Contrata; its two members equal
        /// cntCONTRATA_CLIENTE and cntCONTRATA_AZ.
        /// </summary>
        public static readonly int[] cntCONTRATA = new[] { 37, 38 };
        /// <summary>
        /// These are the free-text questions answered per item; only these ids are read into or
        /// written from Item.Textos.
        /// </summary>
        public static readonly int[] cntTEXTOS_ITEM = new[] { 22, 23, 24, 25, 26, 27 };
        /// <summary>
        /// These are the named ids of the single-choice options; each one equals a member of
        /// cntINSPECAO or cntCONTRATA.
        /// </summary>
        public const int cntINSPECAO_NAO = 36;
        public const int cntINSPECAO_A = 33;
        public const int cntINSPECAO_B = 34;
        public const int cntINSPECAO_C = 35;
        public const int cntCONTRATA_CLIENTE = 37;
        public const int cntCONTRATA_AZ = 38;

        /// <summary>Carrega o questionário do orçamento; a falha é devolvida como exceção.
        /// @param sSebu_Pkey chave do orçamento.
        /// @param questionario preenche o questionário.
        /// @param objConexao conexão de trabalho.</summary>
        public static System.Exception Carregar(String sSebu_Pkey, out Questionario questionario,
            CALTARIX.ConexaoSqlClient objConexao = null)
        {
            // The out value is set first so each early return leaves it null; once the object is
            // created below, a later exception returns it partly filled, so callers must check the
            // returned exception before using it.
            questionario = null;

            // This marks a connection opened by this method, so finally closes only that one and
            // leaves a caller's connection open.
            bool bMyConexao = false;
            try
            {
                if (!Venda_Documento<Orcamento_Item>.Especifico_AZ)
                {
                    return new MensagemInformativa_Exception("O questionário de requisitos só existe na WELSANIA.");
                }

                // A null key becomes empty and fails to parse, as does any text that is not a
                // Guid; both get the save-first message.
                if (!Guid.TryParse((sSebu_Pkey ?? string.Empty).Trim(), out Guid sebu_Pkey))
                {
                    return new MensagemInformativa_Exception("Salve o orçamento antes de responder o questionário.");
                }

                if (objConexao == null)
                {
                    objConexao = new CALTARIX.ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bMyConexao = true;
                }

                // This reads the document number and the budget's event id, sebu_sacce_id, which
                // is null when no event exists yet.
                DataTable dtOrcamento = objConexao.Carregar_DataSet(
                    $"SELECT RTRIM(sebu_docu_numb) numero, sebu_sacce_id FROM Sell_Order_Budget WHERE sebu_pkey = '{sebu_Pkey}'").Tables[0];
                if (dtOrcamento.Rows.Count == 0)
                {
                    return new MensagemInformativa_Exception("O orçamento não foi encontrado. Salve o orçamento antes de responder o questionário.");
                }

                questionario = new Questionario
                {
                    Sebu_Pkey = sebu_Pkey,
                    Numero = dtOrcamento.Rows[0]["numero"].ToString()
                };

                // For the header answers, a budget without an event gets an empty table from
                // _Respostas, so Marcacoes stays empty and both choices stay null.
                foreach (DataRow dr in _Respostas(objConexao, dtOrcamento.Rows[0]["sebu_sacce_id"]).Rows)
                {
                    Int32 iPergunta = Convert.ToInt32(dr["scers_scprs_id"]);
                    // A null bit reads as false.
                    Boolean bSim = dr["scers_resposta_bit"] != DBNull.Value && Convert.ToBoolean(dr["scers_resposta_bit"]);
                    if (cntREQUISITOS.Contains(iPergunta) || cntDOCUMENTOS.Contains(iPergunta))
                    {
                        // Marks keep both yes and no answers, so a stored no comes back as false
                        // rather than as a missing key.
                        questionario.Marcacoes[iPergunta] = bSim;
                    }
                    else if (cntINSPECAO.Contains(iPergunta) && bSim)
                    {
                        // Only a true answer picks the option; if several rows of the group are
                        // true, the one read last wins, e.g. true rows for 33 and then 34 give
                        // Inspecao = 34.
                        questionario.Inspecao = iPergunta;
                    }
                    else if (cntCONTRATA.Contains(iPergunta) && bSim)
                    {
                        questionario.Contrata = iPergunta;
                    }
                }

                // Items are read in sebi_orde order, so Itens follows the budget's item sequence.
                DataTable dtItens = objConexao.Carregar_DataSet(
                    "SELECT sebi_pkey, sebi_orde, RTRIM(LTRIM(sebi_prod_bar__code)) codigo, sebi_prod_desc, sebi_prod_unit, sebi_qty, sebi_sacce_id " +
                    $"FROM Sell_Order_Budget_Iten WHERE sebi_sebu_fkey = '{sebu_Pkey}' ORDER BY sebi_orde").Tables[0];
                foreach (DataRow drItem in dtItens.Rows)
                {
                    // A null order becomes 0 and a null quantity becomes zero; description and
                    // unit are trimmed, and the code is trimmed in the query.
                    Item oItem = new Item
                    {
                        Sebi_Pkey = (Guid)drItem["sebi_pkey"],
                        Ordem = drItem["sebi_orde"] == DBNull.Value ? 0 : Convert.ToInt32(drItem["sebi_orde"]),
                        Codigo = drItem["codigo"].ToString(),
                        Produto = drItem["sebi_prod_desc"].ToString().Trim(),
                        Unidade = drItem["sebi_prod_unit"].ToString().Trim(),
                        Quantidade = drItem["sebi_qty"] == DBNull.Value ? decimal.Zero : Convert.ToDecimal(drItem["sebi_qty"])
                    };
                    // Each item has its own event; only answers with a free-text id are taken, and
                    // any other answer on that event is ignored.
                    foreach (DataRow dr in _Respostas(objConexao, drItem["sebi_sacce_id"]).Rows)
                    {
                        Int32 iPergunta = Convert.ToInt32(dr["scers_scprs_id"]);
                        if (cntTEXTOS_ITEM.Contains(iPergunta))
                        {
                            oItem.Textos[iPergunta] = dr["scers_resposta_varchar"].ToString();
                        }
                    }
                    questionario.Itens.Add(oItem);
                }

                // Null means success; every error goes back as the return value instead of being
                // thrown.
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                // This closes only a connection opened here, and only if it is still open.
                if (bMyConexao && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }

        /// <summary>
        /// This fetches the answer rows of one event. oEvento is the raw column value: when it is
        /// null or DBNull, an empty table comes back and the callers' loops do nothing; otherwise
        /// it must hold a Guid, because it is cast.
        /// </summary>
        private static DataTable _Respostas(CALTARIX.ConexaoSqlClient objConexao, Object oEvento)
        {
            if (oEvento == null || oEvento == DBNull.Value)
            {
                return new DataTable();
            }

            return objConexao.Carregar_DataSet(
                "SELECT scers_scprs_id, scers_resposta_bit, scers_resposta_varchar " +
                $"FROM SAC_Campanha_Evento_Resposta WHERE scers_sacce_id = '{(Guid)oEvento}'").Tables[0];
        }

        /// <summary>Salva o questionário do orçamento; cria o evento da campanha na primeira
        /// vez e reescreve as respostas a cada gravação (apaga os ids listados e regrava).</summary>
        /// <param name="questionario">questionário preenchido.</param>
        /// <param name="objConexao">conexão de trabalho.</param>
        public static System.Exception Salvar(Questionario questionario, CALTARIX.ConexaoSqlClient objConexao = null)
        {
            bool bMyConexao = false;
            // This is set only after Transacao_Begin and cleared after the commit, so the catch
            // rolls back only a transaction that is still pending.
            bool bTransacao = false;

            try
            {
                if (!Venda_Documento<Orcamento_Item>.Especifico_AZ)
                {
                    return new MensagemInformativa_Exception("O questionário de requisitos só existe na WELSANIA.");
                }

                // A null questionnaire saves nothing and counts as success.
                if (questionario == null)
                {
                    return null;
                }

                if (objConexao == null)
                {
                    objConexao = new CALTARIX.ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bMyConexao = true;
                }

                // The header and all items are written in one transaction, so a failure on any
                // item also undoes the header.
                objConexao.Transacao_Begin();
                bTransacao = true;

                // (pergunta, bit, texto) das campanhas do orçamento: marcações + inspeção + contrata
                List<Tuple<int, bool?, string>> orcamento = questionario.Marcacoes.Select(m =>
                    Tuple.Create(m.Key, (bool?)m.Value, (string)null)).ToList();
                // A chosen option is written as one true answer; an unset choice adds nothing, and
                // the delete in _Gravar_Evento still removes any earlier answer of that group.
                if (questionario.Inspecao.HasValue)
                {
                    orcamento.Add(Tuple.Create(questionario.Inspecao.Value, (bool?)true, (string)null));
                }

                if (questionario.Contrata.HasValue)
                {
                    orcamento.Add(Tuple.Create(questionario.Contrata.Value, (bool?)true, (string)null));
                }

                // Every header id is deleted before the rewrite, so an option no longer chosen
                // disappears: changing Inspecao from 33 to 34 removes the 33 answer and writes
                // only 34.
                Int32[] apagarOrcamento = cntREQUISITOS
                    .Concat(cntDOCUMENTOS)
                    .Concat(cntINSPECAO)
                    .Concat(cntCONTRATA).ToArray();
                // The header event belongs to the budget row, through the sebu prefix, under the
                // header campaign.
                _Gravar_Evento(objConexao, "Sell_Order_Budget", "sebu", questionario.Sebu_Pkey, cntCAMPANHA_CABECALHO, apagarOrcamento, orcamento);

                foreach (Item oItem in questionario.Itens)
                {
                    // Only known text ids are kept; a null text is saved as an empty string and
                    // other texts are trimmed. The bit stays null, so _Gravar_Evento sends the
                    // text.
                    List<Tuple<int, bool?, string>> textos = oItem.Textos
                        .Where(t => cntTEXTOS_ITEM.Contains(t.Key))
                        .Select(t => Tuple.Create(t.Key, (bool?)null, (t.Value ?? string.Empty).Trim())).ToList();
                    // Each item gets its own event under the items campaign, and all text ids are
                    // deleted first.
                    _Gravar_Evento(objConexao, "Sell_Order_Budget_Iten", "sebi", oItem.Sebi_Pkey, cntCAMPANHA_ITENS, cntTEXTOS_ITEM, textos);
                }

                objConexao.Transacao_Commit(false);
                bTransacao = false;

                return null;
            }
            catch
            {
                // Unlike Carregar, errors here are rethrown after the rollback, so callers of
                // Salvar receive an exception, not a return value.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open && bTransacao)
                {
                    objConexao.Transacao_Rollback();
                }
                throw;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open && bMyConexao)
                {
                    objConexao.Fechar();
                }
            }
        }

        /// <summary>Cria o evento (se ainda não há) e reescreve as respostas das perguntas listadas.</summary>
        private static void _Gravar_Evento(CALTARIX.ConexaoSqlClient objConexao, String sTabela, String sPrefixo, Guid gPkey,
            int iCampanha, Int32[] apagar, List<Tuple<int, bool?, string>> respostas)
        {
            // This reads the event id from the owning row; sTabela and sPrefixo build the names,
            // e.g. prefix sebi gives columns sebi_sacce_id and sebi_pkey.
            Object oEvento = objConexao.Pegar_Campo(
                $"SELECT {sPrefixo}_sacce_id FROM {sTabela} WHERE {sPrefixo}_pkey = '{gPkey}'");

            Guid sacce_id;
            if (oEvento == null || oEvento == DBNull.Value)
            {
                // When there is no event and nothing to answer, no empty event is created.
                if (respostas.Count == 0)
                {
                    return;
                }

                // The new id is chosen here and passed to the procedure, so the answers below use
                // it without reading it back.
                sacce_id = Guid.NewGuid();
                Stored_Procedure spEvento = new Stored_Procedure("sp_AZ_Questionario_Evento_Criar");

                spEvento.Adicionar_Parametro("@sacce_id", System.Data.SqlDbType.UniqueIdentifier, sacce_id);
                spEvento.Adicionar_Parametro("@saccp_id", System.Data.SqlDbType.Int, iCampanha);
                // The owning table and row key go to the procedure together with the new event.
                spEvento.Adicionar_Parametro("@tabela", System.Data.SqlDbType.VarChar, sTabela);
                spEvento.Adicionar_Parametro("@pkey", System.Data.SqlDbType.UniqueIdentifier, gPkey);

                objConexao.Executar_Stored_Procedure(spEvento);
            }
            else
            {
                sacce_id = (Guid)oEvento;
            }

            // This also runs on an existing event when respostas is empty, which clears every
            // listed answer. The ids go as one comma-separated text, e.g. 22,23,24,25,26,27 for an
            // item.
            Stored_Procedure spApagar = new Stored_Procedure("sp_AZ_Questionario_Respostas_Apagar");
            spApagar.Adicionar_Parametro("@sacce_id", System.Data.SqlDbType.UniqueIdentifier, sacce_id);
            spApagar.Adicionar_Parametro("@respostas", System.Data.SqlDbType.VarChar, string.Join(",", apagar));
            objConexao.Executar_Stored_Procedure(spApagar);

            // The procedure is called once per answer, in list order.
            foreach (Tuple<int, bool?, string> r in respostas)
            {
                Stored_Procedure sp = new Stored_Procedure("sp_AZ_Questionario_Responder");

                sp.Adicionar_Parametro("@sacce_id", System.Data.SqlDbType.UniqueIdentifier, sacce_id);
                sp.Adicionar_Parametro("@scprs_id", System.Data.SqlDbType.Int, r.Item1);
                // Exactly one value is sent per answer: the bit when Item2 is set, the text
                // otherwise, with the other parameter as DBNull.
                sp.Adicionar_Parametro("@bit", System.Data.SqlDbType.Bit, r.Item2.HasValue ? (object)r.Item2.Value : DBNull.Value);
                sp.Adicionar_Parametro("@texto", System.Data.SqlDbType.VarChar, r.Item2.HasValue ? (object)DBNull.Value : (object)r.Item3);

                objConexao.Executar_Stored_Procedure(sp);
            }
        }

        /// <summary>
        /// This is the data passed between Carregar and Salvar; the keys of Marcacoes and the
        /// values of Inspecao and Contrata are question ids from the constants above.
        /// </summary>
        public class Questionario
        {
            public Guid Sebu_Pkey { get; set; }
            public String Numero { get; set; } = string.Empty;
            /// <summary>Marcações (sim/não) do orçamento por id da pergunta.</summary>
            public Dictionary<int, bool> Marcacoes { get; } = new Dictionary<int, bool>();
            /// <summary>Id da inspeção marcada.</summary>
            public Int32? Inspecao { get; set; }
            /// <summary>Id do "trabalhando com" marcado.</summary>
            public Int32? Contrata { get; set; }
            /// <summary>Itens do orçamento com os textos livres.</summary>
            public List<Item> Itens { get; } = new List<Item>();
        }

        /// <summary>
        /// Sebi_Pkey identifies the row whose event Salvar writes; the other row fields are only
        /// filled by Carregar and are not used by Salvar.
        /// </summary>
        public class Item
        {
            public Guid Sebi_Pkey { get; set; }
            public Int32 Ordem { get; set; }
            public String Codigo { get; set; } = string.Empty;   // bar__code
            public String Produto { get; set; } = string.Empty;   // sebi_prod_desc
            public String Unidade { get; set; } = string.Empty;   // sebi_prod_unit
            public decimal Quantidade { get; set; }
            /// <summary>
            /// This is keyed by question id; Salvar ignores any key outside cntTEXTOS_ITEM.
            /// </summary>
            public Dictionary<int, string> Textos { get; } = new Dictionary<int, string>();
        }
    }
}
